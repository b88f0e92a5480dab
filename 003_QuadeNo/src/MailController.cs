using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// The mail screen: one row for each mail that carries a gift, newest id last. Taking a gift sends
/// its id; the answer removes the mail and shows what it held.
/// </summary>
public class MailController : IPanelBase
{
    private static MailController instance;
    public static MailController Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;
    private UIGrid grid;
    // The row the prefab holds; each mail gets a copy of it.
    private GameObject rowTemplate;
    private List<GameObject> rows = new List<GameObject>();

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        grid = spriteLink.GetScroll("list").grid;
        rowTemplate = spriteLink.GetTransform("item").gameObject;
        rowTemplate.SetActive(false);
    }

    protected override void OnStart()
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";

        RefreshSpec();
        // The gifts are asked for again; the answer adds the new ones to the player's mail.
        GSNetManager.Instance.SendCGPeekMailGiftReq();
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    public override void RefreshSpec()
    {
        for (int i = 0; i < rows.Count; i++)
        {
            Destroy(rows[i]);
        }
        rows.Clear();

        List<uint> ids = HeroData.Instance.GetSortedMailGiftIds();
        for (int i = 0; i < ids.Count; i++)
        {
            PBMailGift gift = HeroData.Instance.GetMailGift(ids[i]);
            GameObject row = UIHelper.AddChild(grid.gameObject, rowTemplate);
            row.SetActive(true);
            LanguageManager.Instance.SetSpriteText(row.transform.FindChild("name").GetComponent<UILabel>(), gift.name);
            LanguageManager.Instance.SetSpriteText(row.transform.FindChild("content").GetComponent<UILabel>(), gift.content);
            UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(row.transform.FindChild("getBtn").gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickGet";
            msg.data = gift.id;
            rows.Add(row);
        }
        grid.Reposition();
    }

    private void OnClickGet(GameObject go)
    {
        uint id = (uint)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendCGGetMailGiftReq(id);
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    /// <summary>
    /// The gift of mail id was taken: the mail goes, and what it held is shown.
    /// </summary>
    public void OnRecvGiftReward(uint id, PBLootReward reward)
    {
        HeroData.Instance.DelMailGift(id);
        RefreshSpec();
        GameSceneController.Instance.ShowRewards(reward, string.Empty, false);
    }
}
