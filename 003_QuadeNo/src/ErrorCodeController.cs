/*
 * Turns a numeric error code into player-facing UI. ShowError logs the code and then picks a
 * handler. A few fixed codes open a confirm dialog whose callback starts a fast-buy flow, and one
 * code calls FastBuyController.InitRechargeGO. Codes from 20000 up are read as an offset item id
 * and produce a lack-of-item message. Every other code goes to ISceneController.ShowError. The
 * dialog callbacks receive the anchor layer and the pressed button, and they either close the
 * dialog or hand over to FastBuyController or the store.
 */
using System;
using UnityEngine;
using data;

public class ErrorCodeController
{
	public ErrorCodeController()
	{
	}

	/// <summary>
	/// Created on the first read of Instance and then reused; the public constructor does not stop
	/// other instances from being made.
	/// </summary>
	private static ErrorCodeController instance = null;

	public static ErrorCodeController Instance
	{
		get
		{
			if(instance == null)
				instance = new ErrorCodeController();

			return instance;
		}
	}

	/// <summary>
	/// Each fixed-code branch also requires its controller to exist. If the controller is missing,
	/// the code falls through the remaining tests and ends in ISceneController.ShowError when that
	/// instance exists. The result is true after an item message for non-30006 items, or whatever
	/// ISceneController.ShowError returns; the dialog branches end at the final false.
	/// </summary>
	public bool ShowError(uint errorCode)
	{
		Debug.Log("error code:" + errorCode);

		if(errorCode == 2 && GameSceneController.Instance != null)
		{
			// OnClickFastBuyCoin receives either button press and reacts to RIGHT by starting the
			// coin fast-buy.
			GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
														 true,
			                                             LanguageManager.Instance.GetTextById("static.noEnough.coin"),
			                                             LanguageManager.Instance.GetTextById("static.cancel"),
			                                             LanguageManager.Instance.GetTextById("static.sure"),
			                                             OnClickFastBuyCoin, string.Empty);
		}
		else if(errorCode == 3 && FastBuyController.Instance != null)
		{
			FastBuyController.Instance.InitRechargeGO();
		}
		else if (errorCode == 7 && GameSceneController.Instance != null)
		{
			GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
                                             true,
			                                             LanguageManager.Instance.GetTextById("static.noEnough.actionForce"),
			                                             LanguageManager.Instance.GetTextById("static.cancel"),
			                                             LanguageManager.Instance.GetTextById("static.sure"),
			                                             OnClickFastBuyActionForce, string.Empty);
		}
		else if (errorCode == 8 && GameSceneController.Instance != null)
		{
			GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
                                             true,
			                                             LanguageManager.Instance.GetTextById("static.noEnough.authenticAir"),
			                                             LanguageManager.Instance.GetTextById("static.cancel"),
			                                             LanguageManager.Instance.GetTextById("static.sure"),
			                                             OnClickFastBuyAuthenticAir, string.Empty);
		}
		else if(errorCode >= 20000 && GameSceneController.Instance != null)
		{
			// The amount above 20000 is the item id: code 20005 looks up item 5, and code 50006
			// reaches the special case for item 30006.
			uint itemId = errorCode - 20000;
			// This item always gets the go-to-store dialog, whatever its item type.
			if (itemId == 30006)
			{
				ItemBase itemBase = ConfigInstance.Instance().GetItem(itemId);

				// An id missing from the item config shows nothing and reports false.
				if(itemBase == null)
					return false;

				GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
															 true,
															 LanguageManager.Instance.GetTextByIdWithArgs("inn.lackSummonItem", itemBase.m_ItemName),
															 LanguageManager.Instance.GetTextById("static.cancel"),
															 LanguageManager.Instance.GetTextById("static.ok"),
															 OnClickGoToStore, string.Empty);
			}
			else
			{
				ItemBase itemBase = ConfigInstance.Instance().GetItem(itemId);

				if(itemBase == null)
					return false;

				// Only the three box item types offer the store; any other type gets a plain error
				// message naming the item.
				switch((EItemType)itemBase.ItemType)
				{
				case EItemType.EIT_BoxMoney:
				case EItemType.EIT_BoxGold:
				case EItemType.EIT_BoxActionPower:
					GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
																 true,
																 LanguageManager.Instance.GetTextByIdWithArgs("inn.lackSummonItem", itemBase.m_ItemName),
																 LanguageManager.Instance.GetTextById("static.cancel"),
																 LanguageManager.Instance.GetTextById("static.ok"),
																 OnClickGoToStore, string.Empty);
					break;
				default:
					ISceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("error.client.lackItem", itemBase.m_ItemName), string.Empty);
					break;
				}
				return true;
			}
		}
		else if(ISceneController.Instance != null)
		{
            // Any code not matched above, including a matched code whose controller is missing, is
            // left to the scene controller.
            return ISceneController.Instance.ShowError(errorCode);
		}
		return false;
	}

	/// <summary>
	/// Dialog callback: RIGHT hands over to the coin fast-buy without closing the dialog here, and
	/// any other button only closes it.
	/// </summary>
	private void OnClickFastBuyCoin(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		if(btnIdx == ENModalButtonIndex.RIGHT && FastBuyController.Instance != null)
		{
			FastBuyController.Instance.SetInitParam(EFastBuyType.EFB_LackOfCoin,
			                                        ERemindTipType.FB_HeroInfo_Coin, null, true);
		}
		else
		{
			if(GameSceneController.Instance != null)
				GameSceneController.Instance.CloseModalDialog(anchorLayer);
		}
	}

	/// <summary>
	/// Opens the recharge prefab on RIGHT, then closes the dialog whichever button was pressed.
	/// </summary>
	private void OnClickRecharge(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		if(btnIdx == ENModalButtonIndex.RIGHT && GameSceneController.Instance != null)
		{
			GameObject go1 = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043ChongZhi)) as GameObject;
			GameSceneController.Instance.ShowGO(0, 8, go1);
		}
		
		if(GameSceneController.Instance != null)
			GameSceneController.Instance.CloseModalDialog(anchorLayer);
	}

	/// <summary>
	/// Same pattern as OnClickFastBuyCoin, using the online fast-buy type, the dungeon action tip
	/// and false as the last argument.
	/// </summary>
	private void OnClickFastBuyActionForce(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		if(btnIdx == ENModalButtonIndex.RIGHT && FastBuyController.Instance != null)
		{
			FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_Online,
			                                        ERemindTipType.FB_Dungeon_Action, null, false);
		}
		else
		{
			if(GameSceneController.Instance != null)
				GameSceneController.Instance.CloseModalDialog(anchorLayer);
		}
	}

	private void OnClickFastBuyAuthenticAir(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		if(btnIdx == ENModalButtonIndex.RIGHT && FastBuyController.Instance != null)
		{
			FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_AOE,
			                                        ERemindTipType.FB_HeroInfo_Auther, null, false);
		}
		else
		{
			if(GameSceneController.Instance != null)
				GameSceneController.Instance.CloseModalDialog(anchorLayer);
		}
	}

	/// <summary>
	/// Closes the dialog first for either button, then on RIGHT opens the store view on the main UI
	/// anchor.
	/// </summary>
	private void OnClickGoToStore(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		GameSceneController.Instance.CloseModalDialog(anchorLayer);
		if(btnIdx == ENModalButtonIndex.RIGHT)
		{
			GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_022ShangCheng);
		}
	}
}
