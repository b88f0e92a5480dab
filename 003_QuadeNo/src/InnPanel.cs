using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// The inn: summons from its two pools. Each pool has a free summon a day, a paid summon and a
/// series of summons at once; what comes out is shown as a reward.
/// </summary>
public class InnPanel : IPanelBase
{
    private static InnPanel instance;
    public static InnPanel Instance
    {
        get
        {
            return instance;
        }
    }

    // The summon pools of the inn.
    private static readonly uint[] POOL_IDS = { 2, 3 };

    private SpriteLink spriteLink;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        AttachButton("closeBtn", "OnClickClose", null);
        for (int i = 0; i < POOL_IDS.Length; i++)
        {
            AttachButton("free" + POOL_IDS[i], "OnClickFreeSummon", POOL_IDS[i]);
            AttachButton("pay" + POOL_IDS[i], "OnClickPaySummon", POOL_IDS[i]);
            AttachButton("series" + POOL_IDS[i], "OnClickSeriesSummon", POOL_IDS[i]);
        }
        Refresh();
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    private void AttachButton(string btnName, string func, object data)
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton(btnName).gameObject);
        msg.target = gameObject;
        msg.functionName = func;
        msg.data = data;
    }

    /// <summary>
    /// A free summon can be pressed only while the pool has one left today.
    /// </summary>
    public override void Refresh()
    {
        for (int i = 0; i < POOL_IDS.Length; i++)
        {
            spriteLink.GetButton("free" + POOL_IDS[i]).isEnabled = HeroData.Instance.CanFreeSummon((int)POOL_IDS[i]);
        }
        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.RefreshInnNewInfo();
        }
    }

    private void OnClickFreeSummon(GameObject go)
    {
        CGFreeInnSummonReq req = new CGFreeInnSummonReq();
        req.id = (uint)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendData("protocol.CGFreeInnSummonReq", req, false);
    }

    private void OnClickPaySummon(GameObject go)
    {
        CGPayInnSummonReq req = new CGPayInnSummonReq();
        req.id = (uint)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendData("protocol.CGPayInnSummonReq", req, false);
    }

    private void OnClickSeriesSummon(GameObject go)
    {
        CGSeriesInnSummonReq req = new CGSeriesInnSummonReq();
        req.id = (uint)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendData("protocol.CGSeriesInnSummonReq", req, false);
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    public void OnRecvFreeSummonAck(GCFreeInnSummonAck ack)
    {
        GameSceneController.Instance.ShowRewards(ack.reward, string.Empty, false);
        Refresh();
    }

    public void OnRecvPaySummonAck(GCPayInnSummonAck ack)
    {
        GameSceneController.Instance.ShowRewards(ack.reward, string.Empty, false);
        Refresh();
    }

    /// <summary>
    /// Every summon of the series, one after the other.
    /// </summary>
    public void OnRecvSeriesSummon(List<PBLootReward> rewards)
    {
        for (int i = 0; i < rewards.Count; i++)
        {
            GameSceneController.Instance.ShowRewards(rewards[i], string.Empty, false);
        }
        Refresh();
    }
}
