using System;
using System.Collections.Generic;
using System.Reflection;
using data;
using LocalServer;
using protocol;
using UnityEngine;
using Xunit;

// Jobs B (town and main menu), run from their buttons against the stand-in server: each test gives a
// screen the few parts its prefab would hold, presses what the player presses and reads what the
// screen or the role shows.
[Collection("Engine")]
public class TownAndSettingsTests : GameSession
{
	// B1: the map, once up, places the hero (its name, the figure of its job and gender) and the other
	// players in the town at the spots the server keeps for them, each with its own figure; the hero
	// walks where it is sent.
	[Fact]
	public void B1_HeroAndOtherPlayersAreDrawnInTheTownAndTheHeroWalks()
	{
		EnterGame();
		MapController map = MapController.Instance;

		Assert.True(RunUntil(() => Walker("Wanderer") != null && Walker("Follower") != null), "other players drawn");
		MapHero hero = map.NowMapHero;
		Assert.Equal("Tester", hero.name);
		Assert.Equal("hero01", Figure(hero));
		Assert.Equal(new Vector3(-1.5f, 0f, 2.25f), Walker("Wanderer").transform.localPosition);
		Assert.Equal("hero22", Figure(Walker("Follower")));

		// a press on the ground: the hero sets off there, the move goes to the server, and it arrives
		Vector3 target = new Vector3(4f, 0f, -3f);
		map.CharactorMove(hero, target, null);
		map.SendEvent(TouchCommand.Touching, Vector2.zero);
		Assert.True(RunUntil(() => hero.transform.localPosition == target), "hero arrived");
	}

	static MapPlayer Walker(string name)
	{
		foreach (MapPlayer p in MapController.Instance.GetComponentsInChildren<MapPlayer>())
			if (p.name == name)
				return p;
		return null;
	}

	// the figure under a walker's anchor, named after its animation prefab
	static string Figure(MapPlayer walker)
	{
		return walker.GetComponent<SpriteLink>().GetTransform("charAnchor").GetChild(0).name.Replace("(Clone)", string.Empty);
	}

