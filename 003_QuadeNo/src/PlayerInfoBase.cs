/*
 * Holds one player's client-side state in three parts that the server fills: role variables kept
 * by enum id in a RolePropertiesTransfer, bags created per EBagType on first use, and a Formation
 * with its WrapWarrior objects. SetAllPropersTransfer swaps in a fresh variable set, and the typed
 * getters return a default when an id is absent. SetFormation rebuilds the formation and adds each
 * hero and card warrior to the warrior bag through AddFormationWarrior. That method first strips
 * the warrior's old equips and skills from their bags and then adds the ones it wears now, so
 * repeated formation messages do not pile up items.
 */
using System.Collections.Generic;
using data;
using UnityEngine;

/// <summary>
/// A player's data as the client holds it: the role variables, the bags, the warriors and the
/// formation. HeroData is the player's own; other players' info is filled from GCGetRoleInfoAck.
/// </summary>
public class PlayerInfoBase
{
    /// <summary>
    /// The role variables sent by the server, kept by id.
    /// </summary>
    public class RolePropertiesTransfer
    {
        /// <summary>
        /// A counter paired with the time it was last reset, as the server sends it.
        /// </summary>
        public class DailyRoleVar
        {
            public uint m_Val;
            public uint m_LastResetTimestamp;
        }

        /// <summary>
        /// A value with its cap, both as the server sends them.
        /// </summary>
        public class LimitIntRoleVar
        {
            public uint m_Limit;
            public uint m_Val;
        }

        /// <summary>
        /// A value that recovers over time: the current amount, the time of the last recovery and
        /// the most it reaches.
        /// </summary>
        public class TimeRoleVar
        {
            public uint m_Current;
            public uint m_LastRecoverTimestamp;
            public uint m_Max;
        }

        /// <summary>
        /// One value per id; setting an id again overwrites it.
        /// </summary>
        public Dictionary<ERoleIntVars, uint> intVars = new Dictionary<ERoleIntVars, uint>();

        public Dictionary<ERoleStringVars, string> stringVars = new Dictionary<ERoleStringVars, string>();

        public Dictionary<ERoleDailyVars, DailyRoleVar> dailyVars = new Dictionary<ERoleDailyVars, DailyRoleVar>();

        public Dictionary<ERoleLimitedIntVars, LimitIntRoleVar> limitVars = new Dictionary<ERoleLimitedIntVars, LimitIntRoleVar>();

        public Dictionary<ERoleTimedRecoverVars, TimeRoleVar> timedVars = new Dictionary<ERoleTimedRecoverVars, TimeRoleVar>();

        public Dictionary<ERoleDailyTimingRecoverVars, PBDailyTimingRecoverVar> dailyTimingRecoverVars = new Dictionary<ERoleDailyTimingRecoverVars, PBDailyTimingRecoverVar>();
    }

    /// <summary>
    /// Replaced whole by SetAllPropersTransfer; a DailyRoleVar or TimeRoleVar fetched before that
    /// keeps the old values.
    /// </summary>
    protected RolePropertiesTransfer rolePropertiesTransfer = new RolePropertiesTransfer();

    protected Dictionary<EBagType, Bag> bags = new Dictionary<EBagType, Bag>();

    /// <summary>
    /// Never null: the constructor makes a Formation and SetFormation replaces it.
    /// </summary>
    protected Formation formation;

    /// <summary>
    /// Null until SetFormation gets a hero; HeroLevel and GetHeroIntProp then give 0.
    /// </summary>
    protected WrapWarrior heroWarrior;

    public PlayerInfoBase()
    {
        formation = new Formation(this);
    }

    /// <summary>
    /// Read from the hero warrior's EWIP_LEVEL, not from the role variables.
    /// </summary>
    public uint HeroLevel
    {
        get { return GetHeroIntProp(EWarriorIntProps.EWIP_LEVEL); }
    }

    public uint GetHeroIntProp(EWarriorIntProps prop)
    {
        if (heroWarrior == null || heroWarrior.warrior == null)
        {
            return 0;
        }

        return heroWarrior.warrior.GetIntProp(prop);
    }

