/*
 * Runs the gift-box preview panel and keeps a static reference to the live instance from Awake
 * until destroy. A caller sets the box id and whether it can be opened through SetGiftInfo.
 * OnStart then labels the main button to close or to claim, and fills a grid with one row per
 * reward from the box's loot. Loot parameter rows show an award-type icon, while item rows show
 * the item's icon and quality and open the item view when clicked. Claiming sends a use-item
 * request for one box and closes the modal layer.
 */
using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

public class GiftController : IPanelBase
{
    private uint giftId;
    private bool canGet;
    /// <summary>
    /// Assigned in Awake and cleared in OnDestroyCallBack; it stays null while no panel exists.
    /// </summary>
    private static GiftController instance = null;
    private SpriteLink spriteLink;
    private UIGrid grid;
    private UIScrollView scrollView;
    private List<object> nowShowItems = new List<object>();

    /// <summary>
    /// OnStart reads these fields, so this must be called before OnStart runs.
    /// </summary>
    public void SetGiftInfo(uint _giftId, bool _canGet)
    {
        giftId = _giftId;
        canGet = _canGet;
    }

    public static GiftController Instance
    {
        get { return GiftController.instance; }
    }

    private void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        // The grid and the scroll view both come from the "gift" scroll entry of the SpriteLink.
        grid = spriteLink.GetScroll("gift").grid;
        scrollView = spriteLink.GetScroll("gift").panel;
        UIButtonMessage uim = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        uim.target = this.gameObject;
        uim.functionName = "OnClickClose";
    }

    protected override void OnStart()
    {
        UIButtonMessage uim;
        // Both branches set the same tip. Only the button label and its handler differ: close when
        // the box cannot be claimed, claim otherwise.
        if (!canGet)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("tip"),"static.giftPreview.tip01");
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"),"static.bag.close");
            uim = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("getBtn").gameObject);
            uim.target = this.gameObject;
            uim.functionName = "OnClickClose";
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("tip"),"static.giftPreview.tip01");
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"),"static.giftPreview.btnName01");
            uim = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("getBtn").gameObject);
            uim.target = this.gameObject;
            uim.functionName = "OnClickGetGift";
        }
        //宝箱奖励预览信息
        ItemBase idb = ConfigInstance.Instance().GetItem(giftId);
        if (idb == null)
        {
            return;
        }
        BoxConfig boxConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig;
        BoxBase box = boxConfig.GetBoxById(idb.SublistID);
        if (box == null)
        {
            return;
        }
        LootBase equip = ConfigInstance.Instance().GetLoot(box.lootId);
        if (equip == null)
        {
            return;
        }
        //奖励参数预览
        foreach (uint id in equip.allPrograms.Keys)
        {
            if (equip.allPrograms[id] == 0)
            {
                continue;
            }
            GameObject go = UIHelper.AddChild(grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_014LiBaoYuLan_Res));
            SpriteLink sl = go.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("name"), LanguageManager.Instance.GetTextById(((EParamAwardType)id).ToString()));
            sl.GetSpriteText("num").text =string.Empty+ equip.allPrograms[id];
            UIHelper.InitRewardParamSprite(sl.GetPackedSprite("icon"), (EParamAwardType)id); 
        }
        //奖励道具预览
        foreach(uint id in equip.allItems.Keys)
        {
            if(equip.allItems[id]==0)
            {
                continue;
            }
            GameObject go = UIHelper.AddChild(grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_014LiBaoYuLan_Res));
            SpriteLink sl = go.GetComponent<SpriteLink>();
            idb = ConfigInstance.Instance().GetItem(id);
            LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("name"),Consts.ItemQualityColorStr[(EItemQuality)idb.Quality] +idb.m_ItemName+"[-]");
            sl.GetSpriteText("num").text = string.Empty + equip.allItems[id];
            IconDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite("icon"), idb.m_AtlasPath, idb.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(sl.GetPackedSprite("quality"), idb.Quality);
            uim = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("btn").gameObject);
            uim.target = this.gameObject;
            uim.data = id;
            uim.functionName = "OnClickOneItem";
        }
        // Repositions the grid once, after all rows are added, so the rows are laid out in order.
        grid.Reposition();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        GiftController.instance = null;
    }

    private void OnClickGetGift(GameObject go)
    {
        // Uses exactly one of the box, then closes the panel's modal layer without waiting for a
        // reply.
        GSNetManager.Instance.SendCGUseItemReq(giftId, 1);
        OnClickClose();
    }

    public void OnClickOneItem(GameObject go)
    {
        uint itemId = (uint)go.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowItem(itemId);
    }

    public void OnClickOneEquip(GameObject go)
    {
        uint templateId = (uint)go.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowItem(templateId);
    }

    private void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
}
