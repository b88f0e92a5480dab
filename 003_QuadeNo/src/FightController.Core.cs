using UnityEngine;
using System.Collections.Generic;
using System.IO;
using protocol;
using data;

/// <summary>
/// The core of the fight: starting a fight (its request), taking the fight data from the
/// server's ack, walking the procedure sequence by sequence, round by round and attack by attack,
/// and closing the fight. Loading, the per-attack animations and the result panel are in the
/// other pieces.
/// </summary>
public partial class FightController : MonoBehaviour
{
	#region Variables
	public delegate void FightEndDelegate();

	/// <summary>
	/// Suggestions of the lose panel; the name is also the key of its reminder text.
	/// </summary>
	enum strengthenType
	{
		InstallCard,
		InstallEquip,
		InstallSkill,
		equipStrengthen,
		SkillUpgrade,
		Develop,
		AcupointUpgrade,
	}

	// Distances of the formation grid on the field, see GetCharPos.
	private const float CHAR_HORIZONTAL_DIS = 60f;
	private const float CHAR_HORIZONTAL_DIS_DIFF = 30f;
	private const float CHAR_VERTICAL_DIS = 70f;
	private const float CHAR_Z_DIS = 10f;
	// A physical attacker stops this far before its target.
	private const float PHYSIC_ATTACK_DIS = 80f;
	// Field units a second that a warrior runs.
	private const float CHAR_MOVE_SPEED = 2000f;
	// Seconds before the end button shows where it is not shown at once.
	private const float ShowEndFightBtnTime = 5f;
	private const string FIGHT_MUSIC_PATH = Consts.AudioPath + "Fight";
	private const string FIGHT_TALK_MUSIC_PATH = Consts.AudioPath + "FightTalk";

	private static FightController m_Instance;

	private FightType _fightType = FightType.Common;
	// What StartFight was given: the request's data (a dungeon {id, type}, a role id, a slot ...).
	private object startFightData;
	// The ack the fight came in.
	private object primiFightData;
	// The procedure the server sent and the one played (a scripted one on a dungeon's first
	// fight that has one).
	private PBFightProcedure primiProcedure;
	private PBFightProcedure _procedure;
	private bool perfectlyFightAsLocalProcedure = false;
	private PBLootReward m_lootReward;
	private bool isWin = false;
	private bool isFighting = false;
	private bool isPlaying = false;
	private bool reviewNow = false;
	private bool allOutInJoust = false;
	private uint monsterStarBeforeThisFight = 0;
	private uint _beginTalkId = 0;
	private uint _winTalkId = 0;
	private uint _loseTalkId = 0;
	private FightEndDelegate fightEndDel;
	private List<PBLootReward> raffleRewards;
	private bool endPanelStopped = false;

	// The fight screen and its parts.
	private GameObject nowFightSenceGO;
	private SpriteLink spriteLink;
	private Transform fightRoot;
	private Transform fightUI;
	private Transform sceneBG;
	private Transform leftCSParent;
	private Transform rightCSParent;
	private Animation jitterAnim;
	private GameObject nowSkillScreenGO;
	private GameObject csSceneGO;
	private GameObject csSNGO;
	private GameObject nowCompareInnerPowerGO;
	// The result panel.
	private GameObject nowEndEvaluateGO;
	private SpriteLink fightLink;
	private bool isRecording = false;
	private int speedSet = 1;
	private bool showEndButtonAfterFirstRound = false;

	// Loading.
	private List<string> resPaths = new List<string>();
	private List<Object> allResourceObj = new List<Object>();
	private Dictionary<uint, List<string>> warriorType2AudioPath = new Dictionary<uint, List<string>>();
	private LoadAllResourceEndDelegate loadEndDel;
	private StepLoadEndDelegate stepLoadDel;
	private List<StepLoadRange> loadRanges = new List<StepLoadRange>();
	private int totalSteps = 0;
	private int nowStep = 0;

	// Playback.
	private EFightState nowFightState = EFightState.EFS_Waiting;
	private OneCampContent leftCampContent;
	private OneCampContent rightCampContent;
	private OneFighter leftNowFighter;
	private OneFighter rightNowFighter;
	private Dictionary<uint, ComposeSkillInfo> leftComposeSkills = new Dictionary<uint, ComposeSkillInfo>();
	private Dictionary<uint, ComposeSkillInfo> rightComposeSkills = new Dictionary<uint, ComposeSkillInfo>();
	private int nowSequenceIndex = 0;
	private PBFightSequence nowSequence;
	private int nowRoundIdx = 0;
	private PBRound nowRound;
	private int nowAttackIdx = 0;
	private PBAttackPrimitive nowAttackPrimitive;
	private bool nowEffectPlayOver = false;
	private bool BulanceOver = false;
	private bool attackedAnimPlayed = false;
	private int attackAnimOverCount = 0;
	private int attackedOverCount = 0;
	private int attackerBackCount = 0;

