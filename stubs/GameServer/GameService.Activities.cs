// Stand-in for the game server's activities: the feast's meals, the anecdote sign-in and online reward, the world boss, the blood fight run and its sweep, the wrest slots, the mysterious shops (the PvP is in GameService.Pvp).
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
		// the blood fight's buffs chosen in the run
		private readonly PBBloodFightBuffInfos bloodFightBuffs = new PBBloodFightBuffInfos();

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
			foreach (KeyValuePair<uint, uint> meal in lastMeals)
			{
				role.timing_reward_info.infos.Add(TimingInfo(meal.Key, meal.Value));
			}
			foreach (KeyValuePair<ERoleIntVars, uint> v in bloodFight)
			{
				role.properties.int_vars.Add(IntVar(v.Key, v.Value));
			}
			role.blood_fight_buff_infos = bloodFightBuffs;
		}

		// a number of the server's rules (serverconstants.txt)
		private static uint ServerConstant(uint id)
		{
			return Tables.U(Tables.Row("serverconstants", id), "值");
		}

		// a time of day, today, on the server's clock (which the client's clock follows)
		private static uint TodayAt(uint hour, uint minute)
		{
			DateTimeOffset now = DateTimeOffset.Now;
			return (uint)new DateTimeOffset(now.Date, now.Offset).AddMinutes(hour * 60 + minute).ToUnixTimeSeconds();
		}

		// the last time the role ate each kind of meal
		private readonly Dictionary<uint, uint> lastMeals = new Dictionary<uint, uint>();

		private static PBSingleTimingRewardInfo TimingInfo(uint type, uint stamp)
		{
			PBSingleTimingRewardInfo info = new PBSingleTimingRewardInfo();
			info.type = type;
			info.last_reward_timestamp = stamp;
			return info;
		}

		// the feast: a meal of that kind (timingvarsettings.txt: the timed var it restores, its time of
		// day, what it restores) is due when its latest time has come since the role last ate; the
		// timed var rises, the new meal time is noted, then the ack
		private IEnumerable<object> Answer_CGGetTimingRewardReq(CGGetTimingRewardReq req)
		{
			GCGetTimingRewardAck ack = (GCGetTimingRewardAck)AckOf("protocol.CGGetTimingRewardReq", req);
			uint now = ActivityClock();
			Dictionary<string, string> meal = null;
			uint mealAt = 0;
			foreach (Dictionary<string, string> row in Tables.Rows("timingvarsettings"))
			{
				uint at = TodayAt(Tables.U(row, "时"), Tables.U(row, "分"));
				at = at > now ? at - 24 * 3600 : at;
				if (Tables.U(row, "属性ID") == req.type && (meal == null || at > mealAt))
				{
					meal = row;
					mealAt = at;
				}
			}
			uint last;
			lastMeals.TryGetValue(req.type, out last);
			ERoleTimedRecoverVars restored = (ERoleTimedRecoverVars)req.type;
			if (meal == null || last >= mealAt || !roleTimed.ContainsKey(restored))
			{
				yield return Failed(ack);
				yield break;
			}
			lastMeals[req.type] = now;
			yield return SetRoleTimed(restored, roleTimed[restored] + Tables.U(meal, "回复值"));
			GCTimingRewardChangeNft ntf = new GCTimingRewardChangeNft();
			ntf.infos = new PBTimingRewardInfo();
			ntf.infos.infos.Add(TimingInfo(req.type, now));
			yield return ntf;
			yield return ack;
		}

		// the anecdote read: once a day. It counts one more day of reading, and reaching the days of its
		// consecrate.txt row gives that row's loot and moves on to the next row; the day's online rewards
		// start again from the first, after its cooldown
		private IEnumerable<object> Answer_CGSignInReq(CGSignInReq req)
		{
			GCSignInAck ack = (GCSignInAck)AckOf("protocol.CGSignInReq", req);
			uint now = ActivityClock();
			if (consecrate.last_consecrate_time >= TodayAt(0, 0))
			{
				yield return Failed(ack);
				yield break;
			}
			List<object> notices = new List<object>();
			consecrate.consecrate_days++;
			consecrate.last_consecrate_time = now;
			consecrate.sign_tmpl_index = 1;
			consecrate.last_sign_reward_time = now;
			Dictionary<string, string> row = Tables.Row("consecrate", consecrate.consecrate_tmpl_id);
			if (row != null && consecrate.consecrate_days >= Tables.U(row, "sign_in_sum_days"))
			{
				ack.loot_reward = Loot(Tables.U(row, "lootid"), notices);
				if (Tables.Row("consecrate", consecrate.consecrate_tmpl_id + 1) != null)
				{
					consecrate.consecrate_tmpl_id++;
				}
			}
			foreach (object notice in notices)
			{
				yield return notice;
			}
			ack.consecrate = consecrate;
			yield return ack;
		}

		// the online reward of the day's next signinreward.txt row, once the anecdote is read and the
		// row's cooldown since the last reward (or the reading) has passed: its coin
		private IEnumerable<object> Answer_CGOnlineRewardReq(CGOnlineRewardReq req)
		{
			GCOnlineRewardAck ack = (GCOnlineRewardAck)AckOf("protocol.CGOnlineRewardReq", req);
			uint now = ActivityClock();
			Dictionary<string, string> reward = Tables.Row("signinreward", consecrate.sign_tmpl_index);
			if (consecrate.last_consecrate_time < TodayAt(0, 0) || reward == null || consecrate.last_sign_reward_time + Tables.U(reward, "冷却") >= now)
			{
				yield return Failed(ack);
				yield break;
			}
			List<object> notices = new List<object>();
			ack.loot_reward = new PBLootReward();
			GiveParam(EParamAwardType.PARAM_AWARD_SILVER, Tables.U(reward, "铜钱"), ack.loot_reward, notices);
			consecrate.last_sign_reward_time = now;
			consecrate.sign_tmpl_index++;
			foreach (object notice in notices)
			{
				yield return notice;
			}
			ack.consecrate = consecrate;
			yield return ack;
		}

		// a monster of monster.txt as a formation: its fighters ([position, warrior item, level]), the
		// one at its leader position as the formation's hero; null when the row is missing
		private PBFightFormation MonsterRowFormation(uint monsterId)
		{
			Dictionary<string, string> row = Tables.Row("monster", monsterId);
			if (row == null)
			{
				return null;
			}
			PBFightFormation formation = new PBFightFormation();
			foreach (uint[] fighter in Tables.Lists(row, "侠客"))
			{
				formation.fighters.Add(Fighter(fighter[1], fighter[0], string.Empty, fighter[2]));
				if (fighter[0] == Tables.U(row, "主将位置"))
				{
					formation.hero = fighter[1];
				}
			}
			return formation;
		}

		// the hurt each fighter of a camp took in a fight, by its position
		private static Dictionary<uint, uint> Hurts(PBFightProcedure procedure, uint camp)
		{
			Dictionary<uint, uint> hurts = new Dictionary<uint, uint>();
			foreach (PBFightSequence sequence in procedure.sequences)
			{
				foreach (PBRound round in sequence.rounds)
				{
					foreach (PBAttackPrimitive attack in round.attacks)
					{
						foreach (PBDefender defender in attack.defenders)
						{
							if (defender.camp == camp)
							{
								uint hurt;
								hurts.TryGetValue(defender.pos, out hurt);
								hurts[defender.pos] = hurt + defender.hurt;
							}
						}
					}
				}
			}
			return hurts;
		}

		// the world boss of the sitting on now (a row of worldboss.txt, the day's start of it): the blood
		// left on each of its fighters, the hurt each role dealt it and the last hit; the role's next
		// attack, its extra attacks bought, its doll bought and set
		private uint bossSitting;
		private Dictionary<string, string> bossRow;
		private readonly Dictionary<uint, uint> bossBlood = new Dictionary<uint, uint>();
		private uint bossMaxBlood;
		private readonly Dictionary<uint, uint> bossHurts = new Dictionary<uint, uint>();
		private uint bossLastHurtRole;
		private uint bossLastHurt;
		private uint bossNextAttack;
		private uint bossAddAttacks;
		private bool bossDoll;
		private uint bossDollState;
		// the costs of a revive and of an extra attack (the server constants naming their consumption rows), the doll's
		public const uint BOSS_REVIVE_COST = 1706;
		public const uint BOSS_ADD_ATTACK_COST = 1707;
		public const uint BOSS_DOLL_COST = 1708;

		// the sitting on now, a new boss at full blood when it has just begun; null when none is
		private Dictionary<string, string> BossSitting()
		{
			uint now = ActivityClock();
			foreach (Dictionary<string, string> row in Tables.Rows("worldboss"))
			{
				uint start = TodayAt(Tables.U(row, "时"), Tables.U(row, "分"));
				start = start > now ? start - 24 * 3600 : start;
				if (now > start + Tables.U(row, "持续时长"))
				{
					continue;
				}
				if (start != bossSitting || bossRow != row)
				{
					bossSitting = start;
					bossRow = row;
					bossBlood.Clear();
					bossHurts.Clear();
					bossMaxBlood = bossLastHurtRole = bossLastHurt = bossNextAttack = bossAddAttacks = bossDollState = 0;
					bossDoll = false;
					foreach (PBFighter f in MonsterRowFormation(BossOf(row)).fighters)
					{
						bossBlood[f.pos] = f.max_hp;
						bossMaxBlood += f.max_hp;
					}
				}
				return row;
			}
			return null;
		}

		private static uint BossOf(Dictionary<string, string> sitting)
		{
			return Tables.Lists(sitting, "怪物ID")[0][0];
		}

		private uint BossBlood()
		{
			uint blood = 0;
			foreach (uint left in bossBlood.Values)
			{
				blood += left;
			}
			return blood;
		}

		private IEnumerable<object> Answer_CGWorldBossInfosReq(CGWorldBossInfosReq req)
		{
			GCWorldBossInfosAck ack = (GCWorldBossInfosAck)AckOf("protocol.CGWorldBossInfosReq", req);
			Dictionary<string, string> sitting = BossSitting();
			if (sitting == null)
			{
				yield return Failed(ack);
				yield break;
			}
			ack.boss_id = BossOf(sitting);
			ack.blood = BossBlood();
			ack.max_blood = bossMaxBlood;
			ack.count = (uint)bossHurts.Count;
			ack.last_hurt_role = bossLastHurtRole;
			ack.is_scapegoat_baby = bossDoll;
			ack.scapegoat_baby_state = bossDollState;
			yield return ack;
		}

		// an attack on the living boss by a role of its level: when its cooldown has not passed, one of
		// its extra attacks. The role's formation fights the boss's fighters with the blood they have
		// left; the hurt they took lowers the boss's blood and counts for the role, which gets the coin of
		// world_boss.get_coin for it (and the sitting's loot for taking part, on its first attack). The
		// attack that drains the boss is the last hit: its loot follows the ack.
		private IEnumerable<object> Answer_CGWorldBossAttackReq(CGWorldBossAttackReq req)
		{
			GCWorldBossAttackAck ack = (GCWorldBossAttackAck)AckOf("protocol.CGWorldBossAttackReq", req);
			Dictionary<string, string> sitting = BossSitting();
			uint now = ActivityClock();
			bool extra = now < bossNextAttack;
			if (sitting == null || BossBlood() == 0 || Has(EConsumptionParams.ECP_HERO_LEVEL) < Tables.U(sitting, "等级限制") || (extra && bossAddAttacks == 0))
			{
				yield return Failed(ack);
				yield break;
			}
			if (extra)
			{
				bossAddAttacks--;
			}
			PBFightFormation boss = MonsterRowFormation(BossOf(sitting));
			boss.fighters.RemoveAll(f => bossBlood[f.pos] == 0);
			foreach (PBFighter f in boss.fighters)
			{
				f.hp = bossBlood[f.pos];
			}
			ack.fight_procedure = FightProcedure(RoleFormation(), boss);
			foreach (KeyValuePair<uint, uint> hurt in Hurts(ack.fight_procedure, 2))
			{
				bossBlood[hurt.Key] -= hurt.Value;
				ack.this_hurt += hurt.Value;
			}
			List<object> notices = new List<object>();
			uint hurted;
			bool first = !bossHurts.TryGetValue(account.RoleId, out hurted);
			bossHurts[account.RoleId] = ack.hurted = hurted + ack.this_hurt;
			ack.boss_id = BossOf(sitting);
			ack.next_timestamp = bossNextAttack = now + Tables.U(sitting, "攻击冷却");
			ack.loot_reward = first ? Loot(Tables.U(sitting, "参与掉落"), notices) ?? new PBLootReward() : new PBLootReward();
			Dictionary<string, double> coin = Tables.Formula("world_boss.get_coin", new Dictionary<string, double> { { "blood", ack.this_hurt } });
			GiveParam(EParamAwardType.JINBI, (uint)coin["item_num"], ack.loot_reward, notices);
			foreach (object notice in notices)
			{
				yield return notice;
			}
			yield return ack;
			if (BossBlood() == 0)
			{
				bossLastHurtRole = account.RoleId;
				bossLastHurt = ack.this_hurt;
				CGWorldBossLastHurtNtf lastHit = new CGWorldBossLastHurtNtf();
				lastHit.boss_id = ack.boss_id;
				notices.Clear();
				lastHit.loot_reward = Loot(Tables.U(sitting, "最后一击掉落"), notices);
				foreach (object notice in notices)
				{
					yield return notice;
				}
				yield return lastHit;
			}
		}

		private IEnumerable<object> Answer_CGGetWorldBossRoleInfoReq(CGGetWorldBossRoleInfoReq req)
		{
			GCGetWorldBossRoleInfoAck ack = (GCGetWorldBossRoleInfoAck)AckOf("protocol.CGGetWorldBossRoleInfoReq", req);
			if (BossSitting() == null)
			{
				yield return Failed(ack);
				yield break;
			}
			uint hurt;
			bossHurts.TryGetValue(account.RoleId, out hurt);
			ack.role_hurt = hurt;
			ack.next_attack_time = bossNextAttack;
			ack.add_attack_num = bossAddAttacks;
			yield return ack;
		}

		// a revive ends the role's cooldown at once, for its price; only while it waits on a living boss
		private IEnumerable<object> Answer_CGWorldBossReviveReq(CGWorldBossReviveReq req)
		{
			object ack = AckOf("protocol.CGWorldBossReviveReq", req);
			List<object> notices = new List<object>();
			if (BossSitting() == null || BossBlood() == 0 || ActivityClock() >= bossNextAttack || !Pay(ServerConstant(BOSS_REVIVE_COST), 1, notices))
			{
				yield return Failed(ack);
				yield break;
			}
			bossNextAttack = ActivityClock();
			foreach (object notice in notices)
			{
				yield return notice;
			}
			yield return ack;
		}

		// an extra attack bought, to be made without waiting for the cooldown
		private IEnumerable<object> Answer_CGWorldBossAddAttackReq(CGWorldBossAddAttackReq req)
		{
			object ack = AckOf("protocol.CGWorldBossAddAttackReq", req);
			List<object> notices = new List<object>();
			if (BossSitting() == null || BossBlood() == 0 || !Pay(ServerConstant(BOSS_ADD_ATTACK_COST), 1, notices))
			{
				yield return Failed(ack);
				yield break;
			}
			bossAddAttacks++;
			foreach (object notice in notices)
			{
				yield return notice;
			}
			yield return ack;
		}

		// the roles that fought the boss of the sitting
		private IEnumerable<object> Answer_CGWorldBossAttackRolesReq(CGWorldBossAttackRolesReq req)
		{
			GCWorldBossAttackRolesAck ack = (GCWorldBossAttackRolesAck)AckOf("protocol.CGWorldBossAttackRolesReq", req);
			Dictionary<string, string> sitting = BossSitting();
			foreach (uint roleId in bossHurts.Keys)
			{
				if (sitting == null || req.id != BossOf(sitting))
				{
					break;
				}
				WorldBossAttackRoleUnit unit = new WorldBossAttackRoleUnit();
				unit.id = roleId;
				unit.info = new PBRoleAppearInfo();
				unit.info.role_id = roleId;
				Account.Role own = account.Roles.Find(r => r.Id == roleId);
				unit.info.nick = own != null ? own.Nick : otherNicks[roleId];
				ack.infos.Add(unit);
			}
			yield return ack;
		}

		// the substitute doll, from the VIP level that vipcontrol.txt opens it at, for its price: once a
		// sitting
		private IEnumerable<object> Answer_CGUseScapegoatBabyReq(CGUseScapegoatBabyReq req)
		{
			object ack = AckOf("protocol.CGUseScapegoatBabyReq", req);
			uint vipLevel = Tables.U(Tables.Row("vipcontrol", (uint)EVIPControlType.SCAPEGOAT_USE), "VIPLevel");
			List<object> notices = new List<object>();
			if (BossSitting() == null || bossDoll || Has(EConsumptionParams.ECP_VIP_LEVEL) < vipLevel || !Pay(ServerConstant(BOSS_DOLL_COST), 1, notices))
			{
				yield return Failed(ack);
				yield break;
			}
			bossDoll = true;
			bossDollState = 1;
			foreach (object notice in notices)
			{
				yield return notice;
			}
			yield return ack;
		}

		private IEnumerable<object> Answer_CGUnuseScapegoatBabyReq(CGUnuseScapegoatBabyReq req)
		{
			object ack = AckOf("protocol.CGUnuseScapegoatBabyReq", req);
			if (BossSitting() == null || !bossDoll)
			{
				SetErrCode(ack, ERR_FAILED);
			}
			else
			{
				bossDoll = false;
				bossDollState = 0;
			}
			yield return ack;
		}

		// the doll bought is set on or off
		private IEnumerable<object> Answer_CGScapegoatBabyStateChgReq(CGScapegoatBabyStateChgReq req)
		{
			GCScapegoatBabyStateChgAck ack = (GCScapegoatBabyStateChgAck)AckOf("protocol.CGScapegoatBabyStateChgReq", req);
			if (BossSitting() == null || !bossDoll)
			{
				ack.err_code = ERR_FAILED;
			}
			else
			{
				bossDollState = req.state;
			}
			yield return ack;
		}

		// the blood fight run, in the role's int vars: the floor it is at (bloodfight.txt; 0 before its
		// opening buff is chosen), the enemies and star factors of a fight floor's three roads, the
		// buffs and star prices of a buff floor's three cards, the stars, and the records. The role
		// fought a run before, its first floor cleared, so the sweep has a floor to run.
		private readonly Dictionary<ERoleIntVars, uint> bloodFight = NewBloodFight();
		private static readonly ERoleIntVars[] bloodEnemies = { ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_0, ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_1, ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_2 };
		private static readonly ERoleIntVars[] bloodRates = { ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_RATE_0, ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_RATE_1, ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_RATE_2 };
		private static readonly ERoleIntVars[] bloodCards = { ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_DESCID_0, ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_DESCID_1, ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_DESCID_2 };
		private static readonly ERoleIntVars[] bloodCosts = { ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_COST_0, ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_COST_1, ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_COST_2 };
		// the monsters (monster.txt) met on the three roads of a fight floor, whose stars count once,
		// twice and three times
		private static readonly uint[] BLOOD_ROAD_MONSTERS = { 3, 1, 2 };
		// the server constants of the opening buffs offered: each a kind, the next its value
		private static readonly uint[] BLOOD_OPENING_BUFFS = { 2501, 2503, 2505 };
		// the stars a buff card costs more than the card before it
		public const uint BLOOD_CARD_STARS = 3;

		private static Dictionary<ERoleIntVars, uint> NewBloodFight()
		{
			Dictionary<ERoleIntVars, uint> run = new Dictionary<ERoleIntVars, uint>
			{
				{ ERoleIntVars.ROLEINTVARS_BLOODFIGHT_BEST_ID, 1 },
				{ ERoleIntVars.ROLEINTVARS_BLOODFIGHT_BEST_STAR, 3 },
				{ ERoleIntVars.ROLEINTVARS_BLOODFIGHT_LEFTSTAR, 1 },
			};
			OfferBloodRun(run);
			return run;
		}

		// a new run offered: no floor yet, the opening buffs as its cards, free
		private static void OfferBloodRun(Dictionary<ERoleIntVars, uint> run)
		{
			run[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID] = run[ERoleIntVars.ROLE_INTVAR_BLOODFIGHT_BASEID] = 0;
			run[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CREATETIME] = 0;
			run[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CREATEAWARD] = 1;
			run[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR] = run[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_REWARD_STAR] = 0;
			for (int i = 0; i < 3; i++)
			{
				run[bloodEnemies[i]] = run[bloodRates[i]] = run[bloodCosts[i]] = 0;
				run[bloodCards[i]] = ServerConstant(BLOOD_OPENING_BUFFS[i]);
			}
		}

		private uint Blood(ERoleIntVars v)
		{
			uint val;
			bloodFight.TryGetValue(v, out val);
			return val;
		}

		private Dictionary<string, string> BloodFloor()
		{
			return Tables.Row("bloodfight", Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID));
		}

		// the run's vars, in one notice
		private GCSyncPropNtf BloodFightNtf()
		{
			GCSyncPropNtf ntf = new GCSyncPropNtf();
			ntf.props = new PBRolePropertiesTransfer();
			foreach (KeyValuePair<ERoleIntVars, uint> v in bloodFight)
			{
				ntf.props.int_vars.Add(IntVar(v.Key, v.Value));
			}
			return ntf;
		}

		private GCBloodFightBuffInfosChangeNtf BloodBuffsNtf()
		{
			GCBloodFightBuffInfosChangeNtf ntf = new GCBloodFightBuffInfosChangeNtf();
			ntf.infos = bloodFightBuffs;
			return ntf;
		}

		// the run moves to the floor after its own: a fight floor offers its roads, a buff floor the
		// buffs of fightbuff.txt at rising star prices; past the last floor the run is over
		private void NextBloodFloor(List<object> notices, List<object> after)
		{
			uint id = Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID) + 1;
			Dictionary<string, string> floor = Tables.Row("bloodfight", id);
			if (floor == null)
			{
				EndBloodRun(false, notices, after);
				return;
			}
			bloodFight[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID] = bloodFight[ERoleIntVars.ROLE_INTVAR_BLOODFIGHT_BASEID] = id;
			List<Dictionary<string, string>> buffs = Tables.Rows("fightbuff");
			for (int i = 0; i < 3; i++)
			{
				bool fight = Tables.U(floor, "类型") == 1;
				bool buff = Tables.U(floor, "类型") == 2 && i < buffs.Count;
				bloodFight[bloodEnemies[i]] = fight ? BLOOD_ROAD_MONSTERS[i] : 0;
				bloodFight[bloodRates[i]] = fight ? (uint)i + 1 : 0;
				bloodFight[bloodCards[i]] = buff ? Tables.U(buffs[i], "ID") : 0;
				bloodFight[bloodCosts[i]] = buff ? BLOOD_CARD_STARS * (uint)i : 0;
			}
		}

		// the run over (lost, or past its last floor): it counts among the day's runs, the sweep may
		// run to the floor it cleared, its buffs go and a new run is offered; the blood fight's screens
		// close once its fight is seen
		private void EndBloodRun(bool lost, List<object> notices, List<object> after)
		{
			uint cleared = Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID) - (lost ? 1u : 0u);
			bloodFight[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_LEFTSTAR] = Math.Max(cleared, Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_LEFTSTAR));
			bloodFight[ERoleIntVars.RoleIntVars_BloodFight_DestroyMeltons] = Blood(ERoleIntVars.RoleIntVars_BloodFight_DestroyMeltons) + 1;
			bloodFight[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_FAILCNT] = Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_FAILCNT) + (lost ? 1u : 0u);
			OfferBloodRun(bloodFight);
			bloodFightBuffs.init_buff_prop_id = bloodFightBuffs.init_buff_value = 0;
			bloodFightBuffs.buffs.Clear();
			notices.Add(BloodBuffsNtf());
			after.Add(new GCBloodFightForceQuitNtf());
		}

		// the run's buffs of a kind (the opening buff, and the rates in ten-thousandths of the column of
		// fightbuff.txt for the buffs chosen)
		private uint BloodBuff(EFightBuffParams kind, string column)
		{
			uint rate = bloodFightBuffs.init_buff_prop_id == (uint)kind ? bloodFightBuffs.init_buff_value : 0;
			foreach (uint buff in bloodFightBuffs.buffs)
			{
				rate += Tables.U(Tables.Row("fightbuff", buff), column);
			}
			return rate;
		}

		// a fight on a road of the floor: the role's formation, its blood and outer attack raised by the
		// run's buffs, against the road's monster. Won: stars (three, one less for each of the role's
		// fighters fallen, at least one) times the road's factor, the record, and the next floor; lost:
		// the run is over.
		private PBFightProcedure FightBloodRoad(int road, List<object> notices, List<object> after, out uint stars)
		{
			PBFightFormation camp1 = RoleFormation();
			uint hpRate = BloodBuff(EFightBuffParams.FBP_MAXHP, "气血率");
			uint attackRate = BloodBuff(EFightBuffParams.FBP_OUTER_ATTACK, "外功率");
			foreach (PBFighter f in camp1.fighters)
			{
				f.hp = f.max_hp = f.max_hp * (10000 + hpRate) / 10000;
				fighterAttack[f] = fighterAttack[f] * (10000 + attackRate) / 10000;
			}
			PBFightProcedure fight = FightProcedure(camp1, MonsterRowFormation(Blood(bloodEnemies[road])));
			Dictionary<uint, uint> hurts = Hurts(fight, 1);
			stars = 3;
			foreach (PBFighter f in camp1.fighters)
			{
				uint hurt;
				stars -= stars > 1 && hurts.TryGetValue(f.pos, out hurt) && hurt >= f.max_hp ? 1u : 0u;
			}
			if (!fight.camp1_win)
			{
				stars = 0;
				EndBloodRun(true, notices, after);
				return fight;
			}
			uint won = stars * Blood(bloodRates[road]);
			foreach (ERoleIntVars v in new[] { ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR, ERoleIntVars.ROLEINTVARS_BLOODFIGHT_REWARD_STAR, ERoleIntVars.ROLEINTVARS_BLOODFIGHT_ALL_STAR })
			{
				bloodFight[v] = Blood(v) + won;
			}
			bloodFight[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_BEST_ID] = Math.Max(Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_BEST_ID), Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID));
			bloodFight[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_BEST_STAR] = Math.Max(Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_BEST_STAR), Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_REWARD_STAR));
			NextBloodFloor(notices, after);
			return fight;
		}

		// a treasure floor opened: the loot its row names, then the next floor
		private PBLootReward OpenBloodTreasure(List<object> notices, List<object> after)
		{
			PBLootReward loot = Loot(Tables.U(BloodFloor(), "子表ID"), notices);
			NextBloodFloor(notices, after);
			return loot;
		}

		// the answer's notices, the run's vars, the ack, and what follows the ack
		private IEnumerable<object> BloodAnswer(List<object> notices, object ack, List<object> after)
		{
			notices.Add(BloodFightNtf());
			notices.Add(ack);
			notices.AddRange(after);
			return notices;
		}

		private IEnumerable<object> Answer_CGBloodFightInfoRefreshReq(CGBloodFightInfoRefreshReq req)
		{
			yield return BloodFightNtf();
			yield return AckOf("protocol.CGBloodFightInfoRefreshReq", req);
		}

		// a road (1-3, as the panel numbers them) of the fight floor the run is at
		private IEnumerable<object> Answer_CGBloodFightChooseMonsterReq(CGBloodFightChooseMonsterReq req)
		{
			GCBloodFightChooseMonsterAck ack = (GCBloodFightChooseMonsterAck)AckOf("protocol.CGBloodFightChooseMonsterReq", req);
			if (Tables.U(BloodFloor(), "类型") != 1 || req.index < 1 || req.index > 3)
			{
				return Refuse(ack);
			}
			List<object> notices = new List<object>();
			List<object> after = new List<object>();
			uint stars;
			ack.factor = Blood(bloodRates[req.index - 1]);
			ack.fight_procedure = FightBloodRoad((int)req.index - 1, notices, after, out stars);
			ack.stars = stars;
			return BloodAnswer(notices, ack, after);
		}

		// a card (1-3, as the panel numbers them): before the first floor, the opening buff of that card
		// begins the run; on a buff floor, the card's buff for its stars
		private IEnumerable<object> Answer_CGBloodFightChooseBuffReq(CGBloodFightChooseBuffReq req)
		{
			GCBloodFightChooseBuffAck ack = (GCBloodFightChooseBuffAck)AckOf("protocol.CGBloodFightChooseBuffReq", req);
			int card = (int)req.index - 1;
			bool opening = Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID) == 0 && Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CREATEAWARD) != 0;
			if (card < 0 || card > 2 || (!opening && (Tables.U(BloodFloor(), "类型") != 2 || Blood(bloodCards[card]) == 0
				|| Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR) < Blood(bloodCosts[card]))))
			{
				return Refuse(ack);
			}
			List<object> notices = new List<object>();
			List<object> after = new List<object>();
			if (opening)
			{
				bloodFightBuffs.init_buff_prop_id = ServerConstant(BLOOD_OPENING_BUFFS[card]);
				bloodFightBuffs.init_buff_value = ServerConstant(BLOOD_OPENING_BUFFS[card] + 1);
				bloodFight[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CREATEAWARD] = 0;
				bloodFight[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CREATETIME] = ActivityClock();
				bloodFight[ERoleIntVars.RoleIntVars_BloodFightPlus] = Blood(ERoleIntVars.RoleIntVars_BloodFightPlus) + 1;
			}
			else
			{
				ack.chosen_buff = Blood(bloodCards[card]);
				ack.consume_stars = Blood(bloodCosts[card]);
				bloodFight[ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR] -= ack.consume_stars;
				bloodFightBuffs.buffs.Add(ack.chosen_buff);
			}
			NextBloodFloor(notices, after);
			notices.Add(BloodBuffsNtf());
			return BloodAnswer(notices, ack, after);
		}

		private IEnumerable<object> Answer_CGBloodFightChooseTreasureReq(CGBloodFightChooseTreasureReq req)
		{
			GCBloodFightChooseTreasureAck ack = (GCBloodFightChooseTreasureAck)AckOf("protocol.CGBloodFightChooseTreasureReq", req);
			if (Tables.U(BloodFloor(), "类型") != 3)
			{
				return Refuse(ack);
			}
			List<object> notices = new List<object>();
			List<object> after = new List<object>();
			ack.rewards = OpenBloodTreasure(notices, after);
			return BloodAnswer(notices, ack, after);
		}

		// one floor of the sweep (the client repeats it up to the floor cleared before): a fight floor on
		// its first road, a treasure floor opened (a buff floor is the role's to choose)
		private IEnumerable<object> Answer_CGBloodFightMopUpReq(CGBloodFightMopUpReq req)
		{
			GCBloodFightMopUpAck ack = (GCBloodFightMopUpAck)AckOf("protocol.CGBloodFightMopUpReq", req);
			uint type = Tables.U(BloodFloor(), "类型");
			uint now = Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID);
			if (now == 0 || now > Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_LEFTSTAR) || (type != 1 && type != 3))
			{
				ack.error_code = ERR_FAILED;
				return new object[] { ack };
			}
			List<object> notices = new List<object>();
			List<object> after = new List<object>();
			ack.win = true;
			if (type == 3)
			{
				ack.rewards = OpenBloodTreasure(notices, after);
			}
			else
			{
				uint stars;
				ack.factor = Blood(bloodRates[0]);
				ack.win = FightBloodRoad(0, notices, after, out stars).camp1_win;
				ack.stars = stars;
			}
			return BloodAnswer(notices, ack, after);
		}

		// who sits on each wrest slot (wrestslot.txt): player 5 on the slot after the safe one of the
		// first band, the role where it sat down and since when; what the role earned on them today,
		// and its robberies today
		private readonly Dictionary<uint, uint> slotHolders = new Dictionary<uint, uint> { { 2, 5 } };
		private uint seatedSince;
		private readonly PBLootReward wrestEarned = new PBLootReward();
		private uint wrestRobs;
		// the server constant of the robberies a day
		public const uint WREST_ROBS = 2533;

		// the role's slot; 0 when it sits on none
		private uint RoleSlot()
		{
			foreach (KeyValuePair<uint, uint> holder in slotHolders)
			{
				if (holder.Value == account.RoleId)
				{
					return holder.Key;
				}
			}
			return 0;
		}

		private IEnumerable<object> Answer_CGWrestSlotReq(CGWrestSlotReq req)
		{
			GCWrestSlotAck ack = (GCWrestSlotAck)AckOf("protocol.CGWrestSlotReq", req);
			foreach (KeyValuePair<uint, uint> holder in slotHolders)
			{
				PBWrestSlotUnitInfo unit = new PBWrestSlotUnitInfo();
				unit.id = holder.Key;
				unit.role_id = holder.Value;
				ack.info.Add(unit);
			}
			ack.loot_reward = wrestEarned;
			yield return ack;
		}

		// a slot of the contest's type in the band of the role's level, but not the band's first (the
		// safe one, where all sit who sit nowhere), while the role sits on none: an empty one is taken,
		// an occupied one robbed (one of the day's robberies) by beating its holder, another player
		private IEnumerable<object> Answer_CGGotoWrestSlotReq(CGGotoWrestSlotReq req)
		{
			GCGotoWrestSlotAck ack = (GCGotoWrestSlotAck)AckOf("protocol.CGGotoWrestSlotReq", req);
			Dictionary<string, string> slot = Tables.Row("wrestslot", req.id);
			uint level = Has(EConsumptionParams.ECP_HERO_LEVEL);
			uint holder;
			slotHolders.TryGetValue(req.id, out holder);
			if (slot == null || Tables.U(slot, "类型") != req.type || level < Tables.U(slot, "最小等级") || level > Tables.U(slot, "最大等级")
				|| SafeSlot(slot) == req.id || RoleSlot() != 0 || (holder != 0 && wrestRobs >= ServerConstant(WREST_ROBS)))
			{
				yield return Failed(ack);
				yield break;
			}
			if (holder != 0)
			{
				wrestRobs++;
				yield return WrestRobsNtf();
				ack.fight_procedure = PvpFight(holder);
				if (!ack.fight_procedure.camp1_win)
				{
					yield return ack;
					yield break;
				}
			}
			slotHolders[req.id] = account.RoleId;
			seatedSince = ActivityClock();
			GCWrestSlotRewardNtf seated = new GCWrestSlotRewardNtf();
			seated.id = req.id;
			seated.role_id = account.RoleId;
			seated.active_time = seatedSince;
			seated.loot_reward = wrestEarned;
			yield return seated;
			yield return ack;
		}

		// the role leaves its slot, earning a roll of the slot's loot for each minute begun on it; the slots
		// and the total go before the ack
		private IEnumerable<object> Answer_CGLeaveWrestSlotReq(CGLeaveWrestSlotReq req)
		{
			object ack = AckOf("protocol.CGLeaveWrestSlotReq", req);
			if (req.id == 0 || RoleSlot() != req.id)
			{
				yield return Failed(ack);
				yield break;
			}
			List<object> notices = new List<object>();
			for (uint minutes = (ActivityClock() - seatedSince) / 60 + 1; minutes > 0; minutes--)
			{
				PBLootReward earned = Loot(Tables.U(Tables.Row("wrestslot", req.id), "收益值"), notices);
				foreach (PBParamLootAward award in earned == null ? new List<PBParamLootAward>() : earned.param_awards)
				{
					PBParamLootAward sum = wrestEarned.param_awards.Find(a => a.param_award_type == award.param_award_type);
					if (sum == null)
					{
						wrestEarned.param_awards.Add(sum = new PBParamLootAward { param_award_type = award.param_award_type });
					}
					sum.value += award.value;
				}
			}
			slotHolders.Remove(req.id);
			// the slots with the new total earned: the panel shows the total from the slot list only
			notices.AddRange(Answer_CGWrestSlotReq(new CGWrestSlotReq { type = req.type }));
			foreach (object notice in notices)
			{
				yield return notice;
			}
			yield return ack;
		}

		// the first slot of the band a slot is in (table order)
		private static uint SafeSlot(Dictionary<string, string> slot)
		{
			foreach (Dictionary<string, string> row in Tables.Rows("wrestslot"))
			{
				if (Tables.U(row, "类型") == Tables.U(slot, "类型") && Tables.U(row, "最小等级") == Tables.U(slot, "最小等级"))
				{
					return Tables.U(row, "ID");
				}
			}
			return 0;
		}

		private GCSyncPropNtf WrestRobsNtf()
		{
			GCSyncPropNtf ntf = new GCSyncPropNtf();
			ntf.props = new PBRolePropertiesTransfer();
			PBDailyRoleVar robs = new PBDailyRoleVar();
			robs.id = (uint)ERoleDailyVars.DAILY_INT_DONE_WREST_COUNT;
			robs.val = wrestRobs;
			robs.last_reset_timestamp = ActivityClock();
			ntf.props.daily_vars.Add(robs);
			return ntf;
		}

		// the mysterious shops by type: their goods (the rows of store.txt of that type) and what was
		// bought of them, open for a while (a server constant) from when the role first asks, restocked
		// after a period (another)
		private readonly Dictionary<uint, PBNpcShopInfoDB> npcShops = new Dictionary<uint, PBNpcShopInfoDB>();
		public const uint NPC_SHOP_OPEN = 32001;
		public const uint NPC_SHOP_RESTOCK = 32002;

		// the shop of a type, restocked when due; null when it has no goods or has closed
		private PBNpcShopInfoDB NpcShop(uint type)
		{
			uint now = ActivityClock();
			PBNpcShopInfoDB shop;
			if (!npcShops.TryGetValue(type, out shop))
			{
				shop = new PBNpcShopInfoDB();
				foreach (Dictionary<string, string> row in Tables.Rows("store"))
				{
					if (type != 0 && Tables.U(row, "商店类型") == type)
					{
						PBNpcShopUnitDB unit = new PBNpcShopUnitDB();
						unit.loot = ItemLoot(Tables.U(row, "物品ID"), Tables.U(row, "数量"));
						unit.consume_param = Tables.U(row, "花费参数");
						unit.consume_value = Tables.U(row, "价格");
						unit.discount = Tables.U(row, "折扣");
						shop.shop_item.Add(unit);
					}
				}
				shop.end_time = now + ServerConstant(NPC_SHOP_OPEN);
				npcShops[type] = shop;
			}
			if (shop.shop_item.Count == 0 || shop.end_time <= now)
			{
				return null;
			}
			if (shop.refresh_end_time <= now)
			{
				RestockNpcShop(shop);
			}
			return shop;
		}

		private static void RestockNpcShop(PBNpcShopInfoDB shop)
		{
			foreach (PBNpcShopUnitDB unit in shop.shop_item)
			{
				unit.buy_flag = 0;
			}
			shop.refresh_end_time = ActivityClock() + ServerConstant(NPC_SHOP_RESTOCK);
		}

		private IEnumerable<object> Answer_CGNpcShopInfoReq(CGNpcShopInfoReq req)
		{
			GCNpcShopInfoAck ack = (GCNpcShopInfoAck)AckOf("protocol.CGNpcShopInfoReq", req);
			ack.info = NpcShop(req.type) ?? ack.info;
			yield return ack;
		}

		// an open shop restocked at once, for the items of npc_shop.get_refresh_consume, or its gold
		// when the role lacks them
		private IEnumerable<object> Answer_CGRefreshNpcShopReq(CGRefreshNpcShopReq req)
		{
			GCRefreshNpcShopAck ack = (GCRefreshNpcShopAck)AckOf("protocol.CGRefreshNpcShopReq", req);
			PBNpcShopInfoDB shop = NpcShop(req.type);
			Dictionary<string, double> price = Tables.Formula("npc_shop.get_refresh_consume", new Dictionary<string, double> { { "type", req.type } });
			List<object> notices = new List<object>();
			MakeItems();
			object itemsTaken = shop == null ? null : DelItem((uint)price["item_id"], (uint)price["item_num"]);
			if (shop == null || (itemsTaken == null && !PayParam((EConsumptionParams)price["param_id"], (uint)price["param_num"], notices)))
			{
				yield return Failed(ack);
				yield break;
			}
			if (itemsTaken != null)
			{
				notices.Add(itemsTaken);
			}
			RestockNpcShop(shop);
			foreach (object notice in notices)
			{
				yield return notice;
			}
			ack.info = shop;
			yield return ack;
		}

		// goods of an open shop not bought since its restock, at their price (the price of discounted
		// goods by npc_shop.get_discount at the role's VIP level), into the role's bags
		private IEnumerable<object> Answer_CGBuyNpcShopReq(CGBuyNpcShopReq req)
		{
			GCBuyNpcShopAck ack = (GCBuyNpcShopAck)AckOf("protocol.CGBuyNpcShopReq", req);
			PBNpcShopInfoDB shop = NpcShop(req.type);
			PBNpcShopUnitDB unit = shop != null && req.index < shop.shop_item.Count ? shop.shop_item[(int)req.index] : null;
			List<object> notices = new List<object>();
			uint price = 0;
			if (unit != null)
			{
				Dictionary<string, double> discount = Tables.Formula("npc_shop.get_discount", new Dictionary<string, double> { { "vip_level", Has(EConsumptionParams.ECP_VIP_LEVEL) }, { "type", req.type } });
				price = unit.discount == 1 ? (uint)(unit.consume_value * discount["value"] / 10000) : unit.consume_value;
			}
			if (unit == null || unit.buy_flag != 0 || req.num == 0 || !PayParam((EConsumptionParams)unit.consume_param, price * req.num, notices))
			{
				yield return Failed(ack);
				yield break;
			}
			unit.buy_flag = 1;
			PBTemplateItemLootAward goods = unit.loot.template_awards[0];
			Give(goods.template_id, goods.num * req.num, ack.loot, notices);
			foreach (object notice in notices)
			{
				yield return notice;
			}
			yield return ack;
		}
	}
}
