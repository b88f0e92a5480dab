using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// The players who hold the fragment the player wants: one row each, with the button that robs
/// that player (a fight). Opened from the rob list with the fragment's template id.
/// </summary>
public class RobPeopleController : IPanelBase
{
    private static RobPeopleController instance;
    public static RobPeopleController Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;
    private uint fragmentId = 0;
    private List<PBHero> heros = new List<PBHero>();

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    /// <summary>
    /// The fragment to rob; set before OnStart, which asks for its holders.
    /// </summary>
    public void SetFragment(uint id)
    {
        fragmentId = id;
    }

    protected override void OnStart()
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";

        GSNetManager.Instance.SendCGRobListReq(fragmentId);
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    public override void RefreshSpec()
    {
        Transform[] rows = spriteLink.GetTransformArr("people");
        for (int i = 0; i < rows.Length; i++)
        {
            if (i >= heros.Count)
            {
                rows[i].gameObject.SetActive(false);
                continue;
            }
            rows[i].gameObject.SetActive(true);
            UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(rows[i].FindChild("robBtn").gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickRob";
            msg.data = heros[i];
            // The name and level come from the players' cache, now or when it has them.
            LocalCacheInfoController.Instance.GetPlayerBaseInfo(heros[i], OnPlayerBaseInfoGot, rows[i]);
        }
    }

    private void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
    {
        Transform row = obj as Transform;
        if (info == null || row == null)
        {
            return;
        }
        LanguageManager.Instance.SetSpriteText(row.FindChild("name").GetComponent<UILabel>(), info.baseInfo.nick);
        row.FindChild("level").GetComponent<UILabel>().text = string.Empty + info.baseInfo.level;
    }

    private void OnClickRob(GameObject go)
    {
        PBHero hero = (PBHero)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendCGRobReq(fragmentId, hero);
    }

    public void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO(0, 8);
    }

    public void OnRecvRobList(List<PBHero> list)
    {
        heros = list;
        RefreshSpec();
    }
}
