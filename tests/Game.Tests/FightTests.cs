using System.Reflection;
using data;
using protocol;
using UnityEngine;
using Xunit;

// Jobs E1–E11 (fights and dungeons), against the stand-in servers started in process on free ports,
// with a role in the game scene. The stand-in server offers one helper before each stage fight and
// wins every fight for the role in one round. What the server sends on its own during a fight (a
// player, an expert or the merchant met) is handed to the client's packet dealer as the network would.
[Collection("Engine")]
public class FightTests : GameSession
{
	const uint StageId = 102;			// a normal stage of dungeon.txt with no story talk
	const uint NormalDungeon = 1;

	[Fact]
	public void E1_TheReachedNormalChapterIsOpenAndKeptAsTheLast()
	{
		EnterGame();

		// the role stands on stage 101 of chapter 1: that normal chapter is open, its hard one
		// stays shut until the normal chapters go past it
		Assert.Equal(1u, HeroData.Instance.GetLastDungeonMainId((uint)EInstanceType.Easy));
		Assert.False(HeroData.Instance.HardDungeonMapOpen(1));

		// what NewDungeonMapController.Refresh sends for a newly reached chapter
		GSNetManager.Instance.SendCGSetGameSettingReq(3000u, 1, string.Empty);
		Assert.True(RunUntil(() => HeroData.Instance.GameSettingGetValue(EClientSaveData.LastDungeon) != null), "last chapter kept");
		Assert.Equal(1u, HeroData.Instance.GameSettingGetValue(EClientSaveData.LastDungeon).int_val);
	}

	[Fact]
	public void E2_E4_StageFightIsPlayedToItsResultAndClosed()
	{
		EnterGame();
		PrepareFightPrefabs();
		int ended = 0;

		FightController.Instance.SetFightEndDel(delegate() { ++ended; });

		// the stage's fight button, the helpers skipped; the stage's request, its ack, then the
		// playback round by round to the result panel and its continue button
		FightStage();
		GameObject result = PlayedToResult();
		Assert.Equal(0, ended);
		Continue(result);
		Assert.False(FightController.Instance.IsFighting);
		Assert.Equal(1, ended);
		Assert.True(RunUntil(() => HeroData.Instance.GetMonsterStar(StageId) == 3), "stars of the won stage");
	}

