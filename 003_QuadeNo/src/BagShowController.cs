/*
 * Drives a paged bag grid for one BagUIType, either a browse view or an assembly picker that
 * chooses an item for a slot. The caller sets NowUIType, then calls SetInitValue with the assembly
 * data. OnStart wires the grid, scroll view and buttons, builds one radio tab per configured tab,
 * and loads tab 0. Each load runs GetShowItems, which fetches the tab's bag list from HeroData,
 * filters and sorts it by UI type, then pads it with NothingItem placeholders. GetCount, FetchObj,
 * GetItemTypeByIndex, InitObj and ReleaseObj then expose those entries as content-provider
 * methods. Page label, per-tab page memory, new-item badges and a combine-success popup all share
 * this state.
 */
using data;
using System;
using System.Collections.Generic;
using UnityEngine;

public class BagShowController : IPanelBase
{
    /// <summary>
    /// Slots per page. GetShowItems pads nowShowItems up to a multiple of this, so the last page is
    /// always full.
    /// </summary>
    private const uint OnePageNum = 4;
    private BagUIType uiType;                   //当前ui类型
    /// <summary>
    /// Filled from isAssemblyUIWithUIType in SetInitValue. OnStart uses it to show the back button,
    /// and SetRadioBtnPositionAndScale uses it to pick the tab strip width and offset.
    /// </summary>
    private bool isAssemblyUI = false;          //是否装配界面
    /// <summary>
    /// Reset to false at the start of every GetShowItems. It is set when the target slot of an
    /// install view is found to be occupied already.
    /// </summary>
    private bool isChange = false;              //是否发生改变
    /// <summary>
    /// Expected to hold WarriorAssembleData, EquipAssembleData, SkillAssembleData or
    /// GemAssembleData, matching uiType. The install branches of GetShowItems and the two local
    /// comparers cast it with as and read it without a null check.
    /// </summary>
    private object assemblyData;                //装配界面的信息
    private SpriteLink spriteLink;              //SpriteLink控件
    private UIGridDyn gridDyn = null;           //Grid控件
    private UIScrollView scrollView = null;     //滑动框控件
    /// <summary>
    /// Key into tabInfoWithUIType and the value stored in each toggle's data. It is reset to the
    /// clicked tab on every tab change.
    /// </summary>
    private uint currentIndex = 0;              //当前选中标签
    private int toggleGroup = -1;               //单选按钮组
    private BagShowInfoProvider provider;       //装配界面的provider
    //数据
    private Dictionary<uint, BagShowTemplate> tabInfoWithUIType = new Dictionary<uint, BagShowTemplate>();    //原型标签信息
    /// <summary>
    /// Tab index to the 1-based page last shown on that tab. It is written by SetPageInfo and
    /// OnPageChangedDeletegate.
    /// </summary>
    private Dictionary<uint, int> pageInfoWithIndex = new Dictionary<uint, int>();                           //页码信息
    /// <summary>
    /// Not read or written by any method here.
    /// </summary>
    private Dictionary<uint, List<object>> itemListWithIndex = new Dictionary<uint, List<object>>();         //展示列表信息(这个就是根据实际情况不停变化的)
    private Dictionary<BagUIType, bool> isAssemblyUIWithUIType = new Dictionary<BagUIType, bool>();          //是否是装配界面

    /// <summary>
    /// Tab toggles in the order the tab dictionary was enumerated. RefreshNewInfo indexes it
    /// directly, at 0 for Package and 1 for WarriorCheck.
    /// </summary>
    private List<GameObject> radioBtns = new List<GameObject>();                                             //单选按钮列表
    private List<object> nowShowItems = new List<object>();                                                  //现在展示的物品
    private int totalPage = 1;                                                                               //一共有几页
    private int nowPage = 1;                                                                                 //当前是第几页
    private PBLootReward lastCombineReward;
    /// <summary>
    /// Maps each tab's subType to its toggle object. If two tabs share a subType, the later one
    /// overwrites the earlier.
    /// </summary>
    private Dictionary<uint, GameObject> subType2Toggles = new Dictionary<uint, GameObject>();
	public BagShowController()
	{
	}
    /// <summary>
    /// Needs to be set before SetInitValue and OnStart, because both read uiType.
    /// </summary>
    public BagUIType NowUIType
    {
        get { return uiType; }
        set { uiType = value; }
    }
    public bool IsChange
    {
        get { return isChange; }
    }
    public bool IsAssemblyUI
    {
        get { return isAssemblyUI; }
    }
    public object AssemblyData
    {
        get { return assemblyData; }
    }
    /// <summary>
    /// Sets the init value.
    /// </summary>
    /// <param name="_data">Data.</param>
    public void SetInitValue(object _data)
    {
        assemblyData = _data;
        if (!isAssemblyUIWithUIType.ContainsKey(uiType))
        {
            Debug.LogError("UIType not found: " + uiType);
            return;
        }
        isAssemblyUI = isAssemblyUIWithUIType[uiType];
    }

