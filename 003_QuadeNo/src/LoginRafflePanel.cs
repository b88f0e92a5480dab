using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// The raffle offered at login: a row of covered places, each hiding a reward. The player opens
/// them one by one; the places already opened show what they gave.
/// </summary>
public class LoginRafflePanel : IPanelBase
{
    private static LoginRafflePanel instance;
    public static LoginRafflePanel Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;
    // The places opened, and the reward each gave, in the same order.
    private List<uint> openedPos = new List<uint>();
    private List<PBLootReward> rewards = new List<PBLootReward>();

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

        Transform[] places = spriteLink.GetTransformArr("pos");
        for (int i = 0; i < places.Length; i++)
        {
            msg = UIButtonMessage.AttachUIButtonMessageForGO(places[i].gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickPos";
            msg.data = (uint)i;
        }

        // The raffle is open: the main menu's badge goes out.
        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.StopShowNewInfo(MainMenu.EN_ShowNewInfo.NewInfo_OpenServerGift);
        }
        GSNetManager.Instance.SendData("protocol.CGLoginRaffleInfoReq", new CGLoginRaffleInfoReq(), false);
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    public override void RefreshSpec()
    {
        Transform[] places = spriteLink.GetTransformArr("pos");
        for (int i = 0; i < places.Length; i++)
        {
            int opened = openedPos.IndexOf((uint)i);
            places[i].FindChild("back").gameObject.SetActive(opened < 0);
            UILabel label = places[i].FindChild("num").GetComponent<UILabel>();
            label.text = string.Empty;
            if (opened >= 0 && opened < rewards.Count)
            {
                PBLootReward reward = rewards[opened];
                if (reward.template_awards.Count > 0)
                {
                    label.text = string.Empty + reward.template_awards[0].num;
                }
                else if (reward.param_awards.Count > 0)
                {
                    label.text = string.Empty + reward.param_awards[0].value;
                }
            }
        }
    }

    private void OnClickPos(GameObject go)
    {
        uint pos = (uint)go.GetComponent<UIButtonMessage>().data;
        if (openedPos.Contains(pos))
        {
            return;
        }
        CGGetLoginRaffleLootReq req = new CGGetLoginRaffleLootReq();
        req.pos = pos;
        GSNetManager.Instance.SendData("protocol.CGGetLoginRaffleLootReq", req, false);
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    public void OnRecvGCLoginRaffleInfoAck(GCLoginRaffleInfoAck ack)
    {
        openedPos = ack.pos;
        rewards = ack.reward;
        RefreshSpec();
    }

    /// <summary>
    /// A place was opened: what it gave comes with the raffle's state, asked for again.
    /// </summary>
    public void OnRecvGCGetLoginRaffleLootAck(GCGetLoginRaffleLootAck ack)
    {
        GSNetManager.Instance.SendData("protocol.CGLoginRaffleInfoReq", new CGLoginRaffleInfoReq(), false);
    }
}
