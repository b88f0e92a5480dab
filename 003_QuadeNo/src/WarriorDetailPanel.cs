/*
 * Shows the player's warrior cards in a paged scroll list, with a detail header for the warrior on
 * the current page and five tabs that each load a sub-panel prefab. OnStart hands a
 * WarriorDetailProvider built around this panel to the dynamic grid, registers the tabs, then
 * calls ResetAllItems, which reloads and sorts the warrior id list, scrolls to the selected
 * warrior and fills the header. A page change updates warriorTemplateId, redraws the header and
 * refreshes whichever tab is open. FetchObj and ReleaseObj build list cells from the object pool
 * and return them. The static Instance is set in Awake and cleared on destroy.
 */
using data;
using System;
using System.Collections.Generic;
using UnityEngine;


public class WarriorDetailPanel : ITogglePanelBase
{
    public enum DetailType{
        prop,
        relation,
        upgradeStar,
        develop,
        acupoint,
    }

    /// <summary>
    /// Id of the selected warrior, looked up with HeroData.GetWarriorById; 0 makes ResetAllItems
    /// select the first warrior in sorted order.
    /// </summary>
    private uint warriorTemplateId;

    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null whenever no panel is
    /// alive.
    /// </summary>
    private static WarriorDetailPanel instance;

    private SpriteLink spriteLink;

    private UIGridDyn gridDyn;

    private UIScrollView scrollView;

    public EEquipType nowEquipType;
    public bool wearSkill;

    public uint WarriorTemplateId
    {
        get { return warriorTemplateId; }
        set { warriorTemplateId = value; }
    }

    private WarriorDetailProvider provider;

    public static WarriorDetailPanel Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Holds warrior ids as boxed uint values; every (uint) cast in this class relies on that, and
    /// ResetAllItems replaces the whole list rather than refilling it.
    /// </summary>
    private List<object> nowShowItems = new List<object>();

    /// <summary>
    /// Looked up again on every read, so it follows warriorTemplateId at once and is null when no
    /// warrior matches the id.
    /// </summary>
    public WrapWarrior NowWarrior {
        get {
            WrapWarrior w = HeroData.Instance.GetWarriorById(warriorTemplateId);
            return w;
        }
    }

    /// <summary>
    /// The button messages call their methods by name, so the strings OnClickClose and
    /// OnClickBackToCity must match the method names below exactly.
    /// </summary>
    void Awake()
    {
        instance = this;
        spriteLink = this.gameObject.GetComponent<SpriteLink>();

        UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickClose";

        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickBackToCity";

        gridDyn = spriteLink.GetScroll("warrior").gridDyn;
        scrollView = spriteLink.GetScroll("warrior").panel;
        scrollView.pageMoveSpeed = 50;
    }

    /// <summary>
    /// The provider must be attached before ResetAllItems runs, because that call rebuilds the grid
    /// through ClearAndInitFromIndex.
    /// </summary>
    protected override void OnStart()
    {
        provider = new WarriorDetailProvider(this);
        gridDyn.SetContentProvider(provider);
        gridDyn.initType = UIGridDyn.InitType.FromMiddle;
        scrollView.onPageChanged = OnPageChangedDeletegate;

        // Each entry pairs a tab checkbox with the prefab it loads; RefreshSubPanel walks entries
        // in this order and refreshes the first one whose prefab is active.
        UIToggleControlGO tmpGo = new UIToggleControlGO();
        tmpGo.toggle = spriteLink.GetCheckBox("prop");
        tmpGo.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_XinXi;
        allToggleControlls.Add(tmpGo);

        tmpGo = new UIToggleControlGO();
        tmpGo.toggle = spriteLink.GetCheckBox("relation");
        tmpGo.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_YuanFen;
        allToggleControlls.Add(tmpGo);

        tmpGo = new UIToggleControlGO();
        tmpGo.toggle = spriteLink.GetCheckBox("peiyang");
        tmpGo.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_PeiYang;
        allToggleControlls.Add(tmpGo);

        tmpGo = new UIToggleControlGO();
        tmpGo.toggle = spriteLink.GetCheckBox("jingmai");
        tmpGo.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_JinMai;
        allToggleControlls.Add(tmpGo);

        tmpGo = new UIToggleControlGO();
        tmpGo.toggle = spriteLink.GetCheckBox("shengxing");
        tmpGo.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_shengxing;
        allToggleControlls.Add(tmpGo);

        // Runs only after all five tabs are registered in allToggleControlls.
        OnUIToggleSet();
        ResetAllItems();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;

    }

