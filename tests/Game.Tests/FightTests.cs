using System.Linq;
using data;
using protocol;
using UnityEngine;
using Xunit;

// Jobs E1–E11 (fights and dungeons), against the stand-in servers started in process on free ports,
// with a role in the game scene. Each job starts where its button does: the dungeon NPC reached, a
// chapter or a stage of the screens it opens, the dialogs and buttons of a fight. The stages are the
// shipped dungeon.txt: chapter 1 holds 101 (a bandit, the story, an expert met, wine in the loot) and
// 102 (a wooden dummy the hero cannot fell in time: the inner-power contest, then a player met: the
// other players in turn, the highest level first);
// chapter 2 opens after them with 201 (the merchant met); the hard chapter 1 opens with chapter 2.
[Collection("Engine")]
public class FightTests : GameSession
{
	const uint Normal = 1, Hard = 2;

	[Fact]
	public void E1_ChaptersOpenAsTheirStagesAreWonAndTheHardOneAfterTheNormal()
	{
		EnterDungeonMap();
		SpriteLink map = NewDungeonMapController.Instance.GetComponent<SpriteLink>();
		Transform[] chapters = map.GetTransformArr("maps");
		Assert.False(chapters[0].Find("Shuo").gameObject.activeSelf);
		Assert.True(chapters[1].Find("Shuo").gameObject.activeSelf);
		Assert.True(map.GetCheckBox("hard").transform.Find("lock").gameObject.activeSelf);

		// chapter 1: its first stage open, the next one shown locked
		OpenChapter(0);
		Assert.Equal(new[] { 101u, 102u }, Cells().Select(StageOf));
		Assert.Null(Cells()[1].GetComponent<UIButtonMessage>());
		PastChapter1();

		// back on the map: chapter 2 and the hard mode are open; the hard chapter 1 and its first stage
		Click(NewSingleDungeonController.Instance.GetComponent<SpriteLink>().GetButton("closebtn"));
		Assert.True(RunUntil(() => NewDungeonMapController.Instance.gameObject.activeInHierarchy && !chapters[1].Find("Shuo").gameObject.activeSelf), "chapter 2 open");
		Assert.False(map.GetCheckBox("hard").transform.Find("lock").gameObject.activeSelf);
		Click(map.GetCheckBox("hard"));
		Assert.False(chapters[0].Find("Shuo").gameObject.activeSelf);
		Assert.False(chapters[1].gameObject.activeSelf);
		OpenChapter(0);
		Assert.True(NewSingleDungeonController.Instance.GetComponent<SpriteLink>().GetTransform("hard").gameObject.activeSelf);
		Assert.Equal(1000101u, StageOf(Cells()[0]));
	}

	[Fact]
	public void E2_AStageFoughtFromItsButtonTellsItsStoryAndGivesStarsLootAndTheNextStage()
	{
		EnterDungeonMap();
		OpenChapter(0);
		uint coin = Coin(), stamina = Stamina();
		int talks = 0;

		// its opening lines, the fight, its closing line, the result with three stars
		GameObject result = Fight(101, false, () => talks++);
		Assert.Equal(3, talks);
		Assert.True(result.GetComponent<SpriteLink>().GetTransform("win").gameObject.activeSelf);
		Assert.True(Node(result, "stars/Xin03").gameObject.activeSelf);
		Continue(result);

		// stars, the kill, the stamina and silver of consumption 702, the loot of loot 101
		Assert.Equal(3u, HeroData.Instance.GetMonsterStar(101));
		Assert.Equal(1u, HeroData.Instance.GetMonsterKillTimes(101));
		Assert.Equal(stamina - 5, Stamina());
		Assert.Equal(coin - 5 + 100, Coin());
		Assert.Equal(1u, HeroData.Instance.GetItem(5020));
		// the next stage is open on the screen
		Assert.True(RunUntil(() => Cells().Count == 2 && Cells()[1].GetComponent<SpriteLink>().GetSpriteText("name").text != string.Empty), "stage 102 open");
	}