	/// <summary>
	/// Whether a modal (a joust, an expert, a merchant met in the fight) waits for the fight's end.
	/// </summary>
	public bool hasModal = false;
	/// <summary>
	/// Whether the last wrest slot ack came with a fight.
	/// </summary>
	public bool bWestFightProcedure = false;
	private GCAddJoustRoleNtf joustRole;
	#endregion

	#region Properties
	/// <summary>
	/// The fight controller of the game scene; made on first use when the scene has none.
	/// </summary>
	public static FightController Instance
	{
		get
		{
			if (m_Instance == null)
			{
				GameObject go = new GameObject("FightController");
				m_Instance = go.AddComponent<FightController>();
			}
			return m_Instance;
		}
	}

	public bool IsFighting
	{
		get { return isFighting; }
	}

	public FightType fightType
	{
		get { return _fightType; }
	}

	/// <summary>
	/// The player met in the dungeon for a joust (see MeetJoust).
	/// </summary>
	public GCAddJoustRoleNtf JoustRole
	{
		get { return joustRole; }
	}
	#endregion

	#region Life cycle
	void Awake()
	{
		m_Instance = this;
	}

	void OnDestroy()
	{
		if (m_Instance == this)
			m_Instance = null;
	}

	void Update()
	{
		if (!isPlaying)
			return;

		switch (nowFightState)
		{
		case EFightState.EFS_NewSequence:
			ProccessNewSequence();
			break;
		case EFightState.EFS_FighterEntry:
			SetCurrentFightState(EFightState.EFS_Waiting);
			CallBirthAnim(null);
			break;
		case EFightState.EFS_BeginTalk:
			ProccessBeginTalk();
			break;
		case EFightState.EFS_NewRound:
			ProccessNewRound();
			break;
		case EFightState.EFS_NewAttackPrimitive:
			ProccessNewAttackPrimitive();
			break;
		case EFightState.EFS_ProccessShowSkillNameAndAttackEffect:
			ProccessShowSkillNameAndAttackEffect();
			break;
		case EFightState.EFS_ProccessShowAttackAnim:
			ProccessShowAttackAnim();
			break;
		case EFightState.EFS_ProccessShowAttackedEffectAndLeftAttackeder:
			ProccessShowAttackedEffectAndLeftAttackeder();
			break;
		case EFightState.EFS_ProccessHurtBelance:
			ProccessHurtBelance();
			break;
		case EFightState.EFS_ProccessReboundAndHemophagia:
			ProccessReboundAndHemophagia();
			break;
		case EFightState.EFS_AttackPrimitiveOver:
			SetCurrentFightState(EFightState.EFS_NewAttackPrimitive);
			++nowAttackIdx;
			break;
		case EFightState.EFS_FightOver:
			ProccessFightOver();
			break;
		}
	}
	#endregion

	#region Start a fight
	/// <summary>
	/// Starts a fight of the given type: data is what its request needs (Common: {dungeon id,
	/// dungeon type}; Revenge: role id; CounterAttack: the PBHero; WrestSlot: slot id; BloodFight:
	/// enemy index; JoustFight: all-out or not). The talk ids are the dungeon's story talks.
	/// A dungeon fight first asks for the helpers that can be invited; the others send their
	/// request at once.
	/// </summary>
	public void StartFight(FightType fightType, object data = null, uint beginTalkId = 0, uint winTalkId = 0, uint loseTalkId = 0)
	{
		_fightType = fightType;
		startFightData = data;
		_beginTalkId = beginTalkId;
		_winTalkId = winTalkId;
		_loseTalkId = loseTalkId;
		hasModal = false;
		reviewNow = false;
		allOutInJoust = false;

		if (_fightType == FightType.Common)
		{
			object[] commonArr = (object[])startFightData;
			monsterStarBeforeThisFight = HeroData.Instance.GetMonsterStar((uint)commonArr[0]);
			GSNetManager.Instance.SendData("protocol.CGRelyOnCardListReq", new CGRelyOnCardListReq(), false);
			return;
		}

		SendFightReq(null, false);
	}

