/*
 * Drives a panel that lists the fragment sets ("flags") the player can collect for one item type
 * (skill, form book or word), shows the selected set's fragment slots, and either composes the
 * item or opens a panel to rob a missing fragment. A caller runs Init with a fragment template;
 * OnStart then wires the buttons, builds m_Flags in GetFlagsInfo and gives the scroll grid a
 * RobFlagsContentProvider over this controller, whose GetContentCount, FetctGO, InitGO and
 * ReleaseObj expose the list and its pooled item objects. m_Flags, nowRobType, nowRobBagType,
 * nowSelectedFlag and nowSelectedGO are shared by every step. A successful compose runs
 * OnComposeSuccess, DestroyCloneFragment, CallShowItem and then RefreshFlags, in that order.
 */
using UnityEngine;
using System.Collections.Generic;
using data;
/// <summary>
/// 碎片stuff
/// </summary>
public class RobInfoListController : IPanelBase {
    /// <summary>
    /// Flags for the current type, where index i is grid item i in InitGO; GetFlagsInfo or
    /// AddFakeBtnToToggle replace the whole list.
    /// </summary>
    private List<uint> m_Flags = new List<uint>();
    private static RobInfoListController instance;
    private SpriteLink spriteLink;
    private ScrollList scroll;
    private UIPanel panel;
    private uint startRobFlag; //初始选中的flag
    /// <summary>
    /// A duration in the server time unit, added to a flag's last timestamp in OnUpdate; read from
    /// config in OnStart.
    /// </summary>
    private uint robedFlagLastTime;
    private EItemType nowRobType; //当前正在显示的碎片物品类型
    private EBagType nowRobBagType; //当前正在显示的碎片背包类型
    private GameObject nowSelectedGO; //当前选中的条目
    private uint nowSelectedFlag; //当前选中的flag
    /// <summary>
    /// Set by RefreshInfo and OnUpdate; while both this and timingRobedFlag are true, OnClickSlot
    /// ignores clicks.
    /// </summary>
    private bool explodeRobedFlag; //是否超出保留时间
    /// <summary>
    /// True only when the player holds none of the selected set's fragments; OnUpdate counts down
    /// only then.
    /// </summary>
    private bool timingRobedFlag; //是否计时中
    /// <summary>
    /// Slot transform indices for the current set, in fragment order; OnComposeSuccess reuses them
    /// for the fly-in clones.
    /// </summary>
    private List<int> activeFragmentSlotsIdx;
    /// <summary>
    /// Types that already got a click overlay, so each toggle is overlaid at most once while the
    /// panel lives.
    /// </summary>
    private List<EItemType> hasAddFakeBtnRobType = new List<EItemType>();
    private object composeItem;

    public static RobInfoListController Instance {
        get { return instance; }
    }

    /// <summary>
    /// Caches the panel's components and the "flags" scroll; the hide-state request sent here with
    /// true is sent again with false in OnClickClose.
    /// </summary>
    private void Awake() {
        instance = this;
        panel = gameObject.GetComponent<UIPanel>();
        spriteLink = gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("flags");

        GSNetManager.Instance.SendCGSetHideStateReq(true);
    }

    //templateId:某碎片
    public void Init(uint templateId) {
        ItemBase item = ConfigInstance.Instance().GetItem(templateId); //碎片物品，获得碎片类型
        if (item == null) {
            return;
        }
        nowRobType = (EItemType)(int)item.ItemType;
        BagTypeTemplate template = ConfigInstance.Instance().GetBagType((uint)(int)nowRobType);
        if (template == null) {
            return;
        }
        nowRobBagType = (EBagType)(int)template.bagType;
        startRobFlag = item.EqualityFlag;
    }

