// Stand-in for the game server's PvP: the sword arena (its ranks, challenges and rank rewards by swordrank.txt, its daily
// points and their exchange by swordexchange.txt), robbing fragments from the players who hold them, the counter-attack on
// an attacker and the revenge on an enemy, the slaves (capture, flogging, income by the slave formulas, release, revolt)
// and the two raffles, the weapon draw and the login raffle (their prizes in raffle.txt). Each fight is fought between the
// role's formation and the other player's.
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// the level that a slave works at (slave.get_income)
		public const uint PVP_LEVEL = 10;
		// the client's error codes (error.txt) of a refusal for gold or energy the role lacks
		public const uint ERR_GOLD_SHORT = 3;
		public const uint ERR_ENERGY_SHORT = 8;

		// the fight of the role against another player known here; null for any other id
		private PBFightProcedure PvpFight(uint roleId)
		{
			return others.ContainsKey(roleId) ? FightProcedure(RoleFormation(), OtherRoleFormation(roleId)) : null;
		}

		private static PBHero Player(uint roleId)
		{
			PBHero hero = new PBHero();
			hero.type = (uint)EHeroType.E_HEROTYPE_PLAYER;
			hero.id = roleId;
			return hero;
		}

		// ---- the sword arena (F12, F13)

		// the arena's ranks, best first (0 stands for the role); the role's best rank and its rank before its last
		// challenge; when the role's points are counted next; the times each exchange was made
		private readonly List<uint> arenaRanks = new List<uint> { 5, 4, 3, 2, 0 };
		private uint arenaBest = uint.MaxValue;
		private uint arenaLast;
		private uint arenaPointsTime;
		private readonly Dictionary<uint, uint> exchangeTimes = new Dictionary<uint, uint>();

		private uint ArenaRank()
		{
			uint rank = (uint)arenaRanks.IndexOf(0);
			arenaBest = Math.Min(arenaBest, rank);
			return rank;
		}

		// the row of swordrank.txt that a rank falls in: the first whose 排名 is at or past it; -1 past the last row
		private static int ArenaRow(uint rank)
		{
			return Tables.Rows("swordrank").FindIndex(r => Tables.U(r, "排名") >= rank);
		}

		// the row of the next reward above a rank (the last row when out of all rows); null at the top row
		private static Dictionary<string, string> NextArenaRow(uint rank)
		{
			List<Dictionary<string, string>> rows = Tables.Rows("swordrank");
			int row = ArenaRow(rank);
			return row > 0 ? rows[row - 1] : row < 0 ? rows[rows.Count - 1] : null;
		}

		// the other players by their ranks, the role's rank and its best, and the next reward
		private IEnumerable<object> Answer_CGGetSwordArenaChallengeListReq(CGGetSwordArenaChallengeListReq req)
		{
			GCGetSwordArenaChallengeListAck ack = (GCGetSwordArenaChallengeListAck)AckOf("protocol.CGGetSwordArenaChallengeListReq", req);
			for (int i = 0; i < arenaRanks.Count; i++)
			{
				if (arenaRanks[i] != 0)
				{
					PBSwordArenaChallengeListItem rival = new PBSwordArenaChallengeListItem();
					rival.rank = (uint)i;
					rival.hero = Player(arenaRanks[i]);
					ack.challenge_list.Add(rival);
				}
			}
			ack.my_rank = ArenaRank();
			ack.history_highest = arenaBest;
			ack.last_rank = arenaLast;
			Dictionary<string, string> next = NextArenaRow(ack.my_rank);
			ack.next_reward_rank = Tables.U(next, "排名");
			ack.next_reward_gold = Tables.U(next, "元宝");
			yield return ack;
		}

		// a ranked player challenged: the role beating one ranked above it takes that rank and the rival moves down to
		// the role's. A new best rank in a better row of swordrank.txt gives that row's gold, and its notice comes after
		// the fight (the client shows it when the fight is over).
		private IEnumerable<object> Answer_CGSwordArenaChallengeReq(CGSwordArenaChallengeReq req)
		{
			GCSwordArenaChallengeAck ack = (GCSwordArenaChallengeAck)AckOf("protocol.CGSwordArenaChallengeReq", req);
			int rival = req.hero == null || req.hero.id == 0 ? -1 : arenaRanks.IndexOf(req.hero.id);
			if (rival < 0)
			{
				yield return Failed(ack);
				yield break;
			}
			arenaLast = ArenaRank();
			uint best = arenaBest;
			ack.fight_procedure = PvpFight(req.hero.id);
			if (ack.fight_procedure.camp1_win && rival < arenaLast)
			{
				arenaRanks[(int)arenaLast] = req.hero.id;
				arenaRanks[rival] = 0;
			}
			uint now = ArenaRank();
			GCGetSwordArenaRankRewardInfoNtf reward = null;
			if (now < best)
			{
				reward = new GCGetSwordArenaRankRewardInfoNtf();
				reward.history_highest_rank = now;
				reward.now_rank = now;
				reward.get_next_reward_rank = Tables.U(NextArenaRow(now), "排名");
				int row = ArenaRow(now);
				if (row >= 0 && row != ArenaRow(best))
				{
					reward.gold = Tables.U(Tables.Rows("swordrank")[row], "元宝");
					yield return SetRoleInt(ERoleIntVars.ERIV_Gold, RoleInt(ERoleIntVars.ERIV_Gold) + reward.gold);
				}
			}
			yield return ack;
			if (reward != null)
			{
				yield return reward;
			}
		}

		// the arena points: those of the role's rank (swordrank.txt 积分) are counted once a day, when asked for after
		// their time; the ack names the next time
		private IEnumerable<object> Answer_CGGetSwordArenaIntegralReq(CGGetSwordArenaIntegralReq req)
		{
			GCGetSwordArenaIntegralAck ack = (GCGetSwordArenaIntegralAck)AckOf("protocol.CGGetSwordArenaIntegralReq", req);
			List<object> answers = new List<object>();
			uint now = ActivityClock();
			if (now >= arenaPointsTime)
			{
				int row = ArenaRow(ArenaRank());
				if (row >= 0)
				{
					GiveParam(EParamAwardType.EBA_JiFen, Tables.U(Tables.Rows("swordrank")[row], "积分"), new PBLootReward(), answers);
				}
				arenaPointsTime = now + 24 * 3600;
			}
			ack.refresh_time = arenaPointsTime;
			answers.Add(ack);
			return answers;
		}

		// the exchanges of swordexchange.txt with the times each was made
		private IEnumerable<object> Answer_CGSwordExchangeInfosReq(CGSwordExchangeInfosReq req)
		{
			GCSwordExchangeInfosAck ack = (GCSwordExchangeInfosAck)AckOf("protocol.CGSwordExchangeInfosReq", req);
			foreach (Dictionary<string, string> row in Tables.Rows("swordexchange"))
			{
				PBUIntPair pair = new PBUIntPair();
				uint times;
				exchangeTimes.TryGetValue(Tables.U(row, "ID"), out times);
				pair.first = Tables.U(row, "ID");
				pair.second = times;
				ack.exchange_ids.Add(pair);
			}
			yield return ack;
		}

		// an exchange: its consumption row (the points) paid, its loot row given
		private IEnumerable<object> Answer_CGSwordExchangeReq(CGSwordExchangeReq req)
		{
			GCSwordExchangeAck ack = (GCSwordExchangeAck)AckOf("protocol.CGSwordExchangeReq", req);
			Dictionary<string, string> row = Tables.Row("swordexchange", req.id);
			List<object> answers = new List<object>();
			if (row == null || !Pay(Tables.U(row, "消耗ID"), 1, answers))
			{
				return Refuse(ack);
			}
			ack.reward = Loot(Tables.U(row, "掉落ID"), answers);
			uint times;
			exchangeTimes.TryGetValue(req.id, out times);
			exchangeTimes[req.id] = times + 1;
			answers.Add(ack);
			return answers;
		}

		// ---- robbing (F14), the counter-attack (F16) and the revenge (F17)

		// the consumption row a rob pays (energy)
		public const uint ROB_COST = 2121;
		// the fragments the other players hold (of the skill 3002, whose fragment 3211 the role holds)
		private readonly Dictionary<uint, List<uint>> fragmentsHeld = new Dictionary<uint, List<uint>>
		{
			{ 2, new List<uint> { 3212 } }, { 4, new List<uint> { 3212, 3213 } }, { 5, new List<uint> { 3213 } },
		};
		// the players the role has fight reports of (4 robbed it, 5 fought it); each can be counter-attacked once
		private readonly List<uint> attackers = new List<uint> { 4, 5 };

		// the players who hold the fragment
		private IEnumerable<object> Answer_CGRobListReq(CGRobListReq req)
		{
			GCRobListAck ack = (GCRobListAck)AckOf("protocol.CGRobListReq", req);
			foreach (KeyValuePair<uint, List<uint>> held in fragmentsHeld)
			{
				if (held.Value.Contains(req.template_id))
				{
					ack.heros.Add(Player(held.Key));
				}
			}
			yield return ack;
		}

		// a holder of the fragment robbed, for the energy of ROB_COST: won, the fragment is the role's
		private IEnumerable<object> Answer_CGRobReq(CGRobReq req)
		{
			GCRobAck ack = (GCRobAck)AckOf("protocol.CGRobReq", req);
			List<object> answers = new List<object>();
			List<uint> held;
			if (req.hero == null || !fragmentsHeld.TryGetValue(req.hero.id, out held) || !held.Contains(req.template_id))
			{
				return Refuse(ack);
			}
			if (!Pay(ROB_COST, 1, answers))
			{
				ack.err_code = ERR_ENERGY_SHORT;
				return new object[] { ack };
			}
			ack.fight_procedure = PvpFight(req.hero.id);
			ack.rob = ack.fight_procedure.camp1_win;
			if (ack.rob)
			{
				held.Remove(req.template_id);
				Give(req.template_id, 1, ack.reward, answers);
			}
			answers.Add(ack);
			return answers;
		}

		private IEnumerable<object> Answer_CGRoleCounterAttackReq(CGRoleCounterAttackReq req)
		{
			GCRoleCounterAttackAck ack = (GCRoleCounterAttackAck)AckOf("protocol.CGRoleCounterAttackReq", req);
			if (req.hero == null || !attackers.Remove(req.hero.id))
			{
				yield return Failed(ack);
				yield break;
			}
			ack.procedure = PvpFight(req.hero.id);
			yield return ack;
		}

		// the revenge on one of the role's enemies
		private IEnumerable<object> Answer_CGRevengeReq(CGRevengeReq req)
		{
			GCRevengeAck ack = (GCRevengeAck)AckOf("protocol.CGRevengeReq", req);
			ack.fight_procedure = enemies.Exists(e => e.enemy == req.role_id) ? PvpFight(req.role_id) : null;
			if (ack.fight_procedure == null)
			{
				ack.err_code = ERR_FAILED;
			}
			yield return ack;
		}

		// ---- the slaves (F18, F19, F20)

		// the role's slaves (player 5, taken an hour ago) and its master (player 3). Server constants: how long a slave
		// serves (31009), how long a flogging lasts (31004), what it adds to the income (31008, percent), the decrease (31013).
		private readonly PBSlaveDataDB slaveData = NewSlaveData();

		private static PBSlaveDataDB NewSlaveData()
		{
			uint now = ActivityClock();
			PBSlaveDataDB d = new PBSlaveDataDB();
			d.slavers.Add(NewSlave(5, now - 3600));
			d.slaveholder_roleid = 3;
			d.slaveholder_name = otherNicks[3];
			d.slaveholder_over_time = now + ServerConstant(31009);
			return d;
		}

		private static PBMySlaver NewSlave(uint roleId, uint since)
		{
			PBMySlaver slaver = new PBMySlaver();
			slaver.role_id = roleId;
			slaver.nick = otherNicks[roleId];
			slaver.start_cal_income_time = since;
			slaver.end_time = since + ServerConstant(31009);
			return slaver;
		}

		// the income of a slave's whole minutes since it was last counted (formula slave.get_income) added to its
		// current income
		private static void CountIncome(PBMySlaver slaver)
		{
			uint now = ActivityClock();
			Dictionary<string, double> args = new Dictionary<string, double>();
			args["start_cal_income_time"] = slaver.start_cal_income_time;
			args["end_flog_time"] = slaver.end_flog_time;
			args["end_slaver_time"] = slaver.end_time;
			args["now_time"] = now;
			args["level"] = PVP_LEVEL;
			args["flog_cd"] = ServerConstant(31004);
			args["slaver_cd"] = ServerConstant(31009);
			args["slaver_dec"] = ServerConstant(31013);
			args["flog_inc_per"] = ServerConstant(31008);
			slaver.cur_income += (uint)Tables.Formula("slave.get_income", args)["value"];
			if (Math.Min(now, slaver.end_time) > slaver.start_cal_income_time)
			{
				slaver.start_cal_income_time += (Math.Min(now, slaver.end_time) - slaver.start_cal_income_time) / 60 * 60;
			}
		}

		private IEnumerable<object> Answer_CGSlaveDataReq(CGSlaveDataReq req)
		{
			yield return SlaveDataNtf();
		}

		private GCSlaveDataNtf SlaveDataNtf()
		{
			slaveData.slavers.ForEach(CountIncome);
			GCSlaveDataNtf ntf = new GCSlaveDataNtf();
			ntf.data = slaveData;
			return ntf;
		}

		// the players that can be taken: those known here that are neither the role's slaves nor its master
		private List<uint> FreePlayers()
		{
			List<uint> free = new List<uint>(otherNicks.Keys);
			free.RemoveAll(id => id == slaveData.slaveholder_roleid || slaveData.slavers.Exists(s => s.role_id == id));
			return free;
		}

		private IEnumerable<object> Answer_CGRefreshSlaverListReq(CGRefreshSlaverListReq req)
		{
			GCRefreshSlaverListAck ack = (GCRefreshSlaverListAck)AckOf("protocol.CGRefreshSlaverListReq", req);
			ack.role_id.AddRange(FreePlayers());
			yield return ack;
		}

		// a free player fought for: won (result 1), the player is the role's slave from now
		private IEnumerable<object> Answer_CGGetSlaverReq(CGGetSlaverReq req)
		{
			GCGetSlaverAck ack = (GCGetSlaverAck)AckOf("protocol.CGGetSlaverReq", req);
			if (!FreePlayers().Contains(req.role_id))
			{
				yield return Failed(ack);
				yield break;
			}
			if (PvpFight(req.role_id).camp1_win)
			{
				ack.result = 1;
				slaveData.slavers.Add(NewSlave(req.role_id, ActivityClock()));
				slaveData.today_get_slaver_num++;
			}
			yield return SlaveDataNtf();
			yield return ack;
		}

		// the slave of that index flogged: its income so far counted, then it works harder until the flogging is over;
		// a slave flogged already is refused with error 1 (which the client takes as "not now")
		private IEnumerable<object> Answer_CGFlogReq(CGFlogReq req)
		{
			GCFlogAck ack = (GCFlogAck)AckOf("protocol.CGFlogReq", req);
			if (req.index >= slaveData.slavers.Count || slaveData.slavers[(int)req.index].end_flog_time > ActivityClock())
			{
				yield return Failed(ack);
				yield break;
			}
			PBMySlaver slaver = slaveData.slavers[(int)req.index];
			CountIncome(slaver);
			slaver.end_flog_time = ActivityClock() + ServerConstant(31004);
			yield return SlaveDataNtf();
			yield return ack;
		}

		// the slaves' income collected as coin; refused when there is none
		private IEnumerable<object> Answer_CGCollectReq(CGCollectReq req)
		{
			GCCollectAck ack = (GCCollectAck)AckOf("protocol.CGCollectReq", req);
			List<object> answers = new List<object>();
			uint income = 0;
			foreach (PBMySlaver slaver in slaveData.slavers)
			{
				CountIncome(slaver);
				income += slaver.cur_income;
				slaver.cur_income = 0;
			}
			if (income == 0)
			{
				return Refuse(ack);
			}
			GiveParam(EParamAwardType.PARAM_AWARD_SILVER, income, ack.loot, answers);
			slaveData.today_get_slaver_money += income;
			answers.Add(SlaveDataNtf());
			answers.Add(ack);
			return answers;
		}

		private IEnumerable<object> Answer_CGReleaseSlaverReq(CGReleaseSlaverReq req)
		{
			GCReleaseSlaverAck ack = (GCReleaseSlaverAck)AckOf("protocol.CGReleaseSlaverReq", req);
			if (slaveData.slavers.RemoveAll(s => s.role_id == req.role_id) == 0)
			{
				yield return Failed(ack);
				yield break;
			}
			yield return SlaveDataNtf();
			yield return ack;
		}

		// the revolt: the master fought; won (result 1), the role is free of it
		private IEnumerable<object> Answer_CGGainstReq(CGGainstReq req)
		{
			GCGainstAck ack = (GCGainstAck)AckOf("protocol.CGGainstReq", req);
			if (slaveData.slaveholder_roleid == 0)
			{
				yield return Failed(ack);
				yield break;
			}
			slaveData.today_gainst_num++;
			if (PvpFight(slaveData.slaveholder_roleid).camp1_win)
			{
				ack.result = 1;
				slaveData.slaveholder_roleid = 0;
				slaveData.slaveholder_name = string.Empty;
				slaveData.slaveholder_over_time = 0;
			}
			yield return SlaveDataNtf();
			yield return ack;
		}

		// ---- the raffles (F21, F22): prizes of raffle.txt (类型 1 the weapon draw, 2 the login raffle)

		// the weapon draw's board (its prizes in the order dealt, the places uncovered and the prize found at each),
		// the free draws left today (server constant 21501), the wins; the login raffle's prizes over its places,
		// the places opened and what each gave
		private GCGambleRaffleAck gamble;
		private List<Dictionary<string, string>> gamblePrizes;
		private readonly List<PBGambleRaffleWinInfo> gambleWins = new List<PBGambleRaffleWinInfo>();
		private List<Dictionary<string, string>> loginPrizes;
		private readonly GCLoginRaffleInfoAck loginRaffle = new GCLoginRaffleInfoAck();

		// the system icon asked about: the weapon draw's (1) is shown, as its raffle is run here; any other is not run
		// here and stays hidden (type 0)
		private const uint SYS_ICON_GAMBLE = 1;

		private IEnumerable<object> Answer_CGSysIconShowReq(CGSysIconShowReq req)
		{
			GCSysIconShowAck ack = new GCSysIconShowAck();
			ack.id = req.id;
			ack.type = req.id == SYS_ICON_GAMBLE ? 1u : 0u;
			yield return ack;
		}

		// the prizes of a raffle in a new order
		private List<Dictionary<string, string>> DealPrizes(uint type)
		{
			List<Dictionary<string, string>> prizes = Tables.Rows("raffle").FindAll(r => Tables.U(r, "类型") == type);
			for (int i = prizes.Count - 1; i > 0; i--)
			{
				int j = dice.Next(i + 1);
				Dictionary<string, string> swap = prizes[i];
				prizes[i] = prizes[j];
				prizes[j] = swap;
			}
			return prizes;
		}

		private void DealGamble()
		{
			if (gamble == null)
			{
				gamble = new GCGambleRaffleAck();
				gamble.extract_free_times = ServerConstant(21501);
				List<uint[]> costs = Tables.Lists(Tables.Row("serverconstants", 21502), "值");
				gamble.cost_gold1 = costs[0][0];
				gamble.cost_gold2 = costs[1][0];
				gamble.cost_gold3 = costs[2][0];
			}
			gamblePrizes = DealPrizes(1);
			gamble.loots.Clear();
			gamble.loots.AddRange(gamblePrizes.ConvertAll(r => ItemLoot(Tables.U(r, "物品ID"), Tables.U(r, "数量"))));
			gamble.show_pos.Clear();
			gamble.index.Clear();
		}

		private IEnumerable<object> Answer_CGGambleRaffleReq(CGGambleRaffleReq req)
		{
			if (gamble == null)
			{
				DealGamble();
			}
			yield return gamble;
		}

		// a covered place drawn: free while free draws are left, else the gold of the board's first, second, or third
		// and later draw; a prize not found yet is found there and given
		private IEnumerable<object> Answer_CGGambleRaffleGoReq(CGGambleRaffleGoReq req)
		{
			GCGambleRaffleGoAck ack = (GCGambleRaffleGoAck)AckOf("protocol.CGGambleRaffleGoReq", req);
			List<object> answers = new List<object>();
			if (gamble == null || req.show_pos >= gamble.loots.Count || gamble.show_pos.Contains(req.show_pos))
			{
				return Refuse(ack);
			}
			uint cost = gamble.show_pos.Count == 0 ? gamble.cost_gold1 : gamble.show_pos.Count == 1 ? gamble.cost_gold2 : gamble.cost_gold3;
			if (gamble.extract_free_times > 0)
			{
				gamble.extract_free_times--;
			}
			else if (!PayParam(EConsumptionParams.ECP_GOLD, cost, answers))
			{
				ack.err_code = ERR_GOLD_SHORT;
				return new object[] { ack };
			}
			List<uint> left = new List<uint>();
			for (uint i = 0; i < gamble.loots.Count; i++)
			{
				if (!gamble.index.Contains(i))
				{
					left.Add(i);
				}
			}
			ack.index = left[dice.Next(left.Count)];
			gamble.show_pos.Add(req.show_pos);
			gamble.index.Add(ack.index);
			PBGambleRaffleWinInfo win = new PBGambleRaffleWinInfo();
			win.nick = account.RoleNick;
			win.loot = new PBLootReward();
			Give(Tables.U(gamblePrizes[(int)ack.index], "物品ID"), Tables.U(gamblePrizes[(int)ack.index], "数量"), win.loot, answers);
			win.times = (uint)gambleWins.Count + 1;
			gambleWins.Add(win);
			answers.Add(ack);
			return answers;
		}

		// new prizes on the board, all covered
		private IEnumerable<object> Answer_CGGambleRaffleRefreshReq(CGGambleRaffleRefreshReq req)
		{
			GCGambleRaffleRefreshAck ack = (GCGambleRaffleRefreshAck)AckOf("protocol.CGGambleRaffleRefreshReq", req);
			DealGamble();
			gamble.day_refresh_times++;
			ack.loots.AddRange(gamble.loots);
			yield return ack;
		}

		private IEnumerable<object> Answer_CGWorldGambleRaffleInfoReq(CGWorldGambleRaffleInfoReq req)
		{
			GCWorldGambleRaffleInfoAck ack = new GCWorldGambleRaffleInfoAck();
			ack.infos.AddRange(gambleWins);
			yield return ack;
		}

		private IEnumerable<object> Answer_CGLoginRaffleInfoReq(CGLoginRaffleInfoReq req)
		{
			yield return loginRaffle;
		}

		// a place of the login raffle opened, once: the prize dealt to it is given
		private IEnumerable<object> Answer_CGGetLoginRaffleLootReq(CGGetLoginRaffleLootReq req)
		{
			GCGetLoginRaffleLootAck ack = (GCGetLoginRaffleLootAck)AckOf("protocol.CGGetLoginRaffleLootReq", req);
			List<object> answers = new List<object>();
			if (loginPrizes == null)
			{
				loginPrizes = DealPrizes(2);
			}
			if (req.pos >= loginPrizes.Count || loginRaffle.pos.Contains(req.pos))
			{
				return Refuse(ack);
			}
			PBLootReward prize = new PBLootReward();
			Give(Tables.U(loginPrizes[(int)req.pos], "物品ID"), Tables.U(loginPrizes[(int)req.pos], "数量"), prize, answers);
			loginRaffle.pos.Add(req.pos);
			loginRaffle.reward.Add(prize);
			answers.Add(ack);
			return answers;
		}
	}
}
