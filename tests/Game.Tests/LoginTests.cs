using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using LocalServer;
using UnityEngine;
using Xunit;

// Jobs A1–A9: the start and login path, from Entrance to the game scene, against the stand-in
// servers started in process on free ports. Screens are prefabs that are not here, so each test
// does below its screen what the screen's button does and reads the state that the acks change.
[Collection("Engine")]
public class LoginTests : IDisposable
{
	readonly int httpPort = FreePort();
	readonly int tcpPort = FreePort();
	GameServer server;

	public void Dispose()
	{
		CSocket.Instance.NetHandler = null;
		CSocket.Instance.Close(false);
		CSocket.Instance.Run();
		PlayerLoop.Reset();
		server.Stop();
	}

	[Fact]
	public void A1_A2_ServerListIsParsedAndAServerChosen()
	{
		BootToServerList(true);

		// the start button: the last server, else the recommended one
		DistrictSetting setting = ServerManager.Instance().GetRecommendedDistrictSetting();
		ServerManager.Instance().ConnectOneServer(setting.index);

		Assert.Equal("127.0.0.1", ServerManager.Instance().ServerIP);
		Assert.Equal(tcpPort, ServerManager.Instance().ServerPort);
		Assert.Equal(Http("/auth/"), StoredData.Instance().GetValueByKey(Consts.Store_WebAuthenUrl));
		Assert.Equal(setting.serverID.ToString(), PlayerPrefs.GetString("lastLoginID"));
	}

	[Fact]
	public void A3_WebLoginThenCGLoginReqGetsTheSessionAndTheRoleList()
	{
		BootToServerList(true);
		ConnectAndLogin();

		Assert.False(string.IsNullOrEmpty(INetManager.m_ReConnectSessionId));
		Assert.Equal("Tester", StoredData.Instance().RoleList[0].nick);
	}

	[Fact]
	public void A3_RefusedPlatformSignInResetsTheLogin()
	{
		BootToServerList(true);
		Connect();

		// the 91 platform's sign-in callback; platform sign-in is refused here
		NdInterface.Instance().OnNdLoginSuccess("{\"loggerType\":1,\"uin\":\"91\",\"nickName\":\"n\",\"checkSum\":\"c\",\"sessionId\":\"s\"}");

		Assert.True(RunUntil(() => !CSocket.Instance.IsConnect()), "connection reset");
		Assert.Equal(string.Empty, INetManager.m_ReConnectSessionId);
	}

