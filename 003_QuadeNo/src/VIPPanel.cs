/*
 * Builds the VIP screen: a header with the player's level and spending progress, and a scrolling
 * list with one entry per VIP level from 1 to the configured maximum. Awake builds each level's
 * numbered perk text into showDatas, wires the close and recharge buttons, and gives the grid a
 * VIPItemProvider. The grid then calls back through that provider into GetContentCount, FetchGO,
 * InitGO and ReleaseGO. FetchGO fills in gift details from config, and InitGO sets the buy button
 * from the player's level and purchase history. Buying sends a gift request to the server, and the
 * static Instance exposes the open panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using data;

/// <summary>
/// Passes grid callbacks to the panel. While panel is null, it reports 0 entries, returns no object
/// and ignores init and release.
/// </summary>
public class VIPItemProvider : IUIGridDynContentProvider {
    private VIPPanel panel;
    public VIPItemProvider(VIPPanel inputPanel) {
        this.panel = inputPanel;
    }

    public override int GetContentCount() {
        if (panel != null) {
            return panel.GetContentCount();
        }
        return 0;
    }

    public override GameObject FetchGameObject(int index) {
        if (panel != null) {
            return panel.FetchGO(index);
        }
        return null;
    }

    public override void InitGameObject(int index) {
        if (panel != null) {
            panel.InitGO(index);
        }
    }

    public override void ReleaseGameObject(int index, GameObject go) {
        if (panel != null) {
            panel.ReleaseGO(go);
        }
    }
}

/// <summary>
/// Holds one list entry. desc keeps the level's perk lines, numbered and separated by newlines.
/// </summary>
public class VIPDescData {
    public uint vipLevel;
    public string desc;
}

public class VIPPanel : IPanelBase {
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so it is null while no VIP panel exists.
    /// </summary>
    private static VIPPanel instance;
    public static VIPPanel Instance {
        get { return instance; }
    }
    private SpriteLink spriteLink;
    private ScrollList scrollList;

    /// <summary>
    /// Zero-based list index of the player's current VIP level. OnStart uses it as the grid's first
    /// index.
    /// </summary>
    private int nowIndex;
    private uint maxVIP;

    private List<VIPDescData> showDatas = new List<VIPDescData>();

    void Awake() {
        instance = this;

        maxVIP = ConfigInstance.Instance().GetMaxVIPLevel();
        uint nowVIP = ConfigInstance.Instance().GetMyVIPLV();

        // Levels start at 1, so showDatas[i - 1] holds level i. FetchGO and InitGO rely on this
        // index mapping.
        for (uint i = 1; i <= maxVIP; i++) {
            VIPDescData descData = new VIPDescData();
            showDatas.Add(descData);
            descData.vipLevel = i;
            List<VIPControlNewFunction> newFuncs = ConfigInstance.Instance().GetVIPNewFunctionByLevel(i);
            if (newFuncs == null) {
                Debug.LogError("No new funcs found at VIP level: " + i);
            } else {
                int num = 1;
                string split = "\n";
                for (int j = 0; j < newFuncs.Count; j++) {
                    VIPControlNewFunction newFunction = newFuncs[j];
                    string tmpStr = string.Empty;
                    // OPEN entries use the plain text. PARAM entries put m_VIPParam into the text.
                    // Any other type still adds a numbered line with empty text.
                    if (newFunction.m_VIPControlType == EVIPControlVarType.OPEN) {
                        tmpStr = LanguageManager.Instance.GetTextById(newFunction.m_VIPDescStringId);
                    } else if (newFunction.m_VIPControlType == EVIPControlVarType.PARAM) {
                        object[] args = new object[]{newFunction.m_VIPParam};
                        tmpStr = LanguageManager.Instance.GetTextByIdWithArgs(newFunction.m_VIPDescStringId, args);
                    }
                    descData.desc += num + ". " + tmpStr + split;
                    num++;
                }
                // Trims the last separator. Example: perks "A" and "B" build "1. A\n2. B\n", which
                // becomes "1. A\n2. B".
                descData.desc = descData.desc.Substring(0, descData.desc.Length - split.Length);
            }
        }

        // Example: VIP 3 gives index 2. VIP 0 gives -1, which the next line clamps to 0.
        nowIndex = (int)nowVIP - 1;
        nowIndex = nowIndex < 0 ? 0 : nowIndex;

        spriteLink = gameObject.GetComponent<SpriteLink>();
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMsg.functionName = "OnClickClose";
        btnMsg.target = gameObject;

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("rechargeBtn").gameObject);
        btnMsg.functionName = "OnClickRecharge";
        btnMsg.target = gameObject;

        scrollList = spriteLink.GetScroll("list");
        scrollList.gridDyn.SetContentProvider(new VIPItemProvider(this));
        scrollList.gridDyn.initType = UIGridDyn.InitType.FromMiddle;

        Refresh();
    }

    protected override void  OnStart() {
        base.OnStart();
        // manualMinIndex is set before the provider is reset, so the rebuilt grid starts at the
        // player's current level.
        scrollList.gridDyn.manualMinIndex = nowIndex;
        scrollList.gridDyn.ResetContentProvider();
        scrollList.gridDyn.Reposition(true);
    }

    protected override void  OnDestroyCallBack() {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Redraws the header from the current VIP level and total paid. It runs at the end of Awake.
    /// </summary>
    public override void Refresh() {
        base.Refresh();

        uint nowVIP = ConfigInstance.Instance().GetMyVIPLV();
        Transform nextLevelTrans = spriteLink.GetTransform("nextLevel");
        Transform maxLevelTrans = spriteLink.GetTransform("maxLevel");

        UILabel nowLv_label = spriteLink.GetSpriteText("nowLevel");
        nowLv_label.text = "" + nowVIP;

        UILabel nextLv_label = spriteLink.GetSpriteText("upgradeTo");
        UILabel needGold_label = spriteLink.GetSpriteText("needGold");

        UILabel progress_label = spriteLink.GetSpriteText("progress");
        UISlider progress_slider = spriteLink.GetSlider("progress");
        // At or above the maximum level, the next-level block is swapped for the max-level block
        // and the bar shows full.
        if (nowVIP >= maxVIP) {
            nextLevelTrans.gameObject.SetActive(false);
            maxLevelTrans.gameObject.SetActive(true);

            progress_label.text = "";
            progress_slider.value = 1;
        } else {
            nextLevelTrans.gameObject.SetActive(true);
            maxLevelTrans.gameObject.SetActive(false);

            uint nextLv = nowVIP + 1;
            nextLv_label.text = "" + nextLv;

            VIPLevelTemplate vipTemplate = ConfigInstance.Instance().GetVIPTemplateByLevel(nextLv);
            uint vipMoney = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_TotalPayValue);

            // Shows the remaining amount and the paid/needed ratio. Example: needed 1000 and paid
            // 400 show 600, "400/1000" and a bar at 0.4.
            uint needMoney = vipTemplate.m_NeedMoney - vipMoney;
            needGold_label.text = "" + needMoney;

            progress_label.text = string.Format("{0}/{1}", vipMoney, vipTemplate.m_NeedMoney);
            // A zero requirement would divide by zero, so the bar is set to full and the error is
            // logged.
            if (vipTemplate.m_NeedMoney == 0) {
                progress_slider.value = 1;
                Debug.LogError("Must be config error!");
            } else {
                progress_slider.value = (float)vipMoney / vipTemplate.m_NeedMoney;
            }
        }
    }

    public override void RefreshSpec() {
        base.RefreshSpec();
        if (scrollList.gridDyn != null) {
            // Asks the grid to re-initialise the entries it is currently showing.
            scrollList.gridDyn.ReInitAllShowedItems(0);
        }
    }

    public int GetContentCount() {
        return showDatas.Count;
    }

    /// <summary>
    /// Takes a pooled item prefab and fills in the level title, perk text and gift details for
    /// entry index. It returns null if the index is past the list or if any config lookup in the
    /// chain fails.
    /// </summary>
    public GameObject FetchGO(int index) {
        if (index >= showDatas.Count) {
            Debug.LogError("Index out of count!");
            return null;
        }

        VIPDescData vipData = showDatas[index];

        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_043VIP_Res);
        SpriteLink gosl = go.GetComponent<SpriteLink>();

        LanguageManager.Instance.SetSpriteTextWithStringId(gosl.GetSpriteText("descTitle"), "vip.descTitle", vipData.vipLevel);
        LanguageManager.Instance.SetSpriteText(gosl.GetSpriteText("desc"), vipData.desc);

        gosl.GetSpriteText("giftBagTitleVIP").text = "" + vipData.vipLevel;

        // The lookup chain runs from the gift for this level, to its loot, to the loot's first
        // item, to the consumption's gold price. A miss at any step stops the fill.
        GiftTemplate vipGift = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetVIPGiftTemplateByVIPLevel(vipData.vipLevel);
        if (vipGift == null) {
            return null;
        }
        gosl.GetSpriteText("origPrice").text = "" + vipGift.origPrice;

        LootBase vipGiftLoot = ConfigInstance.Instance().GetLoot(vipGift.lootID);
        if (vipGiftLoot == null) {
            return null;
        }

        ItemBase item = ConfigInstance.Instance().GetItem(vipGiftLoot.GetFirstItemID());
        if (item == null) {
            return null;
        }

        LanguageManager.Instance.SetSpriteText(gosl.GetSpriteText("giftBagDesc"), item.effect);
        IconDynAtlasManager.Instance.SetSprite(gosl.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(gosl.GetPackedSprite("quality"), item.Quality);

        ConsumptionTemplate vipGiftConsumption = ConfigInstance.Instance().GetConsumption(vipGift.consumptionID);
        if (vipGiftConsumption == null) {
            return null;
        }
        uint nowPrice = vipGiftConsumption.GetConsumptionParamByType(EConsumptionParams.ECP_GOLD);

        gosl.GetSpriteText("nowPrice").text = "" + nowPrice;

        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(gosl.GetButton("item").gameObject);
        btnMsg.functionName = "OnClickGiftBag";
        btnMsg.target = gameObject;
        // The item button carries the loot id, which OnClickGiftBag reads back to preview the
        // gift.
        btnMsg.data = vipGift.lootID;
        return go;
    }

    /// <summary>
    /// Runs for an entry the grid already holds. There are three button states: level not reached
    /// shows a disabled "buy", gift already bought shows a disabled "hasBought", and otherwise
    /// "buy" is enabled and carries giftID.
    /// </summary>
    public void InitGO(int index) {
        VIPDescData vipData = showDatas[index];

        GameObject go = scrollList.gridDyn.GetGOByIndex(index);
        SpriteLink gosl = go.GetComponent<SpriteLink>();

        GiftTemplate vipGift = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetVIPGiftTemplateByVIPLevel(vipData.vipLevel);

        uint nowVIP = ConfigInstance.Instance().GetMyVIPLV();
        if (nowVIP < vipData.vipLevel) {
            LanguageManager.Instance.SetSpriteTextWithStringId(gosl.GetSpriteText("btnLabel"), "vip.buy");
            gosl.GetButton("buy").isEnabled = false;
        } else {
            if (HeroData.Instance.HasBoughtGiftID(vipGift.giftID)) {
                LanguageManager.Instance.SetSpriteTextWithStringId(gosl.GetSpriteText("btnLabel"), "vip.hasBought");
                gosl.GetButton("buy").isEnabled = false;
            } else {
                LanguageManager.Instance.SetSpriteTextWithStringId(gosl.GetSpriteText("btnLabel"), "vip.buy");
                gosl.GetButton("buy").isEnabled = true;

                UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(gosl.GetButton("buy").gameObject);
                btnMsg.functionName = "OnClickBuy";
                btnMsg.target = gameObject;
                btnMsg.data = vipGift.giftID;
            }
        }
    }

    /// <summary>
    /// Opens a gift preview modal for the first item of the loot stored on the clicked button. It
    /// does nothing if the loot is missing or has no items.
    /// </summary>
    void OnClickGiftBag(GameObject go) {
        uint lootID = (uint)go.GetComponent<UIButtonMessage>().data;

        LootBase lootBase = ConfigInstance.Instance().GetLoot(lootID);
        if (lootBase == null) {
            return;
        }

        if (lootBase.AllItemIDs.Count <= 0) {
            return;
        }
        uint vipItemID = lootBase.AllItemIDs[0];

        GameObject boxContent = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_014LiBaoYuLan)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, boxContent);
        GiftController gc = boxContent.GetComponent<GiftController>();
        gc.SetGiftInfo(vipItemID, false);
    }

    void OnClickBuy(GameObject go) {
        // Reads the gift id that InitGO stored on the button and sends the request. Nothing local
        // changes here.
        uint giftID = (uint)go.GetComponent<UIButtonMessage>().data;
        SendCGGetGiftReq(giftID);
    }

    public void ReleaseGO(GameObject go) {
        // Returns an entry fetched in FetchGO to the pool.
        PoolManager.Instance().ReleaseObj(go);
    }

    private void SendCGGetGiftReq(uint giftID) {
        protocol.CGGetGiftReq getGiftReq = new protocol.CGGetGiftReq();
        getGiftReq.id = giftID;
        GSNetManager.Instance.SendData("protocol.CGGetGiftReq", getGiftReq);
    }

    void OnClickClose(GameObject go) {
        GameSceneController.Instance.DestroyGO(0, 8);
    }

    void OnClickRecharge(GameObject obj) {
        // Closes this panel with the same call as the close button, then shows the recharge prefab
        // using the same arguments.
        GameSceneController.Instance.DestroyGO(0, 8);
        GameObject rechargePanel = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043ChongZhi)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 8, rechargePanel);
    }
}
