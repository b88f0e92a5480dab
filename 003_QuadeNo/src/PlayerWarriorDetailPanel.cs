/*
 * Shows the detail screen for one of a player's warriors, with a pager over all of that player's
 * warrior cards and three toggle tabs that load sub-panels. Setting NowPlayerInfo must come before
 * OnStart: it builds and sorts the id list, picks the starting warrior and creates the grid's
 * content provider. OnStart hooks the grid to that provider, opens it at the current warrior, and
 * listens for page changes. Each page change stores the new id, redraws the header, and asks the
 * visible sub-panel to redraw. The sub-panels read the warrior back through the static Instance
 * and NowWarrior.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PlayerWarriorDetailPanel : ITogglePanelBase
{
	/// <summary>
	/// Despite its name, this holds the id that NowWarrior passes to GetWarriorById and that is
	/// matched against the entries of nowShowItems.
	/// </summary>
	uint warriorTemplateId;
	/// <summary>
	/// Set in Awake and cleared in OnDestroyCallBack, so sub-panels see null once the panel is
	/// gone.
	/// </summary>
	static PlayerWarriorDetailPanel instance;
	SpriteLink spriteLink;
    UIGridDyn gridDyn;
    UIScrollView scrollView;
	
	PlayerAllInfo info;
    PlayerWarriorDetailProvider provider;
	
	//target warrior in this list, sorted toward rank desc, hero first
	List<object> nowShowItems = new List<object>();

    public PlayerWarriorDetailPanel()
    {
    }

    public uint WarriorTemplateId
    {
        get { return warriorTemplateId; }
        set { warriorTemplateId = value; }
    }

    public static PlayerWarriorDetailPanel Instance
	{
		get { return instance; }
	}
	
	public PlayerAllInfo NowPlayerInfo
	{
		get { return info;}
		// The setter rebuilds the list in full, so assigning new info replaces any earlier list
		// and provider.
		set 
		{
			info = value;
			nowShowItems.Clear();
			if (info.allInfo.GetBagByType(data.EBagType.BagType_WarriorCards) != null)
			{
				nowShowItems = info.allInfo.GetItemsListByBagType((uint)data.EBagType.BagType_WarriorCards);
                nowShowItems.Sort(SortWarriorList);
            }
            // With no id chosen beforehand, the first sorted entry becomes the shown warrior, so a
            // hero is picked when one is present. This index needs at least one entry in the list.
            if (warriorTemplateId == 0)
            {
                warriorTemplateId = (uint)(nowShowItems[0]);
            }
            
            provider = new PlayerWarriorDetailProvider(this);
		}
	}

    /// <summary>
    /// Comparer for nowShowItems, checked in this order. Heroes come first. Lower disposition
    /// values come next. After that, higher quality and then higher level come first. For two
    /// non-heroes with the same disposition and qualities 4 and 3, it returns 3 - 4 = -1, so the
    /// quality 4 warrior sorts ahead.
    /// </summary>
    private int SortWarriorList(object a, object b)
    {
        uint ia = (uint)a;
        uint ib = (uint)b;
        WrapWarrior wa = info.allInfo.GetWarriorById(ia);
        WrapWarrior wb = info.allInfo.GetWarriorById(ib);
        if (wa.warrior.isHero != wb.warrior.isHero)
        {
            if (wa.warrior.isHero)
            {
                return -1;
            }
            return 1;
        }
        if (wa.disposition != wb.disposition)
        {
            return (int)wa.disposition - (int)wb.disposition;
        }

        ItemBase wbaseA = ConfigInstance.Instance().GetItem(wa.warrior.templateId);
        ItemBase wbaseB = ConfigInstance.Instance().GetItem(wb.warrior.templateId);
        if (wbaseA.Quality != wbaseB.Quality)
        {
            return (int)(wbaseB.Quality - wbaseA.Quality);
        }

        if (wa.warrior.GetIntProp(data.EWarriorIntProps.EWIP_LEVEL) != wb.warrior.GetIntProp(data.EWarriorIntProps.EWIP_LEVEL))
        {
            return (int)(wb.warrior.GetIntProp(data.EWarriorIntProps.EWIP_LEVEL) - wa.warrior.GetIntProp(data.EWarriorIntProps.EWIP_LEVEL));
        }

        // By this point both warriors share a disposition. Warriors outside the bag keep their
        // ascending pos order, while bag warriors fall back to ascending config ItemID.
        if (wa.disposition != EWhereWarriorGo.EWWG_Bag)
        {
            return (int)(wa.pos - wb.pos);
        }

        return (int)(wbaseA.ItemID - wbaseB.ItemID);
    }
    /// <summary>
    /// Returns null when the id has no warrior in the player's data. OnStart checks for that case.
    /// </summary>
    public WrapWarrior NowWarrior
	{
		get 
		{
			WrapWarrior warriorInfo = info.allInfo.GetWarriorById(warriorTemplateId);
			return warriorInfo;
		}
	}
	
	// Use this for initialization
	void Awake ()
	{
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
		
		// The close and back buttons both call OnClickClose, so either one shuts the dialog.
		UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickClose";

        UIButtonMessage btnMsg2 = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
        btnMsg2.target = gameObject;
        btnMsg2.functionName = "OnClickClose";

        gridDyn = spriteLink.GetScroll("warrior").gridDyn;
        scrollView = spriteLink.GetScroll("warrior").panel;
	}

    /// <summary>
    /// The tabs are registered in this order, and OnUIToggleSet runs only after all three are in
    /// allToggleControlls.
    /// </summary>
    protected override void OnStart()
    {
        UIToggleControlGO pro = new UIToggleControlGO();
        pro.toggle = spriteLink.GetCheckBox("prop");
        pro.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_XinXi_Other;
        allToggleControlls.Add(pro);

        pro = new UIToggleControlGO();
        pro.toggle = spriteLink.GetCheckBox("relation");
        pro.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_YuanFen_Other;
        allToggleControlls.Add(pro);

        pro = new UIToggleControlGO();
        pro.toggle = spriteLink.GetCheckBox("jingmai");
        pro.prefabPath = Consts.GamePrefabPath + Consts.GM_005DiZi_JinMai_Other;
        allToggleControlls.Add(pro);

        OnUIToggleSet();

        // Finds the current warrior's place in the sorted list so the grid can open on it. If the
        // id is not found, the grid starts at index 0.
        int manualIndex = 0;
        for (int i = 0; i < nowShowItems.Count; ++i)
        {
            uint ids = (uint)nowShowItems[i];
            if (ids == warriorTemplateId)
            {
                manualIndex = i;
                break;
            }
        }

        // When this returns early, the tabs are already set up but the grid, page listener and
        // header stay unset.
        if (NowWarrior == null)
        {
            Debug.LogError("Warrior not found, id: " + warriorTemplateId);
            return;
        }

        gridDyn.SetContentProvider(provider);
        // FromMiddle together with manualMinIndex must be set before ResetContentProvider, which
        // builds the grid from them.
        gridDyn.initType = UIGridDyn.InitType.FromMiddle;
        gridDyn.manualMinIndex = manualIndex;
        gridDyn.ResetContentProvider();

        scrollView.onPageChanged = OnPageChangedDeletegate;

        SetNowSelectWarriorInfo();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    } 

	private void SetNowSelectWarriorInfo()
	{
        WrapWarrior nowWarrior = NowWarrior;
		if (nowWarrior != null)
		{
            ItemBase item = ConfigInstance.Instance().GetItem(nowWarrior.warrior.templateId);
			if(item == null)
			{
				return;
			}
            WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(item.SublistID);
			if(warriorBase == null)
			{
				return;
			}
			
			// name
			UILabel uiName = spriteLink.GetSpriteText("name");
			// A hero shows its own name property. Any other warrior shows its config item name.
			// Both get the quality colour string as a prefix.
			if(nowWarrior.warrior.isHero == true)
			{
				LanguageManager.Instance.SetSpriteText(uiName,
                        Consts.ItemQualityColorStr[(data.EItemQuality)item.Quality] 
                        + nowWarrior.warrior.GetStringProp(data.EWarriorStringProps.EWSP_Name));
			}
			else
			{
                LanguageManager.Instance.SetSpriteText(uiName, 
                        Consts.ItemQualityColorStr[(data.EItemQuality)item.Quality]
                        + item.m_ItemName);
            }

			// jiayi or bingding
			UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("jiayi"), item.Quality);
						
			// level
            spriteLink.GetSpriteText("lv").text = string.Empty + nowWarrior.warrior.GetIntProp(data.EWarriorIntProps.EWIP_LEVEL);

            // trait (equal to characteristic)
            uiName = spriteLink.GetSpriteText("trait");
            // A growthTrait of 0 leaves the label empty. Any other value uses the enum's name as
            // the text id.
            if(warriorBase.growthTrait == 0)
			{
				uiName.text = string.Empty;
			}
			else
			{
                LanguageManager.Instance.SetSpriteTextWithStringId(uiName, string.Empty + (data.EWarriorTraits)warriorBase.growthTrait);
			}
			
			// exp
			uiName = spriteLink.GetSpriteText("exp");
			UISlider uiExpSlider = spriteLink.GetSlider("exp").GetComponent<UISlider>();
            uint lvl = nowWarrior.warrior.GetIntProp(data.EWarriorIntProps.EWIP_LEVEL);
            uint maxLvl = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig).GetMaxLevel();
            // At or above the configured max level, the bar is full and a fixed text replaces the
            // numbers. Below it, current/needed experience is shown. For example, 30 of 120 gives
            // a bar value of 0.25, and a requirement of 0 is treated as a full bar.
            if (lvl >= maxLvl)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(uiName, "static.maxLevel");
                uiExpSlider.value = 1;
            }
            else
            {
                uint currentExp = nowWarrior.warrior.GetIntProp(data.EWarriorIntProps.EWIP_EXP);
                uint expToNextLvl = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorLevel) as WarriorLevelConfig)
                                    .GetLevelUpExpByLevel(nowWarrior.warrior.GetIntProp(data.EWarriorIntProps.EWIP_LEVEL), (data.EItemQuality)item.Quality);
                LanguageManager.Instance.SetSpriteText(uiName, string.Format("{0}/{1}", currentExp, expToNextLvl));

                float t = (expToNextLvl == 0) ? 1.0f : ((float)currentExp / expToNextLvl);
                uiExpSlider.value = t;
            }

            // star
            Transform[] tArrBG = spriteLink.GetTransformArr("starBG");
            uint maxStar = warriorBase.maxStar;
            // Each star slot stands for two star points. A slot's background shows when i * 2 <
            // maxStar, so a maxStar of 5 shows slots 0, 1 and 2.
            for (int i = 0; i < tArrBG.Length; ++i)
            {
                if (i * 2 < maxStar)
                {
                    tArrBG[i].gameObject.SetActive(true);
                }
                else
                {
                    tArrBG[i].gameObject.SetActive(false);
                }
            }
            Transform[] tArr = spriteLink.GetTransformArr("star");
            uint lvlStar = nowWarrior.warrior.GetIntProp(data.EWarriorIntProps.EWIP_Star);
            uint lvlSpriteCount = 0;
            // The filled count rounds up, so a star value of 5 fills 3 slots: two full stars and a
            // half star in the last slot. A value of 4 gives two full stars.
            if (lvlStar % 2 == 0)
            {
                lvlSpriteCount = lvlStar / 2;
            }
            else
            {
                lvlSpriteCount = lvlStar / 2 + 1;
            }
            for (int i = 0; i < tArr.Length; ++i)
            {
                if (i + 1 > lvlSpriteCount)
                {
                    tArr[i].gameObject.SetActive(false);
                }
                else
                {
                    tArr[i].gameObject.SetActive(true);
                    UISprite s = tArr[i].gameObject.GetComponent<UISprite>();
                    if (lvlStar % 2 == 0)
                    {
                        s.spriteName = Consts.Star;
                    }
                    else
                    {
                        if (i == lvlSpriteCount - 1)
                        {
                            s.spriteName = Consts.HalfStar;
                        }
                        else
                        {
                            s.spriteName = Consts.Star;
                        }
                    }
                }
            }

            // The state marker appears only when the warrior has a valid position.
            if (nowWarrior.pos == Consts.INVALID_WARRIORPOSITION)
            {
                spriteLink.GetTransform("state").gameObject.SetActive(false);
            }
            else
            {
                spriteLink.GetTransform("state").gameObject.SetActive(true);
            }

            spriteLink.GetTransform("combineIcon").gameObject.SetActive(false);
		}
	}

	#region events and callbacks
    /// <summary>
    /// The page number is an index into nowShowItems. An out-of-range page logs an error and keeps
    /// the current warrior.
    /// </summary>
    private void OnPageChangedDeletegate(int page)
    {
        if (nowShowItems.Count > page)
        {
            warriorTemplateId = (uint)nowShowItems[page];
        }
        else
        {
            Debug.LogError("Wrong warriorList index: " + page);
            return;
        }

        SetNowSelectWarriorInfo();
        RefreshSubPanel();
    }

	/// <summary>
	/// Builds a pooled cell for the grid. The image is found through a chain of lookups: card item,
	/// then warrior config, then fight animation config. Past the end of the list it returns null.
	/// </summary>
	public GameObject FetchObj(int index)
	{
		if(nowShowItems.Count <= index)
		{
			return null;
		}
        WrapWarrior warriorInfo = info.allInfo.GetWarriorById((uint)nowShowItems[index]);      
        ItemBase wbase = ConfigInstance.Instance().GetItem(warriorInfo.warrior.templateId);
        WarriorBase wWarBase = ConfigInstance.Instance().GetWarriorById(wbase.SublistID);
        FightAnimaBase fightBase = ConfigInstance.Instance().GetFightAnimaById(wWarBase.fightAnimId);
		
        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_005DiZi_Res);
		SpriteLink literalLink = go.GetComponent<SpriteLink>();
		UISprite image = literalLink.GetPackedSprite("image");
        WarriorDynAtlasManager.Instance.SetSprite(image, fightBase.m_ImageAtlasPath, fightBase.m_ImageSpriteName);

		return go;		
	}

	public void InitObj(int index)
	{
	}

	/// <summary>
	/// Cells go back to the same pool FetchObj takes them from.
	/// </summary>
	public void ReleaseObj(GameObject go)
	{
		 PoolManager.Instance().ReleaseObj(go);
	}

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
    #endregion

    /// <summary>
    /// Only the first tab whose object exists and is active gets RefreshSpec. That object must
    /// carry an IPanelBase component at its root.
    /// </summary>
    public void RefreshSubPanel()
    {
        for (int i = 0; i < allToggleControlls.Count; i++)
        {
            if (allToggleControlls[i].go != null && allToggleControlls[i].go.activeSelf)
            {
                IPanelBase ipb = allToggleControlls[i].go.GetComponent<IPanelBase>();
                ipb.RefreshSpec();
                break;
            }
        }
    }

    #region button callbacks
    private void OnClickClose(GameObject obj)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
    #endregion
}