    public uint CurrentIndex
    {
        get { return currentIndex; }
        set { currentIndex = value; }
    }
    #region mono
    private void Awake()
    {
        // Browse views are marked false and install views true. A BagUIType missing from this
        // table makes SetInitValue log an error.
        isAssemblyUIWithUIType[BagUIType.EquipCheck] = false;
        isAssemblyUIWithUIType[BagUIType.Package] = false;
        isAssemblyUIWithUIType[BagUIType.SkillCheck] = false;
        isAssemblyUIWithUIType[BagUIType.WarriorCheck] = false;
        isAssemblyUIWithUIType[BagUIType.WarriorInstall] = true;
        isAssemblyUIWithUIType[BagUIType.EquipInstallHat] = true;
        isAssemblyUIWithUIType[BagUIType.EquipInstallClothes] = true;
        isAssemblyUIWithUIType[BagUIType.EquipInstallOragment] = true;
        isAssemblyUIWithUIType[BagUIType.EquipInstallShoes] = true;
        isAssemblyUIWithUIType[BagUIType.EquipInstallWeapon] = true;
        isAssemblyUIWithUIType[BagUIType.SkillInstall] = true;
        isAssemblyUIWithUIType[BagUIType.GemInstall] = true;

        // Captures the current group id once, so every tab built in ShowAllTabsInfo joins the same
        // single-choice group.
        toggleGroup = UIToggle.NowToggleGroup;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }
    #endregion
    protected override void OnStart()
    {
        // Without the SpriteLink nothing is wired, so gridDyn and scrollView stay null.
        // ShowItemListInfoByIndex and SetPageInfo then return early.
        if (spriteLink == null)
        {
            return;
        }
        //得到grid控件和scroll控件（分页）
        gridDyn = spriteLink.GetScroll("list").gridDyn;
        scrollView = spriteLink.GetScroll("list").panel;
        // The provider is built around this controller and installed before any data is loaded, so
        // the first ResetContentProvider in ShowItemListInfoByIndex reads the list built for tab
        // 0.
        provider = new BagShowInfoProvider(this);
        gridDyn.SetContentProvider(provider);
        scrollView.onPageChanged = OnPageChangedDeletegate;

        // UIButtonMessage calls the method named in functionName on target when the button is
        // clicked, so the names here must match OnClickClose and BackToCity exactly.
        UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        message.target = gameObject;
        message.functionName = "OnClickClose";
        // Only install views show the back button. Back calls DestroyAllGO, while close calls
        // DestroyGO, both on the same camera and anchor layers.
        if (isAssemblyUI)
        {
            spriteLink.GetButton("backBtn").gameObject.SetActive(true);
            message = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
            message.target = gameObject;
            message.functionName = "BackToCity";
        }
        else
        {
            spriteLink.GetButton("backBtn").gameObject.SetActive(false);
        }
        spriteLink.GetButton("helpBtn").gameObject.SetActive(false);
        // Order matters: the tabs must exist before loading the list, and RefreshNewInfo indexes
        // radioBtns. DealShowInfoListWithIndex is called with its default index 0.
        ShowAllTabsInfo();
        DealShowInfoListWithIndex();
        RefreshNewInfo();
    }
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Unregisters this uiType from BagManager, guarded in case the manager is already gone
        // during teardown.
        if (BagManager.Instance != null)
        {
            BagManager.Instance.DelBagShowController(uiType);
        }
        // Closing the warrior view clears the checked soul ids, and closing the package clears the
        // new-template set, then asks MainMenu to refresh its own indicators. Other view types
        // clear nothing.
        if (uiType == BagUIType.WarriorCheck)
        {
            ExistInfoManager.Instance.ClearCheckSoulIds();
            if (MainMenu.Instance != null)
            {
                MainMenu.Instance.RefreshWarriorNewInfo();
            }
        }
        else if (uiType == BagUIType.Package)
        {
            ExistInfoManager.Instance.newTemplates.Clear();
            if (MainMenu.Instance != null)
            {
                MainMenu.Instance.RefreshTemplateNewInfo();
            }
        }
    }
    //根据uitype选择要现实的标签信息
    private void ShowAllTabsInfo()
    {
        //这里面的uitype是对应的标签信息中的页id
        tabInfoWithUIType = ConfigInstance.Instance().GetAllTabInfoWithUIType((uint)uiType);
        // On a failed lookup no tabs are built. radioBtns stays empty, and later calls that index
        // radioBtns or use tmpRadioBtn depend on it.
        if (tabInfoWithUIType == null)
        {
            Debug.LogError("Get tabinfo by ui type failed: " + uiType);
            return;
        }
        GameObject tmpRadioBtn = null;
        // The tab with key 0 reuses the "radio" checkbox already in the prefab, and every other
        // key clones it. Cloning depends on key 0 being visited first, so that tmpRadioBtn is
        // already set.
        foreach (uint i in tabInfoWithUIType.Keys)
        {
            GameObject radio = null;
            UIToggle radioBtn = null;
            if (i == 0 && tmpRadioBtn == null)
            {
                tmpRadioBtn = spriteLink.GetCheckBox("radio").gameObject;//索引值为0的第一个元素自身不做实例化
                radio = tmpRadioBtn;
            }
            else
            {
                radio = GameObject.Instantiate(tmpRadioBtn) as GameObject;//克隆出新的元素来
                UIHelper.AddGO2ExistPanel(gameObject, radio);
            }
            radioBtns.Add(radio);
            subType2Toggles[tabInfoWithUIType[i].subType] = radio;
            radioBtn = radio.GetComponent<UIToggle>();
            radioBtn.group = toggleGroup;
            // The tab index rides on the toggle, and OnClickOneRadioBtn reads it back through
            // UIToggle.current.data.
            radioBtn.data = i;
            // Only the tab matching currentIndex starts checked. The toggle is set before the
            // onChange handler is attached.
            if (i == currentIndex)              //起始的选中状态
            {
                radioBtn.startsActive = true;
                radioBtn.value = true;
            }
            EventDelegate.Set(radioBtn.onChange, OnClickOneRadioBtn);
            LanguageManager.Instance.SetSpriteText(radio.transform.FindChild("normal/Label").transform.GetComponent<UILabel>(), tabInfoWithUIType[i].tabName);
        }
        // With a single tab, the "normal" look is hidden and the "single" child is scaled up to
        // show the first tab's name instead.
        if (radioBtns.Count <= 1)
        {
            tmpRadioBtn.transform.FindChild("normal").gameObject.SetActive(false);
            tmpRadioBtn.transform.FindChild("single").localScale = Vector3.one;
            LanguageManager.Instance.SetSpriteText(tmpRadioBtn.transform.FindChild("single/Label").transform.GetComponent<UILabel>(), tabInfoWithUIType[0].tabName);
        }
        SetRadioBtnPositionAndScale();
    }
    /// <summary>
    /// 存在news
    /// </summary>
    private void RefreshNewInfo()
    {
        //这里所有新物品的检测只做标记
        for (int i = 0; i < radioBtns.Count; i++)
        {
            radioBtns[i].transform.FindChild("normal/new").localScale = Vector3.zero;
        }
        if (uiType == BagUIType.WarriorCheck)
        {
            if (ExistInfoManager.Instance.hasNewWarriorSoul())
            {
                // WarriorCheck expects at least two tabs, because the badge goes on radioBtns[1].
                radioBtns[1].transform.FindChild("normal/new").localScale = Vector3.one;
                radioBtns[1].transform.FindChild("normal/new/Label").GetComponent<UILabel>().text = "" + ExistInfoManager.Instance.NewWarriorSoulNum;
            }
            else
            {
                radioBtns[1].transform.FindChild("normal/new").localScale = Vector3.zero;
            }

        }
        else if (uiType == BagUIType.Package)
        {
            if (ExistInfoManager.Instance.HasNewTemplate())
            {
                radioBtns[0].transform.FindChild("normal/new").localScale = Vector3.one;
                radioBtns[0].transform.FindChild("normal/new/Label").GetComponent<UILabel>().text = "";
            }
            else
            {
                radioBtns[0].transform.FindChild("normal/new").localScale = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// Sets the radio button position and scale.
    /// </summary>
    private void SetRadioBtnPositionAndScale()
    {
        // Tabs are 166 wide unless that overflows maxWidth. For example, 5 tabs in a browse view
        // need 830 > 800, so each becomes 160 wide. xOffset is then -(4)/2*160 = -320, shifted by
        // -10 to -330. That gives x positions -330, -170, -10, 150 and 310, with x scale 160/170.
        float xOffset = 0;
        //没有门的话为800，有门就为700
        float maxWidth = isAssemblyUI ? 700 : 800;
        //单个radio按钮的宽度
        float oneRadioWidth = 166;
        int radioBtnCount = tabInfoWithUIType.Count;
        if (radioBtnCount <= 0)
            return;
        if (oneRadioWidth * radioBtnCount > maxWidth)
        {
            oneRadioWidth = maxWidth / radioBtnCount;
        }
        //首尾位置
        xOffset = -(radioBtnCount - 1) / 2.0f * oneRadioWidth;
        //左右平移一点
        if (isAssemblyUI)
        {
            if (tabInfoWithUIType.Count >= 4)
                xOffset += 20;
        }
        else
        {
            if (tabInfoWithUIType.Count > 4)
                xOffset -= 10;
        }
        // Loops over the tab count, not radioBtns.Count, and assumes both are equal. Every tab
        // takes the y and z of the first tab.
        for (int i = 0; i < tabInfoWithUIType.Count; i++)
        {
            Transform tempTrans = radioBtns[i].gameObject.transform;
            if (tempTrans != null)
            {
                tempTrans.localScale = new Vector3(oneRadioWidth / 170.0f, tempTrans.localScale.y, tempTrans.localScale.z);
                tempTrans.localPosition = new Vector3(xOffset + oneRadioWidth * i, radioBtns[0].transform.localPosition.y, radioBtns[0].transform.localPosition.z);
            }
        }
    }

    /// <summary>
    /// onChange fires for the tab being unchecked as well as the one being checked. Acting only on
    /// true means a switch reloads the list once.
    /// </summary>
    private void OnClickOneRadioBtn(object obj)
    {
        //只有check状态发生变化才能响应
        bool check = (bool)obj;
        if (check == true)
        {
            uint index = (uint)UIToggle.current.data;
            DealShowInfoListWithIndex(index);
        }
    }

    /// <summary>
    /// 展示当前的物品情况（根据原型类型，标签）
    /// </summary>
    /// <param name="index">Index.</param>
    private void DealShowInfoListWithIndex(uint index = 0)
    {
        // Setting the tab index before the reload is required, because GetShowItems, FetchObj and
        // GetItemTypeByIndex all read currentIndex.
        currentIndex = index;
        ShowItemListInfoByIndex();
    }

    /// <summary>
    /// 展示当前标签的物品情况
    /// </summary>
    private void ShowItemListInfoByIndex()
    {
        // Returns early before OnStart has wired the grid.
        if (gridDyn == null || scrollView == null)
        {
            return;
        }
        // The list is rebuilt first, so that resetting the provider makes the grid read the new
        // count. The page label is read last, after Reposition has updated gridDyn's page fields.
        GetShowItems();
        gridDyn.ResetContentProvider();
        gridDyn.Reposition(true);                      //设置为true，每页滑动的时候才有效果
        scrollView.ResetPosition();
        SetPageInfo();
    }

    private void GetShowItems()
    {
        // Each entry's type depends on the bag. Equips and skills hold WrapPBUniqueId, warriors
        // hold uint ids, and Package and GemInstall hold uint item template ids. The casts in the
        // branches below and in GetItemObj rely on this.
        isChange = false;
        nowShowItems.Clear();

        //返回装备、技能、武将的uniqueid
        nowShowItems = HeroData.Instance.GetItemsListByBagType(tabInfoWithUIType[currentIndex].bagType);

        switch (uiType)
        {
            // Package filters nothing. It only picks a sorter for template items, gems and equip
            // fragments, and leaves other bag types in the order HeroData returned.
            case BagUIType.Package:
                //根据item的类型
                if (tabInfoWithUIType[currentIndex].bagType == (uint)data.EBagType.BagType_TemplateItems)
                    nowShowItems.Sort(Sorter.SortItemsByTemplateId);
                else if (tabInfoWithUIType[currentIndex].bagType == (uint)data.EBagType.BagType_Gem)
                    nowShowItems.Sort(Sorter.SortGemList);
                else if (tabInfoWithUIType[currentIndex].bagType == (uint)data.EBagType.BagType_EquipFragment)
                {
                    nowShowItems.Sort(Sorter.SortEquipFragmentList);
                }
                break;
            // A subType of 0 shows every equip. Otherwise the code goes from equip to template_id
            // to ItemBase to SublistID to EquipTemplate, and keeps only equips whose equipType
            // matches the tab's subType. Entries whose config is missing are dropped.
            case BagUIType.EquipCheck:
                if (tabInfoWithUIType[currentIndex].subType != 0)
                {
                    List<object> newNowShowItems = new List<object>();
                    foreach (WrapPBUniqueId eqPbId in nowShowItems)
                    {
                        WrapEquip weq = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(eqPbId);
                        ItemBase item = ConfigInstance.Instance().GetItem(weq.equip.template_id);
                        if (item == null)
                        {
                            continue;
                        }
                        EquipTemplate equipTem = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);
                        if (equipTem == null)
                        {
                            continue;
                        }
                        if (tabInfoWithUIType[currentIndex].subType == equipTem.equipType)
                            newNowShowItems.Add(eqPbId);
                    }
                    nowShowItems.Clear();
                    nowShowItems = newNowShowItems;
                }
                nowShowItems.Sort(Sorter.SortEquipList);
                break;
            // Same as EquipCheck, but matches the skill config's skillMold against the tab's
            // subType.
            case BagUIType.SkillCheck:
                if (tabInfoWithUIType[currentIndex].subType != 0)
                {
                    List<object> newNowShowItems = new List<object>();
                    for (int i = 0; i < nowShowItems.Count; i++)
                    {
                        WrapSkill weq = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill((WrapPBUniqueId)nowShowItems[i]);
                        if (weq == null)
                        {
                            continue;
                        }
                        ItemBase item = ConfigInstance.Instance().GetItem(weq.skill.template_id);
                        if (item == null)
                        {
                            continue;
                        }
                        SkillBase skill = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(item.SublistID);
                        if (skill == null)
                        {
                            return;
                        }
                        if (skill.skillMold == tabInfoWithUIType[currentIndex].subType)
                            newNowShowItems.Add(nowShowItems[i]);
                    }
                    nowShowItems = newNowShowItems;
                }
                nowShowItems.Sort(Sorter.SortSkillList);
                break;
            case BagUIType.WarriorCheck:
                if (tabInfoWithUIType[currentIndex].bagType == (uint)data.EBagType.BagType_WarriorCards)
                    nowShowItems.Sort(Sorter.SortWarriorList);
                else if (tabInfoWithUIType[currentIndex].bagType == (uint)data.EBagType.BagType_WarriorSouls)
                {
                    nowShowItems.Sort(Sorter.SortSouls);
                }
                break;
            // In the element case, fighting warriors are excluded. A warrior already placed as an
            // element at the target pos is also excluded, and it sets isChange. Elements at other
            // positions stay in the list.
            case BagUIType.WarriorInstall:
                {
                    WarriorAssembleData assembleData = assemblyData as WarriorAssembleData;
                    List<object> newNowShowItems = new List<object>();
                    if (assembleData.isElement)
                    {
                        for (int i = 0; i < nowShowItems.Count; i++)
                        {
                            WrapWarrior weq = HeroData.Instance.GetWarriorById((uint)nowShowItems[i]);
                            if (weq == null)
                            {
                                continue;
                            }
                            if (weq.disposition == EWhereWarriorGo.EWWG_Fight)
                            {
                                continue;
                            }
                            if (weq.disposition == EWhereWarriorGo.EWWG_Element && weq.pos == assembleData.pos)
                            {
                                isChange = true;
                            }
                            else
                            {
                                newNowShowItems.Add(nowShowItems[i]);
                            }
                        }
                    }
                    else
                    {
                        if (HeroData.Instance.GetFormation().fightWarriors.ContainsKey(assembleData.pos))
                        {
                            isChange = true;
                        }
                        for (int i = 0; i < nowShowItems.Count; i++)
                        {
                            WrapWarrior weq = HeroData.Instance.GetWarriorById((uint)nowShowItems[i]);
                            if (weq == null)
                            {
                                continue;
                            }
                            if (weq.disposition == EWhereWarriorGo.EWWG_Fight)
                            {
                                continue;
                            }
                            newNowShowItems.Add(nowShowItems[i]);
                        }
                    }
                    nowShowItems = newNowShowItems;
                    nowShowItems.Sort(Sorter.SortWarriorList);
                }
                break;
            // Every equip install view filters by exact equipType, with no subType 0 exemption. An
            // equip whose cardId equals the assembly's warriorTemplateId is dropped and sets
            // isChange.
            case BagUIType.EquipInstallHat:
            case BagUIType.EquipInstallClothes:
            case BagUIType.EquipInstallShoes:
            case BagUIType.EquipInstallOragment:
            case BagUIType.EquipInstallWeapon:
                {
                    EquipAssembleData assembleData = assemblyData as EquipAssembleData;
                    uint subType = tabInfoWithUIType[currentIndex].subType;
                    List<object> newNowShowItems = new List<object>();
                    for (int i = 0; i < nowShowItems.Count; i++)
                    {
                        WrapEquip weq = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip((WrapPBUniqueId)nowShowItems[i]);
                        if (weq == null)
                        {
                            continue;
                        }
                        ItemBase item = ConfigInstance.Instance().GetItem(weq.equip.template_id);
                        if (item == null)
                        {
                            continue;
                        }
                        EquipTemplate equipTem = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);
                        if (equipTem == null)
                        {
                            continue;
                        }
                        if (equipTem.equipType != subType)
                        {
                            continue;
                        }
                        if (weq.cardId == assembleData.warriorTemplateId)
                        {
                            isChange = true;
                        }
                        else
                        {
                            newNowShowItems.Add(nowShowItems[i]);
                        }
                    }
                    nowShowItems = newNowShowItems;
                    nowShowItems.Sort(Sorter.SortEquipList);
                }
                break;
            case BagUIType.SkillInstall:
                {
                    SkillAssembleData assembleData = assemblyData as SkillAssembleData;
                    WrapWarrior curWarrior = HeroData.Instance.GetWarriorById(assembleData.warriorTemplateId);
                    if (curWarrior == null)
                    {
                        return;
                    }
                    // isChange means the target skill slot already holds a skill.
                    if (curWarrior.warrior.skillSlots.ContainsKey(assembleData.pos))
                    {
                        isChange = true;
                    }
                    // Collects the template ids of the skills slotted on this warrior, so that
                    // skills whose ItemID is among them are left out below.
                    List<uint> skillTids = new List<uint>();
                    foreach (WrapPBUniqueId ws in curWarrior.warrior.skillSlots.Values)
                    {
                        PBSkill pbsk = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(ws).skill;
                        if (pbsk == null)
                        {
                            continue;
                        }
                        skillTids.Add(pbsk.template_id);
                    }
                    uint subType = tabInfoWithUIType[currentIndex].subType;
                    List<object> newNowShowItems = new List<object>();
                    for (int i = 0; i < nowShowItems.Count; i++)
                    {
                        WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill((WrapPBUniqueId)nowShowItems[i]);
                        if (skill == null)
                        {
                            continue;
                        }
                        ItemBase item = ConfigInstance.Instance().GetItem(skill.skill.template_id);
                        if (item == null)
                        {
                            continue;
                        }
                        SkillBase skillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(item.SublistID);
                        if (skillBase == null)
                        {
                            continue;
                        }
                        if (skillTids.Contains(item.ItemID))
                        {
                            continue;
                        }
                        // A subType of 0 means no mold filter.
                        if (subType != 0 && skillBase.skillMold != subType)
                        {
                            continue;
                        }
                        newNowShowItems.Add(nowShowItems[i]);
                    }
                    nowShowItems = newNowShowItems;
                    // Uses this class's SortSkillList, which reads SkillAssembleData to put
                    // karma-listed skills first.
                    nowShowItems.Sort(SortSkillList);
                }
                break;
            case BagUIType.GemInstall:
                {
                    GemAssembleData assembleData = assemblyData as GemAssembleData;
                    WrapEquip curEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(new WrapPBUniqueId(assembleData.equipId));
                    if (curEquip == null)
                    {
                        return;
                    }
                    uint equipType = 0;
                    ItemBase item = ConfigInstance.Instance().GetItem(curEquip.equip.template_id);
                    if (item == null)
                    {
                        return;
                    }
                    EquipTemplate equip = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);
                    if (equip == null)
                    {
                        return;
                    }
                    equipType = equip.equipType;
                    // isChange is set only when hole idx exists and holds a non-zero item id.
                    if (curEquip.equip.holes.Count > (int)assembleData.idx && curEquip.equip.holes[(int)assembleData.idx] != 0)
                    {
                        isChange = true;
                    }
                    //另一个原石类型
                    uint lastGemType = 0;
                    // Looks at the other hole: hole 1 when idx is 0, and hole 0 for any other idx.
                    // It records that gem's EqualityFlag, and gems with that flag are filtered
                    // out. For example, if hole 1 holds a flag-3 gem, flag-3 gems are not offered
                    // for hole 0. When the other hole is empty, lastGemType stays 0.
                    if (assembleData.idx == 0)
                    {
                        if (curEquip.equip.holes.Count > 1 && curEquip.equip.holes[1] != 0)
                        {
                            ItemBase anotherItem = ConfigInstance.Instance().GetItem(curEquip.equip.holes[1]);
                            lastGemType = anotherItem.EqualityFlag;
                        }
                    }
                    else
                    {
                        if (curEquip.equip.holes.Count > 0 && curEquip.equip.holes[0] != 0)
                        {
                            ItemBase anotherItem = ConfigInstance.Instance().GetItem(curEquip.equip.holes[0]);
                            lastGemType = anotherItem.EqualityFlag;
                        }
                    }
                    // Only gems whose flag is in the list allowed for this equipType are kept.
                    List<uint> validTypes = LuaCalcValue.GetGemFlagsByEquipType(equipType);
                    List<object> newNowShowItems = new List<object>();
                    for (int i = 0; i < nowShowItems.Count; i++)
                    {
                        uint templateId = (uint)nowShowItems[i];
                        ItemBase gem = ConfigInstance.Instance().GetItem(templateId);
                        if (gem == null)
                        {
                            continue;
                        }
                        if (!validTypes.Contains(gem.EqualityFlag) || gem.EqualityFlag == lastGemType)
                        {
                            continue;
                        }
                        newNowShowItems.Add(nowShowItems[i]);
                    }
                    nowShowItems = newNowShowItems;
                    nowShowItems.Sort(Sorter.SortGemList);
                }
                break;
            default:
                Debug.LogError("The UIType is Invalid value.");
                break;
        }
        //补齐四个一组，占位
        if (nowShowItems != null)
        {
            // Rounds up to a full page. A count of 6 becomes (6/4+1)*4 = 8, which adds 2
            // placeholders, and 8 stays at 8. An empty list is padded to 4, so an empty tab still
            // shows one page of empty slots.
            int tmp = (int)(nowShowItems.Count % OnePageNum == 0 && nowShowItems.Count > 0 ? nowShowItems.Count : ((nowShowItems.Count / OnePageNum + 1) * OnePageNum));
            int sparceCount = tmp - nowShowItems.Count;
            for (int i = 0; i < sparceCount; i++)
            {
                nowShowItems.Add(new NothingItem());
            }
        }
    }

    /// <summary>
    /// Casts both sides to equip ids and reads EquipAssembleData, so it only works for the equip
    /// install views. The ordering is: karma-listed items first, then higher Quality, then higher
    /// level, then higher ItemID. When every key is equal it returns 1.
    /// </summary>
    private int SortEquipList(object a, object b)
    {
        WrapPBUniqueId wpb = (WrapPBUniqueId)a;
        WrapPBUniqueId lpb = (WrapPBUniqueId)b;
        WrapEquip wWe = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(wpb);
        WrapEquip wLe = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(lpb);
        ItemBase wWeapon = ConfigInstance.Instance().GetItem(wWe.equip.template_id);
        ItemBase wLWeapon = ConfigInstance.Instance().GetItem(wLe.equip.template_id);

        //(对于装配装备时)判断是否是武将可装配的装备
        EquipAssembleData assembleData = assemblyData as EquipAssembleData;
        int elA = assembleData.karmaObjTemplateIds.Contains(wWeapon.ItemID) ? 1 : 0;
        int elB = assembleData.karmaObjTemplateIds.Contains(wLWeapon.ItemID) ? 1 : 0;
        // With elA=1 and elB=0 this returns -1, so a karma-listed a sorts before b.
        if (elA != elB)
        {
            return elB - elA;
        }

        if (wWeapon.Quality != wLWeapon.Quality)
        {
            return (int)(wLWeapon.Quality - wWeapon.Quality);
        }
        if (wWe.equip.level != wLe.equip.level)
        {
            return (int)(wLe.equip.level - wWe.equip.level);
        }
        if (wWeapon.ItemID != wLWeapon.ItemID)
        {
            return (int)(wLWeapon.ItemID - wWeapon.ItemID);
        }
        return 1;
    }
    /// <summary>
    /// The skill counterpart of SortEquipList, using the same key order. It reads SkillAssembleData
    /// and returns 0 when every key is equal.
    /// </summary>
    private int SortSkillList(object a, object b)
    {
        WrapPBUniqueId wpb = (WrapPBUniqueId)a;
        WrapPBUniqueId lpb = (WrapPBUniqueId)b;
        WrapSkill wWe = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(wpb);
        WrapSkill wLe = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(lpb);
        ItemBase wWeapon = ConfigInstance.Instance().GetItem(wWe.skill.template_id);
        ItemBase wLWeapon = ConfigInstance.Instance().GetItem(wLe.skill.template_id);
        //(对于装配技能时)判断是否是武将可装配的技能
        SkillAssembleData assembleData = assemblyData as SkillAssembleData;
        int elA = assembleData.karmaObjTemplateIds.Contains(wWeapon.ItemID) ? 1 : 0;
        int elB = assembleData.karmaObjTemplateIds.Contains(wLWeapon.ItemID) ? 1 : 0;
        if (elA != elB)
        {
            return elB - elA;
        }

        if (wWeapon.Quality != wLWeapon.Quality)
        {
            return (int)(wLWeapon.Quality - wWeapon.Quality);
        }
        if (wWe.skill.level != wLe.skill.level)
        {
            return (int)(wLe.skill.level - wWe.skill.level);
        }
        if (wWeapon.ItemID != wLWeapon.ItemID)
        {
            return (int)(wLWeapon.ItemID - wWeapon.ItemID);
        }
        return 0;
    }

    #region 实现IContentProvider

    /// <summary>
    /// The count includes NothingItem placeholders, so it is always a multiple of OnePageNum after
    /// GetShowItems.
    /// </summary>
    public int GetCount()
    {
        return nowShowItems.Count;
    }
    public GameObject FetchObj(int index)
    {
        //类型表现
        return GetItemObj(tabInfoWithUIType[currentIndex], nowShowItems[index]);
    }
    /// <summary>
    /// Fetches a pooled prefab chosen by uiType and the entry. The bag item component is added only
    /// when the pooled object has none, so reused objects keep the one they already have.
    /// Placeholders get the empty prefab with no component. Package returns null when the item
    /// config is missing.
    /// </summary>
    GameObject GetItemObj(BagShowTemplate bagShow, object itemInfo)
    {
        GameObject temObj = null;
        IBagItemBase item = null;
        if (itemInfo.GetType() == typeof(NothingItem))
        {
            temObj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_Kong);
        }
        else
        {
            switch (uiType)
            {
                case BagUIType.WarriorCheck:
                case BagUIType.WarriorInstall:
                    // Warrior views pick the soul prefab only when the current tab's bag is the
                    // soul bag, and use the card prefab otherwise.
                    if (tabInfoWithUIType[currentIndex].bagType == (uint)data.EBagType.BagType_WarriorSouls)
                    {
                        temObj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_Res03_HunPo);
                        if (temObj.GetComponent<IBagItemBase>() == null)
                        {
                            item = temObj.AddComponent<SoulBagItem>();
                        }
                    }
                    else
                    {
                        temObj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_DiZi);
                        if (temObj.GetComponent<IBagItemBase>() == null)
                        {
                            item = temObj.AddComponent<WarriorBagItem>();
                        }
                    }
                    break;
                case BagUIType.EquipCheck:
                case BagUIType.EquipInstallHat:
                case BagUIType.EquipInstallClothes:
                case BagUIType.EquipInstallShoes:
                case BagUIType.EquipInstallOragment:
                case BagUIType.EquipInstallWeapon:
                    temObj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_Equip);
                    if (temObj.GetComponent<IBagItemBase>() == null)
                    {
                        item = temObj.AddComponent<EquipItem>();
                    }
                    break;
                case BagUIType.SkillCheck:
                case BagUIType.SkillInstall:
                    temObj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_Skill);
                    if (temObj.GetComponent<IBagItemBase>() == null)
                    {
                        item = temObj.AddComponent<SkillItem>();
                    }
                    break;
                case BagUIType.Package:
                    ItemBase tmp = ConfigInstance.Instance().GetItem((uint)itemInfo);
                    if (tmp == null)
                    {
                        return null;
                    }
                    // Package splits by the config's ItemType: gems, equip-type items shown as
                    // fragments, and everything else.
                    if (tmp.ItemType == (uint)data.EItemType.EIT_Gem)
                    {
                        temObj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_Gem);
                        if (temObj.GetComponent<IBagItemBase>() == null)
                        {
                            item = temObj.AddComponent<GemBagItem>();
                        }
                    }
                    else if (tmp.ItemType == (uint)data.EItemType.ITEM_TYPE_EQUIP)
                    {
                        temObj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_EquipFragment);
                        if (temObj.GetComponent<IBagItemBase>() == null)
                        {
                            item = temObj.AddComponent<EquipFragmentItem>();
                        }
                    }
                    else
                    {
                        temObj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_Item);
                        if (temObj.GetComponent<IBagItemBase>() == null)
                        {
                            item = temObj.AddComponent<OrdinaryBagItem>();
                        }
                    }
                    break;
                case BagUIType.GemInstall:
                    temObj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_Gem);
                    if (temObj.GetComponent<IBagItemBase>() == null)
                    {
                        item = temObj.AddComponent<GemBagItem>();
                    }
                    break;
            }
        }
        return temObj;
    }
    /// <summary>
    /// 根据index得到ITEM类型
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public int GetItemTypeByIndex(int index)
    {
        if (index >= nowShowItems.Count)
        {
            return 0;
        }
        object obj = nowShowItems[index];
        if (obj.GetType() == typeof(NothingItem))
        {
            return (int)BagUIType.EmptyItem;
        }
        switch (uiType)
        {
            case BagUIType.WarriorCheck:
            case BagUIType.WarriorInstall:
                if (tabInfoWithUIType[currentIndex].bagType == (uint)data.EBagType.BagType_WarriorSouls)
                {
                    return (int)BagUIType.WarriorSoul;
                }
                else
                {
                    return (int)BagUIType.WarriorCheck;
                }
            case BagUIType.EquipCheck:
            case BagUIType.EquipInstallHat:
            case BagUIType.EquipInstallClothes:
            case BagUIType.EquipInstallShoes:
            case BagUIType.EquipInstallOragment:
            case BagUIType.EquipInstallWeapon:
                return (int)BagUIType.EquipCheck;
            case BagUIType.SkillCheck:
            case BagUIType.SkillInstall:
                return (int)BagUIType.SkillCheck;
            case BagUIType.Package:
                ItemBase tmp = ConfigInstance.Instance().GetItem((uint)obj);
                if (tmp == null)
                {
                    return 0;
                }
                if (tmp.ItemType == (uint)data.EItemType.EIT_Gem)
                {
                    return (int)BagUIType.GemInstall;
                }
                else if (tmp.ItemType == (uint)data.EItemType.ITEM_TYPE_EQUIP)
                {
                    return (int)BagUIType.EquipFragment;
                }
                else
                {
                    return (int)BagUIType.Package;
                }
            case BagUIType.GemInstall:
                return (int)BagUIType.GemInstall;
        }
        return 0;
    }
    /// <summary>
    /// Binds the entry at index to the grid's object for that index through IBagItemBase.Init.
    /// Placeholders and missing objects are skipped, because the empty prefab carries no bag item
    /// component.
    /// </summary>
    public void InitObj(int index)
    {
        if (index >= nowShowItems.Count)
        {
            return;
        }
        GameObject go = gridDyn.GetGOByIndex(index);
        if (go == null)
        {
            return;
        }
        IBagItemBase item = go.GetComponent<IBagItemBase>();
        if (item == null)
        {
            return;
        }
        item.Init(nowShowItems[index]);
    }
    /// <summary>
    /// Returns objects to the same pool FetchObj draws from.
    /// </summary>
    public void ReleaseObj(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }
    #endregion

    /// <summary>
    /// 设置页码信息
    /// </summary>
    private void SetPageInfo()
    {
        if (gridDyn == null || spriteLink == null)
        {
            return;
        }
        // gridDyn.nowPage is 0-based. Both values are clamped to at least 1, so an empty grid
        // (totalPage 0, nowPage 0) shows "1/1".
        totalPage = gridDyn.totalPage;
        nowPage = gridDyn.nowPage + 1;
        if (totalPage <= 1)
        {
            totalPage = 1;
        }
        if (nowPage <= 1)
        {
            nowPage = 1;
        }
        spriteLink.GetSpriteText("page").text = nowPage + "/" + totalPage;
        pageInfoWithIndex[currentIndex] = nowPage;
    }

    /// <summary>
    /// Ons the page changed deletegate.
    /// </summary>
    /// <param name="page">Page.</param>
    private void OnPageChangedDeletegate(int page)
    {
        // Same clamping as SetPageInfo, using the 0-based page from the scroll view. For example,
        // a page of 2 displays as "3/total" and is stored as 3 for the current tab.
        if (gridDyn == null || spriteLink == null)
        {
            return;
        }
        totalPage = gridDyn.totalPage;
        if (totalPage <= 1)
        {
            totalPage = 1;
        }
        //真实情况需要从1开始
        page++;
        if (page <= 1)
        {
            page = 1;
        }
        spriteLink.GetSpriteText("page").text = page + "/" + totalPage;
        pageInfoWithIndex[currentIndex] = page;
    }

    #region 实现IPanelBase
    public override void Refresh()
    {
        base.Refresh();
    }
    public override void RefreshSpec()
    {
        base.RefreshSpec();

    }
    #endregion

    /// <summary>
    /// Refreshs the item show info.
    /// </summary>
    public void RefreshItemShowInfo()
    {
        // Rebuilds the list and re-inits the displayed items, starting from grid index 0. Unlike a
        // tab switch, it does not reset the scroll view or update the page label.
        base.RefreshSpec();
        GetShowItems();
        if (gridDyn != null)
        {
            gridDyn.ReInitAllShowedItems(0);
        }
        RefreshNewInfo();
    }

    /// <summary>
    /// Reinits the provider.
    /// </summary>
    public void ReInitProvider()
    {
        // Rebuilds the list and resets the grid's provider so the count is read again. Like
        // RefreshItemShowInfo, it leaves the scroll position and page label alone.
        GetShowItems();
        if (gridDyn != null)
        {
            gridDyn.ResetContentProvider();
        }
        RefreshNewInfo();
    }

    /// <summary>
    /// Ons the click close.
    /// </summary>
    void OnClickClose()
    {
        // Invoked by name through the close button's UIButtonMessage.
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CUI, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
    public void CloseNowBag()
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CUI, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
    /// <summary>
    /// Backs to city.
    /// </summary>
    public void BackToCity()
    {
        GameSceneController.Instance.DestroyAllGO((int)GameSceneController.CAMERA_LAYER.GS_CUI, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
    /// <summary>
    /// Gets the first GO.
    /// </summary>
    /// <returns>The first GO.</returns>
    public GameObject GetFirstGO()
    {
        // Returns null before OnStart. Index 0 may be a placeholder slot.
        if (gridDyn == null)
        {
            return null;
        }
        return gridDyn.GetGOByIndex(0);
    }
    #region 合成成功

    public void OnCombineSuccess(PBLootReward reward)
    {
        // Shows the combine animation on the map camera layer and keeps the reward. When that
        // object hides, CheckReward passes the stored reward on. A second success before the hide
        // overwrites lastCombineReward, so the pending callback reports the newer reward.
        GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.Ani011_HeCheng);
        UILabel content = go.transform.FindChild("Label").GetComponent<UILabel>();
        LanguageManager.Instance.SetSpriteTextWithStringId(content, "static.combine.success", null);
        lastCombineReward = reward;
        HideDestroyGameObject hide = go.GetComponent<HideDestroyGameObject>();
        hide.SetHideDelegate(CheckReward);
    }

    private void CheckReward()
    {
        Debug.Log("delegate");
        // Reads the reward stored by the latest OnCombineSuccess, so it has to run after that
        // call.
        GameSceneController.Instance.CheckLootRewardContantNewItem(lastCombineReward);
    }
    #endregion
}