    /// <summary>
    /// Rebuilds m_Flags for nowRobType, moves the starting flag to the front, drops the selected
    /// flag if none of its fragments are held, then falls back to another type or closes the panel
    /// when nothing is left.
    /// </summary>
    private void GetFlagsInfo() {
        // In help mode Init is rerun with a fixed template, which overrides the caller's type and
        // starting flag.
        if (HelpManager.Instance().IsInHelp()) {
            Init(8549);
        }
        if (nowRobType != EItemType.EIT_Invalid) {
            m_Flags = HeroData.Instance.GetAllRobFlagByRobType(nowRobType);
            // startRobFlag is used once: it is swapped into index 0 so it becomes the first grid
            // item, e.g. [7,3,9] with start 9 gives [9,3,7]; clearing it keeps later rebuilds in
            // natural order.
            if (startRobFlag != 0) { //第一次
                int idx = m_Flags.IndexOf(startRobFlag);
                if (idx < 0) {
                    Debug.LogError("UnContain Flag: " + startRobFlag + "How to look like this???");
                    // Leaves the method early, so the toggle setup and the empty-list check below
                    // are skipped.
                    return;
                }
                m_Flags[idx] = m_Flags[0];
                m_Flags[0] = startRobFlag;
                startRobFlag = 0;
            }
            // After a compose uses up a set's fragments, the set drops out here, which sends
            // RefreshFlags into its reset branch.
            if (m_Flags.Contains(nowSelectedFlag)) {
                RobInfoBase rtemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(nowRobType, nowSelectedFlag);
                if (rtemplate != null) {
                    bool hasOne = false;
                    for (int i = 0; i < rtemplate.fragments.Count; i++) {
                        if (HeroData.Instance.GetItem(rtemplate.fragments[i]) != 0) {
                            hasOne = true;
                            break;
                        }
                    }
                    if (hasOne == false) {
                        m_Flags.Remove(nowSelectedFlag);
                    }
                }
            }
        }
        // Clearing the type and bag type lets AddFakeBtnToToggle adopt whichever type still has
        // flags.
        if ((object)m_Flags == null || m_Flags.Count == 0) { //没有满足当前碎片类型的保留flag
            nowRobType = EItemType.EIT_Invalid;
            nowRobBagType = EBagType.BagType_None;
        }
        // The order counts: skill is checked before form book, so when the bag type is None the
        // first of these with flags wins and replaces m_Flags.
        GameObject go = spriteLink.GetCheckBox("skill").gameObject;
        AddFakeBtnToToggle(EItemType.EIT_Skill, go);
        go = spriteLink.GetCheckBox("formbook").gameObject;
        AddFakeBtnToToggle(EItemType.EIT_FormBook, go);
        // Still empty after both toggles were checked, so no type has anything to show.
        if ((object)m_Flags == null || m_Flags.Count == 0) { //没有满足当前碎片类型的保留flag
            OnClickClose();
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("static.nofragment"), string.Empty);
        }
    }
    /// <summary>
    /// For a type with no flags, puts an invisible clickable object over its toggle that routes
    /// clicks to OnClickShowNoFlagWarn with the type as data; for a type with flags, checks the
    /// toggle if it is the current bag type, or adopts it when none is set.
    /// </summary>
    private void AddFakeBtnToToggle(EItemType type, GameObject toggleGO) {
        if (!hasAddFakeBtnRobType.Contains(type)) {
            List<uint> tmpFlag = HeroData.Instance.GetAllRobFlagByRobType(type);
            if (tmpFlag.Count == 0) { //本来就没有
                hasAddFakeBtnRobType.Add(type);
                GameObject fakeTog = new GameObject("fake");
                UIHelper.AddGO2ExistPanel(toggleGO.transform.parent.gameObject, fakeTog);
                fakeTog.transform.localPosition = toggleGO.transform.localPosition;
                //fake toggle
                BoxCollider originCollider = toggleGO.GetComponent<BoxCollider>();
                BoxCollider fakeCollider = fakeTog.AddComponent<BoxCollider>();
                // Moving the fake collider one unit along z from the original lets the two
                // colliders sit at the same spot without sharing a depth.
                fakeCollider.center = originCollider.center - new Vector3(0, 0, 1); //不然原来的又不能响应触屏事件
                fakeCollider.size = originCollider.size;
                //fake UIButtonMessage
                UIButtonMessage btnMessge = fakeTog.AddComponent<UIButtonMessage>();
                btnMessge.target = gameObject;
                btnMessge.functionName = "OnClickShowNoFlagWarn";
                btnMessge.data = type;
                UIWidget widget = fakeTog.AddComponent<UIWidget>();
                // A high widget depth keeps the overlay above the toggle's own widgets.
                widget.depth = 100;
            }
            else {
                EBagType robBagType = EBagType.BagType_None;
                if (type == EItemType.EIT_Skill) {
                    robBagType = EBagType.BagType_SkillFragment;
                }
                else if (type == EItemType.EIT_FormBook) {
                    robBagType = EBagType.BagType_FormBookFragment;
                }
                // With no current bag type, this type and its flag list are taken over; when it
                // already matches, only the toggle is checked.
                if (nowRobBagType == EBagType.BagType_None || nowRobBagType == robBagType) {
                    if (nowRobBagType == EBagType.BagType_None) {
                        nowRobBagType = robBagType;
                        nowRobType = type;
                        this.m_Flags = tmpFlag;
                    }
                    toggleGO.GetComponent<UIToggle>().value = true;
                }
            }
        }
    }
    /// <summary>
    /// All three type checkboxes share OnClickChangeRobType and carry their type in the message
    /// data; GetFlagsInfo runs before the content provider is set, so the grid's first count is
    /// ready.
    /// </summary>
    protected override void OnStart() {
        UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickClose";
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("Composite").gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickComposite";
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickCheckItemInfo";
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetCheckBox("skill").gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickChangeRobType";
        btnMessage.data = EItemType.EIT_Skill;
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetCheckBox("formbook").gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickChangeRobType";
        btnMessage.data = EItemType.EIT_FormBook;
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetCheckBox("word").gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickChangeRobType";
        btnMessage.data = EItemType.EIT_Word;
        robedFlagLastTime = ConfigInstance.Instance().SCGetConstantValueById(6000);
        GetFlagsInfo();
        scroll.gridDyn.SetContentProvider(new RobFlagsContentProvider(this));
        Refresh();
    }

    /// <summary>
    /// Clearing the static reference makes Instance return null once the panel is gone.
    /// </summary>
    protected override void OnDestroyCallBack() {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Countdown for a set whose fragments are all missing: remaining is lastTime +
    /// robedFlagLastTime - now; with lastTime 1000, duration 600 and now 1300 it shows 300 through
    /// IntToTime; at 1601 it sets explodeRobedFlag, clears the text and stops until RefreshInfo
    /// runs again.
    /// </summary>
    protected override void OnUpdate() {
        if (timingRobedFlag && (!explodeRobedFlag)) {
            uint time = LocalServerTimeManager.Instance.GetNowTime();
            uint lastTime = HeroData.Instance.GetRobFlagLastTimeStamp((uint)(int)nowRobType, nowSelectedFlag);
            if (time > lastTime + robedFlagLastTime) {
                explodeRobedFlag = true;
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("time"), string.Empty);
            }
            else {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("time"), string.Empty, new object[] { Utility.IntToTime((int)(lastTime + robedFlagLastTime - time)) });
            }
        }
    }

    /// <summary>
    /// Shows the timed role variable as its localized name, a colon and current/max, e.g.
    /// "name:3/10".
    /// </summary>
    public override void Refresh() {
        base.Refresh();
        PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar timedVar = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("jinli"), LanguageManager.Instance.GetTextById(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir.ToString()) + ":" + timedVar.m_Current + "/" + timedVar.m_Max);
    }

    public int GetContentCount() {
        return m_Flags.Count;
    }

    /// <summary>
    /// Takes a pooled item, sends its clicks to OnClickOneItem, and puts the "main" child back at
    /// zero while removing any TweenPosition from AddSelectedAnim, so a reused item does not keep
    /// the raised look.
    /// </summary>
    public GameObject FetctGO(int idx) {
        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_032Rob_Res);
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(go);
        msg.target = this.gameObject;
        msg.functionName = "OnClickOneItem";
        Transform main = go.transform.FindChild("main");
        go.transform.FindChild("main").localPosition = Vector3.zero;
        if (main.GetComponent<TweenPosition>() != null) {
            GameObject.DestroyImmediate(main.GetComponent<TweenPosition>());
        }
        return go;
    }

    /// <summary>
    /// Fills grid item idx from m_Flags[idx]; the flag stored as message data is later read by
    /// RefreshNotFullSign, RefreshInfo and OnClickComposite.
    /// </summary>
    public void InitGO(int idx) {
        GameObject go = scroll.gridDyn.GetGOByIndex(idx);
        if (go == null) {
            return;
        }
        if (idx >= m_Flags.Count) {
            return;
        }
        uint flag = m_Flags[idx];
        RobInfoBase rTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(nowRobType, flag);
        if (rTemp == null) {
            return;
        }
        uint templateId = rTemp.templateId;
        ItemBase items = ConfigInstance.Instance().GetItem(templateId);
        if (items == null) {
            return;
        }
        UIButtonMessage btnMessage = go.GetComponent<UIButtonMessage>();
        btnMessage.data = flag;
        SpriteLink link = go.GetComponent<SpriteLink>();
        IconDynAtlasManager.Instance.SetSprite(link.GetPackedSprite("icon"), items.m_AtlasPath, items.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(link.GetPackedSprite("bg"), items.Quality);
        UIHelper.SetQualityBGByQuality(link.GetPackedSprite("qualitybg"), items.Quality);
        // The name gets a quality color prefix taken from the Consts table.
        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(EItemQuality)(int)items.Quality] + items.m_ItemName);

        // Must come after the data assignment above, since RefreshNotFullSign reads the flag from
        // it.
        RefreshNotFullSign(go);
        // With no selection yet, the first item filled becomes selected; the following check then
        // also matches, so that item runs RefreshInfo twice.
        if (nowSelectedFlag == 0) {
            nowSelectedGO = go;
            nowSelectedFlag = flag;
            AddSelectedAnim(nowSelectedGO);
            RefreshInfo();
        }
        // Because grid objects are recycled, the selection follows the flag: whichever object now
        // shows the selected flag becomes nowSelectedGO.
        if (nowSelectedFlag == flag) {
            nowSelectedGO = go;
            AddSelectedAnim(nowSelectedGO);
            RefreshInfo();
        }
    }

    /// <summary>
    /// Labels an item "static.all" only if every fragment of its set has a nonzero count in the
    /// current bag, and "static.lack" otherwise.
    /// </summary>
    private void RefreshNotFullSign(GameObject go) {
        uint flag = (uint)go.GetComponent<UIButtonMessage>().data;
        RobInfoBase rTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(nowRobType, flag);
        if (rTemp == null) {
            return;
        }
        SpriteLink link = go.GetComponent<SpriteLink>();
        bool isFull = true;
        for (int i = 0; i < rTemp.fragments.Count; i++) {
            if (HeroData.Instance.GetBagByType(nowRobBagType).GetTemplateItemNum(rTemp.fragments[i])==0) {
                isFull = false;
            }
        }
        UILabel presentLabel = NGUITools.GetComponentInChildren<UILabel>(link.GetTransform("notfull").gameObject);
        if (isFull) {
            LanguageManager.Instance.SetSpriteTextWithStringId(presentLabel, "static.all");
        }
        else {
            LanguageManager.Instance.SetSpriteTextWithStringId(presentLabel, "static.lack");
        }
    }

    public void ReleaseObj(GameObject go) {
        PoolManager.Instance().ReleaseObj(go);
    }

    /// <summary>
    /// Needs an existing selection, since it refreshes nowSelectedGO's sign and the detail area.
    /// </summary>
    public void OnRobSuccess() {
        RefreshNotFullSign(nowSelectedGO);
        RefreshInfo();
    }

    /// <summary>
    /// Rebuilds the list; if the selected flag survives, only its item and details are redrawn,
    /// otherwise the selection is cleared and the grid is reset so InitGO picks the first item
    /// again.
    /// </summary>
    private void RefreshFlags() {
        GetFlagsInfo();
        if (m_Flags.Contains(nowSelectedFlag)) {
            RefreshNotFullSign(nowSelectedGO);
            RefreshInfo();
        }
        else {
            nowSelectedFlag = 0;
            scroll.gridDyn.ResetContentProvider();
            scroll.gridDyn.Reposition(true); //只是为了resetposition
            scroll.panel.ResetPosition(); 
        }
    }

    /// <summary>
    /// Syncs nowSelectedFlag from the selected item, lays out one slot per fragment, sets each
    /// slot's look and click target, then updates the compose button, the result item display and
    /// the countdown state.
    /// </summary>
    public void RefreshInfo() {
        if (nowSelectedGO == null) {
            return;
        }
        uint flag = (uint)nowSelectedGO.GetComponent<UIButtonMessage>().data;
        nowSelectedFlag = flag;
        RobInfoBase rtemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(nowRobType, flag);
        if (rtemplate == null) {
            return;
        }
        int[] slotIdx = null;
        // Fragment i goes into slot slotIdx[i]; e.g. 4 fragments use slots 5, 1, 4 and 2, and
        // every slot not listed is hidden.
        switch (rtemplate.fragments.Count) {
            case 3:
                slotIdx = new int[] { 0, 4, 2 };
                break;
            case 4:
                slotIdx = new int[] { 5, 1, 4, 2 };
                break;
            case 5:
                slotIdx = new int[] { 0, 5, 1, 4, 2 };
                break;
            case 6:
                slotIdx = new int[] { 0, 5, 1, 4, 2, 3 };
                break;
            default:
                Debug.LogError("Uncontant Slot Count:" + rtemplate.fragments.Count);
                break;
        }
        activeFragmentSlotsIdx = new List<int>(slotIdx);
        Transform[] trans = spriteLink.GetTransformArr("slots");
        for (int i = 0; i < trans.Length; i++) {
            if (activeFragmentSlotsIdx.Contains(i)) {
                trans[i].gameObject.SetActive(true);
            }
            else {
                trans[i].gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < activeFragmentSlotsIdx.Count&&i<rtemplate.fragments.Count; i++) {
            uint fragmentId = rtemplate.fragments[i];
            Transform tran = trans[activeFragmentSlotsIdx[i]];
            uint num = HeroData.Instance.GetBagByType(nowRobBagType).GetTemplateItemNum(fragmentId);
            Transform itemTransform = tran.FindChild("item");
            UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(tran.gameObject);
            btnMessage.target = gameObject;
            // The slot label uses the localized text of the 1-based index, e.g. i = 0 looks up id
            // "1".
            LanguageManager.Instance.SetSpriteTextWithStringId(tran.FindChild("LB").GetComponent<UILabel>(), "static.fragmentindex", new object[] { LanguageManager.Instance.GetTextById((i + 1).ToString()) });
            // A held fragment shows its icon, quality and count and clicks go to OnClickFragment;
            // a missing one shows a plain quality-1 background and clicks go to OnClickSlot with
            // the fragment id.
            if (num > 0) {
                itemTransform.gameObject.SetActive(true);
                ItemBase itemtmp = ConfigInstance.Instance().GetItem(fragmentId);
                if (itemtmp == null) {
                    continue;
                }
                IconDynAtlasManager.Instance.SetSprite(itemTransform.FindChild("Icon").GetComponent<UISprite>(), itemtmp.m_AtlasPath, itemtmp.m_SpriteName);
                UIHelper.SetQualitySpriteByQuality(tran.FindChild("bg").GetComponent<UISprite>(), itemtmp.Quality);
                itemTransform.FindChild("GameObject").FindChild("Num").GetComponent<UILabel>().text = num.ToString();
                btnMessage.functionName = "OnClickFragment";
            }
            else {
                itemTransform.gameObject.SetActive(false);
                UIHelper.SetQualitySpriteByQuality(tran.FindChild("bg").GetComponent<UISprite>(), 1);
                btnMessage.functionName = "OnClickSlot";
                btnMessage.data = fragmentId;
            }
        }
        uint templateId = rtemplate.templateId;
        UIButton compositeBtn = spriteLink.GetButton("Composite");
        UIButtonMessage compositeMessage = compositeBtn.GetComponent<UIButtonMessage>();
        compositeMessage.functionName = "OnClickComposite";
        compositeMessage.data = nowSelectedFlag;
        // Compose is enabled only if every fragment is held, and the countdown only if none is;
        // counts 2,0,1 give neither, so the time text is cleared.
        bool enable = true;
        bool canRobBanner = true;
        for (int i = 0; i < rtemplate.fragments.Count; i++) {
            if (HeroData.Instance.GetBagByType(nowRobBagType).GetTemplateItemNum(rtemplate.fragments[i]) == 0) {
                enable = false;
            }
            else {
                canRobBanner = false;
            }
        }
        compositeBtn.isEnabled = enable;
        // The item button carries the result template id that OnClickCheckItemInfo opens.
        spriteLink.GetButton("item").GetComponent<UIButtonMessage>().data = templateId;

        Transform main = spriteLink.GetTransform("main");
        main.FindChild("Ani").gameObject.SetActive(false);
        ItemBase itemInfo = ConfigInstance.Instance().GetItem(templateId);
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("composeBtn"), "static.rob.btntext");
        IconDynAtlasManager.Instance.SetSprite(main.FindChild("Icon").GetComponent<UISprite>(), itemInfo.m_AtlasPath, itemInfo.m_SpriteName);
        LanguageManager.Instance.SetSpriteText(main.FindChild("name").GetComponent<UILabel>(), Consts.ItemQualityColorStr[(EItemQuality)(int)itemInfo.Quality] + itemInfo.m_ItemName);
        UIHelper.SetQualitySpriteByQuality(main.FindChild("quality").GetComponent<UISprite>(), itemInfo.Quality);

        // Resets both countdown flags on every selection, so a new set starts with a live timer
        // whenever it qualifies.
        timingRobedFlag = canRobBanner;
        explodeRobedFlag = !canRobBanner;
        if (!timingRobedFlag) {
            spriteLink.GetSpriteText("time").text = string.Empty;
        }
    }

    /// <summary>
    /// For each active slot, clones its icon beside it and tweens the clone to the main icon; the
    /// target goes through world space (TransformPoint, then InverseTransformPoint in the clone's
    /// parent) because the two sit under different parents.
    /// </summary>
    public void OnComposeSuccess(PBLootReward reward) {
        Transform[] trans = spriteLink.GetTransformArr("slots");
        Transform main = spriteLink.GetTransform("main");
        Vector3 targetPos = main.FindChild("Icon").localPosition;
        targetPos = main.TransformPoint(targetPos);
        for (int i = 0; i < activeFragmentSlotsIdx.Count; i++) {
            int idx = activeFragmentSlotsIdx[i];
            if (idx >= trans.Length) {
                continue;
            }
            Transform itemIcon = trans[idx].FindChild("item/Icon");
            GameObject go = NGUITools.AddChild(itemIcon.parent.gameObject, itemIcon.gameObject);
            TweenPosition tween = go.AddComponent<TweenPosition>();
            // The delay grows with the slot index, e.g. slot 5 waits 0.5 s before its 0.4 s move.
            tween.delay = idx * 0.1f;
            tween.duration = 0.4f;
            tween.from = go.transform.localPosition;
            tween.to = go.transform.parent.InverseTransformPoint(targetPos);
            tween.callWhenFinished = "DestroyCloneFragment";
            tween.eventReceiver = gameObject;
            // Only the last clone in list order carries the reward, so only one compose animation
            // is started.
            if (i == activeFragmentSlotsIdx.Count - 1) {
                tween.data = reward;
            }
        }
    }

    /// <summary>
    /// Each clone is destroyed when its tween ends; the one carrying the reward first spawns the
    /// compose animation under "main" and passes the reward to CallShowItem through the "enter"
    /// tweener on its "bg".
    /// </summary>
    private void DestroyCloneFragment(UITweener tween) {
        if (tween.data != null) {
            GameObject go = UIHelper.AddChild(spriteLink.GetTransform("main").gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_032Rob_ComposeAni));
            Transform buttom = go.transform.FindChild("bg");
            UITweener aniTween = UITweener.GetEvent(buttom.gameObject, "enter");
            aniTween.eventReceiver = this.gameObject;
            aniTween.callWhenFinished = "CallShowItem";
            aniTween.data = tween.data;
        }
        Destroy(tween.gameObject);
    }

    /// <summary>
    /// Shows the new skill if the reward has one, otherwise the new form book, looked up in the bag
    /// by the first reward entry's id; the list is refreshed in every case.
    /// </summary>
    private void CallShowItem(UITweener tween) {
        PBLootReward reward = tween.data as PBLootReward;
        if (reward.skill.Count>0) {
            WrapSkill skill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(new WrapPBUniqueId(reward.skill[0].id));
            GameSceneController.Instance.InitSkillItemSecondaryUI(skill, ENModalType.NewItem, false);
        }else if (reward.form_book.Count>0) {
            WrapFormBook formBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(new WrapPBUniqueId(reward.form_book[0].id));
            GameSceneController.Instance.InitFormBookSecondaryUI(formBook, ENModalType.NewItem);
        }
        this.OnComposeAniEnd();
    }

    private void OnComposeAniEnd() {
        RefreshFlags();
    }

    /// <summary>
    /// Destroys the panel through the scene controller and undoes the hide state set in Awake.
    /// </summary>
    private void OnClickClose() {
        GameSceneController.Instance.DestroyGO(0, 8);
        GSNetManager.Instance.SendCGSetHideStateReq(false);
    }

    /// <summary>
    /// The flag comes from the compose button's data set in RefreshInfo; the type is sent along as
    /// a number.
    /// </summary>
    private void OnClickComposite(GameObject go) {
        uint flag =(uint) go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendCGFragmentComposeReq(flag,(uint)nowRobType);
    }

    /// <summary>
    /// Switches the fragment type from a toggle's data and reloads the list; clicking the type
    /// already shown does nothing, and a missing bag template stops it before the reload.
    /// </summary>
    private void OnClickChangeRobType(GameObject go) {
        EItemType type = (EItemType)(int)go.GetComponent<UIButtonMessage>().data;
        if (type == nowRobType) {
            return;
        }
        nowRobType = type;
        BagTypeTemplate template = ConfigInstance.Instance().GetBagType((uint)(int)nowRobType);
        if (template == null) {
            return;
        }
        nowRobBagType = (EBagType)(int)template.bagType; //自动对应
        startRobFlag = 0; //防止再次回到初始进入碎片界面类型
        nowSelectedFlag = 0; //防止界面复用时选中的物品还保留上次的数据
        RefreshFlags();
    }

    /// <summary>
    /// Clicking the already selected item does nothing; otherwise it is raised and the details are
    /// redrawn.
    /// </summary>
    private void OnClickOneItem(GameObject go) {
        if (nowSelectedGO == go) {
            return;
        }
        nowSelectedGO = go;
        AddSelectedAnim(nowSelectedGO);
        RefreshInfo();
    }

    /// <summary>
    /// The item currently raised, so the next selection can lower it.
    /// </summary>
    private GameObject lastSelectedGO; //添加动画选中的物品
    /// <summary>
    /// Snaps the previous item's "main" back to y 0, then bounces the new one from where it is up
    /// to y 17 over 0.2 s, reusing an existing TweenPosition if there is one.
    /// </summary>
    private void AddSelectedAnim(GameObject go) {
        if (lastSelectedGO != null) {
            Vector3 lastGOOriginTran = lastSelectedGO.transform.FindChild("main").localPosition;
            lastSelectedGO.transform.FindChild("main").localPosition = new Vector3(lastGOOriginTran.x, 0, lastGOOriginTran.z);
        }
        Vector3 originTran = go.transform.FindChild("main").localPosition;
        TweenPosition tween = go.transform.FindChild("main").GetComponent<TweenPosition>();
        if (tween == null) {
            tween = go.transform.FindChild("main").gameObject.AddComponent<TweenPosition>();
        }
        tween.from = originTran;
        tween.duration = 0.2f;
        tween.method = UITweener.Method.BounceIn;
        tween.to = new Vector3(originTran.x, 17, originTran.z);
        tween.ResetToBeginning();
        tween.enabled = true;
        lastSelectedGO = go;
    }

    /// <summary>
    /// Ignored once the countdown has run out; otherwise opens the rob panel for the missing
    /// fragment stored by RefreshInfo.
    /// </summary>
    private void OnClickSlot(GameObject go) {
        if (timingRobedFlag && explodeRobedFlag) {
            return;
        }
        uint fragmentId = (uint)go.GetComponent<UIButtonMessage>().data;
        GameObject tip = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_032Rob_People)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 8, tip);
        tip.GetComponent<RobPeopleController>().SetFragment(fragmentId);
    }

    private void OnClickCheckItemInfo(GameObject go) {
        uint id = (uint)go.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowItem(id);
    }

    /// <summary>
    /// Builds the warning from the localized name of the value set as data in AddFakeBtnToToggle.
    /// </summary>
    private void OnClickShowNoFlagWarn(GameObject go) {
        EBagType bagType = (EBagType)(int)go.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.noSpecfragment", new object[] { LanguageManager.Instance.GetTextById(bagType.ToString()) }), string.Empty);
    }

    /// <summary>
    /// Returns the grid's first item, or null when there is no dynamic grid.
    /// </summary>
    public GameObject GetFirstGO() {
        if (scroll.gridDyn == null) {
            return null;
        }
        return scroll.gridDyn.GetGOByIndex(0);
    }
}
