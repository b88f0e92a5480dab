using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using LocalServer;
using UnityEngine;
using Xunit;

// The way the tests run the program: the stand-in servers in process on free ports, the player booted
// at Entrance, the login steps run below their screens, frames run at the player's pace.
public class GameSession : IDisposable
{
	protected readonly int httpPort = FreePort();
	protected readonly int tcpPort = FreePort();
	protected GameServer server;

	public void Dispose()
	{
		CSocket.Instance.NetHandler = null;
		CSocket.Instance.Close(false);
		CSocket.Instance.Run();
		PlayerLoop.Reset();
		if (server != null)
			server.Stop();
		typeof(MainMenu).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	// Logged in with the test account's role, in the game scene with the role data loaded.
	protected void EnterGame()
	{
		BootToServerList(true);
		ConnectAndLogin();
		EnterGameScene();
	}

	// In the game with a hidden main menu (prefab GM_00MainMenu, its prefab wiring not run) that the
	// bag notices refresh.
	protected void EnterGameWithMenu()
	{
		EnterGame();
		GameObject menu = new GameObject("GM_00MainMenu");
		menu.SetActive(false);
		typeof(MainMenu).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, menu.AddComponent<MainMenu>());
	}

	// The bag screen (prefab GM_001BeiBao, not here) with the parts BagShowController looks up, and
	// its rows (prefabs GM_001BeiBao_*) as bare rows that keep what they are given; then the bag
	// that the screen's method opens, once started.
	protected static BagShowController OpenBag(object screen, string method, params object[] args)
	{
		GameObject bag = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao);
		SpriteLink link = NewLink(bag);
		link.buttons = Buttons(bag, "closeBtn", "backBtn", "helpBtn");
		GameObject list = Node(bag, "list").gameObject;
		ScrollList scroll = new ScrollList { panel = list.AddComponent<UIScrollView>(), gridDyn = list.AddComponent<UIGridDyn>() };
		link.scrollLists = new[] { new NameToScrollList { name = "list", scroll = scroll } };
		link.dynamicTexts = new[] { new NameToSpriteText { name = "page", text = Node(bag, "page").gameObject.AddComponent<UILabel>() } };
		GameObject radio = Node(bag, "radio").gameObject;
		link.radioBtns = new[] { new NameToRadioButton { name = "radio", radioBtn = radio.AddComponent<UIToggle>() } };
		foreach (string label in new[] { "normal/Label", "normal/new/Label", "single/Label" })
			Node(radio, label).gameObject.AddComponent<UILabel>();
		bag.AddComponent<BagShowController>();
		foreach (string row in new[] { Consts.GM_001BeiBao_DiZi, Consts.GM_001BeiBao_Res03_HunPo, Consts.GM_001BeiBao_Equip, Consts.GM_001BeiBao_Skill, Consts.GM_001BeiBao_Gem })
			ResourceLoader.GetPrefab(Consts.GamePrefabPath + row).AddComponent<IBagItemBase>();

