/*
 * Drives the opening-gift panel. It loads the type-4 gift templates, sorts them by the unlock day
 * in their consumption template, and chooses which gifts fill the fixed slots. Each slot's click
 * then opens a reusable preview dialog. The preview lists the loot's items and parameter rewards
 * and centers them. Its button either sends a claim request or closes the dialog.
 * OnGetGiftSuccess, called from outside, redraws the slots and closes the preview.
 */
using UnityEngine;
using System.Collections.Generic;

using data;

public class SignInGiftController : IPanelBase
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroyCallBack, so Instance is null whenever no panel exists.
	/// </summary>
	private static SignInGiftController instance = null;
	
	private SpriteLink spriteLink = null;
	
	private ScrollList scroll = null;
	private List<GiftTemplate> allGifts = null;
	
	private int nowMinCanGetIdx = 0;
	
	/// <summary>
	/// Preview dialog created on the first reward click; while it is non-null, later clicks reuse
	/// and rebind it.
	/// </summary>
	private GameObject nowRewardGO = null;
	
	public static SignInGiftController Instance
	{
		get 
		{ 
			return instance; 
		}
	}
	
	private void Awake()
	{
		instance = this;
		
		spriteLink = GetComponent<SpriteLink>();
	}
	
	protected override void OnStart()
	{
		RefreshGifts();
	}
	
	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}
	
	/// <summary>
	/// The template list is loaded once and kept, but it is sorted again on every refresh. Sorting
	/// must come first, because slot selection walks the gifts in day order.
	/// </summary>
	private void RefreshGifts()
	{
		// 刷新界面
		if (allGifts == null)
		{
			allGifts = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift)
				as GiftConfig).GetGiftTemplatesByType(4);
		}
		allGifts.Sort(SortGift);
		
		Transform[] giftGOS = spriteLink.GetTransformArr("gifts");
		
		uint nowServerDays = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_OpenServiceGiftDay);
		
		List<GiftTemplate> realDisplayDatas = new List<GiftTemplate>();
		
		// Counts unclaimed gifts whose unlock day has already arrived. The description label shows
		// this beside the total gift count.
		uint dalayDisplayBeforeLackCount = 0;
		
		// 快速找出合适开服几天的开服礼包
		for (int i = 0; i < allGifts.Count; i++)
		{
			if (!HeroData.Instance.HasBoughtGiftID(allGifts[i].giftID))
			{
				// 还没领取的先静态包入目标数据中
				realDisplayDatas.Add(allGifts[i]);
				
				ConsumptionTemplate ct = ConfigInstance.Instance().GetConsumption(allGifts[i].consumptionID);
				// A gift without a consumption template is still shown in a slot, but it is not
				// counted as ready.
				if (ct == null)
				{
					continue;
				}
				uint days = ct.GetConsumptionParamByType(EConsumptionParams.ECP_OpenServerGiftDay);
				if (days <= nowServerDays)
				{
					dalayDisplayBeforeLackCount++;
				}
			}
			else
			{
				// 领取了礼包的则判断当前最小的可见，先静态包入目标数据中
				if (giftGOS.Length - realDisplayDatas.Count >= allGifts.Count - i)
				{
					realDisplayDatas.Add(allGifts[i]);
				}
			}
		}
		
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("desc"), 
			"static.openservergift.desc", allGifts.Count, dalayDisplayBeforeLackCount);
		
		// Capped by both counts. Slots beyond the chosen gifts are not touched here, so they keep
		// whatever state they had before.
		for (int i = 0; i < realDisplayDatas.Count && i < giftGOS.Length ; i++)
		{
			Transform gT = giftGOS[i];
			
			ConsumptionTemplate ct = ConfigInstance.Instance().GetConsumption(realDisplayDatas[i].consumptionID);
			if (ct == null)
			{
				continue;
			}
			uint days = ct.GetConsumptionParamByType(EConsumptionParams.ECP_OpenServerGiftDay);
			
			UIButtonMessage ubm = UIButtonMessage.AttachUIButtonMessageForGO(gT.gameObject);
			ubm.target = gameObject;
			ubm.functionName = "OnClickOneReward";
			ubm.data = realDisplayDatas[i];
			
			GameObject uib = gT.FindChild("Label01").gameObject;
			GameObject uic = gT.FindChild("Label03").gameObject;
			
			GameObject aniGO = gT.FindChild("Ani").gameObject;
			
			LanguageManager.Instance.SetSpriteTextWithStringId(gT.FindChild("Label02").GetComponent<UILabel>(), "static.dayindex", days);
			LanguageManager.Instance.SetSpriteTextWithStringId(gT.FindChild("Label03").GetComponent<UILabel>(), "static.dayindex", days);
			
			UISprite finishSprite = gT.FindChild("03").GetComponent<UISprite>();
			// There are three slot states. Unclaimed and locked shows Label03 and the finish
			// sprite. Unclaimed and reached shows Ani. Claimed shows Label01 and the finish
			// sprite, with "122" in the sprite name swapped for "123".
			if (!HeroData.Instance.HasBoughtGiftID(realDisplayDatas[i].giftID))
			{
				uib.SetActive(false);
				if (days > nowServerDays)
				{
					uic.SetActive(true);
					aniGO.SetActive(false);
					finishSprite.gameObject.SetActive(true);
				}
				else
				{
					uic.SetActive(false);
					aniGO.SetActive(true);
					finishSprite.gameObject.SetActive(false);
				}
			}
			else
			{
				uib.SetActive(true);
				uic.SetActive(false);
				aniGO.SetActive(false);
				finishSprite.gameObject.SetActive(true);
				string s = finishSprite.spriteName;
				s = s.Replace("122", "123");
				finishSprite.spriteName = s;
			}
		}
	}
	
	/// <summary>
	/// Orders by open-server day, ascending. The uint difference is cast to int, so 3 - 5 wraps to
	/// 4294967294 and becomes -2. Both consumption templates are expected to exist.
	/// </summary>
	private int SortGift(GiftTemplate a, GiftTemplate b)
	{
		ConsumptionTemplate ct1 = ConfigInstance.Instance().GetConsumption(a.consumptionID);
		ConsumptionTemplate ct2 = ConfigInstance.Instance().GetConsumption(b.consumptionID);
		return (int)(ct1.GetConsumptionParamByType(EConsumptionParams.ECP_OpenServerGiftDay) - ct2.GetConsumptionParamByType(EConsumptionParams.ECP_OpenServerGiftDay));
	}
	
	private void OnClickOneReward(GameObject go)
	{
		GiftTemplate gt = (GiftTemplate)go.GetComponent<UIButtonMessage>().data;
		
		LootBase lb = ConfigInstance.Instance().GetLoot(gt.lootID);
		if (lb == null)
		{
			return;
		}
		
		ConsumptionTemplate ct = ConfigInstance.Instance().GetConsumption(gt.consumptionID);
		if (ct == null)
		{
			return;
		}
		
		uint openDay = ct.GetConsumptionParamByType(EConsumptionParams.ECP_OpenServerGiftDay);
		// The dialog is instantiated and shown as a modal only once. Every click below rebinds its
		// handlers and refills its contents.
		if (nowRewardGO == null)
		{
			// 物品预览界面
			nowRewardGO = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_063KaiFuLibao_Res)) as GameObject;
			GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, nowRewardGO);
		}
		// A click on the dialog itself also routes to OnClickCloseRewardGO.
		UIButtonMessage ubm = UIButtonMessage.AttachUIButtonMessageForGO(nowRewardGO);
		ubm.target = gameObject;
		ubm.functionName = "OnClickCloseRewardGO";
		
		SpriteLink rsl = nowRewardGO.GetComponent<SpriteLink>();
		
		ubm = UIButtonMessage.AttachUIButtonMessageForGO(rsl.GetButton("btn").gameObject);
		ubm.target = gameObject;
		
		UILabel btnL1 = rsl.GetButton("btn").GetComponentInChildren<UILabel>();
		
		uint nowServerDays = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_OpenServiceGiftDay);
		// Claiming is allowed only when the server day has reached the unlock day and the gift is
		// not yet bought. The gift id goes into the button data for OnClickGetReward.
		if (nowServerDays >= openDay && !HeroData.Instance.HasBoughtGiftID(gt.giftID))
		{
			ubm.functionName = "OnClickGetReward";
			ubm.data = gt.giftID;
			LanguageManager.Instance.SetSpriteTextWithStringId(rsl.GetSpriteText("days"), "static.openservergift.days", openDay);
			LanguageManager.Instance.SetSpriteTextWithStringId(btnL1, "static.lingshang");
		}
		else
		{
			if (HeroData.Instance.HasBoughtGiftID(gt.giftID))
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(rsl.GetSpriteText("days"), "static.openservergift.hasgetdays", openDay);
			}
			else
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(rsl.GetSpriteText("days"), "static.openservergift.days", openDay);
			}
			// Otherwise the button just closes the dialog. The days text says whether the gift was
			// already claimed or is still locked.
			ubm.functionName = "OnClickCloseRewardGO";
			LanguageManager.Instance.SetSpriteTextWithStringId(btnL1, "static.bag.close");
		}
		
		Transform[] rts = rsl.GetTransformArr("reward");
		
		int rewardCount = 0;
		
		foreach (uint id in lb.allItems.Keys)
		{
			// Reward slots are filled in dictionary key order. An item with no config is skipped
			// without using up a slot.
			Transform rt = rts[rewardCount];
			
			ItemBase equip = ConfigInstance.Instance().GetItem(id);
			if (equip == null)
			{
				continue;
			}
			
			IconDynAtlasManager.Instance.SetSprite(rt.FindChild("Icon").GetComponent<UISprite>(),
									equip.m_AtlasPath, equip.m_SpriteName);
			UIHelper.SetQualitySpriteByQuality(rt.FindChild("Quality").GetComponent<UISprite>(), equip.Quality);
			LanguageManager.Instance.SetSpriteText(rt.FindChild("name").GetComponent<UILabel>(), 
				Consts.ItemQualityColorStr[(data.EItemQuality)equip.Quality] + equip.m_ItemName);
			
			uint num = lb.allItems[id];
			// A count of 0 leaves the number label blank.
			if (num >= 1)
			{
				rt.FindChild("Num").GetComponent<UILabel>().text = "" + num;
			}
			else
			{
				rt.FindChild("Num").GetComponent<UILabel>().text = "";
			}
			
			Transform t = rt.FindChild("Child");
			// Items of type 31 show the Child marker with the static.hun text; all other items
			// hide it.
			if (equip.ItemType == 31)
			{
				t.gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(t.FindChild("L01").GetComponent<UILabel>(), "static.hun");
			}
			else
			{
				t.gameObject.SetActive(false);
			}
			
			ubm = UIButtonMessage.AttachUIButtonMessageForGO(rt.gameObject);
			ubm.target = gameObject;
			ubm.functionName = "OnClickCheckItem";
			ubm.data = id;
			
			
			rewardCount++;
		}
		
		// Parameter rewards fill the slots left after the items and stop once every slot is used.
		foreach (uint paraTy in lb.allPrograms.Keys)
		{
			if (rewardCount >= rts.Length)
			{
				break;
			}
			
			// 临时屏蔽通讯点物品奖励
			if (paraTy == 13)
			{
				continue;
			}
			
			Transform rt = rts[rewardCount];
			
			
			UIHelper.SetQualitySpriteByQuality(rt.FindChild("Quality").GetComponent<UISprite>(), (uint)EItemQuality.EIQ_WHITE);
			UIHelper.InitRewardParamSprite(rt.FindChild("Icon").GetComponent<UISprite>(), (EParamAwardType)paraTy);
			LanguageManager.Instance.SetSpriteText(rt.FindChild("name").GetComponent<UILabel>(), 
				Consts.ItemQualityColorStr[(data.EItemQuality)EItemQuality.EIQ_WHITE] 
				+ LanguageManager.Instance.GetTextById(((EParamAwardType)paraTy).ToString())+"[-]");
			uint num = lb.allPrograms[paraTy];
			if (num >= 1)
			{
				rt.FindChild("Num").GetComponent<UILabel>().text = "" + num;
			}
			else
			{
				rt.FindChild("Num").GetComponent<UILabel>().text = "";
			}
			
			rt.FindChild("Child").gameObject.SetActive(false);
			
											
			rewardCount++;
		}
		
		// 调整奖励物品位置
		float xDis = 130;
		float beginX = - (rewardCount - 1) * xDis / 2;
		for (int i = 0; i < rts.Length; i++)
		{
			if (i < rewardCount)
			{
				Vector3 v3 = rts[i].localPosition;
				rts[i].localPosition = new Vector3(beginX + i * xDis, v3.y, v3.z);
			}
			else
			{
				rts[i].gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Called after a claim succeeds. It redraws first, so the slots show the claimed state, and
	/// then closes the preview.
	/// </summary>
	public void OnGetGiftSuccess()
	{
		RefreshGifts();
		OnClickCloseRewardGO();
	}
	
	/// <summary>
	/// Closes the modal on the UI module layer, but only if a preview was ever created.
	/// </summary>
	private void OnClickCloseRewardGO()
	{
		if (nowRewardGO != null)
		{
			GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
		}
	}
	
	private void OnClickCheckItem(GameObject go)
	{
		uint id = (uint)go.GetComponent<UIButtonMessage>().data;
		GameSceneController.Instance.ShowItem(id);
	}
	
	/// <summary>
	/// Sends the gift id that was stored in the button data when the preview was set up.
	/// </summary>
	private void OnClickGetReward(GameObject go)
	{
		GSNetManager.Instance.SendCGGetGiftReq(go.GetComponent<UIButtonMessage>().data);
	}
	
	private void OnClickClose()
	{
		GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
}
