using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// The exchange of the sword arena: what the arena points buy, with how often each was taken.
/// It is a part of the arena screen, shown by its reward button; it asks for the list when shown.
/// </summary>
public class LunJianRewardPanel : IPanelBase
{
    private static LunJianRewardPanel instance;
    public static LunJianRewardPanel Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;
    // Exchange id and the times it was taken.
    private List<PBUIntPair> exchangeIds = new List<PBUIntPair>();

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    void OnEnable()
    {
        GSNetManager.Instance.SendCGSwordExchangeInfosReq();
    }

    protected override void OnStart()
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    public override void RefreshSpec()
    {
        Transform[] rows = spriteLink.GetTransformArr("item");
        for (int i = 0; i < rows.Length; i++)
        {
            if (i >= exchangeIds.Count)
            {
                rows[i].gameObject.SetActive(false);
                continue;
            }
            rows[i].gameObject.SetActive(true);
            rows[i].FindChild("times").GetComponent<UILabel>().text = string.Empty + exchangeIds[i].second;
            UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(rows[i].FindChild("exchangeBtn").gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickExchange";
            msg.data = exchangeIds[i].first;
        }
    }

    private void OnClickExchange(GameObject go)
    {
        GSNetManager.Instance.SendCGSwordExchangeReq((uint)go.GetComponent<UIButtonMessage>().data);
    }

    private void OnClickClose(GameObject go)
    {
        gameObject.SetActive(false);
    }

    public void OnRecvExchangeList(GCSwordExchangeInfosAck ack)
    {
        exchangeIds = ack.exchange_ids;
        RefreshSpec();
    }

    /// <summary>
    /// An exchange was made (its reward is shown by the net manager): the counts are asked for again.
    /// </summary>
    public void OnRecvExchangeResult()
    {
        GSNetManager.Instance.SendCGSwordExchangeInfosReq();
    }
}
