// Stand-in for the game server's warrior and formation part: the role's hero (its template climbing item.txt's quality
// chain), warrior cards, form books and inn pools; each warrior's stats worked out from its rows by formula.lua as the
// client works them out, and sent again on each change; the answers to recruit, star, quality, transfer, training,
// meridians, formation, form book and inn requests, each priced and refused by the tables.
using System;
using System.Collections.Generic;
using System.Globalization;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// the inn's pools: the consumption row of a paid summon and the loot row that a summon rolls;
		// a series is that many summons paid at once
		private static readonly Dictionary<uint, uint[]> innPools = new Dictionary<uint, uint[]> { { 2, new uint[] { 76, 71 } }, { 3, new uint[] { 77, 72 } } };
		public const uint SERIES_SUMMONS = 10;
		// what a card's star costs besides its souls and coin (warriorupgradestar.txt counts it)
		public const uint STAR_PILL = 30020;

		// the hero and the fight position it stands at
		private PBHeroWarrior hero;
		private uint heroPos = 0;
		// warrior cards by template id, and the fight position of those that fight
		private readonly Dictionary<uint, PBCardWarrior> cards = new Dictionary<uint, PBCardWarrior>();
		private readonly Dictionary<uint, uint> fightPos = new Dictionary<uint, uint>();
		private readonly List<PBFormBook> formBooks = new List<PBFormBook>();
		private PBUniqueId formBookId;
		private readonly PBInnInfos innInfos = new PBInnInfos();
		// what trainings kept on each warrior (developProps' order), a roll not saved yet, an acupoint
		// drawn and not saved yet ({index, id}), and the exp fed to an acupoint short of its next level
		private readonly Dictionary<PBBaseWarrior, uint[]> trained = new Dictionary<PBBaseWarrior, uint[]>();
		private readonly Dictionary<uint, uint[]> developed = new Dictionary<uint, uint[]>();
		private readonly Dictionary<uint, uint[]> drawnAcupoint = new Dictionary<uint, uint[]>();
		private readonly Dictionary<PBAcupoint, uint> acupointExp = new Dictionary<PBAcupoint, uint>();
		private readonly Random dice = new Random();
		private bool warriorsMade;

		// qualities that a training draws again
		private static readonly EWarriorIntProps[] developProps = { EWarriorIntProps.EWIP_HP_UP, EWarriorIntProps.EWIP_ATK_UP, EWarriorIntProps.EWIP_MO_UP };
		// the base stats: their column in warriorprops.txt, which names their growth column in warrior.txt
		private static readonly Dictionary<EWarriorIntProps, string> statColumns = new Dictionary<EWarriorIntProps, string>
		{
			{ EWarriorIntProps.EWIP_HP_UP, "气血" }, { EWarriorIntProps.EWIP_MO_UP, "内功" }, { EWarriorIntProps.EWIP_ATK_UP, "外功" },
			{ EWarriorIntProps.EWIP_QUC_UP, "轻功" }, { EWarriorIntProps.EWIP_STA_UP, "耐力" }, { EWarriorIntProps.EWIP_CRI_UP, "暴击" },
			{ EWarriorIntProps.EWIP_BLK_UP, "格挡" },
		};

		// The role's warriors as they start: the hero (level 5), the card 1003 (level 3) that can take
		// another's power, the card 1004 at the star's unlock level, and the card ITEM_CARD (level 1);
		// two star pills, the hero's quality pills and transfer pills of each kind; three form books and
		// the inn's pools with a free summon each.
		private void MakeWarriors()
		{
			if (warriorsMade)
			{
				return;
			}
			warriorsMade = true;
			MakeItems();
			hero = new PBHeroWarrior();
			hero.base_warrior = NewHero();
			foreach (uint[] card in new[] { new uint[] { 1003, 3 }, new uint[] { 1004, 5 }, new uint[] { ITEM_CARD, 1 } })
			{
				cards[card[0]] = new PBCardWarrior();
				cards[card[0]].base_warrior = NewWarrior(card[0], card[1]);
			}
			foreach (uint item in new uint[] { STAR_PILL, 5008, 5009, 5010, 5011 })
			{
				templateItems[item] = 2;
			}
			foreach (uint template in new uint[] { 6001, 6001, 6002 })
			{
				PBFormBook book = new PBFormBook();
				book.id = NewId();
				// the client keeps a formation's book only with every part of its id set
				book.id.server_init_time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				book.template_id = template;
				book.level = 1;
				formBooks.Add(book);
			}
			foreach (uint pool in innPools.Keys)
			{
				PBInnSummonTimesInfo info = new PBInnSummonTimesInfo();
				info.id = pool;
				info.daily_free_times = 1;
				innInfos.infos.Add(info);
			}
		}

		// a warrior of the template at the level, its slots and first acupoint, its stats worked out
		private PBBaseWarrior NewWarrior(uint templateId, uint level)
		{
			PBBaseWarrior w = new PBBaseWarrior();
			w.template_id = templateId;
			SetProp(w, EWarriorIntProps.EWIP_LEVEL, level);
			SetProp(w, EWarriorIntProps.EWIP_Star, 0);
			SetProp(w, EWarriorIntProps.EWIP_EXP, 10 * level);
			// what the warrior's page reads beside its stats, none yet: training potential, hit ratios
			foreach (EWarriorIntProps none in new[] { EWarriorIntProps.WarriorIntProps_WarriorPoint, EWarriorIntProps.EWarrior_DoublingRatio,
				EWarriorIntProps.EWarrior_MissRatio, EWarriorIntProps.EWarrior_HitRatio, EWarriorIntProps.EWarrior_EvadeRatio })
			{
				SetProp(w, none, 0);
			}
			w.equip_slots = new PBEquipsSlots();
			w.skill_slots = new PBSkillSlots();
			w.skill_slots.size = Tables.U(WarriorRow(templateId), "技能装备槽数量");
			w.meridians = new PBMeridians();
			PBAcupoint acupoint = new PBAcupoint();
			acupoint.id = 1;
			acupoint.level = 1;
			w.meridians.acupoints.Add(acupoint);
			WorkOut(w, null);
			return w;
		}

		private static Dictionary<string, string> WarriorRow(uint templateId)
		{
			return Tables.Row("warrior", Tables.U(Tables.Row("item", templateId), "子表ID"));
		}

		private static uint Quality(uint templateId)
		{
			return Tables.U(Tables.Row("item", templateId), "品质");
		}

		// a formula of formula.lua with its named numbers, one output
		private static uint Calc(string formula, string output, params object[] args)
		{
			Dictionary<string, double> named = new Dictionary<string, double>();
			for (int i = 0; i < args.Length; i += 2)
			{
				named[(string)args[i]] = Convert.ToDouble(args[i + 1]);
			}
			return (uint)Tables.Formula(formula, named)[output];
		}

		// The stats as the client works them out for a template (GameSceneController.OnClickCheckItem):
		// each base stat by warrior_props from its rows, level, stars and quality (plus what trainings
		// kept, or the bonus given), then the derived attack, defence and hp as Warrior.CalcExtendProps
		// works them out, then the worth by warrior_props.social_status.
		private void WorkOut(PBBaseWarrior w, uint[] bonus)
		{
			Dictionary<string, string> warrior = WarriorRow(w.template_id);
			Dictionary<string, string> props = Tables.Row("warriorprops", Tables.U(warrior, "数值表ID"));
			uint level = GetProp(w, EWarriorIntProps.EWIP_LEVEL);
			if (bonus == null)
			{
				trained.TryGetValue(w, out bonus);
			}
			foreach (KeyValuePair<EWarriorIntProps, string> stat in statColumns)
			{
				string growth;
				warrior.TryGetValue(stat.Value + "成长", out growth);
				uint value = Calc("warrior_props", "value", "base_value", Tables.U(props, stat.Value), "growth", float.Parse(growth, CultureInfo.InvariantCulture),
					"level", level, "stars", GetProp(w, EWarriorIntProps.EWIP_Star), "card_iq", Quality(w.template_id));
				int trainedAt = Array.IndexOf(developProps, stat.Key);
				SetProp(w, stat.Key, value + (bonus != null && trainedAt >= 0 ? bonus[trainedAt] : 0));
			}
			float f = (float)Tables.U(Tables.Row("warriorlevel", level), "怪物能力修正") / 10000.0f;
			uint attack = (uint)(Tables.U(props, "外功系数") / 10000.0f * GetProp(w, EWarriorIntProps.EWIP_ATK_UP) * f);
			uint defence = (uint)(Tables.U(props, "耐力系数") / 10000.0f * GetProp(w, EWarriorIntProps.EWIP_STA_UP) * f);
			uint hp = (uint)(Tables.U(props, "内功系数") / 10000.0f * GetProp(w, EWarriorIntProps.EWIP_MO_UP) * f
				+ Tables.U(props, "轻功系数") / 10000.0f * GetProp(w, EWarriorIntProps.EWIP_QUC_UP) * f
				+ Tables.U(props, "气血系数") / 10000.0f * GetProp(w, EWarriorIntProps.EWIP_HP_UP) * f);
			SetProp(w, EWarriorIntProps.WARRIOR_INTPROP_ATTACKRATE, attack);
			SetProp(w, EWarriorIntProps.WARRIOR_INTPROP_BASE_ATT, attack);
			SetProp(w, EWarriorIntProps.WARRIOR_INTPROP_ATTACK, attack);
			SetProp(w, EWarriorIntProps.WARRIOR_INTPROP_DEFENSERATE, defence);
			SetProp(w, EWarriorIntProps.WARRIOR_INTPROP_BASE_DEF, defence);
			SetProp(w, EWarriorIntProps.WARRIOR_INTPROP_HP, hp);
			SetProp(w, EWarriorIntProps.WARRIOR_INTPROP_BASE_HP, hp);
			SetProp(w, EWarriorIntProps.WARRIOR_INT_PROPERTY_PRICE, Calc("warrior_props.social_status", "value", "attack", attack,
				"crit", GetProp(w, EWarriorIntProps.EWIP_CRI_UP), "defence", GetProp(w, EWarriorIntProps.Defence), "max_hp", hp,
				"shove", GetProp(w, EWarriorIntProps.WarriorIntProps_Counter), "agility", GetProp(w, EWarriorIntProps.EWIP_QUC_UP)));
		}

		private static uint GetProp(PBBaseWarrior w, EWarriorIntProps id)
		{
			foreach (PBWarriorIntProp p in w.int_props)
			{
				if (p.prop_id == (uint)id)
				{
					return p.value;
				}
			}
			return 0;
		}

		private static void SetProp(PBBaseWarrior w, EWarriorIntProps id, uint value)
		{
			foreach (PBWarriorIntProp p in w.int_props)
			{
				if (p.prop_id == (uint)id)
				{
					p.value = value;
					return;
				}
			}
			PBWarriorIntProp prop = new PBWarriorIntProp();
			prop.prop_id = (uint)id;
			prop.value = value;
			w.int_props.Add(prop);
		}

		// the hero or a card
		private PBBaseWarrior WarriorOf(uint templateId)
		{
			MakeWarriors();
			if (hero.base_warrior.template_id == templateId)
			{
				return hero.base_warrior;
			}
			PBCardWarrior card;
			return cards.TryGetValue(templateId, out card) ? card.base_warrior : null;
		}

		// the notice that sends a warrior again after a change (shown: the warrior as it is to be shown
		// instead of as it is kept)
		private object UpdateOf(uint templateId, PBBaseWarrior shown = null)
		{
			if (hero.base_warrior.template_id == templateId)
			{
				GCUpdateHeroWarriorNtf h = new GCUpdateHeroWarriorNtf();
				h.hero = shown == null ? hero : new PBHeroWarrior { base_warrior = shown };
				return h;
			}
			GCUpdateCardWarriorNtf ntf = new GCUpdateCardWarriorNtf();
			ntf.card = shown == null ? cards[templateId] : new PBCardWarrior { base_warrior = shown };
			return ntf;
		}

		private object Refused(string reqName, object req)
		{
			return Failed(AckOf(reqName, req));
		}

		private void FillRole_Warriors(PBRole role)
		{
			MakeWarriors();
			if (role.bags == null)
			{
				role.bags = new PBBags();
			}
			foreach (KeyValuePair<uint, PBCardWarrior> card in cards)
			{
				if (!fightPos.ContainsKey(card.Key))
				{
					role.bags.cards.Add(card.Value);
				}
			}
			role.bags.form_book.AddRange(formBooks);
			if (role.formation_positions == null)
			{
				role.formation_positions = new PBFormation();
			}
			role.formation_positions.hero = new PBHeroWarriorFormationPosition();
			role.formation_positions.hero.hero = hero;
			role.formation_positions.hero.pos = heroPos;
			role.formation_positions.formbook_id = formBookId;
			foreach (KeyValuePair<uint, uint> fighter in fightPos)
			{
				PBCardWarriorFormationPosition p = new PBCardWarriorFormationPosition();
				p.card = cards[fighter.Key];
				p.pos = fighter.Value;
				role.formation_positions.fight_cards.Add(p);
			}
			role.inn_infos = innInfos;
		}

		// C3: the souls of a warrior not held yet make it: as many souls go as constants.GetRecuritCost
		// asks for their quality, the card comes
		private IEnumerable<object> Answer_CGSoulRecuitReq(CGSoulRecuitReq req)
		{
			Dictionary<string, string> soul = Tables.Row("item", req.template_id);
			uint warrior = Tables.U(soul, "等同标志");
			uint cost = Calc("constants.GetRecuritCost", "value", "card_iq", Quality(req.template_id));
			if (Tables.U(soul, "物品类型") != (uint)EItemType.SOUL || WarriorRow(warrior) == null || WarriorOf(warrior) != null
				|| Held(req.template_id) < cost)
			{
				yield return Refused("protocol.CGSoulRecuitReq", req);
				yield break;
			}
			List<object> notices = new List<object> { DelItem(req.template_id, cost) };
			Give(warrior, 1, new PBLootReward(), notices);
			foreach (object notice in notices)
			{
				yield return notice;
			}
			GCSoulRecuitAck ack = new GCSoulRecuitAck();
			ack.warrior_id = warrior;
			yield return ack;
		}

		// C5: a star more, from the star's unlock level (btnlevctr row 1) to the cap (constant 143); the
		// hero pays its star's consumption row, a card the pills, souls and coin of warriorupgradestar.txt
		// for its quality
		private IEnumerable<object> Answer_CGStarUpgradeReq(CGStarUpgradeReq req)
		{
			PBBaseWarrior w = WarriorOf(req.template_id);
			List<object> notices = new List<object>();
			uint star = w == null ? 0 : GetProp(w, EWarriorIntProps.EWIP_Star);
			Dictionary<string, string> costs = Tables.Row("warriorupgradestar", star);
			string grade = w == null || Quality(w.template_id) >= starUpColumns.Length ? null : starUpColumns[Quality(w.template_id)];
			bool paid = false;
			if (w != null && costs != null && grade != null && star < ServerConstant(143)
				&& GetProp(w, EWarriorIntProps.EWIP_LEVEL) >= Tables.U(Tables.Row("btnlevctr", (uint)EFunctionLevelOpenType.WarriorDetailUpStar), "等级"))
			{
				if (w == hero.base_warrior)
				{
					uint consumption = Tables.U(costs, "主角升星消耗");
					paid = consumption != 0 && Pay(consumption, 1, notices);
				}
				else
				{
					List<uint[]> items = new List<uint[]>();
					if (Tables.U(costs, grade + "升星丹数目") > 0)
					{
						items.Add(new uint[] { STAR_PILL, Tables.U(costs, grade + "升星丹数目") });
					}
					uint soul = SoulOf(w.template_id);
					if (Tables.U(costs, grade + "魂魄数目") > 0 && soul != 0)
					{
						items.Add(new uint[] { soul, Tables.U(costs, grade + "魂魄数目") });
					}
					paid = PayLists(items, new List<uint[]> { new uint[] { (uint)EConsumptionParams.ECP_COIN, Tables.U(costs, grade + "银两") } }, 1, notices);
				}
			}
			if (!paid)
			{
				yield return Refused("protocol.CGStarUpgradeReq", req);
				yield break;
			}
			SetProp(w, EWarriorIntProps.EWIP_Star, star + 1);
			WorkOut(w, null);
			notices.Add(UpdateOf(req.template_id));
			notices.Add(AckOf("protocol.CGStarUpgradeReq", req));
			foreach (object answer in notices)
			{
				yield return answer;
			}
		}

		// the first soul (by id) that recruits the warrior; 0 when none
		private static uint SoulOf(uint warrior)
		{
			uint soul = 0;
			foreach (Dictionary<string, string> row in Tables.Rows("item"))
			{
				uint id = Tables.U(row, "ID");
				if (Tables.U(row, "物品类型") == (uint)EItemType.SOUL && Tables.U(row, "等同标志") == warrior && (soul == 0 || id < soul))
				{
					soul = id;
				}
			}
			return soul;
		}

		// C6: the hero becomes the next template of its quality chain (item.txt), paying the consumption
		// row that constant 535 (quality 2) or 536 (quality 3) names
		private IEnumerable<object> Answer_CGUpQualityReq(CGUpQualityReq req)
		{
			MakeWarriors();
			uint next = Tables.U(Tables.Row("item", hero.base_warrior.template_id), "下一品质ID");
			uint quality = Quality(hero.base_warrior.template_id);
			uint consumption = quality == 2 ? ServerConstant(535) : quality == 3 ? ServerConstant(536) : 0;
			List<object> notices = new List<object>();
			if (next == 0 || consumption == 0 || !Pay(consumption, 1, notices))
			{
				yield return Refused("protocol.CGUpQualityReq", req);
				yield break;
			}
			hero.base_warrior.template_id = next;
			WorkOut(hero.base_warrior, null);
			notices.Add(UpdateOf(next));
			notices.Add(AckOf("protocol.CGUpQualityReq", req));
			foreach (object answer in notices)
			{
				yield return answer;
			}
		}

		// the exp to raise a warrior of the quality from the level (warriorlevel.txt, by grade)
		private static uint LevelUpExp(uint level, uint quality)
		{
			string[] grades = { "丁级", "丙级", "乙级", "甲级" };
			return quality < grades.Length ? Tables.U(Tables.Row("warriorlevel", level), grades[quality] + "弟子升级所需经验") : 0;
		}

		// C7: the source card goes and the share of all its exp that the pill passes (constant
		// 7001-7003, of 10000) raises the target, at most to the hero's level; the pill (the consumption
		// row of constant 7005-7007) is taken
		private IEnumerable<object> Answer_CGWarriorEngulfReq(CGWarriorEngulfReq req)
		{
			PBBaseWarrior target = WarriorOf(req.template_id);
			PBCardWarrior source;
			uint heroLevel = GetProp(hero.base_warrior, EWarriorIntProps.EWIP_LEVEL);
			List<object> notices = new List<object>();
			if (target == null || target == hero.base_warrior || !cards.TryGetValue(req.src_warrior, out source) || fightPos.ContainsKey(req.src_warrior)
				|| req.src_warrior == req.template_id || GetProp(source.base_warrior, EWarriorIntProps.EWIP_LEVEL) < 2
				|| GetProp(target, EWarriorIntProps.EWIP_LEVEL) >= heroLevel || req.transmission_type < 1 || req.transmission_type > 3
				|| !Pay(ServerConstant(7004 + req.transmission_type), 1, notices))
			{
				yield return Refused("protocol.CGWarriorEngulfReq", req);
				yield break;
			}
			uint all = GetProp(source.base_warrior, EWarriorIntProps.EWIP_EXP);
			for (uint level = 1; level < GetProp(source.base_warrior, EWarriorIntProps.EWIP_LEVEL); level++)
			{
				all += LevelUpExp(level, Quality(req.src_warrior));
			}
			uint exp = GetProp(target, EWarriorIntProps.EWIP_EXP) + (uint)(all * ((float)ServerConstant(7000 + req.transmission_type) / 10000));
			uint now = GetProp(target, EWarriorIntProps.EWIP_LEVEL);
			while (now < heroLevel && exp >= LevelUpExp(now, Quality(req.template_id)))
			{
				exp -= LevelUpExp(now, Quality(req.template_id));
				now++;
			}
			CardGone(req.src_warrior, notices);
			SetProp(target, EWarriorIntProps.EWIP_LEVEL, now);
			SetProp(target, EWarriorIntProps.EWIP_EXP, exp);
			WorkOut(target, null);
			notices.Add(UpdateOf(req.template_id));
			notices.Add(AckOf("protocol.CGWarriorEngulfReq", req));
			foreach (object answer in notices)
			{
				yield return answer;
			}
		}

		// C8: a training by a recipe of warriordevelop.txt (its consumption row paid) draws new qualities;
		// they are sent in the warrior's update and kept by the server until saved or cancelled
		private IEnumerable<object> Answer_CGWarriorDevelopReq(CGWarriorDevelopReq req)
		{
			PBBaseWarrior w = WarriorOf(req.warrior);
			Dictionary<string, string> recipe = Tables.Row("warriordevelop", req.recipe);
			List<object> notices = new List<object>();
			if (w == null || recipe == null || !Pay(Tables.U(recipe, "消耗表ID"), 1, notices))
			{
				yield return Refused("protocol.CGWarriorDevelopReq", req);
				yield break;
			}
			uint[] kept;
			uint[] rolled = trained.TryGetValue(w, out kept) ? (uint[])kept.Clone() : new uint[developProps.Length];
			for (int i = 0; i < rolled.Length; i++)
			{
				rolled[i] += (uint)dice.Next(1, 5 * (int)req.recipe + 1);
			}
			developed[req.warrior] = rolled;
			PBBaseWarrior shown = (PBBaseWarrior)new EmpriseSerializer().DeepClone(w);
			WorkOut(shown, rolled);
			notices.Add(UpdateOf(req.warrior, shown));
			notices.Add(AckOf("protocol.CGWarriorDevelopReq", req));
			foreach (object answer in notices)
			{
				yield return answer;
			}
		}

		private IEnumerable<object> Answer_CGSaveWarriorDevelopReq(CGSaveWarriorDevelopReq req)
		{
			uint[] rolled;
			PBBaseWarrior w = WarriorOf(req.warrior);
			if (w == null || !developed.TryGetValue(req.warrior, out rolled))
			{
				yield return Refused("protocol.CGSaveWarriorDevelopReq", req);
				yield break;
			}
			developed.Remove(req.warrior);
			trained[w] = rolled;
			WorkOut(w, null);
			yield return UpdateOf(req.warrior);
			yield return AckOf("protocol.CGSaveWarriorDevelopReq", req);
		}

		// the roll is dropped: the warrior is sent again as it is kept
		private IEnumerable<object> Answer_CGCancleWarriorDevelopReq(CGCancleWarriorDevelopReq req)
		{
			if (WarriorOf(req.warrior) == null || !developed.Remove(req.warrior))
			{
				yield return Refused("protocol.CGCancleWarriorDevelopReq", req);
				yield break;
			}
			yield return UpdateOf(req.warrior);
			yield return AckOf("protocol.CGCancleWarriorDevelopReq", req);
		}

		// the warrior's acupoint at the index, when it has reached the acupoint's unlock level
		private static PBAcupoint AcupointOf(PBBaseWarrior w, uint index)
		{
			return w != null && index < w.meridians.acupoints.Count && GetProp(w, EWarriorIntProps.EWIP_LEVEL) >= Calc("acupoint_unlockLevel", "value", "index", index)
				? w.meridians.acupoints[(int)index] : null;
		}

		// C9: another acupoint of acupoint.txt is drawn for the index, kept by the server until saved
		private IEnumerable<object> Answer_CGChangeAcupointReq(CGChangeAcupointReq req)
		{
			PBAcupoint acupoint = AcupointOf(WarriorOf(req.warrior_template_id), req.index);
			if (acupoint == null)
			{
				yield return Refused("protocol.CGChangeAcupointReq", req);
				yield break;
			}
			List<uint> others = new List<uint>();
			foreach (Dictionary<string, string> row in Tables.Rows("acupoint"))
			{
				if (Tables.U(row, "ID") != acupoint.id)
				{
					others.Add(Tables.U(row, "ID"));
				}
			}
			GCChangeAcupointAck ack = new GCChangeAcupointAck();
			ack.index = req.index;
			ack.id = others[dice.Next(others.Count)];
			drawnAcupoint[req.warrior_template_id] = new uint[] { req.index, ack.id };
			yield return ack;
		}

		private IEnumerable<object> Answer_CGAcupointSaveReq(CGAcupointSaveReq req)
		{
			uint[] drawn;
			PBBaseWarrior w = WarriorOf(req.warrior_template_id);
			PBAcupoint acupoint = AcupointOf(w, req.index);
			if (acupoint == null || !drawnAcupoint.TryGetValue(req.warrior_template_id, out drawn) || drawn[0] != req.index)
			{
				yield return Refused("protocol.CGAcupointSaveReq", req);
				yield break;
			}
			drawnAcupoint.Remove(req.warrior_template_id);
			acupoint.id = drawn[1];
			yield return Meridians(w);
			yield return AckOf("protocol.CGAcupointSaveReq", req);
		}

		// C9: the cards and souls fed go, each giving its item.swallow_exp; the acupoint rises while the
		// exp reaches its acupoint_level_exp, the rest kept towards the next level
		private IEnumerable<object> Answer_CGAcupointEngulfReq(CGAcupointEngulfReq req)
		{
			PBBaseWarrior w = WarriorOf(req.template_id);
			PBAcupoint acupoint = AcupointOf(w, req.index);
			bool known = acupoint != null && req.items.Count > 0;
			foreach (ItemAcupointEngulf item in req.items)
			{
				uint had;
				bool card = cards.ContainsKey(item.item_id) && !fightPos.ContainsKey(item.item_id) && item.item_id != req.template_id && item.num == 1;
				known &= card || (Tables.U(Tables.Row("item", item.item_id), "物品类型") == (uint)EItemType.SOUL && templateItems.TryGetValue(item.item_id, out had) && had >= item.num && item.num > 0);
			}
			if (!known)
			{
				yield return Refused("protocol.CGAcupointEngulfReq", req);
				yield break;
			}
			uint exp;
			acupointExp.TryGetValue(acupoint, out exp);
			List<object> gone = new List<object>();
			foreach (ItemAcupointEngulf item in req.items)
			{
				PBCardWarrior card;
				if (cards.TryGetValue(item.item_id, out card))
				{
					exp += Calc("item.swallow_exp", "exp", "item_quality", Quality(item.item_id), "item_level", GetProp(card.base_warrior, EWarriorIntProps.EWIP_LEVEL));
					CardGone(item.item_id, gone);
					continue;
				}
				exp += item.num * Calc("item.swallow_exp", "exp", "item_quality", Quality(item.item_id), "item_level", 1);
				gone.Add(DelItem(item.item_id, item.num));
			}
			foreach (object notice in gone)
			{
				yield return notice;
			}
			Dictionary<string, string> row = Tables.Row("acupoint", acupoint.id);
			for (uint need; exp >= (need = Calc("acupoint_level_exp", "value", "value", Tables.U(row, "升级经验"), "growth", Tables.U(row, "经验成长"),
				"level", acupoint.level, "quality", Tables.U(row, "品质"))); acupoint.level++)
			{
				exp -= need;
			}
			acupointExp[acupoint] = exp;
			yield return Meridians(w);
			yield return AckOf("protocol.CGAcupointEngulfReq", req);
		}

		private static GCMeridiansChangeNtf Meridians(PBBaseWarrior w)
		{
			GCMeridiansChangeNtf ntf = new GCMeridiansChangeNtf();
			ntf.warrior_template_id = w.template_id;
			ntf.meridians = w.meridians;
			return ntf;
		}

		// C10: a warrior to a fight position (0-8): a fighter standing there leaves, or, when the one
		// sent was fighting already, changes place with it (the hero too); a new fighter in an empty
		// position only while the hero's level (level.txt) allows more fighters
		private IEnumerable<object> Answer_CGSetFightWarriorReq(CGSetFightWarriorReq req)
		{
			bool isHero = WarriorOf(req.template_id) == hero.base_warrior;
			uint oldPos = isHero ? heroPos : 0;
			bool wasFighting = isHero || fightPos.TryGetValue(req.template_id, out oldPos);
			uint occupant = 0;
			foreach (KeyValuePair<uint, uint> f in fightPos)
			{
				if (f.Value == req.pos && f.Key != req.template_id)
				{
					occupant = f.Key;
				}
			}
			bool heroThere = !isHero && heroPos == req.pos;
			bool full = fightPos.Count + 1 >= Tables.U(Tables.Row("level", GetProp(hero.base_warrior, EWarriorIntProps.EWIP_LEVEL)), "最大上阵侠客数");
			if (WarriorOf(req.template_id) == null || req.pos > 8 || (wasFighting && oldPos == req.pos) || (heroThere && !wasFighting)
				|| (!wasFighting && occupant == 0 && full))
			{
				yield return Refused("protocol.CGSetFightWarriorReq", req);
				yield break;
			}
			if (wasFighting && !isHero)
			{
				fightPos.Remove(req.template_id);
				yield return DelFighter(req.template_id);
			}
			if (occupant != 0)
			{
				fightPos.Remove(occupant);
				yield return DelFighter(occupant);
			}
			if (heroThere || isHero)
			{
				heroPos = heroThere ? oldPos : req.pos;
				GCHeroWarriorPosChangeNtf pos = new GCHeroWarriorPosChangeNtf();
				pos.pos = heroPos;
				yield return pos;
			}
			if (!isHero)
			{
				yield return AddFighter(req.template_id, req.pos);
			}
			if (occupant != 0 && wasFighting)
			{
				yield return AddFighter(occupant, oldPos);
			}
			yield return AckOf("protocol.CGSetFightWarriorReq", req);
		}

		private GCDelFightCardWarriorNtf DelFighter(uint templateId)
		{
			GCDelFightCardWarriorNtf del = new GCDelFightCardWarriorNtf();
			del.template_id = templateId;
			return del;
		}

		private GCAddFightCardWarriorNtf AddFighter(uint templateId, uint pos)
		{
			fightPos[templateId] = pos;
			GCAddFightCardWarriorNtf add = new GCAddFightCardWarriorNtf();
			add.pos = pos;
			add.card = cards[templateId];
			return add;
		}

		private PBFormBook FormBookOf(PBUniqueId id)
		{
			MakeWarriors();
			foreach (PBFormBook book in formBooks)
			{
				if (id != null && book.id.id == id.id && book.id.server_id == id.server_id && book.id.server_init_time == id.server_init_time)
				{
					return book;
				}
			}
			return null;
		}

		// C11: the book the formation uses, kept with the formation
		private IEnumerable<object> Answer_CGInstallFormBookReq(CGInstallFormBookReq req)
		{
			PBFormBook book = FormBookOf(req.id);
			if (book == null)
			{
				yield return Refused("protocol.CGInstallFormBookReq", req);
				yield break;
			}
			formBookId = book.id;
			yield return AckOf("protocol.CGInstallFormBookReq", req);
		}

		// C12: the books fed go (not the one upgraded, nor the one the formation uses), each giving its
		// item.swallow_exp; the book rises while its exp reaches item.level_up_exp, up to item.max_level
		private IEnumerable<object> Answer_CGUpgradeFormBookReq(CGUpgradeFormBookReq req)
		{
			PBFormBook book = FormBookOf(req.id);
			bool known = book != null && req.swallow_formbook.Count > 0;
			List<PBFormBook> fed = new List<PBFormBook>();
			foreach (PBUniqueId id in req.swallow_formbook)
			{
				PBFormBook one = FormBookOf(id);
				known &= one != null && one != book && one.id != formBookId && !fed.Contains(one);
				fed.Add(one);
			}
			if (!known)
			{
				yield return Refused("protocol.CGUpgradeFormBookReq", req);
				yield break;
			}
			foreach (PBFormBook one in fed)
			{
				book.exp += Calc("item.swallow_exp", "exp", "item_quality", Quality(one.template_id), "item_level", one.level);
				formBooks.Remove(one);
				GCBagsDelFormBookNtf del = new GCBagsDelFormBookNtf();
				del.id = one.id;
				yield return del;
			}
			uint quality = Quality(book.template_id);
			for (uint need; book.level < Calc("item.max_level", "level", "item_quality", quality)
				&& book.exp >= (need = Calc("item.level_up_exp", "exp", "level", book.level, "item_quality", quality)); book.level++)
			{
				book.exp -= need;
			}
			GCUpdateFormBookNtf update = new GCUpdateFormBookNtf();
			update.form_book = book;
			yield return update;
			yield return AckOf("protocol.CGUpgradeFormBookReq", req);
		}

		// C4: a free summon of a pool: one of its free times goes, its loot row is rolled
		private IEnumerable<object> Answer_CGFreeInnSummonReq(CGFreeInnSummonReq req)
		{
			MakeWarriors();
			PBInnSummonTimesInfo info = innInfos.infos.Find(i => i.id == req.id);
			if (info == null || info.daily_free_times == 0)
			{
				yield return Refused("protocol.CGFreeInnSummonReq", req);
				yield break;
			}
			info.daily_free_times--;
			info.last_free_timestamp = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			GCInnSummonTimesInfoChangeNtf times = new GCInnSummonTimesInfoChangeNtf();
			times.infos = innInfos;
			yield return times;
			List<object> notices = new List<object>();
			GCFreeInnSummonAck ack = (GCFreeInnSummonAck)AckOf("protocol.CGFreeInnSummonReq", req);
			ack.reward = Loot(innPools[req.id][1], notices);
			notices.Add(ack);
			foreach (object answer in notices)
			{
				yield return answer;
			}
		}

		// C4: a paid summon (the pool's consumption row) rolls the pool's loot row once; a series pays
		// and rolls SERIES_SUMMONS times
		private IEnumerable<object> Answer_CGPayInnSummonReq(CGPayInnSummonReq req)
		{
			List<PBLootReward> rewards = new List<PBLootReward>();
			List<object> notices = Summons(req.id, 1, rewards);
			GCPayInnSummonAck ack = (GCPayInnSummonAck)AckOf("protocol.CGPayInnSummonReq", req);
			if (notices == null)
			{
				SetErrCode(ack, ERR_FAILED);
				notices = new List<object>();
			}
			else
			{
				ack.reward = rewards[0];
			}
			notices.Add(ack);
			return notices;
		}

		private IEnumerable<object> Answer_CGSeriesInnSummonReq(CGSeriesInnSummonReq req)
		{
			GCSeriesInnsummonAck ack = (GCSeriesInnsummonAck)AckOf("protocol.CGSeriesInnSummonReq", req);
			List<object> notices = Summons(req.id, SERIES_SUMMONS, ack.reward);
			if (notices == null)
			{
				SetErrCode(ack, ERR_FAILED);
				notices = new List<object>();
			}
			notices.Add(ack);
			return notices;
		}

		// the notices of times paid summons of a pool, their rewards added; null, with nothing taken,
		// for an unknown pool or a price the role can't pay
		private List<object> Summons(uint pool, uint times, List<PBLootReward> rewards)
		{
			MakeWarriors();
			uint[] rows;
			List<object> notices = new List<object>();
			if (!innPools.TryGetValue(pool, out rows) || !Pay(rows[0], times, notices))
			{
				return null;
			}
			for (uint i = 0; i < times; i++)
			{
				rewards.Add(Loot(rows[1], notices));
			}
			return notices;
		}
	}
}
