// Stand-in for the game server's rank boards (the world boss damage ranking from the attacks made, the blood fight's three rank boards of the role and the other players) and the robbed skill fragments and their compose.
using System;
using System.Collections.Generic;
using System.Linq;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// the robbed fragments held, one of each: the three of the skill ITEM_SKILL (item type EIT_Skill, flag ITEM_SKILL),
		// and one of the skill 3002's (the other players hold the others: GameService.Pvp)
		public static readonly uint[] ROBBED_FRAGMENTS = { 3201, 3202, 3203, 3211 };

		private void FillRole_Screens(PBRole role)
		{
			role.rob_infos = new PBRobInfos();
			foreach (uint fragment in ROBBED_FRAGMENTS)
			{
				PBUIntPair robbed = new PBUIntPair();
				robbed.first = fragment;
				robbed.second = ActivityClock();
				role.rob_infos.infos.Add(robbed);
			}
		}

		// F15: the fragments of a skill (the items of the type asked whose flag is the skill), each as many as its
		// compose count, make the skill
		private IEnumerable<object> ComposeRobbedSkill(CGFragmentComposeReq req, GCFragmentComposeAck ack)
		{
			List<Dictionary<string, string>> fragments = Tables.Rows("item").FindAll(r => Tables.U(r, "物品类型") == req.type && Tables.U(r, "等同标志") == req.equality_id);
			if (fragments.Count == 0 || fragments.Exists(f => Held(Tables.U(f, "ID")) < Tables.U(f, "合成数量")))
			{
				return Refuse(ack);
			}
			List<object> answers = fragments.ConvertAll(fragment => DelItem(Tables.U(fragment, "ID"), Tables.U(fragment, "合成数量")));
			Give(req.equality_id, 1, ack.reward, answers);
			answers.Add(ack);
			return answers;
		}

		// the damage ranking of the sitting's boss: the roles by the hurt they dealt it, most first
		private IEnumerable<object> Answer_CGWorldBossAttakInfosReq(CGWorldBossAttakInfosReq req)
		{
			GCWorldBossAttakInfosAck ack = (GCWorldBossAttakInfosAck)AckOf("protocol.CGWorldBossAttakInfosReq", req);
			Dictionary<string, string> sitting = BossSitting();
			if (sitting == null)
			{
				yield return Failed(ack);
				yield break;
			}
			List<KeyValuePair<uint, uint>> ranking = new List<KeyValuePair<uint, uint>>(bossHurts);
			ranking.Sort((a, b) => b.Value.CompareTo(a.Value));
			foreach (KeyValuePair<uint, uint> hurt in ranking)
			{
				ack.hurt_info.Add(BossHurt(hurt.Key, hurt.Value));
			}
			uint mine;
			bossHurts.TryGetValue(account.RoleId, out mine);
			ack.my_hurt = mine;
			ack.boss_id = BossOf(sitting);
			ack.last_hurt_role = bossLastHurtRole;
			ack.last_hurt = bossLastHurt;
			yield return ack;
		}

		private static PBWorldBossRoleHurt BossHurt(uint roleId, uint hurt)
		{
			PBWorldBossRoleHurt h = new PBWorldBossRoleHurt();
			h.role_id = roleId;
			h.hurt = hurt;
			return h;
		}

		// a blood fight board (four cards or fewer, five, six): the records of the players whose level fields
		// that many cards (level.txt), the role's best floor and stars among the others', by floor, then stars
		private IEnumerable<object> Answer_CGGetBloodFightRankReq(CGGetBloodFightRankReq req)
		{
			GCGetBloodFightRankAck ack = (GCGetBloodFightRankAck)AckOf("protocol.CGGetBloodFightRankReq", req);
			if (req.type < (uint)EBloodFightRankType.BFRT_FourCards || req.type > (uint)EBloodFightRankType.BFRT_SixCards)
			{
				return Refuse(ack);
			}
			List<PBBloodFightRankItem> records = new List<PBBloodFightRankItem>();
			records.Add(BloodRecord(account.RoleId, account.RoleNick, Has(EConsumptionParams.ECP_HERO_LEVEL), Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_BEST_ID), Blood(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_BEST_STAR)));
			records[0].vip_level = Has(EConsumptionParams.ECP_VIP_LEVEL);
			foreach (KeyValuePair<uint, OtherPlayer> other in others)
			{
				// another player's record, from its level: a floor (bloodfight.txt) for each five levels, a star for each level
				uint floor = Math.Min(other.Value.level / 5, (uint)Tables.Rows("bloodfight").Count);
				records.Add(BloodRecord(other.Key, otherNicks[other.Key], other.Value.level, floor, other.Value.level));
			}
			ack.rank.AddRange(records.Where(r => Math.Max(Tables.U(Tables.Row("level", r.level), "最大上阵侠客数"), 4) - 3 == req.type)
				.OrderByDescending(r => r.final_spot).ThenByDescending(r => r.final_stars));
			return new object[] { ack };
		}

		// a player's row on a blood fight board
		private static PBBloodFightRankItem BloodRecord(uint roleId, string nick, uint level, uint floor, uint stars)
		{
			PBBloodFightRankItem item = new PBBloodFightRankItem();
			item.role_id = roleId;
			item.nick = nick;
			item.level = level;
			item.final_spot = floor;
			item.final_stars = stars;
			return item;
		}
	}
}
