/*
 * Runs the confirm-and-buy flow for extra daily uses of several limited features, paid in gold.
 * SetInitParam stores the purchase type, remind-tip type, optional monster id and buy mode, then
 * runs Init. Init checks the VIP limit against today's count and calls InitBuyGO, which prices the
 * purchase and either buys at once or opens a reusable confirm dialog whose buttons call back into
 * this object by method name. SureBuy sends the request when gold covers the cost, or opens
 * InitRechargeGO's top-up dialog when it does not. OnRecvBuySuccess must be called with the
 * server's reply to close the dialog and show the result.
 */
using UnityEngine;
using System.Collections;
using protocol;
using data;

/// <summary>
/// Button callbacks are routed here by string function names ("OnClickClose", "OnClickBuy" and so
/// on), so renaming those private methods silently breaks the dialogs.
/// </summary>
public class FastBuyController : MonoBehaviour {
    
    /// <summary>
    /// Backing field for the lazy singleton; OnDestroy clears it so the next access builds a fresh
    /// host object.
    /// </summary>
    private static FastBuyController instance;
    private UIToggle toggle;
    private EFastBuyType mBuyType;
    /// <summary>
    /// Per-monster id used only by the DailyKillMonster and TreasureMonster types, where it is
    /// unboxed with (uint) and must hold a boxed uint.
    /// </summary>
    private object mData;
    /// <summary>
    /// Buy dialog is instantiated once and reused on later calls; its non-null state also tells
    /// InitRechargeGO and OnRecvBuySuccess that a buy dialog exists.
    /// </summary>
    private GameObject nowBuyGO = null;
    private GameObject nowRechargeGO = null;
    public static FastBuyController Instance
    {
        get
        {
            if(instance == null)
            {
                // The controller lives on its own new GameObject, which is also the target of
                // every UIButtonMessage wired below.
                GameObject go = new GameObject("FastBuyController");
                instance = go.AddComponent<FastBuyController>();
            }
            return instance;
        }
    }