	/// <summary>
	/// Sends the request of the fight StartFight set up. fightData, when given, replaces the
	/// request's data; fromCompanion closes the helper screens it was sent from (as
	/// CompanionFormationController.CloseSelf does).
	/// </summary>
	public void SendFightReq(object fightData, bool fromCompanion)
	{
		if (fightData != null)
			startFightData = fightData;

		if (fromCompanion)
		{
			GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
			GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
		}

		switch (_fightType)
		{
		case FightType.Common:
			object[] commonArr = (object[])startFightData;
			GSNetManager.Instance.SendCGInstanceMonsterReq((uint)commonArr[1], (uint)commonArr[0]);
			break;
		case FightType.JoustFight:
			allOutInJoust = (bool)startFightData;
			GSNetManager.Instance.SendCGRoleJoustReq(allOutInJoust);
			break;
		case FightType.CounterAttack:
			GSNetManager.Instance.SendCGRoleCounterAttackReq((PBHero)startFightData);
			break;
		case FightType.Revenge:
			CGRevengeReq revengeReq = new CGRevengeReq();
			revengeReq.role_id = (uint)startFightData;
			GSNetManager.Instance.SendData("protocol.CGRevengeReq", revengeReq, false);
			break;
		case FightType.WrestSlot:
			GSNetManager.Instance.SendCGGotoWrestSlotReq((uint)startFightData);
			break;
		case FightType.BloodFight:
			GSNetManager.Instance.SendCGBloodFightChooseMonsterReq((uint)startFightData);
			break;
		case FightType.WorldBoss:
			GSNetManager.Instance.SendCGWorldBossAttackReq();
			break;
		}
	}