	[Fact]
	public void E3_AHelperInvitedAndPlacedFightsInTheStage()
	{
		EnterGame();
		PrepareFightPrefabs();
		FightController.Instance.StartFight(FightType.Common, new object[] { StageId, NormalDungeon });
		Assert.True(RunUntil(() => CompanionController.Instance != null), "helpers offered");

		// the offer's invite button: the helper comes to the first free position (1)
		GameObject invite = new GameObject("invite");
		invite.AddComponent<UIButtonMessage>().data = new object[] { 1u, 0 };
		CompanionController.Instance.gameObject.SendMessage("OnClickInvite", invite, SendMessageOptions.RequireReceiver);
		Transform[] slots = null;
		Assert.True(RunUntil(() => CompanionFormationController.Instance != null
			&& (slots = CompanionFormationController.Instance.GetComponent<SpriteLink>().GetTransformArr("allWarriorTrans"))[1].GetComponent<CompanionFormationFightPos>().BaseWarrior != null), "helper placed");

		// the helper dragged to the empty position 2, then the challenge button
		Transform drop = CompanionFormationController.Instance.GetComponent<SpriteLink>().GetTransformArr("allRecvEventTrans")[2];
		slots[1].gameObject.SendMessage("OnDragDropRelease", drop.gameObject, SendMessageOptions.RequireReceiver);
		CompanionFormationController.Instance.gameObject.SendMessage("OnClickChallenge", SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => FightController.Instance.IsFighting), "fight data taken");
		PBFightProcedure fight = (PBFightProcedure)typeof(FightController).GetField("_procedure", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FightController.Instance);
		Assert.Contains(fight.camp1[0].fighters, f => f.template_id == 1004 && f.pos == 2);
	}

	[Fact]
	public void E8_SweepGivesTheStageLootToThePlayer()
	{
		EnterGame();
		uint coin = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_Coin);

		// what one round of the sweep sends (SaoDangController.SendMop)
		GSNetManager.Instance.SendCGInstanceMonsterMopUpReq(StageId, NormalDungeon);

		Assert.True(RunUntil(() => HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_Coin) > coin), "loot's coin in the role's data");
	}

	[Fact]
	public void E5_TheInnerPowerContestResultIsSentAndTheServersWordRemakesTheResult()
	{
		EnterGame();
		PrepareFightPrefabs();

		// what an all-out joust before leaves: a test fight comes without StartFight and has no
		// joust power-up
		SetField(FightController.Instance, "allOutInJoust", true);

		// a fight with an inner-power contest the player stepped in, as a test fight's ack brings it
		GCTestMonsterFightAck ack = new GCTestMonsterFightAck();
		ack.procedure = OneBlowFight();
		ack.procedure.sequences[0].compare_inner_power = new PBCompareInnerPower();
		ack.procedure.sequences[0].compare_inner_power.intervene = 1;
		GSNetManager.Instance.DealPacket("protocol.GCTestMonsterFightAck", ack);

		GameObject first = null;
		Assert.True(RunUntil(() => (first = FindShown(Consts.GM_03FightValuate + "(Clone)")) != null, 60), "played to the result panel");
		// CGFightInterveneReq went with the result; its ack makes the result panel again
		Assert.True(RunUntil(() => { GameObject now = FindShown(Consts.GM_03FightValuate + "(Clone)"); return now != null && now != first; }), "result remade");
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

		// a test fight whose one blow is a combo of the hero and a second warrior
		GCTestMonsterFightAck ack = new GCTestMonsterFightAck();
		ack.procedure = OneBlowFight();
		ack.procedure.camp1[0].fighters.Add(new PBFighter { template_id = 1004, pos = 1, hp = 100, max_hp = 100 });
		PBAttackPrimitive combo = ack.procedure.sequences[0].rounds[0].attacks[0];
		combo.compose_skill_id = 1;
		combo.attackers.Add(new PBAttacker { camp = 1, pos = 1, major_target_camp = 2, major_target_pos = 4 });
		GSNetManager.Instance.DealPacket("protocol.GCTestMonsterFightAck", ack);

		// each warrior of the combo shows its hero, its hp bar still shown
		Assert.True(RunUntil(() =>
		{
			OneFighter left = (OneFighter)typeof(FightController).GetField("leftNowFighter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FightController.Instance);
			if (left == null || left.fightCharactors.Count < 2)
				return false;
			foreach (OneCharactor c in left.fightCharactors.Values)
				if (c.statusAnchorBack.transform.Find("CSHEROANIM") == null || !c.transform.Find("hp").gameObject.activeSelf)
					return false;
			return true;
		}, 60), "both heroes of the combo shown, hp bars kept");
		PlayedToResult();
	}

	[Fact]
	public void E6_AVoiceTauntGoesToTheOpponentAsAPrivateMessage()
	{
		EnterGame();
		PrepareFightPrefabs();
		// the "sent" animation shown after it
		GameObject sentAnim = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani001_ChengGong);
		NewLink(sentAnim).dynamicTexts = new[] { Text(sentAnim, "text") };
		int sent = ChatDataManager.Instance.GetMessageCount(EMessageType.PRIVATE, 2);

		// what the voice upload does once the web took the file (NdInterface.UploadFileCo), with the
		// type the taunt records with (FightController.3)
		NdInterface.Instance().SendVoiceToServer("voice.amr", 3, 2, 2);

		// the opponent's card is asked for, then the message is sent and kept
		Assert.True(RunUntil(() => ChatDataManager.Instance.GetMessageCount(EMessageType.PRIVATE, 2) == sent + 1), "taunt sent");
	}

	[Fact]
	public void E7_AStarBoxTakenIsKeptInTheRolesData()
	{
		EnterGame();

		// NewSingleDungeonController.OnClickGetReward on the first box of chapter 1
		GSNetManager.Instance.SendCGGetDungeonGiftReq(1, NormalDungeon, 0);

		Assert.True(RunUntil(() => HeroData.Instance.CheckIfBoxHasGot(1, NormalDungeon, 0)), "box taken");
	}

	[Fact]
	public void E9_APlayerMetInTheDungeonIsJoustedAfterTheFight()
	{
		EnterGame();
		PrepareFightPrefabs();
		PrepareModal(Consts.GM_03Fight_JoustModal, "closeBtn", "allOutBtn", "normalBtn").AddComponent<JoustModal>();

		FightStage();
		GCAddJoustRoleNtf met = new GCAddJoustRoleNtf();
		met.role_base = new PBRoleBaseInfo();
		met.role_base.role_id = 2;
		met.role_base.nick = "Wanderer";
		GSNetManager.Instance.DealPacket("protocol.GCAddJoustRoleNtf", met);
		Assert.Same(met, FightController.Instance.JoustRole);

		// after the fight the joust dialog comes; its normal fight button
		Continue(PlayedToResult());
		GameObject shown = FindShown(Consts.GM_03Fight_JoustModal + "(Clone)");
		Assert.NotNull(shown);
		shown.SendMessage("OnClickNormalFightBtn", shown, SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => FightController.Instance.IsFighting && FightController.Instance.fightType == FightType.JoustFight), "joust fight taken");
	}

	[Fact]
	public void E10_AnExpertMetInAFightGivesItsAdviceExp()
	{
		EnterGame();
		PrepareFightPrefabs();
		PrepareModal(Consts.GM_03Fight_MeetExpert, "sure", "close").AddComponent<MeetExpertModal>();

		FightStage();
		GCExpertAdviceGiftNtf ntf = new GCExpertAdviceGiftNtf();
		ntf.advice = new PBExpertAdvice();
		ntf.advice.id = 7;
		ntf.advice.type = (uint)EExpertAdviceType.EEAT_ROSE;
		GSNetManager.Instance.DealPacket("protocol.GCExpertAdviceGiftNtf", ntf);
		Assert.Equal(7u, AdventureDataManager.Instance.GetLastAdviceData().Idx);

		// after the fight the expert's dialog; the advice then claimed on the adventure board
		// (ExpertAdvice.OnClickNormalBtn)
		Continue(PlayedToResult());
		Assert.NotNull(FindShown(Consts.GM_03Fight_MeetExpert + "(Clone)"));
		uint exp = HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.EWIP_EXP);
		CGExpertAdviceGiftReq req = new CGExpertAdviceGiftReq();
		req.id = 7;
		GSNetManager.Instance.SendData("protocol.CGExpertAdviceGiftReq", req, false);

		Assert.True(RunUntil(() => HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.EWIP_EXP) > exp), "advice exp got");
	}

	[Fact]
	public void E11_TheMerchantMetInAFightIsShownAfterIt()
	{
		EnterGame();
		PrepareFightPrefabs();
		PrepareModal(Consts.GM_03Fight_MeetMysteriousStore, "close", "jump").AddComponent<MeetMysteriousStoreModal>();

		FightStage();
		GCAppearNpcShopNtf ntf = new GCAppearNpcShopNtf();
		ntf.type = (uint)ENpcShopType.ENST_LOW;
		GSNetManager.Instance.DealPacket("protocol.GCAppearNpcShopNtf", ntf);
		Assert.True(FightController.Instance.hasModal);

		Continue(PlayedToResult());
		Assert.NotNull(FindShown(Consts.GM_03Fight_MeetMysteriousStore + "(Clone)"));
	}

	// a stage fought with no helper: what the stage's fight button does
	// (NewSingleDungeonController.OnClickFight), then the helper screen's back button
	void FightStage()
	{
		FightController.Instance.StartFight(FightType.Common, new object[] { StageId, NormalDungeon });
		Assert.True(RunUntil(() => CompanionController.Instance != null), "helpers offered");
		CompanionController.Instance.gameObject.SendMessage("OnClickJump", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => FightController.Instance.IsFighting), "fight data taken");
	}

	// the result panel of the fight being played
	GameObject PlayedToResult()
	{
		GameObject result = null;
		Assert.True(RunUntil(() => (result = FindShown(Consts.GM_03FightValuate + "(Clone)")) != null, 60), "played to the result panel");
		return result;
	}

	// the result panel's continue button
	static void Continue(GameObject result)
	{
		result.GetComponent<SpriteLink>().GetButton("continue").gameObject.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
	}

	// a won fight of one blow: the hero against a monster
	static PBFightProcedure OneBlowFight()
	{
		PBFightProcedure p = new PBFightProcedure();
		p.camp1.Add(new PBFightFormation());
		p.camp1[0].fighters.Add(new PBFighter { template_id = 1001, pos = 0, hp = 100, max_hp = 100 });
		p.camp2.Add(new PBFightFormation());
		p.camp2[0].fighters.Add(new PBFighter { template_id = 1003, pos = 4, hp = 100, max_hp = 100 });
		PBAttackPrimitive blow = new PBAttackPrimitive();
		blow.attackers.Add(new PBAttacker { camp = 1, pos = 0, major_target_camp = 2, major_target_pos = 4 });
		blow.defenders.Add(new PBDefender { camp = 2, pos = 4, hurt = 100 });
		PBRound round = new PBRound();
		round.attacks.Add(blow);
		PBFightSequence sequence = new PBFightSequence();
		sequence.rounds.Add(round);
		sequence.camp1_win = true;
		p.sequences.Add(sequence);
		p.camp1_win = true;
		return p;
	}

	// a dialog met in a fight (a prefab not here): its blank stand-in with its buttons
	static GameObject PrepareModal(string name, params string[] buttons)
	{
		GameObject modal = ResourceLoader.GetPrefab(Consts.GamePrefabPath + name);
		NewLink(modal).buttons = Buttons(modal, buttons);
		return modal;
	}
}
