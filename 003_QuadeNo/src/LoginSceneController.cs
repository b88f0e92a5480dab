/*
 * Runs the login scene. OnAwake sets up the panel containers and the click-blocking collider,
 * creates the shared managers, and plays the intro movie on first launch. OnStart then builds the
 * login screen from a prefab, fills in the version, the saved account and the scrolling thank
 * list, and calls SwitchState to begin the login flow. SwitchState moves nowState forward one step
 * on each call and starts that step's work. It is called here at start and after a server is
 * chosen, so the other steps move on only when it is called again. Panels shown on the server
 * anchor form a stack under uiRootGO: a screen-sized collider blocks clicks while any panel is
 * open, and Update moves the progress bar toward the target set by ChangeProgress. Buttons reach
 * their handlers through UIButtonMessage, which names methods on this gameObject as strings, so
 * renaming a handler silently disconnects its button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using data;

public class LoginSceneController : ISceneController
{
	//this is a singleton
	private static LoginSceneController instance;

	/// <summary>
	/// Returns null until OnAwake has run and again after OnDestroyCallBack, so callers outside the
	/// scene's lifetime get null.
	/// </summary>
	public static LoginSceneController Instance {
		get {
			return instance;
		}
	}

	#region constants
	/// <summary>
	/// LG_CAMERA is 0, the camera index, and LG_CAMERA_COUNT is 1, one past the last camera.
	/// </summary>
	public enum CAMERA_LAYER
	{
		LG_CAMERA,
		LG_CAMERA_COUNT
	}

	/// <summary>
	/// Values are cast to int and used as indexes into cameraInfo.allAnchors, so BG_ANCHOR=0,
	/// BLOCK_ANCHOR=1 and SVR_ANCHOR=2 must follow the order of that array.
	/// </summary>
	public enum ANCHOR_LAYER
	{
		BG_ANCHOR,

		BLOCK_ANCHOR,

		SVR_ANCHOR,
	}
	#endregion

	private SpriteLink lgSpriteLink;

	private string serverId = string.Empty;

	public string ServerID {
		get {
			return serverId;
		}
	}

	private UIButton startBtn, serverBtn;

	private iTweenEvent startBtnTween, serverBtnTween;

	private UIGrid grid;

	private UIScrollView draggablePanel;

	private UISlider progress;

	private UILabel progressText;

	//panel container root, add to this node to push up or down panel
	private GameObject uiRootGO;
	//collider used to block all panel's click event
	private GameObject uiRootGOCollider;
	// panel children, add to or remove from this list
	private List<GameObject> panelUIChildren = new List<GameObject>();

	/// <summary>
	/// Taken from the first entry of AllCameras in OnAwake; every anchor lookup in this class goes
	/// through it.
	/// </summary>
	private CameraAnchorInfo cameraInfo;

	/// <summary>
	/// Starts at State_Start, the enum's default value 0, so the first SwitchState call moves to
	/// State_CheckServerUrl.
	/// </summary>
	private ENLoginSceneState nowState;

	public override void OnAwake() {
		instance = this;
		Debug.Log ("Login Scene Awake");

		Application.targetFrameRate = 30;

		// get camera info here
		//until now, we assume that cameraInfo.Length == 1
		cameraInfo = AllCameras [0];

		// create a container root for all ui panels
		uiRootGO = new GameObject ("UIRootGO");
		// Panels shown on the SVR layer are parented to uiRootGO, so tweening uiRootGO's position
		// slides the whole stack of panels at once.
		UIHelper.AddGO2ExistPanel (cameraInfo.allAnchors [(int)ANCHOR_LAYER.SVR_ANCHOR].gameObject, uiRootGO);

		// create a mask to block ui clicks
		uiRootGOCollider = new GameObject ("UIRootGOCollider");
		// The blocking collider sits on its own anchor, apart from the panels it covers.
		UIHelper.AddGO2ExistPanel (cameraInfo.allAnchors [(int)ANCHOR_LAYER.BLOCK_ANCHOR].gameObject, uiRootGOCollider);
		AddColliderToGO (uiRootGOCollider);
		// AddColliderToGO gives the object a collider, and UnBlockUI right away shrinks it to zero
		// size, so nothing is blocked until the first panel is pushed.
		UnBlockUI ();

		PoolManager.CreateInstance ();
		SoundManager.CreateInstance ();
		BagManager.CreateInstance ();
		ImageManager im = ImageManager.Instance;
		IconDynAtlasManager iconMan = IconDynAtlasManager.Instance;
		WarriorDynAtlasManager warAtlasMan = WarriorDynAtlasManager.Instance;

		string cgPlayKey = "cgPlay.key";
		// GetInt returns the default -1 when the key has never been written, which only happens
		// before the movie has played once; writing 1 afterwards skips it on later launches, and
		// the replay button is the way to see it again.
		int hasCgPlayTag = PlayerPrefs.GetInt (cgPlayKey, -1);
		if (hasCgPlayTag == -1) // we need play cg firstly.
		{
			Handheld.PlayFullScreenMovie ("cg.mp4", Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFit);
			PlayerPrefs.SetInt (cgPlayKey, 1);
		}

		Debug.Log ("Login Scene Awake Over");
	}

	/// <summary>
	/// Value the progress slider is moving toward; Update stops and clamps there.
	/// </summary>
	float targetPercent = 0f;

	bool needChangeProgress = false;

	/// <summary>
	/// Slider units per second, set by ChangeProgress so that the remaining distance takes
	/// MIN_COMPLETE_TIME seconds.
	/// </summary>
	float addSpeed = 0f;

	/// <summary>
	/// Seconds one thank-list column takes to scroll; also used to size the delays between the two
	/// columns.
	/// </summary>
	float moveTime = 15f;

	/// <summary>
	/// Example: slider at 0.2 and a new target of 0.5 gives addSpeed = 0.3 / 0.15 = 2 per second,
	/// so the bar arrives in 0.15 s, about five frames at the 30 fps target.
	/// </summary>
	float MIN_COMPLETE_TIME = 0.15f;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	protected override void OnStart ()
	{
		Debug.Log ("Login Scene Start");
		// Only logs; the scene carries on, and cameraInfo was already read from AllCameras[0] in
		// OnAwake.
		if (AllCameras.Count < 1) {
			Debug.LogError ("Camera count is lower than: " + CAMERA_LAYER.LG_CAMERA_COUNT);
		}

		GameObject go = Instantiate (Resources.Load (Consts.LoginPrefabPath + Consts.LG_01Login)) as GameObject;
		// lgSpriteLink looks up the login screen's named children ("version", "startBtn",
		// "thankslist", ...) for the rest of the scene.
		lgSpriteLink = go.GetComponent<SpriteLink> ();

		string spriteViewversion = string.Empty;
		UILabel versionLabel = lgSpriteLink.GetSpriteText ("version");
		// The editor shows the built-in version constant and iOS or Android ask native code; on
		// any other platform the empty string is formatted into the label.
		if (Application.isEditor) {
			spriteViewversion = Consts.CURRENT_VERSION;
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer ||
				Application.platform == RuntimePlatform.Android) {
			//call native code to get version
			spriteViewversion = NativeInterface.GetNowVersion_Wrapper();
		}
		LanguageManager.Instance.SetSpriteTextWithStringId (versionLabel, "static.versionNum", new object[]{ spriteViewversion });

		#region controls before res compete

		startBtn = lgSpriteLink.GetButton ("startBtn");
		// Start and server buttons stay hidden until InitServerInfo shows them during the
		// InitControls step.
		startBtn.gameObject.SetActive (false);
		startBtnTween = startBtn.gameObject.GetComponent<iTweenEvent> ();

		serverBtn = lgSpriteLink.GetButton ("serverBtn");
		serverBtn.gameObject.SetActive (false);
		serverBtnTween = serverBtn.gameObject.GetComponent<iTweenEvent> ();

		UIButton logoutBtn = lgSpriteLink.GetButton ("logoutBtn");

		UILabel accountLabel = lgSpriteLink.GetSpriteText ("account");
		// Each client type keeps its saved account under its own PlayerPrefs key, and
		// OnClickLogOutBtn clears the same key. A client type not listed here keeps the empty
		// string and so never shows the logout button.
		string recordAccountStr = string.Empty;
		if (Consts.CLIENTTYPE == EClientType.ClientType_Rekoo) {
			recordAccountStr = PlayerPrefs.GetString (Consts.ELMERO_ACCOUNT);
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_TongBuTui) {
			recordAccountStr = PlayerPrefs.GetString (Consts.TB_ACCOUNT);
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS) {
			recordAccountStr = PlayerPrefs.GetString (Consts.PP_ACCOUNT);
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_MM || Consts.CLIENTTYPE == EClientType.ClientType_91) {
			recordAccountStr = PlayerPrefs.GetString (Consts.ND91_ACCOUNT);	
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_AppStore_CH) {
			recordAccountStr = PlayerPrefs.GetString (Consts.ELMERO_ACCOUNT);
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_FastUse) {
			recordAccountStr = PlayerPrefs.GetString (Consts.KY_ACCOUNT);
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_UC_Android) {
			recordAccountStr = PlayerPrefs.GetString (Consts.UC_ACCOUNT);
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_YouMi_Andriod) {
			recordAccountStr = PlayerPrefs.GetString (Consts.UMI_ACCOUNT);
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_OPPO_Andriod) {
			recordAccountStr = PlayerPrefs.GetString (Consts.OPPO_ACCOUNT);
		}

		// A saved account means a platform session is remembered, so the logout button is shown
		// and wired and the welcome text names the account.
		if (recordAccountStr != string.Empty) {
			logoutBtn.gameObject.SetActive (true);
			UIButtonMessage logoutBtnMsg = logoutBtn.gameObject.AddComponent<UIButtonMessage> ();
			logoutBtnMsg.target = this.gameObject;
			logoutBtnMsg.functionName = "OnClickLogOutBtn";
			
			LanguageManager.Instance.SetSpriteTextWithStringId (accountLabel, "static.welcome.accountInfo", new object[]{ recordAccountStr });
		} else {
			logoutBtn.gameObject.SetActive (false);
			accountLabel.text = string.Empty;
		}



		// replay replay video
		UIButtonMessage replayBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO (lgSpriteLink.GetButton ("replayBtn").gameObject);
		// The replay button is wired to OnClickReplayBtn and then hidden right after.
		replayBtnMsg.target = this.gameObject;
		replayBtnMsg.functionName = "OnClickReplayBtn";
		lgSpriteLink.GetButton ("replayBtn").gameObject.SetActive (false);

		// bind thank event
		UIButtonMessage thankUiButtonMsg = UIButtonMessage.AttachUIButtonMessageForGO (lgSpriteLink.GetButton ("thankBtn").gameObject);
		// The thank button and, below, a full-screen collider on the list itself both call
		// OnClickThankBtn, which toggles the list open and shut.
		thankUiButtonMsg.target = this.gameObject;
		thankUiButtonMsg.functionName = "OnClickThankBtn";

		#region Show Thank List
		TextAsset textAssetFromXml = Resources.Load ("thankslist", typeof(TextAsset)) as TextAsset;
		List<ThankListTemplate> templates = null;
		// If the text asset is missing, templates stays null and the whole thank-list setup is
		// skipped.
		if(textAssetFromXml != null) {
			ThankListConfig cfg = new ThankListConfig ("thankslist");
			cfg.LoadConfigFromText (textAssetFromXml.text);
			templates = cfg.GetCredits ();
		}
		if(templates != null && templates.Count > 0) {
			//thank list
			Transform thankListTrans = lgSpriteLink.GetTransform ("thankslist");
			// Puts the list's background against the left screen edge: x = -W/2 + bgW/2. With W =
			// 960 and bgW = 400, x = -480 + 200 = -280. The collider is centred at -(400 - 960)/2
			// = 280 in local space, which brings it back to screen centre, and it is screen-sized,
			// so a tap anywhere closes the list.
			Rect cameraOriginalRect = GetScreenSizeOfCamera(0);
			var bg = thankListTrans.FindChild("GameObject/bg").GetComponent<UISprite>();
			thankListTrans.transform.localPosition = new Vector3((-cameraOriginalRect.width/2f)+(bg.width/2), 0, 0);
			var collider = thankListTrans.gameObject.AddComponent<BoxCollider> ();
			collider.center = new Vector3 (-(bg.width-cameraOriginalRect.width)/2f, 0, 0);
			collider.size = new Vector3(cameraOriginalRect.width, cameraOriginalRect.height, 0);
			
			thankUiButtonMsg = UIButtonMessage.AttachUIButtonMessageForGO (thankListTrans.gameObject);
			thankUiButtonMsg.target = this.gameObject;
			thankUiButtonMsg.functionName = "OnClickThankBtn";
			
			Transform labelTran = thankListTrans.FindChild("label");
			GameObject li = labelTran.gameObject;
			// Fills two identical columns, list1 and list2, so one can follow the other while
			// scrolling and leave no gap in the loop.
			for(int k = 1; k < 3; k ++) {
				
				GameObject col = thankListTrans.FindChild("list"+k).gameObject;
				
				// Each column starts just below the bottom edge, half the screen height plus 30
				// units down, and scrolls up into view.
				col.transform.localPosition = new Vector3(0, -cameraOriginalRect.height/2f-30, 0);
				
				Vector3 localPos = Vector3.zero;
				uint space = 0;
				uint labHeight = 0;
				// Labels stack downward: each one goes `space` below the previous, and the next
				// gap is half this label's height twice over plus the entry's spacing, using uint
				// integer division. Example: height 21 and spacing 10 give 10 + 10 + 10 = 30.
				for(int i = 0; i < templates.Count; i ++) {
					GameObject labelGO = NGUITools.AddChild (col, li);
					
					UILabel label = labelGO.GetComponent<UILabel >();
					label.fontSize = (int)templates[i].fontSize;
					
					
					labelGO.transform.localPosition = localPos - new Vector3(0, space, 0);
					localPos = labelGO.transform.localPosition;
					labHeight = (uint)label.height;
					space = labHeight / 2 + templates[i].space + (uint)label.height/2;
					LanguageManager.Instance.SetSpriteText (label, "[" + templates[i].fontColor + "]" + templates[i].text);
					// totalListHeight is the distance from the column's top to the bottom edge of
					// its last label. Both columns hold the same entries, so the second pass
					// writes the same value, and the scroll tweens depend on it.
					if(i == templates.Count - 1) {
						totalListHeight = -labelGO.transform.localPosition.y + label.height/2;
					}
				}
			}
		}
		#endregion

		// get progress
		progress = lgSpriteLink.GetSlider ("progress");
		progress.gameObject.SetActive (false);
		progressText = lgSpriteLink.GetSpriteText ("progressText");
		// The progress bar stays hidden until ChangeProgress first activates it.
		HideProgress ();

		// Anchor layer 0 is BG_ANCHOR, so the login screen is parented straight to the background
		// anchor. It is not pushed onto the panel stack and does not trigger blocking.
		ShowGO (0, 0, go);
		
		//load background music
		//play back ground music
		SoundManager.Instance ().PlayMusic (Consts.AudioPath + Consts.Audio_Login);

		ArrayList vect = new ArrayList ();
		vect.Add (960);
		vect.Add (640);

		// begin login flow
		SwitchState ();

		Debug.Log ("Login Scene Start Over");
		#endregion
	}

	protected override void OnDestroyCallBack ()
	{
		base.OnDestroyCallBack ();
		// Clears the static reference so Instance stops returning a destroyed scene.
		instance = null;
	}

	/// <summary>
	/// Column length in local units, set while building the thank list and read by both scroll
	/// tweens.
	/// </summary>
	private float totalListHeight;

	void OnClickThankBtn()
	{
		Transform thankListTrans = lgSpriteLink.GetTransform ("thankslist");
		// No thank list in the prefab means there is nothing to toggle.
		if(thankListTrans == null) {
			return;
		}

		Rect originalArea = GetScreenSizeOfCamera(0);
		// Scale one is treated as "open". Closing scales the list to zero and destroys each
		// column's TweenPosition; otherwise every later open would add another tween to the same
		// column. Each column is then put back at its start position below the screen.
		if(thankListTrans.localScale == Vector3.one) {
			thankListTrans.localScale = Vector3.zero;
			for(int k = 1; k < 3; k ++) {
				Transform list = thankListTrans.FindChild("list" + k);
				TweenPosition f = list.GetComponent<TweenPosition>();
				if(f != null) {
					GameObject.Destroy(f);
				}
				list.localPosition = new Vector3(0, -originalArea.height/2f-30, 0);
			}
		}
		else {
			thankListTrans.localScale = Vector3.one;
			for(int k = 1; k < 3; k ++) {
				Transform list = thankListTrans.FindChild("list"+k);
				// Each column scrolls from below the screen to totalListHeight + screen height,
				// which is past the top edge.
				TweenPosition t = list.gameObject.AddComponent<TweenPosition>();
				t.from = list.localPosition;
				t.to = new Vector3(0, totalListHeight + originalArea.height, 0);
				t.duration = moveTime;
				if(k == 2)
				{
					// The second column waits part of moveTime before starting. Example:
					// totalListHeight 600, height 640 and moveTime 15 give 15 * (600 + 320) / (600
					// + 640) ≈ 11.1 s.
					t.delay = moveTime*((totalListHeight+originalArea.height*0.5f)/(totalListHeight + originalArea.height));
				}
				// The tween calls ResetListTween by name on this gameObject when it ends, which
				// restarts the loop, and data records which column it belongs to.
				t.callWhenFinished = "ResetListTween";
				t.eventReceiver = this.gameObject;
				t.data = k;
			}
		}
	}

	private void ResetListTween(UITweener tween)
	{
		if(tween == null) {
			return;
		}

		Rect originalArea = GetScreenSizeOfCamera(0);
		// Restarts the finished column from its start position after a pause of totalListHeight /
		// (totalListHeight + height) of moveTime. With 600, 640 and 15 this is about 7.3 s, which
		// keeps the columns staggered on every later pass.
		tween.delay = (totalListHeight)/(totalListHeight + originalArea.height)*moveTime;
		tween.duration = moveTime;
		tween.ResetToBeginning();
		tween.enabled = true;
	}

	void OnClickReplayBtn()
	{
		// Plays the same intro movie as on first launch, without touching the first-run flag.
		Handheld.PlayFullScreenMovie ("cg.mp4", Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFit);
	}

	private void Update()
	{
		// Moves the slider up only. When a frame would pass the target it clamps to targetPercent
		// and stops until ChangeProgress sets a new target.
		if (needChangeProgress) {
			float currentPer = progress.sliderValue;
			currentPer += addSpeed*Time.deltaTime;
			if(currentPer >= targetPercent) {
				needChangeProgress = false;
				currentPer = targetPercent;
			}
			progress.sliderValue = currentPer;
		}
	}

	/// <summary>
	/// Blocks the UI.
	/// </summary>
	void BlockUI ()
	{
		// The collider is sized to twice the screen in each direction: xMin = -W and xMax = W give
		// width 2W. At 960x640 that is 1920x1280, so it covers the screen wherever the block
		// anchor sits. It assumes AddColliderToGO attached a BoxCollider.
		if(null != uiRootGOCollider) {
			Rect screenRect = new Rect();
			screenRect.xMin = -Screen.width;
			screenRect.yMin = -Screen.height;
			screenRect.xMax = -screenRect.xMin;
			screenRect.yMax = -screenRect.yMin;
			(uiRootGOCollider.collider as BoxCollider).size = new Vector3 (screenRect.width, screenRect.height, 1);
		}
	}
	
	/// <summary>
	/// Uns the BLOCK UI.
	/// </summary>
	void UnBlockUI ()
	{
		// A zero-size box receives no clicks, which turns blocking off without removing the
		// collider.
		if (null != uiRootGOCollider) {
			(uiRootGOCollider.collider as BoxCollider).size = Vector3.zero;
		}
	}

	/// <summary>
	/// Checks the should unblock.
	/// </summary>
	/// <returns><c>true</c>, if should unblock was checked, <c>false</c> otherwise.</returns>
	bool CheckShouldUnblock ()
	{
		// Blocking stays on while any stacked panel is left.
		if (panelUIChildren.Count != 0) {
			return false;
		}
		
		return true;
	}

	// Show top panel.
	// I: cameraLayer: which camera's anchor will show this go
	// I: anchorLayer: which anchor will show this go
	// I: go: the top panel
	public override void ShowGO (int cameraLayer, int anchorLayer, GameObject go)
	{
		// Only SVR_ANCHOR panels join the stack. Each new panel is placed count * moveStep above
		// the stack root. The first one scales in from zero; for later ones uiRootGO tweens to
		// -count * moveStep. Example: with one panel open, the new one sits at moveStep and the
		// root moves to -moveStep, so the new panel lands at the anchor's origin.
		if (anchorLayer == (int)ANCHOR_LAYER.SVR_ANCHOR) {
			// block ui when panel is showed in svr layer
			BlockUI ();
			UIHelper.AddGO2ExistPanel (uiRootGO, go);
			go.transform.localPosition = new Vector3 (0, panelUIChildren.Count * moveStep, go.transform.localPosition.z);
			if (panelUIChildren.Count == 0) {
				// if no panel exist, attach a scale02 anim
				go.transform.localScale = Vector3.zero;
				AttachAnim (ISceneController.ANIM_TYPE.ANIM_SCALE_LARGE, go, "OnShowGONewPanelOpen", go, null);
			} else {
				// if panel exist before, attach a position anim
				go.transform.localScale = Vector3.one;
				float value = 0 - panelUIChildren.Count * moveStep;
				AttachAnim (ISceneController.ANIM_TYPE.ANIM_POSITION, uiRootGO, "OnShowGOOldPanelHide", go, value);
			}
			
			// Added after positioning, because the position and the tween target both use the
			// count before this panel.
			panelUIChildren.Add (go);
		} else {
			// Other anchors just parent the object; there is no stacking, blocking or animation.
			UIHelper.AddGO2ExistPanel (cameraInfo.allAnchors [anchorLayer].gameObject, go);
		}
	}
	
	/// <summary>
	/// Its name is passed to AttachAnim as the handler for the first panel's scale-in.
	/// </summary>
	void OnShowGONewPanelOpen ()
	{
	}
	
	void OnShowGOOldPanelHide (UITweener tween)
	{
	}
	
	// Destroy top panel.
	// I: cameraLayer: which camera's anchor will show this go
	// I: anchorLayer: which anchor will show this go
	public override void DestroyGO (int cameraLayer, int anchorLayer)
	{
		// destroy gameObject
		if (panelUIChildren.Count <= 0) {
			// Works on the panel stack only; with an empty stack it logs and returns, which
			// OnSelectOneServer runs into when Start is pressed with no server list open.
			Debug.Log ("No panel exists.");
			return;
		}
		GameObject handleDestroyGO = panelUIChildren [panelUIChildren.Count - 1];
		// The stored entry may already have been destroyed elsewhere, and Unity's null check
		// catches that.
		if (null != handleDestroyGO) {
			GameObject.Destroy (handleDestroyGO);
		}

		panelUIChildren.RemoveAt (panelUIChildren.Count - 1);
		// get last gameObject, show it then
		if (panelUIChildren.Count > 0) {
			GameObject showLastPanelGO = panelUIChildren [panelUIChildren.Count - 1];
			// Slides uiRootGO to minus the remaining panel count times moveStep, bringing the
			// stack back down.
			float value = 0 - panelUIChildren.Count * moveStep;
			AttachAnim (ISceneController.ANIM_TYPE.ANIM_POSITION, uiRootGO, "OnDestroyGOOldPanelShow", showLastPanelGO, value);
		}

		// check unblock ui
		if (CheckShouldUnblock()) {
			UnBlockUI();
		}
	}

	public void DestroyAndShow(CAMERA_LAYER cam_lay, ANCHOR_LAYER anch_lay, GameObject go)
	{
		for (int i = 0; i < panelUIChildren.Count; ++i) {
			GameObject.Destroy (panelUIChildren [i]);
		}

		// Destroy takes effect at the end of the frame, so detaching first keeps the old panels
		// from still sitting under uiRootGO when the new one is added. Resetting the root's
		// position and tweens also undoes any stack offset.
		uiRootGO.transform.DetachChildren ();
		uiRootGO.transform.localPosition = Vector3.zero;
		RemoveTweens (uiRootGO);
		
		panelUIChildren.Clear ();
		// With the stack now empty, the new panel gets the first-panel treatment: it sits at y = 0
		// and scales in.
		ShowGO ((int)cam_lay, (int)anch_lay, go);
	}
	
	void OnDestroyGOOldPanelShow (UITweener tween)
	{
	}

	/// <summary>
	/// SwitchState names each transition case by case, so the enum's order matters only in that
	/// State_Start is the default 0.
	/// </summary>
	public enum ENLoginSceneState
	{
		State_Start,

		State_CheckServerUrl,

		State_CheckLocalDBConfig,

		State_CheckUpdate,

		State_LoadingServerList,

		State_LoadingNotice,

		State_InitControls,

		State_CheckServerState,

		State_LoadingConfig,

		State_LoadingScript,

		State_LoadingDynamicResource,

		//go to one server, connect to server
		State_ConnectOneServer,
		
		//send account and password to server
		State_Login,
	}

	public void SwitchState()
	{
		// nowState is set before each step starts, so code reacting to a step, such as ShowInput's
		// guard or DealWithNowStateOnReset, sees the new state. State_Login has no case and falls
		// into the default branch, which only logs.
		Debug.Log ("Switch state, nowState: " + nowState);
		switch (nowState) {
		case ENLoginSceneState.State_Start:
			nowState = ENLoginSceneState.State_CheckServerUrl;
			Step00_CheckServerUrl();
			break;
		case ENLoginSceneState.State_CheckServerUrl:
			nowState = ENLoginSceneState.State_CheckLocalDBConfig;
			Step01_StartCheckConfigFileExists();
			break;
		case ENLoginSceneState.State_CheckLocalDBConfig:
			nowState = ENLoginSceneState.State_CheckUpdate;
			Step02_StartCheckUpdate();
			break;
		case ENLoginSceneState.State_CheckUpdate:
			nowState = ENLoginSceneState.State_LoadingServerList;
			Step03_StartGetServerList();
			break;
		case ENLoginSceneState.State_LoadingServerList:
			nowState = ENLoginSceneState.State_LoadingNotice;
			Step04_StartLoadNotice();
			break;
		case ENLoginSceneState.State_LoadingNotice:
			nowState = ENLoginSceneState.State_InitControls;
			Step05_ShowInitControls();
			break;
		case ENLoginSceneState.State_InitControls:
			nowState = ENLoginSceneState.State_CheckServerState;
			Step06_CheckServerState();
			break;
		case ENLoginSceneState.State_CheckServerState:
			nowState = ENLoginSceneState.State_LoadingConfig;
			Step07_StartLoadConfig();
			break;
		case ENLoginSceneState.State_LoadingConfig:
			nowState = ENLoginSceneState.State_LoadingScript;
			Step08_StartLoadScript();
			break;
		case ENLoginSceneState.State_LoadingScript:
			nowState = ENLoginSceneState.State_LoadingDynamicResource;
			Step09_StartLoadDynamicResource();
			break;
		case ENLoginSceneState.State_LoadingDynamicResource:
			nowState = ENLoginSceneState.State_ConnectOneServer;
			Step10_StartConnectOneServer();
			break;
		case ENLoginSceneState.State_ConnectOneServer:
			nowState = ENLoginSceneState.State_Login;
			Step11_StartLogin();
			break;
		default:
			Debug.LogError ("Error state: " + nowState);
			break;
		}
	}

	void Step00_CheckServerUrl()
	{
		// Each step here follows the same pattern: use the component's existing instance or create
		// one on a new GameObject, then start its work.
		ServerUrlChecker checker = ServerUrlChecker.Instance;
		if(checker == null) {
			GameObject checkerObj = new GameObject ("ServerUrlChecker");
			checker = checkerObj.AddComponent<ServerUrlChecker>();
		}
		checker.StartCheckUrl ();

		// The block overlay raised here stays up for the whole URL check and is lowered when the
		// next step, Step01, runs.
		BlockManager.Instance ().Block (string.Empty, false);
	}

	void Step01_StartCheckConfigFileExists ()
	{
		BlockManager.Instance().Unblock();
		ConfigInstance.Instance ().CheckLocalDBAndCopy ();
	}

	void Step02_StartCheckUpdate ()
	{
		UpdateChecker checker = UpdateChecker.Instance;
		if (checker == null) {
			GameObject checkerObj = new GameObject ("UpdateChecker");
			checker = checkerObj.AddComponent <UpdateChecker> ();
		}
		checker.StartCheckUpdate ();
	}

	void Step03_StartGetServerList ()
	{
		ServerManager serviceMgr = ServerManager.Instance ();
		if (serviceMgr == null) {
			GameObject serviceMgrObject = new GameObject ("ServerManager");
			serviceMgr = serviceMgrObject.AddComponent <ServerManager> ();
		}
		serviceMgr.GetServerList ();
	}

	void Step04_StartLoadNotice ()
	{
		EnterNotice enterNotice = EnterNotice.Instance;
		if (enterNotice == null) {
			GameObject enterNoticeObject = new GameObject ("enterNotice");
			enterNotice = enterNoticeObject.AddComponent<EnterNotice> ();
		}
		enterNotice.GetNotice ();
	}

	void Step05_ShowInitControls ()
	{
		InitServerInfo ();
	}

	void Step06_CheckServerState ()
	{
		// Hides the progress bar and the start and server buttons while the chosen server's state
		// is checked.
		HideProgress ();
		HideBtns ();
		ServerStateChecker serverStateChecker = ServerStateChecker.Instance ();
		if (serverStateChecker == null) {
			GameObject serverStateObj = new GameObject ("serverState");
			serverStateChecker = serverStateObj.AddComponent<ServerStateChecker> ();
		}
		serverStateChecker.StartCheckServerState ();
	}

	void Step07_StartLoadConfig ()
	{
		ConfigInstance.Instance ().StartLoadConfig ();
	}

	void StopLoadConfig()
	{
		ConfigInstance.Instance ().StopLoadConfig ();
	}

	/// <summary>
	/// Loads the item, warrior, equipment and skill tables from the loaded config by type, then
	/// checks the Lua script package; it relies on Step07 having run first.
	/// </summary>
	void Step08_StartLoadScript ()
	{
		(ConfigInstance.Instance ().GetConfigByType (ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).LoadAllItems ();
		(ConfigInstance.Instance ().GetConfigByType (ConfigInstance.ConfigIndex.ConfigIdx_Warrior) as WarriorConfig).LoadAllWarrior ();
		(ConfigInstance.Instance ().GetConfigByType (ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).LoadAllEquip ();
		(ConfigInstance.Instance ().GetConfigByType (ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).LoadAllSkill ();
		LuaScriptWrapper.Instance.CheckLuaScriptZip ();
	}

	void Step09_StartLoadDynamicResource ()
	{
		WWWResourceLoader.Instance.StartCheckU3dPack ();
	}

	void StopLoadDynamicResource ()
	{
		WWWResourceLoader.Instance.StopLoadResource ();
	}

	void Step10_StartConnectOneServer ()
	{
		if (ServerManager.Instance () == null) {
			Debug.LogError ("Server manager is null!");
			return;
		}
		Debug.Log (ServerManager.Instance ().ServerIP + ":" + ServerManager.Instance ().ServerPort);
		// Shows the reconnect overlay with its localized text while the socket connects to the
		// address ServerManager has chosen.
		BlockManager.Instance ().Block (LanguageManager.Instance.GetTextById ("static.reconnect"), false);
		CSocket.Instance.Connect (ServerManager.Instance ().ServerIP, ServerManager.Instance ().ServerPort);
	}

	void Step11_StartLogin ()
	{
		if (ServerManager.Instance () != null) {
			DistrictSetting setting = ServerManager.Instance ().GetLastLoginDistrictSetting ();
			if (setting != null) {
				// Saves the chosen server's name to PlayerPrefs before login starts.
				PlayerPrefs.SetString ("nowServerName", setting.serverName);
				
			}
		}
		
		// In the editor the scene's own account panel is used; each client type otherwise opens
		// its platform login. A client type not listed reaches no branch, so nothing opens.
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) {
			Instance.ShowInput ();
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_MM || Consts.CLIENTTYPE == EClientType.ClientType_91)
		{
			Debug.Log("Here Login 91 in Unity Script...");
			NativeInterface.Login91_Wrapper();
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_91Android)
		{
			ShowInput();
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS)
		{
			if(PPInit.Instance() != null)
			{
				Debug.Log("Here loginPP.....");
				PPInit.Instance().ShowLoginPP();
			}
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_Rekoo || Consts.CLIENTTYPE == EClientType.ClientType_AppStore_CH)
		{
			Debug.Log("Here login RK.....");
			NativeInterface.LoginRK_Wrapper();
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_TongBuTui)
		{
			Debug.Log("Here login TB...");
			NativeInterface.LoginTB_Wrapper();
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_FastUse)
		{
			Debug.Log("Here login KY...");
			NativeInterface.LoginKY_Wrapper();
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_UC_Android) 
		{
			Debug.Log("Here login UC...");
			UCInit.Instance().ShowLoginUC();
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_YouMi_Andriod) 
		{
			Debug.Log("Here login UMI...");
			NativeInterface.LoginUMI_Wrapper();
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_OPPO_Andriod) 
		{
			Debug.Log("Here login OPPO...");
			NativeInterface.LoginOPPO_Wrapper();
		}
	}

	public void ResetState ()
	{
		// Only closes the socket; nowState is left as it is.
		CSocket.Instance.Close (false);
	}

	public void ResetStateToInitState ()
	{
		// The next SwitchState call restarts the whole flow from the server URL check.
		nowState = ENLoginSceneState.State_Start;
	}

	public void DealWithNowStateOnReset ()
	{
		// The early steps (CheckLocalDBConfig to LoadingNotice, and CheckServerState) are simply
		// run again. The loading steps are stopped first, then they and every other state fall
		// back to State_InitControls: the buttons come back and the top panel is popped, so the
		// next SwitchState runs the server state check again.
		switch (nowState) {
		case ENLoginSceneState.State_CheckUpdate:
			Step02_StartCheckUpdate();
			break;
		case ENLoginSceneState.State_CheckLocalDBConfig:
			Step01_StartCheckConfigFileExists();
			break;
		case ENLoginSceneState.State_LoadingServerList:
			Step03_StartGetServerList();
			break;
		case ENLoginSceneState.State_LoadingNotice:
			Step04_StartLoadNotice();
			break;
		case ENLoginSceneState.State_InitControls:
			HideProgress();
			ShowBtns();
			DestroyGO((int)CAMERA_LAYER.LG_CAMERA, (int)ANCHOR_LAYER.SVR_ANCHOR);
			break;
		case ENLoginSceneState.State_CheckServerState:
			Step06_CheckServerState();
			break;
		case ENLoginSceneState.State_LoadingConfig:
			StopLoadConfig();
			nowState = ENLoginSceneState.State_InitControls;
			HideProgress();
			ShowBtns();
			DestroyGO((int)CAMERA_LAYER.LG_CAMERA, (int)ANCHOR_LAYER.SVR_ANCHOR);
			break;
		case ENLoginSceneState.State_LoadingDynamicResource:
			StopLoadDynamicResource();
			nowState = ENLoginSceneState.State_InitControls;
			HideProgress();
			ShowBtns();
			DestroyGO((int)CAMERA_LAYER.LG_CAMERA, (int)ANCHOR_LAYER.SVR_ANCHOR);
			break;
		default:
			Debug.Log("now State is :" + nowState);
			nowState = ENLoginSceneState.State_InitControls;
			HideProgress();
			ShowBtns();
			DestroyGO((int)CAMERA_LAYER.LG_CAMERA, (int)ANCHOR_LAYER.SVR_ANCHOR);
			break;
		}
	}

	private void InitServerInfo ()
	{
		DistrictSetting lastSetting = ServerManager.Instance ().GetLastLoginDistrictSetting ();
		UILabel lastServerLab = lgSpriteLink.GetSpriteText ("lastserver");
		string cstr = string.Empty;
		// The label shows the last server used, or the recommended one if there was none. Either
		// way it is nudged down by half its localScale.y, which these labels use as their size.
		if (lastSetting != null) {			
			LanguageManager.Instance.SetSpriteTextWithStringId (lastServerLab, "login.nowServer", new object[]{ lastSetting.serverName });
			lastServerLab.transform.localPosition = new Vector3 (lastServerLab.transform.localPosition.x, lastServerLab.transform.localPosition.y - lastServerLab.transform.localScale.y / 2, lastServerLab.transform.localPosition.z);
		} else {
			lastSetting = ServerManager.Instance ().GetRecommendedDistrictSetting ();
			if (lastSetting != null) {
				LanguageManager.Instance.SetSpriteTextWithStringId (lastServerLab, "login.recommendedServer", new object[]{ lastSetting.serverName });
				lastServerLab.transform.localPosition = new Vector3 (lastServerLab.transform.localPosition.x, lastServerLab.transform.localPosition.y - lastServerLab.transform.localScale.y / 2, lastServerLab.transform.localPosition.z);
			} else {
				Debug.LogError ("Recommended distribute not got");
			}
		}

		if (startBtn) {
			startBtn.gameObject.SetActive (true);
			startBtnTween.Play ();
			// The UIButtonMessage is added each time this runs, wiring the start button to
			// OnClickStart.
			UIButtonMessage msg = startBtn.gameObject.AddComponent<UIButtonMessage> ();
			msg.target = this.gameObject;
			msg.functionName = "OnClickStart";
		}

		if (serverBtn) {
			serverBtn.gameObject.SetActive (true);
			serverBtnTween.Play ();
			UIButtonMessage msg = serverBtn.gameObject.AddComponent<UIButtonMessage> ();
			msg.target = this.gameObject;
			msg.functionName = "OnClickServer";
		}

		cstr = LanguageManager.Instance.GetTextById ("login.newserver");
		lastServerLab = lgSpriteLink.GetSpriteText ("newserver");
		LanguageManager.Instance.SetSpriteText (lastServerLab, cstr);

		// Adds each server marked New on its own indented line, and the label moves down half its
		// scale for every line. Example: two new servers move it down twice.
		foreach (DistrictSetting item in ServerManager.Instance().ServerList) {
			if (item.serverType == ServerType.ServerType_New) {
				cstr += "\n  " + item.serverName.Trim ();
				LanguageManager.Instance.SetSpriteText (lastServerLab, cstr);
				lastServerLab.transform.localPosition = new Vector3 (lastServerLab.transform.localPosition.x, lastServerLab.transform.localPosition.y - lastServerLab.transform.localScale.y / 2, lastServerLab.transform.localPosition.z);
			}

		}
	}

	private void OnClickServer ()
	{
		startBtn.gameObject.SetActive (false);
		serverBtn.gameObject.SetActive (false);		
		// The list panel is loaded with LanguageManager.ResourceLoad, unlike the login prefab,
		// which uses Resources.Load.
		GameObject go = Instantiate (LanguageManager.Instance.ResourceLoad (Consts.LoginPrefabPath + Consts.LG_02Servers)) as GameObject;
		SpriteLink sl = go.GetComponent<SpriteLink> ();
		GameObject newButton = null;		
		grid = sl.GetScroll ("ServerList").grid;
		draggablePanel = sl.GetScroll ("ServerList").panel;
		DistrictSetting lastSetting = ServerManager.Instance ().GetLastLoginDistrictSetting ();
		if (lastSetting != null) {
			newButton = NGUITools.AddChild (go, LanguageManager.Instance.ResourceLoad (Consts.LoginPrefabPath + Consts.LG_03ServerBtn) as GameObject);	
			// Assigning transform.parent keeps the world transform, so scale and position are
			// reset afterwards to put the button at the slot's origin.
			newButton.transform.parent = sl.GetTransform("lastTrans");	
			newButton.transform.localScale = new Vector3 (1f, 1f, 1f);
			newButton.transform.localPosition = new Vector3 (0, 0, 0);
			UILabel lab = NGUITools.GetComponentInChildren<UILabel> (newButton);
			LanguageManager.Instance.SetSpriteText (lab, lastSetting.serverName.Trim());
			// The server index is stored on the button; OnClickOneServer reads it back as an int.
			newButton.GetComponent<UIButton> ().data = (int)lastSetting.index;
			// The second UISprite in the button is the server-type badge: it is destroyed for
			// common servers and otherwise set to the icon for that type.
			if (newButton.transform.GetComponentsInChildren<UISprite> ().Length > 1) {
				UISprite icon = newButton.transform.GetComponentsInChildren<UISprite> () [1];
				if ((int)lastSetting.serverType == (int)ServerType.ServerType_Common) {
					Destroy (icon.gameObject);
				} else {
					icon.spriteName = Consts.GetServerIconName(lastSetting.serverType.ToString());
				}
			}
			
			UIButtonMessage msg = newButton.AddComponent<UIButtonMessage> ();
			msg.target = this.gameObject;
			msg.functionName = "OnClickOneServer";
		}
		
		// The second slot, recommendTrans, shows what GetFrontLastLoginDistrictSetting returns and
		// is built the same way as the last-login slot above.
		lastSetting = ServerManager.Instance ().GetFrontLastLoginDistrictSetting ();
		if (lastSetting != null) {
			newButton = NGUITools.AddChild (go, LanguageManager.Instance.ResourceLoad (Consts.LoginPrefabPath + Consts.LG_03ServerBtn) as GameObject);			
			newButton.transform.parent = sl.GetTransform("recommendTrans");	
			newButton.transform.localScale = new Vector3 (1f, 1f, 1f);
			newButton.transform.localPosition = new Vector3 (0, 0, 0);			
			UILabel lab = NGUITools.GetComponentInChildren<UILabel> (newButton);
			LanguageManager.Instance.SetSpriteText (lab, lastSetting.serverName.Trim());
			newButton.GetComponent<UIButton> ().data = (int)lastSetting.index;
			if (newButton.transform.GetComponentsInChildren<UISprite> ().Length > 1) {
				UISprite icon = newButton.transform.GetComponentsInChildren<UISprite> () [1];
				if ((int)lastSetting.serverType == (int)ServerType.ServerType_Common) {
					Destroy (icon.gameObject);
				} else {
					icon.spriteName = Consts.GetServerIconName(lastSetting.serverType.ToString());
				}
			}
			
			UIButtonMessage msg = newButton.AddComponent<UIButtonMessage> ();
			msg.target = this.gameObject;
			msg.functionName = "OnClickOneServer";
		}
		
		// Every server in the list gets a button in the scroll grid.
		foreach (DistrictSetting setting in ServerManager.Instance().ServerList) {
			newButton = NGUITools.AddChild (grid.gameObject, LanguageManager.Instance.ResourceLoad (Consts.LoginPrefabPath + Consts.LG_03ServerBtn) as GameObject);				
			UILabel lab = NGUITools.GetComponentInChildren<UILabel> (newButton);
			LanguageManager.Instance.SetSpriteText (lab, setting.serverName.Trim());
			newButton.GetComponent<UIButton> ().data = (int)setting.index;
			if (newButton.transform.GetComponentsInChildren<UISprite> ().Length > 1) {
				UISprite icon = newButton.transform.GetComponentsInChildren<UISprite> () [1];
				if ((int)setting.serverType == (int)ServerType.ServerType_Common) {
					Destroy (icon.gameObject);
				} else {
					icon.spriteName = Consts.GetServerIconName(setting.serverType.ToString());
				}
			}
			UIButtonMessage msg = newButton.AddComponent<UIButtonMessage> ();
			msg.target = this.gameObject;
			msg.functionName = "OnClickOneServer";
		}
		// Makes the grid lay the new buttons out again.
		grid.repositionNow = true;
		
		UIButtonMessage closeBtnMsg = sl.GetButton ("closebtn").gameObject.AddComponent<UIButtonMessage> ();
		closeBtnMsg.target = this.gameObject;
		closeBtnMsg.functionName = "OnCloseServerList";
		
		// Pushed onto the SVR stack, which blocks clicks behind it until the panel is closed or a
		// server is picked.
		ShowGO (0, (int)ANCHOR_LAYER.SVR_ANCHOR, go);
		HideBtns ();
	}

	private void OnClickOneServer (GameObject obj)
	{
		int c = (int)obj.GetComponent<UIButton> ().data;
		OnSelectOneServer (c);
	}

	private void OnClickStart (GameObject obj)
	{
		DistrictSetting lastSetting = ServerManager.Instance ().GetLastLoginDistrictSetting ();
		if (lastSetting == null) {
			// Falls back to the recommended server; if neither exists it logs and the flow stays
			// where it is.
			lastSetting = ServerManager.Instance ().GetRecommendedDistrictSetting ();
			if (lastSetting == null) {
				Debug.LogError ("Recommended distribute not got");
				return;
			}
		}
		OnSelectOneServer (lastSetting.index);
	}

	private void OnSelectOneServer (int index)
	{
		// ServerManager is asked to connect to the chosen index. The label is then refreshed from
		// the last-login setting, the server list panel is popped, and the flow moves on, from
		// InitControls to CheckServerState.
		ServerManager.Instance ().ConnectOneServer (index);
		Debug.Log ("connect to one server, index: " + index);
		DistrictSetting lastSetting = ServerManager.Instance ().GetLastLoginDistrictSetting ();
		UILabel lastServerLab = lgSpriteLink.GetSpriteText ("lastserver");
		if (lastSetting != null) {
			LanguageManager.Instance.SetSpriteTextWithStringId (lastServerLab, "login.nowServer", new object[]{ lastSetting.serverName });
		}
		Instance.DestroyGO ((int)CAMERA_LAYER.LG_CAMERA, (int)ANCHOR_LAYER.SVR_ANCHOR);	
		SwitchState ();
	}

	private void OnCloseServerList ()
	{
		// Pops the server list and shows the start and server buttons again, undoing
		// OnClickServer.
		DestroyGO ((int)CAMERA_LAYER.LG_CAMERA, (int)ANCHOR_LAYER.SVR_ANCHOR);
		ShowBtns ();
	}
	
	private void OnClickLogOutBtn (GameObject go)		
	{		
		UIButton logoutBtn = lgSpriteLink.GetButton ("logoutBtn");
		
		// Each client type calls its platform logout where one exists and clears the same
		// PlayerPrefs account key that OnStart read, so the logout button stays hidden on the next
		// start.
		if (Consts.CLIENTTYPE == EClientType.ClientType_Rekoo) {
			NativeInterface.LogoutRK_Wrapper ();
			PlayerPrefs.SetString (Consts.ELMERO_ACCOUNT, string.Empty);
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_TongBuTui) {
			NativeInterface.LogOutTB_Wrapper ();
			PlayerPrefs.SetString (Consts.TB_ACCOUNT, string.Empty);
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS)
		{
			PPInit.Instance().PPLogout();		
			PlayerPrefs.SetString(Consts.PP_ACCOUNT, string.Empty);	
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_MM || Consts.CLIENTTYPE == EClientType.ClientType_91)
		{
			NativeInterface.Logout91_Wrapper();
			PlayerPrefs.SetString(Consts.ND91_ACCOUNT, string.Empty);	
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_AppStore_CH)
		{
			NativeInterface.LogoutRK_Wrapper();
			PlayerPrefs.SetString(Consts.ELMERO_ACCOUNT, string.Empty);	
		}
		else if(Consts.CLIENTTYPE == EClientType.ClientType_FastUse)
		{
			NativeInterface.LogOutKY_Wrapper();
			PlayerPrefs.SetString(Consts.KY_ACCOUNT, string.Empty);
		}	
		else if (Consts.CLIENTTYPE == EClientType.ClientType_UC_Android) 
		{
			UCInit.Instance().UCLogout();
			PlayerPrefs.SetString(Consts.UC_ACCOUNT, string.Empty);
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_YouMi_Andriod) 
		{
			PlayerPrefs.SetString(Consts.UMI_ACCOUNT, string.Empty);
		}
		else if (Consts.CLIENTTYPE == EClientType.ClientType_OPPO_Andriod) 
		{
			PlayerPrefs.SetString(Consts.OPPO_ACCOUNT, string.Empty);
		}

		logoutBtn.gameObject.SetActive (false);

		Debug.Log ("Here show logoutSuccess...");
		// Shows the localized logout message through ShowErrorGO.
		Instance.ShowErrorGO (LanguageManager.Instance.GetTextByIdWithArgs ("static.logoutSuccess",null), string.Empty);
		
	}

	private void ShowBtns ()
	{
		startBtn.gameObject.SetActive (true);
		serverBtn.gameObject.SetActive (true);
	}

	private void HideBtns ()
	{
		startBtn.gameObject.SetActive (false);
		serverBtn.gameObject.SetActive (false);
	}
	
	private bool isRemember;

	/// <summary>
	/// Shows the input.
	/// </summary>
	public void ShowInput ()
	{
		// Runs only in State_Login, which Step11_StartLogin reaches through SwitchState; in any
		// other state it logs and does nothing.
		if(nowState != ENLoginSceneState.State_Login)
		{
			Debug.LogError("Login state error: " + nowState);
			return;
		}
		GameObject go = Instantiate (Resources.Load (Consts.LoginPrefabPath + Consts.LG_04Account)) as GameObject;
		
		SpriteLink sl = go.GetComponent<SpriteLink> ();
		
		// Fills the fields with the account and password saved by SendAccountAndPassword when
		// "remember" was on.
		if (PlayerPrefs.GetString ("account") != string.Empty) {
			go.GetComponent<SpriteLink> ().GetTextField ("name").text = PlayerPrefs.GetString ("account");
		}
		if (PlayerPrefs.GetString ("password") != string.Empty) {
			go.GetComponent<SpriteLink> ().GetTextField ("password").text = PlayerPrefs.GetString ("password");
		}
		
		UIButtonMessage uiMsg = UIButtonMessage.AttachUIButtonMessageForGO (sl.GetCheckBox ("remember").gameObject);
		uiMsg.functionName = "OnClickRemember";
		uiMsg.target = this.gameObject;

		// Only a stored 1 counts as checked; a missing key (-1) or 0 leaves the box clear.
		if (PlayerPrefs.GetInt ("remember", -1) == 1) {
			isRemember = true;
			sl.GetCheckBox ("remember").isChecked = true;
		} else {
			isRemember = false;
			sl.GetCheckBox ("remember").isChecked = false;
		}
		
		UIButton btn = sl.GetButton ("yes");
		uiMsg = btn.gameObject.AddComponent<UIButtonMessage> ();
		uiMsg.target = this.gameObject;
		uiMsg.functionName = "SendAccountAndPassword";
		
		btn = sl.GetButton ("no");
		uiMsg = btn.gameObject.AddComponent<UIButtonMessage> ();
		uiMsg.target = this.gameObject;
		uiMsg.functionName = "OnCloseAccount";
		
		// Replaces every stacked panel with the account panel instead of pushing it on top.
		this.DestroyAndShow (CAMERA_LAYER.LG_CAMERA, ANCHOR_LAYER.SVR_ANCHOR, go);
	}

	void OnClickRemember (GameObject obj)
	{
		UIToggle uiToggle = obj.GetComponent<UIToggle> ();
		bool toggleCheck = uiToggle.isChecked;
		
		// The choice is saved at once, so it holds even if the player never submits.
		if (toggleCheck) {
			isRemember = true;
			PlayerPrefs.SetInt ("remember", 1);
			
		} else {
			isRemember = false;
			PlayerPrefs.SetInt ("remember", 0);
		}
	}

	private void SendAccountAndPassword (GameObject go)
	{
		// go is the clicked "yes" button; its parent must carry the panel's SpriteLink for the
		// fields to be found.
		string account = go.transform.parent.GetComponent<SpriteLink> ().GetTextField ("name").text;
		string password = go.transform.parent.GetComponent<SpriteLink> ().GetTextField ("password").text;

		if (isRemember) {
			PlayerPrefs.SetString ("account", account);
			PlayerPrefs.SetString ("password", password);
		}
		
		string selectPlatformUrl = StoredData.Instance().GetValueByKey(Consts.Store_WebAuthenUrl);
		Debug.Log (selectPlatformUrl + "login.php?id=" + WWW.EscapeURL (account));
		// The account is URL-escaped into the query string and the password goes in the POST form
		// body of the request to the stored web auth address.
		selectPlatformUrl += string.Format("login.php?id={0}", WWW.EscapeURL (account));
		WWWForm form = new WWWForm ();
		form.AddField ("password", password);
		WWW fdata = new WWW (selectPlatformUrl, form);
		StoredData.Instance().StoreKeyObjValue(Consts.Store_TestPlatformId, account);
		// The account and platform type are saved to StoredData before the request is sent.
		StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, string.Empty+(uint)EPlatform.Test);

		StartCoroutine (WaitForRequest (fdata));
	}
	
	public IEnumerator WaitForRequest (WWW www)
	{
		// Clicks stay blocked until the web request finishes. Every path after it unblocks except
		// the catch, where an exception is only logged.
		BlockManager.Instance ().Block (string.Empty, false);
		yield return www;
		// check for errors
		if (www.error == null) {			
			string wwwStr = www.text;
			Debug.Log("[Login web return] Converting to json: " + wwwStr);
			BlockManager.Instance ().Unblock ();
			// An empty body ends the coroutine without an error or a login request.
			if (string.IsNullOrEmpty (wwwStr)) {
				yield break;
			}
			try {
				IDictionary res = (IDictionary)MiniJSON.jsonDecode (wwwStr);

				if (res == null) {
					Debug.LogWarning ("Authen failed. Json data returns null. Maybe format error.");
					yield break;
				}

				// Only ErrorCode 1 counts as success; any other value shows error 102 and stops. A
				// missing key or a value that is not a number throws and is logged by the catch.
				int errorCode = int.Parse (res ["ErrorCode"].ToString ());
				string sessionId = string.Empty;
				if (errorCode != 1) {
					Debug.LogWarning ("Authen failed. Error code: " + errorCode);
					
					// show error
					ErrorCodeController.Instance.ShowError (102u);

					yield break;
				}

				// get session Id
				sessionId = res ["SessionId"].ToString ();
				Debug.Log ("Errcode: " + errorCode + ", sessionId: " + sessionId);

				// set login req data
				System.Collections.Hashtable data = new System.Collections.Hashtable ();
				// The game-server login payload is a JSON object with platform, account id from
				// the response, session id and client type, sent together with the device type,
				// MAC address and IMEI.
				data ["Platform"] = (uint)EPlatform.Test;
				data ["Id"] = res ["account"].ToString ();
				data ["Session"] = sessionId;
				data ["ClientType"] = (uint) Consts.CLIENTTYPE;
				string serialized = MiniJSON.jsonEncode (data);
				Debug.Log ("Json: " + serialized);

				// send login data
				protocol.CGLoginReq lr = new protocol.CGLoginReq ();
				lr.info = serialized;

				lr.device = NativeInterface.GetDeviceType_Wrapper();
				lr.mac = NativeInterface.GetMacAddr_Wrapper();
				lr.imei = NativeInterface.GetIMEI_Wrapper();
				LSNetManager.Instance.SendData ("protocol.CGLoginReq", lr, false);
			} catch (Exception e) {
				Debug.LogError ("Web authenticate failed, exception: " + e.ToString ());
			}
		} else {
			Debug.LogWarning ("WWW Error: " + www.error);
			BlockManager.Instance ().Unblock ();
		}
	}

	void OnCloseAccount(){
		// Cancelling the account panel only closes the socket through ResetState.
		ResetState ();
	}
	
	public void ChangeProgress (float percent)
	{
		if (!progress.gameObject.active) {
			progress.gameObject.SetActive (true);
		}	
		// Zero resets the bar at once. A higher target is animated over MIN_COMPLETE_TIME; an
		// equal or lower one stops the animation and leaves the bar where it is. Example: at 0.6,
		// a call with 0.4 leaves 0.6 showing.
		if (percent == 0f) {
			progress.sliderValue = 0f;
			needChangeProgress = false;
		} else {
			targetPercent = percent;
			if(targetPercent > progress.sliderValue) {
				addSpeed = (targetPercent - progress.sliderValue)/MIN_COMPLETE_TIME;
				needChangeProgress = true;
			}
			else {
				needChangeProgress = false;
			}
		}

	}

	public void SetProgressText (string showText)
	{
		// Text is set through LanguageManager, as elsewhere in this class.
		LanguageManager.Instance.SetSpriteText (progressText, showText);
	}

	public void HideProgress ()
	{
		// Checks the active flag first and deactivates the bar only if it is showing.
		if (progress.gameObject.active) {
			progress.gameObject.SetActive (false);
		}	
	}
}
