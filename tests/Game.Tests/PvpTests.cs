using System.Linq;
using System.Reflection;
using LocalServer;
using data;
using protocol;
using UnityEngine;
using Xunit;

// Jobs F12–F22 (the sword arena and its exchange, robbing, counter-attack, revenge, the slaves, the
// weapon draw and the login raffle), each from its button against the stand-in server. The screens'
// prefabs are not here: each test builds the named parts that the screen's code looks up (as its
// prefab holds them), adds the screen's component, and clicks what its buttons send.
[Collection("Engine")]
public class PvpTests : GameSession
{
	// count rows under root, each with the named parts
	internal static Transform[] Rows(GameObject root, string name, int count, params string[] parts)
	{
		Transform[] rows = new Transform[count];
		for (int i = 0; i < count; ++i)
		{
			rows[i] = Node(root, name + i);
			Widgets(rows[i].gameObject, parts);
		}
		return rows;
	}

	// in the game (the main menu shown) with the popups that the answers show
	void Enter()
	{
		EnterGame();
		PreparePopups();
	}

	// the fight taken from the ack of that kind
	static PBFightProcedure Fought(FightType type)
	{
		Assert.True(RunUntil(() => FightController.Instance.IsFighting && FightController.Instance.fightType == type), type + " fight taken");
		return (PBFightProcedure)typeof(FightController).GetField("_procedure", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FightController.Instance);
	}

	// the error text the client shows for a refusal (error.txt's text of the code); cleared once seen
	internal static void AssertRefused(uint code)
	{
		string text = LanguageManager.Instance.GetTextById(ConfigInstance.Instance().GetError(code).stringId);
		System.Func<UILabel[]> shown = () => ISceneController.Instance.GetComponentsInChildren<UILabel>(true).Where(l => l.name == "ErrorGO" && l.text == text).ToArray();
		Assert.True(RunUntil(() => shown().Length > 0), "refused: " + text);
		foreach (UILabel l in shown())
			Object.DestroyImmediate(l.gameObject);
	}

	// the arena screen with its four challenger rows and its exchange part (hidden); the fight screen
	// (prefab GM_03Fight) with the parts that a fight taken looks up
	SpriteLink ArenaScreen(out Transform[] rows, out SpriteLink exchange)
	{
		PrepareFightPrefabs();
		GameObject screen = new GameObject("GM_015LunJian");
		SpriteLink link = Widgets(screen, "closeBtn", "rewardBtn", "myRank", "highest", "nextRank", "nextGold", "refreshTime", "rewardPanel");
		rows = Rows(screen, "row", 4, "rank", "challengeBtn");
		link.transArr = new[] { new NameTransformArr { name = "challenger", transforms = rows } };
		GameObject part = link.GetTransform("rewardPanel").gameObject;
		part.SetActive(false);
		exchange = Widgets(part, "closeBtn");
		exchange.transArr = new[] { new NameTransformArr { name = "item", transforms = Rows(part, "item", 2, "times", "exchangeBtn") } };
		part.AddComponent<LunJianRewardPanel>();
		screen.AddComponent<LunJianPanel>();
		Transform last = rows[3];
		Assert.True(RunUntil(() => TextOf(link, "refreshTime") != string.Empty && last.Find("rank").GetComponent<UILabel>().text == "4"), "ranks and points");
		return link;
	}

	// F12: the arena lists the four players above the role (ranked 5th); a strong rival beats it and
	// nothing moves, the weak one just above is beaten: the role takes its rank, and the record's
	// reward of swordrank.txt (30 gold for 4th) is paid
	[Fact]
	public void F12_ArenaRivalBeatenGivesUpItsRank()
	{
		Enter();
		Transform[] rows;
		SpriteLink exchange;
		SpriteLink arena = ArenaScreen(out rows, out exchange);
		Assert.Equal("5", TextOf(arena, "myRank"));
		Assert.Equal("4", TextOf(arena, "nextRank"));
		Assert.Equal("30", TextOf(arena, "nextGold"));
		uint gold = Role(ERoleIntVars.ERIV_Gold);

		Click(rows[1].Find("challengeBtn"));
		PBFightProcedure lost = Fought(FightType.SwordArena);
		Assert.Equal(4u, lost.camp2[0].master.id);
		Assert.False(lost.camp1_win);
		Click(rows[3].Find("challengeBtn"));

		Assert.True(RunUntil(() => TextOf(arena, "myRank") == "4"), "rank taken");
		Assert.Equal("4", TextOf(arena, "highest"));
		Assert.Equal("2", TextOf(arena, "nextRank"));
		Assert.Equal(gold + 30, Role(ERoleIntVars.ERIV_Gold));
	}

