/*
 * Builds the refine selection screen: it collects four candidate lists from the hero's bags
 * (warrior cards, souls, equipment, skills), keeps only quality EIQ_BLUE or higher and sorts them
 * by quality, and lets the player fill a fixed row of slots from one type at a time. The add
 * buttons auto-fill the slots from the chosen list. A slot click empties a filled slot or opens a
 * RefineBag picker on an empty one, and the refine button packs the selection into one
 * CGLianHuaReq for the server. These steps share selectedItems, which is keyed by slot index and
 * whose value type follows nowRefineType, so every writer and reader must agree on that type.
 * OnStart must run first, since it loads the slot transforms and lists that the other methods
 * index.
 */
using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

public class Refine : IPanelBase
{
    /// <summary>
    /// Set in Awake to the latest Refine created.
    /// </summary>
    static Refine instance;
    public static Refine Instance { get { return instance; } }

    SpriteLink spriteLink;

    /// <summary>
    /// One Transform per selectable slot, read from the SpriteLink array "items" in OnStart. Its
    /// length is the slot count, and each index is both the key used in selectedItems and the data
    /// of that slot's button.
    /// </summary>
    Transform[] SelectedItemTrans;

    //src,used for check
    List<uint> allWarriors = new List<uint>();
    /// <summary>
    /// Candidate lists rebuilt by RefreshSingleTypeList: warriors and souls hold item template ids,
    /// while skills and equipment hold per-item unique ids from their bags.
    /// </summary>
    List<uint> allSouls = new List<uint>();
    List<WrapPBUniqueId> allSkills = new List<WrapPBUniqueId>();
    List<WrapPBUniqueId> allEquips = new List<WrapPBUniqueId>();
    //result
    Dictionary<int, object> selectedItems = new Dictionary<int, object>();

    //卡牌模板Ids使用到的
    public List<uint> karmaTemplateIds = new List<uint>();

    /// <summary>
    /// Decides how selectedItems values are cast: a uint template id for WARRIOR, a PBUIntPair of
    /// template id and count for SOUL, and a WrapPBUniqueId for EQUIP and SKILL.
    /// </summary>
    public EItemType nowRefineType = EItemType.WARRIOR;
    /// <summary>
    /// Position in the current type's list where the next auto-fill begins. It carries over between
    /// clicks on the same add button, so repeated clicks page through the list, and it resets to 0
    /// when the type changes.
    /// </summary>
    int lastAutoAddMaxIdx = 0;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        //get templiate Ids
        GetKaramTemplateIds();

        // Reset on every start so the panel opens on warriors.
        nowRefineType = EItemType.WARRIOR;

        //set Event
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("addCard").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickAddItems";
        // The item type travels as the button's data, and OnClickAddItems casts it back to
        // EItemType.
        btnMsg.data = EItemType.WARRIOR;

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("addsoul").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickAddItems";
        btnMsg.data = EItemType.SOUL;


        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("addequip").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickAddItems";
        btnMsg.data = EItemType.EQUIP;

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("addskill").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickAddItems";
        btnMsg.data = EItemType.SKILL;

        SelectedItemTrans = spriteLink.GetTransformArr("items");
        for (int i = 0; i < SelectedItemTrans.Length; ++i )
        {
            btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(SelectedItemTrans[i].gameObject);
            btnMsg.target = gameObject;
            btnMsg.functionName = "OnClickOneSlot";
            // Slot index as data; OnClickOneSlot reads it back as the selectedItems key.
            btnMsg.data = i;
        }

        // Builds all four candidate lists once here; afterwards only OnRefineSuccess rebuilds a
        // list, and only the one for the current type.
        GetAllData();

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("refine").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickRefine";