	// B5: the main menu's notice button opens the login notice: a row for each activity the server
	// runs, the first one shown at once; a row pressed shows its activity.
	[Fact]
	public void B5_LoginNoticeListsTheRunningActivitiesAndShowsTheOneChosen()
	{
		EnterGame();

		Call(MainMenu.Instance, "OnClickLoginNotice");

		Assert.True(RunUntil(() => LoginNoticePanel.Instance != null && Text(LoginNoticePanel.Instance, "title") != string.Empty), "first activity shown");
		Transform[] shown = LoginNoticePanel.Instance.GetComponent<SpriteLink>().GetTransformArr("activity");
		Assert.Equal(new[] { true, true, true, false }, Array.ConvertAll(shown, t => t.gameObject.activeSelf));
		Assert.Equal(RowText(shown[0]), Text(LoginNoticePanel.Instance, "title"));
		Assert.NotEqual(RowText(shown[0]), RowText(shown[1]));
		shown[1].gameObject.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => Text(LoginNoticePanel.Instance, "title") == RowText(shown[1])), "second activity shown");
	}

	static string RowText(Transform row)
	{
		return row.FindChild("title").GetComponent<UILabel>().text;
	}

	static string Text(Component screen, string name)
	{
		return screen.GetComponent<SpriteLink>().GetSpriteText(name).text;
	}

	// B6: the main menu's mail button opens the mail: a row for each mail with a gift; a row's get
	// button takes its gift, whose loot goes into the bag and the role's coin, and the reward window
	// shows it; the mail is gone.
	[Fact]
	public void B6_MailGiftTakenGoesIntoTheBag()
	{
		EnterGame();
		uint coin = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin);
		uint pills = HeroData.Instance.GetBagByType(EBagType.BagType_TemplateItems).GetTemplateItemNum(5006);

		OpenMail();
		Assert.Equal(3, MailRows().Count);
		Assert.Equal("Welcome", MailRows()[0].FindChild("name").GetComponent<UILabel>().text);
		MailRows()[0].FindChild("getBtn").gameObject.SendMessage("OnClick", SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => MailRows().Count == 2), "gift taken");
		Assert.Null(HeroData.Instance.GetMailGift(GameService.MAIL_GIFT_ID));
		Assert.Equal(coin + 1000, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin));
		Assert.Equal(pills + 1, HeroData.Instance.GetBagByType(EBagType.BagType_TemplateItems).GetTemplateItemNum(5006));
		SpriteLink shown = Shown(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, Consts.GM_060HuoDeDaoJu).GetComponent<SpriteLink>();
		Assert.Equal(new[] { "1", "1000" }, Array.ConvertAll(shown.GetTransformArr("reward"), c => c.FindChild("Num").GetComponent<UILabel>().text)[0..2]);
	}


	// B7: the main menu's adventure button opens the board: a row for each adventure the hero has
	// reached (at level 5 past the anecdotes' dungeon: all six), marked where there is something to do
	// now; the feast's page is shown first.
	[Fact]
	public void B7_AdventureBoardListsTheAdventuresReachedWithTheOpenOnesMarked()
	{
		EnterGame();
		GameObject board = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu);
		SpriteLink link = Widgets(board, "item", "item/icon", "item/open", "closeBtn", "BaiJiaYan");
		GameObject list = Node(board, "list").gameObject;
		list.AddComponent<UIPanel>();
		link.scrollLists = new[] { new NameToScrollList { name = "list", scroll = new ScrollList { panel = list.AddComponent<UIScrollView>(), gridDyn = list.AddComponent<UIGridDyn>() } } };
		Widgets(Node(board, "BaiJiaYan").gameObject, "eatBtn", "nextTime", "stamina").gameObject.AddComponent<BaiJiaYanBase>();
		board.AddComponent<AdventurePanel>();

		Call(MainMenu.Instance, "OnClickQiYu");

		Assert.True(RunUntil(() => AdventurePanel.Instance != null && AdventurePanel.Instance.GetCount() > 0), "board shown");
		// the feast (never eaten yet), the anecdotes, the world boss and the wrest slot (open at their
		// hours), the blood fight and the mysterious store (never seen yet)
		UIGridDyn rows = AdventurePanel.Instance.GetComponent<SpriteLink>().GetScroll("list").gridDyn;
		Assert.Equal(6, AdventurePanel.Instance.GetCount());
		Assert.True(rows.GetGOByIndex(0).transform.FindChild("open").gameObject.activeSelf);
		Assert.True(rows.GetGOByIndex(5).transform.FindChild("open").gameObject.activeSelf);
		Assert.Equal(EAdventureType.BaiJiaYan, AdventurePanel.Instance.NowShowAdventureType);
		Assert.True(AdventurePanel.Instance.GetComponent<SpriteLink>().GetTransform("BaiJiaYan").gameObject.activeSelf);
	}
}

// The town jobs that keep to the device, with no server.
[Collection("Engine")]
public class TownAndSettingsLocalTests : IDisposable
{
	public void Dispose()
	{
		PlayerLoop.Reset();
	}

	// B3: the main menu's interaction button switches tapping the other players in the town off and
	// on again, its sprite showing which.
	[Fact]
	public void B3_InteractionSwitchTogglesTappingOtherPlayers()
	{
		MapController map = new GameObject("MapController").AddComponent<MapController>();
		MapPlayer other = new GameObject("Walker").AddComponent<MapPlayer>();
		BoxCollider tap = other.gameObject.AddComponent<BoxCollider>();
		map.AddExistMapCharatorToList(other);
		GameObject menu = new GameObject(Consts.GM_00MainMenu);
		menu.SetActive(false);
		MainMenu main = menu.AddComponent<MainMenu>();
		GameObject button = new GameObject("jiaohu");
		UISprite sprite = new GameObject("Background").AddComponent<UISprite>();
		sprite.transform.parent = button.transform;
		MethodInfo press = typeof(MainMenu).GetMethod("OnClickSwitchCheckRoleInfo", BindingFlags.NonPublic | BindingFlags.Instance);

		press.Invoke(main, new object[] { button });
		Assert.False(tap.enabled);
		Assert.Equal("022JiaoHu_off", sprite.spriteName);
		press.Invoke(main, new object[] { button });
		Assert.True(tap.enabled);
		Assert.Equal("022JiaoHu_on", sprite.spriteName);
	}
}
