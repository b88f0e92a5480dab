using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

/// <summary>
/// The sword arena: the player's rank and the challengers above, each of whom can be looked at and
/// challenged. The exchange of arena points for rewards is a part of the same screen
/// (LunJianRewardPanel), shown by its button.
/// </summary>
public class LunJianPanel : IPanelBase
{
    private static LunJianPanel instance;
    public static LunJianPanel Instance
    {
        get
        {
            return instance;
        }
    }

    private SpriteLink spriteLink;
    private GCGetSwordArenaChallengeListAck challengeInfo;
    // When the arena points are counted again (server time).
    private uint scoreRefreshTime = 0;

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

        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("rewardBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickReward";

        // Opening the arena puts out its badge on the main menu.
        HeroData.Instance.hasOpenLunJianPanel = true;

        GSNetManager.Instance.SendCGGetSwordArenaChallengeListReq();
        GSNetManager.Instance.SendData("protocol.CGGetSwordArenaIntegralReq", new CGGetSwordArenaIntegralReq(), false);
    }

    protected override void OnDestroyCallBack()
    {
        instance = null;
    }

    public override void RefreshSpec()
    {
        if (challengeInfo == null)
        {
            return;
        }
        // Ranks are zero-based: one is added for display, as the rank reward popup does.
        spriteLink.GetSpriteText("myRank").text = string.Empty + (challengeInfo.my_rank + 1);
        spriteLink.GetSpriteText("highest").text = string.Empty + (challengeInfo.history_highest + 1);
        spriteLink.GetSpriteText("nextRank").text = string.Empty + (challengeInfo.next_reward_rank + 1);
        spriteLink.GetSpriteText("nextGold").text = string.Empty + challengeInfo.next_reward_gold;

        Transform[] rows = spriteLink.GetTransformArr("challenger");
        for (int i = 0; i < rows.Length; i++)
        {
            if (i >= challengeInfo.challenge_list.Count)
            {
                rows[i].gameObject.SetActive(false);
                continue;
            }
            PBSwordArenaChallengeListItem item = challengeInfo.challenge_list[i];
            rows[i].gameObject.SetActive(true);
            rows[i].FindChild("rank").GetComponent<UILabel>().text = string.Empty + (item.rank + 1);
            UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(rows[i].gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickChallenger";
            msg.data = item.hero;
            msg = UIButtonMessage.AttachUIButtonMessageForGO(rows[i].FindChild("challengeBtn").gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickChallenge";
            msg.data = item.hero;
        }
    }

    /// <summary>
    /// Shows the challenger's team (to look at only: that dialog keeps its challenge button hidden).
    /// </summary>
    private void OnClickChallenger(GameObject go)
    {
        PBHero hero = (PBHero)go.GetComponent<UIButtonMessage>().data;
        LocalCacheInfoController.Instance.GetAllPlayerInfo(hero, OnRecvAllInfo, hero);
    }

    /// <summary>
    /// The row's challenge button: the fight with the challenger.
    /// </summary>
    private void OnClickChallenge(GameObject go)
    {
        GSNetManager.Instance.SendCGSwordArenaChallengeReq((PBHero)go.GetComponent<UIButtonMessage>().data);
    }

    private void OnRecvAllInfo(PlayerAllInfo info, object obj)
    {
        if (info == null)
        {
            return;
        }
        GameObject infoGO = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_015Sword_Detate)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, infoGO);
        infoGO.GetComponent<CheckSquadController>().SetInfo(info, (PBHero)obj, true);
    }

    private void OnClickReward(GameObject go)
    {
        GameObject rewardGO = spriteLink.GetTransform("rewardPanel").gameObject;
        rewardGO.SetActive(true);
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    public void OnRecvChallengeList(GCGetSwordArenaChallengeListAck ack)
    {
        challengeInfo = ack;
        RefreshSpec();
    }

    /// <summary>
    /// A challenge was fought: the ranks have changed, so they are asked for again.
    /// </summary>
    public void OnRecvChallengeResult()
    {
        GSNetManager.Instance.SendCGGetSwordArenaChallengeListReq();
    }

    public void OnRecvScoreInfo(uint refreshTime)
    {
        scoreRefreshTime = refreshTime;
        System.DateTime time = LocalServerTimeManager.ConvertIntDateTime(scoreRefreshTime);
        spriteLink.GetSpriteText("refreshTime").text = time.ToString("HH:mm");
    }
}
