// Stand-in for the game server's dungeons and fights: a stage's fight (a short fight procedure built from the role's formation and the stage's monster), its stars and loot, the sweep, the helper lent for a stage fight, the star boxes, the joust with the player met in a dungeon and the expert's advice.
using System;
using System.Collections.Generic;
using System.Linq;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// the silver a won stage fight or a sweep round gives
		public const uint STAGE_SILVER = 100;
		// the rounds a fight lasts at most; a fight that no side wins in them is camp2's
		public const int MAX_ROUNDS = 30;
		// the first stage of the normal dungeon, where the role stands
		public const uint FIRST_STAGE = 101;
		// the other player met in the dungeons (one of GameService.SocialAndShop's), and the warrior it fights with
		public const uint MET_ROLE_ID = 2;
		public const uint MET_ROLE_WARRIOR = 1003;
		// the exp an expert's advice gives (twice that when doubled)
		public const uint ADVICE_EXP = 100;

		// the helper another player lends for a stage fight (its offer id, its owner and warrior)
		public const uint HELPER_ID = 1;
		public const uint HELPER_WARRIOR = 1004;

		// the stars won per stage and the star boxes taken
		private readonly Dictionary<uint, uint> stageStars = new Dictionary<uint, uint>();
		private readonly List<uint> starBoxes = new List<uint>();
		// the attack of each fighter built here
		private readonly Dictionary<PBFighter, uint> fighterAttack = new Dictionary<PBFighter, uint>();
		// the helper invited for the next stage fight, and the fight position it stands at
		private PBRelyOnCard helper;
		private uint helperPos;

		private void FillRole_Fights(PBRole role)
		{
			role.instances = new PBInstances();
			role.instances.normal_instance = new PBInstance();
			role.instances.hard_instance = new PBInstance();
			role.instances.hero_instance = new PBInstance();
			role.instances.normal_instance.current_instance_object_id = FIRST_STAGE;
			lock (stageStars)
			{
				foreach (KeyValuePair<uint, uint> stars in stageStars)
				{
					PBInstanceStarInfo info = new PBInstanceStarInfo();
					info.id = stars.Key;
					info.star = stars.Value;
					role.instances.normal_instance.star_infos.Add(info);
				}
				role.instances.normal_instance.rewarded_gift.AddRange(starBoxes);
			}
		}

		// one fighter of a formation at full hp. Its hp and attack grow with its level from its warrior's
		// rows (item.txt → warrior.txt → warriorprops.txt, blood and outer power) by the formula
		// fight_base_prop; a template with no warrior row stands with no hp.
		private PBFighter Fighter(uint templateId, uint pos, string nick, uint level)
		{
			PBFighter f = new PBFighter();
			f.template_id = templateId;
			f.pos = pos;
			f.nick = nick;
			f.level = level;
			Dictionary<string, string> warrior = Tables.Row("warrior", Tables.U(Tables.Row("item", templateId), "子表ID"));
			Dictionary<string, string> props = Tables.Row("warriorprops", Tables.U(warrior, "数值表ID"));
			f.max_hp = BaseProp(props, "气血", warrior, "气血成长", level);
			f.hp = f.max_hp;
			fighterAttack[f] = BaseProp(props, "外功", warrior, "外功成长", level);
			return f;
		}

		private static uint BaseProp(Dictionary<string, string> props, string column, Dictionary<string, string> warrior, string growthColumn, uint level)
		{
			string growth;
			if (props == null || warrior == null || !warrior.TryGetValue(growthColumn, out growth))
			{
				return 0;
			}
			Dictionary<string, double> args = new Dictionary<string, double>();
			args["value"] = Tables.U(props, column);
			args["growth"] = double.Parse(growth, System.Globalization.CultureInfo.InvariantCulture);
			args["level"] = level;
			return (uint)Tables.Formula("fight_base_prop", args)["value"];
		}

		// the role's formation: its hero and the warriors at their fight positions
		private PBFightFormation RoleFormation()
		{
			MakeWarriors();
			PBFightFormation formation = new PBFightFormation();
			formation.hero = hero.base_warrior.template_id;
			formation.master = new PBHero();
			formation.master.id = account.RoleId;
			formation.fighters.Add(Fighter(hero.base_warrior.template_id, heroPos, account.RoleNick, GetProp(hero.base_warrior, EWarriorIntProps.EWIP_LEVEL)));
			foreach (KeyValuePair<uint, uint> fighter in fightPos)
			{
				formation.fighters.Add(Fighter(fighter.Key, fighter.Value, account.RoleNick, GetProp(cards[fighter.Key].base_warrior, EWarriorIntProps.EWIP_LEVEL)));
			}
			return formation;
		}

		// the helper offered: the warrior of the other player met in the dungeons
		private static PBRelyOnCard HelperOffer()
		{
			PBRelyOnCard offer = new PBRelyOnCard();
			offer.id = HELPER_ID;
			offer.master_id = MET_ROLE_ID;
			offer.master_nick = otherNicks[MET_ROLE_ID];
			offer.card = new PBCardWarriorBase();
			offer.card.template_id = HELPER_WARRIOR;
			PBWarriorIntProp level = new PBWarriorIntProp();
			level.prop_id = (uint)EWarriorIntProps.EWIP_LEVEL;
			level.value = 10;
			offer.card.int_props.Add(level);
			return offer;
		}

		// the helpers that can be invited before a stage fight
		private IEnumerable<object> Answer_CGRelyOnCardListReq(CGRelyOnCardListReq req)
		{
			GCRelyOnCardListAck ack = (GCRelyOnCardListAck)AckOf("protocol.CGRelyOnCardListReq", req);
			ack.card.Add(HelperOffer());
			yield return ack;
		}

		// a helper offered is invited: it stands at the first fight position free
		private IEnumerable<object> Answer_CGSetRelyOnCardReq(CGSetRelyOnCardReq req)
		{
			MakeWarriors();
			GCSetRelyOnCardAck ack = (GCSetRelyOnCardAck)AckOf("protocol.CGSetRelyOnCardReq", req);
			if (req.id != HELPER_ID)
			{
				ack.err_code = ERR_FAILED;
				yield return ack;
				yield break;
			}
			helper = HelperOffer();
			helperPos = 0;
			while (helperPos == heroPos || fightPos.ContainsValue(helperPos))
			{
				helperPos++;
			}
			ack.pos = helperPos;
			yield return ack;
		}

		// the invited helper is moved to another fight position
		private IEnumerable<object> Answer_CGRelyOnSetFormationReq(CGRelyOnSetFormationReq req)
		{
			GCRelyOnSetFormationAck ack = (GCRelyOnSetFormationAck)AckOf("protocol.CGRelyOnSetFormationReq", req);
			if (helper == null)
			{
				ack.err_code = ERR_FAILED;
			}
			else if (helper.card.template_id == req.templateid)
			{
				helperPos = req.pos;
			}
			yield return ack;
		}

		// a formation of one monster in the middle of the grid
		private PBFightFormation MonsterFormation(uint templateId)
		{
			PBFightFormation formation = new PBFightFormation();
			formation.hero = templateId;
			formation.fighters.Add(Fighter(templateId, 4, string.Empty, 1));
			return formation;
		}

		// another player's formation: its warrior in the middle of the grid, with the player as master
		private PBFightFormation OtherRoleFormation(uint roleId, uint warrior)
		{
			string nick;
			otherNicks.TryGetValue(roleId, out nick);
			PBFightFormation formation = new PBFightFormation();
			formation.hero = warrior;
			formation.master = new PBHero();
			formation.master.id = roleId;
			formation.fighters.Add(Fighter(warrior, 4, nick ?? string.Empty, 10));
			return formation;
		}

		// the fight of the two sides. Round after round each living fighter, camp1's first and each side
		// by its positions, strikes the living enemy of the lowest position for its attack; the side left
		// standing wins, and a fight that lasts MAX_ROUNDS is camp2's.
		private PBFightProcedure FightProcedure(PBFightFormation camp1, PBFightFormation camp2)
		{
			PBFightProcedure procedure = new PBFightProcedure();
			procedure.camp1.Add(camp1);
			procedure.camp2.Add(camp2);
			PBFightSequence sequence = new PBFightSequence();
			Dictionary<PBFighter, uint> hp = new Dictionary<PBFighter, uint>();
			foreach (PBFighter f in camp1.fighters.Concat(camp2.fighters))
			{
				hp[f] = f.hp;
			}
			for (int r = 0; r < MAX_ROUNDS && Standing(camp1, hp) != null && Standing(camp2, hp) != null; r++)
			{
				PBRound round = new PBRound();
				foreach (PBFightFormation side in new[] { camp1, camp2 })
				{
					PBFightFormation other = side == camp1 ? camp2 : camp1;
					foreach (PBFighter f in side.fighters.OrderBy(x => x.pos))
					{
						PBFighter target = Standing(other, hp);
						if (hp[f] == 0 || target == null)
						{
							continue;
						}
						uint attack;
						fighterAttack.TryGetValue(f, out attack);
						uint hurt = Math.Min(attack, hp[target]);
						hp[target] -= hurt;
						PBAttackPrimitive primitive = new PBAttackPrimitive();
						PBAttacker attacker = new PBAttacker();
						attacker.camp = side == camp1 ? 1u : 2u;
						attacker.pos = f.pos;
						attacker.major_target_camp = side == camp1 ? 2u : 1u;
						attacker.major_target_pos = target.pos;
						primitive.attackers.Add(attacker);
						PBDefender defender = new PBDefender();
						defender.camp = attacker.major_target_camp;
						defender.pos = target.pos;
						defender.hurt = hurt;
						primitive.defenders.Add(defender);
						round.attacks.Add(primitive);
					}
				}
				sequence.rounds.Add(round);
			}
			foreach (PBFighter f in hp.Keys)
			{
				fighterAttack.Remove(f);
			}
			sequence.camp1_win = Standing(camp2, hp) == null && Standing(camp1, hp) != null;
			procedure.sequences.Add(sequence);
			procedure.camp1_win = sequence.camp1_win;
			return procedure;
		}

		// the living fighter of the lowest position of a side; null when all have fallen
		private static PBFighter Standing(PBFightFormation side, Dictionary<PBFighter, uint> hp)
		{
			return side.fighters.Where(f => hp[f] > 0).OrderBy(f => f.pos).FirstOrDefault();
		}

		private static PBLootReward SilverReward(uint silver)
		{
			PBLootReward reward = new PBLootReward();
			PBParamLootAward award = new PBParamLootAward();
			award.param_award_type = (uint)EParamAwardType.PARAM_AWARD_SILVER;
			award.value = silver;
			reward.param_awards.Add(award);
			return reward;
		}

		// the role's coin raised by the loot, sent as a property change
		private GCSyncPropNtf AddCoin(uint silver)
		{
			return SetRoleInt(ERoleIntVars.ERIV_Coin, RoleInt(ERoleIntVars.ERIV_Coin) + silver);
		}

		// a stage fought: the fight (won, 3 stars), then the stars and the loot
		private IEnumerable<object> Answer_CGInstanceMonsterReq(CGInstanceMonsterReq req)
		{
			GCInstanceMonsterAck ack = new GCInstanceMonsterAck();
			ack.error_code = ERR_OK;
			ack.instance_type = req.instance_type;
			ack.monster_id = req.id;
			lock (stageStars)
			{
				uint stars;
				ack.is_first = !stageStars.TryGetValue(req.id, out stars) || stars == 0;
				stageStars[req.id] = 3;
			}
			ack.rewards = SilverReward(STAGE_SILVER);
			PBFightFormation camp1 = RoleFormation();
			if (helper != null)
			{
				// the helper takes its position (from a warrior of the role standing there)
				camp1.fighters.RemoveAll(f => f.pos == helperPos);
				camp1.fighters.Add(Fighter(helper.card.template_id, helperPos, helper.master_nick, 10));
				helper = null;
			}
			ack.fight_procedure = FightProcedure(camp1, MonsterFormation(req.id));
			yield return ack;
			GCSyncInstanceStarInfoNtf star = new GCSyncInstanceStarInfoNtf();
			star.instance_type = req.instance_type;
			star.id = req.id;
			star.star = 3;
			yield return star;
			yield return AddCoin(STAGE_SILVER);
		}

		// one round of a sweep: won, with the stage's loot
		private IEnumerable<object> Answer_CGInstanceMonsterMopUpReq(CGInstanceMonsterMopUpReq req)
		{
			GCInstanceMonsterMopUpAck ack = (GCInstanceMonsterMopUpAck)AckOf("protocol.CGInstanceMonsterMopUpReq", req);
			ack.error_code = ERR_OK;
			ack.win = true;
			ack.rewards = SilverReward(STAGE_SILVER);
			yield return ack;
			yield return AddCoin(STAGE_SILVER);
		}

		// a star box of a map: once; the box is noted, then the ack with its loot
		private IEnumerable<object> Answer_CGMapFightStarGiftReq(CGMapFightStarGiftReq req)
		{
			GCMapFightStarGiftAck ack = (GCMapFightStarGiftAck)AckOf("protocol.CGMapFightStarGiftReq", req);
			bool taken;
			lock (stageStars)
			{
				taken = starBoxes.Contains(req.gift_id);
				if (!taken)
				{
					starBoxes.Add(req.gift_id);
				}
			}
			if (taken)
			{
				ack.err_code = ERR_FAILED;
				yield return ack;
				yield break;
			}
			GCMapFightStarGiftNtf ntf = new GCMapFightStarGiftNtf();
			ntf.gift_id = req.gift_id;
			yield return ntf;
			ack.loot_reward = SilverReward(STAGE_SILVER);
			yield return ack;
			yield return AddCoin(STAGE_SILVER);
		}

		// the joust with the player met in the dungeon: won, with its loot
		private IEnumerable<object> Answer_CGRoleJoustReq(CGRoleJoustReq req)
		{
			GCRoleJoustAck ack = (GCRoleJoustAck)AckOf("protocol.CGRoleJoustReq", req);
			ack.err_code = ERR_OK;
			ack.procedure = FightProcedure(RoleFormation(), OtherRoleFormation(MET_ROLE_ID, MET_ROLE_WARRIOR));
			ack.loot_reward = SilverReward(STAGE_SILVER);
			yield return ack;
			yield return AddCoin(STAGE_SILVER);
		}

		// an expert's advice taken: its exp (doubled when chosen so) goes to the hero
		private IEnumerable<object> Answer_CGExpertAdviceGiftReq(CGExpertAdviceGiftReq req)
		{
			MakeWarriors();
			GCExpertAdviceGiftAck ack = (GCExpertAdviceGiftAck)AckOf("protocol.CGExpertAdviceGiftReq", req);
			ack.exp = req.choose_type == 1 ? 2 * ADVICE_EXP : ADVICE_EXP;
			SetProp(hero.base_warrior, EWarriorIntProps.EWIP_EXP, GetProp(hero.base_warrior, EWarriorIntProps.EWIP_EXP) + ack.exp);
			yield return UpdateOf(hero.base_warrior.template_id);
			yield return ack;
		}
	}
}
