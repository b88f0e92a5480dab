// Stand-in for the game server's activities and PvP: the feast's timed reward, the anecdote sign-in and online reward, the blood fight's buffs, and the slaves.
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
		// the role's slaves and master
		private readonly PBSlaveDataDB slaveData = new PBSlaveDataDB();
		// the blood fight's buffs chosen in the run
		private readonly PBBloodFightBuffInfos bloodFightBuffs = new PBBloodFightBuffInfos();

		// the role that holds the test role as a slave, while it does (ServerSettings has no place for one)
		public void SetSlaveholder(uint roleId, string name)
		{
			lock (slaveData)
			{
				slaveData.slaveholder_roleid = roleId;
				slaveData.slaveholder_name = name;
				slaveData.slaveholder_over_time = Now() + 24 * 3600;
			}
		}

		private static uint Now()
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
			lock (consecrate)
			{
				role.consecrate = consecrate;
			}
		}

		// the feast: the meal of that kind is taken now
		private IEnumerable<object> Answer_CGGetTimingRewardReq(CGGetTimingRewardReq req)
		{
			yield return AckOf("protocol.CGGetTimingRewardReq", req);
			GCTimingRewardChangeNft ntf = new GCTimingRewardChangeNft();
			ntf.infos = new PBTimingRewardInfo();
			PBSingleTimingRewardInfo info = new PBSingleTimingRewardInfo();
			info.type = req.type;
			info.last_reward_timestamp = Now();
			ntf.infos.infos.Add(info);
			yield return ntf;
		}

		// the anecdote read today: one more day of reading
		private IEnumerable<object> Answer_CGSignInReq(CGSignInReq req)
		{
			GCSignInAck ack = (GCSignInAck)AckOf("protocol.CGSignInReq", req);
			lock (consecrate)
			{
				consecrate.consecrate_days++;
				consecrate.last_consecrate_time = Now();
				ack.consecrate = consecrate;
			}
			yield return ack;
		}

		// the online reward after reading: its cooldown starts again, with the next reward index
		private IEnumerable<object> Answer_CGOnlineRewardReq(CGOnlineRewardReq req)
		{
			GCOnlineRewardAck ack = (GCOnlineRewardAck)AckOf("protocol.CGOnlineRewardReq", req);
			lock (consecrate)
			{
				consecrate.last_sign_reward_time = Now();
				consecrate.sign_tmpl_index++;
				ack.consecrate = consecrate;
			}
			yield return ack;
		}

		// a buff of the three offered (ids 1-3 of the buff table) is taken
		private IEnumerable<object> Answer_CGBloodFightChooseBuffReq(CGBloodFightChooseBuffReq req)
		{
			GCBloodFightChooseBuffAck ack = (GCBloodFightChooseBuffAck)AckOf("protocol.CGBloodFightChooseBuffReq", req);
			ack.chosen_buff = req.index + 1;
			yield return ack;
			GCBloodFightBuffInfosChangeNtf ntf = new GCBloodFightBuffInfosChangeNtf();
			lock (bloodFightBuffs)
			{
				bloodFightBuffs.buffs.Add(ack.chosen_buff);
				ntf.infos = bloodFightBuffs;
				yield return ntf;
			}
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
			lock (slaveData)
			{
				PBMySlaver slaver = new PBMySlaver();
				slaver.role_id = req.role_id;
				slaver.start_cal_income_time = Now();
				slaver.end_time = Now() + 24 * 3600;
				slaver.cur_income = 100;
				slaveData.slavers.Add(slaver);
				slaveData.today_get_slaver_num++;
				yield return SlaveDataNtf();
			}
		}

		// the slave of that index is whipped
		private IEnumerable<object> Answer_CGFlogReq(CGFlogReq req)
		{
			GCFlogAck ack = (GCFlogAck)AckOf("protocol.CGFlogReq", req);
			lock (slaveData)
			{
				if (req.index >= slaveData.slavers.Count)
				{
					ack.err_code = ERR_FAILED;
					yield return ack;
					yield break;
				}
				slaveData.slavers[(int)req.index].end_flog_time = Now() + 3600;
				yield return ack;
				yield return SlaveDataNtf();
			}
		}

		// the slaves' income is collected
		private IEnumerable<object> Answer_CGCollectReq(CGCollectReq req)
		{
			GCCollectAck ack = (GCCollectAck)AckOf("protocol.CGCollectReq", req);
			lock (slaveData)
			{
				foreach (PBMySlaver slaver in slaveData.slavers)
				{
					PBParamAward coin = new PBParamAward();
					coin.type = (uint)ERoleIntVars.ERIV_Coin;
					coin.value = slaver.cur_income;
					ack.loot.param_awards.Add(coin);
					slaver.cur_income = 0;
					slaver.start_cal_income_time = Now();
				}
				yield return ack;
				yield return SlaveDataNtf();
			}
		}

		// the revolt is won: the role is free of its master
		private IEnumerable<object> Answer_CGGainstReq(CGGainstReq req)
		{
			GCGainstAck ack = (GCGainstAck)AckOf("protocol.CGGainstReq", req);
			ack.result = 1;
			yield return ack;
			lock (slaveData)
			{
				slaveData.slaveholder_roleid = 0;
				slaveData.slaveholder_name = string.Empty;
				slaveData.slaveholder_over_time = 0;
				slaveData.today_gainst_num++;
				yield return SlaveDataNtf();
			}
		}
	}
}
