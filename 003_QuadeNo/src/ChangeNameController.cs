/*
 * Runs the rename dialog: Awake shows the rename cost from the consumption config found through
 * constant id 2304, shows the current nickname, and wires the close and use buttons. Pressing use
 * checks the entered name on the client, stores it in newNick, and asks for confirmation. Only
 * when the right button of that confirmation is pressed is the stored name sent to the game server
 * in a change-name request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using data;

public class ChangeNameController : IPanelBase
{
    #region Singleton

    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null outside the panel's
    /// lifetime.
    /// </summary>
    private static ChangeNameController instance;

    public static ChangeNameController Instance
    {
        get
        {
            return instance;
        }
    }

    #endregion Singleton

    private SpriteLink sl;

    private UIInput newNickInput;

    /// <summary>
    /// Holds the name between OnClickUseNewNick and OnConfirmChangeName, because the input field is
    /// cleared as soon as the confirmation opens.
    /// </summary>
    private string newNick = string.Empty;

    void Awake()
    {
        instance = this;

        sl = gameObject.GetComponent<SpriteLink>();

        UIButton closeBtn = sl.GetButton("closeBtn");
        UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
        message.functionName = "OnCloseChangeName";
        message.target = gameObject;

        newNickInput = sl.GetTextField("newNick");

        uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(2304u);
        ConsumptionTemplate consunmpt = ConfigInstance.Instance().GetConsumption(consumptionId);
        // If the config or its first item is missing, the cost text is blanked; the rename itself
        // does not check the item count on the client.
        if (consunmpt == null)
        {
            sl.GetSpriteText("desc").text = string.Empty;
            Debug.LogError("Dont need consumption???");
        }
        else
        {
            PBUIntPair firstConsumpt = consunmpt.GetFirstConsumptionItem();
            if (firstConsumpt == null)
            {
                sl.GetSpriteText("desc").text = string.Empty;
                Debug.LogError("Dont need consumption???");
            }
            else
            {
                ItemBase needItem = ConfigInstance.Instance().GetItem(firstConsumpt.first);
				if (needItem == null)
				{
					return;
				}
                uint haveItem = HeroData.Instance.GetItem(firstConsumpt.first);
                // Format arguments in order: required count, item name, count the hero holds.
                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("desc"), "changeName.desc", new object[] { firstConsumpt.second, needItem.m_ItemName, haveItem });
            }
        }

        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("nowNick"), Utility.GetStringFromUnicode(HeroData.Instance.HeroName));

        UIButton useBtn = sl.GetButton("useBtn");
        message = UIButtonMessage.AttachUIButtonMessageForGO(useBtn.gameObject);
        message.functionName = "OnClickUseNewNick";
        message.target = gameObject;
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    private void OnCloseChangeName(GameObject go)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickUseNewNick(GameObject go)
    {
        newNick = newNickInput.value;
        if (string.IsNullOrEmpty(newNick))
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("changeName.error.nothing"), string.Empty);
            return;
        }
        // Compared with the raw HeroName, while the label above shows it after
        // GetStringFromUnicode.
        if (newNick == HeroData.Instance.HeroName)
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("changeName.error.same"), string.Empty);
            return;
        }
        List<string> badWords = ConfigInstance.Instance().GetAllNickNameFilter();
        // Rejects the name if any filter entry occurs anywhere inside it, using a case-sensitive
        // substring search.
        foreach (string item in badWords)
        {
            if (newNick.IndexOf(item) > -1)
            {
                GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("changeName.error.illegal"), string.Empty);
                return;
            }
        }
        GameSceneController.Instance.ShowModalDialog(
                                                GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
                                                true,
                                                LanguageManager.Instance.GetTextByIdWithArgs("changeName.confirm.desc", new object[] { newNick }),
                                                LanguageManager.Instance.GetTextById("static.cancel"),
                                                LanguageManager.Instance.GetTextById("static.sure"),
                                                OnConfirmChangeName,
                                                string.Empty);
        // Cleared before the player answers, so cancelling leaves the field empty.
        newNickInput.value = string.Empty;
    }

    private void OnConfirmChangeName(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
    {
        // The right button carries the static.sure text; the left button only closes the dialog.
        if (idx == ENModalButtonIndex.RIGHT)
        {
            SendChangeNameReq(newNick);
        }
        GameSceneController.Instance.CloseModalDialog(anchorlayer);
    }

    private void SendChangeNameReq(string newNick)
    {
        protocol.CGChangeNameReq cs = new protocol.CGChangeNameReq();
        cs.name = newNick;
        GSNetManager.Instance.SendData("protocol.CGChangeNameReq", cs, false);
    }
}
