// Stand-in for the game's server settings: the ports, the one test account and its role, read from settings.json or the command line.
using System.IO;
using System.Text.Json;

namespace LocalServer
{
	/// <summary>
	/// What the stand-in servers listen on and hold. The role is absent when RoleNick is empty,
	/// so the client creates one.
	/// </summary>
	public class ServerSettings
	{
		public int HttpPort { get; set; } = 18080;
		public int TcpPort { get; set; } = 18081;
		public string ServerName { get; set; } = "Local";
		public uint ServerId { get; set; } = 1;
		public string ClientVersion { get; set; } = "1.0.0";
		public int ScriptVersion { get; set; } = 25;
		public string Account { get; set; } = "test";
		public string Password { get; set; } = "test";
		public string RoleNick { get; set; } = "Tester";
		public uint RoleGender { get; set; } = 1;
		public uint RoleJob { get; set; } = 1;

		public static ServerSettings Load(string file)
		{
			if (!File.Exists(file))
			{
				return new ServerSettings();
			}
			return JsonSerializer.Deserialize<ServerSettings>(File.ReadAllText(file));
		}
	}
}
