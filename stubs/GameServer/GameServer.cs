// Stand-in for the game's servers as a whole (web services and game server), startable in process by tests on the ports they pick.
namespace LocalServer
{
	public class GameServer
	{
		private readonly ServerSettings settings;
		private WebService web;
		private GameService game;

		public GameServer()
			: this(new ServerSettings())
		{
		}

		public GameServer(ServerSettings settings)
		{
			this.settings = settings;
		}

		public void Start(int httpPort, int tcpPort)
		{
			settings.HttpPort = httpPort;
			settings.TcpPort = tcpPort;
			Account account = new Account(settings);
			web = new WebService(settings, account);
			game = new GameService(settings, account);
			web.Start();
			game.Start();
		}

		// closes the clients' connections, as a network drop does
		public void DropClients()
		{
			game.DropClients();
		}

		// a test's own call: the platform has been paid for every bill asked so far (nothing else ever
		// pays one); their numbers
		public System.Collections.Generic.List<string> PayBills()
		{
			return game.PayBills();
		}

		public void Stop()
		{
			web.Stop();
			game.Stop();
		}
	}
}