	// F13: the points of the role's rank (20 by swordrank.txt) are counted when the arena opens; the
	// first exchange (10 points) gives its gem and is counted, the second (100 points) is refused
	[Fact]
	public void F13_ArenaPointsAreExchangedForTheReward()
	{
		Enter();
		Transform[] rows;
		SpriteLink exchange;
		SpriteLink arena = ArenaScreen(out rows, out exchange);
		Assert.True(RunUntil(() => HeroData.Instance.GetHeroIntProp(EWarriorIntProps.Point) == 20), "points counted");
		uint gems = HeroData.Instance.GetItem(4001);

		Click(arena.GetButton("rewardBtn"));
		Transform[] items = exchange.GetTransformArr("item");
		Assert.True(RunUntil(() => items[0].gameObject.activeSelf && items[0].Find("times").GetComponent<UILabel>().text == "0"), "exchange list");
		Click(items[0].Find("exchangeBtn"));

		Assert.True(RunUntil(() => items[0].Find("times").GetComponent<UILabel>().text == "1"), "exchanged");
		Assert.Equal(gems + 1, HeroData.Instance.GetItem(4001));
		Assert.Equal(10u, HeroData.Instance.GetHeroIntProp(EWarriorIntProps.Point));
		Click(items[1].Find("exchangeBtn"));
		AssertRefused(GameService.ERR_FAILED);
		Assert.Equal(10u, HeroData.Instance.GetHeroIntProp(EWarriorIntProps.Point));
	}

	// F14: the rob screen on the skill 3002 (the role holds its first fragment): the second one's
	// empty slot lists its holders, and the weak one (player 2) is robbed for 2 energy: the fragment
	// fills the slot
	[Fact]
	public void F14_FragmentRobbedFromItsHolderFillsItsSlot()
	{
		Enter();
		PoolManager.CreateInstance();
		Prefab(Consts.GM_032Rob_Res, "icon", "bg", "qualitybg", "itemName", "notfull", "main");
		GameObject people = Prefab(Consts.GM_032Rob_People, "closeBtn").gameObject;
		if (people.GetComponent<RobPeopleController>() == null)
		{
			people.GetComponent<SpriteLink>().transArr = new[] { new NameTransformArr { name = "people", transforms = Rows(people, "man", 3, "robBtn", "name", "level") } };
			people.AddComponent<RobPeopleController>();
		}
		GameObject screen = new GameObject(Consts.GM_032Rob);
		Transform[] slots = Rows(screen, "slot", 6, "item", "item/Icon", "item/GameObject/Num", "LB", "bg");
		SpriteLink link = Widgets(screen, "closeBtn", "Composite", "item", "jinli", "time", "composeBtn", "main", "main/Ani", "main/Icon", "main/name", "main/quality");
		link.transArr = new[] { new NameTransformArr { name = "slots", transforms = slots } };
		link.radioBtns = new[] { "skill", "formbook", "word" }.Select(n => new NameToRadioButton { name = n, radioBtn = Node(screen, n).gameObject.AddComponent<UIToggle>() }).ToArray();
		foreach (NameToRadioButton r in link.radioBtns)
			r.radioBtn.gameObject.AddComponent<BoxCollider>();
		link.scrollLists = new[] { Scroll(screen, "flags", true) };
		RobInfoListController rob = screen.AddComponent<RobInfoListController>();
		rob.Init(3211);
		PlayerLoop.RunFrames(3);
		uint energy = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);

