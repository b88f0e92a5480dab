using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// The player's side of the slave game: the master the player serves (if any) and until when, the
/// revolts left today, and the messages of what happened. A revolt is fought against the master.
/// </summary>
public class SlaverMyInfo : IPanelBase
{
    private static SlaverMyInfo instance;
    public static SlaverMyInfo Instance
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
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("gainstBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickGainst";

        RefreshInfo();
        RefreshMsgList();
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    public void RefreshInfo()
    {
        PBSlaveDataDB slaveData = HeroData.Instance.mSlaveData;
        if (slaveData == null)
        {
            return;
        }
        bool isSlave = slaveData.slaveholder_roleid != 0;
        spriteLink.GetTransform("master").gameObject.SetActive(isSlave);
        if (isSlave)
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("masterName"), slaveData.slaveholder_name);
            System.DateTime overTime = LocalServerTimeManager.ConvertIntDateTime(slaveData.slaveholder_over_time);
            spriteLink.GetSpriteText("overTime").text = overTime.ToString("MM-dd HH:mm");
        }
        spriteLink.GetSpriteText("gainstNum").text = string.Empty + slaveData.today_gainst_num;
        // A revolt needs a master and its wait to be over.
        spriteLink.GetButton("gainstBtn").isEnabled = isSlave && slaveData.next_gainst_time <= LocalServerTimeManager.Instance.GetNowTime();
    }

    /// <summary>
    /// Every message, the latest last.
    /// </summary>
    public void RefreshMsgList()
    {
        string text = string.Empty;
        List<PBSlaveMsgDB> msgs = HeroData.Instance.GetSlaverMsgs();
        for (int i = 0; i < msgs.Count; i++)
        {
            for (int j = 0; j < msgs[i].info.Count; j++)
            {
                text += Utility.GetStringFromUnicode(msgs[i].info[j].msg) + "\n";
            }
        }
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("msg"), text);
    }

    private void OnClickGainst(GameObject go)
    {
        GSNetManager.Instance.SendData("protocol.CGGainstReq", new CGGainstReq(), false);
    }

    /// <summary>
    /// result not 0: the revolt won and the player is free; what it brought is shown. The slave data
    /// that follows redraws the rest.
    /// </summary>
    public void OnRecvGainstResult(uint result, PBLootReward loot)
    {
        if (result != 0)
        {
            GameSceneController.Instance.ShowRewards(loot, string.Empty, false);
        }
        RefreshInfo();
    }
}
