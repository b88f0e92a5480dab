/*
 * Runs the warrior transfer screen, where one owned warrior is absorbed into the warrior
 * identified by warriorTemplateId using one of three pill types. Awake builds the pill table from
 * config constants and wires the buttons. OnStart loads the main warrior and calls RefreshSpec,
 * which fills the right-hand list of candidates that FetchObj serves row by row. Picking a row
 * runs OnSelectChange, which calls ShowItems to preview the level each pill would reach. The
 * transfer button checks item stock, copies the current stats into oldDataBak and sends the engulf
 * request. OnEngulfOK then plays an animation and ends in ShowResult, which compares oldDataBak
 * with the warrior's new stats.
 */
using System.Collections.Generic;

using UnityEngine;

using Object = UnityEngine.Object;

using data;

public class TransferPanel : IPanelBase
{
    public TransferPanel()
    {
    }

    /// <summary>
    /// Static handle to the live panel. Awake sets it and OnDestroyCallBack clears it, so it is
    /// null before the panel wakes and after it is destroyed.
    /// </summary>
    public static TransferPanel Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Must be set before OnStart, which uses it to find nowWarrior in the warrior-card bag.
    /// RefreshSpec uses it to keep this warrior out of the candidate list, and it is sent as
    /// template_id in the engulf request.
    /// </summary>
    public uint WarriorTemplateId
    {
        get { return warriorTemplateId; }
        set { warriorTemplateId = value; }
    }

    /// <summary>
    /// 显示形态的种类
    /// </summary>
    private enum LeftShow
    {
        NoWarrior,  //没有武将，空
        Items,      //显示吞噬选项
        Result,     //战果视图
    }

    /// <summary>
    /// 定义待显示的传功丹在界面上的显示信息
    /// </summary>
    private class TransferPillData
    {
        public protocol.ETransmissionType transferType; //传功丹类型
        public uint transferPercentage;                 //进度百分比
        public uint consumptionId;                      //对应的消耗id
    }

    private static TransferPanel instance = null;

    private uint warriorTemplateId = 0; //当前正在被传功的主将武将ID

    /// <summary>
    /// Stores template ids boxed as object. FetchObj unboxes them with a (uint) cast, which only
    /// works if every stored value is a uint.
    /// </summary>
    private List<object> swallowedWarriors = new List<object>();//被吞武将,应id升序排列

    /// <summary>
    /// Bag entry for warriorTemplateId, looked up once in OnStart and left null if the bag has no
    /// such key. ShowNowWarrior, ShowItems, OnClickTransfer and ShowResult all read it directly.
    /// </summary>
    private WrapWarrior nowWarrior;

    /// <summary>
    /// Set when a row toggle in the warrior list turns on. Zero, or any id not in the bag, makes
    /// ShowSwallowedWarrior show the empty placeholder.
    /// </summary>
    private uint swallowedWarriorTemplateId = 0; //当前正在被吞的武将

    private SpriteLink spriteLink;

    private Transform leftNoWarrior;            //没有武将的左子面板
    private Transform leftItems;                //吞噬道具选项
    private Transform leftResult;               //传功的结果展示
    private ScrollList itemList;                //传功丹列表

    private Transform rightNoWarrior;           //右子面版无武将显示
    private Transform rightWarriorList;         //右子面板武将列表
    private ScrollList warriorList;             //武将列表显示

    private Transform successorWarrior;         //拟升级武将的子面板
    private Transform disappearWarrior;         //传功消失的武将的子面板
    private Transform noSwallowedWarrior;       //无武将时的子面板

    /// <summary>
    /// Only keys 0 to 4 are filled, in Awake. Any label array entry past index 4 is skipped
    /// wherever this map is used.
    /// </summary>
    private Dictionary<int, EWarriorIntProps> pos2Prop = new Dictionary<int, EWarriorIntProps>(); //界面上的两个列表里，每一项的位置，相关的属性
    /// <summary>
    /// Holds the main warrior's mapped stats as they were before the request, taken in
    /// OnClickTransfer. ShowResult prints it as the before column, so it has to be filled before
    /// any result is shown.
    /// </summary>
    private Dictionary<EWarriorIntProps, uint> oldDataBak = new Dictionary<EWarriorIntProps, uint>();

    private TransferSwallowedWarriorProvider warriorProvider;//获取展示信息的中介

    private int warriorToggleGroup = 0; //武将toggle的group
    private int itemToggleGroup = 0;    //道具的toggle的group

    /// <summary>
    /// Filled in Awake in the order pill, super pill, ultra pill. ShowItems pairs index i of this
    /// list with index i of transferPillItemGOs.
    /// </summary>
    private List<TransferPillData> allPillShowData = new List<TransferPillData>();  //传功丹种类，及其对应信息，已经确定的

    private protocol.ETransmissionType nowSelectType = protocol.ETransmissionType.ETT_PILL; // 当前选中的传功丹类型

