/*
 * Holds the player's own state in one instance, made on first use and swapped for an empty one by
 * ClearHeroData. Role data fills whole sections through the Set and Init methods, which replace
 * what was there before; notices then change single entries through the Add, Del, Mod and Change
 * methods. Bags, the hero warrior and the formation are inherited from PlayerInfoBase, and warrior
 * moves keep them in step, for example a warrior leaves its formation slot by its pos and then
 * goes back to the bag. Most lookups that find nothing give 0, null or an empty list rather than
 * failing.
 */
using System.Collections.Generic;
using data;
using protocol;
using UnityEngine;

/// <summary>
/// The player's own data, filled by the game server's role data ack and kept up to date by its
/// notices: role variables, bags, warriors and formation, dungeons, friends, shop and mail,
/// activities and the settings saved on the server.
/// </summary>
public class HeroData : PlayerInfoBase
{
    /// <summary>
    /// Made on first use of Instance; ClearHeroData replaces it, so code that kept a reference to
    /// the old object keeps reading the old data.
    /// </summary>
    private static HeroData instance;

    public static HeroData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new HeroData();
            }

            return instance;
        }
    }

    /// <summary>
    /// Drops everything held about the player; the next use starts from empty data.
    /// </summary>
    public static void ClearHeroData()
    {
        instance = new HeroData();
    }

    #region player
    /// <summary>
    /// Read from the hero warrior's string props; setting it while no hero warrior is loaded does
    /// nothing.
    /// </summary>
    public string HeroName
    {
        get { return GetHeroStringProp(EWarriorStringProps.EWSP_Name); }
        set
        {
            if (heroWarrior != null && heroWarrior.warrior != null)
            {
                heroWarrior.warrior.stringProps[EWarriorStringProps.EWSP_Name] = value;
            }
        }
    }

    /// <summary>
    /// Kept in the role's string variables, not on the hero warrior as HeroName is.
    /// </summary>
    public string HeroIcon
    {
        get { return GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_Icon); }
        set { ChangeRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_Icon, value); }
    }

    /// <summary>
    /// An uploaded icon that waits for its check.
    /// </summary>
    public string HeroNotCheckedIcon = string.Empty;

    public bool hasOpenLunJianPanel = false;

    public PBSlaveDataDB mSlaveData;

    /// <summary>
    /// Only grows: nothing here removes messages, and GetSlaverMsgs hands out this list itself.
    /// </summary>
    private List<PBSlaveMsgDB> slaverMsgs = new List<PBSlaveMsgDB>();

    public string GetHeroStringProp(EWarriorStringProps prop)
    {
        if (heroWarrior == null || heroWarrior.warrior == null)
        {
            return string.Empty;
        }

        return heroWarrior.warrior.GetStringProp(prop);
    }

    public uint GetRoleGold()
    {
        return GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Gold);
    }

    /// <summary>
    /// How much of a cost kind the player has.
    /// </summary>
    public uint GetValByConsumptionType(EConsumptionParams type)
    {
        // Force and energy read the current amount of their timed, recovering role variables; cost
        // kinds not listed give 0.
        switch (type)
        {
            case EConsumptionParams.ECP_FORCE:
                return GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars.RV_TIMED_ActionForce);
            case EConsumptionParams.ECP_ENERGY:
                return GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);
            case EConsumptionParams.ECP_GOLD:
                return GetRoleGold();
            case EConsumptionParams.ECP_COIN:
                return GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin);
            case EConsumptionParams.ECP_HERO_LEVEL:
                return HeroLevel;
            case EConsumptionParams.ECP_VIP_LEVEL:
                return GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_VipLevel);
            default:
                return 0;
        }
    }

    /// <summary>
    /// The price the player pays for a behaviour; no behaviour has a discount, so it is the money
    /// asked.
    /// </summary>
    public uint RealConsumeMoney(EPlayBehaviorType behavior, EConsumptionParams costType, uint money)
    {
        return money;
    }

    public void AddSlaverMsg(PBSlaveMsgDB msg)
    {
        slaverMsgs.Add(msg);
    }

    public List<PBSlaveMsgDB> GetSlaverMsgs()
    {
        return slaverMsgs;
    }
    #endregion

    #region bags and items
    /// <summary>
    /// Fills every bag from the role data. Template items and gems go to the bag their item type
    /// belongs to.
    /// </summary>
    public void SetBags(PBBags pbBags)
    {
        // Every bag is emptied first, so the role data replaces the bags instead of adding to
        // them.
        bags.Clear();

        for (int i = 0; i < pbBags.equips.Count; i++)
        {
            WrapEquip wEquip = new WrapEquip(this);
            wEquip.equip = pbBags.equips[i];
            GetBagByType(EBagType.BagType_Equips).Add(wEquip);
        }

        for (int i = 0; i < pbBags.skills.Count; i++)
        {
            WrapSkill wSkill = new WrapSkill(this);
            wSkill.skill = pbBags.skills[i];
            GetBagByType(EBagType.BagType_Skills).Add(wSkill);
        }

        for (int i = 0; i < pbBags.cards.Count; i++)
        {
            GetItemsFromWarrior(pbBags.cards[i].base_warrior);
            WrapWarrior wWarrior = new WrapWarrior(this);
            wWarrior.disposition = EWhereWarriorGo.EWWG_Bag;
            wWarrior.warrior = Warrior.CreateWarriorFromPBWarrior(pbBags.cards[i].base_warrior, false);
            GetBagByType(EBagType.BagType_WarriorCards).Add(wWarrior);
        }

        for (int i = 0; i < pbBags.org_airs.Count; i++)
        {
            WrapOrgAri wOrgAir = new WrapOrgAri(this);
            wOrgAir.orgAir = pbBags.org_airs[i];
            GetBagByType(EBagType.BagType_OrgAirs).Add(wOrgAir);
        }

        for (int i = 0; i < pbBags.form_book.Count; i++)
        {
            WrapFormBook wFormBook = new WrapFormBook(this);
            wFormBook.formBook = pbBags.form_book[i];
            GetBagByType(EBagType.BagType_FormBooks).Add(wFormBook);
        }

        for (int i = 0; i < pbBags.words.Count; i++)
        {
            WrapWords wWords = new WrapWords(this);
            wWords.words = pbBags.words[i];
            GetBagByType(EBagType.BagType_Words).Add(wWords);
        }

        // Each gem entry adds one of its template through AddTemplateItem, the same as template
        // items, so gems land in the bag their item type names.
        for (int i = 0; i < pbBags.gems.Count; i++)
        {
            AddTemplateItem(pbBags.gems[i].template_id, 1);
        }

        for (int i = 0; i < pbBags.template_items.Count; i++)
        {
            AddTemplateItem(pbBags.template_items[i].template_id, pbBags.template_items[i].num);
        }
    }

    /// <summary>
    /// The bag an item template is kept in: the bag type of its item type, else the template item
    /// bag.
    /// </summary>
    private Bag GetTemplateItemBag(uint templateId)
    {
        // Example: an item whose type has a BagTypeTemplate goes to the bag that template names;
        // an unknown template id or a type without a template falls back to BagType_TemplateItems.
        ItemBase item = ConfigInstance.Instance().GetItem(templateId);
        if (item != null)
        {
            BagTypeConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_BagType) as BagTypeConfig;
            BagTypeTemplate template = config.GetBagTypeTemplate(item.ItemType);
            if (template != null)
            {
                return GetBagByType((EBagType)template.bagType);
            }
        }

        return GetBagByType(EBagType.BagType_TemplateItems);
    }

    public void AddTemplateItem(uint templateId, uint num)
    {
        PBTemplateItem item = new PBTemplateItem();
        item.template_id = templateId;
        item.num = num;
        GetTemplateItemBag(templateId).Add(item);
    }

    /// <summary>
    /// Takes num of the template away; the count stops at 0 and an empty entry leaves the bag.
    /// </summary>
    public void DelTemplateItem(uint templateId, uint num)
    {
        // Only the first bag holding the template is changed. Example: with 5 held, taking 2
        // leaves 3; with 3 held, taking 5 removes the entry.
        foreach (Bag bag in bags.Values)
        {
            PBTemplateItem item;
            if (bag.templateItems.TryGetValue(templateId, out item) == false)
            {
                continue;
            }

            if (item.num <= num)
            {
                bag.templateItems.Remove(templateId);
            }
            else
            {
                item.num -= num;
            }
            return;
        }

        // Reached only when no bag holds the template.
        Debug.LogError("Template item is not Find! templateId: " + templateId);
    }

    /// <summary>
    /// How many of an item template the player has.
    /// </summary>
    public uint GetItem(uint templateId)
    {
        // Summed over all bags, since GetTemplateItemBag may have put the template in any of them.
        uint num = 0;
        foreach (Bag bag in bags.Values)
        {
            num += bag.GetTemplateItemNum(templateId);
        }

        return num;
    }

    /// <summary>
    /// True when an equip of this slot lies unused in the bag.
    /// </summary>
    public bool IsHasEquipToUse(EEquipType type)
    {
        EquipConfig equipConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig;
        foreach (WrapEquip wEquip in GetBagByType(EBagType.BagType_Equips).equips.Values)
        {
            // Equips with a cardId other than 0 are skipped, as are those whose item is unknown;
            // the slot is read from the equip table entry at the item's SublistID.
            if (wEquip.cardId != 0)
            {
                continue;
            }

            ItemBase item = ConfigInstance.Instance().GetItem(wEquip.equip.template_id);
            if (item == null)
            {
                continue;
            }

            EquipTemplate equipTemplate = equipConfig.GetEquipById(item.SublistID);
            if (equipTemplate != null && equipTemplate.equipType == (uint)type)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// True when the warrior has a free open skill slot and a skill lies unused in the bag.
    /// </summary>
    public bool IsHasSkillToUse(uint warriorTemplateId)
    {
        WrapWarrior wWarrior = GetWarriorById(warriorTemplateId);
        if (wWarrior == null || wWarrior.warrior == null)
        {
            return false;
        }

        // When the slots are full (skillSlots.Count at or over skillSlotSize), no skill can be
        // added, whatever the bag holds.
        if (wWarrior.warrior.skillSlots.Count >= wWarrior.warrior.skillSlotSize)
        {
            return false;
        }

        foreach (WrapSkill wSkill in GetBagByType(EBagType.BagType_Skills).skills.Values)
        {
            // Any skill not tied to a card and not a gift counts; its kind is not checked.
            if (wSkill.cardId == 0 && !wSkill.isGift)
            {
                return true;
            }
        }

        return false;
    }
    #endregion

    #region warriors and formation
    public List<WrapWarrior> GetFightWarriors()
    {
        List<WrapWarrior> retVal = new List<WrapWarrior>();
        // The order follows formation.fightWarriors.Values; template ids with no warrior found are
        // left out.
        foreach (uint templateId in formation.fightWarriors.Values)
        {
            WrapWarrior wWarrior = GetWarriorById(templateId);
            if (wWarrior != null)
            {
                retVal.Add(wWarrior);
            }
        }

        return retVal;
    }

    public void InstallFightWarriorCard(PBCardWarrior card, uint pos)
    {
        // AddFormationWarrior makes the warrior, and its template id is what the formation stores
        // at pos.
        WrapWarrior wWarrior = AddFormationWarrior(card.base_warrior, false, EWhereWarriorGo.EWWG_Fight, pos);
        formation.InstallFightWarrior(wWarrior.warrior.templateId, pos);
    }

    public void UnInstallFightWarrior(uint templateId)
    {
        WrapWarrior wWarrior = GetWarriorById(templateId);
        if (wWarrior == null)
        {
            Debug.LogError("Warrior not found, templateId: " + templateId);
            return;
        }

        // The formation slot is freed by the warrior's pos before that pos is reset below; in the
        // other order, the slot would be looked up with the invalid position.
        formation.UninstallFightWarrior(wWarrior.pos);
        wWarrior.disposition = EWhereWarriorGo.EWWG_Bag;
        wWarrior.pos = Consts.INVALID_WARRIORPOSITION;
    }

    public void InstallElementWarriorCard(PBCardWarrior card, uint pos)
    {
        WrapWarrior wWarrior = AddFormationWarrior(card.base_warrior, false, EWhereWarriorGo.EWWG_Element, pos);
        formation.InstallElementWarrior(wWarrior.warrior.templateId, pos);
    }

    public void UnInstallElementWarrior(uint templateId)
    {
        WrapWarrior wWarrior = GetWarriorById(templateId);
        if (wWarrior == null)
        {
            Debug.LogError("Warrior not found, templateId: " + templateId);
            return;
        }

        // Same order as UnInstallFightWarrior: free the element slot by pos, then return the
        // warrior to the bag.
        formation.UninstallElementWarrior(wWarrior.pos);
        wWarrior.disposition = EWhereWarriorGo.EWWG_Bag;
        wWarrior.pos = Consts.INVALID_WARRIORPOSITION;
    }

    public void ChangeHeroWarriorPos(uint pos)
    {
        // The hero warrior's pos changes only when the formation accepted the move.
        if (formation.ChangeHeroPos(pos) && heroWarrior != null)
        {
            heroWarrior.pos = pos;
        }
    }

    /// <summary>
    /// Replaces the hero warrior with the one sent, keeping its place in the formation.
    /// </summary>
    public void ChangeHeroWarrior(PBHeroWarrior hero)
    {
        // Starts from the formation's hero pos, which is used when no hero warrior is loaded yet.
        uint pos = formation.heroPos;
        if (heroWarrior != null && heroWarrior.warrior != null)
        {
            // The old hero's items and card are removed before the new hero is added, and the old
            // hero's own pos takes the place of the formation's.
            DeleteAllItemOnWarrior(heroWarrior.warrior.templateId);
            GetBagByType(EBagType.BagType_WarriorCards).warriorCards.Remove(heroWarrior.warrior.templateId);
            pos = heroWarrior.pos;
        }

        heroWarrior = AddFormationWarrior(hero.base_warrior, true, EWhereWarriorGo.EWWG_Fight, pos);
        // The new hero overwrites whatever template id that fight slot held, and heroPos is set to
        // match.
        formation.fightWarriors[pos] = heroWarrior.warrior.templateId;
        formation.heroPos = pos;
    }

    public void ChangeMeridians(GCMeridiansChangeNtf ntf)
    {
        WrapWarrior wWarrior = GetWarriorById(ntf.warrior_template_id);
        // A warrior not found is logged and the notice is dropped.
        if (wWarrior == null)
        {
            Debug.LogError("Warrior not found, templateId: " + ntf.warrior_template_id);
            return;
        }

        wWarrior.warrior.UpdateMeridians(ntf.meridians);
    }
    #endregion

    #region dungeons
    public uint CurrentDungeonId;

    public uint CurrentHardDungeonId;

    public uint CurrentHeroDungeonId;

    public uint NormalInstanceResetTimeStamp;

    public uint HardInstanceResetTimeStamp;

    public uint heroInstanceResetTimeStamp;

    private Dictionary<uint, uint> monsterKillTimes = new Dictionary<uint, uint>();

    private Dictionary<uint, uint> monsterStars = new Dictionary<uint, uint>();

    private Dictionary<uint, uint> monsterAddKillTimes = new Dictionary<uint, uint>();

    private Dictionary<uint, uint> monsterAddKillTimesBuyTimes = new Dictionary<uint, uint>();

    private List<uint> gotBoxIds = new List<uint>();

    /// <summary>
    /// A key never set reads as 0, the default of uint, so dungeons without data report 0 kills,
    /// stars and buys.
    /// </summary>
    private static uint GetValue(Dictionary<uint, uint> dict, uint key)
    {
        uint val;
        dict.TryGetValue(key, out val);
        return val;
    }

    public void SetMonsterKillTimes(uint id, uint times)
    {
        monsterKillTimes[id] = times;
    }

    public uint GetMonsterKillTimes(uint id)
    {
        return GetValue(monsterKillTimes, id);
    }

    /// <summary>
    /// The daily kills of a dungeon: its configured kills plus the extra ones bought.
    /// </summary>
    public uint GetMonsterMaxKillTimes(uint id)
    {
        // Example: initKillNum 3 and 2 extra kills bought give 5; an unknown dungeon counts only
        // the bought ones.
        DungeonBase dungeon = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).GetDungeonById(id);
        uint baseTimes = dungeon == null ? 0 : dungeon.initKillNum;
        return baseTimes + GetValue(monsterAddKillTimes, id);
    }

    public void SetMonsterStar(uint id, uint star)
    {
        monsterStars[id] = star;
    }

    public uint GetMonsterStar(uint id)
    {
        return GetValue(monsterStars, id);
    }

    public void SetMonsterAddKillTimesInfo(uint id, uint addKillTimes, uint buyTimes)
    {
        // Both values are replaced, not added to.
        monsterAddKillTimes[id] = addKillTimes;
        monsterAddKillTimesBuyTimes[id] = buyTimes;
    }

    public uint GetAddMonsterKillTimesBuyTimes(uint id)
    {
        return GetValue(monsterAddKillTimesBuyTimes, id);
    }

    /// <summary>
    /// The map of the current dungeon of a type: 1 normal, 2 hard, 3 hero.
    /// </summary>
    public uint GetLastDungeonMainId(uint instanceType)
    {
        // Any type other than 1, 2 or 3 keeps dungeonId 0, which is still passed to the dungeon
        // config.
        uint dungeonId = 0;
        if (instanceType == 1)
        {
            dungeonId = CurrentDungeonId;
        }
        else if (instanceType == 2)
        {
            dungeonId = CurrentHardDungeonId;
        }
        else if (instanceType == 3)
        {
            dungeonId = CurrentHeroDungeonId;
        }

        return (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).GetDungeonMainIdByDungeonId(dungeonId);
    }

    /// <summary>
    /// The stars won on all the dungeons of a map of one type.
    /// </summary>
    public uint GetMapStar(uint dungeonMainId, uint instanceType)
    {
        List<uint> dungeons = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).GetAllMonsterByDungeonMainId(dungeonMainId, instanceType);
        // A map without a dungeon list has 0 stars.
        if (dungeons == null)
        {
            return 0;
        }

        uint star = 0;
        for (int i = 0; i < dungeons.Count; i++)
        {
            star += GetMonsterStar(dungeons[i]);
        }

        return star;
    }

    /// <summary>
    /// The map's rating from 0 to 3: its stars divided by its number of dungeons.
    /// </summary>
    public uint GetMapRate(uint dungeonMainId, uint instanceType)
    {
        List<uint> dungeons = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).GetAllMonsterByDungeonMainId(dungeonMainId, instanceType);
        // An empty map returns 0 before the division by its count. The division rounds down: 7
        // stars over 3 dungeons rate 2.
        if (dungeons == null || dungeons.Count == 0)
        {
            return 0;
        }

        return GetMapStar(dungeonMainId, instanceType) / (uint)dungeons.Count;
    }

    public void AddNewBoxDungeonId(uint boxId)
    {
        // Each box id is kept once.
        if (!gotBoxIds.Contains(boxId))
        {
            gotBoxIds.Add(boxId);
        }
    }

    /// <summary>
    /// A box id packs the map, the type and the box index as SendCGGetDungeonGiftReq does.
    /// </summary>
    public bool CheckIfBoxHasGot(uint dungeonMainId, uint instanceType, uint index)
    {
        // Example: map 12, type 2, box 1 give 12 * 10000 + 2 * 100 + 1 = 120201.
        return gotBoxIds.Contains(dungeonMainId * 10000 + instanceType * 100 + index);
    }

    /// <summary>
    /// A hard map is open once the normal maps went past it and the hard maps reached it.
    /// </summary>
    public bool HardDungeonMapOpen(uint dungeonMainId)
    {
        // Example: with the normal current map at 5 and the hard one at 4, hard map 4 is open, and
        // hard map 5 is not, because the normal maps must be past it.
        return GetLastDungeonMainId(1) > dungeonMainId && GetLastDungeonMainId(2) >= dungeonMainId;
    }

    /// <summary>
    /// A hero map is open once the normal maps went past it and the hero maps reached it.
    /// </summary>
    public bool HeroDungeonMapOpen(uint dungeonMainId)
    {
        return GetLastDungeonMainId(1) > dungeonMainId && GetLastDungeonMainId(3) >= dungeonMainId;
    }
    #endregion

    #region friends
    private List<uint> respects = new List<uint>();

    private List<uint> fans = new List<uint>();

    private List<PBEnemyInfo> enemies = new List<PBEnemyInfo>();

    public void SetRespects(List<uint> ids)
    {
        // A copy is kept, so later changes to the list passed in do not reach this data; SetFans
        // and SetEnemys do the same.
        respects = new List<uint>(ids);
    }

    public void SetFans(List<uint> ids)
    {
        fans = new List<uint>(ids);
    }

    public void SetEnemys(List<PBEnemyInfo> infos)
    {
        enemies = new List<PBEnemyInfo>(infos);
    }

    public void AddRespect(uint roleId)
    {
        // A role is added once; AddFan does the same for fans.
        if (!respects.Contains(roleId))
        {
            respects.Add(roleId);
        }
    }

    public void DeleteRespect(uint roleId)
    {
        respects.Remove(roleId);
    }

    public bool HasRespect(uint roleId)
    {
        return respects.Contains(roleId);
    }

    public void AddFan(uint roleId)
    {
        if (!fans.Contains(roleId))
        {
            fans.Add(roleId);
        }
    }

    public void DeleteFan(uint roleId)
    {
        fans.Remove(roleId);
    }

    public void AddEnemy(PBEnemyInfo enemy)
    {
        // An earlier entry for the same role is dropped first, so each role has one entry and a
        // re-added enemy moves to the end.
        DeleteEnemy(enemy.enemy);
        enemies.Add(enemy);
    }

    public void ModEnemy(PBEnemyInfo enemy)
    {
        // Replaces the first entry for the role; an enemy that is not in the list is not added.
        for (int i = 0; i < enemies.Count; i++)
        {
            if (enemies[i].enemy == enemy.enemy)
            {
                enemies[i] = enemy;
                return;
            }
        }
    }

    public void DeleteEnemy(uint roleId)
    {
        enemies.RemoveAll(delegate(PBEnemyInfo e) { return e.enemy == roleId; });
    }

    public bool HasEnemy(uint roleId)
    {
        return GetEnemy(roleId) != null;
    }

    public PBEnemyInfo GetEnemy(uint roleId)
    {
        for (int i = 0; i < enemies.Count; i++)
        {
            if (enemies[i].enemy == roleId)
            {
                return enemies[i];
            }
        }

        return null;
    }

    public List<uint> GetEnemies()
    {
        List<uint> retVal = new List<uint>();
        for (int i = 0; i < enemies.Count; i++)
        {
            retVal.Add(enemies[i].enemy);
        }

        return retVal;
    }

    /// <summary>
    /// Friends are the players respected both ways.
    /// </summary>
    public List<uint> GetFriends()
    {
        // Example: respects {1, 2, 3} and fans {2, 3, 4} give friends {2, 3}, in the order of
        // respects; the two one-way lists below then give {1} and {4}.
        return respects.FindAll(delegate(uint id) { return fans.Contains(id); });
    }

    public List<uint> GetUnidirectionalRespects()
    {
        return respects.FindAll(delegate(uint id) { return !fans.Contains(id); });
    }

    public List<uint> GetUnidirectionalFans()
    {
        return fans.FindAll(delegate(uint id) { return !respects.Contains(id); });
    }
    #endregion

    #region shop, gifts, mail, summon
    private List<uint> boughtGiftIds = new List<uint>();

    private Dictionary<uint, PBMailGift> mailGifts = new Dictionary<uint, PBMailGift>();

    private PBStoreSettiingsDB storeSettings;

    private PBFakeRandomInfos fakeRandomInfos;

    private PBInnInfos summonInfos;

    /// <summary>
    /// The role data's bought-gift list carries no ids, so it starts the list empty.
    /// </summary>
    public void SetBoughtGiftIDs(PBHaveBuyGiftIds ids)
    {
        boughtGiftIds.Clear();
    }

    public bool HasBoughtGiftID(uint giftId)
    {
        return boughtGiftIds.Contains(giftId);
    }

    public void AddBoughtGiftBag(uint giftId)
    {
        // A gift id is added once.
        if (!boughtGiftIds.Contains(giftId))
        {
            boughtGiftIds.Add(giftId);
        }
    }

    public void AddNewMailGift(PBMailGift gift)
    {
        // Keyed by mail gift id; a repeated id replaces the earlier gift.
        mailGifts[gift.id] = gift;
    }

    public PBMailGift GetMailGift(uint id)
    {
        PBMailGift gift;
        mailGifts.TryGetValue(id, out gift);
        return gift;
    }

    public void DelMailGift(uint id)
    {
        mailGifts.Remove(id);
    }

    public List<uint> GetSortedMailGiftIds()
    {
        // A new list on each call, ascending by id.
        List<uint> retVal = new List<uint>(mailGifts.Keys);
        retVal.Sort();
        return retVal;
    }

    public void SetStoreConfig(GCGetStoreConfigAck ack)
    {
        storeSettings = ack.settings;
    }

    public void SetFakeRandomInfos(PBFakeRandomInfos infos)
    {
        fakeRandomInfos = infos;
    }

    public void SetSummonInfos(PBInnInfos infos)
    {
        summonInfos = infos;
    }

    /// <summary>
    /// True while the summon pool still has free summons today.
    /// </summary>
    public bool CanFreeSummon(int id)
    {
        // False until summon infos have been set; only the first entry with the id counts.
        if (summonInfos == null)
        {
            return false;
        }

        for (int i = 0; i < summonInfos.infos.Count; i++)
        {
            if (summonInfos.infos[i].id == (uint)id)
            {
                return summonInfos.infos[i].daily_free_times > 0;
            }
        }

        return false;
    }
    #endregion

    #region activities
    private PBConsecrate consecrateInfo;

    private Dictionary<uint, PBDailyTargetUnit> dailyTargets = new Dictionary<uint, PBDailyTargetUnit>();

    private Dictionary<ETimingRewardType, PBSingleTimingRewardInfo> timingRewards = new Dictionary<ETimingRewardType, PBSingleTimingRewardInfo>();

    private Dictionary<uint, uint> robTimeStamps = new Dictionary<uint, uint>();

    public void SetConsecrateInfo(PBConsecrate info)
    {
        consecrateInfo = info;
    }

    public PBConsecrate GetConsectateInfo()
    {
        return consecrateInfo;
    }

    public void SetDailyTargetInfos(PBDailyTargetInfos infos)
    {
        // Cleared first, so types left out of the new infos drop out.
        dailyTargets.Clear();
        for (int i = 0; i < infos.units.Count; i++)
        {
            UpdateOneDailyTarget(infos.units[i]);
        }
    }

    public void UpdateOneDailyTarget(PBDailyTargetUnit unit)
    {
        // One unit for each type; a later unit of the same type replaces the earlier one.
        dailyTargets[unit.type] = unit;
    }

    public PBDailyTargetUnit GetDailyTargetUnit(EDailyTargetType type)
    {
        PBDailyTargetUnit unit;
        dailyTargets.TryGetValue((uint)type, out unit);
        return unit;
    }

    /// <summary>
    /// Daily targets done as many times as their config asks.
    /// </summary>
    public int GetFinishedDailyTarget()
    {
        int num = 0;
        foreach (PBDailyTargetUnit unit in dailyTargets.Values)
        {
            if (IsDailyTargetFinished(unit))
            {
                num++;
            }
        }

        return num;
    }

    /// <summary>
    /// Daily targets done whose reward is not taken yet.
    /// </summary>
    public int GetNotRewardedDailyTarget()
    {
        int num = 0;
        foreach (PBDailyTargetUnit unit in dailyTargets.Values)
        {
            if (IsDailyTargetFinished(unit) && !unit.rewarded)
            {
                num++;
            }
        }

        return num;
    }

    private bool IsDailyTargetFinished(PBDailyTargetUnit unit)
    {
        DailyTargetTemplate template = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DailyTarget) as DailyTargetConfig).GetDailyTargetTemplate(unit.type);
        // A type with no template is never finished; otherwise done_times at or over the
        // template's times counts, for example 3 of 3.
        return template != null && unit.done_times >= template.times;
    }

    public void SetRoleTimingReward(ETimingRewardType type, PBSingleTimingRewardInfo info)
    {
        timingRewards[type] = info;
    }

    public PBSingleTimingRewardInfo GetRoleTimingReward(ETimingRewardType type)
    {
        PBSingleTimingRewardInfo info;
        timingRewards.TryGetValue(type, out info);
        return info;
    }

    /// <summary>
    /// Keeps when the player was last robbed of a fragment template.
    /// </summary>
    public void SetRobTimeStamp(uint templateId, uint timeStamp)
    {
        // A new stamp for the template replaces the old one.
        robTimeStamps[templateId] = timeStamp;
    }

    /// <summary>
    /// The flags (the treasures the fragments make) of the fragments of one item type that the
    /// player holds or was robbed of.
    /// </summary>
    public List<uint> GetAllRobFlagByRobType(EItemType type)
    {
        List<uint> retVal = new List<uint>();
        // Both robbed templates and those held in any bag are scanned; a template in both is
        // checked twice, but its flag is added once.
        List<uint> templateIds = new List<uint>(robTimeStamps.Keys);
        foreach (Bag bag in bags.Values)
        {
            templateIds.AddRange(bag.templateItems.Keys);
        }
        foreach (uint templateId in templateIds)
        {
            ItemBase item = ConfigInstance.Instance().GetItem(templateId);
            if (item != null && item.ItemType == (uint)type && !retVal.Contains(item.EqualityFlag))
            {
                retVal.Add(item.EqualityFlag);
            }
        }

        return retVal;
    }

    /// <summary>
    /// The latest time a fragment of this type and flag was robbed.
    /// </summary>
    public uint GetRobFlagLastTimeStamp(uint type, uint flag)
    {
        // 0 when no robbed template of this type and flag is known.
        uint last = 0;
        foreach (KeyValuePair<uint, uint> pair in robTimeStamps)
        {
            ItemBase item = ConfigInstance.Instance().GetItem(pair.Key);
            if (item != null && item.ItemType == type && item.EqualityFlag == flag && pair.Value > last)
            {
                last = pair.Value;
            }
        }

        return last;
    }
    #endregion

    #region blood fight
    private Dictionary<EFightBuffParams, uint> propBuffs = new Dictionary<EFightBuffParams, uint>();

    private PBLootReward bloodFightReward;

    public void ResetPropBuffs()
    {
        propBuffs.Clear();
    }

    public void SetBloodFightInitBuff(uint propId, uint value)
    {
        AddPropBuff((EFightBuffParams)propId, value);
    }

    /// <summary>
    /// Adds every value of a chosen buff from the buff table.
    /// </summary>
    public void SetBloodFightBuff(uint buffId)
    {
        // An unknown buff id changes nothing.
        FightBuffBase buff = ConfigInstance.Instance().GetFightBuffById(buffId);
        if (buff == null)
        {
            return;
        }

        foreach (KeyValuePair<EFightBuffParams, uint> pair in buff.allFightBuffVals)
        {
            AddPropBuff(pair.Key, pair.Value);
        }
    }

    private void AddPropBuff(EFightBuffParams type, uint value)
    {
        // Values add up for each type: 10 already held plus 5 gives 15; only ResetPropBuffs lowers
        // them.
        propBuffs[type] = GetBloodBuffByType(type) + value;
    }

    public uint GetBloodBuffByType(EFightBuffParams type)
    {
        uint val;
        propBuffs.TryGetValue(type, out val);
        return val;
    }

    public void SetBloodFightReward(PBLootReward reward)
    {
        bloodFightReward = reward;
    }

    public PBLootReward GetBloodFightReward()
    {
        return bloodFightReward;
    }
    #endregion

    #region settings
    private Dictionary<uint, PBGameSetting> gameSettings = new Dictionary<uint, PBGameSetting>();

    private List<string> newFunBtnList = new List<string>();

    public void GameSettingInitWithData(PBGameSettings settings)
    {
        // Cleared first, so settings left out of the new data are dropped; a repeated id keeps the
        // last one.
        gameSettings.Clear();
        for (int i = 0; i < settings.settings.Count; i++)
        {
            GameSettingChangeValue(settings.settings[i]);
        }
    }

    public void GameSettingChangeValue(PBGameSetting setting)
    {
        gameSettings[setting.id] = setting;
    }

    public void GameSettingDelete(uint id)
    {
        gameSettings.Remove(id);
    }

    public PBGameSetting GameSettingGetValue(EClientSaveData id)
    {
        PBGameSetting setting;
        gameSettings.TryGetValue((uint)id, out setting);
        // Gives null when the id has no setting, which HelpManager.SetStoredModuleAndStep checks
        // before reading a stored guide.
        return setting;
    }

    /// <summary>
    /// The names of the main menu buttons newly opened, whose opening animation is still to play.
    /// </summary>
    public List<string> GetNewFunBtnList()
    {
        // The list itself, so callers see the removals made by ReleaseNewFunBtnList.
        return newFunBtnList;
    }

    public void ReleaseNewFunBtnList(string btnName)
    {
        // Removes the first matching name; an unknown name is ignored.
        newFunBtnList.Remove(btnName);
    }
    #endregion
}
