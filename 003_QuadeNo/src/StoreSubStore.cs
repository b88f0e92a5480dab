/*
 * Shows the store's regular goods as a scrolling grid fed by the server. Awake sends a store
 * config request, and OnRecvGCGetStoreConfigAck stores the settings, attaches a StoreItemProvider
 * that calls back into FetchGO, InitGO and ReleaseGO, and scrolls to an item the store panel asked
 * for. Buying uses a small dialog: OnClickBuyBtn records the row in currentIndex and opens it, the
 * change handlers adjust buyNum, and OK sends a buy request with that row's goods id and quantity.
 * Those dialog handlers therefore rely on OnClickBuyBtn having run first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using data;
using protocol;

public class StoreSubStore : IPanelBase
{
    static StoreSubStore  instance;

    SpriteLink            spriteLink;

    ScrollList            scrollList;

    /// <summary>
    /// Index into allSettings of the row whose buy dialog is open; set by OnClickBuyBtn and read by
    /// the dialog handlers.
    /// </summary>
    int                   currentIndex = 0;

    /// <summary>
    /// SpriteLink of the open buy dialog, used to update its count and cost labels.
    /// </summary>
    SpriteLink            buyLink;

    /// <summary>
    /// Quantity in the buy dialog, reset to 1 whenever the dialog opens and never allowed below 1.
    /// </summary>
    int                   buyNum = 0;

    /// <summary>
    /// Empty until the server ack replaces it, so the grid sees zero rows before then.
    /// </summary>
    List<PBStoreSetting>  allSettings = new List<PBStoreSetting>();

    public static StoreSubStore   Instance { get { return instance; } }

    void Awake()
    {
        instance       = this;
        spriteLink     = gameObject.GetComponent<SpriteLink>();

        UIButtonMessage btnCheckVip     = UIButtonMessage.AttachUIButtonMessageForGO( spriteLink.GetButton("vip").gameObject );
        btnCheckVip.target              = gameObject;
        btnCheckVip.functionName        = "OnClickVIP";

        // scrollList is assigned before the request goes out because the ack handler uses it.
        scrollList     = spriteLink.GetScroll("itemList");

        SendCGGetStoreConfigReq();
    }

    override protected void OnStart()
    {
        base.OnStart();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();

        instance        = null;
    }

    void OnClickVIP(GameObject go)
    {
        GameSceneController.Instance.ShowGO( GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_043VIP);
    }

    /// <summary>
    /// Re-initialises the rows the grid currently shows, provided the scroll list exists.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();

        if( scrollList != null )
        {
            scrollList.gridDyn.ReInitAllShowedItems(0);
        }
    }

    public int GetContentCount()
    {
        return allSettings.Count;
    }

    public GameObject FetchGO(int index)
    {
        // An out-of-range index logs an error and gives the grid no object.
        if( index >= allSettings.Count )
        {
            Debug.LogError("Index out of count!");
            return null;
        }

        PBStoreSetting setting  = allSettings[index];
        PBLootReward rewards    = setting.goods;
        // A row shows the first template award with a nonzero count. A row without one, or whose
        // item is missing from config, logs an error and yields no object.
        PBTemplateItemLootAward tempReward  = GetTemplateByLootReward( rewards );

        if( tempReward == null )
        {
            Debug.LogError("reward item not found!");
            return null;
        }

        ItemBase itemObj    = ConfigInstance.Instance().GetItem( tempReward.template_id );
        if( itemObj == null )
        {
            Debug.LogError("Item not found in lootReward!");
            return null;
        }

        GameObject prefab = PoolManager.Instance().FetchObj( Consts.GamePrefabPath + Consts.GM_022ShangCheng_02ShangCheng_Res );
        SpriteLink spriteLink = prefab.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteText( spriteLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)itemObj.Quality] + itemObj.m_ItemName );
        LanguageManager.Instance.SetSpriteText( spriteLink.GetSpriteText("desc"), itemObj.effect );

        UISprite sprite_const   = spriteLink.GetPackedSprite("moneyType01");
        UISprite sprite_const1  = spriteLink.GetPackedSprite("moneyType02");
        UIHelper.InitConsumeSprite( sprite_const, (EConsumptionParams)setting.cost_type, false );
        UIHelper.InitConsumeSprite( sprite_const1, (EConsumptionParams)setting.cost_type, false );
        // The price shown is what RealConsumeMoney returns for a shop purchase, given the row's
        // cost type and money. Store rows have no original price, so that label is hidden and the
        // current price is centred.
        spriteLink.GetSpriteText("price").text  = "" + HeroData.Instance.RealConsumeMoney( EPlayBehaviorType.EPlayBehaviorType_ShopBuy, (EConsumptionParams)setting.cost_type, setting.money);
        spriteLink.GetTransform("primiPrice").gameObject.SetActive( false );
        spriteLink.GetTransform("nowPrice").localPosition = Vector3.zero;

        UISprite sprite_icon    = spriteLink.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite( sprite_icon, itemObj.m_AtlasPath, itemObj.m_SpriteName );
        UISprite sprite_quality = spriteLink.GetPackedSprite("quality");
        UIHelper.SetQualitySpriteByQuality( sprite_quality, itemObj.Quality );
        UISprite sprite_bg      = spriteLink.GetPackedSprite("bg");
        UIHelper.SetQualityBGByQuality( sprite_bg, itemObj.Quality );

        spriteLink.GetSpriteText("num").text    = string.Empty;

        Transform transform_hot = spriteLink.GetTransform("hot");
        transform_hot.gameObject.SetActive( false );

        Transform transform_sign = spriteLink.GetTransform("sign");

        // Item types 11, 21, 41, 51 and 71 show the static.notfull sign, type 31 shows
        // acupoint.hun, and other types hide it.
        switch ( itemObj.ItemType )
        {
            case 11:
            case 21:
            case 41:
            case 51:
            case 71:
                {
                    transform_sign.gameObject.SetActive( true );
                    LanguageManager.Instance.SetSpriteTextWithStringId(transform_sign.FindChild("Label").GetComponent<UILabel>(), "static.notfull", null);
                }
                break;
            case 31:
                {
                    transform_sign.gameObject.SetActive( true );
                    LanguageManager.Instance.SetSpriteTextWithStringId(transform_sign.FindChild("Label").GetComponent<UILabel>(), "acupoint.hun", null);
                }
                break;
            default:
                transform_sign.gameObject.SetActive( false );
                break;
        }

        // Runs after the switch and decides the final sign state. Type 31 keeps acupoint.hun
        // shown, and every other type, including those the switch just showed, ends with the sign
        // hidden.
        if ( itemObj.ItemType == 31 )
        {
            spriteLink.GetTransform("sign").gameObject.SetActive( true );
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetTransform("sign").FindChild("Label").GetComponent<UILabel>(), "acupoint.hun", null);
        }
        else
        {
            spriteLink.GetTransform("sign").gameObject.SetActive( false );
        }

        UIButtonMessage uiButtonMessage1 = UIButtonMessage.AttachUIButtonMessageForGO( spriteLink.GetButton("check").gameObject );
        uiButtonMessage1.functionName     = "OnClickCheck";
        uiButtonMessage1.target           = gameObject;
        // The item id travels on the check button and is cast back to uint in OnClickCheck.
        uiButtonMessage1.data             = itemObj.ItemID;

        spriteLink.GetButton("buy").isEnabled   = true;

        UIButtonMessage uiButtonMessage2 = UIButtonMessage.AttachUIButtonMessageForGO( spriteLink.GetButton("buy").gameObject );
        uiButtonMessage2.functionName     = "OnClickBuyBtn";
        uiButtonMessage2.target           = gameObject;
        // The row index travels on the buy button, and OnClickBuyBtn reads it back into
        // currentIndex.
        uiButtonMessage2.data             = index;

        return prefab;
    }

    void OnClickCheck(GameObject go)
    {
        UIButtonMessage uiButtonMessage     = go.GetComponent<UIButtonMessage>();
        uint            itemId              = (uint)uiButtonMessage.data;

        GameSceneController.Instance.InitTemplateItemSecondaryUI( itemId, ENModalType.Check );
    }

    /// <summary>
    /// Re-resolves the row's item, then instantiates and shows the quantity dialog and wires its
    /// buttons to this object. The add and minus buttons carry +1, +10, -1 and -10, OK buys, and
    /// cancel and close shut the dialog.
    /// </summary>
    void OnClickBuyBtn(GameObject go)
    {
        UIButtonMessage uiButtonMessage     = go.GetComponent<UIButtonMessage>();

        currentIndex                        = (int)uiButtonMessage.data;

        PBStoreSetting setting              = allSettings[currentIndex];
        PBLootReward rewards                = setting.goods;
        PBTemplateItemLootAward tempReward  = GetTemplateByLootReward( rewards );

        if( tempReward == null )
        {
            Debug.LogError("reward item not found!");
            return ;
        }

        ItemBase itemObj    = ConfigInstance.Instance().GetItem( tempReward.template_id );
        if( itemObj == null )
        {
            Debug.LogError("Item not found in lootReward!");
            return ;
        }

        GameObject prefab = Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_067GouMai)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog( GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, prefab );
        buyLink             = prefab.GetComponent<SpriteLink>();
        // Every opening starts at quantity 1, so the cost label first shows the money value
        // itself, for example 50.
        buyNum              = 1;
        LanguageManager.Instance.SetSpriteText( buyLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)itemObj.Quality] + itemObj.m_ItemName );
        buyLink.GetSpriteText("num").text = "" + buyNum;
        buyLink.GetSpriteText("cost").text  = ""+ setting.money*buyNum;

        uiButtonMessage             = UIButtonMessage.AttachUIButtonMessageForGO( buyLink.GetButton("add").gameObject );
        uiButtonMessage.target      = gameObject;
        uiButtonMessage.functionName    = "OnClickChangeBuyNum";
        uiButtonMessage.data        = 1;

        uiButtonMessage             = UIButtonMessage.AttachUIButtonMessageForGO( buyLink.GetButton("addTen").gameObject );
        uiButtonMessage.target      = gameObject;
        uiButtonMessage.functionName    = "OnClickChangeBuyNum";
        uiButtonMessage.data        = 10;

        uiButtonMessage             = UIButtonMessage.AttachUIButtonMessageForGO( buyLink.GetButton("minus").gameObject );
        uiButtonMessage.target      = gameObject;
        uiButtonMessage.functionName    = "OnClickChangeBuyNum";
        uiButtonMessage.data        = -1;

        uiButtonMessage             = UIButtonMessage.AttachUIButtonMessageForGO( buyLink.GetButton("minusTen").gameObject );
        uiButtonMessage.target      = gameObject;
        uiButtonMessage.functionName    = "OnClickChangeBuyNum";
        uiButtonMessage.data        = -10;

        uiButtonMessage             = UIButtonMessage.AttachUIButtonMessageForGO( buyLink.GetButton("ok").gameObject );
        uiButtonMessage.target      = gameObject;
        uiButtonMessage.functionName    = "OnClickBuyOneItem";

        uiButtonMessage             = UIButtonMessage.AttachUIButtonMessageForGO( buyLink.GetButton("cancel").gameObject );
        uiButtonMessage.target      = gameObject;
        uiButtonMessage.functionName    = "OnClickCloseBuyObj";

        uiButtonMessage             = UIButtonMessage.AttachUIButtonMessageForGO( buyLink.GetButton("close").gameObject );
        uiButtonMessage.target      = gameObject;
        uiButtonMessage.functionName    = "OnClickCloseBuyObj";
    }

    /// <summary>
    /// Applies a step and clamps the result at 1, with no upper limit. From 1, a +10 step first
    /// resets to 0 and gives 10 instead of 11, while +1 from 1 gives 2. A -10 step from 5 gives -5,
    /// which is clamped to 1. Cost is then recomputed, for example 10 × 50 = 500.
    /// </summary>
    void OnClickChangeBuyNum(GameObject go)
    {
        UIButtonMessage uiBtnMessage    = go.GetComponent<UIButtonMessage>();
        int incNum  = (int)uiBtnMessage.data;
        if( buyNum == 1 && incNum > 1 )     buyNum  = 0;
        buyNum                  += incNum;
        if( buyNum <= 1 )       buyNum  = 1;

        buyLink.GetSpriteText("num").text = "" + buyNum;
        PBStoreSetting setting  = allSettings[currentIndex];
        buyLink.GetSpriteText("cost").text  = ""+ setting.money*buyNum;
    }

    /// <summary>
    /// Closes the dialog first, then sends the buy with the row's goods id and the chosen quantity.
    /// </summary>
    void OnClickBuyOneItem(GameObject go)
    {
        GameSceneController.Instance.CloseModalDialog( GameSceneController.ANCHOR_LAYER.GS_UI_MODULE );
        PBStoreSetting setting  = allSettings[currentIndex];
        SendCGBuyReq( setting.goods_id, (uint)buyNum );
    }

    void OnClickCloseBuyObj(GameObject go)
    {
        GameSceneController.Instance.CloseModalDialog( GameSceneController.ANCHOR_LAYER.GS_UI_MODULE );
    }

    /// <summary>
    /// Sends a buy of exactly one unit of the row at currentIndex and ignores its argument.
    /// </summary>
    void OnClickSureBuyItem(object obj)
    {
        PBStoreSetting setting  = allSettings[currentIndex];
        SendCGBuyReq( setting.goods_id, 1 );
    }

    /// <summary>
    /// Fills only the owned count, read from the hero's items by the award's template id. The row
    /// object must already sit in the grid at this index. A missing award or item logs an error and
    /// leaves the label unchanged.
    /// </summary>
    public void InitGO(int index)
    {
        GameObject go   = scrollList.gridDyn.GetGOByIndex(index);
        SpriteLink spriteLink   = go.GetComponent<SpriteLink>();

        PBLootReward rewards    = allSettings[index].goods;
        PBTemplateItemLootAward tempReward  = GetTemplateByLootReward( rewards );

        if( tempReward == null )
        {
            Debug.LogError("reward item not found!");
            return ;
        }

        ItemBase itemObj    = ConfigInstance.Instance().GetItem( tempReward.template_id );
        if( itemObj == null )
        {
            Debug.LogError("Item not found in lootReward!");
            return ;
        }

        uint own_num    = HeroData.Instance.GetItem( tempReward.template_id );
        LanguageManager.Instance.SetSpriteTextWithStringId( spriteLink.GetSpriteText("own"), "store.own", own_num );
    }

    public void ReleaseGO(GameObject go)
    {
        PoolManager.Instance().ReleaseObj( go );
    }

    /// <summary>
    /// Jumps the grid to the item the store panel asked for, where 0 means none. Each matching
    /// setting starts the grid at its index rounded down to a multiple of 4, so index 9 starts at
    /// 8. The loop does not stop at a match, so the call repeats for every match in list order.
    /// </summary>
    void OnGotoNeedItemId()
    {
        uint needItemId     = StorePanel.Instance.NeedItemId;
        if( needItemId != 0 )
        {
            for( int i  = 0; i < allSettings.Count; ++ i )
            {
                PBStoreSetting setting  = allSettings[i];
                PBLootReward rewards    = setting.goods;
                if( rewards != null )
                {
                    PBTemplateItemLootAward tempReward  = GetTemplateByLootReward( rewards );
                    if( tempReward != null )
                    {
                        if( tempReward.template_id == needItemId )
                        {
                            if( scrollList != null )
                            {
                                scrollList.gridDyn.ClearAndInitFromIndex((i/4)*4);
                            }
                        }
                    }
                }
            }
        }
    }

    void SendCGGetStoreConfigReq()
    {
        CGGetStoreConfigReq req     = new CGGetStoreConfigReq();
        GSNetManager.Instance.SendData<CGGetStoreConfigReq>( "protocol.CGGetStoreConfigReq", req, false );
    }

    public void OnRecvGCGetStoreConfigAck(GCGetStoreConfigAck recvData)
    {
        // The received list replaces the old one before the provider is attached, so the grid's
        // first count query sees the server's settings.
        allSettings                     = recvData.settings.settings;

        scrollList.gridDyn.SetContentProvider( new StoreItemProvider( this ) );

        scrollList.panel.ResetPosition();

        // Runs last, after the provider exists, so the jump acts on a filled grid.
        OnGotoNeedItemId();
    }

    void SendCGBuyReq(uint id, uint num)
    {
        CGBuyReq req    = new CGBuyReq();
        // The setting's goods id is sent as order_id.
        req.order_id    = id;
        req.num         = num;
        GSNetManager.Instance.SendData<CGBuyReq>( "protocol.CGBuyReq", req, false );
    }

    /// <summary>
    /// Returns the first template award with a nonzero num; for example, counts 0, 3, 5 give the
    /// award with 3. It returns null when none qualify or the list is empty, and the reward itself
    /// must not be null.
    /// </summary>
    PBTemplateItemLootAward GetTemplateByLootReward( PBLootReward reward )
    {
        for( int i = 0; i < reward.template_awards.Count; ++ i )
        {
            PBTemplateItemLootAward tempAward   = reward.template_awards[i];
            if( tempAward.num != 0 )
            {
                return tempAward;
            }
        }

        return null;
    }
}
