/*
 * Drives the formation-book upgrade panel, where the player picks other formation books to be
 * swallowed as experience for the current one. SetInitParam records the book id and its starting
 * level, then RefreshData loads the book, its item template and a sorted list of candidate books;
 * it must run before OnStart, because OnStart and RefreshSpec read form and itemTemplate and only
 * RefreshData sets them. The candidate list is shown through index-based content-provider methods,
 * and each row's toggle writes isSelected back into selectedItemsList. RefreshSpec previews the
 * level, experience bar and property changes the current selection would give. The upgrade request
 * is built from the selected entries, and the server's acknowledgement triggers an effect and a
 * full refresh.
 */
using data;
using protocol;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 阵法升级controller
/// </summary>
public class FormUpgradeController : IPanelBase
{
    /// <summary>
    /// One row of the swallow list: a candidate formation book plus whether the player has ticked
    /// it for swallowing.
    /// </summary>
    public class SelectedFormItem
    {
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool isSelected;

        /// <summary>
        /// 阵法数据
        /// </summary>
        public PBFormBook form;
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null while no panel exists.
    /// </summary>
    static FormUpgradeController instance;

    /// <summary>
    /// spriteLink
    /// </summary>
    SpriteLink spriteLink;

    /// <summary>
    /// 该阵法的Id
    /// </summary>
    WrapPBUniqueId m_Id;

    /// <summary>
    /// 当前待升级阵法
    /// </summary>
    PBFormBook form;

    /// <summary>
    /// 道具模板
    /// </summary>
    ItemBase itemTemplate;

    /// <summary>
    /// 升级前的阵法等级
    /// </summary>
    uint lastFormBookLevel;

    /// <summary>
    /// 阵法列表
    /// </summary>
    ScrollList formList;

    /// <summary>
    /// 被吞噬阵法
    /// </summary>
    List<SelectedFormItem> selectedItemsList = new List<SelectedFormItem>();

    public static FormUpgradeController Instance
    {
        get
        {
            return instance;
        }
    }

    protected void Awake()
    {
        // Awake also caches the SpriteLink from this object, which every later UI lookup goes
        // through.
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    /// <summary>
    /// init
    /// </summary>
    public void SetInitParam(WrapPBUniqueId formId)
    {
        m_Id = formId;
        // A null id leaves form and itemTemplate unset, so the panel has nothing to draw.
        if (m_Id == null) { return; }

        // 获取阵法信息
        WrapFormBook wfb = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(m_Id);
        if (wfb == null) { return; }

        // Kept so RefreshWhenUpgradeAck can tell whether an acknowledged upgrade actually raised
        // the level.
        lastFormBookLevel = wfb.formBook.level;

        RefreshData();
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    void RefreshData()
    {
        // The book is fetched again from the bag instead of being cached, so a call after an
        // upgrade sees the server-updated level and experience.
        WrapFormBook wfb = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(m_Id);
        if (wfb == null) { return; }

        form = wfb.formBook;
        if (form == null) { return; }

        itemTemplate = ConfigInstance.Instance().GetItem(form.template_id);
        // Any early return here leaves selectedItemsList as it was, because the list is only
        // cleared further down.
        if (itemTemplate == null) { return; }

        // 格斗数据
        FormBookTemplate tmpForm = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBook) as FormBookConfig).GetFormBookById(itemTemplate.SublistID);
        if (tmpForm == null) { return; }

        // The list is rebuilt from scratch, so every selection is dropped each time the data is
        // reloaded.
        selectedItemsList.Clear();

        // 生成被吞噬的阵法;
        List<object> formItemsList = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_FormBooks);
        // Candidates are every formation book in the bag except the one on the current formation
        // and the book being upgraded.
        for (int i = 0; i < formItemsList.Count; i++)
        {
            if (((WrapPBUniqueId)formItemsList[i]).Equals(HeroData.Instance.GetFormation().formBookId)) { continue; }   // 上阵的不显示

            wfb = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook((WrapPBUniqueId)formItemsList[i]);
            if (new WrapPBUniqueId(wfb.formBook.id).Equals(m_Id)) { continue; }       // 自身不能显示;
            SelectedFormItem item = new SelectedFormItem();
            item.form = wfb.formBook;           
            selectedItemsList.Add(item);
        }
        // 开始排序
        selectedItemsList.Sort(SortFormsList);
    }

