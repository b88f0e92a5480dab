using data;
using protocol;
using UnityEngine;
using Xunit;

// Jobs F1–F22: the timed activities and the PvP entries of the adventure board, against the
// stand-in servers started in process on free ports, with a role in the game scene. Screens are
// prefabs that are not here, so each test sends what the screen's button sends and reads the state
// that the acks change; a PvP challenge is followed up to its fight data being taken, not played.
[Collection("Engine")]
public class ActivityTests : GameSession
{
	static void Send(string name, object req)
	{
		GSNetManager.Instance.SendData(name, req, false);
	}

	// the fight of that kind has been taken from its ack
	static bool Fighting(FightType type)
	{
		return FightController.Instance.IsFighting && FightController.Instance.fightType == type;
	}

	[Fact]
	public void F1_FeastMealIsTakenAndStampedInTheRole()
	{
		EnterGame();

		// the banquet page's eat button
		GSNetManager.Instance.SendCGGetTimingRewardReq(BaiJiaYanBase.TIMING_ID);

		Assert.True(RunUntil(() => HeroData.Instance.GetRoleTimingReward((ETimingRewardType)BaiJiaYanBase.TIMING_ID) != null), "meal stamped");
		Assert.False(BaiJiaYanBase.CanEat());

		// a server in UTC+8 at 12:30 there (04:30 UTC) by its time sync, the last meal taken at
		// 11:30: the 12:00 meal is due
		GCSyncTimeAck sync = new GCSyncTimeAck();
		sync.server_time = 1704861000;
		sync.time_zone = 8;
		GSNetManager.Instance.DealPacket("protocol.GCSyncTimeAck", sync);
		HeroData.Instance.GetRoleTimingReward((ETimingRewardType)BaiJiaYanBase.TIMING_ID).last_reward_timestamp = sync.server_time - 3600;

		Assert.True(BaiJiaYanBase.CanEat());
	}

	[Fact]
	public void F2_ReadingTheAnecdoteSignsTheDayIn()
	{
		EnterGame();

		// the anecdote page's read button
		GSNetManager.Instance.SendCGSignInReq();

		Assert.True(RunUntil(() => HeroData.Instance.GetConsectateInfo().consecrate_days == 1), "day signed in");
		Assert.NotEqual(0u, HeroData.Instance.GetConsectateInfo().last_consecrate_time);
	}

	[Fact]
	public void F3_OnlineRewardStartsItsCooldown()
	{
		EnterGame();

		// the online gift's claim button, once its anecdote is read
		GSNetManager.Instance.SendCGOnlineRewardReq();

		Assert.True(RunUntil(() => HeroData.Instance.GetConsectateInfo().sign_tmpl_index == 2), "next reward");
		Assert.NotEqual(0u, HeroData.Instance.GetConsectateInfo().last_sign_reward_time);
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

	[Fact]
	public void F4_WorldBossAttackTakesItsFight()
	{
		EnterGame();

		// the fight HUD's attack button
		FightController.Instance.StartFight(FightType.WorldBoss);

		Assert.True(RunUntil(() => Fighting(FightType.WorldBoss)), "boss fight taken");
	}

	[Fact]
	public void F7_BloodFightMonsterIsFoughtAndTheChosenBuffAdded()
	{
		EnterGame();

		// the road's monster, then a buff of the three offered after the win
		FightController.Instance.StartFight(FightType.BloodFight, 1u);
		Assert.True(RunUntil(() => Fighting(FightType.BloodFight)), "blood fight taken");
		GSNetManager.Instance.SendCGBloodFightChooseBuffReq(0);

		Assert.True(RunUntil(() => HeroData.Instance.GetBloodBuffByType(EFightBuffParams.FBP_MAXHP) == 1000), "buff of the buff table");
	}

	[Fact]
	public void F10_WrestSlotOccupyTakesItsFight()
	{
		EnterGame();

		// the slot's occupy button
		FightController.Instance.StartFight(FightType.WrestSlot, 3u);

		Assert.True(RunUntil(() => Fighting(FightType.WrestSlot)), "slot fight taken");
	}

	[Fact]
	public void F12_SwordArenaChallengeTakesItsFight()
	{
		EnterGame();
		// the arena screen (its prefab is not here) with one challenger row
		GameObject screen = new GameObject("LunJian");
		SpriteLink link = NewLink(screen);
		link.buttons = Buttons(screen, "closeBtn", "rewardBtn");
		string[] texts = { "myRank", "highest", "nextRank", "nextGold", "refreshTime" };
		link.dynamicTexts = System.Array.ConvertAll(texts, t => new NameToSpriteText { name = t, text = Node(screen, t).gameObject.AddComponent<UILabel>() });
		link.transArr = new[] { new NameTransformArr { name = "challenger", transforms = new[] { Node(screen, "row0") } } };
		Node(screen, "row0/rank").gameObject.AddComponent<UILabel>();
		Node(screen, "row0/challengeBtn");
		screen.AddComponent<LunJianPanel>();
		Assert.True(RunUntil(() => Node(screen, "row0/rank").GetComponent<UILabel>().text == "1"), "challenger listed");

		// the challenger row's challenge button
		Node(screen, "row0/challengeBtn").gameObject.SendMessage("OnClick", SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => Fighting(FightType.SwordArena)), "arena fight taken");
	}

