/*
 * Shows one dungeon map's stages for a chosen difficulty type as a scrolling grid of stage cells.
 * It also shows the player's stamina, the map's star total and its star-gift chests, and lets the
 * player fight a stage, sweep one, preview gifts and claim them. Init builds dungeonList from
 * config and fills the header, then resets the grid. GetContentCount, FetchObj, InitGameObject and
 * ReleaseGameObject supply, fill and return the grid's cells through the provider built around
 * this instance in OnStart. The selection state in lastSelectedGO and lastSelectedId is shared by
 * InitGameObject, RefreshOneMonster and RefreshMonsterList. A claimed gift goes out as a network
 * request, and OnRecvReward redraws the list, gifts and stars.
 */
using System.Collections.Generic;
using data;
using UnityEngine;

public class NewSingleDungeonController : IPanelBase
{
	/// <summary>
	/// Set in Awake, so Instance returns the most recently awoken panel, or null before any has
	/// awoken.
	/// </summary>
	private static NewSingleDungeonController instance;

	/// <summary>
	/// Values 1, 2 and 3 pick the progress id: CurrentDungeonId, CurrentHardDungeonId or
	/// CurrentHeroDungeonId. Values 1 and 2 also pick the gift list (normalGifts or hardGifts) and
	/// the cell frame sprite. With any other value GetContentCount returns 0.
	/// </summary>
	private uint dungeonType = 1u;

	private SpriteLink spritelink;

	private ScrollList monsterList;

	private string bgAtlasPath;

	/// <summary>
	/// When this is 0, both Init overloads replace it with HeroData's GetLastDungeonMainId(1u).
	/// </summary>
	private uint dungeonMapId;

	/// <summary>
	/// Dungeon ids for the map and type, in config order; grid cell idx shows dungeonList[idx], and
	/// the index equal to Count is reserved for the extra next-map cell.
	/// </summary>
	private List<uint> dungeonList;

	/// <summary>
	/// Progress id captured at the last full list reset; RefreshMonsterList compares against it to
	/// choose between rebuilding the grid and only re-initialising the visible cells.
	/// </summary>
	private uint lastDungeonId;

	private GameObject lastSelectedGO;

	/// <summary>
	/// Dungeon id of the selected cell; 0 means nothing has been chosen yet, which lets
	/// InitGameObject pick a default selection.
	/// </summary>
	private uint lastSelectedId;

	/// <summary>
	/// Offset the selected cell's "main" child tweens to from zero, lifting it 27 units.
	/// </summary>
	private Vector3 monsterSelectedGOPos = new Vector3(0f, 27f, 0f);

	public uint FightBGId;

	/// <summary>
	/// Gift preview dialog; it is created on first use in OnClickCheckGift and reused while it
	/// still exists.
	/// </summary>
	private GameObject nowRewardGO;

	public static NewSingleDungeonController Instance => instance;

	/// <summary>
	/// Caches the SpriteLink and the "list" scroll that Init, OnStart and the cell callbacks all
	/// read, so this must run before them.
	/// </summary>
	private void Awake()
	{
		instance = this;
		spritelink = base.gameObject.GetComponent<SpriteLink>();
		monsterList = spritelink.GetScroll("list");
	}