    /// <summary>
    /// Rebuilds the list from the warrior card bag, then finds the selected warrior's position so
    /// the grid opens on it.
    /// </summary>
    public void ResetAllItems()
    {
        nowShowItems.Clear();

        Bag itemBag = HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards);
        if (itemBag != null)
        {
            nowShowItems = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_WarriorCards);
            nowShowItems.Sort(Sorter.SortWarriorList);
        }

        // No selection yet, so the first warrior after sorting becomes the selection.
        if (warriorTemplateId == 0)
        {
            warriorTemplateId = (uint)nowShowItems[0];
        }

        // If the id is not in the list, index stays 0; with ids [7, 3, 9] and id 9, index becomes
        // 2.
        int index = 0;
        for (int i = 0; i < nowShowItems.Count; i++)
        {
            uint warriorId = (uint)nowShowItems[i];
            if (warriorId == warriorTemplateId)
            {
                index = i;
                break;
            }
        }

        // Stops before the scroll and grid are rebuilt, so an unknown id leaves the list and
        // header as they were.
        if (NowWarrior == null)
        {
            UnityEngine.Debug.LogError("Warrior not found, id: " + warriorTemplateId);
            return;
        }

        // The scroll position is reset before the grid is rebuilt from index, which with
        // InitType.FromMiddle places that warrior in view.
        scrollView.ResetPosition();
        gridDyn.ClearAndInitFromIndex(index);

        SetNowSelectWarriorInfo();
    }

    /// <summary>
    /// Fills the header from three sources: the warrior's runtime props, its item config and its
    /// warrior config, found through the item's SublistID. If either config is missing, it returns
    /// early and keeps what was shown before.
    /// </summary>
    private void SetNowSelectWarriorInfo()
    {
        WrapWarrior wrapWarrior = NowWarrior;
        if (wrapWarrior != null)
        {
            ItemBase itemBase = ConfigInstance.Instance().GetItem(wrapWarrior.warrior.templateId);
            if (itemBase == null) { return; }

            WarriorBase wb = ConfigInstance.Instance().GetWarriorById(itemBase.SublistID);
            if (wb == null) { return; }

            UILabel label = spriteLink.GetSpriteText("name");
            // The hero's name is read from the warrior's own string prop; other warriors use the
            // item name. Both get the quality color prefix.
            if (wrapWarrior.warrior.isHero)
            {
                LanguageManager.Instance.SetSpriteText(label, Consts.ItemQualityColorStr[(EItemQuality)itemBase.Quality] + wrapWarrior.warrior.GetStringProp(EWarriorStringProps.EWSP_Name));
            }
            else
            {
                LanguageManager.Instance.SetSpriteText(label, Consts.ItemQualityColorStr[(EItemQuality)itemBase.Quality] + itemBase.m_ItemName);
            }

            UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("jiayi"), itemBase.Quality);

            spriteLink.GetSpriteText("lv").text = "" + wrapWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL);

            label = spriteLink.GetSpriteText("trait");
            // A growthTrait of 0 means no trait and blanks the label; any other value is turned
            // into its enum name and used as a string id.
            if (wb.growthTrait == (uint)0)
            {
                label.text = "";
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(label, "" + (EWarriorTraits)wb.growthTrait);
            }

            label = spriteLink.GetSpriteText("exp");
            UISlider slider = spriteLink.GetSlider("exp").GetComponent<UISlider>();
            uint nowLevel = wrapWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL);
            uint maxLevel = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig).GetMaxLevel();
            // At or above the maximum level, the bar shows full with the max-level text. Below it,
            // the bar shows current exp over the exp needed, e.g. 30/120 fills to 0.25. A level-up
            // cost of 0 counts as full so the division cannot fail.
            if (nowLevel >= maxLevel)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(label, "static.maxLevel");
                slider.value = 1;
            }
            else
            {                
                uint levelExpToNextLevel = wrapWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_EXP);
                uint levelUpExp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig).GetLevelUpExpByLevel(wrapWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL), (EItemQuality)itemBase.Quality);
                LanguageManager.Instance.SetSpriteText(label, string.Format("{0}/{1}", levelExpToNextLevel, levelUpExp));
                float val = (levelUpExp == 0) ? 1 : (float)levelExpToNextLevel / (float)levelUpExp;
                slider.value = val;
            }

            // Each background slot stands for two star levels, so maxStar values 1 and 2 both show
            // one slot.
            Transform[] allStars = spriteLink.GetTransformArr("starBG");
            uint maxStar = wb.maxStar;
            for (int i = 0; i < allStars.Length; i++)
            {
                // A background slot i is shown when i*2 < maxStar; with maxStar 5, slots 0, 1
                // and 2 are shown and slot 3 is hidden.
                if (i * 2 < maxStar)
                {
                    allStars[i].gameObject.SetActive(true);
                }
                else
                {
                    allStars[i].gameObject.SetActive(false);
                }
            }

            Transform[] stars = spriteLink.GetTransformArr("star");
            uint nowStar = wrapWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_Star);
            uint starNumber = 0;
            // starNumber rounds nowStar / 2 upward: nowStar 4 gives two full stars, and nowStar 5
            // gives three icons, the last one a half star.
            if (nowStar % 2 == 0)
            {
                starNumber = nowStar / 2;
            }
            else
            {
                starNumber = nowStar / 2 + 1;
            }
            for (int i = 0; i < stars.Length; i++)
            {
                if (i + 1 > starNumber)
                {
                    stars[i].gameObject.SetActive(false);
                }
                else
                {
                    stars[i].gameObject.SetActive(true);
                    UISprite sp = stars[i].gameObject.GetComponent<UISprite>();
                    if (nowStar % 2 == 0)
                    {
                        sp.spriteName = Consts.Star;
                    }
                    else
                    {
                        if (i == starNumber - 1)
                        {
                            sp.spriteName = Consts.HalfStar;
                        }
                        else
                        {
                            sp.spriteName = Consts.Star;
                        }
                    }
                }
            }

            // The state marker appears only when the warrior has a valid position.
            if (wrapWarrior.pos == (int)Consts.INVALID_WARRIORPOSITION)
            {
                spriteLink.GetTransform("state").gameObject.SetActive(false);
            }
            else
            {
                spriteLink.GetTransform("state").gameObject.SetActive(true);
            }

            spriteLink.GetTransform("combineIcon").gameObject.SetActive(false);

            // The up-star arrow appears only when upgrading is unlocked, meaning the current
            // dungeon id is strictly greater than the configured one and the warrior's level has
            // reached m_Lev, and the player can pay the next cost.
            Transform upStar = spriteLink.GetTransform("upstar");
            bool canUpStar = false;
            BtnLevCtrBase btnLevelctr = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_BtnLevCtr) as BtnLevCtrConfig).GetBtnLevCtrById(EFunctionLevelOpenType.WarriorDetailUpStar);
            if (btnLevelctr.dungeonId < HeroData.Instance.CurrentDungeonId && btnLevelctr.m_Lev <= NowWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL))
            {
                // The hero warrior pays through a consumption id looked up by its star count; an
                // id of 0 means no further upgrade is configured.
                if (NowWarrior.warrior.templateId == HeroData.Instance.GetHeroWarrior().warrior.templateId)
                {
                    uint leaderUpgradeStarConsum = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorUpgradeStar) as WarriorUpgradeStarConfig).GetLeaderWarriorUpgradeStarConsumtionIdByLevel(wrapWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_Star));
                    if (leaderUpgradeStarConsum != 0)
                    {
                        if ((ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Consumption) as ConsumptionConfig).CanConsum(leaderUpgradeStarConsum))
                        {
                            canUpStar = true;
                        }
                    }
                }
                else
                {
                    // Other warriors pay in coin, a count of the fixed item 30020 and their own
                    // soul fragments, found through the first fragment of the SOUL rob info for
                    // this item. All three must be covered.
                    WarriorUpgradeStarTemplate warriorUpgradeStarTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorUpgradeStar) as WarriorUpgradeStarConfig).GetWarriorUpgradeStarConsumByLevelAndQualily(itemBase.Quality, NowWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_Star));
                    if (warriorUpgradeStarTemplate != null)
                    {
                        RobInfoBase robInfoBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(EItemType.SOUL, itemBase.ItemID);
                        if (robInfoBase != null)
                        {
                            if (warriorUpgradeStarTemplate.coinConsum <= HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin) &&
                                warriorUpgradeStarTemplate.itemConsum <= HeroData.Instance.GetItem(30020u) &&
                                warriorUpgradeStarTemplate.soulConsum <= HeroData.Instance.GetItem(robInfoBase.fragments[0]))
                            {
                                canUpStar = true;
                            }                            
                        }
                    }
                }
            }

            if (canUpStar == true)
            {
                upStar.gameObject.SetActive(true);
                // The click handler is added once and reused on later refreshes, so repeated calls
                // do not stack handlers.
                UIButtonMessage msg = upStar.GetComponent<UIButtonMessage>();
                if (msg == null)
                {
                    msg = upStar.gameObject.AddComponent<UIButtonMessage>();
                    msg.target = this.gameObject;
                    msg.functionName = "OnClickGoToUpStar";
                }
            }
            else
            {
                upStar.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Opens the upgrade tab by checking its checkbox, and does nothing if that tab is already
    /// open.
    /// </summary>
    void OnClickGoToUpStar()
    {
        if (spriteLink.GetCheckBox("shengxing").value) { return; }
        spriteLink.GetCheckBox("shengxing").value = true;
    }

    /// <summary>
    /// Plays the star-gain effect: the star icon for the new count, e.g. star 5 gives index (5+1)/2
    /// = 3, i.e. stars[2], is converted from its parent's space into the effect object's local
    /// space and used as the tween target.
    /// </summary>
    public void ShowUpStarAnim()
    {
        Transform[] stars = spriteLink.GetTransformArr("star");
        WrapWarrior target = NowWarrior;
        uint star = target.warrior.GetIntProp(EWarriorIntProps.EWIP_Star);
        uint starIndex = (star + 1) / 2;
        Transform targetStar = stars[starIndex - 1];
        Vector3 targetVector = targetStar.parent.TransformPoint(targetStar.localPosition);
        GameObject starObj = UIHelper.AddChild(this.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_005DiZi_ShengXin_Ani));

        targetVector = starObj.transform.InverseTransformPoint(targetVector);

        Transform srcStar = starObj.transform.FindChild("star");
        TweenPosition tweenPos = srcStar.GetComponent<TweenPosition>();
        tweenPos.to = targetVector;
        tweenPos.ResetToBeginning();
        tweenPos.enabled = true;

        // When the effect object hides itself, RefreshPanel runs, so the header and tabs show the
        // new star count only after the animation.
        HideDestroyGameObject destoryComp = starObj.GetComponent<HideDestroyGameObject>();
        destoryComp.SetHideDelegate(RefreshPanel);        
    }

    /// <summary>
    /// Reloads the list and header first, then plays the stat-gain effect on the upgrade sub-panel
    /// if one exists, then refreshes the open tab.
    /// </summary>
    private void RefreshPanel()
    {
        ResetAllItems();

        if (WarriorSubShengXing.Instance != null) { WarriorSubShengXing.Instance.ShowPropUpAnim(); }
        RefreshSubPanel();
    }

    /// <summary>
    /// The page number is used directly as an index into nowShowItems; an out-of-range page is
    /// logged and leaves the selection and header unchanged.
    /// </summary>
    private void OnPageChangedDeletegate(int page)
    {
        if (nowShowItems.Count > page)
        {
            warriorTemplateId = (uint)nowShowItems[page];
        }
        else
        {
            UnityEngine.Debug.LogError("Wrong warriorList index: " + page);
            return;
        }

        SetNowSelectWarriorInfo();
        RefreshSubPanel();
    }

    /// <summary>
    /// Returns null for an index past the list or when the item, warrior or fight-animation config
    /// is missing. These checks run before a pooled object is taken, so a null result never leaves
    /// an object out of the pool.
    /// </summary>
    public GameObject FetchObj(int index)
    {
        if (nowShowItems.Count <= index) { return null; }

        WrapWarrior wrapWarrior = HeroData.Instance.GetWarriorById((uint)nowShowItems[index]);
        
        ItemBase itemInfo = ConfigInstance.Instance().GetItem(wrapWarrior.warrior.templateId);
        if (itemInfo == null)
        {
            return null;
        }
        WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(itemInfo.SublistID);
        if (warrior == null)
        {
            return null;
        }
        FightAnimaBase fightAnima = ConfigInstance.Instance().GetFightAnimaById(warrior.fightAnimId);
        if (fightAnima == null)
        {
            return null;
        }
     
        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_005DiZi_Res);
        SpriteLink sl = go.GetComponent<SpriteLink>();
        UISprite sp = sl.GetPackedSprite("image");
		// The cell's portrait comes from the fight-animation config's atlas path and sprite name.
		WarriorDynAtlasManager.Instance.SetSprite(sp, fightAnima.m_ImageAtlasPath, fightAnima.m_ImageSpriteName);

        return go;
    }

    public void InitObj(int index)
    {

    }

    /// <summary>
    /// Hands a cell from FetchObj back to the pool for reuse.
    /// </summary>
    public void ReleaseObj(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }

    /// <summary>
    /// Item count for the grid, read from the current list, so it changes after each ResetAllItems.
    /// </summary>
    public int GetCount()
    {

        return nowShowItems.Count;
    }

    public override void Refresh()
    {
        base.Refresh();

    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();    
    }

    /// <summary>
    /// A tab's go stays null until its prefab has been loaded. Only the first loaded and active tab
    /// gets RefreshSpec, because the loop stops there.
    /// </summary>
    public void RefreshSubPanel()
    {
        for (int i = 0; i < allToggleControlls.Count; i++)
        {
            if (allToggleControlls[i].go != null && allToggleControlls[i].go.activeSelf)
            {
                IPanelBase RefreshData = allToggleControlls[i].go.GetComponent<IPanelBase>();
                RefreshData.RefreshSpec();
                break;
            }
        }
    }

    /// <summary>
    /// Destroys the object on the main UI anchor layer of the CMAP camera layer.
    /// </summary>
    void OnClickClose(GameObject obj)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    /// <summary>
    /// Same layers as OnClickClose but calls DestroyAllGO, clearing every object there rather than
    /// one.
    /// </summary>
    void OnClickBackToCity()
    {
        GameSceneController.Instance.DestroyAllGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
}
