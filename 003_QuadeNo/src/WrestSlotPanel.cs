/*
 * Shows the player's wrest slots across up to three pages of cells and keeps them in sync with the
 * server. Awake builds the slots from config, and updates arrive through SetSlotInfo (full acks),
 * OnMySlotChange (single-slot notices) and OnLeaveSuccess. Each update changes allSlotInfo and
 * mySlotId, then redraws the affected cells, the income label and the buttons. While mySlotId is
 * 0, the player's own avatar is drawn on the safe slot, which is the first configured slot.
 * OnUpdate counts down to the closing time of day and asks the server for fresh slot data at most
 * once every ten server-time units.
 */
using UnityEngine;
using System.Collections.Generic;

public class WrestSlotPanel : IPanelBase 
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null before the panel wakes
    /// and after it is destroyed.
    /// </summary>
    private static WrestSlotPanel instance;
    public static WrestSlotPanel Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Per-slot view state. A roleId of 0 means the slot is empty. The page value (0 to 2) is used
    /// by SetSafeAreaInfo to scroll the list to the player's slot.
    /// </summary>
    private class WrestSlotInfo
    {
        public uint slotId;
        public uint roleId;
        public uint earningRate;
        public GameObject slotGO;
        public uint page;
    }

    /// <summary>
    /// The default of 1000 is replaced in InitSlotEarningInfo by the id of the first configured
    /// slot. If config yields no slots it stays 1000 with no matching entry, so SetSafeAreaInfo
    /// returns early.
    /// </summary>
    public uint SafeSlotID = 1000;
    private Dictionary<uint, WrestSlotInfo> allSlotInfo = new Dictionary<uint, WrestSlotInfo>();
    private SpriteLink spriteLink;
    private UILabel timeLabel;
    /// <summary>
    /// Seconds since midnight at which the open window ends. It is computed in OnStart and compared
    /// with the server time of day in OnUpdate. It stays 0 if no open-time template is found.
    /// </summary>
    private int closeTimeStamp;
    /// <summary>
    /// 0 stands for "not on any slot", which assumes no configured slot id is 0. RefreshAllSlotBtn,
    /// RefreshPrimiEarning and SetSafeAreaInfo all branch on it.
    /// </summary>
    private uint mySlotId = 0;
    /// <summary>
    /// Server time of the last slot refresh, written by SetSlotInfo and OnUpdate. OnUpdate sends a
    /// new request once the current time passes this value plus 10.
    /// </summary>
    private uint lastRefreshTimeStamp = 0;
    void Awake()
    {
        instance = this;
        // spriteLink must be fetched first, because InitSlotEarningInfo reads labels through it
        // and ClearRoleIcon needs the slots it creates.
        spriteLink = GetComponent<SpriteLink>();
        InitSlotEarningInfo();
        ClearRoleIcon();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    private void ClearRoleIcon()
    {
        //防止跨场景问题
        foreach (WrestSlotInfo info in allSlotInfo.Values)
        {
            // Only the role item is hidden here. Any animation children under "Sprite" are left in
            // place.
            Transform parent = info.slotGO.transform;
            Transform child = parent.FindChild("Child").FindChild("Item").FindChild("bg").FindChild("Item");
            child.gameObject.SetActive(false);
        }
    }

    public void SetSlotInfo(protocol.GCWrestSlotAck slotData)
    {
        #region 奖励
        // Only the first award is shown, as the localized text for the award type's enum name
        // followed by the amount. With no award the label reads "0".
        if (slotData.loot_reward != null && slotData.loot_reward.param_awards.Count > 0)
        {
            data.PBParamLootAward award = slotData.loot_reward.param_awards[0];
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("totalreward"), LanguageManager.Instance.GetTextById(((data.EParamAwardType)award.param_award_type).ToString())+award.value);
        }
        else
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("totalreward"), "0");
        }
        #endregion

        #region 角色信息
        uint myRoleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId);//我的角色id
        // Maps slot id to occupying role id from the ack. A slot absent from the ack is treated as
        // empty below.
        Dictionary<uint,uint> retValue = new Dictionary<uint,uint>();//保存当前的位置上的人
        for(int i=0;i<slotData.info.Count;i++)
        {
            retValue[slotData.info[i].id] = slotData.info[i].role_id;
        }
        Dictionary<uint,uint> temp = new Dictionary<uint,uint>();
        // The loop below walks this copy of the keys rather than enumerating allSlotInfo itself
        // while the body runs.
        foreach (uint key in allSlotInfo.Keys)
        {
            temp[key] = key;
        }
        foreach (uint key in temp.Keys)
        {
            WrestSlotInfo info = allSlotInfo[key];
            // Only slots whose occupant changed fall through to be redrawn. Example: slot 5 held
            // role 7 and is missing from the ack, so its roleId becomes 0 and it is redrawn empty.
            // If slot 5 also shows role 7 again, it is skipped.
            if (!retValue.ContainsKey(key))
            {
                if (info.roleId == 0)
                {
                    continue;
                }
                info.roleId = 0;
            }
            else
            {
                if (info.roleId == retValue[key])
                {
                    continue;
                }
                info.roleId = retValue[key];
            }
            // When the player's own role id turns up on a slot, that slot becomes mySlotId and the
            // avatar on the safe slot is removed. If the player's old slot changed to someone else
            // or to empty, mySlotId is cleared.
            if (info.roleId == myRoleId)
            {
                mySlotId = key;
                SetSafeAreaInfo(false);
            }
            else if (key == mySlotId)
            {
                mySlotId = 0;
            }
            InitSlotRoleInfo(key);
        }
        // These run after the loop so that they see the final mySlotId.
        RefreshPrimiEarning();
        RefreshAllSlotBtn();
        lastRefreshTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
        // With no slot held after the diff, the avatar goes back onto the safe slot.
        // SetSafeAreaInfo(true) does not create a second animation if one already exists.
        if (mySlotId == 0)
        {
            SetSafeAreaInfo(true);
        }
        #endregion
    }

    /// <summary>
    /// 根据角色id取得player信息并显示
    /// </summary>
    private void InitSlotRoleInfo(uint slotId)
    {
        if (!allSlotInfo.ContainsKey(slotId))
        {
            return;
        }
        WrestSlotInfo info = allSlotInfo[slotId];
        // An empty slot hides its role item and destroys every animation child. An occupied slot
        // fetches the player's base info asynchronously and passes slotId as the state object, so
        // OnRecvRoleBaseInfo knows which cell to fill.
        if (info.roleId == 0)
        {
            Transform parent = info.slotGO.transform;
            Transform child = parent.FindChild("Child").FindChild("Item").FindChild("bg").FindChild("Item");
            child.gameObject.SetActive(false);

            Transform fx = parent.FindChild("Child").FindChild("Sprite");
            foreach(Transform t in fx)
                Destroy(t.gameObject);
        }
        else
        {
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(info.roleId, OnRecvRoleBaseInfo, slotId);
        }
    }

    private void OnRecvRoleBaseInfo(PlayerBaseInfo info, object obj)
    {
        if (null == info)
        {
            return;
        }
        // obj is the boxed slotId handed over by InitSlotRoleInfo. The slot is checked again
        // because the callback arrives later.
        uint slotId = (uint)obj;
        if (!allSlotInfo.ContainsKey(slotId))
        {
            return;
        }
        WrestSlotInfo slotInfo = allSlotInfo[slotId];
        RoleBase role = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
        if (null == role)
        {
            return;
        }
        Transform parent = slotInfo.slotGO.transform;
        Transform child = parent.FindChild("Child").FindChild("Item").FindChild("bg").FindChild("Item");
        child.gameObject.SetActive(true);
        UISprite sp = child.FindChild("Icon").GetComponent<UISprite>();

        // The class icon from config is set first. If the player has an icon URL, OnImageLoaded
        // later replaces it with the loaded image.
        IconDynAtlasManager.Instance.SetSprite(sp, role.iconAtlasPath, role.iconSpriteName);

        string url = info.baseInfo.icon;
        if (!string.IsNullOrEmpty(url))
        {
            ImageManager.Instance.GetTexture(url, OnImageLoaded, sp);
        }
        UILabel label = child.FindChild("Label01").GetComponent<UILabel>();
        LanguageManager.Instance.SetSpriteText(label, info.baseInfo.nick);

        // Old animation children are destroyed before the new one is added, so each occupied cell
        // holds one animation.
        Transform fx = parent.FindChild("Child").FindChild("Sprite");
        foreach(Transform t in fx)
            Destroy(t.gameObject);
        // The animation id is built from the decimal text of job followed by gender. For example,
        // job 3 and gender 1 give "31", which parses to 31.
        FightAnimaBase fab = ConfigInstance.Instance().GetFightAnimaById(uint.Parse(role.m_Job.ToString() + role.m_Gender.ToString()));
        GameObject fightGO = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(fab.m_PrefabPath);
        // The animated object gets its own UIPanel and is then parented under the "Sprite" child
        // of the slot.
        fightGO.AddComponent<UIPanel>();
        UIHelper.AddGO2ExistPanel(fx.gameObject, fightGO);
        BoneAnimationElvato2 bj = fightGO.GetComponent<BoneAnimationElvato2>();
        bj.CharShaderName = Consts.CharCutShader2;
        bj.Play(Consts.AnimName_01DaiJi);
    }

    private void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        // obj is the UISprite that was passed to ImageManager.GetTexture. It receives the loaded
        // dynamic atlas and sprite name.
        if (obj == null)
        {
            return;
        }
        UISprite uiSprite = obj as UISprite;
        uiSprite.atlas = atlas;
        uiSprite.spriteName = spriteName;
    }

    private void RefreshAllSlotBtn()
    {
        // When the player holds no slot, every slot except the safe slot shows an occupy button
        // that carries its slot id. When the player holds a slot, only that slot shows a button,
        // and it is a leave button. All other buttons are hidden.
        if (mySlotId == 0)//不在槽上
        {
            foreach (WrestSlotInfo info in allSlotInfo.Values)
            {
                Transform parent = info.slotGO.transform;
                GameObject child = parent.FindChild("Child").FindChild("Button").gameObject;
                if (info.slotId == SafeSlotID)
                {
                    child.SetActive(false);
                }
                else
                {
                    child.SetActive(true);
                }
                UILabel label = NGUITools.GetComponentInChildren<UILabel>(child);
                LanguageManager.Instance.SetSpriteTextWithStringId(label, "wrest.occupy");
                // The button message is wired again on every refresh, with this panel as target
                // and the slot id as data for OnClickOccupy.
                UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(child);
                btnMsg.target = gameObject;
                btnMsg.functionName = "OnClickOccupy";
                btnMsg.data = info.slotId;
            }
        }
        else//在槽上
        {
            foreach (WrestSlotInfo info in allSlotInfo.Values)
            {
                Transform parent = info.slotGO.transform;
                GameObject child = parent.FindChild("Child").FindChild("Button").gameObject;
                if (info.slotId == mySlotId)
                {
                    child.SetActive(true);
                    UILabel label = NGUITools.GetComponentInChildren<UILabel>(child);
                    LanguageManager.Instance.SetSpriteTextWithStringId(label, "wrest.leave");
                    UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(child);
                    btnMsg.target = gameObject;
                    btnMsg.functionName = "OnClickLeave";
                    btnMsg.data = info.slotId;
                }
                else
                {
                    child.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// 初始化所有槽信息
    /// </summary>
    private void InitSlotEarningInfo()
    {
        // The config lookups here all use the argument 1. Returning early on any missing piece
        // leaves allSlotInfo empty, which turns every later slot method into a no-op.
        WrestSlotConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WrestSlot) as WrestSlotConfig;
        int rangeIndex = config.GetMyLevelRangeIndex(1);
        if (rangeIndex<0)
        {
            return;
        }
        // The area label is 1-based, so range index 0 shows as area 1.
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("areaindex"), "wrest.area", rangeIndex+1);
        Vector2 levelRange = config.GetMyLevelRange(1);
        if (levelRange == Vector2.zero)
        {
            return;
        }
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("containlv"), "wrest.levelrange", levelRange.x, levelRange.y);
        List<WrestSlotBase> infos = config.GetSlotInfosByTypeAndLevelRange(1);
        if (infos.Count==0)
        {
            return;
        }
        Transform page1 = spriteLink.GetTransform("page1");
        Transform page2 = spriteLink.GetTransform("page2");
        Transform page3 = spriteLink.GetTransform("page3");
        // Config order decides placement. Indexes 0 to 7 go to page1 children "00" to "07", 8 to
        // 15 to page2, and 16 to 23 to page3, while later entries are skipped. Example: i = 10
        // maps to page2 child "02" and page 1. Index 0 also becomes the safe slot.
        for(int i=0;i<infos.Count;i++)
        {
            WrestSlotInfo info = new WrestSlotInfo();
            if (i == 0)
            {
                info.slotGO = page1.FindChild("0"+i).gameObject;
                SafeSlotID = infos[i].Id;
                info.page = 0;
            }
            else if (i > 0 && i < 8)
            {
                info.slotGO = page1.FindChild("0" + i).gameObject;
                info.page = 0;
            }
            else if (i >= 8 && i < 16)
            {
                info.slotGO = page2.FindChild("0" + (i - 8)).gameObject;
                info.page = 1;
            }
            else if (i >= 16 && i < 24)
            {
                info.slotGO = page3.FindChild("0" + (i - 16)).gameObject;
                info.page = 2;
            }
            else
            {
                continue;
            }
            info.slotId = infos[i].Id;
            info.earningRate = infos[i].rate;
            allSlotInfo[info.slotId] = info;

            InitSingleSlotGO(info.slotId);
        }
    }
    /// <summary>
    /// 初始化单个位置GO
    /// </summary>
    private void InitSingleSlotGO(uint slotId)
    {
        if (!allSlotInfo.ContainsKey(slotId))
        {
            return;
        }
        WrestSlotInfo info = allSlotInfo[slotId];
        Transform parent = info.slotGO.transform;
        UILabel label = parent.FindChild("Child").FindChild("01").FindChild("Label01").GetComponent<UILabel>();
        // Displays the rate as a percentage of Consts.PERCENT_BASE. For example, a rate equal to
        // half of PERCENT_BASE shows 50.
        LanguageManager.Instance.SetSpriteTextWithStringId(label, "wrest.earningRate", (float)info.earningRate / Consts.PERCENT_BASE * 100f);
    }

    private void RefreshPrimiEarning()
    {
        // The base-income label describes the safe slot when the player holds no slot, and the
        // player's own slot otherwise. Every nonzero loot entry writes to the same label, so the
        // last nonzero entry in the dictionary's order is what stays visible.
        if (mySlotId==0)
        {
            WrestSlotBase slotBase = ConfigInstance.Instance().GetWrestSlotInfoByID(SafeSlotID);
            if (slotBase==null)
            {
                return;
            }
            LootBase lootBase = ConfigInstance.Instance().GetLoot(slotBase.lootId);
            if (lootBase==null)
            {
                return;
            }
            foreach (uint type in lootBase.allPrograms.Keys)
            {
                if (lootBase.allPrograms[type] != 0)
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("primireward"), "wrest.primiincome", LanguageManager.Instance.GetTextById(((data.EParamAwardType)type).ToString())+lootBase.allPrograms[type]);
                }
            }
        }
        else
        {
            WrestSlotBase slotBase = ConfigInstance.Instance().GetWrestSlotInfoByID(mySlotId);
            if (slotBase == null)
            {
                return;
            }
            LootBase lootBase = ConfigInstance.Instance().GetLoot(slotBase.lootId);
            if (lootBase == null)
            {
                return;
            }
            foreach (uint type in lootBase.allPrograms.Keys)
            {
                if (lootBase.allPrograms[type] != 0)
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("primireward"), "wrest.primiincome", LanguageManager.Instance.GetTextById(((data.EParamAwardType)type).ToString()) + lootBase.allPrograms[type]);
                }
            }
        }
    }

    protected override void OnStart()
    {
        // timeLabel must be set here, because OnUpdate writes to it every frame.
        timeLabel = spriteLink.GetSpriteText("opentime");

        WrestSlotTimeConfig slotTime = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WrestSlotTime) as WrestSlotTimeConfig;
        WrestSlotTimeTemplate templ = slotTime.GetNearestNextWrestSlotOpenTimeByType(1);
        // Without a template, the close button is not wired, Refresh is not called, and
        // closeTimeStamp stays 0.
        if (templ == null)
        {
            return;
        }
        // Close time in seconds of the day, with lastTime added as seconds. Example: 20:30 with
        // lastTime 1800 gives 73800 + 1800 = 75600, which is 21:00.
        closeTimeStamp = (int)templ.beginHour * 3600 + (int)templ.beginMinute * 60 + (int)templ.lastTime;
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickClose";
        Refresh();
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
        System.DateTime dateTime = LocalServerTimeManager.ConvertIntDateTime(nowTime);
        // The current server time is reduced to seconds since midnight so it can be compared with
        // closeTimeStamp. After the close time the label keeps its last value.
        int nowTimeStamp = dateTime.Hour * 3600 + dateTime.Minute * 60 + dateTime.Second;
        if (nowTimeStamp <= closeTimeStamp)
        {
            LanguageManager.Instance.SetSpriteText(timeLabel, Utility.IntToTime(closeTimeStamp - nowTimeStamp));
        }
        // Polls for fresh slot data, which arrives through SetSlotInfo. Setting the timestamp here
        // stops the request from repeating every frame until the reply comes.
        if (nowTime > lastRefreshTimeStamp + 10)
        {
            GSNetManager.Instance.SendCGWrestSlotReq();
            lastRefreshTimeStamp = nowTime;
        }
    }

    public override void Refresh()
    {
        base.Refresh();
        // Total attempts are a configured base plus the daily VIP bonus, and the label shows
        // "remaining/total". Example: base 5 plus VIP 2 with 3 done shows "4/7".
        uint vipTimes = ConfigInstance.Instance().SCGetConstantValueById(2533) + HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(data.ERoleDailyVars.DAILY_INT_VIP_ADD_WREST_COUNT);
        uint nowTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(data.ERoleDailyVars.DAILY_INT_DONE_WREST_COUNT);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("times"), ""+(vipTimes-nowTimes)+"/"+vipTimes);
    }

    private void OnRecvAllInfo(PlayerAllInfo info, object obj)
    {
        // obj must be the PBHero that goes with the requested player. Two modal dialogs open on
        // different anchor layers, and both receive the same data.
        data.PBHero heroInfo = (data.PBHero)obj;

        GameObject infoGO = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_015Sword_Detate)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, infoGO);
        infoGO.GetComponent<CheckSquadController>().SetInfo(info, heroInfo, false);

        GameObject playerInfoGO = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, playerInfoGO);
        CheckPlayerInfoController pCheckInfo = playerInfoGO.GetComponent<CheckPlayerInfoController>();
        pCheckInfo.SetInfo(info, heroInfo);
    }

    private void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO(0, 8);
    }
    private GameObject nowGO;
    private void AddShakeAnim(GameObject go)
    {
        // nowGO keeps only the most recently shaken cell. If two cells are clicked within 0.2
        // seconds, StopShakeAnim stops only the second one.
        nowGO = go.transform.parent.gameObject;
        Animation animation = nowGO.GetComponent<Animation>();
        if (null == animation)
        {
            // The Animation component and its "Shake" clip are added the first time a cell is
            // shaken and reused afterwards.
            animation = nowGO.AddComponent<Animation>();
            AnimationClip clip = ResourceLoader.LoadResourceByName(Consts.StatusPath + "Shake") as AnimationClip;
            animation.AddClip(clip, "Shake");
        }
        animation.Play("Shake");
        Invoke("StopShakeAnim", 0.2f);
    }

    private void StopShakeAnim()
    {
        if (null==nowGO)
        {
            return;
        }
        Animation animation = nowGO.GetComponent<Animation>();
        if (null == animation)
        {
            return;
        }
        animation.Stop();
    }

    private void OnClickOccupy(GameObject go)
    {
        // data was set to the slot id by RefreshAllSlotBtn.
        uint slotId = (uint)go.GetComponent<UIButtonMessage>().data;
        // Attacking an occupied slot needs a remaining attempt, while an empty slot skips the
        // check. Example: with 7 allowed and 7 done, the fast-buy dialog opens and no fight
        // starts.
        if (allSlotInfo[slotId].roleId != 0)//掠夺
        {
            uint nowTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(data.ERoleDailyVars.DAILY_INT_DONE_WREST_COUNT);
            uint vipTimes = ConfigInstance.Instance().SCGetConstantValueById(2533) + HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(data.ERoleDailyVars.DAILY_INT_VIP_ADD_WREST_COUNT);
            if (vipTimes <= nowTimes)//进入条件
            {
                FastBuyController.Instance.SetInitParam(data.EFastBuyType.EFBT_BuyWrestTimes, ERemindTipType.FB_Wrest_ChallengeTimes, null);
                return;
            }
        }
        FightController.Instance.StartFight(data.FightType.WrestSlot, slotId);
        AddShakeAnim(go);
    }

    private void OnClickLeave(GameObject go)
    {
        uint slotId = (uint)go.GetComponent<UIButtonMessage>().data;
        // Only a request is sent here. The panel's state changes later, when OnLeaveSuccess is
        // called.
        protocol.CGLeaveWrestSlotReq req = new protocol.CGLeaveWrestSlotReq();
        req.type = 1;
        req.id = slotId;
        GSNetManager.Instance.SendData("protocol.CGLeaveWrestSlotReq", req);
        AddShakeAnim(go);
    }

    public void OnLeaveSuccess()
    {
        // roleId is cleared before InitSlotRoleInfo so the slot is drawn empty. mySlotId is reset
        // before the refreshes so they switch to the safe-slot mode.
        allSlotInfo[mySlotId].roleId = 0;
        InitSlotRoleInfo(mySlotId);
        mySlotId = 0;
        RefreshPrimiEarning();
        RefreshAllSlotBtn();
        SetSafeAreaInfo(true);
    }

    public void OnMySlotChange(protocol.GCWrestSlotRewardNtf data)
    {
        // Notices for slot ids that were not built from config are logged and ignored.
        if (!allSlotInfo.ContainsKey(data.id))
        {
            Debug.LogError("UnContain Slot Id: " + data.id);
            return;
        }
        // global:: is needed because the parameter named data hides the data namespace.
        if (data.role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(global::data.ERoleIntVars.ERIV_RoleId))
        {
            // Any notice for another role's occupant sets mySlotId to 0, whichever slot changed.
            mySlotId = data.id;
            SetSafeAreaInfo(false);
        }
        else
        {
            mySlotId = 0;
        }
        RefreshPrimiEarning();
        WrestSlotInfo info = allSlotInfo[data.id];
        info.roleId = data.role_id;
        InitSlotRoleInfo(data.id);
        RefreshAllSlotBtn();
    }

    public void SetSafeAreaInfo(bool siteOnSafeArea)
    {
        
        RoleBase role = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(data.EWarriorIntProps.PROFESSION), HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(data.EWarriorIntProps.EWIP_Sex), HeroData.Instance.HeroLevel));
        if (null == role)
        {
            return;
        }

        // Setting siteOnSafeArea to true draws the player, first with the class icon, then with
        // the custom image and name, on the safe slot. The idle animation is created only when
        // none exists yet. Setting it to false removes the animation, hides the item and refreshes
        // the income label.
        if (!allSlotInfo.ContainsKey(SafeSlotID))
        {
            return;
        }
        Transform parent = allSlotInfo[SafeSlotID].slotGO.transform;
        Transform child = parent.FindChild("Child").FindChild("Item").FindChild("bg").FindChild("Item");
        Transform iconT = child.FindChild("Icon");
        UISprite sp = iconT.GetComponent<UISprite>();
        UILabel label = child.FindChild("Label01").GetComponent<UILabel>();
        if (siteOnSafeArea)
        {
            Transform fx = parent.FindChild("Child").FindChild("Sprite");
            child.gameObject.SetActive(true);
            IconDynAtlasManager.Instance.SetSprite(sp, role.iconAtlasPath, role.iconSpriteName);
            string url = HeroData.Instance.HeroIcon;
            if (!string.IsNullOrEmpty(url))
            {
                ImageManager.Instance.GetTexture(url, OnImageLoaded, sp);
            }
            LanguageManager.Instance.SetSpriteText(label, HeroData.Instance.HeroName);
            if (fx.childCount == 0)
            {
                FightAnimaBase fab = ConfigInstance.Instance().GetFightAnimaById(uint.Parse(role.m_Job.ToString() + role.m_Gender.ToString()));
                GameObject fightGO = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(fab.m_PrefabPath);
                fightGO.AddComponent<UIPanel>();
                UIHelper.AddGO2ExistPanel(fx.gameObject, fightGO);
                BoneAnimationElvato2 bj = fightGO.GetComponent<BoneAnimationElvato2>();
                bj.CharShaderName = Consts.CharCutShader2;
                bj.Play(Consts.AnimName_01DaiJi);
            }
        }
        else
        {
            Transform fx = parent.FindChild("Child").FindChild("Sprite");
            foreach (Transform t in fx)
                Destroy(t.gameObject);
            child.gameObject.SetActive(false);
            RefreshPrimiEarning();
        }
        ScrollList scroll = spriteLink.GetScroll("slotList");
        Vector3 beginPos = scroll.panel.transform.localPosition;
        float cellWidth = scroll.grid.cellWidth;
        // The list scrolls only when mySlotId is a known slot. Example: with page 2 and a
        // cellWidth of 800, the panel springs to x = -1600.
        if (!allSlotInfo.ContainsKey(mySlotId))
        {
            return;
        }
        WrestSlotInfo info = allSlotInfo[mySlotId];
        SpringPanel.Begin(scroll.panel.gameObject, new Vector3(-cellWidth * info.page, beginPos.y, beginPos.z), 8f);
    }
}
