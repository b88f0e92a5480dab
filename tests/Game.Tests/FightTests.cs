using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using LocalServer;
using UnityEngine;
using Xunit;

// Jobs E2/E4 (a dungeon stage fought and watched to its result) and E8 (a stage swept), against
// the stand-in servers started in process on free ports, with a role in the game scene.
[Collection("Engine")]
public class FightTests : IDisposable
{
	const uint StageId = 102;			// a normal stage of dungeon.txt with no story talk
	const uint NormalDungeon = 1;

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
	public void E2_E4_StageFightIsPlayedToItsResultAndClosed()
	{
		EnterGameScene();
		PrepareFightPrefabs();
		int ended = 0;

		// what the stage's fight button does (NewSingleDungeonController.OnClickFight)
		FightController.Instance.StartFight(data.FightType.Common, new object[] { StageId, NormalDungeon });
		FightController.Instance.SetFightEndDel(delegate() { ++ended; });

		// helpers asked, none: the stage's request, its ack, then the playback round by round
		Assert.True(RunUntil(() => FightController.Instance.IsFighting), "fight data taken");
		GameObject result = null;
		Assert.True(RunUntil(() => (result = FindShown(Consts.GM_03FightValuate + "(Clone)")) != null, 60), "played to the result panel");
		Assert.Equal(0, ended);

		// the result panel's continue button
		result.GetComponent<SpriteLink>().GetButton("continue").gameObject.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.False(FightController.Instance.IsFighting);
		Assert.Equal(1, ended);
		Assert.True(RunUntil(() => HeroData.Instance.GetMonsterStar(StageId) == 3), "stars of the won stage");
	}

	[Fact]
	public void E8_SweepGivesTheStageLootToThePlayer()
	{
		EnterGameScene();
		uint coin = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_Coin);

		// what one round of the sweep sends (SaoDangController.SendMop)
		GSNetManager.Instance.SendCGInstanceMonsterMopUpReq(StageId, NormalDungeon);

		Assert.True(RunUntil(() => HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_Coin) > coin), "loot's coin in the role's data");
	}

	// The fight screen, its start animation and its result panel are prefabs (engine content that
	// is not here): their blank stand-ins get the named parts that the fight code looks up.
	static void PrepareFightPrefabs()
	{
		// the login scene's camera is not here either: what its OnAwake makes after it
		SoundManager.CreateInstance();
		// the game scene's camera with its anchor layers, which the screens are shown under
		if (GameSceneController.Instance.AllCameras.Count == 0)
		{
			CameraAnchorInfo cam = new CameraAnchorInfo();
			cam.allAnchors = new UIAnchor[(int)GameSceneController.ANCHOR_LAYER.GS_UI_END];
			for (int i = 0; i < cam.allAnchors.Length; ++i)
				cam.allAnchors[i] = Node(GameSceneController.Instance.gameObject, "anchor" + i).gameObject.AddComponent<UIAnchor>();
			GameSceneController.Instance.AllCameras.Add(cam);
		}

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

		GameObject valuate = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03FightValuate);
		SpriteLink valuateLink = NewLink(valuate);
		valuateLink.transforms = Transforms(valuate, "bg", "bloodWin", "boss", "win", "lose", "joustWin", "reward", "stars");
		valuateLink.dynamicTexts = new[] { Text(valuate, "valuate"), Text(valuate, "reward"), Text(valuate, "rewardVal") };
		valuateLink.buttons = Buttons(valuate, "review", "continue", "voice", "exit");
		valuateLink.transArr = new[] { new NameTransformArr { name = "rewards", transforms = new Transform[0] }, new NameTransformArr { name = "warriors", transforms = new Transform[0] } };
	}

	static SpriteLink NewLink(GameObject go)
	{
		SpriteLink link = go.AddComponent<SpriteLink>();
		foreach (FieldInfo f in typeof(SpriteLink).GetFields())
			if (f.FieldType.IsArray)
				f.SetValue(link, Array.CreateInstance(f.FieldType.GetElementType(), 0));
		return link;
	}

	// the child at a/b/c, made when missing
	static Transform Node(GameObject root, string path)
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

	static NameToTransform[] Transforms(GameObject root, params string[] paths)
	{
		NameToTransform[] all = new NameToTransform[paths.Length];
		for (int i = 0; i < paths.Length; ++i)
			all[i] = new NameToTransform { name = paths[i].Substring(paths[i].LastIndexOf('/') + 1), trans = Node(root, paths[i]) };
		return all;
	}

	static NameToButton[] Buttons(GameObject root, params string[] names)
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

	static NameToSprite Sprite(GameObject root, string name)
	{
		return new NameToSprite { name = name, sprite = Node(root, name).gameObject.AddComponent<UISprite>() };
	}

	static NameToSpriteText Text(GameObject root, string name)
	{
		return new NameToSpriteText { name = name, text = Node(root, "texts/" + name).gameObject.AddComponent<UILabel>() };
	}

	// a screen that the game scene shows on one of its anchors
	static GameObject FindShown(string name)
	{
		foreach (UIAnchor anchor in GameSceneController.Instance.AllCameras[0].allAnchors)
		{
			GameObject found = FindDeep(anchor.transform, name);
			if (found != null)
				return found;
		}
		return null;
	}

	static GameObject FindDeep(Transform t, string name)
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

	// Boot, the test account's web login and game login, its role chosen and loaded in the game
	// scene (the login path of LoginTests).
	void EnterGameScene()
	{
		ServerSettings settings = new ServerSettings();
		settings.RoleNick = "Tester";
		server = new GameServer(settings);
		server.Start(httpPort, tcpPort);
		HeroData.ClearHeroData();
		StoredData.Instance().RoleList = null;
		INetManager.m_ReConnectSessionId = string.Empty;

		SceneTable.Boot();
		new GameObject("ServerUrlChecker").AddComponent<ServerUrlChecker>().ServerUrl = "http://127.0.0.1:" + httpPort + "/server?";
		Assert.True(RunUntil(() => LoginSceneController.Instance != null), "login scene");
		LoginSceneController.Instance.SwitchState();
		Assert.True(RunUntil(() => ServerManager.Instance().ServerList.Count > 0), "server list");

		ServerManager.Instance().ConnectOneServer(0);
		LoginSceneController.Instance.gameObject.SendMessage("SwitchState", SendMessageOptions.RequireReceiver);
		new GameObject("serverState").AddComponent<ServerStateChecker>().StartCheckServerState();
		Assert.True(RunUntil(() => CSocket.Instance.IsConnect(), 120), "connected");
		PlayerLoop.RunFrames(3);
		GameObject panel = new GameObject("LG_04Account");
		SpriteLink link = NewLink(panel);
		link.textFields = new[] { Field(panel, "name"), Field(panel, "password") };
		GameObject yes = new GameObject("yes");
		yes.transform.parent = panel.transform;
		LoginSceneController.Instance.gameObject.SendMessage("SendAccountAndPassword", yes, SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => ISceneController.Instance.transform.Find(Consts.LG_05LoadMapAni + "(Clone)") != null), "role chosen");
		Application.LoadLevel(Consts.SCENE_GAME);
		Assert.True(RunUntil(() => GSNetManager.Instance != null && HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId) != 0), "role data");
	}

	static NameToTextField Field(GameObject panel, string name)
	{
		NameToTextField field = new NameToTextField { name = name, textField = Node(panel, name).gameObject.AddComponent<UIInput>() };
		field.textField.text = "test";
		return field;
	}

	// Frames at the player's pace (the network and the timers run on game time) until done.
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
