/*
 * Handles server replies and notifications for mail gifts, chat, the sword arena, fans, respect
 * and enemies, stores and gift bags, the blood trial mode, daily targets, warrior recruiting and
 * star upgrades, companions, signatures, raffles and recharge options, and also sends a few
 * requests. Each handler casts the untyped message to its protocol type and usually checks
 * err_code first: a non-zero code goes to ErrorCodeController and the handler stops. On success a
 * handler updates HeroData, refreshes whichever UI singleton is alive (its Instance is not null),
 * or does both. Senders build a request and hand it to SendData under a string naming the protocol
 * type. The rank-reward popup and the blood trial forced quit wait for the end of a running fight
 * through FightController.SetFightEndDel, and the popup keeps its state in two fields that live
 * across calls.
 */
using System;
using System.Collections.Generic;
using protocol;
using data;
using System.IO;
using UnityEngine;

public partial class GSNetManager : INetManager
{
    //当前仅有一个领取的邮件附件操作
    //需要给这个包处理函数附加领取道具的响应,故分离出来了
    private void _ProccessGCGetMailGiftAck(object obj)
    {
        // An err_code of 0 means success. Any other value is shown to the player and nothing else
        // runs.
        GCGetMailGiftAck ack = obj as GCGetMailGiftAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // The reward is passed on only while a MailController exists. CheckMail below still runs
        // either way, so the main menu's mail state is refreshed even when the mail UI is closed.
        if (MailController.Instance != null)
        {
            MailController.Instance.OnRecvGiftReward(ack.id, ack.reward);
        }
        
        MainMenu.Instance.CheckMail();
    }

    private void _ProccessGCAddGiftNtf(object obj)
    {
        GCAddGiftNtf ack = obj as GCAddGiftNtf;
        // The gift is stored in HeroData before CheckMail runs, so the main menu check already
        // counts the new gift.
        HeroData.Instance.AddNewMailGift(ack.gift);
        MainMenu.Instance.CheckMail();
    }
        
    private void _ProccessGCRecvMessageNtf(object obj)
    {
        GCRecvMessageNtf ack = obj as GCRecvMessageNtf;
        if (ChatDataManager.Instance != null)
        {
            // The message is forwarded with false as the second argument. If no ChatDataManager
            // exists, this handler drops the message.
            ChatDataManager.Instance.ProccessRecvMessage(ack, false);
        }
    }
    
    private void _ProccessGCSendMessageAck(object obj)
    {
    }
    
    //发送请求=========================================================================
    
    public void SendCGGetSwordArenaChallengeListReq()
    {
        CGGetSwordArenaChallengeListReq req = new CGGetSwordArenaChallengeListReq();
        // The request carries no fields. The string passed to SendData is the request's namespace
        // and type name, and every sender in this class follows that pattern.
        SendData("protocol.CGGetSwordArenaChallengeListReq", req);
    }
    //剑帝挑战======================================================================================
    private void _ProccessGCGetSwordArenaChallengeListAck(object obj)
    {
        GCGetSwordArenaChallengeListAck ack = obj as GCGetSwordArenaChallengeListAck;
        if (LunJianPanel.Instance != null)
        {
            // The challenge list is delivered only while the arena panel is open. Otherwise the
            // reply is ignored.
            LunJianPanel.Instance.OnRecvChallengeList(ack);
        }
    }
    //发送请求========================================================================
    public void SendCGSwordArenaChallengeReq(PBHero hero)
    {
        CGSwordArenaChallengeReq req = new CGSwordArenaChallengeReq();

        // The hero chosen by the caller is attached as the request's only field.
        req.hero = hero;
        SendData("protocol.CGSwordArenaChallengeReq", req);
    }
    //这儿没有成功会直接跳转到主界面的，所以如果失败的话就直接会跳转的~~
    private void _ProccessGCSwordArenaChallengeAck(object obj)
    {
        GCSwordArenaChallengeAck ack = obj as GCSwordArenaChallengeAck;
        // The fight controller receives the ack before err_code is checked, so it gets failed
        // replies too and has to handle them itself. Only the panel refresh below depends on
        // success.
        FightController.Instance.InitWithFightData(FightType.SwordArena, ack);
        if (ack.err_code != 0)
        {
            return;
        }

        if (LunJianPanel.Instance != null)
        {
            LunJianPanel.Instance.OnRecvChallengeResult();
        }
    }

