/*
 * Builds a panel where the player picks other skills from the skill bag to be swallowed into one
 * chosen skill, and previews the level and effect that would result. SetInitParam stores the
 * target id and calls RefreshData, which loads the skill, its item template and its skill config,
 * then rebuilds the sorted candidate list. OnStart reads those fields, so SetInitParam must
 * succeed before the panel starts. OnStart wires the buttons, attaches a content provider for the
 * scroll grid and fills the labels. Toggling a row flips its isSelected flag and reruns
 * RefreshSpec. The upgrade button sends a request, and the acknowledgement plays an animation
 * before everything is rebuilt.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class SkillUpgradeController : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null once the panel is gone.
    /// </summary>
    private static SkillUpgradeController instance;
    public static SkillUpgradeController Instance 
    {
        get { return instance; }
    }

    private SpriteLink spriteLink;
    /// <summary>
    /// Id of the skill being upgraded; every refresh looks the skill up again by this id.
    /// </summary>
    private WrapPBUniqueId m_Id = null;
    private PBSkill skill = null;
    private ItemBase itemTemplate = null;
    private SkillBase sb = null;

    private ScrollList skillList = null;

    /// <summary>
    /// Candidate skills shown in the grid. A row index in the grid is an index into this list.
    /// </summary>
    private List<SelectedSkillItem> selectedItemsList = new List<SelectedSkillItem>();
    
    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    public void SetInitParam(WrapPBUniqueId skillId)
    {
        m_Id = skillId;
        // A null id leaves the earlier state in place and skips loading.
        if (m_Id == null)
        {
            return;
        }
        RefreshData();
    }


    public void RefreshData()
    {
        // Each lookup returns early on null. The candidate list is cleared only after all four
        // lookups succeed, so a failed refresh keeps the previous list.
        WrapSkill aData = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(m_Id);
        if (aData == null)
        {
            return;
        }
        skill = aData.skill;
        if (skill == null)
        {
            return;
        }
        itemTemplate = ConfigInstance.Instance().GetItem(skill.template_id);
        if (itemTemplate == null)
        {
            return;
        }
        sb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(itemTemplate.SublistID);
        if (sb == null)
        {
            return;
        }

        selectedItemsList.Clear();
        List<object> itemsList = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_Skills);
        for (int i = 0; i < itemsList.Count; i++)
        {
            aData = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill((WrapPBUniqueId)itemsList[i]);
            // A nonzero cardId is used elsewhere as a warrior id, so skills attached to a warrior
            // are not offered.
            if (aData.cardId != 0)
            {
                continue;
            }
            WrapPBUniqueId pbIdWrap = new WrapPBUniqueId(aData.skill.id);
            // The target skill itself is excluded, so it cannot be swallowed into itself.
            if (pbIdWrap.Equals(m_Id))
            {
                continue;
            }
            // New items start unselected, so every rebuild also clears all selections.
            SelectedSkillItem ssi = new SelectedSkillItem();
            ssi.skill = aData.skill;
            selectedItemsList.Add(ssi);
        }
        selectedItemsList.Sort(SortSkillsList);
    }

    /// <summary>
    /// Sorts ascending by quality, then level, then exp. For example, two skills of equal quality
    /// at levels 2 and 5 give 2 - 5 = -3, so the level 2 skill comes first. A missing template
    /// makes the pair compare equal.
    /// </summary>
    private int SortSkillsList(SelectedSkillItem a, SelectedSkillItem b)
    {
        ItemBase tempA = ConfigInstance.Instance().GetItem(a.skill.template_id);
        if (tempA == null)
        {
            return 0;
        }
        ItemBase tempB = ConfigInstance.Instance().GetItem(b.skill.template_id);
        if (tempB == null)
        {
            return 0;
        }
        if (tempA.Quality != tempB.Quality)
        {
            return (int)tempA.Quality - (int)tempB.Quality;
        }
        if (a.skill.level != b.skill.level)
        {
            return (int)a.skill.level - (int)b.skill.level;
        }
        return (int)a.skill.exp - (int)b.skill.exp;
    }

    /// <summary>
    /// Sums the swallow exp of every selected candidate at its own level; with nothing selected it
    /// returns 0.
    /// </summary>
    private uint CalculateNowAddExp()
    {
        uint addExp = 0;
        for (int i = 0; i < selectedItemsList.Count; i++)
        {
            if (selectedItemsList[i].isSelected)
            {
                addExp += LuaCalcValue.GetItemSwallowExp(selectedItemsList[i].skill.template_id, selectedItemsList[i].skill.level);
            }
        }
        return addExp;
    }


    protected override void OnStart()
    {
        UILabel skillname = spriteLink.GetSpriteText("skillName");
        // itemTemplate is dereferenced here, so a RefreshData that returned early leaves this
        // null.
        LanguageManager.Instance.SetSpriteText(skillname, itemTemplate.m_ItemName);

        UIButtonMessage btnMsg = null;
        // Each button sends its message by name to a method on this object, so these strings must
        // match the private handlers below.
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickClose";

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickBack";

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickUpgrade";

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("cancelBtn").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickGiveUp";

        // The provider is built from this panel, and the grid asks it for rows; ResetPosition
        // scrolls the list back to its start.
        SkillUpgradeSelectedSkillContentProvider provider = new SkillUpgradeSelectedSkillContentProvider(this);
        skillList = spriteLink.GetScroll("skillList");
        skillList.gridDyn.SetContentProvider(provider);
        skillList.panel.ResetPosition();


        Refresh();
        RefreshSpec();

    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
    }

    public override void Refresh()
    {
        base.Refresh();
        // Updates the currency labels: coins through the helper and gold from the hero's role
        // gold.
        UIHelper.SetCoinText(spriteLink.GetSpriteText("mycoin"));
        UILabel gold = spriteLink.GetSpriteText("mygold");
        gold.text = HeroData.Instance.GetRoleGold().ToString();
    }

    /// <summary>
    /// After the candidate list is rebuilt, the provider is reset and the grid repositioned so the
    /// grid sees the new count.
    /// </summary>
    public void RefreshTobeSwallowedSkills()
    {
        if (skillList == null)
        {
            return;
        }
        skillList.gridDyn.ResetContentProvider();
        skillList.gridDyn.Reposition(true);
        skillList.panel.ResetPosition();
    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();
        // The tip is shown only when there are no candidate skills at all.
        if (selectedItemsList.Count > 0)
        {
            spriteLink.GetTransform("tipTrans").gameObject.SetActive(false);
        }
        else
        {
            spriteLink.GetTransform("tipTrans").gameObject.SetActive(true);
        }

        UILabel label = spriteLink.GetSpriteText("lv");
        label.text = "" + skill.level;
        label = spriteLink.GetSpriteText("skillName");
        LanguageManager.Instance.SetSpriteText(label, itemTemplate.m_ItemName);


        // set nowprop
        // print prop.
        string propStr = string.Empty;
        WrapSkill tmpSkill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(m_Id);
        // skillType 0 shows the active effect text followed by the damage value. That value comes
        // from the skill alone when it is unattached, or from the owning warrior when it is
        // attached.
        if (sb.skillType == 0)
        {
            propStr += (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetActiveEffectDesc(sb);
            uint hurt = 0;
            if (tmpSkill.cardId == 0)
            {
                hurt = LuaCalcValue.CalcSkillPower(tmpSkill);
            }
            else
            {
                WrapWarrior wrapWar = HeroData.Instance.GetWarriorById(tmpSkill.cardId);
                if (wrapWar != null)
                {
                    hurt = wrapWar.warrior.GetHurt(tmpSkill.skill, 0);
                }
            }
            propStr += "" + hurt;
        }
        else if (sb.skillType == 1)
        {
            // skillType 1 shows the name of the warrior property mapped from cittaType.
            // cittaValType 0 prints the raw value, and any other value prints cittaEffect /
            // PERCENT_BASE * 100 with two decimals and a percent sign.
            propStr += LanguageManager.Instance.GetTextById("" + (EWarriorIntProps)(int)(sb.cittaType));
            float cittaEffect = LuaCalcValue.CalcSkillPower(skill.template_id, skill.level);
            if (sb.cittaValType == 0)
            {
                propStr += cittaEffect;
            }
            else
            {
                string percentsign = (cittaEffect / Consts.PERCENT_BASE * 100).ToString("f2");
                propStr += string.Format("{0}%", percentsign);
            }
        }
        label = spriteLink.GetSpriteText("nowProp");
        LanguageManager.Instance.SetSpriteText(label, propStr);


        // set exp
        uint maxLv = LuaCalcValue.GetItemMaxLevel(skill.template_id);

        // At the maximum level, only the max-level text is set and the exp bar and next-effect
        // preview are left unchanged.
        if (skill.level >= maxLv)
        {
            // need not set next prop

            label = spriteLink.GetSpriteText("nextProp");
            LanguageManager.Instance.SetSpriteTextWithStringId(label, "skillupgrade.reachMax");

            return;
        }

        // calc nowAddExp
        uint nowAddExp = CalculateNowAddExp();
        // Rolls the selected exp forward through the levels. For example, level 3 with 20 exp and
        // 100 selected gives 120. If level 3 needs 50, that leaves 70 at level 4. If level 4 needs
        // 80, the loop stops there and shows 70/80.
        uint destLvl = skill.level;
        uint needToLvlUpExp = LuaCalcValue.GetItemLevelUpNeedExp(skill.template_id, skill.level);
        uint currentExp = nowAddExp + tmpSkill.skill.exp;
        while (currentExp >= needToLvlUpExp)
        {
            currentExp -= needToLvlUpExp;
            destLvl++;
            // Stops on reaching maxLv without fetching another requirement, so needToLvlUpExp
            // keeps the last level's value and currentExp may exceed it.
            if (destLvl >= maxLv)
            {
                break;
            }
            needToLvlUpExp = LuaCalcValue.GetItemLevelUpNeedExp(skill.template_id, destLvl);
        }

        label = spriteLink.GetSpriteText("cost");


        // set exp bar.
        UISlider nowExp = spriteLink.GetSlider("nowExp");
        // A zero requirement would divide by zero, and leftover exp above the requirement after
        // hitting max would exceed 1, so both cases fill the bar.
        if (needToLvlUpExp == 0)
        {
            nowExp.value = 1;
        }
        else if (currentExp > needToLvlUpExp)
        {
            nowExp.value = 1;
            
        }
        else
        {
            nowExp.value = (float)currentExp / (float)needToLvlUpExp;
        }

        label = spriteLink.GetSpriteText("nowPercent");
        label.text = string.Format("{0}/{1}", currentExp, needToLvlUpExp);

        label = spriteLink.GetSpriteText("destLevel");
        LanguageManager.Instance.SetSpriteTextWithStringId(label, "lvAppend", destLvl);

        // set next prop.
        Transform trans = spriteLink.GetTransform("afterEffect");
        // If the selection gains no level, the preview shows the next level instead, so the next
        // effect is always at least one level above the current one.
        if (destLvl <= skill.level)
        {
            destLvl++;
        }
        propStr = string.Empty;
        if (sb.skillType == 0)
        {
            propStr += (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetActiveEffectDesc(sb);
            uint hurt = 0;
            if (tmpSkill.cardId == 0)
            {
                // Unlike the current-effect branch, the unattached case computes from the template
                // id and destLvl instead of the wrapped skill.
                hurt = LuaCalcValue.CalcSkillPower(itemTemplate.ItemID, destLvl);
            }
            else
            {
                WrapWarrior wrapWar = HeroData.Instance.GetWarriorById(tmpSkill.cardId);
                if (wrapWar != null)
                {
                    hurt = wrapWar.warrior.GetHurt(tmpSkill.skill, destLvl);
                }
            }
            propStr += "" + hurt;
        }
        else if (sb.skillType == 1)
        {
            propStr += LanguageManager.Instance.GetTextById("" + (EWarriorIntProps)(int)(sb.cittaType));
            float cittaEffect = LuaCalcValue.CalcSkillPower(skill.template_id, destLvl);
            if (sb.cittaValType == 0)
            {
                propStr += cittaEffect;
            }
            else
            {
                string percentsign = (cittaEffect / Consts.PERCENT_BASE * 100).ToString("f2");
                propStr += string.Format("{0}%", percentsign);
            }
        }
        label = spriteLink.GetSpriteText("nextProp");
        LanguageManager.Instance.SetSpriteText(label, propStr);
    }
    #region wulin skill func

    /// <summary>
    /// The toggle's data holds the row index written in InitObj. That index selects which
    /// candidate's flag to change before the preview is recomputed.
    /// </summary>
    private void OnSkillSelectionChange(object obj)
    {
        bool selected = (bool)obj;
        UIToggle t = UIToggle.current;
        int idx = (int)t.data;
        // Guards against a stale index from a row left over after the list shrank.
        if (selectedItemsList.Count <= idx)
        {
            Debug.LogError("Wrong index: " + idx);
            return;
        }
        SelectedSkillItem ssi = selectedItemsList[idx];
        ssi.isSelected = selected;
        RefreshSpec();
        
    }

    #endregion



    #region ui provider implement
    /// <summary>
    /// Returns null past the end of the list; otherwise it takes a pooled row prefab that
    /// RealeaseObj later returns to the pool.
    /// </summary>
    public GameObject FetchObj(int idx)
    {
        if (idx >= selectedItemsList.Count)
        {
            return null;
        }
        GameObject txtPrefab = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_019WuGongShengJi_Res);
        return txtPrefab;
    }

    public int GetContentCount()
    {
        return selectedItemsList.Count;
    }

    /// <summary>
    /// Fills a pooled row from the candidate at idx: coloured name, level, swallow exp, icon,
    /// quality frame and checkbox state.
    /// </summary>
    public void InitObj(int idx)
    {

        if (idx >= selectedItemsList.Count)
        {
            return;
        }
        SelectedSkillItem sItem = selectedItemsList[idx];
        GameObject groupObj = skillList.gridDyn.GetGOByIndex(idx);

        SpriteLink groupSpriteLink = groupObj.GetComponent<SpriteLink>();
        ItemBase skillItem = ConfigInstance.Instance().GetItem(sItem.skill.template_id);

        UILabel txt = groupSpriteLink.GetSpriteText("skillName");
        txt.text = Consts.ItemQualityColorStr[(EItemQuality)skillItem.Quality] + skillItem.m_ItemName;
        txt = groupSpriteLink.GetSpriteText("skillLv");
        LanguageManager.Instance.SetSpriteTextWithStringId(txt, "lv", sItem.skill.level);
        txt = groupSpriteLink.GetSpriteText("skillExp");
        uint exp = LuaCalcValue.GetItemSwallowExp(sItem.skill.template_id, sItem.skill.level);
        LanguageManager.Instance.SetSpriteTextWithStringId(txt, "exp", exp);
        UISprite icon = groupSpriteLink.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite(icon, skillItem.m_AtlasPath, skillItem.m_SpriteName);
        icon = groupSpriteLink.GetPackedSprite("quality");
        UIHelper.SetQualitySpriteByQuality(icon, skillItem.Quality);

        UIToggle select = groupSpriteLink.GetCheckBox("select");
        // Stores the index on the toggle so OnSkillSelectionChange can map a click back to the
        // candidate.
        select.data = idx;
        if (sItem.isSelected)
        {
            select.value = true;
        }
        else
        {
            select.value = false;
        }

        UIButtonMessage btnMsg = null;
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(groupSpriteLink.GetTransform("item").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickCheckItem";
        // Carries the skill's id so OnClickCheckItem can look up the skill that was clicked.
        btnMsg.data = sItem.skill.id;


        // EventDelegate.Set replaces the toggle's existing handlers instead of adding one, so a
        // reused pooled row keeps a single handler.
        EventDelegate.Set(select.onChange, OnSkillSelectionChange);
    }

    public void RealeaseObj(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }
    #endregion


    #region ui event
    private void OnClickClose()
    {
        // Close destroys a single GameObject on the main UI anchor layer, while Back calls
        // DestroyAllGO on the same layers.
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    private void OnClickBack()
    {
        GameSceneController.Instance.DestroyAllGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    private void OnClickCheckItem(GameObject go)
    {
        // The id stored in InitObj is wrapped and looked up again in the skill bag to open the
        // skill's detail view.
        PBUniqueId pbid = (PBUniqueId)go.GetComponent<UIButtonMessage>().data;
        WrapPBUniqueId wp = new WrapPBUniqueId(pbid);
        WrapSkill sk = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(wp);
        GameSceneController.Instance.InitSkillItemSecondaryUI(sk, ENModalType.Check, false);
    }
    private void OnClickUpgrade()
    {
        // The request is sent only when at least one candidate is selected; otherwise a notice
        // dialog is shown.
        bool hasSelectedSkills = false;
        for (int i = 0; i < selectedItemsList.Count; i++)
        {
            if (selectedItemsList[i].isSelected)
            {
                hasSelectedSkills = true;
                break;
            }
        }
        if (hasSelectedSkills)
        {
            SendCGUpgradeSkillReq();
        }
        else
        {
            GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, false,
           LanguageManager.Instance.GetTextById("skillupgrade.noSelectedSkill"),
            LanguageManager.Instance.GetTextById(string.Empty),
            LanguageManager.Instance.GetTextById("static.sure"),
            OnClickNoSelectedSkillModal, string.Empty);
        }
    }

    /// <summary>
    /// The dialog's only response closes it, whichever button index is passed.
    /// </summary>
    public void OnClickNoSelectedSkillModal(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
    {
        GameSceneController.Instance.CloseModalDialog(anchorLayer);
    }

    /// <summary>
    /// Clears every selection and re-initialises the rows on screen so their checkboxes show the
    /// cleared state.
    /// </summary>
    private void OnClickGiveUp()
    {
        for (int i = 0; i < selectedItemsList.Count; i++)
        {
            selectedItemsList[i].isSelected = false;
        }
        skillList.gridDyn.ReInitAllShowedItems(0);
    }

    #endregion


    #region net event

    private void SendCGUpgradeSkillReq()
    {
        // The request names the target skill and lists the id of each selected candidate to
        // swallow.
        protocol.CGUpgradeSkillReq param = new protocol.CGUpgradeSkillReq();
        param.id = skill.id;
        for (int i = 0; i < selectedItemsList.Count; i++)
        {
            if (selectedItemsList[i].isSelected)
            {
                param.swallow_skills.Add(selectedItemsList[i].skill.id);
            }
        }

        // This repeats the caller's check, so an empty swallow list is logged and never sent.
        if (param.swallow_skills.Count == 0)
        {
            Debug.LogError("Wrong swallow skill count!");
            return;
        }
        GSNetManager.Instance.SendData("protocol.CGUpgradeSkillReq", param);
    }

    public void OnRecvGCUpgradeSkillAck()
    {
        // The upgrade animation is added under the "xinxi" transform. If the prefab fails to
        // instantiate, the refresh runs at once; otherwise it waits for the animation's hide
        // callback.
        GameObject go = UIHelper.AddChild(spriteLink.GetTransform("xinxi").gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani005_WuGongShengJi));
        if (go == null)
        {
            RefreshWhenUpgradeAck();
            return;
        }
        go.transform.localPosition = new Vector3(-165, 15, 0);
        
        HideDestroyGameObject hdgo = go.GetComponent<HideDestroyGameObject>();
        hdgo.SetHideDelegate(RefreshWhenUpgradeAck);
    }

    /// <summary>
    /// The order matters: RefreshData rebuilds the candidate list first, the grid then re-reads it,
    /// and the preview is computed from the fresh list, whose selections are all cleared.
    /// </summary>
    void RefreshWhenUpgradeAck()
    {
        RefreshData();
        RefreshTobeSwallowedSkills();
        RefreshSpec();
    }

    #endregion

    /// <summary>
    /// One candidate row: the skill it stands for, and whether it is selected to be swallowed.
    /// </summary>
    public class SelectedSkillItem
    {
        public bool isSelected = false;
        public PBSkill skill = null;
    }

}
