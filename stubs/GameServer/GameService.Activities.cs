// Stand-in for the game server's activities and PvP: the feast's timed reward, the anecdote sign-in and online reward, the blood fight's buffs, the sword arena's challengers, the slaves, and the items that the store, the arena exchange and the raffles give.
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// the role's anecdote sign-in state
		private readonly PBConsecrate consecrate = NewConsecrate();
		// the role's slaves, and the master that holds the test role as a slave (role 2)
		private readonly PBSlaveDataDB slaveData = NewSlaveData();
		// the blood fight's buffs chosen in the run
		private readonly PBBloodFightBuffInfos bloodFightBuffs = new PBBloodFightBuffInfos();

		private static PBSlaveDataDB NewSlaveData()
		{
			PBSlaveDataDB d = new PBSlaveDataDB();
			d.slaveholder_roleid = 2;
			d.slaveholder_name = "Master";
			d.slaveholder_over_time = ActivityClock() + 24 * 3600;
			return d;
		}

		private static uint ActivityClock()
		{
			return (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		private static PBConsecrate NewConsecrate()
		{
			PBConsecrate c = new PBConsecrate();
			c.consecrate_tmpl_id = 1;
			c.sign_tmpl_index = 1;
			return c;
		}

		private void FillRole_Activities(PBRole role)
		{
			role.consecrate = consecrate;
		}

		// the feast: the meal of that kind is taken now
		private IEnumerable<object> Answer_CGGetTimingRewardReq(CGGetTimingRewardReq req)
		{
			yield return AckOf("protocol.CGGetTimingRewardReq", req);
			GCTimingRewardChangeNft ntf = new GCTimingRewardChangeNft();
			ntf.infos = new PBTimingRewardInfo();
			PBSingleTimingRewardInfo info = new PBSingleTimingRewardInfo();
			info.type = req.type;
			info.last_reward_timestamp = ActivityClock();
			ntf.infos.infos.Add(info);
			yield return ntf;
		}

		// the anecdote read today: one more day of reading
		private IEnumerable<object> Answer_CGSignInReq(CGSignInReq req)
		{
			GCSignInAck ack = (GCSignInAck)AckOf("protocol.CGSignInReq", req);
			consecrate.consecrate_days++;
			consecrate.last_consecrate_time = ActivityClock();
			ack.consecrate = consecrate;
			yield return ack;
		}

		// the online reward after reading: its cooldown starts again, with the next reward index
		private IEnumerable<object> Answer_CGOnlineRewardReq(CGOnlineRewardReq req)
		{
			GCOnlineRewardAck ack = (GCOnlineRewardAck)AckOf("protocol.CGOnlineRewardReq", req);
			consecrate.last_sign_reward_time = ActivityClock();
			consecrate.sign_tmpl_index++;
			ack.consecrate = consecrate;
			yield return ack;
		}

		// a buff of the three offered (ids 1-3 of the buff table) is taken
		private IEnumerable<object> Answer_CGBloodFightChooseBuffReq(CGBloodFightChooseBuffReq req)
		{
			GCBloodFightChooseBuffAck ack = (GCBloodFightChooseBuffAck)AckOf("protocol.CGBloodFightChooseBuffReq", req);
			ack.chosen_buff = req.index + 1;
			yield return ack;
			GCBloodFightBuffInfosChangeNtf ntf = new GCBloodFightBuffInfosChangeNtf();
			bloodFightBuffs.buffs.Add(ack.chosen_buff);
			ntf.infos = bloodFightBuffs;
			yield return ntf;
		}

		// the sword arena's challengers: one player (role 5), rank 1
		private IEnumerable<object> Answer_CGGetSwordArenaChallengeListReq(CGGetSwordArenaChallengeListReq req)
		{
			GCGetSwordArenaChallengeListAck ack = (GCGetSwordArenaChallengeListAck)AckOf("protocol.CGGetSwordArenaChallengeListReq", req);
			PBSwordArenaChallengeListItem rival = new PBSwordArenaChallengeListItem();
			rival.rank = 1;
			rival.hero = new PBHero();
			rival.hero.id = 5;
			rival.hero.type = 1;
			ack.challenge_list.Add(rival);
			yield return ack;
		}

		private IEnumerable<object> Answer_CGSlaveDataReq(CGSlaveDataReq req)
		{
			yield return SlaveDataNtf();
		}

		private GCSlaveDataNtf SlaveDataNtf()
		{
			GCSlaveDataNtf ntf = new GCSlaveDataNtf();
			ntf.data = slaveData;
			return ntf;
		}

		// the guess is won: the role becomes the test role's slave
		private IEnumerable<object> Answer_CGGetSlaverReq(CGGetSlaverReq req)
		{
			GCGetSlaverAck ack = (GCGetSlaverAck)AckOf("protocol.CGGetSlaverReq", req);
			ack.result = 1;
			yield return ack;
			PBMySlaver slaver = new PBMySlaver();
			slaver.role_id = req.role_id;
			slaver.start_cal_income_time = ActivityClock();
			slaver.end_time = ActivityClock() + 24 * 3600;
			slaver.cur_income = 100;
			slaveData.slavers.Add(slaver);
			slaveData.today_get_slaver_num++;
			yield return SlaveDataNtf();
		}

		// the slave of that index is whipped
		private IEnumerable<object> Answer_CGFlogReq(CGFlogReq req)
		{
			GCFlogAck ack = (GCFlogAck)AckOf("protocol.CGFlogReq", req);
			if (req.index >= slaveData.slavers.Count)
			{
				ack.err_code = ERR_FAILED;
				yield return ack;
				yield break;
			}
			slaveData.slavers[(int)req.index].end_flog_time = ActivityClock() + 3600;
			yield return ack;
			yield return SlaveDataNtf();
		}

		// the slaves' income is collected
		private IEnumerable<object> Answer_CGCollectReq(CGCollectReq req)
		{
			GCCollectAck ack = (GCCollectAck)AckOf("protocol.CGCollectReq", req);
			foreach (PBMySlaver slaver in slaveData.slavers)
			{
				PBParamLootAward coin = new PBParamLootAward();
				coin.param_award_type = (uint)EParamAwardType.PARAM_AWARD_SILVER;
				coin.value = slaver.cur_income;
				ack.loot.param_awards.Add(coin);
				slaver.cur_income = 0;
				slaver.start_cal_income_time = ActivityClock();
			}
			yield return ack;
			yield return SlaveDataNtf();
		}

		// the revolt is won: the role is free of its master
		private IEnumerable<object> Answer_CGGainstReq(CGGainstReq req)
		{
			GCGainstAck ack = (GCGainstAck)AckOf("protocol.CGGainstReq", req);
			ack.result = 1;
			yield return ack;
			slaveData.slaveholder_roleid = 0;
			slaveData.slaveholder_name = string.Empty;
			slaveData.slaveholder_over_time = 0;
			slaveData.today_gainst_num++;
			yield return SlaveDataNtf();
		}

		// the items given: the mysterious store's goods, the arena exchange's reward, the weapon
		// raffle's and the login raffle's prizes (templates of item.txt)
		private const uint NPC_SHOP_ITEM = 1001;
		private const uint EXCHANGE_ITEM = 1002;
		private const uint GAMBLE_ITEM = 1003;
		private const uint LOGIN_RAFFLE_ITEM = 1004;
		private const uint SYS_ICON_GAMBLE = 1;

		private static GCBagsAddTemplateItemNtf ItemGiven(uint templateId, uint num)
		{
			GCBagsAddTemplateItemNtf ntf = new GCBagsAddTemplateItemNtf();
			ntf.template_id = templateId;
			ntf.num = num;
			return ntf;
		}

		private IEnumerable<object> Answer_CGBuyNpcShopReq(CGBuyNpcShopReq req)
		{
			yield return AckOf("protocol.CGBuyNpcShopReq", req);
			yield return ItemGiven(NPC_SHOP_ITEM, req.num);
		}

		private IEnumerable<object> Answer_CGSwordExchangeReq(CGSwordExchangeReq req)
		{
			yield return AckOf("protocol.CGSwordExchangeReq", req);
			yield return ItemGiven(EXCHANGE_ITEM, 1);
		}

		private IEnumerable<object> Answer_CGGambleRaffleGoReq(CGGambleRaffleGoReq req)
		{
			yield return AckOf("protocol.CGGambleRaffleGoReq", req);
			yield return ItemGiven(GAMBLE_ITEM, 1);
		}

		// the system icon asked about: the gamble's (1) is shown, as its raffle is run here; any other
		// is not run here and stays hidden (type 0)
		private IEnumerable<object> Answer_CGSysIconShowReq(CGSysIconShowReq req)
		{
			GCSysIconShowAck ack = new GCSysIconShowAck();
			ack.id = req.id;
			ack.type = req.id == SYS_ICON_GAMBLE ? 1u : 0u;
			yield return ack;
		}

		private IEnumerable<object> Answer_CGGetLoginRaffleLootReq(CGGetLoginRaffleLootReq req)
		{
			yield return AckOf("protocol.CGGetLoginRaffleLootReq", req);
			yield return ItemGiven(LOGIN_RAFFLE_ITEM, 1);
		}
	}
}
