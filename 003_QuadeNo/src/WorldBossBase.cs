/*
 * Drives the world boss entry panel. It switches between a waiting view, which counts down to the
 * next fight, and a live view, which shows the time left, boss HP and player count. It also opens
 * the substitute doll dialog. Refresh runs on every OnUpdate and picks the view from the schedule
 * template and isBossLive. OnUpdate also re-requests boss info every five seconds while a template
 * exists and the boss lives. OnRecvWorldBossInfo updates isBossLive, bossMaxHP and isSubstitute
 * from each reply and then calls Refresh, unless isClickAttack turns that reply into opening the
 * battle summary page.
 */
using UnityEngine;
using System;
using System.Collections;

using data;
using protocol;

/// <summary>
/// 飞仙-世界BOSS .
/// </summary>
public class WorldBossBase : IAdventureBase
{
    /// <summary>
    /// Awake resolves every UI field below through this lookup by child name.
    /// </summary>
    private SpriteLink spriteLink;

    /// <summary>
    /// 入口的几种状态.
    /// </summary>
    enum WorldBossState
    {
        /// <summary>
        /// None is also the default value of the state field, so a None request made before any
        /// other state was applied counts as no change.
        /// </summary>
        None,           //默认未开始状态            
        NoStart,        //副本还未开始
        StartWithBossLive, //副本开始 boss存活
        StartWithBossDead, //副本开始 boss死亡
    }

    #region 变量

    /// <summary>
    /// The last state applied to the panel. RefreshInfoWithState compares against it, so the views
    /// are toggled only on a change even though Refresh calls it every frame.
    /// </summary>
    private WorldBossState state;

    // 页面状态-未开始
    private Transform noStartTran;
    // 页面状态-已开始
    private Transform startedTran;
    private Transform substituteTran;
    private Transform autoTran;
    // 替身娃娃已使用的标识
    private Transform startSubTran;

    private UILabel bossName;
    /// <summary>
    /// lastTime shows the countdown to the next fight and challengeLastTime the time left in a
    /// running one; Utility.IntToTime formats both from a count of seconds.
    /// </summary>
    private UILabel lastTime;
    private UILabel finalAttack;
    private UILabel awardInfo;
    private UILabel challengeLastTime;
    private UILabel playerNum;
    private UILabel bossHP;
    private UILabel noKill;
    
    private UIButton rankBtn;
    private UIButton challengeBtn;
    private UIButton substituteBtn;

    // boss是否存活
    private bool isBossLive = true;
    // boss血量
    private uint bossMaxHP = 0;

    // 血条
    private Transform hpTran;

    // boss头像
    private UISprite image;

    /// <summary>
    /// Set by the first Refresh that finds a schedule template. That call only sends a boss info
    /// request and leaves nowState at None, so the live or dead view is chosen on later calls,
    /// after a reply may have set isBossLive.
    /// </summary>
    private bool isFrist = false;

    // 是否请求排行榜数据
    private bool isRequestRankList = false;

    // 是否已使用替身娃娃
    private bool isSubstitute = false;

    /// <summary>
    /// Polling period, in seconds, for the boss info requests in OnUpdate.
    /// </summary>
    private const float CHECK_RQUESTTIME = 5.0f;

    /// <summary>
    /// Seconds accumulated toward the next poll. The period is subtracted rather than reset, so
    /// leftover time carries over: for example, 5.03 leaves 0.03.
    /// </summary>
    private float m_Elapse = 0;

    // 替身娃娃的界面对象
    private GameObject substituteObj;

    /// <summary>
    /// Monster config for the boss_id of the last reply that was not consumed by an attack click;
    /// the dead-boss branch reads the name and the final-hit reward level from it.
    /// </summary>
    private MonsterBase mb = null;
    /// <summary>
    /// Block that shows who landed the final hit; it is hidden when the reply has no
    /// last_hurt_role.
    /// </summary>
    private Transform lastHurtTran = null;
	
    /// <summary>
    /// Max HP from the last boss info reply, and 0 until one arrives. WorldBossRankController reads
    /// it from the active adventure panel to compute damage rates.
    /// </summary>
    public uint BossMaxHP
    {
        get
        {
            return bossMaxHP;
        }
    }
    #endregion

