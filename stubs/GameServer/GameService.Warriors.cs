// Stand-in for the game server's warrior and formation part: the role's hero, warrior cards, souls, form books and inn pools, and the answers to recruit, star, quality, transfer, training, meridians, formation, form book and inn requests.
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// the hero, its next quality, and the fight position it stands at
		private PBHeroWarrior hero;
		private uint heroPos = 0;
		private readonly Dictionary<uint, uint> nextQuality = new Dictionary<uint, uint> { { 1001, 1002 }, { 1002, 1003 } };
		// warrior cards by template id, and the fight position of those that fight
		private readonly Dictionary<uint, PBCardWarrior> cards = new Dictionary<uint, PBCardWarrior>();
		private readonly Dictionary<uint, uint> fightPos = new Dictionary<uint, uint>();
		// the warrior each soul recruits (the souls held are template items)
		private readonly Dictionary<uint, uint> soulWarrior = new Dictionary<uint, uint> { { 1102, 1002 }, { 1104, 1004 } };
		private readonly List<PBFormBook> formBooks = new List<PBFormBook>();
		private readonly PBInnInfos innInfos = new PBInnInfos();
		// a training rolled and not saved yet, and acupoints drawn and not saved yet
		private readonly Dictionary<uint, List<PBWarriorIntProp>> developed = new Dictionary<uint, List<PBWarriorIntProp>>();
		private readonly Dictionary<uint, uint> drawnAcupoint = new Dictionary<uint, uint>();
		private readonly Random dice = new Random();
		private bool warriorsMade;

		// qualities that a training draws again
		private static readonly EWarriorIntProps[] developProps = { EWarriorIntProps.EWIP_HP_UP, EWarriorIntProps.EWIP_ATK_UP, EWarriorIntProps.EWIP_MO_UP };

		private void MakeWarriors()
		{
			if (warriorsMade)
			{
				return;
			}
			warriorsMade = true;
			hero = new PBHeroWarrior();
			hero.base_warrior = NewWarrior(1001, 5);
			// the role's own: the name, gender and job it was created with
			PBWarriorStringProp name = new PBWarriorStringProp();
			name.prop_id = (uint)EWarriorStringProps.EWSP_Name;
			name.value = account.RoleNick;
			hero.base_warrior.string_props.Add(name);
			SetProp(hero.base_warrior, EWarriorIntProps.EWIP_Sex, account.RoleGender);
			SetProp(hero.base_warrior, EWarriorIntProps.PROFESSION, account.RoleJob);
			cards[1003] = new PBCardWarrior();
			cards[1003].base_warrior = NewWarrior(1003, 3);
			cards[1004] = new PBCardWarrior();
			cards[1004].base_warrior = NewWarrior(1004, 1);
			for (uint i = 1; i <= 2; i++)
			{
				PBFormBook book = new PBFormBook();
				book.id = new PBUniqueId();
				book.id.server_id = 1;
				book.id.server_init_time = 1;
				book.id.id = i;
				book.template_id = 1;
				book.level = 1;
				formBooks.Add(book);
			}
			foreach (uint pool in new uint[] { 2, 3 })
			{
				PBInnSummonTimesInfo info = new PBInnSummonTimesInfo();
				info.id = pool;
				info.daily_free_times = 1;
				innInfos.infos.Add(info);
			}
		}

		private static PBBaseWarrior NewWarrior(uint templateId, uint level)
		{
			PBBaseWarrior w = new PBBaseWarrior();
			w.template_id = templateId;
			SetProp(w, EWarriorIntProps.EWIP_LEVEL, level);
			SetProp(w, EWarriorIntProps.EWIP_Star, 0);
			SetProp(w, EWarriorIntProps.EWIP_EXP, 10 * level);
			foreach (EWarriorIntProps p in developProps)
			{
				SetProp(w, p, 10);
			}
			w.meridians = new PBMeridians();
			PBAcupoint acupoint = new PBAcupoint();
			acupoint.id = 1;
			acupoint.level = 1;
			w.meridians.acupoints.Add(acupoint);
			return w;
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
			if (hero.base_warrior.template_id == templateId)
			{
				return hero.base_warrior;
			}
			PBCardWarrior card;
			return cards.TryGetValue(templateId, out card) ? card.base_warrior : null;
		}

		// the notice that sends a warrior again after a change
		private object UpdateOf(uint templateId)
		{
			if (hero.base_warrior.template_id == templateId)
			{
				GCUpdateHeroWarriorNtf h = new GCUpdateHeroWarriorNtf();
				h.hero = hero;
				return h;
			}
			GCUpdateCardWarriorNtf ntf = new GCUpdateCardWarriorNtf();
			ntf.card = cards[templateId];
			return ntf;
		}

		private object Refused(string reqName, object req)
		{
			object ack = AckOf(reqName, req);
			SetErrCode(ack, ERR_FAILED);
			return ack;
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
			foreach (KeyValuePair<uint, uint> fighter in fightPos)
			{
				PBCardWarriorFormationPosition p = new PBCardWarriorFormationPosition();
				p.card = cards[fighter.Key];
				p.pos = fighter.Value;
				role.formation_positions.fight_cards.Add(p);
			}
			role.inn_infos = innInfos;
		}

		// the souls of a warrior not held yet make it: the souls go, the card comes
		private IEnumerable<object> Answer_CGSoulRecuitReq(CGSoulRecuitReq req)
		{
			uint warrior;
			uint num;
			if (!soulWarrior.TryGetValue(req.template_id, out warrior) || !templateItems.TryGetValue(req.template_id, out num) || WarriorOf(warrior) != null)
			{
				yield return Refused("protocol.CGSoulRecuitReq", req);
				yield break;
			}
			GCSoulRecuitAck ack = new GCSoulRecuitAck();
			ack.warrior_id = warrior;
			yield return ack;
			yield return DelItem(req.template_id, num);
			PBCardWarrior card = new PBCardWarrior();
			card.base_warrior = NewWarrior(warrior, 1);
			cards[warrior] = card;
			GCBagsAddCardWarriorNtf add = new GCBagsAddCardWarriorNtf();
			add.card = card;
			yield return add;
		}

		private IEnumerable<object> Answer_CGStarUpgradeReq(CGStarUpgradeReq req)
		{
			PBBaseWarrior w = WarriorOf(req.template_id);
			if (w == null)
			{
				yield return Refused("protocol.CGStarUpgradeReq", req);
				yield break;
			}
			SetProp(w, EWarriorIntProps.EWIP_Star, GetProp(w, EWarriorIntProps.EWIP_Star) + 1);
			yield return UpdateOf(req.template_id);
			yield return AckOf("protocol.CGStarUpgradeReq", req);
		}

		// the hero becomes the template of the next quality
		private IEnumerable<object> Answer_CGUpQualityReq(CGUpQualityReq req)
		{
			uint next;
			if (!nextQuality.TryGetValue(hero.base_warrior.template_id, out next))
			{
				yield return Refused("protocol.CGUpQualityReq", req);
				yield break;
			}
			hero.base_warrior.template_id = next;
			yield return UpdateOf(next);
			yield return AckOf("protocol.CGUpQualityReq", req);
		}

		// the source card goes; its exp passes to the target
		private IEnumerable<object> Answer_CGWarriorEngulfReq(CGWarriorEngulfReq req)
		{
			PBBaseWarrior target = WarriorOf(req.template_id);
			if (target == null || !cards.ContainsKey(req.src_warrior) || fightPos.ContainsKey(req.src_warrior) || req.src_warrior == req.template_id)
			{
				yield return Refused("protocol.CGWarriorEngulfReq", req);
				yield break;
			}
			uint exp = GetProp(cards[req.src_warrior].base_warrior, EWarriorIntProps.EWIP_EXP);
			cards.Remove(req.src_warrior);
			GCBagsDelCardWarriorNtf del = new GCBagsDelCardWarriorNtf();
			del.id = req.src_warrior;
			yield return del;
			SetProp(target, EWarriorIntProps.EWIP_EXP, GetProp(target, EWarriorIntProps.EWIP_EXP) + exp);
			yield return UpdateOf(req.template_id);
			yield return AckOf("protocol.CGWarriorEngulfReq", req);
		}

		// a training draws new qualities, kept by the server until saved or cancelled
		private IEnumerable<object> Answer_CGWarriorDevelopReq(CGWarriorDevelopReq req)
		{
			PBBaseWarrior w = WarriorOf(req.warrior);
			if (w == null)
			{
				yield return Refused("protocol.CGWarriorDevelopReq", req);
				yield break;
			}
			List<PBWarriorIntProp> drawn = new List<PBWarriorIntProp>();
			foreach (EWarriorIntProps p in developProps)
			{
				PBWarriorIntProp prop = new PBWarriorIntProp();
				prop.prop_id = (uint)p;
				prop.value = GetProp(w, p) + (uint)dice.Next(1, 5 * (int)Math.Max(req.recipe, 1));
				drawn.Add(prop);
			}
			developed[req.warrior] = drawn;
			yield return AckOf("protocol.CGWarriorDevelopReq", req);
		}

		private IEnumerable<object> Answer_CGSaveWarriorDevelopReq(CGSaveWarriorDevelopReq req)
		{
			List<PBWarriorIntProp> drawn;
			if (!developed.TryGetValue(req.warrior, out drawn))
			{
				yield return Refused("protocol.CGSaveWarriorDevelopReq", req);
				yield break;
			}
			developed.Remove(req.warrior);
			PBBaseWarrior w = WarriorOf(req.warrior);
			foreach (PBWarriorIntProp prop in drawn)
			{
				SetProp(w, (EWarriorIntProps)prop.prop_id, prop.value);
			}
			yield return UpdateOf(req.warrior);
			yield return AckOf("protocol.CGSaveWarriorDevelopReq", req);
		}

		private IEnumerable<object> Answer_CGCancleWarriorDevelopReq(CGCancleWarriorDevelopReq req)
		{
			developed.Remove(req.warrior);
			yield return AckOf("protocol.CGCancleWarriorDevelopReq", req);
		}

		// another acupoint is drawn for the index, kept by the server until saved
		private IEnumerable<object> Answer_CGChangeAcupointReq(CGChangeAcupointReq req)
		{
			PBBaseWarrior w = WarriorOf(req.warrior_template_id);
			if (w == null || req.index >= w.meridians.acupoints.Count)
			{
				yield return Refused("protocol.CGChangeAcupointReq", req);
				yield break;
			}
			GCChangeAcupointAck ack = new GCChangeAcupointAck();
			ack.index = req.index;
			ack.id = w.meridians.acupoints[(int)req.index].id == 1 ? 2u : 1u;
			drawnAcupoint[req.warrior_template_id] = ack.id;
			yield return ack;
		}

		private IEnumerable<object> Answer_CGAcupointSaveReq(CGAcupointSaveReq req)
		{
			uint id;
			PBBaseWarrior w = WarriorOf(req.warrior_template_id);
			if (w == null || req.index >= w.meridians.acupoints.Count || !drawnAcupoint.TryGetValue(req.warrior_template_id, out id))
			{
				yield return Refused("protocol.CGAcupointSaveReq", req);
				yield break;
			}
			drawnAcupoint.Remove(req.warrior_template_id);
			w.meridians.acupoints[(int)req.index].id = id;
			yield return Meridians(w);
			yield return AckOf("protocol.CGAcupointSaveReq", req);
		}

		// each item fed raises the acupoint one level
		private IEnumerable<object> Answer_CGAcupointEngulfReq(CGAcupointEngulfReq req)
		{
			PBBaseWarrior w = WarriorOf(req.template_id);
			if (w == null || req.index >= w.meridians.acupoints.Count)
			{
				yield return Refused("protocol.CGAcupointEngulfReq", req);
				yield break;
			}
			foreach (ItemAcupointEngulf item in req.items)
			{
				w.meridians.acupoints[(int)req.index].level += item.num;
			}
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

		// a warrior to a fight position: a fighter standing there leaves, or, when the one sent
		// was fighting already, changes place with it (the hero too)
		private IEnumerable<object> Answer_CGSetFightWarriorReq(CGSetFightWarriorReq req)
		{
			bool isHero = hero.base_warrior.template_id == req.template_id;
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
			if (WarriorOf(req.template_id) == null || (wasFighting && oldPos == req.pos) || (heroThere && !wasFighting))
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
			foreach (PBFormBook book in formBooks)
			{
				if (id != null && book.id.id == id.id && book.id.server_id == id.server_id && book.id.server_init_time == id.server_init_time)
				{
					return book;
				}
			}
			return null;
		}

		private IEnumerable<object> Answer_CGInstallFormBookReq(CGInstallFormBookReq req)
		{
			yield return FormBookOf(req.id) == null ? Refused("protocol.CGInstallFormBookReq", req) : AckOf("protocol.CGInstallFormBookReq", req);
		}

		// the books fed go; the book fed rises a level each
		private IEnumerable<object> Answer_CGUpgradeFormBookReq(CGUpgradeFormBookReq req)
		{
			PBFormBook book = FormBookOf(req.id);
			if (book == null || req.swallow_formbook.Count == 0)
			{
				yield return Refused("protocol.CGUpgradeFormBookReq", req);
				yield break;
			}
			foreach (PBUniqueId id in req.swallow_formbook)
			{
				PBFormBook fed = FormBookOf(id);
				if (fed == null || fed == book)
				{
					continue;
				}
				formBooks.Remove(fed);
				book.level++;
				GCBagsDelFormBookNtf del = new GCBagsDelFormBookNtf();
				del.id = fed.id;
				yield return del;
			}
			GCUpdateFormBookNtf update = new GCUpdateFormBookNtf();
			update.form_book = book;
			yield return update;
			yield return AckOf("protocol.CGUpgradeFormBookReq", req);
		}

		// a free summon of a pool: one of its free times goes, a soul comes
		private IEnumerable<object> Answer_CGFreeInnSummonReq(CGFreeInnSummonReq req)
		{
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
			GCFreeInnSummonAck ack = (GCFreeInnSummonAck)AckOf("protocol.CGFreeInnSummonReq", req);
			foreach (object add in Summoned(ack.reward))
			{
				yield return add;
			}
			yield return ack;
		}

		// a summoned soul: in the reward shown, and in the bag
		private IEnumerable<object> Summoned(PBLootReward reward)
		{
			PBTemplateItemLootAward soul = new PBTemplateItemLootAward();
			soul.template_id = 1104;
			soul.num = 1;
			reward.template_awards.Add(soul);
			yield return AddItem(soul.template_id, soul.num);
		}
	}
}