	[Fact]
	public void E3_AHelperSwappedWithTheHeroThenWithTheRolesFighterOfItsTemplateFightsAtItsPlace()
	{
		EnterGame();
		PrepareScreens();
		// the role's 1003 fielded at position 1 (the formation screen's empty slot, the picker's row), then
		// the dungeon NPC reached
		BagPrefabs();
		SpriteLink formation = OpenFormation().GetComponentInChildren<FormSubFormation>().GetComponent<SpriteLink>();
		Click(formation.GetTransformArr("allRecvEventTrans")[1]);
		Assert.True(RunUntil(() => BagRow(1003) != null), "picker");
		Click(BagRow(1003).GetComponent<SpriteLink>().GetButton("btn"));
		Assert.True(RunUntil(() => HeroData.Instance.GetWarriorById(1003).pos == 1), "1003 fielded");
		ReachDungeonNpc();
		OpenChapter(0);
		Click(Select(101).GetButton("fightBtn"));
		Assert.True(RunUntil(() => CompanionController.Instance != null), "helpers offered");

		// the warriors beside the other players' heroes are offered at their players' levels: first
		// player 4's 1003 at level 15
		SpriteLink offer = Link(Link(CompanionController.Instance.gameObject).GetScroll("list").gridDyn.GetGOByIndex(0));
		Assert.True(RunUntil(() => TextOf(offer, "roleName") == "Raider"), "offer shown");
		Assert.Equal(LanguageManager.Instance.GetTextByIdWithArgs("lvAppend", 15u), TextOf(offer, "level"));

		// the offer's invite button: the helper comes to the first free position (2)
		Click(offer.GetButton("btn"));
		Transform[] slots = null;
		Assert.True(RunUntil(() => CompanionFormationController.Instance != null
			&& (slots = CompanionFormationController.Instance.GetComponent<SpriteLink>().GetTransformArr("allWarriorTrans"))[2].GetComponent<CompanionFormationFightPos>().BaseWarrior != null), "helper placed");

		// the helper dragged onto the hero, then onto the role's 1003, then the challenge button
		slots[2].gameObject.SendMessage("OnDragDropRelease", slots[0].gameObject, SendMessageOptions.RequireReceiver);
		slots[0].gameObject.SendMessage("OnDragDropRelease", slots[1].gameObject, SendMessageOptions.RequireReceiver);
		CompanionFormationController.Instance.gameObject.SendMessage("OnClickChallenge", SendMessageOptions.RequireReceiver);

		// the role's 1003 (level 3, the weaker) at the screen's self (0), the helper at 1, the hero at 2
		Assert.True(RunUntil(() => Charactors(true).Count == 3), "fight shown");
		Assert.Equal(FieldPos(0), Charactors(true).Where(c => c.templateId == 1003).OrderBy(c => c.NowHP).First().pos);
		Assert.Equal(FieldPos(1), Charactors(true).Where(c => c.templateId == 1003).OrderBy(c => c.NowHP).Last().pos);
		Assert.Equal(FieldPos(2), Charactors(true).Single(c => c.templateId == 1001).pos);
	}

	[Fact]
	public void E4_ALostJoustIsWatchedFasterReplayedAndPointsToGetStronger()
	{
		EnterDungeonMap();
		OpenChapter(0);
		PastChapter1();
		uint coin = Coin();

		// the joust dialog's normal fight: the first player met (player 4, level 15, two warriors
		// beside its hero) fells the hero
		Click(Dialog(Consts.GM_03Fight_JoustModal, "normalBtn").GetButton("normalBtn"));
		Assert.True(RunUntil(() => FightController.Instance.fightType == FightType.JoustFight && FightController.Instance.IsFighting), "joust taken");
		// the speed kept from the fights before (3x) comes with the playback; the speed button turns it
		Assert.True(RunUntil(() => Time.timeScale == 3f), "speed kept");
		UISprite speed = Showing(Consts.GM_03Fight).GetComponent<SpriteLink>().GetPackedSprite("speed");
		Click(speed);
		Assert.Equal(1f, Time.timeScale);
		Click(speed);
		Assert.Equal(1.5f, Time.timeScale);
		Click(speed);
		// the end button comes after the first round
		GameObject result = EndFight();
		Assert.True(result.GetComponent<SpriteLink>().GetTransform("lose").gameObject.activeSelf);
		Assert.True(RunUntil(() => Coin() == coin - 75), "lost coin taken");

		// replayed (its end button at once), then the suggestion to fill the formation
		Click(result.GetComponent<SpriteLink>().GetButton("review"));
		Assert.True(RunUntil(() => Showing(Consts.GM_03FightValuate) == null), "replaying");
		result = EndFight();
		Click(result.GetComponent<SpriteLink>().GetButton("installcard"));
		Assert.NotNull(Showing(Consts.GM_009ZhenFa));
		Assert.False(FightController.Instance.IsFighting);
	}