    #region role vars
    public void SetAllPropersTransfer(PBRoleProperties properties)
    {
        // Starting from a new object drops every variable the message leaves out, so its getter
        // falls back to 0, an empty string, a fresh object or null.
        rolePropertiesTransfer = new RolePropertiesTransfer();

        for (int i = 0; i < properties.int_vars.Count; i++)
        {
            // Ids are cast straight to the enum, and a repeated id in one message keeps its last
            // value.
            ChangeRoleIntVarsInRolePropertiesTransfer((ERoleIntVars)properties.int_vars[i].id, properties.int_vars[i].val);
        }

        for (int i = 0; i < properties.str_vars.Count; i++)
        {
            ChangeRoleStringVarsInRolePropertiesTransfer((ERoleStringVars)properties.str_vars[i].id, properties.str_vars[i].val);
        }

        for (int i = 0; i < properties.daily_vars.Count; i++)
        {
            RolePropertiesTransfer.DailyRoleVar dailyVar = new RolePropertiesTransfer.DailyRoleVar();
            dailyVar.m_Val = properties.daily_vars[i].val;
            dailyVar.m_LastResetTimestamp = properties.daily_vars[i].last_reset_timestamp;
            ChangeDailyRoleVarInRolePropertiesTransfer((ERoleDailyVars)properties.daily_vars[i].id, dailyVar);
        }

        for (int i = 0; i < properties.limited_int_vars.Count; i++)
        {
            RolePropertiesTransfer.LimitIntRoleVar limitVar = new RolePropertiesTransfer.LimitIntRoleVar();
            limitVar.m_Limit = properties.limited_int_vars[i].limit;
            limitVar.m_Val = properties.limited_int_vars[i].val;
            ChangeLimitIntRoleVarInRolePropertiesTransfer((ERoleLimitedIntVars)properties.limited_int_vars[i].id, limitVar);
        }

        for (int i = 0; i < properties.timed_vars.Count; i++)
        {
            RolePropertiesTransfer.TimeRoleVar timedVar = new RolePropertiesTransfer.TimeRoleVar();
            timedVar.m_Current = properties.timed_vars[i].current_val;
            timedVar.m_LastRecoverTimestamp = properties.timed_vars[i].last_recover_timestamp;
            timedVar.m_Max = properties.timed_vars[i].max_val;
            ChangeTimedRoleVarInRolePropertiesTransfer((ERoleTimedRecoverVars)properties.timed_vars[i].id, timedVar);
        }

        for (int i = 0; i < properties.daily_timing_recover_vars.Count; i++)
        {
            SetDailyTimingRecoverVar((ERoleDailyTimingRecoverVars)properties.daily_timing_recover_vars[i].id, properties.daily_timing_recover_vars[i]);
        }
    }

