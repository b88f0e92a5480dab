// Stand-in for the game server's items and equipment: the bags; boxes opened by their loot rows (with their keys); equipment
// and skills put on any warrior of the role, the piece in the slot released first; strengthening, rebuilding, gems, sale,
// fragments, skill upgrades and refining worked out by the shipped tables and formulas; the black marketeer's chain; the
// rename and avatar cards.
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// template ids of the item table (003_QuadeNo/Resources/config/item.txt) that the role starts with
		public const uint ITEM_CARD = 1005;			// a warrior card (the Warriors piece's)
		public const uint ITEM_EQUIP = 2001;			// a weapon, two held
		public const uint ITEM_CLOTHES = 2002;		// blue clothes
		public const uint ITEM_EQUIP_FRAGMENT = 2101;
		public const uint ITEM_SKILL = 3001;			// two held
		public const uint ITEM_SKILL_BLUE = 3002;
		public const uint ITEM_GEM = 4001;
		public const uint ITEM_BOX = 5001;
		public const uint ITEM_BOX_KEY = 5002;
		public const uint ITEM_GIFT_BOX = 5007;			// a box with no key
		public const uint ITEM_RENAME_CARD = 5004;
		public const uint ITEM_ICON_CARD = 5005;
		public const uint ITEM_SOUL = 1101;

		// the server constants that name the consumption rows of the rename and the avatar change, and the
		// most items used at once
		private const uint RENAME_COST = 2304;
		private const uint ICON_COST = 2305;
		private const uint MAX_USE = 12;
		// what a refined warrior's training potential comes back as (its star pills as STAR_PILL)
		private const uint ITEM_DEVELOP_PILL = 30004;
		// the star-up table's columns by warrior quality (丙 2, 乙 3, 甲 4)
		private static readonly string[] starUpColumns = { null, null, "丙级", "乙级", "甲级" };

		// the role's equipment and skills (worn ones too), template items, and the warrior wearing each piece
		private readonly Dictionary<uint, PBEquip> equips = new Dictionary<uint, PBEquip>();
		private readonly Dictionary<uint, PBSkill> skills = new Dictionary<uint, PBSkill>();
		private readonly Dictionary<uint, uint> templateItems = new Dictionary<uint, uint>();
		private readonly Dictionary<uint, uint> wornBy = new Dictionary<uint, uint>();
		private uint nextItemId = 900;
		private bool itemsMade;
		// the role's avatar picture, and the one uploaded that waits for its check
		private string roleIcon = string.Empty;
		private string pendingIcon;

		private void MakeItems()
		{
			if (itemsMade)
			{
				return;
			}
			itemsMade = true;
			NewEquip(ITEM_EQUIP);
			NewEquip(ITEM_EQUIP);
			// one of each other slot type (clothes, shoes, head, necklace) and a skill of the second mold
			foreach (uint other in new uint[] { ITEM_CLOTHES, 2003, 2004, 2005 })
			{
				NewEquip(other);
			}
			NewSkill(ITEM_SKILL);
			NewSkill(ITEM_SKILL);
			NewSkill(ITEM_SKILL_BLUE);
			templateItems[ITEM_GEM] = 6;
			templateItems[ITEM_EQUIP_FRAGMENT] = 5;
			templateItems[ITEM_BOX] = 1;
			templateItems[ITEM_BOX_KEY] = 1;
			templateItems[ITEM_GIFT_BOX] = 1;
			templateItems[ITEM_RENAME_CARD] = 1;
			templateItems[ITEM_ICON_CARD] = 2;
			templateItems[ITEM_SOUL] = 10;
			templateItems[1102] = 30;
			templateItems[1104] = 10;
			foreach (uint fragment in ROBBED_FRAGMENTS)
			{
				templateItems[fragment] = 1;
			}
			templateItems[STAMINA_PILL] = 2;
			// the warriors and the items that their jobs take
			MakeWarriors();
		}

		private PBUniqueId NewId()
		{
			PBUniqueId id = new PBUniqueId();
			id.server_id = settings.ServerId;
			id.id = ++nextItemId;
			return id;
		}

		private PBEquip NewEquip(uint templateId)
		{
			PBEquip e = new PBEquip();
			e.id = NewId();
			e.template_id = templateId;
			e.level = 1;
			e.holes.Add(0);
			e.holes.Add(0);
			equips[e.id.id] = e;
			return e;
		}

		private PBSkill NewSkill(uint templateId)
		{
			PBSkill s = new PBSkill();
			s.id = NewId();
			s.template_id = templateId;
			s.level = 1;
			skills[s.id.id] = s;
			return s;
		}

		// the bags hold what no warrior wears; the worn pieces go with their warriors' slots
		private void FillRole_Items(PBRole role)
		{
			MakeItems();
			if (role.bags == null)
			{
				role.bags = new PBBags();
			}
			foreach (PBEquip e in equips.Values)
			{
				if (!wornBy.ContainsKey(e.id.id))
				{
					role.bags.equips.Add(e);
				}
			}
			foreach (PBSkill s in skills.Values)
			{
				if (!wornBy.ContainsKey(s.id.id))
				{
					role.bags.skills.Add(s);
				}
			}
			foreach (KeyValuePair<uint, uint> item in templateItems)
			{
				PBTemplateItem t = new PBTemplateItem();
				t.template_id = item.Key;
				t.num = item.Value;
				role.bags.template_items.Add(t);
			}
			role.properties.str_vars.Add(StrVar(ERoleStringVars.RV_STR_Icon, roleIcon));
		}

		private object AddItem(uint templateId, uint num)
		{
			templateItems[templateId] = Held(templateId) + num;
			GCBagsAddTemplateItemNtf ntf = new GCBagsAddTemplateItemNtf();
			ntf.template_id = templateId;
			ntf.num = num;
			return ntf;
		}

		// null when the role has fewer than num
		private object DelItem(uint templateId, uint num)
		{
			uint had = Held(templateId);
			if (had < num || num == 0)
			{
				return null;
			}
			templateItems[templateId] = had - num;
			GCBagsDelTemplateItemNtf ntf = new GCBagsDelTemplateItemNtf();
			ntf.template_id = templateId;
			ntf.num = num;
			return ntf;
		}

		private uint Held(uint templateId)
		{
			uint had;
			templateItems.TryGetValue(templateId, out had);
			return had;
		}

		private static object Failed(object ack)
		{
			SetErrCode(ack, ERR_FAILED);
			return ack;
		}

		private static object[] Refuse(object ack)
		{
			return new object[] { Failed(ack) };
		}

		private static Dictionary<string, string> ItemRow(uint templateId)
		{
			return Tables.Row("item", templateId);
		}

		// the row of the equipment table, and the slot type, of an equipment template; 0 when it is none
		private static uint EquipType(uint templateId)
		{
			Dictionary<string, string> item = ItemRow(templateId);
			return Tables.U(item, "物品类型") == (uint)EItemType.EQUIP ? Tables.U(Tables.Row("equip", Tables.U(item, "子表ID")), "装备类型") : 0;
		}

		// the gem table's row of a gem template; null when it is none
		private static Dictionary<string, string> GemRow(uint templateId)
		{
			Dictionary<string, string> item = ItemRow(templateId);
			return Tables.U(item, "物品类型") == (uint)EItemType.EIT_Gem ? Tables.Row("gem", Tables.U(item, "子表ID")) : null;
		}

		private PBEquip AnyEquip(PBUniqueId id)
		{
			PBEquip e;
			return id != null && equips.TryGetValue(id.id, out e) ? e : null;
		}

		private PBEquip BagEquip(PBUniqueId id)
		{
			PBEquip e = AnyEquip(id);
			return e != null && !wornBy.ContainsKey(e.id.id) ? e : null;
		}

		private PBSkill AnySkill(PBUniqueId id)
		{
			PBSkill s;
			return id != null && skills.TryGetValue(id.id, out s) ? s : null;
		}

		private PBSkill BagSkill(PBUniqueId id)
		{
			PBSkill s = AnySkill(id);
			return s != null && !wornBy.ContainsKey(s.id.id) ? s : null;
		}

		private static PBEquipsSlots EquipSlots(PBBaseWarrior w)
		{
			if (w.equip_slots == null)
			{
				w.equip_slots = new PBEquipsSlots();
			}
			return w.equip_slots;
		}

		private static PBSkillSlots SkillSlots(PBBaseWarrior w)
		{
			if (w.skill_slots == null)
			{
				w.skill_slots = new PBSkillSlots();
			}
			return w.skill_slots;
		}

		// a worn equip back to the bag (nothing when it is in the bag): the slot's notice, then the bag's
		private void TakeOffEquip(PBEquip e, List<object> notices)
		{
			uint warrior;
			if (!wornBy.TryGetValue(e.id.id, out warrior))
			{
				return;
			}
			wornBy.Remove(e.id.id);
			EquipSlots(WarriorOf(warrior)).slots.RemoveAll(s => s.equip == e);
			GCEquipSlotsDelEquipNtf del = new GCEquipSlotsDelEquipNtf();
			del.warrior = warrior;
			del.id = e.id;
			notices.Add(del);
			GCBagsAddEquipNtf add = new GCBagsAddEquipNtf();
			add.equip = e;
			notices.Add(add);
		}

		private void TakeOffSkill(PBSkill s, List<object> notices)
		{
			uint warrior;
			if (!wornBy.TryGetValue(s.id.id, out warrior))
			{
				return;
			}
			wornBy.Remove(s.id.id);
			SkillSlots(WarriorOf(warrior)).slots.RemoveAll(slot => slot.skill == s);
			GCSkillSlotsDelSkillNtf del = new GCSkillSlotsDelSkillNtf();
			del.warrior = warrior;
			del.id = s.id;
			notices.Add(del);
			GCBagsAddSkillNtf add = new GCBagsAddSkillNtf();
			add.skill = s;
			notices.Add(add);
		}

		// a card of the bag gone; what it wears comes back to the bag first
		private void CardGone(uint card, List<object> notices)
		{
			PBBaseWarrior w = cards[card].base_warrior;
			EquipSlots(w).slots.ConvertAll(slot => slot.equip).ForEach(e => TakeOffEquip(e, notices));
			SkillSlots(w).slots.ConvertAll(slot => slot.skill).ForEach(s => TakeOffSkill(s, notices));
			cards.Remove(card);
			GCBagsDelCardWarriorNtf del = new GCBagsDelCardWarriorNtf();
			del.id = card;
			notices.Add(del);
		}

		// an equip of the bag gone; the gems in its sockets come back to the bag
		private void EquipGone(PBEquip e, List<object> notices)
		{
			equips.Remove(e.id.id);
			foreach (uint gem in e.holes)
			{
				if (gem != 0)
				{
					notices.Add(AddItem(gem, 1));
				}
			}
			GCBagsDelEquipNtf ntf = new GCBagsDelEquipNtf();
			ntf.id = e.id;
			notices.Add(ntf);
		}

		private void SkillGone(PBSkill s, List<object> notices)
		{
			skills.Remove(s.id.id);
			GCBagsDelSkillNtf ntf = new GCBagsDelSkillNtf();
			ntf.id = s.id;
			notices.Add(ntf);
		}

		private static object UpdateEquip(PBEquip e)
		{
			GCUpdateEquipNtf ntf = new GCUpdateEquipNtf();
			ntf.equip = e;
			return ntf;
		}

		// D2/D3: a box (or the key of one) opens it with its key: both are used up, and the box's loot row is
		// rolled once for each; a recovery item is the store's piece's; nothing else is used this way
		private IEnumerable<object> Answer_CGUseItemReq(CGUseItemReq req)
		{
			MakeItems();
			List<object> recovered = UseRecovery(req);
			if (recovered != null)
			{
				return recovered;
			}
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGUseItemReq", req);
			uint box = req.template_id;
			Dictionary<string, string> boxRow = null;
			uint type = Tables.U(ItemRow(box), "物品类型");
			if (type == 100 || type == 106)
			{
				boxRow = Tables.Row("box", Tables.U(ItemRow(box), "子表ID"));
			}
			else if (type == 101)
			{
				// the box whose key it is, and the item of that box
				boxRow = Tables.Rows("box").Find(r => Tables.U(r, "钥匙ID") == req.template_id);
				Dictionary<string, string> boxItem = Tables.Rows("item").Find(r => (Tables.U(r, "物品类型") == 100 || Tables.U(r, "物品类型") == 106)
					&& boxRow != null && Tables.U(r, "子表ID") == Tables.U(boxRow, "ID"));
				box = Tables.U(boxItem, "ID");
			}
			uint key = Tables.U(boxRow, "钥匙ID");
			uint loot = Tables.U(boxRow, "掉落表ID");
			if (boxRow == null || Tables.Row("loot", loot) == null || req.num == 0 || req.num > ServerConstant(MAX_USE)
				|| Held(box) < req.num || (key != 0 && Held(key) < req.num))
			{
				return Refuse(ack);
			}
			answers.Add(DelItem(box, req.num));
			if (key != 0)
			{
				answers.Add(DelItem(key, req.num));
			}
			GCOpenTreasureBoxNtf open = new GCOpenTreasureBoxNtf();
			open.rewards = new PBLootReward();
			for (uint i = 0; i < req.num; i++)
			{
				PBLootReward reward = Loot(loot, answers);
				open.rewards.param_awards.AddRange(reward.param_awards);
				open.rewards.template_awards.AddRange(reward.template_awards);
				open.rewards.equips.AddRange(reward.equips);
				open.rewards.skill.AddRange(reward.skill);
				open.rewards.warrior_cards.AddRange(reward.warrior_cards);
			}
			answers.Add(open);
			answers.Add(ack);
			return answers;
		}

		// D5: an equip onto a warrior of the role, in the slot of its type; the piece in that slot goes back
		// to the bag first, and one that another warrior wears leaves that warrior
		private IEnumerable<object> Answer_CGInstallEquipReq(CGInstallEquipReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGInstallEquipReq", req);
			PBBaseWarrior w = WarriorOf(req.warrior);
			PBEquip e = AnyEquip(req.id);
			uint type = e == null ? 0 : EquipType(e.template_id);
			uint wearer;
			if (w == null || type == 0 || (wornBy.TryGetValue(e.id.id, out wearer) && wearer == req.warrior))
			{
				return Refuse(ack);
			}
			TakeOffEquip(e, answers);
			PBEquipSlot old = EquipSlots(w).slots.Find(s => s.type == type);
			if (old != null)
			{
				TakeOffEquip(old.equip, answers);
			}
			PBEquipSlot slot = new PBEquipSlot();
			slot.type = type;
			slot.equip = e;
			w.equip_slots.slots.Add(slot);
			wornBy[e.id.id] = req.warrior;
			GCBagsDelEquipNtf del = new GCBagsDelEquipNtf();
			del.id = e.id;
			answers.Add(del);
			GCEquipSlotsAddEquipNtf add = new GCEquipSlotsAddEquipNtf();
			add.warrior = req.warrior;
			add.equip = e;
			answers.Add(add);
			answers.Add(ack);
			return answers;
		}

		// D6: the equip the warrior wears goes back to the bag
		private IEnumerable<object> Answer_CGUninstallEquipReq(CGUninstallEquipReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGUninstallEquipReq", req);
			PBEquip e = AnyEquip(req.id);
			uint warrior;
			if (e == null || !wornBy.TryGetValue(e.id.id, out warrior) || warrior != req.warrior)
			{
				return Refuse(ack);
			}
			TakeOffEquip(e, answers);
			answers.Add(ack);
			return answers;
		}

		// D7: levels up for the coin that the formula asks at each level, up to the cap (the hero's level and
		// the equip's max level) or while the coin lasts; the levels gained
		private uint Strengthen(PBEquip e, uint times, List<object> notices)
		{
			uint quality = Quality(e.template_id);
			uint cap = Math.Min(Has(EConsumptionParams.ECP_HERO_LEVEL), Calc("equip.max_level", "max_level", "quality", quality));
			uint coin = 0;
			uint done = 0;
			for (; done < times && e.level + done < cap; done++)
			{
				uint next = Calc("equip.up_grade_consumption", "coin", "quality", quality, "level", e.level + done);
				if (Has(EConsumptionParams.ECP_COIN) < coin + next)
				{
					break;
				}
				coin += next;
			}
			if (done > 0)
			{
				PayParam(EConsumptionParams.ECP_COIN, coin, notices);
				e.level += done;
				e.cost += coin;
			}
			return done;
		}

		private IEnumerable<object> Answer_CGUpgradeEquipReq(CGUpgradeEquipReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGUpgradeEquipReq", req);
			PBEquip e = AnyEquip(req.id);
			if (e == null || Strengthen(e, 1, answers) == 0)
			{
				return Refuse(ack);
			}
			answers.Add(UpdateEquip(e));
			answers.Add(ack);
			return answers;
		}

		// D7 one-key, for the VIP level that the VIP table opens it at: as many levels as the cap and the coin allow
		private IEnumerable<object> Answer_CGFastUpgradeEquipReq(CGFastUpgradeEquipReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGFastUpgradeEquipReq", req);
			PBEquip e = AnyEquip(req.id);
			uint vip = Tables.U(Tables.Row("vipcontrol", (uint)EVIPControlType.EVIPC_OneKey_StrenthenEqip), "VIPLevel");
			if (e == null || Has(EConsumptionParams.ECP_VIP_LEVEL) < vip || Strengthen(e, uint.MaxValue, answers) == 0)
			{
				return Refuse(ack);
			}
			answers.Add(UpdateEquip(e));
			answers.Add(ack);
			return answers;
		}

		// D8: the fed equipment of the bag is gone; its star exp (swallow formula) raises the stars half a star
		// at a time while it covers each step's demand, the rest kept; the coin spent strengthening the fed
		// pieces comes back by the swallow-coin formula
		private IEnumerable<object> Answer_CGEquipSwallowReq(CGEquipSwallowReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			GCEquipSwallowAck ack = (GCEquipSwallowAck)AckOf("protocol.CGEquipSwallowReq", req);
			PBEquip e = AnyEquip(req.id);
			uint quality = e == null ? 0 : Quality(e.template_id);
			uint maxStars = e == null ? 0 : 2 * Tables.U(Tables.Row("equip", Tables.U(ItemRow(e.template_id), "子表ID")), "最大星级");
			List<PBEquip> fed = new List<PBEquip>();
			foreach (PBUniqueId id in req.swallow_equips)
			{
				PBEquip f = BagEquip(id);
				if (f == null || f == e || fed.Contains(f))
				{
					return Refuse(ack);
				}
				fed.Add(f);
			}
			if (e == null || fed.Count == 0 || e.stars >= maxStars)
			{
				return Refuse(ack);
			}
			uint exp = e.stars_exp;
			foreach (PBEquip f in fed)
			{
				exp += Calc("equip.equip_get_add_star_exp", "exp", "stars", f.stars, "stars_exp", f.stars_exp, "quality", Quality(f.template_id));
				ack.gain_coin += Calc("equip.swallow_gain_coin", "coin", "cost", f.cost);
				EquipGone(f, answers);
			}
			for (uint need; e.stars < maxStars && exp >= (need = Calc("equip.equip_add_star_demand_exp", "demand_exp", "stars", e.stars, "quality", quality)); e.stars++)
			{
				exp -= need;
			}
			e.stars_exp = exp;
			answers.Add(UpdateEquip(e));
			if (ack.gain_coin > 0)
			{
				answers.Add(SetRoleInt(ERoleIntVars.ERIV_Coin, RoleInt(ERoleIntVars.ERIV_Coin) + ack.gain_coin));
			}
			answers.Add(ack);
			return answers;
		}

		// whether a gem (by its kind, the item's equality flag) fits a socket: a kind that the formula gives
		// for the equipment's type, other than the kind in the other socket
		private static bool GemFits(PBEquip e, uint index, uint gem)
		{
			Dictionary<string, double> kinds = Tables.Formula("equip.equip_type_gem_id", new Dictionary<string, double> { { "type", EquipType(e.template_id) } });
			uint kind = Tables.U(ItemRow(gem), "等同标志");
			uint other = e.holes.Count > 1 ? e.holes[index == 0 ? 1 : 0] : 0;
			return GemRow(gem) != null && (kinds["id1"] == kind || kinds["id2"] == kind) && (other == 0 || Tables.U(ItemRow(other), "等同标志") != kind);
		}

		// D9: a gem of the bag into a socket; a gem already there comes back to the bag
		private IEnumerable<object> Answer_CGGemInlayReq(CGGemInlayReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGGemInlayReq", req);
			PBEquip e = AnyEquip(req.id);
			if (e == null || req.index >= e.holes.Count || Held(req.gem_id) == 0 || !GemFits(e, req.index, req.gem_id))
			{
				return Refuse(ack);
			}
			if (e.holes[(int)req.index] != 0)
			{
				answers.Add(AddItem(e.holes[(int)req.index], 1));
			}
			answers.Add(DelItem(req.gem_id, 1));
			e.holes[(int)req.index] = req.gem_id;
			answers.Add(UpdateEquip(e));
			answers.Add(ack);
			return answers;
		}

		// D9: the socket's gem goes back to the bag
		private IEnumerable<object> Answer_CGGemUnInlayReq(CGGemUnInlayReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGGemUnInlayReq", req);
			PBEquip e = AnyEquip(req.id);
			if (e == null || req.index >= e.holes.Count || e.holes[(int)req.index] == 0)
			{
				return Refuse(ack);
			}
			answers.Add(AddItem(e.holes[(int)req.index], 1));
			e.holes[(int)req.index] = 0;
			answers.Add(UpdateEquip(e));
			answers.Add(ack);
			return answers;
		}

		// D10: the socket's gem and its upgrade count less one of the same gem from the bag make the gem table's
		// next gem, for its upgrade price in coin
		private IEnumerable<object> Answer_CGGemInEquipSyntheticReq(CGGemInEquipSyntheticReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGGemInEquipSyntheticReq", req);
			PBEquip e = AnyEquip(req.id);
			uint gem = e != null && req.index < e.holes.Count ? e.holes[(int)req.index] : 0;
			Dictionary<string, string> row = GemRow(gem);
			uint next = Tables.U(row, "升级宝石ID");
			uint need = Tables.U(row, "升级数量");
			if (next == 0 || need == 0 || Held(gem) < need - 1 || !PayParam(EConsumptionParams.ECP_COIN, Tables.U(row, "升级价格"), answers))
			{
				return Refuse(ack);
			}
			if (need > 1)
			{
				answers.Add(DelItem(gem, need - 1));
			}
			e.holes[(int)req.index] = next;
			answers.Add(UpdateEquip(e));
			answers.Add(ack);
			return answers;
		}

		// D11: the bag's gems in whole batches of the upgrade count make the next gem, each batch for its price
		private IEnumerable<object> Answer_CGGemSyntheticReq(CGGemSyntheticReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGGemSyntheticReq", req);
			Dictionary<string, string> row = GemRow(req.item_id);
			uint next = Tables.U(row, "升级宝石ID");
			uint need = Tables.U(row, "升级数量");
			uint batches = need == 0 ? 0 : Held(req.item_id) / need;
			if (next == 0 || batches == 0 || !PayParam(EConsumptionParams.ECP_COIN, batches * Tables.U(row, "升级价格"), answers))
			{
				return Refuse(ack);
			}
			answers.Add(DelItem(req.item_id, batches * need));
			answers.Add(AddItem(next, batches));
			answers.Add(ack);
			return answers;
		}

		// D12: an equip of the bag sold for the item's sale value and the coin its strengthening gives back (the
		// price the client shows); its ack is named GCSelltemAck
		private IEnumerable<object> Answer_CGSellItemReq(CGSellItemReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			GCSelltemAck ack = new GCSelltemAck();
			PBEquip e = BagEquip(req.id);
			uint value = e == null ? 0 : Tables.U(ItemRow(e.template_id), "出售掉落");
			if (value == 0)
			{
				return Refuse(ack);
			}
			ack.coin = value + Calc("equip.swallow_gain_coin", "coin", "cost", e.cost);
			EquipGone(e, answers);
			answers.Add(SetRoleInt(ERoleIntVars.ERIV_Coin, RoleInt(ERoleIntVars.ERIV_Coin) + ack.coin));
			answers.Add(ack);
			return answers;
		}

		// D13: the compose count of a fragment of the kind (item type and equality flag) makes the equipment
		// that the flag names
		private IEnumerable<object> Answer_CGFragmentComposeReq(CGFragmentComposeReq req)
		{
			MakeItems();
			GCFragmentComposeAck ack = (GCFragmentComposeAck)AckOf("protocol.CGFragmentComposeReq", req);
			if (req.type == (uint)EItemType.EIT_Skill)
			{
				return ComposeRobbedSkill(req, ack);
			}
			List<object> answers = new List<object>();
			Dictionary<string, string> fragment = Tables.Rows("item").Find(r => Tables.U(r, "物品类型") == req.type && Tables.U(r, "等同标志") == req.equality_id
				&& Tables.U(r, "合成数量") > 0 && Held(Tables.U(r, "ID")) >= Tables.U(r, "合成数量"));
			if (fragment == null || req.type != (uint)EItemType.ITEM_TYPE_EQUIP || EquipType(req.equality_id) == 0)
			{
				return Refuse(ack);
			}
			answers.Add(DelItem(Tables.U(fragment, "ID"), Tables.U(fragment, "合成数量")));
			Give(req.equality_id, 1, ack.reward, answers);
			answers.Add(ack);
			return answers;
		}

		// D15: a skill into a warrior's open slot (the level table's count of open slots for its level), not
		// when it wears the same skill; the skill in that slot goes back to the bag first, and one that another
		// warrior wears leaves that warrior
		private IEnumerable<object> Answer_CGInstallSkillReq(CGInstallSkillReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGInstallSkillReq", req);
			PBBaseWarrior w = WarriorOf(req.warrior);
			PBSkill s = AnySkill(req.id);
			if (w == null || s == null || req.pos >= Tables.U(Tables.Row("level", GetProp(w, EWarriorIntProps.EWIP_LEVEL)), "技能槽开放数目")
				|| SkillSlots(w).slots.Exists(slot => slot.skill.template_id == s.template_id))
			{
				return Refuse(ack);
			}
			TakeOffSkill(s, answers);
			PBSkillSlot old = w.skill_slots.slots.Find(slot => slot.pos == req.pos);
			if (old != null)
			{
				TakeOffSkill(old.skill, answers);
			}
			PBSkillSlot added = new PBSkillSlot();
			added.pos = req.pos;
			added.skill = s;
			w.skill_slots.slots.Add(added);
			wornBy[s.id.id] = req.warrior;
			GCBagsDelSkillNtf del = new GCBagsDelSkillNtf();
			del.id = s.id;
			answers.Add(del);
			GCSkillSlotsAddSkillNtf add = new GCSkillSlotsAddSkillNtf();
			add.warrior = req.warrior;
			add.pos = req.pos;
			add.skill = s;
			answers.Add(add);
			answers.Add(ack);
			return answers;
		}

		// D15: the skill the warrior wears goes back to the bag
		private IEnumerable<object> Answer_CGUninstallSkillReq(CGUninstallSkillReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGUninstallSkillReq", req);
			PBSkill s = AnySkill(req.id);
			uint warrior;
			if (s == null || !wornBy.TryGetValue(s.id.id, out warrior) || warrior != req.warrior)
			{
				return Refuse(ack);
			}
			TakeOffSkill(s, answers);
			answers.Add(ack);
			return answers;
		}

		// D16: the fed skills of the bag are gone; their swallow exp raises the skill a level at a time while it
		// covers each level's exp, up to the item's max level, the rest kept
		private IEnumerable<object> Answer_CGUpgradeSkillReq(CGUpgradeSkillReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGUpgradeSkillReq", req);
			PBSkill s = AnySkill(req.id);
			uint quality = s == null ? 0 : Quality(s.template_id);
			List<PBSkill> fed = new List<PBSkill>();
			foreach (PBUniqueId id in req.swallow_skills)
			{
				PBSkill f = BagSkill(id);
				if (f == null || f == s || fed.Contains(f))
				{
					return Refuse(ack);
				}
				fed.Add(f);
			}
			uint max = Calc("item.max_level", "level", "item_quality", quality);
			if (s == null || fed.Count == 0 || s.level >= max)
			{
				return Refuse(ack);
			}
			foreach (PBSkill f in fed)
			{
				s.exp += Calc("item.swallow_exp", "exp", "item_quality", Quality(f.template_id), "item_level", f.level);
				SkillGone(f, answers);
			}
			for (uint need; s.level < max && s.exp >= (need = Calc("item.level_up_exp", "exp", "item_quality", quality, "level", s.level)); s.level++)
			{
				s.exp -= need;
			}
			GCUpdateSkillNtf update = new GCUpdateSkillNtf();
			update.skill = s;
			answers.Add(update);
			answers.Add(ack);
			return answers;
		}

		// D17: what is refined is gone, and the refine formulas' returns are given: equipment and skills of the
		// bag (money; equipment also the coin its strengthening gives back), souls (soul stones each), warrior
		// cards neither fighting nor the hero (money, soul stones, star and training pills; their pieces go back
		// to the bag first)
		private IEnumerable<object> Answer_CGLianHuaReq(CGLianHuaReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			GCLianHuaAck ack = (GCLianHuaAck)AckOf("protocol.CGLianHuaReq", req);
			uint money = 0, soulStones = 0, starPills = 0, developPills = 0;
			List<PBEquip> equipsGone = new List<PBEquip>();
			List<PBSkill> skillsGone = new List<PBSkill>();
			Dictionary<uint, uint> soulsGone = new Dictionary<uint, uint>();
			List<uint> cardsGone = new List<uint>();
			foreach (PBUniqueIdPair p in req.ids)
			{
				PBEquip e = p.type == (uint)EItemType.EQUIP ? BagEquip(p.id) : null;
				PBSkill s = p.type == (uint)EItemType.SKILL ? BagSkill(p.id) : null;
				if (e != null && !equipsGone.Contains(e))
				{
					equipsGone.Add(e);
					money += Calc("lianhua.equip_ret", "money", "quality", Quality(e.template_id), "star_level", e.stars) + Calc("equip.swallow_gain_coin", "coin", "cost", e.cost);
				}
				else if (s != null && !skillsGone.Contains(s))
				{
					skillsGone.Add(s);
					money += Calc("lianhua.skill_ret", "money", "quality", Quality(s.template_id), "star_level", s.level);
				}
				else
				{
					return Refuse(ack);
				}
			}
			foreach (PBUIntPair p in req.item_ids)
			{
				uint type = Tables.U(ItemRow(p.first), "物品类型");
				uint quality = Quality(p.first);
				uint souls;
				soulsGone.TryGetValue(p.first, out souls);
				if (type == (uint)EItemType.SOUL && p.second > 0 && Held(p.first) >= souls + p.second)
				{
					soulsGone[p.first] = souls + p.second;
					soulStones += Calc("lianhua.card_soul_ret", "value", "quality", quality) * p.second;
				}
				else if (type == (uint)EItemType.WARRIOR && p.second == 1 && cards.ContainsKey(p.first) && !fightPos.ContainsKey(p.first) && !cardsGone.Contains(p.first))
				{
					cardsGone.Add(p.first);
					PBBaseWarrior w = cards[p.first].base_warrior;
					uint level = GetProp(w, EWarriorIntProps.EWIP_LEVEL);
					uint upSouls = 0, upPills = 0;
					for (uint star = 0; star < GetProp(w, EWarriorIntProps.EWIP_Star) && quality < starUpColumns.Length && starUpColumns[quality] != null; star++)
					{
						upSouls += Tables.U(Tables.Row("warriorupgradestar", star), starUpColumns[quality] + "魂魄数目");
						upPills += Tables.U(Tables.Row("warriorupgradestar", star), starUpColumns[quality] + "升星丹数目");
					}
					Dictionary<string, double> back = Tables.Formula("lianhua.card_ret", new Dictionary<string, double> { { "level", level }, { "quality", quality },
						{ "up_soul_card", upSouls }, { "up_dan", upPills }, { "left_potential", GetProp(w, EWarriorIntProps.WarriorIntProps_WarriorPoint) } });
					money += (uint)back["money"];
					starPills += (uint)back["up_dan"];
					developPills += (uint)back["develop_dan"];
					soulStones += (uint)back["soul_stone"];
					foreach (PBAcupoint acupoint in w.meridians == null ? new List<PBAcupoint>() : w.meridians.acupoints)
					{
						soulStones += Calc("lianhua.acupoint_ret", "value", "acupoint_level", acupoint.level, "quality", quality);
					}
				}
				else
				{
					return Refuse(ack);
				}
			}
			if (equipsGone.Count + skillsGone.Count + soulsGone.Count + cardsGone.Count == 0)
			{
				return Refuse(ack);
			}
			equipsGone.ForEach(e => EquipGone(e, answers));
			skillsGone.ForEach(s => SkillGone(s, answers));
			foreach (KeyValuePair<uint, uint> souls in soulsGone)
			{
				answers.Add(DelItem(souls.Key, souls.Value));
			}
			cardsGone.ForEach(card => CardGone(card, answers));
			if (money > 0)
			{
				GiveParam(EParamAwardType.JINBI, money, ack.oLootReward, answers);
			}
			if (soulStones > 0)
			{
				GiveParam(EParamAwardType.HUNSHI, soulStones, ack.oLootReward, answers);
			}
			if (starPills > 0)
			{
				Give(STAR_PILL, starPills, ack.oLootReward, answers);
			}
			if (developPills > 0)
			{
				Give(ITEM_DEVELOP_PILL, developPills, ack.oLootReward, answers);
			}
			answers.Add(ack);
			return answers;
		}

		// D18: the black marketeer's next exchange of the chain (the exchange table's next id after the role's
		// last one): its consumption row is paid, its loot row rolled, and the role's last exchange moves on (the
		// exchange id, and the magic trader var that redraws the open panel)
		private IEnumerable<object> Answer_CGExchangeReq(CGExchangeReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			GCExchangeAck ack = (GCExchangeAck)AckOf("protocol.CGExchangeReq", req);
			uint done = RoleInt(ERoleIntVars.ERoleIntVars_ExchangeId);
			uint next = uint.MaxValue;
			foreach (Dictionary<string, string> row in Tables.Rows("exchange"))
			{
				if (Tables.U(row, "ID") > done)
				{
					next = Math.Min(next, Tables.U(row, "ID"));
				}
			}
			Dictionary<string, string> exchange = Tables.Row("exchange", req.id);
			if (req.id != next || Tables.Row("loot", Tables.U(exchange, "掉落ID")) == null || !Pay(Tables.U(exchange, "消耗ID"), 1, answers))
			{
				return Refuse(ack);
			}
			ack.reward = Loot(Tables.U(exchange, "掉落ID"), answers);
			answers.Add(SetRoleInt(ERoleIntVars.ERoleIntVars_ExchangeId, req.id));
			answers.Add(SetRoleInt(ERoleIntVars.ERIV_MagicTrader, req.id));
			answers.Add(ack);
			return answers;
		}

		// D19: the rename card (the consumption row that the server constant names) is used up and the role
		// keeps the new nick, the hero's name with it
		private IEnumerable<object> Answer_CGChangeNameReq(CGChangeNameReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGChangeNameReq", req);
			if (string.IsNullOrEmpty(req.name) || account.Roles.Exists(r => r.Nick == req.name) || !Pay(ServerConstant(RENAME_COST), 1, answers))
			{
				return Refuse(ack);
			}
			account.Chosen.Nick = req.name;
			hero.base_warrior.string_props.RemoveAll(p => p.prop_id == (uint)EWarriorStringProps.EWSP_Name);
			PBWarriorStringProp name = new PBWarriorStringProp();
			name.prop_id = (uint)EWarriorStringProps.EWSP_Name;
			name.value = req.name;
			hero.base_warrior.string_props.Add(name);
			answers.Add(ack);
			return answers;
		}

		// D20: the avatar card (the consumption row that the server constant names) is used up; the uploaded
		// picture waits for its check
		private IEnumerable<object> Answer_CGChangeIconReq(CGChangeIconReq req)
		{
			MakeItems();
			List<object> answers = new List<object>();
			object ack = AckOf("protocol.CGChangeIconReq", req);
			if (string.IsNullOrEmpty(req.icon_url) || !Pay(ServerConstant(ICON_COST), 1, answers))
			{
				return Refuse(ack);
			}
			pendingIcon = req.icon_url;
			answers.Add(ack);
			return answers;
		}

		// the check passes at once: the waiting picture becomes the role's, and nothing waits any more
		private IEnumerable<object> Answer_CGChangeIconStatusReq(CGChangeIconStatusReq req)
		{
			GCChangeIconStatusAck ack = new GCChangeIconStatusAck();
			if (pendingIcon == null)
			{
				return Refuse(ack);
			}
			roleIcon = pendingIcon;
			pendingIcon = null;
			ack.suc = true;
			ack.icon_url = roleIcon;
			return new object[] { ack };
		}
	}
}