		// fragments 3211, 3212, 3213 stand in slots 0, 4, 2
		Click(slots[4]);
		GameObject shown = null;
		Assert.True(RunUntil(() => (shown = RobPeopleController.Instance == null ? null : RobPeopleController.Instance.gameObject) != null
			&& !shown.transform.Find("man2").gameObject.activeSelf), "holders listed");
		Assert.True(shown.transform.Find("man1").gameObject.activeSelf);
		Click(shown.transform.Find("man0/robBtn"));

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(3212) == 1), "fragment robbed");
		Assert.True(Fought(FightType.Rob).camp1_win);
		Assert.Equal(energy - 2, HeroData.Instance.GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir));
		Assert.True(RunUntil(() => slots[4].Find("item/GameObject/Num").GetComponent<UILabel>().text == "1"), "slot filled");
	}

	// F16: the system page's report of player 4's rob: its counter-attack button fights player 4's
	// formation (which wins) and marks the report answered
	[Fact]
	public void F16_CounterAttackFightsTheReportsAttacker()
	{
		Enter();
		UIGridDyn rows = SystemPage();
		System.Func<SpriteLink> row = () => rows.GetGOByIndex(2) == null ? null : rows.GetGOByIndex(2).GetComponent<SpriteLink>();
		Assert.True(RunUntil(() => row() != null && TextOf(row(), "roleName") == "Raider" && row().GetButton("btn1").gameObject.activeSelf), "report listed");
		MessageData report = (MessageData)row().GetButton("btn1").GetComponent<UIButtonMessage>().data;

		Click(row().GetButton("btn1"));

		PBFightProcedure fight = Fought(FightType.CounterAttack);
		Assert.Equal(4u, fight.camp2[0].master.id);
		Assert.False(fight.camp1_win);
		Assert.True(report.isReacted);
		// the report is answered (its button hidden): a second counter-attack, past its button, is refused
		Call(MessageSubSystem.Instance, "OnClickRobCounterAttack", row().GetButton("btn1").gameObject);
		AssertRefused(GameService.ERR_FAILED);
	}

	// F17: the friend screen's enemy tab: the enemy's revenge button fights the enemy's formation
	[Fact]
	public void F17_RevengeFightsTheEnemy()
	{
		Enter();
		OpenFriends();
		ShowTab("enemy");
		Assert.True(RunUntil(() => Name(0) == "Raider"), "enemy listed");

		Click(Row(0).GetButton("btn"));

		Assert.Equal(4u, Fought(FightType.Revenge).camp2[0].master.id);
	}

	// the slave screen: the role's own state over its slaves (a row each and a free place) and its
	// revolt part; the slave data comes when it opens
	SpriteLink SlaveScreen(out SpriteLink mine)
	{
		GameObject screen = new GameObject(Consts.GM_071NuLi);
		Widgets(screen, "closeBtn", "slaverNum", "getNum", "money");
		GameObject minePart = Node(screen, "mine").gameObject;
		mine = Widgets(minePart, "slaverItem", "freeItem");
		Widgets(Node(minePart, "slaverItem").gameObject, "name", "income", "flogBtn", "collectBtn", "releaseBtn");
		Widgets(Node(minePart, "freeItem").gameObject, "getBtn");
		mine.scrollLists = new[] { Scroll(minePart, "list", true) };
		minePart.AddComponent<SlaverMineList>();
		GameObject myPart = Node(screen, "my").gameObject;
		SpriteLink my = Widgets(myPart, "gainstBtn", "master", "masterName", "overTime", "gainstNum", "msg");
		myPart.AddComponent<SlaverMyInfo>();
		screen.AddComponent<SlaverPanel>();
		SpriteLink rows = mine;
		Assert.True(RunUntil(() => HeroData.Instance.mSlaveData != null && rows.GetScroll("list").gridDyn.GetGOByIndex(1) != null), "slave data shown");
		return my;
	}

	// F18: the free place asks for the players free to take; the weak one (player 2) is guessed for
	// and beaten: a slave of the role
	[Fact]
	public void F18_FreePlayerBeatenBecomesASlave()
	{
		Enter();
		PoolManager.CreateInstance();
		Prefab(Consts.GM_071NuLi_FreeList_Res, "getBtn", "roleBtn", "name", "level", "info", "icon", "slaverSign");
		GameObject freeList = Prefab(Consts.GM_071NuLi_FreeList, "refreshBtn", "closeBtn", "times").gameObject;
		if (freeList.GetComponent<SlaverFreeList>() == null)
		{
			freeList.GetComponent<SpriteLink>().scrollLists = new[] { Scroll(freeList, "list", true) };
			freeList.AddComponent<SlaverFreeList>();
		}
		Prefab(Consts.GM_071NuLi_CaiQuan, "item1", "item2", "item3", "close");
		Prefab(Consts.GM_071NuLi_CaiQuan02, "myName", "otherName").sprites = new NameToSprite[0];
		SpriteLink mine;
		SlaveScreen(out mine);

		Click(mine.GetScroll("list").gridDyn.GetGOByIndex(1).transform.Find("getBtn"));
		System.Func<ScrollList> list = () => SlaverFreeList.Instance.GetComponent<SpriteLink>().GetScroll("list");
		Assert.True(RunUntil(() => SlaverFreeList.Instance != null && list().gridDyn.GetGOByIndex(1) != null), "free players listed");
		Assert.Equal(2, SlaverFreeList.Instance.GetContentCount());
		GameObject weak = Enumerable.Range(0, 2).Select(list().gridDyn.GetGOByIndex).First(go => (uint)go.GetComponent<SpriteLink>().GetButton("getBtn").GetComponent<UIButtonMessage>().data == 2);
		Click(weak.GetComponent<SpriteLink>().GetButton("getBtn"));
		GameObject guess = null;
		FieldInfo guessShown = typeof(SlaverFreeList).GetField("nowSlectGO", BindingFlags.NonPublic | BindingFlags.Instance);
		Assert.True(RunUntil(() => (guess = (GameObject)guessShown.GetValue(SlaverFreeList.Instance)) != null), "guess shown");
		Click(guess.GetComponent<SpriteLink>().GetButton("item1"));

		Assert.True(RunUntil(() => HeroData.Instance.mSlaveData.slavers.Exists(s => s.role_id == 2)), "player 2 taken");
		Assert.Equal(1u, HeroData.Instance.mSlaveData.today_get_slaver_num);
	}

	// F19: the role's slave (taken an hour ago) is flogged (a second flogging waits its end), and its
	// hour's income (slave.get_income: 100 a minute at level 10) is collected as coin
	[Fact]
	public void F19_SlaveFloggedAndItsIncomeCollected()
	{
		Enter();
		SpriteLink mine;
		SlaveScreen(out mine);
		Transform row = mine.GetScroll("list").gridDyn.GetGOByIndex(0).transform;
		Assert.Equal("6000", row.Find("income").GetComponent<UILabel>().text);
		uint coin = Role(ERoleIntVars.ERIV_Coin);

		Click(row.Find("flogBtn"));
		Assert.True(RunUntil(() => HeroData.Instance.mSlaveData.slavers[0].end_flog_time > LocalServerTimeManager.Instance.GetNowTime()), "flogged");
		row = mine.GetScroll("list").gridDyn.GetGOByIndex(0).transform;
		Assert.False(row.Find("flogBtn").GetComponent<UIButton>().isEnabled);
		Click(row.Find("collectBtn"));

		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_Coin) == coin + 6000), "income collected");
		Assert.True(RunUntil(() => mine.GetScroll("list").gridDyn.GetGOByIndex(0).transform.Find("income").GetComponent<UILabel>().text == "0"), "income shown as 0");
	}

	// F20: the role's master (player 3, weak) is fought in the revolt and beaten: the role is free
	[Fact]
	public void F20_RevoltBeatsTheMasterAndFreesTheRole()
	{
		Enter();
		SpriteLink mine;
		SpriteLink my = SlaveScreen(out mine);
		Assert.True(my.GetTransform("master").gameObject.activeSelf);
		Assert.Equal("Follower", TextOf(my, "masterName"));

		Click(my.GetButton("gainstBtn"));

		Assert.True(RunUntil(() => !my.GetTransform("master").gameObject.activeSelf), "free of the master");
		Assert.Equal("1", TextOf(my, "gainstNum"));
		Assert.False(my.GetButton("gainstBtn").isEnabled);
	}

	// the prizes of raffle.txt of a raffle's type held by the role
	static uint Prizes(uint type)
	{
		uint held = 0;
		foreach (System.Collections.Generic.Dictionary<string, string> row in Tables.Rows("raffle").Where(r => Tables.U(r, "类型") == type))
			held += HeroData.Instance.GetItem(Tables.U(row, "物品ID"));
		return held;
	}

	// F21: the board's first draw is free and shows its prize, the second costs the second price (20
	// gold), a refresh covers the board again
	[Fact]
	public void F21_DrawnPlaceShowsItsPrizeForItsPrice()
	{
		Enter();
		GameObject screen = new GameObject(Consts.GM_056DuBo);
		SpriteLink link = Widgets(screen, "closeBtn", "refreshBtn", "freeTimes", "refreshTimes", "cost", "world");
		Transform[] places = Rows(screen, "pos", 6, "back", "name");
		link.transArr = new[] { new NameTransformArr { name = "pos", transforms = places } };
		screen.AddComponent<GambleLuckyDraw>();
		Assert.True(RunUntil(() => TextOf(link, "freeTimes") == "1"), "board shown");
		uint prizes = Prizes(1);
		uint gold = Role(ERoleIntVars.ERIV_Gold);

		Click(places[2]);
		Assert.True(RunUntil(() => !places[2].Find("back").gameObject.activeSelf), "first place uncovered");
		Assert.NotEqual(string.Empty, places[2].Find("name").GetComponent<UILabel>().text);
		Assert.Equal(prizes + 1, Prizes(1));
		Assert.Equal("20", TextOf(link, "cost"));
		Click(places[4]);
		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_Gold) == gold - 20), "second draw paid");
		Assert.True(RunUntil(() => Prizes(1) == prizes + 2), "second prize given");
		Click(link.GetButton("refreshBtn"));

		Assert.True(RunUntil(() => TextOf(link, "refreshTimes") == "1"), "board dealt again");
		Assert.True(places.All(p => p.Find("back").gameObject.activeSelf));
		Assert.False(GambleLuckyDraw.Instance.IsChanging);
	}

	// F22: a covered place of the login raffle opens on its prize, which the role gets
	[Fact]
	public void F22_LoginRafflePlaceOpensOnItsPrize()
	{
		Enter();
		GameObject screen = new GameObject(Consts.GM_027ChouJiang);
		SpriteLink link = Widgets(screen, "closeBtn");
		Transform[] places = Rows(screen, "pos", 4, "back", "num");
		link.transArr = new[] { new NameTransformArr { name = "pos", transforms = places } };
		screen.AddComponent<LoginRafflePanel>();
		Assert.True(RunUntil(() => places[1].GetComponent<UIButtonMessage>() != null), "places shown");
		Assert.True(places[1].Find("back").gameObject.activeSelf);
		uint prizes = Prizes(2);

		Click(places[1]);

		Assert.True(RunUntil(() => !places[1].Find("back").gameObject.activeSelf), "place opened");
		uint num = uint.Parse(places[1].Find("num").GetComponent<UILabel>().text);
		Assert.Equal(prizes + num, Prizes(2));
		Assert.True(places[0].Find("back").gameObject.activeSelf);
	}

	// What the server refuses: a player the arena does not rank, a rob of a fragment that item.txt
	// lacks or of a player who does not hold it, a counter-attack on a player of no report, a revenge on a player who is no enemy, a draw of a place
	// already drawn. No fight is taken.
	[Fact]
	public void Pvp_IdsTheRoleOrTheTablesLackAreRefused()
	{
		Enter();

		GSNetManager.Instance.SendCGSwordArenaChallengeReq(new PBHero { type = 1, id = 999 });
		AssertRefused(GameService.ERR_FAILED);
		GSNetManager.Instance.SendCGRobReq(7001, new PBHero { type = 1, id = 2 });
		AssertRefused(GameService.ERR_FAILED);
		GSNetManager.Instance.SendCGRobReq(3213, new PBHero { type = 1, id = 2 });
		AssertRefused(GameService.ERR_FAILED);
		FightController.Instance.StartFight(FightType.CounterAttack, new PBHero { type = 3, id = 2 });
		AssertRefused(GameService.ERR_FAILED);
		FightController.Instance.StartFight(FightType.Revenge, 3u);
		AssertRefused(GameService.ERR_FAILED);
		GSNetManager.Instance.SendCGGambleRaffleReq();
		GSNetManager.Instance.SendCGGambleRaffleGoReq(0);
		GSNetManager.Instance.SendCGGambleRaffleGoReq(0);
		AssertRefused(GameService.ERR_FAILED);

		Assert.False(FightController.Instance.IsFighting);
	}
}