    /// <summary>
    /// A missing id reads as 0, the same as a stored 0.
    /// </summary>
    public uint GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars type)
    {
        uint val;
        if (rolePropertiesTransfer.intVars.TryGetValue(type, out val))
        {
            return val;
        }

        return 0;
    }

    public void ChangeRoleIntVarsInRolePropertiesTransfer(ERoleIntVars type, uint val)
    {
        rolePropertiesTransfer.intVars[type] = val;
    }

    public string GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars type)
    {
        string val;
        if (rolePropertiesTransfer.stringVars.TryGetValue(type, out val))
        {
            return val;
        }

        return string.Empty;
    }

    public void ChangeRoleStringVarsInRolePropertiesTransfer(ERoleStringVars type, string val)
    {
        rolePropertiesTransfer.stringVars[type] = val;
    }

    public RolePropertiesTransfer.DailyRoleVar GetDailyRoleVarInRolePropertiesTransfer(ERoleDailyVars type)
    {
        RolePropertiesTransfer.DailyRoleVar val;
        if (rolePropertiesTransfer.dailyVars.TryGetValue(type, out val))
        {
            return val;
        }

        // The missing case returns a new zeroed object that is not stored, so changing it does not
        // change the player's data.
        return new RolePropertiesTransfer.DailyRoleVar();
    }

    public uint GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars type)
    {
        // A missing var yields 0 through the zeroed default object.
        return GetDailyRoleVarInRolePropertiesTransfer(type).m_Val;
    }

    public void ChangeDailyRoleVarInRolePropertiesTransfer(ERoleDailyVars type, RolePropertiesTransfer.DailyRoleVar val)
    {
        rolePropertiesTransfer.dailyVars[type] = val;
    }

    public void ChangeLimitIntRoleVarInRolePropertiesTransfer(ERoleLimitedIntVars type, RolePropertiesTransfer.LimitIntRoleVar val)
    {
        rolePropertiesTransfer.limitVars[type] = val;
    }

    public RolePropertiesTransfer.TimeRoleVar GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars type)
    {
        RolePropertiesTransfer.TimeRoleVar val;
        if (rolePropertiesTransfer.timedVars.TryGetValue(type, out val))
        {
            return val;
        }

        return new RolePropertiesTransfer.TimeRoleVar();
    }

    public uint GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars type)
    {
        return GetTimedRoleVarInRolePropertiesTransfer(type).m_Current;
    }

    public void ChangeTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars type, RolePropertiesTransfer.TimeRoleVar val)
    {
        rolePropertiesTransfer.timedVars[type] = val;
    }

    public void SetDailyTimingRecoverVar(ERoleDailyTimingRecoverVars type, PBDailyTimingRecoverVar val)
    {
        rolePropertiesTransfer.dailyTimingRecoverVars[type] = val;
    }

    public PBDailyTimingRecoverVar GetDailyTimingRecoverVar(ERoleDailyTimingRecoverVars type)
    {
        PBDailyTimingRecoverVar val;
        if (rolePropertiesTransfer.dailyTimingRecoverVars.TryGetValue(type, out val))
        {
            return val;
        }

        // Unlike the other getters, this returns null for a missing id, so callers must check it.
        return null;
    }
    #endregion

    #region bags
    /// <summary>
    /// A bag that was never filled is created empty on first use.
    /// </summary>
    public Bag GetBagByType(EBagType type)
    {
        Bag bag;
        if (bags.TryGetValue(type, out bag) == false)
        {
            // A missing bag is made and stored, so later calls return the same instance, and even
            // a read adds an empty bag for that type.
            bag = new Bag();
            bag.bagType = (uint)type;
            bags[type] = bag;
        }

        return bag;
    }

    /// <summary>
    /// The things in one bag as the bag screens list them: unique ids for equips, skills, form
    /// books, words and organism airs, template ids for warriors and template items.
    /// </summary>
    public List<object> GetItemsListByBagType(uint bagType)
    {
        // Entries are added kind by kind in a fixed order: equips, skills, warriorCards, orgAirs,
        // formBooks, words, then templateItems. The list mixes WrapPBUniqueId and uint values, so
        // callers must test each entry's type.
        List<object> retVal = new List<object>();
        Bag bag = GetBagByType((EBagType)bagType);

        foreach (WrapPBUniqueId id in bag.equips.Keys)
        {
            retVal.Add(id);
        }

        foreach (WrapPBUniqueId id in bag.skills.Keys)
        {
            retVal.Add(id);
        }

        // Warrior cards are listed by their dictionary key, the template id, so each template id
        // appears once.
        foreach (uint templateId in bag.warriorCards.Keys)
        {
            retVal.Add(templateId);
        }

        foreach (WrapPBUniqueId id in bag.orgAirs.Keys)
        {
            retVal.Add(id);
        }

        foreach (WrapPBUniqueId id in bag.formBooks.Keys)
        {
            retVal.Add(id);
        }

        foreach (WrapPBUniqueId id in bag.words.Keys)
        {
            retVal.Add(id);
        }

        foreach (PBTemplateItem item in bag.templateItems.Values)
        {
            // A template item whose num is 0 is left out, so a stack used up to zero no longer
            // lists.
            if (item.num > 0)
            {
                retVal.Add(item.template_id);
            }
        }

        return retVal;
    }

    /// <summary>
    /// Puts the equips and skills a warrior wears into the equip and skill bags, marked with the
    /// warrior's template id.
    /// </summary>
    public void GetItemsFromWarrior(PBBaseWarrior pbWarrior)
    {
        // Null slot containers are skipped, so a warrior wearing nothing adds nothing.
        if (pbWarrior.equip_slots != null && pbWarrior.equip_slots.slots != null)
        {
            for (int i = 0; i < pbWarrior.equip_slots.slots.Count; i++)
            {
                WrapEquip wEquip = new WrapEquip(this);
                // The warrior's template id marks the equip; this is how DeleteAllItemOnWarrior
                // finds it later.
                wEquip.cardId = pbWarrior.template_id;
                wEquip.equip = pbWarrior.equip_slots.slots[i].equip;
                GetBagByType(EBagType.BagType_Equips).Add(wEquip);
            }
        }

        if (pbWarrior.skill_slots != null && pbWarrior.skill_slots.slots != null)
        {
            for (int i = 0; i < pbWarrior.skill_slots.slots.Count; i++)
            {
                WrapSkill wSkill = new WrapSkill(this);
                wSkill.cardId = pbWarrior.template_id;
                wSkill.isGift = pbWarrior.skill_slots.slots[i].is_gift;
                wSkill.skill = pbWarrior.skill_slots.slots[i].skill;
                GetBagByType(EBagType.BagType_Skills).Add(wSkill);
            }
        }
    }

    /// <summary>
    /// Takes out of the equip and skill bags everything the warrior wears.
    /// </summary>
    public void DeleteAllItemOnWarrior(uint templateId)
    {
        Bag equipBag = GetBagByType(EBagType.BagType_Equips);
        List<WrapPBUniqueId> toDelete = new List<WrapPBUniqueId>();
        // Keys are gathered first and removed after the loop, since removing from a Dictionary
        // while enumerating it throws InvalidOperationException.
        foreach (KeyValuePair<WrapPBUniqueId, WrapEquip> pair in equipBag.equips)
        {
            if (pair.Value.cardId == templateId)
            {
                toDelete.Add(pair.Key);
            }
        }
        for (int i = 0; i < toDelete.Count; i++)
        {
            equipBag.equips.Remove(toDelete[i]);
        }

        Bag skillBag = GetBagByType(EBagType.BagType_Skills);
        // The same list is reused for the skill bag after its equip keys are cleared.
        toDelete.Clear();
        foreach (KeyValuePair<WrapPBUniqueId, WrapSkill> pair in skillBag.skills)
        {
            if (pair.Value.cardId == templateId)
            {
                toDelete.Add(pair.Key);
            }
        }
        for (int i = 0; i < toDelete.Count; i++)
        {
            skillBag.skills.Remove(toDelete[i]);
        }
    }
    #endregion

    #region warriors and formation
    public WrapWarrior GetWarriorById(uint templateId)
    {
        // Reads the warrior bag, creating it empty when absent.
        return GetBagByType(EBagType.BagType_WarriorCards).GetWrapWarrior(templateId);
    }

    public WrapWarrior GetHeroWarrior()
    {
        return heroWarrior;
    }

    public Formation GetFormation()
    {
        return formation;
    }

    public WrapWarrior GetFightWarriorByPos(uint pos)
    {
        uint templateId;
        // fightWarriors maps a formation slot to a template id; an empty slot gives null.
        if (formation.fightWarriors.TryGetValue(pos, out templateId) == false)
        {
            return null;
        }

        return GetWarriorById(templateId);
    }

    /// <summary>
    /// Builds the formation and its warriors. The hero and the warriors in the formation join the
    /// warrior bag with where they stand, and the things they wear join the equip and skill bags.
    /// </summary>
    public void SetFormation(PBFormation pbFormation)
    {
        // Replaces the old formation object; a holder of the object from GetFormation keeps the
        // old one.
        formation = new Formation(this);
        formation.SetDataWithPBFormation(pbFormation);

        // With no hero in the message, heroWarrior is not reassigned and keeps its earlier value.
        if (pbFormation.hero != null && pbFormation.hero.hero != null)
        {
            PBBaseWarrior pbHero = pbFormation.hero.hero.base_warrior;
            // The hero's slot comes from pbFormation.hero.pos, and it is placed with the
            // EWWG_Fight disposition.
            heroWarrior = AddFormationWarrior(pbHero, true, EWhereWarriorGo.EWWG_Fight, pbFormation.hero.pos);
        }

        // Hero first, then fight cards, then five element cards; all go to the same warrior bag
        // with their disposition and slot.
        for (int i = 0; i < pbFormation.fight_cards.Count; i++)
        {
            AddFormationWarrior(pbFormation.fight_cards[i].card.base_warrior, false, EWhereWarriorGo.EWWG_Fight, pbFormation.fight_cards[i].pos);
        }

        for (int i = 0; i < pbFormation.five_element_cards.Count; i++)
        {
            // Five element cards are stored with EWWG_Element, which tells them apart from
            // fighting cards.
            AddFormationWarrior(pbFormation.five_element_cards[i].card.base_warrior, false, EWhereWarriorGo.EWWG_Element, pbFormation.five_element_cards[i].pos);
        }
    }

    protected WrapWarrior AddFormationWarrior(PBBaseWarrior pbWarrior, bool isHero, EWhereWarriorGo disposition, uint pos)
    {
        // Clearing first keeps the bags from doubling up. A warrior 1001 sent earlier with two
        // equips and now with three ends with only the three now sent marked 1001 in the equip
        // bag.
        DeleteAllItemOnWarrior(pbWarrior.template_id);
        GetItemsFromWarrior(pbWarrior);

        WrapWarrior wWarrior = new WrapWarrior(this);
        wWarrior.warrior = Warrior.CreateWarriorFromPBWarrior(pbWarrior, isHero);
        wWarrior.disposition = disposition;
        wWarrior.pos = pos;
        // Added after its items; the returned wrapper is what SetFormation keeps as heroWarrior.
        GetBagByType(EBagType.BagType_WarriorCards).Add(wWarrior);
        return wWarrior;
    }
    #endregion
}
