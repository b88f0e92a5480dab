// Stand-in for the game server's dungeons and fights: the stages of dungeon.txt, each fought against its monsters
// (monster.txt) in a fight simulated from both sides' stats, only when reached and with attempts left, for the cost
// that server constant 702 names; its stars from how the fight went, its loot, kill count and progress; the sweep of a
// 3-star stage; the chapter star boxes; the helper lent for a stage fight; the inner-power contest of a fight that no
// side wins in time; and what a won stage meets (its 奇遇 column): a player to joust, an expert's advice, the merchant.
using System;
using System.Collections.Generic;
using System.Linq;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// the rounds a fight lasts at most; after them an inner-power contest decides it
		public const int MAX_ROUNDS = 6;
		// server constants that name consumption rows: a stage fight or sweep round, an all-out joust,
		// the doubled advice of an expert of type 1 (types 2 and 3 follow)
		public const uint STAGE_COST = 702;
		public const uint ALL_OUT_COST = 709;
		public const uint DOUBLE_ADVICE_COST = 20000;
		// an all-out joust raises the role's attack to this share (in hundredths)
		public const uint ALL_OUT_ATTACK = 150;
		// the coin a joust wins for each level of the player met (half that when lost)
		public const uint JOUST_COIN_PER_LEVEL = 10;
		// what a won stage meets (the kinds of its 奇遇 column; the merchant is kind 3, any other)
		public const uint MEET_JOUST = 1;
		public const uint MEET_EXPERT = 2;

		// the stage reached of each instance type, the stars and kills of each stage, the star boxes taken
		private readonly Dictionary<uint, uint> currentStage = new Dictionary<uint, uint>();
		private readonly Dictionary<uint, uint> stageStars = new Dictionary<uint, uint>();
		private readonly Dictionary<uint, uint> stageKills = new Dictionary<uint, uint>();
		private readonly List<uint> starBoxes = new List<uint>();
		// the attack and inner power of each fighter built here
		private readonly Dictionary<PBFighter, uint> fighterAttack = new Dictionary<PBFighter, uint>();
		private readonly Dictionary<PBFighter, uint> fighterInner = new Dictionary<PBFighter, uint>();
		// the helper invited for the next stage fight, where it stands, and where the role's fighters stand beside it
		private PBRelyOnCard helper;
		private uint helperPos;
		private readonly Dictionary<uint, uint> relyPos = new Dictionary<uint, uint>();
		// the last fight's inner-power contest: its word, and what its outcome gives (or takes) when the client asks
		private GCFightInterveneAck contest;
		private Func<List<object>, PBLootReward> contestAward;
		// the player met and not jousted yet, the players met so far, the experts' advices not taken
		private GCAddJoustRoleNtf joustMet;
		private int playersMet;
		private readonly Dictionary<uint, PBExpertAdvice> advices = new Dictionary<uint, PBExpertAdvice>();
		private uint lastAdviceId;

		private void FillRole_Fights(PBRole role)
		{
			role.instances = new PBInstances();
			role.instances.normal_instance = Instance(1);
			role.instances.hard_instance = Instance(2);
			role.instances.hero_instance = Instance(3);
			role.expert_advices = new PBExpertAdvices();
			role.expert_advices.advices.AddRange(advices.Values);
		}

		// the role's progress in the stages of a type: the one reached, stars, kills and boxes
		private PBInstance Instance(uint type)
		{
			PBInstance instance = new PBInstance();
			instance.current_instance_object_id = CurrentStage(type);
			foreach (Dictionary<string, string> stage in Stages(type))
			{
				uint id = Tables.U(stage, "ID");
				uint stars;
				if (stageStars.TryGetValue(id, out stars))
				{
					PBInstanceStarInfo info = new PBInstanceStarInfo();
					info.id = id;
					info.star = stars;
					instance.star_infos.Add(info);
				}
				uint kills;
				if (stageKills.TryGetValue(id, out kills))
				{
					PBInstanceMonster monster = new PBInstanceMonster();
					monster.id = id;
					monster.kill_times = kills;
					instance.monsters.Add(monster);
				}
			}
			instance.rewarded_gift.AddRange(starBoxes.Where(box => box / 100 % 100 == type));
			return instance;
		}

		// the stages of an instance type (1 normal, 2 hard, 3 hero: by their id, as the client ranges them), in order
		private static List<Dictionary<string, string>> Stages(uint type)
		{
			return Tables.Rows("dungeon").Where(s => Tables.U(s, "类型") == 1 && StageType(Tables.U(s, "ID")) == type).OrderBy(s => Tables.U(s, "ID")).ToList();
		}

		private static uint StageType(uint id)
		{
			return id < 1000000 ? 1u : id < 2000000 ? 2u : 3u;
		}

		// the stage the role has reached in a type: at first the type's first stage
		private uint CurrentStage(uint type)
		{
			uint id;
			if (!currentStage.TryGetValue(type, out id))
			{
				List<Dictionary<string, string>> stages = Stages(type);
				id = stages.Count > 0 ? Tables.U(stages[0], "ID") : 0;
			}
			return id;
		}

		// the row of a stage of the type that the role has reached; null when there is none
		private Dictionary<string, string> ReachedStage(uint type, uint id)
		{
			Dictionary<string, string> stage = Tables.Row("dungeon", id);
			return stage != null && Tables.U(stage, "类型") == 1 && StageType(id) == type && id <= CurrentStage(type) ? stage : null;
		}

		// the times a day a stage may be fought: its table's, and those bought today
		private uint KillLimit(Dictionary<string, string> stage)
		{
			uint bought;
			boughtKills.TryGetValue(Tables.U(stage, "ID"), out bought);
			return Tables.U(stage, "击杀次数") + bought;
		}

		private uint Kills(uint id)
		{
			uint kills;
			stageKills.TryGetValue(id, out kills);
			return kills;
		}

		// one fighter of a formation at full hp. Its hp, attack and inner power grow with its level from its
		// warrior's rows (item.txt → warrior.txt → warriorprops.txt) by the formula fight_base_prop; a template
		// with no warrior row stands with no hp.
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
			fighterInner[f] = BaseProp(props, "内功", warrior, "内功成长", level);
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

		// a fighter of a warrior at full hp, with the hp, attack and inner power that its stats hold (WorkOut)
		private PBFighter Fighter(PBBaseWarrior w, uint pos, string nick)
		{
			PBFighter f = Fighter(w.template_id, pos, nick, GetProp(w, EWarriorIntProps.EWIP_LEVEL));
			f.max_hp = GetProp(w, EWarriorIntProps.WARRIOR_INTPROP_HP);
			f.hp = f.max_hp;
			fighterAttack[f] = GetProp(w, EWarriorIntProps.WARRIOR_INTPROP_ATTACK);
			fighterInner[f] = GetProp(w, EWarriorIntProps.EWIP_MO_UP);
			return f;
		}

		// the role's formation: its hero and the warriors at their fight positions
		private PBFightFormation RoleFormation()
		{
			MakeWarriors();
			PBFightFormation formation = new PBFightFormation();
			formation.hero = hero.base_warrior.template_id;
			formation.master = new PBHero();
			formation.master.id = account.RoleId;
			formation.fighters.Add(Fighter(hero.base_warrior, heroPos, account.RoleNick));
			foreach (KeyValuePair<uint, uint> fighter in fightPos)
			{
				formation.fighters.Add(Fighter(cards[fighter.Key].base_warrior, fighter.Value, account.RoleNick));
			}
			return formation;
		}

		// the helpers offered: each warrior that fights beside another player's hero, at that player's level
		// with that warrior's worth (its offer id: the player's id, then the warrior's template in four digits)
		private List<PBRelyOnCard> HelperOffers()
		{
			List<PBRelyOnCard> offers = new List<PBRelyOnCard>();
			foreach (KeyValuePair<uint, OtherPlayer> other in others)
			{
				foreach (uint warrior in other.Value.fighters)
				{
					PBRelyOnCard offer = new PBRelyOnCard();
					offer.id = other.Key * 10000 + warrior;
					offer.master_id = other.Key;
					offer.master_nick = otherNicks[other.Key];
					offer.card = new PBCardWarriorBase();
					offer.card.template_id = warrior;
					PBWarriorIntProp level = new PBWarriorIntProp();
					level.prop_id = (uint)EWarriorIntProps.EWIP_LEVEL;
					level.value = other.Value.level;
					offer.card.int_props.Add(level);
					offer.social_price = GetProp(NewWarrior(warrior, other.Value.level), EWarriorIntProps.WARRIOR_INT_PROPERTY_PRICE);
					offers.Add(offer);
				}
			}
			return offers;
		}

		// the helpers that can be invited before a stage fight
		private IEnumerable<object> Answer_CGRelyOnCardListReq(CGRelyOnCardListReq req)
		{
			GCRelyOnCardListAck ack = (GCRelyOnCardListAck)AckOf("protocol.CGRelyOnCardListReq", req);
			ack.card.AddRange(HelperOffers());
			yield return ack;
		}

		// a helper offered is invited: it stands at the first fight position free, the role's fighters at theirs
		private IEnumerable<object> Answer_CGSetRelyOnCardReq(CGSetRelyOnCardReq req)
		{
			MakeWarriors();
			GCSetRelyOnCardAck ack = (GCSetRelyOnCardAck)AckOf("protocol.CGSetRelyOnCardReq", req);
			PBRelyOnCard offer = HelperOffers().Find(o => o.id == req.id);
			if (offer == null)
			{
				yield return Failed(ack);
				yield break;
			}
			helper = offer;
			relyPos.Clear();
			relyPos[hero.base_warrior.template_id] = heroPos;
			foreach (KeyValuePair<uint, uint> fighter in fightPos)
			{
				relyPos[fighter.Key] = fighter.Value;
			}
			helperPos = 0;
			while (relyPos.ContainsValue(helperPos))
			{
				helperPos++;
			}
			ack.pos = helperPos;
			yield return ack;
		}

		// a fighter of the role goes to the helper's place, the helper to its (asked first: a helper of the same
		// template as the fighter moved onto its own place would change nothing); or a fighter of the helper's
		// formation goes to a position: the helper there, the role's fighter that stood there taking its old place
		private IEnumerable<object> Answer_CGRelyOnSetFormationReq(CGRelyOnSetFormationReq req)
		{
			GCRelyOnSetFormationAck ack = (GCRelyOnSetFormationAck)AckOf("protocol.CGRelyOnSetFormationReq", req);
			uint occupant = relyPos.FirstOrDefault(p => p.Value == req.pos).Key;
			if (helper != null && req.pos == helperPos && relyPos.ContainsKey(req.templateid))
			{
				helperPos = relyPos[req.templateid];
				relyPos[req.templateid] = req.pos;
			}
			else if (helper != null && req.pos < 9 && helper.card.template_id == req.templateid)
			{
				if (occupant != 0)
				{
					relyPos[occupant] = helperPos;
				}
				helperPos = req.pos;
			}
			else
			{
				ack.err_code = ERR_FAILED;
			}
			yield return ack;
		}

		// the role's formation for a stage fight, with the helper invited (once) where it was placed
		private PBFightFormation HelpedFormation()
		{
			PBFightFormation formation = RoleFormation();
			if (helper != null)
			{
				foreach (PBFighter f in formation.fighters)
				{
					uint pos;
					if (relyPos.TryGetValue(f.template_id, out pos))
					{
						f.pos = pos;
					}
				}
				formation.fighters.Add(Fighter(NewWarrior(helper.card.template_id, others[helper.master_id].level), helperPos, helper.master_nick));
				helper = null;
			}
			return formation;
		}

		// another player's formation as its card shows it: its hero at position 0 and the warriors of its row
		// after it, all at its level, with the player as master
		private PBFightFormation OtherRoleFormation(uint roleId)
		{
			OtherPlayer other = others[roleId];
			PBFightFormation formation = new PBFightFormation();
			formation.hero = OTHER_HERO;
			formation.master = new PBHero();
			formation.master.id = roleId;
			formation.fighters.Add(Fighter(NewWarrior(OTHER_HERO, other.level), 0, otherNicks[roleId]));
			for (int i = 0; i < other.fighters.Length; i++)
			{
				formation.fighters.Add(Fighter(NewWarrior(other.fighters[i], other.level), (uint)i + 1, otherNicks[roleId]));
			}
			return formation;
		}

		// the fight of the two sides. Round after round each living fighter with an attack, camp1's first and each
		// side by its positions, strikes the living enemy of the lowest position for it; the side left standing wins.
		// When both stand after MAX_ROUNDS, their inner powers contend: the side with more hp and inner power
		// left wins it (camp2 on a tie), and the contest is kept for the client's CGFightInterveneReq; a caller
		// whose fight gives something sets contestAward, given when the client asks.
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
						uint attack;
						fighterAttack.TryGetValue(f, out attack);
						if (hp[f] == 0 || target == null || attack == 0)
						{
							continue;
						}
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
			sequence.camp1_win = Standing(camp2, hp) == null && Standing(camp1, hp) != null;
			contest = null;
			contestAward = null;
			if (Standing(camp1, hp) != null && Standing(camp2, hp) != null)
			{
				PBCompareInnerPower power = new PBCompareInnerPower();
				power.blood1 = (uint)camp1.fighters.Sum(f => hp[f]);
				power.inner_power1 = (uint)camp1.fighters.Where(f => hp[f] > 0).Sum(f => fighterInner[f]);
				power.blood2 = (uint)camp2.fighters.Sum(f => hp[f]);
				power.inner_power2 = (uint)camp2.fighters.Where(f => hp[f] > 0).Sum(f => fighterInner[f]);
				power.intervene = 1;
				sequence.compare_inner_power = power;
				sequence.camp1_win = power.blood1 + power.inner_power1 > power.blood2 + power.inner_power2;
				contest = new GCFightInterveneAck();
				contest.camp1_win = sequence.camp1_win ? 1u : 0u;
			}
			foreach (PBFighter f in hp.Keys)
			{
				fighterAttack.Remove(f);
				fighterInner.Remove(f);
			}
			procedure.sequences.Add(sequence);
			procedure.camp1_win = sequence.camp1_win;
			return procedure;
		}

		// the living fighter of the lowest position of a side; null when all have fallen
		private static PBFighter Standing(PBFightFormation side, Dictionary<PBFighter, uint> hp)
		{
			return side.fighters.Where(f => hp[f] > 0).OrderBy(f => f.pos).FirstOrDefault();
		}

		// the word on the last fight's inner-power contest, as the fight decided it, with what it gives; once
		private IEnumerable<object> Answer_CGFightInterveneReq(CGFightInterveneReq req)
		{
			GCFightInterveneAck ack = contest ?? new GCFightInterveneAck();
			List<object> notices = new List<object>();
			if (contest == null)
			{
				ack.err_code = ERR_FAILED;
			}
			ack.loot_reward = contestAward != null ? contestAward(notices) : new PBLootReward();
			contest = null;
			contestAward = null;
			foreach (object notice in notices)
			{
				yield return notice;
			}
			yield return ack;
		}

		// a won stage fight or sweep round: the stars (kept when better), the kill, the stage's loot, and the next
		// stage reached when this was the last one; the loot given
		private PBLootReward StageWon(Dictionary<string, string> stage, uint stars, List<object> notices)
		{
			uint id = Tables.U(stage, "ID");
			uint type = StageType(id);
			uint had;
			stageStars.TryGetValue(id, out had);
			if (stars > had)
			{
				stageStars[id] = stars;
				GCSyncInstanceStarInfoNtf star = new GCSyncInstanceStarInfoNtf();
				star.instance_type = type;
				star.id = id;
				star.star = stars;
				notices.Add(star);
			}
			stageKills[id] = Kills(id) + 1;
			GCSyncMonsterKillTimesNtf kill = new GCSyncMonsterKillTimesNtf();
			kill.instance_type = type;
			kill.id = id;
			kill.kill_times = stageKills[id];
			notices.Add(kill);
			PBLootReward loot = Loot(Tables.U(stage, "掉落ID"), notices) ?? new PBLootReward();
			Dictionary<string, string> next = Stages(type).FirstOrDefault(s => Tables.U(s, "ID") > id);
			if (id == CurrentStage(type) && next != null)
			{
				currentStage[type] = Tables.U(next, "ID");
				GCSyncCurrentInstanceObjectIdNtf progress = new GCSyncCurrentInstanceObjectIdNtf();
				progress.instance_type = type;
				progress.current_instance_object_id = currentStage[type];
				notices.Add(progress);
			}
			return loot;
		}

		// the stars of a won fight, as the client rates it: 1 after a contest, 3 in up to 3 rounds, 2 in up to 5;
		// a longer win, which the client shows with none, counts 1
		private static uint Stars(PBFightProcedure procedure)
		{
			PBFightSequence last = procedure.sequences[procedure.sequences.Count - 1];
			return last.compare_inner_power != null || last.rounds.Count > 5 ? 1u : last.rounds.Count > 3 ? 2u : 3u;
		}

		// a stage fought: refused when unknown, not reached, above the hero's level, out of attempts or of stamina;
		// else the stamina is taken and the role's formation (with the helper invited) fights the stage's monsters.
		// A won fight gives the stars, loot and progress (after a contest, when the client asks for its word),
		// then the ack, then what the stage meets.
		private IEnumerable<object> Answer_CGInstanceMonsterReq(CGInstanceMonsterReq req)
		{
			GCInstanceMonsterAck ack = new GCInstanceMonsterAck();
			ack.instance_type = req.instance_type;
			ack.monster_id = req.id;
			List<object> notices = new List<object>();
			Dictionary<string, string> stage = ReachedStage(req.instance_type, req.id);
			if (stage == null || Has(EConsumptionParams.ECP_HERO_LEVEL) < Tables.U(stage, "等级限制") || Kills(req.id) >= KillLimit(stage)
				|| !Pay(ServerConstant(STAGE_COST), 1, notices))
			{
				ack.error_code = ERR_FAILED;
				yield return ack;
				yield break;
			}
			uint had;
			stageStars.TryGetValue(req.id, out had);
			ack.is_first = had == 0;
			ack.fight_procedure = FightProcedure(HelpedFormation(), MonsterRowFormation(Tables.U(stage, "对象ID")));
			bool won = ack.fight_procedure.camp1_win;
			uint stars = Stars(ack.fight_procedure);
			ack.rewards = won && contest == null ? StageWon(stage, stars, notices) : new PBLootReward();
			if (contest != null && won)
			{
				contestAward = n => StageWon(stage, stars, n);
			}
			foreach (object notice in notices)
			{
				yield return notice;
			}
			yield return ack;
			if (ack.fight_procedure.camp1_win)
			{
				foreach (uint[] meet in Tables.Lists(stage, "奇遇"))
				{
					yield return Meet(meet[0], meet.Length > 1 ? meet[1] : 0);
				}
			}
		}

		// what a won stage meets: another player to joust (the other players in turn, the highest level first; the
		// coin named by its level), an expert whose advice comes after its cooldown, or the merchant of a shop type
		private object Meet(uint kind, uint type)
		{
			uint now = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			if (kind == MEET_JOUST)
			{
				uint met = others.Keys.OrderByDescending(id => others[id].level).ElementAt(playersMet++ % others.Count);
				joustMet = new GCAddJoustRoleNtf();
				joustMet.role_base = BaseInfo(met);
				joustMet.win_coin = JOUST_COIN_PER_LEVEL * others[met].level;
				joustMet.lost_coin = JOUST_COIN_PER_LEVEL * others[met].level / 2;
				return joustMet;
			}
			if (kind == MEET_EXPERT)
			{
				PBExpertAdvice advice = new PBExpertAdvice();
				advice.id = ++lastAdviceId;
				advice.type = type;
				advice.left_time = now + (uint)AdviceInfo(type)["cd"];
				advices[advice.id] = advice;
				GCExpertAdviceGiftNtf expert = new GCExpertAdviceGiftNtf();
				expert.advice = advice;
				return expert;
			}
			if (NpcShop(type) == null)
			{
				// a shop closed (or never opened) opens again for the merchant met
				npcShops.Remove(type);
			}
			PBNpcShopInfoDB shop = NpcShop(type);
			GCAppearNpcShopNtf merchant = new GCAppearNpcShopNtf();
			merchant.type = type;
			merchant.end_time = shop == null ? now : shop.end_time;
			return merchant;
		}

		// an expert's advice by its type at the hero's level (formula expert_advice.get_info_by_type): its cd and exp
		private Dictionary<string, double> AdviceInfo(uint type)
		{
			MakeWarriors();
			Dictionary<string, double> args = new Dictionary<string, double>();
			args["level"] = GetProp(hero.base_warrior, EWarriorIntProps.EWIP_LEVEL);
			args["type"] = type;
			return Tables.Formula("expert_advice.get_info_by_type", args);
		}

		// one round of a sweep of a 3-star stage, at the VIP level that vipcontrol.txt opens it at, for its cost and
		// an attempt: the role's formation fights the stage's monsters; a won round gives the kill and the loot
		private IEnumerable<object> Answer_CGInstanceMonsterMopUpReq(CGInstanceMonsterMopUpReq req)
		{
			GCInstanceMonsterMopUpAck ack = (GCInstanceMonsterMopUpAck)AckOf("protocol.CGInstanceMonsterMopUpReq", req);
			List<object> notices = new List<object>();
			Dictionary<string, string> stage = ReachedStage(req.instance_type, req.id);
			uint stars;
			stageStars.TryGetValue(req.id, out stars);
			if (stage == null || stars < 3 || Has(EConsumptionParams.ECP_VIP_LEVEL) < Tables.U(Tables.Row("vipcontrol", (uint)EVIPControlType.MOPUP), "VIPLevel") || Kills(req.id) >= KillLimit(stage)
				|| !Pay(ServerConstant(STAGE_COST), 1, notices))
			{
				ack.error_code = ERR_FAILED;
				yield return ack;
				yield break;
			}
			ack.win = FightProcedure(RoleFormation(), MonsterRowFormation(Tables.U(stage, "对象ID"))).camp1_win;
			contest = null;
			contestAward = null;
			ack.rewards = ack.win ? StageWon(stage, 0, notices) : new PBLootReward();
			foreach (object notice in notices)
			{
				yield return notice;
			}
			yield return ack;
		}

		// a star box of a chapter (gift id = chapter * 10000 + type * 100 + box index): its loot once, when the
		// chapter's stages of the type have the stars the box asks (dungeonmain.txt [[loot, stars], ...])
		private IEnumerable<object> Answer_CGMapFightStarGiftReq(CGMapFightStarGiftReq req)
		{
			GCMapFightStarGiftAck ack = (GCMapFightStarGiftAck)AckOf("protocol.CGMapFightStarGiftReq", req);
			uint map = req.gift_id / 10000;
			uint type = req.gift_id / 100 % 100;
			int index = (int)(req.gift_id % 100);
			List<uint[]> boxes = Tables.Lists(Tables.Row("dungeonmain", map), type == 1 ? "普通奖励" : "困难奖励");
			uint stars = 0;
			foreach (Dictionary<string, string> stage in Stages(type).Where(s => Tables.U(s, "dungeonMainId") == map))
			{
				uint got;
				stageStars.TryGetValue(Tables.U(stage, "ID"), out got);
				stars += got;
			}
			if ((type != 1 && type != 2) || index >= boxes.Count || stars < boxes[index][1] || starBoxes.Contains(req.gift_id))
			{
				yield return Failed(ack);
				yield break;
			}
			starBoxes.Add(req.gift_id);
			List<object> notices = new List<object>();
			ack.loot_reward = Loot(boxes[index][0], notices) ?? new PBLootReward();
			foreach (object notice in notices)
			{
				yield return notice;
			}
			GCMapFightStarGiftNtf ntf = new GCMapFightStarGiftNtf();
			ntf.gift_id = req.gift_id;
			yield return ntf;
			yield return ack;
		}

		// the joust with the player met in the dungeon, once: all-out pays its cost and raises the role's attack;
		// a won joust gives the coin the meeting named, a lost one takes its lost coin
		private IEnumerable<object> Answer_CGRoleJoustReq(CGRoleJoustReq req)
		{
			GCRoleJoustAck ack = (GCRoleJoustAck)AckOf("protocol.CGRoleJoustReq", req);
			List<object> notices = new List<object>();
			if (joustMet == null || (req.add_attack_rate && !Pay(ServerConstant(ALL_OUT_COST), 1, notices)))
			{
				yield return Failed(ack);
				yield break;
			}
			PBFightFormation camp1 = RoleFormation();
			if (req.add_attack_rate)
			{
				foreach (PBFighter f in camp1.fighters)
				{
					fighterAttack[f] = fighterAttack[f] * ALL_OUT_ATTACK / 100;
				}
			}
			ack.procedure = FightProcedure(camp1, OtherRoleFormation(joustMet.role_base.role_id));
			GCAddJoustRoleNtf met = joustMet;
			bool won = ack.procedure.camp1_win;
			Func<List<object>, PBLootReward> award = n => JoustOver(met, won, n);
			ack.loot_reward = contest == null ? award(notices) : new PBLootReward();
			if (contest != null)
			{
				contestAward = award;
			}
			joustMet = null;
			foreach (object notice in notices)
			{
				yield return notice;
			}
			yield return ack;
		}

		// what a joust gives: the coin the meeting named when won; its lost coin taken when lost
		private PBLootReward JoustOver(GCAddJoustRoleNtf met, bool won, List<object> notices)
		{
			PBLootReward reward = new PBLootReward();
			if (won)
			{
				GiveParam(EParamAwardType.PARAM_AWARD_SILVER, met.win_coin, reward, notices);
			}
			else
			{
				PayParam(EConsumptionParams.ECP_COIN, Math.Min(met.lost_coin, RoleInt(ERoleIntVars.ERIV_Coin)), notices);
			}
			return reward;
		}

		// an expert's advice taken, once: its exp at the hero's level (doubled for the cost of the expert's type)
		// goes to the hero, who may rise a level by it
		private IEnumerable<object> Answer_CGExpertAdviceGiftReq(CGExpertAdviceGiftReq req)
		{
			MakeWarriors();
			GCExpertAdviceGiftAck ack = (GCExpertAdviceGiftAck)AckOf("protocol.CGExpertAdviceGiftReq", req);
			List<object> notices = new List<object>();
			PBExpertAdvice advice;
			if (!advices.TryGetValue(req.id, out advice) || (req.choose_type == 1 && !Pay(ServerConstant(DOUBLE_ADVICE_COST + advice.type - 1), 1, notices)))
			{
				yield return Failed(ack);
				yield break;
			}
			advices.Remove(req.id);
			ack.exp = (uint)AdviceInfo(advice.type)["exp"] * (req.choose_type == 1 ? 2u : 1u);
			notices.Add(GiveHeroExp(ack.exp));
			foreach (object notice in notices)
			{
				yield return notice;
			}
			yield return ack;
		}
	}
}
