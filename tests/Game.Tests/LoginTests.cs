/*
 * Drives the start and login path as xUnit facts in the shared "Engine" collection. Each fact
 * boots to the server list through the GameSession base, presses buttons by sending "OnClick" to
 * the objects Shown finds, and waits with RunUntil for the effect on the socket, PlayerPrefs,
 * StoredData or HeroData. Several facts first give blank prefabs a SpriteLink filled with named
 * grids, buttons, labels and transforms, because the screens find their controls by those names.
 * PlayerPrefs and settings are set before booting so the boot reads them.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using LocalServer;
using UnityEngine;
using Xunit;

// Jobs A1–A3, A6–A9: the start and login path, from Entrance to the game scene, against the
// stand-in servers started in process on free ports; each screen is its prefab's parts (GameSession
// prepares the login scene's) and each step starts at the button that the player presses.
[Collection("Engine")]
public class LoginTests : GameSession
{
	[Fact]
	public void A1_StartUpLoadsTheListTheConfigsTheNewerScriptAndThePacks()
	{
		// The saved script and pack versions are reset before booting, so the asserts after
		// Connect pass only if the boot wrote new values: luaScriptZipVersion must become
		// settings.ScriptVersion and the lang pack version must go from 0 to 1.
		PlayerPrefs.SetInt("luaScriptZipVersion", -1);
		PlayerPrefs.SetInt("u3dPackVersion.lang", 0);
		BootToServerList(true);
		// Exactly one entry is expected in the list the boot loaded.
		Assert.Single(ServerManager.Instance().ServerList);

		Connect();

		// the server's script version, downloaded and run; the pack of the table u3dpack stored
		Assert.Equal(settings.ScriptVersion, PlayerPrefs.GetInt("luaScriptZipVersion"));
		// The value comes through LuaCalcValue, so it is checked only after Connect; for argument
		// 2 the expected cost is 30, as a uint.
		Assert.Equal(30u, LuaCalcValue.CalcGetRecuritCost(2));
		Assert.Equal(1, PlayerPrefs.GetInt("u3dPackVersion.lang"));
		// The stored pack is looked for as ch_lang.txt under Utility.GetDataPath().
		Assert.True(File.Exists(Utility.GetDataPath() + "ch_lang.txt"));
	}

	// A list answered with ErrCode "0" but an entry without its keys (the failure dialog's retry):
	// the list saved before is loaded again and the block lifted.
	[Fact]
	public void A1_ListWithABadEntryFallsBackOnTheSavedList()
	{
		// Booting first gives a list whose first entry, "Local", the last assert expects to see
		// again.
		BootToServerList(true);
		// A local HttpListener on a free port plays the list server for the next request.
		int port = FreePort();
		using (HttpListener web = new HttpListener())
		{
			web.Prefixes.Add("http://127.0.0.1:" + port + "/");
			web.Start();
			// BeginGetContext is called once, so the listener answers a single request: the
			// callback ends it, writes the body and closes the response.
			web.BeginGetContext(r =>
			{
				HttpListenerContext ctx = web.EndGetContext(r);
				// The UTF-8 JSON body has one entry with only a name, "s1".
				byte[] body = Encoding.UTF8.GetBytes("{\"ErrCode\":\"0\",\"serverList\":[{\"name\":\"s1\"}]}");
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}, null);
			// The URL ends in "/?", so anything the client appends stays in the query string and
			// still matches the listener's root prefix.
			ServerUrlChecker.Instance.ServerUrl = "http://127.0.0.1:" + port + "/?";
			ServerManager.Instance().GetServerList();
			// The Block object is expected as soon as GetServerList returns; RunUntil then waits,
			// with a limit of 10, until it is gone.
			Assert.NotNull(Shown("Block"));
			Assert.True(RunUntil(() => Shown("Block") == null, 10), "block lifted");
		}
		// "Local" rather than "s1" shows the saved list replaced the bad reply.
		Assert.Equal("Local", ((DistrictSetting)ServerManager.Instance().ServerList[0]).serverName);
	}

	[Fact]
	public void A2_ServerPickedFromTheListIsConnectedAndRemembered()
	{
		BootToServerList(true);
		// The LG_02Servers prefab gets the parts its code looks up: the "ServerList" grid with
		// UIGrid and UIScrollView, the lastTrans and recommendTrans anchors, and the close button.
		GameObject list = LangPrefab(Consts.LoginPrefabPath + Consts.LG_02Servers);
		SpriteLink link = NewLink(list);
		Transform grid = Node(list, "ServerList");
		link.scrollLists = new[] { new NameToScrollList { name = "ServerList", scroll = new ScrollList { grid = grid.gameObject.AddComponent<UIGrid>(), panel = grid.gameObject.AddComponent<UIScrollView>() } } };
		link.transforms = new[] { new NameToTransform { name = "lastTrans", trans = Node(list, "lastTrans") }, new NameToTransform { name = "recommendTrans", trans = Node(list, "recommendTrans") } };
		link.buttons = Buttons(list, "closebtn");
		// The row prefab gets a button, a collider and a "Label" child with a UILabel, so every
		// row the list builds can show its name and take a click.
		GameObject row = LangPrefab(Consts.LoginPrefabPath + Consts.LG_03ServerBtn);
		row.AddComponent<UIButton>();
		row.AddComponent<BoxCollider>();
		Node(row, "Label").gameObject.AddComponent<UILabel>();

		Shown("serverBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		// With one server in the list, child 0 is its row.
		Transform shownRow = Shown("ServerList").transform.GetChild(0);
		Assert.Equal("Local", shownRow.GetComponentInChildren<UILabel>().text);
		shownRow.gameObject.SendMessage("OnClick", SendMessageOptions.RequireReceiver);

		// Both the socket and the account panel's clone must be up within the limit of 120.
		Assert.True(RunUntil(() => CSocket.Instance.IsConnect() && Shown(Consts.LG_04Account + "(Clone)") != null, 120), "connected");
		// The port connected to is the fixture's tcpPort, and the picked server's ID "1" is saved
		// as lastLoginID.
		Assert.Equal(tcpPort, ServerManager.Instance().ServerPort);
		Assert.Equal("1", PlayerPrefs.GetString("lastLoginID"));
	}

	[Fact]
	public void A3_WrongPasswordIsRefusedThenTheAccountLogsInAndIsRemembered()
	{
		// Remember is off and the password empty before boot, so the last two asserts show the
		// second login stored both.
		PlayerPrefs.SetInt("remember", 0);
		PlayerPrefs.SetString("password", string.Empty);
		BootToServerList(true);
		Connect();
		SpriteLink panel = Shown(Consts.LG_04Account + "(Clone)").GetComponent<SpriteLink>();
		UIInput password = panel.GetTextField("password");

		panel.GetTextField("name").text = "test";
		password.text = "wrong";
		// After the wrong password, ErrorGO appears and no role list is stored.
		Shown("yes").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => Shown("ErrorGO") != null), "refused");
		Assert.Null(StoredData.Instance().RoleList);

		password.text = "test";
		// Pressing "remember" turns the saved flag from 0 to 1, and the password "test" is saved
		// with it.
		Shown("remember").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Shown("yes").SendMessage("OnClick", SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => StoredData.Instance().RoleList != null), "role list");
		Assert.Equal("Tester", StoredData.Instance().RoleList[0].nick);
		Assert.Equal("test", PlayerPrefs.GetString("password"));
		Assert.Equal(1, PlayerPrefs.GetInt("remember"));
	}

	[Fact]
	public void A3_RefusedPlatformSignInResetsTheLogin()
	{
		BootToServerList(true);
		Connect();

		// the 91 platform's sign-in callback; platform sign-in is refused here
		NdInterface.Instance().OnNdLoginSuccess("{\"loggerType\":1,\"uin\":\"91\",\"nickName\":\"n\",\"checkSum\":\"c\",\"sessionId\":\"s\"}");

		// The reset shows as a closed socket and an empty reconnect session ID.
		Assert.True(RunUntil(() => !CSocket.Instance.IsConnect()), "connection reset");
		Assert.Equal(string.Empty, INetManager.m_ReConnectSessionId);
	}

	[Fact]
	public void A6_RoleChosenFromTheListEntersTheGameAsThatRole()
	{
		// The extra role is added before booting, so the list holds two roles and child 1 is
		// "Second".
		settings.MoreRoles.Add(new ServerSettings.RoleSetting { Nick = "Second", Gender = 2, Job = 3 });
		BootToServerList(true);
		GameObject list = LangPrefab(Consts.RolePrefabPath + Consts.RL_02RoleList);
		SpriteLink link = NewLink(list);
		Transform grid = Node(list, "scrollList");
		link.scrollLists = new[] { new NameToScrollList { name = "scrollList", scroll = new ScrollList { grid = grid.gameObject.AddComponent<UIGrid>(), panel = grid.gameObject.AddComponent<UIScrollView>() } } };
		// The row prefab RL_03OneRole needs name and lv labels, a role sprite, a checkBox toggle
		// and a collider for its click.
		link.buttons = Buttons(list, "startGame", "closebtn");
		GameObject row = LangPrefab(Consts.RolePrefabPath + Consts.RL_03OneRole);
		link = NewLink(row);
		link.dynamicTexts = Labels(row, "name", "lv");
		link.sprites = new[] { new NameToSprite { name = "role", sprite = Node(row, "role").gameObject.AddComponent<UISprite>() } };
		link.radioBtns = new[] { new NameToRadioButton { name = "checkBox", radioBtn = Node(row, "checkBox").gameObject.AddComponent<UIToggle>() } };
		row.AddComponent<BoxCollider>();
		// Login comes after the prefabs are prepared, so the role list is built from them.
		ConnectAndLogin();
		Assert.True(RunUntil(() => Shown("startGame") != null), "role list shown");

		Transform second = Shown("scrollList").transform.GetChild(1);
		Assert.Equal("Second", second.GetComponent<SpriteLink>().GetSpriteText("name").text);
		// Clicking the row selects it; startGame then enters with that role.
		second.gameObject.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Shown("startGame").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		EnterGameScene();

		Assert.Equal(1001u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId));
		Assert.Equal("Second", HeroData.Instance.HeroName);
		// Job 3 and sex 2 match the Job and Gender given to "Second".
		Assert.Equal(3u, HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.PROFESSION));
		Assert.Equal(2u, HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.EWIP_Sex));
		Assert.Equal(1032u, HeroData.Instance.GetHeroWarrior().warrior.templateId);
	}

	[Fact]
	public void A7_RoleCreatedWithTheChosenPortraitWatchesTheOpeningAndEntersTheGame()
	{
		BootToServerList(false);
		PrepareCreateRoleScreens();
		ConnectAndLogin();
		Assert.True(RunUntil(() => Shown("createBtn") != null), "no role: the create screen opens");
		UIInput name = Shown("name").GetComponent<UIInput>();

		// a random name of the first portrait's gender, then the fourth portrait: job 2, gender 2
		Shown("randomBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		// The name's first character is dropped; the rest must be in the malename filter strings,
		// and after P4 in the femalename ones.
		Assert.Contains(name.text.Substring(1), new FilterConfig("malename").GetAllFilterStrs());
		Shown("P4").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.Contains(name.text.Substring(1), new FilterConfig("femalename").GetAllFilterStrs());

		// a name with a banned word is refused here; then the role is made
		name.text = "gm" + name.text;
		// ErrorGO is checked without waiting, so the banned name is refused before any reply from
		// the server.
		Shown("createBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.NotNull(Shown("ErrorGO"));
		name.text = "Newcomer";
		Shown("createBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);

		// its data loaded in the role scene: the first cut-scene, then the second, then the game
		Assert.True(RunUntil(() => Shown(Consts.Ani019_KaiChang_CG01 + "_ch(Clone)") != null), "first cut-scene");
		Shown("enter").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		// The wait also needs the first cut-scene gone, so one "enter" press closes it and opens
		// the second.
		Assert.True(RunUntil(() => Shown(Consts.Ani019_KaiChang_CG02 + "_ch(Clone)") != null && Shown(Consts.Ani019_KaiChang_CG01 + "_ch(Clone)") == null), "second cut-scene");
		Shown("enter").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		EnterGameScene();

		Assert.Equal("Newcomer", HeroData.Instance.HeroName);
		Assert.Equal(2u, HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.PROFESSION));
		Assert.Equal(2u, HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.EWIP_Sex));
		Assert.Equal(1022u, HeroData.Instance.GetHeroWarrior().warrior.templateId);
	}

	// The role scene's create screen (six portraits, name, random, create and close buttons, the
	// job's text and the model's anchor), each portrait's model and the two cut-scenes: prefabs,
	// with the parts their code looks up.
	static void PrepareCreateRoleScreens()
	{
		GameObject screen = LangPrefab(Consts.RolePrefabPath + Consts.RL_01CreateRole);
		SpriteLink link = NewLink(screen);
		link.textFields = new[] { new NameToTextField { name = "name", textField = Node(screen, "name").gameObject.AddComponent<UIInput>() } };
		link.buttons = Buttons(screen, "createBtn", "closebtn", "randomBtn");
		link.dynamicTexts = Labels(screen, "desc");
		link.transforms = new[] { new NameToTransform { name = "charAnchor", trans = Node(screen, "charAnchor") } };
		// Six image buttons named P1 to P6, each with a collider, a TweenPosition on its Child,
		// and the Child/hero and Child/XinBie paths passed to Node.
		link.imageBtns = new NameToImageButton[6];
		for (int i = 0; i < 6; i++)
		{
			GameObject portrait = Node(screen, "P" + (i + 1)).gameObject;
			portrait.AddComponent<BoxCollider>();
			Node(portrait, "Child").gameObject.AddComponent<TweenPosition>();
			Node(portrait, "Child/hero");
			Node(portrait, "Child/XinBie");
			link.imageBtns[i] = new NameToImageButton { name = portrait.name, imageBtn = portrait.AddComponent<UIImageButton>() };
		}
		// For each of the six looks, the model prefab found through GetFightAnimaById gets a
		// BoneAnimationElvato2 with an empty bone list and an Animation.
		foreach (uint look in new uint[] { 11, 12, 21, 22, 31, 32 })
		{
			GameObject model = ResourceLoader.GetPrefab(ConfigInstance.Instance().GetFightAnimaById(look).m_PrefabPath);
			BoneAnimationElvato2 anim = model.AddComponent<BoneAnimationElvato2>();
			anim.boneNameList = new System.Collections.Generic.List<string>();
			Animation clips = model.AddComponent<Animation>();
			foreach (string clip in new[] { Consts.AnimName_04JueJi, Consts.AnimName_01DaiJi })
			{
				anim.clipPathes.Add(new BoneAnimationElvato.ClipPath { name = clip });
				// Each clip, JueJi and DaiJi, is listed both in clipPathes and in the Animation,
				// with a length of one second.
				clips.AddClip(new AnimationClip { length = 1f }, clip);
			}
		}
		foreach (string cg in new[] { Consts.Ani019_KaiChang_CG01, Consts.Ani019_KaiChang_CG02 })
		{
			// Each cut-scene prefab gets only its "enter" button.
			GameObject scene = LangPrefab(Consts.GamePrefabPath + cg);
			NewLink(scene).buttons = Buttons(scene, "enter");
		}
	}

	[Fact]
	public void A6_A8_TheOneRoleEntersTheGameAndTheTownOpens()
	{
		EnterGame();

		// Server time must be within 60 seconds of the current Unix time in seconds.
		Assert.InRange((long)LocalServerTimeManager.Instance.GetNowTime(), DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60);
		Assert.Equal(1001u, HeroData.Instance.GetHeroWarrior().warrior.templateId);
		// the main menu with the role's name, and the town with its NPCs
		Assert.Equal("Tester", Shown("name").GetComponent<UILabel>().text);
		// The town counts as open once a MapNPC sits under the map controller.
		Assert.True(RunUntil(() => MapController.Instance.GetComponentInChildren<MapNPC>() != null), "town open");
	}

	[Fact]
	public void A9_DroppedConnectionReconnectsWithTheReloginSession()
	{
		BootToServerList(true);
		ConnectAndLogin();
		EnterGameScene();
		string session = INetManager.m_ReConnectSessionId;
		HeroData loaded = HeroData.Instance;

		// The session ID and HeroData are kept before the drop, so the reconnect can be told apart
		// from the first login.
		server.DropClients();
		Assert.True(RunUntil(() => !CSocket.Instance.IsConnect()), "drop seen");
		// Five more frames pass after the socket reports the drop, before the manual reconnect is
		// sent.
		PlayerLoop.RunFrames(5);
		// the reconnect dialog's button, once the drop has reached the game scene
		GSNetManager.Instance.gameObject.SendMessage("ManualReconnect", SendMessageOptions.RequireReceiver);
		// A changed session ID together with a live socket shows the relogin was answered.
		Assert.True(RunUntil(() => INetManager.m_ReConnectSessionId != session && CSocket.Instance.IsConnect()), "relogin answered");
		// A new HeroData instance with role ID 1 shows the role data was loaded again, not reused.
		Assert.True(RunUntil(() => HeroData.Instance != loaded && HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId) == 1u), "role data loaded again");
	}

	// a prefab of the language-dependent kind (LanguageManager.ResourceLoad), blank
	static GameObject LangPrefab(string path)
	{
		// The direct cast throws InvalidCastException for an asset that is not a GameObject; a
		// null result passes through.
		return (GameObject)LanguageManager.Instance.ResourceLoad(path);
	}
}
