/*
 * Holds per-slot data for the lineup highlight views: a warrior flag and position, equipment and
 * skill data built from a card's config, and a gem's equipment id and index. The equipment and
 * skill constructors both look up the item by card id, then the warrior by the item's SublistID,
 * then each karma in the warrior's karmaIdList, and collect each karma's objId. If the item or the
 * warrior is missing, they return early with the ids stored but the lists empty. SkillAssembleData
 * also fills recommendSkillType from the warrior's growthTrait.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 武将侠客突显阵型数据
/// </summary>
public class WarriorAssembleData
{
    public bool isElement;
    public uint pos;
}

/// <summary>
/// 装备突显阵型数据
/// </summary>
public class EquipAssembleData
{
    private uint mCardTemplateId;
    private uint mEquipType;
    /// <summary>
    /// Filled by the constructor in karmaIdList order, with one objId for each karma id found in
    /// the karma config. Ids with no karma entry are skipped.
    /// </summary>
    public List<uint> karmaObjTemplateIds = new List<uint>();

    public EquipAssembleData (uint cardId,uint equipType)
    {
        mCardTemplateId = cardId;
        mEquipType = equipType;
        // The card id is used as an item id, and the item's SublistID is then used as the warrior
        // id.
        ItemBase item = ConfigInstance.Instance().GetItem(cardId);
        if (item == null)
            return;
        WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
        if (warrior == null)
            return;
        for (int i = 0; i < warrior.karmaIdList.Count; i++)
        {
            // Karma ids missing from the karma config are skipped, so this list can be shorter
            // than karmaIdList.
            KarmaBase k = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Karma) as KarmaConfig).GetKarmaById(warrior.karmaIdList[i]);
            if(k == null)
                continue;
			karmaObjTemplateIds.Add(k.objId);
        }
    }

    /// <summary>
    /// Returns the card id given to the constructor, not the warrior id looked up from SublistID.
    /// </summary>
    public uint warriorTemplateId
    {
        get { return mCardTemplateId; }
    }

    public uint equipType
    {
        get { return mEquipType; }
    }
}

/// <summary>
/// 武学突显阵型数据
/// </summary>
public class SkillAssembleData
{
    private uint mCardTemplateId;
    private uint mPos;
    public List<uint> karmaObjTemplateIds = new List<uint>();
    /// <summary>
    /// Each entry is either two enum values written as decimal digits and joined, or the decimal
    /// value of a single SkillGroupType.
    /// </summary>
    public List<string> recommendSkillType = new List<string>();

	public SkillAssembleData(uint cardId, uint pos)
	{
		mCardTemplateId = cardId;
        mPos = pos;
        // The same lookup chain as EquipAssembleData. An early return here also skips the
        // growth-trait switch, so recommendSkillType stays empty.
        ItemBase item = ConfigInstance.Instance().GetItem(cardId);
        if (item == null)
            return;
        WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
        if (warrior == null)
            return;
        for (int i = 0; i < warrior.karmaIdList.Count; i++)
        {
            KarmaBase k = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Karma) as KarmaConfig).GetKarmaById(warrior.karmaIdList[i]);
            if (k == null)
                continue;
            karmaObjTemplateIds.Add(k.objId);
        }

        //武学列表规则:6--近战groupBackSkill 2--近战groupBackSkill1 3--近战远程共有groupBackSkill 1--后排groupFrontSkill 
        switch (warrior.growthTrait)
        {
            // First entry by trait: HardControl for 1, 6, 7, 8 and 9; Control for 2, 10, 11 and
            // 12; DeBuff for 3, 13 and 14; PropertyBuff for 4 and 15; Attack for 5. Group entries:
            // groupFrontSkill for 1, 6, 7, 8 and 9; groupBackSkill1 for 2, 6, 10, 11 and 12;
            // groupBackSkill for 3, 7, 10, 13 and 14; none for 4, 5 and 15.
            case 4://重气轻智
                {
                    // The empty string turns the sum into text joining, so values 3 and 2 would
                    // give "32", not 5.
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_PropertyBuff;
                    recommendSkillType.Add(str);
                }
                break;
            case 15://重气 .. ok
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_PropertyBuff;
                    recommendSkillType.Add(str);
                    str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_Attack;
                    recommendSkillType.Add(str);
                }
                break;
            case 2://重智轻体.卞子七 ..ok
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_Control;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupBackSkill1;
                    recommendSkillType.Add(str);
                }
                break;
            case 11://智力型,平衡型
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_Control;
                    recommendSkillType.Add(str);
                    str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_PropertyBuff;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupBackSkill1;
                    recommendSkillType.Add(str);
                }
                break;
            case 10://平衡型
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_Control;
                    recommendSkillType.Add(str);
                    str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_DeBuff;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupBackSkill1;
                    recommendSkillType.Add(str);
                    // Trait 10 is the only case that adds both back groups.
                    str = "" + (uint)SkillGroupType.groupBackSkill;
                    recommendSkillType.Add(str);
                }
                break;
            case 12://体力平衡型 ..ok
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_Control;
                    recommendSkillType.Add(str);
                    str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_Attack;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupBackSkill1;
                    recommendSkillType.Add(str);
                }
                break;
            case 3://体力平衡
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_DeBuff;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupBackSkill;
                    recommendSkillType.Add(str);
                }
                break;
            case 13://平衡型
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_DeBuff;
                    recommendSkillType.Add(str);
                    str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_PropertyBuff;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupBackSkill;
                    recommendSkillType.Add(str);
                }
                break;
            case 14://体力平衡型
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_DeBuff;
                    recommendSkillType.Add(str);
                    str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_Attack;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupBackSkill;
                    recommendSkillType.Add(str);
                }
                break;
            case 5://近战
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_Attack;
                    recommendSkillType.Add(str);
                }
                break;
            case 1://近战重智 ..ok
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_HardControl;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupFrontSkill;
                    recommendSkillType.Add(str);
                }
                break;
            case 8:// 近战智力平衡,平衡型 ..ok
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_HardControl;
                    recommendSkillType.Add(str);
                    str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_PropertyBuff;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupFrontSkill;
                    recommendSkillType.Add(str);
                }
                break;
            case 6://重体力 ..ok
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_HardControl;
                    recommendSkillType.Add(str);
                    str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_Control;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupFrontSkill;
                    recommendSkillType.Add(str);
                    // Trait 6 is the only case that adds both groupFrontSkill and groupBackSkill1.
                    str = "" + (uint)SkillGroupType.groupBackSkill1;
                    recommendSkillType.Add(str);
                }
                break;
            case 7://近战平衡
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_HardControl;
                    recommendSkillType.Add(str);
                    str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_DeBuff;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupFrontSkill;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupBackSkill;
                    recommendSkillType.Add(str);
                }
                break;
            case 9://近战智力型
                {
                    string str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_HardControl;
                    recommendSkillType.Add(str);
                    str = "" + (uint)EM_SkillSubType.SKILLSUBTYPE_NEX + (uint)EM_SkillSubTypeSecondPart.SkillSubTypeSecondPart_Attack;
                    recommendSkillType.Add(str);
                    str = "" + (uint)SkillGroupType.groupFrontSkill;
                    recommendSkillType.Add(str);
                }
                break;
            default:
                {
                    // An unlisted trait only logs an error, leaving recommendSkillType empty while
                    // karmaObjTemplateIds stays filled.
                    Debug.LogError("unknown grown trait type:" + warrior.growthTrait);
                }
                break;
        }
	}

	public uint warriorTemplateId
	{
		get { return mCardTemplateId; }
	}

    /// <summary>
    /// Returns the position given to the constructor.
    /// </summary>
    public uint pos
    {
        get { return mPos; }
    }
}

/// <summary>
/// 承载宝石显示
/// </summary>
public class GemAssembleData
{
    public data.PBUniqueId equipId;
    public uint idx;
}