	[Fact]
	public void A7_RoleCreatedInTheRoleSceneIsChosenAndLoaded()
	{
		BootToServerList(false);
		ConnectAndLogin();
		Assert.True(RunUntil(() => RLSNetManaget.Instance != null), "no role: the role scene opens");

		// the create button of the role scene: nick, gender and job of the portrait
		RLSNetManaget.Instance.SendCGCreateRoleReq("Newcomer", 2, 3);
		EnterGameScene();

		Assert.Equal(1u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId));
	}

	[Fact]
	public void A6_A8_ChosenRoleEntersTheGameSceneWithTimeAndRoleData()
	{
		BootToServerList(true);
		ConnectAndLogin();
		EnterGameScene();

		Assert.Equal(1u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId));
		Assert.InRange((long)LocalServerTimeManager.Instance.GetNowTime(), DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60);
	}

	[Fact]
	public void A9_DroppedConnectionReconnectsWithTheReloginSession()
	{
		BootToServerList(true);
		ConnectAndLogin();
		EnterGameScene();
		string session = INetManager.m_ReConnectSessionId;
		HeroData loaded = HeroData.Instance;

		server.DropClients();
		Assert.True(RunUntil(() => !CSocket.Instance.IsConnect()), "drop seen");
		PlayerLoop.RunFrames(5);
		// the reconnect dialog's button, once the drop has reached the game scene
		GSNetManager.Instance.gameObject.SendMessage("ManualReconnect", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => INetManager.m_ReConnectSessionId != session && CSocket.Instance.IsConnect()), "relogin answered");
		Assert.True(RunUntil(() => HeroData.Instance != loaded && HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId) == 1u), "role data loaded again");
	}

	// Boots the player at Entrance with the server-list address on the test server, and lets the
	// login scene's steps run until the server list is in.
	void BootToServerList(bool withRole)
	{
		ServerSettings settings = new ServerSettings();
		settings.RoleNick = withRole ? "Tester" : string.Empty;
		server = new GameServer(settings);
		server.Start(httpPort, tcpPort);

		// what a fresh start of the player has: no role data, no role list, no session
		HeroData.ClearHeroData();
		StoredData.Instance().RoleList = null;
		INetManager.m_ReConnectSessionId = string.Empty;

		SceneTable.Boot();
		new GameObject("ServerUrlChecker").AddComponent<ServerUrlChecker>().ServerUrl = Http("/server?");
		Assert.True(RunUntil(() => LoginSceneController.Instance != null), "login scene");
		// the progress bar of the login screen (prefab LG_01Login, not here) that the loading
		// steps move
		SetField(LoginSceneController.Instance, "progress", new GameObject("progress").AddComponent<UISlider>());
		SetField(LoginSceneController.Instance, "progressText", new GameObject("progressText").AddComponent<UILabel>());
		LoginSceneController.Instance.SwitchState();
		Assert.True(RunUntil(() => ServerManager.Instance().ServerList.Count > 0), "server list");
	}

	// A server chosen (what OnSelectOneServer does; the login scene, stopped at its missing
	// screens, is at Step06 already), its state checked (Step06 past its screen), configs, script
	// and packs loaded, and the connection made.
	void Connect()
	{
		ServerManager.Instance().ConnectOneServer(0);
		new GameObject("serverState").AddComponent<ServerStateChecker>().StartCheckServerState();
		Assert.True(RunUntil(() => CSocket.Instance.IsConnect(), 120), "connected");
		PlayerLoop.RunFrames(3);
	}

	// Connected, then the account panel's "yes" with the test account.
	void ConnectAndLogin()
	{
		Connect();

		GameObject panel = new GameObject("LG_04Account");
		SpriteLink link = panel.AddComponent<SpriteLink>();
		foreach (FieldInfo f in typeof(SpriteLink).GetFields())
			if (f.FieldType.IsArray)
				f.SetValue(link, Array.CreateInstance(f.FieldType.GetElementType(), 0));
		link.textFields = new[] { TextField(panel, "name", "test"), TextField(panel, "password", "test") };
		GameObject yes = new GameObject("yes");
		yes.transform.parent = panel.transform;
		LoginSceneController.Instance.gameObject.SendMessage("SendAccountAndPassword", yes, SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => StoredData.Instance().RoleList != null), "role list");
	}

	// What the role choice's ack does once its loading screen is up: the game scene.
	void EnterGameScene()
	{
		Assert.True(RunUntil(() => ISceneController.Instance.transform.Find(Consts.LG_05LoadMapAni + "(Clone)") != null), "role chosen, loading shown");
		Application.LoadLevel(Consts.SCENE_GAME);
		Assert.True(RunUntil(() => GSNetManager.Instance != null && HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId) != 0), "role data");
	}

	static void SetField(object target, string name, object value)
	{
		target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
	}

	static NameToTextField TextField(GameObject panel, string name, string text)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = panel.transform;
		NameToTextField field = new NameToTextField();
		field.name = name;
		field.textField = go.AddComponent<UIInput>();
		field.textField.text = text;
		return field;
	}

	string Http(string path)
	{
		return "http://127.0.0.1:" + httpPort + path;
	}

	// Frames at the player's pace (the network and the block timer run on game time) until done.
	static bool RunUntil(Func<bool> done, int seconds = 30)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!done())
		{
			if (DateTime.Now > end)
				return false;
			PlayerLoop.RunFrame();
			Thread.Sleep((int)(PlayerLoop.FrameTime * 1000));
		}
		return true;
	}

	static int FreePort()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}
}