    private string unit_Ge;
    private string unit_Ci;
    private string unit_Dian;
    private uint myVipLevel;
    private ERemindTipType tipType;
    /// <summary>
    /// Unit words are loaded once; InitBuyGO appends them to the recovered amount in the
    /// description text.
    /// </summary>
    void Awake()
    {
        unit_Ge = LanguageManager.Instance.GetTextById("static.ge");
        unit_Ci = LanguageManager.Instance.GetTextById("static.ci");
        unit_Dian = LanguageManager.Instance.GetTextById("static.dian");
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// When true, the dialog uses the plain "buy" description instead of the "recover" one; nothing
    /// else changes.
    /// </summary>
    private bool mJustBuy;
    /// <summary>
    /// Entry point: all state must be set before Init runs, since Init and everything after it read
    /// these fields.
    /// </summary>
    public void SetInitParam(EFastBuyType fastBuyType, ERemindTipType tipType, object data, bool justBuy = false)
    {
        mBuyType = fastBuyType;
        mData = data;
        this.tipType = tipType;
        mJustBuy = justBuy;
        Init();
    }

    private void Init()
    {
        // Cached here because InitRechargeGO later uses it to look up the next VIP level.
        myVipLevel = ConfigInstance.Instance().GetMyVIPLV();
        string superName = LanguageManager.Instance.GetTextById(mBuyType.ToString());
        // Both counters stay 0 for a type not in the switch, so the check below treats it as
        // exhausted and shows the limit error.
        uint vipLimit = 0;
        uint nowUsedTimes = 0;
        VIPControlConfig vipConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPControl) as VIPControlConfig;
        switch(mBuyType)
        {
            case EFastBuyType.EBT_Online:
                vipConfig.GetParamFuncParam(EVIPControlType.EVC_OnlineRecovery, myVipLevel , ref vipLimit);
                nowUsedTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_OnlineForcedanCount);
                break;
            case EFastBuyType.EBT_AOE:
                vipConfig.GetParamFuncParam(EVIPControlType.EVC_AOERecovery, myVipLevel , ref vipLimit);
                nowUsedTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_AoeDrugCount);
                break;
            case EFastBuyType.EBT_Arena:
                vipConfig.GetParamFuncParam(EVIPControlType.EVC_ArenaForcedan, myVipLevel, ref vipLimit);
                nowUsedTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_ArenaForcedanCount);
                break;
            case EFastBuyType.EBT_DailyKillMonster:
                vipConfig.GetParamFuncParam(EVIPControlType.EVC_DailyKillMonster, myVipLevel, ref vipLimit);
                // Monster types count purchases per monster id (mData) rather than through a daily
                // role variable.
                nowUsedTimes = HeroData.Instance.GetAddMonsterKillTimesBuyTimes((uint)mData);
                break;
            case EFastBuyType.EBT_Dungeon:
                vipConfig.GetParamFuncParam(EVIPControlType.EVC_DungeonForcedan, myVipLevel, ref vipLimit);
                nowUsedTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_DungeonForcedanCount);
                break;
            case EFastBuyType.EBT_TreasureMonster:
                vipConfig.GetParamFuncParam(EVIPControlType.EVC_TreasureMonster, myVipLevel, ref vipLimit);
                nowUsedTimes = HeroData.Instance.GetAddMonsterKillTimesBuyTimes((uint)mData);
                break;
            case EFastBuyType.EBT_KingMatch:
                vipConfig.GetParamFuncParam(EVIPControlType.EVC_KingMatch, myVipLevel, ref vipLimit);
                nowUsedTimes = HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_KingMatchForcedanCount);
                break;
        }
        // Example: a VIP limit of 5 with 2 uses today passes 3 to InitBuyGO, which shows it as
        // remaining times; a limit of 5 with 5 uses shows the error instead.
        if(vipLimit <= nowUsedTimes)
        {
            ISceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("fastbuy.timesLimit", superName), string.Empty);
        }
        else
        {
            InitBuyGO(vipLimit - nowUsedTimes);
        }
    }

    private uint lastRecoverValue;
    private void InitBuyGO(uint lastTimes)
    {
        string superName = LanguageManager.Instance.GetTextById(mBuyType.ToString());
        FastBuyBase baseConfig = null;
        string unit = string.Empty;
        switch(mBuyType)
        {
            case EFastBuyType.EBT_Online:
                // The price row is chosen by type and by how many times it was already bought
                // today, so cost can change with each purchase.
                baseConfig = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FastBuy) as FastBuyConfig).GetFastBuyBaseById((uint)mBuyType, (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_OnlineForcedanCount));
                unit = unit_Dian;
                break;
            case EFastBuyType.EBT_AOE:
                baseConfig = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FastBuy) as FastBuyConfig).GetFastBuyBaseById((uint)mBuyType, (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_AoeDrugCount));
                unit = unit_Dian;
                break;
            case EFastBuyType.EBT_Arena:
                baseConfig = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FastBuy) as FastBuyConfig).GetFastBuyBaseById((uint)mBuyType, (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_ArenaForcedanCount));
                // Arena leaves unit empty, so its description shows the number followed directly
                // by the name.
                break;
            case EFastBuyType.EBT_DailyKillMonster:
            case EFastBuyType.EBT_TreasureMonster:
                baseConfig = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FastBuy) as FastBuyConfig).GetFastBuyBaseById((uint)mBuyType, (int)HeroData.Instance.GetAddMonsterKillTimesBuyTimes((uint)mData));
                unit = unit_Ci;
                break;
            case EFastBuyType.EBT_Dungeon:
                baseConfig = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FastBuy) as FastBuyConfig).GetFastBuyBaseById((uint)mBuyType, (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_DungeonForcedanCount));
                unit = unit_Ci;
                break;
            case EFastBuyType.EBT_KingMatch:
                baseConfig = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FastBuy) as FastBuyConfig).GetFastBuyBaseById((uint)mBuyType, (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_KingMatchForcedanCount));
                unit = unit_Ci;
                break;
        }

        // The gold price comes from the consumption template the price row points to; without that
        // template nothing is shown or bought.
        ConsumptionTemplate template = ConfigInstance.Instance().GetConsumption(baseConfig.consumptionId);
        if (template == null)
            return;

        uint buyValue = template.GetConsumptionParamByType(EConsumptionParams.ECP_GOLD);
        // Remembered for the success notice in OnRecvBuySuccess, which runs after this dialog is
        // gone.
        lastRecoverValue = baseConfig.val;
        // If the player turned this reminder off, the purchase goes straight to SureBuy with no
        // dialog.
        if (!SystemConfigSave.Instance().CheckShouldRemind(tipType))
        {
            SureBuy(buyValue);
            return;
        }
        if (nowBuyGO == null)
            nowBuyGO = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_052KuaiJieGouMai)) as GameObject;

        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, nowBuyGO);
        SpriteLink spriteLink = nowBuyGO.GetComponent<SpriteLink>();
        // The close button and every other button send their clicks to this controller.
        UIButtonMessage btnMS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMS.target = gameObject;
        btnMS.functionName = "OnClickClose";

        GameObject useGO = spriteLink.GetButton("useBtn").gameObject;
        // The use button starts hidden; only the Online and AOE cases below can show it.
        useGO.gameObject.SetActive(false);

        switch(mBuyType)
        {
            case EFastBuyType.EBT_Online:
                uint count01 = HeroData.Instance.GetItem(Consts.TiLiDan);
                uint count02 = HeroData.Instance.GetItem(Consts.biggerTiLiDan);
                uint count03 = HeroData.Instance.GetItem(Consts.biggestTiLiDan);
                // Sum of the three potion sizes; any nonzero total offers using a potion instead
                // of paying gold.
                uint haveCount = count01 + count02 + count03;
                if (haveCount > 0)
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("otheroperation"), "fastbuy.useactionforcedan", haveCount);
                    Transform buyBtn = spriteLink.GetButton("buyBtn").transform;
                    // Shifts the buy button left to make room for the use button.
                    buyBtn.localPosition = new Vector3(-150, buyBtn.localPosition.y);
                    useGO.SetActive(true);
                    
                    btnMS = UIButtonMessage.AttachUIButtonMessageForGO(useGO);
                    btnMS.target = gameObject;
                    btnMS.functionName = "OnClickUseRecover";
                    // The smallest size held is chosen, e.g. no small but two bigger potions picks
                    // the bigger one.
                    if (count01 > 0)
                        btnMS.data = Consts.TiLiDan;
                    else if (count02 > 0)
                        btnMS.data = Consts.biggerTiLiDan;
                    else if (count03 > 0)
                        btnMS.data = Consts.biggestTiLiDan;

                    LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("useBtnLabel"), "static.useTiLiDan");
                }
                break;
            case EFastBuyType.EBT_AOE:
                uint count04 = HeroData.Instance.GetItem(Consts.ZhenQiDan);
                uint count05 = HeroData.Instance.GetItem(Consts.biggerZhenQiDan);
                uint count06 = HeroData.Instance.GetItem(Consts.biggestZhenQiDan);
                uint haveCount01 = count04 + count05 + count06;
                if(haveCount01 > 0)
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("otheroperation"), "fastbuy.useautherairdan", haveCount01);
                    Transform buyBtn = spriteLink.GetButton("buyBtn").transform;
                    buyBtn.localPosition = new Vector3(-150, buyBtn.localPosition.y);
                    useGO.SetActive(true);
                    btnMS = UIButtonMessage.AttachUIButtonMessageForGO(useGO);
                    btnMS.target = gameObject;
                    btnMS.functionName = "OnClickUseRecover";
                    if (count04 > 0)
                        btnMS.data = Consts.ZhenQiDan;
                    else if (count05 > 0)
                        btnMS.data = Consts.biggerZhenQiDan;
                    else if (count06 > 0)
                        btnMS.data = Consts.biggestZhenQiDan;

                    LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("useBtnLabel"), "static.useTelvarelLiDan");
                }
                break;
        }
        // Description filled with price and amount; amount string is value + unit + name, e.g. 50
        // plus the point unit and the feature name.
        if(!mJustBuy)
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("desc"), "fastbuy.recoverdesc", superName, buyValue, (baseConfig.val + unit + superName));
        else
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("desc"), "fastbuy.buydesc", buyValue, (baseConfig.val + unit + superName));

        btnMS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("buyBtn").gameObject);
        btnMS.target = gameObject;
        btnMS.functionName = "OnClickBuy";
        // The price travels on the button so OnClickBuy can pass it to SureBuy.
        btnMS.data = buyValue;

        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("times"), "fastbuy.times", lastTimes);

        // Checkbox read in SureBuy: if ticked when buying, this reminder is switched off for
        // later.
        toggle = spriteLink.GetCheckBox("radioBtn");
    }

    /// <summary>
    /// Shows the "not enough gold" dialog, with a reward preview: the next VIP level's gift for
    /// players who have paid before, or a configured first-recharge reward for those who have not.
    /// </summary>
    public void InitRechargeGO()
    {
        if(nowRechargeGO == null)
            nowRechargeGO = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_57YuanBaoBuZu)) as GameObject;

        // When the buy dialog is up, the recharge dialog is shown through DestroyAndShow instead
        // of opening a second modal.
        if(nowBuyGO != null)
            GameSceneController.Instance.DestroyAndShow(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, nowRechargeGO);
        else
            GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, nowRechargeGO);

        SpriteLink spriteLink = nowRechargeGO.GetComponent<SpriteLink>();
        UIButtonMessage btnMS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMS.target = gameObject;
        btnMS.functionName = "OnClickClose";

        btnMS = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("rechargeBtn").gameObject);
        btnMS.target = gameObject;
        btnMS.functionName = "OnClickRecharge";
        uint lootId = 0;

        // A positive pay flag means the player has recharged before.
        if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_PayFlag) > 0)
        {
            uint maxVip = ConfigInstance.Instance().GetMaxVIPLevel();
            if (myVipLevel < maxVip)
            {
                GiftTemplate vipGift = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetVIPGiftTemplateByVIPLevel(myVipLevel + 1);
                VIPLevelTemplate vipTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPLevel) as VIPLevelConfig).GetVIPLevelTemplateByLevel(myVipLevel + 1);
                if (vipTemp == null)
                    return;

                // Gold still needed for the next level: that level's required total minus the
                // player's total paid so far.
                uint goldValue = vipTemp.m_NeedMoney - HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_TotalPayValue);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("desc"), "fastrecharge.nextvip", goldValue, vipTemp.m_VIPLevel);

                // Each lookup along gift → item → box → loot can return early; the description
                // stays set but no reward slots are filled.
                if (vipGift == null)
                    return;

                ItemBase giftItem = ConfigInstance.Instance().GetItem(vipGift.lootID);
                if (giftItem == null)
                    return;

                BoxBase box = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(giftItem.SublistID);
                if (box == null)
                    return;
                lootId = box.lootId;
            }
            else
            {
                // At max VIP there is no next level to preview, so a generic two-button dialog is
                // shown; its button is handled by OnClickBtn.
                GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true, LanguageManager.Instance.GetTextById("fastrecharge.lackgold"), LanguageManager.Instance.GetTextById("store.recharge"), LanguageManager.Instance.GetTextById("static.cancel"), OnClickBtn);
                return;
            }
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("desc"), "fastrecharge.firstrecharge");
            // Constant 2100 is read as a nested list: the first entry is itself a list whose
            // second element holds the loot id.
            ArrayList constList = ConfigInstance.Instance().SCGetConstantArrayById(2100);
            if (constList != null && constList.Count > 0)
                constList = constList[0] as ArrayList;

            if(constList != null && constList.Count > 1)
                lootId = uint.Parse(constList[1].ToString());
        }

        LootBase lootConfig = ConfigInstance.Instance().GetLoot(lootId);
        if (lootConfig == null)
            return;

        // Slots are filled in order, items first, then parameter rewards, and stop when the slots
        // run out; zero amounts are skipped.
        Transform[] parentTransforms = spriteLink.GetTransformArr("items");
        int allParamNum = 0;
        foreach (uint key in lootConfig.allItems.Keys)
        {
            if (allParamNum >= parentTransforms.Length)
                break;

            uint allValue = lootConfig.allItems[key];
            if (allValue == 0)
                continue;

            ItemBase itemBaseTemplate = ConfigInstance.Instance().GetItem(key);
            if (itemBaseTemplate == null)
                continue;
            Transform itemTran = parentTransforms[allParamNum];
            LanguageManager.Instance.SetSpriteText(itemTran.FindChild("L01").GetComponent<UILabel>(), itemBaseTemplate.m_ItemName);
            // The count label is only written for amounts above 1.
            if (allValue > 1)
                itemTran.FindChild("num").GetComponent<UILabel>().text = allValue.ToString();
            IconDynAtlasManager.Instance.SetSprite(itemTran.FindChild("Icon").GetComponent<UISprite>(), itemBaseTemplate.m_AtlasPath, itemBaseTemplate.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(itemTran.FindChild("04").GetComponent<UISprite>(), itemBaseTemplate.Quality);
            btnMS = UIButtonMessage.AttachUIButtonMessageForGO(itemTran.gameObject);
            btnMS.target = gameObject;
            btnMS.functionName = "OnClickCheckItem";
            btnMS.data = key;
            allParamNum++;
        }

        foreach (uint key in lootConfig.allPrograms.Keys)
        {
            if (allParamNum >= parentTransforms.Length)
                break;

            uint progValue = lootConfig.allPrograms[key];
            if (progValue == 0)
                continue;

            string paramStr = LanguageManager.Instance.GetTextById(((EParamAwardType)((int)key)).ToString());
            Transform itemTran = parentTransforms[allParamNum];
            LanguageManager.Instance.SetSpriteText(itemTran.FindChild("L01").GetComponent<UILabel>(), paramStr);
            if (progValue > 1)
                itemTran.FindChild("num").GetComponent<UILabel>().text = progValue.ToString();
            UIHelper.InitRewardParamSprite(itemTran.FindChild("Icon").GetComponent<UISprite>(), (EParamAwardType)((int)key));
            // Parameter rewards have no item to inspect, so any click handler on the slot is
            // removed.
            btnMS = itemTran.GetComponent<UIButtonMessage>();
            if (btnMS != null)
                GameObject.Destroy(btnMS);

            allParamNum++;
        }

        float startX = 0f;
        float betweenW = 130;
        // Centers the used slots 130 apart. Four slots: start -(2-0.5)*130 = -195, giving -195,
        // -65, 65, 195. Three slots uses integer division: -(2)/2*130 = -130, giving -130, 0, 130.
        if (allParamNum % 2 == 0 && allParamNum != 0)
        {
            startX = -(allParamNum / 2 - 0.5f) * betweenW;
        }
        else
        {
            startX = -(allParamNum - 1) / 2 * betweenW;
        }

        for (int i = 0; i < parentTransforms.Length; i++)
        {
            // Slots beyond the filled count are hidden.
            if (i >= allParamNum)
                parentTransforms[i].gameObject.SetActive(false);
            else if (parentTransforms[i] != null)
            {
                parentTransforms[i].localPosition = new Vector3(startX + betweenW * i, parentTransforms[i].localPosition.y, parentTransforms[i].localPosition.z);
            }
        }
    }

    private void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickCheckItem(GameObject btnGO)
    {
        uint itemId = (uint)btnGO.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowItem(itemId);
    }

    private void OnClickBuy(GameObject btnGO)
    {
        uint buyValue = (uint)btnGO.GetComponent<UIButtonMessage>().data;
        SureBuy(buyValue);
    }

    /// <summary>
    /// Gold is checked on the client first; too little opens the recharge dialog and sends nothing.
    /// </summary>
    private void SureBuy(uint costValue)
    {
        if (costValue > HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Gold))
        {
            InitRechargeGO();
        }
        else
        {
            CGFastBuyReq fReq = new CGFastBuyReq();
            fReq.fast_buy_type = (uint)mBuyType;
            // Only the monster types send the monster id as a parameter.
            if (mBuyType == EFastBuyType.EBT_DailyKillMonster || mBuyType == EFastBuyType.EBT_TreasureMonster)
            {
                if (mData != null)
                    fReq.param.Add((uint)mData);
            }
            GSNetManager.Instance.SendData("protocol.CGFastBuyReq", fReq);
            // toggle is only set once a dialog has been built, so a direct purchase without one
            // leaves the reminder setting alone.
            if (toggle != null && toggle.value)
                SystemConfigSave.Instance().CloseRemindTip(tipType);
        }
    }

    private void OnClickRecharge()
    {
        OnClickClose();
        GameObject GM_Recharge = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043ChongZhi)) as GameObject;
        // Opens the recharge screen after closing the current modal.
        GameSceneController.Instance.ShowGO(0, 8, GM_Recharge);
    }

    /// <summary>
    /// Handles the max-VIP dialog: the right button opens recharge, any other closes.
    /// </summary>
    private void OnClickBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx)
    {
        if (idx == ENModalButtonIndex.RIGHT)
        {
            OnClickRecharge();
        }
        else
        {
            OnClickClose();
        }
    }

    public void OnRecvBuySuccess(uint buyType)
    {
        if(nowBuyGO != null)
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);

        // A reply for a different type than the one last set up is logged and ignored, after the
        // dialog is closed.
        if((uint)(int)mBuyType != buyType)
        {
            Debug.LogError("Error BuyType");
            return;
        }

        switch(mBuyType)
        {
            case EFastBuyType.EBT_Online:
            case EFastBuyType.EBT_AOE:
            case EFastBuyType.EBT_Arena:
            case EFastBuyType.EBT_DailyKillMonster:
            case EFastBuyType.EBT_Dungeon:
            case EFastBuyType.EBT_TreasureMonster:
            case EFastBuyType.EBT_KingMatch:
                // Every listed type shows its name and lastRecoverValue from InitBuyGO.
                GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextByIdWithArgs("fastbuy.success.desc", LanguageManager.Instance.GetTextById(string.Empty + mBuyType), lastRecoverValue));
                break;
            default:
                GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextById("fastbuy.success"));
                break;
        }
    }

    /// <summary>
    /// Uses one of the potion stored on the use button and closes the buy dialog without spending
    /// gold.
    /// </summary>
    private void OnClickUseRecover(GameObject go)
    {
        uint itemType = (uint)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendCGUseItemReq(itemType, 1);
        if (nowBuyGO != null)
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
}
