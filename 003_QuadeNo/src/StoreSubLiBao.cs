/*
 * Shows the gift-pack tab of the store as a scrolling grid built from the gift config. GetData
 * fills allGifts with prestige packs (type 2) ahead of level packs (type 1), and it must run
 * before the grid's provider is set or reset so the count matches. For each visible row,
 * InitGameObject reads its GiftContent, sets prices, buy state and labels, and stores object
 * arrays on the check and buy buttons. The click handlers read those arrays back to open a preview
 * or start a purchase.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class StoreSubLiBao : IPanelBase
{
	/// <summary>
	/// One grid entry: giftType is 1 for a level pack or 2 for a prestige pack, and obj holds that
	/// pack's GiftTemplate.
	/// </summary>
	public class GiftContent
	{
		public uint giftType;

		public object obj;
	}

	/// <summary>
	/// Values follow declaration order, so ELT_ConfigLevelGift is 1 and ELT_ConfigPrestigeGift is
	/// 2. These match the giftType numbers that InitGameObject casts to this enum, and reordering
	/// would break that mapping.
	/// </summary>
	private enum ELiBaoType
	{
		ELT_None,
		ELT_ConfigLevelGift,
		ELT_ConfigPrestigeGift
	}

	private static StoreSubLiBao instance;

	private SpriteLink spriteLink;

	private ScrollList scroll;

	private List<GiftContent> allGifts = new List<GiftContent>();

	public static StoreSubLiBao Instance => instance;

	private void Awake()
	{
		instance = this;
		spriteLink = GetComponent<SpriteLink>();
		scroll = spriteLink.GetScroll("gifts");
	}

	protected override void OnStart()
	{
		GetData();
		scroll.gridDyn.SetContentProvider(new GiftContentProvider(this));
		Refresh();
	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}

	private void GetData()
	{
		// Cleared first so RefreshPanel can call this again without duplicating entries.
		allGifts.Clear();
		List<GiftTemplate> giftTemplatesByType = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType(1u);
		if (giftTemplatesByType != null)
		{
			giftTemplatesByType.Sort(SortLevelGift);
			for (int i = 0; i < giftTemplatesByType.Count; i++)
			{
				GiftContent giftContent = new GiftContent();
				giftContent.giftType = 1u;
				giftContent.obj = giftTemplatesByType[i];
				allGifts.Add(giftContent);
			}
		}
		List<GiftTemplate> giftTemplatesByType2 = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType(2u);
		if (giftTemplatesByType2 != null && giftTemplatesByType2.Count > 0)
		{
			// The list is sorted by descending params3 and each pack is then inserted at index 0,
			// which reverses it. For example, values 30, 20, 10 end up as 10, 20, 30, all placed
			// before the level packs.
			giftTemplatesByType2.Sort(SortPrestigeGift);
			for (int j = 0; j < giftTemplatesByType2.Count; j++)
			{
				GiftContent giftContent2 = new GiftContent();
				giftContent2.giftType = 2u;
				giftContent2.obj = giftTemplatesByType2[j];
				allGifts.Insert(0, giftContent2);
			}
		}
	}

	/// <summary>
	/// Comparer for prestige packs that returns b's params3 minus a's, so larger values sort first.
	/// If either pack has no consumption template, the pair counts as equal.
	/// </summary>
	private int SortPrestigeGift(GiftTemplate a, GiftTemplate b)
	{
		ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(a.consumptionID);
		if (consumption == null)
		{
			return 0;
		}
		ConsumptionTemplate consumption2 = ConfigInstance.Instance().GetConsumption(b.consumptionID);
		if (consumption2 == null)
		{
			return 0;
		}
		return (int)(consumption2.GetConsumptionParamByType(data.EConsumptionParams.params3) - consumption.GetConsumptionParamByType(data.EConsumptionParams.params3));
	}

	/// <summary>
	/// Comparer for level packs. Each pack scores 0 if already bought and 1 if not. When the scores
	/// differ, num2 - num is positive for a bought a against an unbought b, so unbought packs come
	/// first. Ties fall back to ascending CONSUMPTION_POINT, and a missing consumption template
	/// makes the pair equal.
	/// </summary>
	private int SortLevelGift(GiftTemplate a, GiftTemplate b)
	{
		int num = (HeroData.Instance.HasBoughtGiftID(a.giftID) ? 0 : 1);
		int num2 = (HeroData.Instance.HasBoughtGiftID(b.giftID) ? 0 : 1);
		if (num != num2)
		{
			return num2 - num;
		}
		ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(a.consumptionID);
		if (consumption == null)
		{
			return 0;
		}
		ConsumptionTemplate consumption2 = ConfigInstance.Instance().GetConsumption(b.consumptionID);
		if (consumption2 == null)
		{
			return 0;
		}
		return (int)(consumption.GetConsumptionParamByType(data.EConsumptionParams.CONSUMPTION_POINT) - consumption2.GetConsumptionParamByType(data.EConsumptionParams.CONSUMPTION_POINT));
	}

	public int GetContentCount()
	{
		return allGifts.Count;
	}

	/// <summary>
	/// Indices past the list yield null; otherwise a pooled object of the store row prefab is
	/// returned unfilled.
	/// </summary>
	public GameObject FetchGameObject(int idx)
	{
		if (idx >= allGifts.Count)
		{
			return null;
		}
		GameObject obj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_022ShangCheng_02ShangCheng_Res);
		return obj;
	}

	public void InitGameObject(int idx)
	{
		if (idx >= allGifts.Count)
		{
			return;
		}
		GameObject gOByIndex = scroll.gridDyn.GetGOByIndex(idx);
		if (gOByIndex == null)
		{
			return;
		}
		SpriteLink component = gOByIndex.GetComponent<SpriteLink>();
		GiftContent giftContent = allGifts[idx];
		ItemBase item = null;
		// num is the original price and num2 the gold price. Both stay 0 unless the level-pack
		// branch sets them, and they drive the price layout after the switch.
		uint num = 0u;
		uint num2 = 0u;
		object obj = null;
		object obj2 = null;
		// Pooled rows are reused, so prestige text from an earlier use is cleared before either
		// branch runs.
		component.GetSpriteText("notGoldPrice").text = string.Empty;
		switch ((ELiBaoType)giftContent.giftType)
		{
		case ELiBaoType.ELT_ConfigLevelGift:
		{
			GiftTemplate giftTemplate = (GiftTemplate)giftContent.obj;
			if (giftTemplate == null)
			{
				return;
			}
			// Buy payload is type, gift id and consumption id, which OnClickBuy reads at indices
			// 0, 1 and 2. The check payload below holds type and loot id.
			obj = new object[3]
			{
				giftContent.giftType,
				giftTemplate.giftID,
				giftTemplate.consumptionID
			};
			obj2 = new object[2]
			{
				giftContent.giftType,
				giftTemplate.lootID
			};
			LootBase loot = ConfigInstance.Instance().GetLoot(giftTemplate.lootID);
			if (loot == null)
			{
				return;
			}
			if (loot.AllItemIDs.Count <= 0)
			{
				return;
			}
			uint itemId = loot.AllItemIDs[0];
			item = ConfigInstance.Instance().GetItem(itemId);
			if (item == null)
			{
				return;
			}
			num = giftTemplate.origPrice;
			ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(giftTemplate.consumptionID);
			if (consumption != null)
			{
				num2 = consumption.GetConsumptionParamByType(data.EConsumptionParams.ECP_GOLD);
			}
			// A bought level pack hides the buy button, which also skips attaching the buy handler
			// at the end.
			if (HeroData.Instance.HasBoughtGiftID(giftTemplate.giftID))
			{
				component.GetButton("buy").gameObject.SetActive(value: false);
			}
			else
			{
				component.GetButton("buy").gameObject.SetActive(value: true);
			}
			// A level pack whose consumption id is missing has no requirement, as its gold price
			// above stays 0. Otherwise the buy button is enabled only when params11 is at most the
			// hero's Point.
			component.GetButton("buy").isEnabled = consumption == null || consumption.GetConsumptionParamByType(data.EConsumptionParams.CONSUMPTION_POINT) <= HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.Point);
			component.GetSpriteText("notGoldPrice").text = string.Empty;
			break;
		}
		case ELiBaoType.ELT_ConfigPrestigeGift:
		{
			GiftTemplate giftTemplate = (GiftTemplate)giftContent.obj;
			if (giftTemplate == null)
			{
				return;
			}
			obj = new object[3]
			{
				giftContent.giftType,
				giftTemplate.giftID,
				giftTemplate.consumptionID
			};
			obj2 = new object[2]
			{
				giftContent.giftType,
				giftTemplate.lootID
			};
			LootBase loot = ConfigInstance.Instance().GetLoot(giftTemplate.lootID);
			if (loot == null)
			{
				return;
			}
			if (loot.AllItemIDs.Count <= 0)
			{
				return;
			}
			// Prestige packs always show an enabled buy button. Their requirement text replaces
			// the gold price, and because both prices stay 0 the whole price area is hidden below.
			component.GetButton("buy").gameObject.SetActive(value: true);
			component.GetButton("buy").isEnabled = true;
			uint itemId = loot.AllItemIDs[0];
			item = ConfigInstance.Instance().GetItem(itemId);
			if (item == null)
			{
				return;
			}
			ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(giftTemplate.consumptionID);
			if (consumption != null)
			{
				LanguageManager.Instance.SetSpriteText(component.GetSpriteText("notGoldPrice"), LanguageManager.Instance.GetTextById(data.EConsumptionParams.params3.ToString()) + consumption.GetConsumptionParamByType(data.EConsumptionParams.params3));
			}
			break;
		}
		}
		UISprite packedSprite = component.GetPackedSprite("moneyType01");
		UISprite packedSprite2 = component.GetPackedSprite("moneyType02");
		UIHelper.InitConsumeSprite(packedSprite, data.EConsumptionParams.ECP_GOLD, false);
		UIHelper.InitConsumeSprite(packedSprite2, data.EConsumptionParams.ECP_GOLD, false);
		LanguageManager.Instance.SetSpriteText(component.GetSpriteText("name"), Consts.ItemQualityColorStr[(data.EItemQuality)item.Quality] + item.m_ItemName);
		LanguageManager.Instance.SetSpriteTextWithStringId(component.GetSpriteText("own"), "store.own", HeroData.Instance.GetItem(item.ItemID));
		Transform transform = component.GetTransform("primiPrice");
		Transform transform2 = component.GetTransform("nowPrice");
		// With num 300 and num2 198, primiPrice shows 300 and nowPrice moves down 18.5 to show
		// 198. With num 0, primiPrice is hidden and nowPrice is recentred.
		if (num == 0)
		{
			transform.gameObject.SetActive(value: false);
			transform2.localPosition = Vector3.zero;
		}
		else
		{
			transform.gameObject.SetActive(value: true);
			transform2.localPosition = new Vector3(0f, -18.5f, 0f);
			LanguageManager.Instance.SetSpriteText(component.GetSpriteText("primiPrice"), num.ToString());
		}
		if (num2 != 0)
		{
			transform2.gameObject.SetActive(value: true);
			LanguageManager.Instance.SetSpriteText(component.GetSpriteText("price"), num2.ToString());
		}
		else
		{
			transform2.gameObject.SetActive(value: false);
		}
		LanguageManager.Instance.SetSpriteText(component.GetSpriteText("desc"), item.effect);
		component.GetTransform("hot").gameObject.SetActive(value: false);
		IconDynAtlasManager.Instance.SetSprite(component.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(component.GetPackedSprite("quality"), item.Quality);
		UIHelper.SetQualityBGByQuality(component.GetPackedSprite("bg"), item.Quality);
		// Clicks are routed by method name to OnClickCheckItem on this object, carrying obj2 as
		// data.
		UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(component.GetButton("check").gameObject);
		uIButtonMessage.target = base.gameObject;
		uIButtonMessage.functionName = "OnClickCheckItem";
		uIButtonMessage.data = obj2;
		if (component.GetButton("buy").gameObject.activeSelf)
		{
			uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(component.GetButton("buy").gameObject);
			uIButtonMessage.target = base.gameObject;
			uIButtonMessage.functionName = "OnClickBuy";
			uIButtonMessage.data = obj;
		}
	}

	public void ReleaseObj(GameObject go)
	{
		if (PoolManager.Instance() != null)
		{
			PoolManager.Instance().ReleaseObj(go);
		}
	}

	/// <summary>
	/// Reads the type and loot id array set in InitGameObject. For either pack type it resolves the
	/// loot's first item, the box named by that item's SublistID, and the box's loot. A box with
	/// random contents opens the single-item view; otherwise a gift preview dialog is instantiated
	/// and shown. A missing loot, item or box, or an unknown type, ends the click silently.
	/// </summary>
	private void OnClickCheckItem(GameObject go)
	{
		object[] array = go.GetComponent<UIButtonMessage>().data as object[];
		switch ((uint)array[0])
		{
		default:
			return;
		case 1u:
		case 2u:
		{
			uint lootId = (uint)array[1];
			LootBase loot = ConfigInstance.Instance().GetLoot(lootId);
			if (loot == null)
			{
				return;
			}
			uint itemId = loot.AllItemIDs[0];
			ItemBase item = ConfigInstance.Instance().GetItem(itemId);
			if (item == null)
			{
				return;
			}
			BoxBase boxById = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Box) as BoxConfig).GetBoxById(item.SublistID);
			if (boxById == null)
			{
				return;
			}
			LootBase loot2 = ConfigInstance.Instance().GetLoot(boxById.lootId);
			if (loot2.hasRandomItem)
			{
				OnClickOneItem(itemId);
				break;
			}
			if (loot.AllItemIDs.Count <= 0)
			{
				return;
			}
			GameObject obj = Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_014LiBaoYuLan)) as GameObject;
			GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, obj);
			GiftController component = obj.GetComponent<GiftController>();
			component.SetGiftInfo(itemId, false);
			break;
		}
		}
	}

	/// <summary>
	/// Reads the type, gift id and consumption id array. A level pack goes through the cost
	/// confirmation dialog for its consumption id, which is handed the gift id and the gift request
	/// sender. A prestige pack sends the gift request at once; other types do nothing.
	/// </summary>
	private void OnClickBuy(GameObject go)
	{
		object[] array = go.GetComponent<UIButtonMessage>().data as object[];
		switch ((uint)array[0])
		{
		case 1u:
			GameSceneController.Instance.ShowCostModalDialogByConsumptionId(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, ERemindTipType.StoreConsume, (uint)array[2], array[1], string.Empty, GSNetManager.Instance.SendCGGetGiftReq);
			break;
		case 2u:
			GSNetManager.Instance.SendCGGetGiftReq(array[1]);
			break;
		}
	}

	private void OnClickOneItem(uint itemId)
	{
		GameSceneController.Instance.InitTemplateItemSecondaryUI(itemId, ENModalType.Check);
	}

	/// <summary>
	/// Rebuilds the list, has the grid reload from its provider, then repositions the grid and
	/// resets the scroll panel.
	/// </summary>
	public void RefreshPanel()
	{
		GetData();
		scroll.gridDyn.ResetContentProvider();
		scroll.gridDyn.Reposition(true);
		scroll.panel.ResetPosition();
	}

	/// <summary>
	/// Updates only the header, with the localized params3 label, a colon and the hero's rank
	/// value; rows are left untouched.
	/// </summary>
	public override void Refresh()
	{
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("prestige"), LanguageManager.Instance.GetTextById(data.EConsumptionParams.params3.ToString()) + ":" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RoleVar_Rank));
	}
}