    public void SendCGSwordExchangeInfosReq()
    {
        CGSwordExchangeInfosReq req = new CGSwordExchangeInfosReq();
        SendData("protocol.CGSwordExchangeInfosReq", req);
    }

    private void _ProccessGCSwordExchangeInfosAck(object obj)
    {
        GCSwordExchangeInfosAck ack = obj as GCSwordExchangeInfosAck;
        if (LunJianRewardPanel.Instance != null)
        {
            LunJianRewardPanel.Instance.OnRecvExchangeList(ack);
        }
    }

    public void SendCGSwordExchangeReq(uint id)
    {
        CGSwordExchangeReq req = new CGSwordExchangeReq();
        req.id = id;
        // Unlike the other senders in this class, this one passes true as SendData's third
        // argument.
        SendData("protocol.CGSwordExchangeReq", req, true);
    }

    public void _ProccessGCSwordExchangeAck(object obj)
    {
        GCSwordExchangeAck ack = obj as GCSwordExchangeAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The rewards are shown with an empty string and false, then the exchange panel is told
        // the exchange succeeded, if it is open.
        GameSceneController.Instance.ShowRewards(ack.reward, string.Empty, false);
        if (LunJianRewardPanel.Instance != null)
        {
            LunJianRewardPanel.Instance.OnRecvExchangeResult();
        }
    }

    private void _ProccessGCGetSwordArenaIntegralAck(object obj)
    {
        GCGetSwordArenaIntegralAck ack = obj as GCGetSwordArenaIntegralAck;
        // Besides 0, err_code 1305 also lets the refresh time through to the panel. Any other code
        // is dropped silently, with no error shown.
        if ((ack.err_code != 0) && (ack.err_code != 1305))
        {
            return;
        }

        if (LunJianPanel.Instance != null)
        {
            LunJianPanel.Instance.OnRecvScoreInfo(ack.refresh_time);
        }
    }

    private void _ProccessGCSwordRaffleNtf(object obj)
    {
        GCSwordRaffleNtf ack = obj as GCSwordRaffleNtf;

        // The list order is fixed: show_reward1, then show_reward2, then get_reward.
        // OnRecvSwordRaffleNtf receives these three entries in that order.
        List<PBLootReward> rewards = new List<PBLootReward>();

        rewards.Add(ack.show_reward1);
        rewards.Add(ack.show_reward2);
        rewards.Add(ack.get_reward);

        FightController.Instance.OnRecvSwordRaffleNtf(rewards);
    }

    //剑斗场胜利奖励
    GCGetSwordArenaRankRewardInfoNtf rewardInfo;
    /// <summary>
    /// Holds the rank-reward popup between calls. While it is non-null, a new notification reuses
    /// the existing popup instead of instantiating another one. OnClickCloseSwordReward sets it
    /// back to null.
    /// </summary>
    GameObject swordRankReward;

    private void _ProccessGCGetSwordArenaRankRewardInfoNtf(object obj)
    {
        // The notification is kept in a field because ShowSwordRankRewardUI may run later, at
        // fight end, and reads it from there. A later notification overwrites it, so the popup
        // shows the latest data.
        rewardInfo = obj as GCGetSwordArenaRankRewardInfoNtf;

        // During a fight the popup is deferred by registering ShowSwordRankRewardUI as the
        // fight-end callback. Outside a fight it is shown at once.
        if (FightController.Instance.IsFighting)
        {
            FightController.Instance.SetFightEndDel(ShowSwordRankRewardUI);
        }
        else
        {
            ShowSwordRankRewardUI();
        }
    }

    private void ShowSwordRankRewardUI()
    {
        // Does nothing when no notification has been stored, or when the stored message was not of
        // the expected type.
        if (rewardInfo == null)
        {
            return;
        }
        if (swordRankReward == null)
        {
			swordRankReward = Instantiate(
                ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_015lunjian_lszg)
                 ) as GameObject;
        }

        SpriteLink link = swordRankReward.GetComponent<SpriteLink>();

