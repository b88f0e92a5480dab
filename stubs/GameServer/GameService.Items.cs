// Stand-in for the game server's items and equipment: the bags, using items and boxes, wearing and strengthening equipment, gems, skills, refining, the black marketeer, the rename and avatar cards.
using System.Collections.Generic;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// template ids of the item table (003_QuadeNo/Resources/config/item.txt) the role holds
		public const uint ITEM_CARD = 1005;			// a warrior card (the Warriors piece's) that wears the equipment and skills
		public const uint ITEM_EQUIP = 2001;		// a weapon
		public const uint ITEM_EQUIP_FRAGMENT = 2101;	// its fragment (5 make one)
		public const uint ITEM_SKILL = 3001;
		public const uint ITEM_GEM = 4001;			// level 1 gem (3 make the level 2 one)
		public const uint ITEM_GEM_NEXT = 4002;
		public const uint ITEM_BOX = 5001;
		public const uint ITEM_BOX_KEY = 5002;
		public const uint ITEM_GIFT_BOX = 5007;		// a box with no key
		public const uint ITEM_RENAME_CARD = 5004;
		public const uint ITEM_ICON_CARD = 5005;
		public const uint ITEM_SOUL = 1101;

		// what the stand-in gives back: a box's content, a coin amount for a sale or a rebuild
		public const uint BOX_REWARD = ITEM_GEM;
		public const uint GAIN_COIN = 100;

		// the role's equipment, skills and template items, and where each equip and skill is worn
		private readonly Dictionary<uint, PBEquip> equips = new Dictionary<uint, PBEquip>();
		private readonly Dictionary<uint, PBSkill> skills = new Dictionary<uint, PBSkill>();
		private readonly Dictionary<uint, uint> templateItems = new Dictionary<uint, uint>();
		private readonly Dictionary<uint, uint> wornBy = new Dictionary<uint, uint>();
		private uint nextItemId = 900;
		private bool itemsMade;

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
			foreach (uint other in new uint[] { 2002, 2003, 2004, 2005 })
			{
				NewEquip(other);
			}
			NewSkill(ITEM_SKILL);
			NewSkill(ITEM_SKILL);
			NewSkill(3002);
			templateItems[ITEM_GEM] = 6;
			templateItems[ITEM_EQUIP_FRAGMENT] = 5;
			templateItems[ITEM_BOX] = 1;
			templateItems[ITEM_BOX_KEY] = 1;
			templateItems[ITEM_GIFT_BOX] = 1;
			templateItems[ITEM_RENAME_CARD] = 1;
			templateItems[ITEM_ICON_CARD] = 1;
			templateItems[5003] = 3;	// speakers, one a world chat line
			templateItems[ITEM_SOUL] = 10;
			templateItems[1102] = 30;
			templateItems[1104] = 10;
			foreach (uint fragment in ROBBED_FRAGMENTS)
			{
				templateItems[fragment] = 1;
			}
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
		}

		private object AddItem(uint templateId, uint num)
		{
			uint had;
			templateItems.TryGetValue(templateId, out had);
			templateItems[templateId] = had + num;
			GCBagsAddTemplateItemNtf ntf = new GCBagsAddTemplateItemNtf();
			ntf.template_id = templateId;
			ntf.num = num;
			return ntf;
		}

		// null when the role has fewer than num
		private object DelItem(uint templateId, uint num)
		{
			uint had;
			if (!templateItems.TryGetValue(templateId, out had) || had < num || num == 0)
			{
				return null;
			}
			templateItems[templateId] = had - num;
			GCBagsDelTemplateItemNtf ntf = new GCBagsDelTemplateItemNtf();
			ntf.template_id = templateId;
			ntf.num = num;
			return ntf;
		}

		private static object Failed(object ack)
		{
			SetErrCode(ack, ERR_FAILED);
			return ack;
		}

		private static PBLootReward ItemReward(uint templateId, uint num)
		{
			PBLootReward reward = new PBLootReward();
			PBTemplateItemLootAward award = new PBTemplateItemLootAward();
			award.template_id = templateId;
			award.num = num;
			reward.template_awards.Add(award);
			return reward;
		}

		private PBEquip BagEquip(PBUniqueId id)
		{
			PBEquip e;
			return id != null && equips.TryGetValue(id.id, out e) && !wornBy.ContainsKey(id.id) ? e : null;
		}

		private object DelEquip(PBEquip e)
		{
			equips.Remove(e.id.id);
			GCBagsDelEquipNtf ntf = new GCBagsDelEquipNtf();
			ntf.id = e.id;
			return ntf;
		}

		private static object UpdateEquip(PBEquip e)
		{
			GCUpdateEquipNtf ntf = new GCUpdateEquipNtf();
			ntf.equip = e;
			return ntf;
		}

		// D2/D3: the items are used up (a box's key with it); a box gives its content
		private IEnumerable<object> Answer_CGUseItemReq(CGUseItemReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGUseItemReq", req);
			object del = DelItem(req.template_id, req.num);
			if (del == null)
			{
				yield return Failed(ack);
				yield break;
			}
			yield return del;
			object key = req.template_id == ITEM_BOX ? DelItem(ITEM_BOX_KEY, req.num) : null;
			if (key != null)
			{
				yield return key;
			}
			if (req.template_id == ITEM_BOX || req.template_id == ITEM_GIFT_BOX)
			{
				yield return AddItem(BOX_REWARD, req.num);
				GCOpenTreasureBoxNtf box = new GCOpenTreasureBoxNtf();
				box.rewards = ItemReward(BOX_REWARD, req.num);
				yield return box;
			}
			yield return ack;
		}

		// D5: the equip leaves the bag for the warrior's slot
		private IEnumerable<object> Answer_CGInstallEquipReq(CGInstallEquipReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGInstallEquipReq", req);
			PBEquip e = BagEquip(req.id);
			if (e == null || req.warrior != ITEM_CARD)
			{
				yield return Failed(ack);
				yield break;
			}
			wornBy[e.id.id] = req.warrior;
			GCBagsDelEquipNtf del = new GCBagsDelEquipNtf();
			del.id = e.id;
			yield return del;
			GCEquipSlotsAddEquipNtf add = new GCEquipSlotsAddEquipNtf();
			add.warrior = req.warrior;
			add.equip = e;
			yield return add;
			yield return ack;
		}

		// D6: the worn equip goes back to the bag
		private IEnumerable<object> Answer_CGUninstallEquipReq(CGUninstallEquipReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGUninstallEquipReq", req);
			uint warrior;
			if (req.id == null || !wornBy.TryGetValue(req.id.id, out warrior) || warrior != req.warrior)
			{
				yield return Failed(ack);
				yield break;
			}
			wornBy.Remove(req.id.id);
			GCEquipSlotsDelEquipNtf del = new GCEquipSlotsDelEquipNtf();
			del.warrior = req.warrior;
			del.id = req.id;
			yield return del;
			GCBagsAddEquipNtf add = new GCBagsAddEquipNtf();
			add.equip = equips[req.id.id];
			yield return add;
			yield return ack;
		}

		private PBEquip AnyEquip(PBUniqueId id)
		{
			PBEquip e;
			return id != null && equips.TryGetValue(id.id, out e) ? e : null;
		}

		// D7: one level up
		private IEnumerable<object> Answer_CGUpgradeEquipReq(CGUpgradeEquipReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGUpgradeEquipReq", req);
			PBEquip e = AnyEquip(req.id);
			if (e == null)
			{
				yield return Failed(ack);
				yield break;
			}
			e.level++;
			yield return UpdateEquip(e);
			yield return ack;
		}

		// D7 one-key: several levels up
		private IEnumerable<object> Answer_CGFastUpgradeEquipReq(CGFastUpgradeEquipReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGFastUpgradeEquipReq", req);
			PBEquip e = AnyEquip(req.id);
			if (e == null)
			{
				yield return Failed(ack);
				yield break;
			}
			e.level += 5;
			yield return UpdateEquip(e);
			yield return ack;
		}

		// D8: the fed equipment is gone, its exp goes to the rebuilt one, coins come back
		private IEnumerable<object> Answer_CGEquipSwallowReq(CGEquipSwallowReq req)
		{
			MakeItems();
			GCEquipSwallowAck ack = (GCEquipSwallowAck)AckOf("protocol.CGEquipSwallowReq", req);
			PBEquip e = AnyEquip(req.id);
			if (e == null || req.swallow_equips.Count == 0)
			{
				yield return Failed(ack);
				yield break;
			}
			foreach (PBUniqueId id in req.swallow_equips)
			{
				PBEquip fed = BagEquip(id);
				if (fed != null && fed != e)
				{
					e.stars_exp += fed.level;
					yield return DelEquip(fed);
				}
			}
			yield return UpdateEquip(e);
			ack.gain_coin = GAIN_COIN;
			yield return ack;
		}

		// D9: the gem leaves the bag for the socket
		private IEnumerable<object> Answer_CGGemInlayReq(CGGemInlayReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGGemInlayReq", req);
			PBEquip e = AnyEquip(req.id);
			object del = e != null && req.index < e.holes.Count && e.holes[(int)req.index] == 0 ? DelItem(req.gem_id, 1) : null;
			if (del == null)
			{
				yield return Failed(ack);
				yield break;
			}
			e.holes[(int)req.index] = req.gem_id;
			yield return del;
			yield return UpdateEquip(e);
			yield return ack;
		}

		// D9: the gem goes back to the bag
		private IEnumerable<object> Answer_CGGemUnInlayReq(CGGemUnInlayReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGGemUnInlayReq", req);
			PBEquip e = AnyEquip(req.id);
			if (e == null || req.index >= e.holes.Count || e.holes[(int)req.index] == 0)
			{
				yield return Failed(ack);
				yield break;
			}
			uint gem = e.holes[(int)req.index];
			e.holes[(int)req.index] = 0;
			yield return AddItem(gem, 1);
			yield return UpdateEquip(e);
			yield return ack;
		}

		// D10: the socket's gem and two more of the bag make the next level
		private IEnumerable<object> Answer_CGGemInEquipSyntheticReq(CGGemInEquipSyntheticReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGGemInEquipSyntheticReq", req);
			PBEquip e = AnyEquip(req.id);
			object del = e != null && req.index < e.holes.Count && e.holes[(int)req.index] == ITEM_GEM ? DelItem(ITEM_GEM, 2) : null;
			if (del == null)
			{
				yield return Failed(ack);
				yield break;
			}
			e.holes[(int)req.index] = ITEM_GEM_NEXT;
			yield return del;
			yield return UpdateEquip(e);
			yield return ack;
		}

		// D11: whole batches of three gems make the next level
		private IEnumerable<object> Answer_CGGemSyntheticReq(CGGemSyntheticReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGGemSyntheticReq", req);
			uint had;
			templateItems.TryGetValue(ITEM_GEM, out had);
			object del = req.item_id == ITEM_GEM ? DelItem(ITEM_GEM, had / 3 * 3) : null;
			if (del == null)
			{
				yield return Failed(ack);
				yield break;
			}
			yield return del;
			yield return AddItem(ITEM_GEM_NEXT, had / 3);
			yield return ack;
		}

		// D12: the equip is sold for coins (its ack is named GCSelltemAck)
		private IEnumerable<object> Answer_CGSellItemReq(CGSellItemReq req)
		{
			MakeItems();
			GCSelltemAck ack = new GCSelltemAck();
			PBEquip e = BagEquip(req.id);
			if (e == null)
			{
				yield return Failed(ack);
				yield break;
			}
			yield return DelEquip(e);
			ack.coin = GAIN_COIN;
			yield return ack;
		}

		// D13: five fragments make the equip
		private IEnumerable<object> Answer_CGFragmentComposeReq(CGFragmentComposeReq req)
		{
			MakeItems();
			GCFragmentComposeAck ack = (GCFragmentComposeAck)AckOf("protocol.CGFragmentComposeReq", req);
			if (req.type == (uint)EItemType.EIT_Skill)
			{
				foreach (object answer in ComposeRobbedSkill(req, ack))
				{
					yield return answer;
				}
				yield break;
			}
			object del = req.equality_id == ITEM_EQUIP && req.type == (uint)EItemType.ITEM_TYPE_EQUIP ? DelItem(ITEM_EQUIP_FRAGMENT, 5) : null;
			if (del == null)
			{
				yield return Failed(ack);
				yield break;
			}
			yield return del;
			PBEquip e = NewEquip(ITEM_EQUIP);
			GCBagsAddEquipNtf add = new GCBagsAddEquipNtf();
			add.equip = e;
			yield return add;
			ack.reward.equips.Add(e);
			yield return ack;
		}

		// D15: the skill leaves the bag for the warrior's slot
		private IEnumerable<object> Answer_CGInstallSkillReq(CGInstallSkillReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGInstallSkillReq", req);
			PBSkill s;
			if (req.id == null || !skills.TryGetValue(req.id.id, out s) || wornBy.ContainsKey(req.id.id) || req.warrior != ITEM_CARD)
			{
				yield return Failed(ack);
				yield break;
			}
			wornBy[s.id.id] = req.warrior;
			GCBagsDelSkillNtf del = new GCBagsDelSkillNtf();
			del.id = s.id;
			yield return del;
			GCSkillSlotsAddSkillNtf add = new GCSkillSlotsAddSkillNtf();
			add.warrior = req.warrior;
			add.pos = req.pos;
			add.skill = s;
			yield return add;
			yield return ack;
		}

		// D15: the worn skill goes back to the bag
		private IEnumerable<object> Answer_CGUninstallSkillReq(CGUninstallSkillReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGUninstallSkillReq", req);
			uint warrior;
			if (req.id == null || !wornBy.TryGetValue(req.id.id, out warrior) || warrior != req.warrior)
			{
				yield return Failed(ack);
				yield break;
			}
			wornBy.Remove(req.id.id);
			GCSkillSlotsDelSkillNtf del = new GCSkillSlotsDelSkillNtf();
			del.warrior = req.warrior;
			del.id = req.id;
			yield return del;
			GCBagsAddSkillNtf add = new GCBagsAddSkillNtf();
			add.skill = skills[req.id.id];
			yield return add;
			yield return ack;
		}

		// D16: the fed skills are gone, the upgraded one gains their levels
		private IEnumerable<object> Answer_CGUpgradeSkillReq(CGUpgradeSkillReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGUpgradeSkillReq", req);
			PBSkill s;
			if (req.id == null || !skills.TryGetValue(req.id.id, out s) || req.swallow_skills.Count == 0)
			{
				yield return Failed(ack);
				yield break;
			}
			foreach (PBUniqueId id in req.swallow_skills)
			{
				PBSkill fed;
				if (id.id != s.id.id && skills.TryGetValue(id.id, out fed) && !wornBy.ContainsKey(id.id))
				{
					skills.Remove(id.id);
					s.level += fed.level;
					GCBagsDelSkillNtf del = new GCBagsDelSkillNtf();
					del.id = id;
					yield return del;
				}
			}
			GCUpdateSkillNtf update = new GCUpdateSkillNtf();
			update.skill = s;
			yield return update;
			yield return ack;
		}

		// D17: what is refined is gone; coins come back
		private IEnumerable<object> Answer_CGLianHuaReq(CGLianHuaReq req)
		{
			MakeItems();
			GCLianHuaAck ack = (GCLianHuaAck)AckOf("protocol.CGLianHuaReq", req);
			List<object> gone = new List<object>();
			foreach (PBUniqueIdPair p in req.ids)
			{
				PBEquip e = p.type == (uint)EItemType.EQUIP ? BagEquip(p.id) : null;
				PBSkill s;
				if (e != null)
				{
					gone.Add(DelEquip(e));
				}
				else if (p.type == (uint)EItemType.SKILL && p.id != null && skills.TryGetValue(p.id.id, out s) && !wornBy.ContainsKey(p.id.id))
				{
					skills.Remove(p.id.id);
					GCBagsDelSkillNtf del = new GCBagsDelSkillNtf();
					del.id = p.id;
					gone.Add(del);
				}
			}
			foreach (PBUIntPair p in req.item_ids)
			{
				object del = DelItem(p.first, p.second);
				if (del != null)
				{
					gone.Add(del);
				}
			}
			if (gone.Count == 0)
			{
				yield return Failed(ack);
				yield break;
			}
			foreach (object ntf in gone)
			{
				yield return ntf;
			}
			PBParamLootAward coin = new PBParamLootAward();
			coin.param_award_type = (uint)EParamAwardType.JINBI;
			coin.value = GAIN_COIN;
			ack.oLootReward.param_awards.Add(coin);
			yield return ack;
		}

		// D18: the black marketeer's exchange 1 takes a box key and gives two gems; the role's
		// last exchange id moves on
		private IEnumerable<object> Answer_CGExchangeReq(CGExchangeReq req)
		{
			MakeItems();
			GCExchangeAck ack = (GCExchangeAck)AckOf("protocol.CGExchangeReq", req);
			object del = req.id == 1 ? DelItem(ITEM_BOX_KEY, 1) : null;
			if (del == null)
			{
				yield return Failed(ack);
				yield break;
			}
			yield return del;
			yield return AddItem(ITEM_GEM, 2);
			GCSyncPropNtf sync = new GCSyncPropNtf();
			sync.props = new PBRolePropertiesTransfer();
			PBIntRoleVar done = new PBIntRoleVar();
			done.id = (uint)ERoleIntVars.ERoleIntVars_ExchangeId;
			done.val = req.id;
			sync.props.int_vars.Add(done);
			yield return sync;
			ack.reward = ItemReward(ITEM_GEM, 2);
			yield return ack;
		}

		// D19: the rename card is used up
		private IEnumerable<object> Answer_CGChangeNameReq(CGChangeNameReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGChangeNameReq", req);
			object del = string.IsNullOrEmpty(req.name) ? null : DelItem(ITEM_RENAME_CARD, 1);
			if (del == null)
			{
				yield return Failed(ack);
				yield break;
			}
			yield return del;
			yield return ack;
		}

		// D20: the avatar card is used up; the new picture waits for its check, which passes at once
		private string pendingIcon;

		private IEnumerable<object> Answer_CGChangeIconReq(CGChangeIconReq req)
		{
			MakeItems();
			object ack = AckOf("protocol.CGChangeIconReq", req);
			object del = string.IsNullOrEmpty(req.icon_url) ? null : DelItem(ITEM_ICON_CARD, 1);
			if (del == null)
			{
				yield return Failed(ack);
				yield break;
			}
			pendingIcon = req.icon_url;
			yield return del;
			yield return ack;
		}

		private IEnumerable<object> Answer_CGChangeIconStatusReq(CGChangeIconStatusReq req)
		{
			GCChangeIconStatusAck ack = new GCChangeIconStatusAck();
			ack.suc = pendingIcon != null;
			ack.icon_url = pendingIcon ?? string.Empty;
			yield return ack;
		}
	}
}
