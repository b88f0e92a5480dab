/*
 * Runs the town map scene. It loads the map model, spawns NPCs, buildings, the local hero and
 * other online players as children of this object, and turns touches into hero movement and NPC
 * interactions. StartInitMap needs the model to exist first. It fills the npcs table, registers
 * the hero (which hooks the arrival callback and the camera), asks the server for other roles'
 * coordinates and triggers help. Server coordinate messages fill otherRolesPos and otherGMType,
 * and from these otherPlayers is filled through asynchronous player-info requests, up to the
 * OtherPlayersNum setting. Update runs a small state machine: it hides non-hero characters once
 * the main UI or a fight has stayed open for 5 seconds, and while in town it ticks characters,
 * destroys queued deletions and resends the hero position during a held touch.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using data;
using protocol;

/// <summary>
/// The static Instance is set in Awake and set to null in OnDestroy, so callers outside the scene's
/// lifetime must check it for null.
/// </summary>
public class MapController : MonoBehaviour, IMessageHander
{
    public const float MOVE_SPEED = 8.0f;
    public const float DEFAULT_SPEED_RATIO = 1.0f;
    public const float NPC_REACH_DISTANCE = 3.0f;
    
    /// <summary>
    /// Maximum length of the hero-camera raycasts in HandleClick and HandClickWhenRelease.
    /// </summary>
    private const float DISTANCE = 100.0f;
    /// <summary>
    /// Scale between map units and the integer coordinates exchanged with the server: 1.25 map
    /// units is sent as 12500, and 12500 received becomes 1.25.
    /// </summary>
    private const float POS_RATIO = 10000.0f;
    /// <summary>
    /// Local y given to the spawned hero and to other players when they are placed.
    /// </summary>
    private const float HIGHEST_Y = 0f;
    /// <summary>
    /// Local y given to NPCs and buildings, both at spawn in Step1_LoadNPC and as the walk target
    /// in MoveToNPC.
    /// </summary>
    private const float NPC_HEIGHT = -5.7f;

    public const string TAG_NPC = "NPC";
    public const string TAG_PLANE = "Plane";
	public const string TAG_PLAYER = "Player";

    /// <summary>
    /// Limits the hero-camera raycasts to physics layer 10; the UI-camera raycasts in SendEvent use
    /// no mask.
    /// </summary>
    public const int LAYER_MASK = 1<<10;
    
    public Camera heroCamera;
    public Camera uiCamera;
    public GameObject mapModelAnchor;
    
    /// <summary>
    /// Instance of the map prefab under mapModelAnchor; null means not loaded, which LoadMapModel,
    /// ReleaseMapModel and LoadMapIfNeeded all test.
    /// </summary>
    private GameObject mapModel;

    private int layerMask = -1;
	
    private RaycastHit hitInfo;
    private Ray ray;
    private Ray uiRay;
	
    private MapBase mapTemplate;
    
    public delegate void LoadMapModelEndDelegate();
    /// <summary>
    /// One-shot callback run by LoadMapModelAsync after the model loads, then cleared.
    /// </summary>
    private LoadMapModelEndDelegate loadEndDel;
    
    public void SetLoadEndDelegate( LoadMapModelEndDelegate del )
    {
        loadEndDel = del;
    }	

    //instance.
    private static MapController instance = null;
    public static MapController Instance { get { return instance; } }
    
    /// <summary>
    /// Characters ticked by Update. Removals normally go through tobeDeletedChars, because changing
    /// a List while a foreach runs over it throws.
    /// </summary>
    private List<MapCharactorBase> allMapChars = new List<MapCharactorBase>();
    /// <summary>
    /// Filled by DeleteOneChar and drained in the InTown branch of Update. There each entry is
    /// removed from allMapChars, dropped from otherPlayers if it is another player, and destroyed.
    /// </summary>
    private List<MapCharactorBase> tobeDeletedChars = new List<MapCharactorBase>();
    //for search&move
    private MapHero mapHero = null;
    //we can't assume npc id is unique..because npc can be divided into dungeon
    private Dictionary<uint,MapCharactorBase> npcs = new Dictionary<uint, MapCharactorBase>();
    private uint nowMapID = 1u;
    //sync position
    private float PRESS_SEND_POS_INTERVAL = 3.0f;
    /// <summary>
    /// Seconds between floor markers while a touch is held.
    /// </summary>
    private float PRESS_SHOW_FLOORFLOWER_INTERVAL = 0.5f;

    private float pressSendPosElapse = 0;
    private float pressShowFloorFlowerElapse = 0;
    private ENowPanelState mNowPanelState = ENowPanelState.InTown;
    /// <summary>
    /// Seconds spent in Hiding; compared with 5 before the characters are hidden.
    /// </summary>
    private float hideCD = 0;

    /// <summary>
    /// The cycle runs InTown, then MainUI or Fighting, then Hiding on the next frame, then Hidden,
    /// and back to InTown once neither the main UI nor a fight is active.
    /// </summary>
    private enum ENowPanelState
    {
        InTown,
        MainUI,
        Fighting,
        Hiding, //when enter other panel,we need to wait for a while,   cd -> hiding
        Hidden,
    }
    
    private string MapModelPrefabPath = "Prefab/MapModel";
    
    private bool hasGMCharactor = false;
    /// <summary>
    /// otherRolesPos holds every reported position in map units and decides which roles may be
    /// shown. otherPlayers holds created characters, where a null value marks a pending info
    /// request. otherGMType records whether each role reported gm_pro equal to 100.
    /// </summary>
    Dictionary<uint, Vector3> otherRolesPos = new Dictionary<uint, Vector3>();//key is role id 
    Dictionary<uint, MapPlayer> otherPlayers = new Dictionary<uint, MapPlayer>();
    Dictionary<uint, bool> otherGMType = new Dictionary<uint, bool>();

    // use for iphone, check other roles
    private bool switchCheckRoleInfo = true;
    
    //use for click, when release finger, get the player role
    private bool touching = false;
    /// <summary>
    /// Screen position of the last TouchBegin or Touching event; a release is judged at this point,
    /// not at the TouchEnd position.
    /// </summary>
    private Vector2 lastTouchPos;
    
    private void Awake()
    {
        // The singleton is set before the model is loaded, so code reached from here can already
        // use Instance.
        instance = this;
        LoadMapModel();
    }

    private void Start()
    {
        BlockManager.Instance().Block(string.Empty,true);
        SoundManager.Instance().PlayGameSceneMusic();
    }
    /// <summary>
    /// Clears the per-scene collections and releases the static reference.
    /// </summary>
    private void OnDestroy()
    {
        otherPlayers.Clear();
        otherRolesPos.Clear();
        allMapChars.Clear();
        tobeDeletedChars.Clear();
        instance = null;
    }
    
    public void LoadMapModel()
    {
        // Does nothing without an anchor and never creates a second model while one exists, so
        // repeated calls keep a single model.
        if (mapModelAnchor == null)
        {
            Debug.LogError("Map model anchor incorrect!");
            return;
        }
        
        if (mapModel != null)
        {
            return;
        }
        
        GameObject prefab = ResourceLoader.GetPrefab(MapModelPrefabPath);        
        mapModel = UIHelper.AddChild(mapModelAnchor, prefab);
    }
    
    /// <summary>
    /// Waits 0.1 seconds of scaled time, loads the model, runs and clears the stored callback, and
    /// finally hides the loading indicator that LoadMapIfNeeded showed.
    /// </summary>
    public IEnumerator LoadMapModelAsync()
    {
        yield return new WaitForSeconds(0.1f);
        LoadMapModel();
        
        if( loadEndDel != null )
        {
            loadEndDel();
            loadEndDel = null;
        }
        
        BlockManager.Instance().HideLoading();
    }
    
    public void ReleaseMapModel()
    {
        // Clearing the field lets the next LoadMapIfNeeded load the model again.
        if (mapModel != null)
        {
            Destroy(mapModel);
        }
        mapModel = null;
    }
    
    public void LoadMapIfNeeded( LoadMapModelEndDelegate del )
    {        
        // Loading is deferred to the coroutine only when the model is missing and the main UI is
        // closed. In every other case del runs at once, even if the model is still missing because
        // the main UI is open.
        if (mapModel == null && false == GameSceneController.Instance.CheckIfOpenMainUI())
        {
            //如果地图没有被加载过，而且当前没有打开主界面，则开始加载地图
            BlockManager.Instance().ShowLoading();
            // The callback is stored in one field, so a second request before the first load ends
            // replaces the earlier callback, which then never runs.
            Instance.SetLoadEndDelegate( del );
            StartCoroutine(LoadMapModelAsync());
        }
        else
        {
            //如果地图已经被加载过,或者当前打开主界面，则直接调用回调
            if( del != null )
            {
                del();
            }
        }
    }
        
    public void PlayMapMusic()
    {
        // Does nothing until mapTemplate is set.
        if (mapTemplate != null)
        {
            SoundManager.Instance().PlayMusic(mapTemplate.m_Music);
        }
    }
    
    //////They are some other functions about UI and character///////////////////////////

    //Call this when MapModel is init'd
    public void StartInitMap()
    {
		if (MainMenu.Instance != null)
		{
			MainMenu.Instance.OnMapSwitch();
		}
		
        // NPCs are placed first. The hero is then registered, which sets mapHero so its position
        // sync can be sent, before the coordinates of others are requested. The help trigger runs
        // last.
        Step1_LoadNPC();
        Step2_LoadHero();
        SendCGGetMapRolesCoordinateReq();
        OnLoadMapCompleted();
    }

    /// <summary>
    /// 1.加载Npc
    /// </summary>
    private void Step1_LoadNPC()
    {
        // Entries without a template are skipped. npcType 1 becomes an NPC and 2 a building; any
        // other type is logged and skipped.
        NPCConfig npcConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_NPC) as NPCConfig;
        List<uint> npcIds = npcConfig.GetNPCs();
        if (npcIds == null)
        {
            Debug.LogError("No npcIds");
            return;
        }
        
        for (int i = 0; i < npcIds.Count; ++i)
        {            
            NPCTemplate npc = npcConfig.GetNPCById(npcIds[i]);
            if (npc == null)
            {
                continue;
            }
            
            MapCharactorBase oneNPC = null;
            if (npc.npcType == 1u)
            {
                oneNPC = Instance.CreateCharactor(MapCharactorBase.EMapCharType.NPC, npc);
            }
            else if (npc.npcType == 2u)
            {
                oneNPC = Instance.CreateCharactor(MapCharactorBase.EMapCharType.Building, npc);
            }
            
            if (oneNPC != null)
            {
                // mapPos is 2D: its x becomes local x and its y becomes local z, with height fixed
                // at NPC_HEIGHT, so (12, -3) is placed at (12, -5.7, -3).
                Vector2 v = npc.mapPos;
                Instance.AddMapCharactor(oneNPC, new Vector3(v.x, NPC_HEIGHT, v.y));
                // Indexed assignment lets a later entry with the same id replace the earlier one
                // in npcs, while both stay in allMapChars.
                npcs[npc.id] = oneNPC;
            }
            else
            {
                Debug.LogError(string.Format("Npc id : {0} type incorrect: {1}", npc.id, npc.npcType));
                continue;
            }
        }
    }

    /// <summary>
    /// 2.加载Hero
    /// </summary>
    private void Step2_LoadHero()
    {
        PlayerBaseInfo playerBaseInfo = LocalCacheInfoController.Instance.GetHeroBaseInfo();
		
        // True only when gm_type equals 100; UpdataSinglePlayer uses it to decide whether other GM
        // roles bypass the player limit.
        hasGMCharactor = playerBaseInfo.baseInfo.gm_type == 100u;

		MapCharactorBase oneChar = CreateCharactor(MapCharactorBase.EMapCharType.Hero, playerBaseInfo);
		                                      
		// Random spawn point: x in 0..20 and z in -7.5..-4.5 local units, at height HIGHEST_Y.
		AddMapCharactor(oneChar, new Vector3(10f + UnityEngine.Random.Range(-10f, 10f), MapController.HIGHEST_Y, -6.0f + UnityEngine.Random.Range(-1.5f, 1.5f)));
        
        //send hero position sync
        SendCGChangeMapReq();
    }/*LoadHero*/
    
    //////////////////////////////////////////////////////////////////////////////
    
    //create a character : hero / npc / robot...
    //attach the MonoBehaviour to anchor.
    public MapHero NowMapHero
    {
        get { return mapHero; }
    }

    /// <summary>
    /// Hero and OtherPlayer share one prefab, and NPC and Building share another. The prefab is
    /// instantiated, the matching component added and Init called with param. Callers here pass
    /// PlayerBaseInfo for Hero and OtherPlayer, and NPCTemplate for NPC and Building. Any other
    /// type returns null without instantiating anything.
    /// </summary>
    public MapCharactorBase CreateCharactor(MapCharactorBase.EMapCharType type, object param)
    {	
        GameObject heroPrefab = null;

        MapCharactorBase mapChar = null;
        
        switch(type)
        {
        case MapCharactorBase.EMapCharType.Hero:
            heroPrefab = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor)) as GameObject;
            mapChar = heroPrefab.AddComponent<MapHero>() as MapHero;
            (mapChar as MapHero).Init(param);
            break;
        case MapCharactorBase.EMapCharType.NPC:
            heroPrefab = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor_NPC)) as GameObject;
            mapChar = heroPrefab.AddComponent<MapNPC>() as MapNPC;
            (mapChar as MapNPC).Init(param);
		
            break;
        case MapCharactorBase.EMapCharType.Building:
            heroPrefab = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor_NPC)) as GameObject;
            mapChar = heroPrefab.AddComponent<MapBuilding>() as MapBuilding;
            (mapChar as MapBuilding).Init(param);
            break;
	    case MapCharactorBase.EMapCharType.OtherPlayer:
			heroPrefab = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_65MapCharactor)) as GameObject;
            mapChar = heroPrefab.AddComponent<MapPlayer>() as MapPlayer;  
			(mapChar as MapPlayer).Init(param);
			break;
        default:
            break;
        }
        
        return mapChar;
    }
    //whether hero or robot
    public void AddMapCharactor(MapCharactorBase oneChar, Vector3 mapPos)
    {
        // Registering a hero makes it mapHero, hooks OnCharactorMoveToTarget as its arrival
        // callback and points the follow camera at it.
        if (MapCharactorBase.EMapCharType.Hero == oneChar.CharType)
        {
            mapHero = oneChar as MapHero;
            mapHero.SetMoveToTargetDelegate(OnCharactorMoveToTarget);
            //set camera
            SmoothFollow camController = heroCamera.GetComponent<SmoothFollow>();
            camController.target = mapHero.transform;
            camController.SetToInitPos();
        }
        
        allMapChars.Add(oneChar);
        // Characters added here are parented to this controller, so mapPos is a local position
        // relative to it, not a world position.
        oneChar.transform.parent = base.transform;
        oneChar.transform.localScale = Vector3.one;
        oneChar.transform.localPosition = mapPos;
    }

    public void AddExistMapCharatorToList(MapCharactorBase oneChar)
    {
        // Adds to the update list only; no parenting, positioning or hero registration happens.
        allMapChars.Add(oneChar);
    }
    public void DeleteOneChar(MapCharactorBase oneChar)
    {
        // Deletion is deferred: the character keeps updating until the next InTown frame of Update
        // destroys it.
        tobeDeletedChars.Add(oneChar);
    }
    
    //do move
    public void CharactorMove(MapCharactorBase oneChar, Vector3 targetPos, 
        object purpose, bool moveToNPC = false, float speedRatio = DEFAULT_SPEED_RATIO)
    {
        // Forwards to the character's own Move. A null character only logs, which covers calls
        // made before the hero exists.
        if (oneChar == null)
        {
            Debug.LogError("Char is null!");
            return;
        }
        
        Vector3 fixedEndPos = oneChar.Move(targetPos, purpose, moveToNPC, speedRatio);
    }
    
    //stop move
    public void HeroStopMove()
    {
        if (mapHero != null)
        {
            mapHero.StopMove();
            mapHero.HideSearching();
        }
    }
    
    private void OnCharactorMoveToTarget(MapCharactorBase oneChar)
    {
        // Arrival handling applies to the hero only. A non-null NowMovePurpose is cast to
        // NPCTemplate, which matches every purpose this class passes. A null purpose, as from a
        // ground click, only hides the searching indicator.
        if (oneChar.CharType == MapCharactorBase.EMapCharType.Hero)
        {
            if (mapHero != null)
            {
                mapHero.HideSearching();
            }
            
            if (oneChar.NowMovePurpose != null)
            {
                NPCTemplate npcTemplate = (NPCTemplate)oneChar.NowMovePurpose;
                OnReachNPC(npcTemplate);
            }
        }
    }
    
    //when reach npc
    private void OnReachNPC(NPCTemplate npcTemplate)
    {
        if (npcTemplate == null)
        {
            Debug.LogError("Npc template not found!");
            return;
        }

        // A dungeon requirement above 1 replaces the level check: unlockLevel is checked only when
        // unlockDungeonId is 0 or 1. For example, unlockDungeonId 5 with current dungeon 3 shows
        // the dungeon-locked message even when the level is high enough.
        uint nowLevel = HeroData.Instance.HeroLevel;
        uint nowDungeonId = HeroData.Instance.CurrentDungeonId;
        bool level_limit = false;
        if (npcTemplate.unlockDungeonId > 1)
        {
            if (nowDungeonId < npcTemplate.unlockDungeonId)
            {
                DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(npcTemplate.unlockDungeonId);
                object[] messages = new object[] { dungeon.name};
                GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.buildingLocked.dungeonId", messages), string.Empty);
                level_limit = true;
            }
        }
        else if (nowLevel < npcTemplate.unlockLevel)
        {
            object[] messages = new object[] { npcTemplate.unlockLevel };
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.buildingLocked.level", messages), string.Empty);
            level_limit = true;
        }

        if (level_limit)
        {
            return;
        }

        // The config constant is truncated to uint and passed to UIHelper.RandomChecker. A sound
        // is picked uniformly from the NPC's list only when that list is non-empty.
        uint soundChance = (uint)ConfigInstance.Instance().GetConstantFloatValue(211);
        if (UIHelper.RandomChecker(soundChance) && npcTemplate.soundResourceNameList.Count > 0)
        {
            int randomId = UnityEngine.Random.Range(0, npcTemplate.soundResourceNameList.Count);
            SoundManager.Instance().PlaySound(npcTemplate.soundResourceNameList[randomId]);
        }

        // With tip text, the NPC opens a dialog with its portrait, an optional enter button and a
        // close button; without it, the NPC's action runs at once.
        if( !string.IsNullOrEmpty(npcTemplate.tipText) )
        {
            GameObject npcObj = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_062NPC_DuiHuaKuang)) as GameObject;
            GameSceneController.Instance.ShowGO(0, 10, npcObj);

            SpriteLink cutLink = npcObj.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteText(cutLink.GetSpriteText("tip"), npcTemplate.tipText);

            FightAnimaBase npcSprite = ConfigInstance.Instance().GetFightAnimaById(npcTemplate.npcImage);
            if (npcSprite == null)
            {
                // Returning here skips the enter and close button setup below.
                return;
            }
            WarriorDynAtlasManager.Instance.SetSprite(cutLink.GetPackedSprite("icon"), npcSprite.m_ImageAtlasPath, npcSprite.m_ImageSpriteName);


            OpenPanelTemplate openPanelTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_OpenPanel) as OpenPanelConfig).GetOpenPanelTempalteById(npcTemplate.openPanelId);
            if (openPanelTemplate != null)
            {
                uint nowExchangeId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERoleIntVars_ExchangeId);
                uint maxExchangeId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig).GetMaxExchangeId();
                // The enter button needs an open-panel template. It is also hidden for NPC id 4
                // once the stored exchange id reaches the configured maximum.
                if (npcTemplate.id == 4 && nowExchangeId >= maxExchangeId)
                {
                    cutLink.GetButton("enter").gameObject.SetActive(false);
                }
                else
                {
                    cutLink.GetButton("enter").gameObject.SetActive(true);
                    // The button sends OnClickEnterUI to this object with the NPC template as
                    // data, which that handler casts back.
                    UIButtonMessage ubm = UIButtonMessage.AttachUIButtonMessageForGO(cutLink.GetButton("enter").gameObject);
                    ubm.functionName = "OnClickEnterUI";
                    ubm.target = this.gameObject;
                    ubm.data = npcTemplate;
                }
                
            }
            else
            {
                cutLink.GetButton("enter").gameObject.SetActive(false);
            }


            UIButton closeButton = cutLink.GetButton("closeBtn");
            UIButtonMessage closeButtonMsg = UIButtonMessage.AttachUIButtonMessageForGO(closeButton.gameObject);
            closeButtonMsg.functionName = "OnClickCloseTipObj";
            closeButtonMsg.target = this.gameObject;
        }
        else
        {
            // NPC id 8 opens the dungeon map directly. If no last-dungeon setting is stored, one
            // with id 3000 and value 1 is saved locally and sent to the server before the map is
            // initialised.
            if (npcTemplate.id == 8)
            {
                PBGameSetting gss = HeroData.Instance.GameSettingGetValue(EClientSaveData.LastDungeon);
                if (gss == null)
                {
                    gss = new PBGameSetting();
                    gss.id = 3000;
                    gss.int_val = 1;
                    HeroData.Instance.GameSettingChangeValue(gss);
                    GSNetManager.Instance.SendCGSetGameSettingReq(3000, 1, string.Empty);
                }
                GameObject newDungeonMapPrefab = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + "06Map")) as GameObject;
                NewDungeonMapController ndmc = newDungeonMapPrefab.GetComponent<NewDungeonMapController>();
                ndmc.Init(HeroData.Instance.GetLastDungeonMainId(1), 1);
                GameSceneController.Instance.DestroyAndShow(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, newDungeonMapPrefab);

                // Sends the hide-state request with true after the dungeon map replaces the main
                // UI.
                GSNetManager.Instance.SendCGSetHideStateReq(true);
            }
            else
            {
                OpenPanelManager.Instance.OpenPanelByID(npcTemplate.openPanelId);
            }
        }
    }

    /// <summary>
    /// Called through UIButtonMessage by the dialog's enter button. It closes the module dialog,
    /// then opens the panel of the template stored in the button's data. For NPC id 8, a new panel
    /// with a NewSingleDungeonController is initialised with (0, 1).
    /// </summary>
    void OnClickEnterUI(GameObject obj)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        UIButtonMessage ubm = obj.GetComponent<UIButtonMessage>();
        if (null != ubm)
        {
            NPCTemplate npcTemplate = (NPCTemplate)ubm.data;
            GameObject newPanel = OpenPanelManager.Instance.OpenPanelByID(npcTemplate.openPanelId);
            if (newPanel != null && npcTemplate.id == 8)
            {
                NewSingleDungeonController newsdc = newPanel.GetComponent<NewSingleDungeonController>();
                if (newsdc != null)
                {
                    newsdc.Init(0, 1);
                }
            }

        }
    }

    void OnClickCloseTipObj(GameObject obj)
    {
        // Close-button handler; it only closes the module-layer modal dialog.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    public void MoveToNPC(uint npcId)
	{
		// Walks the hero to the NPC's configured position, not to a clicked point. The template is
		// passed as the purpose so that arrival triggers OnReachNPC; unknown ids only log.
		if (npcs.ContainsKey(npcId))
		{
			MapCharactorBase oneChar = npcs[npcId];

			NPCTemplate npcTemplate = ConfigInstance.Instance().GetNpcTemplateById(npcId);
			Vector3 serverPos = new Vector3(npcTemplate.mapPos.x, NPC_HEIGHT, npcTemplate.mapPos.y);
			if (oneChar.CharType == MapCharactorBase.EMapCharType.NPC)
			{
				MapNPC npc = oneChar as MapNPC;
				CharactorMove(mapHero, serverPos, npc.GetNPCTemplate(), true);
			}
			else if (oneChar.CharType == MapCharactorBase.EMapCharType.Building)
			{
				MapBuilding building = oneChar as MapBuilding;
				CharactorMove(mapHero, serverPos, building.GetNPCTemplate(), true);
			}

			if (mapHero != null)
			{
				// This searching indicator is hidden again on arrival, on the next map click or by
				// HeroStopMove.
				mapHero.ShowSearching();
			}

		}
		else
		{
			Debug.LogError("NPC not found: " + npcId);
		}
	}
    
    void Update()
    {
        // One state is handled per frame; MainUI and Fighting only reset hideCD and switch to
        // Hiding.
        switch (mNowPanelState)
        {
            case ENowPanelState.MainUI:
                hideCD = 0.0f;
                mNowPanelState = ENowPanelState.Hiding;
                break;
            case ENowPanelState.Fighting:
                hideCD = 0.0f;
                mNowPanelState = ENowPanelState.Hiding;
                break;
            case ENowPanelState.Hiding:
                // If both the main UI and the fight close before 5 seconds pass, the state goes to
                // Hidden without hiding anything, and Hidden then returns to InTown on the next
                // frame.
                if (false == GameSceneController.Instance.CheckIfOpenMainUI() && false == FightController.Instance.IsFighting)
                {
                    mNowPanelState = ENowPanelState.Hidden;
                    return;
                }
                // hideCD adds each frame's RealTime.deltaTime; once the sum reaches 5, the
                // non-hero characters are hidden.
                hideCD += RealTime.deltaTime;
                if (hideCD >= 5.0f)
                {
                    HideAllMapCharactor();
                    mNowPanelState = ENowPanelState.Hidden;
                }
                else
                {
                    return;
                }
                break;
            case ENowPanelState.Hidden:
                // Characters are shown again, and the other-player limit reapplied, only when the
                // main UI and the fight are both closed.
                if (GameSceneController.Instance.CheckIfOpenMainUI())
                {
                    return;
                }
                if (FightController.Instance.IsFighting)
                {
                    return;
                }
                mNowPanelState = ENowPanelState.InTown;
                ShowAllMapCharactor();
                break;
            case ENowPanelState.InTown:

                if (GameSceneController.Instance.CheckIfOpenMainUI())
                {
                    mNowPanelState = ENowPanelState.MainUI;
                    return;
                }
                if (FightController.Instance.IsFighting)
                {
                    mNowPanelState = ENowPanelState.Fighting;
                    return;
                }

                Vector3 cameraAnchorPos = Vector3.zero;
                if (mapHero != null)
                {
                    cameraAnchorPos = mapHero.transform.localPosition;
                }
                // An exception from a character update or a deletion is logged and ends this block
                // for the frame. Deletions not yet cleared stay queued for the next InTown frame.
                try
                {
                    //update
                    foreach (MapCharactorBase oneChar in allMapChars)
                    {
                        oneChar.OnUpdate(Time.deltaTime);
                    }

                    //process list
                    if (tobeDeletedChars.Count > 0)
                    {
                        foreach (MapCharactorBase oneChar in tobeDeletedChars)
                        {
                            if (oneChar == null)
                            {
                                continue;
                            }
                            allMapChars.Remove(oneChar);
                            if (oneChar.CharType == MapCharactorBase.EMapCharType.OtherPlayer)
                            {
                                MapPlayer mp = oneChar as MapPlayer;
                                uint objID = mp.RoleId;
                                // This frees the slot in otherPlayers, but the role stays in
                                // otherRolesPos, so a later refresh can create it again.
                                otherPlayers.Remove(objID);
                            }
                            Destroy(oneChar.gameObject);
                        }
                        tobeDeletedChars.Clear();
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError("Something error in MapController.."  + e.ToString());
                }

                //process click,,, only if this is not the first time
                if (touching)
                {
                    //\u53d1\u9001\u534f\u8bae
                    pressSendPosElapse += Time.deltaTime;
                    // Subtracting the interval keeps the overshoot. With 0.2 s frames the marker
                    // timer reads 0.2, 0.4, then 0.6, which shows a marker and keeps 0.1.
                    if (pressSendPosElapse >= PRESS_SEND_POS_INTERVAL)
                    {

                        pressSendPosElapse -= PRESS_SEND_POS_INTERVAL;
                        //发送人物移动位置
                        SendCGChangeMapReq();
                    }

                    //add floor flower
                    pressShowFloorFlowerElapse += Time.deltaTime;
                    if (pressShowFloorFlowerElapse >= PRESS_SHOW_FLOORFLOWER_INTERVAL)
                    {
                        pressShowFloorFlowerElapse -= PRESS_SHOW_FLOORFLOWER_INTERVAL;
                        ShowFloorFlower(mapHero.EndPosition);
                    }
                }
                break;
        }
    }

    private void OnLoadMapCompleted()
    {
        // At hero level 1 the level-1 help module is triggered; otherwise interrupted help, if
        // any, is resumed.
        uint level = HeroData.Instance.HeroLevel;
        if (level == 1)
        {
            HelpModuleTriggerCondition event_setup_bonus = new HelpModuleTriggerCondition();
            event_setup_bonus.condType = HelpModuleTriggerConditionType.Cond_Level;
            event_setup_bonus.condValue = 1;
            HelpManager.Instance().OnModuleTrigger(event_setup_bonus);
        }
        else if (HelpManager.Instance().HasBrokenHelp())
        {
            HelpManager.Instance().ContinueStoredHelp();
        }
    }

    //other player position logic...key is roleID
    public void ChangeSingleRoleInfo(PBSyncChangeMapCoordinate data)
    {
        uint heroId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId);
        // Updates about the local hero are ignored.
        if (data.role_id == heroId)
        {
            return;
        }
        // The uint is cast to int before dividing, so a value of 4294954796 becomes -12500 and
        // then -1.25 map units.
        otherRolesPos[data.role_id] = new Vector3((int)data.x / POS_RATIO, HIGHEST_Y, (int)data.y / POS_RATIO);
        otherGMType[data.role_id] = (data.gm_pro == 100u);
        // Positions are always stored, but characters are created or moved only while in town. The
        // return from Hidden catches up through RefreshPlayersWhenChangeSetting.
        if (mNowPanelState == ENowPanelState.InTown)
        {
            UpdataSinglePlayer(data.role_id);
        }
    }

    public void DeleteSingleRoleInfo(uint roleId)
    {
        // Removal from otherPlayers waits for Update, so the refresh below still sees this role as
        // present and does not request it again.
        if (otherPlayers.ContainsKey(roleId))
        {
            MapPlayer player = otherPlayers[roleId];
            DeleteOneChar(player);
            RefreshPlayersWhenChangeSetting();
        }
    }

    public void OnSingleRoleLogOut(uint roleId)
    {
        // The role's position and GM flag are dropped before its character is deleted, so later
        // refreshes no longer consider it.
        if (otherGMType.ContainsKey(roleId))
        {
            otherGMType.Remove(roleId);
        }
        if (otherRolesPos.ContainsKey(roleId))
        {
            otherRolesPos.Remove(roleId);
        }
        DeleteSingleRoleInfo(roleId);
    }

    public void ClearRoleInfo()
    {
        // Destroys other players at once rather than through the deletion queue, and removes them
        // from allMapChars. Pending null slots are just cleared, and otherGMType is kept.
        List<uint> cacheKeys = new List<uint>(otherPlayers.Keys);
        for( int i = 0; i < cacheKeys.Count; ++i)
        {
            MapPlayer player = otherPlayers[cacheKeys[i]];
            if( player != null && player.gameObject != null )
            {
                allMapChars.Remove(player);
                GameObject.Destroy(player.gameObject);
            }
        }        
        
        this.otherRolesPos.Clear();
        otherPlayers.Clear();
    }

    private Vector3 GetOtherPlayerPos(uint roleId)
    {
        // Unknown roles get the origin.
        if (!otherRolesPos.ContainsKey(roleId))
        {
            return Vector3.zero;
        }
        return otherRolesPos[roleId];
    }

    private void UpdataSinglePlayer(uint roleId)
    {
        bool isOtherGM = false;
        if (otherGMType.ContainsKey(roleId))
        {
            isOtherGM = otherGMType[roleId];
        }
        
        // An unknown role gets a slot only while otherPlayers is under the OtherPlayersNum limit
        // (pending null slots count), or whenever it is a GM and the local hero is not. The slot
        // is set to null first, so repeated coordinate updates do not start a second info request
        // before the reply. With a limit of 3 and 3 entries, a non-GM role is skipped until a slot
        // frees.
        if (!otherPlayers.ContainsKey(roleId))
        {
			if (otherPlayers.Count < SystemConfigSave.Instance().OtherPlayersNum
			    || (isOtherGM && !hasGMCharactor))
			{
	            otherPlayers[roleId] = null;
				LocalCacheInfoController.Instance.GetPlayerBaseInfo(roleId, OnGetPlayerInfo);
			}
        }
        else
        {
            // Created players walk to their latest position with no purpose. Pending slots ignore
            // the update, and OnGetPlayerInfo places them at the newest stored position.
            if (otherPlayers[roleId] != null)
            {
                CharactorMove(otherPlayers[roleId], GetOtherPlayerPos(roleId), null, false); //debug. can character refres roleId
            }
        }
    }

    private void OnGetPlayerInfo(PlayerBaseInfo info, object param)
    {
        if (info == null)
        {
            return;
        }
        // The character is created only if the slot is missing or still pending, so a duplicate
        // reply does not spawn a second one. It is stored under info.hero.m_hero.id, while its
        // position is looked up by info.baseInfo.role_id.
        if (!otherPlayers.ContainsKey(info.hero.m_hero.id) || otherPlayers[info.hero.m_hero.id] == null)
        {
            MapCharactorBase oneChar = CreateCharactor(MapCharactorBase.EMapCharType.OtherPlayer, info);
            AddMapCharactor(oneChar, GetOtherPlayerPos(info.baseInfo.role_id));          
            otherPlayers[info.hero.m_hero.id] = (MapPlayer)oneChar;
        }
    }

    private void ShowAllMapCharactor()
    {
        // Reactivates characters, then reapplies the other-player limit, which can create players
        // whose coordinates arrived while hidden.
        for (int i = 0; i < allMapChars.Count; ++i)
        {
            if (allMapChars[i] != null && allMapChars[i].gameObject != null)
            {
                allMapChars[i].gameObject.SetActive(true);
            }
        }
        RefreshPlayersWhenChangeSetting();
    }

    private void HideAllMapCharactor()
    {
        // The hero stays active; other characters, including NPCs and buildings, are deactivated.
        for (int i = 0; i < allMapChars.Count; ++i)
        {
            if (allMapChars[i] != null && allMapChars[i].gameObject != null
                    && allMapChars[i].CharType != MapCharactorBase.EMapCharType.Hero)
            {
                allMapChars[i].gameObject.SetActive(false);
            }
        }
    }

    public bool SwitchCheckRoleInfo()
    {
        // Toggles whether other players' BoxColliders are enabled, which decides whether
        // HandClickWhenRelease's raycast can hit them. Only characters present now are changed,
        // and the new state is returned.
        switchCheckRoleInfo = !switchCheckRoleInfo;
        for (int i = 0; i < allMapChars.Count; ++i)
        {
            if (allMapChars[i] == null || allMapChars[i].gameObject == null)
            {
                continue;
            }
            if (allMapChars[i].CharType == MapCharactorBase.EMapCharType.OtherPlayer)
            {
                BoxCollider bc = allMapChars[i].GetComponent<BoxCollider>();                
                if (bc != null && bc.enabled != switchCheckRoleInfo)
                {
                    bc.enabled = switchCheckRoleInfo;
                }
            }
        }
        return switchCheckRoleInfo;
    }

    public void RefreshPlayersWhenChangeSetting()
    {
        // Walks the known roles in the dictionary's enumeration order and keeps the first
        // OtherPlayersNum indices. With a limit of 2 and roles A, B, C, a missing A or B is
        // requested and a created C is queued for deletion, even when C is a GM.
        List<uint> roleIds = new List<uint>(otherRolesPos.Keys);
        int leftNum = SystemConfigSave.Instance().OtherPlayersNum;
        for (int i = 0; i < roleIds.Count; ++i)
        {
            uint roleId = roleIds[i];
            if (!otherPlayers.ContainsKey(roleId) && i < leftNum)
            {
                UpdataSinglePlayer(roleId);
            }
            if (i >= leftNum && otherPlayers.ContainsKey(roleId))
            {
                MapPlayer player = otherPlayers[roleId];
                if (player != null)
                {
                    DeleteOneChar(player);
                }
            }
        }
    }

    public void SendEvent(TouchCommand cmd, Vector2 touchPos)
    {
        // Touches are ignored while the hero camera is missing or inactive.
        if (heroCamera == null)
        {
            return;
        }
        
        if (!heroCamera.gameObject.activeSelf)
        {
            return;
        }

        // A release is judged at the last move position: if it lands on a UI collider nothing
        // happens, otherwise it may open another player's info. A release with no earlier Touching
        // event finds touching false and ends in the default branch.
        if (touching && cmd == TouchCommand.TouchEnd)
        {
            touching = false;
            pressShowFloorFlowerElapse = 0.0f;
            pressSendPosElapse = 0.0f;
            
            uiRay = uiCamera.ScreenPointToRay((Vector3)lastTouchPos);
            bool ui_check = Physics.Raycast(uiRay, out hitInfo, uiCamera.farClipPlane - uiCamera.nearClipPlane);
            if (ui_check)
            {
                return;
            }
            HandClickWhenRelease(lastTouchPos);
            return;
        }

        //check whether if release to ui button
        uiRay = uiCamera.ScreenPointToRay((Vector3)touchPos);
        // Any collider hit by the UI camera within its clip range blocks map input for this event.
        bool ui_collider_check = Physics.Raycast(uiRay, out hitInfo, uiCamera.farClipPlane - uiCamera.nearClipPlane);
        
        if (ui_collider_check)
        {
            return;
        }

        switch (cmd)
        {
            case TouchCommand.TouchBegin:
                // A tap moves the hero at once.
                HandleClick(touchPos);
                lastTouchPos = touchPos;
                break;
            case TouchCommand.Touching:
                // The first Touching event starts a hold: it resets the sync timer, sends the
                // position and shows a marker. Update then repeats both at their intervals.
                if (!touching)
                {
                    pressSendPosElapse = 0.0f;
                    touching = true;
                    SendCGChangeMapReq();
                    if (mapHero != null)
                    {
                        ShowFloorFlower(mapHero.EndPosition);
                    }
                }
                HandleClick(touchPos);
                lastTouchPos = touchPos;
                break;

            default:
                break;
        }
    }
    
    private void HandleClick(Vector2 touchPos)
    {
        if (heroCamera == null)
        {
            return;
        }
        
        if (!heroCamera.gameObject.activeSelf)
        {
            return;
        }
        ray = heroCamera.ScreenPointToRay((Vector3)touchPos);
        // Ground hits move the hero with no purpose. NPC-tagged hits move with moveToNPC set,
        // carrying the NPC or building template as purpose when one is found in the collider's
        // parents. Hits that reach the end hide the searching indicator; an NPC-tagged hit with no
        // character in its parents returns first.
        if (Physics.Raycast(ray, out hitInfo, DISTANCE, LAYER_MASK))
        {
            Debug.DrawLine(ray.origin, hitInfo.point);
            
            if (hitInfo.transform.tag == TAG_PLANE)
            {
                CharactorMove(mapHero, hitInfo.point, null);
            }
            else if (hitInfo.transform.tag == TAG_NPC)
            {
                //find the character...
                MapCharactorBase mapChar = NGUITools.FindInParents<MapCharactorBase>(hitInfo.transform.gameObject);
                if (mapChar == null)
                {
                    CharactorMove(mapHero, hitInfo.point, null, true);
                    return;
                }

                if (mapChar.CharType == MapCharactorBase.EMapCharType.NPC)
                {
                    MapNPC npc = mapChar as MapNPC;
                    CharactorMove(mapHero, hitInfo.point, npc.GetNPCTemplate(), true);
                }
                else if (mapChar.CharType == MapCharactorBase.EMapCharType.Building)
                {
                    MapBuilding building = mapChar as MapBuilding;
                    CharactorMove(mapHero, hitInfo.point, building.GetNPCTemplate(), true);
                }            
            }
            if (mapHero != null)
            {
                mapHero.HideSearching();
            }
        }
    }/*HandleClick*/
    
    private void HandClickWhenRelease(Vector2 touchPos)
    {
        if (heroCamera == null)
        {
            return;
        }
        
        if (!heroCamera.gameObject.activeSelf)
        {
            return;
        }
        ray = heroCamera.ScreenPointToRay((Vector3)touchPos);
        if (Physics.Raycast(ray, out hitInfo, DISTANCE, LAYER_MASK))
        {
			// Only Player-tagged hits matter, and the local hero is excluded by comparing with
			// mapHero.
			if (hitInfo.transform.tag == TAG_PLAYER)
			{
                //other player
				MapPlayer mapPlayer = NGUITools.FindInParents<MapPlayer>(hitInfo.transform.gameObject);
				if (mapPlayer != mapHero)
				{
					OnClickCheckPlayerInfo(mapPlayer.RoleId);
					return;
				}
			}
        }
    }
	
    private void OnClickCheckPlayerInfo(uint playerRoleId)
    {
        PBHero agent = new PBHero();
        agent.id = playerRoleId;
        agent.type = 1;
        // The same PBHero is both the request and the callback parameter, so DetateHero receives
        // it back as obj.
        LocalCacheInfoController.Instance.GetAllPlayerInfo(agent, DetateHero, agent);
    }

    private void DetateHero(PlayerAllInfo info, object obj)
    {
        // Null replies are dropped; otherwise the info view is created and given both the fetched
        // data and the requested hero.
        if (info == null)
        {
            return;
        }
        GameObject detaChaic = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi)) as GameObject;
        GameSceneController.Instance.ShowGO(0, 12, detaChaic);
        CheckPlayerInfoController detaControll = detaChaic.GetComponent<CheckPlayerInfoController>();
        detaControll.SetInfo(info, (PBHero)obj);
    }

    private void ShowFloorFlower(Vector3 pos)
    {
        // A new marker is loaded and instantiated on every call and parented under this
        // controller, so pos is local.
        GameObject floorFlower = UnityEngine.Object.Instantiate(Resources.Load("Map/FloorFlower")) as GameObject;
        floorFlower.transform.parent = base.transform;
        floorFlower.transform.localScale = Vector3.one;
        floorFlower.transform.localPosition = pos;
    }

    private void SendCGChangeMapReq()
    {
        if (mapHero == null)
        {
            return;
        }
        
        Vector3 pos = mapHero.EndPosition;
        // Nothing is sent while the hero's EndPosition is the zero vector.
        if(Vector3.zero == pos)
        {
            return;
        }

        CGChangeMapReq data = new CGChangeMapReq();
        // x and z are scaled and cast through int, so (1.25, 0, -0.5) sends x as 12500 and y as
        // the uint form of -5000.
        data.x = (uint)(int)(pos.x * POS_RATIO);
        data.y = (uint)(int)(pos.z * POS_RATIO);

        GSNetManager.Instance.SendData(typeof(CGChangeMapReq).FullName, data);
    }

    private void SendCGGetMapRolesCoordinateReq()
    {
        // The request carries no fields; it only asks for the other roles' coordinates.
        CGGetMapRolesCoordinateReq data = new CGGetMapRolesCoordinateReq();

        GSNetManager.Instance.SendData(typeof(CGGetMapRolesCoordinateReq).FullName, data);
    }
	
}