    #region MonoBehaviour
    /// <summary>
    /// Hides both views and the used-doll marker until Refresh picks a state. It routes button
    /// clicks by method name and asks the server for boss info at once.
    /// </summary>
    void Awake()
	{
		spriteLink = this.gameObject.GetComponent<SpriteLink>();
		
		noStartTran = spriteLink.GetTransform("noStart");
		noStartTran.gameObject.SetActive(false);
		startedTran = spriteLink.GetTransform("startedTran");
		startedTran.gameObject.SetActive(false);

        lastHurtTran = spriteLink.GetTransform("lastHurt");
        startSubTran = spriteLink.GetTransform("start");
        startSubTran.gameObject.SetActive(false);

		bossName = spriteLink.GetSpriteText("bossName");
		lastTime = spriteLink.GetSpriteText("lastTime");
		finalAttack = spriteLink.GetSpriteText("final");
		awardInfo = spriteLink.GetSpriteText("award");
		challengeLastTime = spriteLink.GetSpriteText("challengeLastTime");
		playerNum = spriteLink.GetSpriteText("playerNum");
		bossHP = spriteLink.GetSpriteText("bossHP");
		noKill = spriteLink.GetSpriteText("noKill");
		image = spriteLink.GetPackedSprite("image");
        rankBtn = spriteLink.GetButton("rank");

		// UIButtonMessage calls the method named in functionName on target, so these strings must
		// keep matching the handler names.
		UIButtonMessage um = UIButtonMessage.AttachUIButtonMessageForGO(rankBtn.gameObject);
		um.functionName = "OnClickRankBtn";
		um.target = this.gameObject;
        challengeBtn = spriteLink.GetButton("challenge");
		um = UIButtonMessage.AttachUIButtonMessageForGO(challengeBtn.gameObject);
		um.functionName = "OnClickChallengeBtn";
		um.target = this.gameObject;

        hpTran = spriteLink.GetTransform("hp");

        substituteBtn = spriteLink.GetButton("substitute");
        um = UIButtonMessage.AttachUIButtonMessageForGO(substituteBtn.gameObject);
        um.functionName = "OnClickSubstituteBtn";
        um.target = this.gameObject;

		    GSNetManager.Instance.SendCGWorldBossInfosReq();
	}

    protected override void OnStart()
    {
        base.OnStart();
        Refresh();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
    }
    #endregion

    #region 界面相关
    /// <summary>
    /// Picks the panel state from the schedule template and isBossLive and updates the countdown
    /// labels. It runs every frame from OnUpdate and after each boss info reply.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();
        //获取WorldBoss活动时间数据
        WorldBossTemplate worldBossTimeData = ConfigInstance.Instance().GetWorldBossTime();
        WorldBossState nowState = WorldBossState.None;
        // Only the time of day is used and the date is dropped; the arithmetic below wraps by 24 *
        // 3600, so the start time repeats daily.
        DateTime NowTime = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        int currentSecond = NowTime.Hour * 3600 + NowTime.Minute * 60 + NowTime.Second;

