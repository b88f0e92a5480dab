using System;
using System.Collections.Generic;
using System.Linq;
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

	// Logged in with the test account's role, in the game scene with the role load run whole: the
	// main menu shown, then (0.1 s on) the town opened and the login notice shown, which the player
	// closes.
	protected void EnterGame()
	{
		BootToServerList(true);
		PrepareMainMenu();
		PrepareMapPrefabs();
		PrepareLoginNotice();
		ConnectAndLogin();
		EnterGameScene();
		Assert.True(RunUntil(() => MapController.Instance.NowMapHero != null && LoginNoticePanel.Instance != null && Link(LoginNoticePanel.Instance.gameObject).GetSpriteText("title").text != string.Empty), "town and login notice");
		Click(Link(LoginNoticePanel.Instance.gameObject).GetButton("closeBtn"));
		Assert.True(RunUntil(() => LoginNoticePanel.Instance == null), "login notice closed");
	}

	// The login notice's prefab (GM_065DengLuGongGao, not here): its title, close button and four
	// activity rows.
	protected static void PrepareLoginNotice()
	{
		GameObject notice = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_065DengLuGongGao);
		SpriteLink link = Widgets(notice, "title", "closeBtn");
		Transform[] rows = new Transform[4];
		for (int i = 0; i < rows.Length; i++)
		{
			rows[i] = Node(notice, "activity" + i);
			Node(notice, "activity" + i + "/title").gameObject.AddComponent<UILabel>();
		}
		link.transArr = new[] { new NameTransformArr { name = "activity", transforms = rows } };
		notice.AddComponent<LoginNoticePanel>();
	}

	// a screen's own method called by its name, as its button or the program calls it
	protected static object Call(object target, string method, params object[] args)
	{
		return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
	}

	// the bag screen (prefab GM_001BeiBao: its list, first tab and buttons) and its cells' prefabs
	protected static void PrepareBags()
	{
		PoolManager.CreateInstance();
		GameObject bag = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao);
		SpriteLink link = Widgets(bag, "closeBtn", "backBtn", "helpBtn", "page");
		link.scrollLists = new[] { Scroll(bag, "list", true) };
		GameObject radio = Node(bag, "radio").gameObject;
		link.radioBtns = new[] { new NameToRadioButton { name = "radio", radioBtn = radio.AddComponent<UIToggle>() } };
		foreach (string label in new[] { "normal/Label", "normal/new/Label", "single/Label" })
			Node(radio, label).gameObject.AddComponent<UILabel>();
		bag.AddComponent<BagShowController>();
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao_Item), "icon", "quality", "qualityBG", "itemName", "effect", "btnName", "num", "use", "item");
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao_Gem), "icon", "quality", "qualityBG", "itemName", "effect", "effectValue", "lv", "item", "btn", "maxLevel", "btnName", "tip", "ownNum");
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao_EquipFragment), "name", "icon", "quality", "qualityBG", "jiayi", "worth", "propType", "propValue", "btn", "num", "composeNum");
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao_Equip), "itemName", "grade", "icon", "quality", "qualityBG", "type", "card", "owner", "use", "sign", "btnName", "item",
			"level", "lv", "star", "starBG", "price", "bonus", "propValue");
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao_Skill), "type", "icon", "quality", "qualityBG", "jiayi", "itemName", "owner", "use", "sign", "btnName", "item", "lv",
			"effect", "effectValue", "price");
		Node(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao_Skill), "sign/text").gameObject.AddComponent<UISprite>();
	}

	// The parts of a screen's prefab, each "kind:name" (label, sprite, button, node, toggle, slider,
	// scroll) or "kinds:name:count" for the arrays (labels, nodes, toggles, named name0, name1 ...),
	// with "=a,b/c" for the children (with a label and a sprite) that each part holds.
	protected static SpriteLink WidgetsBySpec(GameObject go, params string[] specs)
	{
		SpriteLink link = go.GetComponent<SpriteLink>() ?? NewLink(go);
		foreach (string spec in specs)
		{
			string[] parts = spec.Split('=');
			string[] p = parts[0].Split(':');
			int count = p.Length > 2 ? int.Parse(p[2]) : 1;
			Transform[] nodes = new Transform[count];
			for (int i = 0; i < count; i++)
			{
				nodes[i] = Widget(go, p.Length > 2 ? p[1] + i : p[1]);
				foreach (string child in parts.Length > 1 ? parts[1].Split(',') : new string[0])
					Widget(nodes[i].gameObject, child);
			}
			GameObject n = count > 0 ? nodes[0].gameObject : null;
			switch (p[0])
			{
			case "label": link.dynamicTexts = Add(link.dynamicTexts, new NameToSpriteText { name = p[1], text = n.GetComponent<UILabel>() }); break;
			case "sprite": link.sprites = Add(link.sprites, new NameToSprite { name = p[1], sprite = n.GetComponent<UISprite>() }); break;
			case "button": link.buttons = Add(link.buttons, Buttons(go, p[1])[0]); break;
			case "node": link.transforms = Add(link.transforms, new NameToTransform { name = p[1], trans = nodes[0] }); break;
			case "toggle": link.radioBtns = Add(link.radioBtns, new NameToRadioButton { name = p[1], radioBtn = n.AddComponent<UIToggle>() }); break;
			case "slider": link.sliders = Add(link.sliders, new NameToSlider { name = p[1], slider = n.AddComponent<UISlider>() }); break;
			case "scroll":
				ScrollList scroll = new ScrollList { panel = n.AddComponent<UIScrollView>(), gridDyn = Node(n, "grid").gameObject.AddComponent<UIGridDyn>() };
				link.scrollLists = Add(link.scrollLists, new NameToScrollList { name = p[1], scroll = scroll });
				break;
			case "labels": link.labArr = Add(link.labArr, new NameLableArr { name = p[1], lables = System.Array.ConvertAll(nodes, t => t.GetComponent<UILabel>()) }); break;
			case "nodes": link.transArr = Add(link.transArr, new NameTransformArr { name = p[1], transforms = nodes }); break;
			case "toggles": link.checksArr = Add(link.checksArr, new NameUICheckboxArr { name = p[1], checkBoxes = System.Array.ConvertAll(nodes, t => t.gameObject.AddComponent<UIToggle>()) }); break;
			}
		}
		return link;
	}

	static Transform Widget(GameObject root, string path)
	{
		Transform t = Node(root, path);
		if (t.GetComponent<UILabel>() == null)
		{
			t.gameObject.AddComponent<UILabel>();
			t.gameObject.AddComponent<UISprite>();
		}
		return t;
	}

	static T[] Add<T>(T[] all, T one)
	{
		List<T> list = new List<T>(all);
		list.Add(one);
		return list.ToArray();
	}

	// A prefab of the game's screens (not here), given its parts and its script once.
	protected static GameObject Prefab<T>(string name, params string[] specs) where T : Component
	{
		GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + name);
		if (prefab.GetComponent<SpriteLink>() == null)
		{
			WidgetsBySpec(prefab, specs);
			if (typeof(T) != typeof(SpriteLink))
				prefab.AddComponent<T>();
		}
		return prefab;
	}

	// The screen of a kind that is shown (the last made), of the prefab named when one is.
	protected static T Shown<T>(string prefab = null) where T : Component
	{
		List<T> all = new List<T>(GameSceneController.Instance.GetComponentsInChildren<T>());
		all.RemoveAll(c => prefab != null && c.name != prefab + "(Clone)");
		return all.Count == 0 ? null : all[all.Count - 1];
	}

	// The warrior bag (prefab GM_001BeiBao) with its warrior and soul rows.
	protected static void BagPrefabs()
	{
		Prefab<BagShowController>(Consts.GM_001BeiBao, "scroll:list", "button:closeBtn", "button:backBtn", "button:helpBtn", "label:page",
			"toggle:radio=normal/Label,normal/new/Label,single/Label");
		Prefab<SpriteLink>(Consts.GM_001BeiBao_DiZi, "label:name", "label:desc", "label:level", "label:price", "button:check", "button:btn", "label:btn",
			"node:compose=Label", "sprite:warrior", "sprite:quality", "sprite:qualityBG", "sprite:jiayi", "node:fighter", "node:maxquality",
			"nodes:starBG:5", "nodes:star:5");
		Prefab<SpriteLink>(Consts.GM_001BeiBao_Res03_HunPo, "label:name", "label:desc", "label:num", "label:ownTitle", "label:composeNum", "button:btn",
			"sprite:warrior", "sprite:quality", "sprite:qualityBG", "sprite:jiayi", "node:check");
		Prefab<SpriteLink>(Consts.GM_001BeiBao_Kong);
	}

	// The rows the bag's list shows, in their order.
	protected static List<IBagItemBase> BagRows()
	{
		List<IBagItemBase> rows = new List<IBagItemBase>();
		UIGridDyn grid = BagManager.Instance.CurrentBagShowController.GetComponent<SpriteLink>().GetScroll("list").gridDyn;
		for (int i = 0; grid.GetGOByIndex(i) != null; i++)
			if (grid.GetGOByIndex(i).GetComponent<IBagItemBase>() != null)
				rows.Add(grid.GetGOByIndex(i).GetComponent<IBagItemBase>());
		return rows;
	}

	protected static IBagItemBase BagRow(uint id)
	{
		return BagRows().Find(r => id.Equals(r.itemInfo));
	}

	// The formation screen (prefab GM_009ZhenFa), its formation and form book tabs and the book rows.
	static void FormationPrefabs()
	{
		Prefab<FormationPanel>(Consts.GM_009ZhenFa, "button:closeBtn", "button:backBtn", "toggle:formation", "toggle:formBook", "toggle:assistWarrior", "toggle:words");
		Prefab<FormSubFormation>(Consts.GM_009ZhenFa_01BuZhen, "nodes:allRecvEventTrans:9", "nodes:allWarriorTrans:9=Name,Icon,Quality,compose/text,compose/Ani,compose/Label",
			"button:checkFormBook", "label:formInfoBtnLabel", "label:figterNum", "label:totalPrice", "label:titleEffect", "label:tips", "label:none",
			"label:formbestuselevel", "label:nowopenratio", "label:forminstruction", "node:formbook=Icon,Quality,type,L01,Name",
			"node:formBookInfo=00,01,02,03,04,05,06,07,08");
		Prefab<FormSubFormBook>(Consts.GM_009ZhenFa_02ZhenFa, "button:use", "button:upgrade", "scroll:booklist", "sprite:type", "label:name", "label:lv",
			"label:btnlabel", "node:currentSign", "labels:props:9");
		Prefab<SpriteLink>(Consts.GM_009ZhenFa_02ZhenFa_Res, "label:name", "label:lv", "label:exp", "sprite:icon", "sprite:bg", "node:select", "node:information");
	}

	// The formation screen from the main menu's button.
	protected static FormationPanel OpenFormation()
	{
		FormationPrefabs();
		Call(MainMenu.Instance, "OnClickFormationBtn");
		Assert.True(RunUntil(() => Shown<FormSubFormation>() != null), "formation shown");
		return Shown<FormationPanel>();
	}

	// frames until a screen's slide in or out (0.3 s) has ended
	protected static void Settle()
	{
		float end = Time.time + 0.5f;
		RunUntil(() => Time.time >= end);
	}

	// the bag of a kind opened, as the main menu's button does, on its tab
	protected static BagShowController BagOpened(string menuButton, uint tab = 0)
	{
		Call(MainMenu.Instance, menuButton);
		BagShowController bag = BagManager.Instance.CurrentBagShowController;
		Settle();
		if (tab != 0)
			Click(bag.GetComponentsInChildren<UIToggle>(true).First(t => (uint)t.data == tab));
		return bag;
	}

	protected static List<GameObject> Tabs(BagShowController bag)
	{
		return (List<GameObject>)typeof(BagShowController).GetField("radioBtns", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bag);
	}

	// the cells that a bag lists, by their component
	protected static List<T> Cells<T>(BagShowController bag) where T : IBagItemBase
	{
		return bag.GetComponentsInChildren<T>(true).Where(c => c.gameObject.activeSelf).ToList();
	}

	protected static T Cell<T>(BagShowController bag, object info) where T : IBagItemBase
	{
		return Cells<T>(bag).First(c => c.itemInfo.Equals(info));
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
		Widgets(menu, MenuParts);
		Node(menu, "dynamic").gameObject.AddComponent<UIGrid>();
		Node(menu, "mail/Nom/Nom").gameObject.AddComponent<UILabel>();
		menu.AddComponent<MainMenu>();
	}

	// the main menu's named parts (prefab GM_00MainMenu)
	protected static readonly string[] MenuParts = { "accountBtn", "arena", "bagBtn", "btnCommend", "chargeBtn", "dungeon", "equipBtn", "feedback", "firstRechargeBtn", "formationBtn", "friend", "gonggao", "infoBtn", "jiaohu", "kezhanBtn", "lianhuaBtn", "nvpu", "qiyu", "rob", "role", "skillBtn", "slave", "store", "system", "warriorBtn", "icon", "coin", "gold", "lastWorldChat", "lv", "name", "price", "vipLv", "xingdong", "zhenqi", "commandBtn", "dynamic", "gamble", "hand", "lineDown", "lineTop", "mail", "rowRight" };

	// The shown object of that name in the scene now loaded (a screen's clone or one of its parts).
	protected static GameObject Shown(string name)
	{
		return ISceneController.Instance == null ? null : FindDeep(ISceneController.Instance.transform, name);
	}

	// the named children as labels
	protected static NameToSpriteText[] Labels(GameObject root, params string[] names)
	{
		return Array.ConvertAll(names, n => new NameToSpriteText { name = n, text = Node(root, n).gameObject.AddComponent<UILabel>() });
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

	// The mail screen (prefab GM_037Mail, its list and the row it copies) and the reward window,
	// opened from the main menu's mail button with the role's mail listed.
	protected static void OpenMail()
	{
		GameObject mail = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_037Mail);
		if (mail.GetComponent<MailController>() == null)
		{
			SpriteLink link = Widgets(mail, "closeBtn", "item", "item/name", "item/content", "item/getBtn");
			link.scrollLists = new[] { new NameToScrollList { name = "list", scroll = new ScrollList { grid = Node(mail, "list").gameObject.AddComponent<UIGrid>() } } };
			mail.AddComponent<MailController>();
		}
		PreparePopups();
		typeof(MainMenu).GetMethod("OnClickOpenMail", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MainMenu.Instance, null);
		Assert.True(RunUntil(() => MailController.Instance != null && MailRows().Count > 0), "the mails listed");
	}

	// the mail screen's rows, one a mail, oldest first
	protected static List<Transform> MailRows()
	{
		List<Transform> rows = new List<Transform>();
		foreach (Transform row in MailController.Instance.GetComponent<SpriteLink>().GetScroll("list").grid.transform)
			if (row.gameObject.activeSelf)
				rows.Add(row);
		return rows;
	}

	// The friend screen (prefab GM_041HaoYou) and its rows, and the player card (GM_053ChaKanTaRenXinXi)
	// its rows open, with the parts their scripts look up; then the screen opened from the main menu.
	protected static FriendPanel OpenFriends()
	{
		PlayerCard();
		GameObject screen = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_041HaoYou);
		SpriteLink link = Widgets(screen, "closeBtn", "page");
		link.radioBtns = new NameToRadioButton[4];
		string[] tabs = { "friend", "respect", "fans", "enemy" };
		for (int i = 0; i < tabs.Length; i++)
			link.radioBtns[i] = new NameToRadioButton { name = tabs[i], radioBtn = Node(screen, tabs[i]).gameObject.AddComponent<UIToggle>() };
		GameObject list = Node(screen, "list").gameObject;
		link.scrollLists = new[] { new NameToScrollList { name = "list", scroll = new ScrollList { panel = list.AddComponent<UIScrollView>(), gridDyn = list.AddComponent<UIGridDyn>() } } };
		screen.AddComponent<FriendPanel>();
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_041HaoYou_Res), "detect", "btn", "name", "level", "guild", "worth", "icon");
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_041HaoYou_EnemyRes), "detect", "btn", "name", "level", "guild", "worth", "icon", "lock", "delete");

		Press(MainMenu.Instance, "OnClickFriendBtn", null);
		Assert.True(RunUntil(() => FriendPanel.Instance != null && FriendPanel.Instance.GetComponent<SpriteLink>().GetScroll("list").gridDyn.GetGOByIndex(0) != null), "friends shown");
		return FriendPanel.Instance;
	}

	protected static void PlayerCard()
	{
		GameObject card = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi);
		SpriteLink link = Widgets(card, "without", "anim", "close", "btn", "friend", "revenge", "chat", "sign", "voiceTime", "voice", "ID", "name", "lv", "vip", "vipTran", "price", "hero");
		Transform[] cards = new Transform[4];
		for (int i = 0; i < cards.Length; i++)
			cards[i] = Widgets(Node(card, "card" + i).gameObject, "Icon", "Quality").transform;
		link.transArr = new[] { new NameTransformArr { name = "card", transforms = cards } };
		card.AddComponent<CheckPlayerInfoController>();
	}

	// the friend screen's row at that index (its parts; none for an empty slot)
	protected static SpriteLink Row(int index)
	{
		GameObject row = FriendPanel.Instance.GetComponent<SpriteLink>().GetScroll("list").gridDyn.GetGOByIndex(index);
		return row == null ? null : row.GetComponent<SpriteLink>();
	}

	protected static string Name(int index)
	{
		return Row(index) == null ? null : TextOf(Row(index), "name");
	}

	protected static void Press(object screen, string method, object arg)
	{
		MethodInfo m = screen.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
		m.Invoke(screen, m.GetParameters().Length == 0 ? null : new[] { arg });
	}

	protected static void ShowTab(string tab)
	{
		FriendPanel.Instance.GetComponent<SpriteLink>().GetCheckBox(tab).value = true;
	}

	// The message screen's system page (part of prefab GM_021XiaoXi, not here) with its list and the
	// row it copies (GM_021XiaoXi_Message_Res), made once the role load's offline messages are in:
	// the rows it lists.
	protected static UIGridDyn SystemPage()
	{
		GameObject page = new GameObject("systemPage");
		SpriteLink link = Widgets(page);
		GameObject list = Node(page, "list").gameObject;
		link.scrollLists = new[] { new NameToScrollList { name = "list", scroll = new ScrollList { panel = list.AddComponent<UIScrollView>(), gridDyn = list.AddComponent<UIGridDyn>() } } };
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_Message_Res), "msgType", "roleName", "roleLevel", "rolePrice", "price", "btn1", "btn2", "fightResult", "priceIcon", "typeBG", "content", "time");
		Assert.True(RunUntil(() => ChatDataManager.Instance.GetMessageCount(protocol.EMessageType.Email_Recive) == 3), "offline messages");
		page.AddComponent<MessageSubSystem>();
		return link.GetScroll("list").gridDyn;
	}

	protected static string TextOf(SpriteLink link, string name)
	{
		return link.GetSpriteText(name).text;
	}

	// The town's characters' prefabs (GM_65MapCharactor, _NPC) with the parts that the map's scripts
	// look up.
	protected static void PrepareMapPrefabs()
	{
		GameObject walker = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor);
		if (walker.GetComponent<SpriteLink>() != null)
			return;
		Widgets(walker, "playerTitle", "playerName", "viplv", "charAnchor", "playerHeadAnchor", "playerInfo");
		walker.AddComponent<BoxCollider>();
		walker.AddComponent<NavMeshAgent>();
		GameObject npc = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor_NPC);
		Widgets(npc, "npcName", "charAnchor", "icon", "iconGO");
		Node(npc, "iconGO").gameObject.AddComponent<TweenPosition>();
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

	protected static NameToRadioButton[] Toggles(GameObject root, params string[] names)
	{
		NameToRadioButton[] all = new NameToRadioButton[names.Length];
		for (int i = 0; i < names.Length; ++i)
		{
			Node(root, names[i]).gameObject.AddComponent<BoxCollider>();
			all[i] = new NameToRadioButton { name = names[i], radioBtn = Node(root, names[i]).gameObject.AddComponent<UIToggle>() };
		}
		return all;
	}

	protected static NameToScrollList Scroll(GameObject root, string name, bool dynamic)
	{
		GameObject go = Node(root, name).gameObject;
		ScrollList scroll = new ScrollList { panel = go.AddComponent<UIScrollView>() };
		go.AddComponent<UIPanel>();
		if (dynamic)
			scroll.gridDyn = go.AddComponent<UIGridDyn>();
		else
			scroll.grid = go.AddComponent<UIGrid>();
		return new NameToScrollList { name = name, scroll = scroll };
	}

	// The recharge screen (prefab GM_043ChongZhi, not here, with its two option rows) opened from the
	// main menu, and the option of that row tapped: the client asks the option's bill.
	protected static void AskRecharge(int slot)
	{
		GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043ChongZhi);
		if (prefab.GetComponent<RechargeController>() == null)
		{
			SpriteLink link = Widgets(prefab, "tip", "closeBtn", "vip", "nextLevel", "maxLevel", "nowLevel", "upgradeTo", "needGold", "progress");
			link.sliders = new[] { new NameToSlider { name = "progress", slider = Node(prefab, "progress").gameObject.AddComponent<UISlider>() } };
			foreach (string option in new[] { "option0", "option1" })
				Widgets(Node(prefab, option).gameObject, "icon", "gold", "name", "symbol", "money", "btn");
			link.transArr = new[] { new NameTransformArr { name = "recharge", transforms = new[] { Node(prefab, "option0"), Node(prefab, "option1") } } };
			prefab.AddComponent<RechargeController>();
		}
		if (RechargeController.Instance == null)
			typeof(MainMenu).GetMethod("OnClickRechargeBtn", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MainMenu.Instance, new object[] { null });
		Assert.True(RunUntil(() => RechargeController.Instance != null), "recharge screen");
		SpriteLink row = Link(Node(RechargeController.Instance.gameObject, "option" + slot).gameObject);
		Assert.True(RunUntil(() => row.GetSpriteText("gold").text != string.Empty), "option listed");
		Click(row.GetButton("btn"));
	}

	// The platform paid for the bills asked (the test's own call: the stand-in pays nothing else) and,
	// as the platform's payment callback does, the client asks each one's status; the bills paid.
	protected System.Collections.Generic.List<string> PayRecharges()
	{
		System.Collections.Generic.List<string> bills = null;
		Assert.True(RunUntil(() => (bills = server.PayBills()).Count > 0), "bill asked");
		foreach (string bill in bills)
			OrderManager.Instance().SendStatusCheckReq(bill, null);
		return bills;
	}

	// A VIP level from a paid recharge of the option in that row (row 0: 60 gold, VIP 1; row 1: 500
	// gold, VIP 3), the recharge screen closed again.
	protected void Vip(int row, uint level)
	{
		AskRecharge(row);
		PayRecharges();
		Assert.True(RunUntil(() => Role(data.ERoleIntVars.ERIV_VipLevel) == level), "VIP " + level);
		Click(Link(RechargeController.Instance.gameObject).GetButton("closeBtn"));
		Assert.True(RunUntil(() => RechargeController.Instance == null), "recharge screen closed");
	}

	// the role's coin and stamina, as the client holds them
	protected static uint Coin()
	{
		return Role(data.ERoleIntVars.ERIV_Coin);
	}

	protected static uint Stamina()
	{
		return HeroData.Instance.GetTimedRoleVarInRolePropertiesTransferCur(data.ERoleTimedRecoverVars.RV_TIMED_ActionForce);
	}

	// an int var of the role, as the client holds it
	protected static uint Role(data.ERoleIntVars v)
	{
		return HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(v);
	}

	// a widget clicked, as the player taps it
	protected static void Click(Component widget)
	{
		widget.gameObject.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
	}

	protected static SpriteLink Link(GameObject go)
	{
		return go.GetComponent<SpriteLink>();
	}

	// a prefab that a screen shows, with the parts its code reads
	protected static SpriteLink Prefab(string name, params string[] parts)
	{
		GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + name);
		return prefab.GetComponent<SpriteLink>() ?? Widgets(prefab, parts);
	}

	// The popups that many answers show, as their prefabs (not here) hold them: the reward list
	// (GM_060HuoDeDaoJu, four cells), the floating notice (GM_RewardGO) and the success animation.
	protected static void PreparePopups()
	{
		GameObject rewards = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_060HuoDeDaoJu);
		if (rewards.GetComponent<SpriteLink>() != null)
			return;
		SpriteLink link = NewLink(rewards);
		link.buttons = Buttons(rewards, "btn", "okBtn");
		Transform[] cells = new Transform[4];
		for (int i = 0; i < cells.Length; ++i)
		{
			cells[i] = Node(rewards, "reward" + i);
			foreach (string part in new[] { "Icon", "Quality" })
				Node(cells[i].gameObject, part).gameObject.AddComponent<UISprite>();
			foreach (string part in new[] { "Num", "Name", "Child/L01" })
				Node(cells[i].gameObject, part).gameObject.AddComponent<UILabel>();
		}
		link.transArr = new[] { new NameTransformArr { name = "reward", transforms = cells } };
		Node(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_RewardGO), "text").gameObject.AddComponent<UILabel>();
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani001_ChengGong), "text");
	}

	// The fight screen, its start animation and its result panel are prefabs (engine content that
	// is not here): their blank stand-ins get the named parts that the fight code looks up.
	protected static void PrepareFightPrefabs()
	{
		GameObject fight = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight);
		SpriteLink link = NewLink(fight);
		link.transforms = Transforms(fight, "fightRoot", "fightUI", "sceneBG", "leftCS", "rightCS", "top", "bottomUI", "fightRoot/self", "fightRoot/other");
		Node(fight, "fightUI/TopUI");
		foreach (string label in new[] { "top/left/namelabel", "top/left/LV/Label", "top/left/VIP_LV/VIP_LV", "top/right/nameLabel", "top/right/LV/Label", "top/right/VIP_LV/VIP_LV" })
			Node(fight, label).gameObject.AddComponent<UILabel>();
		link.buttons = Buttons(fight, "endFightBtn");
		link.sprites = new[] { Sprite(fight, "fight"), Sprite(fight, "speed") };

		GameObject start = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_StartAnim);
		start.AddComponent<HideDestroyGameObject>().hideTime = 0.1f;
		// the inner-power contest that ends a fight no side won in time, and the all-out joust's power-up
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerPowerStartAnim), "blood1", "innerPower1", "blood2", "innerPower2")
			.gameObject.AddComponent<CompareInnerPowerController>().interveneTime = 0.5f;
		ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_JoustPropUp).AddComponent<TweenPosition>().duration = 0.2f;

		GameObject valuate = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03FightValuate);
		SpriteLink valuateLink = NewLink(valuate);
		valuateLink.transforms = Transforms(valuate, "bg", "bloodWin", "boss", "win", "lose", "joustWin", "reward", "stars");
		foreach (string star in new[] { "stars/Xin01", "stars/Xin02", "stars/Xin03" })
			Node(valuate, star);
		valuateLink.dynamicTexts = new[] { Text(valuate, "valuate"), Text(valuate, "reward"), Text(valuate, "rewardVal") };
		valuateLink.buttons = Buttons(valuate, "review", "continue", "voice", "exit");
		valuateLink.transArr = new[] { new NameTransformArr { name = "rewards", transforms = new Transform[0] }, new NameTransformArr { name = "warriors", transforms = new Transform[0] } };

		// the helper screen (its list, skip and close buttons, page count) and its formation dialog
		// (nine drop places, nine slots with icon, quality and combo badge)
		GameObject helpers = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_058DaXiaXiangZhu);
		SpriteLink helpersLink = NewLink(helpers);
		Transform list = Node(helpers, "list");
		helpersLink.scrollLists = new[] { new NameToScrollList { name = "list", scroll = new ScrollList { gridDyn = list.gameObject.AddComponent<UIGridDyn>(), panel = list.gameObject.AddComponent<UIScrollView>() } } };
		helpersLink.buttons = Buttons(helpers, "closeBtn", "backBtn");
		helpersLink.dynamicTexts = new[] { Text(helpers, "page") };
		helpers.AddComponent<CompanionController>();
		GameObject place = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_058DaXiaXiangZhu_BuZhen);
		SpriteLink placeLink = NewLink(place);
		Transform[] drops = new Transform[9];
		Transform[] slots = new Transform[9];
		for (int i = 0; i < 9; ++i)
		{
			drops[i] = Node(place, "drop" + i);
			slots[i] = Node(place, "slot" + i);
			foreach (string part in new[] { "Icon", "Quality", "compose/text" })
				Node(place, "slot" + i + "/" + part).gameObject.AddComponent<UISprite>();
		}
		placeLink.transArr = new[] { new NameTransformArr { name = "allRecvEventTrans", transforms = drops }, new NameTransformArr { name = "allWarriorTrans", transforms = slots } };
		placeLink.buttons = Buttons(place, "closebtn", "challenge");
		place.AddComponent<CompanionFormationController>();
	}

	protected static NameToTransform[] Transforms(GameObject root, params string[] paths)
	{
		NameToTransform[] all = new NameToTransform[paths.Length];
		for (int i = 0; i < paths.Length; ++i)
			all[i] = new NameToTransform { name = paths[i].Substring(paths[i].LastIndexOf('/') + 1), trans = Node(root, paths[i]) };
		return all;
	}

	protected static NameToSprite Sprite(GameObject root, string name)
	{
		return new NameToSprite { name = name, sprite = Node(root, name).gameObject.AddComponent<UISprite>() };
	}

	protected static NameToSpriteText Text(GameObject root, string name)
	{
		return new NameToSpriteText { name = name, text = Node(root, "texts/" + name).gameObject.AddComponent<UILabel>() };
	}

	// a screen that the game scene shows on one of its anchors
	protected static GameObject FindShown(string name)
	{
		foreach (UIAnchor anchor in GameSceneController.Instance.AllCameras[0].allAnchors)
		{
			GameObject found = FindDeep(anchor.transform, name);
			if (found != null)
				return found;
		}
		return null;
	}

	protected static GameObject FindDeep(Transform t, string name)
	{
		if (t.name == name)
			return t.gameObject;
		foreach (Transform child in t)
		{
			GameObject found = FindDeep(child, name);
			if (found != null)
				return found;
		}
		return null;
	}

	static NameToTextField TextField(GameObject panel, string name)
	{
		return new NameToTextField { name = name, textField = Node(panel, name).gameObject.AddComponent<UIInput>() };
	}

	protected string Http(string path)
	{
		return "http://127.0.0.1:" + httpPort + path;
	}

	// the answers to all that was sent before are in: a game setting asked after them is kept
	protected static void Barrier()
	{
		uint mark = (uint)System.Environment.TickCount & 0xffff;
		GSNetManager.Instance.SendCGSetGameSettingReq(3001u, mark, string.Empty);
		Assert.True(RunUntil(() => HeroData.Instance.GameSettingGetValue((EClientSaveData)3001) != null && HeroData.Instance.GameSettingGetValue((EClientSaveData)3001).int_val == mark), "answers in");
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

	protected static int FreePort()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}
}
