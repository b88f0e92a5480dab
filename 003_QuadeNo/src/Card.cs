/*
 * Holds a player's client-side card data. Warrior keeps one card's props, equipped items, skills,
 * relations and acupoints, built from a PBBaseWarrior message. WrapWarrior ties a Warrior to its
 * player for pricing and skill scoring. Formation maps board positions to warrior template ids and
 * records which position holds the hero. Bag stores owned items in one dictionary per kind, keying
 * warrior cards by template id; Formation stores only template ids and resolves them through the
 * player when pricing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using data;


/// <summary>
/// Plain data for one warrior card; props missing from the dictionaries read as an empty string or
/// 0 through the getters instead of throwing.
/// </summary>
public class Warrior
{
    public bool isHero = false;

    /// <summary>
    /// Item template id. CalcExtendProps resolves it through the item config, whose SublistID leads
    /// to the warrior config, and Bag uses it as the warrior card key.
    /// </summary>
    public uint templateId = 0;

    /// <summary>
    /// Slot capacity from the server message; set only when the skill slot list is present,
    /// otherwise it stays 0. InstallSkill does not consult it.
    /// </summary>
    public uint skillSlotSize = 0;



    public Dictionary<EWarriorStringProps, string> stringProps = new Dictionary<EWarriorStringProps, string>();

    public Dictionary<EWarriorIntProps, uint> intProps = new Dictionary<EWarriorIntProps, uint>();

    public Dictionary<EEquipType, WrapPBUniqueId> equipSlots = new Dictionary<EEquipType, WrapPBUniqueId>();

    /// <summary>
    /// Keyed by slot position; CalSkillSocialStatus iterates these values.
    /// </summary>
    public Dictionary<uint, WrapPBUniqueId> skillSlots = new Dictionary<uint, WrapPBUniqueId>();

    /// <summary>
    /// Keyed by relation target, with the hearts count from the server entry as the value;
    /// hateRalations has the same shape.
    /// </summary>
    public Dictionary<uint, uint> likeRalations = new Dictionary<uint, uint>();

    public Dictionary<uint, uint> hateRalations = new Dictionary<uint, uint>();

    /// <summary>
    /// Keyed by the acupoint's index in the server list, not by any id inside the acupoint.
    /// </summary>
    public Dictionary<uint, PBAcupoint> acupoints = new Dictionary<uint, PBAcupoint>();

    public string GetStringProp(EWarriorStringProps prop)
    {
        if (stringProps.ContainsKey(prop) == false)
        {
            return string.Empty;
        }

        return stringProps[prop];
    }

    public uint GetIntProp(EWarriorIntProps prop)
    {
        if (intProps.ContainsKey(prop) == false)
        {
            return 0;
        }

        return intProps[prop];
    }

    /// <summary>
    /// Overwrites any equip already in that slot without a check, unlike UnInstallEquip, which logs
    /// when the slot is empty.
    /// </summary>
    public void InstallEquip(EEquipType Type, WrapPBUniqueId id)
    {
        equipSlots[Type] = id;
    }

    public void UnInstallEquip(EEquipType type)
    {
        if (equipSlots.ContainsKey(type) == false)
        {
            Debug.LogError("Equip not find in warrior, EquipType is: " + type.ToString() + ",warrior Id is: " + templateId);
        }
        else
        {
            equipSlots.Remove(type);
        }
    }

    /// <summary>
    /// An existing skill at pos is replaced.
    /// </summary>
    public void InstallSkill(uint pos, WrapPBUniqueId id)
    {
        skillSlots[pos] = id;
    }

    public void UnInstallSkill(uint pos)
    {
        if (skillSlots.ContainsKey(pos) == false)
        {
            Debug.LogError("Skill not find in warrior, Skill pos is: " + pos + ",warrior Id is: " + templateId);
        }
        else
        {
            skillSlots.Remove(pos);
        }
    }

    public void UpdateIntProp(EWarriorIntProps prop, uint value)
    {
        intProps[prop] = value;
    }

    /// <summary>
    /// Clears first so acupoints dropped from the new list do not linger; entries are re-keyed
    /// 0..Count-1 in list order.
    /// </summary>
    public void UpdateMeridians(PBMeridians pbMeridians)
    {
        acupoints.Clear();
        for (int i = 0; i < pbMeridians.acupoints.Count; i++)
        {
            PBAcupoint pbAcupoint = pbMeridians.acupoints[i];
            acupoints[(uint)i] = pbAcupoint;
        }
    }

    /// <summary>
    /// The Lua-side ratio is integer-divided by 100, so a ratio of 1234 yields 12 and anything
    /// under 100 yields 0.
    /// </summary>
    public uint GetHurt(PBSkill skill, uint skillLevel = 0)
    {
        return LuaCalcValue.CalcSkillRatioOnWarrior(this, skill, skillLevel) / 100;
    }

    /// <summary>
    /// Derives attack, defense and HP from the growth (_UP) props, each term being growthRate/10000
    /// * prop * monsterPropFactor/10000, truncated to uint. The level prop and each _UP prop must
    /// already be in intProps, since they are read through the indexer. Returns without changes if
    /// the item, warrior or level template cannot be found.
    /// </summary>
    public void CalcExtendProps()
    {
        ItemBase item = ConfigInstance.Instance().GetItem(templateId);

        if (item == null)
        {
            Debug.LogError("Item not found! ID: " + templateId);
            return;
        }

        WarriorBase wb = ConfigInstance.Instance().GetWarriorById(item.SublistID);

        if (wb == null)
        {
            Debug.LogError("Warrior not found! ID: " + item.SublistID);
            return;
        }

        WarriorLevelConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig;
        WarriorLevelTemplate template = config.GetWarriorLevelTemplateByLevel(intProps[EWarriorIntProps.EWIP_LEVEL]);
        if (template == null)
        {
            return;
        }

        WarriorPropsBase growthRateBase = ConfigInstance.Instance().GetWarriorPropsById(wb.warrorPropsId);

        // Example: monsterPropFactor 15000 gives f = 1.5; with an attack growth rate of 2000 and
        // EWIP_ATK_UP 50, the attack rate is 0.2 * 50 * 1.5 = 15.
        float f = (float)template.monsterPropFactor / 10000.0f;
        intProps[EWarriorIntProps.WARRIOR_INTPROP_ATTACKRATE] = (uint)(growthRateBase.GetGrowthRateByPropType(EWarriorIntProps.EWIP_ATK_UP) / 10000.0f * intProps[EWarriorIntProps.EWIP_ATK_UP] * f);

        intProps[EWarriorIntProps.WARRIOR_INTPROP_DEFENSERATE] = (uint)(growthRateBase.GetGrowthRateByPropType(EWarriorIntProps.EWIP_STA_UP) / 10000.0f * intProps[EWarriorIntProps.EWIP_STA_UP] * f);

        // The three terms are summed before truncation, so their fractional parts can add up to a
        // whole point instead of each being dropped.
        intProps[EWarriorIntProps.WARRIOR_INTPROP_HP] = (uint)(
            growthRateBase.GetGrowthRateByPropType(EWarriorIntProps.EWIP_MO_UP) / 10000.0f * intProps[EWarriorIntProps.EWIP_MO_UP] * f +
            growthRateBase.GetGrowthRateByPropType(EWarriorIntProps.EWIP_QUC_UP) / 10000.0f * intProps[EWarriorIntProps.EWIP_QUC_UP] * f +
            growthRateBase.GetGrowthRateByPropType(EWarriorIntProps.EWIP_HP_UP) / 10000.0f * intProps[EWarriorIntProps.EWIP_HP_UP] * f);

        // Written before the zero check below, so the base attack is updated even when the rest is
        // skipped.
        intProps[EWarriorIntProps.WARRIOR_INTPROP_BASE_ATT] = intProps[EWarriorIntProps.WARRIOR_INTPROP_ATTACKRATE];

        // A zero attack rate stops here, leaving ATTACK, BASE_DEF and BASE_HP at their previous
        // values; a zero defense rate below likewise leaves BASE_HP unchanged.
        if (intProps[EWarriorIntProps.WARRIOR_INTPROP_ATTACKRATE] == 0)
        {
            return;
        }

        intProps[EWarriorIntProps.WARRIOR_INTPROP_ATTACK] = intProps[EWarriorIntProps.WARRIOR_INTPROP_BASE_ATT];

        intProps[EWarriorIntProps.WARRIOR_INTPROP_BASE_DEF] = intProps[EWarriorIntProps.WARRIOR_INTPROP_DEFENSERATE];

        if (intProps[EWarriorIntProps.WARRIOR_INTPROP_DEFENSERATE] == 0)
        {
            return;
        }

        intProps[EWarriorIntProps.WARRIOR_INTPROP_BASE_HP] = intProps[EWarriorIntProps.WARRIOR_INTPROP_HP];
    }

    /// <summary>
    /// Builds a warrior from a server message, skipping any list that is null. A repeated id within
    /// a list overwrites the earlier entry, so the last one wins. Derived props are not computed
    /// here; CalcExtendProps has to be called separately.
    /// </summary>
    public static Warrior CreateWarriorFromPBWarrior(PBBaseWarrior pbWarrior, bool isHero)
    {
        Warrior newWarrior = new Warrior();

        if (isHero == true)
        {
            newWarrior.isHero = true;
        }
        else
        {
            newWarrior.isHero = false;
        }

        newWarrior.templateId = pbWarrior.template_id;

        if (pbWarrior.string_props != null)
        {
            for (int i = 0; i < pbWarrior.string_props.Count; i++)
            {
                newWarrior.stringProps[(EWarriorStringProps)pbWarrior.string_props[i].prop_id] = pbWarrior.string_props[i].value;
            }
        }

        if (pbWarrior.int_props != null)
        {
            for (int i = 0; i < pbWarrior.int_props.Count; i++)
            {
                newWarrior.intProps[(EWarriorIntProps)pbWarrior.int_props[i].prop_id] = pbWarrior.int_props[i].value;
            }
        }

        if (pbWarrior.equip_slots != null && pbWarrior.equip_slots.slots != null)
        {
            for (int i = 0; i < pbWarrior.equip_slots.slots.Count; i++)
            {
                // Only the equip's unique id is kept; the equip object itself is looked up in the
                // bag.
                newWarrior.equipSlots[(EEquipType)pbWarrior.equip_slots.slots[i].type] = new WrapPBUniqueId(pbWarrior.equip_slots.slots[i].equip.id);
            }
        }

        if (pbWarrior.skill_slots != null && pbWarrior.skill_slots.slots != null)
        {
            newWarrior.skillSlotSize = pbWarrior.skill_slots.size;

            for (int i = 0; i < pbWarrior.skill_slots.slots.Count; i++)
            {
                // Slots are keyed by the pos carried in each entry, not by list index.
                newWarrior.skillSlots[pbWarrior.skill_slots.slots[i].pos] = new WrapPBUniqueId(pbWarrior.skill_slots.slots[i].skill.id);
            }
        }

        if (pbWarrior.like_relations != null)
        {
            for (int i = 0; i < pbWarrior.like_relations.Count; i++)
            {
                newWarrior.likeRalations[pbWarrior.like_relations[i].target] = pbWarrior.like_relations[i].hearts;
            }
        }

        if (pbWarrior.hate_relations != null)
        {
            for (int i = 0; i < pbWarrior.hate_relations.Count; i++)
            {
                newWarrior.hateRalations[pbWarrior.hate_relations[i].target] = pbWarrior.hate_relations[i].hearts;
            }
        }

        if (pbWarrior.meridians != null && pbWarrior.meridians.acupoints != null)
        {
            for (int i = 0; i < pbWarrior.meridians.acupoints.Count; i++)
            {
                PBAcupoint pbAcupoint = pbWarrior.meridians.acupoints[i];
                // Same index keying as UpdateMeridians.
                newWarrior.acupoints[(uint)i] = pbAcupoint;
            }
        }

        return newWarrior;
    }
}

/// <summary>
/// Pairs a Warrior with the owning player, held by the base class, plus where the card currently
/// sits.
/// </summary>
public class WrapWarrior : IWrapClassBase
{

    public Warrior warrior;

    public EWhereWarriorGo disposition =  EWhereWarriorGo.EWWG_Bag;

    /// <summary>
    /// Starts at the invalid position constant until the card is placed.
    /// </summary>
    public uint pos = Consts.INVALID_WARRIORPOSITION;

    public WrapWarrior(PlayerInfoBase p)
        : base(p)
    {

    }

    /// <summary>
    /// The warrior's stored price prop, or 0 when no warrior is attached or the prop is absent.
    /// </summary>
    public override uint GetPrice()
    {
        if (warrior == null)
        {
            return 0;
        }

        uint price = warrior.GetIntProp(EWarriorIntProps.WARRIOR_INT_PROPERTY_PRICE);
        return price;
    }

    /// <summary>
    /// Sums the Lua-computed social status for every equipped skill, resolving each slot's unique
    /// id in the player's skills bag. Every slot is scored with the same skillLevel argument.
    /// warrior must be set, as its slots are read directly.
    /// </summary>
    public uint CalSkillSocialStatus(uint skillLevel = 0)
    {
        uint retVal = 0;
        foreach (WrapPBUniqueId pb in warrior.skillSlots.Values)
        {
            WrapSkill wrapSkill = player.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(pb);

            retVal += LuaCalcValue.CalcSkillSocialStatus(warrior, wrapSkill.skill, skillLevel);
        }

        return retVal;
    }
}

/// <summary>
/// Board layout as position-to-template-id maps: fightWarriors holds the fighting cards including
/// the hero, elementWarriors the five-element cards, and heroPos marks which fight position is the
/// hero.
/// </summary>
public class Formation : IWrapClassBase
{
    public WrapPBUniqueId formBookId;

    public Dictionary<uint, uint> fightWarriors = new Dictionary<uint, uint>();

    public Dictionary<uint, uint> elementWarriors = new Dictionary<uint, uint>();

    public uint heroPos = 0;

    public Formation(PlayerInfoBase p)
        : base(p)
    {

    }

    /// <summary>
    /// Merges the message into the existing maps without clearing them. The hero is written first,
    /// so a fight card sharing the hero's pos overwrites it while heroPos still points there.
    /// </summary>
    public void SetDataWithPBFormation(PBFormation inputFormation)
    {

        PBUniqueId pbFormbookId = inputFormation.formbook_id;
        // A formbook id is kept only when id, server id and init time are all non-zero; otherwise
        // formBookId keeps its previous value.
        if (pbFormbookId != null && pbFormbookId.id != 0
            && pbFormbookId.server_id != 0 && pbFormbookId.server_init_time != 0)
        {
            formBookId = new WrapPBUniqueId(inputFormation.formbook_id);
        }

        fightWarriors[inputFormation.hero.pos] = inputFormation.hero.hero.base_warrior.template_id;
        heroPos = inputFormation.hero.pos;

        for (int i = 0; i < inputFormation.fight_cards.Count; i++)
        {
            fightWarriors[inputFormation.fight_cards[i].pos] = inputFormation.fight_cards[i].card.base_warrior.template_id;
        }

        for (int i = 0; i < inputFormation.five_element_cards.Count; i++)
        {
            elementWarriors[inputFormation.five_element_cards[i].pos] = inputFormation.five_element_cards[i].card.base_warrior.template_id;
        }
    }

    public void ChangeHeroTemplateId()
    {
    }

    /// <summary>
    /// Refuses an occupied position so a placed warrior, including the hero, is never silently
    /// replaced.
    /// </summary>
    public bool InstallFightWarrior(uint templateId, uint pos)
    {
        if (fightWarriors.ContainsKey(pos))
        {
            Debug.LogError("Warrior exists at this pos: " + pos);
            return false;
        }

        fightWarriors[pos] = templateId;
        return true;
    }

    public bool InstallElementWarrior(uint templateId, uint pos)
    {
        if (elementWarriors.ContainsKey(pos))
        {
            Debug.LogError("Warrior exists at this pos: " + pos);
            return false;
        }

        elementWarriors[pos] = templateId;
        return true;
    }

    /// <summary>
    /// The hero's position is refused first, so the hero can be moved with ChangeHeroPos but never
    /// removed here.
    /// </summary>
    public bool UninstallFightWarrior(uint pos)
    {
        if (heroPos == pos)
        {
            Debug.LogError("Trying to uninstall hero, pos: " + pos);
            return false;
        }

        if (fightWarriors.ContainsKey(pos) == false)
        {
            Debug.LogError("Warrior Id not found in warriors, pos: " + pos);
            return false;
        }

        fightWarriors.Remove(pos);
        return true;
    }

    public bool UninstallElementWarrior(uint pos)
    {
        if (elementWarriors.ContainsKey(pos) == false)
        {
            Debug.LogError("Warrior Id not found in warriors, pos: " + pos);
            return false;
        }

        elementWarriors.Remove(pos);
        return true;
    }

    /// <summary>
    /// Moves the hero's template id from heroPos to heroNewPos, overwriting any warrior already
    /// there. The check that the old position is filled is skipped while a fake swap is active.
    /// </summary>
    public bool ChangeHeroPos(uint heroNewPos)
    {
        if (heroPos == heroNewPos)
        {
            Debug.LogError("Hero pos not change: " + heroNewPos);
            return false;
        }

        if (isFakeChangingPos == false && fightWarriors.ContainsKey(heroPos) == false)
        {
            Debug.LogError("Old hero pos doesnt have hero. Old pos: " + heroPos);
            return false;
        }

        uint heroId = fightWarriors[heroPos];
        fightWarriors.Remove(heroPos);
        fightWarriors[heroNewPos] = heroId;

        heroPos = heroNewPos;

        return true;
    }


    /// <summary>
    /// True between FakeChangeFighterPos and ResetFakeChangeFighterPos; fakePos1 and fakePos2
    /// record the swapped positions for the reset.
    /// </summary>
    private bool isFakeChangingPos;

    private uint fakePos1;

    private uint fakePos2;



    /// <summary>
    /// Swaps the contents of two fight positions, treating a missing entry or template id 0 as
    /// empty, and moves heroPos along with the hero. Example: with hero 100 at pos 1 and pos 3
    /// empty, 100 moves to 3 and heroPos becomes 3. Calling again with the same pair swaps back.
    /// </summary>
    public void FakeChangeFighterPos(uint pos1, uint pos2)
    {
        fakePos1 = pos1;
        fakePos2 = pos2;

        // Captured before either move so both hero checks compare against the hero's position
        // before the swap.
        uint perviousHeroPos = heroPos;

        uint warrrior1 = 0;
        uint warrrior2 = 0;

        // Both entries are removed before reinserting, so a one-sided move leaves its source
        // position empty.
        if (fightWarriors.ContainsKey(pos1))
        {
            warrrior1 = fightWarriors[pos1];
            fightWarriors.Remove(pos1);
        }

        if (fightWarriors.ContainsKey(pos2))
        {
            warrrior2 = fightWarriors[pos2];
            fightWarriors.Remove(pos2);
        }

        if (warrrior1 != 0)
        {
            fightWarriors[pos2] = warrrior1;

            if (pos1 == perviousHeroPos)
            {
                heroPos = pos2;
            }
        }
        if (warrrior2 != 0)
        {
            fightWarriors[pos1] = warrrior2;

            if (pos2 == perviousHeroPos)
            {
                heroPos = pos1;
            }
        }

        isFakeChangingPos = true;
    }

    /// <summary>
    /// Undoes a pending fake swap by repeating it, since swapping the same two positions is its own
    /// inverse. Does nothing when no fake swap is active. Only the positions of the most recent
    /// FakeChangeFighterPos call are stored.
    /// </summary>
    public void ResetFakeChangeFighterPos()
    {
        if (isFakeChangingPos == true)
        {
            FakeChangeFighterPos(fakePos1, fakePos2);
            isFakeChangingPos = false;
        }
    }


    /// <summary>
    /// Logs and returns 0 when the position is empty, so 0 serves as the not-found template id.
    /// </summary>
    public uint GetFightWarriorTemplateIdByPos(uint pos)
    {
        if (fightWarriors.ContainsKey(pos) == false)
        {
            Debug.LogError("TemplateId not found ?! Pos: " + pos);
            return 0;
        }

        return fightWarriors[pos];
    }

    /// <summary>
    /// Returns a copy, so callers can change the list without touching the formation. Order follows
    /// dictionary enumeration, not position.
    /// </summary>
    public List<uint> GetFightWarriorsTemplateId()
    {
        List<uint> retVal = new List<uint>(fightWarriors.Values);
        return retVal;
    }

    public uint GetElementWarriorTemplateIdByPos(uint pos)
    {
        if (elementWarriors.ContainsKey(pos) == false)
        {
            Debug.LogError("UniqueId not found ?! Pos: " + pos);
            return 0;
        }

        return elementWarriors[pos];
    }

    public List<uint> GetElementWarriorsTemplateId()
    {
        return new List<uint>(elementWarriors.Values);
    }

    /// <summary>
    /// Reads through the fight map, so it logs and returns 0 if the hero entry is missing.
    /// </summary>
    public uint GetHeroWarriorTemplateId()
    {
        return GetFightWarriorTemplateIdByPos(heroPos);
    }

    /// <summary>
    /// Sums the prices of fight and element warriors, with the hero included because it sits in
    /// fightWarriors. Each template id is resolved through the player, and ids with no warrior are
    /// skipped. A template id present in both maps is counted twice.
    /// </summary>
    public override uint GetPrice()
    {
        uint retVal = 0;

        if (player == null)
        {
            Debug.LogError("Player is null?");
            return 0;
        }

        foreach (uint templateId in fightWarriors.Values)
        {
            WrapWarrior wWarrior = player.GetWarriorById(templateId);
            if (wWarrior != null)
            {
                retVal += wWarrior.GetPrice();
            }
        }

        foreach (uint templateId in elementWarriors.Values)
        {
            WrapWarrior wWarrior = player.GetWarriorById(templateId);
            if (wWarrior != null)
            {
                retVal += wWarrior.GetPrice();
            }
        }

        return retVal;
    }
}

/// <summary>
/// Owned items split by kind. Most are keyed by unique id wrappers, while warrior cards and
/// template items are keyed by template id. Each Add and Delate builds a fresh WrapPBUniqueId, so a
/// lookup matches only if that wrapper's equality compares the wrapped id rather than the instance.
/// </summary>
public class Bag
{
    public uint bagType;

    public Dictionary<WrapPBUniqueId, WrapEquip> equips = new Dictionary<WrapPBUniqueId, WrapEquip>();

    public Dictionary<WrapPBUniqueId, WrapSkill> skills = new Dictionary<WrapPBUniqueId, WrapSkill>();

    public Dictionary<uint, WrapWarrior> warriorCards = new Dictionary<uint, WrapWarrior>();

    public Dictionary<WrapPBUniqueId, WrapOrgAri> orgAirs = new Dictionary<WrapPBUniqueId, WrapOrgAri>();

    public Dictionary<WrapPBUniqueId, WrapFormBook> formBooks = new Dictionary<WrapPBUniqueId, WrapFormBook>();

    public Dictionary<WrapPBUniqueId, WrapWords> words = new Dictionary<WrapPBUniqueId, WrapWords>();

    public Dictionary<uint, PBTemplateItem> templateItems = new Dictionary<uint, PBTemplateItem>();

    public Bag()
    {

    }

    /// <summary>
    /// Adding an equip whose id is already present replaces the old entry.
    /// </summary>
    public void Add(WrapEquip equip)
    {
        WrapPBUniqueId key = new WrapPBUniqueId(equip.equip.id);
        equips[key] = equip;
    }

    /// <summary>
    /// Logs and returns when the id is absent; each Delate method and DeleteWarrior follow this
    /// pattern.
    /// </summary>
    public void DelateEquip(PBUniqueId uniqueId)
    {
        WrapPBUniqueId key = new WrapPBUniqueId(uniqueId);
        if (equips.ContainsKey(key) == false)
        {
            Debug.LogError("Equip is not Find! uniqueId.id: " + key.m_uniqueId.id);
            return;
        }
        equips.Remove(key);
    }

    public void Add(WrapSkill skill)
    {
        WrapPBUniqueId key = new WrapPBUniqueId(skill.skill.id);
        skills[key] = skill;
    }

    public void DelateSkill(PBUniqueId uniqueId)
    {
        WrapPBUniqueId key = new WrapPBUniqueId(uniqueId);
        if (skills.ContainsKey(key) == false)
        {
            Debug.LogError("Skill is not Find! uniqueId.id: " + key.m_uniqueId.id);
            return;
        }
        skills.Remove(key);
    }

    /// <summary>
    /// Keyed by template id, so a second card with the same template replaces the first.
    /// cardWarrior.warrior must be non-null.
    /// </summary>
    public void Add(WrapWarrior cardWarrior)
    {
        warriorCards[cardWarrior.warrior.templateId] = cardWarrior;
    }
    public void DeleteWarrior(uint templateId)
    {
        if (warriorCards.ContainsKey(templateId) == false)
        {
            Debug.LogError("Card is not Find! templateId: " + templateId);
            return;
        }
        warriorCards.Remove(templateId);
    }

    public void Add(WrapOrgAri orgAir)
    {
        WrapPBUniqueId key = new WrapPBUniqueId(orgAir.orgAir.id);
        orgAirs[key] = orgAir;
    }
    public void DelateOrgAir(PBUniqueId uniqueId)
    {
        WrapPBUniqueId key = new WrapPBUniqueId(uniqueId);
        if (orgAirs.ContainsKey(key) == false)
        {
            Debug.LogError("Org Air is not Find! UniqueId.id: " + key.m_uniqueId.id);
            return;
        }
        orgAirs.Remove(key);
    }

    public void Add(WrapFormBook formBook)
    {
        WrapPBUniqueId key = new WrapPBUniqueId(formBook.formBook.id);
        formBooks[key] = formBook;
    }

    public void DelateFormBook(PBUniqueId uniqueId)
    {
        WrapPBUniqueId key = new WrapPBUniqueId(uniqueId);
        if (formBooks.ContainsKey(key) == false)
        {
            Debug.LogError("Form Book is not Find! UniqueId.id: " + key.m_uniqueId.id);
            return;
        }
        formBooks.Remove(key);
    }

    public void Add(WrapWords oneWords)
    {
        WrapPBUniqueId key = new WrapPBUniqueId(oneWords.words.id);
        words[key] = oneWords;
    }
    public void DelateWord(PBUniqueId uniqueId)
    {
        WrapPBUniqueId key = new WrapPBUniqueId(uniqueId);
        if (words.ContainsKey(key) == false)
        {
            Debug.LogError("Word is not Find! UniqueId.id: " + key.m_uniqueId.id);
            return;
        }
        words.Remove(key);
    }

    /// <summary>
    /// Stacks counts per template id in a new PBTemplateItem, so the caller's object is neither
    /// stored nor changed. Example: adding num 2 and then num 3 for template 5 leaves num 5.
    /// </summary>
    public void Add(PBTemplateItem templateItem)
    {
        if (templateItems.ContainsKey(templateItem.template_id) == false)
        {
            templateItems[templateItem.template_id] = new PBTemplateItem();
            templateItems[templateItem.template_id].template_id = templateItem.template_id;
            templateItems[templateItem.template_id].num = 0;
        }

        templateItems[templateItem.template_id].num += templateItem.num;
    }

    /// <summary>
    /// Counts entries, not quantities: a template item stack of 5 counts as 1.
    /// </summary>
    public uint itemNum
    {
        get
        {
            return (uint)(equips.Count + skills.Count + warriorCards.Count + orgAirs.Count + formBooks.Count + words.Count + templateItems.Count);
        }
    }

    /// <summary>
    /// Returns null without logging when absent, unlike the Delate methods; the other getters below
    /// do the same.
    /// </summary>
    public WrapEquip GetWrapEquip(WrapPBUniqueId id)
    {
        if (equips.ContainsKey(id) == false)
        {
            return null;
        }

        return equips[id];
    }

    public WrapSkill GetWrapSkill(WrapPBUniqueId id)
    {
        if (skills.ContainsKey(id) == false)
        {
            return null;
        }

        return skills[id];
    }

    public WrapWarrior GetWrapWarrior(uint templateId)
    {
        if (warriorCards.ContainsKey(templateId) == false)
        {
            return null;
        }

        return warriorCards[templateId];
    }

    public WrapFormBook GetWrapFormBook(WrapPBUniqueId id)
    {
        if (formBooks.ContainsKey(id) == false)
        {
            return null;
        }

        return formBooks[id];
    }

    /// <summary>
    /// Returns 0 for a template that was never added.
    /// </summary>
    public uint GetTemplateItemNum(uint templateId)
    {
        if (templateItems.ContainsKey(templateId) == false)
        {
            return 0;
        }

        return templateItems[templateId].num;
    }
}
