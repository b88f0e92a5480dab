/// <summary>
/// Comparison callbacks for lists whose entries are boxed ids. Each one casts both ids, looks up
/// the matching hero, bag or config records, and compares fields in a fixed priority. Most of them
/// compute differences between unsigned values and cast the result to int to get the sign.
/// </summary>
public class Sorter
{
	/// <summary>
	/// While a help step with a FirstGotItem condition is running, that step's item id sorts before
	/// every other id. Otherwise ids sort ascending.
	/// </summary>
	public static int SortItemsByTemplateId(object a, object b)
	{
		uint aId = (uint)a;
		uint bId = (uint)b;
		if (HelpManager.Instance().IsInHelp())
		{
			HelpModule module = HelpManager.Instance().GetNowModule();
			if (module.moduleCond.condType == HelpModuleTriggerConditionType.Cond_FirstGotItem)
			{
				// condValue is cast through int before becoming uint.
				uint id = (uint)(int)module.moduleCond.condValue;
				if (id == aId && id == bId)
				{
					return 0;
				}
				else if (id == aId)
				{
					return -1;
				}
				else if (id == bId)
				{
					return 1;
				}
			}
		}
		return (int)(aId - bId);
	}
	
	/// <summary>
	/// The first test holds when one cardId is zero and the other is not, and it puts the one with
	/// a card first. For example, cardIds 0 and 5 give 5 - 0 = 5, so a sorts after b. After that,
	/// higher quality, then higher level, then higher ItemID come first. A full tie returns 1.
	/// </summary>
	public static int SortEquipList(object a, object b)
	{
		WrapPBUniqueId id1 = (WrapPBUniqueId)a;
		WrapPBUniqueId id2 = (WrapPBUniqueId)b;
		
		WrapEquip wequip1 = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(id1);
		WrapEquip wequip2 = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(id2);
		
		ItemBase equip1 = ConfigInstance.Instance().GetItem(wequip1.equip.template_id);
		ItemBase equip2 = ConfigInstance.Instance().GetItem(wequip2.equip.template_id);
		if (wequip1.cardId * wequip2.cardId == 0 && wequip1.cardId + wequip2.cardId != 0)
		{
			return (int)(wequip2.cardId - wequip1.cardId);
		}
		if (equip1.Quality != equip2.Quality)
		{
			return (int)(equip2.Quality - equip1.Quality);
		}
		if (wequip1.equip.level != wequip2.equip.level)
		{
			return (int)(wequip2.equip.level - wequip1.equip.level);	
		}
		if (equip1.ItemID != equip2.ItemID)
		{
			return (int)(equip2.ItemID - equip1.ItemID);
		}
	
		return 1;
	}
	
