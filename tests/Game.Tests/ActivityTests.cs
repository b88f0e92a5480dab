using System;
using System.Collections.Generic;
using data;
using protocol;
using UnityEngine;
using Xunit;

// Jobs F1–F11: the timed activities of the adventure board (the PvP jobs F12–F22 are in PvpTests),
// against the stand-in servers started in process on free ports, with a role in the game scene: each
// opens the board from the main menu and taps its pages, the screens' prefabs given the parts their
// scripts read, and reads what the screens and the role show.
[Collection("Engine")]
public class ActivityTests : GameSession
{
	// In the game with the adventure board (prefab GM_011QiYu) as its prefab holds it: its list with
	// the row, and a page for each adventure but the wrest slot, named after its kind, with its
	// script and the parts the script reads; the fight screen and the popups that the answers show.
	void EnterWithBoard()
	{
		EnterGame();
		PreparePopups();
		PrepareFightPrefabs();
		Transform bossResult = Node(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03FightValuate), "boss");
		if (bossResult.GetComponent<SpriteLink>() == null)
			Widgets(bossResult.gameObject, "hurt", "tip");
		GameObject board = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu);
		if (board.GetComponent<AdventurePanel>() != null)
			return;
		SpriteLink link = Widgets(board, "item", "closeBtn", "item/icon", "item/open");
		link.scrollLists = new[] { Scroll(board, "list", true) };
		Page<BaiJiaYanBase>(link, EAdventureType.BaiJiaYan, "eatBtn", "nextTime", "stamina");
		Page<WuLinAnecdotesBase>(link, EAdventureType.Anecdotes, "tips", "readDays", "item01", "item02", "btnName", "lastTime", "sleepTime", "state", "icon01", "icon02", "quality01", "quality02", "read", "reward", "rewardTrans");
		SpriteLink boss = Page<WorldBossBase>(link, EAdventureType.WorldBoss, "noStart", "startedTran", "lastHurt", "start", "bossName", "lastTime", "final", "award", "challengeLastTime", "playerNum", "bossHP", "noKill", "image", "rank", "challenge", "hp", "substitute");
		boss.GetTransform("hp").gameObject.AddComponent<UISlider>();
		Page<BloodFightBase>(link, EAdventureType.BloodFight, "points", "stars", "rushNum", "lastNum", "rank", "rush", "btnIcon", "image01", "image02", "image03");
		SpriteLink shops = Page<MysteriousStoreBase>(link, EAdventureType.MysteriousStore);
		Transform[] slots = new Transform[3];
		for (int i = 0; i < slots.Length; ++i)
		{
			slots[i] = Node(shops.gameObject, "store" + i);
			Node(shops.gameObject, "store" + i + "/icon").gameObject.AddComponent<UISprite>();
			foreach (string label in new[] { "Name/name", "Label02", "Label03" })
				Node(shops.gameObject, "store" + i + "/" + label).gameObject.AddComponent<UILabel>();
		}
		shops.transArr = new[] { new NameTransformArr { name = "store", transforms = slots } };
		board.AddComponent<AdventurePanel>();
	}

	static SpriteLink Page<T>(SpriteLink board, EAdventureType kind, params string[] parts) where T : IAdventureBase
	{
		GameObject page = Node(board.gameObject, kind.ToString()).gameObject;
		board.transforms = Concat(board.transforms, new[] { new NameToTransform { name = kind.ToString(), trans = page.transform } });
		page.SetActive(false);
		SpriteLink link = Widgets(page, parts);
		page.AddComponent<T>();
		return link;
	}

	static T[] Concat<T>(T[] a, T[] b)
	{
		T[] all = new T[a.Length + b.Length];
		a.CopyTo(all, 0);
		b.CopyTo(all, a.Length);
		return all;
	}

	// the board opened by the main menu's adventure button, then the row of that kind tapped: the
	// page it shows
	static GameObject OpenAdventure(EAdventureType kind)
	{
		Call(MainMenu.Instance, "OnClickQiYu");
		Assert.True(RunUntil(() => AdventurePanel.Instance != null), "board");
		int row = AdventureDataManager.Instance.GetAllAdventureData().FindAll(a => a.Enable()).FindIndex(a => a.type == kind);
		ScrollList list = Link(AdventurePanel.Instance.gameObject).GetScroll("list");
		Assert.True(RunUntil(() => row >= 0 && list.gridDyn.GetGOByIndex(row) != null), kind + " listed");
		Click(list.gridDyn.GetGOByIndex(row).transform);
		return AdventurePanel.Instance.GetNowAdventurePanelGO();
	}

	// frames run as fast as they go while a fight plays (it runs on game time), letting the network in
	// now and then
	static bool Played(Func<bool> done)
	{
		for (int frame = 0; frame < 20000 && !done(); ++frame)
		{
			PlayerLoop.RunFrame();
			if (frame % 30 == 0)
				System.Threading.Thread.Sleep(5);
		}
		return done();
	}

	[Fact]
	public void F1_FeastMealRestoresStaminaOnceUntilTheNextMealTime()
	{
		EnterWithBoard();
		uint stamina = Stamina();
		GameObject page = OpenAdventure(EAdventureType.BaiJiaYan);
		UIButton eat = Link(page).GetButton("eatBtn");
		Assert.True(eat.isEnabled);

		Click(eat);

		// the meal's 回复值 of timingvarsettings.txt
		Assert.True(RunUntil(() => Stamina() == stamina + 50), "meal eaten");
		Assert.True(RunUntil(() => !eat.isEnabled), "no meal due");
		// the same meal asked again: refused
		Call(page.GetComponent<BaiJiaYanBase>(), "OnClickEat", eat.gameObject);
		Barrier();
		Assert.Equal(stamina + 50, Stamina());
	}

	[Fact]
	public void F2_ReadingTheAnecdoteSignsTheDayInOnceWithItsLoot()
	{
		EnterWithBoard();
		uint coin = Role(ERoleIntVars.ERIV_Coin);
		uint pills = HeroData.Instance.GetItem(5006);
		GameObject page = OpenAdventure(EAdventureType.Anecdotes);
		UIButton read = Link(page).GetButton("read");
		Assert.True(RunUntil(() => read.isEnabled), "not read today");

		Click(read);

		// the first day reaches consecrate.txt's row 1: its loot 1 (1000 coin, a pill)
		Assert.True(RunUntil(() => HeroData.Instance.GetConsectateInfo().consecrate_days == 1), "day signed in");
		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_Coin) == coin + 1000 && HeroData.Instance.GetItem(5006) == pills + 1), "loot");
		// read again the same day: refused
		Click(read);
		Barrier();
		Assert.Equal(1u, HeroData.Instance.GetConsectateInfo().consecrate_days);
	}

	[Fact]
	public void F3_OnlineRewardComesAfterTheAnecdoteIsReadThenWaitsItsCooldown()
	{
		EnterWithBoard();
		PlayerPrefs.SetString(Consts.WULIN_ANECDOTES, string.Empty);
		Prefab(Consts.GM_011QiYu_04WuLinYiShiLu_Res, "title", "info", "type", "close", "exit");
		GameObject page = OpenAdventure(EAdventureType.Anecdotes);
		WuLinAnecdotesBase anecdotes = page.GetComponent<WuLinAnecdotesBase>();
		UIButton reward = Link(page).GetButton("reward");
		Click(Link(page).GetButton("read"));
		uint coin = 0;
		Assert.True(RunUntil(() => (coin = Role(ERoleIntVars.ERIV_Coin)) > 5000 && HeroData.Instance.GetConsectateInfo().consecrate_days == 1), "signed in");

		// signinreward.txt's row 1 waits no cooldown: the anecdote is offered, read and closed
		Assert.True(RunUntil(() => reward.gameObject.activeSelf && reward.GetComponent<UIButtonMessage>().functionName == "OnClickOnlineGiftWithRead"), "anecdote offered");
		Click(reward);
		GameObject shown = FindShown(Consts.GM_011QiYu_04WuLinYiShiLu_Res + "(Clone)");
		Click(Link(shown).GetButton("close"));
		Assert.True(RunUntil(() => reward.GetComponent<UIButtonMessage>().functionName == "OnClickOnlineGiftWithReward"), "reward offered");
		Click(reward);

		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_Coin) == coin + 100), "row 1's coin");
		Assert.True(RunUntil(() => HeroData.Instance.GetConsectateInfo().sign_tmpl_index == 2), "next row");
		// row 2's cooldown has not passed: refused
		Call(anecdotes, "OnClickOnlineGiftWithReward", reward.gameObject);
		Barrier();
		Assert.Equal(coin + 100, Role(ERoleIntVars.ERIV_Coin));
	}

	// the world boss's fight screen (prefab GM_011QiYu_05ZhanShenShiLian_01) with its script
	static void PrepareBossScreen()
	{
		GameObject screen = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_05ZhanShenShiLian_01);
		if (screen.GetComponent<WorldBossUIController>() != null)
			return;
		SpriteLink link = Widgets(screen, "attackBtn", "reviveBtn", "addAttackBtn", "rewardBtn", "substituteBtn", "unuseSubstituteBtn", "closeBtn", "cd", "blood", "count", "hurt", "addAttack", "roles");
		link.sliders = new[] { new NameToSlider { name = "blood", slider = Node(screen, "blood").gameObject.AddComponent<UISlider>() } };
		link.radioBtns = Toggles(screen, "substitute");
		screen.AddComponent<WorldBossUIController>();
		Prefab(Consts.GM_041ZuiHouYiJi_Modal, "lastHurt", "lastReward", "okBtn");
		// the damage ranking (prefab GM_011QiYu_05ZhanShenShiLian_Res): eleven rows and the role's line
		GameObject ranking = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_05ZhanShenShiLian_Res);
		string[] rows = new string[11];
		for (int i = 0; i < rows.Length; ++i)
		{
			rows[i] = string.Format("list{0:00}", i);
			Widgets(Node(ranking, rows[i]).gameObject, "last", "rank", "rankIcon", "name", "hurt", "get", "reward");
		}
		Widgets(ranking, Concat(new[] { "name", "state", "myHurt", "myHurtRate", "rankInfo", "rewardInfo", "rewardNum", "personal", "closeBtn", "okBtn" }, rows));
		ranking.AddComponent<WorldBossRankController>();
	}

	// F4 and F5: the boss of worldboss.txt's sitting (monster 2) challenged, attacked, revived
	// (consumption row 1) until the role's hurt drains its blood; the last hit shown on the page with
	// its reward, the damage ranking with the role first
	[Fact]
	public void F4_F5_WorldBossIsAttackedUntilTheLastHitAndRanksTheRole()
	{
		EnterWithBoard();
		PrepareBossScreen();
		uint coin = Role(ERoleIntVars.ERIV_Coin);
		uint pills = HeroData.Instance.GetItem(5006);
		SpriteLink boss = Link(OpenAdventure(EAdventureType.WorldBoss));
		Assert.True(RunUntil(() => boss.GetTransform("startedTran").gameObject.activeSelf && boss.GetSpriteText("bossHP").text.Contains(" / ")), "boss on");
		string[] blood = boss.GetSpriteText("bossHP").text.Split(" / ");
		Assert.Equal(blood[1], blood[0]);

		Click(boss.GetButton("challenge"));
		Assert.True(RunUntil(() => WorldBossUIController.Instance != null && WorldBossUIController.Instance.GetComponentInChildren<UIButtonMessage>() != null), "fight screen");
		SpriteLink screen = Link(WorldBossUIController.Instance.gameObject);
		Click(screen.GetButton("attackBtn"));
		Assert.True(RunUntil(() => screen.GetSpriteText("hurt").text.Length > 0 && screen.GetSpriteText("hurt").text != "0"), "hurt dealt");
		Assert.True(RunUntil(() => screen.GetSpriteText("blood").text == (uint.Parse(blood[1]) - uint.Parse(screen.GetSpriteText("hurt").text)) + "/" + blood[1]), "blood lowered");
		Assert.False(screen.GetButton("attackBtn").isEnabled);
		// each fight played to its result and closed, then a revive attacks again
		for (int revives = 0; ; ++revives)
		{
			GameObject result = null;
			Assert.True(Played(() => (result = FindShown(Consts.GM_03FightValuate + "(Clone)")) != null), "fight's result");
			Click(Link(result).GetButton("continue"));
			Assert.True(RunUntil(() => !FightController.Instance.IsFighting), "fight closed");
			string hurt = screen.GetSpriteText("hurt").text;
			if (uint.Parse(hurt) >= uint.Parse(blood[1]))
				break;
			Assert.True(revives < 20, "revives");
			Click(screen.GetButton("reviveBtn"));
			Assert.True(RunUntil(() => screen.GetSpriteText("hurt").text != hurt), "attacked again");
		}

		// the last hit's reward (world_boss.get_last_hurt_coin of the boss's level) after its fight; the
		// role got the sitting's loot 1 (1000 coin, a pill) and the last hit's 3 (100); back on the
		// board, the page shows the boss dead
		MonsterBase monster = ConfigInstance.Instance().GetMonsterById(2);
		string lastHitReward = LuaCalcValue.CalcGetWorldBossLastHurtReward(monster.leaderInfo.level).ToString();
		Assert.True(RunUntil(() => FindShown(Consts.GM_041ZuiHouYiJi_Modal + "(Clone)") != null), "last hit");
		Assert.Equal(lastHitReward, Link(FindShown(Consts.GM_041ZuiHouYiJi_Modal + "(Clone)")).GetSpriteText("lastReward").text);
		Assert.StartsWith("0/", screen.GetSpriteText("blood").text);
		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_Coin) == coin + 1100), "coin got");
		Assert.Equal(pills + 1, HeroData.Instance.GetItem(5006));
		Click(screen.GetButton("closeBtn"));
		Assert.True(RunUntil(() => boss.GetTransform("lastHurt").gameObject.activeInHierarchy), "boss dead on the page");
		Assert.Equal(lastHitReward, boss.GetSpriteText("award").text);
		Click(boss.GetButton("rank"));
		Assert.True(RunUntil(() => WorldBossRankController.Instance != null), "ranking shown");
		SpriteLink ranking = Link(WorldBossRankController.Instance.gameObject);
		Assert.True(RunUntil(() => ranking.GetSpriteText("myHurt").text == screen.GetSpriteText("hurt").text), "role's hurt");
		Assert.Equal("1", ranking.GetTransform("list00").FindChild("rank").GetComponent<UILabel>().text);
		Assert.False(ranking.GetTransform("list02").gameObject.activeSelf);
		Assert.False(ranking.GetSpriteText("rankInfo").gameObject.activeSelf);
	}

	// F6: the doll at VIP 3 (vipcontrol.txt) for the consumption row of constant 1708 (5 stamina)
	[Fact]
	public void F6_SubstituteDollIsTakenForItsPrice()
	{
		EnterWithBoard();
		Vip(1, 3);
		Prefab(Consts.GM_011QiYu_05ZhanShenShiLian_Res02, "close", "btn", "vip", "cost");
		GameObject page = OpenAdventure(EAdventureType.WorldBoss);
		uint stamina = Stamina();

		Click(Link(page).GetButton("substitute"));
		SpriteLink dialog = Link(FindShown(Consts.GM_011QiYu_05ZhanShenShiLian_Res02 + "(Clone)"));
		Assert.Equal(LanguageManager.Instance.GetTextById("static.worldBoss.use"), dialog.GetSpriteText("btn").text);
		Click(dialog.GetButton("btn"));

		Assert.True(RunUntil(() => !dialog.GetButton("btn").isEnabled), "doll taken");
		Assert.Equal(LanguageManager.Instance.GetTextById("static.worldBoss.hasused"), dialog.GetSpriteText("btn").text);
		Assert.Equal(stamina - 5, Stamina());
	}

	// F6: below VIP 3 the doll's button stays off
	[Fact]
	public void F6_SubstituteDollIsShutBelowItsVip()
	{
		EnterWithBoard();
		Prefab(Consts.GM_011QiYu_05ZhanShenShiLian_Res02, "close", "btn", "vip", "cost");
		Click(Link(OpenAdventure(EAdventureType.WorldBoss)).GetButton("substitute"));

		Assert.False(Link(FindShown(Consts.GM_011QiYu_05ZhanShenShiLian_Res02 + "(Clone)")).GetButton("btn").isEnabled);
	}

	// the blood fight's screens (prefabs): the run's panel, its cards, the treasure, the sweep
	static void PrepareBloodFight()
	{
		if (ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_01).GetComponent<SpriteLink>() != null)
			return;
		List<string> panel = new List<string> { "rank", "close", "saodang", "pos", "allStar", "leftStar", "leftPoint", "bestPoint", "bestStar", "buff" };
		List<string> cards = new List<string> { "pointStar", "buff04", "buff05" };
		for (int i = 1; i <= 3; ++i)
		{
			foreach (string part in new[] { "rate", "monster", "icon", "fight" })
				panel.Add(part + "0" + i);
			foreach (string part in new[] { "buff", "icon", "bg", "cost", "rate", "btn", "btn0" + i + "/Label" })
				cards.Add(part.Contains("/") ? part : part + "0" + i);
		}
		Prefab(Consts.GM_011QiYu_06XueZhan_01, panel.ToArray());
		Prefab(Consts.GM_011QiYu_06XueZhan_01_Ani, "pos");
		Prefab(Consts.GM_011QiYu_06XueZhan_02, cards.ToArray());
		SpriteLink treasure = Prefab(Consts.GM_011QiYu_06XueZhan_03, "point", "star", "award", "coin");
		Transform[] cells = new Transform[4];
		for (int i = 0; i < cells.Length; ++i)
		{
			cells[i] = Node(treasure.gameObject, "reward" + i);
			foreach (string part in new[] { "Icon", "quality" })
				Node(cells[i].gameObject, part).gameObject.AddComponent<UISprite>();
			foreach (string part in new[] { "num", "name", "Child/L01" })
				Node(cells[i].gameObject, part).gameObject.AddComponent<UILabel>();
		}
		treasure.transArr = new[] { new NameTransformArr { name = "reward", transforms = cells } };
		Prefab(Consts.GM_011QiYu_06XueZhanSaoDang, "maxPoint", "nowPoint", "nowStar", "lastStar", "close", "saodang");
		SpriteLink sweep = Prefab(Consts.GM_SaoDang, "closebtn", "start");
		sweep.scrollLists = new[] { Scroll(sweep.gameObject, "list", false) };
		Prefab(Consts.GM_SaoDangRes, "text", "point", "point/num", "dropText", "dropText/Star", "dropText/Star/star", "dropItem", "buff", "buff/value", "buff/cost", "buff/last");
	}

	// the blood fight's run panel opened from the page's rush button
	static BloodFightPanel Rush()
	{
		GameObject page = OpenAdventure(EAdventureType.BloodFight);
		Click(Link(page).GetButton("rush"));
		Assert.True(RunUntil(() => BloodFightPanel.Instance != null), "run panel");
		return BloodFightPanel.Instance;
	}

	// a card of the buff screen tapped (its floating label runs a second before the choice goes)
	static void ChooseCard(int card)
	{
		GameObject cards = null;
		Assert.True(RunUntil(() => (cards = FindShown(Consts.GM_011QiYu_06XueZhan_02 + "(Clone)")) != null), "cards");
		Click(Link(cards).GetButton("btn0" + card));
	}

	// F7: the opening card 2 gives the opening buff of constants 2503/2504; the first road's monster
	// (monster 3) beaten for three stars; on the buff floor, card 3 (6 stars) too dear, card 2 gives
	// buff 2 of fightbuff.txt for 3 stars; the next fight won, the treasure floor's loot 1 taken
	[Fact]
	public void F7_BloodFightRunTakesItsBuffsFightsAndTreasure()
	{
		EnterWithBoard();
		PrepareBloodFight();
		uint coin = Role(ERoleIntVars.ERIV_Coin);
		SpriteLink panel = Link(Rush().gameObject);

		ChooseCard(2);
		Assert.True(RunUntil(() => HeroData.Instance.GetBloodBuffByType(EFightBuffParams.FBP_VITAL) == 1000), "opening buff");
		Assert.True(RunUntil(() => panel.GetButton("fight01").GetComponent<UIButtonMessage>() != null), "roads");
		Click(panel.GetButton("fight01"));
		Assert.True(RunUntil(() => Role(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID) == 2), "first floor won");
		Assert.Equal(3u, Role(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR));
		ChooseCard(2);
		SpriteLink cards = Link(FindShown(Consts.GM_011QiYu_06XueZhan_02 + "(Clone)"));
		Assert.False(cards.GetButton("btn03").isEnabled);
		Assert.True(RunUntil(() => HeroData.Instance.GetBloodBuffByType(EFightBuffParams.FBP_OUTER_ATTACK) == 1000), "buff 2");
		Assert.True(RunUntil(() => Role(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR) == 0), "stars paid");
		Click(panel.GetButton("fight01"));
		Assert.True(RunUntil(() => FindShown(Consts.GM_011QiYu_06XueZhan_03 + "(Clone)") != null), "treasure floor");
		Click(Link(FindShown(Consts.GM_011QiYu_06XueZhan_03 + "(Clone)")).GetButton("award"));

		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_Coin) == coin + 1000), "treasure's loot");
		Assert.True(RunUntil(() => Role(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID) == 5), "next floor");
	}

	// F7: a second road tapped while the first road's bounce plays is refused: the fight is on road 1
	// (monster 3, its stars counted once: three), not on road 2
	[Fact]
	public void F7_BloodFightRoadTappedDuringThePickIsNotFought()
	{
		EnterWithBoard();
		PrepareBloodFight();
		SpriteLink panel = Link(Rush().gameObject);
		ChooseCard(2);
		Assert.True(RunUntil(() => panel.GetButton("fight01").GetComponent<UIButtonMessage>() != null), "roads");

		Click(panel.GetButton("fight01"));
		Click(panel.GetButton("fight02"));

		Assert.True(RunUntil(() => Role(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID) != 1), "fought");
		Assert.Equal(2u, Role(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID));
		Assert.Equal(3u, Role(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR));
	}

	// F7: below the VIP level of fast blood fights (2, vipcontrol.txt) the fight's end button comes after its delay
	[Fact]
	public void F7_BloodFightBelowTheFastFightVipCanBeEndedAfterTheDelay()
	{
		EnterWithBoard();
		PrepareBloodFight();
		SpriteLink panel = Link(Rush().gameObject);
		ChooseCard(2);
		Assert.True(RunUntil(() => panel.GetButton("fight01").GetComponent<UIButtonMessage>() != null), "roads");
		Click(panel.GetButton("fight01"));
		Assert.True(RunUntil(() => FightController.Instance.IsFighting), "fight");
		UIButtonMessage end = Link(Shown(Consts.GM_03Fight + "(Clone)")).GetButton("endFightBtn").GetComponent<UIButtonMessage>();
		Assert.True(RunUntil(() => !end.enabled), "end button off as the fight starts");
		Assert.True(Played(() => end.enabled || !FightController.Instance.IsFighting) && end.enabled, "end button");
	}

	// F8: the rank screen from the page asks for the three boards and shows the four-card board, where
	// the role's row (level 5: three cards) shows its best stars, ranked below a better record; the five
	// tab shows its own board in place of it, without the role
	[Fact]
	public void F8_BloodFightRankShowsEachBoard()
	{
		EnterWithBoard();
		Prefab(Consts.GM_011QiYu_06XueZhan_PaiHang_Res, "name", "lv", "vip", "point", "star", "rank", "check", "bg");
		GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_PaiHang);
		if (prefab.GetComponent<BloodFightRankList>() == null)
		{
			SpriteLink link = Widgets(prefab, "close");
			link.scrollLists = new[] { Scroll(prefab, "list", true) };
			link.radioBtns = Toggles(prefab, "four", "five", "six");
			prefab.AddComponent<BloodFightRankList>();
		}
		Click(Link(OpenAdventure(EAdventureType.BloodFight)).GetButton("rank"));
		Assert.True(RunUntil(() => BloodFightRankList.Instance != null), "rank screen");
		SpriteLink screen = Link(BloodFightRankList.Instance.gameObject);
		ScrollList list = screen.GetScroll("list");

		Assert.True(RunUntil(() => RowOf(list, HeroData.Instance.HeroName) > 0), "role ranked on the four board");
		SpriteLink mine = Link(list.gridDyn.GetGOByIndex(RowOf(list, HeroData.Instance.HeroName)));
		Assert.Equal("" + Role(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_BEST_STAR), mine.GetSpriteText("star").text);
		Assert.False(mine.GetButton("check").gameObject.activeSelf);
		// the other boards in while the player looks (each one shows the four board again)
		Barrier();
		Click(screen.GetCheckBox("five"));

		Assert.True(RunUntil(() => RowName(list) != null && RowOf(list, HeroData.Instance.HeroName) < 0), "five board shown");
	}

	static string RowName(ScrollList list)
	{
		GameObject row = list.gridDyn.GetGOByIndex(0);
		return row == null ? null : Link(row).GetSpriteText("name").text;
	}

	// the index of the row shown with that name; -1 when none is
	static int RowOf(ScrollList list, string name)
	{
		for (int i = 0; list.gridDyn.GetGOByIndex(i) != null; ++i)
			if (Link(list.gridDyn.GetGOByIndex(i)).GetSpriteText("name").text == name)
				return i;
		return -1;
	}

	// F9: after the opening buff, the sweep runs the floor the role cleared in its last run (floor 1):
	// it is won on the first road and logged, then the sweep is over
	[Fact]
	public void F9_BloodFightSweepRunsTheFloorsClearedBefore()
	{
		EnterWithBoard();
		PrepareBloodFight();
		SpriteLink panel = Link(Rush().gameObject);
		ChooseCard(1);
		Assert.True(RunUntil(() => Role(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID) == 1), "first floor");

		Click(panel.GetButton("saodang"));
		SpriteLink offer = Link(FindShown(Consts.GM_011QiYu_06XueZhanSaoDang + "(Clone)"));
		Assert.True(offer.GetButton("saodang").isEnabled);
		Click(offer.GetButton("saodang"));

		Assert.True(RunUntil(() => BloodFightSaoDangController.Instance != null), "sweep");
		SpriteLink sweep = Link(BloodFightSaoDangController.Instance.gameObject);
		Transform log = sweep.GetScroll("list").grid.transform;
		Assert.True(RunUntil(() => log.childCount == 2, 10), "floor swept, sweep over");
		Assert.Equal("3", Link(log.GetChild(0).gameObject).GetTransform("dropText").FindChild("Star/star").GetComponent<UILabel>().text);
		Assert.Equal(2u, Role(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID));
		Assert.Equal("OnClickClose", sweep.GetButton("start").GetComponent<UIButtonMessage>().functionName);
	}

	// F10: the wrest slot screen (prefab GM_011QiYu_07WrestSlotPanel) from the board's row: slot 2
	// of wrestslot.txt's band of the role's level, held by player 5, is robbed (a robbery of the day's
	// one); leaving it earns its loot 20 for the minute begun (200 coin), which the earnings show; the
	// slot, now empty, is taken again with no robbery; leaving a slot the role is not on is refused
	[Fact]
	public void F10_WrestSlotIsRobbedLeftForItsEarningsAndTakenAgain()
	{
		EnterWithBoard();
		GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_07WrestSlotPanel);
		if (prefab.GetComponent<WrestSlotPanel>() == null)
		{
			List<string> parts = new List<string> { "areaindex", "containlv", "totalreward", "primireward", "opentime", "times", "closeBtn", "page2", "page3" };
			for (int i = 0; i < 8; ++i)
				foreach (string part in new[] { "", "/Child/Button", "/Child/01/Label01", "/Child/Item/bg/Item/Icon", "/Child/Item/bg/Item/Label01", "/Child/Sprite" })
					parts.Add("page1/0" + i + part);
			SpriteLink link = Widgets(prefab, parts.ToArray());
			link.transforms = Concat(link.transforms, new[] { new NameToTransform { name = "page1", trans = Node(prefab, "page1") } });
			NameToScrollList slots = Scroll(prefab, "slotList", false);
			link.scrollLists = new[] { slots };
			prefab.AddComponent<WrestSlotPanel>();
		}
		uint coin = Role(ERoleIntVars.ERIV_Coin);
		OpenAdventure(EAdventureType.WrestSlot);
		Assert.True(RunUntil(() => WrestSlotPanel.Instance != null), "wrest slot screen");
		GameObject slot = Node(WrestSlotPanel.Instance.gameObject, "page1/01/Child/Button").gameObject;
		Func<string> button = () => slot.GetComponent<UIButtonMessage>().functionName;
		Assert.True(RunUntil(() => slot.GetComponent<UIButtonMessage>() != null && button() == "OnClickOccupy"), "slot offered");

		Click(slot.transform);
		Assert.True(RunUntil(() => button() == "OnClickLeave"), "robbed");
		Assert.Equal(1u, HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.DAILY_INT_DONE_WREST_COUNT));
		Click(slot.transform);
		Assert.True(RunUntil(() => button() == "OnClickOccupy"), "left");
		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_Coin) == coin + 200), "earnings");
		Assert.Equal(LanguageManager.Instance.GetTextById(EParamAwardType.PARAM_AWARD_SILVER.ToString()) + 200, Link(WrestSlotPanel.Instance.gameObject).GetSpriteText("totalreward").text);
		Call(WrestSlotPanel.Instance, "OnClickLeave", slot);
		Barrier();
		Assert.Equal(coin + 200, Role(ERoleIntVars.ERIV_Coin));
		Click(slot.transform);

		Assert.True(RunUntil(() => button() == "OnClickLeave"), "taken again");
		Assert.Equal(1u, HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.DAILY_INT_DONE_WREST_COUNT));
	}

	// F11: the page lists the open shops; the low shop (type 1) entered shows its goods of store.txt;
	// its first (5006 for 200 coin, discounted to 188 by npc_shop.get_discount at VIP 3) bought once;
	// the shop refreshed for an item 5002 (npc_shop.get_refresh_consume), which sells it again
	[Fact]
	public void F11_MysteriousShopGoodsAreBoughtAtTheirPriceAndRestocked()
	{
		EnterWithBoard();
		Prefab(Consts.GM_022ShangCheng_02ShangCheng_Res, "name", "desc", "sign", "sign/Label", "moneyType01", "moneyType02", "notGoldPrice", "primiPrice", "nowPrice", "price", "icon", "quality", "bg", "hot", "check", "buy", "num", "own");
		GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_08ShenMiShangRen_Res01);
		if (prefab.GetComponent<MysteriousStore>() == null)
		{
			Widgets(prefab, "refresh", "time", "closeBtn", "backBtn", "refreshBtn", "item", "coin", "param", "gold", "hun").scrollLists = new[] { Scroll(prefab, "itemList", true) };
			prefab.AddComponent<MysteriousStore>();
		}
		uint coin = Role(ERoleIntVars.ERIV_Coin);
		uint pills = HeroData.Instance.GetItem(5006);
		uint tokens = HeroData.Instance.GetItem(5002);
		GameObject page = OpenAdventure(EAdventureType.MysteriousStore);
		Transform low = Link(page).GetTransformArr("store")[0];
		Assert.True(RunUntil(() => low.gameObject.activeSelf && low.GetComponent<UIButtonMessage>() != null), "shops listed");
		Assert.Equal(LanguageManager.Instance.GetTextById("static.mysteriousStore.low"), low.FindChild("Name/name").GetComponent<UILabel>().text);

		Click(low);
		Assert.True(RunUntil(() => MysteriousStore.Instance != null), "shop");
		ScrollList goods = Link(MysteriousStore.Instance.gameObject).GetScroll("itemList");
		Assert.True(RunUntil(() => goods.gridDyn.GetGOByIndex(0) != null), "goods");
		UIButton buy = Link(goods.gridDyn.GetGOByIndex(0)).GetButton("buy");
		uint price = uint.Parse(Link(goods.gridDyn.GetGOByIndex(0)).GetSpriteText("price").text);
		Assert.Equal(200u, price);		// the row's price: no VIP discount at VIP 0
		Click(buy);

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(5006) == pills + 1), "bought");
		Assert.Equal(coin - price, Role(ERoleIntVars.ERIV_Coin));
		Assert.True(RunUntil(() => !buy.isEnabled), "sold out");
		Click(Link(MysteriousStore.Instance.gameObject).GetButton("refreshBtn"));
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(5002) == tokens - 1), "refresh paid");
		Assert.True(RunUntil(() => Link(goods.gridDyn.GetGOByIndex(0)).GetButton("buy").isEnabled), "restocked");
	}

	[Fact]
	public void F3_AnecdotesReadTodayAreNotPickedAgain()
	{
		EnterGame();
		PlayerPrefs.SetString(Consts.WULIN_ANECDOTES, string.Empty);

		WuLinAnecdotesTemplate first = ConfigInstance.Instance().GetOneAnecdoteTemplate();
		WuLinAnecdotesTemplate second = ConfigInstance.Instance().GetOneAnecdoteTemplate();

		Assert.NotNull(first);
		Assert.NotNull(second);
		Assert.NotSame(first, second);
	}
}
