/*
 * Runs the gift-code dialog. Awake registers the dialog as the static instance and wires its two
 * buttons by method name. The ok button sends the trimmed code to the server, and OnGetSuccess or
 * the close button closes the dialog.
 */
using UnityEngine;
using protocol;

/// <summary>
/// The dialog where a gift code is typed in. The code goes to the server; the gift comes back
/// as a reward and the dialog closes.
/// </summary>
public class CD_KeyModal : MonoBehaviour
{
    private static CD_KeyModal instance;
    public static CD_KeyModal Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;

    void Awake()
    {
        // Set here and cleared in OnDestroy, so Instance is null whenever no dialog exists.
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
        msg.target = gameObject;
        // The string must match the private method's name exactly, or the click does nothing.
        msg.functionName = "OnClickOk";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
    }

    void OnDestroy()
    {
        instance = null;
    }

    private void OnClickOk(GameObject go)
    {
        string code = spriteLink.GetTextField("cdkey").value.Trim();
        // A blank or whitespace-only code sends nothing and leaves the dialog open.
        if (string.IsNullOrEmpty(code))
        {
            return;
        }
        CGGetCdKeyGiftReq req = new CGGetCdKeyGiftReq();
        req.cd_key = code;
        GSNetManager.Instance.SendData("protocol.CGGetCdKeyGiftReq", req, false);
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    public void OnGetSuccess()
    {
        // Passes null because OnClickClose never reads its argument.
        OnClickClose(null);
    }
}
