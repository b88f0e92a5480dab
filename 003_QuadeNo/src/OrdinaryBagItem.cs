/*
 * Builds one row of the bag list for an ordinary item and routes its buttons to handlers on the
 * same GameObject. Init looks up the item config, fills the icon, quality frames, name and effect
 * text, then chooses click handlers by item type. Types 100 and 106 go through the box and loot
 * tables, 101, 103, 104 and 105 get fixed handlers, and other types check the exchange list and
 * then the bag type template. Using an item either sends a use request at once or opens a quantity
 * dialog. That dialog's plus, minus, ok and cancel buttons share the maxNum, nowNum and numLabel
 * fields. Refresh redraws the owned count from HeroData.
 */
using UnityEngine;
using System;
using data;

public class OrdinaryBagItem : IBagItemBase
{
	/// <summary>
	/// Config entry for this row. It stays null if the lookup in Init fails, and Refresh and
	/// OnClickOneItem check it before use.
	/// </summary>
	ItemBase item = null;
	SpriteLink spriteLink = null;
	
	public override void Init (object info)
	{
		base.Init (info);
		
		// The info handed to Init is read back through the base class's itemInfo and cast to uint
		// as the item config id. A failed lookup returns before any sprite, text or button is set,
		// and Refresh is not called.
		item = ConfigInstance.Instance().GetItem((uint)itemInfo);
		if (item == null)
		{
			return;
		}
		
		spriteLink = this.gameObject.GetComponent<SpriteLink>();
		IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("quality"), item.Quality);
		UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualityBG"), item.Quality);		
		// The quality colour string opens an NGUI colour tag and the trailing "[-]" closes it, so
		// only the name is tinted.
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
		// Effect text is written only when the config value is neither empty nor the string "0".
		if (!string.IsNullOrEmpty(item.effect) && item.effect != "0")
		{
			LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("effect"), Utility.GetStringFromUnicode(item.effect));
		}
		// Default caption for the use button; the exchange branch below overwrites it.
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "static.bag.btnName");

		UIButtonMessage msg = null;
		// The use button starts hidden. Each branch that offers a use action shows it again, so a
		// type with no action keeps only the item button.
		spriteLink.GetButton("use").gameObject.SetActive(false);
		if (item.ItemType == 100 || item.ItemType == 106)
		{
			msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            msg.target = this.gameObject;
			// SublistID is looked up as a box. A missing box is logged and Init returns, which
			// also skips the use button and Refresh; a missing loot entry does the same without a
			// log.
			BoxBase box = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(item.SublistID);
            if (box == null)
            {
                Debug.LogError("Box is null! id:" + item.SublistID);
                return;
            }
            LootBase loot = ConfigInstance.Instance().GetLoot(box.lootId);
            if (loot == null)
            {
                return;
            }
			// Only a box with no key (key 0) whose loot has no random item opens the gift preview.
			// A keyed box, or one with random loot, opens the generic item details instead.
			if (box.key == 0 && !loot.hasRandomItem)
			{
                msg.functionName = "OnClickGiftBag";
			}
			else
			{
                msg.functionName = "OnClickOneItem";
			}
			spriteLink.GetButton("use").gameObject.SetActive(true);
			// msg is reassigned to the use button's message component, so the item button keeps
			// the handler set above.
			msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickUseOneBagItem";
		}
		else if (item.ItemType == 101)
		{
			msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickOneItem";
			spriteLink.GetButton("use").gameObject.SetActive(true);
			msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickUseOneBagItem";
		}
		else if (item.ItemType == 104)
		{
			msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickOneItem";
			spriteLink.GetButton("use").gameObject.SetActive(true);
			msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickUseIconItem";
		}
		else if (item.ItemType == 103)
		{
			msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickOneItem";
			spriteLink.GetButton("use").gameObject.SetActive(true);
			msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickUseNameItem";
		}
		else if (item.ItemType == 105)
		{
			msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickOneItem";
			spriteLink.GetButton("use").gameObject.SetActive(true);
			msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickUseOneBagItem";
		}
		else 
		{
			msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickOneItem";
			// The exchange list is checked first. A listed item turns the use button into a
			// go-to-exchange button with its own caption; otherwise the bag type template decides
			// whether a plain use button appears.
			ExchangeConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig;
			if (config.GetAllItemsCanExchange().Contains(item.ItemID))
			{
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "static.gotoExchange");
                spriteLink.GetButton("use").gameObject.SetActive(true);
                msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
                msg.target = this.gameObject;
                msg.functionName = "OnClickGoToExchange";
                // 点击跳转到交换UI
			}
			else
			{
				BagTypeTemplate template = ConfigInstance.Instance().GetBagType(item.ItemType);
				if (template != null)
				{
					// With no template, or with isUse false, the use button stays hidden.
					if (template.isUse)
					{
                        spriteLink.GetButton("use").gameObject.SetActive(true);
                        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
                        msg.target = this.gameObject;
                        msg.functionName = "OnClickUseOneBagItem";
					}
				}
			}
		}
		
		// Runs last, after the buttons are wired; every early return above skips it.
		Refresh();
	}

    /// <summary>
    /// Clears the UI through four DestroyAllGO calls, restores the main menu's command line only if
    /// the menu exists and is active, then asks the map controller, when present, to move to NPC 4.
    /// </summary>
    private void OnClickGoToExchange(GameObject go)
    {
        GameSceneController.Instance.DestroyAllGO(0, 6);
        GameSceneController.Instance.DestroyAllGO(0, 8);
        GameSceneController.Instance.DestroyAllGO(0, 10);
        GameSceneController.Instance.DestroyAllGO(0, 12);
        if (MainMenu.Instance && MainMenu.Instance.gameObject.activeSelf)
        {
            MainMenu.Instance.ControlCommandLine(true);
        }
        
        if (MapController.Instance != null)
        {
            MapController.Instance.MoveToNPC(4);
        }
    }

	/// <summary>
	/// Instantiates the gift preview prefab, shows it as a modal on the module layer, and only then
	/// passes this item's id to its GiftController.
	/// </summary>
	void OnClickGiftBag(GameObject go)
	{
        // 打开礼包预览界面
		GameObject giftBag = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_014LiBaoYuLan)) as GameObject;
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, giftBag);
		GiftController rmc = giftBag.GetComponent<GiftController>();
		rmc.SetGiftInfo(item.ItemID, true);
	}
	
	/// <summary>
	/// Opens the shared item details panel in bag mode. It is guarded against a null item.
	/// </summary>
	void OnClickOneItem(GameObject go)
	{
        if (item == null)
        {
            return;
        }
        GameSceneController.Instance.InitTemplateItemSecondaryUI(item.ItemID, ENModalType.InBag);
	}
	
	void OnClickUseIconItem(GameObject go)
	{
		// 打开修改图像界面
        GameObject iconModal = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_047XiuGaiTouXiang)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, iconModal);
	}
	
	void OnClickUseNameItem(GameObject go)
	{
		// 打开修改昵称界面
        GameObject nameModal = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_046XiuGaiNiCheng)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, nameModal);
	}
	
	void OnClickUseOneBagItem(GameObject go)
	{
		// The template's parameters field picks the action. The string "0" means use from the bag
		// through the quantity flow; any other value is appended to GamePrefabPath and opened on
		// the main UI layer. With no template the click does nothing.
		BagTypeTemplate template = ConfigInstance.Instance().GetBagType(item.ItemType);
		if (template != null)
		{
			if (template.parameters == "0")
			{
				uint itemId = item.ItemID;
				// For type 100, a missing box is logged and the quantity flow is not started.
				if (item.ItemType == 100)
				{
					BoxBase box = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(item.SublistID);
                    if (box == null)
                    {
                        Debug.LogError("Box is null! id:" + item.SublistID);
                        return;
                    }
				}
				ShowChangeNumModal();
			}
			else
			{
				GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + template.parameters);
			}
		}
	}
	
	/// <summary>
	/// maxNum is the owned count captured when the quantity flow starts. nowNum is the chosen
	/// quantity, starting at 1. Both are shared by the dialog's button handlers.
	/// </summary>
	uint maxNum = 0;
	int nowNum = 0;
	
	public override void Refresh ()
	{
		base.Refresh ();
		
		if (item != null)
		{
			// The count is read from HeroData on every call, so calling Refresh after the bag
			// changes updates the label. spriteLink is still null when Init returned before
			// fetching it.
			uint num = HeroData.Instance.GetItem(item.ItemID);
			if (spriteLink != null)
			{
				spriteLink.GetSpriteText("num").text = string.Empty + num;
			}
		}
	}
	
	void ShowChangeNumModal()
	{
		uint itemId = item.ItemID;
		// Captured once here and not re-read while the dialog stays open.
		maxNum = HeroData.Instance.GetItem(itemId);
		if (item.ItemType == 100 || item.ItemType == 106)
		{
			BoxBase box = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(item.SublistID);
			if (box != null)
			{ // 检查钥匙合法性
				// A keyed box needs at least one key in the bag. If none are owned, the error code
				// is 20000 plus the key id, so key 3005 gives 23005.
				if (box.key != 0)
				{
					uint keyNum = HeroData.Instance.GetItem(box.key);
					if (keyNum == 0)
					{
						uint err = 20000 + box.key;
						ErrorCodeController.Instance.ShowError(err);
						return;
					}
				}
			}
		}
		else if (item.ItemType == 101)
		{
			// Type 101 is checked the other way round: the box template that uses this item as its
			// key must be owned. Otherwise the error is 20000 plus that box id.
			uint boxId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxTemplateIdByKeyId(item.ItemID);
			uint boxNum = HeroData.Instance.GetItem(boxId);
			if (boxNum == 0)
			{
				uint err = 20000 + boxId;
				ErrorCodeController.Instance.ShowError(err);
				return;
			}
		}
		
		// Owning exactly one sends the request for 1 at once. Any other count, 0 included, opens
		// the quantity dialog.
		if (maxNum == 1)
		{
            GSNetManager.Instance.SendCGUseItemReq(item.ItemID, maxNum);
		}
		else
		{
            nowNum = 1;
			GameObject go = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao_Res01_Item_UseMore)) as GameObject;
			GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go);
			SpriteLink link = go.GetComponent<SpriteLink>();
			// numLabel is only set here, so RefreshNum must not run before this dialog has been
			// built.
			numLabel = link.GetSpriteText("num");

			UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("add").gameObject);
            msg.target = this.gameObject;
			msg.functionName = "OnClickChangePlayerNum";
			// data carries the signed step that OnClickChangePlayerNum adds: +1, +10, -1 and -10.
			msg.data = 1;
			msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("addTen").gameObject);
            msg.target = this.gameObject;
			msg.functionName = "OnClickChangePlayerNum";
			msg.data = 10;
            msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("minus").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickChangePlayerNum";
            msg.data = -1;
            msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("minusTen").gameObject);
            msg.target = this.gameObject;
            msg.functionName = "OnClickChangePlayerNum";
            msg.data = -10;

            msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("ok").gameObject);
			msg.target = this.gameObject;
			msg.functionName = "OnClickSureToChangeNum";
			// Cancel and close both call OnClickCloseModal, which closes the dialog and sends
			// nothing.
			msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("cancel").gameObject);
			msg.target = this.gameObject;
			msg.functionName = "OnClickCloseModal";
			msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("close").gameObject);
			msg.target = this.gameObject;
			msg.functionName = "OnClickCloseModal";
			
			RefreshNum();
		}
	}
	
	void OnClickChangePlayerNum(GameObject go)
	{
		// Clamps in order: to the owned count, up to at least 1, to the configured limit, then to
		// keys or boxes owned. Example: own 25, nowNum 20, +10 gives 30, then 25; with 4 keys it
		// ends at 4. The key and box clamps run after the floor of 1, so nowNum can end at 0 when
		// none are owned.
		int num = (int)(go.GetComponent<UIButtonMessage>().data);
		nowNum += num;
        // nowNum is int and maxNum is uint, so C# compares them as long and a negative nowNum does
        // not wrap.
        if (nowNum > maxNum)
        {
            nowNum = (int)maxNum;
        }
		if (nowNum < 1)
		{
			nowNum = 1;
		}
		// The limit is read from config constant id 12 on each click.
		uint maxUse = ConfigInstance.Instance().SCGetConstantValueById(12);
		if (nowNum > maxUse)
		{
			nowNum = (int)maxUse;
		}
		if (item.ItemType == 100 || item.ItemType == 106)
		{
			BoxBase box = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(item.SublistID);
			if (box != null)
			{ // 检查钥匙合法性
				if (box.key != 0)
				{
					uint keyNum = HeroData.Instance.GetItem(box.key);
					if (nowNum > keyNum)
					{
						nowNum = (int)keyNum;
					}
				}
			}
		}
		else if (item.ItemType == 101)
		{
			uint boxId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxTemplateIdByKeyId(item.ItemID);
			uint boxNum = HeroData.Instance.GetItem(boxId);
			if (nowNum > boxNum)
			{
				nowNum = (int)boxNum;
			}
		}
		RefreshNum();
	}
	
	void OnClickSureToChangeNum()
	{
		// Closes the dialog before sending. A quantity of 0, reachable through the key and box
		// clamps, sends nothing.
		OnClickCloseModal();
		if (nowNum == 0)
		{
			return;
		}
		// 发送使用请求
        GSNetManager.Instance.SendCGUseItemReq(item.ItemID, (uint)nowNum);
	}
	
	void OnClickCloseModal()
	{
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
	
	UILabel numLabel = null;
	/// <summary>
	/// Writes nowNum into the dialog's num label captured in ShowChangeNumModal.
	/// </summary>
	void RefreshNum()
	{
		numLabel.text = nowNum.ToString();
	}
}