    /// <summary>
    /// 排序
    /// </summary>
    int SortFormsList(SelectedFormItem a, SelectedFormItem b)
    {
        // Orders candidates by quality, then level, then template id, all ascending. A candidate
        // whose item template is missing sorts before the other one. Example: equal quality,
        // levels 3 and 5 gives (int)(3 - 5) = -2, so the level-3 book comes first.
        ItemBase iA = ConfigInstance.Instance().GetItem(a.form.template_id);
        if (iA == null) { return -1; }
        ItemBase iB = ConfigInstance.Instance().GetItem(b.form.template_id);
        if (iB == null) { return 1; }

        if (iA.Quality != iB.Quality)
        {
            return (int)(iA.Quality - iB.Quality);
        }
        if (a.form.level != b.form.level)
        {
            return (int)(a.form.level - b.form.level);
        }
        // The uint difference is cast to int, so a smaller id still gives a negative result, for
        // example (int)(4u - 7u) = -3.
        return (int)(a.form.template_id - b.form.template_id);
    }

    /// <summary>
    /// 计算当前所吞噬阵法可获得的经验
    /// </summary>
    uint CalculateNowAddExp()
    {
        // Adds the swallow experience of every ticked candidate, using each one's template and its
        // own level. Returns 0 when nothing is ticked.
        uint retVal = 0;

        for (int i = 0; i < selectedItemsList.Count; i++)
        {
            if (!selectedItemsList[i].isSelected) { continue; }

            retVal += LuaCalcValue.GetItemSwallowExp(selectedItemsList[i].form.template_id, selectedItemsList[i].form.level);
        }

        return retVal;
    }

    protected override void OnStart()
    {
        UILabel sprtxt = spriteLink.GetSpriteText("formName");
        // The name is prefixed with the color string for the item's quality, the same way the list
        // rows are drawn.
        sprtxt.text = Consts.ItemQualityColorStr[(EItemQuality)itemTemplate.Quality] + itemTemplate.m_ItemName;

        UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        uibm.target = gameObject;
        uibm.functionName = "OnClickClose";

        uibm = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
        uibm.target = gameObject;
        uibm.functionName = "OnClickBack";

        uibm = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
        uibm.target = gameObject;
        uibm.functionName = "OnClickUpgrade";

        uibm = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("cancelBtn").gameObject);
        uibm.target = gameObject;
        uibm.functionName = "OnClickGiveUp";

        // The provider is given this controller. FetchObj, GetContentCount, InitObj and
        // RealeaseObj below supply the list rows by index.
        FormUpgradeSelectedFormContentProvider cp = new FormUpgradeSelectedFormContentProvider(this);
        formList = spriteLink.GetScroll("formList");
        formList.gridDyn.SetContentProvider(cp);
        formList.panel.ResetPosition();

