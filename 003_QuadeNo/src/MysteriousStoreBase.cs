/*
 * Lists the open mysterious shops as clickable slots on an adventure page and opens the
 * MysteriousStore panel for the clicked one. SetDataAndRefresh asks the server about each of the
 * three shop types named in Awake. OnRecvNpcShopInfo keeps the first non-empty reply per type
 * while that shop has not ended. OnUpdate calls Refresh every frame; Refresh re-lays the slots
 * whenever the number of shops changes, updates each slot's countdown, and drops shops whose end
 * time has passed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using data;

public class MysteriousStoreBase : IAdventureBase
{
    private static MysteriousStoreBase instance = null;
    //精灵文字链接器
    private SpriteLink spriteLink = null;
    //神秘商店
    private Transform[] stores;

    //显示的store数据
    Dictionary<ENpcShopType, data.PBNpcShopInfoDB> showInfos = new Dictionary<ENpcShopType, data.PBNpcShopInfoDB>();
    //商店名字
    Dictionary<ENpcShopType, string> shopNames = new Dictionary<ENpcShopType, string>();
    //商店Icon
    Dictionary<ENpcShopType, string> iconNames = new Dictionary<ENpcShopType, string>();
   

    public static MysteriousStoreBase Instance
    {
        get
        {
            return instance;
        }
    }

    private int listCount = 0;

    // The shops' slots of the page, their names and icons by type.
    void Awake()
    {
        instance = this;
        spriteLink = GetComponent<SpriteLink>();
        stores = spriteLink.GetTransformArr("store");
        // Shop types 1 to 3 get localized names from these suffixes and the icons shop01 to
        // shop03.
        string[] names = { "low", "high", "super" };
        for (int i = 0; i < names.Length; i++)
        {
            shopNames[(ENpcShopType)(i + 1)] = LanguageManager.Instance.GetTextById("static.mysteriousStore." + names[i]);
            iconNames[(ENpcShopType)(i + 1)] = "shop0" + (i + 1);
        }
    }

    public void OnRecvNpcShopInfo(protocol.GCNpcShopInfoAck data)
    {
        // Type 0 is kept whatever its end_time; a type already stored is not overwritten, and a
        // reply with no items is never added.
        if (data.type == 0 || data.info.end_time > Utility.GetNowUTC())
        {
            if (!showInfos.ContainsKey((ENpcShopType)data.type)
                && data.info.shop_item.Count > 0)
            {
                showInfos[(ENpcShopType)data.type] = data.info;
            }
        }
    }

    protected override void OnStart()
    {
        base.OnStart();
    }

    protected override void  OnUpdate()
    {
        base.OnUpdate();
        Refresh();
    }
    protected override void OnDestroyCallBack() 
    {
        base.OnDestroyCallBack();
    }

    /// <summary>
    /// 播放
    /// </summary>
    public void PlaySound()
    {
        ArrayList constValue = ConfigInstance.Instance().GetConstantArrayById(214);
        // Needs more than six entries; the seventh is an array whose first element names the
        // sound, played only when UIHelper.RandomChecker accepts the value of constant 212.
        if (constValue != null && constValue.Count > 6)
        {
            constValue = constValue[6] as ArrayList;
            string soundName = constValue[0].ToString();
            uint randomValue = (uint)ConfigInstance.Instance().GetConstantFloatValue(212);
            if (UIHelper.RandomChecker(randomValue))
            {
                SoundManager.Instance().PlaySound(soundName);
            }
        }
    }

    public override void Refresh()
    {
        base.Refresh();

        int i = showInfos.Count;

        List<data.ENpcShopType> keys = new List<ENpcShopType>();

        foreach (var key in showInfos.Keys)
        {
            if (!keys.Contains(key))
            {
                keys.Add(key);
            }
        }

        float posX = 0;
        float moveDis = 205;
        // Slots are re-laid only when the shop count differs from the last call. They sit 205
        // apart, centered on 0: 3 shops start at -(3-1)/2*205 = -205, giving -205, 0 and 205; 2
        // shops start at -(1-0.5)*205 = -102.5, giving -102.5 and 102.5.
        if (showInfos.Count != this.listCount)
        {
            if (i % 2 == 0 && i != 0)
            {
                posX = -(i / 2 - 0.5f) * moveDis;
            }
            else
            {
                posX = -(i - 1) / 2 * moveDis;
            }
            for (int j = 0; j < stores.Length; j++)
            {
                // Slots past the shop count are hidden; slot j takes the j-th key in the
                // dictionary's enumeration order for its name, icon and click data.
                if (j >= i)
                {
                    stores[j].gameObject.SetActive(false);
                }
                else if (stores[j] != null)
                {
                    stores[j].gameObject.SetActive(true);

                    stores[j].localPosition = new Vector3(posX + moveDis * j, stores[j].localPosition.y, stores[j].localPosition.z);

                    (stores[j].FindChild("Name/name")).GetComponent<UILabel>().text = "" + shopNames[keys[j]];
                    (stores[j].FindChild("icon")).GetComponent<UISprite>().spriteName = iconNames[keys[j]];
                    UIButtonMessage storeBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(stores[j].gameObject);
                    storeBtnMsg.target = this.gameObject;
                    storeBtnMsg.functionName = "OnClickEnterOneStore";
                    storeBtnMsg.data = (uint)keys[j];
                }
            }
        }

        this.listCount = showInfos.Count;

        // count is the 1-based slot that the same enumeration order maps to each shop.
        int count = 0;
        foreach (ENpcShopType item in showInfos.Keys)
        {
            ++count;
            if (stores.Length >= count && stores[count - 1].gameObject.activeSelf && item != ENpcShopType.NPC_SHOP_TYPE_INVALID)
            {
                // An end_time of 0 hides both countdown labels.
                if (showInfos[item].end_time == 0)
                {
                    stores[count - 1].FindChild("Label02").gameObject.SetActive(false);
                    stores[count - 1].FindChild("Label03").gameObject.SetActive(false);
                }
                else if (showInfos[item].end_time > Utility.GetNowUTC())
                {
                    stores[count - 1].FindChild("Label02").gameObject.SetActive(true);
                    stores[count - 1].FindChild("Label03").gameObject.SetActive(true);
                    LanguageManager.Instance.SetSpriteTextWithStringId((stores[count - 1].FindChild("Label02").GetComponent<UILabel>()), "static.mysteriousStore.left");
                    (stores[count - 1].FindChild("Label03").GetComponent<UILabel>()).text = "" + Utility.IntToTime((int)(showInfos[item].end_time - Utility.GetNowUTC()));
                }
                else if (showInfos.ContainsKey(item))
                {
                    // Removing an ended shop changes the dictionary being enumerated, so the loop
                    // stops at once; the next call sees a new count and re-lays the slots.
                    showInfos.Remove(item);
                    break;
                }
            }
        }

    }


    private void OnClickEnterOneStore(GameObject go)
    {
        // The panel is created and shown before NowShopType is set from the slot's boxed uint
        // data.
        GameObject panel = GameObject.Instantiate(ResourceLoader.GetPrefab
            (Consts.GamePrefabPath + Consts.GM_011QiYu_08ShenMiShangRen_Res01)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
            (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, panel);

        MysteriousStore store = panel.GetComponent<MysteriousStore>();
        store.NowShopType = (uint)go.GetComponent<UIButtonMessage>().data;
    }

    public override void SetDataAndRefresh(object obj)
    {
        base.SetDataAndRefresh(obj);
        // The shops that are open now answer with their goods.
        foreach (ENpcShopType type in shopNames.Keys)
        {
            GSNetManager.Instance.SendCGNpcShopInfoReq((uint)type);
        }
        // Runs before any reply arrives; replies show up later through the per-frame Refresh in
        // OnUpdate.
        this.Refresh();
    }

}
