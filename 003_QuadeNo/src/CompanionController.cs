/*
 * Lists companion cards in a paged, pooled scroll grid and opens a formation dialog after the
 * server accepts one. CompanionContentProvider hands the grid's fetch, count, init and release
 * callbacks to the controller, which answers them from mCards by index. Init must run before the
 * grid needs content: it fills mCards, works out which card templates would complete a compose
 * skill, and only then installs the provider. Clicking a card's "btn" stores the card's list index
 * and sends CGSetRelyOnCardReq. OnRecvInviteSuccess later reads that stored index to pass the card
 * to CompanionFormationController.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;
using System;

/// <summary>
/// Adapter that lets the scroll grid pull content from a CompanionController; each call is passed
/// straight through.
/// </summary>
public class CompanionContentProvider : IUIGridDynContentProvider
{
	private CompanionController _content;
	
	public CompanionContentProvider(CompanionController content)
	{
		_content = content;
	}
	
	override public GameObject FetchGameObject(int index)
	{
		return _content.FetchObj(index);
	}
	
	override public int GetContentCount()
	{
		return _content.GetContentCount();
	}
	
	override public void InitGameObject(int index)
	{
		_content.InitObj(index);
	}
	
	override public void ReleaseGameObject(int index, GameObject go)
	{
		// The index is ignored; the object alone is handed back to the pool.
		_content.ReleaseObj(go);
	}
}


public class CompanionController : IPanelBase
{
	private static CompanionController instance = null;
	public static CompanionController Instance
	{
		get {
			return instance;
		}
	}

	private SpriteLink spriteLink = null;
	private ScrollList scroll = null;
	/// <summary>
	/// Backing list for the grid, so grid index i always shows mCards[i].
	/// </summary>
	private List<PBRelyOnCard> mCards = new List<PBRelyOnCard>();
	/// <summary>
	/// Template ids that are the single missing warrior of some compose skill; InitObj shows the
	/// "heji" marker for cards whose item id is in this list.
	/// </summary>
	private List<uint> lackCardTemplateIds = new List<uint>();
	/// <summary>
	/// Set by OnClickInvite and read by OnRecvInviteSuccess, so the invite reply applies to the
	/// last card clicked.
	/// </summary>
	private int lastSelectedIdx = 0;
	public PBRelyOnCard lastSelectedRoc = null;
	//==============生命周期方法==============
	void Awake()
	{
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
		scroll = spriteLink.GetScroll("list");
	}
	
	public void Init(List<PBRelyOnCard> cards)
	{
		// Cards are appended to whatever the list already holds.
		mCards.AddRange(cards);

		List<uint> composeSkillIds = new List<uint>();
		// Collects the distinct, non-zero compose skill ids tied to the listed cards' templates.
		for (int i = 0; i < mCards.Count; i++)
		{
			uint composeSkillId = (ConfigInstance.Instance().GetConfigByType((ConfigInstance.ConfigIndex)ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(mCards[i].card.template_id);
			if (composeSkillId != 0 && !composeSkillIds.Contains(composeSkillId))
			{
				composeSkillIds.Add(composeSkillId);
			}
		}
		List<uint> fightWarriorTemplateIds = new List<uint>(HeroData.Instance.GetFormation().fightWarriors.Values);
		for (int j = 0; j < composeSkillIds.Count; j++)
		{
			ComposeSkillBase composeSkillBase = (ConfigInstance.Instance().GetConfigByType((ConfigInstance.ConfigIndex)ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(composeSkillIds[j]);
			// only holds the one skill warrior missing from the current fight formation, and flag
			// turns false once a second is missing. Example: skill warriors {A, B, C} with A and B
			// fighting gives only = C, which is added; with only A fighting, the loop stops at C
			// with flag false; with all three fighting, only stays 0 and nothing is added.
			uint only = 0;
			bool flag = true;
			for (int k = 0; k < composeSkillBase.warriors.Count; k++)
			{
				if (!fightWarriorTemplateIds.Contains(composeSkillBase.warriors[k]))
				{
					if (only != 0)
					{
						flag = false;
						break;
					}
					else
					{
						only = composeSkillBase.warriors[k];
					}
				}
			}
			if (flag && only != 0)
			{
				lackCardTemplateIds.Add(only);
			}
		}
		
		// The provider is installed only after mCards and lackCardTemplateIds are filled, so the
		// grid's first callbacks see complete data.
		scroll.gridDyn.SetContentProvider(new CompanionContentProvider(this));
		// If a HelpManager exists, it gets a first-open trigger for this panel type.
		if (HelpManager.Instance() != null)
		{
			HelpModuleTriggerCondition condition = new HelpModuleTriggerCondition();
			condition.condType = HelpModuleTriggerConditionType.Cond_FirstOpenUI;
			condition.condValue = EUIPanelTypeForHelp.XiangZhu;
			HelpManager.Instance().OnModuleTrigger(condition);
		}
	}

	private void ShowPage(int page)
	{
		// The page argument is not used; the text comes from the grid's zero-based nowPage and
		// totalPage, so nowPage 0 of 3 pages shows "1/3".
		spriteLink.GetSpriteText("page").text = (scroll.gridDyn.nowPage + 1).ToString() + "/" + scroll.gridDyn.totalPage;
	}

	protected override void OnStart()
	{
		base.OnStart();
		
		UIButtonMessage closeBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
		closeBtnMessage.target = gameObject;
		closeBtnMessage.functionName = "OnClickClose";

		closeBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
		closeBtnMessage.target = gameObject;
		closeBtnMessage.functionName = "OnClickJump";

		// Keeps the page label current on each page change, and the next call fills it once before
		// any change happens.
		scroll.panel.onPageChanged += ShowPage;
		ShowPage(0);
	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		// Clears the static accessor so Instance is null once the panel is gone.
		instance = null;
	}

	//==============事件处理方法==============	
	public GameObject FetchObj(int idx)
	{
		// Indexes past the card list return null instead of fetching a pooled item.
		if (idx >= mCards.Count)
		{
			return null;
		}
		GameObject p_obj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_058DaXiaXiangZhu_Res);
		return p_obj;
	}
	
	public int GetContentCount()
	{
		return mCards.Count;
	}
	
	public void InitObj(int idx)
	{
		if (idx >= mCards.Count)
		{
			return;
		}
		PBRelyOnCard roc = mCards[idx];
		ItemBase itemTemplate = ConfigInstance.Instance().GetItem(roc.card.template_id);
		if (itemTemplate == null)
		{
			return;
		}
		WarriorBase warriorTemplate = ConfigInstance.Instance().GetWarriorById((uint)itemTemplate.SublistID);
		if(warriorTemplate == null)
		{
			return;
		}
		// The item is read back from the grid by index, so this relies on the grid already holding
		// the fetched object at idx.
		GameObject go = scroll.gridDyn.GetGOByIndex(idx);
		SpriteLink sl = go.GetComponent<SpriteLink>();
		
		sl.GetSpriteText("maxLevel").gameObject.SetActive(false);
		// The marker shows when this card's item id completes a compose skill by itself, as
		// computed in Init.
		if (lackCardTemplateIds.Contains(itemTemplate.ItemID))
		{
			sl.GetTransform("heji").gameObject.SetActive(true);
		}
		else
		{
			sl.GetTransform("heji").gameObject.SetActive(false);
		}
		
		UILabel itemName = sl.GetSpriteText("name");
		LanguageManager.Instance.SetSpriteText(itemName, Consts.ItemQualityColorStr[(EItemQuality)itemTemplate.Quality] + itemTemplate.m_ItemName);
		itemName = sl.GetSpriteText("roleName");
		LanguageManager.Instance.SetSpriteText(itemName, roc.master_nick);
		itemName = sl.GetSpriteText("level");

		uint star = 0;
		// Reads the level and star value from the card's integer props; without a star prop the
		// star count stays 0 and every star is hidden.
		for (int i = 0; i < roc.card.int_props.Count; i++)
		{
			if (roc.card.int_props[i].prop_id == (uint)EWarriorIntProps.EWIP_LEVEL)
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(itemName, "lvAppend", roc.card.int_props[i].value);
			}
			else if (roc.card.int_props[i].prop_id == (uint)EWarriorIntProps.RISE_QUALITY_LV)
			{
				star = roc.card.int_props[i].value;
			}
		}
		itemName = sl.GetSpriteText("price");
		itemName.text = "" + roc.social_price;
		
		UIButton btn = sl.GetButton("check");
		UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMessage.functionName = "OnClickCheck";
		btnMessage.data = roc.card;
		btnMessage.target = gameObject;
		
		btn = sl.GetButton("btn");
		btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
		btnMessage.target = gameObject;
		btnMessage.functionName = "OnClickInvite";
		// Packs the card id and list index; OnClickInvite unpacks them in this same order.
		btnMessage.data = new object[2]{roc.id, idx};
		
		UISprite itemIcon = sl.GetPackedSprite("warrior");
		IconDynAtlasManager.Instance.SetSprite(itemIcon, itemTemplate.m_AtlasPath, itemTemplate.m_SpriteName);
		itemIcon = sl.GetPackedSprite("quality");
		UIHelper.SetQualitySpriteByQuality(itemIcon, itemTemplate.Quality);
		itemIcon = sl.GetPackedSprite("qualityBG");
		UIHelper.SetQualityBGByQuality(itemIcon, itemTemplate.Quality);
		itemIcon = sl.GetPackedSprite("jiayi");
		UIHelper.SetJiaYiBingDingByQuality(itemIcon, itemTemplate.Quality);
		
		Transform fighter = sl.GetTransform("fighter");
		UISprite fighterIcon = fighter.FindChild("Fighter").GetComponent<UISprite>();
		// The relation icon depends on whether the card's owner is in the hero's respect list.
		if (HeroData.Instance.HasRespect(roc.master_id))
		{
			fighterIcon.spriteName = Consts.RelationIcon_Friend;
		}
		else
		{
			fighterIcon.spriteName = Consts.RelationIcon_Stranger;
		}

		// One star background per two points of maxStar; with maxStar 6, backgrounds 0 to 2 show,
		// since i * 2 < 6 up to i = 2.
		Transform[] starBGs = sl.GetTransformArr("starBG");
		uint total = warriorTemplate.maxStar;
		for (int i = 0; i < starBGs.Length; i++)
		{
			if (i * 2 < total)
			{
				starBGs[i].gameObject.SetActive(true);
			}
			else
			{
				starBGs[i].gameObject.SetActive(false);
			}
		}

		Transform[] stars = sl.GetTransformArr("star");
		uint starCount = 0;
		// Every two star points make one shown star, rounded up: star 5 gives starCount 3, star 4
		// gives 2.
		if ((star % 2) == 0)
		{
			starCount = star / 2;
		}
		else
		{
			starCount = star / 2 + 1;
		}
		for (int i = 0; i < stars.Length; i++)
		{
			if (i + 1 > starCount)
			{
				stars[i].gameObject.SetActive(false);
			}
			else
			{
				stars[i].gameObject.SetActive(true);
				UISprite starSprite = stars[i].gameObject.GetComponent<UISprite>();
				// With an odd value the last shown star is a half star, so star 5 shows two full
				// stars and one half star.
				if ((star % 2) == 0)
				{
					starSprite.spriteName = Consts.Star;
				}
				else
				{
					if (i == starCount - 1)
					{
						starSprite.spriteName = Consts.HalfStar;
					}
					else
					{
						starSprite.spriteName = Consts.Star;
					}
				}
			}
		}
	}
	
	public void ReleaseObj(GameObject go)
	{
		// Release is skipped when there is no pool manager.
		if (PoolManager.Instance() != null)
		{
			PoolManager.Instance().ReleaseObj(go);
		}
	}
	
	//==============按钮点击事件处理================
	private void OnClickClose()
	{
		GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
	}

	private void OnClickJump()
	{
		// Closes the panel first, then sends a fight request with no companion and the flag false.
		OnClickClose();
		FightController.Instance.SendFightReq(null, false);
	}

	private void OnClickCheck(GameObject go)
	{
		// The data is the PBCardWarriorBase bound to the "check" button in InitObj; its template
		// and int props are copied into a new warrior shown in check mode.
		PBCardWarriorBase cardWarriorBase = (PBCardWarriorBase)go.GetComponent<UIButtonMessage>().data;
		PBBaseWarrior baseWarrior = new PBBaseWarrior();
		baseWarrior.template_id = cardWarriorBase.template_id;
		for (int i = 0; i < cardWarriorBase.int_props.Count; i++)
		{
			baseWarrior.int_props.Add(cardWarriorBase.int_props[i]);
		}
		
		Warrior warrior = Warrior.CreateWarriorFromPBWarrior(baseWarrior, false);
		WrapWarrior wrapWarrior = new WrapWarrior(null);
		wrapWarrior.warrior = warrior;
		GameSceneController.Instance.InitWarriorSecondaryUI(wrapWarrior, ENModalType.Check, false);
	}
	
	private void OnClickInvite(GameObject go)
	{
		// lastSelectedIdx is saved before the request goes out, because the success reply carries
		// only a position.
		object[] bindData = go.GetComponent<UIButtonMessage>().data as object[];
		uint rocId = (uint)bindData[0];
		lastSelectedIdx = (int)bindData[1];
		lastSelectedRoc = mCards[lastSelectedIdx];
		
		CGSetRelyOnCardReq req = new CGSetRelyOnCardReq();
		req.id = rocId;
		GSNetManager.Instance.SendData("protocol.CGSetRelyOnCardReq", req);
	}
	
	//====================协议回馈响应==========
	public void OnRecvInviteSuccess(uint orgialPos)
	{
		// Instantiates the formation dialog, shows it as a modal, then calls Init with the
		// selected card and the position from the reply.
		GameObject formationPrefab = (GameObject)Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_058DaXiaXiangZhu_BuZhen));
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, formationPrefab);
		CompanionFormationController formationController = formationPrefab.GetComponent<CompanionFormationController>();
		formationController.Init(mCards[lastSelectedIdx].card, orgialPos);
	}
}
