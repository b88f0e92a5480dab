// Stand-in for the game server: TCP on 127.0.0.1 in the client's frame, answering each request with its ack for the one test account and the role chosen of its roles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading;
using data;
using protocol;

namespace LocalServer
{
	/// <summary>
	/// Frame (both ways): 4-byte big-endian length of what follows, 2-byte big-endian name length,
	/// the message's full type name in UTF-8, the protobuf body written by EmpriseSerializer.
	/// Login path: CGLoginReq (web login's session, test platform only) → GCLoginAck;
	/// CGReloginReq → GCReloginAck; role list, creation and choice; CGSyncTimeReq → GCSyncTimeAck;
	/// CGLoadRoleDataReq → GCLoadRoleDataAck. Bill status requests answer unpaid until a test's GameServer.PayBills. Any other
	/// CGxxxReq is answered by its GCxxxAck (the client's request→ack pairs), success, with the
	/// members of the same name copied from the request and its other message members empty; a
	/// request with no ack gets no answer. What one client does that others see (a move in the town,
	/// a world line) reaches the other clients as notices between their own answers.
	/// </summary>
	public partial class GameService
	{
		// err_code values, with the meanings that the client's error table gives them
		public const uint ERR_OK = 0;
		public const uint ERR_FAILED = 1;		// wrong session, no such role, role exists, ...
		public const uint ERR_UNPAID = ERR_FAILED;	// the bill is not paid
		public const uint ERR_NOT_LOGIN = 102;	// request before the login (the login's check failed)

		// platform number of the test account's web login
		public const uint TEST_PLATFORM = 1;

		private readonly ServerSettings settings;
		private readonly Account account;
		private readonly TcpListener listener;
		private readonly List<TcpClient> clients = new List<TcpClient>();
		private readonly Assembly protocolAssembly = typeof(GCLoginAck).Assembly;
		private Thread thread;
		private int billCount = 0;
		// the bills asked (bill number → recharge option), and those paid and not yet credited
		private readonly Dictionary<string, uint> bills = new Dictionary<string, uint>();
		private readonly HashSet<string> paidBills = new HashSet<string>();

		// request names whose ack does not follow the CGxxxReq → GCxxxAck naming
		private static readonly Dictionary<string, string> ackNames = new Dictionary<string, string>
		{
			{ "protocol.CGEnterInstanceReq", "protocol.GCInstanceMonsterAck" },
			{ "protocol.CGSeriesInnSummonReq", "protocol.GCSeriesInnsummonAck" },
		};

		public GameService(ServerSettings settings, Account account)
		{
			this.settings = settings;
			this.account = account;
			listener = new TcpListener(IPAddress.Loopback, settings.TcpPort);
		}

		public void Start()
		{
			listener.Start();
			thread = new Thread(Accept);
			thread.IsBackground = true;
			thread.Start();
		}

		// a test's own call: the platform has been paid for every bill asked so far; their numbers
		public List<string> PayBills()
		{
			lock (account)
			{
				List<string> paid = new List<string>(bills.Keys);
				paidBills.UnionWith(paid);
				return paid;
			}
		}

		public void Stop()
		{
			listener.Stop();
			DropClients();
		}

		// closes every client connection; the server goes on listening
		public void DropClients()
		{
			lock (clients)
			{
				foreach (TcpClient c in clients)
				{
					c.Close();
				}
				clients.Clear();
			}
		}