	/// <summary>
	/// Takes the fight from its ack (the procedure itself for a test fight), shows the fight
	/// screen and loads what the fight needs; the playback starts when the loading is over.
	/// An ack with an error shows the error and ends the fight.
	/// </summary>
	public void InitWithFightData(FightType fightType, object obj)
	{
		uint errCode = 0;
		PBFightProcedure procedure = null;
		PBLootReward loot = null;
		switch (fightType)
		{
		case FightType.Common:
			GCInstanceMonsterAck monsterAck = (GCInstanceMonsterAck)obj;
			errCode = monsterAck.error_code;
			procedure = monsterAck.fight_procedure;
			loot = monsterAck.rewards;
			// The ack names its dungeon, also when it comes without StartFight.
			startFightData = new object[] { monsterAck.monster_id, monsterAck.instance_type };
			break;
		case FightType.JoustFight:
			GCRoleJoustAck joustAck = (GCRoleJoustAck)obj;
			errCode = joustAck.err_code;
			procedure = joustAck.procedure;
			loot = joustAck.loot_reward;
			break;
		case FightType.CounterAttack:
			GCRoleCounterAttackAck counterAck = (GCRoleCounterAttackAck)obj;
			errCode = counterAck.err_code;
			procedure = counterAck.procedure;
			loot = counterAck.loot_reward;
			break;
		case FightType.Rob:
			GCRobAck robAck = (GCRobAck)obj;
			errCode = robAck.err_code;
			procedure = robAck.fight_procedure;
			loot = robAck.reward;
			break;
		case FightType.Revenge:
			GCRevengeAck revengeAck = (GCRevengeAck)obj;
			errCode = revengeAck.err_code;
			procedure = revengeAck.fight_procedure;
			break;
		case FightType.WrestSlot:
			GCGotoWrestSlotAck wrestAck = (GCGotoWrestSlotAck)obj;
			errCode = wrestAck.err_code;
			procedure = wrestAck.fight_procedure;
			loot = wrestAck.loot_reward;
			break;
		case FightType.SwordArena:
			GCSwordArenaChallengeAck swordAck = (GCSwordArenaChallengeAck)obj;
			errCode = swordAck.err_code;
			procedure = swordAck.fight_procedure;
			loot = swordAck.loot_reward;
			break;
		case FightType.WorldBoss:
			GCWorldBossAttackAck bossAck = (GCWorldBossAttackAck)obj;
			errCode = bossAck.err_code;
			procedure = bossAck.fight_procedure;
			loot = bossAck.loot_reward;
			break;
		case FightType.BloodFight:
			GCBloodFightChooseMonsterAck bloodAck = (GCBloodFightChooseMonsterAck)obj;
			errCode = bloodAck.err_code;
			procedure = bloodAck.fight_procedure;
			loot = bloodAck.rewards;
			break;
		case FightType.Test:
			procedure = (PBFightProcedure)obj;
			break;
		}

		if (errCode != 0 || procedure == null)
		{
			if (errCode != 0)
				ErrorCodeController.Instance.ShowError(errCode);
			// No fight came: what waited for its end is dropped.
			fightEndDel = null;
			return;
		}

		// Sword arena, rob, test and world boss fights come without StartFight: nothing of the
		// fight started before (its dungeon, talks, all-out joust) is theirs.
		if (fightType == FightType.SwordArena || fightType == FightType.Rob || fightType == FightType.Test || fightType == FightType.WorldBoss)
		{
			startFightData = null;
			_beginTalkId = _winTalkId = _loseTalkId = 0;
			allOutInJoust = false;
		}
		_fightType = fightType;
		primiFightData = obj;
		primiProcedure = procedure;
		_procedure = procedure;
		perfectlyFightAsLocalProcedure = false;
		if (_fightType == FightType.Common && ((GCInstanceMonsterAck)obj).is_first)
			LoadLocalProcedure();
		m_lootReward = loot;
		isWin = _procedure.camp1_win;
		raffleRewards = null;
		reviewNow = false;
		isFighting = true;

		// The screens under the fight are put aside while it shows (OnClose brings them back).
		GameSceneController.Instance.HideAllUI();
		nowFightSenceGO = (GameObject)Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight));
		GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_FIGHT, nowFightSenceGO);
		spriteLink = nowFightSenceGO.GetComponent<SpriteLink>();
		fightRoot = spriteLink.GetTransform("fightRoot");
		fightUI = spriteLink.GetTransform("fightUI");
		sceneBG = spriteLink.GetTransform("sceneBG");
		leftCSParent = spriteLink.GetTransform("leftCS");
		rightCSParent = spriteLink.GetTransform("rightCS");
		ShowSceneBG();

		UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("endFightBtn").gameObject);
		btnMsg.target = gameObject;
		btnMsg.functionName = "OnClickEndFight";
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetPackedSprite("speed").gameObject);
		btnMsg.target = gameObject;
		btnMsg.functionName = "OnClickSpeed";

		GetAllResourcesPath();
		StartCoroutine(LoadAllResources());
	}

	/// <summary>
	/// A dungeon's first fight plays the dungeon's scripted procedure when it has one.
	/// </summary>
	private void LoadLocalProcedure()
	{
		object[] commonArr = (object[])startFightData;
		DungeonBase db = ConfigInstance.Instance().GetDungeon((uint)commonArr[0]);
		if (db == null || string.IsNullOrEmpty(db.firstFightProcedureResourceName))
			return;

		TextAsset procedureAsset = ResourceLoader.LoadResourceByName(db.firstFightProcedureResourceName) as TextAsset;
		if (procedureAsset == null)
			return;

		_procedure = (PBFightProcedure)new EmpriseSerializer().Deserialize(new MemoryStream(procedureAsset.bytes), null, typeof(PBFightProcedure));
		perfectlyFightAsLocalProcedure = true;
	}

	/// <summary>
	/// The background of a dungeon's fights is its map's; other fights take one by chance.
	/// </summary>
	private void ShowSceneBG()
	{
		uint bgId = 0;
		if (_fightType == FightType.Common && NewSingleDungeonController.Instance != null)
			bgId = NewSingleDungeonController.Instance.FightBGId;
		FightBGTemplate bg = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FightBG) as FightBGConfig).GetFightBGById(bgId);
		UISprite bgSprite = sceneBG.GetComponent<UISprite>();
		if (bg != null && bgSprite != null)
			UIHelper.InitSprite(bgSprite, bg.atlasResName, bg.spriteName);
	}

	/// <summary>
	/// Calls del once when the running fight (or the next one) is closed.
	/// </summary>
	public void SetFightEndDel(FightEndDelegate del)
	{
		fightEndDel += del;
	}

	/// <summary>
	/// Drops the fight on the screen (after a relogin the fight must be asked for again).
	/// </summary>
	public void ResetFightController()
	{
		CancelInvoke();
		StopAllCoroutines();
		isPlaying = false;
		isFighting = false;
		nowFightState = EFightState.EFS_Waiting;
		Time.timeScale = 1f;
		if (nowEndEvaluateGO != null)
			Destroy(nowEndEvaluateGO);
		if (nowFightSenceGO != null)
			Destroy(nowFightSenceGO);
		nowEndEvaluateGO = null;
		nowFightSenceGO = null;
		fightEndDel = null;
	}
	#endregion

	#region Met during a fight
	/// <summary>
	/// Another player was met in the dungeon: the joust dialog shows when the fight is over.
	/// </summary>
	public void MeetJoust(GCAddJoustRoleNtf msg)
	{
		joustRole = msg;
		hasModal = true;
		SetFightEndDel(ShowJoustModal);
	}

	private void ShowJoustModal()
	{
		GameObject go = (GameObject)Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_JoustModal));
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go);
	}

	/// <summary>
	/// An expert was met in the fight: the dialog shows when the fight is over.
	/// </summary>
	public void MeetExpert(uint type, uint leftTime)
	{
		hasModal = true;
		SetFightEndDel(delegate()
		{
			GameObject go = (GameObject)Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_MeetExpert));
			go.GetComponent<MeetExpertModal>().Init(type, leftTime);
			GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go);
		});
	}

	/// <summary>
	/// The mysterious merchant appeared in the fight: the dialog shows when the fight is over.
	/// </summary>
	public void MeetMysteriousStore(GCAppearNpcShopNtf ntf)
	{
		hasModal = true;
		SetFightEndDel(delegate()
		{
			GameObject go = (GameObject)Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_MeetMysteriousStore));
			go.GetComponent<MeetMysteriousStoreModal>().Init(ntf);
			GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go);
		});
	}

	/// <summary>
	/// The raffle after a rob: two rewards shown, then the one got.
	/// </summary>
	public void OnRecvRobRaffleNtf(List<PBLootReward> lootRewards)
	{
		OnRecvRaffle(lootRewards);
	}

	/// <summary>
	/// The raffle after a sword arena fight: two rewards shown, then the one got.
	/// </summary>
	public void OnRecvSwordRaffleNtf(List<PBLootReward> rewards)
	{
		OnRecvRaffle(rewards);
	}

	private void OnRecvRaffle(List<PBLootReward> rewards)
	{
		raffleRewards = rewards;
		// The result panel already came in: the reward shows now; else when it comes in.
		if (endPanelStopped)
			ShowRaffleReward();
	}

	private void ShowRaffleReward()
	{
		if (raffleRewards == null || raffleRewards.Count < 3)
			return;

		GameSceneController.Instance.ShowRewards(raffleRewards[2]);
		raffleRewards = null;
	}

	/// <summary>
	/// The server's word on an inner-power contest the player stepped in: its result and loot
	/// replace the procedure's, and the result panel shows them.
	/// </summary>
	public void OnRecvInterveneAck(uint camp1Win, PBLootReward lootReward)
	{
		isWin = camp1Win != 0;
		m_lootReward = lootReward;
		if (nowEndEvaluateGO != null)
		{
			Destroy(nowEndEvaluateGO);
			nowEndEvaluateGO = null;
			CallEndPanel();
		}
	}
	#endregion

	#region Playback
	private void SetCurrentFightState(EFightState state)
	{
		nowFightState = state;
	}

	/// <summary>
	/// Sets what one playback (the first or a review) starts from.
	/// </summary>
	private void InnerInit()
	{
		CancelInvoke();
		nowFightState = EFightState.EFS_Waiting;
		nowSequenceIndex = 0;
		nowRoundIdx = 0;
		nowAttackIdx = 0;
		nowSequence = null;
		nowRound = null;
		nowAttackPrimitive = null;
		nowEndEvaluateGO = null;
		endPanelStopped = false;
		spriteLink.GetTransform("top").gameObject.SetActive(true);
		spriteLink.GetTransform("bottomUI").localScale = Vector3.one;
		fightRoot.localPosition = Vector3.zero;
		fightRoot.localScale = Vector3.one;
	}

	/// <summary>
	/// Sequence nowSequenceIndex: its two formations come onto the field.
	/// </summary>
	private void ProccessNewSequence()
	{
		SetCurrentFightState(EFightState.EFS_Waiting);
		if (nowSequenceIndex >= _procedure.sequences.Count)
		{
			SetCurrentFightState(EFightState.EFS_FightOver);
			return;
		}

		// The fighters of the sequence before leave the field.
		RemoveFighter(leftNowFighter);
		RemoveFighter(rightNowFighter);

		nowSequence = _procedure.sequences[nowSequenceIndex];
		nowRoundIdx = 0;
		leftCampContent.nowCampHeroIdx = (int)nowSequence.group1;
		rightCampContent.nowCampHeroIdx = (int)nowSequence.group2;
		RefreshCampShow(true);
		RefreshCampShow(false);
		DestroyLoadFightAnim();
	}

	private void RemoveFighter(OneFighter oneFighter)
	{
		if (oneFighter == null)
			return;

		foreach (OneCharactor oc in oneFighter.fightCharactors.Values)
		{
			if (oc != null)
				Destroy(oc.gameObject);
		}
		oneFighter.fightCharactors.Clear();
		Destroy(oneFighter);
	}

	/// <summary>
	/// The talkers of the entry talk come in, the dungeon's opening story is told, then the
	/// fight goes on.
	/// </summary>
	private void ProccessBeginTalk()
	{
		SetCurrentFightState(EFightState.EFS_Waiting);
		PlaceAtPos(leftNowFighter);
		PlaceAtPos(rightNowFighter);
		if (_fightType == FightType.Common)
		{
			object[] commonArr = (object[])startFightData;
			StoryTalkController.Instance.Init((uint)commonArr[0], true, ChangeBGMAndStartPlayFightFrames);
		}
		else
		{
			ChangeBGMAndStartPlayFightFrames();
		}
	}

	private void PlaceAtPos(OneFighter oneFighter)
	{
		foreach (OneCharactor oc in oneFighter.fightCharactors.Values)
		{
			TweenPosition tween = oc.GetComponent<TweenPosition>();
			if (tween != null && !tween.enabled)
			{
				Destroy(tween);
				oc.transform.localPosition = oc.pos;
			}
		}
	}

	/// <summary>
	/// Round nowRoundIdx of the sequence: its status balances, then its attacks one by one.
	/// After the last round the next sequence comes.
	/// </summary>
	private void ProccessNewRound()
	{
		SetCurrentFightState(EFightState.EFS_Waiting);
		if (nowRoundIdx >= nowSequence.rounds.Count)
		{
			++nowSequenceIndex;
			// A sequence that no side won in its rounds ends with the inner-power contest.
			if (nowSequence.compare_inner_power != null)
				ShowCompareInnerPower();
			else
				SetCurrentFightState(EFightState.EFS_NewSequence);
			return;
		}

		if (nowRoundIdx == 1 && showEndButtonAfterFirstRound)
			ShowEndFightBtn(true);

		nowRound = nowSequence.rounds[nowRoundIdx];
		ApplyStatusBalances(nowRound.status_balances1);
		ApplyStatusBalances(nowRound.status_balances2);
		nowAttackIdx = 0;
		SetCurrentFightState(EFightState.EFS_NewAttackPrimitive);
	}

	/// <summary>
	/// The contest screen shows both sides' hp and inner power; the next sequence comes when it is over.
	/// </summary>
	private void ShowCompareInnerPower()
	{
		nowCompareInnerPowerGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerPowerStartAnim));
		nowCompareInnerPowerGO.GetComponent<CompareInnerPowerController>().Init(nowSequence.compare_inner_power, delegate()
		{
			SetCurrentFightState(EFightState.EFS_NewSequence);
		});
	}

	/// <summary>
	/// What the statuses on the warriors take or give at the start of a round.
	/// </summary>
	private void ApplyStatusBalances(PBStatusBalances balances)
	{
		if (balances == null)
			return;

		for (int i = 0; i < balances.status_balances.Count; ++i)
		{
			PBStatusBalance sb = balances.status_balances[i];
			OneCharactor c = GetCharactor(sb.camp, sb.pos);
			if (c == null)
				continue;

			c.ShowText(string.Empty, (int)sb.recover - (int)sb.hurt, 1);
			c.NowHP += (int)sb.recover - (int)sb.hurt;
			c.PlayBeAttacked();
			if (0 == c.NowHP)
				CheckComposeSkillWarriorIsDead(sb.camp == 1, c.templateId);
		}
	}

	/// <summary>
	/// Attack nowAttackIdx of the round; after the last one the next round comes.
	/// </summary>
	private void ProccessNewAttackPrimitive()
	{
		SetCurrentFightState(EFightState.EFS_Waiting);
		if (nowAttackIdx >= nowRound.attacks.Count)
		{
			++nowRoundIdx;
			SetCurrentFightState(EFightState.EFS_NewRound);
			return;
		}

		nowAttackPrimitive = nowRound.attacks[nowAttackIdx];
		nowEffectPlayOver = false;
		BulanceOver = false;
		attackedAnimPlayed = false;
		attackAnimOverCount = 0;
		attackedOverCount = 0;
		attackerBackCount = 0;

		if (nowAttackPrimitive.compose_skill_id != 0)
		{
			// A combo: its charge is spent, the scene darkens and the heroes of the combo show.
			PBAttacker first = nowAttackPrimitive.attackers[0];
			UseComposeSkill(first.camp == 1, nowAttackPrimitive.compose_skill_id);
			ControlSceneBg(true, 1f, false);
			foreach (PBAttacker at in nowAttackPrimitive.attackers)
			{
				OneCharactor c = GetCharactor(at.camp, at.pos);
				GameObject heroAnim = UIHelper.AddChild(c.statusAnchorBack, ResourceLoader.GetPrefab(Consts.SkillPrefabPath + Consts.RS_ComposeHeroAnim));
				heroAnim.name = "CSHEROANIM";
			}
			AfterHeroAnim();
		}
		else
		{
			RefreshComposeSkillInfo(true);
			SetCurrentFightState(EFightState.EFS_ProccessShowSkillNameAndAttackEffect);
		}
	}

	/// <summary>
	/// The combo's scene and name show; the attack goes on when the scene hides.
	/// </summary>
	private void ShowCSGO()
	{
		ComposeSkillBase csb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(nowAttackPrimitive.compose_skill_id);
		csSceneGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.SkillPrefabPath + Consts.RS_ComposeSceneAnim));
		csSNGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_CSSkillName));
		if (csb != null)
		{
			ItemBase skillItem = ConfigInstance.Instance().GetItem(csb.skillId);
			UILabel nameLabel = NGUITools.GetComponentInChildren<UILabel>(csSNGO);
			if (skillItem != null && nameLabel != null)
				LanguageManager.Instance.SetSpriteText(nameLabel, skillItem.m_ItemName);
		}

		HideDestroyGameObject hdgo = csSceneGO.GetComponent<HideDestroyGameObject>();
		if (hdgo != null)
			hdgo.SetHideDelegate(SetPlayAttackAnimState);
		else
			Invoke("SetPlayAttackAnimState", 0.5f);
	}

	/// <summary>
	/// Dims the field (dark) while a combo plays; withFighters also hides (dark) or shows the
	/// warriors' hp bars; alpha is the background's.
	/// </summary>
	private void ControlSceneBg(bool dark, float alpha, bool withFighters)
	{
		UIWidget bg = sceneBG.GetComponent<UIWidget>();
		if (bg != null)
			bg.color = dark ? new Color(0.3f, 0.3f, 0.3f, alpha) : new Color(1f, 1f, 1f, alpha);

		if (!withFighters)
			return;

		foreach (OneCharactor oc in leftNowFighter.fightCharactors.Values)
			oc.ShowHpSlider(!dark);
		foreach (OneCharactor oc in rightNowFighter.fightCharactors.Values)
			oc.ShowHpSlider(!dark);
	}

	/// <summary>
	/// A warrior of camp (1 left, else right) at a formation slot; null when there is none.
	/// </summary>
	private OneCharactor GetCharactor(uint camp, uint pos)
	{
		OneFighter oneFighter = camp == 1 ? leftNowFighter : rightNowFighter;
		if (oneFighter == null)
			return null;

		OneCharactor oc;
		if (oneFighter.fightCharactors.TryGetValue(pos, out oc))
			return oc;
		return null;
	}

	/// <summary>
	/// A physical attacker reached its target: it strikes.
	/// </summary>
	private void MoveEnd(UITweener tween)
	{
		object[] moveData = (object[])tween.data;
		PlayAttackAnim((OneCharactor)moveData[0], (EAttackType)moveData[1]);
	}

	/// <summary>
	/// The attacker strikes with the sound of its kind of warrior; when every attacker has struck
	/// the hit shows.
	/// </summary>
	private void PlayAttackAnim(OneCharactor c, EAttackType attackType)
	{
		c.PlayAnim(attackType == EAttackType.AttackType_Distance ? OneCharactor.CharactorAnim.Anim_Use : OneCharactor.CharactorAnim.Anim_Attack,
			false, OnAttackAnimOver, true, 0.5f);

		List<string> sounds;
		if (warriorType2AudioPath.TryGetValue(c.warriorType, out sounds) && sounds.Count > 0)
			SoundManager.Instance().PlayEffect(sounds[Random.Range(0, sounds.Count)]);
	}

	private void OnAttackAnimOver()
	{
		++attackAnimOverCount;
		if (attackAnimOverCount >= nowAttackPrimitive.attackers.Count)
			SetCurrentFightState(EFightState.EFS_ProccessShowAttackedEffectAndLeftAttackeder);
	}

	/// <summary>
	/// The hit effect reached the defenders: they take the blow (once an attack).
	/// </summary>
	private void PlayAttackedAnim()
	{
		if (attackedAnimPlayed)
			return;

		attackedAnimPlayed = true;
		SetCurrentFightState(EFightState.EFS_ProccessHurtBelance);
		// With no defender no blow ends: rebound and life drain come at once.
		if (nowAttackPrimitive.defenders.Count == 0)
			SetCurrentFightState(EFightState.EFS_ProccessReboundAndHemophagia);
	}

	/// <summary>
	/// One defender is done with the blow (its hit animation ended or it came back from a
	/// dodge); when all are, rebound and life drain show.
	/// </summary>
	private void AttackedCount()
	{
		++attackedOverCount;
		if (attackedOverCount == nowAttackPrimitive.defenders.Count)
			SetCurrentFightState(EFightState.EFS_ProccessReboundAndHemophagia);
	}

	/// <summary>
	/// A defender that dodged goes back to its place.
	/// </summary>
	private void MoveToPrimiPos(UITweener tween)
	{
		OneCharactor c = tween.GetComponent<OneCharactor>();
		Destroy(tween);
		TweenPosition tpf = c.gameObject.AddComponent<TweenPosition>();
		tpf.from = c.transform.localPosition;
		tpf.to = c.pos;
		tpf.duration = 0.15f;
		tpf.eventReceiver = gameObject;
		tpf.callWhenFinished = "AttackedCount";
	}

	/// <summary>
	/// One attacker is back at its place; when all are they stand idle.
	/// </summary>
	private void AttackerToPrimiPosCount()
	{
		++attackerBackCount;
		if (attackerBackCount < nowAttackPrimitive.attackers.Count)
			return;

		for (int i = 0; i < nowAttackPrimitive.attackers.Count; ++i)
		{
			OneCharactor c = GetCharactor(nowAttackPrimitive.attackers[i].camp, nowAttackPrimitive.attackers[i].pos);
			if (c != null)
				c.PlayAnim(OneCharactor.CharactorAnim.Anim_Idle, true);
		}
	}

	/// <summary>
	/// The procedure is played: the closing story of a dungeon, then the end of the fight.
	/// </summary>
	private void ProccessFightOver()
	{
		SetCurrentFightState(EFightState.EFS_Waiting);
		uint talkId = isWin ? _winTalkId : _loseTalkId;
		if (_fightType == FightType.Common && talkId > 0 && !reviewNow)
		{
			object[] commonArr = (object[])startFightData;
			StoryTalkController.Instance.Init((uint)commonArr[0], false, OnClickEndFight);
		}
		else
		{
			OnClickEndFight();
		}
	}

	private void OnClickSpeed()
	{
		speedSet = speedSet % 3 + 1;
		RefreshFightSpeedAndBtn();
	}
	#endregion

	#region Compose skill anger show
	/// <summary>
	/// Shows a combo's charge: the cover fills with the anger got, the count, and the full
	/// animation once it is charged (never while a warrior of it is dead).
	/// </summary>
	private void RefreshComposeSkillCDShow(bool isLeft, uint composeSkillId)
	{
		Dictionary<uint, ComposeSkillInfo> skills = isLeft ? leftComposeSkills : rightComposeSkills;
		ComposeSkillInfo csi;
		if (!skills.TryGetValue(composeSkillId, out csi) || csi.CSGO == null)
			return;

		UISprite cover = csi.CSGO.transform.FindChild("cover").GetComponent<UISprite>();
		cover.GetComponent<SpriteFillDynmicEffect>().SetFillAmount(csi.csb.angerPower > 0 ? (float)csi.nowAnger / csi.csb.angerPower : 0f);
		UILabel anger = csi.CSGO.transform.FindChild("anger").GetComponent<UILabel>();
		anger.text = string.Empty + csi.nowAnger + "/" + csi.csb.angerPower;
		ShowAngerFullAnim(isLeft, composeSkillId, !csi.lackWarrior && csi.nowAnger >= csi.csb.angerPower);
	}

	private void ShowAngerFullAnim(bool isLeft, uint composeSkillId, bool show)
	{
		Dictionary<uint, ComposeSkillInfo> skills = isLeft ? leftComposeSkills : rightComposeSkills;
		ComposeSkillInfo csi;
		if (!skills.TryGetValue(composeSkillId, out csi) || csi.CSGO == null)
			return;

		Transform full = csi.CSGO.transform.FindChild("full");
		if (full != null)
			full.gameObject.SetActive(show);
	}
	#endregion

	#region End
	/// <summary>
	/// The result panel came in: the win or lose animation plays, then the raffle reward shows.
	/// </summary>
	private void OnEndPanelStop(UITweener tween)
	{
		Destroy(tween);
		endPanelStopped = true;
		string anim = isWin ? Consts.GM_03Fight_ValuateWinAnim : Consts.GM_03Fight_ValuateLoseAnim;
		UIHelper.AddChild(fightLink.GetTransform("bg").gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + anim));
		ShowRaffleReward();
	}

	/// <summary>
	/// Closes the fight: its screen goes, the screens under it and the map's music come back and
	/// what waited for the fight's end is called.
	/// </summary>
	private void OnClose()
	{
		CancelInvoke();
		isPlaying = false;
		isFighting = false;
		endPanelStopped = false;
		Time.timeScale = 1f;
		if (nowEndEvaluateGO != null)
			Destroy(nowEndEvaluateGO);
		nowEndEvaluateGO = null;
		ReleaseResource(true);
		if (nowFightSenceGO != null)
			Destroy(nowFightSenceGO);
		nowFightSenceGO = null;
		// The screens under the fight come back, the top one shown again if it was closed down to
		// while the fight played.
		GameSceneController.Instance.ShowOldUI();
		GameSceneController.Instance.ShowNowPanel();
		SoundManager.Instance().PlayGameSceneMusic();

		FightEndDelegate del = fightEndDel;
		fightEndDel = null;
		if (del != null)
			del();
	}

	/// <summary>
	/// Lets go of the warriors and the effects on the field; all also of the loaded resources.
	/// </summary>
	private void ReleaseResource(bool all)
	{
		CancelInvoke();
		isPlaying = false;
		RemoveFighter(leftNowFighter);
		RemoveFighter(rightNowFighter);
		leftNowFighter = null;
		rightNowFighter = null;
		if (nowSkillScreenGO != null)
			Destroy(nowSkillScreenGO);
		if (csSceneGO != null)
			Destroy(csSceneGO);
		if (csSNGO != null)
			Destroy(csSNGO);

		if (!all)
			return;

		resPaths.Clear();
		allResourceObj.Clear();
		loadRanges.Clear();
	}
	#endregion
}
