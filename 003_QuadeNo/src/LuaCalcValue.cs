/*
 * Turns game config rows and player objects into numbers by running named script formulas. Each
 * static method fills a string-keyed dictionary of inputs from its arguments, wrapped objects,
 * config lookups through ConfigInstance or HeroData, and passes it with a formula name to
 * LuaScriptWrapper.Instance. It returns one named output as a number, or the whole output
 * dictionary. Most item-based methods resolve a template id through the item table, take its
 * SublistID into the warrior, equip or skill table, and return 0 or an empty dictionary if any row
 * is missing. The class holds no state, and several methods build on each other, such as the
 * wrapper overloads that forward to id-based ones and the refining and sell-price methods that add
 * CalcEquipStrengthenReturn.
 */
using UnityEngine;

public class LuaCalcValue
{
    /// <summary>
    /// Reads the wrapped warrior's stored star and level and hands them to the id-based overload.
    /// By default the star sent is one above the stored star, so the result previews the next star;
    /// passing isNowStar as true uses the current star. Example: stored star 3 sends star 4, or
    /// star 3 when isNowStar is true.
    /// </summary>
    public static uint CalcWarriorProp(WrapWarrior w, data.EWarriorIntProps propType, bool isNowStar = false)
    {
		uint result = 0;
        uint star = w.warrior.GetIntProp(data.EWarriorIntProps.EWIP_Star);
        if( isNowStar == false )
        {
            // Only the local copy is raised; the warrior's stored star property is left unchanged.
            star += 1;
        }
		// The warrior's templateId is used as an item id by the overload, which walks item,
		// warrior and props tables from it.
		result = CalcWarriorProp( w.warrior.templateId, w.warrior.GetIntProp(data.EWarriorIntProps.EWIP_LEVEL), propType, star );
		return result;
    }

    // 计算星级加成的值
    public static uint CalcIncStarProp(uint quality, uint cardLevel, float growth)
    {
        uint result = 0;
        // Inputs are stored as floats, so the uint quality and level convert implicitly; the
        // formula's "value" output is returned as uint.
        var dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["card_iq"] = quality;
        dic["growth"] = growth;
        dic["level"] = cardLevel;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("warrior_props.inc_star_pro", dic, "value");
        return result;
    }