        RefreshItemsShow();
    }

    void GetAllData()
    {
        RefreshSingleTypeList(EItemType.WARRIOR);
        RefreshSingleTypeList(EItemType.SKILL);
        RefreshSingleTypeList(EItemType.EQUIP);
        RefreshSingleTypeList(EItemType.SOUL);
    }
    /// <summary>
    /// Rebuilds one candidate list from the matching bag, then sorts it ascending by quality.
    /// Entries are dropped when their config is missing or their Quality is below EIQ_BLUE.
    /// Warriors are kept only when their disposition is EWWG_Bag, equipment and skills only when
    /// cardId is 0, and souls only when their ItemType is SOUL. Types outside the four cases leave
    /// every list untouched.
    /// </summary>
    void RefreshSingleTypeList(EItemType type)
    {
        switch (type)
        {
            case EItemType.SOUL:
                {
                    allSouls.Clear();
                    Bag itemBag = HeroData.Instance.GetBagByType(EBagType.BagType_WarriorSouls);
                    foreach (uint itemId in itemBag.templateItems.Keys)
                    {
                        //1. 只拿碎片，2，只取星级是3星以上
                        ItemBase itemCfg = ConfigInstance.Instance().GetItem(itemId);
                        // Only soul items are kept.
                        if (itemCfg == null || itemCfg.ItemType != (uint)(EItemType.SOUL) || itemCfg.Quality < (uint)EItemQuality.EIQ_BLUE)
                            continue;
                        allSouls.Add(itemId);
                    }
                    //NOTE: SORT
                    allSouls.Sort(SortSoulList);
                }
                break;
            case EItemType.WARRIOR:
                {
                    allWarriors.Clear();
                    Bag wsBag = HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards);
                    foreach (WrapWarrior card in wsBag.warriorCards.Values)
                    {
                        //1. 只拿包里的, 武将是没法堆叠的！
                        if (card.disposition != EWhereWarriorGo.EWWG_Bag)
                            continue;
                        //2, 只取星级是3星以上
                        ItemBase itemCfg = ConfigInstance.Instance().GetItem(card.warrior.templateId);
                        if (itemCfg == null || itemCfg.Quality < (uint)EItemQuality.EIQ_BLUE)
                            continue;
                        // The template id is stored, not the card, so two bag cards of one
                        // template produce two equal entries.
                        allWarriors.Add(card.warrior.templateId);
                    }
                    //NOTE: Sort, 按品阶，价格
                    allWarriors.Sort(SortWarriorList);
                }
                break;
            case EItemType.EQUIP:
                {
                    allEquips.Clear();
                    Bag equipBag = HeroData.Instance.GetBagByType(EBagType.BagType_Equips);
                    foreach (WrapPBUniqueId uniqueId in equipBag.equips.Keys)
                    {
                        WrapEquip wrapEquip = equipBag.equips[uniqueId];
                        //1. 只拿包里的
                        if (wrapEquip.cardId != 0)
                            continue;
                        //2, 只取星级是3星以上
                        ItemBase itemCfg = ConfigInstance.Instance().GetItem(wrapEquip.equip.template_id);
                        if (itemCfg == null || itemCfg.Quality < (uint)EItemQuality.EIQ_BLUE)
                            continue;
                        // Stores the bag key itself, so later GetWrapEquip lookups use the same
                        // id.
                        allEquips.Add(uniqueId);
                    }
                    //NOTE: SORT
                    allEquips.Sort(SortEquipList);
                }
                break;
            case EItemType.SKILL:
                {
                    allSkills.Clear();
                    Bag skillBag = HeroData.Instance.GetBagByType(EBagType.BagType_Skills);
                    foreach (WrapPBUniqueId uniqueId in skillBag.skills.Keys)
                    {
                        WrapSkill wrapSkill = skillBag.skills[uniqueId];
                        //1. 只拿包里的
                        if (wrapSkill.cardId != 0)
                            continue;
                        //2, 只取星级是3星以上
                        ItemBase itemCfg = ConfigInstance.Instance().GetItem(wrapSkill.skill.template_id);
                        if (itemCfg == null || itemCfg.Quality < (uint)EItemQuality.EIQ_BLUE)
                            continue;
                        allSkills.Add(uniqueId);
                    }
                    //NOTE: SORT
                    allSkills.Sort(SortSkillList);
                }
                break;
        }
    }

    /// <summary>
    /// Orders by ascending Quality. The uint difference is cast to int, so quality 3 against 5
    /// gives 3 - 5 = 4294967294, which becomes -2 and sorts a first. Equal qualities return 1.
    /// </summary>
    int SortSoulList(uint a, uint b)
    {
        ItemBase aBase = ConfigInstance.Instance().GetItem(a);
        ItemBase bBase = ConfigInstance.Instance().GetItem(b);
        if (aBase.Quality != bBase.Quality)
            return (int)(aBase.Quality - bBase.Quality);
        return 1;
    }

    /// <summary>
    /// Same quality ordering as souls, then ascending by GetPrice of the warriors that
    /// HeroData.GetWarriorById returns for the two template ids.
    /// </summary>
    int SortWarriorList(uint a, uint b)
    {
        ItemBase aBase = ConfigInstance.Instance().GetItem(a);
        ItemBase bBase = ConfigInstance.Instance().GetItem(b);
        if (aBase.Quality != bBase.Quality)
            return (int)(aBase.Quality - bBase.Quality);

        WrapWarrior aWarrior = HeroData.Instance.GetWarriorById(a);
        WrapWarrior bWarrior = HeroData.Instance.GetWarriorById(b);
        if (aWarrior.GetPrice() != bWarrior.GetPrice())
            return (int)(aWarrior.GetPrice() - bWarrior.GetPrice());

        return 1;
    }

    /// <summary>
    /// Looks both unique ids up in the equipment bag and compares their template configs' Quality
    /// in ascending order. SortSkillList below does the same through the skills bag.
    /// </summary>
    int SortEquipList(WrapPBUniqueId a, WrapPBUniqueId b)
    {
        WrapEquip aEquip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(a);
        WrapEquip bEquip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(b);
        ItemBase aBase = ConfigInstance.Instance().GetItem(aEquip.equip.template_id);
        ItemBase bBase = ConfigInstance.Instance().GetItem(bEquip.equip.template_id);
        if (aBase.Quality != bBase.Quality)
            return (int)(aBase.Quality - bBase.Quality);

        return 1;
    }

    int SortSkillList(WrapPBUniqueId a, WrapPBUniqueId b)
    {
        WrapSkill aSkill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(a);
        WrapSkill bSkill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(b);
        ItemBase aBase = ConfigInstance.Instance().GetItem(aSkill.skill.template_id);
        ItemBase bBase = ConfigInstance.Instance().GetItem(bSkill.skill.template_id);
        if (aBase.Quality != bBase.Quality)
            return (int)(aBase.Quality - bBase.Quality);

        return 1;
    }

    /// <summary>
    /// Collects the distinct objId of every karma entry listed in the config of each formation
    /// warrior, so CheckKarmaItem can tell whether a template id is named by such a karma. Each
    /// nonzero formation value is looked up as an item id, and its SublistID gives the WarriorBase.
    /// Missing configs and karma entries are skipped.
    /// </summary>
    void GetKaramTemplateIds()
    {
        Formation formation = HeroData.Instance.GetFormation();
        foreach (uint warriorUId in formation.fightWarriors.Values)
        {
            if (warriorUId == 0)
                continue;
            ItemBase itemBase = ConfigInstance.Instance().GetItem(warriorUId);
            if (itemBase == null)
                continue;
            WarriorBase wbase = ConfigInstance.Instance().GetWarriorById(itemBase.SublistID);
            if (wbase == null)
                continue;
            for (int i = 0; i < wbase.karmaIdList.Count; ++i)
            {
                KarmaBase kb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Karma) as KarmaConfig).GetKarmaById(wbase.karmaIdList[i]);
                if (kb == null)
                    continue;
                // Keeps the list free of duplicates when several warriors share a karma object.
                if (karmaTemplateIds.Contains(kb.objId))
                    continue;
                karmaTemplateIds.Add(kb.objId);
            }
        }
    }

    //获取相应的物品列表
    public object GetItemsListByType(EItemType type)
    {
        // Returns the live list as object, so callers must cast to List<uint> for WARRIOR and
        // SOUL, or to List<WrapPBUniqueId> for SKILL and EQUIP. Any other type gives null.
        switch (type)
        {
            case EItemType.WARRIOR:
                return allWarriors;
            case EItemType.SOUL:
                return allSouls;
            case EItemType.SKILL:
                return allSkills;
            case EItemType.EQUIP:
                return allEquips;
        }
        return null;
    }

    public bool CheckKarmaItem(uint templateId)
    {
        return karmaTemplateIds.Contains(templateId);
    }

    /// <summary>
    /// Slot count; valid only after OnStart has loaded SelectedItemTrans.
    /// </summary>
    public int MaxSelectNum
    {
        get
        {
            return SelectedItemTrans.Length;
        }
    }

    /// <summary>
    /// Packs the current selection into one request. EQUIP and SKILL become PBUniqueIdPair entries
    /// in ids, tagged with the numeric nowRefineType. WARRIOR becomes item_ids pairs of template id
    /// and count 1. SOUL pairs already hold template id and count and are added as they are. Each
    /// cast here must match the value type written for nowRefineType.
    /// </summary>
    void OnClickRefine()
    {
        CGLianHuaReq req = new CGLianHuaReq();
        switch (nowRefineType)
        {
            case EItemType.EQUIP:
            case EItemType.SKILL:
                foreach(object uniqueId in selectedItems.Values)
                {
                    PBUniqueIdPair id = new PBUniqueIdPair();
                    id.type = (uint)nowRefineType;
                    id.id = ((WrapPBUniqueId)uniqueId).m_uniqueId;
                    req.ids.Add(id);
                }
                break;
            case EItemType.WARRIOR:
                foreach (object wTempId in selectedItems.Values)
                {
                    PBUIntPair ip = new PBUIntPair();
                    ip.first = (uint)wTempId;
                    ip.second = 1; //数目
                    req.item_ids.Add(ip);
                }
                break;
            case EItemType.SOUL:
                foreach (object ip in selectedItems.Values)
                {
                    req.item_ids.Add((PBUIntPair)ip);
                }
                break;
        }
        // Each type fills only one of the two lists, so both being empty means no slot was
        // selected, which also covers types outside the four cases.
        if (req.ids.Count == 0 && req.item_ids.Count==0)
        {
            //您没有选择任何物品，无法进行
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("refin.nonebutrefine"), string.Empty);
            return;
        }
        // The selection is kept after sending; OnRefineSuccess is what clears it and rebuilds the
        // list.
        GSNetManager.Instance.SendData("protocol.CGLianHuaReq", req, false);
    }

    /// <summary>
    /// Replaces the whole selection with an automatic fill from the clicked type's list, starting
    /// at lastAutoAddMaxIdx and wrapping to 0 at the end. Example with 5 slots and 12 warriors: the
    /// first click takes entries 0-4 and leaves the index at 5, and the second takes 5-9. The third
    /// takes 10 and 11, then wraps and takes 0-2, leaving 3.
    /// </summary>
    void OnClickAddItems(GameObject go)
    {
        EItemType type = (EItemType)go.GetComponent<UIButtonMessage>().data;
        if (nowRefineType != type)
        {
            nowRefineType = type;
            lastAutoAddMaxIdx = 0;
        }

        // Clearing first keeps every value in selectedItems of the one type being filled, which
        // RefreshItemsShow and OnClickRefine depend on.
        selectedItems.Clear();
        switch(type)
        {
            case EItemType.WARRIOR:
                {
                    // Stops at the slot count or the list length, whichever is smaller.
                    for (int i = 0; i < SelectedItemTrans.Length && i < allWarriors.Count; ++i)
                    {
                        //再一次自动添加的逻辑，使用自动添加时，新增按钮的物品不变
                        if (lastAutoAddMaxIdx >= allWarriors.Count)
                            lastAutoAddMaxIdx = 0;
                        // Ends the fill at the first template id already chosen. With the list [7,
                        // 7, 9], slot 0 gets 7 and the loop stops at the second 7, so slots 1 and
                        // up stay empty and the next click starts at the second 7.
                        if (selectedItems.ContainsValue(allWarriors[lastAutoAddMaxIdx]))
                            break;
                        selectedItems[i] = allWarriors[lastAutoAddMaxIdx++];
                    }
                }
                break;
            case EItemType.SOUL:
                {
                    for (int i = 0; i < SelectedItemTrans.Length && i < allSouls.Count; ++i)
                    {
                        //再一次自动添加的逻辑，使用自动添加时，新增按钮的物品不变
                        if (lastAutoAddMaxIdx >= allSouls.Count)
                            lastAutoAddMaxIdx = 0;
                        if (selectedItems.ContainsValue(allSouls[lastAutoAddMaxIdx]))
                            break;

                        // Checks slots 0 to Count - 1 for a pair with the same template id. The
                        // index is advanced and a slot is written only when none matches.
                        bool bHaved = false;
                        for (int j = 0; j < selectedItems.Count; ++j)
                        {
                            PBUIntPair ip = (PBUIntPair)selectedItems[j];
                            if (ip.first == allSouls[lastAutoAddMaxIdx])
                            {
                                bHaved = true;
                                break;
                            }
                        }
                        if (!bHaved)
                        {
                            PBUIntPair ip = new PBUIntPair();
                            ip.first = allSouls[lastAutoAddMaxIdx++];
                            // The soul's count is the value HeroData.Instance.GetItem gives for
                            // its template id, cast to uint; RefreshItemsShow shows it when it is
                            // above 1.
                            ip.second = (uint)HeroData.Instance.GetItem(ip.first);
                            selectedItems[i] = ip;
                        }
                    }
                }
                break;
            case EItemType.EQUIP:
                {
                    for (int i = 0; i < SelectedItemTrans.Length && i < allEquips.Count; ++i)
                    {
                        //再一次自动添加的逻辑，使用自动添加时，新增按钮的物品不变
                        if (lastAutoAddMaxIdx >= allEquips.Count)
                            lastAutoAddMaxIdx = 0;
                        if (selectedItems.ContainsValue(allEquips[lastAutoAddMaxIdx]))
                            break;
                        selectedItems[i] = allEquips[lastAutoAddMaxIdx++];
                    }
                }
                break;
            case EItemType.SKILL:
                {
                    for (int i = 0; i < SelectedItemTrans.Length && i < allSkills.Count; ++i)
                    {
                        //再一次自动添加的逻辑，使用自动添加时，新增按钮的物品不变
                        if (lastAutoAddMaxIdx >= allSkills.Count)
                            lastAutoAddMaxIdx = 0;

                        if (selectedItems.ContainsValue(allSkills[lastAutoAddMaxIdx]))
                            break;
                        selectedItems[i] = allSkills[lastAutoAddMaxIdx++];
                    }
                }
                break;

            // Unknown types log an error and return without the empty-selection message or a
            // redraw.
            default:
                Debug.LogError("What item Type is this?" + type.ToString());
                return;
        }

        if (selectedItems.Count == 0)
        {
            // The noItem message is formatted with the localized text whose id is the type's enum
            // name.
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("refine.noItem", LanguageManager.Instance.GetTextById( nowRefineType.ToString())),string.Empty);
        }
        RefreshItemsShow();
    }

    //ui-btnMsg dat=idx
    void OnClickOneSlot(GameObject go)
    {
        // A filled slot is emptied in place without shifting the others, so selectedItems keys can
        // have gaps; an empty slot opens the bag picker for that index.
        int idx = (int)go.GetComponent<UIButtonMessage>().data;
        if(selectedItems.ContainsKey(idx))
        {
            selectedItems.Remove(idx);
            RefreshItemsShow();
        }
        else
        {
            GoToBag(idx);
        }
    }

    void GoToBag(int idx)
    {
        // Adds the RefineBag prefab as a child of this panel. It passes the slot index and the
        // selectedItems dictionary itself, a reference rather than a copy, so any change made
        // through it is seen here.
        GameObject go = UIHelper.AddChild(gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_073LianHua01)) as GameObject;
        RefineBag comp = go.GetComponent<RefineBag>();
        comp.SetInitParam(idx, selectedItems);
    }

    /// <summary>
    /// Public entry for after a refine succeeds: it drops the selection, rebuilds only the current
    /// type's candidate list from the bag as it is now, and redraws the slots.
    /// </summary>
    public void OnRefineSuccess()
    {
        selectedItems.Clear();
        RefreshSingleTypeList(nowRefineType);
        RefreshItemsShow();
    }

    /// <summary>
    /// Redraws every slot from selectedItems, using nowRefineType to read each value. Child objects
    /// are found by the names Icon, quality, name, num, Hun and nothing, and the item's config
    /// supplies the atlas, sprite, quality frame and name.
    /// </summary>
    public void RefreshItemsShow()
    {
        for (int i = 0; i < SelectedItemTrans.Length; ++i)
        {
            Transform trans = SelectedItemTrans[i];
            UISprite icon = trans.FindChild("Icon").GetComponent<UISprite>();
            UISprite quality = trans.FindChild("quality").GetComponent<UISprite>();
            UILabel NameLb = trans.FindChild("name").GetComponent<UILabel>();
            UILabel numLb = trans.FindChild("num").GetComponent<UILabel>();
            Transform HunTrans = trans.FindChild("Hun");
            Transform nothingTrans = trans.FindChild("nothing");
            if (selectedItems.ContainsKey(i))
            {
                icon.gameObject.SetActive(true);
                HunTrans.gameObject.SetActive(false);

                ItemBase itemBase = null;
                uint num = 1;
                switch (nowRefineType)
                {
                    case EItemType.SOUL:
                        {
                            // The Hun marker shows only for souls, the one type whose count is not
                            // fixed at 1.
                            HunTrans.gameObject.SetActive(true);
                            PBUIntPair ip = (PBUIntPair)selectedItems[i];
                            itemBase = ConfigInstance.Instance().GetItem(ip.first);
                            num = ip.second;
                        }
                        break;
                    case EItemType.WARRIOR:
                        {
                            uint wtempId = (uint)selectedItems[i];
                            itemBase = ConfigInstance.Instance().GetItem(wtempId);
                        }
                        break;
                    case EItemType.EQUIP:
                        {
                            WrapPBUniqueId uId = (WrapPBUniqueId)selectedItems[i];
                            WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(uId);
                            itemBase = ConfigInstance.Instance().GetItem(equip.equip.template_id);
                        }
                        break;
                    case EItemType.SKILL:
                        {
                            WrapPBUniqueId uId = (WrapPBUniqueId)selectedItems[i];
                            WrapSkill skill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(uId);
                            itemBase = ConfigInstance.Instance().GetItem(skill.skill.template_id);
                        }
                        break;
                }
                IconDynAtlasManager.Instance.SetSprite(icon, itemBase.m_AtlasPath, itemBase.m_SpriteName);
                UIHelper.SetQualitySpriteByQuality(quality, itemBase.Quality);
                // Counts of 0 or 1 leave the label blank, so only soul stacks of 2 or more show a
                // number.
                if (num>1)
                    numLb.text = "" + num;
                else
                    numLb.text = string.Empty;
                // The name is prefixed with the colour string that Consts.ItemQualityColorStr
                // holds for the item's quality.
                LanguageManager.Instance.SetSpriteText(NameLb, Consts.ItemQualityColorStr[(EItemQuality)itemBase.Quality] + itemBase.m_ItemName);
                nothingTrans.gameObject.SetActive(false);
            }
            else
            {
                HunTrans.gameObject.SetActive(false);
                numLb.text = string.Empty;
                NameLb.text = string.Empty;
                icon.gameObject.SetActive(false);
                // Passes quality 0 to reset the frame of an empty slot.
                UIHelper.SetQualitySpriteByQuality(quality, 0);
                nothingTrans.gameObject.SetActive(true);
            }
        }
    }//end of refreshitems
}
