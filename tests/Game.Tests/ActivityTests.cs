using data;
using protocol;
using UnityEngine;
using Xunit;

// Jobs F1–F11: the timed activities of the adventure board (the PvP jobs F12–F22 are in PvpTests),
// against the stand-in servers started in process on free ports, with a role in the game scene.
// Screens are prefabs that are not here, so each test sends what the screen's button sends and reads
// the state that the acks change.
[Collection("Engine")]
public class ActivityTests : GameSession
{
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
}
