/*
 * Draws one draggable formation slot that shows either one of the player's fight warriors or the
 * borrowed companion card. A null wrapWarrior means the slot holds the borrowed card. Dropping the
 * slot on a drop target or another slot sends the matching server request. It then redraws the
 * dialog through CompanionFormationController while the formation change is faked, and resets the
 * fake afterwards.
 */
using UnityEngine;
using protocol;
using data;

public class CompanionFormationFightPos : UIDragDropItem
{
	public uint pos = 0;
	public Vector3 localPosBak;
	
	private WrapWarrior wrapWarrior = null;
	private PBCardWarriorBase mBaseWarrior = null;
	private ItemBase itemTemplate = null;
	private WarriorBase warriorTemplate = null;
	private UISprite icon = null;
	private UISprite quality = null;
	private Transform composeTrans = null;
	private UISprite composeText = null;

	/// <summary>
	/// Assigning the borrowed card clears wrapWarrior, which marks this slot as holding the
	/// borrowed card, then redraws it.
	/// </summary>
	public PBCardWarriorBase BaseWarrior
	{
		get {
			return mBaseWarrior;
		}
		set {
			mBaseWarrior = value;
			wrapWarrior = null;
			InitIcon();
		}
	}
	
	void Awake()
	{
		icon = transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
		quality = transform.FindChild("Quality").gameObject.GetComponent<UISprite>();
		composeTrans = transform.FindChild("compose");
		composeText = composeTrans.FindChild("text").GetComponent<UISprite>();
	}

	public void SetWarrior(WrapWarrior ww)
	{
		wrapWarrior = ww;
		InitIcon();
	}