	[Fact]
	public void F14_RobbingAHolderTakesItsFight()
	{
		EnterGame();
		PBHero holder = new PBHero();
		holder.id = 6;
		holder.type = 1;

		// the rob list's rob button on a fragment's holder
		GSNetManager.Instance.SendCGRobReq(7001, holder);

		Assert.True(RunUntil(() => Fighting(FightType.Rob)), "rob fight taken");
	}

	[Fact]
	public void F16_CounterAttackFromAReportTakesItsFight()
	{
		EnterGame();
		PBHero attacker = new PBHero();
		attacker.id = 8;
		attacker.type = 1;

		// the fight report's counter-attack button
		FightController.Instance.StartFight(FightType.CounterAttack, attacker);

		Assert.True(RunUntil(() => Fighting(FightType.CounterAttack)), "counter-attack taken");
	}

	[Fact]
	public void F17_RevengeOnAnEnemyTakesItsFight()
	{
		EnterGame();

		// the enemy list's revenge button
		FightController.Instance.StartFight(FightType.Revenge, 9u);

		Assert.True(RunUntil(() => Fighting(FightType.Revenge)), "revenge taken");
	}

	[Fact]
	public void F18_CapturedPlayerBecomesASlave()
	{
		EnterGame();

		// the guess on the free list's player
		CaptureSlave(77);

		Assert.Equal(77u, HeroData.Instance.mSlaveData.slavers[0].role_id);
	}

	// the slave data that the role load asks for (the load stops before, at the main menu's
	// screen, which is not here)
	static void LoadSlaveData()
	{
		GSNetManager.Instance.SendCGSlaveDataReq();
		Assert.True(RunUntil(() => HeroData.Instance.mSlaveData != null), "slave data");
	}

	void CaptureSlave(uint roleId)
	{
		LoadSlaveData();
		CGGetSlaverReq req = new CGGetSlaverReq();
		req.role_id = roleId;
		Send("protocol.CGGetSlaverReq", req);
		Assert.True(RunUntil(() => HeroData.Instance.mSlaveData.slavers.Count == 1), "slave taken");
	}

	[Fact]
	public void F19_SlaveIsWhippedAndItsIncomeCollected()
	{
		EnterGame();
		CaptureSlave(78);

		// the slave row's whip and collect buttons
		Send("protocol.CGFlogReq", new CGFlogReq());
		Assert.True(RunUntil(() => HeroData.Instance.mSlaveData.slavers[0].end_flog_time > LocalServerTimeManager.Instance.GetNowTime()), "slave whipped");
		Send("protocol.CGCollectReq", new CGCollectReq());

		Assert.True(RunUntil(() => HeroData.Instance.mSlaveData.slavers[0].cur_income == 0), "income collected");
	}

	[Fact]
	public void F20_RevoltFreesTheSlaveFromItsMaster()
	{
		EnterGame();
		LoadSlaveData();
		Assert.Equal(2u, HeroData.Instance.mSlaveData.slaveholder_roleid);

		// my status page's revolt button
		Send("protocol.CGGainstReq", new CGGainstReq());

		Assert.True(RunUntil(() => HeroData.Instance.mSlaveData.slaveholder_roleid == 0), "free of the master");
	}

	// the item of an ack's notice is in the bag
	static void AssertItemGiven(uint templateId, uint before)
	{
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(templateId) > before), "item " + templateId + " in the bag");
	}

	[Fact]
	public void F11_MysteriousStoreGoodsAreBought()
	{
		EnterGameWithMenu();
		uint before = HeroData.Instance.GetItem(1001);

		// the store's buy button on its first goods
		GSNetManager.Instance.SendCGBuyNpcShopReq(1, 0, 1);

		AssertItemGiven(1001, before);
	}

	[Fact]
	public void F13_ArenaPointsAreExchangedForAReward()
	{
		EnterGameWithMenu();
		uint before = HeroData.Instance.GetItem(1002);

		// the exchange list's button
		GSNetManager.Instance.SendCGSwordExchangeReq(1);

		AssertItemGiven(1002, before);
	}

	[Fact]
	public void F21_WeaponDrawGivesItsPrize()
	{
		EnterGameWithMenu();
		uint before = HeroData.Instance.GetItem(1003);

		// a covered place of the draw
		GSNetManager.Instance.SendCGGambleRaffleGoReq(2);

		AssertItemGiven(1003, before);
	}

	[Fact]
	public void F22_LoginRafflePlaceGivesItsPrize()
	{
		EnterGameWithMenu();
		uint before = HeroData.Instance.GetItem(1004);

		// a covered place of the login raffle (LoginRafflePanel.OnClickPos)
		CGGetLoginRaffleLootReq req = new CGGetLoginRaffleLootReq();
		req.pos = 1;
		Send("protocol.CGGetLoginRaffleLootReq", req);

		AssertItemGiven(1004, before);
	}
}