    private List<GameObject> transferPillItemGOs = new List<GameObject>();  //实例化并显示出的各种传功丹显示gameObject

    /// <summary>
    /// Set in OnClickTransfer. If the player chooses to buy the item, it is handed to
    /// StorePanel.NeedItemId.
    /// </summary>
    private uint needItemId = 0;    //未被满足的需求道具

    /// <summary>
    /// Once true, ShowItems stops creating pill rows. Nothing sets it back to false, so the rows
    /// are built once for each panel instance.
    /// </summary>
    private bool isInited = false;  //已经初始化了，不刷新了

    /// <summary>
    /// ShowItems resets and recomputes this for every pill row, so the value left over comes from
    /// the last row processed. OnClickTransfer reads it to decide whether to ask for confirmation.
    /// </summary>
    private bool expMaybeWasted = false;    //是否可能会造成经验浪费

    /// <summary>
    /// Runs before OnStart. It sets the singleton, maps list positions to stat props, reads each
    /// pill's percentage and consumption id from config constants, caches the sub-panels from the
    /// SpriteLink, and routes the close, back and transfer buttons to methods on this GameObject by
    /// name.
    /// </summary>
    void Awake()
    {
        instance = this;

        pos2Prop[0] = EWarriorIntProps.EWIP_ATK_UP;
        pos2Prop[1] = EWarriorIntProps.EWIP_STA_UP;
        pos2Prop[2] = EWarriorIntProps.EWIP_HP_UP;
        pos2Prop[3] = EWarriorIntProps.EWIP_CRI_UP;
        pos2Prop[4] = EWarriorIntProps.EWIP_QUC_UP;

        TransferPillData pillData = new TransferPillData();
        pillData.transferType = protocol.ETransmissionType.ETT_PILL;
        // Each pill's percentage and consumption id come from a pair of numbered constants.
        // OnClickTransfer reads the same consumption constants again for each type, so the two
        // places must stay in step.
        pillData.transferPercentage = ConfigInstance.Instance().SCGetConstantValueById(7001);
        pillData.consumptionId = ConfigInstance.Instance().SCGetConstantValueById(7005);
        allPillShowData.Add(pillData);

        pillData = new TransferPillData();
        pillData.transferType = protocol.ETransmissionType.ETT_SUPERPILL;
        pillData.transferPercentage = ConfigInstance.Instance().SCGetConstantValueById(7002);
        pillData.consumptionId = ConfigInstance.Instance().SCGetConstantValueById(7006);
        allPillShowData.Add(pillData);

        pillData = new TransferPillData();
        pillData.transferType = protocol.ETransmissionType.ETT_ULTRAPILL;
        pillData.transferPercentage = ConfigInstance.Instance().SCGetConstantValueById(7003);
        pillData.consumptionId = ConfigInstance.Instance().SCGetConstantValueById(7007);
        allPillShowData.Add(pillData);

        warriorToggleGroup = UIToggle.NowToggleGroup;
        itemToggleGroup = UIToggle.NowToggleGroup;

        spriteLink = gameObject.GetComponent<SpriteLink>();

        leftNoWarrior = spriteLink.GetTransform("leftNoWarrior");
        leftItems = spriteLink.GetTransform("leftItems");
        leftResult = spriteLink.GetTransform("leftResult");

        rightNoWarrior = spriteLink.GetTransform("rightNoWarrior");
        rightWarriorList = spriteLink.GetTransform("rightWarriorList");

        successorWarrior = spriteLink.GetTransform("successorWarrior");
        disappearWarrior = spriteLink.GetTransform("disappearWarrior");
        noSwallowedWarrior = spriteLink.GetTransform("noSwallowedWarrior");

        UIButton btn = spriteLink.GetButton("closeBtn");

        //关闭按钮
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);

        // UIButtonMessage calls the method named here on target by string. Renaming OnClickClose
        // would silently break the button without a compile error.
        msg.functionName = "OnClickClose";
        msg.target = gameObject;

        //后退按钮
        btn = spriteLink.GetButton("backBtn");

        msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);

        msg.functionName = "OnCloseBack";
        msg.target = gameObject;

        //转职按钮
        btn = spriteLink.GetButton("transferBtn");

        msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);

        msg.functionName = "OnClickTransfer";
        msg.target = gameObject;

        // string.Empty + pos2Prop[i] turns the enum into its name, so label 0 gets the text for
        // string id EWIP_ATK_UP. The before and after columns get the same captions.
        UILabel[] beforeLabelArr = spriteLink.GetLableArr("beforeLabel");
        for (int i = 0; i < beforeLabelArr.Length; ++i)
        {
            if (!pos2Prop.ContainsKey(i))
            {
                continue;
            }
            LanguageManager.Instance.SetSpriteTextWithStringId(beforeLabelArr[i], string.Empty + pos2Prop[i], null);
        }

        UILabel[] afterLabelArr = spriteLink.GetLableArr("afterLabel");
        for (int i = 0; i < afterLabelArr.Length; ++i)
        {
            if (!pos2Prop.ContainsKey(i))
            {
                continue;
            }
            LanguageManager.Instance.SetSpriteTextWithStringId(afterLabelArr[i], string.Empty + pos2Prop[i], null);
        }

        warriorList = spriteLink.GetScroll("warriorList");
        // The provider is built around this panel so the dynamic grid can draw its rows from
        // swallowedWarriors. It is attached here while the list is still empty, and RefreshSpec
        // resets it after each rebuild.
        warriorProvider = new TransferSwallowedWarriorProvider(this);
        warriorList.gridDyn.SetContentProvider(warriorProvider);
        
        itemList = spriteLink.GetScroll("itemList");
    }

    /// <summary>
    /// Shows the empty left panel until a candidate is picked, then builds the candidate list.
    /// RefreshSpec calls ShowNowWarrior, which uses nowWarrior without checks, so warriorTemplateId
    /// must be set and present in the bag before this runs.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        
        //第一次得到的数据
        if (HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).warriorCards.ContainsKey(warriorTemplateId))
        {
            nowWarrior = HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).warriorCards[warriorTemplateId];
        }

        LeftShowControl(LeftShow.NoWarrior);

        RefreshSpec();
    }

    /// <summary>
    /// Clears the static handle so Instance does not keep returning a destroyed panel.
    /// </summary>
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Light refresh: only the owned-count labels on existing pill rows are updated, and the
    /// candidate list is not rebuilt.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();

        RefreshItemNum();
    }

    /// <summary>
    /// Full refresh: rebuilds swallowedWarriors from the warrior-card bag, redraws both warrior
    /// cards, and switches the right side between the list and the empty view. ShowResult also
    /// calls this after an engulf, so the list picks up changes to the bag.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();

        List<object> allMyWarriorList = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_WarriorCards);

        swallowedWarriors.Clear();  //重新获取待吞噬对象

        for (int i = 0; i < allMyWarriorList.Count; ++i)
        {
            WrapWarrior warrior = HeroData.Instance.GetWarriorById((uint)allMyWarriorList[i]);

            //正在参战的屏蔽
            if ((warrior.disposition == EWhereWarriorGo.EWWG_Fight) || (warrior.disposition == EWhereWarriorGo.EWWG_Element))
            {
                continue;
            }
            //1级的武将剔除
            if (warrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL) < 2)
            {
                continue;
            }

            //放掉自己是没道理的... 
            if (warrior.warrior.templateId == warriorTemplateId)
            {
                continue;
            }

            swallowedWarriors.Add(warrior.warrior.templateId);
        }

        swallowedWarriors.Sort(Sorter.SortWarriorList); //对吞噬武将再排序一次

        ShowNowWarrior();//基础数据的刷新

        ShowSwallowedWarrior();

        // An empty list shows the placeholder. Otherwise the grid provider is reset and the grid
        // and scroll position are reset, so the rows are fetched again from the rebuilt list.
        if (0 == swallowedWarriors.Count)
        {
            rightWarriorList.gameObject.SetActive(false);
            rightNoWarrior.gameObject.SetActive(true);
        }
        else
        {
            rightNoWarrior.gameObject.SetActive(false);
            rightWarriorList.gameObject.SetActive(true);

            warriorList.gridDyn.ResetContentProvider();
            warriorList.gridDyn.Reposition(true);
            warriorList.panel.ResetPosition();
        }
    }

    /// <summary>
    /// Turns the selected pill type into its consumption template and first required item, checks
    /// the player's stock, and snapshots the stats. It then either sends the request or asks for
    /// confirmation. A missing consumption or item config ends the click without any message.
    /// </summary>
    private void OnClickTransfer(GameObject go)
    {
        uint needConsumpId = 0;
        ConsumptionTemplate ct = null;
        ItemBase item = null;
        PBUIntPair pair = null;

        //根据选择实例化需求，以决策后面的操作
        if (protocol.ETransmissionType.ETT_PILL == nowSelectType)
        {
            // The three branches differ only in the constant id they read. In the first
            // consumption pair, first is the item id and second is the required count.
            needConsumpId = ConfigInstance.Instance().SCGetConstantValueById(7005);
            ct = ConfigInstance.Instance().GetConsumption(needConsumpId);
            if (null == ct)
            {
                return;
            }
            pair = ct.GetFirstConsumptionItem();
            item = ConfigInstance.Instance().GetItem(pair.first);
            if (null == item)
            {
                return;
            }
        }
        else if (protocol.ETransmissionType.ETT_SUPERPILL == nowSelectType)
        {
            needConsumpId = ConfigInstance.Instance().SCGetConstantValueById(7006);
            ct = ConfigInstance.Instance().GetConsumption(needConsumpId);
            if (null == ct)
            {
                return;
            }
            pair = ct.GetFirstConsumptionItem();
            item = ConfigInstance.Instance().GetItem(pair.first);
            if (null == item)
            {
                return;
            }
        }
        else if (protocol.ETransmissionType.ETT_ULTRAPILL == nowSelectType)
        {
            needConsumpId = ConfigInstance.Instance().SCGetConstantValueById(7007);
            ct = ConfigInstance.Instance().GetConsumption(needConsumpId);
            if (null == ct)
            {
                return;
            }
            pair = ct.GetFirstConsumptionItem();
            item = ConfigInstance.Instance().GetItem(pair.first);
            if (null == item)
            {
                return;
            }
        }
        else
        {
            Debug.LogError("Wrong selection!!!");
            return;
        }

        //确认物品数量是否足够
        needItemId = pair.first;
        // Example: a requirement of count 2 with 1 owned opens the not-enough dialog and sends
        // nothing. needItemId is kept so the store can open on that item.
        uint itemNum = HeroData.Instance.GetItem(needItemId);

        if (itemNum < pair.second)
        {
            GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true,
                LanguageManager.Instance.GetTextByIdWithArgs("transfer.notEnoughItem", item.m_ItemName),
                LanguageManager.Instance.GetTextById("static.cancel"), LanguageManager.Instance.GetTextById("static.sure"),
                OnClickNotEnoughItemModalBtn, string.Empty);

            return;
        }

        // The snapshot is taken before the waste-exp dialog too, so it is in place whichever path
        // later sends the request.
        foreach (EWarriorIntProps one in pos2Prop.Values)
        {
            oldDataBak[one] = nowWarrior.warrior.GetIntProp(one);
        }

        // Set when the last pill preview hit the hero-level cap with exp left over. The player
        // must press the right button before the request is sent.
        if (expMaybeWasted)
        {
            GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true,
                LanguageManager.Instance.GetTextById("transfer.expMaybeWasted"),
                LanguageManager.Instance.GetTextById("static.cancel"), LanguageManager.Instance.GetTextById("static.sure"),
                OnClickWasteExpModalBtn, string.Empty);

            return;
        }
        SendCGWarriorEngulfReq();
    }

    //点击了经验充足较多，可能会造成经验浪费的确认界面
    private void OnClickWasteExpModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
    {
        // Only the right button sends the request, but any button closes the dialog.
        if (ENModalButtonIndex.RIGHT == btnIdx)
        {
            SendCGWarriorEngulfReq();
        }

        GameSceneController.Instance.CloseModalDialog(anchorLayer);
    }

    //点击了物品不够的提示
    private void OnClickNotEnoughItemModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
    {
        // The right button opens the store prefab on its Store tab and passes the missing item id.
        // The dialog closes either way.
        if (ENModalButtonIndex.RIGHT == btnIdx)
        {
            GameObject panel = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_022ShangCheng);
            var storeBase = panel.GetComponent<ITogglePanelBase>();
            storeBase.StartPanelIndex = (int)StorePanel.StorePanelIndex.Store;
            StorePanel note = storeBase as StorePanel;
            note.NeedItemId = needItemId;
        }

        GameSceneController.Instance.CloseModalDialog(anchorLayer);
    }

    //左侧面板的显示内容选择
    private void LeftShowControl(LeftShow ls)
    {
        // Each state leaves exactly one of the three left sub-panels active.
        if (LeftShow.NoWarrior == ls)
        {
            leftItems.gameObject.SetActive(false);
            leftNoWarrior.gameObject.SetActive(true);
            leftResult.gameObject.SetActive(false);
        }
        else if (LeftShow.Items == ls)
        {
            leftItems.gameObject.SetActive(true);
            leftNoWarrior.gameObject.SetActive(false);
            leftResult.gameObject.SetActive(false);
        }
        else if (LeftShow.Result == ls)
        {
            leftItems.gameObject.SetActive(false);
            leftNoWarrior.gameObject.SetActive(false);
            leftResult.gameObject.SetActive(true);
        }
    }

    //计算经验，展示吞噬道具相关信息
    private void ShowItems()
    {
        LeftShowControl(LeftShow.Items);

        // Works out how much exp the chosen victim holds, creates the pill rows on the first call,
        // previews each pill's resulting level, and then selects the highest-index pill the player
        // can afford.
        WrapWarrior willDie = null;

        if (HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).warriorCards.ContainsKey(swallowedWarriorTemplateId))
        {
            willDie = HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).warriorCards[swallowedWarriorTemplateId];
        }
        else
        {
            Debug.LogError("Tobe swallowed warrior not found!");
            return;
        }

        uint allExp = willDie.warrior.GetIntProp(EWarriorIntProps.EWIP_EXP);    //可侵吞经验由当前经验及此前所有等级经验构成

        ItemBase willDieItem = ConfigInstance.Instance().GetItem(willDie.warrior.templateId);

        uint level = willDie.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL);
        // Adds the level-up cost of every level below the current one, at the victim's quality.
        // Example: a level-3 victim with 50 current exp and level costs of 100 and 200 gives 50 +
        // 100 + 200 = 350.
        for (uint i = 1; i < level; ++i)
        {
            uint levelUpExp = ((WarriorLevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel)).GetLevelUpExpByLevel(i, (EItemQuality)((int)(willDieItem.Quality)));
            allExp += levelUpExp;
        }

        // Without the row prefab, nothing is built or refreshed.
        GameObject itemPrefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_036ChuanGong_Res_Item);

        if (null == itemPrefab)
        {
            return;
        }

        // Rows are created once and kept in transferPillItemGOs. A pill whose consumption, first
        // item or item config is missing gets no row.
        if (!isInited)
        {
            isInited = true;
            //第一次显示时实例化所有道具信息，并保存
            for (int i = 0; i < allPillShowData.Count; ++i)
            {
                ConsumptionTemplate ct = ConfigInstance.Instance().GetConsumption(allPillShowData[i].consumptionId);
                if (null == ct)
                {
                    continue;
                }
                PBUIntPair pair = ct.GetFirstConsumptionItem();
                if (null == pair)
                {
                    continue;
                }
                uint itemId = pair.first;
                var item = ConfigInstance.Instance().GetItem(itemId);
                if (null == item)
                {
                    continue;
                }

                GameObject go = Object.Instantiate(itemPrefab) as GameObject;
                SpriteLink sl = go.GetComponent<SpriteLink>();

                UILabel lbl = sl.GetSpriteText("name");
                LanguageManager.Instance.SetSpriteText(lbl, item.m_ItemName);
                lbl = sl.GetSpriteText("desc");
                LanguageManager.Instance.SetSpriteText(lbl, item.effect);
                lbl = sl.GetSpriteText("own");
                LanguageManager.Instance.SetSpriteTextWithStringId(lbl, "own", HeroData.Instance.GetItem(itemId));
                UISprite icon = sl.GetPackedSprite("icon");
                IconDynAtlasManager.Instance.SetSprite(icon, item.m_AtlasPath, item.m_SpriteName);
                icon = sl.GetPackedSprite("quality");
                UIHelper.SetQualitySpriteByQuality(icon, item.Quality);

                UIToggle toggle = sl.GetCheckBox("btn");
                toggle.group = itemToggleGroup;
                // toggle.data carries the pill type, which OnTranferTypeToggle copies into
                // nowSelectType.
                toggle.data = allPillShowData[i].transferType;
                EventDelegate.Set(toggle.onChange, OnTranferTypeToggle);

                UIHelper.AddGO2ExistPanel(itemList.gridDyn.gameObject, go);
                transferPillItemGOs.Add(go);
            }

            RefreshItemNum();
        }

        //每次都需要实时刷新的信息
        for (int i = 0; i < transferPillItemGOs.Count; ++i)
        {
            GameObject go = transferPillItemGOs[i];

            SpriteLink sl = go.GetComponent<SpriteLink>();

            //显示可用于传功的经验值
            uint transferExp = (uint)(allExp * ((float)allPillShowData[i].transferPercentage / Consts.PERCENT_BASE));
            UILabel lbl = sl.GetSpriteText("exp");
            LanguageManager.Instance.SetSpriteTextWithStringId(lbl, "transfer.item.warriorContribution", transferExp);

            //显示传功前的等级
            uint destLevel = nowWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL);
            lbl = sl.GetSpriteText("origLevel");
            LanguageManager.Instance.SetSpriteTextWithStringId(lbl, "transfer.successor.origLevel", destLevel);

            //计算最大可升级
            uint maxLevel = HeroData.Instance.HeroLevel;

            ItemBase nameItem = ConfigInstance.Instance().GetItem(nowWarrior.warrior.templateId);
            if (null == nameItem)
            {
                return;
            }

            // Reset for each row, so only the last row processed decides the flag that
            // OnClickTransfer reads.
            expMaybeWasted = false;

            // Simulates level-ups, paying the main warrior's cost for destLevel at its quality.
            // Example: 175 exp, costs 100 then 120 from level 5, hero level 10: it pays 100,
            // reaches level 6 with 75 left, and stops. If the exp runs out exactly, the flag stays
            // false even at the cap.
            while (transferExp > 0)
            {
                if (destLevel >= maxLevel)
                {
                    expMaybeWasted = true;//主将只能到达主角等级
                    break;
                }

                uint need = ((WarriorLevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel)).GetLevelUpExpByLevel(destLevel, (EItemQuality)((int)(nameItem.Quality)));
                if (need > transferExp)
                {
                    break;  //刷新本轮结束
                }

                transferExp -= need;
                ++destLevel;//本轮完结，进入下一轮

                //走到这里的时候,transferExp表达的是本级剩余经验
            }

            //结束循环后决定本级经验等文本
            lbl = sl.GetSpriteText("destLevel");
            lbl.text = string.Empty + destLevel;
        }

        //选择可传功经验最多，且材料足够的
        int smartSelectIdx = 0;
        // Scans from the last pill backwards, so the first affordable one found has the highest
        // index. If none is affordable, index 0 stays selected.
        for (int i = allPillShowData.Count - 1; i >= 0; --i)
        {
            ConsumptionTemplate ct = ConfigInstance.Instance().GetConsumption(allPillShowData[i].consumptionId);
            if (null == ct)
            {
                continue;
            }
            PBUIntPair pair = ct.GetFirstConsumptionItem();
            if (null == pair)
            {
                continue;
            }
            uint itemId = pair.first;
            var item = ConfigInstance.Instance().GetItem(itemId);
            if (null == item)
            {
                continue;
            }

            uint own = HeroData.Instance.GetItem(itemId);

            if (own >= pair.second)
            {
                smartSelectIdx = i;
                break;
            }
        }
        itemList.gridDyn.Reposition(true);

        // The drag amount is proportional to the index: index 2 of 3 pills gives a vertical amount
        // of 2/3.
        if (transferPillItemGOs.Count > 0)
        {
            SpriteLink sl = transferPillItemGOs[smartSelectIdx].GetComponent<SpriteLink>();
            sl.GetCheckBox("btn").value = true;

            itemList.panel.SetDragAmount(0.0f, (float)smartSelectIdx / (float)allPillShowData.Count, false);
        }
    }

    //刷新道具数目
    private void RefreshItemNum()
    {
        for (int i = 0; i < allPillShowData.Count; ++i)
        {
            ConsumptionTemplate ct = ConfigInstance.Instance().GetConsumption(allPillShowData[i].consumptionId);
            if (null == ct)
            {
                continue;
            }
            PBUIntPair pair = ct.GetFirstConsumptionItem();
            if (null == pair)
            {
                continue;
            }
            uint itemId = pair.first;
            var item = ConfigInstance.Instance().GetItem(itemId);
            if (null == item)
            {
                continue;
            }

            // Guards against Refresh running before ShowItems has created any rows.
            if (i < transferPillItemGOs.Count)
            {
                GameObject go = transferPillItemGOs[i];
                SpriteLink sl = go.GetComponent<SpriteLink>();

                UILabel lbl = sl.GetSpriteText("own");
                LanguageManager.Instance.SetSpriteTextWithStringId(lbl, "own", HeroData.Instance.GetItem(itemId));
            }
        }
    }

    /// <summary>
    /// 传功数据展示的刷新
    /// </summary>
    /// <param name="obj"></param>
    private void OnTranferTypeToggle(object obj)
    {
        // Only a toggle turning on changes the selection, and the off event from the previous pill
        // is ignored. UIToggle.current tells which row fired.
        bool value = (bool)obj;
        if (value)
        {
            nowSelectType = (protocol.ETransmissionType)UIToggle.current.data;
        }
    }

    /// <summary>
    /// 左侧的武将展示
    /// </summary>
    private void ShowNowWarrior()
    {
        // Fills the main-warrior card by child path from nowWarrior and its item config. There are
        // no null checks, so both must exist.
        Transform diZi = successorWarrior.FindChild("DiZi");
        UISprite qualitySprite = successorWarrior.FindChild("BG/QualityBG").GetComponent<UISprite>();

        ItemBase item = ConfigInstance.Instance().GetItem(nowWarrior.warrior.templateId);

        UILabel lbl = diZi.FindChild("Name").GetComponent<UILabel>();
        LanguageManager.Instance.SetSpriteText(lbl, item.m_ItemName);

        lbl = diZi.FindChild("LV/Level").GetComponent<UILabel>();
        LanguageManager.Instance.SetSpriteTextWithStringId(lbl, "lvAppend", nowWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL));

        UISprite sp = diZi.FindChild("Icon/Icon").GetComponent<UISprite>();
        IconDynAtlasManager.Instance.SetSprite(sp, item.m_AtlasPath, item.m_SpriteName);

        sp = diZi.FindChild("Icon/Quality").GetComponent<UISprite>();
        UIHelper.SetQualitySpriteByQuality(sp, item.Quality);

        UIHelper.SetQualityBGByQuality(qualitySprite, item.Quality);

        sp = diZi.FindChild("JiaYi").GetComponent<UISprite>();

        UIHelper.SetJiaYiBingDingByQuality(sp, item.Quality);
    }

    /// <summary>
    /// 右侧消失的武将展示
    /// </summary>
    private void ShowSwallowedWarrior()
    {
        // Uses the same card layout as ShowNowWarrior. If the swallowed warrior is missing, the
        // card is hidden, the placeholder is shown and the background is set to quality 1.
        Transform diZi = disappearWarrior.FindChild("DiZi");
        Transform bg = disappearWarrior.FindChild("BG");

        UISprite qualitySprite = bg.FindChild("QualityBG").GetComponent<UISprite>();

        WrapWarrior warrior = null;

        if (HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).warriorCards.ContainsKey(swallowedWarriorTemplateId))
        {
            warrior = HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).warriorCards[swallowedWarriorTemplateId];
        }
        else
        {
            UIHelper.SetQualityBGByQuality(qualitySprite, 1u);

            diZi.gameObject.SetActive(false);

            noSwallowedWarrior.gameObject.SetActive(true);

            return;
        }

        diZi.gameObject.SetActive(true);

        noSwallowedWarrior.gameObject.SetActive(false);

        ItemBase item = ConfigInstance.Instance().GetItem(warrior.warrior.templateId);

        UILabel lbl = diZi.FindChild("Name").GetComponent<UILabel>();
        LanguageManager.Instance.SetSpriteText(lbl, item.m_ItemName);

        lbl = diZi.FindChild("LV/Level").GetComponent<UILabel>();
        LanguageManager.Instance.SetSpriteTextWithStringId(lbl, "lvAppend", warrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL));

        UISprite sp = diZi.FindChild("Icon/Icon").GetComponent<UISprite>();
        IconDynAtlasManager.Instance.SetSprite(sp, item.m_AtlasPath, item.m_SpriteName);

        sp = diZi.FindChild("Icon/Quality").GetComponent<UISprite>();
        UIHelper.SetQualitySpriteByQuality(sp, item.Quality);

        UIHelper.SetQualityBGByQuality(qualitySprite, item.Quality);

        sp = diZi.FindChild("JiaYi").GetComponent<UISprite>();

        UIHelper.SetJiaYiBingDingByQuality(sp, item.Quality);
    }

    /// <summary>
    /// 战果展示
    /// </summary>
    private void ShowResult()
    {
        // Rebuilds the candidate list first, then switches to the result view. The before values
        // come from oldDataBak and the after values from the warrior's current props.
        RefreshSpec();

        LeftShowControl(LeftShow.Result);

        #region 属性值的处理

        UILabel[] beforeValueList = spriteLink.GetLableArr("beforeValue");
        for (int i = 0; i < beforeValueList.Length; ++i)
        {
            if (!pos2Prop.ContainsKey(i))
            {
                continue;
            }
            // oldDataBak is indexed directly, so it must already hold every mapped prop, which
            // OnClickTransfer's snapshot provides.
            beforeValueList[i].text = string.Empty + oldDataBak[pos2Prop[i]];
        }

        UILabel[] afterValueList = spriteLink.GetLableArr("afterValue");
        for (int i = 0; i < afterValueList.Length; ++i)
        {
            if (!pos2Prop.ContainsKey(i))
            {
                continue;
            }

            afterValueList[i].text = string.Empty + nowWarrior.warrior.GetIntProp(pos2Prop[i]);
        }

        ItemBase item = ConfigInstance.Instance().GetItem(nowWarrior.warrior.templateId);
        if (null == item)
        {
            return;
        }

        #endregion

        #region 数值量的处理

        uint newLevel = nowWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL);
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("newLevel"), "lvAppend", newLevel);

        //经验计算
        UISlider slider = spriteLink.GetSlider("nowExp");

        // This cap is the level table's maximum level. At or above it, the bar is full and the
        // text is empty.
        uint maxLevel = ((WarriorLevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel)).GetMaxLevel();

        UILabel lbl = spriteLink.GetSpriteText("nowExp");

        if (newLevel >= maxLevel)
        {
            slider.value = 1.0f;
            lbl.text = string.Empty;
        }
        else
        {
            uint nowExp = nowWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_EXP);
            uint levelUpExp = ((WarriorLevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel)).GetLevelUpExpByLevel(nowWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL), (EItemQuality)item.Quality);

            // A level cost of zero shows a full bar instead of dividing by zero. For example, 30
            // of 120 gives 0.25 and the text 30/120.
            float Ratio = levelUpExp == 0 ? 1.0f : (float)nowExp / (float)levelUpExp;
            slider.value = Ratio;

            lbl.text = string.Format("{0}/{1}", nowExp, levelUpExp);
        }

        #endregion
    }

    /// <summary>
    /// 提供可展示的武将显示对象
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public GameObject FetchObj(int index)
    {
        // An index past the end of the candidate list returns null and takes nothing from the
        // pool.
        if (swallowedWarriors.Count <= index)
        {
            return null;
        }

        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_036ChuanGong_Res_Warrior);

        WrapWarrior wrapWarrior = HeroData.Instance.GetWarriorById((uint)swallowedWarriors[index]);
        ItemBase item = ConfigInstance.Instance().GetItem(wrapWarrior.warrior.templateId);

        SpriteLink sl = go.GetComponent<SpriteLink>();

        UILabel nameText = sl.GetSpriteText("name");
        LanguageManager.Instance.SetSpriteText(nameText, item.m_ItemName);

        nameText = sl.GetSpriteText("level");
        LanguageManager.Instance.SetSpriteTextWithStringId(nameText, "lvAppend", wrapWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL));

        UISprite icon = sl.GetPackedSprite("icon").GetComponent<UISprite>();
        IconDynAtlasManager.Instance.SetSprite(icon, item.m_AtlasPath, item.m_SpriteName);

        icon = sl.GetPackedSprite("quality").GetComponent<UISprite>();

        UIHelper.SetQualitySpriteByQuality(icon, item.Quality);

        icon = sl.GetPackedSprite("jiayi").GetComponent<UISprite>();

        UIHelper.SetJiaYiBingDingByQuality(icon, item.Quality);

        UIToggle toggle = sl.GetCheckBox("select");

        // Pooled rows keep their earlier state, so the toggle is detached from its group, turned
        // off and then put back in the group. data carries the template id that OnSelectChange
        // reads back.
        toggle.group = 0;
        toggle.value = false;//清空一次，以免胜利后的资料残留
        toggle.group = warriorToggleGroup;

        toggle.data = wrapWarrior.warrior.templateId;

        EventDelegate.Set(toggle.onChange, OnSelectChange);

        return go;
    }

    //界面上直接显示了，不需要单独显示出来，于是是个哑函数
    public void InitObj(int index)
    {
    }

    public void ReleaseObj(GameObject go)
    {
        // Returns the row to the same pool FetchObj draws from.
        PoolManager.Instance().ReleaseObj(go);
    }

    public int GetCount()
    {
        // The list has one row for each candidate.
        return swallowedWarriors.Count;
    }

    private void OnSelectChange(object obj)
    {
        // Only the newly selected row does anything: it records the id, redraws the right-hand
        // card and recomputes the pill previews for that victim.
        bool value = (bool)obj;
        if (value)
        {
            swallowedWarriorTemplateId = (uint)UIToggle.current.data;

            ShowSwallowedWarrior();
            ShowItems();
        }
    }

    // 请求传功操作的回应: 传功成功动画展示
    public void OnEngulfOK()
    {
        // Without the animation prefab, the result is shown at once. Otherwise the animation
        // object's hide callback leads to ShowResult, while a ping-pong tween moves the icon 20
        // units up and back.
        GameObject bullet = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_036ChuanGong_Ani);

        if (null == bullet)
        {
            ShowResult();
        }
        else
        {
            GameObject animObject = UIHelper.AddChild(successorWarrior.gameObject, bullet);
            animObject.transform.localPosition = new Vector3(125.0f, 0, 0.0f);

            HideDestroyGameObject hdgo = animObject.GetComponent<HideDestroyGameObject>();
            hdgo.SetHideDelegate(OnIconAnimEnd);

            Transform icon = successorWarrior.FindChild("DiZi/Icon");

            TweenPosition tp = icon.gameObject.AddComponent<TweenPosition>();
            tp.duration = 0.4f;
            tp.method = UITweener.Method.EaseIn;
            tp.style = UITweener.Style.PingPong;

            tp.from = icon.localPosition;
            tp.to = icon.localPosition + new Vector3(0, 20.0f, 0);
        }
    }

    //头像闪动动画结束，实际执行留在战报后
    private void OnIconAnimEnd()
    {
        // Removes the tween added in OnEngulfOK and sets the icon's local position to zero before
        // showing the result.
        Transform icon = successorWarrior.FindChild("DiZi/Icon");
        TweenPosition tp = icon.gameObject.GetComponent<TweenPosition>();
        Destroy(tp);

        icon.localPosition = Vector3.zero;
        ShowResult();
    }

    private void SendCGWarriorEngulfReq()
    {
        // The request carries the main warrior id, the victim id and the selected pill type cast
        // to uint. No local state changes when it is sent.
        protocol.CGWarriorEngulfReq req = new protocol.CGWarriorEngulfReq();
        req.template_id = warriorTemplateId;
        req.src_warrior = swallowedWarriorTemplateId;
        req.transmission_type = (uint)nowSelectType;
        GSNetManager.Instance.SendData("protocol.CGWarriorEngulfReq", req, false);
    }

    /// <summary>
    /// 关闭本界面，返回至武将列表
    /// </summary>
    /// <param name="go"></param>
    private void OnClickClose(GameObject go)
    {
        // The close and back buttons call DestroyGO with the same arguments, so they behave the
        // same way.
        GameSceneController.Instance.DestroyGO(0, 8);
    }

    //返回武将详情
    private void OnCloseBack(GameObject go)
    {
        GameSceneController.Instance.DestroyGO(0, 8);
    }
}