        // Refresh fills the currency labels, and RefreshSpec fills the book details and the
        // experience preview.
        Refresh();
        RefreshSpec();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
    }

    public override void Refresh()
    {
        base.Refresh();

        // GOLD COIN
        UIHelper.SetCoinText(spriteLink.GetSpriteText("mycoin"));

        UILabel mygoldLbl = spriteLink.GetSpriteText("mygold");
        mygoldLbl.text = HeroData.Instance.GetRoleGold().ToString();
    }

    /// <summary>
    /// 刷新被吞噬阵法列表
    /// </summary>
    public void RefreshTobeSwallowedForms()
    {
        // Can be called before OnStart has looked up the scroll list. In that case there is
        // nothing to rebuild.
        if (formList == null) { return; }

        formList.gridDyn.ResetContentProvider();
        formList.gridDyn.Reposition(true);
        formList.panel.ResetPosition();
    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();

        // 初始化上方的道具信息
        UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("icon"), itemTemplate.Quality);
        UILabel sprtxt = spriteLink.GetSpriteText("lv");
        LanguageManager.Instance.SetSpriteTextWithStringId(sprtxt, "lv", form.level);

        // 初始化上阵标识
        Transform curTrans = spriteLink.GetTransform("currentSign");
        // The "currently fielded" marker shows only when this book is the one set on the
        // formation.
        curTrans.gameObject.SetActive(m_Id.Equals(HeroData.Instance.GetFormation().formBookId));

        // 格斗数据
        FormBookTemplate tmpForm = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBook) as FormBookConfig).GetFormBookById(itemTemplate.SublistID);
        if (tmpForm == null) { return; }

        // 计算经验相关数值
        uint destLavel = LuaCalcValue.GetItemMaxLevel(form.template_id);              // 目标等级
        uint addExp = CalculateNowAddExp();                                           // 刷新升级经验
        uint curLevel = form.level;                                                   // 当前等级
        uint levelUpNeedExp = LuaCalcValue.GetItemLevelUpNeedExp(form.template_id,
                                    form.level);                                      // 升级所需经验

        WrapFormBook oldWfb = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(m_Id);
        uint curLvExp = addExp + oldWfb.formBook.exp;          // 当前等级可用经验
        while (curLevel < destLavel && curLvExp >= levelUpNeedExp)
        {
            curLvExp -= levelUpNeedExp;
            curLevel++;

            // On reaching the max level the loop stops without fetching another cost, so the bar
            // and text then measure the leftover against the last level's cost.
            if (curLevel >= destLavel) { break; }
            levelUpNeedExp = LuaCalcValue.GetItemLevelUpNeedExp(form.template_id, curLevel);
        }

        // 初始化经验进度条
        UISlider nowEXPSlider = spriteLink.GetSlider("nowExp");
        if (levelUpNeedExp == 0)
        {
            // 为0说明已经满级
            nowEXPSlider.value = 1.0f;
        }
        else if (curLvExp > levelUpNeedExp)
        {
            nowEXPSlider.value = 1.0f;
        }
        else
        {
            nowEXPSlider.value = (float)curLvExp / (float)levelUpNeedExp;
        }

        sprtxt = spriteLink.GetSpriteText("nowPercent");
        // Shown as "leftover/cost" for the predicted level, for example "20/70".
        sprtxt.text = string.Format("{0}/{1}", curLvExp, levelUpNeedExp);
        sprtxt = spriteLink.GetSpriteText("destLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(sprtxt, "lvAppend", curLevel);

        // 初始化属性
        Transform[] propLine = spriteLink.GetTransformArr("props");
        // Each key of pos2ValueId is a formation position and indexes the props row array; its
        // value picks the property data for that position. Each row has two property slots.
        foreach (var pos2Idx in tmpForm.pos2ValueId.Keys)
        {
            Transform outTrs = propLine[pos2Idx];
            Transform tran1 = outTrs.FindChild("prop1");
            Transform tran2 = outTrs.FindChild("prop2");
            FormBookDataTemplate formBookData = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBookData) as FormBookDataConfig).GetFormBookDataById(tmpForm.pos2ValueId[pos2Idx]);
            UILabel prpLb1 = tran1.FindChild("Label01").GetComponent<UILabel>();
            UILabel afterUpPrp1 = tran1.FindChild("Label02").GetComponent<UILabel>();
            UISprite jtSprite1 = tran1.FindChild("JT01").GetComponent<UISprite>();
            UILabel prpLb2 = tran2.FindChild("Label03").GetComponent<UILabel>();
            UILabel afterUpPrp2 = tran2.FindChild("Label04").GetComponent<UILabel>();
            UISprite jtSprite2 = tran2.FindChild("JT02").GetComponent<UISprite>();

            if (formBookData == null
                || (formBookData.prop1.propType == (uint)data.EWarriorIntProps.None
                && formBookData.prop2.propType == (uint)data.EWarriorIntProps.None))
            {
                // 如果为位置放通或者 两个都为空
                tran2.gameObject.SetActive(false);
                // With one slot hidden, the remaining slot is moved to y = -20 inside the row.
                tran1.localPosition = new Vector3(0f, -20f, 0f);

                LanguageManager.Instance.SetSpriteTextWithStringId(prpLb1, "static.none", null);
                afterUpPrp1.text = string.Empty;
                jtSprite1.gameObject.SetActive(false);
            }
            else
            {
                // 属性1
                LanguageManager.Instance.SetSpriteText(prpLb1, GetPropStrByFormBookData(formBookData.prop1, form.level));

                // 属性2
                if (formBookData.prop2.propType != (uint)EWarriorIntProps.None)
                {
                    LanguageManager.Instance.SetSpriteText(prpLb2, GetPropStrByFormBookData(formBookData.prop2, form.level));
                }
                else
                {
                    tran2.gameObject.SetActive(false);
                    tran1.localPosition = new Vector3(0f, -20f, 0f);
                }

                if (curLevel != form.level)
                {
                    // 升级属性1
                    jtSprite1.gameObject.SetActive(true);
                    if (formBookData.prop1.growthValue > 0)
                    {
                        // A positive growth value gets a green, upright arrow. Zero or negative
                        // growth gets a red arrow rotated 180 degrees.
                        jtSprite1.color = Color.green;
                        jtSprite1.transform.localEulerAngles = Vector3.zero;
                    }
                    else
                    {
                        jtSprite1.color = Color.red;
                        jtSprite1.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
                    }
                    LanguageManager.Instance.SetSpriteText(afterUpPrp1, GetAfterPropStr(formBookData.prop1, form.level, curLevel));

                    // 升级属性2
                    if (formBookData.prop2.propType != (uint)EWarriorIntProps.None)
                    {
                        jtSprite2.gameObject.SetActive(true);

                        if (formBookData.prop2.growthValue > 0)
                        {
                            jtSprite2.color = Color.green;
                            jtSprite2.transform.localEulerAngles = Vector3.zero;
                        }
                        else
                        {
                            jtSprite2.color = Color.red;
                            jtSprite2.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
                        }

                        LanguageManager.Instance.SetSpriteText(afterUpPrp2, GetAfterPropStr(formBookData.prop2, form.level, curLevel));
                    }
                }
                else
                {
                    // 等级不变则将后方清除
                    afterUpPrp1.text = string.Empty;
                    afterUpPrp2.text = string.Empty;
                    jtSprite1.gameObject.SetActive(false);
                    jtSprite2.gameObject.SetActive(false);
                }
            }
        }

        // 刷新提示
        if (selectedItemsList.Count > 0)
        {
            // The hint is shown only when there are no candidate books to swallow.
            spriteLink.GetTransform("tipTrans").gameObject.SetActive(false);
        }
        else
        {
            spriteLink.GetTransform("tipTrans").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 获取某个属性的文本
    /// </summary>
    string GetPropStrByFormBookData(SingleFormBookData fbData, uint formLevel)
    {
        // The label is the localized property name, looked up with the key "warriorIntProp."
        // followed by the enum name.
        string retVal = LanguageManager.Instance.GetTextById("warriorIntProp." + (EWarriorIntProps)fbData.propType);

        int addNum = LuaCalcValue.CalcFormBookSingleLinePower(fbData.primiValue, fbData.growthValue, formLevel);
        // A value of zero is given a minus sign, as is a negative one.
        if (addNum > 0)
        {
            retVal += "+";
        }
        else
        {
            retVal += "-";
        }
        addNum = Mathf.Abs(addNum);
        // Ratio properties are stored in hundredths of a percent, so -150 is displayed as "-1.5%",
        // while plain values show as integers.
        if (fbData.addRatio)
        {
            retVal += string.Empty + (float)addNum / 100.0f + "%";
        }
        else
        {
            retVal += addNum.ToString();
        }

        return retVal;
    }

    /// <summary>
    /// 获取结算后属性文本
    /// </summary>
    string GetAfterPropStr(SingleFormBookData fbData, uint formLevel, uint destLavel)
    {
        // Builds the bracketed gain between the current and the predicted level, for example
        // "(+25)" or "(+2.5%)" for a ratio difference of 250. A zero difference shows a minus
        // sign.
        string retVal = "(";

        string addColor = string.Empty;
        int afterAddNum = LuaCalcValue.CalcFormBookSingleLinePower(fbData.primiValue, fbData.growthValue, formLevel);
        retVal = addColor + retVal;
        int curAddNum = LuaCalcValue.CalcFormBookSingleLinePower(fbData.primiValue, fbData.growthValue, destLavel);
        int addNum = curAddNum - afterAddNum;
        if (addNum > 0)
        {
            retVal += "+";
            addColor = "[00ff00]";
        }
        else
        {
            retVal += "-";
            addColor = "[ff0000]";
        }
        addNum = Mathf.Abs(addNum);

        if (fbData.addRatio)
        {
            retVal += string.Empty + (float)addNum / 100.0f + "%" + ")";
        }
        else
        {
            retVal += addNum + ")";
        }

        return retVal;
    }

    void OnFormSelectionChange(object obj)
    {
        // The toggle's data field holds the row index that InitObj stored, and that index picks
        // the matching entry in selectedItemsList.
        bool flag = (bool)obj;
        UIToggle curTog = UIToggle.current;
        int index = (int)curTog.data;

        if (selectedItemsList.Count <= index)
        {
            Debug.LogError("Wrong index: " + index);
            return;
        }
        SelectedFormItem sfi = selectedItemsList[index];
        sfi.isSelected = flag;

        // Each tick or untick re-runs the whole preview so the bar and the property arrows follow
        // the selection.
        RefreshSpec();
    }

    #region IContentProvider start

    public GameObject FetchObj(int idx)
    {
        // Indexes past the end of the list return null, so no pooled row is taken.
        if (idx >= selectedItemsList.Count) { return null; }

        // Rows come from a shared pool and go back to it in RealeaseObj.
        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_009ZhenFaZhenJueShengJi_Res);
        return go;
    }

    public int GetContentCount()
    {
        return selectedItemsList.Count;
    }

    public void InitObj(int idx)
    {
        if (idx >= selectedItemsList.Count) { return; }

        SelectedFormItem sfi = selectedItemsList[idx];
        GameObject go = formList.gridDyn.GetGOByIndex(idx);
        SpriteLink sl = go.GetComponent<SpriteLink>();
        ItemBase item = ConfigInstance.Instance().GetItem(sfi.form.template_id);

        UILabel uiLb = sl.GetSpriteText("formName");
        uiLb.text = Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName;

        uiLb = sl.GetSpriteText("formLv");
        LanguageManager.Instance.SetSpriteTextWithStringId(uiLb, "lv", sfi.form.level);

        uiLb = sl.GetSpriteText("formExp");
        // Each row shows the experience that book alone would give, using the same calculation as
        // CalculateNowAddExp.
        uint addExp = LuaCalcValue.GetItemSwallowExp(sfi.form.template_id, sfi.form.level);
        LanguageManager.Instance.SetSpriteTextWithStringId(uiLb, "exp", addExp);

        UISprite uiSpr = sl.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite(uiSpr, item.m_AtlasPath, item.m_SpriteName);

        uiSpr = sl.GetPackedSprite("quality");
        UIHelper.SetQualitySpriteByQuality(uiSpr, item.Quality);

        UIToggle uiTgl = sl.GetCheckBox("select");
        // The index is stored on the toggle so OnFormSelectionChange can map the change back to
        // the row.
        uiTgl.data = idx;
        if (sfi.isSelected)
        {
            // The toggle's value is set from isSelected so a reused pooled row shows this entry's
            // state and not a previous row's.
            uiTgl.value = true;
        }
        else
        {
            uiTgl.value = false;
        }

        // EventDelegate.Set replaces the toggle's handlers, so a pooled row does not pile up
        // callbacks across reuses.
        EventDelegate.Set(uiTgl.onChange, OnFormSelectionChange);
    }

    public void RealeaseObj(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }

    #endregion IContentProvider end

    void OnClickClose()
    {
        // Close and back both remove the panel from the same camera and anchor layer.
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
               (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    void OnClickBack()
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
               (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    void OnClickUpgrade()
    {
        // 验证
        bool flag = false;
        // An upgrade is only sent when at least one candidate is ticked. Otherwise a localized
        // error is shown.
        for (int i = 0; i < selectedItemsList.Count; i++)
        {
            if (selectedItemsList[i].isSelected)
            {
                flag = true;
                break;
            }
        }

        if (flag)
        {
            SendCGUpgradeFormReq();
        }
        else
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("formUpgrade.noSelectedForm"), string.Empty);
        }
    }

    void OnClickGiveUp()
    {
        // Clears every tick. When something was ticked, the visible rows are re-initialized so
        // their toggles show the cleared state.
        bool upFormSelect = false;
        for (int i = 0; i < selectedItemsList.Count; i++)
        {
            if (selectedItemsList[i].isSelected)
            {
                selectedItemsList[i].isSelected = false;
                upFormSelect = true;
            }
        }

        // 强制刷新Show的item
        if (!upFormSelect)
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("formUpgrade.noSelectedForm"), string.Empty);
        }
        else
        {
            formList.gridDyn.ReInitAllShowedItems(0);
        }
    }

    void SendCGUpgradeFormReq()
    {
        CGUpgradeFormBookReq msg = new CGUpgradeFormBookReq();
        // The request carries the id of the book being upgraded plus the id of every ticked book
        // to swallow.
        msg.id = form.id;
        for (int i = 0; i < selectedItemsList.Count; i++)
        {
            if (!selectedItemsList[i].isSelected) { continue; }
            msg.swallow_formbook.Add(selectedItemsList[i].form.id);
        }

        // Guards against an empty swallow list; the request is then logged and not sent.
        if (msg.swallow_formbook.Count == 0)
        {
            Debug.LogError("Wrong swallow form count!");
            return;
        }

        GSNetManager.Instance.SendData("protocol.CGUpgradeFormBookReq", msg, false);
    }

    /// <summary>
    /// 收到升级成功
    /// </summary>
    public void OnRecvGCUpgradeFormBookAck()
    {
        // The refresh is put off until the upgrade effect hides. If the effect cannot be created,
        // the panel refreshes at once.
        GameObject go = UIHelper.AddChild(
            spriteLink.GetTransform("afterEffect").gameObject,
            ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani005_WuGongShengJi)
        );
        if (go == null)
        {
            RefreshWhenUpgradeAck();
            return;
        }
        HideDestroyGameObject sd = go.GetComponent<HideDestroyGameObject>();
        sd.SetHideDelegate(RefreshWhenUpgradeAck);
    }

    void RefreshWhenUpgradeAck()
    {
        // After the server applies the upgrade, the book is read again from the bag.
        WrapFormBook wfb = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(m_Id);
        if (wfb == null)
        {
            return;
        }

        // The success banner appears only when the level rose above the one recorded in
        // SetInitParam.
        if (wfb.formBook.level > lastFormBookLevel)
        {
            GameObject go = UIHelper.AddChild(
               spriteLink.GetTransform("afterEffect").gameObject,
               ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani001_ChengGong)
            );
            SpriteLink sl = go.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("text"), "static.uplvsuccess", null);
        }

        // The data is reloaded first, which also drops the swallowed books and clears selections.
        // Then the list is rebuilt and the preview redrawn.
        RefreshData();
        RefreshTobeSwallowedForms();
        RefreshSpec();
    }
}