    // 根据配表式计算角色属性
    public static uint CalcWarriorProp(uint warriorId, uint level, data.EWarriorIntProps propType, uint star = 0)
    {
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();

        // Stays 0 if any of the three lookups below fails, so a caller cannot tell a missing
        // config row from a formula that really yields 0.
        uint result = 0;

        // 根据warriorId获得item
        ItemBase itemBase = ConfigInstance.Instance().GetItem(warriorId);
        if (itemBase == null)
        {
            return result;
        }

        // 根据itemId 获得warriorBase
        WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(itemBase.SublistID);
        if (warriorBase == null)
        {
            return result;
        }

        // 根据warriorBase 获得warriorPropsBase
        WarriorPropsBase warriorPropsBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorProps) as WarriorPropsConfig).GetWarriorPropsById(warriorBase.warrorPropsId);
        if (warriorPropsBase == null)
        {
            return result;
        }

        // The base comes from the props row and the growth from the warrior row, both chosen by
        // propType; stars is 0 when the caller leaves the optional argument out.
        dic["base_value"] = warriorPropsBase.GetBaseValueByPropType(propType);
        dic["growth"] = warriorBase.GetGrowthPropByWarriorIntType(propType);
        dic["level"] = level;
        dic["stars"] = star;
        // card_iq is the item quality, which lets the same warrior template score differently at
        // different qualities if the formula reads it.
        dic["card_iq"] = itemBase.Quality;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("warrior_props", dic, "value");

        return result;
    }

    // 根据配表式计算英雄属性
    public static uint CalcMonsterHeroProp(uint monsterId, data.EWarriorIntProps propType, data.EFightBasePro basePro)
    {
        uint result = 0;
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();

        // 根据monsterId 获得 monsterBase
        MonsterBase monsterBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Monster) as MonsterConfig).GetMonsterById(monsterId);
        if (monsterBase == null)
        {
            return result;
        }

        // 根据monsterBase 获得itemBase
        ItemBase itemBase = ConfigInstance.Instance().GetItem(monsterBase.leaderInfo.warriorItemId);
        if (itemBase == null)
        {
            return result;
        }

        // 根据itemBase 获得warriorBase
        WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(itemBase.SublistID);
        if (warriorBase == null)
        {
            return result;
        }

        // 根据warriorBase 获得warriorPropsBase
        WarriorPropsBase warriorPropsBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorProps) as WarriorPropsConfig).GetWarriorPropsById(warriorBase.warrorPropsId);
        if (warriorPropsBase == null)
        {
            return result;
        }

        // Only WarriorIntProps_Hero_AttackMin gets a base value, read from the props row under
        // WarriorIntProps_AttackMin; every other propType leaves the base at 0.
        uint baseValue = 0;
        switch (propType)
        {
            case data.EWarriorIntProps.WarriorIntProps_Hero_AttackMin:
                baseValue = warriorPropsBase.GetBaseValueByPropType(data.EWarriorIntProps.WarriorIntProps_AttackMin);
                break;
            default:
                break;
        }

        dic["value"] = baseValue;
        // Growth is looked up with the propType that was passed in, not with the mapped AttackMin
        // type used for the base value.
        dic["growth"] = warriorBase.GetGrowthPropByWarriorIntType(propType);
        dic["level"] = monsterBase.leaderInfo.level;
        // The basePro enum goes in as its numeric value under "id", next to value, growth and
        // level, for the fight_base_prop formula.
        dic["id"] = (uint)basePro;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("fight_base_prop", dic, "value");

        return result;
    }

    // 计算喇叭招聘的花费钻石
    public static uint CalcGetRecuritCost(uint quality)
    {
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();

        uint result = 0;

        // Quality is the only input; the formula's "value" output is the cost in whole units.
        dic["card_iq"] = (float)quality;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("constants.GetRecuritCost", dic, "value");

        return result;
    }
	
	 // 计算计算CardFragment数
    public static uint CalcGetCardFragmentNum(uint quality)
    {
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();

        uint result = 0;

        // Same single input as the recruit cost, under the same card_iq key, but read by a
        // different formula.
        dic["card_iq"] = quality;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("constants.GetCardFragmentNum", dic, "value");

        return result;
    }

    // 装备相关 先用原配方计算着放
    public static uint CalcEquipProp(WrapEquip we)
    {
        // A null wrapper, a missing item or a missing equip row all give 0 before the script is
        // called.
        uint result = 0;
        if (we == null)
        {
            return result;
        }

        // 根据template_id 获得item
        ItemBase itemBase = ConfigInstance.Instance().GetItem(we.equip.template_id);
        if (itemBase == null)
        {
            return result;
        }

        // 根据itemId 获得EquipTemplate
        EquipTemplate equipTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(itemBase.SublistID);
        if (equipTemplate == null)
        {
            return result;
        }

        // Uses the equip's stored stars and level; the key is "star" here, while the warrior
        // formula reads "stars", and each key has to match the formula that reads it.
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["base_value"] = equipTemplate.primiVal1;
        dic["star"] = we.equip.stars;
        dic["base_growth"] = equipTemplate.growthVal;
        dic["level"] = we.equip.level;
        dic["quality"] = itemBase.Quality;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("equip_prop", dic, "value");
        return result;
    }

    // 根据配表式计算装备属性
    public static uint CalcEquipProp(uint templateId, uint level, uint star)
    {
        uint result = 0;

        // 根据template_id 获得item
        ItemBase itemBase = ConfigInstance.Instance().GetItem(templateId);
        if (itemBase == null)
        {
            return result;
        }

        // 根据itemId 获得EquipTemplate
        EquipTemplate equipTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(itemBase.SublistID);
        if (equipTemplate == null)
        {
            return result;
        }

        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["base_value"] = equipTemplate.primiVal1;
        dic["star"] = star;
        dic["base_growth"] = equipTemplate.growthVal;
        dic["level"] = level;
        dic["quality"] = itemBase.Quality;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("equip_prop", dic, "value");
        return result;
    }

    // 计算装备升阶需要经验
    public static uint GetEquipAddStarDemandExp(uint star, uint quality)
    {
        uint result = 0;

        // No config lookup is done here; the caller supplies star and quality directly.
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["stars"] = star;
        dic["quality"] = quality;

        // This formula's output is read under "demand_exp" instead of "value".
        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("equip.equip_add_star_demand_exp", dic, "demand_exp");

        return result;
    }

    //计算装备解析后的星级
    public static uint GetEquipGrowthValue(uint templateId, uint star)
    {
        uint result = 0;

        ItemBase itemBase = ConfigInstance.Instance().GetItem(templateId);
        // Returns 0 right away on a missing item or equip row, like the other equip lookups.
        if (itemBase == null) return 0;

        EquipTemplate equipTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(itemBase.SublistID);
        if (equipTemplate == null) return 0;

        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        // Level is not an input here; only growth, quality and star feed the equip_growth_value
        // formula.
        dic["base_growth"] = equipTemplate.growthVal;
        dic["quality"] = itemBase.Quality;
        dic["star"] = star;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("equip_prop.equip_growth_value", dic, "value");

        return result;
    }
    
    //计算装备解析后的星级
    public static uint GetEquipGrowthValue(WrapEquip we)
    {
        // Forwards the equip's template_id and stored stars to the id-based overload.
        return GetEquipGrowthValue(we.equip.template_id, we.equip.stars);
    }

    //计算被吞噬的装备星级经验值
    public static uint GetSwallowEquipAddExp(WrapEquip we)
    {
        uint result = 0;

        ItemBase itemBase = ConfigInstance.Instance().GetItem(we.equip.template_id);
        if (itemBase == null) return 0;

        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        // Both the star count and the experience already gathered toward the next star are fed in,
        // so partly upgraded equips give back a different amount.
        dic["stars"] = we.equip.stars;
        dic["stars_exp"] = we.equip.stars_exp;
        dic["quality"] = itemBase.Quality;

        // The returned amount is read from the formula's "exp" output.
        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("equip.equip_get_add_star_exp", dic, "exp");

        return result;
    }

    // 计算装备升级在这一级需要消耗的铜币
    public static uint GetEquipUpgradeConsumptionCoin(uint quality, uint level)
    {
        uint result = 0;

        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["quality"] = quality;
        dic["level"] = level;

        // The per-level coin cost is read from the "coin" output; the caller passes the level
        // being upgraded from.
        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("equip.up_grade_consumption", dic, "coin");

        return result;
    }

    // 装备强化最大等级
    public static uint GetEquipStrengthenMaxLevel(uint quality)
    {
        uint result = 0;

        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["quality"] = quality;

        // Depends only on quality; the output key is "max_level".
        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("equip.max_level", dic, "max_level");

        return result;
    }

    // 装备营收价格，客户端计算
    public static uint GetSellEquipPrice(uint templateId, uint cost)
    {
        // The price is the item's configured sellLoot plus the coin refund for its accumulated
        // strengthen cost.
        uint result = 0;
        ItemBase itemBase = ConfigInstance.Instance().GetItem(templateId);
        if( itemBase == null )
        {
            return result;
        }

        result = itemBase.sellLoot;
        // A zero sellLoot short-circuits: no strengthen refund is added. Example: sellLoot 100
        // with a refund of 30 returns 130, and sellLoot 0 returns 0 whatever the cost.
        if (result == 0)
            return result;
        result += CalcEquipStrengthenReturn(cost);
        return result;
    }

    /// <summary>
    /// Converts an equip's accumulated strengthen cost into a coin refund; GetSellEquipPrice and
    /// CalcEquipReturn both add it on top of their own amount.
    /// </summary>
    public static uint CalcEquipStrengthenReturn(uint cost)
    {
        uint result = 0;
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["cost"] = cost;
        // Adding to a result that starts at 0 is the same as assigning the formula's "coin"
        // output.
        result += LuaScriptWrapper.Instance.CalcUIntValWithFormula("equip.swallow_gain_coin", dic, "coin");
        return result;
    }

    // 装备营收价格，客户端计算
    public static uint GetSellEquipPrice(data.PBEquip equip)
    {
        // Takes the raw protocol equip and forwards its template_id and accumulated cost.
        return GetSellEquipPrice(equip.template_id, equip.cost);
    }

    //通过装备类型取得对应宝石ID
    public static System.Collections.Generic.List<uint> GetGemFlagsByEquipType(uint equipType)
    {
        // Uses an int dictionary and CalcWithFormula, which returns the formula's whole output
        // table instead of one value.
        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();
        dic["type"] = (int)equipType;

        System.Collections.Generic.Dictionary<string , int> dictionaryOut = new System.Collections.Generic.Dictionary<string,int>();
        dictionaryOut = LuaScriptWrapper.Instance.CalcWithFormula("equip.equip_type_gem_id", dic);

        System.Collections.Generic.List<uint> ret = new System.Collections.Generic.List<uint>();
        // The list always has two entries, id1 first and id2 second; the Dictionary indexer throws
        // if either key is missing from the output.
        ret.Add((uint)dictionaryOut["id1"]);
        ret.Add((uint)dictionaryOut["id2"]);

        return ret;
    }

    // 计算技能的威力值。
    public static uint CalcSkillPower(WrapSkill ws)
    {
        // Returns 0 for a null wrapper, a missing item or a missing skill row; otherwise it uses
        // the skill's stored level.
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        uint result = 0;
        if (ws == null)
        {
            return result;
        }

        // 根据template_id 获得item
        ItemBase itemBase = ConfigInstance.Instance().GetItem(ws.skill.template_id);
        if (itemBase == null)
        {
            return result;
        }

        // 根据itemId 获得 SkillBase
        SkillBase skillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(itemBase.SublistID);
        if (skillBase == null)
        {
            return result;
        }

        // The skill row gives primiVal as the base and growRatio as the growth; level is cast to
        // float for the dictionary.
        dic["base_value"] = skillBase.primiVal;
        dic["growth_value"] = skillBase.growRatio;
        dic["level"] = (float)ws.skill.level;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("skill_prop", dic, "value");
        return result;
    }

    // 根据配表式出技能属性
    public static uint CalcSkillPower(uint skillItemId, uint level)
    {
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        uint result = 0;

        // 根据template_id 获得item
        ItemBase itemBase = ConfigInstance.Instance().GetItem(skillItemId);
        if (itemBase == null)
        {
            return result;
        }

        // 根据itemId 获得 SkillBase
        SkillBase skillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(itemBase.SublistID);
        if (skillBase == null)
        {
            return result;
        }

        dic["base_value"] = skillBase.primiVal;
        dic["growth_value"] = skillBase.growRatio;
        dic["level"] = (float)level;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("skill_prop", dic, "value");
        return result;
    }

	// 计算秘籍单条加成
    public static int CalcFormBookSingleLinePower(int baseValue, int addValue, uint level)
    {
        // Reuses the skill_prop formula with caller-given base and growth, but through an int
        // dictionary and CalcIntValWithFormula, so the result is signed and can be negative.
        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();
        int result = 0;
				
        dic["base_value"] = baseValue;
        dic["growth_value"] = addValue;
        // The uint level is cast to int; values above int.MaxValue wrap to negative in the default
        // unchecked context.
        dic["level"] = (int)level;

        result = LuaScriptWrapper.Instance.CalcIntValWithFormula("skill_prop", dic, "value");
        return result;
    }

	// 计算秘籍激活数量
	public static uint CalcFormbookActivateAmount(uint baseLevel, uint heroLevel)
	{
		uint result = 0;
		// Both levels go in as ints under base_level and warrior_level; the formula's "value"
		// output is returned as uint.
		System.Collections.Generic.Dictionary<string , int> dic = new System.Collections.Generic.Dictionary<string, int>();
		
		dic["base_level"] = (int)baseLevel;
		dic["warrior_level"] = (int)heroLevel;
		
		result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("skill.formbook_activate_amount", dic, "value" );
		return result;
	}
    
    // 计算技能伤害加成
    public static uint CalcSkillRatioOnWarrior(Warrior warrior, data.PBSkill skill, uint skillLevel = 0)
    {
        // The warrior's three power properties are read before the skill lookup, so a null warrior
        // or skill is rejected first.
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        uint result = 0;

        if (warrior == null || skill == null)
        {
            return result;
        }

        dic["attacker_inner_power"] = warrior.GetIntProp(data.EWarriorIntProps.EWIP_MO_UP);
        dic["attacker_outter_power"] = warrior.GetIntProp(data.EWarriorIntProps.EWIP_ATK_UP);
        dic["attacker_agility_power"] = warrior.GetIntProp(data.EWarriorIntProps.EWIP_QUC_UP);


        // 根据template_id 获得item
        ItemBase itemBase = ConfigInstance.Instance().GetItem(skill.template_id);
        if (itemBase == null)
        {
            return result;
        }

        // 根据itemId 获得 SkillBase
        SkillBase skillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(itemBase.SublistID);
        if (skillBase == null)
        {
            return result;
        }

        // The skill row supplies one rate for each of the three warrior powers plus a hurt ratio,
        // which the get_ratio formula combines.
        dic["skill_inner_power_rate"] = skillBase.innerPowerRate;
        dic["skill_outter_power_rate"] = skillBase.outPowerRate;
        dic["skill_agility_power_rate"] = skillBase.qinggongRate;
        dic["skill_hurt_rate"] = skillBase.hurtRatio;
        // A skillLevel of 0 means use the skill's own level. Example: skillLevel 0 with
        // skill.level 5 sends 5, and skillLevel 7 sends 7, so a preview at level 0 cannot be asked
        // for.
        dic["skill_level"] = skillLevel != 0 ? skillLevel : skill.level;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("skill.get_ratio", dic, "value");
        return result;
    }

    // 计算技能社会值
    public static uint CalcSkillSocialStatus(Warrior warrior, data.PBSkill skill, uint skillLevel = 0)
    {
        // The skill row is looked up here as well because hurt ratio, attack count and trigger
        // rates come straight from it.
        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();
        uint result = 0;
        if (warrior == null || skill == null)
        {
            return result;
        }

        ItemBase itemBase = ConfigInstance.Instance().GetItem(skill.template_id);
        if (itemBase == null)
        {
            return result;
        }

        // 根据itemId 获得 SkillBase
        SkillBase skillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(itemBase.SublistID);
        if (skillBase == null)
        {
            return result;
        }

        // The ratio comes from CalcSkillRatioOnWarrior with the same skillLevel, so a level
        // override changes both the ratio and this result.
        uint ratio = CalcSkillRatioOnWarrior(warrior, skill, skillLevel);
        // All inputs are cast to int for the int dictionary that social_status reads.
        dic["attack"] = (int)warrior.GetIntProp(data.EWarriorIntProps.WARRIOR_INTPROP_ATTACK);
        dic["defence"] = (int)warrior.GetIntProp(data.EWarriorIntProps.Defence);
        dic["attack_ratio"] = (int)ratio;
        dic["hurt_ratio"] = (int)skillBase.hurtRatio;
        dic["attack_num"] = (int)skillBase.randomMaxVal;
        dic["attack_open_per"] = (int)skillBase.skillRate;
        dic["status_open_per"] = (int)skillBase.statuRate;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("skill.social_status", dic, "value");
        return result;
    }

    // 计算装备营销价格, 目前只可计算主属性
    public static uint CalcEquipPrice(WrapEquip equip)
    {
        // The price depends only on the equip's primary property, priced through equip_price_2.
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        uint result = 0;
        if (equip == null)
        {
            return result;
        }

        // The primary property value comes from CalcEquipProp using the equip's stored level and
        // stars, before the config lookups below.
        uint prop = CalcEquipProp(equip);

        // 根据template_id 获得item
        ItemBase itemBase = ConfigInstance.Instance().GetItem(equip.equip.template_id);
        if (itemBase == null)
        {
            return result;
        }

        // 根据itemId 获得 EquipTemplate
        EquipTemplate equipBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(itemBase.SublistID);
        if (equipBase == null)
        {
            return result;
        }

        // propType1 picks which of the five keys receives the property value, and the other keys
        // get 0; all five keys are always present. Example: propType1 equal to EWIP_HP_UP with
        // prop 250 gives Blood 250 and the rest 0, and a type outside the five leaves all of them
        // at 0.
        if (equipBase.propType1 == (uint)data.EWarriorIntProps.EWIP_ATK_UP)
        {
            dic["WarriorIntProps_OutterPower"] = prop;
        }
        else
        {
            dic["WarriorIntProps_OutterPower"] = 0;
        }

        if (equipBase.propType1 == (uint)data.EWarriorIntProps.EWIP_MO_UP)
        {
            dic["WarriorIntProps_InnerPower"] = prop;
        }
        else
        {
            dic["WarriorIntProps_InnerPower"] = 0;
        }

        if (equipBase.propType1 == (uint)data.EWarriorIntProps.EWIP_QUC_UP)
        {
            dic["WarriorIntProps_AgilityPower"] = prop;
        }
        else
        {
            dic["WarriorIntProps_AgilityPower"] = 0;
        }

        if (equipBase.propType1 == (uint)data.EWarriorIntProps.EWIP_STA_UP)
        {
            dic["WarriorIntProps_StaminaPower"] = prop;
        }
        else
        {
            dic["WarriorIntProps_StaminaPower"] = 0;
        }

        if (equipBase.propType1 == (uint)data.EWarriorIntProps.EWIP_HP_UP)
        {
            dic["WarriorIntProps_Blood"] = prop;
        }
        else
        {
            dic["WarriorIntProps_Blood"] = 0;
        }

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("calc_price.equip_price_2", dic, "price");
        return result;
    }

    // 计算技能营销价格
    public static uint CalcSkillPrice(Warrior warrior, WrapSkill skill)
    {
        // A null skill, a missing item or a missing skill row give 0.
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        uint result = 0;

        if (skill == null)
        {
            return result;
        }

        ItemBase itemBase = ConfigInstance.Instance().GetItem(skill.skill.template_id);
        if (itemBase == null)
        {
            return result;
        }

        // 根据itemId 获得 SkillBase
        SkillBase skillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(itemBase.SublistID);
        if (skillBase == null)
        {
            return result;
        }

        // Price inputs come from the skill row's own priceBase and priceGrowth plus the skill's
        // stored level.
        dic["base_value"] = skillBase.priceBase;
        dic["base_growth"] = skillBase.priceGrowth;
        dic["level"] = skill.skill.level;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("calc_price.skill_price", dic, "price");
        return result;
    }

    // 计算角色营销价格
    public static uint CalcWarriorPrice(Warrior warrior)
    {
        // Six combat properties of the warrior are cast to int and priced through
        // warrior_props.social_status.
        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();
        uint result = 0;
        if (warrior == null || warrior == null)
        {
            return result;
        }

        dic["attack"] = (int)warrior.GetIntProp(data.EWarriorIntProps.WARRIOR_INTPROP_ATTACK);
        dic["crit"] = (int)warrior.GetIntProp(data.EWarriorIntProps.EWIP_CRI_UP);
        dic["defence"] = (int)warrior.GetIntProp(data.EWarriorIntProps.Defence);
        dic["max_hp"] = (int)warrior.GetIntProp(data.EWarriorIntProps.WARRIOR_INTPROP_HP);
        dic["shove"] = (int)warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Counter);
        dic["agility"] = (int)warrior.GetIntProp(data.EWarriorIntProps.EWIP_QUC_UP);
        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("warrior_props.social_status", dic, "value");
        return result;
    }

    // 根据item的templateId 计算道具最大等级
    public static uint GetItemMaxLevel(uint itemId)
    {
        // The maximum depends only on the item's type and quality from its config row; 0 is
        // returned if the row is missing.
        uint result = 0;

        ItemBase itemBase = ConfigInstance.Instance().GetItem(itemId);
        if (itemBase == null)
        {
            return result;
        }
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["item_type"] = itemBase.ItemType;
        dic["item_quality"] = itemBase.Quality;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("item.max_level", dic, "level");

        return result;
    }

    // 根据item的templateId 计算道具升级需要经验
    public static uint GetItemLevelUpNeedExp(uint itemId, uint level)
    {
        // Adds the caller's level to type and quality; the needed experience is read from the
        // "exp" output.
        uint result = 0;

        ItemBase itemBase = ConfigInstance.Instance().GetItem(itemId);
        if (itemBase == null)
        {
            return result;
        }
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["item_type"] = itemBase.ItemType;
        dic["item_quality"] = itemBase.Quality;
        dic["level"] = level;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("item.level_up_exp", dic, "exp");

        return result;
    }

    // 根据物品吞噬后获得的经验
    public static uint GetItemSwallowExp(uint itemId, uint level)
    {
        // The level goes under "item_level" here, not "level" as in the level-up method, to match
        // the swallow_exp formula.
        uint result = 0;

        ItemBase itemBase = ConfigInstance.Instance().GetItem(itemId);
        if (itemBase == null)
        {
            return result;
        }
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["item_type"] = itemBase.ItemType;
        dic["item_quality"] = itemBase.Quality;
        dic["item_level"] = level;


        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("item.swallow_exp", dic, "exp");

        return result;
    }

    // 根据穴位的index 计算解锁等级
    public static uint GetAcupointUnlockLevel(uint index)
    {
        // Only the acupoint's index is sent, with no config lookup.
        uint result = 0;
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["index"] = index;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("acupoint_unlockLevel", dic, "value");

        return result;
    }

    // 根据穴位id 和等级计算属性值
    public static uint GetAcupointProp(uint acupointId, uint level)
    {
        uint result = 0;
        // Acupoint rows come from their own table through GetAcupointByID; a missing row gives 0.
        AcupointTemplate acupoint = ConfigInstance.Instance().GetAcupointByID(acupointId);
        if (acupoint == null)
        {
            return result;
        }
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["level"] = level;
        // initialEffect is the value at the base and effectGrowth is the growth per level that
        // acupoint_level_prop combines with level.
        dic["value"] = acupoint.initialEffect;
        dic["growth"] = acupoint.effectGrowth;


        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("acupoint_level_prop", dic, "value");

        return result;
    }

    // 根据穴位id 和等级计算需要升级的经验
    public static uint GetAcupointLevelUpNeedExp(uint acupointId, uint level)
    {
        uint result = 0;

        // Uses the same value and growth key names as GetAcupointProp, but fills them from the
        // upgrade-exp fields and adds quality for a different formula.
        AcupointTemplate acupoint = ConfigInstance.Instance().GetAcupointByID(acupointId);
        if (acupoint == null)
        {
            return result;
        }
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["level"] = level;
        dic["value"] = acupoint.upgradeExp;
        dic["growth"] = acupoint.expGrowth;
        dic["quality"] = acupoint.quality;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("acupoint_level_exp", dic, "value");

        return result;
    }

    // 根据类型获得名将指点CD
    public static uint GetAdviceCD(uint type)
    {
        uint result = 0;

        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        // The level is the player hero's current level from HeroData, so the same type can give a
        // different CD after the hero levels up.
        dic["level"] = HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.EWIP_LEVEL);
        dic["type"] = type;

        // GetAdviceExp calls the same formula with the same inputs and reads "exp" instead of
        // "cd".
        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("expert_advice.get_info_by_type", dic, "cd");

        return result;
    }

    //根据类型获取名将指点增加经验
    public static uint GetAdviceExp(uint type)
    {
        uint result = 0;

        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["level"] = HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.EWIP_LEVEL);
        dic["type"] = type;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("expert_advice.get_info_by_type", dic, "exp");

        return result;
    }

    //根据类型获取商店刷新消费
    public static System.Collections.Generic.Dictionary<string, float> GetRefreshConsumption(uint type)
    {
        // Returns the formula's whole output dictionary, so callers read whichever consumption
        // keys it holds.
        System.Collections.Generic.Dictionary<string, float> result = new System.Collections.Generic.Dictionary<string,float>();

        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["type"] = type;

        result = LuaScriptWrapper.Instance.CalcWithFormula("npc_shop.get_refresh_consume", dic);
        
        return result;
    }

    //根据类型获取商店的折扣
    public static uint GetDiscount(uint type)
    {
        uint result = 0;

        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        // The VIP level comes from ConfigInstance when the call is made, so the discount follows
        // the player's current VIP level.
        dic["vip_level"] = ConfigInstance.Instance().GetMyVIPLV();
        dic["type"] = type;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("npc_shop.get_discount", dic, "value");
        
        return result;
    }

    //计算摇钱树当前总收入
    public static uint GetSlaveIncome(uint level, uint startCalTime, uint endFlogTime, uint endSlaverTime, uint nowTime)
    {
        uint result = 0;

        // The cooldowns and percentages come from the config constants table by fixed ids.
        uint flog_cd = ConfigInstance.Instance().SCGetConstantValueById(31004);
        uint slaver_cd = ConfigInstance.Instance().SCGetConstantValueById(31009);
        uint flog_per = ConfigInstance.Instance().SCGetConstantValueById(31008);
        uint slaver_per = ConfigInstance.Instance().SCGetConstantValueById(31013);
        uint each_time = ConfigInstance.Instance().SCGetConstantValueById(31007);

        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();

        // Times and constants are cast to int for the int dictionary; uint values above
        // int.MaxValue would wrap negative. slaver_per goes in under slaver_dec and flog_per under
        // flog_inc_per.
        dic["start_cal_income_time"] = (int)startCalTime;
        dic["end_flog_time"] = (int)endFlogTime;
        dic["end_slaver_time"] = (int)endSlaverTime;
        dic["now_time"] = (int)nowTime;
        dic["level"] = (int)level;
        dic["flog_cd"] = (int)flog_cd;
        dic["slaver_cd"] = (int)slaver_cd;
        dic["slaver_dec"] = (int)slaver_per;
        dic["flog_inc_per"] = (int)flog_per;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("slave.get_income", dic, "value");
        return result;
    }

    //计算摇钱树每分钟收入
    public static uint CalcIncomePerMin(uint startCalTime, uint endFlogTime, uint endSlaverTime, uint level, uint nowTime )
    {
        uint flog_cd = ConfigInstance.Instance().SCGetConstantValueById(31004);
        uint slaver_cd = ConfigInstance.Instance().SCGetConstantValueById(31009);
        uint flog_per = ConfigInstance.Instance().SCGetConstantValueById(31008);
        uint slaver_per = ConfigInstance.Instance().SCGetConstantValueById(31013);

        uint result = 0;
        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();
        
        dic["start_cal_income_time"] = (int)startCalTime;
        dic["end_flog_time"] = (int)endFlogTime;
        dic["end_slaver_time"] = (int)endSlaverTime;
        dic["now_time"] = (int)nowTime;
        dic["level"] = (int)level;
        dic["flog_cd"] = (int)flog_cd;
        dic["slaver_cd"] = (int)slaver_cd;
        dic["slaver_dec"] = (int)slaver_per;
        dic["flog_inc_per"] = (int)flog_per;
        
        // The per-minute figure comes from get_income_per_min instead of get_income.
        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("slave.get_income_per_min", dic, "value");

        return result;
    }

    //根据配表式计算炼化卡牌掉落
    public static System.Collections.Generic.Dictionary<string, int> CalcWarriorReturn(WrapWarrior ww)
    {
        // Returns an empty dictionary if the warrior's item row is missing; otherwise the script's
        // output, with the acupoint returns added.
        System.Collections.Generic.Dictionary<string, int> result = new System.Collections.Generic.Dictionary<string,int>();
        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();
        ItemBase item = ConfigInstance.Instance().GetItem( ww.warrior.templateId ); 
        if( item == null )
        {
            return result; 
        }

        dic["level"] = (int)ww.warrior.GetIntProp(data.EWarriorIntProps.EWIP_LEVEL);
        dic["quality"] = (int)item.Quality;
        
        uint total_up_soul_card = 0;
        uint total_up_dan = 0;
        // Adds up the upgrade costs for every star reached so far. Example: star 3 reads the rows
        // for i = 0, 1 and 2 at the item's quality, and a missing row is skipped instead of
        // stopping the sum.
        for(int i=0;i<ww.warrior.GetIntProp(data.EWarriorIntProps.EWIP_Star);i++)
        {
            WarriorUpgradeStarTemplate temp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorUpgradeStar) as WarriorUpgradeStarConfig).GetWarriorUpgradeStarConsumByLevelAndQualily( item.Quality, (uint)i );
            if( temp == null )
            {
                continue;
            }
            total_up_soul_card += (uint)temp.soulConsum;
            total_up_dan += (uint)temp.itemConsum;
        }

        dic["up_soul_card"] = (int)total_up_soul_card;
        dic["up_dan"] = (int)total_up_dan;
        // Potential points the warrior still holds are sent too, so they count toward the return.
        dic["left_potential"] = (int)ww.warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_WarriorPoint);

        // The pre-allocated result is replaced by the script's own output dictionary.
        result = LuaScriptWrapper.Instance.CalcWithFormula("lianhua.card_ret", dic);

        // Each acupoint adds the return for its own level at the warrior's quality.
        foreach( data.PBAcupoint acupoint in ww.warrior.acupoints.Values )
        {
            // The warrior item's quality is used for every acupoint; the indexer reads and writes
            // "soul_stone", so that key must already be in the script output.
            result["soul_stone"] += (int)CalcAcupointReturn( acupoint.level, item.Quality );
        }

        return result;
    }

    /// <summary>
    /// The acupoint's own level is passed as acupoint_level.
    /// </summary>
    private static uint CalcAcupointReturn(uint level, uint quality)
    {
        // Sends the acupoint level and quality to lianhua.acupoint_ret and returns its "value"
        // output.
        uint result = 0;
        System.Collections.Generic.Dictionary<string, float> dic = new System.Collections.Generic.Dictionary<string, float>();
        dic["acupoint_level"] = level;
        dic["quality"] = quality;
        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("lianhua.acupoint_ret", dic, "value");
        return result;
    }

    /// <summary>
    /// Quality alone decides how many souls a refined card returns.
    /// </summary>
    public static uint CalcSoulReturnNum(uint quality)
    {
        uint result = 0;
        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();

        dic["quality"] = (int)quality;
        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("lianhua.card_soul_ret", dic, "value");
        return result;
    }

    // 炼化获得物品，目前装备只给出铜钱
    public static uint CalcEquipReturn(WrapEquip we)
    {
        uint result = 0;
        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();
        ItemBase item = ConfigInstance.Instance().GetItem(we.equip.template_id);

        // Stars go in under "star_level" next to quality; the item row is read without a null
        // check here.
        dic["quality"] = (int)item.Quality;
        dic["star_level"] = (int)we.equip.stars;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("lianhua.equip_ret", dic, "money");
        // The coin from equip_ret is raised by the refund for the equip's strengthen cost.
        // Example: 200 from the formula plus a refund of 30 returns 230.
        result += CalcEquipStrengthenReturn(we.equip.cost);
        return result;
    }

    // 炼化获得物品，目前技能只给出铜钱
    public static uint CalcSkillReturn(WrapSkill ws)
    {
        uint result = 0;
        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();
        ItemBase item = ConfigInstance.Instance().GetItem(ws.skill.template_id);

        dic["quality"] = (int)item.Quality;
        // The skill's level goes in under "star_level", the same key name the equip return uses
        // for stars.
        dic["star_level"] = (int)ws.skill.level;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("lianhua.skill_ret", dic, "money");
        return result;
    }

    // 根据伤害计算世界boss奖励
    public static uint CalcGetWorldBossReward(uint hurt)
    {
        uint result = 0;

        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();
        // The damage dealt is sent under "blood" as an int; the reward count is read from
        // "item_num".
        dic["blood"] = (int)hurt;


        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("world_boss.get_coin", dic, "item_num");
        return result;
    }

    //计算最后一击奖励
    public static uint CalcGetWorldBossLastHurtReward(uint level)
    {
        uint result = 0;
        System.Collections.Generic.Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();
        // Only the level is sent for the last-hit reward, and the count is read from the same
        // "item_num" key.
        dic["level"] = (int)level;

        result = LuaScriptWrapper.Instance.CalcUIntValWithFormula("world_boss.get_last_hurt_coin", dic, "item_num");
        return result;
    }
}
