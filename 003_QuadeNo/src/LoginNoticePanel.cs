/*
 * Shows the server's running activities as rows of buttons and the chosen one's title. OnStart
 * asks for the list. The list's answer replaces the stored activities, lays out the rows, then
 * opens the first activity as if its row were clicked. A click stores the activity in nowActivity
 * and asks for its information, and that answer writes nowActivity's title into the panel's title
 * label. Instance is set in Awake and cleared on destroy, so code elsewhere reaches the open panel
 * through it.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// The notice shown at login: the activities running now, one button each; a button asks for
/// that activity's information, which is then shown under its title.
/// </summary>
public class LoginNoticePanel : IPanelBase
{
    private static LoginNoticePanel instance;
    public static LoginNoticePanel Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;
    private List<PBRunActivityUnit> activities = new List<PBRunActivityUnit>();
    private PBRunActivityUnit nowActivity;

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

        GSNetManager.Instance.SendData("protocol.CGRunActivityReq", new CGRunActivityReq(), false);
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    public override void RefreshSpec()
    {
        // Rows past the activity count are hidden; with five rows and two activities, rows 2 to 4
        // are turned off.
        Transform[] rows = spriteLink.GetTransformArr("activity");
        for (int i = 0; i < rows.Length; i++)
        {
            if (i >= activities.Count)
            {
                rows[i].gameObject.SetActive(false);
                continue;
            }
            rows[i].gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteText(rows[i].FindChild("title").GetComponent<UILabel>(), activities[i].title);
            // The row carries its activity as the button's data, which OnClickActivity reads back.
            UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(rows[i].gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickActivity";
            msg.data = activities[i];
        }
    }

    private void OnClickActivity(GameObject go)
    {
        nowActivity = (PBRunActivityUnit)go.GetComponent<UIButtonMessage>().data;
        CGGetActivityInfoReq req = new CGGetActivityInfoReq();
        req.type = nowActivity.activity_type;
        req.title = nowActivity.title;
        GSNetManager.Instance.SendData("protocol.CGGetActivityInfoReq", req, false);
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    public void OnRecvGCRunActivityAck(GCRunActivityAck ack)
    {
        activities = ack.activities;
        RefreshSpec();
        // The first activity is shown at once.
        if (activities.Count > 0)
        {
            // This reads the data RefreshSpec just put on row 0, so RefreshSpec must run first.
            OnClickActivity(spriteLink.GetTransformArr("activity")[0].gameObject);
        }
    }

    public void OnRecvGCGetActivityInfoAck(GCGetActivityInfoAck ack)
    {
        // An answer that comes before any activity was chosen, or carries no info, changes
        // nothing.
        if (nowActivity == null || ack.info == null)
        {
            return;
        }
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("title"), nowActivity.title);
    }
}
