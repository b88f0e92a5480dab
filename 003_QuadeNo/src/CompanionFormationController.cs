/*
 * Runs the formation dialog where the player places a borrowed companion card among their own
 * fight warriors. Awake adds a drop target per "allRecvEventTrans" entry and a draggable
 * CompanionFormationFightPos per "allWarriorTrans" entry, each keyed by its array index. Init
 * saves the borrowed card and its slot and works out which compose skills the formation plus the
 * borrowed card fully cover. Start wires the buttons and draws the slots through
 * SetWithFormationData, which the fight slots call again after every drop. The fight slots read
 * complatedComposeSkillIds and borrowPos through the static Instance.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

public class CompanionFormationController : MonoBehaviour
{
	private static CompanionFormationController instance = null;
	public static CompanionFormationController Instance
	{
		get {
			return instance;
		}
	}

	private SpriteLink spriteLink = null;
	/// <summary>
	/// Slot index to fight slot; the same indexes are used as formation positions and as borrowPos.
	/// </summary>
	private Dictionary<uint, CompanionFormationFightPos> allFightWarriorPos = new Dictionary<uint, CompanionFormationFightPos>();
	private PBCardWarriorBase mBorrowWarrior = null;
	public uint borrowPos = 0;
	/// <summary>
	/// Compose skills whose warriors are all fielded or equal the borrowed card's template; the
	/// list order fixes each skill's sign icon in the fight slots.
	/// </summary>
	public List<uint> complatedComposeSkillIds = new List<uint>();
	//==============生命周期方法==============
	void Awake()
	{
		instance = this;
		spriteLink = GetComponent<SpriteLink>();
		
		Transform[] posRecvEventTrans = spriteLink.GetTransformArr("allRecvEventTrans");
		for (uint i = 0; i < posRecvEventTrans.Length; i++)
		{
			CompanionFormationEmptyPos emptyPos = posRecvEventTrans[i].gameObject.AddComponent<CompanionFormationEmptyPos>();
			emptyPos.pos = i;
		}
		Transform[] posTrans = spriteLink.GetTransformArr("allWarriorTrans");
		for (uint i = 0; i < posTrans.Length; i++)
		{
			CompanionFormationFightPos fightPos = posTrans[i].gameObject.AddComponent<CompanionFormationFightPos>();
			// The slot's starting local position is kept so a dragged slot can snap back after
			// release.
			fightPos.localPosBak = posTrans[i].localPosition;
			fightPos.pos = i;
			allFightWarriorPos[i] = fightPos;
		}
	}

	void OnDestroy()
	{
		instance = null;
	}

	/// <summary>
	/// When called right after instantiation, as CompanionController does, this runs before Start,
	/// so SetWithFormationData already has the borrowed card and its slot.
	/// </summary>
	public void Init(PBCardWarriorBase baseWarrior, uint pos)
	{
		mBorrowWarrior = baseWarrior;
		borrowPos = pos;
		
		Formation formation = HeroData.Instance.GetFormation();
		List<uint> fightTemplateIds = new List<uint>(formation.fightWarriors.Values);
		List<uint> allComposeSkillId = new List<uint>();
		for (int i = 0; i < fightTemplateIds.Count; i++)
		{
			// Starts from the distinct non-zero compose skills of the fielded warriors only; a
			// skill that none of them belongs to is never checked.
			uint composeSkillId = (ConfigInstance.Instance().GetConfigByType((ConfigInstance.ConfigIndex)ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(fightTemplateIds[i]);
			if (composeSkillId != 0 && !allComposeSkillId.Contains(composeSkillId))
			{
				allComposeSkillId.Add(composeSkillId);
			}
		}
		complatedComposeSkillIds.Clear();
		complatedComposeSkillIds.AddRange(allComposeSkillId);
		
		// A skill is dropped at its first warrior that is neither fielded nor the borrowed card.
		// Example: skill {A, B} with A fielded and B borrowed stays; if B is not the borrowed card
		// either, it is removed.
		for (int i = 0; i < allComposeSkillId.Count; i++)
		{
			ComposeSkillBase composeSkillBase = (ConfigInstance.Instance().GetConfigByType((ConfigInstance.ConfigIndex)ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(allComposeSkillId[i]);
			for (int j = 0; j < composeSkillBase.warriors.Count; j++)
			{
				if (!fightTemplateIds.Contains(composeSkillBase.warriors[j]))
				{
					if (mBorrowWarrior == null || mBorrowWarrior.template_id != composeSkillBase.warriors[j])
					{
						complatedComposeSkillIds.Remove(allComposeSkillId[i]);
						break;
					}
				}
			}
		}
	}
	
	void Start()
	{
		UIButtonMessage closeBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closebtn").gameObject);
		closeBtnMessage.target = gameObject;
		closeBtnMessage.functionName = "OnClickClose";
		
		closeBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("challenge").gameObject);
		closeBtnMessage.target = gameObject;
		closeBtnMessage.functionName = "OnClickChallenge";
		
		SetWithFormationData();
	}
	
	void OnClickClose()
	{
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
	
	void OnClickChallenge()
	{
		// Sends a fight request with no companion and the flag true.
		FightController.Instance.SendFightReq(null, true);
	}

	public void CloseSelf()
	{
		// Closes both the main UI layer and this modal.
		GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
	
	public void SetWithFormationData()
	{
		// Every slot is hidden first, so only slots refilled below stay visible.
		foreach (CompanionFormationFightPos fightPos in allFightWarriorPos.Values)
		{
			fightPos.gameObject.SetActive(false);
		}
		Formation formation = HeroData.Instance.GetFormation();
		foreach (uint pos in formation.fightWarriors.Keys)
		{
			WrapWarrior ww = HeroData.Instance.GetFightWarriorByPos(pos);
			if (ww == null)
			{
				continue;
			}
			// A formation position with no matching slot is logged and skipped.
			if (!allFightWarriorPos.ContainsKey(pos))
			{
				Debug.LogError("Pos not found: " + pos);
				continue;
			}
			CompanionFormationFightPos fightPos = allFightWarriorPos[pos];
			fightPos.gameObject.SetActive(true);
			fightPos.SetWarrior(ww);
		}
		// The borrowed card is set last, so it takes over its slot even when a fielded warrior was
		// drawn there. borrowPos must be one of the slot indexes built in Awake.
		CompanionFormationFightPos posFight = allFightWarriorPos[borrowPos];
		posFight.gameObject.SetActive(true);
		posFight.BaseWarrior = mBorrowWarrior;
	}
}
