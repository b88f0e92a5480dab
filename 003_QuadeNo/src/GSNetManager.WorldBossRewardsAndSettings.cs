/*
 * Handles server replies and notifications for world boss fights, reward claims, sign-in, slot
 * contests, the NPC shop, map sync, role lookups, game settings and character upgrades. Each
 * handler casts the incoming object to its protocol type and checks `err_code` where the message
 * has one. On failure most handlers show the code through ErrorCodeController, while a few only
 * log it or drop it silently. On success the payload goes to `HeroData`, to the local cache, or to
 * whichever UI singleton or panel component exists at that moment; a handler aimed at a closed
 * panel does nothing for it. The fields `boss_id` and `lastHurtObj` carry state from the last-hit
 * notification to its popup and its close button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public partial class GSNetManager : INetManager 
{

    /// <summary>
    /// 处理碎物拼合
    /// </summary>
    /// <param name="obj"></param>
    private void _ProccessGCFragmentComposeAck(object obj)
    {
        // The direct cast throws InvalidCastException if this handler is ever given a message of
        // another type.
        protocol.GCFragmentComposeAck ack = (protocol.GCFragmentComposeAck)obj;

        // Only zero counts as success; any other code goes to ErrorCodeController and no view is
        // touched.
        if (ack.err_code == 0)
        {
            if (RobInfoListController.Instance != null)
            {
                // The rob list and the package bag view are checked separately, so either one,
                // both or neither may receive the reward.
                RobInfoListController.Instance.OnComposeSuccess(ack.reward);
            }

            if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.Package) != null)
            {
                // `OnCombineSuccess` is called before `ReInitProvider`. The bag controller is
                // looked up again for each call instead of being held in a local.
                BagManager.Instance.GetBagShowControllerByUIType(BagUIType.Package).OnCombineSuccess(ack.reward);
                BagManager.Instance.GetBagShowControllerByUIType(BagUIType.Package).ReInitProvider();
            }
        }
        else
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
    }

    private void _ProccessGCRobRaffleNtf(object obj)
    {
        protocol.GCRobRaffleNtf ack = (protocol.GCRobRaffleNtf)obj;

        // The list always holds exactly three entries in this order: `show_reward1`,
        // `show_reward2`, `get_reward`. A null field is still added, because List accepts null
        // entries.
        List<data.PBLootReward> lootRewards = new List<global::data.PBLootReward>();
        lootRewards.Add(ack.show_reward1);
        lootRewards.Add(ack.show_reward2);
        lootRewards.Add(ack.get_reward);

        FightController.Instance.OnRecvRobRaffleNtf(lootRewards);
    }

    /// <summary>
    /// Written by the last-hit notification and read by `ShowLastHurtObj`, which may run later as a
    /// fight-end callback. A second notification before that callback runs replaces the first boss
    /// id.
    /// </summary>
    private uint boss_id;

    private void _ProccessGCWorldBossAttackAck(object obj)
    {
        GCWorldBossAttackAck ack = (GCWorldBossAttackAck)obj;
        // Fight setup starts only when the reply carries fight data. The role-info request below
        // is sent either way, and this reply has no `err_code` check.
        if (ack.fight_procedure != null)  //战斗数据
        {
            FightController.Instance.InitWithFightData(data.FightType.WorldBoss, ack);
        }

        Instance.SendCGGetWorldBossRoleInfoReq();
    }

    private void _ProccessGCWorldBossAttackWithoutCoolAck(object obj)
    {

    }

    private void _ProccessGCWorldBossReviveAck(object obj)
    {
        GCWorldBossReviveAck ack = (GCWorldBossReviveAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
        else
        {
            // The notice appears first and the world boss fight starts right after it, both only
            // on success.
            GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextById("static.worldBoss.receiveSuccess"), 26);
            FightController.Instance.StartFight(data.FightType.WorldBoss);
        }
    }

    private void _ProccessGCWorldBossAddAttackAck(object obj)
    {
        GCWorldBossAddAttackAck ack = (GCWorldBossAddAttackAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
        else
        {
            GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextById("static.worldBoss.addSuccess"), 26);
            // A successful add-attack is followed by a role-info request. The refreshed counts
            // arrive later through `_ProccessGCGetWorldBossRoleInfoAck`.
            Instance.SendCGGetWorldBossRoleInfoReq();
        }
    }

    private void _ProccessGCWorldBossInfosAck(object obj)
    {
        GCWorldBossInfosAck ack = (GCWorldBossInfosAck)obj;
        // The current adventure panel is fetched up to three times. `WorldBossBase` gets the info
        // only when that panel has the component, and `WorldBossUIController` below may receive
        // the same ack as well.
        if(AdventurePanel.Instance.GetNowAdventurePanelGO() != null
            && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>() != null)
            AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>().OnRecvWorldBossInfo(ack);

        // This truth test needs an implicit bool conversion on the instance. For a
        // `UnityEngine.Object` it is false both when the reference is null and when the object has
        // been destroyed.
        if (WorldBossUIController.Instance)
            WorldBossUIController.Instance.OnRecvWorldBossInfo(ack);

    }

    private void _ProccessGCWorldBossAttakInfosAck(object obj)
    {
        GCWorldBossAttakInfosAck ack = (GCWorldBossAttakInfosAck)obj;
        // A failed rank reply is dropped silently, with no error popup.
        if (ack.err_code != 0)
        {
            return;
        }
        // The `else if` pairs with this `if` despite the blank line. The rank list goes to the
        // rank controller when it is open, otherwise to the panel's `WorldBossBase`, and never to
        // both.
        if (WorldBossRankController.Instance)
            WorldBossRankController.Instance.OnRecvWorldBossRankListInfos(ack);

        else if(AdventurePanel.Instance.GetNowAdventurePanelGO() != null
            && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>() != null)
            AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>().OnRecvWorldBossRankListInfos(ack);
    }

    private void _ProccessGCGetWorldBossRoleInfoAck(object obj)
    {
        GCGetWorldBossRoleInfoAck ack = (GCGetWorldBossRoleInfoAck)obj;
        if (ack.err_code != 0)
        {
            // Failures are dropped without showing anything. Success only matters while the world
            // boss UI exists.
            return;
        }
        if (WorldBossUIController.Instance)
            WorldBossUIController.Instance.RefreshRoleInfo(ack);
    }

    private void _ProccessGCUseScapegoatBabyAck(object obj)
    {
        GCUseScapegoatBabyAck ack = (GCUseScapegoatBabyAck)obj;
        if (ack.err_code != 0)
        {
            // The error is shown first, and then the panel's substitute state is reset to false,
            // the value it has when the item is not in use.
            ErrorCodeController.Instance.ShowError(ack.err_code);
            if (AdventurePanel.Instance.GetNowAdventurePanelGO() != null
                && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>() != null)
                AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>().UseSubstituteState(false);
            
        }
        else
        {
            if (AdventurePanel.Instance.GetNowAdventurePanelGO() != null
                && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>() != null)
                AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>().UseSubstituteState(true);
        }
    }

    private void _ProccessGCUnuseScapegoatBabyAck(object obj)
    {
        GCUnuseScapegoatBabyAck ack = (GCUnuseScapegoatBabyAck)obj;
        if (ack.err_code != 0)
        {
            // The unuse handler mirrors the use handler. On failure the state goes back to true,
            // and on success it becomes false. Here the state is reset before the error is shown.
            if (AdventurePanel.Instance.GetNowAdventurePanelGO() != null
                && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>() != null)
                AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>().UseSubstituteState(true);
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
        else
        {
            if (AdventurePanel.Instance.GetNowAdventurePanelGO() != null
                && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>() != null)
                AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>().UseSubstituteState(false);
        }
    }

    private void _ProccessGCUseScapegoatBabyNtf(object obj)
    {
        GCUseScapegoatBabyNtf ack = (GCUseScapegoatBabyNtf)obj;
        // This notification only updates the panel's state and never shows an error message. A
        // nonzero code gives false and zero gives true.
        if (ack.err_code != 0)
        {
            if (AdventurePanel.Instance.GetNowAdventurePanelGO() != null
                && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>() != null)
                AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>().UseSubstituteState(false);
        }
        else
        {
            if (AdventurePanel.Instance.GetNowAdventurePanelGO() != null
                && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>() != null)
                AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>().UseSubstituteState(true);
        }

    }

    /// <summary>
    /// 世界boss最后一击奖励
    /// </summary>
    /// <param name="obj"></param>
    private void _ProcessCGWorldBossLastHurtNtf(object obj)
    {
        CGWorldBossLastHurtNtf ntf = (CGWorldBossLastHurtNtf)obj;
        // The boss id is stored before the branch so it is ready whether the popup appears now or
        // at fight end.
        boss_id = ntf.boss_id;
        if (FightController.Instance.IsFighting)
        {
            // During a fight the popup is deferred by registering `ShowLastHurtObj` as the
            // fight-end callback. Otherwise it is shown at once.
            FightController.Instance.SetFightEndDel(ShowLastHurtObj);
        }
        else
        {
            ShowLastHurtObj();
        }
    }

    private void ShowLastHurtObj() 
    {
        // An existing popup object is reused. A new one is instantiated only after
        // `OnClickCloseLastHurt` has cleared the field, or on first use.
        if (lastHurtObj == null)
        {
            lastHurtObj = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_041ZuiHouYiJi_Modal)) as GameObject;
        }
        SpriteLink spriteLink = lastHurtObj.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lastHurt"), "static.worldboss.lastHurtTip");
        // The reward label is filled only when the monster config has this boss. It shows the
        // value computed from the boss leader's level. Without a config entry the label keeps its
        // previous text.
        MonsterBase bossInfo = ConfigInstance.Instance().GetMonsterById(boss_id);
        if (bossInfo != null)
        {
            spriteLink.GetSpriteText("lastReward").text = "" + LuaCalcValue.CalcGetWorldBossLastHurtReward(bossInfo.leaderInfo.level);
        }

        // The OK button calls its handler by the method name string. Renaming
        // `OnClickCloseLastHurt` would leave the button with nothing to call and no compile error.
        UIButtonMessage uiButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
        uiButtonMessage.functionName = "OnClickCloseLastHurt";
        uiButtonMessage.target = this.gameObject;

        // `OnClickCloseLastHurt` destroys objects with the same `(0, 12)` pair, so both calls must
        // keep matching arguments.
        GameSceneController.Instance.ShowGO(0, 12, lastHurtObj);

    }

    /// <summary>
    /// Cached popup instance for the last-hit reward. It is null whenever no popup is shown.
    /// </summary>
    private GameObject lastHurtObj;

    private void OnClickCloseLastHurt() 
    {
        // The field is cleared before `DestroyAllGO` removes the shown objects. This makes the
        // next `ShowLastHurtObj` instantiate a fresh popup instead of using a destroyed reference.
        lastHurtObj = null;
        GameSceneController.Instance.DestroyAllGO(0, 12);
    }

    /// <summary>
    /// 替死娃娃状态变化返回
    /// </summary>
    /// <param name="obj"></param>
    private void _ProcessGCScapegoatBabyStateChgAck(object obj)
    {
        GCScapegoatBabyStateChgAck ack = (GCScapegoatBabyStateChgAck)obj;
        if (ack.err_code != 0)
        {
            // On error the substitute info is left unchanged.
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WorldBossUIController.Instance)
            WorldBossUIController.Instance.SetSubstituteInfo(ack.state);
    }

    private void _ProcessGCWorldBossAttackRolesAck(object obj)
    {
        GCWorldBossAttackRolesAck ack = (GCWorldBossAttackRolesAck)obj;
        // No error check is made; the roles ack is forwarded as received whenever the world boss
        // UI exists.
        if (WorldBossUIController.Instance)
            WorldBossUIController.Instance.OnRecvAttackRoles(ack);
    }

    //定时奖励领取
    private void _ProccessGCGetTimingRewardAck(object obj)
    {
        GCGetTimingRewardAck ack = (GCGetTimingRewardAck)obj;
        if (ack.err_code == 0)
        {
            // The claim animation is shown from a prefab path. Then `rewards` is displayed and
            // `add_rewards` is checked for new items, which are two different fields of the ack.
            GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.GM_Ani018_FB_TiLi);

            GameSceneController.Instance.ShowRewards(ack.rewards, string.Empty, true);
            GameSceneController.Instance.CheckLootRewardContantNewItem(ack.add_rewards);
            AdventurePanel.Instance.RefreshPanel();
            // The sound is played only when that singleton exists. The adventure panel refresh
            // above runs either way.
            if (BaiJiaYanBase.Instance != null)
            {
                BaiJiaYanBase.Instance.PlaySound();
            }
        }
        else
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
    }

    //专家妙计领取
    private void _ProccessGCExpertAdviceGiftAck(object obj)
    {
        GCExpertAdviceGiftAck ack = (GCExpertAdviceGiftAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }


        if (AdventurePanel.Instance != null)
        {
            // The notice text is formatted with `ack.exp` as its single argument. Both the notice
            // and `OnAdviceSuccess` are skipped when no adventure panel instance exists.
            GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextByIdWithArgs("static.advice.reward", new System.Object[] { ack.exp }), 26);
            AdventurePanel.Instance.OnAdviceSuccess(ack.id);
        }
    }

    /// <summary>
    /// 专家妙计增益开始
    /// </summary>
    /// <param name="obj"></param>
    private void _ProccessGCExpertAdviceGiftNtf(object obj)
    {
        GCExpertAdviceGiftNtf ntf = (GCExpertAdviceGiftNtf)obj;
        if (ntf.advice != null)
        {
            ExpertAdviceData expertAdviceData = new ExpertAdviceData(ntf.advice.type, ntf.advice.left_time, ntf.advice.id);
        }
        // `MeetExpert` runs only during a fight and only when the advice is present. It receives
        // the advice type and remaining time.
        if (FightController.Instance.IsFighting && ntf.advice != null)
        {
            FightController.Instance.MeetExpert(ntf.advice.type, ntf.advice.left_time);
        }
    }

    /// <summary>
    /// 定时奖励变化
    /// </summary>
    /// <param name="obj"></param>
    private void _ProccessGCTimingRewardChangeNft(object obj)
    {
        protocol.GCTimingRewardChangeNft ntf = (protocol.GCTimingRewardChangeNft)obj;
        foreach (data.PBSingleTimingRewardInfo item in ntf.infos.infos)
        {
            // Each entry is stored under its numeric type cast to `ETimingRewardType`. A C# enum
            // cast does not reject values outside the defined members.
            HeroData.Instance.SetRoleTimingReward((data.ETimingRewardType)item.type, item);
        }
    }

    //签到事件数据
    private void _ProccessGCSignInAck(object obj)
    {
        GCSignInAck ack = (GCSignInAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The sign-in data is saved before the rewards are shown and the panel is refreshed.
        // Rewards are shown only when the ack includes them.
        HeroData.Instance.SetConsecrateInfo(ack.consecrate);
        if (ack.loot_reward != null)
        {
            GameSceneController.Instance.ShowRewards(ack.loot_reward, string.Empty,false);
        }
        AdventurePanel.Instance.RefreshPanel();
    }

    private void _ProccessGCOnlineRewardAck(object obj)
    {
        GCOnlineRewardAck ack = (GCOnlineRewardAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (ack.loot_reward != null)
        {
            // Unlike sign-in, the online reward loot is only checked for new items here and is not
            // passed to `ShowRewards`.
            GameSceneController.Instance.CheckLootRewardContantNewItem(ack.loot_reward);
        }
        HeroData.Instance.SetConsecrateInfo(ack.consecrate);

        //武林轶事处理在线奖励
        if (AdventurePanel.Instance.GetNowAdventurePanelGO() != null
            && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WuLinAnecdotesBase>() != null)
        {
            AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WuLinAnecdotesBase>().OnRecvOnlineReward();
        }
        AdventurePanel.Instance.RefreshPanel();
    }

    private void _ProccessGCSignInRefreshAck(object obj)
    {
        GCSignInRefreshAck ack = (GCSignInRefreshAck)obj;
        // A failed refresh is ignored silently. On success the data is always saved, but the panel
        // is redrawn only while the Anecdotes view is showing.
        if (ack.err_code == 0)
        {
            HeroData.Instance.SetConsecrateInfo(ack.consecrate);
            if (AdventurePanel.Instance != null && AdventurePanel.Instance.NowShowAdventureType == EAdventureType.Anecdotes)
            {
                AdventurePanel.Instance.RefreshPanel();
            }
        }
    }

    private void _ProccessGCWrestSlotAck(object obj)
    {
        GCWrestSlotAck ack = (GCWrestSlotAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // When no slot panel exists, `ShowGO` creates it and the slot info is passed to the new
        // object's component. Otherwise the open panel is updated in place.
        if (WrestSlotPanel.Instance == null)
        {
            GameObject wrestSlotObj = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_011QiYu_07WrestSlotPanel);
            wrestSlotObj.GetComponent<WrestSlotPanel>().SetSlotInfo(ack);
        }
        else
        {
            WrestSlotPanel.Instance.SetSlotInfo(ack);
        }
    }

    private void _ProccessGCGotoWrestSlotAck(object obj)
    {
        GCGotoWrestSlotAck ack = (GCGotoWrestSlotAck)obj;
        // The flag is true exactly when `fight_procedure` is present. It is set before
        // `InitWithFightData`, which is called in both cases; this reply has no `err_code` check.
        if (ack.fight_procedure == null)
        {
            FightController.Instance.bWestFightProcedure = false;
        }
        else
        {
            FightController.Instance.bWestFightProcedure = true;
        }
        FightController.Instance.InitWithFightData(data.FightType.WrestSlot, ack);
        //进入战斗
    }

    private void _ProccessGCLeaveWrestSlotAck(object obj)
    {
        GCLeaveWrestSlotAck ack = (GCLeaveWrestSlotAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // A successful leave is reported only to an open slot panel; with no panel it has no
        // effect here.
        if (WrestSlotPanel.Instance != null)
        {
            WrestSlotPanel.Instance.OnLeaveSuccess();
        }
    }

    private void _ProccessGCWrestSlotRewardNtf(object obj)
    {
        GCWrestSlotRewardNtf ntf = (GCWrestSlotRewardNtf)obj;
        if (WrestSlotPanel.Instance != null)
        {
            WrestSlotPanel.Instance.OnMySlotChange(ntf);
        }
    }

    public void SendCGWrestSlotReq()
    {
        protocol.CGWrestSlotReq msg = new protocol.CGWrestSlotReq();
        // The request type is always 1 in both slot request methods.
        msg.type = 1u;
        this.SendData("protocol.CGWrestSlotReq", msg, false);
    }

    public void SendCGGotoWrestSlotReq(uint id)
    {
        protocol.CGGotoWrestSlotReq msg = new protocol.CGGotoWrestSlotReq();
        msg.type = 1u;
        // `id` is passed through unchanged.
        msg.id = id;
        this.SendData("protocol.CGGotoWrestSlotReq", msg, false);
    }

    //----------------------神秘商店------------------------------
    public void _ProcessGCAppearNpcShopNtf(object obj)
    {
        protocol.GCAppearNpcShopNtf ntf = (protocol.GCAppearNpcShopNtf)obj;
        // A shop notification that arrives outside a fight is dropped.
        if (FightController.Instance.IsFighting)
        {
            FightController.Instance.MeetMysteriousStore(ntf);
        }
    }


    public void _ProcessGCNpcShopInfoAck(object obj)
    {
        protocol.GCNpcShopInfoAck ack = (protocol.GCNpcShopInfoAck)obj;

        // The shop info can reach both the panel's store component (the whole ack) and the store
        // window (type and info separately).
        if (AdventurePanel.Instance.GetNowAdventurePanelGO() != null
            && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<MysteriousStoreBase>() != null)
        {
            AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<MysteriousStoreBase>().OnRecvNpcShopInfo(ack);
        }

        if (MysteriousStore.Instance != null)
        {
            MysteriousStore.Instance.OnRecvNpcShopInfo(ack.type, ack.info);
        }
    }

    public void _ProcessGCRefreshNpcShopAck(object obj)
    {
        protocol.GCRefreshNpcShopAck ack = (protocol.GCRefreshNpcShopAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // A new success animation object is instantiated on every successful refresh, given its
        // text, and shown on the `(0, 16)` layer. After that the store is given the new shop info.
        GameObject succObj = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani001_ChengGong)) as GameObject;
        SpriteLink spriteLink = succObj.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("text"), "anim.mysteriousStore.refresh");
        GameSceneController.Instance.ShowGO(0, 16, succObj);
        if (MysteriousStore.Instance != null)
        {
            MysteriousStore.Instance.OnRecvNpcShopInfo(ack.type, ack.info);
        }
    }

    public void _ProcessGCBuyNpcShopAck(object obj)
    {
        protocol.GCBuyNpcShopAck ack = (protocol.GCBuyNpcShopAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // The bought loot is shown before the store is told the purchase succeeded.
        GameSceneController.Instance.ShowRewards(ack.loot, string.Empty, false);
        if (MysteriousStore.Instance != null)
        {
            MysteriousStore.Instance.OnRecvBuyNpcShopAck();
        }
    }

    //----------------------------------------------------------
    /// <summary>
    /// 服务器同步其他角色坐标
    /// </summary>
    /// <param name="obj"></param>
    private void _ProccessGCSyncChangeMapCoordinateNtf(object obj)
    {
        GCSyncChangeMapCoordinateNtf ntf = (GCSyncChangeMapCoordinateNtf)obj;
        if (MapController.Instance != null)
        {
            // All coordinate entries are applied one by one in order. If no map controller exists,
            // the whole batch is dropped.
            for (int he = 0; he < ntf.info.Count; ++he)
            {
                MapController.Instance.ChangeSingleRoleInfo(ntf.info[he]);
            }
        }
    }

    /// <summary>
    /// 服务器同步地图上角色改变
    /// </summary>
    /// <param name="obj"></param>
    private void _ProccessGCSyncDeleteFromMapNtf(object obj)
    {
        GCSyncDeleteFromMapNtf ntf = (GCSyncDeleteFromMapNtf)obj;
        if (MapController.Instance != null)
        {
            // Each entry's role id is passed to `OnSingleRoleLogOut`.
            for (int he = 0; he < ntf.info.Count; ++he)
            {
                MapController.Instance.OnSingleRoleLogOut(ntf.info[he].role_id);
            }
        }
    }

    private void _ProccessGCChangeMapAck(object obj)
    {
    }

    public void SendCGSetHideStateReq(bool hide)
    {
        protocol.CGSetHideStateReq msg = new protocol.CGSetHideStateReq();
        // The bool becomes 1 for hidden and 0 for visible.
        if (hide)
        {
            msg.value = 1u;
        }
        else
        {
            msg.value = 0u;
        }
        this.SendData("protocol.CGSetHideStateReq", msg, false);
    }

    private void _ProccessGCGetRoleBaseInfoAck(object obj)
    {
        GCGetRoleBaseInfoAck ack = (GCGetRoleBaseInfoAck)obj;
        PlayerBaseInfo info;
        // Both branches build a hero with the role id and type 1. An existing role keeps the
        // server's base info.
        if (ack.role_base.existance)
        {
            info = new PlayerBaseInfo();
            data.PBHero hero = new data.PBHero();
            hero.id = ack.role_base.role_id;
            hero.type = 1u;
            info.hero = new WrapPBHero(hero);
            info.baseInfo = ack.role_base;
        }
        else
        {
            // For a missing role the cache gets a placeholder whose base info is blank and has
            // `existance` false. The role id survives only in `hero.id`, because `ack.role_base`
            // is not kept.
            info = new PlayerBaseInfo();
            info.baseInfo = new data.PBRoleBaseInfo();
            data.PBHero hero = new data.PBHero();
            hero.id = ack.role_base.role_id;
            hero.type = 1u;
            info.hero = new WrapPBHero(hero);
            info.baseInfo.existance = false;
            info.baseInfo.gender = 0;
            info.baseInfo.icon = null;
            info.baseInfo.job = 0;
            info.baseInfo.nick = null;
            info.baseInfo.level = 0;
            info.baseInfo.gm_type = 0;
        }
        // Each cache entry is stamped with `GetNowTime` at the moment of receipt.
        info.lastTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
        LocalCacheInfoController.Instance.OnRecvPlayerBaseInfo(info);
    }


    private void _ProccessGCGetRoleInfoAck(object obj)
    {
        GCGetRoleInfoAck ack = (GCGetRoleInfoAck)obj;
        // Unlike the base-info handler, nothing is cached for a role that does not exist.
        if (ack.existance)
        {
            PlayerAllInfo info = new PlayerAllInfo();
            info.allInfo = new PlayerInfoBase();
            info.allInfo.SetFormation(ack.formation);
            // Each numeric id is cast to its enum without validation, and entries are applied in
            // list order, integer properties first and then string variables.
            for (int he = 0; he < ack.props.Count; ++he)
            {
                info.allInfo.ChangeRoleIntVarsInRolePropertiesTransfer((data.ERoleIntVars)ack.props[he].id, ack.props[he].val);
            }
            for (int he = 0; he < ack.str_vars.Count; ++he)
            {
                info.allInfo.ChangeRoleStringVarsInRolePropertiesTransfer((data.ERoleStringVars)ack.str_vars[he].id, ack.str_vars[he].val);
            }
            info.lastTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
            LocalCacheInfoController.Instance.OnRecvPlayerAllInfo(info);
        }

    }

    private void _ProccessGCSetGameSettingAck(object obj)
    {
        GCSetGameSettingAck ack = (GCSetGameSettingAck)obj;
        // A failed setting change is only logged, with no message to the player. A success does
        // nothing here, so the stored value changes through `_ProccessGCGameSettingChangeNtf`.
        if (ack.err_code != 0)
        {
            Debug.LogError("_ProccessGCSetGameSettingAck field and errorcode is " + ack.err_code);
            return;
        }
        
    }

    private void _ProccessGCGameSettingChangeNtf(object obj)
    {
        GCGameSettingChangeNtf ntf = (GCGameSettingChangeNtf)obj;

        // A fresh `PBGameSetting` is filled from the notification so that `HeroData` receives a
        // setting object.
        data.PBGameSetting ser = new data.PBGameSetting();
        ser.id = ntf.id;
        ser.int_val = ntf.int_val;
        ser.str_val = ntf.str_val;

        if (HeroData.Instance != null)
        {
            HeroData.Instance.GameSettingChangeValue(ser);
            // The help data deletion is nested inside the `HeroData` check. It therefore needs
            // `HeroData`, a `HelpManager` and setting id 1000 together.
            if (ntf.id == 1000u && HelpManager.Instance() != null)
            {
                HelpManager.Instance().DeleteHelpModuleWithClientSaveData();
            }
        }

        
    }

    private void _ProccessGCDelGameSettingAck(object obj)
    {
        GCDelGameSettingAck ack = (GCDelGameSettingAck)obj;
        // As with setting changes, a delete failure is only logged.
        if (ack.err_code != 0)
        {
            Debug.LogError("_ProccessGCDelGameSettingAck field and errorcode is " + ack.err_code);
            return;
        }
    }

    private void _ProccessGCDelGameSettingNtf(object obj)
    {
        GCDelGameSettingNtf ntf = (GCDelGameSettingNtf)obj;
        if (HeroData.Instance != null)
        {
            // Deletion is by setting id and is skipped when `HeroData` is absent.
            HeroData.Instance.GameSettingDelete(ntf.id);
        }
    }

    private void _ProccessGCMeridiansChangeNtf(object obj)
    {
        GCMeridiansChangeNtf ntf = (GCMeridiansChangeNtf)obj;
        if (HeroData.Instance != null)
        {
            // `HeroData` is updated before the view's `RefreshSpec`, and each step is skipped
            // independently when its singleton is missing.
            HeroData.Instance.ChangeMeridians(ntf);
        }
        if (WarriorSubTelvarelMai.Instance != null)
        {
            WarriorSubTelvarelMai.Instance.RefreshSpec();
        }
    }

    private void _ProccessGCChangeAcupointAck(object obj)
    {
        GCChangeAcupointAck ack = (GCChangeAcupointAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        if (WarriorSubTelvarelMai.Instance != null)
        {
            // The view receives the changed acupoint id before it refreshes.
            WarriorSubTelvarelMai.Instance.OnRecvChangeAcupointAck(ack.id);
            WarriorSubTelvarelMai.Instance.RefreshSpec();
        }
    }

    private void _ProccessGCAcupointEngulfAck(object obj)
    {
        GCAcupointEngulfAck ntf = (GCAcupointEngulfAck)obj;
        if (ntf.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ntf.err_code);
            return;
        }
        // The engulf and save acks share this success path. The meridian view, the current bag
        // view and the detail panel are each refreshed when present.
        if (WarriorSubTelvarelMai.Instance != null)
        {
            WarriorSubTelvarelMai.Instance.RefreshContentAndShowAnim();
        }
        if (BagManager.Instance.CurrentBagShowController != null)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }
        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.ResetAllItems();
        }
    }

    private void _ProccessGCAcupointSaveAck(object obj)
    {
        GCAcupointSaveAck ntf = (GCAcupointSaveAck)obj;
        if (ntf.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ntf.err_code);
            return;
        }
        if (WarriorSubTelvarelMai.Instance != null)
        {
            WarriorSubTelvarelMai.Instance.RefreshContentAndShowAnim();
        }
        if (BagManager.Instance.CurrentBagShowController != null)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }
        if (WarriorDetailPanel.Instance != null)
        {
            WarriorDetailPanel.Instance.ResetAllItems();
        }


    }

    private void _ProccessGCWarriorEngulfAck(object obj)
    {
        GCWarriorEngulfAck ack = ((GCWarriorEngulfAck)obj);
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // After a successful engulf the transfer panel is notified, and the warrior-check bag list
        // is refreshed so consumed items disappear.
        if (TransferPanel.Instance != null)
        {
            TransferPanel.Instance.OnEngulfOK();
        }

        //装备列表消耗后刷新
        if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck) != null)
        {
            BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck).RefreshItemShowInfo();
        }
    }

    private void _ProccessGCGemSyntheticAck(object obj)
    {
        GCGemSyntheticAck ack = ((GCGemSyntheticAck)obj);
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // The sound path is the audio folder plus the animation subfolder plus "eGem". It plays
        // before the bag refresh and the success animation.
        string audioPath = Consts.AudioPath + Consts.Audio_Ani + "eGem";
        SoundManager.Instance().PlayEffect(audioPath);

        if (BagManager.Instance.CurrentBagShowController != null)
        {
            BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
        }

        GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("anim.combineSuccess"));
    }

    private void _ProccessGCWarriorDevelopAck(object obj)
    {
        GCWarriorDevelopAck ack = (GCWarriorDevelopAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // A successful develop reply only refreshes the view, while a save reply also plays the
        // content animation.
        if (WarriorSubPeiYang.Instance != null)
        {
            WarriorSubPeiYang.Instance.RefreshSpec();
        }
    }

    private void _ProccessGCSaveWarriorDevelopAck(object obj)
    {
        GCSaveWarriorDevelopAck ack = (GCSaveWarriorDevelopAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (WarriorSubPeiYang.Instance != null)
        {
            WarriorSubPeiYang.Instance.RefreshContentAndShowAnim();
        }
    }

    private void _ProccessGCCancleWarriorDevelopAck(object obj)
    {
        GCCancleWarriorDevelopAck ack = (GCCancleWarriorDevelopAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // Cancelling refreshes the same view the way a develop reply does.
        if (WarriorSubPeiYang.Instance != null)
        {
            WarriorSubPeiYang.Instance.RefreshSpec();
        }
    }

    private void _ProccessGCPeekMailGiftAck(object obj)
    {
        GCPeekMailGiftAck ack = (GCPeekMailGiftAck)obj;
        // A null gifts container ends the handler without a mail check, and this reply has no
        // `err_code` check.
        if (ack.gifts == null)
        {
            return;
        }
        // Every gift is added to `HeroData` first, and the mail indicator is checked once after
        // the loop.
        for (int he = 0; he < ack.gifts.gifts.Count; ++he)
        {
            HeroData.Instance.AddNewMailGift(ack.gifts.gifts[he]);
        }
        MainMenu.Instance.CheckMail();
    }
}
