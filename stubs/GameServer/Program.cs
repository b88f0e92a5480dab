// Stand-in for the game's servers, as a program: settings from a file (first argument, else settings.json), ports also from --http N --tcp N.
using System;
using System.Threading;

namespace LocalServer
{
	static class Program
	{
		static int Main(string[] args)
		{
			string file = "settings.json";
			int http = -1, tcp = -1;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--http" && i + 1 < args.Length)
				{
					http = int.Parse(args[++i]);
				}
				else if (args[i] == "--tcp" && i + 1 < args.Length)
				{
					tcp = int.Parse(args[++i]);
				}
				else
				{
					file = args[i];
				}
			}
			ServerSettings settings = ServerSettings.Load(file);
			GameServer server = new GameServer(settings);
			server.Start(http > 0 ? http : settings.HttpPort, tcp > 0 ? tcp : settings.TcpPort);
			Console.WriteLine("Game servers on 127.0.0.1: http " + settings.HttpPort + ", tcp " + settings.TcpPort + ". Ctrl+C stops.");

			ManualResetEvent quit = new ManualResetEvent(false);
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
			quit.WaitOne();
			server.Stop();
			return 0;
		}
	}
}
