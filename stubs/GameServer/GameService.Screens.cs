// Stand-in for the game server's rank boards (the world boss damage ranking from the attacks made, the blood fight's three rank boards) and the robbed skill fragments and their compose.
using System.Collections.Generic;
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

		// each blood fight board holds one player, named after the board's type
		private IEnumerable<object> Answer_CGGetBloodFightRankReq(CGGetBloodFightRankReq req)
		{
			GCGetBloodFightRankAck ack = (GCGetBloodFightRankAck)AckOf("protocol.CGGetBloodFightRankReq", req);
			PBBloodFightRankItem item = new PBBloodFightRankItem();
			item.role_id = 10 + req.type;
			item.nick = "Board" + req.type;
			item.level = 10;
			ack.rank.Add(item);
			yield return ack;
		}
	}
}
