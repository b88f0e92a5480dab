using UnityEngine;
using data;

/// <summary>
/// The slave screen: the player's own state (the master, if the player is a slave, and today's
/// counts) over two parts, the slaves the player holds (SlaverMineList) and the player's
/// messages and revolt (SlaverMyInfo). It asks for the slave data when it opens; the answer comes
/// as a notice that redraws all three.
/// </summary>
public class SlaverPanel : IPanelBase
{
    private static SlaverPanel instance;
    public static SlaverPanel Instance
    {
        get
        {
            return instance;
        }
    }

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

        InitPanel();
        GSNetManager.Instance.SendCGSlaveDataReq();
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    public void InitPanel()
    {
        PBSlaveDataDB slaveData = HeroData.Instance.mSlaveData;
        if (slaveData == null)
        {
            return;
        }
        spriteLink.GetSpriteText("slaverNum").text = string.Empty + slaveData.slavers.Count;
        spriteLink.GetSpriteText("getNum").text = string.Empty + slaveData.today_get_slaver_num;
        spriteLink.GetSpriteText("money").text = string.Empty + slaveData.today_get_slaver_money;
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
}
