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
// at Entrance, the login scene run from its screens' buttons, frames run at the player's pace.
public class GameSession : IDisposable
{
	protected readonly int httpPort = FreePort();
	protected readonly int tcpPort = FreePort();
	protected readonly ServerSettings settings = new ServerSettings();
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
	// login scene's steps run until the server list is in and the start button is up.
	protected void BootToServerList(bool withRole)
	{
		settings.RoleNick = withRole ? "Tester" : string.Empty;
		server = new GameServer(settings);
		server.Start(httpPort, tcpPort);

		// what a fresh start of the player has: no role data, no role list, no session
		HeroData.ClearHeroData();
		StoredData.Instance().RoleList = null;
		INetManager.m_ReConnectSessionId = string.Empty;

		SceneTable.Boot();
		PrepareLoginScreens();
		new GameObject("ServerUrlChecker").AddComponent<ServerUrlChecker>().ServerUrl = Http("/server?");
		Assert.True(RunUntil(() => Shown("startBtn") != null && Shown("startBtn").activeSelf), "server list");
	}

	// The login screen's start button (the last server, else the recommended one): the server's
	// state, configs, script and packs loaded, the connection made, the account panel up.
	protected void Connect()
	{
		Shown("startBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => CSocket.Instance.IsConnect() && Shown(Consts.LG_04Account + "(Clone)") != null, 120), "connected");
	}

	// Connected, then the account panel's "yes" with the test account typed in.
	protected void ConnectAndLogin()
	{
		Connect();
		SpriteLink panel = Shown(Consts.LG_04Account + "(Clone)").GetComponent<SpriteLink>();
		panel.GetTextField("name").text = "test";
		panel.GetTextField("password").text = "test";
		Shown("yes").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => StoredData.Instance().RoleList != null), "role list");
	}

	// What the role choice's ack does: the game scene, with the role's data loaded there.
	protected void EnterGameScene()
	{
		HeroData before = HeroData.Instance;
		Assert.True(RunUntil(() => GSNetManager.Instance != null && HeroData.Instance != before && HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId) != 0), "role data");
	}

	// The login scene's prefabs (engine content, not here) with the parts its code looks up: the
	// login screen (LG_01Login), the account panel (LG_04Account) and the loading screen (LG_05LoadMapAni).
	static void PrepareLoginScreens()
	{
		GameObject screen = (GameObject)Resources.Load(Consts.LoginPrefabPath + Consts.LG_01Login);
		if (screen.GetComponent<SpriteLink>() != null)
			return;
		SpriteLink link = NewLink(screen);
		link.buttons = Buttons(screen, "startBtn", "serverBtn", "logoutBtn", "replayBtn", "thankBtn");
		Node(screen, "startBtn").gameObject.AddComponent<iTweenEvent>();
		Node(screen, "serverBtn").gameObject.AddComponent<iTweenEvent>();
		link.dynamicTexts = Labels(screen, "version", "account", "lastserver", "newserver", "progressText");
		link.transforms = new[] { new NameToTransform { name = "thankslist", trans = Node(screen, "thankslist") } };
		Node(screen, "thankslist").localScale = Vector3.zero;
		Node(screen, "thankslist/GameObject/bg").gameObject.AddComponent<UISprite>();
		Node(screen, "thankslist/label").gameObject.AddComponent<UILabel>();
		Node(screen, "thankslist/list1");
		Node(screen, "thankslist/list2");
		link.sliders = new[] { new NameToSlider { name = "progress", slider = Node(screen, "progress").gameObject.AddComponent<UISlider>() } };

		GameObject account = (GameObject)Resources.Load(Consts.LoginPrefabPath + Consts.LG_04Account);
		link = NewLink(account);
		link.textFields = new[] { TextField(account, "name"), TextField(account, "password") };
		link.buttons = Buttons(account, "yes", "no");
		link.radioBtns = new[] { new NameToRadioButton { name = "remember", radioBtn = Node(account, "remember").gameObject.AddComponent<UIToggle>() } };

		GameObject loading = (GameObject)Resources.Load(Consts.LoginPrefabPath + Consts.LG_05LoadMapAni);
		NewLink(loading).dynamicTexts = Labels(loading, "prompt");
	}

	// The main menu's prefab (GM_00MainMenu, not here) with its script and, for each name it asks
	// for, a part holding the label, sprite, button and place it may look up by it.
	protected static void PrepareMainMenu()
	{
		GameObject menu = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_00MainMenu);
		SpriteLink link = NewLink(menu);
		link.dynamicTexts = Labels(menu, MenuParts);
		link.buttons = Buttons(menu, MenuParts);
		link.sprites = Array.ConvertAll(MenuParts, n => new NameToSprite { name = n, sprite = Node(menu, n).gameObject.AddComponent<UISprite>() });
		link.transforms = Array.ConvertAll(MenuParts, n => new NameToTransform { name = n, trans = Node(menu, n) });
		Node(menu, "dynamic").gameObject.AddComponent<UIGrid>();
		Node(menu, "mail/Nom/Nom").gameObject.AddComponent<UILabel>();
		menu.AddComponent<MainMenu>();
	}

	static readonly string[] MenuParts = { "accountBtn", "arena", "bagBtn", "btnCommend", "chargeBtn", "dungeon", "equipBtn", "feedback", "firstRechargeBtn", "formationBtn", "friend", "gonggao", "infoBtn", "jiaohu", "kezhanBtn", "lianhuaBtn", "nvpu", "qiyu", "rob", "role", "skillBtn", "slave", "store", "system", "warriorBtn", "icon", "coin", "gold", "lastWorldChat", "lv", "name", "price", "vipLv", "xingdong", "zhenqi", "commandBtn", "dynamic", "gamble", "hand", "lineDown", "lineTop", "mail", "rowRight" };

	// The shown object of that name in the scene now loaded (a screen's clone or one of its parts).
	protected static GameObject Shown(string name)
	{
		Transform found = ISceneController.Instance == null ? null : Find(ISceneController.Instance.transform, name);
		return found == null ? null : found.gameObject;
	}

	// the object of that name under t (t itself included), depth first
	static Transform Find(Transform t, string name)
	{
		if (t.name == name)
			return t;
		foreach (Transform child in t)
		{
			Transform found = Find(child, name);
			if (found != null)
				return found;
		}
		return null;
	}

	// the named children as labels
	protected static NameToSpriteText[] Labels(GameObject root, params string[] names)
	{
		return Array.ConvertAll(names, n => new NameToSpriteText { name = n, text = Node(root, n).gameObject.AddComponent<UILabel>() });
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

	static NameToTextField TextField(GameObject panel, string name)
	{
		return new NameToTextField { name = name, textField = Node(panel, name).gameObject.AddComponent<UIInput>() };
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
