// Stand-in for the game server's role store: the role's coin, gold, VIP level, open-server day, points (积分),
// stamina and energy, what a row of the consumption table costs it, and what a row of the loot table gives it, each
// change sent as its notice.
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// the role's int vars and timed vars (stamina, energy) as it starts: it has recharged nothing,
		// VIP level 0
		private readonly Dictionary<ERoleIntVars, uint> roleInts = new Dictionary<ERoleIntVars, uint>
		{
			{ ERoleIntVars.ERIV_Coin, 5000 },
			{ ERoleIntVars.ERIV_Gold, 1000 },
			{ ERoleIntVars.ERIV_TotalPayValue, 0 },
			{ ERoleIntVars.ERIV_VipLevel, 0 },
			{ ERoleIntVars.ERIV_OpenServiceGiftDay, 2 },
		};
		private readonly Dictionary<ERoleTimedRecoverVars, uint> roleTimed = new Dictionary<ERoleTimedRecoverVars, uint>
		{
			{ ERoleTimedRecoverVars.RV_TIMED_ActionForce, 60 },
			{ ERoleTimedRecoverVars.RV_TIMED_AuthenticAir, 60 },
		};
		public const uint TIMED_MAX = 100;

		// the role var that each kind of loot parameter raises
		private static readonly Dictionary<EParamAwardType, ERoleIntVars> paramAwardVars = new Dictionary<EParamAwardType, ERoleIntVars>
		{
			{ EParamAwardType.PARAM_AWARD_SILVER, ERoleIntVars.ERIV_Coin },
			{ EParamAwardType.JINBI, ERoleIntVars.ERIV_Gold },
		};

		private void FillRole_Role(PBRole role)
		{
			foreach (KeyValuePair<ERoleIntVars, uint> v in roleInts)
			{
				role.properties.int_vars.Add(IntVar(v.Key, v.Value));
			}
			foreach (KeyValuePair<ERoleTimedRecoverVars, uint> v in roleTimed)
			{
				role.properties.timed_vars.Add(TimedVar(v.Key, v.Value));
			}
		}

		private static PBIntRoleVar IntVar(ERoleIntVars id, uint val)
		{
			PBIntRoleVar v = new PBIntRoleVar();
			v.id = (uint)id;
			v.val = val;
			return v;
		}

		private static PBTimedRoleVar TimedVar(ERoleTimedRecoverVars id, uint val)
		{
			PBTimedRoleVar v = new PBTimedRoleVar();
			v.id = (uint)id;
			v.current_val = val;
			v.max_val = TIMED_MAX;
			v.last_recover_timestamp = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			return v;
		}

		private uint RoleInt(ERoleIntVars id)
		{
			uint val;
			roleInts.TryGetValue(id, out val);
			return val;
		}

		// the role var set, and its notice
		private GCSyncPropNtf SetRoleInt(ERoleIntVars id, uint val)
		{
			roleInts[id] = val;
			GCSyncPropNtf ntf = new GCSyncPropNtf();
			ntf.props = new PBRolePropertiesTransfer();
			ntf.props.int_vars.Add(IntVar(id, val));
			return ntf;
		}

		private GCSyncPropNtf SetRoleTimed(ERoleTimedRecoverVars id, uint val)
		{
			roleTimed[id] = val;
			GCSyncPropNtf ntf = new GCSyncPropNtf();
			ntf.props = new PBRolePropertiesTransfer();
			ntf.props.timed_vars.Add(TimedVar(id, val));
			return ntf;
		}

		// how much of a cost kind the role has
		private uint Has(EConsumptionParams kind)
		{
			switch (kind)
			{
			case EConsumptionParams.ECP_FORCE:
				return roleTimed[ERoleTimedRecoverVars.RV_TIMED_ActionForce];
			case EConsumptionParams.ECP_ENERGY:
				return roleTimed[ERoleTimedRecoverVars.RV_TIMED_AuthenticAir];
			case EConsumptionParams.ECP_COIN:
				return RoleInt(ERoleIntVars.ERIV_Coin);
			case EConsumptionParams.ECP_GOLD:
				return RoleInt(ERoleIntVars.ERIV_Gold);
			case EConsumptionParams.ECP_HERO_LEVEL:
				MakeWarriors();
				return GetProp(hero.base_warrior, EWarriorIntProps.EWIP_LEVEL);
			case EConsumptionParams.ECP_VIP_LEVEL:
				return RoleInt(ERoleIntVars.ERIV_VipLevel);
			case EConsumptionParams.ECP_OpenServerGiftDay:
				return RoleInt(ERoleIntVars.ERIV_OpenServiceGiftDay);
			case EConsumptionParams.CONSUMPTION_POINT:
				MakeWarriors();
				return GetProp(hero.base_warrior, EWarriorIntProps.Point);
			default:
				return 0;
			}
		}

		// an amount of a cost kind taken from the role (a level is only asked, not taken); false, with
		// nothing taken, when the role has too little
		private bool PayParam(EConsumptionParams kind, uint amount, List<object> notices)
		{
			if (Has(kind) < amount)
			{
				return false;
			}
			switch (kind)
			{
			case EConsumptionParams.ECP_FORCE:
				notices.Add(SetRoleTimed(ERoleTimedRecoverVars.RV_TIMED_ActionForce, Has(kind) - amount));
				break;
			case EConsumptionParams.ECP_ENERGY:
				notices.Add(SetRoleTimed(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir, Has(kind) - amount));
				break;
			case EConsumptionParams.ECP_COIN:
				notices.Add(SetRoleInt(ERoleIntVars.ERIV_Coin, Has(kind) - amount));
				break;
			case EConsumptionParams.ECP_GOLD:
				notices.Add(SetRoleInt(ERoleIntVars.ERIV_Gold, Has(kind) - amount));
				break;
			case EConsumptionParams.CONSUMPTION_POINT:
				notices.Add(SetPoints(Has(kind) - amount));
				break;
			}
			return true;
		}

		// a row of the consumption table paid times over: its items and its parameters; false, with
		// nothing taken, when the row is missing or the role lacks any part of it
		private bool Pay(uint consumptionId, uint times, List<object> notices)
		{
			MakeItems();
			Dictionary<string, string> row = Tables.Row("consumption", consumptionId);
			return row != null && PayLists(Tables.Lists(row, "花费道具"), Tables.Lists(row, "花费参数"), times, notices);
		}

		// items (template, count) and parameters (kind, amount) taken times over; false, with nothing
		// taken, when the role lacks any of them
		private bool PayLists(List<uint[]> items, List<uint[]> prices, uint times, List<object> notices)
		{
			foreach (uint[] item in items)
			{
				if (Held(item[0]) < item[1] * times)
				{
					return false;
				}
			}
			foreach (uint[] price in prices)
			{
				if (Has((EConsumptionParams)price[0]) < price[1] * times)
				{
					return false;
				}
			}
			foreach (uint[] item in items)
			{
				notices.Add(DelItem(item[0], item[1] * times));
			}
			foreach (uint[] price in prices)
			{
				PayParam((EConsumptionParams)price[0], price[1] * times, notices);
			}
			return true;
		}

		// a row of the loot table rolled and given to the role: each parameter and item by its chance
		// in ten thousand, each TC entry likewise; the reward that the client shows, null when the row
		// is missing
		private PBLootReward Loot(uint lootId, List<object> notices)
		{
			Dictionary<string, string> row = Tables.Row("loot", lootId);
			if (row == null)
			{
				return null;
			}
			PBLootReward reward = new PBLootReward();
			for (int i = 1; i <= 4; i++)
			{
				uint type = Tables.U(row, "掉落参数" + i + "类型");
				if (type != 0 && Rolled(Tables.U(row, "掉落参数" + i + "几率")))
				{
					GiveParam((EParamAwardType)type, Tables.U(row, "掉落参数" + i + "基准值"), reward, notices);
				}
			}
			foreach (uint[] tc in Tables.Lists(row, "参数TC库1"))
			{
				if (Rolled(tc[2]))
				{
					GiveParam((EParamAwardType)tc[0], tc[1], reward, notices);
				}
			}
			for (int i = 1; i <= 4; i++)
			{
				uint item = Tables.U(row, "掉落道具" + i + "ID");
				if (item != 0 && Rolled(Tables.U(row, "掉落道具" + i + "几率")))
				{
					Give(item, Tables.U(row, "掉落道具" + i + "最小值"), reward, notices);
				}
			}
			for (int i = 1; i <= 4; i++)
			{
				foreach (uint[] tc in Tables.Lists(row, "TC库" + i))
				{
					if (Rolled(tc[1]))
					{
						Give(tc[0], tc[2], reward, notices);
					}
				}
			}
			return reward;
		}

		private bool Rolled(uint chance)
		{
			return dice.Next(10000) < chance;
		}

		// a loot parameter: in the reward, and on the role var it raises
		private void GiveParam(EParamAwardType type, uint value, PBLootReward reward, List<object> notices)
		{
			PBParamLootAward award = new PBParamLootAward();
			award.param_award_type = (uint)type;
			award.value = value;
			reward.param_awards.Add(award);
			ERoleIntVars var;
			if (paramAwardVars.TryGetValue(type, out var))
			{
				notices.Add(SetRoleInt(var, RoleInt(var) + value));
			}
			else if (type == EParamAwardType.EBA_JiFen)
			{
				notices.Add(SetPoints(Has(EConsumptionParams.CONSUMPTION_POINT) + value));
			}
			else if (type == EParamAwardType.PARAM_AWARD_REPUTATION_DONAGE)
			{
				// the exp that a fight's result shows (FightController.FightEnd.cs)
				notices.Add(GiveHeroExp(value));
			}
		}

		// exp given to the hero: a level each time its exp reaches what warriorlevel.txt asks of its level
		// and quality, up to the table's last level; its stats worked out again, and the notice that sends it
		private object GiveHeroExp(uint exp)
		{
			MakeWarriors();
			PBBaseWarrior w = hero.base_warrior;
			uint level = GetProp(w, EWarriorIntProps.EWIP_LEVEL);
			exp += GetProp(w, EWarriorIntProps.EWIP_EXP);
			uint need;
			while ((need = LevelUpExp(level, Quality(w.template_id))) > 0 && exp >= need && Tables.Row("warriorlevel", level + 1) != null)
			{
				exp -= need;
				level++;
			}
			SetProp(w, EWarriorIntProps.EWIP_LEVEL, level);
			SetProp(w, EWarriorIntProps.EWIP_EXP, exp);
			account.Chosen.Level = level;
			WorkOut(w, null);
			return UpdateOf(w.template_id);
		}

		// the role's points (积分: the arena's, which its exchange spends), a property of the hero, and its notice
		private object SetPoints(uint points)
		{
			MakeWarriors();
			SetProp(hero.base_warrior, EWarriorIntProps.Point, points);
			return UpdateOf(hero.base_warrior.template_id);
		}

		// items of a template given to the role, each kind into its own bag, and into the reward
		private void Give(uint templateId, uint num, PBLootReward reward, List<object> notices)
		{
			MakeItems();
			MakeWarriors();
			switch ((EItemType)Tables.U(Tables.Row("item", templateId), "物品类型"))
			{
			case EItemType.EQUIP:
				for (uint i = 0; i < num; i++)
				{
					GCBagsAddEquipNtf equip = new GCBagsAddEquipNtf();
					equip.equip = NewEquip(templateId);
					reward.equips.Add(equip.equip);
					notices.Add(equip);
				}
				return;
			case EItemType.SKILL:
				for (uint i = 0; i < num; i++)
				{
					GCBagsAddSkillNtf skill = new GCBagsAddSkillNtf();
					skill.skill = NewSkill(templateId);
					reward.skill.Add(skill.skill);
					notices.Add(skill);
				}
				return;
			case EItemType.WARRIOR:
				if (WarriorOf(templateId) == null)
				{
					GCBagsAddCardWarriorNtf card = new GCBagsAddCardWarriorNtf();
					card.card = new PBCardWarrior();
					card.card.base_warrior = NewWarrior(templateId, 1);
					cards[templateId] = card.card;
					reward.warrior_cards.Add(card.card);
					notices.Add(card);
				}
				return;
			}
			PBTemplateItemLootAward award = new PBTemplateItemLootAward();
			award.template_id = templateId;
			award.num = num;
			reward.template_awards.Add(award);
			notices.Add(AddItem(templateId, num));
		}
	}
}
