// Stand-in for the game's account store: the one test account and the roles made on it, held in memory.
using System;
using System.Collections.Generic;

namespace LocalServer
{
	/// <summary>
	/// The test account. The web login hands out a login session; the game login trades it for a
	/// relogin session, which each relogin renews. The account holds the roles made on it, each
	/// with what was chosen at its creation; the game works on the role chosen last.
	/// </summary>
	public class Account
	{
		public class Role
		{
			public uint Id;
			public string Nick;
			public uint Gender;
			public uint Job;
			public uint Level = 5;		// the level a role starts at here, its hero's
		}

		public readonly string Id;
		public readonly string Password;
		public readonly List<Role> Roles = new List<Role>();

		public string LoginSession { get; private set; }
		public string ReloginSession { get; private set; }

		// the role chosen last (null: none yet)
		public Role Chosen { get; private set; }

		public uint RoleId
		{
			get { return Chosen == null ? 0 : Chosen.Id; }
		}

		public string RoleNick
		{
			get { return Chosen == null ? null : Chosen.Nick; }
		}

		public uint RoleGender
		{
			get { return Chosen == null ? 0 : Chosen.Gender; }
		}

		public uint RoleJob
		{
			get { return Chosen == null ? 0 : Chosen.Job; }
		}

		public uint RoleLevel
		{
			get { return Chosen == null ? 0 : Chosen.Level; }
		}

		private readonly object locker = new object();

		public Account(ServerSettings settings)
		{
			Id = settings.Account;
			Password = settings.Password;
			if (!string.IsNullOrEmpty(settings.RoleNick))
			{
				CreateRole(settings.RoleNick, settings.RoleGender, settings.RoleJob);
			}
			foreach (ServerSettings.RoleSetting role in settings.MoreRoles)
			{
				CreateRole(role.Nick, role.Gender, role.Job);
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

		// the new role; null when the account has a role of that nick already
		public Role CreateRole(string nick, uint gender, uint job)
		{
			lock (locker)
			{
				if (Roles.Exists(r => r.Nick == nick))
				{
					return null;
				}
				// the first role is 1; later ones from 1001 on, clear of the other players' ids
				Role role = new Role { Id = Roles.Count == 0 ? 1 : 1000 + (uint)Roles.Count, Nick = nick, Gender = gender, Job = job };
				Roles.Add(role);
				return role;
			}
		}

		// false when the account has no role of that id
		public bool Choose(uint roleId)
		{
			lock (locker)
			{
				Role role = Roles.Find(r => r.Id == roleId);
				if (role == null)
				{
					return false;
				}
				Chosen = role;
				return true;
			}
		}
	}
}
