using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LocalServer;
using data;
using UnityEngine;
using Xunit;

// Screens are prefabs that are not here: each test builds the named parts that the screen's code
// looks up, adds the screen's component as its prefab carries it, and does what its buttons do.
[Collection("Engine")]
public class ScreenTests : GameSession
{
	// G4: with messages left unread (the role load's offline messages) and a screen open, the main
	// screen's alert comes up naming the private chat; pressed, it opens the message screen on the
	// private tab, each tab carrying its unread count; a tab pressed shows its page in place.
	[Fact]
	public void G4_NewMessageAlertOpensTheMessageScreenOnTheUnreadTab()
	{
		EnterGame();
		GameObject alert = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_NewMessageGO);
		Widgets(alert, "close", "text");
		GameObject screen = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi);
		SpriteLink link = Widgets(screen, "closeBtn");
		string[] tabs = { "system", "world", "private", "friend" };
		link.radioBtns = new NameToRadioButton[tabs.Length];
		link.transforms = new NameToTransform[tabs.Length * 2];
		for (int i = 0; i < tabs.Length; ++i)
		{
			link.radioBtns[i] = new NameToRadioButton { name = tabs[i], radioBtn = Node(screen, "tabs/" + tabs[i]).gameObject.AddComponent<UIToggle>() };
			link.transforms[i * 2] = new NameToTransform { name = tabs[i] + "Page", trans = Node(screen, tabs[i] + "Page") };
			link.transforms[i * 2 + 1] = new NameToTransform { name = tabs[i] + "Num", trans = Node(screen, tabs[i] + "Num") };
			Node(screen, tabs[i] + "Num/label").gameObject.AddComponent<UILabel>();
		}
		screen.AddComponent<MessagePanel>();
		Assert.True(RunUntil(() => ChatDataManager.Instance.HasNotViewedMsg()), "offline messages");
		GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, new GameObject("screen"));

		// the alert checks once a second, and shows after constant 302's seconds
		PlayerLoop.RunFrames(30 * (int)(ConfigInstance.Instance().GetConstantFloatValue(302) + 3));
		GameObject shown = Shown(GameSceneController.ANCHOR_LAYER.GS_MESSAGE, alert.name);
		Assert.Equal(LanguageManager.Instance.GetTextByIdWithArgs("static.newmessage", LanguageManager.Instance.GetTextById("PRIVATE")), shown.GetComponentInChildren<UILabel>().text);
		shown.SendMessage("OnClick", SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => MessagePanel.Instance != null), "message screen shown");
		PlayerLoop.RunFrames(2);
		SpriteLink messages = MessagePanel.Instance.GetComponent<SpriteLink>();
		Assert.True(messages.GetTransform("privatePage").gameObject.activeSelf);
		Assert.False(messages.GetTransform("worldPage").gameObject.activeSelf);
		Assert.Equal(new[] { "3", null, "1", null }, Array.ConvertAll(tabs, t => messages.GetTransform(t + "Num").gameObject.activeSelf ? messages.GetTransform(t + "Num").GetComponentInChildren<UILabel>().text : null));

		messages.GetCheckBox("world").value = true;
		Assert.True(messages.GetTransform("worldPage").gameObject.activeSelf);
		Assert.False(messages.GetTransform("privatePage").gameObject.activeSelf);
	}

	// B2: the main menu's inn shortcut walks the hero to the innkeeper (NPC 2); reaching him opens his
	// dialog with his words, and its enter button opens his function (open-panel 5, the inn).
	[Fact]
	public void B2_InnShortcutWalksToTheInnkeeperWhoseDialogEntersTheInn()
	{
		EnterGame();
		GameObject dialogPrefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_062NPC_DuiHuaKuang);
		Widgets(dialogPrefab, "tip", "icon", "enter", "closeBtn");

		Call(MainMenu.Instance, "OnClickInnBtn");

		Assert.True(RunUntil(() => Shown(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, dialogPrefab.name) != null), "innkeeper reached");
		SpriteLink dialog = Shown(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, dialogPrefab.name).GetComponent<SpriteLink>();
		Assert.Equal(LanguageManager.Instance.GetTextById("npc.2.tip"), dialog.GetSpriteText("tip").text);
		UIButtonMessage enter = dialog.GetButton("enter").GetComponent<UIButtonMessage>();
		enter.target.SendMessage(enter.functionName, enter.gameObject, SendMessageOptions.RequireReceiver);

		List<GameObject> screens = (List<GameObject>)Field(GameSceneController.Instance, "panelUIChildren");
		Assert.StartsWith("GM_007KeZhan", screens[screens.Count - 1].name);
	}

	// F15: the fragment screen opened on a robbed fragment lists its treasure with every fragment
	// held; compose takes the fragments for the treasure, and the screen flies them to it.
	[Fact]
	public void F15_TreasureIsComposedFromRobbedFragments()
	{
		EnterGame();
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_032Rob_Res), "icon", "bg", "qualitybg", "itemName", "notfull", "main");
		GameObject screen = new GameObject(Consts.GM_032Rob);
		Transform[] slots = new Transform[6];
		for (int i = 0; i < slots.Length; ++i)
		{
			slots[i] = Node(screen, "slot" + i);
			Widgets(slots[i].gameObject, "item", "item/Icon", "item/GameObject/Num", "LB", "bg");
		}
		SpriteLink link = Widgets(screen, "closeBtn", "Composite", "item", "jinli", "time", "composeBtn", "main", "main/Ani", "main/Icon", "main/name", "main/quality");
		link.transArr = new[] { new NameTransformArr { name = "slots", transforms = slots } };
		link.radioBtns = Toggles(screen, "skill", "formbook", "word");
		link.scrollLists = new[] { Scroll(screen, "flags", true) };
		RobInfoListController rob = screen.AddComponent<RobInfoListController>();
		// what GameSceneController.OnClickGoToRob does with the screen shown
		rob.Init(GameService.ROBBED_FRAGMENTS[0]);
		PlayerLoop.RunFrames(3);

		UIButton compose = link.GetButton("Composite");
		Assert.True(compose.isEnabled);
		rob.GetType().GetMethod("OnClickComposite", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rob, new object[] { compose.gameObject });

		Assert.True(RunUntil(() => screen.GetComponentsInChildren<TweenPosition>(true).Any(t => t.data is PBLootReward)), "fragments fly to the treasure");
		// the three fragments of the skill (flag 3001) are taken; the fragment of another set stays
		foreach (uint fragment in new uint[] { 3201, 3202, 3203 })
			Assert.Equal(0u, HeroData.Instance.GetBagByType(EBagType.BagType_SkillFragment).GetTemplateItemNum(fragment));
		Assert.Equal(1u, HeroData.Instance.GetBagByType(EBagType.BagType_SkillFragment).GetTemplateItemNum(3211));
	}

	// B4: the main menu shows the hero's name, level, gold, stamina and energy and the mail badge with
	// the count of gift mails; the server's notice of a level earned raises the level shown and brings
	// up the level-up popup; the command button folds the bar and unfolds it again.
	[Fact]
	public void B4_MainHudShowsTheStatsAndTheLevelUpAndFoldsItsBar()
	{
		EnterGame();
		MainMenu main = MainMenu.Instance;
		SpriteLink link = Link(main.gameObject);
		UILabel mails = Node(main.gameObject, "mail/Nom/Nom").GetComponent<UILabel>();

		Assert.Equal("Tester", link.GetSpriteText("name").text);
		Assert.Equal(HeroData.Instance.HeroLevel.ToString(), link.GetSpriteText("lv").text);
		Assert.Equal(HeroData.Instance.GetRoleGold().ToString(), link.GetSpriteText("gold").text);
		foreach (var bar in new[] { Tuple.Create("xingdong", ERoleTimedRecoverVars.RV_TIMED_ActionForce), Tuple.Create("zhenqi", ERoleTimedRecoverVars.RV_TIMED_AuthenticAir) })
		{
			PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar timed = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(bar.Item2);
			Assert.True(timed.m_Max > 0);
			Assert.Equal(timed.m_Current + "/" + timed.m_Max, link.GetSpriteText(bar.Item1).text);
		}
		Assert.True(link.GetTransform("mail").gameObject.activeSelf);
		Assert.Equal(HeroData.Instance.GetSortedMailGiftIds().Count.ToString(), mails.text);

		// stage 101 fought (as its cell's fight button starts it, no helper) meets an expert; his advice
		// taken, the server raises the hero a level by its 500 exp (level 5 asks 400)
		uint level = HeroData.Instance.HeroLevel + 1;
		PrepareFightPrefabs();
		Prefab(Consts.GM_03Fight_MeetExpert, "sure", "close", "cd", "image", "warriorName").gameObject.AddComponent<MeetExpertModal>();
		FightController.Instance.StartFight(FightType.Common, new object[] { 101u, 1u });
		Assert.True(RunUntil(() => CompanionController.Instance != null), "helpers offered");
		Call(CompanionController.Instance, "OnClickJump");
		Assert.True(RunUntil(() => Shown(Consts.GM_03FightValuate + "(Clone)") != null, 60), "fight played");
		Click(Link(Shown(Consts.GM_03FightValuate + "(Clone)")).GetButton("continue"));
		GameObject entry = new GameObject("Teach");
		Widgets(entry, "normalBtn", "doubleRewardBtn", "exp", "cd", "cdtext", "btnlabel", "image", "warriorName", "btnTrans", "cdTrans");
		ExpertAdvice advice = entry.AddComponent<ExpertAdvice>();
		PlayerLoop.RunFrame();
		advice.SetDataAndRefresh(AdventureDataManager.Instance.GetLastAdviceData());
		Call(advice, "OnClickNormalBtn");
		Assert.True(RunUntil(() => link.GetSpriteText("lv").text == level.ToString()), "level shown");
		Assert.NotNull(Shown(GameSceneController.ANCHOR_LAYER.GS_UI_ERROR, Consts.GM_016LVUp));

		Call(main, "OnClickCommand");
		Assert.False(main.nowIsOpen);
		Assert.True(RunUntil(() => !(bool)Field(main, "isCommandLineActing")), "folded");
		Call(main, "OnClickCommand");
		Assert.True(main.nowIsOpen);
	}

	// B4: the gamble icon follows the server's answer on each role load: the first load's answer shows
	// it on the menu that the load showed with it hidden; hidden again, the load after a reconnect too.
	[Fact]
	public void B4_GambleIconFollowsTheServerOnRoleLoad()
	{
		EnterGame();
		MainMenu main = MainMenu.Instance;
		SpriteLink link = Link(main.gameObject);
		Assert.True(link.GetTransform("gamble").gameObject.activeSelf);
		main.HideBtns();

		server.DropClients();
		Assert.True(RunUntil(() => !CSocket.Instance.IsConnect()), "drop seen");
		PlayerLoop.RunFrames(5);
		GSNetManager.Instance.gameObject.SendMessage("ManualReconnect", SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => link.GetTransform("gamble").gameObject.activeSelf), "gamble shown");
	}

	// D1: a bag row pressed shows the item's card with its name from the texts; the card's close
	// button closes it.
	[Fact]
	public void D1_BagRowShowsTheItemCardThenClosesIt()
	{
		EnterGame();
		PrepareBags();
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_ItemInfo), "newSign", "icon", "quality", "qualityBG", "itemName", "num", "explain", "effect", "closeBtn", "useBtn");
		BagShowController bag = BagOpened("OnClickBagBtn");
		ItemBase box = ConfigInstance.Instance().GetItem(GameService.ITEM_BOX);

		Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_BOX).GetComponent<SpriteLink>().GetButton("item"));

		SpriteLink card = Shown(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, Consts.GM_ItemInfo).GetComponent<SpriteLink>();
		Assert.Equal(Consts.ItemQualityColorStr[(EItemQuality)box.Quality] + LanguageManager.Instance.GetTextById("item." + GameService.ITEM_BOX) + "[-]", card.GetSpriteText("itemName").text);
		card.GetButton("closeBtn").gameObject.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => Shown(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, Consts.GM_ItemInfo) == null), "card closed");
	}

	// B2 and every screen after it: a second screen slides the first away; closing it once the
	// slide has ended brings the first back when the closing animation ends.
	[Fact]
	public void B2_ClosedScreenBringsBackTheOneUnderIt()
	{
		EnterGame();
		GameObject first = new GameObject("first");
		GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, first);
		GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, new GameObject("second"));
		Assert.False(first.activeSelf);
		PlayerLoop.RunFrames(15);

		GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);

		Assert.True(RunUntil(() => first.activeSelf), "first screen back");
		Assert.True(GameSceneController.Instance.CheckIfOpenMainUI());
	}

	// C2: the warrior detail pages from the warrior chosen: a list scrolled elsewhere moves its view
	// to that warrior's line and keeps its cells there.
	[Fact]
	public void C2_GridViewMovesToTheChosenCell()
	{
		GameObject view = new GameObject("scroll");
		view.AddComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 100f, 200f);
		UIScrollView scroll = view.AddComponent<UIScrollView>();
		scroll.movement = UIScrollView.Movement.Vertical;
		UIGridDyn grid = Node(view, "grid").gameObject.AddComponent<UIGridDyn>();
		grid.SetContentProvider(new Cells());
		scroll.MoveRelative(new Vector3(0f, 500f, 0f));

		grid.ClearAndInitFromIndex(8);
		PlayerLoop.RunFrames(1);

		Assert.Equal(-800f, view.GetComponent<UIPanel>().clipOffset.y);
		Assert.NotNull(grid.GetGOByIndex(8));
	}

	// twenty plain cells
	class Cells : IUIGridDynContentProvider
	{
		public override GameObject FetchGameObject(int index) { return new GameObject("cell" + index); }
		public override int GetContentCount() { return 20; }
		public override void InitGameObject(int index) { }
		public override void ReleaseGameObject(int index, GameObject go) { UnityEngine.Object.Destroy(go); }
	}

	static object Field(object target, string name)
	{
		return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
	}
}
