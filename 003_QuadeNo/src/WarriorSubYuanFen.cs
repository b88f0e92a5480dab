/*
 * Karma sub-panel for the warrior selected in WarriorDetailPanel. RefreshSpec writes the item's
 * effect text, a joint-skill line with a clickable skill icon, and one coloured line for each
 * multi-warrior karma and each single karma. Karma lines are green ([307900]) when their condition
 * is met and black otherwise, with each unmet partner, skill or equipment name in red. Conditions
 * are checked against the fight formation, owned warriors and the equipped skill and equip bags in
 * HeroData. canCompose is set during RefreshSpec and read later by OnClickCsSkill, so a click uses
 * the state of the last refresh.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using data;


public class WarriorSubYuanFen : IPanelBase
{	
	static WarriorSubYuanFen instance;
    SpriteLink spriteLink;
    public WarriorSubYuanFen()
    {
        
    }
    /// <summary>
    /// Localised prefix per karma effect type. Only Passivity, Follow and DoubleHit are filled, and
    /// each single karma's effectType is used as a key here, so it must be one of these three or
    /// the lookup throws.
    /// </summary>
    Dictionary<uint, string> karmaTypeString = new Dictionary<uint, string>();
    /// <summary>
    /// Localised pieces cached in Awake and joined into the karma text.
    /// </summary>
    string withStr = string.Empty;
    string joinBattleStr = string.Empty;
    string wearStr = string.Empty;
    string equipStr = string.Empty;
    string jointHit = string.Empty;

    /// <summary>
    /// True when every other warrior of the joint skill is in the fight formation. Reset to true on
    /// each RefreshSpec before checking.
    /// </summary>
    bool canCompose = true;

    public static WarriorSubYuanFen Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        karmaTypeString[(uint)EKarmaEffectType.Passivity] = LanguageManager.Instance.GetTextById("karma.type.passivity");
        karmaTypeString[(uint)EKarmaEffectType.Follow] = LanguageManager.Instance.GetTextById("karma.type.follow");
        karmaTypeString[(uint)EKarmaEffectType.DoubleHit] = LanguageManager.Instance.GetTextById("karma.type.doubleHit");
        withStr = LanguageManager.Instance.GetTextById("karma.with");
        joinBattleStr = LanguageManager.Instance.GetTextById("karma.joinBattle");
        wearStr = LanguageManager.Instance.GetTextById("karma.wear");
        equipStr = LanguageManager.Instance.GetTextById("karma.equip");
        jointHit = LanguageManager.Instance.GetTextById("karma.type.jointHit");
    }

    protected override void OnStart()
    {
        base.OnStart();

    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();

        instance = null;
    }

    public override void Refresh()
    {
        base.Refresh();
    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();

        if (WarriorDetailPanel.Instance == null)
            return;
        // Expects NowWarrior to be set whenever the detail panel exists. A missing item or warrior
        // config returns before any text changes.
        WrapWarrior wWarrior = WarriorDetailPanel.Instance.NowWarrior;
        ItemBase itembase = ConfigInstance.Instance().GetItem(wWarrior.warrior.templateId);
        if (itembase == null)
            return;
        WarriorBase wbase = ConfigInstance.Instance().GetWarriorById(itembase.SublistID);
        if (wbase == null)
            return;

        // The item's effect text goes to "desc". The variable is then reused for the karma label,
        // which is filled at the end.
        UILabel desc = spriteLink.GetSpriteText("desc");
        LanguageManager.Instance.SetSpriteText(desc, itembase.effect);

        desc = spriteLink.GetSpriteText("karmaDesc");
        string karmaDesc = string.Empty;

        string end = "   ";
        // Looks up the joint skill id for this template, then its config. A null skillCfg or skill
        // item hides the joint-skill part.
        uint heroSkillId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(wWarrior.warrior.templateId);
        ComposeSkillBase skillCfg = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(heroSkillId);
        ItemBase heroSkillItem = skillCfg != null ? ConfigInstance.Instance().GetItem(skillCfg.skillId) : null;
        Transform compose = spriteLink.GetTransform("cs");

        // Template ids of the warriors in the fight formation, used by every partner check below.
        List<uint> teamIds = new List<uint>(HeroData.Instance.GetFormation().fightWarriors.Values);
        canCompose = true;

        if (skillCfg != null && heroSkillItem != null)
        {            
            compose.gameObject.SetActive(true);
            // Attaches a click forwarder that passes the skill id to OnClickCsSkill.
            UIButtonMessage button = UIButtonMessage.AttachUIButtonMessageForGO(compose.gameObject);
            button.target = gameObject;
            button.functionName = "OnClickCsSkill";
            button.data = skillCfg.skillId;

            UISprite partnerSprite = spriteLink.GetPackedSprite("csIcon");
            IconDynAtlasManager.Instance.SetSprite(partnerSprite, heroSkillItem.m_AtlasPath, heroSkillItem.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("csQuality"), heroSkillItem.Quality);

            karmaDesc += jointHit;

            karmaDesc += skillCfg.karmaName;
            karmaDesc += ":";
            karmaDesc += withStr;
            string using2 = ", ";
            // Lists every listed warrior except the current one, each followed by ", ", and the
            // Substring then drops the final ", ". Example: partners A and B give
            // "...[307900]A[-], [307900]B[-]".
            for (int i = 0; i < skillCfg.warriors.Count; i++)
            {
                if (skillCfg.warriors[i] != wWarrior.warrior.templateId)
                {
                    ItemBase withHero = ConfigInstance.Instance().GetItem(skillCfg.warriors[i]);
                    karmaDesc += "[307900]" + withHero.m_ItemName + "[-]" + using2;
                    if (!teamIds.Contains(skillCfg.warriors[i]))
                    {
                        canCompose = false;
                    }
                }
            }
            karmaDesc = karmaDesc.Substring(0, karmaDesc.Length - using2.Length);
            karmaDesc += joinBattleStr;
            karmaDesc += end;

            // The whole joint line is green only when all partners are in the formation.
            if (canCompose)
            {
                LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("composeSkill"), "[307900]" + karmaDesc + "[-]");
            }
            else
            {
                LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("composeSkill"), "[000000]" + karmaDesc + "[-]");
            }

            ItemBase itemBase1 = ConfigInstance.Instance().GetItem(skillCfg.skillId);
            if (itemBase1 != null)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("composeSkillname"), 
                    "karma.jointHitSkill", itemBase1.m_ItemName);
            }
        }
        else
        {
            spriteLink.GetSpriteText("composeSkill").text = string.Empty;
            spriteLink.GetSpriteText("composeSkillname").text = string.Empty;
            // Removing the forwarder stops the hidden icon from sending clicks with an old skill
            // id.
            UIButtonMessage message = compose.GetComponent<UIButtonMessage>();
            if (message != null)
            {
                Destroy(message);
            }
            compose.gameObject.SetActive(false);
        }


        // Starts the karma text empty. Each multi and single karma below appends one line.
        karmaDesc = string.Empty;
        List<uint> multiKarmaIds =  (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_MultiWarriorKarma) as MultiWarriorKarmaConfig).GetMultiWarriorKarmaIdByWarriorTemplateId(wWarrior.warrior.templateId);
        if (multiKarmaIds != null)
        {
            for (int i = 0; i < multiKarmaIds.Count; i++)
            {
                MultiWarriorKarmaTemplate multiTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_MultiWarriorKarma) as MultiWarriorKarmaConfig).GetMultiWarriorKarmaById(multiKarmaIds[i]);
                if (multiTemplate == null)
                {
                    continue;
                }
                // Each multi karma line is built from the passive prefix, the name, the partner
                // names (red when not in the formation), the join text, and then the effect.
                karmaDesc += karmaTypeString[(uint)EKarmaEffectType.Passivity];

                karmaDesc += multiTemplate.karmaName;
                karmaDesc += ":";
                karmaDesc += withStr;
                string using2 = ", ";
                bool bFlag = true;
                string warriorStr = string.Empty;
                for (int j = 0; j < multiTemplate.warriors.Count; j++)
                {
                    if (multiTemplate.warriors[j] != wWarrior.warrior.templateId)
                    {
                        ItemBase withHero = ConfigInstance.Instance().GetItem(multiTemplate.warriors[j]);
                        if (!teamIds.Contains(multiTemplate.warriors[j]))
                        {
                            bFlag = false;
                            warriorStr += "[ff0000](" + withHero.m_ItemName + ")[-]" + using2;
                        }
                        else
                        {
                            warriorStr += "(" + withHero.m_ItemName + ")" + using2;
                        }
                    }
                }
                karmaDesc += warriorStr;
                // Drops the ", " after the last partner, which warriorStr appended just before.
                karmaDesc = karmaDesc.Substring(0, karmaDesc.Length - using2.Length);
                karmaDesc += joinBattleStr;
                karmaDesc += end;
                // Percent effects are stored in units of 1/PERCENT_BASE, so a value equal to
                // PERCENT_BASE prints as 100.00%. Flat effects print the raw value. DodgeBase and
                // unlisted types add no effect text.
                switch((EWarriorIntProps)multiTemplate.effectType)
                {
                    case EWarriorIntProps.AttackPhyPercentBase:
                    case EWarriorIntProps.AttackMagPercentBase:
                    case EWarriorIntProps.DefendPhyPercentBase:
                    case EWarriorIntProps.DefendMagPercentBase:
                    case EWarriorIntProps.DodgePercentBase:
                    case EWarriorIntProps.AttackPhyPercentExtraJob:
                    case EWarriorIntProps.DefendPhyPercentExtraJob:
                        string value = ((float)multiTemplate.effectValue / Consts.PERCENT_BASE * 100).ToString("f2");
                        karmaDesc += string.Format("{0}+{1}%",
                            LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)multiTemplate.effectType),
                            value);
                        break;
                    case EWarriorIntProps.AttackPhySinBase:
                    case EWarriorIntProps.AttackMagSinBase:
                    case EWarriorIntProps.DefendPhySinBase:
                    case EWarriorIntProps.DefendMagSinBase:
                        karmaDesc += string.Format("{0}+{1}",
                            LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)multiTemplate.effectType),
                        multiTemplate.effectValue);
                        break;
                    case EWarriorIntProps.DodgeBase:
                        break;
                }
                
                // Wrapping the whole accumulated text nests earlier lines inside the new tag.
                // Because NGUI's [-] returns to the previous colour, each earlier line keeps its
                // own colour and the new tag colours only the newest line.
                if (bFlag)
                {
                    karmaDesc = "[307900]" + karmaDesc  + "[-]\n";
                }
                else
                {
                    karmaDesc = "[000000]" + karmaDesc + "[-]\n";
                }
            }
        }

        // The warrior's single karmas. Karmas or items missing from config, and items of the
        // Spells subclass, are skipped.
        for (int i = 0; i < wbase.karmaIdList.Count; i++)
        {
            uint karmaId = wbase.karmaIdList[i];
            KarmaBase karmaBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Karma) as KarmaConfig).GetKarmaById(karmaId);
            if (karmaBase == null)
                continue;
            ItemBase itemBase = ConfigInstance.Instance().GetItem(karmaBase.objId);
            if (itemBase == null || itemBase.ItemType == (uint)EItemSubClass.Spells)
            {
                continue;
            }
            karmaDesc += karmaTypeString[karmaBase.effectType];

            karmaDesc += karmaBase.karmaName;
            karmaDesc += ":";
            bool bFlag = false;
            // Met only when that warrior is owned with a valid position and the current warrior
            // also has a valid position.
            if (itemBase.ItemType == (uint)EItemSubClass.Warrior)
            {
                if (HeroData.Instance.GetWarriorById(itemBase.ItemID) != null
                    && HeroData.Instance.GetWarriorById(itemBase.ItemID).pos != Consts.INVALID_WARRIORPOSITION
                    && wWarrior.pos != Consts.INVALID_WARRIORPOSITION)
                {
                    bFlag = true;
                }

                if (bFlag)
                {
                    karmaDesc += withStr + "(" + itemBase.m_ItemName + ")" + joinBattleStr;
                }
                else
                {
                    karmaDesc += withStr + "[ff0000](" + itemBase.m_ItemName + ")[-]" + joinBattleStr;
                }
            }
            else if (itemBase.ItemType == (uint)EItemSubClass.Skill)
            {
                // Met when any of the current warrior's skill slots holds a skill with the karma's
                // item id. Null skill entries are skipped.
                foreach (WrapPBUniqueId id in wWarrior.warrior.skillSlots.Values)
                {
                    PBSkill bSkill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(id).skill;
                    if (bSkill == null)
                        continue;
                    if (bSkill.template_id == itemBase.ItemID)
                    {
                        bFlag = true;
                    }
                }
                if (bFlag)
                {
                    karmaDesc += equipStr + "(" + itemBase.m_ItemName + ")";
                }
                else
                {
                    karmaDesc += equipStr + "[ff0000](" + itemBase.m_ItemName + ")[-]";
                }

            }
            else if (itemBase.ItemType == (uint)EItemSubClass.Equip)
            {
                // Met when any equipped item has the karma's item id. Unlike the skill loop, each
                // slot's equip must be non-null here.
                foreach (WrapPBUniqueId id in wWarrior.warrior.equipSlots.Values)
                {
                    PBEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(id).equip;
                    if (equip.template_id == itemBase.ItemID)
                    {
                        bFlag = true;
                    }
                }
                if (bFlag)
                {
                    karmaDesc += wearStr + "(" + itemBase.m_ItemName + ")";
                }
                else
                {
                    karmaDesc += wearStr + "[ff0000](" + itemBase.m_ItemName + ")[-]";
                }
            }

            
            // Other item types add no object text and leave bFlag false, so their line is black.
            karmaDesc += end;
            // Passive karmas print the stat bonus as multi karmas do. Follow and DoubleHit print
            // their trigger probability as a percent through a localised template.
            if (karmaBase.effectType == (uint)EKarmaEffectType.Passivity)
            {
                // 		 	被动
                switch((EWarriorIntProps)karmaBase.effectPropType)
                {
                    case EWarriorIntProps.AttackPhyPercentBase:
                    case EWarriorIntProps.AttackMagPercentBase:
                    case EWarriorIntProps.DefendPhyPercentBase:
                        case EWarriorIntProps.DefendMagPercentBase:
                        case EWarriorIntProps.DodgePercentBase:
                        case EWarriorIntProps.AttackPhyPercentExtraJob:
                        case EWarriorIntProps.DefendPhyPercentExtraJob:
                        string value = ((float)karmaBase.effectPropVal / Consts.PERCENT_BASE * 100).ToString("f2");
                        karmaDesc += string.Format("{0}+{1}%",
                            LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)karmaBase.effectPropType),
                            value);
                        break;
                    case EWarriorIntProps.AttackPhySinBase:
                    case EWarriorIntProps.AttackMagSinBase:
                    case EWarriorIntProps.DefendPhySinBase:
                    case EWarriorIntProps.DefendMagSinBase:
                        karmaDesc += string.Format("{0}+{1}",
                            LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)karmaBase.effectPropType),
                        karmaBase.effectPropVal);
                        break;
                    case EWarriorIntProps.DodgeBase:
                        break;
                }
            }
            else if (karmaBase.effectType == (uint)EKarmaEffectType.Follow)
            {
                karmaDesc += string.Format("{0}",
                    LanguageManager.Instance.GetTextByIdWithArgs("karma.follow", ((float)karmaBase.effectProbability / Consts.PERCENT_BASE * 100).ToString("f2")));
            }
            else if (karmaBase.effectType == (uint)EKarmaEffectType.DoubleHit)
            {
                karmaDesc += string.Format("{0}",
                    LanguageManager.Instance.GetTextByIdWithArgs("karma.doubleHit", ((float)karmaBase.effectProbability / Consts.PERCENT_BASE * 100).ToString("f2")));
            }
            
            if (bFlag)
            {
                karmaDesc = "[307900]" + karmaDesc + "[-]\n";
            }
            else
            {
                karmaDesc = "[000000]" + karmaDesc + "[-]\n";
            }
        }

        LanguageManager.Instance.SetSpriteText(desc, karmaDesc);
    }



    /// <summary>
    /// Opens the joint skill's detail dialog with a level-1 copy of the skill and an estimated
    /// damage. If canCompose held at the last refresh, the damage is the sum of GetHurt for each
    /// owned listed warrior, divided by the full list count, so unowned warriors count as zero.
    /// Otherwise it is the current warrior's own value.
    /// </summary>
    void OnClickCsSkill(GameObject go)
    {
        uint skillId = (uint)go.GetComponent<UIButtonMessage>().data;

        PBSkill pbSkill = new PBSkill();
        pbSkill.template_id = skillId;
        pbSkill.level = 1;
        // Built locally rather than taken from a bag; only the template id and level 1 are set.
        WrapSkill skill = new WrapSkill(null);
        skill.isGift = false;
        skill.skill = pbSkill;

        WrapWarrior warrior = WarriorDetailPanel.Instance.NowWarrior;
        uint heroSkillId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(warrior.warrior.templateId);
        ComposeSkillBase skillCfg = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(heroSkillId);
        uint hurt = 0;
        if (canCompose)
        {
            for (int i = 0; i < skillCfg.warriors.Count; i++)
            {
                WrapWarrior wWarrior = HeroData.Instance.GetWarriorById(skillCfg.warriors[i]);
                if (wWarrior == null)
                    continue;

                hurt += wWarrior.warrior.GetHurt(pbSkill, 0);
            }

            // Integer division: hurts of 300 and 250, with a third listed warrior not owned, give
            // 550 / 3 = 183.
            hurt /= (uint)skillCfg.warriors.Count;
        }
        else
        {
            hurt = warrior.warrior.GetHurt(pbSkill, 0);
        }

        GameSceneController.Instance.InitSkillItemSecondaryUI(skill, ENModalType.Check, false, hurt);
        
    }
}