	[Fact]
	public void E4_AComboOfTwoShowsBothHeroesWithTheHpBarsKept()
	{
		EnterGame();
		PrepareFightPrefabs();
		// the combo's hero animation (a prefab not here): shown a while, its hero at 01/01 with
		// the tweens the combo starts
		GameObject heroAnim = ResourceLoader.GetPrefab(Consts.SkillPrefabPath + Consts.RS_ComposeHeroAnim);
		heroAnim.AddComponent<HideDestroyGameObject>().hideTime = 0.5f;
		GameObject hero = Node(heroAnim, "01/01").gameObject;
		hero.AddComponent<TweenAlpha>().tweenName = "ta";
		hero.AddComponent<TweenScale>();
		hero.AddComponent<TweenAlpha>().tweenName = "animEnd";

		// a test fight (the stand-in server makes no combos) whose one blow is a combo of the hero
		// and a second warrior
		GCTestMonsterFightAck ack = new GCTestMonsterFightAck { procedure = new PBFightProcedure { camp1_win = true } };
		ack.procedure.camp1.Add(new PBFightFormation());
		ack.procedure.camp1[0].fighters.Add(new PBFighter { template_id = 1001, pos = 0, hp = 100, max_hp = 100 });
		ack.procedure.camp1[0].fighters.Add(new PBFighter { template_id = 1004, pos = 1, hp = 100, max_hp = 100 });
		ack.procedure.camp2.Add(new PBFightFormation());
		ack.procedure.camp2[0].fighters.Add(new PBFighter { template_id = 1003, pos = 4, hp = 100, max_hp = 100 });
		PBAttackPrimitive combo = new PBAttackPrimitive { compose_skill_id = 1 };
		combo.attackers.Add(new PBAttacker { camp = 1, pos = 0, major_target_camp = 2, major_target_pos = 4 });
		combo.attackers.Add(new PBAttacker { camp = 1, pos = 1, major_target_camp = 2, major_target_pos = 4 });
		combo.defenders.Add(new PBDefender { camp = 2, pos = 4, hurt = 100 });
		ack.procedure.sequences.Add(new PBFightSequence { camp1_win = true });
		ack.procedure.sequences[0].rounds.Add(new PBRound());
		ack.procedure.sequences[0].rounds[0].attacks.Add(combo);
		GSNetManager.Instance.DealPacket("protocol.GCTestMonsterFightAck", ack);

		// each warrior of the combo shows its hero, its hp bar still shown
		Assert.True(RunUntil(() => Charactors(true).Count == 2
			&& Charactors(true).All(c => c.statusAnchorBack.transform.Find("CSHEROANIM") != null && c.transform.Find("hp").gameObject.activeSelf), 60), "both heroes of the combo shown, hp bars kept");
	}

	[Fact]
	public void E5_AFightNoSideWinsInTimeEndsInTheContestTheServerDecides()
	{
		EnterDungeonMap();
		OpenChapter(0);
		Fight(101);

		// the dummy (1301 hp) stands after the rounds: the contest shows both sides (the dummy's hp
		// left after six blows of the attack the hero's page shows, 205), the result goes to the server
		// and its word, with the stage's stars and progress, comes back
		Assert.Equal("71", DummyLeft(1));
		Assert.Equal(1u, HeroData.Instance.GetMonsterStar(102));
		Assert.True(Showing(Consts.GM_03FightValuate).GetComponent<SpriteLink>().GetTransform("win").gameObject.activeSelf);
		Assert.Equal(201u, HeroData.Instance.CurrentDungeonId);

		// the hero's quality raised (1006, quality 3: attack 214) strikes harder
		Continue(Showing(Consts.GM_03FightValuate));
		RaiseHeroQuality();
		Assert.Equal("17", DummyLeft(2));
	}

	// stage 102 fought (the kills it makes) to its result after the contest: the dummy's hp left that the
	// contest showed
	string DummyLeft(uint kills)
	{
		string left = null;
		Fight(102, false, null, () =>
		{
			if (CompareInnerPowerController.Instance != null)
				left = CompareInnerPowerController.Instance.GetComponent<SpriteLink>().GetSpriteText("blood2").text;
			return HeroData.Instance.GetMonsterKillTimes(102) == kills && Showing(Consts.GM_03FightValuate) != null;
		});
		return left;
	}

