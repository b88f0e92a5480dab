// Component of the scene.
// Operate the GameObject in it.

using System;
using System.Collections.Generic;
using UnityEngine;
using data;
using protocol;
using System.Collections;
using System.Reflection;

/// <summary>
/// Runs the game scene's UI layering through a singleton set on awake and cleared on destroy. It
/// places GameObjects under camera 0's anchors, keeps main-UI panels as a stack under one root
/// object, and after each change recomputes full-screen blockers under the chat, main and two modal
/// layers. Closing is animated: AttachAnim is given the name of a method here to run when the tween
/// ends, which finishes the removal and notifies the help guide. Dialog buttons call back by method
/// name, carrying the layer or item as data. Reward displays, a queued notice wave and item popups
/// of several kinds all go through ShowGO.
/// </summary>
public delegate void OnClickSureDelegate(object data);

public class GameSceneController : ISceneController
{
    /// <summary>
    /// Layer ids in declaration order, 0 to 20; callers pass them around as int. The BEGIN and END
    /// members only bracket the map and UI ranges that GetAnchorIdx tests, so they have no anchor
    /// of their own. Inserting a member shifts every later value and every anchor index derived
    /// from it, and callers that pass raw numbers such as 6, 8, 10, 12 or the fixed index 14 would
    /// then point at different layers.
    /// </summary>
    public enum ANCHOR_LAYER
    {
		GS_MAP_BEGIN,
        GS_MAPNOANCHOR, //地图锚
        GS_MAP_END,
		GS_UI_BEGIN,
        GS_UI_MAIN_MENU,//主菜单
        GS_UI_CHAT_BLOCK,//聊天屏蔽层
        GS_UI_CHAT, //聊天UI
        GS_UI_MAIN_BLOCK, //主UI屏蔽层
        GS_UI_MAIN, //主UI界面
        GS_UI_MODULE_BLOCK, //模块界面1的屏蔽层
        GS_UI_MODULE, //模块界面1
        GS_UI_MODULE_2_BLOCK, //模块界面2的屏蔽层
        GS_UI_MODULE_2, //模块界面2
        GS_MESSAGE, //消息界面
        GS_FIGHT, //战斗控制器
        GS_FIGHT_MODULE, //战斗结束弹出对话框使用（用户创建）
        GS_UI_ANIM, //播放动画使用（用户创建）
        GS_UI_HELP, //新手引导使用
        GS_UI_ERROR,//错误
        GS_FIGHT_NOTICE_SHOW, //战斗提示使用（用户创建）
		GS_UI_END,
    };

    /// <summary>
    /// Both camera ids are 0, so GS_CMAP and GS_CUI select the same entry, AllCameras[0];
    /// GS_CAMERA_COUNT is the minimum camera count that OnStart reports against.
    /// </summary>
    public enum CAMERA_LAYER
    {
        GS_CMAP = 0,    //地图相机
        GS_CUI = 0,     //UI主相机
		GS_CAMERA_COUNT = 1,
    };

	public const float DEFAULT_CAMERA_SIZE = 1.2f;
	
	/// <summary>
	/// Backing field for Instance; assigned in OnAwake and reset to null in OnDestroyCallBack, so
	/// it is null before the scene wakes and after it is destroyed.
	/// </summary>
	private static GameSceneController instance;
	
	/// <summary>
	/// Read by this class too (ShowAnim, ShowRewards and others call Instance.ShowGO), so those
	/// calls need the instance to be set.
	/// </summary>
	public static GameSceneController Instance
	{
		get
		{ 
			return instance;
		}
	}
	
	/// <summary>
	/// Tracks whether a main-UI slide or shrink tween is running; DestroyGO ignores main-layer pops
	/// while it is Moving.
	/// </summary>
	private enum EMainUIState
	{
		MainUIState_Normal = 0,
		MainUIState_Moving = 1,
	};
	
	/// <summary>
	/// Set to Moving when a second or later main panel is pushed or the top one is popped, and back
	/// to Normal by OnShowGONewPanelOpen, OnShowGOOldPanelHide, OnDestroyGOOldPanelShow and the
	/// empty-stack branch of OnDestroyGOPanelClose.
	/// </summary>
	private EMainUIState nowMainUIState;
    
    //List类型的dictionary，store主UI界面上的panel
    private List<GameObject> panelUIChildren = new List<GameObject>();
	
    /// <summary>
    /// Client constants table, fetched in OnAwake; the wave positions and timings and
    /// SetMapCameraSize read from it, so it must be set before either runs.
    /// </summary>
    private Client_ConstantsConfig ccc;

    /// <summary>
    /// Container placed under the GS_UI_MAIN anchor that holds every main panel. Panels are stacked
    /// at growing y inside it and the whole root is tweened downward, so sliding this one object is
    /// what brings the top panel into view. Its child count decides the main blocker in ReBlockUI.
    /// </summary>
    private GameObject uiRootGO;
	
	/// <summary>
	///聊天界面屏蔽层，当且仅当聊天界面上有子节点的时候enable
	/// </summary>
	private GameObject chatUICollider;
	
	/// <summary>
	///主UI界面屏蔽层，当且仅当主界面上有子节点的时候enable
	/// </summary>
	private GameObject mainUICollider;
	
	/// <summary>
	///模块1屏蔽层，当且仅当模块界面1上有子节点的时候enable
	/// </summary>
	private GameObject modalCollider;
	
	/// <summary>
	/// Blocker under the second modal layer, made in OnStart; ReBlockUI turns it on whenever the
	/// GS_UI_MODULE_2 anchor has any child, whether that child is active or not.
	/// </summary>
	private GameObject modal2Collider;
	
	/// <summary>
	///Current camera size during fight scene.
	/// </summary>
	private float fightSceneCameraSize;
	public float FightSceneCameSize
	{
		get { return fightSceneCameraSize; }
	}

    /// <summary>
    /// Components switched off by HideHiddenObjs and back on by ShowHiddenObjs as main panels
    /// appear and all go away. Only this array is null-checked, and a null value makes both methods
    /// return early, so hiddenGOs must be non-null whenever this one is set.
    /// </summary>
    public Behaviour[] hiddenBehaviours;
    /// <summary>
    /// Objects deactivated and reactivated together with hiddenBehaviours; they are skipped
    /// whenever hiddenBehaviours is null.
    /// </summary>
    public GameObject[] hiddenGOs;
   
    /// <summary>
    /// Number of equipment entries not bound to any card (cardId 0) at the last snapshot;
    /// SetPrimiEquipNumAndSkillNum sets it and CheckIfToManyThingsInOneBag compares against it, so
    /// the full-bag warning appears only when the count has changed.
    /// </summary>
    private int lastEquipNum;
    /// <summary>
    /// Same snapshot for skills, counting only those with cardId 0 that are not gifts.
    /// </summary>
    private int lastSkillNum;

    /// <summary>
    /// Queue of floating notice texts. The head stays in the list while it is on screen and is
    /// removed only when the next one starts, so a count of 1 right after adding means nothing was
    /// playing.
    /// </summary>
    private List<string> waveTexts = new List<string>();
    /// <summary>
    /// Lines for the chest-opening animation: parameter awards first, then items. ShowNextText
    /// removes the head as each label starts and stops chaining when the list is empty.
    /// </summary>
    private List<string> boxTexts = new List<string>();
    /// <summary>
    /// Font size for waves; every ShowNotice call overwrites it, and Wave reads it when each queued
    /// notice starts, so a later call also changes the size of notices still waiting.
    /// </summary>
    private int waveLabelSize;
    /// <summary>
    /// Start y of the notice slide, config constant 20.
    /// </summary>
    private float worldWavePrimPos;
    /// <summary>
    /// End y of the notice slide, config constant 21.
    /// </summary>
    private float worldWaveOverPos;
    /// <summary>
    /// Slide duration, and also the delay before the 0.5 second fade begins, config constant 24.
    /// </summary>
    private float noticeWaveTime;
    /// <summary>
    /// Time after a notice starts before the next queued one is shown, config constant 25; if it is
    /// shorter than the slide plus fade, consecutive notices overlap on screen.
    /// </summary>
    private float nextNoticeWaveTime;

    /// <summary>
    /// Owned count of the item in the use-several dialog, the upper bound for nowNum.
    /// </summary>
    private uint maxNum;
    /// <summary>
    /// Quantity chosen in the use-several dialog; starts at 1 and is clamped after every button
    /// press.
    /// </summary>
    private int nowNum;
    /// <summary>
    /// Count label of the use-several dialog, rewritten by RefreshNum.
    /// </summary>
    private UILabel numLabel;

    /// <summary>
    /// Id of the equipment waiting for sell confirmation; OnClickSellOneEquip stores it and
    /// SellModalDel sends it, so only the most recent request is kept.
    /// </summary>
    private PBUniqueId sellId;

    /// <summary>
    /// Makes ShowMainMenu create the main menu at most once per controller.
    /// </summary>
    private bool hasMainMenuShown;
    
	#region GameSceneController Initialization
    /// <summary>
    /// Order inside this method matters: Instance is set first so code reached from here can use
    /// it, the constants are read before any Wave can start, and uiRootGO exists before
    /// OnGoBackToMainScene or any ShowGO for the main layer. AllCameras[0] is already used here,
    /// before OnStart logs a missing camera.
    /// </summary>
    public override void OnAwake()
    {			

        instance = this;
		Debug.Log("this scene is 04_Game.GameSceneController");
		
		// The as cast gives null if the entry has another type, and the four reads below need a
		// non-null table.
		ccc = ConfigInstance.Instance()
        .GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Client_Constants)
        as Client_ConstantsConfig;
		
		// Ids 20, 21, 24 and 25 give the wave's start and end y, its slide time and the gap to the
		// next notice, as used in Wave.
		worldWavePrimPos = ccc.GetConstantFloatValueById(20u);
		worldWaveOverPos = ccc.GetConstantFloatValueById(21u);
		noticeWaveTime = ccc.GetConstantFloatValueById(24u);
		nextNoticeWaveTime = ccc.GetConstantFloatValueById(25u);
		
        // Main panels go under this root rather than straight under the anchor so the whole stack
        // can be slid as one object.
        uiRootGO = new GameObject("UIRootGO");
		// GetAnchorIdx maps GS_UI_MAIN, value 8, to index 8 - 4 = 4.
		int uiRootGOAnchorIdx = GetAnchorIdx(ANCHOR_LAYER.GS_UI_MAIN);
		UIHelper.AddGO2ExistPanel(AllCameras[0].allAnchors[uiRootGOAnchorIdx].gameObject, uiRootGO);
        

        // Resources are cleared here and again inside OnGoBackToMainScene below.
        ResourceLoader.TrueClearAllResource(true);
		
		// Hide Loading screen
		BlockManager.Instance().HideLoading();
		
