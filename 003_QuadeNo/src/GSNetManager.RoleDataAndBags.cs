/*
 * Applies server messages about the player's role to the client's shared singletons, mainly
 * HeroData and its typed bags, and to UI managers. One handler takes the full role snapshot after
 * login: it fills every data section, sends follow-up requests, and on the first load only
 * schedules iPhone local pushes and opens the main menu. The remaining handlers apply incremental
 * notifications: adding, removing, updating or slotting equips, skills, warrior cards and org
 * airs, syncing role variables, and showing the results of sell, quality-up and exchange requests.
 * The isInited flag separates work done once per session from work repeated on every role-data
 * load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using data;
using protocol;
using UnityEngine;

public partial class GSNetManager : INetManager
{
    /// <summary>
    /// False until the first role-data load has run to its end. It gates the one-time iPhone local
    /// push setup and the main menu and first-entry flow, so a later reload refreshes data without
    /// repeating them.
    /// </summary>
    private bool isInited;

    #region process func
    /// <summary>
    /// Handles the full role snapshot. Each section is applied only when its field is non-null, so
    /// a missing section leaves that part of HeroData as the reset left it. Follow-up requests,
    /// analytics and the one-time UI setup come after all data is in place.
    /// </summary>
    private void _ProccessGCLoadRoleDataAck(object obj)
    {
        // The state change and the three requests below come before the role null check, so they
        // happen even when the snapshot carries no role.
        this.nowState = GSState.GSState_GotRoleData;
        SendData("protocol.CGCheckCurrentGmMakingUpGiftReq", new CGCheckCurrentGmMakingUpGiftReq(), false);
        SendData("protocol.CGGetDateGiftInfoReq", new CGGetDateGiftInfoReq(), false);
		SendCGSysIconShowReq(ESysIconType.ESIT_Mall);
        GCLoadRoleDataAck ptl = (GCLoadRoleDataAck)obj;
        if (ptl.role == null)
            return;
        
        // Both resets run only when a role is present, and before any setter below, so the
        // sections are filled into freshly reset stores rather than being wiped afterwards.
        HeroData.ClearHeroData();
        AdventureDataManager.ClearInstance();
        
        //bags
        if (ptl.role.bags != null)
        {
            // The whole bag set is handed over first; the card loop after it only reads from the
            // message.
            HeroData.Instance.SetBags(ptl.role.bags);

            for (int i = 0; i < ptl.role.bags.cards.Count; ++i )
            {
                PBBaseWarrior warrior = ptl.role.bags.cards[i].base_warrior;
                if (warrior.skill_slots != null)
                {
                    for (int j = 0; j < warrior.skill_slots.slots.Count; ++j)
                    {
                        if (!warrior.skill_slots.slots[j].is_gift)
                        {
                        }
                    }
                }
            }
        }
        //formation
        if (ptl.role.formation_positions != null)
            HeroData.Instance.SetFormation(ptl.role.formation_positions);
        
        //properties
        if (ptl.role.properties != null)
            HeroData.Instance.SetAllPropersTransfer(ptl.role.properties);
        
        //advices
        if (ptl.role.expert_advices != null)
        {
            foreach (PBExpertAdvice aPBAdvice in ptl.role.expert_advices.advices)
            {
                ExpertAdviceData aExpert = new ExpertAdviceData(aPBAdvice.type, aPBAdvice.left_time, aPBAdvice.id);
            }
        }

        //instances
        if (ptl.role.instances != null)
        {
            // These reads assume that the normal, hard and hero sub-records are all present
            // whenever instances is non-null; none of them is null-checked.
            HeroData.Instance.CurrentDungeonId = ptl.role.instances.normal_instance.current_instance_object_id;
            HeroData.Instance.CurrentHardDungeonId = ptl.role.instances.hard_instance.current_instance_object_id;
            HeroData.Instance.CurrentHeroDungeonId = ptl.role.instances.hero_instance.current_instance_object_id;
            
            HeroData.Instance.NormalInstanceResetTimeStamp = ptl.role.instances.normal_instance.daily_instance_reset_timestamp;
            HeroData.Instance.HardInstanceResetTimeStamp = ptl.role.instances.hard_instance.daily_instance_reset_timestamp;
            HeroData.Instance.heroInstanceResetTimeStamp = ptl.role.instances.hero_instance.daily_instance_reset_timestamp;
            
            // Kill times, stars, rewarded boxes and extra kill counts from all three modes go
            // through the same setters. Where two modes report the same id, the call made later in
            // this sequence is the last one applied.
            foreach (PBInstanceMonster aMonInfo in ptl.role.instances.normal_instance.monsters)
            {
                HeroData.Instance.SetMonsterKillTimes(aMonInfo.id, aMonInfo.kill_times);
            }
            
            foreach (PBInstanceMonster aMonInfo in ptl.role.instances.hard_instance.monsters)
            {
                HeroData.Instance.SetMonsterKillTimes(aMonInfo.id, aMonInfo.kill_times);
            }
            
            foreach (PBInstanceMonster aMonInfo in ptl.role.instances.hero_instance.monsters)
            {
                HeroData.Instance.SetMonsterKillTimes(aMonInfo.id, aMonInfo.kill_times);
            }

            foreach (PBInstanceStarInfo aMonInfo in ptl.role.instances.normal_instance.star_infos)
            {
                HeroData.Instance.SetMonsterStar(aMonInfo.id, aMonInfo.star);
            }
            
            foreach (PBInstanceStarInfo aMonInfo in ptl.role.instances.hard_instance.star_infos)
            {
                HeroData.Instance.SetMonsterStar(aMonInfo.id, aMonInfo.star);
            }

            foreach (PBInstanceStarInfo aMonInfo in ptl.role.instances.hero_instance.star_infos)
            {
                HeroData.Instance.SetMonsterStar(aMonInfo.id, aMonInfo.star);
            }
            
            // Rewarded boxes are added in the order normal, hero, hard, unlike the other groups,
            // which run normal, hard, hero.
            foreach (uint aBoxId in ptl.role.instances.normal_instance.rewarded_gift)
            {
                HeroData.Instance.AddNewBoxDungeonId(aBoxId);
            }

            foreach (uint aBoxId in ptl.role.instances.hero_instance.rewarded_gift)
            {
                HeroData.Instance.AddNewBoxDungeonId(aBoxId);
            }

            foreach (uint aBoxId in ptl.role.instances.hard_instance.rewarded_gift)
            {
                HeroData.Instance.AddNewBoxDungeonId(aBoxId);
            }

            foreach (PBInstanceMonsterAdditionKillTimes aMonInfo in ptl.role.instances.normal_instance.monster_additional_counts)
            {
                HeroData.Instance.SetMonsterAddKillTimesInfo(aMonInfo.id, aMonInfo.additional_kill_times, aMonInfo.buy_times);
            }
            
            foreach (PBInstanceMonsterAdditionKillTimes aMonInfo in ptl.role.instances.hard_instance.monster_additional_counts)
            {
                HeroData.Instance.SetMonsterAddKillTimesInfo(aMonInfo.id, aMonInfo.additional_kill_times, aMonInfo.buy_times);
            }

            foreach (PBInstanceMonsterAdditionKillTimes aMonInfo in ptl.role.instances.hero_instance.monster_additional_counts)
            {
                HeroData.Instance.SetMonsterAddKillTimesInfo(aMonInfo.id, aMonInfo.additional_kill_times, aMonInfo.buy_times);
            }
            
        }
        
        //consecration
        if (ptl.role.consecrate != null)
        {
            HeroData.Instance.SetConsecrateInfo(ptl.role.consecrate);
        }

        //Guide module playing
        if(ptl.role.game_setting != null)
        {
            // The settings go into HeroData first. After that, the guide state is rebuilt only if
            // a HelpManager exists: saved client guide data is deleted, the stored module and step
            // are set, and help is switched on. With no HelpManager, none of these three steps
            // runs.
            HeroData.Instance.GameSettingInitWithData(ptl.role.game_setting);
            
            if(HelpManager.Instance() != null)
            {
                //sqlite save guide module
                HelpManager.Instance().DeleteHelpModuleWithClientSaveData();
                HelpManager.Instance().SetStoredModuleAndStep();
                HelpManager.OPEN_HELP = true;
            }
        }
        
        //friends
        if (ptl.role.friends != null)
        {
            // Respects, fans and enemies are applied from the same friends record, with no null
            // check on each list.
            HeroData.Instance.SetRespects(ptl.role.friends.respects);
            HeroData.Instance.SetFans(ptl.role.friends.fans);
            HeroData.Instance.SetEnemys(ptl.role.friends.enemies);
        }
        if (ptl.role.have_buy_gift_ids != null)
        {
            HeroData.Instance.SetBoughtGiftIDs(ptl.role.have_buy_gift_ids);
        }
        // Each mail gift is added one by one in message order.
        if (ptl.role.mail_gifts != null)
		{
			for(int index=0 ; index<ptl.role.mail_gifts.gifts.Count ; index++)
			{
                HeroData.Instance.AddNewMailGift(ptl.role.mail_gifts.gifts[index]);
			}	
		}
		
		//daily target
        if(ptl.role.dailytarget_infos!=null)
			HeroData.Instance.SetDailyTargetInfos(ptl.role.dailytarget_infos);
		
		//Inn
		if(ptl.role.inn_infos!=null)
			HeroData.Instance.SetSummonInfos(ptl.role.inn_infos);
		
		//RobInfos
		//pair(role_id, time_stamp)
		if(ptl.role.rob_infos != null)
		{
			// Each rob entry pairs a role id with a timestamp, and each pair becomes one
			// SetRobTimeStamp call.
			for(int index=0 ;index<ptl.role.rob_infos.infos.Count ;index++)
			{
				HeroData.Instance.SetRobTimeStamp(ptl.role.rob_infos.infos[index].first ,ptl.role.rob_infos.infos[index].second);
			}
		}

        // TimingReward
        foreach (PBSingleTimingRewardInfo aInfo in ptl.role.timing_reward_info.infos )
        {
            // Each entry is stored under its type cast to ETimingRewardType. timing_reward_info
            // has no null guard here, unlike the neighbouring sections, so the message must always
            // carry it.
            HeroData.Instance.SetRoleTimingReward((ETimingRewardType)aInfo.type, aInfo);
        }

        // Blood fight buff info
        if (ptl.role.blood_fight_buff_infos != null)
        {
            // The reset comes before the initial buff and the per-buff list, so both are applied
            // on top of the reset state.
            HeroData.Instance.ResetPropBuffs();
            HeroData.Instance.SetBloodFightInitBuff(ptl.role.blood_fight_buff_infos.init_buff_prop_id, ptl.role.blood_fight_buff_infos.init_buff_value);

            for (int index = 0; index < ptl.role.blood_fight_buff_infos.buffs.Count; index++)
            {
                HeroData.Instance.SetBloodFightBuff(ptl.role.blood_fight_buff_infos.buffs[index]);
            }
        }

		// blood fight reward
		if (ptl.role.blood_fight_reward != null)
		{
			HeroData.Instance.SetBloodFightReward(ptl.role.blood_fight_reward.loot_rewards);
		}

        // Fake random shop infos
        if (ptl.role.fake_random_infos != null)
        {
            HeroData.Instance.SetFakeRandomInfos(ptl.role.fake_random_infos);
        }

		//PushInfos
		string isNowPush = StoredData.Instance().GetValueByKey(Consts.Store_CanPush);
		// A push token is sent only when the stored flag parses to exactly 1. A missing or empty
		// value skips the send. A non-numeric value makes int.Parse throw.
		if(!string.IsNullOrEmpty(isNowPush)&&int.Parse(isNowPush)==1)
		{
			string token = StoredData.Instance().GetValueByKey(Consts.Store_DeviceToken);
			SendCGDeviceTokenChangeReq(token);
		}
		
		//Local Notification Initialize
		if(Application.platform == RuntimePlatform.IPhonePlayer && isInited==false)
		{
			// Runs only on iPhone and only on the first load. All pending local pushes are
			// cancelled first, so that every tag launched below replaces any earlier schedule.
			NativeInterface.CancelAllLocalPush_Wrapper();
			int tagNow = 0;
			//offline push
			for(int index=0 ; index < Consts.PUSH_SUBTAG_OFFLINE_DAYS.Length ;index++)
			{
				// One offline push is scheduled for each configured day count, with its tag built
				// from the offline tag and that day count. The 20, 0 arguments sit where config
				// pushes pass m_hour and m_minute, and the alert text is formatted with the day
				// count.
				tagNow = Consts.GetTruePushTag(Consts.PUSH_TAG_OFFLINE,Consts.PUSH_SUBTAG_OFFLINE_DAYS[index]);
				NativeInterface.LaunchLocalPush_Wrapper(tagNow,(int)Utility.GetNextDaysTime(Consts.PUSH_SUBTAG_OFFLINE_DAYS[index],20,0),
													LanguageManager.Instance.GetTextByIdWithArgs("push.alert.offline",Consts.PUSH_SUBTAG_OFFLINE_DAYS[index]));	
			}
			//local push
			DateTime nowTime=Utility.GetDateTimeOfUTC(LocalServerTimeManager.Instance.GetNowTime());
			// The week day comes from server time converted to UTC, not from the device clock, so
			// every weekly offset below is measured from the server's day.
			int weekDay = Utility.GetWeekDay(nowTime.Year,nowTime.Month,nowTime.Day);
            List<LocalPushBase> allConfig = ConfigInstance.Instance().GetAllLocalPush();
			// Config entries whose lvLimit is above the hero level are skipped entirely. An entry
			// with pushTimes of 0 schedules nothing.
			for(int index=0 ; index < allConfig.Count  ; index++)
			{
				LocalPushBase conf = allConfig[index];
				//Push not meet level limit
				
				if(conf.lvLimit>HeroData.Instance.HeroLevel)	
					continue;
				
				for(int counter=0 ; counter<conf.pushTimes ;counter++)
				{
					if(conf.week==0)
					{
						// With week 0 the day offset is counter*(1+interval). For example,
						// interval 2 with pushTimes 3 gives offsets 0, 3 and 6 for counters 0, 1
						// and 2.
						tagNow = Consts.GetTruePushTag(conf.id,counter+conf.interval*counter);
					}
					else
					{
						// A weekly entry starts from WeekInterval(week, today's week day) and then
						// steps interval days for each repetition, so counter 0 uses the bare
						// WeekInterval result.
						tagNow = Consts.GetTruePushTag(conf.id,Utility.WeekInterval(conf.week,weekDay)+conf.interval*counter);	
					}
					// The tag is computed for every repetition, but a push is only launched when
					// state is 1. The fire time uses the same day offset as the tag.
					if(conf.state == 1)
						NativeInterface.LaunchLocalPush_Wrapper(tagNow,(int)Utility.GetNextDaysTime(conf.week==0 ? counter+conf.interval*counter : Utility.WeekInterval(conf.week,weekDay)+conf.interval*counter,conf.m_hour,conf.m_minute),
														LanguageManager.Instance.GetTextById(conf.stringId));
				}
			}
		}

		// The analytics account id is the role id converted to a string by concatenation. It is
		// set before Account is read, so that account refers to this role.
		TalkingDataManager.Instance.SetAccount(""+HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId));
		
		TDGAAccount account = TalkingDataManager.Instance.Account;
		if(account != null)
		{
			// The account name comes from the hero name decoded through GetStringFromUnicode, and
			// the game server is the current server id as text.
			string name=Utility.GetStringFromUnicode(HeroData.Instance.HeroName);
			string serverName=""+ServerManager.Instance().NowServerInfo.serverID;
			
			account.SetAccountName(name);
			account.SetGameServer(serverName);
			
			// Sex 1 maps to male and 0 to female. Any other value is reported as unknown.
			uint sex=HeroData.Instance.GetHeroIntProp(EWarriorIntProps.EWIP_Sex);
			
			if(sex==1)
				account.SetGender(Gender.MALE);
			else if(sex==0)
				account.SetGender(Gender.FEMALE);
			else 
				account.SetGender(Gender.UNKNOW);
			
			// The stored platform type must parse as an unsigned integer. Codes not listed in the
			// switch leave the account type unset.
			uint platform=uint.Parse(StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
			switch(platform)
			{
				case 3:
					account.SetAccountType(AccountType.ND91);
					break;
				case 15:
					account.SetAccountType(AccountType.TYPE3);
					break;
				case 11:
					account.SetAccountType(AccountType.TYPE4);
					break;
				case 13:
					account.SetAccountType(AccountType.TYPE5);
					break;
				case 10:
					account.SetAccountType(AccountType.TYPE1);
					break;
				case 16:
					account.SetAccountType(AccountType.TYPE6);
					break;
				case 17:
					account.SetAccountType(AccountType.TYPE2);
					break;
			}
			
			// The level is narrowed from uint to int for the analytics call.
			uint level=HeroData.Instance.HeroLevel;
			account.SetLevel((int)level);
		}
		
		// First load only: the main menu is shown, and the start-game counter then chooses between
		// the first-entry guide and the normal hero camera path.
		if(isInited==false)
		{
			GameSceneController.Instance.ShowMainMenu();
			uint startGameNum = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_StartGameTimes);
			// A start count of 0 marks the very first game start. Reminder settings are reset, and
			// the FirstEnterGame guide trigger is offered.
			if(0 == startGameNum)
            {
                SystemConfigSave.Instance().ResetRemindConfig();

                HelpModuleTriggerCondition aCondition = new HelpModuleTriggerCondition();
                aCondition.condType = HelpModuleTriggerConditionType.Cond_FirstEnterGame;
                // If no guide module takes the trigger, the camera is shown here. If one does take
                // it, only the event is logged, and ShowHeroCamera is not called from this path.
                if (!HelpManager.Instance().OnModuleTrigger(aCondition))
                {
                    this.ShowHeroCamera();
                }
                else
                {
                    NativeInterface.UMengEvent_Wrapper("event_first_help");
                }
            }
			else
			{
				this.ShowHeroCamera();
			}
		}
        // Called only for its side effect; the returned instance is discarded.
        OrderManager.Instance();

        // These requests are sent on every role-data load, not only the first.
        SendCGGetStoreConfigReq();

		SendCGPeekMailGiftReq();
		
		SendCGLoadOfflineMessageReq();
		
        SendCGSlaveDataReq();

        MainMenu.Instance.CheckMail();

        if (Consts.CLIENTTYPE == EClientType.ClientType_Lenovo) UCInit.Instance().UCSubmitGameExtendData();

        GameSceneController.Instance.SetPrimiEquipNumAndSkillNum();

        // Set last, so all the first-load branches above see false during the first call.
        isInited = true;
    }
    
    
    /// <summary>
    /// Shows the hidden scene objects now. InitForFirstEnter runs 0.1 seconds later through Unity's
    /// Invoke, which looks the method up by its name string, so renaming it would silently stop the
    /// call.
    /// </summary>
    public void ShowHeroCamera()
    {
        GameSceneController.Instance.ShowHiddenObjs();
        Invoke("InitForFirstEnter",0.1f);   
    }
    
    private void InitForFirstEnter()
    {
        // Login panels are shown before the map starts initialising.
        this.ShowLoginPanels();
        
        MapController.Instance.StartInitMap();
    }

	private void ShowLoginPanels()
	{
        // No login panels appear at hero level 1, or while the help manager reports a broken help
        // step.
        if (HeroData.Instance.HeroLevel != 1
            && !HelpManager.Instance().HasBrokenHelp())
        {
            // The notice panel is created before the raffle panel, so both come up in that order
            // on the main UI anchor.
            this.ShowLoginNoticePanel();

            this.ShowLoginRaffle();
        }
	}

    private void ShowLoginRaffle()
    {
        // The panel is shown when the configured show limit for the player's summon count is above
        // today's show count.
        int summmonedTimes = (int)HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_HighPoolSummonedTimes);
        int nowShowTimes = (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransfer(ERoleDailyVars.ERDRV_HigherSummonLoginShowTimes).m_Val;
        
        int maxShow = 0;
        ArrayList aList = ConfigInstance.Instance().SCGetConstantArrayById(1801);
        // The loop walks the constant list from its last index down and takes the first index no
        // greater than summonedTimes-1. With 3 entries and summonedTimes 2, index 2 fails (1>=2)
        // and index 1 matches, so maxShow is entry 1. With summonedTimes 0 no index matches,
        // maxShow stays 0 and the panel is never shown. With any count of 3 or more, the last
        // entry is used.
        for (int index = aList.Count - 1; index >= 0; --index)
        {
            if (summmonedTimes - 1 >= index)
            {
                maxShow = int.Parse(aList[index].ToString());
                break;
            }
        }

        // The Instance check keeps a second raffle panel from being created while one already
        // exists.
        if (maxShow > nowShowTimes
            && LoginRafflePanel.Instance == null)
        {
            GameObject go = (GameObject)GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_027ChouJiang)) as GameObject;
            GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, go);
        }
    }
    
    private void ShowLoginNoticePanel()
    {
        // The notice prefab is instantiated and placed on the map camera and the main UI anchor.
        GameObject tmpCreateSkillObj = (GameObject)GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_065DengLuGongGao)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, tmpCreateSkillObj);
    }



	
	/// <summary>
	/// Applies a role-variable sync in six passes: int, string, daily, daily timing recover,
	/// limited int, and timed vars. Each entry is keyed by its id cast to the matching enum. A
	/// single RefreshAll at the end lets open panels redraw once, after every value is in.
	/// </summary>
	private void _ProccessGCSyncPropNtf(object obj)
	{
		GCSyncPropNtf ntf=(GCSyncPropNtf)obj;
		for(int index=0 ;index < ntf.props.int_vars.Count ;index++)
		{
			PBIntRoleVar pbIntVar = ntf.props.int_vars[index];
			HeroData.Instance.ChangeRoleIntVarsInRolePropertiesTransfer((ERoleIntVars)pbIntVar.id,pbIntVar.val);
			// Two int vars have side effects after they are stored. A magic trader change
			// re-initialises an open black-market panel. A VIP level change notifies the current
			// map hero, which therefore must exist when VIP changes.
			if(pbIntVar.id ==(uint)ERoleIntVars.ERIV_MagicTrader)
			{
				//magic trader change
				if(BlackMarketeerPanel.Instance!=null)
					BlackMarketeerPanel.Instance.Init();
			}
            else if(pbIntVar.id == (uint)ERoleIntVars.ERIV_VipLevel)
            {
                MapController.Instance.NowMapHero.OnRecvVipLvIsChanged();
            }

		}
		
		for(int index=0 ;index < ntf.props.str_vars.Count ;index++)
		{
			PBStringRoleVar pbStrVar = ntf.props.str_vars[index];
			HeroData.Instance.ChangeRoleStringVarsInRolePropertiesTransfer((ERoleStringVars)pbStrVar.id,pbStrVar.val);
		}
		
		for(int index=0 ;index < ntf.props.daily_vars.Count ;index++)
		{
			PBDailyRoleVar pbDailyVar = ntf.props.daily_vars[index];
		   	// Daily vars are copied into a fresh DailyRoleVar holding the value and its last reset
		   	// timestamp.
		   	PlayerInfoBase.RolePropertiesTransfer.DailyRoleVar tmpDaily = new PlayerInfoBase.RolePropertiesTransfer.DailyRoleVar();
			tmpDaily.m_Val = pbDailyVar.val;
			tmpDaily.m_LastResetTimestamp= pbDailyVar.last_reset_timestamp;
			HeroData.Instance.ChangeDailyRoleVarInRolePropertiesTransfer((ERoleDailyVars)pbDailyVar.id,tmpDaily);
		}

        for (int index = 0; index < ntf.props.daily_timing_recover_vars.Count; index++)
        {
            PBDailyTimingRecoverVar pbDailyVar = ntf.props.daily_timing_recover_vars[index];
            HeroData.Instance.SetDailyTimingRecoverVar((ERoleDailyTimingRecoverVars)pbDailyVar.id, pbDailyVar);
        }

        // Limited vars carry both the current value and its cap into a LimitIntRoleVar.
        for (int index = 0; index < ntf.props.limited_int_vars.Count; index++)
		{
			PBLimitedIntRoleVar pbLimitVar = ntf.props.limited_int_vars[index];
            PlayerInfoBase.RolePropertiesTransfer.LimitIntRoleVar tmpLimit = new PlayerInfoBase.RolePropertiesTransfer.LimitIntRoleVar();
			tmpLimit.m_Limit = pbLimitVar.limit;
			tmpLimit.m_Val = pbLimitVar.val;
			HeroData.Instance.ChangeLimitIntRoleVarInRolePropertiesTransfer((ERoleLimitedIntVars)pbLimitVar.id,tmpLimit);
		}
        
        // Timed vars carry the current value, the cap and the last recover timestamp, from which
        // the client can work out recovery.
        for (int index = 0; index < ntf.props.timed_vars.Count; index++)
        {
            PBTimedRoleVar pbTimedVar = ntf.props.timed_vars[index];
            PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar tmpTimedRoleVar = new PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar();
            tmpTimedRoleVar.m_Current = pbTimedVar.current_val;
            tmpTimedRoleVar.m_LastRecoverTimestamp = pbTimedVar.last_recover_timestamp;
            tmpTimedRoleVar.m_Max = pbTimedVar.max_val;
            HeroData.Instance.ChangeTimedRoleVarInRolePropertiesTransfer((ERoleTimedRecoverVars)pbTimedVar.id, tmpTimedRoleVar);
        }
        
        IPanelBase.RefreshAll();
    }
	
	private void _ProccessGCFriendLevelNtf(object obj)
	{
	}
    
    /// <summary>
    /// Updates the local-to-server time delta. The state moves from Disconnect to SyncTime only;
    /// any other state is left unchanged.
    /// </summary>
    private void _ProccessGCSyncTimeAck(object obj)
    {
        GCSyncTimeAck ack = (GCSyncTimeAck)obj;
        LocalServerTimeManager.Instance.RefrushDelta(ack);
        
        if (this.nowState == GSState.GSState_Disconnect)
            this.nowState = GSState.GSState_SyncTime;
    }
    
    /// <summary>
    /// Adds a new equip to the equips bag. The new-item marker is refreshed only while the
    /// equip-check bag view is closed.
    /// </summary>
    private void _ProccessGCBagsAddEquipNtf(object obj)
    {
        GCBagsAddEquipNtf ack = (GCBagsAddEquipNtf)obj;
		if(BagManager.Instance.GetBagShowControllerByUIType(BagUIType.EquipCheck)==null)
			MainMenu.Instance.RefreshNewInfo();
        WrapEquip wEquip = new WrapEquip(HeroData.Instance);
        wEquip.equip = ack.equip;
        // The equip is added before the config lookups, so it stays in the bag even when its item
        // or template is unknown, and only the guide trigger is skipped then.
        HeroData.Instance.GetBagByType(EBagType.BagType_Equips).Add(wEquip);
        ItemBase tmpItem = ConfigInstance.Instance().GetItem(wEquip.equip.template_id);
        if (tmpItem == null)
        {
            return;
        }
        // The item's SublistID leads to the equip template, whose equipType becomes the value for
        // the FirstGotEquip guide trigger.
        EquipConfig aEquipConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig;
        EquipTemplate aEquipTmp = aEquipConfig.GetEquipById(tmpItem.SublistID);
        if (aEquipTmp == null)
        {
            return;
        }
        
        //Help module
        if(HelpManager.Instance() != null)
        {
            HelpModuleTriggerCondition aCondition = new HelpModuleTriggerCondition();
            aCondition.condType = HelpModuleTriggerConditionType.Cond_FirstGotEquip;
            aCondition.condValue = aEquipTmp.equipType;
            HelpManager.Instance().OnModuleTrigger(aCondition);
        }

    }
    
    /// <summary>
    /// Removes the equip with the given id from the equips bag.
    /// </summary>
    private void _ProccessGCBagsDelEquipNtf(object obj)
    {
        GCBagsDelEquipNtf ack = (GCBagsDelEquipNtf)obj;
        HeroData.Instance.GetBagByType(EBagType.BagType_Equips).DelateEquip(ack.id);
    }
    
    /// <summary>
    /// Adds an equip straight into a warrior's slot. The item, the template and the warrior are all
    /// checked before anything changes, so if any is missing, neither the bag nor the warrior is
    /// touched.
    /// </summary>
    private void _ProccessGCEquipSlotsAddEquipNtf(object obj)
    {
        GCEquipSlotsAddEquipNtf ack = (GCEquipSlotsAddEquipNtf)obj;     
        
        ItemBase tmpItemBase = ConfigInstance.Instance().GetItem(ack.equip.template_id);
        if (tmpItemBase == null)
        {
            return;
        }
        EquipConfig aEquipConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig;
        EquipTemplate aEquipTmp = aEquipConfig.GetEquipById(tmpItemBase.SublistID);
        if (aEquipTmp == null)
        {
            return;
        }
        
        WrapWarrior tmpWarrior = HeroData.Instance.GetWarriorById(ack.warrior);
        if (tmpWarrior == null)
            return;

        
        // The wrapper records the owning warrior in cardId, and the warrior installs the equip
        // into the slot named by the template's equipType.
        WrapEquip wEquip = new WrapEquip(HeroData.Instance);
        wEquip.cardId = ack.warrior;
        wEquip.equip = ack.equip;
        HeroData.Instance.GetBagByType(EBagType.BagType_Equips).Add(wEquip);
        tmpWarrior.warrior.InstallEquip((EEquipType)aEquipTmp.equipType, new WrapPBUniqueId(ack.equip.id));
    }
    
    /// <summary>
    /// Frees a warrior's slot and drops the equip. The equip must still be in the bag, because its
    /// template is needed to know which slot to free.
    /// </summary>
    private void _ProccessGCEquipSlotsDelEquipNtf(object obj)
    {
        GCEquipSlotsDelEquipNtf ack = (GCEquipSlotsDelEquipNtf)obj;
        WrapEquip wEquip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(new WrapPBUniqueId(ack.id));
        // The slot to free is found from the equip's template.
        if (wEquip == null)
        {
            return;
        }
        ItemBase tmpItemBase = ConfigInstance.Instance().GetItem(wEquip.equip.template_id);
        if (tmpItemBase == null)
        {
            return;
        }
        EquipConfig aEquipConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig;
        EquipTemplate aEquipTmp = aEquipConfig.GetEquipById(tmpItemBase.SublistID);
        if (aEquipTmp == null)
        {
            return;
        }
        WrapWarrior tmpWarrior = HeroData.Instance.GetWarriorById(ack.warrior);
        if (tmpWarrior == null)
            return;
        // The slot is cleared before the bag entry is removed. Any failed lookup above leaves both
        // of them unchanged.
        tmpWarrior.warrior.UnInstallEquip((EEquipType)aEquipTmp.equipType);
        HeroData.Instance.GetBagByType(EBagType.BagType_Equips).DelateEquip(ack.id);

    }
    
    /// <summary>
    /// Replaces the equip data inside the existing wrapper, so fields such as cardId are kept. An
    /// unknown id is logged and ignored.
    /// </summary>
    private void _ProccessGCUpdateEquipNtf(object obj)
    {
        GCUpdateEquipNtf ack = (GCUpdateEquipNtf)obj;
        WrapEquip wEquip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(new WrapPBUniqueId(ack.equip.id));
        if(wEquip == null)
        {
        	Debug.LogError("Unknown equip, uniqueId.id: "+ack.equip.id.id);
        	return;
        }
        wEquip.equip = ack.equip;
    }
    
    /// <summary>
    /// A non-zero err_code shows the error. On success, a gold notice with the coin amount appears,
    /// and the current bag view is refreshed only if it is the equip-check view.
    /// </summary>
    private void _ProccesGCSelltemAck(object obj)
    {
        GCSelltemAck ack=(GCSelltemAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
        else
        {
			string tmpMsg=LanguageManager.Instance.GetTextByIdWithArgs("static.reward.coinget", ack.coin);
			GameSceneController.Instance.ShowNotice(tmpMsg, (int)MessageTipType.Gold);
            if (BagManager.Instance.CurrentBagShowController != null 
                && BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipCheck)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
        }
    }
    
    /// <summary>
    /// Adds a new skill to the skills bag, refreshing the new-item marker only while the
    /// skill-check view is closed.
    /// </summary>
    void _ProccessGCBagsAddSkillNtf(object obj)
    {
        GCBagsAddSkillNtf ack = (GCBagsAddSkillNtf)obj;
        
		if(BagManager.Instance.GetBagShowControllerByUIType(BagUIType.SkillCheck)==null)
			MainMenu.Instance.RefreshNewInfo();
		
        WrapSkill wSkill = new WrapSkill(HeroData.Instance);
        wSkill.skill = ack.skill;
        HeroData.Instance.GetBagByType(EBagType.BagType_Skills).Add(wSkill);
        
        //For help module trigger
        if(HelpManager.Instance() != null)
        {
            HelpModuleTriggerCondition aCondition = new HelpModuleTriggerCondition();
            aCondition.condType = HelpModuleTriggerConditionType.Cond_FirstGotItem;
            // The skill's template id is used as the guide item id, with a count of 1 in
            // condValue_2.
            aCondition.condValue = (EItemIdForHelp)wSkill.skill.template_id;
            aCondition.condValue_2 = 1;
            HelpManager.Instance().OnModuleTrigger(aCondition);
        }
    }
    
    void _ProccessGCBagsDelSkillNtf(object obj)
    {
        GCBagsDelSkillNtf ack = (GCBagsDelSkillNtf)obj;
        HeroData.Instance.GetBagByType(EBagType.BagType_Skills).DelateSkill(ack.id);
    }
    
    /// <summary>
    /// Adds a skill to a warrior's slot. The warrior is the only thing checked; then the skill is
    /// bagged with cardId set and installed at the given slot position.
    /// </summary>
    void _ProccessGCSkillSlotsAddSkillNtf(object obj)
    {
        GCSkillSlotsAddSkillNtf ack = (GCSkillSlotsAddSkillNtf)obj;
        
        WrapWarrior tmpWarrior = HeroData.Instance.GetWarriorById(ack.warrior);
        if (tmpWarrior == null)
            return;

        WrapSkill wSkill = new WrapSkill(HeroData.Instance);
        wSkill.cardId = ack.warrior;
        wSkill.skill = ack.skill;
        HeroData.Instance.GetBagByType(EBagType.BagType_Skills).Add(wSkill);
        WrapPBUniqueId wSkill_unqiueId = new WrapPBUniqueId(ack.skill.id);
        tmpWarrior.warrior.InstallSkill(ack.pos, wSkill_unqiueId);
    }
    
    /// <summary>
    /// Removes a skill from a warrior. The slot holding that unique id is searched for and cleared,
    /// and only then is the skill deleted from the bag. If no slot matches, the bag is left
    /// unchanged.
    /// </summary>
    void _ProccessGCSkillSlotsDelSkillNtf(object obj)
    {
        GCSkillSlotsDelSkillNtf ack = (GCSkillSlotsDelSkillNtf)obj;
        WrapWarrior tmpWarrior = HeroData.Instance.GetWarriorById(ack.warrior);
        if(tmpWarrior == null)
            return;
        
        foreach(uint pos in tmpWarrior.warrior.skillSlots.Keys)
        {
            WrapPBUniqueId wSkill_unqiueId = new WrapPBUniqueId(ack.id);
            if(tmpWarrior.warrior.skillSlots[pos].Equals(wSkill_unqiueId))
            {
                // The loop stops right after the removal, so the key collection is not enumerated
                // again after the slot map has changed.
                tmpWarrior.warrior.skillSlots.Remove(pos);
                HeroData.Instance.GetBagByType(EBagType.BagType_Skills).DelateSkill(ack.id);
                break;
            }
        }
    }
    
    /// <summary>
    /// Replaces the skill data in the existing wrapper, keeping its cardId. An unknown id is logged
    /// and ignored.
    /// </summary>
    void _ProccessGCUpdateSkillNtf(object obj)
    {
        GCUpdateSkillNtf ack = (GCUpdateSkillNtf)obj;
        WrapSkill tmpSkill=HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(new WrapPBUniqueId(ack.skill.id));
        if(tmpSkill == null)
        {
        	Debug.LogError("Unknown Skill, uniqueId.id: "+ack.skill.id.id);
        	return;
        }
        tmpSkill.skill=ack.skill;
    }
    
    /// <summary>
    /// Adds a warrior card. The items carried by the card's base warrior are registered first, then
    /// a new wrapper marked as in the bag is added to the warrior cards bag.
    /// </summary>
    void _ProccessGCBagsAddCardWarriorNtf(object obj)
    {
        GCBagsAddCardWarriorNtf ack = (GCBagsAddCardWarriorNtf)obj;
		
		if(BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck)==null)
			MainMenu.Instance.RefreshWarriorNewInfo();
        
        HeroData.Instance.GetItemsFromWarrior(ack.card.base_warrior);
		
		WrapWarrior wWarrior=new WrapWarrior(HeroData.Instance);
		wWarrior.disposition = EWhereWarriorGo.EWWG_Bag;
		wWarrior.warrior = Warrior.CreateWarriorFromPBWarrior(ack.card.base_warrior, false);
		HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).Add(wWarrior);
    }
    
    /// <summary>
    /// The warrior's items are removed before the warrior itself, while the card can still be found
    /// by its id.
    /// </summary>
    void _ProccessGCBagsDelCardWarriorNtf(object obj)
    {
        GCBagsDelCardWarriorNtf ack = (GCBagsDelCardWarriorNtf)obj;
        HeroData.Instance.DeleteAllItemOnWarrior(ack.id);
        HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).DeleteWarrior(ack.id);
    }
    
    /// <summary>
    /// Rebuilds a warrior card from the update. The items tied to it are cleared, the wrapper is
    /// looked up by template_id, items are registered again from the new data, and a fresh Warrior
    /// object replaces the old one. Panels showing total hero price are then refreshed if they are
    /// open.
    /// </summary>
    void _ProccessGCUpdateCardWarriorNtf(object obj)
    {
        GCUpdateCardWarriorNtf ack = (GCUpdateCardWarriorNtf)obj;
        HeroData.Instance.DeleteAllItemOnWarrior(ack.card.base_warrior.template_id);

		WrapWarrior wWarrior=HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).GetWrapWarrior(ack.card.base_warrior.template_id);
        if(wWarrior==null)
        {

        	Debug.LogError("Unknown Card, id: "+ack.card.base_warrior.template_id);
        	return;
        }
        HeroData.Instance.GetItemsFromWarrior(ack.card.base_warrior);

		// The warrior is recreated rather than patched, so any state held only on the old Warrior
		// object is not carried over.
		wWarrior.warrior=Warrior.CreateWarriorFromPBWarrior(ack.card.base_warrior, false);

        // 提升品质时，上阵界面的总价显示问题
        if (MainMenu.Instance != null)
            MainMenu.Instance.RefreshHeroPrice();

        if (FormSubFormation.Instance != null)
            FormSubFormation.Instance.RefreshTotalPrice();
    }

    /// <summary>
    /// Applies int property changes to one warrior card. Each pair holds a property id in first and
    /// its new value in second.
    /// </summary>
    void _ProccessGCUpdateBaseWarriorIntPropNtf(object obj)
    {
        GCUpdateBaseWarriorIntPropNtf ack = (GCUpdateBaseWarriorIntPropNtf)obj;
        WrapWarrior wWarrior=HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).GetWrapWarrior(ack.warrior);
        if(wWarrior == null)
        {
            Debug.LogError("Unknown Card, id: "+ack.warrior);
        	return;
        }
        for(int index=0 ;index<ack.props.Count ;index++)
        {
            PBUIntPair tmpProp = ack.props[index];
            wWarrior.warrior.UpdateIntProp((EWarriorIntProps)tmpProp.first, tmpProp.second);
        }
    }   

    /// <summary>
    /// Passes the quality-up result to the open quality panel as false on error or true on success.
    /// On success, an open warrior-check bag view is also refreshed.
    /// </summary>
    void _ProccessGCUpQualityAck(object obj)
    {
        GCUpQualityAck ack = (GCUpQualityAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            if(WarriorUpQualitypanel.Instance!=null)
				WarriorUpQualitypanel.Instance.OnRecvUpQualityResult(false);
        }
        else
        {
			if(WarriorUpQualitypanel.Instance!=null)
				WarriorUpQualitypanel.Instance.OnRecvUpQualityResult(true);

			if(BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck)!=null)
			{
				BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck).RefreshItemShowInfo();
			}
        }
    }

    /// <summary>
    /// On success, the exchange reward is shown with an empty title string.
    /// </summary>
    void _ProccessGCExchangeAck(object obj)
    {
        GCExchangeAck aAck = (GCExchangeAck)obj;
        if (aAck.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(aAck.err_code);
            return;
        }
        else
        {
            GameSceneController.Instance.ShowRewards(aAck.reward, string.Empty, false);
        }
    }



    /// <summary>
    /// Wraps the received org air and adds it to the org airs bag.
    /// </summary>
    void _ProccessGCBagsAddOrgAirNtf(object obj)
    {
        GCBagsAddOrgAirNtf aAck = (GCBagsAddOrgAirNtf)obj;

        WrapOrgAri wWraAri = new WrapOrgAri(HeroData.Instance);
        wWraAri.orgAir = aAck.org_air;
        HeroData.Instance.GetBagByType(EBagType.BagType_OrgAirs).Add(wWraAri);
    }

    /// <summary>
    /// Removes the org air with the given id from the org airs bag.
    /// </summary>
    void _ProccessGCBagsDelOrgAirNtf(object obj)
    {
        GCBagsDelOrgAirNtf aAck = (GCBagsDelOrgAirNtf)obj;
        HeroData.Instance.GetBagByType(EBagType.BagType_OrgAirs).DelateOrgAir(aAck.id);
    }

    void _ProccessGCOrgAirSlotsAddOrgAirNtf(object obj)
    {
    }

    void _ProccessGCOrgAirSlotsDelOrgAirNtf(object obj)
    {
    }

    /// <summary>
    /// Only applies updates for org air ids already in the bag, by adding a fresh wrapper through
    /// Bag.Add. An update for an unknown id is dropped rather than inserted.
    /// </summary>
    void _ProccessGCUpdateOrgAirNtf(object obj)
    {
        GCUpdateOrgAirNtf aAck = (GCUpdateOrgAirNtf)obj;
        Bag bag = HeroData.Instance.GetBagByType(EBagType.BagType_OrgAirs);
        if (bag.orgAirs.ContainsKey(new WrapPBUniqueId(aAck.org_air.id)))
        {
            WrapOrgAri aOrg = new WrapOrgAri(HeroData.Instance);
            aOrg.orgAir = aAck.org_air;
            bag.Add(aOrg);
        }
    }
    #endregion




}
