/*
 * Shows the player's VIP level with progress toward the next level, and purchase slots filled from
 * the server's recharge option list. OnStart runs the one-time Init, which wires buttons, hides
 * every slot, fills the VIP section through Refresh and requests the option list, and then stores
 * the six slot icon names. OnRecvRechargeSettings fills slots from the reply and puts each
 * option's pay id on its button. A slot click requests a bill number for that pay id, and
 * OnRecvGCRechargeBillnoAck passes it to the purchase path for the current client type.
 */
using System.Collections.Generic;
using UnityEngine;
using data;
using System;

public class RechargeController : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack.
    /// </summary>
    static RechargeController instance;
    public static RechargeController Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    SpriteLink spriteLink;
    Transform[] rechargeTrans;
    Transform tipTrans;

    protected override void OnStart()
    {
        base.OnStart();
        Init();
        // OnRecvRechargeSettings reads rechargeIcons[i] by slot index, so each slot it fills needs
        // an entry here.
        rechargeIcons[0] = "051ChongZhi_001";
        rechargeIcons[1] = "051ChongZhi_002";
        rechargeIcons[2] = "051ChongZhi_003";
        rechargeIcons[3] = "051ChongZhi_004";
        rechargeIcons[4] = "051ChongZhi_005";
        rechargeIcons[5] = "051ChongZhi_006";
    }

    /// <summary>
    /// Init does its work only on its first call; later calls do nothing.
    /// </summary>
    bool isInit = false;
    void Init()
    {
        if (isInit == false)
        {
            spriteLink = gameObject.GetComponent<SpriteLink>();
            rechargeTrans = spriteLink.GetTransformArr("recharge");
            tipTrans = spriteLink.GetTransform("tip");
            // The "no options" tip stays hidden until a reply arrives with an empty list.
            tipTrans.gameObject.SetActive(false);

            UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
            btnMsg.functionName = "OnClickClose";
            btnMsg.target = gameObject;

            btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("vip").gameObject);
            btnMsg.functionName = "OnClickVIP";
            btnMsg.target = gameObject;

            //////////init transform
            for (int i = 0; i < rechargeTrans.Length; i++)
            {
                // All slots start hidden; only those matched to an option in the reply are shown
                // again.
                rechargeTrans[i].gameObject.SetActive(false);
            }
            Refresh();
            // OnRecvRechargeSettings takes this request's reply type and uses the slots and tip
            // found above, so those lookups must come first.
            GSNetManager.Instance.SendCGGetRechargeOptionListReq();

            isInit = true;
        }

    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    // The main menu opens the screen right on the module anchor, the other screens on the main UI
    // (under its root): it is closed where it is.
    int ShownLayer()
    {
        return (int)(transform.parent.GetComponent<UIAnchor>() != null ? GameSceneController.ANCHOR_LAYER.GS_UI_MODULE : GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    void OnClickClose(GameObject go)
    {
        // Removes the panel from the camera layer at whichever anchor layer ShownLayer reports, so
        // it closes correctly from either opening.
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, ShownLayer());
    }

    void OnClickVIP(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, ShownLayer());
        // The VIP screen always opens on the main UI layer, whatever layer this panel was on.
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_043VIP);
    }



    void SendCGGetRechargeBillnoReq(uint payId)
    {
        Debug.LogError("Should add later...");
        // Sends only pay_id; the answer is expected as the ack type that OnRecvGCRechargeBillnoAck
        // casts to.
        protocol.CGGetRechargeBillnoReq req = new protocol.CGGetRechargeBillnoReq();
        req.pay_id = payId;

        GSNetManager.Instance.SendData("protocol.CGGetRechargeBillnoReq", req, false);
    }

    /// <summary>
    /// Slot index to icon sprite name in the recharge atlas, filled in OnStart.
    /// </summary>
    Dictionary<int, string> rechargeIcons = new Dictionary<int, string>();
    public void OnRecvRechargeSettings(protocol.GCGetRechargeOptionListAck data)
    {
        //Init the tip sprite...
        if (data.recharge_option_list.Count <= 0)
        {
            // Shows the tip only when the server offers no options.
            tipTrans.gameObject.SetActive(true);
        }

        //init the recharge options...
        for (int i = 0; i < data.recharge_option_list.Count; i++)
        {
            // Options beyond the number of slots are dropped: for example, with 8 options and 6
            // slots, only the first 6 are shown.
            if (i >= rechargeTrans.Length)
            {
                break;
            }
            rechargeTrans[i].gameObject.SetActive(true);
            var rechargeData = data.recharge_option_list[i];
            var rechargeLink = rechargeTrans[i].GetComponent<SpriteLink>();

            //init the icon...
            UIHelper.InitSprite(rechargeLink.GetPackedSprite("icon"), Consts.RechargeAtlasPath, rechargeIcons[i]);

            UILabel tmpLabel = null;
            tmpLabel = rechargeLink.GetSpriteText("gold");
            tmpLabel.text = "" + rechargeData.gold;

            tmpLabel = rechargeLink.GetSpriteText("name");
            LanguageManager.Instance.SetSpriteText(tmpLabel, rechargeData.name);

            string priceStr = "";
            tmpLabel = rechargeLink.GetSpriteText("symbol");

            // Each client type picks the currency string id for the symbol label, and the price is
            // cast to uint, which drops any fraction. A client type not listed leaves priceStr
            // empty, so the money label is blank and the symbol label keeps its earlier text.
            if (Consts.CLIENTTYPE == EClientType.ClientType_91)
            {
                priceStr = ((uint)rechargeData.price).ToString();
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "store.static.91coin");
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_AppStore_CH)
            {
                priceStr = ((uint)rechargeData.price).ToString();
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "store.static.yuan");
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS)
            {
                priceStr = ((uint)rechargeData.price).ToString();
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "store.static.ppcoin");
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_TongBuTui)
            {
                // This client shows ten times the price. The cast binds before the multiply, so a
                // price of 6.5 would become 6 and display as 60.
                priceStr = ((uint)rechargeData.price * 10).ToString();
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "store.static.tbcoin");
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_FastUse)
            {
                priceStr = ((uint)rechargeData.price).ToString();
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "store.static.kycoin");
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_UC_Android)
            {
                priceStr = ((uint)rechargeData.price).ToString();
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "store.static.uccoin");
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_AppStore_CH)
            {
                priceStr = ((uint)rechargeData.price).ToString();
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "store.static.yuan");
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_YouMi_Andriod)
            {
                priceStr = ((uint)rechargeData.price).ToString();
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "store.static.yuan");
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_AnZhi)
            {
                priceStr = ((uint)rechargeData.price).ToString();
                LanguageManager.Instance.SetSpriteTextWithStringId(tmpLabel, "store.static.yuan");
            }
            rechargeLink.GetSpriteText("money").text = "" + priceStr;

            UIButton tmpRechargeButton = rechargeLink.GetButton("btn");
            UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(tmpRechargeButton.gameObject);
            btnMsg.functionName = "OnClickRechargeBtn";
            btnMsg.target = gameObject;
            // The pay id goes on the UIButton's data, not on the UIButtonMessage, and
            // OnClickRechargeBtn reads it back from there.
            tmpRechargeButton.data = rechargeData.pay_id;
        }
    }

    void OnClickRechargeBtn(object obj)
    {
        // The message passes the clicked button's game object; its pay id was stored in
        // OnRecvRechargeSettings.
        GameObject go = (GameObject)obj;
        UIButton btn = go.GetComponent<UIButton>();
        uint payId = (uint)btn.data;

        SendCGGetRechargeBillnoReq(payId);
    }

    public void OnRecvGCRechargeBillnoAck(object obj)
    {
        protocol.GCGetRechargeBillnoAck ack = (protocol.GCGetRechargeBillnoAck)obj;
        Debug.Log("the payId is " + ack.pay_id);
        // The price and name used for the purchase come from local config looked up by the
        // acknowledged pay id, not from the option list the server sent.
        data.PBRechargeSetting rechargeData = ConfigInstance.Instance().GetRechargeByID(ack.pay_id);

        // uint.Parse throws if the stored platform value is missing or not a number, before any
        // purchase starts.
        uint platformType = uint.Parse(StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
        switch (Consts.CLIENTTYPE)
        {
            case EClientType.ClientType_91:
                // The 91 path starts a purchase only when the stored platform type is 3; otherwise
                // it just logs an error.
                if (platformType == 3)
                {
                    NativeInterface.BuyAsync_Wrapper(ack.billno, ack.pay_id.ToString(), rechargeData.name, rechargeData.price, rechargeData.price, 1);
                }
                else
                {
                    Debug.LogError("Wrong login type! Should be 91");
                }
                break;
            case EClientType.ClientType_25PP_IOS:
                if (PPInit.Instance() != null)
                {
                    PPInit.Instance().ExchangeGoodsWithPP(rechargeData.price, ack.billno);
                }
                // The status check for this bill is sent even when the PP instance is missing and
                // no purchase was started, and the UC branch does the same.
                OrderManager.Instance().SendStatusCheckReq(ack.billno, string.Empty);
                break;
            case EClientType.ClientType_AppStore_CH:
                Debug.Log("the appId is " + rechargeData.appstore_id);
                Debug.Log("the billno is " + ack.billno);
                // Passes the config's App Store product id with the bill number; this branch sends
                // no status check.
                NativeInterface.AppStoreBuy_Wrapper(rechargeData.appstore_id, ack.billno);
                break;
            case EClientType.ClientType_TongBuTui:
                Debug.Log("TB Recharge....");
                // The price is cast to int here, dropping any fraction; the KY branch below
                // instead passes it as text with two decimals, such as "6.00".
                NativeInterface.BuyGoodsWithTBCoins_Wrapper(ack.billno, (int)rechargeData.price);
                break;
            case EClientType.ClientType_FastUse:
                Debug.Log("KY Recharge...");
                Debug.Log("the price str is " + rechargeData.price.ToString("f2"));
                NativeInterface.BuyGoodsWithKY_Wrapper(ack.billno, rechargeData.price.ToString("f2"), rechargeData.name);
                OrderManager.Instance().SendStatusCheckReq(ack.billno, string.Empty);
                break;
            case EClientType.ClientType_YouMi_Andriod:
                Debug.Log("UMI Recharge...");
                NativeInterface.PayWithUMI_Wrapper(ack.billno, (int)rechargeData.price, rechargeData.name);
                OrderManager.Instance().SendStatusCheckReq(ack.billno, string.Empty);
                break;
            case EClientType.ClientType_UC_Android:
                Debug.Log("UC Recharge...");
                if (UCInit.Instance() != null)
                {
                    UCInit.Instance().UCPay(rechargeData.price, ack.billno);
                }
                OrderManager.Instance().SendStatusCheckReq(ack.billno, string.Empty);
                break;
            case EClientType.ClientType_Rekoo:
                Debug.Log("RK Recharge...");
                NativeInterface.PayWithRK_Wrapper(ack.billno, rechargeData.price, rechargeData.name);
                OrderManager.Instance().SendStatusCheckReq(ack.billno, string.Empty);
                break;
            // Any client type not listed here, such as anzhi, starts no purchase.
            default:
                break;
        }
    }

    public override void Refresh()
    {
        base.Refresh();

        uint vipLV = ConfigInstance.Instance().GetMyVIPLV();

        Transform nextLevel = spriteLink.GetTransform("nextLevel");
        Transform maxLevel = spriteLink.GetTransform("maxLevel");

        UILabel nowLevelLabel = spriteLink.GetSpriteText("nowLevel");
        nowLevelLabel.text = "" + vipLV;

        UILabel upgradeToLable = spriteLink.GetSpriteText("upgradeTo");
        UILabel needGoldLabel = spriteLink.GetSpriteText("needGold");
        UILabel progressLabel = spriteLink.GetSpriteText("progress");
        UISlider progressSlider = spriteLink.GetSlider("progress");

        uint maxTemplateLevel = ConfigInstance.Instance().GetMaxVIPLevel();
        if (vipLV >= maxTemplateLevel)
        {
            nextLevel.gameObject.SetActive(false);
            maxLevel.gameObject.SetActive(true);
            progressLabel.text = "";
            progressSlider.value = 1f;
        }
        else
        {
            nextLevel.gameObject.SetActive(true);
            maxLevel.gameObject.SetActive(false);
            // The next level's template is looked up by level number, so at VIP 3 the panel shows
            // level 4's requirement.
            uint nextLevelTemplateId = vipLV + 1;
            upgradeToLable.text = "" + nextLevelTemplateId;
            VIPLevelTemplate template = ConfigInstance.Instance().GetVIPTemplateByLevel(nextLevelTemplateId);

            // Total paid so far, read from the role variables.
            uint totalConsumeNum = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_TotalPayValue);

            // With a requirement of 100 and 30 paid, the need label shows 70, the progress text
            // reads "30/100" and the slider is set to 0.3.
            uint needMoney = template.m_NeedMoney - totalConsumeNum;
            needGoldLabel.text = "" + needMoney;

            progressLabel.text = string.Format("{0}/{1}", totalConsumeNum, template.m_NeedMoney);

            // A zero requirement cannot form a ratio, so the slider is set full and a config error
            // is logged instead.
            if (template.m_NeedMoney == 0)
            {
                progressSlider.value = 1f;
                Debug.LogError("Must be config error!");
            }
            else
            {
                progressSlider.value = (float)totalConsumeNum / (float)template.m_NeedMoney;
            }
        }
    }

}
