/*
 * Drives the main menu HUD as a singleton panel. Awake binds each named child from the SpriteLink
 * to a handler by method name through UIButtonMessage, then lays out the collapsible command line.
 * Refresh, run on start and on every enable, fills the name, money, level and VIP labels, detects
 * level and VIP rises to play their effects, and re-evaluates the new-info markers. OnUpdate polls
 * once a second for adventure and unread-message markers and every ten seconds for an unchecked
 * icon, and closes the command line on taps that hit no collider. Markers are tracked in the
 * nowNewInfo set, so Start/StopShowNewInfo act only on real changes, and each change re-evaluates
 * the badge on the command button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using data;
using protocol;

public class MainMenu : IPanelBase
{
	/// <summary>
	/// Seconds between unchecked-icon checks in OnUpdate. That counter subtracts this value instead
	/// of resetting, so leftover time carries into the next round.
	/// </summary>
	private const float IMAGE_CHECK_TIME = 10f;
    /// <summary>
    /// Kinds of new-info marker. Any number of transforms in allNewInfoTransforms can carry the
    /// same value. NewInfo_Command is the badge on the command button, and it stands for the
    /// shouldCheckNewInfo markers while the command line is closed.
    /// </summary>
    public enum EN_ShowNewInfo
    {
        NewInfo_Warrior = 0,
        NewInfo_Equip,
        NewInfo_Skill,
        NewInfo_Store,
        NewInfo_Adventure,
        NewInfo_Bag,
        NewInfo_Friend,
        NewInfo_DailyTarget,
        NewInfo_Sword,
        NewInfo_OpenServerGift,
		NewInfo_Msg,
		NewInfo_Inn,
        NewInfo_Command,
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance reads null before the panel wakes
    /// and after it is destroyed; callers have to check it.
    /// </summary>
    private static MainMenu instance;
	
	/// <summary>
	/// Lookup from string keys to this panel's children. Every button, label and transform used
	/// here is fetched through it, so the keys in this class must match the ones registered on the
	/// prefab.
	/// </summary>
	private SpriteLink spriteLink;
    private UIButton diceBtn;
    private UIButton fastDiceBtn;
    private UIButton bloodFightBtn;
	
    /// <summary>
    /// Label for the latest world chat line. It is assigned in OnStart, and DisplayLastWorldChat
    /// skips writing while it is still null.
    /// </summary>
    private UILabel lastWorldChat = null;
	
	/// <summary>
	/// Searched by HideGOsByMapType for an entry whose mapType matches. A null array makes that
	/// search return at once.
	/// </summary>
	public MapHideGOs[] mapHideGOs ;
	
    /// <summary>
    /// UI camera found among the parents in OnStart. OnUpdate raycasts touches through it and skips
    /// that check while it is null.
    /// </summary>
    private UICamera uiCamera;
	
	/// <summary>
	/// Time accumulators advanced by Time.deltaTime in OnUpdate. The first drives the icon check
	/// every IMAGE_CHECK_TIME seconds, and the next drives the once-a-second marker checks.
	/// </summary>
	private float m_fCheckImageElapse = 0f;
	private float mCheckAdventureElapse = 0f;
    /// <summary>
    /// Hero level seen at the last Refresh. Zero means nothing is recorded yet, so the first
    /// Refresh only stores the level and shows no level-up effect.
    /// </summary>
    private uint lastlevel = 0;
    /// <summary>
    /// VIP level seen at the last Refresh, with -1 meaning nothing is recorded yet. Only a rise
    /// updates it and plays the VIP effect; a lower value is ignored, so the next rise is measured
    /// from the higher stored level.
    /// </summary>
    private int lastVipLevel = -1;
	
	/// <summary>
	/// Set by HideHand. While it is true, Refresh leaves the 'hand' object alone, so the object
	/// stays hidden until ShowHand clears the flag.
	/// </summary>
	private bool isHidingHand = false;
	
	/// <summary>
	/// Keeps the anchor-disabling coroutine to a single start, even if OnStart runs again.
	/// </summary>
	private bool anchorDisabled = false;

    /// <summary>
    /// Markers currently shown. Start/StopShowNewInfo check membership first, so repeated calls
    /// return early and CommandLine_OnNewMsg runs only when the set actually changes.
    /// </summary>
    private HashSet<EN_ShowNewInfo> nowNewInfo = new HashSet<EN_ShowNewInfo>();

    /// <summary>
    /// Pairs of marker type and transform assigned on the prefab. Several entries may share a type,
    /// and all of them are toggled together.
    /// </summary>
    public NewInfoTrans[] allNewInfoTransforms;

	//Command BEGIN
    public bool nowIsOpen = true;
    /// <summary>
    /// Duration in seconds of every command line slide and button rotation.
    /// </summary>
    float tweenTime = 0.1f;
    /// <summary>
    /// Margin added to a widget's measured size when it slides off, so the widget ends fully past
    /// its edge. Example: a row 400 units wide is moved to x = 600.
    /// </summary>
    float COMMAND_MOVE_PLUS = 200;
    /// <summary>
    /// Marker types that light the command button badge while the line is closed.
    /// InitCommandLineWhenEnter fills it once with Bag, Friend and Inn.
    /// </summary>
    List<EN_ShowNewInfo> shouldCheckNewInfo = new List<EN_ShowNewInfo>();
    Transform TopLine;
    Transform DownLine;
    Transform RightLine;
    Transform commandBtnTrans = null;
    Transform dynamicTrans;
    Transform lastWorldChatTrans;
    /// <summary>
    /// True while a slide tween runs. ControlCommandLine ignores requests until OnCommandLineActEnd
    /// clears it.
    /// </summary>
    bool isCommandLineActing = false;
    UIButton commandBtn = null;
    /// <summary>
    /// Guards InitCommandLineWhenEnter, so the lookups and the shouldCheckNewInfo entries are added
    /// only once.
    /// </summary>
    bool commandLineInited = false;
    Dictionary<uint, string> allNewPlay = new Dictionary<uint, string>();
	//Command END

    public MainMenu()
    {
    }


    public static MainMenu Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Binds every menu button to a handler by method name. UIButtonMessage calls the method named
    /// in functionName on target, so each string must match a method of this class exactly, and
    /// renaming a handler does not update the string. Some handlers take the clicked GameObject and
    /// some take nothing; both kinds are bound this way.
    /// </summary>
    private void Awake()
    {
        // Registered first, so Instance is available as soon as the panel wakes.
        instance = this;

        this.spriteLink = this.gameObject.GetComponent<SpriteLink>();

        UIButton button = this.spriteLink.GetButton("warriorBtn");
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.functionName = "OnClickWarriorBtn";
        btnMsg.target = this.gameObject;

        button = this.spriteLink.GetButton("formationBtn");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.functionName = "OnClickFormationBtn";
        btnMsg.target = this.gameObject;

        button = this.spriteLink.GetButton("dungeon");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.functionName = "OnClickFBBtn";
        btnMsg.target = this.gameObject;

        button = this.spriteLink.GetButton("qiyu");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.functionName = "OnClickQiYu";
        btnMsg.target = this.gameObject;

        button = this.spriteLink.GetButton("skillBtn");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.functionName = "OnClickSkillBagBtn";
        btnMsg.target = this.gameObject;

        button = this.spriteLink.GetButton("equipBtn");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.functionName = "OnClickEquipBagBtn";
        btnMsg.target = this.gameObject;

        button = spriteLink.GetButton("bagBtn");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.functionName = "OnClickBagBtn";
        btnMsg.target = this.gameObject;

        button = spriteLink.GetButton("store");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.functionName = "OnClickStoreBtn";
        btnMsg.target = this.gameObject;

        button = this.spriteLink.GetButton("kezhanBtn");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.functionName = "OnClickInnBtn";
        btnMsg.target = this.gameObject;

		// Mail and gamble are fetched as transforms, not buttons, so the message is attached to
		// their game objects directly.
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetTransform("mail").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickOpenMail";

       	btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetTransform("gamble").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickGamble";

        button = this.spriteLink.GetButton("infoBtn");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickInfoBtn";

        button = this.spriteLink.GetButton("slave");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickSlaveBtn";

        button = this.spriteLink.GetButton("rob");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickRob";

        button = this.spriteLink.GetButton("nvpu");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickAssistant";

        button = this.spriteLink.GetButton("arena");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickLunJian";

        button = this.spriteLink.GetButton("system");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickSystemConfig";

        button = this.spriteLink.GetButton("role");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickImageBtn";

        button = this.spriteLink.GetButton("friend");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickFriendBtn";

        button = this.spriteLink.GetButton("chargeBtn");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickRechargeBtn";

        button = this.spriteLink.GetButton("jiaohu");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickSwitchCheckRoleInfo";

        button = this.spriteLink.GetButton("gonggao");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickLoginNotice";
        
        button = this.spriteLink.GetButton("lianhuaBtn");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickLianHua";

        button = this.spriteLink.GetButton("feedback");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickFeedBack";

        // The account button depends on Consts.CLIENTTYPE. For the five listed client types it
        // calls the matching user-center handler; for any other client type it is deactivated and
        // scaled to zero.
        button = this.spriteLink.GetButton("accountBtn");

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
        btnMsg.target = this.gameObject;
        if (Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS)
        {
            btnMsg.functionName = "OnClickPP";
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_TongBuTui)
        {
            btnMsg.functionName = "OnClickTB";
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_FastUse)
        {
            btnMsg.functionName = "OnClickKY";
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_UC_Android)
        {
            btnMsg.functionName = "OnClickUCAndroid";
        }
        else if (Consts.CLIENTTYPE == EClientType.ClientType_YouMi_Andriod)
        {
            btnMsg.functionName = "OnClickUMIAndriod";
        }
        else
        {
            // Deactivating and zeroing the scale is the pair this class uses for every hidden
            // widget. The paths that show widgets here set the scale back to Vector3.one as well
            // as activating them.
            button.gameObject.SetActive(false);
            button.gameObject.transform.localScale = Vector3.zero;
        }

        // Starts with the command line laid out open, placed directly without tweens. Later
        // toggles go through ControlCommandLine.
        InitCommandLineWhenEnter(true);
    }

    /// <summary>
    /// Hides the mail and gamble entries. CheckMail and CheckSysIcon can show them again.
    /// </summary>
    public void HideBtns()
    {
        Transform trans = spriteLink.GetTransform("mail");
        trans.gameObject.SetActive(false);
        trans.localScale = Vector3.zero;

        trans = spriteLink.GetTransform("gamble");
        trans.gameObject.SetActive(false);
        trans.localScale = Vector3.zero;
    }

	/// <summary>
	/// Clears the world chat label, then looks up the newest world message. If there is one, the
	/// sender's profile is requested from the local cache with a callback, and GetPlayerBaseInfo
	/// fills the label when the profile arrives.
	/// </summary>
	protected override void OnStart()
    {
		lastWorldChat = spriteLink.GetSpriteText("lastWorldChat");
        LanguageManager.Instance.SetSpriteText(lastWorldChat, string.Empty);

        List<MessageData> msgData = ChatDataManager.Instance.SelectMessageDesc(EMessageType.EMESSAGETYPE_WORLD, 1, 0);
        if (msgData != null && msgData.Count > 0)
        {
            MessageData chatMsgGot = msgData[0];
            if (chatMsgGot != null)
            {
                // The raw message is passed as the callback's state object, and GetPlayerBaseInfo
                // casts it back to GCRecvMessageNtf, so the two must stay in step.
                LocalCacheInfoController.Instance.GetPlayerBaseInfo(chatMsgGot.msg.sender, new GetPlayerBaseInfoDelegate(GetPlayerBaseInfo), chatMsgGot.msg);
            }
        }

        // Looked up once here. OnUpdate's outside-tap check stays off until this finds a camera.
        uiCamera = NGUITools.FindInParents<UICamera>(this.gameObject);
       
        // Refresh also runs from OnEnable, and it returns early while the object is inactive.
        Refresh();

	  	// UIAnchor components get half a second to place their widgets. WaitAndCallDisableAnchor
	  	// then turns them off, and the widgets keep the positions they had at that moment.
	  	if (!anchorDisabled)
        {
			StartCoroutine(WaitAndCallDisableAnchor(0.5f));
			anchorDisabled = true;
        }
    }

    /// <summary>
    /// Clears the singleton, so Instance reads null once the panel is gone.
    /// </summary>
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Runs each time the object is activated, for example through ShowMainMenu, so the HUD is
    /// current whenever it reappears.
    /// </summary>
    void OnEnable()
    {
        Refresh();
    }

    /// <summary>
    /// Uses the GetComponentsInChildren overload without the include-inactive flag, so only anchors
    /// on objects active after the wait are disabled. Anchors under inactive children stay enabled.
    /// </summary>
    IEnumerator WaitAndCallDisableAnchor(float waitSeconds)
    {
        yield return new WaitForSeconds(waitSeconds);

        UIAnchor[] allAnchors = this.gameObject.GetComponentsInChildren<UIAnchor>();

        for (int i = 0; i < allAnchors.Length; ++i)
        {
            allAnchors[i].enabled = false;
        }
    }

	/// <summary>
	/// Callback for the profile lookup started in OnStart. The nickname is wrapped in an NGUI color
	/// tag, one color when the sender's role id equals the hero's own and another otherwise, then
	/// joined to the processed message text with a colon.
	/// </summary>
	public void GetPlayerBaseInfo (PlayerBaseInfo info, System.Object obj)
    {
		string name = string.Empty;
		if (info.baseInfo.role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId))
		{
			name = "[ff6400]" + Utility.GetStringFromUnicode(info.baseInfo.nick) + "[-]";
		}
		else
		{
			name = "[64ff00]" + Utility.GetStringFromUnicode(info.baseInfo.nick) + "[-]";
		}
		
		// obj must be the GCRecvMessageNtf passed in OnStart; any other state object makes this
		// cast throw.
		DisplayLastWorldChat(name + ":" + ChatDataManager.ProccessMessageData(((GCRecvMessageNtf)obj).message));
    }
    
    /// <summary>
    /// Does nothing until OnStart has looked up the label.
    /// </summary>
    public void DisplayLastWorldChat(string msg)
    {
        if (lastWorldChat != null)
        {
            lastWorldChat.text = string.Empty + msg;
        }
    }

    /// <summary>
    /// Each frame it runs the timed checks, the open/close logic of the command line and the
    /// resource labels.
    /// </summary>
    protected override void OnUpdate()
    {
		m_fCheckImageElapse += Time.deltaTime;
		mCheckAdventureElapse += Time.deltaTime;

        //设计要求的
        if (mCheckAdventureElapse >= 1)
        {
            // Resets to zero and drops the remainder, unlike the icon timer, which subtracts. With
            // 0.3 s frames the counter reaches 1.2 and the extra 0.2 is lost, so this check drifts
            // slightly later each round.
            mCheckAdventureElapse = 0;

            // The adventure marker follows the count of open adventures every second.
            // InnerStartShowNewInfo still keeps the marker off while the adventure panel is open.
            if (AdventureDataManager.Instance.GetNowOpenAdventureCount() > 0)
            {
                StartShowNewInfo(EN_ShowNewInfo.NewInfo_Adventure);
            }
            else
            {
                StopShowNewInfo(EN_ShowNewInfo.NewInfo_Adventure);
            }

            //彩色的小喇叭
            CheckNotViewMsg();
        }

        if (m_fCheckImageElapse >= IMAGE_CHECK_TIME)
        {
            // Subtracting keeps a steady ten-second cadence. A counter at 10.25 leaves 0.25 toward
            // the next round.
            m_fCheckImageElapse -= IMAGE_CHECK_TIME;
            // The request goes out only while the hero has a non-empty unchecked icon value, so it
            // repeats every ten seconds until that value is cleared.
            if (!string.IsNullOrEmpty(HeroData.Instance.HeroNotCheckedIcon))
            {
                SendCGChangeIconStatusReq();
            }
        }

        // While the line is open, a camera is known and no help guide runs, a touch that hits no
        // collider closes the line. Otherwise, if the line is closed, it reopens as soon as
        // GameSceneController allows the main UI and no help guide runs.
        if (uiCamera != null && nowIsOpen && !HelpManager.Instance().IsInHelp())
        {
            if (uiCamera.gameObject.activeSelf)
            {
                UITouchInner[] touches = InputHelp.MockTouches();
                if (touches != null && touches.Length > 0)
                {
                    // Only the first touch is tested.
                    Vector2 touchPos = touches[0].position;
                    RaycastHit hit;
                    Ray ray = uiCamera.camera.ScreenPointToRay(touchPos);
                    // The ray is cast for the distance between the near and far clip planes. A
                    // miss means the touch landed on no collider within that range.
                    if (!Physics.Raycast(ray, out hit, uiCamera.camera.farClipPlane - uiCamera.camera.nearClipPlane))
                    {
                        ControlCommandLine(false);
                    }
                }
            }
        }
        else if (GameSceneController.Instance.CheckIfOpenMainUI() && !nowIsOpen && !HelpManager.Instance().IsInHelp())
        {
            ControlCommandLine(true);
        }
		
        // These labels are rewritten every frame, not only in Refresh, so changes to their timed
        // values show up without a Refresh call.
        this.RefreshActionForce();
        this.RefreshAuthenticAir();
    }

    /// <summary>
    /// Rebuilds the HUD from HeroData and detects level and VIP rises, so level-up effects and
    /// pushes depend on this being called after those values change. It returns at once while the
    /// object is inactive, which also postpones the rise detection until the next enable.
    /// </summary>
    public override void Refresh()
    {
        if (!this.gameObject.activeSelf)
        {
            return;
        }

        LanguageManager.Instance.SetSpriteText(this.spriteLink.GetSpriteText("name"), HeroData.Instance.HeroName);
        UIHelper.SetCoinText(this.spriteLink.GetSpriteText("coin"));
        this.spriteLink.GetSpriteText("gold").text = HeroData.Instance.GetRoleGold().ToString();
        this.spriteLink.GetSpriteText("lv").text = HeroData.Instance.HeroLevel.ToString();
		
		// The 'hand' object is shown while the hero level is below a threshold read from the
		// config constants. ShowHand applies the same rule.
		if (!isHidingHand)
		{
			if (HeroData.Instance.HeroLevel < (uint)ConfigInstance.Instance().GetConstantFloatValue(35))
			{
				this.spriteLink.GetTransform("hand").gameObject.SetActive(true);
			}
			else
			{
				this.spriteLink.GetTransform("hand").gameObject.SetActive(false);
			}
		}
		
        // A stored level of zero means first run: record the level and show nothing.
        if (this.lastlevel == 0)
        {
            this.lastlevel = HeroData.Instance.HeroLevel;
        }
        else if (this.lastlevel < HeroData.Instance.HeroLevel)
        {
            // On iPhone, local notifications are scheduled for each push entry whose level limit
            // this rise crossed. Example: going from level 9 to 11 schedules entries with lvLimit
            // 10 or 11, but not 9.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // 升级时，发本地推送
                List<LocalPushBase> allPush = ConfigInstance.Instance().GetAllLocalPush();

                System.DateTime currTime = Utility.GetDateTimeOfUTC(LocalServerTimeManager.Instance.GetNowTime());
                // Weekday of the current server date, passed to Utility.WeekInterval for entries
                // tied to a weekday.
                int week = Utility.GetWeekDay(currTime.Year, currTime.Month, currTime.Day);

                for (int i = 0; i < allPush.Count; i++)
                {
                    LocalPushBase pushData = allPush[i];
                    if (pushData.lvLimit > lastlevel && pushData.lvLimit <= HeroData.Instance.HeroLevel)
                    {
                        // One tag per push time. For week 0 the day offset is j*(interval+1), so
                        // interval 2 gives offsets 0, 3 and 6. For a weekday entry, the tag uses
                        // the WeekInterval count plus interval*j.
                        for (int j = 0; j < pushData.pushTimes; j++)
                        {
                            int u3dPushTag = 0;
                            if (pushData.week == 0)
                            {
                                u3dPushTag = Consts.GetTruePushTag(pushData.id, j + pushData.interval * j);
                            }
                            else
                            {
                                int count = Utility.WeekInterval(pushData.week, week);
                                u3dPushTag = Consts.GetTruePushTag(pushData.id, count + pushData.interval * j);
                            }

                            // Only entries with state 1 launch a notification; for other entries
                            // the tag is computed and nothing is scheduled.
                            if (pushData.state == 1)
                            {
                                NativeInterface.LaunchLocalPush_Wrapper(u3dPushTag, (int)Utility.GetNextDaysTime(j + (pushData.interval * j), pushData.m_hour, pushData.m_minute), LanguageManager.Instance.GetTextById(pushData.stringId));
                            }
                        }
                    }
                }
            }

            // Stored before the effect, so later Refresh calls do not repeat it.
            this.lastlevel = HeroData.Instance.HeroLevel;

            // During a fight, the effect is handed to the fight-end delegate. Only the
            // non-fighting path also writes the level to the account object.
            if (FightController.Instance.IsFighting)
            {
                FightController.Instance.SetFightEndDel(ShowLvUp);
            }
            else
            {
                TDGAAccount account = TalkingDataManager.Instance.Account;
                if (account != null)
                {
                    account.SetLevel((int)lastlevel);
                }
                this.ShowLvUp();
            }
        }
        else if (this.lastlevel > HeroData.Instance.HeroLevel)
        {
            // A lower level only moves the baseline down, so the next rise is measured from it.
            this.lastlevel = HeroData.Instance.HeroLevel;
        }

        uint vipLv = ConfigInstance.Instance().GetMyVIPLV();
        spriteLink.GetSpriteText("vipLv").text = vipLv.ToString();

        // -1 marks first run, so the first VIP level is stored without an effect.
        if (this.lastVipLevel == -1)
        {
            this.lastVipLevel = (int)vipLv;
        }
        else if (vipLv > this.lastVipLevel)
        {
            this.lastVipLevel = (int)vipLv;
            if (FightController.Instance.IsFighting)
            {
                FightController.Instance.SetFightEndDel(ShowVipLvUp);
            }
            else
            {
                this.ShowVipLvUp();
            }
        }
		
		// The remaining refresh covers the price label, the portrait, the state-dependent buttons,
		// the first-recharge button and all new-info markers.
		this.RefreshHeroPrice();
		
        this.OnIconChange();
        
        this.RefreshBtnShow();

        this.RefreshFirstRechargeBtn();

        RefreshNewInfo();
    }
	
	/// <summary>
	/// Writes the formation price into the 'mainMenu.worth' text.
	/// </summary>
	public void RefreshHeroPrice()
	{
		LanguageManager.Instance.SetSpriteTextWithStringId(this.spriteLink.GetSpriteText("price"),
				                     "mainMenu.worth", HeroData.Instance.GetFormation().GetPrice());
	}

    /// <summary>
    /// Runs either at once or from the fight-end delegate. It refreshes the adventure panel if one
    /// exists and the level-gated buttons, closes any modal on the GS_UI_ERROR layer, and shows the
    /// level-up prefab there at z 10.
    /// </summary>
    void ShowLvUp()
    {
        //猎命升级时设置个人信息里属性面板的Dirty标志
        if (AdventurePanel.Instance != null)
        {
            AdventurePanel.Instance.RefreshSpec();
        }

        //刷新自动战斗等级条件
        IPanelBase.RefreshAllLevelControlBtn();

        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_ERROR);
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_016LVUp)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_ERROR, go);
        go.gameObject.transform.localPosition = new Vector3(0f, 0f, 10f);
    }
	
	/// <summary>
	/// Same sequence as ShowLvUp, with the VIP prefab and none of the panel refreshes.
	/// </summary>
	public void ShowVipLvUp()
	{
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_ERROR);
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_061VIP_LVUp)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_ERROR, go);
        go.gameObject.transform.localPosition = new Vector3(0f, 0f, 10f);
	}

    /// <summary>
    /// Lights the store marker and returns true at the first qualifying gift. It first checks type
    /// 1 gifts that are not yet bought and whose hero-level requirement is met, then type 2 gifts
    /// whose VIP-level requirement is met, without checking those against purchase history. Gifts
    /// with no consumption template are skipped. It never stops the marker; a false result leaves
    /// it as it was.
    /// </summary>
    bool CheckGifts()
    {
        List<GiftTemplate> goldGifts = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType(1);
        if (goldGifts != null)
        {
            uint level = HeroData.Instance.GetHeroIntProp(EWarriorIntProps.EWIP_LEVEL);
            for (int i = 0; i < goldGifts.Count; i++)
            {
                if (!HeroData.Instance.HasBoughtGiftID(goldGifts[i].giftID))
                {
                    ConsumptionTemplate consume = ConfigInstance.Instance().GetConsumption(goldGifts[i].consumptionID);
                    if (consume == null)
                    {
                        continue;
                    }

                    if (level >= consume.GetConsumptionParamByType(EConsumptionParams.ECP_HERO_LEVEL))
                    {
                        StartShowNewInfo(EN_ShowNewInfo.NewInfo_Store);
                        return true;
                    }
                }
            }
        }

        List<GiftTemplate> coinGifts = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gift) as GiftConfig).GetGiftTemplatesByType(2);
        if (coinGifts != null)
        {
            for (int i = 0; i < coinGifts.Count; i++)
            {
                ConsumptionTemplate consume = ConfigInstance.Instance().GetConsumption(coinGifts[i].consumptionID);
                if (consume == null)
                {
                    continue;
                }

                if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_VipLevel) >=
                    consume.GetConsumptionParamByType(EConsumptionParams.ECP_VIP_LEVEL))
                {
                    StartShowNewInfo(EN_ShowNewInfo.NewInfo_Store);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Only hides the button, once the pay flag is 1. Nothing in this class shows it again.
    /// </summary>
    public void RefreshFirstRechargeBtn()
    {
        if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_PayFlag) == 1)
        {
            this.spriteLink.GetButton("firstRechargeBtn").gameObject.SetActive(false);
            this.spriteLink.GetButton("firstRechargeBtn").transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// The null check lets this run before Awake has set spriteLink; the flag is set either way, so
    /// a later Refresh respects it.
    /// </summary>
    public void HideHand()
    {
        this.isHidingHand = true;
		
		if (this.spriteLink != null)
		{
            this.spriteLink.GetTransform("hand").gameObject.SetActive(false);
		}
    }
	
	/// <summary>
	/// Clears the hide flag and applies the same level threshold as Refresh. It has no spriteLink
	/// check, so it expects Awake to have run.
	/// </summary>
	public void ShowHand()
	{
		this.isHidingHand = false;
		
		if (HeroData.Instance.HeroLevel < (uint)ConfigInstance.Instance().GetConstantFloatValue(35))
		{
			this.spriteLink.GetTransform("hand").gameObject.SetActive(true);
		}
		else
		{
			this.spriteLink.GetTransform("hand").gameObject.SetActive(false);
		}
	}

    /// <summary>
    /// Sets the portrait from the role image chosen by profession, sex and level. If the hero has
    /// an icon URL, that texture is then requested, and OnImageLoaded swaps it in on arrival; until
    /// then the config image shows. A missing role config logs an error and changes neither.
    /// </summary>
    public void OnIconChange()
    {
        uint id = ConfigInstance.Instance().GetRoleImageId(HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.PROFESSION),
            HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.EWIP_Sex), HeroData.Instance.HeroLevel);

        RoleBase config = ConfigInstance.Instance().GetRole(id);
        if (config == null)
        {
            Debug.LogError("RoleBase config got failed!");
            return;
        }

        UISprite sprite = this.spriteLink.GetPackedSprite("icon");

        IconDynAtlasManager.Instance.SetSprite(sprite, config.iconAtlasPath, config.iconSpriteName);

        string url = HeroData.Instance.HeroIcon;
        if (!string.IsNullOrEmpty(url))
        {
            ImageManager.Instance.GetTexture(url, OnImageLoaded, sprite);
        }
    }

    /// <summary>
    /// obj is the UISprite passed to GetTexture. Its atlas and sprite name are replaced by the
    /// loaded ones.
    /// </summary>
    void OnImageLoaded(UIAtlasDyn atlas, string spriteName, System.Object obj)
    {
        UISprite iconSprite = (UISprite)obj;
        iconSprite.atlas = atlas;
        iconSprite.spriteName = spriteName;
    }
    
    /// <summary>
    /// Writes current/max action force. A current value above 99 is replaced by a fixed string;
    /// otherwise the number shows, so current 45 with max 60 reads "45/60".
    /// </summary>
    private void RefreshActionForce()
    {
        UILabel sendingEnergy = this.spriteLink.GetSpriteText("xingdong");
        PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar timeVar = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_ActionForce);

        string content = string.Empty;
        if (timeVar.m_Current > 99)
        {
            content = "<--99";
        }
        else
        {
            content = timeVar.m_Current.ToString();
        }

        sendingEnergy.text = content + "/" + timeVar.m_Max.ToString();
    }

    /// <summary>
    /// Same format for the authentic air value, which RefreshSwordNewInfo also compares against the
    /// sword cost.
    /// </summary>
    private void RefreshAuthenticAir()
    {
        UILabel authAir = this.spriteLink.GetSpriteText("zhenqi");
        PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar timeVar = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);

        string content = string.Empty;
        if (timeVar.m_Current > 99)
        {
            content = "<--99";
        }
        else
        {
            content = timeVar.m_Current.ToString();
        }

        authAir.text = content + "/" + timeVar.m_Max.ToString();
    }

    /// <summary>
    /// Returns at the first mapHideGOs entry whose mapType matches. Later entries with the same
    /// type are not reached.
    /// </summary>
    void HideGOsByMapType(EMapType mapType)
    {
        if(mapHideGOs == null)
        {
            return;
        }
        for(int i = 0 ; i < mapHideGOs.Length; ++i)
        {
            if(mapType == mapHideGOs[i].mapType)
            {
                for(int j = 0 ; j < mapHideGOs[i].hideGOs.Length; ++j)
                {
                }
                break;
            }
        }
    }
    
    /// <summary>
    /// Passes only CITY, and only when a MapController exists.
    /// </summary>
    public void OnMapSwitch()
    {
        if(MapController.Instance != null)
        {
            HideGOsByMapType(EMapType.CITY);
        }
    }

    /// <summary>
    /// After this, Refresh returns early until the object is active again.
    /// </summary>
    public void HideMainMenu()
    {
        this.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Activation fires OnEnable, which refreshes everything. RefreshBtnShow then repeats the
    /// button part and re-lays the command rows.
    /// </summary>
    public void ShowMainMenu()
    {
        this.gameObject.SetActive(true);
        this.RefreshBtnShow();
    }
    
    /// <summary>
    /// Buttons change visibility before RepositeCommandBtns, so the layout pass sees their final
    /// state.
    /// </summary>
    private void RefreshBtnShow()
    {
        RefreshBtn();
		OnMapSwitch();
        RepositeCommandBtns();
    }

    // Shows the buttons that come and go with the player's state: first recharge and mail.
    private void RefreshBtn()
    {
        RefreshFirstRechargeBtn();
        CheckMail();
    }

    /// <summary>
    /// Handlers open a panel either by giving ShowGO a prefab path or by instantiating the prefab
    /// and passing the object. They place it on the GS_UI_MAIN or GS_UI_MODULE anchor layer.
    /// </summary>
    void OnClickSlaveBtn()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_071NuLi);
    }

    /// <summary>
    /// The bag handlers create BagManager controllers. InnerStartShowNewInfo looks for these same
    /// controllers to keep the warrior, skill, equip and bag markers off while their view is open.
    /// </summary>
    void OnClickWarriorBtn()
    {
        BagShowController bg = BagManager.Instance.CreateNewBagShowController(BagUIType.WarriorCheck);
    }

    void OnClickFormationBtn()
    {
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_009ZhenFa)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go);
    }

    /// <summary>
    /// Map handlers walk the hero to an NPC id instead of opening a panel, and do nothing without a
    /// MapController.
    /// </summary>
    void OnClickFBBtn()
    {
		if (MapController.Instance != null)
        {
            MapController.Instance.MoveToNPC(8);
        }
    }

    void OnClickQiYu()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_011QiYu);
    }

    void OnClickSkillBagBtn()
    {
        BagShowController bg = BagManager.Instance.CreateNewBagShowController(BagUIType.SkillCheck);
    }

    void OnClickEquipBagBtn()
    {
        BagShowController bg = BagManager.Instance.CreateNewBagShowController(BagUIType.EquipCheck);
    }

    void OnClickBagBtn()
    {
        BagShowController bg = BagManager.Instance.CreateNewBagShowController(BagUIType.Package);
    }

    void OnClickStoreBtn()
    {
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_022ShangCheng)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, go);
    }

    void OnClickInnBtn()
    {
        if (MapController.Instance != null)
        {
            MapController.Instance.MoveToNPC(2);
        } 
    }

    /// <summary>
    /// Looks up rob flags by item type in a fixed order, fragment, CHUANQI, then equip, and stops
    /// at the first non-empty list. If any list has entries it opens the rob panel; otherwise it
    /// shows the "static.nofragment" text.
    /// </summary>
    void OnClickRob()
    {
        List<uint> ids = null;

        bool hasFragment = false;
        if (hasFragment == false)
        {
            ids = HeroData.Instance.GetAllRobFlagByRobType(EItemType.FRAGMENTTYPE);
            if (ids.Count > 0)
            {
                hasFragment = true;
            }
        }

        if (hasFragment == false)
        {
            ids = HeroData.Instance.GetAllRobFlagByRobType(EItemType.CHUANQI);
            if (ids.Count > 0)
            {
                hasFragment = true;
            }
        }

        if (hasFragment == false)
        {
            ids = HeroData.Instance.GetAllRobFlagByRobType(EItemType.EQUIPTYPE);
            if (ids.Count > 0)
            {
                hasFragment = true;
            }
        }
        
        if (hasFragment)
        {
            GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_032Rob);
        }
        else
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("static.nofragment"), string.Empty);
        }
        
    }

    /// <summary>
    /// Setting StartPanelIndex to 1 before ShowGO makes the panel start at that index instead of
    /// its default, which is why the prefab is instantiated here rather than passed by path.
    /// </summary>
    void OnClickInfoBtn(GameObject go)
    {
        // 显示小喇叭
        GameObject obj = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi)) as GameObject;
        ITogglePanelBase iTogglePanel = obj.GetComponent<ITogglePanelBase>();
        iTogglePanel.StartPanelIndex = 1;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, obj);
    }

    void OnClickWorldChatBtn(GameObject go)
    {
		// 显示小喇叭
        GameObject obj = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi)) as GameObject;
        ITogglePanelBase iTogglePanel = obj.GetComponent<ITogglePanelBase>();
        iTogglePanel.StartPanelIndex = 1;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, obj);
    }

    void OnClickAssistant(GameObject go)
    {
        // 显示小助手
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou);
    }

    void OnClickLunJian(GameObject go)
    {
        // 显示竞技场
        if (MapController.Instance != null)
        {
            MapController.Instance.MoveToNPC(1);
        }
    }

    void OnClickSystemConfig(GameObject go)
    {
        // 显示系统设置
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_010SheZhi);
    }

    void OnClickImageBtn(GameObject go)
    {
        // 显示角色信息
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_031GeRenShuXin);
    }

    void OnClickFriendBtn(GameObject go)
    {
        // 好友系统
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_041HaoYou);
    }

    void OnClickRechargeBtn(GameObject obj)
    {
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043ChongZhi)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go);
    }

    void OnClickLoginNotice()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, 
                                            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, 
                                            Consts.GamePrefabPath + Consts.GM_065DengLuGongGao);
    }

    void OnClickLianHua()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_073LianHua);
    }

    /// <summary>
    /// Toggles role-info checking on the map and sets the button background to the on or off sprite
    /// to match. When go is null the toggle still happens and only the sprite change is skipped.
    /// </summary>
    void OnClickSwitchCheckRoleInfo(GameObject go)
    {
        bool isOpened = MapController.Instance.SwitchCheckRoleInfo();

        if (go == null)
        {
            return;
        }
        Transform tf = go.transform.FindChild("Background");
        if (isOpened)
        {
            tf.GetComponent<UISprite>().spriteName = "022JiaoHu_on";
        }
        else
        {
            tf.GetComponent<UISprite>().spriteName = "022JiaoHu_off";
        }
    }
    
    void OnClickFeedBack()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_038Feedback);
    }

    /// <summary>
    /// Account handlers, one per client type chosen in Awake. Each opens that client's user center
    /// through its own wrapper.
    /// </summary>
    void OnClickPP()
    {
        if (PPInit.Instance() != null)
        {
            PPInit.Instance().ShowPPCenter();
        }
    }
    void OnClickTB()
    {
        Debug.Log("Enter TB UserCenter....");
        NativeInterface.EnterUserCenter_Wrapper();
    }

    void OnClickKY()
    {
        Debug.Log("Enter KY UserCenter...");
        NativeInterface.EnterKYUserCenter_Wrapper();
    }

    void OnClickUCAndroid()
    {
        Debug.Log("Enter UC Android UserCenter...");
        UCInit.Instance().ShowUCCenter();
    }
    
    void OnClickUMIAndriod()
    {
        Debug.Log("Enter UMI Android UserCenter...");
        NativeInterface.EnterUMIUserCenter_Wrapper();
    }

    /// <summary>
    /// Recomputes the markers that depend on hero data. Adventure and message markers are polled in
    /// OnUpdate instead, and the store, equip, skill, friend and open-server markers are not
    /// recomputed here.
    /// </summary>
    public void RefreshNewInfo()
    {
        RefreshWarriorNewInfo();
        RefreshTemplateNewInfo();
        RefreshDailyTargetNewInfo();
        RefreshSwordNewInfo();
        RefreshInnNewInfo();
    }

    public void RefreshWarriorNewInfo()
    {
        if (ExistInfoManager.Instance.hasNewWarriorSoul())
        {
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_Warrior);
        }
        else
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_Warrior);
        }
    }

    public void RefreshTemplateNewInfo()
    {
        if (ExistInfoManager.Instance.HasNewTemplate())
        {
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_Bag);
        }
        else
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_Bag);
        }
    }

    public void RefreshDailyTargetNewInfo()
    {
        if (HeroData.Instance.GetNotRewardedDailyTarget() > 0)
        {
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_DailyTarget);
        }
        else
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_DailyTarget);
        }
    }

    /// <summary>
    /// Lights the sword marker only when three conditions all hold. The daily prize count must be
    /// below the challenge count plus config constant 906, the energy cost of the consumption named
    /// by constant 905 must not exceed current authentic air, and the lunjian panel must not have
    /// been opened. Example: prize count 3, challenge count 2 and constant 3 give 3 &lt; 5, so that
    /// condition passes.
    /// </summary>
    public void RefreshSwordNewInfo()
    {
        uint picPlayId = ConfigInstance.Instance().SCGetConstantValueById(905);
        ConsumptionTemplate cons = ConfigInstance.Instance().GetConsumption(picPlayId);
        // If the consumption template is missing, the cost stays 0, so the authentic air condition
        // always passes.
        uint consNum = 0;
        if (cons != null)
        {
            consNum = cons.GetConsumptionParamByType(EConsumptionParams.ECP_ENERGY);
        }
        uint authenticAir = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);
        if (HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.CHALLENGE_PRIZE_COUNT) <
            HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.CHALLENGE_COUNT) +
            ConfigInstance.Instance().SCGetConstantValueById(906) && consNum <= authenticAir && !HeroData.Instance.hasOpenLunJianPanel)
        {
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_Sword);
        }
        else
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_Sword);
        }
    }

    /// <summary>
    /// The inn marker is on when a free summon is available for either of the two summon kinds
    /// checked.
    /// </summary>
    public void RefreshInnNewInfo()
    {
        if (HeroData.Instance.CanFreeSummon(2) ||
            HeroData.Instance.CanFreeSummon(3))
        {
            StartShowNewInfo(EN_ShowNewInfo.NewInfo_Inn);
        }
        else
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_Inn);
        }
    }

    /// <summary>
    /// Adds the marker and shows it. If the matching panel is already open, InnerStartShowNewInfo
    /// takes the marker back out through StopShowNewInfo, and the final CommandLine_OnNewMsg sees
    /// the corrected set. Changes to the command badge re-enter this method once, and the
    /// membership check ends that recursion.
    /// </summary>
    public void StartShowNewInfo(EN_ShowNewInfo en)
    {
        if (nowNewInfo.Contains(en))
        {
            return;
        }

        // Adding first matters: StopShowNewInfo ignores types that are not in the set, so the
        // suppression inside InnerStartShowNewInfo only works because the type is already present.
        nowNewInfo.Add(en);
        InnerStartShowNewInfo(en);
        CommandLine_OnNewMsg();
    }

    void InnerStartShowNewInfo(EN_ShowNewInfo en)
    {
        // With no transforms assigned, the type stays in nowNewInfo, so it can still light the
        // command badge, but nothing is shown and no panel suppression runs.
        if (allNewInfoTransforms == null)
        {
            return;
        }

        // Types whose panel is open, or for daily target and sword whose entry button is inactive,
        // are removed at once instead of shown. Types without a case here are always shown.
        switch (en)
        {
            case EN_ShowNewInfo.NewInfo_Warrior:
                if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck) != null)
                {
                    StopShowNewInfo(EN_ShowNewInfo.NewInfo_Warrior);
                    return;
                }
                break;
            case EN_ShowNewInfo.NewInfo_Equip:
                if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.EquipCheck) != null)
                {
                    StopShowNewInfo(EN_ShowNewInfo.NewInfo_Equip);
                    return;
                }
                break;
            case EN_ShowNewInfo.NewInfo_Skill:
                if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.SkillCheck) != null)
                {
                    StopShowNewInfo(EN_ShowNewInfo.NewInfo_Skill);
                    return;
                }
                break;
            case EN_ShowNewInfo.NewInfo_Adventure:
                if (AdventurePanel.Instance != null)
                {
                    StopShowNewInfo(EN_ShowNewInfo.NewInfo_Adventure);
                    return;
                }
                break;
            case EN_ShowNewInfo.NewInfo_Msg:
                if (MessagePanel.Instance != null)
                {
                    StopShowNewInfo(EN_ShowNewInfo.NewInfo_Msg);
                    return;
                }
                break;
            case EN_ShowNewInfo.NewInfo_Bag:
                if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.Package) != null)
                {
                    StopShowNewInfo(EN_ShowNewInfo.NewInfo_Bag);
                    return;
                }
                break;
            case EN_ShowNewInfo.NewInfo_DailyTarget:
                if (AssistantPanel.Instance != null || !spriteLink.GetButton("nvpu").gameObject.activeSelf)
                {
                    StopShowNewInfo(EN_ShowNewInfo.NewInfo_DailyTarget);
                    return;
                }
                break;
            case EN_ShowNewInfo.NewInfo_Sword:
                if (LunJianPanel.Instance != null || !spriteLink.GetButton("arena").gameObject.activeSelf)
                {
                    StopShowNewInfo(EN_ShowNewInfo.NewInfo_Sword);
                    return;
                }
                break;
            case EN_ShowNewInfo.NewInfo_OpenServerGift:
                if (LoginRafflePanel.Instance != null)
                {
                    StopShowNewInfo(EN_ShowNewInfo.NewInfo_OpenServerGift);
                    return;
                }
                break;
        }

        // Every transform tagged with this type is shown; null entries are skipped.
        for (int i = 0; i < allNewInfoTransforms.Length; ++i)
        {
            if (allNewInfoTransforms[i].type == en)
            {
                if (allNewInfoTransforms[i].trans == null)
                {
                    continue;
                }
                allNewInfoTransforms[i].trans.gameObject.SetActive(true);
                allNewInfoTransforms[i].trans.localScale = Vector3.one;
            }
        }
    }

    /// <summary>
    /// Hides the transforms before removing the type, then re-checks the command badge.
    /// </summary>
    public void StopShowNewInfo(EN_ShowNewInfo en)
    {
        if (!nowNewInfo.Contains(en))
        {
            return;
        }

        InnerStopShowNewInfo(en);
        nowNewInfo.Remove(en);
        CommandLine_OnNewMsg();
    }

    void InnerStopShowNewInfo(EN_ShowNewInfo en)
    {
        if (allNewInfoTransforms == null)
        {
            return;
        }
        for (int i = 0; i < allNewInfoTransforms.Length; ++i)
        {
            if (allNewInfoTransforms[i].type == en)
            {
                if (allNewInfoTransforms[i].trans == null)
                {
                    continue;
                }
                allNewInfoTransforms[i].trans.gameObject.SetActive(false);
                allNewInfoTransforms[i].trans.localScale = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// One-time setup of the command line. It fetches the rows and the button, binds
    /// OnClickCommand, fills shouldCheckNewInfo, and places everything without tweens. Open: the
    /// chat label is pushed left by its width plus COMMAND_MOVE_PLUS, and the rows sit at zero.
    /// Closed: the down row moves right by its width plus the margin, the right row moves down by
    /// its height plus the margin, and the button turns 90 degrees. TopLine only gets its table
    /// re-laid and never slides.
    /// </summary>
    void InitCommandLineWhenEnter(bool open)
    {
        if (commandLineInited)
        {
            return;
        }

        commandLineInited = true;

        lastWorldChatTrans = spriteLink.GetTransform("lastWorldChat");

        TopLine = spriteLink.GetTransform("lineTop");
        DownLine = spriteLink.GetTransform("lineDown");
        RightLine = spriteLink.GetTransform("rowRight");
        commandBtn = spriteLink.GetButton("btnCommend");
        commandBtnTrans = spriteLink.GetTransform("commandBtn");
        dynamicTrans = spriteLink.GetTransform("dynamic");

        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(commandBtn.gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickCommand";

        shouldCheckNewInfo.Add(EN_ShowNewInfo.NewInfo_Bag);
        shouldCheckNewInfo.Add(EN_ShowNewInfo.NewInfo_Friend);
        shouldCheckNewInfo.Add(EN_ShowNewInfo.NewInfo_Inn);

        if (open)
        {
            //show
            float lastChatOffset = NGUIMath.CalculateRelativeWidgetBounds(lastWorldChatTrans).size.x + COMMAND_MOVE_PLUS;
            // Example: a chat label 300 units wide ends at x = -500.
            lastWorldChatTrans.localPosition = new Vector3(0 - lastChatOffset, lastWorldChatTrans.localPosition.y, lastWorldChatTrans.localPosition.z);
            DownLine.localPosition = Vector3.zero;
            RightLine.localPosition = Vector3.zero;
            commandBtnTrans.localEulerAngles = new Vector3(0, 0, 0);
        }
        else
        {
            //hide
            float downLineOff = NGUIMath.CalculateRelativeWidgetBounds(DownLine).size.x + COMMAND_MOVE_PLUS;
            DownLine.localPosition = new Vector3(downLineOff, DownLine.localPosition.y, DownLine.localPosition.z);
            float rightLineOff = NGUIMath.CalculateRelativeWidgetBounds(RightLine).size.y + COMMAND_MOVE_PLUS;
            RightLine.localPosition = new Vector3(RightLine.localPosition.x, 0 - rightLineOff, RightLine.localPosition.z);
            commandBtnTrans.localEulerAngles = new Vector3(0, 0, 90f);
        }

        nowIsOpen = open;
    }

    /// <summary>
    /// Toggle bound to the command button in InitCommandLineWhenEnter.
    /// </summary>
    void OnClickCommand()
    {
        ControlCommandLine(!nowIsOpen);
    }

    /// <summary>
    /// Animates the line to the requested state. A request for the current state, or any request
    /// while a tween runs, is dropped, so a tap during the 0.1 s slide is lost. Fresh tween
    /// components are added for each slide, and all four share tweenTime, so they finish together.
    /// </summary>
    public void ControlCommandLine(bool open)
    {
        if (nowIsOpen == open)
        {
            return;
        }

        if (isCommandLineActing)
        {
            return;
        }

        isCommandLineActing = true;
        // The state flips when the slide starts, not when it ends, so CommandLine_OnNewMsg below
        // and OnUpdate already see the new state.
        nowIsOpen = open;

        if (!nowIsOpen)
        {
            //hide
            TweenPosition tpLastChat = lastWorldChatTrans.gameObject.AddComponent<TweenPosition>();
            // Closing slides the chat label back to x 0, while the down row slides right and the
            // right row slides down, each by its size plus the margin.
            tpLastChat.from = lastWorldChatTrans.localPosition;
            tpLastChat.to = new Vector3(0, lastWorldChatTrans.localPosition.y, lastWorldChatTrans.localPosition.z);
            tpLastChat.duration = tweenTime;

            TweenPosition tpDown = DownLine.gameObject.AddComponent<TweenPosition>();
            tpDown.from = DownLine.localPosition;
            float downLineOff = NGUIMath.CalculateRelativeWidgetBounds(DownLine).size.x + COMMAND_MOVE_PLUS;
            tpDown.to = new Vector3(downLineOff, DownLine.localPosition.y, DownLine.localPosition.z);
            tpDown.duration = tweenTime;

            TweenPosition tpRight = RightLine.gameObject.AddComponent<TweenPosition>();
            tpRight.from = RightLine.localPosition;
            float rightLineOff = NGUIMath.CalculateRelativeWidgetBounds(RightLine).size.y + COMMAND_MOVE_PLUS;
            tpRight.to = new Vector3(RightLine.localPosition.x, 0 - rightLineOff, RightLine.localPosition.z);
            tpRight.duration = tweenTime;

            TweenRotation trBtn = commandBtnTrans.gameObject.AddComponent<TweenRotation>();
            trBtn.from = new Vector3(0, 0, 0);
            trBtn.to = new Vector3(0, 0, 90f);
            trBtn.duration = tweenTime;
            // Only the rotation reports completion. OnCommandLineActEnd then removes all four
            // tweens and clears the busy flag.
            trBtn.callWhenFinished = "OnCommandLineActEnd";
            trBtn.eventReceiver = gameObject;
        }
        else
        {
            TweenPosition tpLastChat = lastWorldChatTrans.gameObject.AddComponent<TweenPosition>();
            tpLastChat.from = lastWorldChatTrans.localPosition;
            float lastChatOffset = NGUIMath.CalculateRelativeWidgetBounds(lastWorldChatTrans).size.x + COMMAND_MOVE_PLUS;
            tpLastChat.to = new Vector3(0 - lastChatOffset, lastWorldChatTrans.localPosition.y, lastWorldChatTrans.localPosition.z);
            tpLastChat.duration = tweenTime;

            TweenPosition tpDown = DownLine.gameObject.AddComponent<TweenPosition>();
            tpDown.from = DownLine.localPosition;
            tpDown.to = Vector3.zero;
            tpDown.duration = tweenTime;

            TweenPosition tpRight = RightLine.gameObject.AddComponent<TweenPosition>();
            tpRight.from = RightLine.localPosition;
            tpRight.to = Vector3.zero;
            tpRight.duration = tweenTime;

            TweenRotation trBtn = commandBtnTrans.gameObject.AddComponent<TweenRotation>();
            trBtn.from = new Vector3(0, 0, 90f);
            trBtn.to = new Vector3(0, 0, 0);
            trBtn.duration = tweenTime;
            trBtn.callWhenFinished = "OnCommandLineActEnd";
            trBtn.eventReceiver = gameObject;
        }

        // After opening this clears the command badge; after closing it lights the badge if any
        // shouldCheckNewInfo marker is on.
        CommandLine_OnNewMsg();
    }

    /// <summary>
    /// Jumps to a state without animation. It first ends any running slide by removing the tweens
    /// and clearing the busy flag, then sets positions and rotation directly, even when the state
    /// does not change. Opening also refreshes the mail and recharge buttons and re-lays the rows.
    /// </summary>
    public void ForceControleCommandLine(bool open)
    {
        OnCommandLineActEnd();
        nowIsOpen = open;

        if (!nowIsOpen)
        {
            //hide
            lastWorldChatTrans.localPosition = new Vector3(0, lastWorldChatTrans.localPosition.y, lastWorldChatTrans.localPosition.z);
            float downLineOff = NGUIMath.CalculateRelativeWidgetBounds(DownLine).size.x + COMMAND_MOVE_PLUS;
            DownLine.localPosition = new Vector3(downLineOff, DownLine.localPosition.y, DownLine.localPosition.z);
            float rightLineOff = NGUIMath.CalculateRelativeWidgetBounds(RightLine).size.y + COMMAND_MOVE_PLUS;
            RightLine.localPosition = new Vector3(RightLine.localPosition.x, 0 - rightLineOff, RightLine.localPosition.z);
            commandBtnTrans.localEulerAngles = new Vector3(0, 0, 90f);
        }
        else
        {
            float lastChatOffset = NGUIMath.CalculateRelativeWidgetBounds(lastWorldChatTrans).size.x + COMMAND_MOVE_PLUS;
            lastWorldChatTrans.localPosition = new Vector3(0 - lastChatOffset, lastWorldChatTrans.localPosition.y, lastWorldChatTrans.localPosition.z);
            DownLine.localPosition = Vector3.zero;
            RightLine.localPosition = Vector3.zero;
            commandBtnTrans.localEulerAngles = Vector3.zero;

            RefreshBtn();
            RepositeCommandBtns();
        }

        CommandLine_OnNewMsg();
    }

    /// <summary>
    /// Removes each tween component ControlCommandLine may have added, where present. Destroy takes
    /// effect at the end of the frame, while the busy flag is cleared immediately.
    /// </summary>
    void OnCommandLineActEnd()
    {
        TweenPosition tp = lastWorldChatTrans.GetComponent<TweenPosition>();
        if (tp != null)
        {
            GameObject.Destroy(tp);
        }
        tp = DownLine.GetComponent<TweenPosition>();
        if (tp != null)
        {
            GameObject.Destroy(tp);
        }
        tp = RightLine.GetComponent<TweenPosition>();
        if (tp != null)
        {
            GameObject.Destroy(tp);
        }
        TweenRotation tr = commandBtnTrans.GetComponent<TweenRotation>();
        if (tr != null)
        {
            GameObject.Destroy(tr);
        }
        isCommandLineActing = false;
    }

    /// <summary>
    /// Keeps NewInfo_Command in step with the line. The badge is off while the line is open; while
    /// it is closed, the badge is on exactly when some type in shouldCheckNewInfo is in nowNewInfo.
    /// </summary>
    void CommandLine_OnNewMsg()
    {
        if (nowIsOpen)
        {
            RemoveNewMsgForCommandCtrlBtn();
            return;
        }

        bool hasNewMsg = false;
        foreach (EN_ShowNewInfo newInfo in shouldCheckNewInfo)
        {
            if (nowNewInfo.Contains(newInfo))
            {
                hasNewMsg = true;
                break;
            }
        }

        if (hasNewMsg)
        {
            AddNewMsgForCommandCtrlBtn();
        }
        else
        {
            RemoveNewMsgForCommandCtrlBtn();
        }
    }

    /// <summary>
    /// Skips when the command button is missing or its object is inactive, leaving the badge as it
    /// was.
    /// </summary>
    void AddNewMsgForCommandCtrlBtn()
    {
        if (commandBtn == null || !commandBtn.gameObject.active)
        {
            return;
        }

        StartShowNewInfo(MainMenu.EN_ShowNewInfo.NewInfo_Command);
    }

    void RemoveNewMsgForCommandCtrlBtn()
    {
        if (commandBtn == null || !commandBtn.gameObject.active)
        {
            return;
        }
        StopShowNewInfo(MainMenu.EN_ShowNewInfo.NewInfo_Command);
    }

    /// <summary>
    /// Re-lays the top table and the three grids, skipping any that lacks the component.
    /// </summary>
    public void RepositeCommandBtns()
    {
        UITable tableHis = TopLine.GetComponent<UITable>();
        if (tableHis != null)
        {
            tableHis.Reposition();
        }
        UIGrid gridHis = DownLine.GetComponent<UIGrid>();
        if (gridHis != null)
        {
            gridHis.Reposition();
        }
        gridHis = RightLine.GetComponent<UIGrid>();
        if (gridHis != null)
        {
            gridHis.Reposition();
        }
        gridHis = dynamicTrans.GetComponent<UIGrid>();
        if (gridHis != null)
        {
            gridHis.Reposition();
        }
    }

    #region 右侧行

    /// <summary>
    /// Mail handler. The mail entry itself is visible only while CheckMail finds mail gifts.
    /// </summary>
    void OnClickOpenMail()
    {
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_037Mail);
    }
    /// <summary>
    /// Shows the mail entry with its count when there are sorted mail gift ids and hides it
    /// otherwise. It then re-lays the dynamic grid so its neighbours close the gap. Example: three
    /// ids set the nested Nom label to "3".
    /// </summary>
    public void CheckMail()
    {
		Transform trans = spriteLink.GetTransform("mail");
        int mailCount = HeroData.Instance.GetSortedMailGiftIds().Count;
        if (mailCount > 0)
        {
			trans.gameObject.SetActive(true);
     		trans.localScale = Vector3.one;
            trans.FindChild("Nom").FindChild("Nom").GetComponent<UILabel>().text = "" + mailCount;
        }
        else
        {
			trans.gameObject.SetActive(false);
            trans.localScale = Vector3.zero;
        }
        UIGrid dynamicGrid = dynamicTrans.GetComponent<UIGrid>();
        if (dynamicGrid != null)
        {
            dynamicGrid.Reposition();
        }
    }
    #endregion


    #region 赌博
    void OnClickGamble(GameObject obj)
    {
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_056DuBo)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go);
    }
    /// <summary>
    /// Server-driven icon switch. Id 1 is the gamble entry, hidden when type is 0 and shown for any
    /// other type; every other id only logs an error. The dynamic grid is re-laid in both cases.
    /// </summary>
    public void CheckSysIcon(GCSysIconShowAck data)
    {
        uint type = data.type;
        uint id = data.id;

        switch (id)
        {
            case 1:
                {
                    Transform trans = spriteLink.GetTransform("gamble");
                    if (type == 0)
                    {
                        trans.gameObject.SetActive(false);
                        trans.localScale = Vector3.zero;
                    }
                    else
                    {
                        trans.gameObject.SetActive(true);
                        trans.localScale = Vector3.one;
                    }
                    break;
                }
            default:
                Debug.LogError("The sysIcon Type is Error.");
                break;
        }

        UIGrid dynamicGrid = dynamicTrans.GetComponent<UIGrid>();
        dynamicGrid.Reposition();
    }

	#endregion

	#region 小喇叭
    /// <summary>
    /// Runs each second from OnUpdate. While the message panel is open it returns without touching
    /// the marker. Otherwise the marker is on if any message type has unviewed messages; types are
    /// checked in enum order, stopping at the first hit.
    /// </summary>
    private void CheckNotViewMsg()
    {
        if (MessagePanel.Instance != null)
        {
            return;
        }
        bool hasMsg = false;
        foreach (EMessageType type in System.Enum.GetValues(typeof(EMessageType)))
        {
            if (ChatDataManager.Instance.GetNotViewedMsgCount(type) > 0)
            {
                StartShowNewInfo(EN_ShowNewInfo.NewInfo_Msg);
                hasMsg = true;
                break;
            }
        }

        if (!hasMsg)
        {
            StopShowNewInfo(EN_ShowNewInfo.NewInfo_Msg);
        }
    }
    #endregion
    /// <summary>
    /// Builds a request with no fields set and sends it under its full protocol name string.
    /// </summary>
    private void SendCGChangeIconStatusReq()
    {
        CGChangeIconStatusReq req = new CGChangeIconStatusReq();

        GSNetManager.Instance.SendData("protocol.CGChangeIconStatusReq", req, false);
    }

    //解锁新功能按钮
    public void ShowNewFunctionBtn()
    {
        // Entry point for unlocking. It re-shows the buttons, slides the command line open, and
        // after 0.2 s starts the fly-in if new function buttons are queued. The null check makes
        // it do nothing before Awake.
        if (spriteLink == null)
        {
            return;
        }

        RefreshBtnShow();
        ControlCommandLine(true);
        StartCoroutine(WaitAndPlayNewFunsAni(0.2f));
    }

    /// <summary>
    /// The 0.2 s wait is longer than the 0.1 s slide, so the line is in place when the animation
    /// begins. The list is checked again after the wait.
    /// </summary>
    IEnumerator WaitAndPlayNewFunsAni(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        if (HeroData.Instance.GetNewFunBtnList().Count > 0)
        {
            PlayNewFunsAni();
        }
    }

    /// <summary>
    /// Takes the head of HeroData's new function list, hides that button by zeroing its scale, and
    /// shows the animation prefab on GS_UI_ANIM with the button's background sprite copied in.
    /// Clicking the prefab calls OnClickPlayNewFunAni. The list head is released only in
    /// ResetPosition, so the same entry is used throughout.
    /// </summary>
    void PlayNewFunsAni()
    {
        if (HeroData.Instance.GetNewFunBtnList().Count <= 0)
        {
            return;
        }

        UIButton btn = spriteLink.GetButton(HeroData.Instance.GetNewFunBtnList()[0]);
        if (btn == null)
        {
            return;
        }

        btn.transform.localScale = Vector3.zero;
        string spriteName = btn.transform.Find("Background").GetComponent<UISprite>().spriteName;

        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani016_NewFunc)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, go);

        go.transform.Find("Background").GetComponent<UISprite>().spriteName = spriteName;

        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(go);
        btnMsg.functionName = "OnClickPlayNewFunAni";
        btnMsg.target = gameObject;
    }

    /// <summary>
    /// Snaps the line open so the button's position is final, hides the prefab's label, and tweens
    /// the prefab over 0.5 s to the button. The target sums local positions from the button up to
    /// this panel, ignoring parent scale and rotation; a button at (40,0,0) under a row at
    /// (100,-20,0) gives (140,-20,0). The button must be a descendant of this panel for the loop to
    /// end.
    /// </summary>
    void OnClickPlayNewFunAni(GameObject go)
    {
        ForceControleCommandLine(true);
        go.transform.Find("Label").gameObject.SetActive(false);

        if (HeroData.Instance.GetNewFunBtnList().Count <= 0)
        {
            return;
        }

        UIButton btn = spriteLink.GetButton(HeroData.Instance.GetNewFunBtnList()[0]);
        if (btn == null)
        {
            return;
        }

        Transform parent = btn.transform;
        Vector3 target = parent.localPosition;

        while (parent != gameObject.transform)
        {
            parent = parent.parent;
            target += parent.localPosition;
        }

        TweenPosition tp = go.AddComponent<TweenPosition>();
        tp.from = go.transform.localPosition;
        tp.to = target;
        tp.eventReceiver = gameObject;
        tp.duration = 0.5f;
        tp.callWhenFinished = "ResetPosition";
        tp.data = btn.gameObject;
    }

    /// <summary>
    /// Tween-end callback, with tweener.data carrying the button set in OnClickPlayNewFunAni. It
    /// releases the list head, closes the modal on the GS_UI_MODULE layer, restores the button's
    /// scale, and starts the next queued button, so the queue drains one click at a time.
    /// </summary>
    void ResetPosition(UITweener tweener)
    {
        // Index 0 is the same entry PlayNewFunsAni used, since nothing releases it in between.
        HeroData.Instance.ReleaseNewFunBtnList(HeroData.Instance.GetNewFunBtnList()[0]);

        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);

        GameObject go = (GameObject)tweener.data;

        go.transform.localScale = Vector3.one;

        if (HeroData.Instance.GetNewFunBtnList().Count > 0)
        {
            PlayNewFunsAni();
        }
    }
}