        // No current schedule template means no fight is running, so the waiting view shows the
        // countdown to the next one.
        if (worldBossTimeData == null)
        {
            nowState = WorldBossState.NoStart; //没开始
            // 此处需要显示下一次挑战还有多久
            SetNextBossLastTimeInfo();
        }
        else if (!isFrist)
        {
            isFrist = true;
            GSNetManager.Instance.SendCGWorldBossInfosReq(); //先发出一次请求 避免延迟
        }
        else
        {
            //已开始
            if (isBossLive)
            {//boss存活
                nowState = WorldBossState.StartWithBossLive;
                //设置剩余时间  = 持续时间 -（当前时间-开始时间）
                //计算已持续时间
                // 计算开始时间所代表的秒数
                int startSecond = (int)worldBossTimeData.m_hour * 3600 + (int)worldBossTimeData.m_minute * 60;
                // Seconds since the start time. For example, a start of 20:00 (72000) with now at
                // 20:10:30 (73830) gives 1830.
                int lastSecond = 0;
                if (currentSecond >= startSecond)
                {// 今天已经开始
                    lastSecond = currentSecond - startSecond;
                }
                else
                {// 今天还未开始
                    // Before today's start time, the fight is taken to have begun yesterday: now
                    // 01:00 (3600) with a start of 72000 gives 3600 + 86400 - 72000 = 18000.
                    lastSecond = currentSecond + 24 * 3600 - startSecond;
                }

                // 如果配置时间 - 剩余时间>0 表示未结束
                if ((long)worldBossTimeData.m_lastTime - lastSecond>0)
                {
                    // For example, with m_lastTime 1800 and 1200 seconds elapsed, the label shows
                    // 600 seconds.
                    challengeLastTime.text = Utility.IntToTime((int)((long)worldBossTimeData.m_lastTime - lastSecond));
                }
                else //如果时间结束
                {  // 明确离开副本(时间到了 但服务器还没发离开副本的协议)也会走这个流程
                    // Refresh runs every frame, so this request repeats on each frame until a
                    // reply marks the boss dead or the schedule template stops being returned.
                    GSNetManager.Instance.SendCGWorldBossInfosReq(); //敢紧发出请求 获取boss信息
                    // When WorldBossUIController has no instance, the attack info request is sent
                    // as if the rank button had been pressed. OnRecvWorldBossRankListInfos opens
                    // the rank page for a non-empty list or shows an error text.
                    if (WorldBossUIController.Instance == null)
                    {
                        OnClickRankBtn(null);//打开通知界面
                    }
                }

            }
            else //boss死亡
            {
                nowState = WorldBossState.StartWithBossDead;
                // 此处需要显示下一次挑战还有多久
                SetNextBossLastTimeInfo();
            }
        }
        // Called on every path, including the first-template path that leaves nowState at None.
        RefreshInfoWithState(nowState);
    }

    /// <summary>
    /// 此处需要显示下一次挑战还有多久.
    /// </summary>
    private void SetNextBossLastTimeInfo()
    {
        DateTime NowTime = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        int currentSecond = NowTime.Hour * 3600 + NowTime.Minute * 60 + NowTime.Second;

        // The template returned by GetWorldBossTime(false) supplies the start time to count down
        // to, as seconds since midnight from its hour and minute.
        WorldBossTemplate worldBossTimeData = ConfigInstance.Instance().GetWorldBossTime(false);
        if (worldBossTimeData != null)
        {
            int NextBossStartHour = (int)worldBossTimeData.m_hour * 3600 + (int)worldBossTimeData.m_minute * 60;
            int nextTimeUntil = 0;
             
            // A start later today counts forward; otherwise the countdown wraps to tomorrow. For
            // example, a start of 72000 with now at 73000 gives 72000 + 86400 - 73000 = 85400
            // seconds.
            if (currentSecond <= NextBossStartHour)
            {
                nextTimeUntil = NextBossStartHour - currentSecond;
            }
            else
            {
                nextTimeUntil = NextBossStartHour + 24 * 3600 - currentSecond;
            }

            if (nextTimeUntil > 0)
            {
                lastTime.text = Utility.IntToTime(nextTimeUntil);
            }
            // This is zero only when the current second equals the start second. The label then
            // keeps its old text and fresh boss info is requested instead.
            if (nextTimeUntil <= 0)
            {
                GSNetManager.Instance.SendCGWorldBossInfosReq();
            }
        }
    }

    /// <summary>
    /// 刷新各种状态下的界面显示.
    /// </summary>
    private void RefreshInfoWithState(WorldBossState nowState)
    {
        // Refresh calls this every frame, and the early return keeps the views from being toggled
        // again for an unchanged state.
        if (state == nowState)
        {
            return;
        }
        state = nowState;
        switch(state)
        {
            // Reached only after another state has been applied, because state starts at None and
            // an equal value returns early.
            case WorldBossState.None :
                Debug.LogError("WorldBossState is error.");
                break;
            case WorldBossState.NoStart: //没开始 显示下一次挑战还有多久
            case WorldBossState.StartWithBossDead: //已开始 但boss已死亡 显示下一次挑战还有多久
                if (noStartTran == null || startedTran == null)
                {
                    return;
                }
                noStartTran.gameObject.SetActive(true);
                startedTran.gameObject.SetActive(false);
                break;
            case WorldBossState.StartWithBossLive: //已开始 & boss存活
                if (noStartTran == null || startedTran == null || challengeBtn == null)
                {
                    return;
                }
                noStartTran.gameObject.SetActive(false);
                startedTran.gameObject.SetActive(true);
                break;
        }
    }

    //请求使用替身娃娃
    private void UseSubstituteOK(object obj)
    {
        GSNetManager.Instance.SendCGUseScapegoatBabyReq();
    }
    #endregion

    #region 按钮方法

    /// <summary>
    /// Only sends the attack info request; the rank page itself opens in
    /// OnRecvWorldBossRankListInfos. Refresh also calls this with null once a fight's time has run
    /// out.
    /// </summary>
    private void OnClickRankBtn(GameObject obj)
    {
        GSNetManager.Instance.SendCGWorldBossAttakInfosReq();
        
    }

    private void OnClickChallengeBtn(GameObject go)
    {
        // Marks the next boss info reply as the answer to this click. OnRecvWorldBossInfo then
        // opens the battle summary instead of updating the labels, and clears the flag.
        isClickAttack = true;
        GSNetManager.Instance.SendCGWorldBossInfosReq();
        // 音效处理.
        if (!SoundManager.Instance().EffectIsPlaying())
        {
            // Sound plays only when no effect is already playing. Constant 214 is read as a nested
            // list, and the first entry of its first inner list is the sound name.
            ArrayList arr = ConfigInstance.Instance().GetConstantArrayById(214);
            if (arr != null && arr.Count > 0)
            {
                arr = arr[0] as ArrayList;
                string soundName1 = arr[0].ToString();
                if (string.IsNullOrEmpty(soundName1))
                {
                    return;
                }
                // 随机播放概率
                uint factor = (uint)ConfigInstance.Instance().GetConstantFloatValue(212);
                // The constant 212 value, truncated to uint, goes to UIHelper.RandomChecker, which
                // decides whether this click plays the sound.
                if (UIHelper.RandomChecker(factor))
                {
                    SoundManager.Instance().PlaySound(soundName1);
                }
            }
        }
    }

    /// <summary>
    /// 开启替身娃娃介绍界面.
    /// </summary>
    private void OnClickSubstituteBtn()
    {
        // The dialog is created once and reused until OnClickCloseSubstituteObj clears the
        // reference. Its close and use buttons are rewired on every open.
        if (substituteObj == null)
        {
            substituteObj = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
                                GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
                                Consts.GamePrefabPath + Consts.GM_011QiYu_05ZhanShenShiLian_Res02);
        }
        var com = substituteObj.GetComponent<SpriteLink>();
        UIButtonMessage um = UIButtonMessage.AttachUIButtonMessageForGO(com.GetButton("close").gameObject);
        um.functionName = "OnClickCloseSubstituteObj";
        um.target = this.gameObject;
        um = UIButtonMessage.AttachUIButtonMessageForGO(com.GetButton("btn").gameObject);
        um.functionName = "OnClickSubStiteteBtn";
        um.target = this.gameObject;
      
        // Stays 0 when GetOpenFuncVIPLevel returns false, so the VIP check at the end then passes
        // for any VIP level.
        uint vipLv = 0;

        if (ConfigInstance.Instance().GetOpenFuncVIPLevel(EVIPControlType.SCAPEGOAT_USE, ref vipLv))
        {
            // Below the required VIP level, the dialog shows that level, blanks the cost and
            // disables the use button.
            if (vipLv > ConfigInstance.Instance().GetMyVIPLV() )
            {
                com.GetTransform("vip").gameObject.SetActive(true);
                com.GetSpriteText("vip").text = "" + vipLv;
                var cost = com.GetSpriteText("cost");
                cost.text = "";
                com.GetButton("btn").isEnabled = false;
            }
            else
            {
                com.GetButton("btn").isEnabled = true;
                com.GetTransform("vip").gameObject.SetActive(false);
                // Constant 1708 holds the id of the consumption template whose cost string is
                // shown. If that template is missing, the method returns here and the use button
                // text below is left as it was.
                uint consumptionTemplateId = ConfigInstance.Instance().SCGetConstantValueById(1708);
                ConsumptionTemplate consumptionTmlt = ConfigInstance.Instance().GetConsumption(consumptionTemplateId);
                if (consumptionTmlt == null)
                {
                    return;
                }
                LanguageManager.Instance.SetSpriteTextWithStringId(com.GetSpriteText("cost"), "static.worldBoss.substitute.cost", consumptionTmlt.GetConsumptionString(","));
            }
        }

        // 已经使用了替身就不能再使用
        if (isSubstitute)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(com.GetSpriteText("btn"), "static.worldBoss.hasused");
            com.GetButton("btn").isEnabled = false;
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(com.GetSpriteText("btn"), "static.worldBoss.use");
            // Enabled exactly when the VIP requirement is met: a requirement of 5 with an own
            // level of 3 keeps it disabled.
            com.GetButton("btn").isEnabled = !(vipLv > ConfigInstance.Instance().GetMyVIPLV());
        }
    }

    /// <summary>
    /// 关闭替身娃娃介绍界面.
    /// </summary>
    private void OnClickCloseSubstituteObj()
    {
        // Closes the modal dialog on the GS_UI_MODULE layer and drops the reference, so the next
        // open builds a new dialog.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        substituteObj = null;
    }

    /// <summary>
    /// 点击使用替身娃娃.
    /// </summary>
    private void OnClickSubStiteteBtn()
    {
        // isSubstitute is set by OnRecvWorldBossInfo and UseSubstituteState; once it is true,
        // further clicks send nothing.
        if (isSubstitute)
        {
            return;
        }

        GSNetManager.Instance.SendCGUseScapegoatBabyReq();
    }

    /// <summary>
    /// 使用替身娃娃成功.
    /// </summary>
    public void UseSubstituteState(bool subState)
    {
        // Updates the dialog only if it is open. The used-doll marker startSubTran is changed only
        // by OnRecvWorldBossInfo.
        isSubstitute = subState;
        // 操作界面.
        if (substituteObj != null)
        {
            var com = substituteObj.GetComponent<SpriteLink>();
            if (isSubstitute)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(com.GetSpriteText("btn"), "static.worldBoss.hasused");
                GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("static.worldBoss.substitute.success"));
                com.GetButton("btn").isEnabled = false;
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(com.GetSpriteText("btn"), "static.worldBoss.use");
                com.GetButton("btn").isEnabled = true;
            }
        }
       
    }
    #endregion

    /// <summary>
    ///  页面数据设置方法.
    /// </summary>
    public override void SetDataAndRefresh(object obj)
    {
        base.SetDataAndRefresh(obj);
        Refresh();
    }

    /// <summary>
    /// Callback for LocalCacheInfoController.GetPlayerBaseInfo. obj is the label passed with the
    /// request, here finalAttack, and it receives the nickname converted by
    /// Utility.GetStringFromUnicode; a null info leaves the label unchanged.
    /// </summary>
    public void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
    {
        UILabel lable = (UILabel)obj;
        if (info != null && lable != null)
        {
            LanguageManager.Instance.SetSpriteText(lable, Utility.GetStringFromUnicode(info.baseInfo.nick));
        }
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        // Refresh runs on every frame, which keeps the countdown labels current.
        Refresh();
        m_Elapse += Time.deltaTime;
        // Polls boss info every five seconds while a schedule template exists and the boss is
        // alive; once a reply reports the boss dead, this poll stops.
        if (m_Elapse >= CHECK_RQUESTTIME)
        {
            WorldBossTemplate worldBossTimeData = ConfigInstance.Instance().GetWorldBossTime();
            if (worldBossTimeData != null)
            {
                if (isBossLive)
                {
                    GSNetManager.Instance.SendCGWorldBossInfosReq(); //敢紧发出请求 获取boss信息
                }
            }
            m_Elapse -= CHECK_RQUESTTIME;
        }
    }

    /// <summary>
    /// Set by OnClickChallengeBtn and consumed by the next OnRecvWorldBossInfo.
    /// </summary>
    public bool isClickAttack = false;


    /// <summary>
    /// 接收GCWorldBossInfosRes信息.
    /// </summary>
    public void OnRecvWorldBossInfo(GCWorldBossInfosAck data)
    {
        if (data == null)
        {
            return;
        }
        // blood above 0 is the only test for a live boss; a reply with blood 0 switches Refresh to
        // the dead view.
        bossMaxHP = (uint)data.max_blood;
        isBossLive = data.blood > 0 ? true : false;

        isSubstitute = data.is_scapegoat_baby; // 处理替身娃娃

        // The used-doll marker follows the server flag on every reply.
        if (isSubstitute)
        {
            startSubTran.gameObject.SetActive(true);
        }
        else
        {
            startSubTran.gameObject.SetActive(false);
        }

        if (isClickAttack)
        {
            if (data.blood > 0)  // boss还存活 获取战果面板
            {
                String bonusUrl = Consts.GamePrefabPath + Consts.GM_011QiYu_05ZhanShenShiLian_01;
                var prefab = ResourceLoader.GetPrefab(bonusUrl);
                var summaryPage = Instantiate(prefab) as GameObject;

                GameSceneController.Instance.ShowGO(0, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, summaryPage);
    
            }
            // Cleared even when the boss is dead, so one click consumes exactly one reply. That
            // reply skips the label updates below but still reaches Refresh.
            isClickAttack = false;
        }
        else
        {
            // The portrait comes from the leader's item, that item's warrior entry and the
            // warrior's fight animation. A missing link returns before the HP labels and before
            // Refresh.
            mb = ConfigInstance.Instance().GetMonsterById(data.boss_id);
            var leader = mb.leaderInfo;
            var item = ConfigInstance.Instance().GetItem(leader.warriorItemId);

            if (null == item)
            {
                return;
            }
            var armyData = ConfigInstance.Instance().GetWarriorById(item.SublistID);

            if (null == armyData)
            {
                return;
            }
            var fightAnim = ConfigInstance.Instance().GetFightAnimaById(armyData.fightAnimId);

            if (null == fightAnim)
            {
                return;
            }

            if (image != null)
            {
                WarriorDynAtlasManager.Instance.SetSprite(image, fightAnim.m_ImageAtlasPath, fightAnim.m_ImageSpriteName);
            }

            if (data.blood > 0)
            {
                uint activeHurtValue = 0;

                if (spriteLink != null)
                {

                    uint nowHurtValue = data.blood;
                    // Compares current HP with a percentage of max HP taken from constant 33. For
                    // example, with max 1000 and a value of 30, the threshold is 300, and HP 250
                    // falls under it.
                    if ((long)nowHurtValue <= (long)this.bossMaxHP * (int)ConfigInstance.Instance().GetConstantFloatValue(33) / 100
                        && activeHurtValue == 0)
                    {
                        activeHurtValue = nowHurtValue;
                    }

                    string activeHurtInfo = string.Empty;
                    uint activeHurtMax = 0;

                    // Under the threshold, the HP label shows a fixed text before the max instead
                    // of the number. Either way the slider uses the current HP, so 250 of 1000
                    // gives 0.25.
                    if (activeHurtValue != 0)
                    {
                        activeHurtInfo = "????? / " + bossMaxHP.ToString();
                        activeHurtMax = activeHurtValue;
                    }
                    else
                    {
                        activeHurtInfo = nowHurtValue.ToString() + " / " + bossMaxHP.ToString();
                        activeHurtMax = nowHurtValue;
                    }
                    bossHP.text = activeHurtInfo;
                    hpTran.GetComponent<UISlider>().sliderValue = (float)activeHurtMax / (float)this.bossMaxHP;

                    playerNum.text = "" + data.count;
                }
            }
            else
            {
                // The boss name label is set only in the dead branch.
                if (mb != null && bossName != null)
                {
                    ItemBase itemBase = ConfigInstance.Instance().GetItem(mb.leaderInfo.warriorItemId);
                    if (itemBase != null)
                    {
                        LanguageManager.Instance.SetSpriteText(bossName, itemBase.m_ItemName);
                    }
                }

                // A last_hurt_role of 0 means no player landed the final hit.
                if (data.last_hurt_role == 0)
                {
                    lastHurtTran.gameObject.SetActive(false);
                    LanguageManager.Instance.SetSpriteTextWithStringId(noKill, "static.worldboss.noKill");
                   
                }
                else
                {
                    lastHurtTran.gameObject.SetActive(true);
                    noKill.text = string.Empty;
                    // The final-hit reward is computed from the boss leader's level.
                    awardInfo.text = "" + LuaCalcValue.CalcGetWorldBossLastHurtReward(mb.leaderInfo.level);

                    // The nickname arrives later through OnPlayerBaseInfoGot, with finalAttack
                    // passed as the label to write into.
                    LocalCacheInfoController.Instance.GetPlayerBaseInfo(data.last_hurt_role, new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGot), (object)finalAttack);
                }
            }
        }

        // Recomputes the view state from the new isBossLive; the early returns above skip this.
        Refresh();
    }

    /// <summary>
    /// Checks only the size of hurt_info; the rest of the reply is not displayed here.
    /// </summary>
    public void OnRecvWorldBossRankListInfos(GCWorldBossAttakInfosAck data)//PlayerData[]数据
    {
        if (data == null)
        {
            return;
        }

        // 如果排行榜里数据不为空，打开排行榜
        if (data.hurt_info.Count > 0)
        {
            String bonusUrl = Consts.GamePrefabPath + Consts.GM_011QiYu_05ZhanShenShiLian_Res;
            var prefab = ResourceLoader.GetPrefab(bonusUrl);
            var summaryPage = Instantiate(prefab) as GameObject;

            // Layer 0 of GS_UI_MAIN is where WorldBossRankController.OnClickCloseRankList destroys
            // the page.
            GameSceneController.Instance.ShowGO(0, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, summaryPage);

        }
        else
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.worldboss.noRankInfo"), string.Empty);
        }
    }
}
