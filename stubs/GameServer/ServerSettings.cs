// Stand-in for the game's server settings: the ports, the script version advertised, the one test account and its roles, read from settings.json or the command line.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace LocalServer
{
	/// <summary>
	/// What the stand-in servers listen on and hold. The account starts with the role of RoleNick
	/// when it is set and those of MoreRoles; with none, the client creates one.
	/// </summary>
	public class ServerSettings
	{
		public int HttpPort { get; set; } = 18080;
		public int TcpPort { get; set; } = 18081;
		public string ServerName { get; set; } = "Local";
		public uint ServerId { get; set; } = 1;
		public string ClientVersion { get; set; } = "1.0.0";
		public int ScriptVersion { get; set; } = 26;
		public string Account { get; set; } = "test";
		public string Password { get; set; } = "test";
		public string RoleNick { get; set; } = "Tester";
		public uint RoleGender { get; set; } = 1;
		public uint RoleJob { get; set; } = 1;
		// further roles the account starts with
		public List<RoleSetting> MoreRoles { get; set; } = new List<RoleSetting>();

		public class RoleSetting
		{
			public string Nick { get; set; }
			public uint Gender { get; set; }
			public uint Job { get; set; }
		}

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