        // Ranks are zero-based, so each rank is displayed plus one. For example,
        // history_highest_rank 0 displays "1". A best rank at or above the configured constant
        // with id 909 shows the out-of-rank text instead of a number.
        if (rewardInfo.history_highest_rank >= ConfigInstance.Instance().SCGetConstantValueById(909))
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("high"), "static.sword.outofrank");
        }
        else
        {
            link.GetSpriteText("high").text = "" + (rewardInfo.history_highest_rank + 1);
        }

        link.GetSpriteText("now").text = "" + (rewardInfo.now_rank + 1);

        // now_rank 0 is first place and gets the record-max text. Otherwise the gap to the next
        // reward rank is shown. For example, now_rank 10 and get_next_reward_rank 7 pass 3 to the
        // reward text. When get_next_reward_rank is at or above now_rank, the label is left empty.
        if (rewardInfo.now_rank == 0)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("next"), "static.sword.record.max");
        }
        else if (rewardInfo.get_next_reward_rank >= rewardInfo.now_rank)
        {
            link.GetSpriteText("next").text = "";
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("next"), "static.sword.record.reward", rewardInfo.now_rank - rewardInfo.get_next_reward_rank);
        }

        // The gold line is filled only for a positive amount. Zero leaves the label empty.
        if (rewardInfo.gold > 0)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("gold"), "static.sword.record.text", rewardInfo.gold);
        }
        else
        {
            link.GetSpriteText("gold").text = "";
        }

		// The OK button calls back by method name on this manager's GameObject, so renaming
		// OnClickCloseSwordReward would stop the button from closing the popup.
		UIButtonMessage uiClick = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("okBtn").gameObject);
		uiClick.functionName = "OnClickCloseSwordReward";
		uiClick.target = gameObject;

        // The popup goes on the GS_UI_MODULE_2 anchor layer, which OnClickCloseSwordReward later
        // clears as a whole.
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,(int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2,swordRankReward);
    }
    private void OnClickCloseSwordReward()
    {
        // Clearing the reference makes the next notification build a fresh popup. DestroyAllGO
        // removes everything on that anchor layer, not only this popup. rewardInfo is kept.
        swordRankReward = null;
        GameSceneController.Instance.DestroyAllGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
    }

    //粉丝==========================================================================
    private void _ProccessGCAddRespectNtf(object obj)
    {
        GCAddRespectNtf ntf = obj as GCAddRespectNtf;
        // The fan, respect and enemy notifications in this group only update HeroData by role id
        // or enemy record. Any open UI is refreshed by the matching ack handlers instead.
        HeroData.Instance.AddRespect(ntf.role_id);
    }
    private void _ProccessGCDelRespectNtf(object obj)
    {
        GCDelRespectNtf ntf = obj as GCDelRespectNtf;
        HeroData.Instance.DeleteRespect(ntf.role_id);
    }
    private void _ProccessGCAddFanNtf(object obj)
    {
        GCAddFanNtf ntf = obj as GCAddFanNtf;
        HeroData.Instance.AddFan(ntf.role_id);
    }
    private void _ProccessGCDelFanNtf(object obj)
    {
        GCDelFanNtf ntf = obj as GCDelFanNtf;
        HeroData.Instance.DeleteFan(ntf.role_id);
    }
    //仇人====================================================================
    private void _ProccessGCAddEnemyNtf(object obj)
    {
        GCAddEnemyNtf ntf = obj as GCAddEnemyNtf;
        HeroData.Instance.AddEnemy(ntf.enemy);
    }
    private void _ProccessGCModEnemyNtf(object obj)
    {
        GCModEnemyNtf ntf = obj as GCModEnemyNtf;
        HeroData.Instance.ModEnemy(ntf.enemy);
    }

    private void _ProccessGCDelEnemyNtf(object obj)
    {
        GCDelEnemyNtf ntf = obj as GCDelEnemyNtf;
        HeroData.Instance.DeleteEnemy(ntf.role_id);
    }

    private void _ProccessGCAddEnemyAck(object obj)
    {
        GCAddEnemyAck ack = obj as GCAddEnemyAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (FriendPanel.Instance != null)
        {
            // On success only the Enemy tab is rebuilt, then the message subsystem is refreshed
            // and the success animation plays.
            FriendPanel.Instance.RefreshSubTypePanel(FriendPanel.FriendPanelSubType.Enemy);
        }
        if (MessageSubSystem.Instance != null)
        {
            MessageSubSystem.Instance.RefreshSpec();
        }

        GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("anim.addEnemySuccess"));
    }

    //发送请求
    public void SendRespectReq(uint roleId)
    {
        CGRespectReq req = new CGRespectReq();
        req.role_id = roleId;
        SendData("protocol.CGRespectReq", req);
    }

    private void _ProccessGCRespectAck(object obj)
    {
        GCRespectAck ack = obj as GCRespectAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (FriendPanel.Instance != null)
        {
            // Respecting someone changes three tabs, so Friend, Respect and Fans are all rebuilt.
            // The despise handler below rebuilds only Friend and Respect.
            FriendPanel.Instance.RefreshSubTypePanel(FriendPanel.FriendPanelSubType.Friend);
            FriendPanel.Instance.RefreshSubTypePanel(FriendPanel.FriendPanelSubType.Respect);
            FriendPanel.Instance.RefreshSubTypePanel(FriendPanel.FriendPanelSubType.Fans);
        }
        if (MessageSubSystem.Instance != null)
        {
            MessageSubSystem.Instance.RefreshSpec();
        }

        if (CheckPlayerInfoController.Instance != null)
        {
            CheckPlayerInfoController.Instance.RefreshSpec();
        }

        GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("anim.respectSuccess")); 
    }

    private void _ProccessGCDespiseAck(object obj)
    {
        GCDespiseAck ack = obj as GCDespiseAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (FriendPanel.Instance != null)
        {
			FriendPanel.Instance.RefreshSubTypePanel(FriendPanel.FriendPanelSubType.Friend);
			FriendPanel.Instance.RefreshSubTypePanel(FriendPanel.FriendPanelSubType.Respect);
        }
		if (MessageSubSystem.Instance != null)
		{
			MessageSubSystem.Instance.RefreshSpec();
		}

        if (CheckPlayerInfoController.Instance != null)
        {
            CheckPlayerInfoController.Instance.RefreshSpec();
        }

        GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("anim.cancelRespectSuccess"));  
    }

    private void _ProccessGCLockEnemyAck(object obj)
	{
		GCLockEnemyAck ack = obj as GCLockEnemyAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

		if (FriendPanel.Instance != null)
		{
			// Locking an enemy rebuilds every item of the friend panel instead of a single tab.
			FriendPanel.Instance.ReInitAllItems();
		}

        GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("anim.lockEnemySuccess"));   
    }

    private void _ProccessGCDelEnemyAck(object obj)
    {
        GCDelEnemyAck ack = obj as GCDelEnemyAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (FriendPanel.Instance != null)
        {
            FriendPanel.Instance.RefreshSubTypePanel(FriendPanel.FriendPanelSubType.Enemy);
        }
        if (MessageSubSystem.Instance != null)
        {
            MessageSubSystem.Instance.RefreshSpec();
        }

        GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("anim.deleteEnemySuccess"));
    }

    private void _ProccessGCSearchFriendAck(object obj)
    {
    }

	
	
	//复仇！！！============================================================================
    private void _ProccessGCRevengeAck(object obj)
    {
        GCRevengeAck ack = obj as GCRevengeAck;
        FightController.Instance.InitWithFightData(FightType.Revenge, ack);
    }

    //以下是商店协议
    //拉取商店配置
    private void _ProccessGCGetStoreConfigAck(object obj)
    {
        if (HeroData.Instance != null)
        {
            HeroData.Instance.SetStoreConfig(obj as GCGetStoreConfigAck);
        }

        if (StoreSubStore.Instance != null)
        {
            StoreSubStore.Instance.OnRecvGCGetStoreConfigAck(obj as GCGetStoreConfigAck);
        }
    }

    //购买道具
    private void _ProccessGCBuyAck(object obj)
    {
        GCBuyAck ack = obj as GCBuyAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        GameSceneController.Instance.ShowRewards(ack.loot, string.Empty, false);
        if (StoreSubStore.Instance != null)
        {
            StoreSubStore.Instance.RefreshSpec();
        }
    }

    //发送购买礼包请求
    public void SendCGGetGiftReq(System.Object giftID)
    {
        CGGetGiftReq req = new CGGetGiftReq();
        // giftID must be a boxed uint. Unboxing a boxed int or any other type with this cast
        // throws InvalidCastException.
        req.id = (uint)giftID;
        Instance.SendData("protocol.CGGetGiftReq", req);
    }

    private void _ProccessGCGetGiftAck(object obj)
    {
        GCGetGiftAck ack = obj as GCGetGiftAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // The purchase is recorded in HeroData before the VIP and gift-bag panels refresh, so they
        // already see it as bought.
        HeroData.Instance.AddBoughtGiftBag(ack.id);
        if (VIPPanel.Instance != null)
        {
            VIPPanel.Instance.RefreshSpec();
        }
        if (StoreSubLiBao.Instance != null)
        {
            StoreSubLiBao.Instance.RefreshPanel();
        }

        GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("anim.dailyTargetSuccess"));
		if (SignInGiftController.Instance != null)
		{
			SignInGiftController.Instance.OnGetGiftSuccess();
		}

        // The loot is shown last, after the panels, the success animation and the sign-in
        // controller have been updated.
        GameSceneController.Instance.ShowRewards(ack.loot_reward, string.Empty, false);
    }
    
	//血色试炼模块 ==========================================================================================
	//刷新请求
	private void _ProccessGCBloodFightInfoRefreshAck(object obj)
	{
		GCBloodFightInfoRefreshAck ack = obj as GCBloodFightInfoRefreshAck;
		if (ack.err_code != 0)
		{
			ErrorCodeController.Instance.ShowError(ack.err_code);
			return;
		}
		// The refresh reaches only a current adventure panel that carries a BloodFightBase
		// component. Any other adventure panel, or none, ignores the reply.
		if ((AdventurePanel.Instance.GetNowAdventurePanelGO() != null) &&
        (AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<BloodFightBase>() != null))
		{
            AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<BloodFightBase>().RefreshBloodFightInfo();
		}
	}
	
	
	//选择以及挑战怪物
	private void _ProccessGCBloodFightChooseMonsterAck(object obj)
	{
		GCBloodFightChooseMonsterAck ack = obj as GCBloodFightChooseMonsterAck;
        // As with the sword arena, the fight controller gets the ack before err_code is checked.
        // Only the point refresh depends on success.
        FightController.Instance.InitWithFightData(FightType.BloodFight, ack);
		if (ack.err_code != 0)
		{
			return;
		}
		
		//战斗完之后回来刷新界面~~
		if (BloodFightPanel.Instance != null)
		{
			BloodFightPanel.Instance.RefreshPointInfo();
		}
	}
	
	//选择buff
	private void _ProccessGCBloodFightChooseBuffAck(object obj)
	{
		GCBloodFightChooseBuffAck ack = obj as GCBloodFightChooseBuffAck;
		if (ack.err_code != 0)
		{
			ErrorCodeController.Instance.ShowError(ack.err_code);
			return;
		}
		
		// After the notice, a buff goes either to the sweep controller's list, while that
		// controller exists, or to a point refresh of the blood fight panel. The two paths never
		// both run.
		GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextById("static.bloodFightBuff.prop"), 26);
		if (BloodFightSaoDangController.Instance != null)
		{
			BloodFightSaoDangController.Instance.AddBuffInfoToList(ack);
		}
		else if(BloodFightPanel.Instance != null)
		{
			BloodFightPanel.Instance.RefreshPointInfo();
		}
	}
	
	//选择宝物
	private void _ProccessGCBloodFightChooseTreasureAck(object obj)
	{
		GCBloodFightChooseTreasureAck ack = obj as GCBloodFightChooseTreasureAck;
		if (ack.err_code != 0)
		{
			ErrorCodeController.Instance.ShowError(ack.err_code);
			return;
		}
		
		// The rewards are shown first, then the panel's point info is refreshed if the panel is
		// open.
		GameSceneController.Instance.ShowRewards(ack.rewards, string.Empty, false);
		
		if (BloodFightPanel.Instance != null)
		{
			BloodFightPanel.Instance.RefreshPointInfo();
		}
	}
	
	//获取排行榜信息
	private void _ProccessGCGetBloodFightRankAck(object obj)
	{
		GCGetBloodFightRankAck ack = obj as GCGetBloodFightRankAck;
		
		if (BloodFightRankList.Instance != null)
		{
			BloodFightRankList.Instance.OnRecvRankList(ack);
		}
	}




    private void _ProcessGCBloodFightBuffInfosChangeNtf(object obj)
	{
		GCBloodFightBuffInfosChangeNtf ntf = obj as GCBloodFightBuffInfosChangeNtf;
		// Buffs are rebuilt from scratch on each notification: they are reset, then the initial
		// buff is set, then each listed buff is applied in order. An empty buffs list leaves only
		// the initial buff.
		HeroData.Instance.ResetPropBuffs();
		HeroData.Instance.SetBloodFightInitBuff(ntf.infos.init_buff_prop_id, ntf.infos.init_buff_value);
		for (int i = 0; i < ntf.infos.buffs.Count; i++)
		{
			HeroData.Instance.SetBloodFightBuff(ntf.infos.buffs[i]);
		}
	}

	private void _ProcessGCBloodFightForceQuitNtf(object obj)
	{
		GCBloodFightForceQuitNtf ntf = obj as GCBloodFightForceQuitNtf;
        // A forced quit that arrives mid-fight is applied only when the fight ends, through the
        // fight-end callback.
        if (FightController.Instance.IsFighting)
        {
            FightController.Instance.SetFightEndDel(BloodFightForceQuit);
        }
        else
        {
            BloodFightForceQuit();
        }
    }

    private void BloodFightForceQuit()
    {
        if (BloodFightPanel.Instance != null)
        {
            BloodFightPanel.Instance.BloodFightForceQuit();
        }
    }



	private void _ProcessGCBloodFightTreasureNtf(object obj)
	{
		GCBloodFightTreasureNtf ntf = obj as GCBloodFightTreasureNtf;
		// A null reward is ignored, so the previously stored reward is kept.
		if (ntf.reward != null)
		{
			HeroData.Instance.SetBloodFightReward(ntf.reward);
		}
	}



	private void _ProcessGCBloodFightMopUpAck(object obj)
	{
		GCBloodFightMopUpAck ack = obj as GCBloodFightMopUpAck;
		// This message uses error_code, not err_code. On failure the ack is set to null and still
		// passed on, so the sweep controller receives null as its failure signal.
		if (ack.error_code != 0)
		{
			ErrorCodeController.Instance.ShowError(ack.error_code);
			ack = null;
		}
		if (BloodFightSaoDangController.Instance != null)
		{
			BloodFightSaoDangController.Instance.OnRecvMopUpResult(ack);
		}
	}


	private void _ProccessGCDailyTargetRewardAck(object obj)
	{
        // There is no error check here, so the panels refresh and the rewards and animation show
        // for every reply.
        GCDailyTargetRewardAck ack = obj as GCDailyTargetRewardAck;

        if (AssistantSubDailyTarget.Instance != null)
        {
            AssistantSubDailyTarget.Instance.RefreshSpec();
        }
        if (AssistantPanel.Instance != null)
        {
            AssistantPanel.Instance.RefreshSpec();
        }

        MainMenu.Instance.RefreshDailyTargetNewInfo();

        GameSceneController.Instance.ShowRewards(ack.rewards, string.Empty, false);
        GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("anim.dailyTargetSuccess"));
	}

	private void _ProccessGCDailyTargetNtf(object obj)
    {
		GCDailyTargetNtf ntf = obj as GCDailyTargetNtf;
        // The single changed target is stored first, so the main menu badge and the daily-target
        // tab read the updated data.
        HeroData.Instance.UpdateOneDailyTarget(ntf.unit);

        MainMenu.Instance.RefreshDailyTargetNewInfo();

        if (AssistantSubDailyTarget.Instance != null)
        {
            AssistantSubDailyTarget.Instance.RefreshSpec();
        }
    }

    private void _ProccessGCSoulRecuitAck(object obj)
    {
        GCSoulRecuitAck ack = obj as GCSoulRecuitAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // The recruited warrior is shown with isUpgrade false. The bag icons are refreshed
        // afterwards.
        ShowUpgradeOrRecuritUI(ack.warrior_id, false);

        if (BagManager.Instance.CurrentBagShowController != null)
        {
            //刷新图标
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }
    }

    private void _ProccessGCStarUpgradeAck(object obj)
    {
        GCStarUpgradeAck ack = obj as GCStarUpgradeAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // A successful star upgrade refreshes the bag icons and plays the detail panel's
        // animation. It does not open the showcase popup.
        if (BagManager.Instance.CurrentBagShowController != null)
        {
            //刷新图标
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }
        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.ShowUpStarAnim();
        }
    }

    private void ShowUpgradeOrRecuritUI(uint id, bool isUpgrade)
    {
        // Creates a new showcase instance on each call and places it on the GS_UI_MODULE layer.
        // The controller is added afterwards and given the warrior id, the flag and 0.
        GameObject diziShow = Instantiate(
            ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_030DiZiZhanShi)
        ) as GameObject;

        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,diziShow);

        diziShow.AddComponent<DiZiShowController>();
        DiZiShowController controller = diziShow.GetComponent<DiZiShowController>();
        controller.SetInfo(id, isUpgrade, 0);
    }

    private void _ProccessGCFightInterveneAck(object obj)
    {
        // The error is shown, but the handler does not return. The fight controller still receives
        // camp1_win and loot_reward, and the compare controller is still notified.
        GCFightInterveneAck ack = obj as GCFightInterveneAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }

        FightController.Instance.OnRecvInterveneAck(ack.camp1_win, ack.loot_reward);

        if (CompareInnerPowerController.Instance != null)
        {
            CompareInnerPowerController.Instance.OnRecvInterveneAck();
        }
    }

    private void _ProccessGCFastBuyAck(object obj)
    {
        GCFastBuyAck ack = obj as GCFastBuyAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        else
        {
            if (FastBuyController.Instance != null)
            {
                FastBuyController.Instance.OnRecvBuySuccess(ack.fast_buy_type);
            }
        }
    }
    

    private void _ProccessGCTestMonsterFightAck(object obj)
    {
        GCTestMonsterFightAck ack = obj as GCTestMonsterFightAck;
        FightController.Instance.InitWithFightData(FightType.Test, ack.procedure);
    }


    private void _ProccessGCRelyOnCardListAck(object obj)
    {
        GCRelyOnCardListAck ack = obj as GCRelyOnCardListAck;
        // A null or empty card list skips the companion picker and sends the fight request at
        // once, with null and false.
        if (ack.card == null || ack.card.Count == 0)
        {
            //如果没有待邀请的，就直接开始了：~
            FightController.Instance.SendFightReq(null, false);
            return;
        }

        // Without a live CompanionController, the picker prefab is opened on GS_UI_MAIN and
        // initialised through its own component. Otherwise the existing controller is
        // reinitialised with the new cards.
        if (CompanionController.Instance == null)
        {
            GameObject go = GameSceneController.Instance.ShowGO(
                GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
                Consts.GamePrefabPath + Consts.GM_058DaXiaXiangZhu
                );
            go.GetComponent<CompanionController>().Init(ack.card);
        }
        else
        {
            CompanionController.Instance.Init(ack.card);
        }
    }


    private void _ProccessGCSetRelyOnCardAck(object obj)
    {
        GCSetRelyOnCardAck ack = obj as GCSetRelyOnCardAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (CompanionController.Instance != null)
        {
            // The position from the ack goes to the picker, if it is open.
            CompanionController.Instance.OnRecvInviteSuccess(ack.pos);
        }
    }

    private void _ProccessGCRelyOnSetFormationAck(object obj)
    {
        GCRelyOnSetFormationAck ack = obj as GCRelyOnSetFormationAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (CompanionFormationController.Instance != null)
        {
            CompanionFormationController.Instance.SetWithFormationData();
        }
    }


    //签名===================================================================
    //签名成功！
    private void _ProcessGCChangeSignatureAck(object obj)
    {
        GCChangeSignatureAck ack = obj as GCChangeSignatureAck;
        // A non-zero error code is shown and the handler stops there.
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("static.sign.success"));
        // Both module anchor layers get their modal dialog closed after a successful signature
        // change.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);

        // When the server names a previous voice file, it is removed locally and on the web. The
        // local path is the data path, then the role id, then "/AV/", then the name.
        if (!string.IsNullOrEmpty(ack.old_voice_name))
        {
            string voiceDir = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId) + "/AV/";
            string curFileName = voiceDir + ack.old_voice_name;
            Debug.Log("the old file path is " + curFileName);
            // The name comes from the server. The local delete happens only if the combined path
            // resolves to somewhere under voiceDir, so a name such as ../x that climbs out of the
            // folder leaves local files alone. The web delete below runs either way.
            if (IsPathInsideFolder(curFileName, voiceDir))
            {
                File.Delete(curFileName);
            }
            NdInterface.Instance().DeleteAmrFileFromWeb(ack.old_voice_name, 1);
        }
    }


    /// <summary>
    /// Both paths are resolved with GetFullPath, and a trailing separator is added to the folder,
    /// so "/d/AV" does not match "/d/AVX/f". The path must be strictly longer than the folder, so
    /// the folder itself returns false. The comparison is ordinal and case-sensitive. For example,
    /// "/d/5/AV/../x.amr" resolves to "/d/5/x.amr" and returns false.
    /// </summary>
    private static bool IsPathInsideFolder(string path, string folder)
    {
        string fullFolder = Path.GetFullPath(folder);
        if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) &&
            !fullFolder.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
        {
            fullFolder += Path.DirectorySeparatorChar;
        }
        string fullPath = Path.GetFullPath(path);
        return fullPath.Length > fullFolder.Length && fullPath.StartsWith(fullFolder, StringComparison.Ordinal);
    }

    //检查是否显示新增
    private void _ProcessGCSysIconShowAck(object obj)
    {
        GCSysIconShowAck ack = obj as GCSysIconShowAck;
        if (MainMenu.Instance != null)
        {
            // The whole ack is passed to the main menu, which decides which system icons to show.
            MainMenu.Instance.CheckSysIcon(ack);
        }
    }
    //抽奖

    private void _ProcessGCGambleRaffleAck(object obj)
    {
        GCGambleRaffleAck ack = obj as GCGambleRaffleAck;
        if (GambleLuckyDraw.Instance != null)
        {
            // The raffle info goes to the lucky-draw UI only while it exists. There is no error
            // check.
            GambleLuckyDraw.Instance.OnRecvGambleRaffleInfo(ack);
        }
    }

    private void _ProcessGCGambleRaffleGoAck(object obj)
    {
        GCGambleRaffleGoAck ack = obj as GCGambleRaffleGoAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (GambleLuckyDraw.Instance != null)
        {
            // Only successful spins reach the lucky-draw UI. A failure just shows the error.
            GambleLuckyDraw.Instance.OnRecvGambleRaffleGoAck(ack);
        }
    }

    private void _ProcessGCGambleRaffleRefreshAck(object obj)
    {
        GCGambleRaffleRefreshAck ack = obj as GCGambleRaffleRefreshAck;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            // On failure both the IsChanging and IsRefreshing flags are cleared here, so the
            // lucky-draw UI is not left in its busy state. On success, clearing them is left to
            // OnRecvGambleRaffleRefreshAck.
            if (GambleLuckyDraw.Instance != null)
            {
                GambleLuckyDraw.Instance.IsChanging = false;
            }
            if (GambleLuckyDraw.Instance != null)
            {
                GambleLuckyDraw.Instance.IsRefreshing = false;
            }
            return;
        }
        if (GambleLuckyDraw.Instance != null)
        {
            GambleLuckyDraw.Instance.OnRecvGambleRaffleRefreshAck(ack);
        }

    }

    //世界摇奖信息初始化返回
    private void _ProcessGCWorldGambleRaffleInfoAck(object obj)
    {
        GCWorldGambleRaffleInfoAck ack = obj as GCWorldGambleRaffleInfoAck;

        if (GambleLuckyDraw.Instance != null)
        {

            // World raffle info is delivered only while the lucky-draw UI exists. There is no
            // error check.
            GambleLuckyDraw.Instance.OnRecvWorldGambleRaffleInfo(ack);
        }

    }

    //个人中奖推送
    private void _ProcessGCPersonalGambleRaffleInfoNtf(object obj)
    {
        GCPersonalGambleRaffleInfoNtf ack = obj as GCPersonalGambleRaffleInfoNtf;

        if (GambleLuckyDraw.Instance != null)
        {

        }

    }

    //同步模拟随机摇奖信息
    private void _ProcessGCSynFakeRandomInfosNtf(object obj)
    {
        GCSynFakeRandomInfosNtf ntf = obj as GCSynFakeRandomInfosNtf;


        if (HeroData.Instance != null)
        {
            // The fake random infos are stored in HeroData whenever HeroData exists, without
            // touching any UI.
            HeroData.Instance.SetFakeRandomInfos(ntf.fake_random_infos);
        }


    }

    private void _ProcessGCGetRechargeOptionListAck(object obj)
    {
        GCGetRechargeOptionListAck ntf = obj as GCGetRechargeOptionListAck;
        // The options are stored in the global config before any UI is told, so they are kept even
        // while the recharge UI is closed.
        ConfigInstance.Instance().SetRechargeSettings(ntf.recharge_option_list);
        if (RechargeController.Instance != null)
        {
            RechargeController.Instance.OnRecvRechargeSettings(ntf);
        }


    }


}