		// Its bool result is always true and is not used here; it also asks the map to load when a
		// MapController exists.
		OnGoBackToMainScene();//create the main scene-> navigator scene
    } 
	
	/// <summary>
	/// Builds the four blockers, each parented to its own BLOCK anchor so it draws between that
	/// layer's content and the layers below, and leaves them inactive until ReBlockUI enables them.
	/// ReBlockUI uses the two modal blockers without a null check, so any ShowGO or DestroyGO that
	/// reaches it must come after this method.
	/// </summary>
	protected override void OnStart()
	{	
		// A missing camera is only logged; every AllCameras[0] access below still assumes one
		// exists.
		if(AllCameras.Count < 1)
        {
            Debug.LogError("Camera count is " + AllCameras.Count + "lower than: "
                            + CAMERA_LAYER.GS_CAMERA_COUNT);
        }
		
		
		// mRoot is only filled when not already set, from the nearest UIRoot above this object.
		if (mRoot == null)
            mRoot = NGUITools.FindInParents<UIRoot>(this.gameObject);

        // Alpha 0 makes the chat blocker invisible, but its BoxCollider still catches clicks on
        // what lies below.
        chatUICollider = CreateBlocker("Texture02/000GongYong", "HeiKuai", UISprite.Type.Sliced, 0f);
		int anchorIdx = GetAnchorIdx(ANCHOR_LAYER.GS_UI_CHAT_BLOCK);
        UIHelper.AddGO2ExistPanel(AllCameras[0].allAnchors[anchorIdx].gameObject, chatUICollider);
        chatUICollider.SetActive(false);
        
        // The main blocker is fully opaque, so it hides the map while main panels are open.
        mainUICollider = CreateBlocker("Texture02/000GongYong", "000BG34", UISprite.Type.Sliced, 1f);
        anchorIdx = GetAnchorIdx(ANCHOR_LAYER.GS_UI_MAIN_BLOCK);
        UIHelper.AddGO2ExistPanel(AllCameras[0].allAnchors[anchorIdx].gameObject, mainUICollider);
        mainUICollider.SetActive(false);
        

        // Modal blockers dim what lies below at 60 percent opacity.
        modalCollider = CreateBlocker("Texture02/MainMenu", "HeiKuai", UISprite.Type.Sliced, 0.6f);
        anchorIdx = GetAnchorIdx(ANCHOR_LAYER.GS_UI_MODULE_BLOCK);
        UIHelper.AddGO2ExistPanel(AllCameras[0].allAnchors[anchorIdx].gameObject, modalCollider);
        modalCollider.SetActive(false);
        

        // A separate blocker for the second modal layer so both modals can be stacked, each with
        // its own dimming.
        modal2Collider = CreateBlocker("Texture02/MainMenu", "HeiKuai", UISprite.Type.Sliced, 0.6f);
        anchorIdx = GetAnchorIdx(ANCHOR_LAYER.GS_UI_MODULE_2_BLOCK);
        UIHelper.AddGO2ExistPanel(AllCameras[0].allAnchors[anchorIdx].gameObject, modal2Collider);
        modal2Collider.SetActive(false);
        
		
		NewMessageOnMainUIManager.CreateInstance();
		
		StoryTalkController.CreateInstance();

		PoolManager.Instance().Preload(Consts.GamePrefabPath + Consts.GM_018FB);
	}
	
	/// <summary>
	/// Clears the static so Instance returns null once this controller is gone.
	/// </summary>
	protected override void OnDestroyCallBack()
	{
		instance = null;
	}
	#endregion

    /// <summary>
    /// Returns a parent holding a UIPanel with one child sprite that is 20 units wider and taller
    /// than camera 0's screen rect, with a BoxCollider of the same size. For a 1136 by 640 rect the
    /// sprite and collider are 1156 by 660. The caller parents the result under an anchor.
    /// </summary>
    private GameObject CreateBlocker(string atlasPath, string spriteName, UISprite.Type type, float alpha)
    {
        //添加和屏幕同大的屏蔽器
        GameObject goBlocker = new GameObject("Blocker");
        // Local position and scale are set before parenting; AddGO2ExistPanel in the caller does
        // the parenting.
        goBlocker.transform.localPosition = Vector3.zero;
        goBlocker.transform.localScale = Vector3.one;
        UIPanel pnlBlocker = goBlocker.AddComponent<UIPanel>();//在组件上添加一个UI组件用于绘制图像
        
        
        GameObject goBlockerSp = new GameObject("BlockerSprite");
        // The sprite is parented right away so its local values are relative to the blocker root.
        goBlockerSp.transform.parent = goBlocker.transform;
        goBlockerSp.transform.localPosition = Vector3.zero;
        goBlockerSp.transform.localScale = Vector3.one;
        UISprite _sprite = goBlockerSp.AddComponent<UISprite>();
        _sprite.atlas = ResourceLoader.GetAtlas(atlasPath);
        _sprite.spriteName = spriteName;
        _sprite.alpha = alpha;
        _sprite.type = type;

        // The 20 units of margin leave no uncovered edge; the (int) cast truncates any fraction.
        Rect scRect = GetScreenSizeOfCamera(0);
        _sprite.width = (int)(scRect.width + 20);
        _sprite.height = (int)(scRect.height + 20);

        // The collider is then sized to the sprite's width and height with depth 1; the cast needs
        // AddColliderToGO to have attached a BoxCollider.
        AddColliderToGO(goBlockerSp);
        (goBlockerSp.collider as BoxCollider).size = new Vector3((float)_sprite.width, (float)_sprite.height, 1);

        return goBlocker;
    }

    /// <summary>
    /// Count of anchor sets, one per camera; OnStart expects at least 1.
    /// </summary>
    public int GetCamerasCount()
    {
        return AllCameras.Count;
    }
	
	// exposure the camera to UI.
    // to make UI could opreat the state of camera.
    public void SetCameraEnabled(int index, bool enable)
    {
        // Only the upper bound is tested; an index equal to the count or above logs an error and
        // changes nothing.
        if (index < AllCameras.Count)
        {
            AllCameras[index].camera.cachedCamera.enabled = enable;
        }
        else
        {
            Debug.LogError("SetCameraEnabled error index beyond.");
        }
    }
	
    //根据当前的UI的值重新设置mask
    private void ReBlockUI()
    {
        // Rebuilds every blocker from what the layers hold now. Chat and main blockers are active
        // only if some child is itself active (activeSelf), while the two modal blockers only need
        // any child at all. Callers run this after each add or remove so the blockers track the
        // layers.
        if (null != chatUICollider)
        {
            // GetAnchorIdx gives 6 - 4 = 2 for the chat layer.
            Transform chatUI = (AllCameras[0].allAnchors[GetAnchorIdx(ANCHOR_LAYER.GS_UI_CHAT)]).transform;
            if (chatUI.childCount == 0)
            {
                chatUICollider.SetActive(false);
            }
            else
            {
                // Scans for the first active child; inactive leftovers do not keep the blocker on.
                bool enableHided = false;
                for (int i=0; i < chatUI.childCount; i++)
                {
                	if (chatUI.GetChild(i) != null && chatUI.GetChild(i).gameObject.activeSelf)
                	{
                		enableHided = true;
                        break;
                	}
                }
                // Any active chat child keeps the invisible chat blocker on.
                chatUICollider.SetActive(enableHided);
            }
        }

        if (null != mainUICollider)
        {
            // With no main panel left, the blocker goes off and the hidden map objects come back
            // via ShowHiddenObjs.
            if (uiRootGO.transform.childCount == 0)
            {
                mainUICollider.SetActive(false);
				ShowHiddenObjs();
            }else
            {
                bool enableHided = false;
                // The loop stops at the first active panel.
                for (int i=0; i < uiRootGO.transform.childCount; i++)
                {
                	if (uiRootGO.transform.GetChild(i) != null && uiRootGO.transform.GetChild(i).gameObject.activeSelf)
                	{
                		enableHided = true;
                        break;
                	}
                }
				
				// Chat children are hidden while any main panel is active and shown again when
				// every panel is inactive.
				foreach (Transform tService in AllCameras[0].allAnchors[GetAnchorIdx(ANCHOR_LAYER.GS_UI_CHAT)].transform)
				{
					tService.gameObject.SetActive(!enableHided);
				}
				
                // The main blocker follows whether any panel is active, not just present.
                mainUICollider.SetActive(enableHided);
				// Called whenever uiRootGO has children, even if all of them are inactive.
				HideHiddenObjs();
                
            }
        }

        // GS_UI_MODULE_2, value 12, maps to index 8.
        int emodelAnchorIdx = GetAnchorIdx(ANCHOR_LAYER.GS_UI_MODULE_2);
        GameObject goEModuleContainer = AllCameras[0].allAnchors[emodelAnchorIdx].gameObject;
        // Counts every child, active or not, so only detaching the children turns this off.
        if (goEModuleContainer.transform.childCount != 0)
        {
            modal2Collider.SetActive(true);
        }
        else
        {
            modal2Collider.SetActive(false);
        }

        // GS_UI_MODULE, value 10, maps to index 6.
        emodelAnchorIdx = GetAnchorIdx(ANCHOR_LAYER.GS_UI_MODULE);
        goEModuleContainer = AllCameras[0].allAnchors[emodelAnchorIdx].gameObject;
        if (goEModuleContainer.transform.childCount != 0)
        {
            modalCollider.SetActive(true);
        }
        else
        {
            modalCollider.SetActive(false);
        }
    }

    private int GetAnchorIdx(ANCHOR_LAYER anch_lay)
    {
        // Maps a layer to its index in allAnchors: map layers inside the open range
        // GS_MAP_BEGIN..GS_MAP_END use value - 1, UI layers inside GS_UI_BEGIN..GS_UI_END use
        // value - 4. Anything else, including the four marker values, falls back to 0.
        int anch_idx = 0;

        if ((anch_lay > ANCHOR_LAYER.GS_MAP_BEGIN) && (anch_lay < ANCHOR_LAYER.GS_MAP_END))
        {
            // GS_MAPNOANCHOR, value 1, becomes 0, the same index GS_UI_MAIN_MENU gets.
            anch_idx = (int)anch_lay - 1;
        }
        else if ((anch_lay > ANCHOR_LAYER.GS_UI_BEGIN) && (anch_lay < ANCHOR_LAYER.GS_UI_END))
        {
            // Subtracts 3 for the map range and 1 for GS_UI_BEGIN: GS_UI_MAIN_MENU 4 gives 0,
            // GS_UI_CHAT 6 gives 2, GS_UI_MAIN 8 gives 4, GS_UI_ANIM 16 gives 12, GS_UI_ERROR 18
            // gives 14, GS_FIGHT_NOTICE_SHOW 19 gives 15.
            anch_idx = (int)anch_lay - 3 - 1;
        }

        return anch_idx;
    }

    /// <summary>
    /// Loads a prefab by path, instantiates it and shows it on the given layer; returns the new
    /// instance, or null after logging when the prefab is missing, in which case nothing is shown.
    /// </summary>
    public GameObject ShowGO(CAMERA_LAYER cam_lay, ANCHOR_LAYER anch_lay, string prefabPath)
    {
		GameObject prefab = ResourceLoader.GetPrefab(prefabPath);
		if (prefab == null)
		{
			Debug.LogError("Prefab path not found: " + prefabPath);
			return null;
		}
		
		GameObject inst = Instantiate(prefab) as GameObject;

        // Both camera ids cast to 0.
        ShowGO((int)cam_lay, (int)anch_lay, inst);
        
        return inst;
    }
	
    /// <summary>
    /// Routes a new object by layer. The main layer pushes onto the panel stack with a slide, the
    /// chat layer stops the hero, both modal layers replace their current dialog with a scale-in,
    /// the main-menu layer binds UIAnchor cameras, and every other layer simply parents the object
    /// under its anchor without touching the blockers.
    /// </summary>
    public override void ShowGO(int cameraLayer, int anchorLayer, GameObject go)
    {
        ANCHOR_LAYER anch_lay = (ANCHOR_LAYER)anchorLayer;

        int anch_idx = GetAnchorIdx(anch_lay);

        if (ANCHOR_LAYER.GS_UI_MAIN == anch_lay)//设置主UI界面
        {
            // Main panels go under uiRootGO, not under the GS_UI_MAIN anchor itself.
            UIHelper.AddGO2ExistPanel(uiRootGO, go);
			
			// make new child centered at the top of the screen
            go.transform.localPosition = new Vector3(0f, panelUIChildren.Count * moveStep, go.transform.localPosition.z);
            if (MapController.Instance != null)
            {
                MapController.Instance.HeroStopMove();//while the main UI is opened, do nothing
            }
			
			// make the previous one hide
			if (panelUIChildren.Count == 0)//first
			{
				// The first panel needs no slide: ANIM_NO_ANIM leads straight to
				// OnShowGONewPanelOpen, which sets the state back to Normal.
				go.transform.localScale = Vector3.one;
				AttachAnim(ISceneController.ANIM_TYPE.ANIM_NO_ANIM, go, "OnShowGONewPanelOpen", go);
			}else
			{
				// Every earlier panel is deactivated so only the new one is visible after the
				// slide.
				for (int i=0; i<panelUIChildren.Count; ++i)
				{
					if (panelUIChildren[i].activeSelf)
						panelUIChildren[i].SetActive(false);
				}
				
				// the backgroud anim: the original box is moving up
				go.transform.localScale = Vector3.one;
				// Example: with two panels already stacked, the new one sits at y = 2 * moveStep
				// and the root slides to -2 * moveStep, so the new panel ends at the anchor's
				// origin.
				float posY = 0f - panelUIChildren.Count * moveStep;
				// Moving blocks DestroyGO on the main layer until OnShowGOOldPanelHide resets it.
				nowMainUIState = EMainUIState.MainUIState_Moving;
	           	// The slide moves uiRootGO, not the panel; its finish runs OnShowGOOldPanelHide.
	           	AttachAnim(ISceneController.ANIM_TYPE.ANIM_POSITION, uiRootGO, "OnShowGOOldPanelHide", go, posY);

			}
			// Added after the position and slide are worked out, since both use the count before
			// this panel.
			panelUIChildren.Add(go);
            // The first panel turns the main blocker on and hides the map objects.
            ReBlockUI();
        } 
        else if (ANCHOR_LAYER.GS_UI_CHAT == anch_lay)//聊天button
        {
			// Chat content lands on anchor index 2.
			UIHelper.AddGO2ExistPanel(AllCameras[0].allAnchors[GetAnchorIdx(ANCHOR_LAYER.GS_UI_CHAT)].gameObject, go);
            if (MapController.Instance != null)
            {
                MapController.Instance.HeroStopMove();
            }
            ReBlockUI();
        }
		else if (ANCHOR_LAYER.GS_UI_MODULE == anch_lay)
		{
			// Replacing a dialog: the current children are destroyed and detached before the new
			// one is added.
			GameObject delFromDict = AllCameras[cameraLayer].allAnchors[anch_idx].gameObject;
			int childCount = delFromDict.transform.childCount;
			
			for (int i = 0; i < childCount; ++i) 
			{
                GameObject child = delFromDict.transform.GetChild(0).gameObject;
                GameObject.Destroy(child);
			}
			
			// Destroy takes effect at the end of the frame, so DetachChildren is what makes the
			// anchor's child count drop right away for the ReBlockUI call below.
			delFromDict.transform.DetachChildren();
            // Index 6 is used on AllCameras[0]; with both camera ids 0 this is the same anchor
            // that was just cleared.
            UIHelper.AddGO2ExistPanel(AllCameras[0].allAnchors[anch_idx].gameObject, go);
			
			// Scale-in; OnShowGOModuleDialogOpen runs when it finishes.
			AttachAnim(ISceneController.ANIM_TYPE.ANIM_SCALE_LARGE, go, "OnShowGOModuleDialogOpen", go);
            ReBlockUI();
		}
		else if (ANCHOR_LAYER.GS_UI_MODULE_2 == anch_lay)
		{
			// Same replacement as the first modal layer, on anchor index 8.
			GameObject delFromDict = AllCameras[cameraLayer].allAnchors[anch_idx].gameObject;
			int childCount = delFromDict.transform.childCount;
			
			for (int i = 0; i < childCount; ++i) 
			{
                GameObject child = delFromDict.transform.GetChild(0).gameObject;
                GameObject.Destroy(child);//更新容器，将当前的模态对话框销毁
			}
			
			delFromDict.transform.DetachChildren();//将他的子空间解除
            UIHelper.AddGO2ExistPanel(AllCameras[0].allAnchors[anch_idx].gameObject, go);
			
			// Scale-in with OnShowGOModuleDialogOpen_2 as the finish callback.
			AttachAnim(ISceneController.ANIM_TYPE.ANIM_SCALE_LARGE, go, "OnShowGOModuleDialogOpen_2", go);
            ReBlockUI();
		}
		
		else if (ANCHOR_LAYER.GS_UI_MAIN_MENU == anch_lay)
		{
			// The local named UIRoot is the camera's GameObject; its camera is given to every
			// UIAnchor in the menu so they anchor against this scene's camera.
			GameObject UIRoot = AllCameras[cameraLayer].camera.gameObject;
			UIHelper.AddGO2ExistPanel(AllCameras[0].allAnchors[anch_idx].gameObject, go);
			// GetComponentsInChildren without arguments skips inactive components, so anchors
			// under inactive children keep their camera.
			UIAnchor[] buttons = go.GetComponentsInChildren<UIAnchor>();
			for (int i = 0; i < buttons.Length; ++i) {
				buttons[i].uiCamera = UIRoot.camera;
			}
		}
        else
        {
			// Other layers just stack under their anchor; no blocker is recalculated.
			UIHelper.AddGO2ExistPanel(AllCameras[cameraLayer].allAnchors[anch_idx].gameObject, go);
            
        }
    }

    /// <summary>
    /// Clears the chat or main layer, returns to the map scene when no main panel remains, then
    /// shows go. For the main layer the stack is emptied first, so CheckIfOpenMainUI is false and
    /// OnGoBackToMainScene always runs; for other layers it runs only if no main panel was open.
    /// </summary>
    public void DestroyAndShow(
        CAMERA_LAYER cam_lay, ANCHOR_LAYER anch_lay, GameObject go)
    {
        if (ANCHOR_LAYER.GS_UI_CHAT == anch_lay)
        {
			// Chat children are only detached here, not destroyed or released to the pool.
			AllCameras[0].allAnchors[GetAnchorIdx(ANCHOR_LAYER.GS_UI_CHAT)].transform.DetachChildren();
        }

        if (ANCHOR_LAYER.GS_UI_MAIN == anch_lay)
        {
			// Every panel goes back to the pool without a close animation.
			for (int i=0; i<panelUIChildren.Count; ++i)
			{
				PoolManager.Instance().ReleaseObj(panelUIChildren[i]);
			}
			// Detaching leaves uiRootGO empty so the next main panel counts as the first.
			uiRootGO.transform.DetachChildren();
			// The root returns to the origin, matching an empty stack where the next panel is
			// placed at y 0.
			uiRootGO.transform.localPosition = Vector3.zero;
			RemoveTweens(uiRootGO);
			panelUIChildren.Clear();
        }
		
		if (!CheckIfOpenMainUI())
		{
			OnGoBackToMainScene();
		}
		
        // The new object goes through the usual routing, so a main-layer object becomes the first
        // panel with no slide.
        ShowGO((int)cam_lay, (int)anch_lay, go);
    }
	
	/// <summary>
	/// Finish callback of the first main panel's open. Resets the state and, while the help guide
	/// is running, reports a panel-switch-on condition: OnFinishStepTrigger first, then
	/// OnStepTrigger with the same object.
	/// </summary>
	private void OnShowGONewPanelOpen()
	{
		nowMainUIState = EMainUIState.MainUIState_Normal;
		
		if (HelpManager.Instance() != null)
		{
			if (HelpManager.Instance().IsInHelp())
			{
				HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
				condition.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;
				HelpManager.Instance().OnFinishStepTrigger(condition);
				HelpManager.Instance().OnStepTrigger(condition);
			}
		}
	}
	
	/// <summary>
	/// Finish callback of the root slide when a later panel is pushed; same state reset and help
	/// report as for the first panel.
	/// </summary>
	private void OnShowGOOldPanelHide()
	{
		nowMainUIState = EMainUIState.MainUIState_Normal;
		
		if (HelpManager.Instance() != null)
		{
			if (HelpManager.Instance().IsInHelp())
			{
				HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
				condition.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;
				HelpManager.Instance().OnFinishStepTrigger(condition);
				HelpManager.Instance().OnStepTrigger(condition);
			}
		}
	}
	
	/// <summary>
	/// Finish callback of the first modal layer's scale-in; reports Cond_ModuleDialogOpen to the
	/// help guide and leaves the main-UI state alone.
	/// </summary>
	private void OnShowGOModuleDialogOpen()
	{
		if (HelpManager.Instance() != null)
		{
			if (HelpManager.Instance().IsInHelp())
			{
				HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
				condition.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;
				HelpManager.Instance().OnFinishStepTrigger(condition);
				HelpManager.Instance().OnStepTrigger(condition);
			}
		}
	}
	
	/// <summary>
	/// Same for the second modal layer with Cond_ModuleDialogOpen_2.
	/// </summary>
	private void OnShowGOModuleDialogOpen_2()
	{
		if (HelpManager.Instance() != null)
		{
			if (HelpManager.Instance().IsInHelp())
			{
				HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
				condition.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen_2;
				HelpManager.Instance().OnFinishStepTrigger(condition);
				HelpManager.Instance().OnStepTrigger(condition);
			}
		}
	}

    /// <summary>
    /// Destroies the GO.
    /// destroy the top mainui panel
    /// detach the next panel to anchor show
    /// if no panel anymore go back to main scene
    /// can't choose which panel to close
    /// </summary>
    /// <param name="cameraLayer">Camera layer.</param>
    /// <param name="anchorLayer">Anchor layer.</param>
    public override void DestroyGO(int cameraLayer, int anchorLayer)
    {
        // Pops or removes the current object of a layer. Main and modal layers close with a shrink
        // tween whose callback finishes the work; chat is released at once; other layers have all
        // children destroyed without detaching or a blocker update.
        ANCHOR_LAYER anch_lay = (ANCHOR_LAYER)anchorLayer;

        int anch_idx = GetAnchorIdx(anch_lay);
		

        if (ANCHOR_LAYER.GS_UI_MAIN == anch_lay)//destroy main panel
        {
			// Chat children are re-enabled before the Moving check, so they come back even when
			// the pop itself is ignored.
			foreach (Transform tService in AllCameras[0].allAnchors[GetAnchorIdx(ANCHOR_LAYER.GS_UI_CHAT)].transform)
			{
				tService.gameObject.SetActive(true);
			}
			
			// While a slide or shrink runs, a pop is refused so two tweens never act on the stack
			// at once; the caller gets no retry.
			if (nowMainUIState == EMainUIState.MainUIState_Moving)
			{
				Debug.Log("Main UI state is moving.");
				return;
			}
			
            if (panelUIChildren.Count <= 0)
            {
                Debug.LogError("No panel exists.");
                return;//没有panel可以关闭
            }
			
			// Only the top panel can be closed.
			GameObject delFromPanel = panelUIChildren[panelUIChildren.Count-1];
			// OnDestroyGOPanelClose gets the panel through the tween's data when the shrink ends.
			AttachAnim(ISceneController.ANIM_TYPE.ANIM_SCALE_SMALL, delFromPanel, "OnDestroyGOPanelClose", delFromPanel);
			// Set after AttachAnim; cleared by OnDestroyGOPanelClose or the slide it starts.
			nowMainUIState = EMainUIState.MainUIState_Moving;
            // Removed right away, so the callback and any later CheckIfOpenMainUI see the stack
            // without it.
            panelUIChildren.RemoveAt(panelUIChildren.Count-1);
			
            if (panelUIChildren.Count == 0)
            {
                // The bag-fullness check runs when the last panel starts closing, compared with
                // the snapshot from SetPrimiEquipNumAndSkillNum.
                CheckIfToManyThingsInOneBag();
            }
        }
		else if (ANCHOR_LAYER.GS_UI_CHAT == anch_lay)//destroy聊天按钮
		{
			
			// The first child goes back to the pool and all children are detached; GetChild(0)
			// needs at least one child here.
			PoolManager.Instance().ReleaseObj(AllCameras[0].allAnchors[GetAnchorIdx(ANCHOR_LAYER.GS_UI_CHAT)].transform.GetChild(0).gameObject);
			AllCameras[0].allAnchors[GetAnchorIdx(ANCHOR_LAYER.GS_UI_CHAT)].transform.DetachChildren();
			
			ReBlockUI();
		}
        else if (ANCHOR_LAYER.GS_UI_MODULE == anch_lay)
        {
            // Only the first child animates out; index 0 shrinks with
            // OnDestroyGOModuleDialogClose, which detaches and destroys it and updates the
            // blockers.
            GameObject uiGO = AllCameras[cameraLayer].allAnchors[anch_idx].gameObject;
            if (uiGO.transform.childCount != 0)
            {
                for (int i = 0; i < uiGO.transform.childCount; i++)
                {
                    GameObject child = uiGO.transform.GetChild(i).gameObject;
                    if (i == 0)
                    {
                        AttachAnim(
                                ISceneController.ANIM_TYPE.ANIM_SCALE_SMALL,
                                child, "OnDestroyGOModuleDialogClose", child);
                    }else
                    {
                        // Extra children are destroyed at once, without animation or help notice.
                        GameObject.Destroy(child);
                    }
                }
            }
            else
            {
                Debug.LogError("No dialog exists?");
            }
        }else if (ANCHOR_LAYER.GS_UI_MODULE_2 == anch_lay)
        {
            // Same as the first modal layer, with the _2 callback.
            GameObject uiGO = AllCameras[cameraLayer].allAnchors[anch_idx].gameObject;
            if (uiGO.transform.childCount != 0)
            {
                for (int i = 0; i < uiGO.transform.childCount; i++)
                {
                    GameObject child = uiGO.transform.GetChild(i).gameObject;
                    if (i == 0)
                    {
                        AttachAnim(
                                ISceneController.ANIM_TYPE.ANIM_SCALE_SMALL,
                                child, "OnDestroyGOModuleDialogClose_2", child);
                    }
                    else
                    {
                        GameObject.Destroy(child);
                    }
                }
            }
            else
            {
                Debug.LogError("No dialog exists?");
            }
        }
        else
        {
            // Other layers: all children are destroyed; they stay attached until the frame ends
            // and ReBlockUI is not called.
            GameObject uiGO = AllCameras[cameraLayer].allAnchors[anch_idx].gameObject;
            for (int i = 0; i < uiGO.transform.childCount; i++)
            {
                GameObject child = uiGO.transform.GetChild(i).gameObject;
                GameObject.Destroy(child);
            }
        }
    }
	
	/// <summary>
	/// Shrink callback of a main-panel pop. The panel goes back to the pool; if panels remain, the
	/// new top is reactivated (unless a fight is running) and the root slides so it is centred,
	/// else the root is emptied and blockers recomputed. Then the help guide gets
	/// Cond_PanelSwitchOff and, with no panel left, the map scene is reloaded.
	/// </summary>
	private void OnDestroyGOPanelClose(UITweener tween)
	{
		Transform tParent = null;
        GameObject go = tween.data as GameObject;
        if (null != go)
        {
            // The parent is read before the panel is handed to the pool.
            tParent = go.transform.parent;
			PoolManager.Instance().ReleaseObj(go);
        }
        else
        {
            Debug.LogError("GO is null!");
			return;
       	}

        if (panelUIChildren.Count > 0)
        {
			GameObject goOld = panelUIChildren[panelUIChildren.Count-1];
			// During a fight the uncovered panel stays hidden.
			if (goOld.activeSelf == false && !FightController.Instance.IsFighting)
				goOld.SetActive(true);
			// Example: two panels left; the top is at y = 1 * moveStep, so the root slides to -1 *
			// moveStep and the state stays Moving until OnDestroyGOOldPanelShow.
			float posY = 0f - (panelUIChildren.Count-1) * moveStep;
			nowMainUIState = EMainUIState.MainUIState_Moving;
			AttachAnim(ISceneController.ANIM_TYPE.ANIM_POSITION, uiRootGO, "OnDestroyGOOldPanelShow", goOld, posY);
		}else
		{
			if (tParent != null)
			{
				// Detaching from uiRootGO makes its child count 0 so ReBlockUI turns the main
				// blocker off.
				tParent.DetachChildren();
			}
			// Runs with the root now empty, so ShowHiddenObjs brings back the map objects.
			ReBlockUI();
            // New-function buttons show on the main menu only once no panel is left and the hero
            // has pending ones.
            if (panelUIChildren.Count <= 0 && HeroData.Instance.GetNewFunBtnList().Count > 0 && MainMenu.Instance)
            {
                MainMenu.Instance.ShowNewFunctionBtn();
            }
			// Normal here, since no slide follows.
			nowMainUIState = EMainUIState.MainUIState_Normal;
		}
		

		
		if (HelpManager.Instance() != null)
		{
			if (HelpManager.Instance().IsInHelp())
			{
				HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
				condition.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOff;
				HelpManager.Instance().OnFinishStepTrigger(condition);
				HelpManager.Instance().OnStepTrigger(condition);
			}
		}
		
		// Only true when the stack is empty.
		if (!CheckIfOpenMainUI())
		{
			OnGoBackToMainScene();
		}
	}
	
	/// <summary>
	/// Slide callback after a pop; resets the state and reports panel-switch-on, since an older
	/// panel is visible again.
	/// </summary>
	private void OnDestroyGOOldPanelShow()
	{
		nowMainUIState = EMainUIState.MainUIState_Normal;
		
		if (HelpManager.Instance() != null)
		{
			if (HelpManager.Instance().IsInHelp())
			{
				HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
				condition.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;
				HelpManager.Instance().OnFinishStepTrigger(condition);
				HelpManager.Instance().OnStepTrigger(condition);
			}
		}
	}

    /// <summary>
    /// Shrink callback of the first modal layer. Detaching the parent's children drops the anchor's
    /// count to 0 at once, so ReBlockUI turns the modal blocker off before Destroy completes; the
    /// help guide then gets Cond_ModuleDialogClosed.
    /// </summary>
    private void OnDestroyGOModuleDialogClose(UITweener tween)
    {
        GameObject go = tween.data as GameObject;
        if (null != go)
        {
            if (go.transform.parent != null)
            {
                // All siblings are detached, not only this dialog.
                go.transform.parent.DetachChildren();
            }
            GameObject.Destroy(go);
        }
		ReBlockUI();
		
		if (HelpManager.Instance() != null)
		{
			if (HelpManager.Instance().IsInHelp())
			{
				HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
				condition.condType = HelpStepTriggerConditionType.Cond_ModuleDialogClosed;
				HelpManager.Instance().OnFinishStepTrigger(condition);
				HelpManager.Instance().OnStepTrigger(condition);
			}
		}
    }
	
	/// <summary>
	/// Same for the second modal layer with Cond_ModuleDialogClosed_2.
	/// </summary>
	private void OnDestroyGOModuleDialogClose_2(UITweener tween)
    {
        GameObject go = tween.data as GameObject;
        if (null != go)
        {
            if (go.transform.parent != null)
            {
                go.transform.parent.DetachChildren();
            }
            GameObject.Destroy(go);
        }
		ReBlockUI();
		
		if (HelpManager.Instance() != null)
		{
			if (HelpManager.Instance().IsInHelp())
			{
				HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
				condition.condType = HelpStepTriggerConditionType.Cond_ModuleDialogClosed_2;
				HelpManager.Instance().OnFinishStepTrigger(condition);
				HelpManager.Instance().OnStepTrigger(condition);
			}
		}
    }

    /// <summary>
    /// destroy and show all the content in view
    /// </summary>
    /// <param name="cameraLayer"></param>
    /// <param name="anchorLayer"></param>
    public void DestroyAllGO(int cameraLayer, int anchorLayer)
    {
        // Empties a whole layer without animation, then recomputes blockers, shows new-function
        // buttons if no panel is left, and always calls OnGoBackToMainScene.
        ANCHOR_LAYER anch_lay = (ANCHOR_LAYER)anchorLayer;

        int anch_idx = GetAnchorIdx(anch_lay);
        
        if (ANCHOR_LAYER.GS_UI_MAIN == anch_lay)
        {
			// Chat children come back since no main panel will remain.
			foreach (Transform tService in AllCameras[0].allAnchors[GetAnchorIdx(ANCHOR_LAYER.GS_UI_CHAT)].transform)
			{
				tService.gameObject.SetActive(true);
			}
		
			// Every panel goes to the pool without a shrink tween.
			for (int i=0; i<panelUIChildren.Count; ++i)
			{
				GameObject go = panelUIChildren[i];
				
				PoolManager.Instance().ReleaseObj(go);
			}
			// The root goes back to the origin for the next first panel.
			uiRootGO.transform.localPosition = Vector3.zero;
			uiRootGO.transform.DetachChildren();
			panelUIChildren.Clear();
        }else if (ANCHOR_LAYER.GS_UI_CHAT == anch_lay)//destroy聊天按钮
		{
		
			Transform t = AllCameras[0].allAnchors[GetAnchorIdx(ANCHOR_LAYER.GS_UI_CHAT)].transform;
			// Only the first chat child is released; all of them are detached.
			if (t.childCount > 0)
			{
			
				GameObject go = t.GetChild(0).gameObject;
				
				if (go != null)
				{
					PoolManager.Instance().ReleaseObj(go);
					AllCameras[0].allAnchors[GetAnchorIdx(ANCHOR_LAYER.GS_UI_CHAT)].transform.DetachChildren();
				}
			}
		}
        else
        {
            // Other layers: destroy each child, then detach so the counts drop at once.
            GameObject uiGO = AllCameras[cameraLayer].allAnchors[anch_idx].gameObject;
            for (int i = 0; i < uiGO.transform.childCount; i++)
            {
                GameObject child = uiGO.transform.GetChild(i).gameObject;

                GameObject.Destroy(child);
            }
			uiGO.transform.DetachChildren();
        }
		
		ReBlockUI();
        // New-function buttons show only when the main stack ended empty.
        if (panelUIChildren.Count <= 0 && HeroData.Instance.GetNewFunBtnList().Count > 0 && MainMenu.Instance)
        {
            MainMenu.Instance.ShowNewFunctionBtn();
        }
		
        
		// Runs for every layer, even if main panels are still open.
		OnGoBackToMainScene();
    }
	
	/// <summary>
	/// Donot support for ANCHOR_LAYER.GS_UI_MAIN, since it contains children which itself as a container
	/// </summary>
	/// <returns>
	/// The now object.
	/// </returns>
	/// <param name='cameraLayer'>
	/// Camera layer.
	/// </param>
	/// <param name='anchorLayer'>
	/// Anchor layer.
	/// </param>
	public GameObject GetNowObj(int cameraLayer, int anchorLayer)
	{
		// Returns what a layer shows now. Main layer: the top of the panel stack, even if hidden,
		// or null. Other layers: the first child carrying a SpriteLink, or null when there is none
		// or the anchor is empty; the anchor must have an AnchorDepth component.
		ANCHOR_LAYER anch_lay = (ANCHOR_LAYER)anchorLayer;

        int anch_idx = GetAnchorIdx(anch_lay);
        
        if (ANCHOR_LAYER.GS_UI_MAIN == anch_lay)
        {
            if (panelUIChildren.Count <= 0)
            {
                Debug.LogError("Showed GO not got!");
                return null;
            }
			
			return panelUIChildren[panelUIChildren.Count-1];
        }else
		{
			GameObject uiGO = AllCameras[cameraLayer].allAnchors[anch_idx].gameObject;
	        AnchorDepth uiDepth = uiGO.GetComponent<AnchorDepth>();
	        if (uiDepth.transform.childCount <= 0)
	        {
	            Debug.LogError("Showed GO not got!");
	            return null;
	        }
			
			SpriteLink sprLink = null;
	        // Skips children without a SpriteLink and stops at the first match.
	        for (int i = 0; i < uiDepth.transform.childCount; i++)
	        {
	            sprLink = uiDepth.transform.GetChild(i).GetComponent<SpriteLink>();
	            if (null == sprLink)
	            {
	                continue;
	            }
	            else
	            {
	                break;
	            }
	        }
	
	        if (null != sprLink)
	        {
	            return sprLink.gameObject;
	        }
	
	        return null;
		}		
	}
	
    /// <summary>
    /// Checks if main UI is open.
    /// </summary>
    /// <returns><c>true</c>, if if open main UI was checked, <c>false</c> otherwise.</returns>
    public bool CheckIfOpenMainUI()
    {
        // Hidden panels count too; used after closes to decide on returning to the map.
        if (panelUIChildren.Count > 0)
        {
            return true;
        }
		
		return false;
    }

    public bool OnGoBackToMainScene()
    {
        // Clears resources and lets the map controller load its map if needed; always returns
        // true.
        ResourceLoader.TrueClearAllResource(true);
		if (MapController.Instance != null)
		{
			MapController.Instance.LoadMapIfNeeded(null);
		}
        return true;
    }

    /// <summary>
    /// 由战斗控制器调用，隐藏所有的UI
    /// </summary>
    public void HideAllUI()
    {
        // Moves UI off screen instead of deactivating it. Only the first 12 children of camera 0's
        // GameObject are visited, and each must carry a UIAnchor. Every child of those anchors
        // gets x = Screen.width * 2, keeping y and z; ShowOldUI undoes this.
        GameObject goCamera = AllCameras[0].camera.gameObject;

        // The 12 caps the anchors touched; any later child of the camera is left in place.
        for (int i = 0; i < goCamera.transform.childCount && i < 12; i++)
        {
            UIAnchor anchor = goCamera.transform.GetChild(i).GetComponent<UIAnchor>();
            for (int j = 0; j < anchor.transform.childCount; j++)
            {
                Transform child = anchor.transform.GetChild(j);
                if (null != child)
                {
                    // Example: on a 1280-pixel-wide screen x becomes 2560.
                    child.localPosition = new Vector3(
                        Screen.width * 2, 
                        child.localPosition.y, child.localPosition.z);
                }

            }
        }
    }
	
    /// <summary>
    /// 由战斗控制器调用，展示所有隐藏的UI
    /// </summary>
    public void ShowOldUI()
    {
        // Reverse of HideAllUI over the same 12 anchors; each child's x becomes 0 whatever it was
        // before hiding.
        GameObject goCamera = AllCameras[0].camera.gameObject;

        for (int i = 0; i < goCamera.transform.childCount && i < 12; i++)
        {
            UIAnchor anchor = goCamera.transform.GetChild(i).GetComponent<UIAnchor>();
            for (int j = 0; j < anchor.transform.childCount; j++)
            {
                Transform child = anchor.transform.GetChild(j);
                if (null != child)
                {
                    child.localPosition = new Vector3(
                        0f,
                        child.localPosition.y, child.localPosition.z);
                }

            }
        }
    }

    /// <summary>
    /// Hides the hidden objs.
    /// </summary>
    public void HideHiddenObjs()
    {
        // Called from ReBlockUI whenever uiRootGO has children. A null hiddenBehaviours returns
        // before anything, including the command-line and camera changes.
        if (null == hiddenBehaviours)
        {
            return;
        }
		
		
		// The command line is forced on for the main menu only if the menu is not open and no help
		// step runs; HelpManager.Instance() must be non-null whenever MainMenu.Instance is.
		if (MainMenu.Instance != null && !MainMenu.Instance.nowIsOpen && !HelpManager.Instance().IsInHelp())
			MainMenu.Instance.ForceControleCommandLine(true);

        // Order: command line first, then behaviours, objects and camera clear flags.
        foreach (Behaviour b in hiddenBehaviours)
        {
            b.enabled = false;
        }
        foreach (GameObject go in hiddenGOs)
        {
            go.SetActive(false);
        }
		
		// if map is the bottom layer, use no clear to void shaking,
		// else main UI is in the bottom, use skybox clear to replace
        AllCameras[0].camera.camera.clearFlags = CameraClearFlags.Skybox;
    }

    /// <summary>
    /// Undoes HideHiddenObjs; ReBlockUI calls it when uiRootGO has no children. A null
    /// hiddenBehaviours skips everything, including the camera.
    /// </summary>
    public void ShowHiddenObjs()
    {
        if (null == hiddenBehaviours)
        {
            return;
        }

        foreach (Behaviour b in hiddenBehaviours)
        {
            b.enabled = true;
        }
        foreach (GameObject go in hiddenGOs)
        {
            go.SetActive(true);
        }
		
		// Back to no clearing, the pair of the Skybox switch in HideHiddenObjs.
		AllCameras[0].camera.camera.clearFlags = CameraClearFlags.Nothing;
    }
	
	/// <summary>
	/// Not for battle
	/// Hide the top panel
	/// </summary>
	public void HideNowPanel()
	{
		// Hides only the top panel; lower panels are already inactive after ShowGO.
		if (panelUIChildren.Count > 0)
		{
			GameObject handlingPanel = panelUIChildren[panelUIChildren.Count-1];
			if (handlingPanel.activeSelf)
				handlingPanel.SetActive(false);
		}
	}
	
	/// <summary>
	/// Not for battle
	/// Show the top panel
	/// </summary>
	public void ShowNowPanel()
	{
		// Reactivates the top panel if it was hidden.
		if (panelUIChildren.Count > 0)
		{
			GameObject handlingPanel = panelUIChildren[panelUIChildren.Count-1];
			if (!handlingPanel.activeSelf)
				handlingPanel.SetActive(true);
		}
	}
	
	/// <summary>
	/// Takes the baseline for CheckIfToManyThingsInOneBag: equipment with cardId 0, and skills with
	/// cardId 0 that are not gifts, skipping null entries. Until it runs both snapshots are 0, so
	/// the first check warns whenever a count differs from 0 and reaches its limit.
	/// </summary>
	public void SetPrimiEquipNumAndSkillNum()
    {
		// bag none capacity have changed
		int num = 0;
		Dictionary<WrapPBUniqueId, WrapEquip> theEquips = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).equips;
		foreach (WrapEquip we in theEquips.Values)
		{
			if (we != null)
			{
				if (we.cardId == 0)
				{
					++num;
				}
			}
		}
		// Replaces the previous snapshot unconditionally.
		lastEquipNum = num;
		
		int num1 = 0;
		Dictionary<WrapPBUniqueId, WrapSkill> theSkills = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).skills;
		foreach (WrapSkill ws in theSkills.Values)
		{
			if (ws != null)
			{
				// Gift skills never count toward the limit.
				if (ws.cardId == 0 && !ws.isGift)
				{
					++num1;
				}
			}
		}
		lastSkillNum = num1;
	}
	
	/// <summary>
	/// Checks if to many things in one bag, if so give tips.
	/// </summary>
	private void CheckIfToManyThingsInOneBag()
    {
		// bag none capacity have changed
		int num = 0;
		// Recounts with the same rules as SetPrimiEquipNumAndSkillNum.
		Dictionary<WrapPBUniqueId, WrapEquip> theEquips = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).equips;
		foreach (WrapEquip we in theEquips.Values)
		{
			if (we != null)
			{
				if (we.cardId == 0)
				{
					++num;
				}
			}
		}
		
		int num1 = 0;
		Dictionary<WrapPBUniqueId, WrapSkill> theSkills = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).skills;
		foreach (WrapSkill ws in theSkills.Values)
		{
			if (ws != null)
			{
				if (ws.cardId == 0 && !ws.isGift)
				{
					++num1;
				}
			}
		}
		
		// Acts only on a change; the snapshot is then updated, so the same count never warns
		// twice. Example: snapshot 48, now 50, configured maximum 50 gives a warning; closing
		// another panel with 50 still gives none.
		if (lastEquipNum != num)
		{
			lastEquipNum = num;
			
			// Config constant 801 is the equipment limit, truncated to int.
			int maxEquipBagNum = (int)ConfigInstance.Instance().GetConstantFloatValue(801u);
			// Warns when the count reaches or passes the limit.
			if (maxEquipBagNum <= lastEquipNum)
			{
				// Both warnings use the GS_UI_MODULE layer; when both fire, the skill dialog
				// replaces the equipment one together with its callback.
				ShowModalDialog(ANCHOR_LAYER.GS_UI_MODULE, true,
		                LanguageManager.Instance.GetTextById("bag.toomanyequip"),
		                LanguageManager.Instance.GetTextById("bag.gotobag"),
		                LanguageManager.Instance.GetTextById("bag.gotorefine"),
		                OnClickEquipModal, string.Empty);
			}
		}
		
		if (lastSkillNum != num1)
		{
			lastSkillNum = num1;
			
			// Config constant 802 is the skill limit.
			int maxSkillBagNum = (int)ConfigInstance.Instance().GetConstantFloatValue(802u);
			if (maxSkillBagNum <= lastSkillNum)
			{
				ShowModalDialog(ANCHOR_LAYER.GS_UI_MODULE, true,
		                LanguageManager.Instance.GetTextById("bag.toomanyskill"),
		                LanguageManager.Instance.GetTextById("bag.gotobag"),
		                LanguageManager.Instance.GetTextById("bag.gotorefine"),
		                OnClickSkillModal, string.Empty);
			}
		}
    }

    /// <summary>
    /// Handler for the equipment warning. The dialog closes first; LEFT opens the equipment check
    /// bag, RIGHT opens the GM_073LianHua prefab as a main panel, and CLOSE does nothing more.
    /// </summary>
    private void OnClickEquipModal(ANCHOR_LAYER anchorLayer, ENModalButtonIndex index)
    {
        CloseModalDialog(anchorLayer);
        // Compared as ints; same result as the enum test in OnClickSkillModal.
        if ((int)ENModalButtonIndex.LEFT == (int)index)
        {
			BagManager.Instance.CreateNewBagShowController(BagUIType.EquipCheck);
        }
        else if (index == ENModalButtonIndex.RIGHT)
        {
            ShowGO(CAMERA_LAYER.GS_CMAP, ANCHOR_LAYER.GS_UI_MAIN,
                Consts.GamePrefabPath + Consts.GM_073LianHua);
        }
    }
	
	/// <summary>
	/// Skill version: LEFT opens the skill check bag, RIGHT the same main panel as for equipment.
	/// </summary>
	private void OnClickSkillModal(ANCHOR_LAYER anchorLayer, ENModalButtonIndex index)
    {
        CloseModalDialog(anchorLayer);
        if (index == ENModalButtonIndex.LEFT)
        {
			BagManager.Instance.CreateNewBagShowController(BagUIType.SkillCheck);
			
        }
        else if (index == ENModalButtonIndex.RIGHT)
        {
            ShowGO(CAMERA_LAYER.GS_CMAP, ANCHOR_LAYER.GS_UI_MAIN,
                Consts.GamePrefabPath + Consts.GM_073LianHua);
        }
    }

    /// <summary>
    /// Receives the dialog's layer and the button pressed: LEFT, RIGHT or CLOSE.
    /// </summary>
    public delegate void NormalModalDelegate(ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx);

    /// <summary>
    /// Shows the standard dialog on one of the two modal layers. Only one callback and one layer
    /// are stored, so after a second dialog is shown, every later button press, from either dialog,
    /// goes to the newest callback with the newest layer.
    /// </summary>
    public void ShowModalDialog(ANCHOR_LAYER modalAnchor, bool twoBtns,
    string content, string leftText, string rightText, NormalModalDelegate eventDelegate, string titleText = "")
    {
        // Any other layer logs and shows nothing; the callback is not stored.
        if (modalAnchor != ANCHOR_LAYER.GS_UI_MODULE
            && modalAnchor != ANCHOR_LAYER.GS_UI_MODULE_2)
        {
            Debug.LogError("Wrong modal anchor");
            return;
        }

        nomralModalDel = eventDelegate;

        anchorLayer = modalAnchor;

        // Loaded through LanguageManager rather than ResourceLoader.
        GameObject goPrefab = MonoBehaviour.Instantiate(
            LanguageManager.Instance.ResourceLoad(Consts.GamePrefabPath + Consts.GM_008Modal))
                as GameObject;

        // The prefab's SpriteLink looks up labels and buttons by the names from
        // ModuleStringDefine.
        SpriteLink sl = goPrefab.GetComponent<SpriteLink>();

        UILabel text = sl.GetSpriteText(
        ModuleStringDefine.LabelModuleComponent.SpriteText.modal.desc.ToString());
        LanguageManager.Instance.SetSpriteText(text, content);
        
        text = sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.modal.title.ToString());
        // An empty title leaves the prefab's own title text.
        if (!string.IsNullOrEmpty(titleText))
        {
            LanguageManager.Instance.SetSpriteText(text, titleText);
        }

        UIButton btn = sl.GetButton(
        ModuleStringDefine.ButtonModuleComponent.UIButton.modal.closeBtn.ToString());
        // Close is always wired and reports CLOSE.
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickModalButton";
        btnMsg.target = this.gameObject;
        btnMsg.data = ENModalButtonIndex.CLOSE;

        // Two buttons: left reports LEFT, right reports RIGHT, each with its label.
        if (twoBtns)
        {
            btn = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.modal.leftBtn.ToString());
            btn.gameObject.SetActive(true);
            btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            btnMsg.functionName = "OnClickModalButton";
            btnMsg.target = this.gameObject;
            btnMsg.data = ENModalButtonIndex.LEFT;

            btn = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.modal.rightBtn.ToString());
            btn.gameObject.SetActive(true);
            btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            btnMsg.functionName = "OnClickModalButton";
            btnMsg.target = this.gameObject;
            btnMsg.data = ENModalButtonIndex.RIGHT;

            text = sl.GetSpriteText(
                ModuleStringDefine.LabelModuleComponent.SpriteText.modal.leftLabel.ToString());
            LanguageManager.Instance.SetSpriteText(text, leftText);
            text = sl.GetSpriteText(
                ModuleStringDefine.LabelModuleComponent.SpriteText.modal.rightLabel.ToString());
            LanguageManager.Instance.SetSpriteText(text, rightText);
        }
        else
        {
            // One button: the right button moves to x 0, reports RIGHT with rightText, and the
            // left one is hidden; leftText is not used.
            btn = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.modal.rightBtn.ToString());
            btn.gameObject.SetActive(true);
            btn.transform.localPosition = new Vector3(0, 
                        btn.transform.localPosition.y, btn.transform.localPosition.z);
            btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            btnMsg.functionName = "OnClickModalButton";
            btnMsg.target = this.gameObject;
            btnMsg.data = ENModalButtonIndex.RIGHT;

            text = sl.GetSpriteText(
                ModuleStringDefine.LabelModuleComponent.SpriteText.modal.rightLabel.ToString());
            LanguageManager.Instance.SetSpriteText(text, rightText);
            btn = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.modal.leftBtn.ToString());
            btn.gameObject.SetActive(false);
        }

        // Shown on camera 0; ShowGO replaces any dialog already on that layer.
        ShowGO((int)CAMERA_LAYER.GS_CUI, (int)modalAnchor, goPrefab);
    }

    /// <summary>
    /// Target of every standard-dialog button; the data boxed into UIButtonMessage becomes an
    /// ENModalButtonIndex and is passed with the stored layer.
    /// </summary>
    void OnClickModalButton(GameObject obj)
    {
        UIButtonMessage buttonMessage = obj.GetComponent<UIButtonMessage>();
        if (null != buttonMessage)
        {
            ENModalButtonIndex i = (ENModalButtonIndex)(int)buttonMessage.data;

            if (null != nomralModalDel)
            {
                nomralModalDel(anchorLayer, i);
            }
        }
    }

    /// <summary>
    /// Callback of the latest standard dialog.
    /// </summary>
    NormalModalDelegate nomralModalDel;

    /// <summary>
    /// Layer of the latest standard dialog; parameters and locals of the same name in several
    /// methods hide it.
    /// </summary>
    ANCHOR_LAYER anchorLayer;

    /// <summary>
    /// Shows a caller-built dialog on a modal layer with no buttons wired; the caller wires its
    /// own.
    /// </summary>
    public void ShowCustomModalDialog(ANCHOR_LAYER modalAnchor, GameObject go)
    {
        if (modalAnchor != ANCHOR_LAYER.GS_UI_MODULE
            && modalAnchor != ANCHOR_LAYER.GS_UI_MODULE_2)
        {
            Debug.LogError("Wrong modal anchor");
            return;
        }

        ShowGO((int)CAMERA_LAYER.GS_CUI, (int)modalAnchor, go);
    }

    /// <summary>
    /// Mirror of the prompt's do-not-remind checkbox; read in OnClickSure.
    /// </summary>
    bool isChecked = false;
    /// <summary>
    /// Reminder type of the open prompt; None means no opt-out is saved.
    /// </summary>
    ERemindTipType remindTipType = ERemindTipType.None;
    /// <summary>
    /// Sure callback of the prompt; set only when a delegate is passed.
    /// </summary>
    OnClickSureDelegate onClickSureDelegate;

    /// <summary>
    /// Confirmation prompt with a do-not-remind checkbox. If the saved setting says not to remind
    /// for tipType, del runs at once with data and no dialog appears. Otherwise OK carries {layer
    /// as int, data}, and cancel and close carry the layer so OnClickCloseModalDialog can close it.
    /// </summary>
    public void ShowPromptModalDialog(ANCHOR_LAYER anchorLayer, ERemindTipType tipType, string title, string content,
        object data, OnClickSureDelegate del = null)
    {
        if (!SystemConfigSave.Instance().CheckShouldRemind(tipType))
        {
            if (del != null)
            {
                // The prompt is skipped, but the caller's action still runs.
                del(data);
            }
            return;
        }
        GameObject modal = MonoBehaviour.Instantiate(
            ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_035ConsumeModal)) as GameObject;

        SpriteLink spr = modal.GetComponent<SpriteLink>();

        LanguageManager.Instance.SetSpriteText(spr.GetSpriteText("title"), title);
        LanguageManager.Instance.SetSpriteText(spr.GetSpriteText("desc"), content);
        // The time label is hidden by zero scale.
        spr.GetSpriteText("time").transform.localScale = Vector3.zero;

        UIToggle check = spr.GetCheckBox("checkbox");
        // UIToggle calls OnChangeState by name.
        check.eventReceiver = this.gameObject;
        check.functionName = "OnChangeState";

        if (del != null)
            onClickSureDelegate = del;

        remindTipType = tipType;

        // OnClickSure reads index 0 as the layer and passes index 1 to the callback.
        object[] btnData = { (int)anchorLayer, data };
        UIHelper.InitButton(spr, this.gameObject, "okBtn", LanguageManager.Instance.GetTextById("static.sure"), "OnClickSure", btnData);
        UIHelper.InitButton(spr, this.gameObject, "cancelBtn", LanguageManager.Instance.GetTextById("static.cancel"), "OnClickCloseModalDialog", (int)anchorLayer);
        UIHelper.InitButton(spr, this.gameObject, "closeBtn", LanguageManager.Instance.GetTextById("static.cancel"), "OnClickCloseModalDialog", (int)anchorLayer);

        // Camera 0 and the given layer; only the two modal layers get replacement and blocker
        // handling in ShowGO.
        ShowGO(0, (int)anchorLayer, modal);
        // Read after showing so it matches the checkbox's starting value.
        isChecked = check.value;
    }

    private void OnChangeState(bool isActive)
    {
        isChecked = isActive;
    }

    /// <summary>
    /// Closes first, then calls the stored callback with the prompt's data, then saves the opt-out
    /// if checked.
    /// </summary>
    private void OnClickSure(GameObject go)
    {
        object[] parm = go.GetComponent<UIButton>().data as object[];
        int anchorLayer = (int)parm[0];
        CloseModalDialog((ANCHOR_LAYER)anchorLayer);

        if (onClickSureDelegate != null)
        {
            onClickSureDelegate(parm[1]);
        }

        // Once saved, later prompts of this type go straight to the callback through
        // CheckShouldRemind.
        if (isChecked && remindTipType != ERemindTipType.None)
        {
            SystemConfigSave.Instance().CloseRemindTip(remindTipType);
        }
    }

    /// <summary>
    /// The button's data must be a boxed int layer.
    /// </summary>
    private void OnClickCloseModalDialog(GameObject go)
    {
        UIButton button = go.GetComponent<UIButton>();
        int anchorLayer = (int)button.data;
        CloseModalDialog((ANCHOR_LAYER)anchorLayer);
    }

    /// <summary>
    /// Builds a cost sentence from a consumption template and asks for confirmation. Text is
    /// model.cost0 with operation, then each needed item and each needed property, then
    /// model.cost1. If nothing was added, del runs at once without a dialog. An unknown id logs and
    /// returns without calling del.
    /// </summary>
    public void ShowCostModalDialogByConsumptionId(ANCHOR_LAYER anchorLayer, ERemindTipType tipType, uint consumptionId, object obj, string operation = "",
		OnClickSureDelegate del = null)
    {
        // An empty operation falls back to the localized model.operation text.
        if (string.IsNullOrEmpty(operation))
        {
            operation = LanguageManager.Instance.GetTextById("model.operation");
        }
        string cost = LanguageManager.Instance.GetTextByIdWithArgs("model.cost0", operation);

		ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(consumptionId);
		bool hasShowCost = false;
		if (consumption == null)
		{
			Debug.LogError("can't find ConsumptionTemplate id : " + consumptionId);
			return;
		}

        if (consumption.needItems.Count > 0)
        {
            foreach (uint itemId in consumption.needItems.Keys)
            {
				// Zero-count items and ids with no item template are left out and do not count as
				// cost.
				if (consumption.needItems[itemId] == 0)
				{
					continue;
				}
				ItemBase item = ConfigInstance.Instance().GetItem(itemId);
				if (item == null)
				{
					continue;
				}
				hasShowCost = true;
				
				// Item line built from the itemNum text with the count and the decoded item name.
				string tempStr = LanguageManager.Instance.GetTextByIdWithArgs("itemNum", 
				                 consumption.needItems[itemId], Utility.GetStringFromUnicode(item.m_ItemName));
                cost += tempStr;
				
            }
        }

		if (consumption.needProps.Count > 0)
        {
			foreach (EConsumptionParams param in consumption.needProps.Keys)
            {
                // Keys outside the enum are skipped.
                if (!System.Enum.IsDefined(typeof(EConsumptionParams), param))
                {
                    continue;
                }
				
                if (consumption.needProps[param] == 0)
                {
                    continue;
                }

				string tempStr = string.Empty;
                switch (param)
                {
                    case EConsumptionParams.CONSUMPTION_POINT:
					{
					    // continue here moves to the next key of the foreach, so this property
					    // adds nothing to the text.
					    continue;//as reconsumption
					}
                    
                    default:
                    {
                        hasShowCost = true;
						// Amount followed by the localized name of the property.
						tempStr = string.Empty + consumption.needProps[param]
                            + LanguageManager.Instance.GetTextById(param.ToString());
                        break;					
					}
				}
					
				cost += tempStr;

            }
        }
		
		if (hasShowCost)
		{
            // The closing text is added only when there was a cost line.
            cost += LanguageManager.Instance.GetTextById("model.cost1");

            ShowPromptModalDialog(anchorLayer, tipType, LanguageManager.Instance.GetTextById("static.costtitle"), cost, obj, del);
		}else
		{
            // No visible cost: act without asking.
            if (del != null)
            {
                del(obj);
            }
		}
    }

    /// <summary>
    /// Single-value version. A zero value, or a CONSUMPTION_FREE_POINT or CONSUMPTION_POINT kind,
    /// runs del at once with obj; otherwise the text is model.cost0, then the value with the
    /// localized kind name, with no closing model.cost1.
    /// </summary>
    public void ShowCostModalDialogByParam(ANCHOR_LAYER anchorLayer, ERemindTipType tipType, EConsumptionParams ecp,
        uint Value, object obj, string operation = "", OnClickSureDelegate del = null)
    {
        if (Value == 0)
        {
            if (del != null)
            {
                del(obj);
            }
            return;
        }

        if (string.IsNullOrEmpty(operation))
        {
            operation = LanguageManager.Instance.GetTextById("model.operation");
        }
        string cost = LanguageManager.Instance.GetTextByIdWithArgs("model.cost0", operation);

        string tempStr = string.Empty;
        switch (ecp)
        {
            case EConsumptionParams.CONSUMPTION_FREE_POINT:
            case EConsumptionParams.CONSUMPTION_POINT:
                {
                    if (del != null)
                    {
                        del(obj);
                    }
                    return;//as reconsumption
                }

            default:
                {
                    tempStr = string.Empty + Value
                    + LanguageManager.Instance.GetTextById(ecp.ToString());
                    break;
                }
        }
        cost += tempStr;

        // Always asks when reached, subject to the reminder setting.
        ShowPromptModalDialog(anchorLayer, tipType, LanguageManager.Instance.GetTextById("static.costtitle"), cost, obj, del);
    }

    /// <summary>
    /// Closes through DestroyGO on camera 0, so modal layers shrink out and finish in their
    /// callbacks, and the main layer pops its top panel.
    /// </summary>
    public void CloseModalDialog(ANCHOR_LAYER modalAnchor)
    {
        DestroyGO((int)CAMERA_LAYER.GS_CUI, (int)modalAnchor);
    }

    /// <summary>
    /// Instantiates and stacks the animation under the GS_UI_ANIM anchor; nothing here removes it.
    /// </summary>
    public void ShowAnim(string prefabPath)
    {
        GameObject go = Instantiate(ResourceLoader.GetPrefab(prefabPath)) as GameObject;

        Instance.ShowGO((int)CAMERA_LAYER.GS_CUI, (int)ANCHOR_LAYER.GS_UI_ANIM, go);
    }
	
	/// <summary>
	/// Same, with the text set on the prefab's ani001 text label first.
	/// </summary>
	public void PlaySuccessAnim(string text)
    {
        GameObject go = Instantiate(ResourceLoader.GetPrefab(
            Consts.GamePrefabPath + Consts.Ani001_ChengGong)) as GameObject;

        SpriteLink spriteLink = go.GetComponent<SpriteLink>();

        LanguageManager.Instance.SetSpriteText(
            spriteLink.GetSpriteText(
                ModuleStringDefine.LabelModuleComponent.SpriteText.ani001.text.ToString()),
            text);

        Instance.ShowGO((int)CAMERA_LAYER.GS_CUI, (int)ANCHOR_LAYER.GS_UI_ANIM, go);

    }
	
	/// <summary>
	/// One-off rising notice, not queued: slides up 120 units over 1 second from the given point,
	/// fades from 1.3 seconds over 0.4 seconds, and DestroyRewardGO removes it after the fade.
	/// </summary>
	private void ShowNotice(string notice, Vector2 primiWavePos)
    {
    	// Index 14 is used on allAnchors directly; by GetAnchorIdx that is the GS_UI_ERROR layer,
    	// value 18.
    	int anchorIdx = 14;
    	GameObject newRewardNotice = Instantiate(ResourceLoader.GetPrefab(
                Consts.GamePrefabPath + Consts.GM_RewardGO)) as GameObject;
        UIHelper.AddGO2ExistPanel(AllCameras[0].allAnchors[anchorIdx].gameObject,
            newRewardNotice);
        LanguageManager.Instance.SetSpriteText(
            NGUITools.GetComponentInChildren<UILabel>(newRewardNotice),
            notice);
            
        TweenPosition tweenPosition = newRewardNotice.AddComponent<TweenPosition>();
        tweenPosition.from = new Vector3(primiWavePos.x, primiWavePos.y, 0);
        tweenPosition.to = new Vector3(primiWavePos.x, primiWavePos.y + 120, 0);
        tweenPosition.duration = 1;
        tweenPosition.eventReceiver = this.gameObject;

        TweenAlpha tweenAlpha = newRewardNotice.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1;
        tweenAlpha.eventReceiver = this.gameObject;
        tweenAlpha.to = 0;
        tweenAlpha.delay = 1.3f;
        tweenAlpha.duration = 0.4f;
        // callWhenFinished names the method on eventReceiver that runs when the fade ends.
        tweenAlpha.callWhenFinished = "DestroyRewardGO";
    }

    public void ShowError(string text)
    {
        // ShowErrorGO is given an empty second string.
        ShowErrorGO(text, string.Empty);
    }
	
	#region Wave
	
	/// <summary>
	/// Shows the notice.the content of "notice", directly flood up, 
	/// Not consider the performace
	/// </summary>
	/// <param name='notice'>
	/// Notice.
	/// </param>
	public void ShowNotice(string notice, int labelSize=26)
    {
    	// The size is stored before the empty check, so even an ignored call changes the size of
    	// notices still waiting.
    	this.waveLabelSize = labelSize;
		if (string.IsNullOrEmpty(notice))
			return;
		// add the content to the contents list
		waveTexts.Add(notice);
		
		// if it if the first one, start wave
		if (waveTexts.Count == 1)
			Wave();
    }
	
	/// <summary>
	/// Wave
	/// </summary>
	private void Wave()
	{
		// Shows the head of waveTexts without removing it. Three tweens run on the new object: the
		// slide from worldWavePrimPos to worldWaveOverPos, a timer that calls OnShowNextWave after
		// nextNoticeWaveTime, and a fade that starts after noticeWaveTime, lasts 0.5 seconds and
		// destroys the object. With, say, a 2 second slide and a 1 second gap, each notice starts
		// 1 second after the previous one and disappears 2.5 seconds after its own start.
		if (waveTexts.Count == 0)
			return;
		
		string notice = waveTexts[0];
		
    	// Same fixed index 14 as the private ShowNotice.
    	int anchorIdx = 14;
    	GameObject newRewardNotice = Instantiate(ResourceLoader.GetPrefab(
                Consts.GamePrefabPath + Consts.GM_RewardGO)) as GameObject;
        UIHelper.AddGO2ExistPanel(AllCameras[0].allAnchors[anchorIdx].gameObject,
            newRewardNotice);
        LanguageManager.Instance.SetSpriteText(
            NGUITools.GetComponentInChildren<UILabel>(newRewardNotice),
            notice);
        // Uses the size of the latest ShowNotice call, not the one that queued this text.
        NGUITools.GetComponentInChildren<UILabel>(newRewardNotice).fontSize = waveLabelSize;



        TweenPosition tweenPosition = newRewardNotice.AddComponent<TweenPosition>();
        tweenPosition.from = new Vector3(0, worldWavePrimPos, 0);
        tweenPosition.to = new Vector3(0, worldWaveOverPos, 0);
        tweenPosition.duration = noticeWaveTime;


        // The timer, not the fade, drives the queue, so the next notice may start before this one
        // is gone.
        TweenTimer tweenTimer = newRewardNotice.AddComponent<TweenTimer>();
        tweenTimer.duration = nextNoticeWaveTime;
        tweenTimer.eventReceiver = this.gameObject;
        // OnShowNextWave is found by name on this object.
        tweenTimer.callWhenFinished = "OnShowNextWave";

        TweenAlpha tweenAlpha = newRewardNotice.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1;
        tweenAlpha.eventReceiver = this.gameObject;
        tweenAlpha.to = 0;
        tweenAlpha.delay = noticeWaveTime;
        tweenAlpha.duration = 0.5f;
        tweenAlpha.callWhenFinished = "DestroyRewardGO";
	}
	
	//not for the first one, shoud be called by first one automactlly
	private void OnShowNextWave(TweenTimer tweener)
	{
		// remove the first one, and start show the next one
		waveTexts.RemoveAt(0);
		// Wave returns without doing anything once the list is empty, which ends the chain until
		// ShowNotice adds to an empty list again.
		Wave();
	}
	
	private void DestroyRewardGO(UITweener tweener)
	{
		// Destroys the object that owns the finished tween, the notice itself.
		GameObject.Destroy(tweener.gameObject);
	}

    #endregion
	#region drop
	
	/// <summary>
	/// Shows loot in one of three ways. Counts are merged per template id across all reward lists:
	/// each equip, form book, org_air, skill, warrior card and word adds 1, and each template award
	/// adds its num. With isText the items and parameter awards become queued floating notices;
	/// otherwise more than 4 entries open the large dialog on GS_UI_MODULE, and up to 4 fill the
	/// small dialog on GS_UI_MODULE_2.
	/// </summary>
	public void ShowRewards(PBLootReward reward, string reason="", bool isText=false)
	{
		if (null != reward)
		{
			// Keys are template ids; values are counts.
			Dictionary<uint, uint> rewards = new Dictionary<uint, uint> ();
            for (int i = 0; i < reward.equips.Count; i++)
            {
                uint templateId = reward.equips[i].template_id;
                if (!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.form_book.Count; i++)
            {
                uint templateId = reward.form_book[i].template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.org_air.Count; i++)
            {
                uint templateId = reward.org_air[i].template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.skill.Count; i++)
            {
                uint templateId = reward.skill[i].template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.warrior_cards.Count; i++)
            {
                // Warrior cards are keyed by the template id of their base warrior.
                uint templateId = reward.warrior_cards[i].base_warrior.template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.words.Count; i++)
            {
                uint templateId = reward.words[i].template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.template_awards.Count; i++)
            {
                uint templateId = reward.template_awards[i].template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    // Template awards start at 0 and add num, so a single award of 5 gives 5, not
                    // 1.
                    rewards[templateId] = 0;
                }
                rewards[templateId] += reward.template_awards[i].num;
            }
			
			if (!isText)
			{
				// Resource-point parameter awards do not take a slot; if any is present, one is
				// subtracted from the parameter count.
				bool hasMoneyPower = false;
				for (int i = 0; i < reward.param_awards.Count; i++)
	    		{
					if ((EParamAwardType)reward.param_awards[i].param_award_type == EParamAwardType.PARAM_AWARD_TYPE_REWARD_RESOURCE_POINT)
					{
						hasMoneyPower = true;
					}
	    		}
				int buffLength = 0;
				if (hasMoneyPower)
				{
					buffLength = reward.param_awards.Count - 1;
				}
				else
				{
					buffLength = reward.param_awards.Count;
				}
				
		        // Example: 3 item ids and 2 counted parameters make 5, which is over 4, so the
		        // large dialog is used.
		        if((rewards.Count + buffLength) > 4)
		        {
			        GameObject prefab = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_060HuoDeDaoJu02)) as GameObject;
	                // Goes through ShowCustomModalDialog, so it replaces any first-layer dialog.
	                Instance.ShowCustomModalDialog(ANCHOR_LAYER.GS_UI_MODULE, prefab);
	
	                GetRewardController grc = prefab.GetComponent<GetRewardController>();
	                // The large dialog reads the raw reward itself.
	                grc.InitRewardInfo(reward);
		        }
		        else
		        {
		            // Small-dialog slots come from the prefab's reward transform array, filled
		            // left to right by i.
		            GameObject prefab = Instance.ShowGO(CAMERA_LAYER.GS_CMAP, ANCHOR_LAYER.GS_UI_MODULE_2, Consts.GamePrefabPath + Consts.GM_060HuoDeDaoJu);
		
		            SpriteLink sl = prefab.GetComponent<SpriteLink>();

                    Transform[] all = sl.GetTransformArr(
                    ModuleStringDefine.TransformModuleComponent.Transform.getReward.reward.ToString());
			
		            // Both the close and OK buttons just close GS_UI_MODULE_2.
		            UIButtonMessage btnCloseReward = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
                    ModuleStringDefine.ButtonModuleComponent.UIButton.getReward.btn.ToString()).gameObject);
		            btnCloseReward.functionName = "OnClickCloseRewardObj";
		            btnCloseReward.target = gameObject;
		
		            btnCloseReward = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
                    ModuleStringDefine.ButtonModuleComponent.UIButton.getReward.okBtn.ToString()).gameObject);
		            btnCloseReward.functionName = "OnClickCloseRewardObj";
		            btnCloseReward.target = gameObject;
		
		            // record some show infos 记录显示信息
		            int i = 0;
		
		            // i counts filled slots across items and then parameters.
		            foreach (uint dropId in rewards.Keys)
		            {
						uint itemNum = rewards[dropId];
                        // Entries with zero count or no item template leave no slot.
                        if (itemNum == 0)
                        {
                            continue;
                        }

                        ItemBase item = ConfigInstance.Instance().GetItem(dropId);
                        if (item == null)
                        {
                            continue;
                        }

                        IconDynAtlasManager.Instance.SetSprite(
                            all[i].FindChild(
                            ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Icon.ToString())
                            .GetComponent<UISprite>(), item.m_AtlasPath, item.m_SpriteName);
                        UIHelper.SetQualitySpriteByQuality(all[i].FindChild(
                        ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Quality.ToString())
                            .GetComponent<UISprite>(), item.Quality);

                        if (itemNum >= 1)
                        {
                            all[i].FindChild(
                            ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Num.ToString())
                                .GetComponent<UILabel>().text = string.Empty + itemNum;
                        }
						
						all[i].FindChild(
						ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Child.ToString()).gameObject.SetActive(false);
		                // Item type 31 shows the Child badge with the acupoint.hun text; types 11,
		                // 21, 51, 41 and 71 show it with static.lack; other types keep it hidden.
		                if (item.ItemType == 31)
		                {
							all[i].FindChild(
							ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Child.ToString()).gameObject.SetActive(true);
							
		                    LanguageManager.Instance.SetSpriteTextWithStringId(
                                    all[i].FindChild("Child/L01")
                                    .GetComponent<UILabel>(),
                                    "acupoint.hun");
		                }
		                else if (item.ItemType == 11 || item.ItemType == 21 || item.ItemType == 51 || item.ItemType == 41 || item.ItemType == 71)
		                {
							all[i].FindChild(
							ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Child.ToString()).gameObject.SetActive(true);
					
		                    LanguageManager.Instance.SetSpriteTextWithStringId(
                                    all[i].FindChild("Child/L01")
                                    .GetComponent<UILabel>(),
                                    "static.lack");
		                }
					
						// Name coloured by quality; [-] ends the NGUI colour tag.
						LanguageManager.Instance.SetSpriteText(
                                all[i].FindChild(ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Name.ToString())
                                .GetComponent<UILabel>(), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
			
			            i++;
		            }
					
                     for (int j = 0; j < reward.param_awards.Count; j++)
		             {
						// Resource points and zero values are skipped and take no slot.
						if ((EParamAwardType)reward.param_awards[j].param_award_type == EParamAwardType.PARAM_AWARD_TYPE_REWARD_RESOURCE_POINT || reward.param_awards[j].value == 0)
						{
							continue;
						}
		
                        UIHelper.InitRewardParamSprite(all[i].FindChild(
                        ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Icon.ToString())
                            .GetComponent<UISprite>(), (EParamAwardType)reward.param_awards[j].param_award_type);
                        // Parameter awards always use quality 1 for frame and name colour.
                        UIHelper.SetQualitySpriteByQuality(all[i].FindChild(
                        ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Quality.ToString())
                            .GetComponent<UISprite>(), 1);

                        LanguageManager.Instance.SetSpriteText(all[i].FindChild(
                        ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Name.ToString())
                            .GetComponent<UILabel>(), Consts.ItemQualityColorStr[(EItemQuality)1]
                            + LanguageManager.Instance.GetTextById(((EParamAwardType)reward.param_awards[j].param_award_type).ToString()) + "[-]");
						
						all[i].FindChild(
						ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Num.ToString()).GetComponent<UILabel>().text =
						string.Empty + reward.param_awards[j].value;

                        all[i].FindChild(
                        ModuleStringDefine.SpriteModuleComponent.Sprite.getRewardChild.Child.ToString()).gameObject.SetActive(false);
                        
                        i++;
		             }
                    // reset the panel to make it in the centor
                    float offsetX = 0;
                    float cellWidth = 140;
                    // Centres the used slots on 140-unit cells. Even count: offset -(i/2 - 0.5) *
                    // 140, so 4 slots sit at -210, -70, 70, 210. Odd count: -(i-1)/2 * 140 with
                    // integer division, so 3 slots sit at -140, 0, 140; 0 slots give offset 0.
                    if (i % 2 == 0 && i != 0)
                    {
                        offsetX = -(i / 2 - 0.5f) * cellWidth;
                    }else
                    {
                        offsetX = -(i - 1) / 2 * cellWidth;
                    }
		
		            for (int j = 0; j < all.Length; j++)
		            {
		                // Unused slots are hidden.
		                if (j >= i)
		                {
		                    all[j].gameObject.SetActive(false);
		                }else if (all[j] != null)
		                {
                            // Slot 0 sits at the offset, slot j at offset + 140 * j.
                            if (j == 0)
                            {
                                all[j].localPosition = new Vector3(
                                    offsetX, all[j].localPosition.y, all[j].localPosition.z);
                            }else
                            {
                                all[j].localPosition = new Vector3(
                                    offsetX + cellWidth * j, all[j].localPosition.y, all[j].localPosition.z);
                            }
		                }
		           }
		        }
			}else
			{
				// Each item becomes one queued notice with its name, a separator text and the
				// count.
				foreach (uint dropId in rewards.Keys)
	            {
		            uint itemNum = rewards[dropId];
	                    if (itemNum == 0)
	                    {
	                        continue;
	                    }
	
	                    ItemBase item = ConfigInstance.Instance().GetItem(dropId);
	                    if (item == null)
	                    {
	                        continue;
	                    }
						
						ShowNotice(LanguageManager.Instance.GetTextByIdWithArgs("static.reward.get", item.m_ItemName + LanguageManager.Instance.GetTextById("static.chenghao") + itemNum));
		            }
					
				// Unlike the dialog path, every parameter award is listed here, including resource
				// points and zero values.
				for (int j = 0; j < reward.param_awards.Count; j++)
                {
	                ShowNotice(LanguageManager.Instance.GetTextByIdWithArgs("static.reward.get", LanguageManager.Instance.GetTextById(((EParamAwardType)reward.param_awards[j].param_award_type).ToString()) + "+" + reward.param_awards[j].value));
                    
                }
			}
		}
	}
	
	/// <summary>
	/// Handler for both buttons of the small reward dialog.
	/// </summary>
	private void OnClickCloseRewardObj(GameObject obj)
	{
		CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
	}
	
	/// <summary>
	/// Plays the chest animation with one line per reward. Counts are merged as in ShowRewards;
	/// parameter lines come first as name:value, then items as name:count, skipping zero counts and
	/// unknown ids. The first line goes on the prefab's Label, whose animStart tween calls
	/// ShowNextText when it starts; boxTexts needs at least one line for that.
	/// </summary>
	public void ShowRewardBox(PBLootReward reward)
	{
		if (null != reward)
		{
		    // boxTexts holds only the reward box texts, so clearing it leaves the floating-notice
		    // queue intact.
		    boxTexts.Clear();
			Dictionary<uint, uint> rewards = new Dictionary<uint, uint> ();
            for (int i = 0; i < reward.equips.Count; i++)
            {
                uint templateId = reward.equips[i].template_id;
                if (!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.form_book.Count; i++)
            {
                uint templateId = reward.form_book[i].template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.org_air.Count; i++)
            {
                uint templateId = reward.org_air[i].template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.skill.Count; i++)
            {
                uint templateId = reward.skill[i].template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.warrior_cards.Count; i++)
            {
                uint templateId = reward.warrior_cards[i].base_warrior.template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.words.Count; i++)
            {
                uint templateId = reward.words[i].template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 1;
                }else
                {
                    rewards[templateId]++;
                }
            }
            for (int i = 0; i < reward.template_awards.Count; i++)
            {
                uint templateId = reward.template_awards[i].template_id;
                if(!rewards.ContainsKey(templateId))
                {
                    rewards[templateId] = 0;
                }
                rewards[templateId] += reward.template_awards[i].num;
            }
            for (int i = 0; i < reward.param_awards.Count; i++)
    		{
				// All parameter awards are listed, including zero values.
				boxTexts.Add(LanguageManager.Instance.GetTextById(((EParamAwardType)reward.param_awards[i].param_award_type).ToString()) + ":" + reward.param_awards[i].value);
    		}
			
			
			foreach (uint dropId in rewards.Keys)
            {
	            uint itemNum = rewards[dropId];
                    if (itemNum == 0)
                    {
                        continue;
                    }

                    ItemBase item = ConfigInstance.Instance().GetItem(dropId);
                    if (item == null)
                    {
                        continue;
                    }
                    boxTexts.Add(item.m_ItemName + ":" + itemNum);
            }
			
            // Shown through ShowGO on GS_UI_ANIM, so it just stacks under that anchor.
            GameObject boxGO = ShowGO(CAMERA_LAYER.GS_CMAP, ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.Ani007_KaiBaoXiang);
            UILabel label = boxGO.transform.FindChild("Label").GetComponent<UILabel>();
            LanguageManager.Instance.SetSpriteText(label, boxTexts[0]);
            // animStart names the tween whose start drives the next line.
            UITweener tween = UITweener.GetEvent(label.gameObject, "animStart");
            tween.callWhenStarted = "ShowNextText";
            tween.startEventReceiver = this.gameObject;
		}
	}
    /// <summary>
    ///控制宝箱动画的文字显示
    /// </summary>
    /// <param name="tween"></param>
    private void ShowNextText(UITweener tween)
    {
        // Drops the line that just started. While lines remain, a new label is made next to this
        // one with the next text, its three tweens are reset with alpha 0 at the centre, and its
        // animStart calls back here, so each line starts as the previous one's tween begins. With
        // none left, this tween's finish destroys the chest.
        boxTexts.RemoveAt(0);
        if (boxTexts.Count > 0)
        {
            // The new label is built from the current tween's object and added under the same
            // parent.
            GameObject go = UIHelper.AddChild(tween.transform.parent.gameObject
                , tween.gameObject);
            UILabel goLb = go.GetComponent<UILabel>();
            LanguageManager.Instance.SetSpriteText(goLb, boxTexts[0]);

            UITweener tweenTemp = UITweener.GetEvent(goLb.gameObject, "animStart");
            // The three named tweens are disabled before their settings change, then reset and
            // enabled together.
            tweenTemp.enabled = false;
            tweenTemp = UITweener.GetEvent(goLb.gameObject, "alphStart");
            tweenTemp.enabled = false;
            tweenTemp = UITweener.GetEvent(goLb.gameObject, "alphEnd");
            tweenTemp.enabled = false;

            goLb.alpha = 0f;
            // Each new line starts invisible at the centre.
            goLb.transform.localPosition = Vector3.zero;

            UITweener tween1 = UITweener.GetEvent(goLb.gameObject, "animStart");
            tween1.callWhenStarted = "ShowNextText";
            tween1.startEventReceiver = this.gameObject;
            tween1.ResetToBeginning();
            tween1.enabled = true;

            tween1 = UITweener.GetEvent(goLb.gameObject, "alphStart");
            // The fade-in waits 0.6 seconds on each new line.
            tween1.delay = 0.6f;
            tween1.ResetToBeginning();
            tween1.enabled = true;

            tween1 = UITweener.GetEvent(goLb.gameObject, "alphEnd");
            tween1.ResetToBeginning();
            tween1.enabled = true;
        }
        else
        {
            // The last line's finish removes the whole chest.
            tween.callWhenFinished = "DestroyBoxGO";
            tween.eventReceiver = this.gameObject;
        }
    }
    /// <summary>
    ///销毁掉箱子动画
    /// </summary>
    /// <param name="tween"></param>
    private void DestroyBoxGO(UITweener tween)
    {
        // The label's parent is the chest root, so every added label goes with it.
        Destroy(tween.transform.parent.gameObject);
    }
	
	#endregion
	
	/// <summary>
	/// 初始化制作材料的二级界面function
	/// </summary>
	/// <param name="itemId">Item identifier.</param>
	/// <param name="type">Type.</param>
	public void InitTemplateItemSecondaryUI(uint itemId, ENModalType type)
	{
		// load the prefab
		ItemBase item = ConfigInstance.Instance().GetItem(itemId);
		// Item popup on GS_UI_MODULE_2, shown first and filled afterwards. Type 11 takes its
		// explain line from the rob-info item's effect and shows its own explain as effect; 21, 51
		// and 71 take the same explain line and a fixed fragment text; other types use their own
		// explain and effect. The action button depends on the modal type.
		if (item == null)
		{
			Debug.LogError("The itemid is Invalid values.");
			return;
		}
		GameObject go = Instantiate(ResourceLoader.GetPrefab(
        Consts.GamePrefabPath + Consts.GM_ItemInfo)) as GameObject;
        // Replaces any popup already on the second modal layer.
        Instance.ShowCustomModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2, go);

        SpriteLink sl = go.GetComponent<SpriteLink>();

        sl.GetTransform(
        ModuleStringDefine.ObjectModuleComponent.Object.itemInfo.newSign.ToString()).gameObject.SetActive(false);

        IconDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.itemInfo.icon.ToString()), item.m_AtlasPath, item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.itemInfo.quality.ToString()), item.Quality);
        UIHelper.SetQualityBGByQuality(sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.itemInfo.qualityBG.ToString()), item.Quality);
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.itemInfo.itemName.ToString()), 
			Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
		
		// Owned count from hero data.
		LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.itemInfo.num.ToString()),
			"own", HeroData.Instance.GetItem(item.ItemID));
		

        switch (item.ItemType)
        {
            case 11:
                {
                    // Types 11 and 21, 51, 71 share the rob-info lookup by item type and equality
                    // flag.
                    RobInfoBase robInfo = (ConfigInstance.Instance().GetConfigByType(
                                ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig)
						.GetRobInfoByEquleFlag((EItemType)item.ItemType, item.EqualityFlag);
                    if (null != robInfo)
                    {
                        ItemBase showItem = ConfigInstance.Instance().GetItem(robInfo.templateId);
                        if (null != showItem)
                        {
                            LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.itemInfo.explain.ToString()), showItem.effect);
                        }
                    }

                    LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.itemInfo.effect.ToString()), item.explain);
                }
                break;
            case 21:
            case 51:
            case 71:
                {
                    RobInfoBase robInfo = (ConfigInstance.Instance().GetConfigByType(
                                ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig)
						.GetRobInfoByEquleFlag((EItemType)item.ItemType, item.EqualityFlag);
                    if (null != robInfo)
                    {
                        ItemBase showItem = ConfigInstance.Instance().GetItem(robInfo.templateId);
                        if (null != showItem)
                        {
                            LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.itemInfo.explain.ToString()), showItem.effect);
                        }
                    }

                    LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.itemInfo.effect.ToString()), "static.fragment.effect");
                }
                break;
            default:
                {                    
                    LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.itemInfo.explain.ToString()), item.explain);
                    LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.itemInfo.effect.ToString()), item.effect);
                }
                break;
        }

        // The close button carries the layer for OnClickCloseModalDialog.
        UIHelper.InitButton(sl, this.gameObject, ModuleStringDefine.ButtonModuleComponent.UIButton.itemInfo.closeBtn.ToString(),
            string.Empty, "OnClickCloseModalDialog", (int)ANCHOR_LAYER.GS_UI_MODULE_2);
		
        // May be null; only the InBag case reads it, behind a null check.
        BagTypeTemplate bagType = ConfigInstance.Instance().GetBagType(item.ItemType);

		// Modal types not listed below leave the action button as the prefab set it.
		switch (type)
        {
            // Check: the action button only closes.
            case ENModalType.Check:
                {
                    UIHelper.InitButton(sl, this.gameObject, ModuleStringDefine.ButtonModuleComponent.UIButton.itemInfo.useBtn.ToString(),
                        LanguageManager.Instance.GetTextById("static.wulinAnecdotes.ok"), "OnClickCloseModalDialog", (int)ANCHOR_LAYER.GS_UI_MODULE_2);
                }
                break;
            case ENModalType.InBag:
                {
                    // Types 100 and 101, or a bag type marked usable, get a use button with the
                    // item id; else an exchangeable item gets a go-to-exchange button; else the
                    // button just closes.
                    if (item.ItemType == 100 || item.ItemType == 101 || (null != bagType && bagType.isUse == true))
                    {
                        UIHelper.InitButton(sl, this.gameObject, ModuleStringDefine.ButtonModuleComponent.UIButton.itemInfo.useBtn.ToString(),
                            LanguageManager.Instance.GetTextById("static.bag.btnName"), "OnClickUseOneItem", item.ItemID);
                    }
                    else
                    {
                        // The exchange list is fetched fresh on each call.
                        List<uint> list = (ConfigInstance.Instance().GetConfigByType(
							ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig).GetAllItemsCanExchange();
						if (list.Contains(itemId))
						{
		                    UIHelper.InitButton(sl, this.gameObject, ModuleStringDefine.ButtonModuleComponent.UIButton.itemInfo.useBtn.ToString(),
		                        LanguageManager.Instance.GetTextById("static.gotoExchange"), "OnClickGoToExchange", itemId);
						}else
						{
							UIHelper.InitButton(sl, this.gameObject, ModuleStringDefine.ButtonModuleComponent.UIButton.itemInfo.useBtn.ToString(),
		                        LanguageManager.Instance.GetTextById("static.wulinAnecdotes.ok"), "OnClickCloseModalDialog", (int)ANCHOR_LAYER.GS_UI_MODULE_2);
						}
                    }
                }
                break;
			// NewItem: the new sign shows; an exchangeable item goes to exchange, type 11 goes to
			// the equipment fragment bag, and every other type goes to rob.
			case ENModalType.NewItem:
			{
				sl.GetTransform(ModuleStringDefine.ObjectModuleComponent.Object.itemInfo.newSign.ToString()).
                gameObject.SetActive(true);
				
				List<uint> list = (ConfigInstance.Instance().GetConfigByType(
                ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig).GetAllItemsCanExchange();
			
				if (list.Contains(itemId))
				{
	                UIHelper.InitButton(sl, this.gameObject, ModuleStringDefine.ButtonModuleComponent.UIButton.itemInfo.useBtn.ToString(),
	                    LanguageManager.Instance.GetTextById("static.gotoExchange"), "OnClickGoToExchange", itemId);
				}
				else if (item.ItemType != 11)
				{
					UIHelper.InitButton(sl, this.gameObject, ModuleStringDefine.ButtonModuleComponent.UIButton.itemInfo.useBtn.ToString(),
		                LanguageManager.Instance.GetTextById("static.gotorob"), "OnClickGoToRob", itemId);
				}
				else
				{
					UIHelper.InitButton(sl, this.gameObject, ModuleStringDefine.ButtonModuleComponent.UIButton.itemInfo.useBtn.ToString(),
	                	LanguageManager.Instance.GetTextById("static.advice.gotosee"), "OnClickGoToEquipFragmentBag", itemId);
				}
			}break;
        }

    }

    /// <summary>
    /// Closes the popup, makes sure a Package bag exists and switches it to index 2.
    /// </summary>
    private void OnClickGoToEquipFragmentBag()
    {
        CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
        // Reuses an open Package bag.
        if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.Package) == null)
        {
            BagManager.Instance.CreateNewBagShowController(BagUIType.Package);
        }
        BagManager.Instance.GetBagShowControllerByUIType(BagUIType.Package).CurrentIndex = 2;
    }

    /// <summary>
    /// Closes the popup, then reads the template id from the button. A bag type whose parameters is
    /// "0" opens the quantity dialog; any other value is appended to the prefab path and opened as
    /// a main panel; with no bag type nothing happens.
    /// </summary>
    private void OnClickUseOneItem(GameObject go)
    {
        CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
        // Data is a boxed uint item id set through UIHelper.InitButton.
        uint templateId = (uint)go.GetComponent<UIButton>().data;
        ItemBase itemBase = ConfigInstance.Instance().GetItem(templateId);
        if (null == itemBase)
        {
            Debug.LogError("The itemId is Invalid values.");
            return;
        }
        BagTypeTemplate bagTypeTemp = ConfigInstance.Instance().GetBagType(itemBase.ItemType);
        if (null != bagTypeTemp)
        {
            if (bagTypeTemp.parameters == "0")
            {
                uint itemId = itemBase.ItemID;
                ShowChangeNumModal(itemId);
            }
			else
			{
				Instance.ShowGO(CAMERA_LAYER.GS_CMAP, ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + bagTypeTemp.parameters);
			}
        }
    }

    /// <summary>
    /// Quantity dialog on GS_UI_MODULE: four step buttons of +1, +10, -1 and -10 go to
    /// OnClickChangePlayerNum, OK carries the template id, cancel and close just close.
    /// </summary>
    private void ShowChangeNumModal(uint templateId)
    {
        // maxNum may be 0; nowNum still starts at 1.
        maxNum = HeroData.Instance.GetItem(templateId);
        nowNum = 1;

        GameObject go = Instantiate(ResourceLoader.GetPrefab(
        Consts.GamePrefabPath + Consts.GM_001BeiBao_Res01_Item_UseMore)) as GameObject;
        // Replaces any first-layer dialog.
        Instance.ShowCustomModalDialog(ANCHOR_LAYER.GS_UI_MODULE, go);

        SpriteLink sl = go.GetComponent<SpriteLink>();
        numLabel = sl.GetSpriteText(
        ModuleStringDefine.LabelModuleComponent.SpriteText.beiBaoResUseMore.num.ToString());

        UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
        ModuleStringDefine.ButtonModuleComponent.UIButton.beiBaoResUseMore.add.ToString()).gameObject);
        uibm.target = this.gameObject;
        uibm.functionName = "OnClickChangePlayerNum";
        // Step amounts are boxed ints read by OnClickChangePlayerNum.
        uibm.data = 1;
		
		uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
        ModuleStringDefine.ButtonModuleComponent.UIButton.beiBaoResUseMore.addTen.ToString()).gameObject);
        uibm.target = this.gameObject;
        uibm.functionName = "OnClickChangePlayerNum";
        uibm.data = 10;

        uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
        ModuleStringDefine.ButtonModuleComponent.UIButton.beiBaoResUseMore.minus.ToString()).gameObject);
        uibm.target = this.gameObject;
        uibm.functionName = "OnClickChangePlayerNum";
        uibm.data = -1;

		uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
        ModuleStringDefine.ButtonModuleComponent.UIButton.beiBaoResUseMore.minusTen.ToString()).gameObject);
        uibm.target = this.gameObject;
        uibm.functionName = "OnClickChangePlayerNum";
        uibm.data = -10;

        uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
        ModuleStringDefine.ButtonModuleComponent.UIButton.beiBaoResUseMore.ok.ToString()).gameObject);
        uibm.target = this.gameObject;
        uibm.functionName = "OnClickSureToChangeNum";
        uibm.data = templateId;

        uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
        ModuleStringDefine.ButtonModuleComponent.UIButton.beiBaoResUseMore.cancel.ToString()).gameObject);
        uibm.target = this.gameObject;
        uibm.functionName = "OnClickCloseChangeNumModal";

        uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
        ModuleStringDefine.ButtonModuleComponent.UIButton.beiBaoResUseMore.close.ToString()).gameObject);
        uibm.target = this.gameObject;
        uibm.functionName = "OnClickCloseChangeNumModal";

        // Shows the starting 1.
        RefreshNum();
    }

    private void OnClickChangePlayerNum(GameObject go)
    {
        // Clamps in order: at most maxNum, at least 1, at most config constant 12. Example with 35
        // owned, a cap of 20 and nowNum 15: +10 gives 25, stays under 35 and above 1, then drops
        // to 20. With 0 owned, the first clamp gives 0 and the second raises it to 1.
        int value = (int)go.GetComponent<UIButtonMessage>().data;
        nowNum += value;
        if (nowNum > maxNum)
        {
            nowNum = (int)maxNum;
        }
        if (nowNum < 1)
        {
            nowNum = 1;
        }
        
        uint addHpUpRestriction = ConfigInstance.Instance().SCGetConstantValueById(12u);
		if (nowNum > addHpUpRestriction)
		{
			nowNum = (int)addHpUpRestriction;
		}

        RefreshNum();
    }

    private void OnClickSureToChangeNum(GameObject go)
    {
        uint itemId = (uint)go.GetComponent<UIButtonMessage>().data;
        // The dialog closes before the request is sent.
        OnClickCloseChangeNumModal();
		
		if (nowNum == 0)
		{
			return;
		}
		
        // Sends the item and the chosen count.
        GSNetManager.Instance.SendCGUseItemReq(itemId, (uint)nowNum);
    }

    private void OnClickCloseChangeNumModal()
    {
        Instance.CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void RefreshNum()
    {
        numLabel.text = nowNum.ToString();
    }

    /// <summary>
    /// Leaves every UI layer for the exchange NPC. 6, 8, 10 and 12 are GS_UI_CHAT, GS_UI_MAIN,
    /// GS_UI_MODULE and GS_UI_MODULE_2, and each DestroyAllGO also reloads the map scene. Then the
    /// command line opens when the main menu is active, and MoveToNPC(4) is called on the map
    /// controller if there is one.
    /// </summary>
    private void OnClickGoToExchange(GameObject go)
    {
        DestroyAllGO(0, 6);
        DestroyAllGO(0, 8);
        DestroyAllGO(0, 10);
        DestroyAllGO(0, 12);
        if (MainMenu.Instance && MainMenu.Instance.gameObject.activeSelf)
        {
            MainMenu.Instance.ControlCommandLine(true);
        }
        if (MapController.Instance != null)
        {
            MapController.Instance.MoveToNPC(4);
        }
    }

    /// <summary>
    /// Closes the popup and opens the rob list as a main panel, initialised with the button's item
    /// id.
    /// </summary>
    private void OnClickGoToRob(GameObject go)
    {
        CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
        uint itemId = (uint)go.GetComponent<UIButton>().data;

        GameObject goPrefab = Instance.ShowGO(
            CAMERA_LAYER.GS_CMAP, ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_032Rob);

        RobInfoListController rilc = goPrefab.GetComponent<RobInfoListController>();

        rilc.Init(itemId);
    }
	
	#region gem
	/// <summary>
	/// 初始化宝石界面二级Function
	/// </summary>
	/// <param name="gemTemplateId">宝石模板id.</param>
	/// <param name="type">Type.</param>
	/// <param name="obj">Object.</param>
	public void InitGemItemSecondaryUI(uint gemTemplateId, ENModalType type, object obj = null)
	{
		// Gem popup on GS_UI_MODULE_2; it returns silently if the item or its gem entry is
		// missing. Percentage properties show propValue / PERCENT_BASE * 100 with two decimals,
		// others the raw value. Buttons depend on the modal type and the popup is shown at the
		// end.
		ItemBase item = ConfigInstance.Instance().GetItem(gemTemplateId);
		
		if (item == null)
			return;
		
		// The gem entry is found through the item's SublistID.
		GemBase gemBase = (ConfigInstance.Instance().GetConfigByType(
						ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(item.SublistID);
		
		if (gemBase == null)
			return;
		
		GameObject go = Instantiate(ResourceLoader.GetPrefab(
        Consts.GamePrefabPath + Consts.GM_013Equip_GemInfo)) as GameObject;
		
		SpriteLink spriteLink = go.GetComponent<SpriteLink>();
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.gemInfo.itemName.ToString()), item.m_ItemName);
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.gemInfo.explain.ToString()), item.explain);
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText(
			ModuleStringDefine.LabelModuleComponent.SpriteText.gemInfo.lv.ToString()), 
			ModuleStringDefine.LabelModuleComponent.SpriteText.gemInfo.lv.ToString(), gemBase.level);
		// These two property kinds are shown as percentages.
		if (gemBase.propType == (uint)EWarriorIntProps.WARRIOR_INT_PROPERTY_HURT_ADD_PERCENT
            || gemBase.propType == ( uint )EWarriorIntProps.WARIOR_INT_PROPERTY_PHYSICAL_DAMAGE_ADD_PERCENT)
        {
        	LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText(
				ModuleStringDefine.LabelModuleComponent.SpriteText.gemInfo.effect.ToString()),
     		       LanguageManager.Instance.GetTextById(((EWarriorIntProps)gemBase.propType).ToString()) + "+" + ((float)gemBase.propValue / Consts.PERCENT_BASE * 100f).ToString("f2") + "%");
        } else
        {
			LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText(
				ModuleStringDefine.LabelModuleComponent.SpriteText.gemInfo.effect.ToString()),
				LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)gemBase.propType).ToString()) + "+" + gemBase.propValue);
        }
		
		IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.gemInfo.icon.ToString()), item.m_AtlasPath, item.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.gemInfo.bg.ToString()), item.Quality);
		UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.gemInfo.qualityBg.ToString()), item.Quality);
		
		// dispath the buttons
		UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(
			spriteLink.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.gemInfo.closeBtn.ToString()).gameObject);
		uibm.target = this.gameObject;
		uibm.functionName = "OnClickCloseModal";
		
		UILabel leftBtnLb = spriteLink.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.gemInfo.left.ToString());
		UILabel rightBtnLb = spriteLink.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.gemInfo.right.ToString());
		UIButton leftBtn = spriteLink.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.gemInfo.left.ToString());
		UIButton rightBtn = spriteLink.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.gemInfo.right.ToString());
		
		switch(type)
		{
			// hasWeared needs obj to be object[] {WrapPBUniqueId of the equipment, int socket};
			// with a null obj the method returns before the popup is shown. Left uninstalls, right
			// upgrades in place.
			case ENModalType.hasWeared:
			{
				// obj shoud be a Object[] data of WrapPBUnigeId and pos index
				if (obj == null)
					return;
				uibm = UIButtonMessage.AttachUIButtonMessageForGO(leftBtn.gameObject);
				LanguageManager.Instance.SetSpriteTextWithStringId(leftBtnLb, "static.uninstall");
				uibm.target = this.gameObject;
				uibm.functionName = "OnClickUnInstallGem";
				uibm.data = obj;
				
				LanguageManager.Instance.SetSpriteTextWithStringId(rightBtnLb, "static.upgrade");
				uibm = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton(
				ModuleStringDefine.ButtonModuleComponent.UIButton.gemInfo.right.ToString()).gameObject);
				uibm.target = this.gameObject;
				uibm.functionName = "OnClickUpgrade";
				uibm.data = obj;
			}break;
			// InBag: a single centred button that combines gems of this template.
			case ENModalType.InBag:
			{
				//obj shoud be a templateId
				uibm = UIButtonMessage.AttachUIButtonMessageForGO(leftBtn.gameObject);
				LanguageManager.Instance.SetSpriteTextWithStringId(leftBtnLb, "static.upgrade");
				uibm.target = this.gameObject;
				uibm.functionName = "OnClickCombine";
				uibm.data = gemTemplateId;
				// Subtracting the current x moves the button to x 0.
				leftBtn.transform.localPosition -= new Vector3(leftBtn.transform.localPosition.x, 0, 0);
				rightBtn.gameObject.SetActive(false);
			}break;
			// Assembly: a single centred inlay button.
			case ENModalType.Assembly:
			{
			    uibm = UIButtonMessage.AttachUIButtonMessageForGO(leftBtn.gameObject);
				LanguageManager.Instance.SetSpriteTextWithStringId(leftBtnLb, "bag.gem.inlay");
				uibm.target = this.gameObject;
				uibm.functionName = "OnClickInlay";
				uibm.data = gemTemplateId;
				leftBtn.transform.localPosition -= new Vector3(leftBtn.transform.localPosition.x, 0, 0);
				rightBtn.gameObject.SetActive(false);
			}break;
			// Check: a single centred close button.
			case ENModalType.Check:
			{
				uibm = UIButtonMessage.AttachUIButtonMessageForGO(leftBtn.gameObject);
				LanguageManager.Instance.SetSpriteTextWithStringId(leftBtnLb, "static.bag.close");
				uibm.target = this.gameObject;
				uibm.functionName = "OnClickCloseModal";
				leftBtn.transform.localPosition -= new Vector3(leftBtn.transform.localPosition.x, 0, 0);
				rightBtn.gameObject.SetActive(false);
			}break;
		}
		
		// Replaces any popup already on the second modal layer.
		Instance.ShowCustomModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2, go);
	}
	
	/// <summary>
	/// Closes the popup, then checks the gem count. Fewer than needNum shows a warning on
	/// GS_UI_MODULE; otherwise it offers to combine as many full sets as are owned. Example: 7
	/// owned and needNum 3 give 2 results from 6 gems. The prompt can be skipped through the
	/// GemCombine reminder setting.
	/// </summary>
	private void OnClickCombine(GameObject go)
	{
		OnClickCloseModal();
		uint itemId = (uint)go.GetComponent<UIButtonMessage>().data;
		ItemBase item = ConfigInstance.Instance().GetItem(itemId);
		if (item == null)
		{
			return;
		}
		GemBase gemBase = (ConfigInstance.Instance().GetConfigByType(
							ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(item.SublistID);
		if (gemBase == null)
		{
			return;
		}
		
		uint itemNum = HeroData.Instance.GetBagByType(EBagType.BagType_Gem).GetTemplateItemNum(itemId);
		if (itemNum < gemBase.needNum)
		{	
			// Both buttons of this warning only close it.
			Instance.ShowModalDialog(ANCHOR_LAYER.GS_UI_MODULE , false,
					LanguageManager.Instance.GetTextByIdWithArgs("bag.gem.combineTip", gemBase.needNum),
					LanguageManager.Instance.GetTextById("static.cancel"),
					LanguageManager.Instance.GetTextById("static.sure"), OnClickWarningModalBtn);
			return;
		}
		
		// Integer division drops the leftover gems.
		uint canCombineNum = itemNum / gemBase.needNum;
		itemNum = canCombineNum * gemBase.needNum;
		
		ItemBase afterItem = ConfigInstance.Instance().GetItem(gemBase.afterGemId);
		if (afterItem == null)
		{
			return;
		}
		GemBase afterGemBase = (ConfigInstance.Instance().GetConfigByType(
							ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(afterItem.SublistID);
		if (afterGemBase == null)
		{
			return;
		}
		
		string desc = LanguageManager.Instance.GetTextByIdWithArgs("bag.gem.combineDesc", 
			itemNum, gemBase.level, item.m_ItemName, canCombineNum, afterGemBase.level, afterItem.m_ItemName);
		ShowPromptModalDialog(ANCHOR_LAYER.GS_UI_MODULE, ERemindTipType.GemCombine, 
			LanguageManager.Instance.GetTextById("bag.gem.combineTitle"), desc, itemId, OnAgreeGemCombine);
	}
	
	/// <summary>
	/// obj is the item id boxed as uint in OnClickCombine.
	/// </summary>
	private void OnAgreeGemCombine(object obj)
	{
		SendCGGemSyntheticReq((uint)obj);
	}
	
	private void OnClickWarningModalBtn(ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		Instance.CloseModalDialog(anchorLayer);
	}
	
	private void SendCGGemSyntheticReq(uint itemId)
	{
		CGGemSyntheticReq data = new CGGemSyntheticReq();
		data.item_id = itemId;
		// Sent by type name through GSNetManager.
		GSNetManager.Instance.SendData<CGGemSyntheticReq>("protocol.CGGemSyntheticReq", data);
	}
	
	/// <summary>
	/// Data is the object[] from InitGemItemSecondaryUI: equipment id and socket index.
	/// </summary>
	private void OnClickUnInstallGem(GameObject go)
	{
		object[] obj = go.GetComponent<UIButtonMessage>().data as object[];
		OnClickCloseModal();
		WrapPBUniqueId weId = (WrapPBUniqueId)obj[0];
		int pos = (int)obj[1];
		GSNetManager.Instance.SendCGGemUnInlayReq(weId.m_uniqueId, (uint)pos);
	}
	
	/// <summary>
	/// Upgrades the gem in a socket. The socket's own gem counts as one, so needNum - 1 more are
	/// needed in the bag; for needNum 3 that is 2. An afterGemId of 0 marks the top level and shows
	/// the max-level dialog.
	/// </summary>
	private void OnClickUpgrade(GameObject go)
	{
		OnClickCloseModal();
		object[] obj = go.GetComponent<UIButtonMessage>().data as object[];
		WrapPBUniqueId weId = (WrapPBUniqueId)obj[0];
		int pos = (int)obj[1];
		
		// The equipment is looked up by the id from the button; its hole at pos holds the gem's
		// template id.
		WrapEquip we = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(weId);
		ItemBase tempItem = ConfigInstance.Instance().GetItem(we.equip.holes[pos]);
		
		if (tempItem == null)
		{
			return;
		}
		
		GemConfig gemConfig = ConfigInstance.Instance().GetConfigByType(
							ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig;
		
		GemBase curGemBase = gemConfig.GetGemById(tempItem.SublistID);
		
		if (curGemBase == null)
		{
			return;
		}
		// max level gem
		if (curGemBase.afterGemId == 0)
		{
			Instance.ShowModalDialog(ANCHOR_LAYER.GS_UI_MODULE ,false,
			LanguageManager.Instance.GetTextById("inlay.upgrade.maxLevel"),
			LanguageManager.Instance.GetTextById("static.cancel"),
			LanguageManager.Instance.GetTextById("static.sure"), OnClickMaxLevelModalBtn);
		}
		else
		{
			uint num = HeroData.Instance.GetBagByType(EBagType.BagType_Gem).GetTemplateItemNum(tempItem.ItemID);
			if (num < (curGemBase.needNum - 1))
			{	
				Instance.ShowModalDialog(ANCHOR_LAYER.GS_UI_MODULE , false,
						LanguageManager.Instance.GetTextByIdWithArgs("inlay.upgrade.noItem", curGemBase.level, tempItem.m_ItemName),
						LanguageManager.Instance.GetTextById("static.cancel"),
						LanguageManager.Instance.GetTextById("static.sure"), OnClickNotEnoughItemModalBtn);
			}
			else
			{
				// The request names the equipment and the socket.
				CGGemInEquipSyntheticReq data = new CGGemInEquipSyntheticReq();
		        data.id = weId.m_uniqueId;
				data.index = (uint)pos;
				GSNetManager.Instance.SendData<CGGemInEquipSyntheticReq>("protocol.CGGemInEquipSyntheticReq", data);
			}
		}
	}
	
	private void OnClickMaxLevelModalBtn(ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		Instance.CloseModalDialog(anchorLayer);
	}
	
	private void OnClickNotEnoughItemModalBtn(ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		Instance.CloseModalDialog(anchorLayer);
	}
	
	/// <summary>
	/// Inlays using the current bag controller's GemAssembleData for the equipment and socket;
	/// without it nothing happens. The popup is not closed here.
	/// </summary>
	private void OnClickInlay(GameObject go)
	{
		if (BagManager.Instance.CurrentBagShowController == null)
		{
			return;
		}
		
		GemAssembleData gaData = BagManager.Instance.CurrentBagShowController.AssemblyData as GemAssembleData;
		if (gaData == null)
		{
			return;
		}
		uint itemId = (uint)go.GetComponent<UIButtonMessage>().data;
		SendCGGemInlayReq(gaData.equipId, gaData.idx, itemId);
	}
	private void OnClickCloseModal()
	{
		CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
	}
	
	private void SendCGGemInlayReq(PBUniqueId equipId, uint index, uint itemId)
	{
		CGGemInlayReq data = new CGGemInlayReq();
		data.id = equipId;
		data.gem_id = itemId;
		data.index = index;
		GSNetManager.Instance.SendData<CGGemInlayReq>("protocol.CGGemInlayReq", data);
	}
	#endregion
	
    /// <summary>
    /// 初始化装备界面二级Function
    /// </summary>
    /// <param name="we">装备参数</param>
    /// <param name="type">某种操作</param>
    public void InitEquipItemSecondaryUI(WrapEquip we, ENModalType type, bool isChange)
    {
        // Equipment popup on GS_UI_MODULE_2, shown first and filled afterwards. It fills name,
        // grade, icon, type, level, stars, main bonus, effect text, two gem sockets and base and
        // growth values, then wires the two buttons by modal type; the close button is wired last
        // for every type.
        ItemBase baseTemp = ConfigInstance.Instance().GetItem(we.equip.template_id);
        if (null == baseTemp)
        {
            return;
        }
        // Looked up through the item's SublistID; either miss returns before anything is created.
        EquipTemplate eqTemp = (ConfigInstance.Instance().GetConfigByType(
            ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(baseTemp.SublistID);
        if (null == eqTemp)
        {
            return;
        }
					
		GameObject go = Instantiate(ResourceLoader.GetPrefab(
        Consts.GamePrefabPath + Consts.GM_EquipInfo)) as GameObject;
        // Replaces any second-layer popup.
        ShowCustomModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2, go);
        SpriteLink sl = go.GetComponent<SpriteLink>();
        sl.GetTransform(
        ModuleStringDefine.ObjectModuleComponent.Object.equipInfo.newSign.ToString()).gameObject.SetActive(false);


        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(
            ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.itemName.ToString()), 
        Consts.ItemQualityColorStr[(EItemQuality)baseTemp.Quality] +baseTemp.m_ItemName + "[-]");

        UIHelper.InitSprite(sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.equipInfo.grade.ToString()),
                            Consts.BagTypeItemPath, Consts.ItemQualityPrefab[(EItemQuality)baseTemp.Quality]);

        IconDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.equipInfo.icon.ToString()),
                                            baseTemp.m_AtlasPath, baseTemp.m_SpriteName);

        UIHelper.SetQualitySpriteByQuality(sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.equipInfo.quality.ToString()), baseTemp.Quality);
        UIHelper.SetQualityBGByQuality(sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.equipInfo.qualityBG.ToString()), baseTemp.Quality);

        // The type text comes from the EEquipType name used as a string id.
        LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
            ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.type.ToString()), 
        ((EEquipType)(int)eqTemp.equipType).ToString());

        // Level 0 leaves the level label empty.
        if (we.equip.level == 0)
        {
            sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.lv.ToString()).text = string.Empty;
        }else
        {
            LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(
                ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.lv.ToString()),
                                                    LanguageManager.Instance.GetTextById("static.level") + ":" + we.equip.level);
        }
        //装备星级显示
        float star = (float)we.equip.stars / 2;
        // stars counts halves, so star = stars / 2; 5 gives 2.5.
        uint maxStarCount = eqTemp.maxStarCount;
        Transform equipStar = sl.GetTransform(ModuleStringDefine.ObjectModuleComponent.Object.equipInfo.star.ToString());
        equipStar.gameObject.SetActive(true);


        // Star child i shows when star - i > 0, as a half star below 1 and a full star otherwise.
        // For 2.5: children 0 and 1 full, 2 half, 3 and on hidden. Children are named "0" followed
        // by the index.
        for (int i = 0; i < equipStar.childCount; i++)
        {
            float t = star - i;
            if (t > 0)
            {
                equipStar.FindChild("0" + i.ToString()).gameObject.SetActive(true);
                if (t < 1)
                {
                    equipStar.FindChild("0" + i.ToString()).
                        GetComponent<UISprite>().spriteName = Consts.HalfStar;
                }
                else
                {
                    equipStar.FindChild("0" + i.ToString()).
                        GetComponent<UISprite>().spriteName = Consts.Star;
                }
            }
            else
            {
                equipStar.FindChild("0" + i.ToString()).gameObject.SetActive(false);
            }
        }

        Transform equipStarBG = sl.GetTransform(ModuleStringDefine.ObjectModuleComponent.Object.equipInfo.starBG.ToString());
        equipStarBG.gameObject.SetActive(true);
        // Background stars from maxStarCount upward are hidden; lower ones keep the prefab's
        // state.
        for (int i = (int)maxStarCount; i < equipStarBG.childCount; i++)
        {
            equipStarBG.FindChild("0" + i.ToString()).gameObject.SetActive(false);
        }

        Transform expPrice = sl.GetTransform(ModuleStringDefine.ObjectModuleComponent.Object.equipInfo.price.ToString());
        expPrice.gameObject.SetActive(false);

        // Bonus line: the first property's name and the value LuaCalcValue computes for this
        // equipment.
        string bonusdesc = LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)eqTemp.propType1).ToString()) + ": +" + LuaCalcValue.CalcEquipProp(we);
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.bonus.ToString()), bonusdesc);

        // An effect of "0" counts as none.
        if (!string.IsNullOrEmpty(baseTemp.effect) && baseTemp.effect != "0")
        {
            LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.explain.ToString()), Utility.GetStringFromUnicode(baseTemp.effect));
        }else
        {
            sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.explain.ToString()).text = string.Empty;
        }
		
		// A socket shows its gem when it exists and is non-zero; an empty or missing socket shows
		// static.none. A gem id with no template leaves the label untouched.
		if (we.equip.holes.Count > 0 && we.equip.holes[0] != 0)
		{
			ItemBase itemBase = ConfigInstance.Instance().GetItem(we.equip.holes[0]);
			if (null != itemBase)
			{
				GemBase gembase = (ConfigInstance.Instance().GetConfigByType(
						ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(itemBase.SublistID);
				if (null != gembase)
				{
					if (gembase.propType == (uint)EWarriorIntProps.WARRIOR_INT_PROPERTY_HURT_ADD_PERCENT
						|| gembase.propType == ( uint )EWarriorIntProps.WARIOR_INT_PROPERTY_PHYSICAL_DAMAGE_ADD_PERCENT)
					{
						LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(
							ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.gemprop1.ToString()),
						LanguageManager.Instance.GetTextById(((EWarriorIntProps)gembase.propType).ToString()) +  "+" + ((float)gembase.propValue / Consts.PERCENT_BASE * 100f).ToString("f2") + "%");
					}else
					{
						LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(
							ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.gemprop1.ToString()), 
						LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)gembase.propType).ToString()) +  "+" + gembase.propValue);
					}
				}
			}
		}else
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.gemprop1.ToString()), "static.none");
		}
		
		if (we.equip.holes.Count > 1 && we.equip.holes[1] != 0)
		{
			ItemBase itemBase = ConfigInstance.Instance().GetItem(we.equip.holes[1]);
			if (null != itemBase)
			{
				GemBase gembase = (ConfigInstance.Instance().GetConfigByType(
						ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(itemBase.SublistID);
				if (null != gembase)
				{
					if (gembase.propType == (uint)EWarriorIntProps.WARRIOR_INT_PROPERTY_HURT_ADD_PERCENT
						|| gembase.propType == ( uint )EWarriorIntProps.WARIOR_INT_PROPERTY_PHYSICAL_DAMAGE_ADD_PERCENT)
					{
						LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(
							ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.gemprop2.ToString()),
						LanguageManager.Instance.GetTextById(((EWarriorIntProps)gembase.propType).ToString()) +  "+" + ((float)gembase.propValue / Consts.PERCENT_BASE * 100f).ToString("f2") + "%");
					}else
					{
						LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(
							ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.gemprop2.ToString()),
							LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)gembase.propType).ToString()) +  "+" + gembase.propValue);
					}
				}
			}
		}else
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.gemprop2.ToString()), "static.none");
		}
		
		
		// Base and growth lines show only when the template value is non-zero; growth is given as
		// a percentage of PERCENT_BASE.
		if (eqTemp.primiVal1 != 0)
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.primi.ToString()), 
            ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.primi.ToString(), eqTemp.primiVal1);
		}
		
		if (eqTemp.growthVal != 0)
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.growth.ToString()),
                ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.growth.ToString(), (float)LuaCalcValue.GetEquipGrowthValue(we) / Consts.PERCENT_BASE * 100f);
		}
		
		switch (type)
		{
			// Assembly: upgrade hidden, the other button centred and labelled wear or change; it
			// sends the equipment id to OnClickWear.
			case ENModalType.Assembly:
			{
				sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.upBtn.ToString()).gameObject.SetActive(false);
				if (isChange)
				{
					LanguageManager.Instance.SetSpriteTextWithStringId(
                        sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.sell.ToString()),
                        "static.change");
				}else
				{
					LanguageManager.Instance.SetSpriteTextWithStringId(
                        sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.sell.ToString()), 
                        "static.wear");
				}
				Transform tBtn = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.sellBtn.ToString()).transform;
				tBtn.localPosition -= new Vector3(tBtn.localPosition.x, 0, 0);
				UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(tBtn.gameObject);
		        uibm.target = this.gameObject;
		        uibm.data = we.equip.id;
		        uibm.functionName = "OnClickWear";
				
			}break;
			// NewItem: the upgrade button becomes go-to-wear with {TTT_Equip, equipment type}; the
			// other button says OK and closes through OnClickReceive.
			case ENModalType.NewItem:
			{
				sl.GetTransform(ModuleStringDefine.ObjectModuleComponent.Object.equipInfo.newSign.ToString()).gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                    ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.strengthen.ToString()), 
                    "static.gotowear");
				UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
                    ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.upBtn.ToString()).gameObject);
				uibm.target = this.gameObject;
				uibm.functionName = "OnClickGoToWear";
				object[] data = { TraveToType.TTT_Equip, (EEquipType)(int)eqTemp.equipType };
				uibm.data = data;
		        LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                    ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.sell.ToString()), "static.ok");
		        uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
                    ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.sellBtn.ToString()).gameObject);
		        uibm.target = this.gameObject;
		        uibm.functionName = "OnClickReceive";
			}break;
			// InBag: strengthen always; sell only for equipment not on a card, otherwise the
			// strengthen button is centred alone.
			case ENModalType.InBag:
			{
                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                    ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.strengthen.ToString()),
                    "bag.equip.strengthen");

		        UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
                    ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.upBtn.ToString()).gameObject);
		        uibm.target = this.gameObject;
		        uibm.data = we.equip.id;
		        uibm.functionName = "OnClickStrengthenOneEquip";
				if (we.cardId != 0)
				{
					uibm.transform.localPosition -= new Vector3(uibm.transform.localPosition.x, 0, 0);
					sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.sellBtn.ToString()).gameObject.SetActive(false);
				}else
				{
					LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                    ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.sell.ToString()), "static.sell");
					uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
                    ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.sellBtn.ToString()).gameObject);
					uibm.target = this.gameObject;
					// The whole PBEquip, because the sell dialog needs it for the price.
					uibm.data = we.equip;
					uibm.functionName = "OnClickSellOneEquip";
				}
			}break;
			// hasWeared: strengthen and change; change carries {cardId, equipType} for
			// OnClickGoToBag.
			case ENModalType.hasWeared:
			{

                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                    ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.strengthen.ToString()), "bag.equip.strengthen");

                UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
                    ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.upBtn.ToString()).gameObject);
				uibm.target = this.gameObject;
				uibm.data = we.equip.id;
				uibm.functionName = "OnClickStrengthenOneEquip";

                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                    ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.sell.ToString()), "static.change");
				uibm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton(
                    ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.sellBtn.ToString()).gameObject);
				uibm.target = this.gameObject;
				// eqTemp.equipType is boxed with its own type; OnClickGoToBag unboxes it as uint.
				uibm.data = new object[]{we.cardId, eqTemp.equipType};
				
				uibm.functionName = "OnClickGoToBag";
			}break;
			// Check: one centred close button.
			case ENModalType.Check:
			{
                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                    ModuleStringDefine.LabelModuleComponent.SpriteText.equipInfo.sell.ToString()), "static.bag.close");
				
				UIButton btnUp = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.upBtn.ToString());
				
				btnUp.gameObject.SetActive(false);
				UIButton btnSell = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.sellBtn.ToString());
				btnSell.transform.localPosition -= new Vector3(btnSell.transform.localPosition.x, 0, 0);
		        UIButtonMessage uibmSell = UIButtonMessage.AttachUIButtonMessageForGO(btnSell.gameObject);
				uibmSell.target = this.gameObject;
				// The layer goes on UIButton.data because OnClickCloseModalDialog reads it from
				// there.
				btnSell.data = (int)ANCHOR_LAYER.GS_UI_MODULE_2;
				uibmSell.functionName = "OnClickCloseModalDialog";
			}break;
		}
    			
		UIHelper.InitButton(sl, this.gameObject, ModuleStringDefine.ButtonModuleComponent.UIButton.equipInfo.closeBtn.ToString(),
            string.Empty, "OnClickCloseModalDialog", (int)ANCHOR_LAYER.GS_UI_MODULE_2);
    }

    /// <summary>
    /// Closes the second modal layer with its shrink animation.
    /// </summary>
    void OnClickReceive()
    {
        Instance.DestroyGO((int)CAMERA_LAYER.GS_CUI, (int)ANCHOR_LAYER.GS_UI_MODULE_2);
    }
	
	/// <summary>
	/// Closes the popup and opens the equipment panel on its strengthen page as a main panel.
	/// </summary>
	private void OnClickStrengthenOneEquip(GameObject go)
	{
        CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
        // The equipment id, boxed as PBUniqueId.
        PBUniqueId equipId = (PBUniqueId)go.GetComponent<UIButtonMessage>().data;
        GameObject goPrefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_013Equip);
        if (null == goPrefab)
        {
            Debug.LogError("Prefab not found.");
            return;
        }
        GameObject equipGO = Instantiate(goPrefab) as GameObject;
        EquipStrengthenPanel equipStrengthenPanel = equipGO.GetComponent<EquipStrengthenPanel>();
        // Start page and equipment are set before ShowGO adds the panel.
        equipStrengthenPanel.SetStartPanelIndex(EquipStrengthenPanel.EquipStrengthenPanelIndex.Strengthen);
        equipStrengthenPanel.SetInitInfo(new WrapPBUniqueId(equipId));
        ShowGO((int)CAMERA_LAYER.GS_CUI, (int)ANCHOR_LAYER.GS_UI_MAIN, equipGO);
	}
	
	/// <summary>
	/// Closes the popup, stores the equipment id and asks on GS_UI_MODULE_2 with the sell price;
	/// RIGHT confirms.
	/// </summary>
	private void OnClickSellOneEquip(GameObject go)
	{
	    CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
		PBEquip equipData = (PBEquip)go.GetComponent<UIButtonMessage>().data;
		if (null == equipData)
        {
            return;
        }

        sellId = equipData.id;
        ShowModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2, true,
                LanguageManager.Instance.GetTextByIdWithArgs("static.sellEquip.desc", LuaCalcValue.GetSellEquipPrice(equipData)),
                LanguageManager.Instance.GetTextById("static.cancel"), LanguageManager.Instance.GetTextById("static.ok"), SellModalDel);
    }

    /// <summary>
    /// Closes the dialog; only RIGHT sends the sell request for sellId.
    /// </summary>
    private void SellModalDel(ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
    {
        CloseModalDialog(anchorlayer);
        if (idx == ENModalButtonIndex.RIGHT)
        {
            CGSellItemReq data = new CGSellItemReq();
            data.id = sellId;
            GSNetManager.Instance.SendData<CGSellItemReq>("protocol.CGSellItemReq", data);
        }
    }
	
	/// <summary>
	/// Closes the popup and installs the equipment on the warrior in the current bag's
	/// EquipAssembleData, then closes that bag; without a bag or that data nothing is sent.
	/// </summary>
	private void OnClickWear(GameObject go)
	{
		CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
		PBUniqueId weId = (PBUniqueId)go.GetComponent<UIButtonMessage>().data;
		if (BagManager.Instance.CurrentBagShowController == null)
		{
			return;
		}
		EquipAssembleData eaData = BagManager.Instance.CurrentBagShowController.AssemblyData as EquipAssembleData;
		if (eaData == null)
		{
			return;
		}
		GSNetManager.Instance.SendCGInstallEquipReq(eaData.warriorTemplateId, weId);
		BagManager.Instance.CurrentBagShowController.CloseNowBag();
	}
	
	/// <summary>
	/// Closes the popup and opens the install bag for the equipment's type, preset with the card id
	/// and type. Types not listed keep BagUIType.None.
	/// </summary>
	private void OnClickGoToBag(GameObject go)
	{
		CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
		UIButtonMessage uibm = go.GetComponent<UIButtonMessage>();
		object[] data = uibm.data as object[];
		// data[1] is unboxed as uint, then converted through int to the enum.
		EEquipType equipType = (EEquipType)(int)(uint)data[1];

		BagUIType bagUIType = BagUIType.None;
		switch(equipType)
		{
			case EEquipType.ET_WEAPON:
			{
				bagUIType = BagUIType.EquipInstallWeapon;
			}break;
			case EEquipType.ET_CLOTHES:
			{
				bagUIType = BagUIType.EquipInstallClothes;
			}break;
			case EEquipType.ET_HEAD:
			{
				bagUIType = BagUIType.EquipInstallHat;
			}break;
			case EEquipType.ET_NECKLACE:
			{
				bagUIType = BagUIType.EquipInstallOragment;
			}break;
			case EEquipType.ET_SHOES:
			{
				bagUIType = BagUIType.EquipInstallShoes;
			}break;
		}
		BagShowController bsc = BagManager.Instance.CreateNewBagShowController(bagUIType);

		// Warrior template id from data[0], with the type back as uint.
		EquipAssembleData eaData = new EquipAssembleData((uint)data[0], (uint)(int)equipType);
		
		
		bsc.SetInitValue(eaData);
	}
    /// <summary>
    /// 初始化技能界面二级Function
    /// </summary>
    /// <param name="ws">技能参数</param>
    /// <param name="type">某种操作</param>
    /// <param name="isChange">是否更换技能</param>
    /// <param name="effectValue">实际加成值</param>
    public void InitSkillItemSecondaryUI(WrapSkill ws, ENModalType type, bool isChange, uint effectValue = 0)
    {
        // Skill popup on GS_UI_MODULE_2, shown first and filled afterwards. Buttons depend on the
        // modal type; then level, explain, effect and the power-cost bar are filled. For an active
        // skill whose card is not found, the method returns before the effect and cost parts.
        ItemBase baseTemp = ConfigInstance.Instance().GetItem(ws.skill.template_id);
        if (null == baseTemp)
        {
            return;
        }
        SkillBase skill = (ConfigInstance.Instance().GetConfigByType(
            ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(baseTemp.SublistID);
        if (null == skill)
        {
            return;
        }

        GameObject go = Instantiate(ResourceLoader.GetPrefab(
        Consts.GamePrefabPath + Consts.GM_SkillInfo)) as GameObject;
        ShowCustomModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2, go);
        SpriteLink sl = go.GetComponent<SpriteLink>();

        sl.GetTransform(ModuleStringDefine.ObjectModuleComponent.Object.skillInfo.newSign.ToString()).gameObject.SetActive(false);
        UIHelper.InitButton(sl, this.gameObject, ModuleStringDefine.ButtonModuleComponent.UIButton.skillInfo.closeBtn.ToString(),
            string.Empty, "OnClickCloseModalDialog", (int)ANCHOR_LAYER.GS_UI_MODULE_2);

        // The skill category text comes from the ESkillMold name used as a string id.
        LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
            ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.type.ToString()), ((ESkillMold)(int)skill.skillMold).ToString());

        IconDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.skillInfo.icon.ToString()), baseTemp.m_AtlasPath, baseTemp.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.skillInfo.quality.ToString()), baseTemp.Quality);

        UIHelper.InitSprite(sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.skillInfo.qualityLeftTop.ToString()),
                                                Consts.BagTypeItemPath, Consts.ItemQualityPrefab[(EItemQuality)baseTemp.Quality]);

        UIHelper.SetQualityBGByQuality(sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.skillInfo.qualityBG.ToString()), baseTemp.Quality);

        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(
            ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.itemName.ToString()),
                            Consts.ItemQualityColorStr[(EItemQuality)baseTemp.Quality] + baseTemp.m_ItemName);





        UIButton leftBtn = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.skillInfo.leftBtn.ToString());
        UIButton rightBtn = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.skillInfo.rightBtn.ToString());
        UILabel leftBtnLb = sl.GetSpriteText(
            ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.leftBtn.ToString());
        UILabel rightBtnLb = sl.GetSpriteText(
            ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.rightBtn.ToString());
        switch (type)
        {
            // Assembly: left hidden, right centred for install or change.
            case ENModalType.Assembly:
                {
                    leftBtn.gameObject.SetActive(false);

                    rightBtn.transform.localPosition -= new Vector3(rightBtn.transform.localPosition.x, 0, 0);
                    UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(rightBtn.gameObject);
                    uibm.functionName = "OnClickInstallSkill";
                    uibm.target = this.gameObject;
                    // Skill id as PBUniqueId, read by OnClickInstallSkill.
                    uibm.data = ws.skill.id;
                    if (isChange)
                    {
                        LanguageManager.Instance.SetSpriteTextWithStringId(rightBtnLb, "static.change");
                    }else
                    {
                        LanguageManager.Instance.SetSpriteTextWithStringId(rightBtnLb, "static.wear");
                    }	
                }break;
			// NewItem: left closes, right goes to wear with {TTT_Skill, equality flag}.
			case ENModalType.NewItem:
			{
				sl.GetTransform(ModuleStringDefine.ObjectModuleComponent.Object.skillInfo.newSign.ToString()).gameObject.SetActive(true);
				
				UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(leftBtn.gameObject);
                uibm.target = this.gameObject;
                // Layer stored on UIButton.data for OnClickCloseModalDialog.
                leftBtn.data = (int)ANCHOR_LAYER.GS_UI_MODULE_2;
                uibm.functionName = "OnClickCloseModalDialog";
                LanguageManager.Instance.SetSpriteTextWithStringId(leftBtnLb,
                                                                    "static.ok");
				uibm = UIButtonMessage.AttachUIButtonMessageForGO(rightBtn.gameObject);
				uibm.target = this.gameObject;
                uibm.functionName = "OnClickGoToWear";
				object[] data = { TraveToType.TTT_Skill, baseTemp.EqualityFlag };
				uibm.data = data;
                LanguageManager.Instance.SetSpriteTextWithStringId(rightBtnLb, 
                                                                    "static.gotowear");
				
			}break;	
			// InBag: a single centred upgrade button.
			case ENModalType.InBag:
			{
				leftBtn.gameObject.SetActive(false);
				rightBtn.transform.localPosition -= new Vector3(rightBtn.transform.localPosition.x, 0, 0);
				UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(rightBtn.gameObject);
                uibm.functionName = "OnClickUpgradeSkill";
                uibm.target = this.gameObject;
                uibm.data = ws.skill.id;
                LanguageManager.Instance.SetSpriteTextWithStringId(rightBtnLb, "static.upgrade");
			}break;		
			case ENModalType.hasWeared:
			{
				// Gift skills only get upgrade; others get upgrade and change, where change
				// carries the WrapSkill.
				if (ws.isGift)
				{
					leftBtn.gameObject.SetActive(false);
					rightBtn.transform.localPosition -= new Vector3(rightBtn.transform.localPosition.x, 0, 0);
					UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(rightBtn.gameObject);
	                uibm.data = ws.skill.id;
	                uibm.target = this.gameObject;
	                uibm.functionName = "OnClickUpgradeSkill";	
					LanguageManager.Instance.SetSpriteTextWithStringId(rightBtnLb, "static.upgrade");			
				}else
				{
					UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(leftBtn.gameObject);
	                uibm.functionName = "OnClickUpgradeSkill";
	                uibm.data = ws.skill.id;
	                uibm.target = this.gameObject;
	                LanguageManager.Instance.SetSpriteTextWithStringId(leftBtnLb, "static.upgrade");
					LanguageManager.Instance.SetSpriteTextWithStringId(rightBtnLb, "static.change");
	
	
	                uibm = UIButtonMessage.AttachUIButtonMessageForGO(rightBtn.gameObject);
	                uibm.target = this.gameObject;
	                // The whole WrapSkill, for the slot lookup in OnClickGoToSkillBag.
	                uibm.data = ws;
	                uibm.functionName = "OnClickGoToSkillBag";
				}
			}break;	
			// Check: a single centred close button.
			case ENModalType.Check:
			{
				leftBtn.gameObject.SetActive(false);
				rightBtn.transform.localPosition -= new Vector3(rightBtn.transform.localPosition.x, 0, 0);
				UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(rightBtn.gameObject);
                uibm.target = this.gameObject;
                rightBtn.data = (int)ANCHOR_LAYER.GS_UI_MODULE_2;
                uibm.functionName = "OnClickCloseModalDialog";
                LanguageManager.Instance.SetSpriteTextWithStringId(rightBtnLb,
				"static.bag.close");
			}break;	
        }

        LanguageManager.Instance.SetSpriteText(
            sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.lv.ToString()), 
        LanguageManager.Instance.GetTextById("static.level") + ":" + ws.skill.level);
        // An empty or "0" effect text blanks the label.
        if (string.IsNullOrEmpty(baseTemp.effect) || baseTemp.effect == "0")
        {
            sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.explain.ToString()).text = string.Empty;
        }else
        {
            LanguageManager.Instance.SetSpriteText(
                sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.explain.ToString()),
                        baseTemp.effect);

        }
        string effctDesc = string.Empty;
        // skillType 0: damage line. A non-zero effectValue is used as given; otherwise it is
        // computed from the skill alone when not on a card, or from the owning warrior's GetHurt.
        if (skill.skillType == 0)
        {
            effctDesc += LanguageManager.Instance.GetTextById("skillProp.hurt") + ":";
            effctDesc += (ConfigInstance.Instance().GetConfigByType(
                ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetActiveEffectDesc(skill);

            uint hurtPower = effectValue;
            if (hurtPower == 0)
            {
                if (ws.cardId == 0)
                {
                    hurtPower = LuaCalcValue.CalcSkillPower(ws);
                }
                else
                {
                    WrapWarrior warrior = HeroData.Instance.GetWarriorById(ws.cardId);
                    if (null == warrior)
                    {
                        // No warrior: the rest of the popup keeps the prefab's text.
                        return;
                    }
                    hurtPower = warrior.warrior.GetHurt(ws.skill, 0);
                }
            }
            effctDesc += string.Empty + hurtPower;
        }
        else if (skill.skillType == 1)
        {
            // skillType 1: bonus line with the property name, then the power raw when cittaValType
            // is 0, else as a percentage of PERCENT_BASE with two decimals.
            effctDesc += LanguageManager.Instance.GetTextById("skillProp.add") + ":";
            effctDesc += LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)(int)skill.cittaType);

            float power = (float)LuaCalcValue.CalcSkillPower(ws);
            if (skill.cittaValType == 0)
            {
                effctDesc += power;
            }
            else
            {
                string value = (power / Consts.PERCENT_BASE * 100f).ToString("f2");
                effctDesc += string.Format("{0}%", value);
            }
        }

        LanguageManager.Instance.SetSpriteText(
            sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.effect.ToString()),
                    effctDesc);

		Transform tPrice = sl.GetTransform(ModuleStringDefine.ObjectModuleComponent.Object.skillInfo.price.ToString());

        tPrice.gameObject.SetActive(false);
        // skillMold 4 hides the cost section.
        if (skill.skillMold == 4)
        {
            sl.GetTransform(ModuleStringDefine.ObjectModuleComponent.Object.skillInfo.costPower.ToString()).gameObject.SetActive(false);
        }
        else
        {
            sl.GetTransform(ModuleStringDefine.ObjectModuleComponent.Object.skillInfo.costPower.ToString()).gameObject.SetActive(true);
            uint major;
            string majorString;
            UISprite majorSprite = sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.skillInfo.left.ToString());
            UISprite minorSprite = sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.skillInfo.right.ToString());

            string skillPerTye;

            uint minor;
            string minorString;

            // Picks the largest of outer, inner and qinggong rates as major and the next as minor.
            // Strict > decides, so ties favour qinggong over the others and inner over outer.
            // Example: outer 6, inner 3, qinggong 1 gives major outer 6, minor inner 3.
            if (skill.outPowerRate > skill.innerPowerRate )
            {
                if (skill.outPowerRate > skill.qinggongRate)
                {
                    major = skill.outPowerRate;
                    // Each rate has a fixed colour: outer red, inner blue, qinggong green, used in
                    // the text tags and the sprites.
                    majorString = "[ff0000]" + LanguageManager.Instance.GetTextById("static.skillBag.external") + "[-]";
                    majorSprite.color = Color.red;
                    if (skill.innerPowerRate > skill.qinggongRate)
                    {
                        minor = skill.innerPowerRate;
                        minorString = "[0000ff]" + LanguageManager.Instance.GetTextById("static.skillBag.internal") + "[-]";
                        skillPerTye = "static.power";
                        minorSprite.color = Color.blue;
                    }
                    else
                    {
                        minor = skill.qinggongRate;
                        minorString = "[007a1a]" + LanguageManager.Instance.GetTextById("static.skillBag.qinggong") + "[-]";
                        skillPerTye = "static.power";
                        // Green is 0, 122, 26 out of 255, matching the [007a1a] text tag.
                        minorSprite.color = new Color(0, (float)122/(float)255, (float)26/(float)255);
                    }
                }
                else
                {
                    major = skill.qinggongRate;
                    majorString = "[007a1a]" + LanguageManager.Instance.GetTextById("static.skillBag.qinggong") + "[-]";
                    majorSprite.color = new Color(0, (float)122 / (float)255, (float)26 / (float)255);
                    minor = skill.outPowerRate;
                    minorString = "[ff0000]" + LanguageManager.Instance.GetTextById("static.skillBag.external") + "[-]";
                    skillPerTye = "static.power";
                    minorSprite.color = Color.red;
                }
            }
            else
            {
                if (skill.innerPowerRate > skill.qinggongRate)
                {
                    major = skill.innerPowerRate;
                    majorString = "[0000ff]" + LanguageManager.Instance.GetTextById("static.skillBag.internal") + "[-]";
                    majorSprite.color = Color.blue;
                    if (skill.qinggongRate > skill.outPowerRate)
                    {
                        minor = skill.qinggongRate;
                        minorString = "[007a1a]" + LanguageManager.Instance.GetTextById("static.skillBag.qinggong") + "[-]";
                        skillPerTye = "static.power";
                        minorSprite.color = new Color(0, (float)122 / (float)255, (float)26 / (float)255);
                    }
                    else
                    {
                        minor = skill.outPowerRate;
                        minorString = "[ff0000]" + LanguageManager.Instance.GetTextById("static.skillBag.external") + "[-]";
                        skillPerTye = "static.power";
                        minorSprite.color = Color.red;
                    }
                }
                else
                {
                    major = skill.qinggongRate;
                    majorString = "[007a1a]" + LanguageManager.Instance.GetTextById("static.skillBag.qinggong") + "[-]";
                    majorSprite.color = new Color(0, (float)122 / (float)255, (float)26 / (float)255);
                    minor = skill.innerPowerRate;
                    minorString = "[0000ff]" + LanguageManager.Instance.GetTextById("static.skillBag.internal") + "[-]";
                    skillPerTye = "static.power";
                    minorSprite.color = Color.blue;
                }
            }
            LanguageManager.Instance.SetSpriteText(
                sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.redPower.ToString()),
                        majorString);

            // Shares are tenths, truncated: 6 * 10 / 9 gives 6 and 3 * 10 / 9 gives 3; each number
            // is turned into a string and looked up as a text id.
            string result = LanguageManager.Instance.GetTextByIdWithArgs(skillPerTye, 
                LanguageManager.Instance.GetTextById(((int)((float)major * 10 / (float)(major + minor))).ToString()), majorString);

            // A zero minor rate leaves only the major share and blanks the second label.
            if (minor != 0)
            {
                LanguageManager.Instance.SetSpriteText(
                    sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.bluePower.ToString()),
                            minorString);
                result += LanguageManager.Instance.GetTextByIdWithArgs(skillPerTye, 
                    LanguageManager.Instance.GetTextById(((int)((float)minor * 10 / (float)(major + minor))).ToString()), minorString);
            }else
            {
                sl.GetSpriteText(
                    ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.bluePower.ToString()).text = string.Empty;
            }

            // Full cost sentence: the major share, plus the minor share when present.
            LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
                ModuleStringDefine.LabelModuleComponent.SpriteText.skillInfo.costPower.ToString()),
                "static.costpower", result);
			
			Transform redT = sl.GetTransform(ModuleStringDefine.ObjectModuleComponent.Object.skillInfo.red.ToString());
			float width = majorSprite.width;
			// The red panel's clip keeps the major share: width w * (1 - minor / (major + minor)),
			// centred at -w * share / 2. For 6 and 3 the clip is two thirds of w, shifted left by
			// a sixth of w.
			float tempSca = (float)minor / (float)(major + minor);
			redT.GetComponent<UIPanel>().baseClipRegion = new Vector4((0 - width * tempSca / 2), 0, (width * (1 - tempSca)), 0);
        }
    }

    /// <summary>
    /// Closes the popup and installs the skill at the current bag's SkillAssembleData warrior and
    /// slot; returns if no bag is open.
    /// </summary>
    private void OnClickInstallSkill(GameObject go)
    {
        CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
        PBUniqueId skillId = (PBUniqueId)go.GetComponent<UIButtonMessage>().data;
        if (BagManager.Instance.CurrentBagShowController == null)
        {
            return;
        }
        SkillAssembleData saData = BagManager.Instance.CurrentBagShowController.AssemblyData as SkillAssembleData;
        GSNetManager.Instance.SendCGInstallSkillReq(saData.warriorTemplateId, saData.pos, skillId);
    }

    /// <summary>
    /// Closes the popup and opens the skill install bag for the slot that holds this skill on its
    /// warrior; if no slot matches, the bag gets null data.
    /// </summary>
    private void OnClickGoToSkillBag(GameObject go)
    {
        CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
        WrapSkill ws = (WrapSkill)go.GetComponent<UIButtonMessage>().data;

        BagShowController bsc = BagManager.Instance.CreateNewBagShowController(BagUIType.SkillInstall);
		
		SkillAssembleData saData = null;
		Warrior warrior = HeroData.Instance.GetWarriorById(ws.cardId).warrior;
		// Slot keys are positions; values are skill ids compared as WrapPBUniqueId.
		foreach (uint pos in warrior.skillSlots.Keys)
		{
			if (warrior.skillSlots[pos].Equals(new WrapPBUniqueId(ws.skill.id)))
			{
				saData = new SkillAssembleData(ws.cardId, pos);
				break;
			}
		}
		
		bsc.SetInitValue(saData);
    }

    /// <summary>
    /// Closes the popup and opens the upgrade panel for this skill as a main panel.
    /// </summary>
    private void OnClickUpgradeSkill(GameObject go)
    {
        CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
        PBUniqueId skillId = (PBUniqueId)go.GetComponent<UIButtonMessage>().data;
        GameObject goPrefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_019WuGongShengJi);
        if (null == goPrefab)
        {
            Debug.LogError("Prefab not found.");
            return;
        }
        GameObject skillGO = Instantiate(goPrefab) as GameObject;
        SkillUpgradeController scc = skillGO.GetComponent<SkillUpgradeController>();
        // The parameter is set before ShowGO adds the panel.
        scc.SetInitParam(new WrapPBUniqueId(skillId));
        Instance.ShowGO((int)CAMERA_LAYER.GS_CMAP, (int)ANCHOR_LAYER.GS_UI_MAIN, skillGO);
    }

    /// <summary>
    /// 初始化门客界面二级Function
    /// </summary>
    /// <param name="ww">门客参数</param>
    /// <param name="type">某种操作</param>
    /// <param name="isChange">是否更换门客</param>
    public void InitWarriorSecondaryUI(WrapWarrior ww, ENModalType type, bool isChange)
    {
        // Warrior popup on GS_UI_MODULE_2, filled first and shown at the end. Check gets a centred
        // close button, Assembly a centred install button, and any other type a check button plus,
        // for non-hero warriors, a switch button carrying the position.
        if (null == ww || ww.warrior == null)
        {
            return;
        }
        ItemBase baseTemp = ConfigInstance.Instance().GetItem(ww.warrior.templateId);
        if (null == baseTemp)
        {
            return;
        }
        // The warrior entry comes from the item's SublistID.
        WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(baseTemp.SublistID);
        if (null == warrior)
        {
            return;
        }

        GameObject goPrefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_009ZhenFa_01BuZhen_HuanRen);
        if (null == goPrefab)
        {
            Debug.LogError("Prefab not found!");
            return;
        }
        GameObject go = Instantiate(goPrefab) as GameObject;
        SpriteLink sl = go.GetComponent<SpriteLink>();


        UIButton btnClose = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.FormationWarriorBag.closeBtn.ToString());
        UIButtonMessage uibmClose = UIButtonMessage.AttachUIButtonMessageForGO(btnClose.gameObject);
        uibmClose.functionName = "OnClickCloseModalDialog";
        // Close layer stored on UIButton.data for OnClickCloseModalDialog.
        btnClose.data = (int)ANCHOR_LAYER.GS_UI_MODULE_2;
        uibmClose.target = this.gameObject;

        UISprite spriteWarriorLeftTop = sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.FormationWarriorBag.icon.ToString());
        IconDynAtlasManager.Instance.SetSprite(spriteWarriorLeftTop, baseTemp.m_AtlasPath, baseTemp.m_SpriteName);

        UISprite spriteQuality = sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.FormationWarriorBag.quality.ToString());

        UIHelper.SetQualitySpriteByQuality(spriteQuality, baseTemp.Quality);

        UISprite qualityChar = sl.GetPackedSprite(ModuleStringDefine.SpriteModuleComponent.Sprite.FormationWarriorBag.qualityChar.ToString());
        UIHelper.SetJiaYiBingDingByQuality(qualityChar, baseTemp.Quality);

        if (type == ENModalType.Check)
        {
            UIButton btnCheck = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.FormationWarriorBag.checkBtn.ToString());
            // Centred by removing its x.
            btnCheck.transform.localPosition -= new Vector3(btnCheck.transform.localPosition.x, 0, 0);
            uibmClose = UIButtonMessage.AttachUIButtonMessageForGO(btnCheck.gameObject);
            uibmClose.functionName = "OnClickCloseModalDialog";
            btnCheck.data = (int)ANCHOR_LAYER.GS_UI_MODULE_2;
            uibmClose.target = this.gameObject;
            LanguageManager.Instance.SetSpriteTextWithStringId(
                btnCheck.GetComponentInChildren<UILabel>(), "static.bag.close");

            UIButton btnswitch = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.FormationWarriorBag.switchBtn.ToString());
            btnswitch.gameObject.SetActive(false);

        }
        else if (type == ENModalType.Assembly)
        {
            UIButton btnCheck = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.FormationWarriorBag.checkBtn.ToString());
            btnCheck.transform.localPosition -= new Vector3(btnCheck.transform.localPosition.x, 0, 0);
            uibmClose = UIButtonMessage.AttachUIButtonMessageForGO(btnCheck.gameObject);
            uibmClose.functionName = "OnClickInstallCard";
            // OnClickInstallCard reads this template id.
            uibmClose.data = ww.warrior.templateId;
            uibmClose.target = this.gameObject;
            if (isChange)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(
                    btnCheck.GetComponentInChildren<UILabel>(), "warriorBag.changeBtn");
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(
                    btnCheck.GetComponentInChildren<UILabel>(), "warriorBag.getOn");
            }

            UIButton btnswitch = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.FormationWarriorBag.switchBtn.ToString());
            btnswitch.gameObject.SetActive(false);
        }
        else
        {
            UIButton btnCheck = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.FormationWarriorBag.checkBtn.ToString());
            uibmClose = UIButtonMessage.AttachUIButtonMessageForGO(btnCheck.gameObject);
            uibmClose.functionName = "OnClickCheck";
            uibmClose.data = ww.warrior.templateId;
            uibmClose.target = this.gameObject;

            UIButton btnswitch = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.FormationWarriorBag.switchBtn.ToString());
            // Heroes get no switch button; the check button is centred instead.
            if (ww.warrior.isHero)
            {
                btnswitch.gameObject.SetActive(false);
                btnCheck.transform.localPosition = new Vector3(0, btnCheck.transform.localPosition.y, btnCheck.transform.localPosition.z);
            }
            else
            {
                btnswitch.gameObject.SetActive(true);
                uibmClose = UIButtonMessage.AttachUIButtonMessageForGO(btnswitch.gameObject);
                uibmClose.functionName = "OnClickSwitch";
                // Position for OnClickSwitch.
                uibmClose.data = ww.pos;
                uibmClose.target = this.gameObject;
            }
        }

        UILabel labelName = sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.FormationWarriorBag.name.ToString());
        // Heroes show their own name, others the template name.
        if (ww.warrior.isHero)
        {
            LanguageManager.Instance.SetSpriteText(labelName,
                    ww.warrior.GetStringProp(EWarriorStringProps.EWSP_Name));
        }else
        {
            LanguageManager.Instance.SetSpriteText(labelName, baseTemp.m_ItemName);
        }

        UILabel lbLevel = sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.FormationWarriorBag.level.ToString());
        LanguageManager.Instance.SetSpriteTextWithStringId(lbLevel, "lvAppend", ww.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL));

        UILabel label = sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.FormationWarriorBag.price.ToString());
        label.text = string.Empty + ww.GetPrice();

        label = sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.FormationWarriorBag.desc.ToString());
        // A growth trait of 0 blanks the description; otherwise the EWarriorTraits name is used as
        // the string id.
        if (warrior.growthTrait == 0)
        {
            label.text = string.Empty;
        }else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(label, string.Empty + (EWarriorTraits)(int)warrior.growthTrait);
        }

        Transform[] arrayTrans = sl.GetTransformArr(ModuleStringDefine.TransformModuleComponent.FormationWarriorBag.allProps.ToString());
        // Only array positions listed in Consts.pos2Prop are filled.
        for (int i = 0; i < arrayTrans.Length; i++)
        {
            if (Consts.pos2Prop.ContainsKey(i))
            {
                label = arrayTrans[i].FindChild("Label01").GetComponent<UILabel>();
                LanguageManager.Instance.SetSpriteTextWithStringId(label, string.Empty + Consts.pos2Prop[i]);
                UILabel label2 = arrayTrans[i].FindChild("Label02").GetComponent<UILabel>();
                uint basePrimi = 0;
                // basePrimi is 0, so any positive value gets the green tag.
                if (ww.warrior.GetIntProp(Consts.pos2Prop[i]) > basePrimi)
                {
                    label2.text = "[148805]" + ww.warrior.GetIntProp(Consts.pos2Prop[i]) + "[-]";
                }else
                {
                    label2.text = string.Empty + ww.warrior.GetIntProp(Consts.pos2Prop[i]);
                }
            }
        }

        Transform[] arrayStarBG = sl.GetTransformArr(ModuleStringDefine.TransformModuleComponent.FormationWarriorBag.starBG.ToString());
        uint maxStarCount = warrior.maxStar;
        for (int i = 0; i < arrayStarBG.Length; i++)
        {
            // Background slot i is shown while i*2 < maxStar. For example, maxStar 6 shows slots
            // 0–2.
            if (i * 2 >= maxStarCount)
            {
                arrayStarBG[i].gameObject.SetActive(false);
            }
            else
            {
                arrayStarBG[i].gameObject.SetActive(true);
            }
        }
        Transform[] arrayStar = sl.GetTransformArr(ModuleStringDefine.TransformModuleComponent.FormationWarriorBag.star.ToString());
        uint star = ww.warrior.GetIntProp(EWarriorIntProps.EWIP_Star);
        uint starCount = 0;
        // Stars count halves: starCount is star / 2 rounded up. For 5, three slots show, 0 and 1
        // full and 2 half; for 4, two full.
        if ((star % 2) == 0)
        {
            starCount = (uint)star / 2;
        }
        else
        {
            starCount = (uint)star / 2 + 1;
        }
        for (int i = 0; i < arrayStar.Length; i++)
        {
            if ((i + 1) > starCount)
            {
                arrayStar[i].gameObject.SetActive(false);
            }
            else
            {
                arrayStar[i].gameObject.SetActive(true);
                UISprite spStar = arrayStar[i].gameObject.GetComponent<UISprite>();
                if ((star % 2) == 0)
                {
                    spStar.spriteName = Consts.Star;
                }
                else
                {
                    // Only the last shown slot can be the half star.
                    if (i == (starCount - 1))
                    {
                        spStar.spriteName = Consts.HalfStar;
                    }
                    else
                    {
                        spStar.spriteName = Consts.Star;
                    }
                }
            }
        }

        ShowCustomModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2, go);
    }

    /// <summary>
    /// Sends a five-element or fight-warrior placement for the current bag's position, depending on
    /// isElement; it needs an open bag with WarriorAssembleData.
    /// </summary>
    private void OnClickInstallCard(GameObject go)
    {
        CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
        uint templateId = (uint)go.GetComponent<UIButtonMessage>().data;
        WarriorAssembleData wasData = BagManager.Instance.CurrentBagShowController.AssemblyData as WarriorAssembleData;
        if (wasData.isElement)
        {
            GSNetManager.Instance.SendCGSetFiveElementWarriorReq(wasData.pos, templateId);
        }else
        {
            GSNetManager.Instance.SendCGSetFightWarriorReq(wasData.pos, templateId);
        }
    }

    /// <summary>
    /// Closes the popup and opens the warrior detail panel as a main panel.
    /// </summary>
    private void OnClickCheck(GameObject go)
    {
        Instance.CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
        uint templateId = (uint)go.GetComponent<UIButtonMessage>().data;
        GameObject goPrefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_005DiZi);
        if (null == goPrefab)
        {
            Debug.LogError("Prefab not found!");
            return;
        }
        GameObject wDetail = Instantiate(goPrefab) as GameObject;
        WarriorDetailPanel wdp = wDetail.GetComponent<WarriorDetailPanel>();
        wdp.WarriorTemplateId = templateId;
        Instance.ShowGO((int)CAMERA_LAYER.GS_CUI, (int)ANCHOR_LAYER.GS_UI_MAIN, wDetail);
    }

    /// <summary>
    /// Closes the popup and opens the warrior install bag for this position as a normal, not
    /// five-element, slot.
    /// </summary>
    private void OnClickSwitch(GameObject go)
    {
        Instance.CloseModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2);
        uint pos = (uint)go.GetComponent<UIButtonMessage>().data;
        BagShowController bsc = BagManager.Instance.CreateNewBagShowController(BagUIType.WarriorInstall);

        WarriorAssembleData wasData = new WarriorAssembleData();
        wasData.isElement = false;
        wasData.pos = pos;
        bsc.SetInitValue(wasData);
    }

    /// <summary>
    /// 初始化奇书界面二级Function
    /// </summary>
    /// <param name="formBook">奇书参数</param>
    /// <param name="type">某种操作</param>
    public void InitFormBookSecondaryUI(WrapFormBook formBook, ENModalType type)
    {
        // Form-book popup on GS_UI_MODULE_2, shown before being filled. Each property row reads
        // the data id for its index from pos2ValueId; a missing entry or two empty properties show
        // static.none, else one or two property lines joined by a newline.
        if (null == formBook || null == formBook.formBook)
        {
            return;
        }
        ItemBase baseTemp = ConfigInstance.Instance().GetItem(formBook.formBook.template_id);
        if (null == baseTemp)
        {
            return;
        }
        FormBookTemplate formBookTemp = (ConfigInstance.Instance().GetConfigByType(
			ConfigInstance.ConfigIndex.ConfigIdx_FormBook) as FormBookConfig).GetFormBookById(baseTemp.SublistID);
        if (null == formBookTemp)
        {
            return;
        }

		GameObject go = Instantiate(ResourceLoader.GetPrefab(
		Consts.GamePrefabPath + Consts.GM_FormBook_Info)) as GameObject;
		ShowCustomModalDialog(ANCHOR_LAYER.GS_UI_MODULE_2, go);
        if (null == go)
        {
            return;
        }
        SpriteLink sl = go.GetComponent<SpriteLink>();

        UIHelper.SetJiaYiBingDingByQuality(sl.GetPackedSprite(
			ModuleStringDefine.SpriteModuleComponent.Sprite.FormBookInfo.type.ToString()), baseTemp.Quality);

        LanguageManager.Instance.SetSpriteText(
			sl.GetSpriteText(ModuleStringDefine.LabelModuleComponent.SpriteText.FormBookInfo.name.ToString()), 
        Consts.ItemQualityColorStr[(EItemQuality)baseTemp.Quality] + baseTemp.m_ItemName);
        LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
			ModuleStringDefine.LabelModuleComponent.SpriteText.FormBookInfo.lv.ToString()), "lv", formBook.formBook.level);
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText(
			ModuleStringDefine.LabelModuleComponent.SpriteText.FormBookInfo.desc.ToString()), baseTemp.effect);
        LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText(
			ModuleStringDefine.LabelModuleComponent.SpriteText.FormBookInfo.itemType.ToString()),
            "static.formation.formBook");
        IconDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite(
			ModuleStringDefine.SpriteModuleComponent.Sprite.FormBookInfo.icon.ToString()), baseTemp.m_AtlasPath, baseTemp.m_SpriteName);
        UIHelper.SetQualityBGByQuality(sl.GetPackedSprite(
			ModuleStringDefine.SpriteModuleComponent.Sprite.FormBookInfo.bg.ToString()), baseTemp.Quality);

        UIHelper.SetQualitySpriteByQuality(sl.GetPackedSprite(
			ModuleStringDefine.SpriteModuleComponent.Sprite.FormBookInfo.quality.ToString()), baseTemp.Quality);

        UILabel[] arrLb = sl.GetLableArr(ModuleStringDefine.LabelModuleComponent.LableArray.FormBookInfo.props.ToString());
        for (int i = 0; i < arrLb.Length; i++)
        {
            FormBookDataTemplate formBookDataTemp = (ConfigInstance.Instance().GetConfigByType(
			ConfigInstance.ConfigIndex.ConfigIdx_FormBookData) as FormBookDataConfig).GetFormBookDataById(formBookTemp.pos2ValueId[(uint)i]);
            if (null == formBookDataTemp || 
                (formBookDataTemp.prop1.propType == 0 && formBookDataTemp.prop2.propType == 0))
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(arrLb[i], "static.none");
            }else
            {
                string propStr = GetPropStrByFormBookData(formBookDataTemp.prop1, formBook.formBook.level);
                if (formBookDataTemp.prop2.propType != 0)
                {
                    propStr += '\n';
                    propStr += GetPropStrByFormBookData(formBookDataTemp.prop2, formBook.formBook.level);
                }
                LanguageManager.Instance.SetSpriteText(arrLb[i], propStr);
            }
        }

        UIButton btnClose = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.FormBookInfo.closeBtn.ToString());
        UIButtonMessage uimb = UIButtonMessage.AttachUIButtonMessageForGO(btnClose.gameObject);
        uimb.target = this.gameObject;
        uimb.functionName = "OnClickCloseModalDialog";
        // Both buttons close; here the layer is stored as the enum value.
        btnClose.data = ANCHOR_LAYER.GS_UI_MODULE_2;

        btnClose = sl.GetButton(ModuleStringDefine.ButtonModuleComponent.UIButton.FormBookInfo.ok.ToString());
        uimb = UIButtonMessage.AttachUIButtonMessageForGO(btnClose.gameObject);
        uimb.target = this.gameObject;
        uimb.functionName = "OnClickCloseModalDialog";
        btnClose.data = ANCHOR_LAYER.GS_UI_MODULE_2;
    }

    /// <summary>
    /// Formats one property: localized name, sign, then the magnitude. Zero gets "-". With addRatio
    /// the magnitude is divided by 100 in integer division and shown as percent: 1250 gives 12%,
    /// -300 gives -3%.
    /// </summary>
    private string GetPropStrByFormBookData(SingleFormBookData fbData, uint formLevel)
    {
        string propStr = LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)(int)fbData.propType);
        // The line's value for this level comes from LuaCalcValue.
        int propValue = LuaCalcValue.CalcFormBookSingleLinePower(fbData.primiValue, fbData.growthValue, formLevel);
        if (propValue > 0)
        {
            propStr += "+";
        }else
        {
            propStr += "-";
        }
        propValue = Mathf.Abs(propValue);
        if (fbData.addRatio)
        {
            propStr += string.Empty + propValue / 100 + "%";
        }else
        {
            propStr += propValue;
        }

        return propStr;
    }
	/// <summary>
	/// Checks the loot reward contant new item.
	/// </summary>
	/// <param name="reward">Reward.</param>
	public void CheckLootRewardContantNewItem(PBLootReward reward)
	{
		// Shows at most one new-item popup for a loot reward, in priority order: the first
		// exchangeable template award, else the first equipment, else the first form book, else
		// the first skill; words show nothing; else the first owned template award of type 11, 21,
		// 51 or 71.
		if (null == reward)
		{
			return;
		}
        for (int i = 0; i < reward.template_awards.Count; i++)
        {
            ItemBase item = ConfigInstance.Instance().GetItem(
                reward.template_awards[i].template_id);
            if (item == null)
            {
                continue;
            }
			// The exchange list is refetched for each award.
			List<uint> list = (ConfigInstance.Instance().GetConfigByType(
                ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig).GetAllItemsCanExchange();
			
			if (list.Contains(item.ItemID))
			{
				// An exchangeable award wins over everything else and ends the method.
				this.InitTemplateItemSecondaryUI(item.ItemID, ENModalType.NewItem);
			    return;
			}
        }
		
		// Only the first entry of a list is shown, and only if it is already in the hero's bag.
		if (reward.equips.Count > 0)
 		{
			WrapEquip we = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(
				new WrapPBUniqueId(reward.equips[0].id));
			if (null != we)
			{
				this.InitEquipItemSecondaryUI(we, ENModalType.NewItem, false);
			}
 		}else if(reward.form_book.Count > 0)
		{
			WrapFormBook formBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(
				new WrapPBUniqueId(reward.form_book[0].id));
			if (null != formBook)
			{
				this.InitFormBookSecondaryUI(formBook, ENModalType.NewItem);
			}
		}else if (reward.skill.Count > 0)
		{
			WrapSkill ws = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(
				new WrapPBUniqueId(reward.skill[0].id));
			if (null != ws)
			{
				this.InitSkillItemSecondaryUI(ws, ENModalType.NewItem, false);
			}
		}else if (reward.words.Count > 0)
		{
		}
		else if (reward.template_awards.Count > 0)
		{
			for (int i = 0; i < reward.template_awards.Count; i++)
			{
				ItemBase itemBase = ConfigInstance.Instance().GetItem(
					reward.template_awards[i].template_id);
				if (null == itemBase)
				{
					continue;
				}
				// Items the hero owns none of are skipped.
				if (HeroData.Instance.GetItem(itemBase.ItemID) == 0)
				{
					continue;
				}
				switch(itemBase.ItemType)
				{
					case 11:
                    case 21:
					case 51:
					case 71:
						this.InitTemplateItemSecondaryUI(itemBase.ItemID, ENModalType.NewItem);
					return;
				}
			}
		}
	}

    /// <summary>
    /// Empties both modal layers, each also reloading the map scene, then opens the warrior detail
    /// panel as a main panel aimed at a warrior who can use the item. data[0] is the travel type;
    /// data[1] is the equipment type or the skill's equality flag.
    /// </summary>
    private void OnClickGoToWear(GameObject btn)
    {
        Instance.DestroyAllGO((int)CAMERA_LAYER.GS_CUI, (int)ANCHOR_LAYER.GS_UI_MODULE);
        Instance.DestroyAllGO((int)CAMERA_LAYER.GS_CUI, (int)ANCHOR_LAYER.GS_UI_MODULE_2);

        GameObject goPrefab = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_005DiZi)) as GameObject;
		object[] data = btn.GetComponent<UIButtonMessage>().data as object[];
        
		TraveToType travelType = (TraveToType)(int)data[0];
		List<WrapWarrior> fightWarriors = HeroData.Instance.GetFightWarriors();
		switch (travelType)
		{
			case TraveToType.TTT_Equip:
			{
				// The panel opens on the equipment type from data[1].
				goPrefab.GetComponent<WarriorDetailPanel>().nowEquipType = (EEquipType)(int)data[1];
				
				for (int i = 0; i < fightWarriors.Count; ++i)
				{
					WrapWarrior ww = fightWarriors[i];
					// Equipment: the first fight warrior without that slot filled; if none, the
					// panel keeps its default warrior.
					if (!ww.warrior.equipSlots.ContainsKey((EEquipType)(int)data[1]))
					{
						goPrefab.GetComponent<WarriorDetailPanel>().WarriorTemplateId = ww.warrior.templateId;
						break;
					}
				}
				
			}
			break;
			case TraveToType.TTT_Skill:
			{
				// The panel opens in skill-wearing mode.
				goPrefab.GetComponent<WarriorDetailPanel>().wearSkill = true;
				
				for (int i = 0; i < fightWarriors.Count; ++i)
				{
					WrapWarrior ww = fightWarriors[i];
					// Skills: the first fight warrior with fewer than 5 skills, a free slot below
					// the level's maxSkillSlotNum, and no equipped skill sharing the equality
					// flag.
					if (ww.warrior.skillSlots.Count < 5)
					{
						List<uint> checkList = new List<uint>();
						// The level template gives how many slots this level unlocks.
						LevelTemplate lt = (ConfigInstance.Instance().GetConfigByType(
						ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig).GetLevelTemplateByLevel(ww.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL));
						bool hasSkillSlot = false;
						for (uint j = 0; j < ww.warrior.skillSlotSize; ++j)
						{
							if (!ww.warrior.skillSlots.ContainsKey(j))
							{
								if (j < lt.maxSkillSlotNum)
								{
									hasSkillSlot = true;
								}
							}else
							{
								PBSkill pbSkill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).
								GetWrapSkill(ww.warrior.skillSlots[j]).skill;
								if (null == pbSkill)
								{
									continue;
								}
								
								ItemBase itemBase = ConfigInstance.Instance().GetItem(pbSkill.template_id);
								if (null == itemBase)
								{
									continue;
								}
								
								checkList.Add(itemBase.EqualityFlag);
							}
						}
						// data[1] is the skill's equality flag, a boxed uint.
						if (!checkList.Contains((uint)data[1]) && hasSkillSlot)
						{
							goPrefab.GetComponent<WarriorDetailPanel>().WarriorTemplateId = ww.warrior.templateId;
							break;
						}
					}
				}
			}
			break;
			default:
			{
				Debug.Log("The TraveType is error.");
			}
			break;
		}
		
        Instance.ShowGO((int)CAMERA_LAYER.GS_CUI, (int)ANCHOR_LAYER.GS_UI_MAIN, goPrefab);
    }


    /// <summary>
    /// Previews an item by template id using freshly built level-1 objects with no id, and the
    /// Check modal type.
    /// </summary>
    public void ShowItem(uint templateId)
    {
        ItemBase itemBase = ConfigInstance.Instance()
            .GetItem(templateId);
        if (null == itemBase)
        {
            return;
        }

        switch (itemBase.ItemType)
        {
            case 10:
                {
                    // Empty PBEquip at level 1 with 0 stars.
                    WrapEquip we = new WrapEquip(null);
                    we.equip = new PBEquip();
                    we.equip.template_id = templateId;
                    we.equip.level = 1;
                    we.equip.id = null;
                    we.equip.stars = 0;
                    InitEquipItemSecondaryUI(we, ENModalType.Check, false);
                } break;
            case 20:
                {
                    // Level-1 skill that is not a gift and has no id.
                    WrapSkill ws = new WrapSkill(null);
                    ws.skill = new PBSkill();
                    ws.skill.level = 1;
                    ws.skill.template_id = templateId;
                    ws.skill.id = null;
                    ws.isGift = false;
                    InitSkillItemSecondaryUI(ws, ENModalType.Check, false);
                } break;
            case 50:
                {
                    // Level-1 form book with no id.
                    WrapFormBook formBook = new WrapFormBook(null);
                    formBook.formBook = new PBFormBook();
                    formBook.formBook.level = 1;
                    formBook.formBook.template_id = templateId;
                    formBook.formBook.id = null;
                    InitFormBookSecondaryUI(formBook, ENModalType.Check);
                } break;
            // These types show nothing.
            case 11:
            case 21:
            case 51:
            case 41:
            case 71:
                {
                } break;
            case 100:
            case 101:
            case 103:
            case 104:
            case 105:
            case 1:
                {
                    InitTemplateItemSecondaryUI(templateId, ENModalType.Check);
                } break;
            case 30:
                {
                    // Warrior preview: builds level-1 properties with LuaCalcValue, creates a
                    // Warrior from them, fills extended properties and the price, then shows the
                    // Check popup.
                    PBBaseWarrior pbWarrior = new PBBaseWarrior();
					pbWarrior.template_id = templateId;
					// pros maps the loop index to the property to compute.
					Dictionary<int,EWarriorIntProps> pros = new Dictionary<int, EWarriorIntProps>();
					pros[0] = EWarriorIntProps.EWIP_QUC_UP;
					pros[1] = EWarriorIntProps.EWIP_HP_UP;
					pros[2] = EWarriorIntProps.EWIP_ATK_UP;
					pros[3] = EWarriorIntProps.EWIP_MO_UP;
					pros[4] = EWarriorIntProps.EWIP_STA_UP;
					pros[5] = EWarriorIntProps.EWIP_CRI_UP;
					pros[6] = EWarriorIntProps.WARRIOR_INT_PROPERTY_PRICE;
					pros[7] = EWarriorIntProps.EWIP_BLK_UP;
					pros[8] = EWarriorIntProps.WARRIOR_INT_PROPERTY_PARRY_ADD;
					pros[9] = EWarriorIntProps.WARRIOR_INT_PROPERTY_HURT_ADD_PERCENT;
					pros[10] = EWarriorIntProps.WARIOR_INT_PROPERTY_PHYSICAL_DAMAGE_ADD_PERCENT;
					pros[11] = EWarriorIntProps.WARRIOR_INT_PROPERTY_HURT_RESIST;
					pros[12] = EWarriorIntProps.EWIP_LEVEL;
					ItemBase warriorItem = ConfigInstance.Instance().GetItem(templateId);
					if (null == warriorItem)
					{
						return;
					}
					WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(warriorItem.SublistID);
					if (null == warrior)
					{
						return;
					}
					for (int i = 0; i < pros.Count; ++i)
					{
						PBWarriorIntProp prop = new PBWarriorIntProp();
						prop.prop_id = (uint)(int)pros[i];
						// Each property is computed for the warrior entry at level 1.
						prop.value = LuaCalcValue.CalcWarriorProp(warriorItem.SublistID, 1, pros[i], 0);
						
						pbWarrior.int_props.Add(prop);
					}
					// A level value of 1 is added after the loop.
					PBWarriorIntProp prop1 = new PBWarriorIntProp();
					prop1.prop_id = (uint)(int)EWarriorIntProps.EWIP_LEVEL;	
					prop1.value = 1;
					
					pbWarrior.int_props.Add(prop1);
					
					WrapWarrior ww = new WrapWarrior(null);
					ww.warrior = Warrior.CreateWarriorFromPBWarrior(pbWarrior, false);
					
					ww.warrior.CalcExtendProps();
					// The price is computed from the finished warrior, after its extended
					// properties.
					ww.warrior.intProps[EWarriorIntProps.WARRIOR_INT_PROPERTY_PRICE] = LuaCalcValue.CalcWarriorPrice(ww.warrior);
        			Instance.InitWarriorSecondaryUI(ww, ENModalType.Check, false);
                } break;
            case 60:
                {
                    InitGemItemSecondaryUI(templateId, ENModalType.Check);
                }break;
        }
    }

    /// <summary>
    /// Only the first call creates the menu; the main-menu branch of ShowGO binds its anchors to
    /// the camera, and its buttons are hidden right away.
    /// </summary>
    public void ShowMainMenu()
    {
        if (!hasMainMenuShown)
        {
            GameObject mainMenu = Instance.ShowGO(
                CAMERA_LAYER.GS_CMAP, ANCHOR_LAYER.GS_UI_MAIN_MENU,
                Consts.GamePrefabPath + Consts.GM_00MainMenu);
            mainMenu.GetComponent<MainMenu>().HideBtns();
            hasMainMenuShown = true;
        }
    }

    public void SetMapCameraSize(float size)
    {
        // Orthographic size = entry 1 of constant array 8, divided by Screen.height, times size.
        // Example: an entry of 640 on a 1280-pixel-high screen with size 1.2 gives 0.6.
        ArrayList cameraSize = ccc.GetConstantArrayById(8u);

        AllCameras[0].camera.camera.orthographicSize = float.Parse(cameraSize[1].ToString()) / Screen.height * size;
    }

}
