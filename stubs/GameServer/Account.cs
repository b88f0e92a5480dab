// Stand-in for the game's account store: the one test account and its one role, held in memory.
using System;

namespace LocalServer
{
	/// <summary>
	/// The test account. The web login hands out a login session; the game login trades it for a
	/// relogin session, which each relogin renews. The account holds at most one role.
	/// </summary>
	public class Account
	{
		public readonly string Id;
		public readonly string Password;

		public string LoginSession { get; private set; }
		public string ReloginSession { get; private set; }

		// role (RoleId 0: none yet)
		public uint RoleId { get; private set; }
		public string RoleNick { get; set; }
		public uint RoleGender { get; private set; }
		public uint RoleJob { get; private set; }
		public uint RoleLevel { get; private set; }

		private readonly object locker = new object();

		public Account(ServerSettings settings)
		{
			Id = settings.Account;
			Password = settings.Password;
			if (!string.IsNullOrEmpty(settings.RoleNick))
			{
				CreateRole(settings.RoleNick, settings.RoleGender, settings.RoleJob);
			}
		}

		// web login: a new login session when id and password are right, else null
		public string WebLogin(string id, string password)
		{
			lock (locker)
			{
				if (id != Id || password != Password)
				{
					return null;
				}
				LoginSession = Guid.NewGuid().ToString("N");
				return LoginSession;
			}
		}

		// game login with the web login's session: a new relogin session, else null
		public string GameLogin(string id, string session)
		{
			lock (locker)
			{
				if (id != Id || string.IsNullOrEmpty(LoginSession) || session != LoginSession)
				{
					return null;
				}
				LoginSession = null;
				ReloginSession = Guid.NewGuid().ToString("N");
				return ReloginSession;
			}
		}

		// relogin with the last relogin session: the next relogin session, else null
		public string Relogin(string id, string session)
		{
			lock (locker)
			{
				if (id != Id || string.IsNullOrEmpty(ReloginSession) || session != ReloginSession)
				{
					return null;
				}
				ReloginSession = Guid.NewGuid().ToString("N");
				return ReloginSession;
			}
		}

		public bool HasRole
		{
			get { return RoleId != 0; }
		}

		// false when the account has its role already
		public bool CreateRole(string nick, uint gender, uint job)
		{
			lock (locker)
			{
				if (HasRole)
				{
					return false;
				}
				RoleId = 1;
				RoleNick = nick;
				RoleGender = gender;
				RoleJob = job;
				RoleLevel = 1;
				return true;
			}
		}
	}
}