	/// <summary>
	/// Same order as SortEquipList but over the skill bag, and a full tie returns 0.
	/// </summary>
	public static int SortSkillList(object a, object b)
	{
		WrapPBUniqueId id1 = (WrapPBUniqueId)a;
		WrapPBUniqueId id2 = (WrapPBUniqueId)b;
		
		WrapSkill wskill1 = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id1);
		WrapSkill wskill2 = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id2);
		
		ItemBase skill1 = ConfigInstance.Instance().GetItem(wskill1.skill.template_id);
		ItemBase skill2 = ConfigInstance.Instance().GetItem(wskill2.skill.template_id);
		if (wskill1.cardId * wskill2.cardId == 0 && wskill2.cardId + wskill1.cardId != 0)
		{
			return (int)(wskill2.cardId - wskill1.cardId);
		}
		if (skill1.Quality != skill2.Quality)
		{
			return (int)(skill2.Quality - skill1.Quality);
		}
		
		if (wskill1.skill.level != wskill2.skill.level)
		{
			return (int)(wskill2.skill.level - wskill1.skill.level);	
		}
		
		if (skill1.ItemID != skill2.ItemID)
		{
			return (int)(skill2.ItemID - skill1.ItemID);
		}
		
		return 0;
	}
			
	/// <summary>
	/// Heroes come first, then lower disposition values, then higher quality and higher combat
	/// value. Next comes position, and finally ascending ItemID.
	/// </summary>
	public static int SortWarriorList(object a, object b)
	{
		uint wa = (uint)a;
		uint wb = (uint)b;
		
		WrapWarrior w1 = HeroData.Instance.GetWarriorById(wa);
		WrapWarrior w2 = HeroData.Instance.GetWarriorById(wb);
		// 根据上阵英雄排序
		if (w1.warrior.isHero != w2.warrior.isHero)
		{
			if (w1.warrior.isHero)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}
		
		// 根据出战排列
		if (w1.disposition != w2.disposition)
		{
			return (int)w1.disposition - (int)w2.disposition;
		}
		
		ItemBase warrior1 = ConfigInstance.Instance().GetItem(w1.warrior.templateId);
		ItemBase warrior2 = ConfigInstance.Instance().GetItem(w2.warrior.templateId);
		
		// 根据品质排列
		if (warrior1.Quality != warrior2.Quality)
		{
			return (int)(warrior2.Quality - warrior1.Quality);
		}
				
		// 战力
		if (w1.warrior.GetIntProp(data.EWarriorIntProps.EWIP_CombatEffective) != w2.warrior.GetIntProp(data.EWarriorIntProps.EWIP_CombatEffective))
		{
			return (int)(w2.warrior.GetIntProp(data.EWarriorIntProps.EWIP_CombatEffective) - w1.warrior.GetIntProp(data.EWarriorIntProps.EWIP_CombatEffective));
		}
		
		// 英雄格
		if (w1.disposition != EWhereWarriorGo.EWWG_Bag)
		{
			return (int)(w1.pos - w2.pos);
		}
				
		// ID
		return (int)(warrior1.ItemID - warrior2.ItemID);
	}
	
	/// <summary>
	/// A soul counts as recruitable when no warrior exists for its EqualityFlag and the held count
	/// meets the recruit cost for its quality. Recruitable souls sort first. A missing config for a
	/// sorts it last, and one for b sorts b last.
	/// </summary>
	public static int SortSouls(object a, object b)
	{
		uint wa = (uint)a;
		uint wb = (uint)b;
		
		ItemBase w1 = ConfigInstance.Instance().GetItem(wa);
		if (w1 == null)
		{
			return 1;
		}
		bool recuritable1 = false;
		if (HeroData.Instance.GetWarriorById(w1.EqualityFlag) == null)
		{
			uint need = LuaCalcValue.CalcGetRecuritCost(w1.Quality);
			if (HeroData.Instance.GetItem(wa) >= need)
			{
				recuritable1 = true;
			}
		}
		
		ItemBase w2 = ConfigInstance.Instance().GetItem(wb);
		if (w2 == null)
		{
			return -1;
		}
		bool recuritable2 = false;
		if (HeroData.Instance.GetWarriorById(w2.EqualityFlag) == null)
		{
			uint need = LuaCalcValue.CalcGetRecuritCost(w2.Quality);
			if (HeroData.Instance.GetItem(wb) >= need)
			{
				recuritable2 = true;
			}
		}
		
		if (recuritable1 != recuritable2)
		{
			if (recuritable1)
			{
				return -1;
			}
			else if (recuritable2)
			{
				return 1;
			}
		}
		
		if (w1.Quality != w2.Quality)
		{
			return (int)(w2.Quality - w1.Quality);
		}
				
		// ID
		return (int)(wa - wb);
	}
	
	/// <summary>
	/// Plain ascending id order.
	/// </summary>
	public static int SortGemList(object a, object b)
	{
		uint wa = (uint)a;
		uint wb = (uint)b;
		
		// ID
		return (int)(wa - wb);
	}
	
	/// <summary>
	/// Fragments whose held count reaches composeNum come first, then higher quality, then
	/// descending id.
	/// </summary>
	public static int SortEquipFragmentList(object a, object b)
	{
		uint wa = (uint)a;
		uint wb = (uint)b;
		
		ItemBase w1 = ConfigInstance.Instance().GetItem(wa);
		int recuritable1 = 0;
		if (HeroData.Instance.GetItem(wa) >= w1.composeNum)
		{
			recuritable1 = 1;
		}
		
		ItemBase w2 = ConfigInstance.Instance().GetItem(wb);
		int recuritable2 = 0;
		if (HeroData.Instance.GetItem(wb) >= w2.composeNum)
		{
			recuritable2 = 1;
		}
		
		if (recuritable1 != recuritable2)
		{
			return recuritable2 - recuritable1;
		}
		
		if (w1.Quality != w2.Quality)
		{
			return (int)(w2.Quality - w1.Quality);
		}
		
		return (int)wb - (int)wa;
	}
}