	/// <summary>
	/// The template comes from the warrior when one is set, otherwise from the borrowed card. A
	/// missing item or warrior config returns early and leaves the previous icon in place.
	/// </summary>
	private void InitIcon()
	{
		uint templateId = 0;
		if (wrapWarrior == null)
		{
			templateId = mBaseWarrior.template_id;
		}
		else
		{
			templateId = wrapWarrior.warrior.templateId;
		}
		itemTemplate = ConfigInstance.Instance().GetItem(templateId);
		if (itemTemplate == null)
		{
			return;
		}
		warriorTemplate = ConfigInstance.Instance().GetWarriorById((uint)itemTemplate.SublistID);
		if(warriorTemplate == null)
		{
			return;
		}
		
		IconDynAtlasManager.Instance.SetSprite(icon, itemTemplate.m_AtlasPath, itemTemplate.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(quality, itemTemplate.Quality);
		
		uint composeSkillId = (ConfigInstance.Instance().GetConfigByType((ConfigInstance.ConfigIndex)ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(templateId);
		if (composeSkillId == 0)
		{
			composeTrans.gameObject.SetActive(false);
		}
		else
		{
			// The sign icon is picked by the skill's place in the completed list plus one, so the
			// second completed skill uses entry 2. A skill that is not completed hides the sign.
			// This needs the formation controller instance whenever the template has a compose
			// skill.
			int idx = CompanionFormationController.Instance.complatedComposeSkillIds.IndexOf(composeSkillId);
			if (idx >= 0)
			{
				composeTrans.gameObject.SetActive(true);
				composeText.spriteName = Consts.ComposeSkillSignIconSpriteName[idx + 1];
			}
			else
			{
				composeTrans.gameObject.SetActive(false);
			}
		}
	}

	private void SendCGSetFightWarriorReq(uint newPos, uint templateId)
	{
		CGSetFightWarriorReq req = new CGSetFightWarriorReq();
		req.pos = newPos;
		req.template_id = templateId;
		GSNetManager.Instance.SendData("protocol.CGSetFightWarriorReq", req);
	}
	
	private void SendCGRelyOnSetFormationReq(uint pos, uint templateId)
	{
		CGRelyOnSetFormationReq req = new CGRelyOnSetFormationReq();
		req.templateid = templateId;
		req.pos = pos;
		GSNetManager.Instance.SendData("protocol.CGRelyOnSetFormationReq", req);
	}
	
	//======UIDragDropItem==========
	protected override void OnDragDropStart()
    {
        base.OnDragDropStart();
		// The slot is enlarged while dragged and set back to 0.85 on release.
		transform.localScale = new Vector3(1.5f, 1.5f, 1);
    }
    //当拖动物体释放的时候被触发
    protected override void OnDragDropRelease(GameObject surface)
    {
        base.OnDragDropRelease(surface);
		transform.localScale = new Vector3(0.85f, 0.85f, 1);
		// The slot always returns to its saved spot; the redraw from the controller is what shows
		// the new layout.
		transform.localPosition = localPosBak;
		AnimAttacher.Instance().AddChildGO(surface, Consts.GamePrefabPath + Consts.Ani015_BuZhen_Ani, Vector3.zero, Vector3.zero);
		
		CompanionFormationEmptyPos emptyPos = surface ? NGUITools.FindInParents<CompanionFormationEmptyPos>(surface) : null;
		if (emptyPos != null)
		{
			// Dropping on the target with the slot's own index does nothing beyond the snap-back
			// and animation.
			if (emptyPos.pos != pos)
			{
				if (wrapWarrior == null)
				{
					// For the borrowed card, the server gets its new position, and borrowPos moves
					// so the redraw places the card there.
					SendCGRelyOnSetFormationReq(emptyPos.pos, mBaseWarrior.template_id);
					if (CompanionFormationController.Instance != null)
					{
						CompanionFormationController.Instance.borrowPos = emptyPos.pos;
						CompanionFormationController.Instance.SetWithFormationData();
					}
				}
				else
				{
					SendCGSetFightWarriorReq(emptyPos.pos, wrapWarrior.warrior.templateId);
					// The formation is changed only for the redraw, then reset, and the real
					// change is left to the server reply.
					HeroData.Instance.GetFormation().FakeChangeFighterPos(pos, emptyPos.pos);
					if (CompanionFormationController.Instance != null)
					{
						CompanionFormationController.Instance.SetWithFormationData();
						HeroData.Instance.GetFormation().ResetFakeChangeFighterPos();
					}
				}
			}
		}
		else
		{// 交换位置
			CompanionFormationFightPos fightPos = surface ? NGUITools.FindInParents<CompanionFormationFightPos>(surface) : null;
			if (fightPos != null)
			{
				if (wrapWarrior == null)
				{
					// Dragging the borrowed card onto a fielded slot moves borrowPos to the
					// target, and the request pairs this slot's index with the target's item id.
					if (CompanionFormationController.Instance != null)
					{
						CompanionFormationController.Instance.borrowPos = fightPos.pos;
					}
					SendCGRelyOnSetFormationReq(pos, fightPos.itemTemplate.ItemID);
				}
				else if (fightPos.wrapWarrior == null)
				{
					// Dropping a fielded warrior on the borrowed card's slot moves borrowPos here,
					// and the request pairs this slot's index with the borrowed card's item id.
					if (CompanionFormationController.Instance != null)
					{
						CompanionFormationController.Instance.borrowPos = pos;
					}
					SendCGRelyOnSetFormationReq(pos, fightPos.itemTemplate.ItemID);
				}
				else
				{
					// Two fielded warriors: only the dragged warrior's new position is sent.
					SendCGSetFightWarriorReq(fightPos.pos, wrapWarrior.warrior.templateId);
				}
				HeroData.Instance.GetFormation().FakeChangeFighterPos(pos, fightPos.pos);
				if (CompanionFormationController.Instance != null)
				{
					CompanionFormationController.Instance.SetWithFormationData();
					HeroData.Instance.GetFormation().ResetFakeChangeFighterPos();
				}
			}
		}
    }
}