	/// <summary>
	/// Init runs first so dungeonList exists before the close and back buttons are wired, the
	/// stamina label is filled, the star help trigger fires and the content provider is set.
	/// </summary>
	protected override void OnStart()
	{
		Init();
		UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spritelink.GetButton("closebtn").gameObject);
		uIButtonMessage.target = base.gameObject;
		uIButtonMessage.functionName = "OnClickClose";
		uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spritelink.GetButton("backBtn").gameObject);
		uIButtonMessage.target = base.gameObject;
		uIButtonMessage.functionName = "OnClickBack";
		Refresh();
		DungeonMapIdWithStars();
		// The provider is attached after Init has already reset the grid. The panel is then
		// scrolled to its end, where the newest reachable stages are.
		monsterList.gridDyn.SetContentProvider(new MonsterGridDynConteentProvider(this));
		monsterList.panel.SetPositionToEnd();
	}

	private void OnClickBack()
	{
		// Back clears every object on this camera and anchor layer, while close, below, removes
		// only one and then refreshes the map view if it is open.
		GameSceneController.Instance.DestroyAllGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
	}

	private void OnClickClose()
	{
		GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
		if (NewDungeonMapController.Instance != null)
		{
			NewDungeonMapController.Instance.RefreshMaps();
		}
	}

	/// <summary>
	/// Public entry for opening a map and type. The selection is cleared and HeroData's
	/// CurrentDungeonId is stored as lastDungeonId before Init rebuilds the list, so that later
	/// refreshes compare against this value.
	/// </summary>
	public void Init(uint mapId, uint type)
	{
		if (mapId == 0)
		{
			mapId = HeroData.Instance.GetLastDungeonMainId(1u);
		}
		dungeonMapId = mapId;
		lastSelectedGO = null;
		lastDungeonId = HeroData.Instance.CurrentDungeonId;
		lastSelectedId = 0u;
		dungeonType = type;
		Init();
		ShowDungeonRespect();
	}

	/// <summary>
	/// The "respect" panel is first hidden by zero scale and only scaled back to one at the end.
	/// Any failed lookup or roll returns early and leaves it hidden.
	/// </summary>
	private void ShowDungeonRespect()
	{
		Transform transform = spritelink.GetTransform("respect");
		transform.localScale = Vector3.zero;
		// Nothing is shown while help is running or the fight controller reports a modal.
		if (HelpManager.Instance().IsInHelp() || FightController.Instance.hasModal)
		{
			return;
		}
		// The first roll uses config constant 215 as the chance. A second roll then picks between
		// the entry tied to this map and a general entry.
		uint num = (uint)ConfigInstance.Instance().GetConstantFloatValue(215u);
		if (UIHelper.RandomChecker(num))
		{
			DungeonRespectBase dungeonRespectBase = null;
			if (UIHelper.RandomChecker(6000u))
			{
				dungeonRespectBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonRespect) as DungeonRespectConfig).GetDungeonMainRespect(dungeonMapId);
				if (dungeonRespectBase == null)
				{
					return;
				}
			}
			else
			{
				dungeonRespectBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonRespect) as DungeonRespectConfig).GetDungeonRespect();
				if (dungeonRespectBase == null)
				{
					return;
				}
			}
			LanguageManager.Instance.SetSpriteText(spritelink.GetSpriteText("respectdesc"), dungeonRespectBase.text);
			// An atlas of "0" means no fixed picture: a random fighting warrior's portrait is used
			// instead.
			if (dungeonRespectBase.atlas == "0")
			{
				List<WrapWarrior> fightWarriors = HeroData.Instance.GetFightWarriors();
				List<uint> list = new List<uint>();
				// Hero warriors are skipped unless the team has one member. For example, a hero
				// plus two others gives two candidates, while a lone hero gives one.
				for (int i = 0; i < fightWarriors.Count; i++)
				{
					if (!fightWarriors[i].warrior.isHero || fightWarriors.Count == 1)
					{
						list.Add(fightWarriors[i].warrior.templateId);
					}
				}
				int index = Random.Range(0, list.Count);
				uint itemId = list[index];
				// The chosen template id is resolved through item, then warrior, then fight
				// animation to reach the portrait's atlas and sprite.
				ItemBase item = ConfigInstance.Instance().GetItem(itemId);
				if (item == null)
				{
					return;
				}
				WarriorBase warriorById = ConfigInstance.Instance().GetWarriorById(item.SublistID);
				if (warriorById == null)
				{
					return;
				}
				FightAnimaBase fightAnimaById = ConfigInstance.Instance().GetFightAnimaById(warriorById.fightAnimId);
				if (fightAnimaById == null)
				{
					return;
				}
				WarriorDynAtlasManager.Instance.SetSprite(spritelink.GetPackedSprite("respect"), fightAnimaById.m_ImageAtlasPath, fightAnimaById.m_ImageSpriteName);
			}
			else
			{
				WarriorDynAtlasManager.Instance.SetSprite(spritelink.GetPackedSprite("respect"), dungeonRespectBase.atlas, dungeonRespectBase.spriteName);
			}
			transform.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// Reports the map id and its current star count to HelpManager as a map-with-stars trigger.
	/// OnClickFight also registers this method to run when a fight ends.
	/// </summary>
	private void DungeonMapIdWithStars()
	{
		uint num = 0u;
		if (HelpManager.Instance() != null)
		{
			num = HeroData.Instance.GetMapStar(dungeonMapId, dungeonType);
			HelpModuleTriggerCondition helpModuleTriggerCondition = new HelpModuleTriggerCondition();
			helpModuleTriggerCondition.condType = HelpModuleTriggerConditionType.Cond_DungeonMapWithStar;
			helpModuleTriggerCondition.condValue = (int)dungeonMapId;
			helpModuleTriggerCondition.condValue_2 = (int)num;
			HelpManager.Instance().OnModuleTrigger(helpModuleTriggerCondition);
		}
	}

	/// <summary>
	/// Rebuilds dungeonList and fills the header: level range, map name, background, grid reset,
	/// optional story talk, star text and gift chests. With an empty list it returns before
	/// touching any of these.
	/// </summary>
	private void Init()
	{
		if (dungeonMapId == 0)
		{
			dungeonMapId = HeroData.Instance.GetLastDungeonMainId(1u);
		}
		dungeonList = new List<uint>();
		dungeonList.AddRange((ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).GetAllMonsterByDungeonMainId(dungeonMapId, dungeonType));
		if (dungeonList == null || dungeonList.Count == 0)
		{
			return;
		}
		// The level range shown uses the leader level of the first stage and of the second-to-last
		// stage. For example, with ten ids it reads dungeonList[0] and dungeonList[8].
		uint key = dungeonList[0];
		DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(key);
		MonsterBase monsterById = ConfigInstance.Instance().GetMonsterById(dungeon.monsterId);
		uint level = monsterById.leaderInfo.level;
		uint key2 = dungeonList[dungeonList.Count - 2];
		dungeon = ConfigInstance.Instance().GetDungeon(key2);
		monsterById = ConfigInstance.Instance().GetMonsterById(dungeon.monsterId);
		LanguageManager.Instance.SetSpriteTextWithStringId(spritelink.GetSpriteText("limit"), "quest.limit", level, monsterById.leaderInfo.level);
		DungeonMainTemplate dungeonMainById = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeonMapId);
		if (dungeonMainById == null)
		{
			return;
		}
		UILabel spriteText = spritelink.GetSpriteText("fbName");
		Transform transform = spritelink.GetTransform("hard");
		// Type 1 writes the name into "fbName" and hides the "hard" group. Type 2 blanks "fbName"
		// and writes the name into "hardName" inside the shown "hard" group. Type 3 leaves both as
		// they were.
		if (dungeonType == 1)
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteText, dungeonMainById.dungeonNameStringId);
			transform.gameObject.SetActive(value: false);
		}
		else if (dungeonType == 2)
		{
			transform.gameObject.SetActive(value: true);
			spriteText.text = string.Empty;
			LanguageManager.Instance.SetSpriteTextWithStringId(spritelink.GetSpriteText("hardName"), dungeonMainById.dungeonNameStringId);
		}
		uint key3 = dungeonList[0];
		FightBGTemplate fightBGById = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FightBG) as FightBGConfig).GetFightBGById(dungeonMainById.fightBGID);
		if (fightBGById == null)
		{
			return;
		}
		// FightBGId and bgAtlasPath change only when the fight background template exists;
		// otherwise the method returns with the previous values kept.
		FightBGId = dungeonMainById.fightBGID;
		bgAtlasPath = fightBGById.atlasResName;
		UISprite packedSprite = spritelink.GetPackedSprite("fbBG");
		UIHelper.InitSprite(packedSprite, bgAtlasPath, dungeonMainById.bgSpriteName);
		// The grid is reset because dungeonList may now hold different ids and a different cell
		// count.
		monsterList.gridDyn.ResetContentProvider();
		monsterList.panel.SetPositionToEnd();
		// A type 1 map whose first stage is the current progress id starts a story talk for that
		// stage.
		if (dungeonList.IndexOf(HeroData.Instance.CurrentDungeonId) == 0 && dungeonType == 1)
		{
			StoryTalkController.Instance.Init(HeroData.Instance.CurrentDungeonId, true);
		}
		RefreshStarInfo();
		RefreshGifts();
	}

	/// <summary>
	/// Each stage is worth up to three stars, so a twelve-stage map shows, for example, "17/36".
	/// </summary>
	private void RefreshStarInfo()
	{
		spritelink.GetSpriteText("star").text = string.Empty + HeroData.Instance.GetMapStar(dungeonMapId, dungeonType) + "/" + dungeonList.Count * 3;
	}

	/// <summary>
	/// The label adds the FB_POWER int var to the timed current stamina and shows the sum over the
	/// timed maximum. For example, 40 + 10 with a maximum of 120 gives "50/120".
	/// </summary>
	public override void Refresh()
	{
		PlayerInfoBase.RolePropertiesTransfer.TimeRoleVar timedRoleVarInRolePropertiesTransfer = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_ActionForce);
		spritelink.GetSpriteText("tili").text = string.Empty + (timedRoleVarInRolePropertiesTransfer.m_Current + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERoleIntVar_FB_POWER)) + "/" + timedRoleVarInRolePropertiesTransfer.m_Max;
	}

	/// <summary>
	/// Indexes at or above GetContentCount get no cell. The index equal to dungeonList.Count gets
	/// the next-map prefab, which closes the panel when clicked. Every other index gets a pooled
	/// stage cell reset to an unselected, default-sized state; InitGameObject fills it in
	/// afterwards.
	/// </summary>
	public GameObject FetchObj(int idx)
	{
		if (GetContentCount() <= idx)
		{
			return null;
		}
		if (dungeonList.Count == idx)
		{
			GameObject gameObject = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_018NextFB);
			UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(gameObject);
			uIButtonMessage.target = base.gameObject;
			uIButtonMessage.functionName = "OnClickClose";
			return gameObject;
		}
		uint key = dungeonList[idx];
		DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(key);
		if (dungeon == null)
		{
			return null;
		}
		GameObject gameObject2 = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_FB_Res);
		SpriteLink component = gameObject2.GetComponent<SpriteLink>();
		component.GetPackedSprite("selectedBg").gameObject.SetActive(value: false);
		UISprite packedSprite = component.GetPackedSprite("icon");
		packedSprite.transform.localPosition = new Vector3(0f, 186f, 0f);
		packedSprite.width = 126;
		packedSprite.height = 135;
		component.GetButton("mopup").gameObject.SetActive(value: false);
		return gameObject2;
	}

	/// <summary>
	/// Fills an already fetched stage cell. The next-map cell (idx &gt;= Count) and missing configs
	/// are skipped.
	/// </summary>
	public void InitGameObject(int idx)
	{
		if (idx >= dungeonList.Count)
		{
			return;
		}
		GameObject gOByIndex = monsterList.gridDyn.GetGOByIndex(idx);
		if (gOByIndex == null)
		{
			return;
		}
		uint key = dungeonList[idx];
		DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(key);
		if (dungeon == null)
		{
			return;
		}
		DungeonMainTemplate dungeonMainById = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeonMapId);
		if (dungeonMainById == null)
		{
			return;
		}
		FightBGTemplate fightBGById = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FightBG) as FightBGConfig).GetFightBGById(dungeonMainById.fightBGID);
		if (fightBGById == null)
		{
			return;
		}
		SpriteLink component = gOByIndex.GetComponent<SpriteLink>();
		Transform transform = component.GetTransform("main");
		// A pooled cell may still carry the selection tween from earlier use; it is removed at
		// once and "main" is put back to zero so that the cell starts unselected.
		if (transform.GetComponent<TweenPosition>() != null)
		{
			Object.DestroyImmediate(transform.GetComponent<TweenPosition>());
		}
		component.GetTransform("main").localPosition = Vector3.zero;
		component.GetTransform("boxAni").gameObject.SetActive(value: false);
		UISprite packedSprite = component.GetPackedSprite("boss");
		packedSprite.gameObject.SetActive(value: false);
		LanguageManager.Instance.SetSpriteText(component.GetSpriteText("index"), dungeon.title);
		// num becomes the progress id for the current type. A cell counts as reached when its id
		// is not greater than num.
		uint num = 0u;
		UISprite packedSprite2 = component.GetPackedSprite("icon");
		if (dungeonType == 1)
		{
			num = HeroData.Instance.CurrentDungeonId;
			component.GetPackedSprite("kuang").spriteName = "FB010";
		}
		else if (dungeonType == 2)
		{
			num = HeroData.Instance.CurrentHardDungeonId;
			component.GetPackedSprite("kuang").spriteName = "FB009";
		}
		else if (dungeonType == 3)
		{
			num = HeroData.Instance.CurrentHeroDungeonId;
		}
		Transform transform2 = component.GetTransform("box");
		// The fight button, the cell itself and the sweep button all carry this stage id as data;
		// OnClickFight, OnClickOneMonster, OnClickMopUp and RefreshOneMonster read it back from
		// there.
		UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(component.GetButton("fightBtn").gameObject);
		uIButtonMessage.target = base.gameObject;
		uIButtonMessage.functionName = "OnClickFight";
		uIButtonMessage.data = key;
		uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(gOByIndex);
		uIButtonMessage.target = base.gameObject;
		uIButtonMessage.functionName = "OnClickOneMonster";
		uIButtonMessage.data = key;
		uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(component.GetButton("mopup").gameObject);
		uIButtonMessage.target = base.gameObject;
		uIButtonMessage.functionName = "OnClickMopUp";
		uIButtonMessage.data = key;
		component.GetButton("fightBtn").gameObject.SetActive(value: false);
		component.GetButton("getBtn").gameObject.SetActive(value: false);
		transform.FindChild("BoxStar").gameObject.SetActive(value: false);
		transform.FindChild("hasGot").gameObject.SetActive(value: false);
		transform2.gameObject.SetActive(value: false);
		component.GetPackedSprite("icon").gameObject.SetActive(value: true);
		if (num >= key)
		{
			LanguageManager.Instance.SetSpriteText(component.GetSpriteText("name"), dungeon.name);
			MonsterBase monsterById = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Monster) as MonsterConfig).GetMonsterById(dungeon.monsterId);
			if (monsterById == null)
			{
				return;
			}
			ItemBase item = ConfigInstance.Instance().GetItem(monsterById._fighterCards[monsterById.leaderPos].warriorItemId);
			if (item == null)
			{
				return;
			}
			// A monsterType of 1 uses a sprite from the map's fight background atlas. Other types
			// show the leader card's warrior portrait, enlarged, with a boss badge: "FB007_01" for
			// type 3, "FB007_02" for type 2 and none otherwise.
			if (dungeon.monsterType == 1)
			{
				UIHelper.InitSprite(component.GetPackedSprite("icon"), fightBGById.atlasResName, dungeon.spriteName);
			}
			else
			{
				WarriorBase warriorById = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Warrior) as WarriorConfig).GetWarriorById(item.SublistID);
				if (warriorById == null)
				{
					return;
				}
				FightAnimaBase fightAnimaById = ConfigInstance.Instance().GetFightAnimaById(warriorById.fightAnimId);
				if (fightAnimaById == null)
				{
					return;
				}
				WarriorDynAtlasManager.Instance.SetSprite(component.GetPackedSprite("icon"), fightAnimaById.m_ImageAtlasPath, fightAnimaById.m_ImageSpriteName);
				packedSprite2.transform.localPosition = new Vector3(0f, 178f, 0f);
				packedSprite2.width = 125;
				packedSprite2.height = 169;
				packedSprite.gameObject.SetActive(value: true);
				if (dungeon.monsterType == 3)
				{
					packedSprite.spriteName = "FB007_01";
				}
				else if (dungeon.monsterType == 2)
				{
					packedSprite.spriteName = "FB007_02";
				}
				else
				{
					packedSprite.gameObject.SetActive(value: false);
				}
			}
			transform.FindChild("XinBG").gameObject.SetActive(value: true);
			Transform transform3 = transform.FindChild("Xin");
			transform3.gameObject.SetActive(value: true);
			uint monsterStar = HeroData.Instance.GetMonsterStar(key);
			// Stars are filled from the left. For example, a stage with 2 stars turns on Star1 and
			// Star2 and turns off Star3.
			for (int i = 1; i <= 3; i++)
			{
				if (i <= monsterStar)
				{
					transform3.FindChild("Star" + i).gameObject.SetActive(value: true);
				}
				else
				{
					transform3.FindChild("Star" + i).gameObject.SetActive(value: false);
				}
			}
		}
		else
		{
			component.GetSpriteText("name").text = string.Empty;
			UIHelper.InitSprite(component.GetPackedSprite("icon"), Consts.TreasureBoxAtlasPath, Consts.LockedMonsterSpriteName);
			transform.FindChild("XinBG").gameObject.SetActive(value: false);
			transform.FindChild("Xin").gameObject.SetActive(value: false);
			// Locked cells lose their click handler so they cannot be selected; the handler is
			// attached again the next time the cell is initialised. It goes at once: a pooled cell
			// may be taken again in the same frame.
			if (gOByIndex.GetComponent<UIButtonMessage>() != null)
			{
				Object.DestroyImmediate(gOByIndex.GetComponent<UIButtonMessage>());
			}
		}
		// With no selection yet, the progress cell is selected when it is in this list. When it is
		// not in the list, whichever of the last two cells is initialised first is selected. After
		// that lastSelectedId is non-zero, so the other cell goes to the else branch and stays
		// unselected.
		if (lastSelectedId == 0)
		{
			if (dungeonList.Contains(num))
			{
				if (num == key)
				{
					RefreshOneMonster(gOByIndex);
				}
			}
			else
			{
				int num2 = dungeonList.IndexOf(key);
				if (num2 == dungeonList.Count - 1 || num2 == dungeonList.Count - 2)
				{
					RefreshOneMonster(gOByIndex);
				}
			}
		}
		else if (key == lastSelectedId)
		{
			RefreshOneMonster(gOByIndex);
		}
	}

	/// <summary>
	/// Checks run in a fixed order, and the first failing check stops the method: player level,
	/// then remaining kill count, then stamina. Only when all pass does a fight start.
	/// </summary>
	private void OnClickFight(GameObject go)
	{
		uint id = (uint)go.GetComponent<UIButtonMessage>().data;
		DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(id);
		if (dungeon == null)
		{
			return;
		}
		if (HeroData.Instance.HeroLevel < dungeon.limitLv)
		{
			GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("dungeon.levellimit", dungeon.limitLv), string.Empty);
			return;
		}
		if (HeroData.Instance.GetMonsterKillTimes(id) >= HeroData.Instance.GetMonsterMaxKillTimes(id))
		{
			// When the kill count is used up, the fast-buy type depends on the id: ids below
			// 1000000 use the daily-kill purchase, and larger ids use the treasure-monster
			// purchase.
			if (id < 1000000)
			{
				FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_DailyKillMonster, ERemindTipType.FB_Dungeon_AddNormalKillTimes, id);
			}
			else
			{
				FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_TreasureMonster, ERemindTipType.FB_Dungeon_AddHardKillTimes, id);
			}
			return;
		}
		// The stamina cost is the ECP_FORCE parameter of the consumption row named by config
		// constant 702. If that row is missing, no stamina check is made.
		uint id2 = ConfigInstance.Instance().SCGetConstantValueById(702u);
		ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(id2);
		if (consumption != null)
		{
			uint consumptionParamByType = consumption.GetConsumptionParamByType(EConsumptionParams.ECP_FORCE);
			if (HeroData.Instance.GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars.RV_TIMED_ActionForce) < consumptionParamByType)
			{
				FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_Online, ERemindTipType.FB_Dungeon_Action, null);
				return;
			}
		}
		// A stage with no stars yet is fought with its start, win and lose talk ids; a starred
		// stage is fought without them.
		if (HeroData.Instance.GetMonsterStar(id) == 0)
		{
			FightController.Instance.StartFight(FightType.Common, new object[2]
			{
				id,
				dungeonType
			}, dungeon.startTalkId, dungeon.winTalkId, dungeon.loseTalkId);
		}
		else
		{
			FightController.Instance.StartFight(FightType.Common, new object[2]
			{
				id,
				dungeonType
			});
		}
		// Both end-of-fight callbacks are registered on the fight controller. The respect popup is
		// added only when help is not running.
		if (HelpManager.Instance() != null && !HelpManager.Instance().IsInHelp())
		{
			FightController.Instance.SetFightEndDel(ShowDungeonRespect);
		}
		if (FightController.Instance != null)
		{
			FightController.Instance.SetFightEndDel(DungeonMapIdWithStars);
		}
	}

	private void OnClickGetReward(GameObject go)
	{
		// Data is the gift slot index that OnClickCheckGift stored on the dialog button.
		uint num = (uint)go.GetComponent<UIButtonMessage>().data;
		GSNetManager.Instance.SendCGGetDungeonGiftReq(dungeonMapId, dungeonType, num);
	}

	/// <summary>
	/// Public handler for a received gift reward. It refreshes the map view and stage list first,
	/// shows the loot, closes the gift dialog, and then redraws the chests and star text.
	/// </summary>
	public void OnRecvReward(PBLootReward reward)
	{
		if (NewDungeonMapController.Instance != null)
		{
			NewDungeonMapController.Instance.RefreshMaps();
		}
		RefreshMonsterList();
		GameSceneController.Instance.ShowRewards(reward);
		OnClickCloseRewardGO();
		RefreshGifts();
		RefreshStarInfo();
	}

	/// <summary>
	/// Each chest slot maps to one entry of the type's gift list; slots beyond the list are hidden,
	/// and type 3 has no list, so all its slots are hidden. The second value of each pair is the
	/// star count needed. A claimed chest shows the open icon. An unclaimed chest shows the closed
	/// icon and plays "Ani" once the map's stars reach the threshold, for example 15 needed with 16
	/// earned.
	/// </summary>
	private void RefreshGifts()
	{
		Transform[] transformArr = spritelink.GetTransformArr("gifts");
		DungeonMainTemplate dungeonMainById = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeonMapId);
		if (dungeonMainById == null)
		{
			return;
		}
		List<PBUIntPair> list = null;
		if (dungeonType == 1)
		{
			list = dungeonMainById.normalGifts;
		}
		else if (dungeonType == 2)
		{
			list = dungeonMainById.hardGifts;
		}
		for (int i = 0; i < transformArr.Length; i++)
		{
			if (list == null || i >= list.Count)
			{
				transformArr[i].gameObject.SetActive(value: false);
				continue;
			}
			transformArr[i].gameObject.SetActive(value: true);
			Transform transform = transformArr[i];
			PBUIntPair pBUIntPair = list[i];
			LanguageManager.Instance.SetSpriteTextWithStringId(transform.FindChild("Label").GetComponent<UILabel>(), "static.dungeon.starGift", pBUIntPair.second);
			Transform transform2 = transform.FindChild("giftIcon");
			Transform transform3 = transform.FindChild("openIcon");
			Transform transform4 = transform.FindChild("Ani");
			transform4.gameObject.SetActive(value: false);
			if (HeroData.Instance.CheckIfBoxHasGot(dungeonMapId, dungeonType, (uint)i))
			{
				transform2.gameObject.SetActive(value: false);
				transform3.gameObject.SetActive(value: true);
			}
			else
			{
				transform2.gameObject.SetActive(value: true);
				transform3.gameObject.SetActive(value: false);
				if ((uint)pBUIntPair.second <= HeroData.Instance.GetMapStar(dungeonMapId, dungeonType))
				{
					transform4.gameObject.SetActive(value: true);
				}
			}
			UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(transform.gameObject);
			uIButtonMessage.target = base.gameObject;
			uIButtonMessage.functionName = "OnClickCheckGift";
			// The click data packs map id, type, slot index and the gift pair; OnClickCheckGift
			// reads them by those positions.
			uIButtonMessage.data = new object[4]
			{
				dungeonMapId,
				dungeonType,
				(uint)i,
				pBUIntPair
			};
		}
	}

	/// <summary>
	/// The pair's first value is the loot id. The dialog's button becomes a claim button only when
	/// the map has enough stars and the chest is still unclaimed; otherwise it just closes the
	/// dialog.
	/// </summary>
	private void OnClickCheckGift(GameObject go)
	{
		object[] array = go.GetComponent<UIButtonMessage>().data as object[];
		PBUIntPair pBUIntPair = (PBUIntPair)array[3];
		LootBase loot = ConfigInstance.Instance().GetLoot(pBUIntPair.first);
		if (loot == null)
		{
			return;
		}
		if (nowRewardGO == null)
		{
			nowRewardGO = Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_063KaiFuLibao_Res)) as GameObject;
			GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, nowRewardGO);
		}
		UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(nowRewardGO);
		uIButtonMessage.target = base.gameObject;
		uIButtonMessage.functionName = "OnClickCloseRewardGO";
		SpriteLink component = nowRewardGO.GetComponent<SpriteLink>();
		uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(component.GetButton("btn").gameObject);
		uIButtonMessage.target = base.gameObject;
		UILabel componentInChildren = component.GetButton("btn").GetComponentInChildren<UILabel>();
		LanguageManager.Instance.SetSpriteTextWithStringId(component.GetSpriteText("days"), "static.dungeon.check", pBUIntPair.second);
		if (HeroData.Instance.GetMapStar(dungeonMapId, dungeonType) >= (uint)pBUIntPair.second && !HeroData.Instance.CheckIfBoxHasGot((uint)array[0], (uint)array[1], (uint)array[2]))
		{
			uIButtonMessage.functionName = "OnClickGetReward";
			uIButtonMessage.data = (uint)array[2];
			LanguageManager.Instance.SetSpriteTextWithStringId(componentInChildren, "knight.get");
		}
		else
		{
			uIButtonMessage.functionName = "OnClickCloseRewardGO";
			LanguageManager.Instance.SetSpriteTextWithStringId(componentInChildren, "static.bag.close");
		}
		Transform[] transformArr = component.GetTransformArr("reward");
		int num = 0;
		// Items fill reward slots first. An item with no config is skipped without taking a slot,
		// so the next item reuses it.
		foreach (uint key in loot.allItems.Keys)
		{
			Transform transform = transformArr[num];
			ItemBase item = ConfigInstance.Instance().GetItem(key);
			if (item == null)
			{
				continue;
			}
			IconDynAtlasManager.Instance.SetSprite(transform.FindChild("Icon").GetComponent<UISprite>(), item.m_AtlasPath, item.m_SpriteName);
			UIHelper.SetQualitySpriteByQuality(transform.FindChild("Quality").GetComponent<UISprite>(), item.Quality);
			LanguageManager.Instance.SetSpriteText(transform.FindChild("name").GetComponent<UILabel>(), Consts.ItemQualityColorStr[(EItemQuality)(int)item.Quality] + item.m_ItemName);
			uint num2 = loot.allItems[key];
			if (num2 >= 1)
			{
				transform.FindChild("Num").GetComponent<UILabel>().text = string.Empty + num2;
			}
			else
			{
				transform.FindChild("Num").GetComponent<UILabel>().text = string.Empty;
			}
			Transform transform2 = transform.FindChild("Child");
			if (item.ItemType == 31)
			{
				transform2.gameObject.SetActive(value: true);
				LanguageManager.Instance.SetSpriteTextWithStringId(transform2.FindChild("L01").GetComponent<UILabel>(), "static.hun");
			}
			else
			{
				transform2.gameObject.SetActive(value: false);
			}
			uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(transform.gameObject);
			uIButtonMessage.target = base.gameObject;
			uIButtonMessage.functionName = "OnClickCheckItem";
			uIButtonMessage.data = key;
			num++;
		}
		// Program rewards take the remaining slots in the same row, stopping when the slots run
		// out; key 13 is always skipped.
		foreach (uint key2 in loot.allPrograms.Keys)
		{
			if (num >= transformArr.Length)
			{
				break;
			}
			if (key2 == 13)
			{
				continue;
			}
			Transform transform3 = transformArr[num];
			UIHelper.SetQualitySpriteByQuality(transform3.FindChild("Quality").GetComponent<UISprite>(), 1u);
			UIHelper.InitRewardParamSprite(transform3.FindChild("Icon").GetComponent<UISprite>(), (EParamAwardType)(int)key2);
			LanguageManager.Instance.SetSpriteText(transform3.FindChild("name").GetComponent<UILabel>(), Consts.ItemQualityColorStr[EItemQuality.EIQ_GREEN] + LanguageManager.Instance.GetTextById(((EParamAwardType)(int)key2).ToString()) + "[-]");
			uint num3 = loot.allPrograms[key2];
			if (num3 >= 1)
			{
				transform3.FindChild("Num").GetComponent<UILabel>().text = string.Empty + num3;
			}
			else
			{
				transform3.FindChild("Num").GetComponent<UILabel>().text = string.Empty;
			}
			transform3.FindChild("Child").gameObject.SetActive(value: false);
			num++;
		}
		float num4 = 130f;
		// Filled slots are spaced 130 apart around zero. For example, three slots start at -130
		// and sit at -130, 0 and 130; unused slots are hidden.
		float num5 = (0f - (float)(num - 1)) * num4 / 2f;
		for (int i = 0; i < transformArr.Length; i++)
		{
			if (i < num)
			{
				Vector3 localPosition = transformArr[i].localPosition;
				transformArr[i].localPosition = new Vector3(num5 + (float)i * num4, localPosition.y, localPosition.z);
			}
			else
			{
				transformArr[i].gameObject.SetActive(value: false);
			}
		}
	}

	/// <summary>
	/// Closes the module-layer modal only when a gift dialog has been created.
	/// </summary>
	private void OnClickCloseRewardGO()
	{
		if (nowRewardGO != null)
		{
			GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
		}
	}

	/// <summary>
	/// Sweeping needs three stars on the stage, then the VIP level, if the sweep feature has one,
	/// then remaining kills and stamina, checked the same way as in OnClickFight. Only after all of
	/// these is the sweep dialog opened for the stage.
	/// </summary>
	private void OnClickMopUp(GameObject go)
	{
		uint monsterId = (uint)go.GetComponent<UIButtonMessage>().data;
		if (HeroData.Instance.GetMonsterStar(monsterId) < 3)
		{
			GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.mopupstarlimit"), string.Empty);
			return;
		}
		uint vIPLevel = 0u;
		if (ConfigInstance.Instance().GetOpenFuncVIPLevel(EVIPControlType.MOPUP, ref vIPLevel) && vIPLevel > ConfigInstance.Instance().GetMyVIPLV())
		{
			GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.mopupviplvdesc", vIPLevel), string.Empty);
			return;
		}
		if (HeroData.Instance.GetMonsterKillTimes(monsterId) >= HeroData.Instance.GetMonsterMaxKillTimes(monsterId))
		{
			if (monsterId < 1000000)
			{
				FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_DailyKillMonster, ERemindTipType.FB_Dungeon_AddNormalKillTimes, monsterId);
			}
			else
			{
				FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_TreasureMonster, ERemindTipType.FB_Dungeon_AddHardKillTimes, monsterId);
			}
			return;
		}
		uint id = ConfigInstance.Instance().SCGetConstantValueById(702u);
		ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(id);
		if (consumption != null)
		{
			uint consumptionParamByType = consumption.GetConsumptionParamByType(EConsumptionParams.ECP_FORCE);
			if (HeroData.Instance.GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars.RV_TIMED_ActionForce) < consumptionParamByType)
			{
				FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_Online, ERemindTipType.FB_Dungeon_Action, null);
				return;
			}
		}
		GameObject gameObject = Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangSet)) as GameObject;
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, gameObject);
		gameObject.GetComponent<SaoDangSetController>().Init(monsterId);
	}

	/// <summary>
	/// Selects a cell. The stage id is read from the UIButtonMessage that InitGameObject attached,
	/// so the cell must already be initialised. The previously selected cell is returned to its
	/// resting state first.
	/// </summary>
	private void RefreshOneMonster(GameObject go)
	{
		uint num = (uint)go.GetComponent<UIButtonMessage>().data;
		if (lastSelectedGO != null)
		{
			SpriteLink component = lastSelectedGO.GetComponent<SpriteLink>();
			GameObject gameObject = component.GetButton("fightBtn").gameObject;
			gameObject.SetActive(value: false);
			TweenPosition component2 = component.GetTransform("main").GetComponent<TweenPosition>();
			if (component2 != null)
			{
				Object.Destroy(component2);
			}
			component.GetTransform("main").localPosition = Vector3.zero;
			component.GetPackedSprite("selectedBg").gameObject.SetActive(value: false);
			component.GetButton("mopup").gameObject.SetActive(value: false);
		}
		lastSelectedId = num;
		lastSelectedGO = go;
		SpriteLink component3 = go.GetComponent<SpriteLink>();
		Transform transform = component3.GetTransform("main");
		// The tween is added once per cell and reused afterwards. A reused tween is rewound and
		// re-enabled so that the 0.3 second bounce plays again.
		TweenPosition tweenPosition = transform.GetComponent<TweenPosition>();
		if (tweenPosition == null)
		{
			tweenPosition = transform.gameObject.AddComponent<TweenPosition>();
			tweenPosition.from = Vector3.zero;
			tweenPosition.to = monsterSelectedGOPos;
			tweenPosition.duration = 0.3f;
			tweenPosition.method = UITweener.Method.BounceIn;
		}
		else
		{
			tweenPosition.from = Vector3.zero;
			tweenPosition.to = monsterSelectedGOPos;
			tweenPosition.duration = 0.3f;
			tweenPosition.method = UITweener.Method.BounceIn;
			tweenPosition.ResetToBeginning();
			tweenPosition.enabled = true;
		}
		DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(num);
		MonsterBase monsterById = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Monster) as MonsterConfig).GetMonsterById(dungeon.monsterId);
		UIButton button = component3.GetButton("fightBtn");
		button.gameObject.SetActive(value: true);
		UILabel componentInChildren = NGUITools.GetComponentInChildren<UILabel>(button.gameObject);
		// Remaining kills are clamped at zero. For example, a maximum of 5 with 2 used shows
		// "(3/5)", and 6 used shows "(0/5)".
		uint num2 = ((HeroData.Instance.GetMonsterMaxKillTimes(num) <= HeroData.Instance.GetMonsterKillTimes(num)) ? 0u : (HeroData.Instance.GetMonsterMaxKillTimes(num) - HeroData.Instance.GetMonsterKillTimes(num)));
		componentInChildren.text = "(" + num2 + "/" + HeroData.Instance.GetMonsterMaxKillTimes(num) + ")";
		LootBase loot = ConfigInstance.Instance().GetLoot(dungeon.lootId);
		if (loot == null)
		{
			return;
		}
		// Program keys 4 and 1 feed the panel's "coin" and "exp" labels; other program keys are
		// not shown here.
		foreach (uint key in loot.allPrograms.Keys)
		{
			if (key == 4)
			{
				spritelink.GetSpriteText("coin").text = loot.allPrograms[key].ToString();
			}
			else if (key == 1)
			{
				spritelink.GetSpriteText("exp").text = loot.allPrograms[key].ToString();
			}
		}
		Transform transform2 = spritelink.GetTransform("loot");
		if (dungeon.lootList.Count > 0)
		{
			transform2.gameObject.SetActive(value: true);
			int num3 = 0;
			// Up to three loot items fill Item01 to Item03, and unused slots are hidden. Each item
			// gets a tag by item type: type 31 gets one label, and types 11, 21 and 51 share
			// another.
			for (int i = 0; i < 3; i++)
			{
				Transform transform3 = transform2.FindChild("Item0" + (i + 1));
				if (i < dungeon.lootList.Count)
				{
					ItemBase item = ConfigInstance.Instance().GetItem(dungeon.lootList[i]);
					transform3.gameObject.SetActive(value: true);
					UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(transform3.gameObject);
					uIButtonMessage.target = base.gameObject;
					uIButtonMessage.functionName = "OnClickCheckItem";
					uIButtonMessage.data = item.ItemID;
					UIHelper.SetQualitySpriteByQuality(spritelink.GetPackedSprite("itemBG" + i), item.Quality);
					IconDynAtlasManager.Instance.SetSprite(spritelink.GetPackedSprite("item" + i), item.m_AtlasPath, item.m_SpriteName);
					LanguageManager.Instance.SetSpriteText(spritelink.GetSpriteText("item" + i), item.m_ItemName);
					Transform transform4 = transform3.FindChild("Sign");
					UILabel componentInChildren2 = transform4.FindChild("Label").GetComponent<UILabel>();
					switch (item.ItemType)
					{
					case 31u:
						transform4.gameObject.SetActive(value: true);
						LanguageManager.Instance.SetSpriteTextWithStringId(componentInChildren2, "static.soul");
						break;
					case 11u:
					case 21u:
					case 51u:
						transform4.gameObject.SetActive(value: true);
						LanguageManager.Instance.SetSpriteTextWithStringId(componentInChildren2, "static.lack");
						break;
					default:
						transform4.gameObject.SetActive(value: false);
						break;
					}
					num3++;
				}
				else
				{
					transform3.gameObject.SetActive(value: false);
				}
			}
			float num4 = 110f;
			// Filled loot slots are spaced 110 apart around zero. For example, two items sit at
			// -55 and 55, and one sits at 0.
			float num5 = (0f - ((float)num3 - 1f)) * 0.5f * num4;
			for (int j = 0; j < num3; j++)
			{
				Transform transform5 = transform2.FindChild("Item0" + (j + 1));
				transform5.localPosition = new Vector3(num5 + (float)j * num4, transform5.localPosition.y, 0f);
			}
		}
		else
		{
			transform2.gameObject.SetActive(value: false);
		}
		component3.GetPackedSprite("selectedBg").gameObject.SetActive(value: true);
		// The sweep button appears only on a stage with at least one star; OnClickMopUp still
		// requires three.
		if (HeroData.Instance.GetMonsterStar(num) != 0)
		{
			component3.GetButton("mopup").gameObject.SetActive(value: true);
		}
	}

	/// <summary>
	/// A second click on the already selected cell starts a fight, using the fight button's stored
	/// stage id. Any other click moves the selection.
	/// </summary>
	private void OnClickOneMonster(GameObject go)
	{
		if (lastSelectedGO != null && lastSelectedGO == go)
		{
			GameObject go2 = lastSelectedGO.GetComponent<SpriteLink>().GetButton("fightBtn").gameObject;
			OnClickFight(go2);
		}
		else
		{
			RefreshOneMonster(go);
		}
	}

	public void ReleaseGameObject(int idx, GameObject go)
	{
		PoolManager.Instance().ReleaseObj(go);
	}

	/// <summary>
	/// Cells reach one past the progress stage, capped at the list length. When the progress id is
	/// absent, or for types 2 and 3 when the last stage is starred, the count is the full list plus
	/// the next-map cell. For example, with ten stages: progress index 3 gives 5 cells, progress
	/// index 9 on type 1 gives 10, and absent progress gives 11.
	/// </summary>
	public int GetContentCount()
	{
		List<uint> list = dungeonList;
		uint id = 0u;
		if (dungeonType == 1)
		{
			id = HeroData.Instance.CurrentDungeonId;
		}
		else if (dungeonType == 2)
		{
			id = HeroData.Instance.CurrentHardDungeonId;
		}
		else
		{
			if (dungeonType != 3)
			{
				return 0;
			}
			id = HeroData.Instance.CurrentHeroDungeonId;
		}
		int num = list.IndexOf(id);
		if (num == -1)
		{
			return list.Count + 1;
		}
		if (dungeonType != 1 && num == list.Count - 1 && HeroData.Instance.GetMonsterStar(id) != 0)
		{
			return list.Count + 1;
		}
		if (num < list.Count - 1)
		{
			num++;
		}
		return (num + 1 <= list.Count) ? (num + 1) : list.Count;
	}

	/// <summary>
	/// When the progress id has moved, the selection is cleared and the grid is rebuilt, because
	/// the cell count may have grown. Otherwise the visible cells are re-initialised in place,
	/// which keeps the current selection.
	/// </summary>
	public void RefreshMonsterList()
	{
		uint num = 0u;
		if (dungeonType == 1)
		{
			num = HeroData.Instance.CurrentDungeonId;
		}
		else if (dungeonType == 2)
		{
			num = HeroData.Instance.CurrentHardDungeonId;
		}
		else if (dungeonType == 3)
		{
			num = HeroData.Instance.CurrentHeroDungeonId;
		}
		if (lastDungeonId != num)
		{
			lastDungeonId = num;
			lastSelectedId = 0u;
			lastSelectedGO = null;
			monsterList.gridDyn.ResetContentProvider();
			monsterList.panel.SetPositionToEnd();
		}
		else
		{
			monsterList.gridDyn.ReInitAllShowedItemWithoutRefresh();
		}
		RefreshStarInfo();
		RefreshGifts();
		if (NewDungeonMapController.Instance != null)
		{
			NewDungeonMapController.Instance.RefreshRabtn();
		}
	}

	/// <summary>
	/// Shows the detail view for the item template id stored on the clicked slot.
	/// </summary>
	private void OnClickCheckItem(GameObject go)
	{
		uint templeteId = (uint)go.GetComponent<UIButtonMessage>().data;
		GameSceneController.Instance.ShowItem(templeteId);
	}
}