	// the hero's quality dialog (what the hero's row of the warrior bag opens; its prefab and the
	// result's are not here: blank stand-ins with the parts they read), its use button clicked
	static void RaiseHeroQuality()
	{
		GameObject result = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_WarriorUpQualityPropModal);
		if (result.GetComponent<WarriorUpQualityPropDetail>() == null)
		{
			Widgets(result, "lasticon", "lastbg", "aftericon", "afterbg", "closeBtn").transArr = new[] { new NameTransformArr { name = "props", transforms = PvpTests.Rows(result, "prop", 6, "Label01", "Label02", "Label03") } };
			result.AddComponent<WarriorUpQualityPropDetail>();
		}
		GameObject dialog = new GameObject(Consts.GM_WarriorUpQualityModal);
		Widgets(dialog, "icon", "bg", "itemname", "num", "desc", "closeBtn", "item", "useBtn");
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, dialog);
		dialog.AddComponent<WarriorUpQualitypanel>();
		Assert.True(RunUntil(() => dialog.GetComponent<SpriteLink>().GetButton("useBtn").GetComponent<UIButtonMessage>() != null), "dialog shown");
		Click(dialog.GetComponent<SpriteLink>().GetButton("useBtn"));
		Assert.True(RunUntil(() => HeroData.Instance.GetHeroWarrior().warrior.templateId == 1006), "hero of the next quality");
	}

	[Fact]
	public void E6_E9_APlayerMetIsJoustedAllOutAndTauntedAfterwards()
	{
		EnterDungeonMap();
		Vip(0, 1);
		OpenChapter(0);
		PastChapter1();

		// the first player met (Raider, level 15) fights with its hero and two warriors and fells the
		// hero: half its coin (5 x 15) is taken
		GameObject result = Joust("normalBtn", "Raider", 3);
		Assert.True(result.GetComponent<SpriteLink>().GetTransform("lose").gameObject.activeSelf);
		Assert.True(RunUntil(() => Coin() == coin - 75), "lost coin taken");

		// stage 102 won again: the next player met (Wanderer, level 12) fights with its hero alone;
		// all out, for consumption 709's gold, the hero's blows fell it: its coin (10 x 12) is given
		Continue(result);
		Fight(102);
		uint gold = HeroData.Instance.GetRoleGold();
		result = Joust("allOutBtn", "Wanderer", 1);
		Assert.True(result.GetComponent<SpriteLink>().GetTransform("joustWin").gameObject.activeSelf);
		Assert.Equal(gold - 20, HeroData.Instance.GetRoleGold());
		Assert.True(RunUntil(() => Coin() == coin + 120), "won coin given");

		// the taunt: the voice button held and let go, then (once the device recorded and the web
		// took the file) the voice goes to the player met
		UIEventListener voice = UIEventListener.Get(result.GetComponent<SpriteLink>().GetButton("voice").gameObject);
		Assert.True(voice.gameObject.activeSelf);
		voice.onPress(voice.gameObject, true);
		voice.onPress(voice.gameObject, false);
		Assert.True(RunUntil(() => !result.GetComponent<SpriteLink>().GetButton("voice").isEnabled), "recorded");
		uint metId = FightController.Instance.JoustRole.role_base.role_id;
		int said = ChatDataManager.Instance.GetMessageCount(EMessageType.PRIVATE, metId);
		NdInterface.Instance().SendVoiceToServer("voice.amr", 3, metId, (uint)ENChatChannel.Private);
		Assert.True(RunUntil(() => ChatDataManager.Instance.GetMessageCount(EMessageType.PRIVATE, metId) == said + 1), "taunt sent");
	}

	[Fact]
	public void E7_AStarBoxOpensWithTheStarsItAsks()
	{
		EnterDungeonMap();
		OpenChapter(0);
		Fight(101);
		uint gold = HeroData.Instance.GetRoleGold();
		Transform[] boxes = NewSingleDungeonController.Instance.GetComponent<SpriteLink>().GetTransformArr("gifts");

		// the first box asks 3 stars: its dialog's button takes it, with loot 4
		Click(boxes[0]);
		Click(Showing(Consts.GM_063KaiFuLibao_Res).GetComponent<SpriteLink>().GetButton("btn"));
		Assert.True(RunUntil(() => HeroData.Instance.CheckIfBoxHasGot(1, Normal, 0)), "box taken");
		Assert.Equal(gold + 20, HeroData.Instance.GetRoleGold());
		Assert.True(RunUntil(() => boxes[0].Find("openIcon").gameObject.activeSelf), "the box shown open");
	}

	[Fact]
	public void E8_AThreeStarStageIsSweptForItsStaminaAndLoot()
	{
		EnterDungeonMap();
		Vip(0, 1);
		OpenChapter(0);
		Fight(101);
		uint coin = Coin(), stamina = Stamina();

		// the sweep button, half of the 4 attempts left on the slider, start
		Click(Select(101).GetButton("mopup"));
		SpriteLink set = Showing(Consts.GM_SaoDangSet).GetComponent<SpriteLink>();
		Assert.Equal("4", set.GetSpriteText("limitTimes").text);
		set.GetSlider("times").sliderValue = 0.5f;
		Click(set.GetButton("start"));

		Assert.True(RunUntil(() => HeroData.Instance.GetMonsterKillTimes(101) == 3), "two rounds swept");
		Assert.Equal(stamina - 10, Stamina());
		Assert.True(RunUntil(() => Coin() == coin - 10 + 200), "the rounds' coin");
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(5020) == 3u), "the rounds' loot");
	}

	// E8: a sweep paused and resumed while its first round is asked sweeps only the rounds it was set to
	[Fact]
	public void E8_ASweepPausedAndResumedWhileARoundIsAskedSweepsNoMore()
	{
		EnterDungeonMap();
		Vip(0, 1);
		OpenChapter(0);
		Fight(101);
		uint stamina = Stamina();
		Click(Select(101).GetButton("mopup"));
		SpriteLink set = Showing(Consts.GM_SaoDangSet).GetComponent<SpriteLink>();
		set.GetSlider("times").sliderValue = 0.5f;
		Click(set.GetButton("start"));
		float asked = Time.time + 2f;
		Assert.True(RunUntil(() => Time.time >= asked), "first round asked");
		SpriteLink sweep = Showing(Consts.GM_SaoDang).GetComponent<SpriteLink>();
		Click(sweep.GetButton("start"));
		Click(sweep.GetButton("start"));

		Assert.True(RunUntil(() => HeroData.Instance.GetMonsterKillTimes(101) == 3), "two rounds swept");
		Assert.False(RunUntil(() => HeroData.Instance.GetMonsterKillTimes(101) > 3, 5), "a third round");
		Assert.Equal(stamina - 10, Stamina());
	}

	[Fact]
	public void E10_AnExpertsAdviceIsTakenOnceForItsExpDoubledForWine()
	{
		EnterDungeonMap();
		OpenChapter(0);
		Fight(101);
		Assert.NotNull(Showing(Consts.GM_03Fight_MeetExpert));

		// the advice on the adventure board: its exp by the Lua formula at the hero's level 5
		ExpertAdvice advice = AdviceEntry();
		Assert.EndsWith("500", advice.GetComponent<SpriteLink>().GetSpriteText("exp").text);
		uint exp = HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.EWIP_EXP);
		advice.gameObject.SendMessage("OnClickDoubleRewardBtn", SendMessageOptions.RequireReceiver);
		// 1000 exp raise the hero (quality 2: warriorlevel.txt's 乙级 column) past levels 5 and 6
		Assert.True(RunUntil(() => HeroData.Instance.HeroLevel == 7), "doubled exp, two levels up");
		Assert.Equal(exp + 1000 - 400 - 480, HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.EWIP_EXP));
		Assert.Equal(0u, HeroData.Instance.GetItem(5020));

		// taken once: the normal button again gives nothing
		advice.gameObject.SendMessage("OnClickNormalBtn", SendMessageOptions.RequireReceiver);
		Barrier();
		Assert.Equal(7u, HeroData.Instance.HeroLevel);
	}

	[Fact]
	public void E11_TheMerchantMetInAFightLeadsToTheAdventureBoardsStore()
	{
		EnterDungeonMap();
		OpenChapter(0);
		PastChapter1();
		Click(NewSingleDungeonController.Instance.GetComponent<SpriteLink>().GetButton("closebtn"));
		Assert.True(RunUntil(() => NewDungeonMapController.Instance.gameObject.activeInHierarchy), "back on the map");
		OpenChapter(1);
		Fight(201);

		SpriteLink merchant = Dialog(Consts.GM_03Fight_MeetMysteriousStore, "jump");
		Assert.Equal(LanguageManager.Instance.GetTextById("static.mysteriousStore.desc01"), merchant.GetSpriteText("desc").text);
		Click(merchant.GetButton("jump"));
		Assert.NotNull(Showing(Consts.GM_011QiYu));
		Assert.True(RunUntil(() => AdventureDataManager.Instance.hasOpenMysteriousStorePanel), "store shown");
	}

	[Fact]
	public void E_WhatTheRoleLacksIsRefused()
	{
		EnterDungeonMap();
		OpenChapter(0);
		uint stamina = Stamina(), gold = HeroData.Instance.GetRoleGold();

		// a stage not reached, one of another type, a sweep and a box without the stars, an advice, a
		// joust and a contest that never came
		GSNetManager.Instance.SendCGInstanceMonsterReq(Normal, 102);
		GSNetManager.Instance.SendCGInstanceMonsterReq(Hard, 101);
		GSNetManager.Instance.SendCGInstanceMonsterMopUpReq(101, Normal);
		GSNetManager.Instance.SendCGGetDungeonGiftReq(1, Normal, 0);
		GSNetManager.Instance.SendData("protocol.CGExpertAdviceGiftReq", new CGExpertAdviceGiftReq { id = 1 }, false);
		GSNetManager.Instance.SendCGRoleJoustReq(true);
		GSNetManager.Instance.SendData("protocol.CGFightInterveneReq", new CGFightInterveneReq { camp1_win = 1 }, false);
		Barrier();

		Assert.False(FightController.Instance.IsFighting);
		Assert.Equal(stamina, Stamina());
		Assert.Equal(gold, HeroData.Instance.GetRoleGold());
		Assert.Equal(0u, HeroData.Instance.GetMonsterKillTimes(101));
		Assert.False(HeroData.Instance.CheckIfBoxHasGot(1, Normal, 0));
		Assert.Null(Showing(Consts.Ani001_ChengGong));
	}

	// In the game with the screens of the dungeons, then the dungeon NPC reached (what MainMenu's
	// dungeon button walks the hero to): the chapter map
	void EnterDungeonMap()
	{
		EnterGame();
		PrepareScreens();
		ReachDungeonNpc();
	}

	void ReachDungeonNpc()
	{
		MapController.Instance.gameObject.SendMessage("OnReachNPC", ConfigInstance.Instance().GetNpcTemplateById(8), SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => NewDungeonMapController.Instance != null && NewDungeonMapController.Instance.GetComponent<SpriteLink>().GetTransformArr("maps")[0].GetComponent<UIButtonMessage>() != null), "chapter map");
	}

	// a chapter of the map clicked: its stage screen, with its opening story told
	void OpenChapter(int index)
	{
		Click(NewDungeonMapController.Instance.GetComponent<SpriteLink>().GetTransformArr("maps")[index]);
		Assert.True(RunUntil(() => !Talk() && NewSingleDungeonController.Instance != null && Cells().Count > 0), "stages shown");
	}

	// the stage cells of the open chapter, in order
	static System.Collections.Generic.List<GameObject> Cells()
	{
		Transform grid = NewSingleDungeonController.Instance.GetComponent<SpriteLink>().GetScroll("list").gridDyn.transform;
		return grid.Cast<Transform>().Select(t => t.gameObject).Where(g => g.activeSelf && g.name == Consts.GM_FB_Res + "(Clone)").OrderBy(g => g.transform.localPosition.x).ToList();
	}

	// the stage of a cell
	static uint StageOf(GameObject cell)
	{
		return (uint)cell.GetComponent<SpriteLink>().GetButton("fightBtn").GetComponent<UIButtonMessage>().data;
	}

	// stages 101 and 102 won (the second after its contest, when the server's word came)
	void PastChapter1()
	{
		Fight(101);
		Fight(102);
		Assert.True(RunUntil(() => HeroData.Instance.CurrentDungeonId == 201), "chapter 2 reached");
	}

	// a dialog shown, once its buttons are wired
	static SpriteLink Dialog(string name, string button)
	{
		GameObject dialog = null;
		Assert.True(RunUntil(() => (dialog = Showing(name)) != null && dialog.GetComponent<SpriteLink>().GetButton(button).GetComponent<UIButtonMessage>() != null), name + " shown");
		return dialog.GetComponent<SpriteLink>();
	}

	// the coin held when the joust dialog came, all answers in
	uint coin;

	// the joust dialog's button: the player met (its nick) fights with its warriors (their count) to the
	// end button; the result
	GameObject Joust(string button, string met, int warriors)
	{
		SpriteLink joust = Dialog(Consts.GM_03Fight_JoustModal, button);
		Assert.Equal(met, joust.GetSpriteText("name").text);
		Barrier();
		coin = Coin();
		Click(joust.GetButton(button));
		Assert.True(RunUntil(() => FightController.Instance.fightType == FightType.JoustFight && FightController.Instance.IsFighting), "joust taken");
		Assert.True(RunUntil(() => Showing(Consts.GM_03Fight).transform.Find("top/right/nameLabel").GetComponent<UILabel>().text == met && Charactors(false).Count == warriors), "the player met fights");
		return EndFight();
	}

	// a stage's cell clicked (chosen)
	static SpriteLink Select(uint stage)
	{
		GameObject cell = Cells().Single(c => StageOf(c) == stage);
		if (!cell.GetComponent<SpriteLink>().GetPackedSprite("selectedBg").gameObject.activeSelf)
			Click(cell);
		return cell.GetComponent<SpriteLink>();
	}

	// A stage fought from its cell's fight button, the helpers skipped, at the fastest speed, its
	// story lines read; played until its result panel (or until done) and, unless kept, closed.
	GameObject Fight(uint stage, bool keep = false, System.Action talked = null, System.Func<bool> done = null)
	{
		Click(Select(stage).GetButton("fightBtn"));
		Assert.True(RunUntil(() => CompanionController.Instance != null), "helpers offered");
		Pause(0.4f);
		CompanionController.Instance.gameObject.SendMessage("OnClickJump", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => FightController.Instance.IsFighting), "fight data taken");
		SpriteLink screen = Showing(Consts.GM_03Fight).GetComponent<SpriteLink>();
		while (Time.timeScale < 3f)
			Click(screen.GetPackedSprite("speed"));
		GameObject result = null;
		Assert.True(RunUntil(() =>
		{
			if (Talk() && talked != null)
				talked();
			result = Showing(Consts.GM_03FightValuate);
			return done != null ? done() : result != null;
		}, 60), "played to the result panel");
		result = Showing(Consts.GM_03FightValuate);
		if (!keep && done == null)
			Continue(result);
		return result;
	}

	// game time going on while the player looks (a screen's opening slide)
	static void Pause(float seconds)
	{
		float until = Time.time + seconds;
		RunUntil(() => Time.time >= until);
	}

	// the story line shown, if any, read (its click); true when there was one
	static bool Talk()
	{
		foreach (string talk in new[] { Consts.GM_018FB_StoryTalkLeft, Consts.GM_018FB_StoryTalkRight })
		{
			GameObject shown = Showing(talk);
			if (shown != null && shown.activeInHierarchy && shown.GetComponent<UIButtonMessage>() != null)
			{
				shown.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
				return true;
			}
		}
		return false;
	}

	// the fight being played ended with its end button (shown once the fight allows it): its result
	GameObject EndFight()
	{
		UIButtonMessage end = Showing(Consts.GM_03Fight).GetComponent<SpriteLink>().GetButton("endFightBtn").GetComponent<UIButtonMessage>();
		Assert.True(RunUntil(() => Charactors(true).Count > 0 && end.enabled, 60), "end button");
		Click(end);
		return Showing(Consts.GM_03FightValuate);
	}

	// the result panel's continue button
	static void Continue(GameObject result)
	{
		Click(result.GetComponent<SpriteLink>().GetButton("continue"));
	}

	static void Click(GameObject button)
	{
		button.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
	}

	// the warriors of one side on the fight screen
	static System.Collections.Generic.List<OneCharactor> Charactors(bool left)
	{
		GameObject screen = Showing(Consts.GM_03Fight);
		return screen == null ? new System.Collections.Generic.List<OneCharactor>()
			: screen.GetComponentsInChildren<OneCharactor>().Where(c => c.belongToFighter != null && c.belongToFighter.isLeft == left).ToList();
	}

	// where a position of the left side's first column (0 to 2) stands on the field: the screen's self at 0,
	// each next one a step down
	static Vector3 FieldPos(uint pos)
	{
		return pos * new Vector3(-30f, -70f, -10f);
	}

	// the entry of the last advice on the adventure board (prefab part, not here: a blank stand-in
	// with the parts the entry reads)
	static ExpertAdvice AdviceEntry()
	{
		GameObject entry = new GameObject("Teach");
		Widgets(entry, "normalBtn", "doubleRewardBtn", "exp", "cd", "cdtext", "btnlabel", "image", "warriorName", "btnTrans", "cdTrans");
		ExpertAdvice advice = entry.AddComponent<ExpertAdvice>();
		PlayerLoop.RunFrame();
		advice.SetDataAndRefresh(AdventureDataManager.Instance.GetLastAdviceData());
		return advice;
	}

	// the copy of a prefab that the scene shows
	static GameObject Showing(string prefab)
	{
		return Shown(prefab + "(Clone)");
	}

	// children at the paths, each a label and a sprite
	static void Parts(GameObject root, params string[] paths)
	{
		foreach (string path in paths)
		{
			GameObject part = Node(root, path).gameObject;
			part.AddComponent<UILabel>();
			part.AddComponent<UISprite>();
		}
	}

	// count slots named name0.. under name, each with the parts at the paths
	static NameTransformArr Slots(GameObject root, string name, int count, params string[] paths)
	{
		Transform[] slots = new Transform[count];
		for (int i = 0; i < count; ++i)
		{
			slots[i] = Node(root, name + "/" + name + i);
			Parts(slots[i].gameObject, paths);
		}
		return new NameTransformArr { name = name, transforms = slots };
	}

	// The screens of the dungeons and fights are prefabs (engine content that is not here): their
	// blank stand-ins get the named parts that the code looks up, and the controllers they carry.
	static void PrepareScreens()
	{
		PreparePopups();
		PrepareFightPrefabs();
		Widgets((GameObject)ResourceLoader.LoadResourceByName(Consts.LoginPrefabPath + Consts.LG_05LoadMapAni), "prompt");

		// the chapter map: two chapters, the normal and hard toggles
		SpriteLink map = Prefab("06Map", "closeBtn", "nowpos", "leftSign", "rightSign");
		map.scrollLists = new[] { Scroll(map.gameObject, "list", true) };
		map.transArr = new[] { Slots(map.gameObject, "maps", 2, "Name/Name", "00/KLJ", "kuang", "00/star/01", "00/star/02", "00/star/03", "Shuo", "Background") };
		map.radioBtns = Toggles(map.gameObject, "normal", "hard");
		map.radioBtns[0].radioBtn.group = map.radioBtns[1].radioBtn.group = 1;
		Node(map.gameObject, "hard/lock");
		map.gameObject.AddComponent<NewDungeonMapController>();

		// the stage screen, its stage cells and its star boxes with their dialog
		SpriteLink stages = Prefab(Consts.GM_018FB, "closebtn", "backBtn", "respect", "hard", "loot", "limit", "fbName", "hardName", "star", "tili", "coin", "exp", "respectdesc",
			"fbBG", "item0", "item1", "item2", "itemBG0", "itemBG1", "itemBG2");
		Parts(stages.gameObject, "loot/Item01/Sign/Label", "loot/Item02/Sign/Label", "loot/Item03/Sign/Label");
		stages.scrollLists = new[] { Scroll(stages.gameObject, "list", true) };
		stages.transArr = new[] { Slots(stages.gameObject, "gifts", 2, "Label", "giftIcon", "openIcon", "Ani") };
		stages.gameObject.AddComponent<NewSingleDungeonController>();
		// the copy the scene pooled before the prefab had its parts
		Object.Destroy(PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_018FB));
		SpriteLink cell = Prefab(Consts.GM_FB_Res, "selectedBg", "icon", "boss", "kuang", "mopup", "fightBtn", "getBtn", "main", "boxAni", "box", "index", "name");
		Parts(cell.gameObject, "main/BoxStar", "main/hasGot", "main/XinBG", "main/Xin/Star1", "main/Xin/Star2", "main/Xin/Star3");
		SpriteLink box = Prefab(Consts.GM_063KaiFuLibao_Res, "btn", "days");
		box.transArr = new[] { Slots(box.gameObject, "reward", 4, "Icon", "Quality", "name", "Num", "Child/L01") };
		Prefab(Consts.GM_018FB_StoryTalkLeft, "image", "talk");
		Prefab(Consts.GM_018FB_StoryTalkRight, "image", "talk");

		// the sweep dialogs and the rows of the sweep
		SpriteLink sweepSet = Prefab(Consts.GM_SaoDangSet, "closebtn", "start", "curtimes", "cost", "maxtimes", "myaction", "limitTimes");
		sweepSet.sliders = new[] { new NameToSlider { name = "times", slider = Node(sweepSet.gameObject, "times").gameObject.AddComponent<UISlider>() } };
		sweepSet.gameObject.AddComponent<SaoDangSetController>();
		SpriteLink sweep = Prefab(Consts.GM_SaoDang, "closebtn", "start");
		sweep.scrollLists = new[] { Scroll(sweep.gameObject, "list", false) };
		sweep.scrollLists[0].scroll.panel.panel.baseClipRegion = new Vector4(0f, 0f, 500f, 600f);
		SpriteLink sweepRow = Prefab(Consts.GM_SaoDangRes01, "dropText", "point", "dropItem");
		Parts(sweepRow.gameObject, "dropText/exp", "point/num");
		for (int i = 0; i < 4; ++i)
			Widgets(Node(sweepRow.gameObject, "dropItem/Item" + i).gameObject, "icon", "quality", "num", "name", "hun");

		// what the fight shows beyond the shared parts: the result panel's lose and joust parts with
		// the buttons to get stronger, the helpers' rows
		GameObject valuate = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03FightValuate);
		SpriteLink valuateLink = Link(valuate);
		valuateLink.buttons = valuateLink.buttons.Concat(Buttons(valuate, "installcard", "installequip", "installskill", "equipstrengthen", "skillupgrade", "develop", "acupointupgrade")).ToArray();
		Widgets(Node(valuate, "lose").gameObject, "reminderLabel", "other", "blood", "coin");
		Widgets(Node(valuate, "joustWin").gameObject, "stars", "normal", "roleName");
		Parts(valuate, "stars/Xin01", "stars/Xin02", "stars/Xin03", "joustWin/stars/Xin01", "joustWin/stars/Xin02", "joustWin/stars/Xin03");
		SpriteLink helper = Prefab(Consts.GM_058DaXiaXiangZhu_Res, "maxLevel", "heji", "name", "roleName", "level", "price", "check", "btn", "warrior", "quality", "qualityBG", "jiayi", "fighter");
		Parts(helper.gameObject, "fighter/Fighter");
		helper.transArr = new[] { new NameTransformArr { name = "star", transforms = new Transform[0] }, new NameTransformArr { name = "starBG", transforms = new Transform[0] } };

		// the dialogs met after a fight, and the adventure board the merchant's leads to
		Prefab(Consts.GM_03Fight_JoustModal, "closeBtn", "allOutBtn", "normalBtn", "name", "worth", "allOutDesc", "winDesc", "myWorth", "image").gameObject.AddComponent<JoustModal>();
		Prefab(Consts.GM_03Fight_MeetExpert, "sure", "close", "cd", "image", "warriorName").gameObject.AddComponent<MeetExpertModal>();
		Prefab(Consts.GM_03Fight_MeetMysteriousStore, "close", "jump", "desc", "left", "time", "warriorName").gameObject.AddComponent<MeetMysteriousStoreModal>();
		SpriteLink board = Prefab(Consts.GM_011QiYu, "closeBtn", "item", "MysteriousStore", "Teach");
		board.scrollLists = new[] { Scroll(board.gameObject, "list", true) };
		Parts(board.gameObject, "item/icon", "item/open");
		Node(board.gameObject, "MysteriousStore").gameObject.AddComponent<MysteriousStoreBase>();
		board.gameObject.AddComponent<AdventurePanel>();
	}
}
