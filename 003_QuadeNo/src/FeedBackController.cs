using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The feedback screen: the player writes to the game's staff through the feedback web service,
/// and the list shows what the player wrote before with the staff's replies. Both go by HTTP to
/// the feedback URL that the server list gave.
/// </summary>
public class FeedBackController : IPanelBase
{
    private SpriteLink spriteLink;
    private ScrollList scroll;
    // The row the prefab holds; each reply gets a copy of it.
    private GameObject rowTemplate;
    // Each entry: "content" (what the player wrote) and "reply" (the staff's answer, may be empty).
    private ArrayList replies = new ArrayList();

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("list");
        rowTemplate = spriteLink.GetTransform("item").gameObject;
        rowTemplate.SetActive(false);
    }

    protected override void OnStart()
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("sendBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickSend";

        scroll.gridDyn.SetContentProvider(new FeedBackContentProvider(this));
        StartCoroutine(LoadReplies());
    }

    private string GetUrl(string api)
    {
        uint roleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId);
        return StoredData.Instance().GetValueByKey(Consts.Store_FeedbackUrl) + string.Format("api={0}&roleId={1}", api, roleId);
    }

    IEnumerator LoadReplies()
    {
        WWW www = new WWW(GetUrl("list"));
        yield return www;
        if (www.error != null)
        {
            Debug.LogWarning("Feedback list failed: " + www.error);
            yield break;
        }
        ArrayList list = MiniJSON.jsonDecode(www.text) as ArrayList;
        if (list == null)
        {
            yield break;
        }
        replies = list;
        scroll.gridDyn.ResetContentProvider();
    }

    private void OnClickSend(GameObject go)
    {
        UIInput input = spriteLink.GetTextField("content");
        string content = input.value.Trim();
        if (string.IsNullOrEmpty(content))
        {
            return;
        }
        input.value = string.Empty;
        StartCoroutine(SendFeedback(content));
    }

    IEnumerator SendFeedback(string content)
    {
        WWW www = new WWW(GetUrl("add") + "&content=" + WWW.EscapeURL(content));
        yield return www;
        if (www.error != null)
        {
            Debug.LogWarning("Feedback send failed: " + www.error);
            yield break;
        }
        // What was sent shows in the list once the service has it.
        StartCoroutine(LoadReplies());
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    public int GetContentCount()
    {
        return replies.Count;
    }

    public GameObject FetchGameObject(int index)
    {
        GameObject go = Instantiate(rowTemplate) as GameObject;
        go.SetActive(true);
        return go;
    }

    public void InitReplyGO(int index)
    {
        GameObject go = scroll.gridDyn.GetGOByIndex(index);
        IDictionary reply = replies[index] as IDictionary;
        if (go == null || reply == null)
        {
            return;
        }
        LanguageManager.Instance.SetSpriteText(go.transform.FindChild("content").GetComponent<UILabel>(), reply["content"] as string);
        LanguageManager.Instance.SetSpriteText(go.transform.FindChild("reply").GetComponent<UILabel>(), reply["reply"] as string);
    }

    public void ReleaseGameObject(GameObject go)
    {
        Destroy(go);
    }
}