		private void Accept()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				lock (clients)
				{
					clients.Add(client);
				}
				Thread t = new Thread(() => Serve(client));
				t.IsBackground = true;
				t.Start();
			}
		}

		private class Session
		{
			public bool loggedIn;
			public bool roleChosen;
			// sends a notice to this client between the answers to its own requests
			public Action<object> notify;
		}

		// the clients connected, and the one whose request is being answered
		private readonly List<Session> sessions = new List<Session>();
		private Session asking;

		private void Serve(TcpClient client)
		{
			Session session = new Session();
			EmpriseSerializer serializer = new EmpriseSerializer();
			try
			{
				NetworkStream stream = client.GetStream();
				session.notify = msg =>
				{
					try
					{
						Write(stream, msg, serializer);
					}
					catch (Exception)
					{
						// that client is going; its own thread ends it
					}
				};
				lock (account)
				{
					sessions.Add(session);
				}
				string name;
				byte[] body;
				while (ReadFrame(stream, out name, out body))
				{
					Type type = protocolAssembly.GetType(name);
					if (type == null)
					{
						Console.WriteLine("tcp: unknown message " + name);
						continue;
					}
					object req = serializer.Deserialize(new MemoryStream(body), null, type);
					Console.WriteLine("tcp: <- " + name);
					// one request at a time works on the role
					List<object> answers;
					lock (account)
					{
						answers = Answer(session, name, req);
					}
					foreach (object ack in answers)
					{
						Write(stream, ack, serializer);
					}
				}
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			catch (Exception e)
			{
				Console.WriteLine("tcp: connection failed: " + e);
			}
			client.Close();
			lock (clients)
			{
				clients.Remove(client);
			}
			lock (account)
			{
				sessions.Remove(session);
				LeaveTown(session);
			}
		}

		// one message to a client; a session's answers and the notices others cause take turns
		private static void Write(NetworkStream stream, object msg, EmpriseSerializer serializer)
		{
			lock (stream)
			{
				byte[] frame = BuildFrame(msg.GetType().FullName, msg, serializer);
				stream.Write(frame, 0, frame.Length);
			}
			Console.WriteLine("tcp: -> " + msg.GetType().FullName);
		}

		// the answers to one request, in the order they are sent
		private List<object> Answer(Session session, string name, object req)
		{
			List<object> answers = new List<object>();
			asking = session;
			switch (name)
			{
			case "protocol.CGLoginReq":
				answers.Add(Login(session, (CGLoginReq)req));
				return answers;
			case "protocol.CGReloginReq":
				answers.Add(Relogin(session, (CGReloginReq)req));
				return answers;
			}

			if (!session.loggedIn)
			{
				Console.WriteLine("tcp: " + name + " before login");
				object refused = AckOf(name, req);
				if (refused != null)
				{
					SetErrCode(refused, ERR_NOT_LOGIN);
					answers.Add(refused);
				}
				return answers;
			}

			switch (name)
			{
			case "protocol.CGGetRoleListReq":
				answers.Add(RoleList());
				break;
			case "protocol.CGCreateRoleReq":
				answers.Add(CreateRole((CGCreateRoleReq)req));
				break;
			case "protocol.CGChooseRoleReq":
				answers.Add(ChooseRole(session, (CGChooseRoleReq)req));
				break;
			case "protocol.CGSyncTimeReq":
				GCSyncTimeAck time = new GCSyncTimeAck();
				time.server_time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				time.time_zone = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).TotalHours;
				answers.Add(time);
				break;
			case "protocol.CGLoadRoleDataReq":
				answers.Add(RoleData(session));
				break;
			case "protocol.CGGetRechargeBillnoReq":
				GCGetRechargeBillnoAck bill = new GCGetRechargeBillnoAck();
				bill.pay_id = ((CGGetRechargeBillnoReq)req).pay_id;
				bill.billno = "bill" + Interlocked.Increment(ref billCount);
				bills[bill.billno] = bill.pay_id;
				answers.Add(bill);
				break;
			default:
				// a request that needs more than its plain ack has its own answer method, Answer_<CGxxxReq>
				MethodInfo own = typeof(GameService).GetMethod("Answer_" + name.Substring(name.LastIndexOf('.') + 1), BindingFlags.Instance | BindingFlags.NonPublic);
				if (own != null)
				{
					answers.AddRange((IEnumerable<object>)own.Invoke(this, new object[] { req }));
					break;
				}
				object ack = AckOf(name, req);
				if (ack != null)
				{
					// no payment is made here: a bill is paid only by a test's own call to PayBills
					if (name.EndsWith("BillStatusReq") && !paidBills.Contains((string)ack.GetType().GetProperty("billno").GetValue(ack)))
					{
						SetErrCode(ack, ERR_UNPAID);
					}
					answers.Add(ack);
				}
				break;
			}
			return answers;
		}

		private GCLoginAck Login(Session session, CGLoginReq req)
		{
			GCLoginAck ack = new GCLoginAck();
			ack.data = string.Empty;
			Dictionary<string, JsonElement> info = null;
			try
			{
				info = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(req.info);
			}
			catch (Exception)
			{
			}
			// only the test platform signs in here; platform accounts are refused
			if (info == null || !info.ContainsKey("Platform") || info["Platform"].ToString() != TEST_PLATFORM.ToString()
				|| !info.ContainsKey("Id") || !info.ContainsKey("Session"))
			{
				ack.err_code = ERR_FAILED;
				return ack;
			}
			string relogin = account.GameLogin(info["Id"].ToString(), info["Session"].ToString());
			if (relogin == null)
			{
				ack.err_code = ERR_FAILED;
				return ack;
			}
			session.loggedIn = true;
			ack.err_code = ERR_OK;
			ack.relogin_session = relogin;
			return ack;
		}

		private GCReloginAck Relogin(Session session, CGReloginReq req)
		{
			GCReloginAck ack = new GCReloginAck();
			string relogin = req.platform == TEST_PLATFORM ? account.Relogin(req.platform_id, req.relogin_session) : null;
			if (relogin == null)
			{
				ack.err_code = ERR_FAILED;
				return ack;
			}
			session.loggedIn = true;
			ack.err_code = ERR_OK;
			ack.relogin_session = relogin;
			return ack;
		}

		// every role of the account, with what was chosen at its creation
		private GCGetRoleListAck RoleList()
		{
			GCGetRoleListAck ack = new GCGetRoleListAck();
			foreach (Account.Role role in account.Roles)
			{
				PBLoginRoleListItemTransfer item = new PBLoginRoleListItemTransfer();
				item.role_id = role.Id;
				item.nick = role.Nick;
				item.gender = role.Gender;
				item.job = role.Job;
				item.level = role.Level;
				item.icon = string.Empty;
				ack.valid_roles.Add(item);
			}
			return ack;
		}

		// a new role of the nick, gender and job asked; refused for an empty or taken nick, or a job and gender that no hero has
		private GCCreateRoleAck CreateRole(CGCreateRoleReq req)
		{
			GCCreateRoleAck ack = new GCCreateRoleAck();
			Account.Role role = string.IsNullOrEmpty(req.nick) || HeroTemplate(req.role, req.gender) == 0 ? null : account.CreateRole(req.nick, req.gender, req.role);
			ack.err_code = role == null ? ERR_FAILED : ERR_OK;
			ack.role_id = role == null ? 0 : role.Id;
			return ack;
		}

		// a role of the account; another role than the last one has its own hero (what else the game keeps is shared)
		private GCChooseRoleAck ChooseRole(Session session, CGChooseRoleReq req)
		{
			uint last = account.RoleId;
			session.roleChosen = account.Choose(req.role_id);
			if (session.roleChosen && hero != null && last != req.role_id)
			{
				hero.base_warrior = NewHero();
			}
			GCChooseRoleAck ack = new GCChooseRoleAck();
			ack.err_code = session.roleChosen ? ERR_OK : ERR_FAILED;
			return ack;
		}

		// the hero template of a job and gender: the warrior of their look (fight image job×10+gender, as the client
		// shows them), the lowest quality of them; 0 when the tables have none
		private static uint HeroTemplate(uint job, uint gender)
		{
			uint found = 0;
			uint quality = uint.MaxValue;
			foreach (Dictionary<string, string> item in Tables.Rows("item"))
			{
				if (Tables.U(item, "物品类型") == (uint)EItemType.WARRIOR && Tables.U(item, "品质") < quality
					&& Tables.U(Tables.Row("warrior", Tables.U(item, "子表ID")), "战斗形象ID") == job * 10 + gender)
				{
					found = Tables.U(item, "ID");
					quality = Tables.U(item, "品质");
				}
			}
			return found;
		}

		// the chosen role's hero, with its nick, job and gender
		private PBBaseWarrior NewHero()
		{
			PBBaseWarrior w = NewWarrior(HeroTemplate(account.RoleJob, account.RoleGender), account.RoleLevel);
			SetProp(w, EWarriorIntProps.PROFESSION, account.RoleJob);
			SetProp(w, EWarriorIntProps.EWIP_Sex, account.RoleGender);
			PBWarriorStringProp nick = new PBWarriorStringProp();
			nick.prop_id = (uint)EWarriorStringProps.EWSP_Name;
			nick.value = account.RoleNick;
			w.string_props.Add(nick);
			return w;
		}

		// the chosen role: its properties, and the timing reward info the client always reads
		private GCLoadRoleDataAck RoleData(Session session)
		{
			GCLoadRoleDataAck ack = new GCLoadRoleDataAck();
			if (!session.roleChosen)
			{
				return ack;
			}
			PBRole role = new PBRole();
			role.properties = new PBRoleProperties();
			role.properties.str_vars.Add(StrVar(ERoleStringVars.RV_STR_PlatformId, account.Id + "|" + TEST_PLATFORM));
			role.properties.str_vars.Add(StrVar(ERoleStringVars.RV_STR_LastServer, settings.ServerId.ToString()));
			role.properties.int_vars.Add(IntVar(ERoleIntVars.ERIV_RoleId, account.RoleId));
			role.timing_reward_info = new PBTimingRewardInfo();
			// what else the role holds is filled by the FillRole_<part> methods of the other pieces
			foreach (MethodInfo fill in typeof(GameService).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
			{
				if (fill.Name.StartsWith("FillRole_"))
				{
					fill.Invoke(this, new object[] { role });
				}
			}
			ack.role = role;
			return ack;
		}

		private static PBStringRoleVar StrVar(ERoleStringVars id, string val)
		{
			PBStringRoleVar v = new PBStringRoleVar();
			v.id = (uint)id;
			v.val = val;
			return v;
		}

		// the ack of a request by the client's naming, with the members of the same name and type
		// copied from the request; null when the request has no ack
		private object AckOf(string reqName, object req)
		{
			string ackName;
			if (!ackNames.TryGetValue(reqName, out ackName))
			{
				if (!reqName.StartsWith("protocol.CG") || !reqName.EndsWith("Req"))
				{
					return null;
				}
				ackName = "protocol.GC" + reqName.Substring("protocol.CG".Length, reqName.Length - "protocol.CG".Length - "Req".Length) + "Ack";
			}
			Type ackType = protocolAssembly.GetType(ackName);
			if (ackType == null)
			{
				return null;
			}
			object ack = Activator.CreateInstance(ackType);
			foreach (PropertyInfo from in req.GetType().GetProperties())
			{
				PropertyInfo to = ackType.GetProperty(from.Name);
				if (to != null && to.CanWrite && to.PropertyType == from.PropertyType)
				{
					to.SetValue(ack, from.GetValue(req));
				}
			}
			// a message member the request did not give is there, empty (nothing held for it)
			foreach (PropertyInfo to in ackType.GetProperties())
			{
				if (to.CanWrite && to.PropertyType.Assembly == protocolAssembly && to.PropertyType.IsClass && to.GetValue(ack) == null)
				{
					to.SetValue(ack, Activator.CreateInstance(to.PropertyType));
				}
			}
			return ack;
		}

		private static void SetErrCode(object ack, uint code)
		{
			PropertyInfo err = ack.GetType().GetProperty("err_code");
			if (err != null && err.PropertyType == typeof(uint))
			{
				err.SetValue(ack, code);
			}
		}

		private static byte[] BuildFrame(string msgName, object data, EmpriseSerializer serializer)
		{
			MemoryStream body = new MemoryStream();
			serializer.Serialize(body, data);
			byte[] name = Encoding.UTF8.GetBytes(msgName);
			int length = 2 + name.Length + (int)body.Length;
			MemoryStream frame = new MemoryStream(4 + length);
			frame.WriteByte((byte)(length >> 24));
			frame.WriteByte((byte)(length >> 16));
			frame.WriteByte((byte)(length >> 8));
			frame.WriteByte((byte)length);
			frame.WriteByte((byte)(name.Length >> 8));
			frame.WriteByte((byte)name.Length);
			frame.Write(name, 0, name.Length);
			body.WriteTo(frame);
			return frame.ToArray();
		}

		private static bool ReadFrame(Stream s, out string msgName, out byte[] body)
		{
			msgName = null;
			body = null;
			byte[] head = new byte[4];
			if (!ReadAll(s, head, 4))
			{
				return false;
			}
			int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
			byte[] rest = new byte[length];
			if (!ReadAll(s, rest, length))
			{
				return false;
			}
			int nameLength = (rest[0] << 8) | rest[1];
			msgName = Encoding.UTF8.GetString(rest, 2, nameLength);
			body = new byte[length - 2 - nameLength];
			Buffer.BlockCopy(rest, 2 + nameLength, body, 0, body.Length);
			return true;
		}

		private static bool ReadAll(Stream s, byte[] buffer, int count)
		{
			int read = 0;
			while (read < count)
			{
				int n = s.Read(buffer, read, count - read);
				if (n <= 0)
				{
					return false;
				}
				read += n;
			}
			return true;
		}
	}
}
