using UnityEngine;
using System.Collections.Generic;
using protocol;

/// <summary>
/// The message screen, one tab a kind of message: system (mail notices), world chat, private chats
/// and friends. The pages are parts of the screen; a tab shows its page. Each tab carries the
/// count of its messages not read yet.
/// </summary>
public class MessagePanel : ITogglePanelBase
{
    /// <summary>
    /// The system page's messages are stored under this message type.
    /// </summary>
    public const int MSGSYS_INDEX = (int)EMessageType.Email_Recive;

    private static MessagePanel instance;
    public static MessagePanel Instance
    {
        get
        {
            return instance;
        }
    }

    // Tab name, page name and the kind of message of each tab, in tab order.
    private static readonly string[] TAB_NAMES = { "system", "world", "private", "friend" };
    private static readonly EMessageType[] TAB_TYPES = { (EMessageType)MSGSYS_INDEX, EMessageType.EMESSAGETYPE_WORLD, EMessageType.PRIVATE, EMessageType.Friend_Recive };

    private SpriteLink spriteLink;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";

        for (int i = 0; i < TAB_NAMES.Length; i++)
        {
            UIToggleControlGO tab = new UIToggleControlGO();
            tab.toggle = spriteLink.GetCheckBox(TAB_NAMES[i]);
            // The page is already in the screen, hidden until its tab turns on.
            tab.go = spriteLink.GetTransform(TAB_NAMES[i] + "Page").gameObject;
            tab.go.SetActive(false);
            allToggleControlls.Add(tab);
        }
        OnUIToggleSet();
        RefreshSpec();
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    /// <summary>
    /// The unread count on each tab; none shown when all are read.
    /// </summary>
    public override void RefreshSpec()
    {
        for (int i = 0; i < TAB_NAMES.Length; i++)
        {
            int count = ChatDataManager.Instance.GetNotViewedMsgCount(TAB_TYPES[i]);
            Transform num = spriteLink.GetTransform(TAB_NAMES[i] + "Num");
            num.gameObject.SetActive(count > 0);
            num.GetComponentsInChildren<UILabel>(true)[0].text = string.Empty + count;
        }
    }

    private void OnClickClose(GameObject go)
    {
        // A new-message notice opens the screen right on the chat anchor, the main menu on the main
        // UI (under its root); it is closed where it is.
        GameSceneController.ANCHOR_LAYER anchor = transform.parent.GetComponent<UIAnchor>() != null ? GameSceneController.ANCHOR_LAYER.GS_UI_CHAT : GameSceneController.ANCHOR_LAYER.GS_UI_MAIN;
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)anchor);
    }
}