		screen.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, args);
		PlayerLoop.RunFrames(2);
		return BagManager.Instance.CurrentBagShowController;
	}

	protected static List<GameObject> Tabs(BagShowController bag)
	{
		return (List<GameObject>)typeof(BagShowController).GetField("radioBtns", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bag);
	}

	protected static List<string> TabNames(BagShowController bag)
	{
		return Tabs(bag).ConvertAll(tab => tab.transform.Find("normal/Label").GetComponent<UILabel>().text);
	}

	// The tab chosen, what its rows show.
	protected static List<object> ShowTab(BagShowController bag, int index)
	{
		Tabs(bag)[index].GetComponent<UIToggle>().value = true;
		return Rows(bag);
	}

	// What the bag's rows show, empty cells left out.
	protected static List<object> Rows(BagShowController bag)
	{
		UIGridDyn grid = bag.GetComponent<SpriteLink>().GetScroll("list").gridDyn;
		List<object> shown = new List<object>();
		for (int i = 0; i < bag.GetCount(); ++i)
		{
			GameObject row = grid.GetGOByIndex(i);
			if (row != null && row.GetComponent<IBagItemBase>() != null)
				shown.Add(row.GetComponent<IBagItemBase>().itemInfo);
		}
		return shown;
	}

	// Boots the player at Entrance with the server-list address on the test server, and lets the
	// login scene's steps run until the server list is in.
	protected void BootToServerList(bool withRole)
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
		ToServerList();
	}

	// In the login scene: lets its steps run until the server list is in.
	protected void ToServerList()
	{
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
	protected void Connect()
	{
		ServerManager.Instance().ConnectOneServer(0);
		new GameObject("serverState").AddComponent<ServerStateChecker>().StartCheckServerState();
		Assert.True(RunUntil(() => CSocket.Instance.IsConnect(), 120), "connected");
		PlayerLoop.RunFrames(3);
	}

	// Connected, then the account panel's "yes" with the test account.
	protected void ConnectAndLogin()
	{
		Connect();

		GameObject panel = new GameObject("LG_04Account");
		SpriteLink link = NewLink(panel);
		link.textFields = new[] { TextField(panel, "name", "test"), TextField(panel, "password", "test") };
		GameObject yes = new GameObject("yes");
		yes.transform.parent = panel.transform;
		LoginSceneController.Instance.gameObject.SendMessage("SendAccountAndPassword", yes, SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => StoredData.Instance().RoleList != null), "role list");
	}

	// What the role choice's ack does once its loading screen is up: the game scene.
	protected void EnterGameScene()
	{
		Assert.True(RunUntil(() => ISceneController.Instance.transform.Find(Consts.LG_05LoadMapAni + "(Clone)") != null), "role chosen, loading shown");
		Application.LoadLevel(Consts.SCENE_GAME);
		Assert.True(RunUntil(() => GSNetManager.Instance != null && HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId) != 0), "role data");
	}

	protected static void SetField(object target, string name, object value)
	{
		target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
	}

	// a screen's widget links (SpriteLink), all empty
	protected static SpriteLink NewLink(GameObject go)
	{
		SpriteLink link = go.AddComponent<SpriteLink>();
		foreach (FieldInfo f in typeof(SpriteLink).GetFields())
			if (f.FieldType.IsArray)
				f.SetValue(link, Array.CreateInstance(f.FieldType.GetElementType(), 0));
		return link;
	}

	// the child at a/b/c, made when missing
	protected static Transform Node(GameObject root, string path)
	{
		Transform t = root.transform;
		foreach (string name in path.Split('/'))
		{
			Transform child = t.Find(name);
			if (child == null)
			{
				child = new GameObject(name).transform;
				child.parent = t;
			}
			t = child;
		}
		return t;
	}

	// the named children as buttons (with the collider a button needs)
	protected static NameToButton[] Buttons(GameObject root, params string[] names)
	{
		NameToButton[] all = new NameToButton[names.Length];
		for (int i = 0; i < names.Length; ++i)
		{
			Transform t = Node(root, names[i]);
			t.gameObject.AddComponent<BoxCollider>();
			all[i] = new NameToButton { name = names[i], btn = t.gameObject.AddComponent<UIButton>() };
		}
		return all;
	}

	// for each name a part holding the label, sprite and button that the screen may ask for by it
	protected static SpriteLink Widgets(GameObject root, params string[] names)
	{
		SpriteLink link = root.GetComponent<SpriteLink>() ?? NewLink(root);
		link.dynamicTexts = new NameToSpriteText[names.Length];
		link.sprites = new NameToSprite[names.Length];
		link.transforms = new NameToTransform[names.Length];
		link.buttons = Buttons(root, names);
		for (int i = 0; i < names.Length; ++i)
		{
			Transform t = Node(root, names[i]);
			link.dynamicTexts[i] = new NameToSpriteText { name = names[i], text = t.gameObject.AddComponent<UILabel>() };
			link.sprites[i] = new NameToSprite { name = names[i], sprite = t.gameObject.AddComponent<UISprite>() };
			link.transforms[i] = new NameToTransform { name = names[i], trans = t };
		}
		return link;
	}

	// The town as the game scene holds it: the map's cameras (its scene wiring) and the parts of the
	// characters' prefabs (GM_65MapCharactor, _NPC) that the map's scripts look up; then the map started
	// as the role load starts it.
	protected static MapController OpenMap()
	{
		MapController map = MapController.Instance;
		map.heroCamera = new GameObject("heroCamera").AddComponent<Camera>();
		map.heroCamera.gameObject.AddComponent<SmoothFollow>();
		map.uiCamera = new GameObject("uiCamera").AddComponent<Camera>();
		GameObject walker = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor);
		if (walker.GetComponent<SpriteLink>() == null)
		{
			Widgets(walker, "playerTitle", "playerName", "viplv", "charAnchor", "playerHeadAnchor", "playerInfo");
			walker.AddComponent<BoxCollider>();
			walker.AddComponent<NavMeshAgent>();
			GameObject npc = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor_NPC);
			Widgets(npc, "npcName", "charAnchor", "icon", "iconGO");
			Node(npc, "iconGO").gameObject.AddComponent<TweenPosition>();
		}
		map.StartInitMap();
		return map;
	}

	// the screen of that prefab shown on that layer of the game scene
	protected static GameObject Shown(GameSceneController.ANCHOR_LAYER layer, string prefab)
	{
		int idx = (int)typeof(GameSceneController).GetMethod("GetAnchorIdx", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(GameSceneController.Instance, new object[] { layer });
		foreach (Transform t in GameSceneController.Instance.AllCameras[0].allAnchors[idx].GetComponentsInChildren<Transform>(true))
			if (t.name.StartsWith(prefab))
				return t.gameObject;
		return null;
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

	protected string Http(string path)
	{
		return "http://127.0.0.1:" + httpPort + path;
	}

	// Frames at the player's pace (the network and the block timer run on game time) until done.
	protected static bool RunUntil(Func<bool> done, int seconds = 30)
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
