/*
 * Runs the formation screen's sub-panels; FormSubWords is an empty behaviour. FormSubFormBook
 * lists the formation books in the hero's bag in a dynamic scroll grid. It keeps the selected book
 * in nowSelectedId, shows that book's details, sends install requests and applies them when
 * OnChangeFromSuccess is called. FormSubFormation shows the fighting warriors by position, the
 * fighter count and price, and which compose skills are complete. It also shows the installed
 * book's bonuses scaled by an activation ratio. Each panel puts itself in a static Instance in
 * Awake and clears it on destroy, so Instance is null outside that lifetime.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using data;
using protocol;

#region	formbook
public class FormSubFormBook : IPanelBase 
{
	private static FormSubFormBook instance = null;
	public static FormSubFormBook Instance
	{
		get
		{
			return instance;
		}
	}
	
	void Awake()
	{	
		// Outside callers reach OnChangeFromSuccess and OnFormLevelUp through Instance, so they
		// must check it for null before this runs or after OnDestroyCallBack.
		instance = this;
		
		spriteLink = gameObject.GetComponent<SpriteLink>();
		scroll = spriteLink.GetScroll("booklist");
		// UIButtonMessage calls the handler by its string name on target, so renaming
		// OnClickInstallFormBook or OnClickUpgrade breaks these buttons without a compile error.
		UIButtonMessage btn = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
		btn.target = gameObject;
		btn.functionName = "OnClickInstallFormBook";
		btn = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("upgrade").gameObject);
		btn.target = gameObject;
		btn.functionName = "OnClickUpgrade";
		
		// The installed book starts out selected, and the list is filled before the provider is
		// attached so the grid has the sorted list when it first asks for items.
		nowSelectedId = HeroData.Instance.GetFormation().formBookId;
		GetData();
		scroll.gridDyn.SetContentProvider(new FormBookContentProvider(this));
	}
	
	// Use this for initialization
	protected override void OnStart () 
	{
		base.OnStart();
	}
	
	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}
	
	#region values
	SpriteLink spriteLink = null;
	/// <summary>
	/// Sorted display order; a grid index is an index into this list.
	/// </summary>
	List<WrapPBUniqueId> allBookIds = new List<WrapPBUniqueId>();
	/// <summary>
	/// The book shown in the details panel; it may be null when no book is installed, and then
	/// InitGO adopts the first item it fills.
	/// </summary>
	WrapPBUniqueId nowSelectedId;
	/// <summary>
	/// The id sent with the last install request; OnChangeFromSuccess installs this id rather than
	/// the current selection.
	/// </summary>
	WrapPBUniqueId requestedId;
	ScrollList scroll;
	/// <summary>
	/// The grid object whose "select" marker is on; pooled objects are reused, so it may later be
	/// showing a different book.
	/// </summary>
	GameObject nowSelectGo;
	#endregion
	
	#region opeation
	void GetData()
	{
		// Rebuilds the list from the bag and re-sorts it, because a level or install change can
		// move books.
		allBookIds.Clear();
		List<object> uniqueIds = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_FormBooks);
		for(int i = 0; i < uniqueIds.Count; ++i)
		{
			allBookIds.Add((WrapPBUniqueId)uniqueIds[i]);
		}
		
		allBookIds.Sort(SortBookId);
	}
	
	/// <summary>
	/// Comparison for allBookIds: the installed book comes first, then entries with no bag record,
	/// then entries with no item config, then valid books in ascending quality, level and template
	/// id. For example, if a has quality 3 and b has quality 5, the result is -2 and a comes first.
	/// If the qualities are equal, levels 2 and 7 give -5.
	/// </summary>
	int SortBookId(object a, object b)
	{
		if (((WrapPBUniqueId)a).Equals(HeroData.Instance.GetFormation().formBookId))
		{
			return ((WrapPBUniqueId)b).Equals(HeroData.Instance.GetFormation().formBookId) ? 0 : -1;
		}
		
		if (((WrapPBUniqueId)b).Equals(HeroData.Instance.GetFormation().formBookId))
		{
			return 1;
		}
		
		WrapFormBook aWrapBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook((WrapPBUniqueId)a);
		if (aWrapBook == null)
		{
			return HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook((WrapPBUniqueId)b) == null ? 0 : -1;
		}
		
		WrapFormBook bWrapBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook((WrapPBUniqueId)b);
		if (bWrapBook == null)
		{
			return 1;
		}
		
		ItemBase aBase = ConfigInstance.Instance().GetItem(aWrapBook.formBook.template_id);
		if (aBase == null)
		{	
			return ConfigInstance.Instance().GetItem(bWrapBook.formBook.template_id) == null ? 0 : -1;
		}
		
		ItemBase bBase = ConfigInstance.Instance().GetItem(bWrapBook.formBook.template_id);
		if (bBase == null)
		{
			return 1;
		}
		
		if (aBase.Quality != bBase.Quality)
		{
			return (int)(aBase.Quality - bBase.Quality);
		}
		
		if (aWrapBook.formBook.level != bWrapBook.formBook.level)
		{
			return (int)(aWrapBook.formBook.level - bWrapBook.formBook.level);
		}

		return (int)(aWrapBook.formBook.template_id - bWrapBook.formBook.template_id);
	}
	
	#region formbook contentprovider callbacks
	public int GetContentCount()
	{
		return allBookIds.Count;
	}
	
	public GameObject FetchGO(int idx)
	{
		// Past the end of the list there is nothing to show, so no pooled object is taken.
		if (idx >= allBookIds.Count)
		{
			return null;
		}
		
		GameObject item = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_009ZhenFa_02ZhenFa_Res);
		return item;
	}
	
	/// <summary>
	/// Fills grid item idx from its bag record and item config. The name gets the quality colour
	/// prefix, and the level and the exp from the Lua formula are written through localized
	/// strings. Any failed lookup returns early and leaves the object as it was.
	/// </summary>
	public void InitGO(int idx)
	{
		if (idx >= allBookIds.Count)
		{
			return;
		}
		
		WrapPBUniqueId formBookId = allBookIds[idx];
		
		WrapFormBook wrapBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(formBookId);
		if (wrapBook == null)
		{
			return;
		}
		
		ItemBase itemBase = ConfigInstance.Instance().GetItem(wrapBook.formBook.template_id);
		if (itemBase == null)
		{
			return;
		}
		
		FormBookTemplate formbookTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBook) as FormBookConfig).GetFormBookById(itemBase.SublistID);
		if (formbookTemplate == null)
		{
			return;
		}
		
		GameObject go = (GameObject)scroll.gridDyn.GetGOByIndex(idx);
		if (go == null)
		{
			return;
		}
		
		SpriteLink link = go.GetComponent<SpriteLink>();
		link.GetSpriteText("name").text = Consts.ItemQualityColorStr[(EItemQuality)itemBase.Quality] + itemBase.m_ItemName;
		LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("lv"), "lvAppend", wrapBook.formBook.level);
		LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("exp"), "exp", LuaCalcValue.GetItemSwallowExp(itemBase.ItemID, wrapBook.formBook.level));
		IconDynAtlasManager.Instance.SetSprite(link.GetPackedSprite("icon"), itemBase.m_AtlasPath, itemBase.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(link.GetPackedSprite("bg"), itemBase.Quality);
		
		//click event
		UIButtonMessage btn = UIButtonMessage.AttachUIButtonMessageForGO(go);
		btn.target = gameObject;
		btn.functionName = "OnClickOneItem";
		btn.data = formBookId;
		
		// With no selection yet, the first item filled becomes the selection.
		if (nowSelectedId == null)
		{
			nowSelectedId = formBookId;
		}
		Transform select = link.GetTransform("select");
		Transform installFlag = link.GetTransform("information");
		
		// Both markers are turned off first because a pooled object keeps whatever it showed for a
		// previous index.
		select.gameObject.SetActive(false);
		installFlag.gameObject.SetActive(false);
		if (formBookId.Equals(nowSelectedId))
		{
			// Filling the selected item also refreshes the details panel and moves the marker onto
			// this object, since the previous object may have been recycled.
			RefreshFormInfo();
			RefreshSeletedGO(go);
		}
		if (formBookId.Equals(HeroData.Instance.GetFormation().formBookId))
		{
			installFlag.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Turns off the marker on the previously selected object, then turns it on for go and
	/// remembers go.
	/// </summary>
	void RefreshSeletedGO(GameObject go)
	{
		SpriteLink link = null;
		Transform select = null;
		if (nowSelectGo != null)
		{
			link = nowSelectGo.GetComponent<SpriteLink>();
			select =  link.GetTransform("select");
			select.gameObject.SetActive(false);
		}
		
		nowSelectGo = go;
		link = go.GetComponent<SpriteLink>();
		select =  link.GetTransform("select");
		select.gameObject.SetActive(true);
	}
	
	public void ReleaseObj(GameObject go)
	{
		if(go != null)
		{
			PoolManager.Instance().ReleaseObj(go);
		}
	}
	#endregion
	
	/// <summary>
	/// Shows nowSelectedId in the details panel: type, name, level, and the use button. The button
	/// is disabled and labelled as used when the book is already installed. The loop then fills one
	/// label per position.
	/// </summary>
	void RefreshFormInfo()
	{			
		WrapFormBook wrapBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(nowSelectedId);
		if (wrapBook == null)
		{
			return;
		}
		
		ItemBase itemBase = ConfigInstance.Instance().GetItem(wrapBook.formBook.template_id);
		if (itemBase == null)
		{
			return;
		}
		
		FormBookTemplate formbookTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBook) as FormBookConfig).GetFormBookById(itemBase.SublistID);
		if (formbookTemplate == null)
		{
			return;
		}
		
		UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("type"), itemBase.Quality);
		spriteLink.GetSpriteText("name").text = Consts.ItemQualityColorStr[(EItemQuality)itemBase.Quality] + itemBase.m_ItemName;
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"), "lv", wrapBook.formBook.level);
		
		Transform currentSign = spriteLink.GetTransform("currentSign");
		UIButton btn = spriteLink.GetButton("use");
		if (nowSelectedId.Equals(HeroData.Instance.GetFormation().formBookId))
		{
			btn.isEnabled = false;
			currentSign.gameObject.SetActive(true);
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnlabel"), "static.hasused", null);
		}
		else
		{
			btn.isEnabled = true;
			currentSign.gameObject.SetActive(false);
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnlabel"), "static.use", null);
		}
		
		UILabel[] propTextAr = spriteLink.GetLableArr("props");
		for (int posIdx = 0; posIdx < propTextAr.Length; ++posIdx)
		{
			// posIdx is the key into pos2ValueId, so the "props" labels must match the template's
			// positions in order.
			FormBookDataTemplate formbookDataTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBookData) as FormBookDataConfig).GetFormBookDataById(formbookTemplate.pos2ValueId[(uint)posIdx]);
			// A position with no data, or with both property types zero, shows the localized
			// "none". Otherwise prop1 is shown, and prop2 goes on a second line when its type is
			// non-zero.
			if (formbookDataTemplate == null || (formbookDataTemplate.prop1.propType == 0 && formbookDataTemplate.prop2.propType == 0))
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(propTextAr[posIdx], "static.none", null);
			}
			else
			{
				String propStr = GetPropStrByFormBookData(formbookDataTemplate.prop1, wrapBook.formBook.level);
				
				if (formbookDataTemplate.prop2.propType != 0)
				{
					propStr += "\n";
					propStr += GetPropStrByFormBookData(formbookDataTemplate.prop2, wrapBook.formBook.level);
				}

                LanguageManager.Instance.SetSpriteText(propTextAr[posIdx], propStr);
			}
		}
	}
	
	/// <summary>
	/// Builds one bonus line. The text id is the enum name of propType, and the value comes from
	/// the Lua formula at formLevel. Zero gets a "-" sign. Ratio values are in hundredths of a
	/// percent, so 250 shows as "2.5%".
	/// </summary>
	string GetPropStrByFormBookData(SingleFormBookData fbData, uint formLevel)
	{
		String propStr = LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)fbData.propType);
		int propValue = LuaCalcValue.CalcFormBookSingleLinePower(fbData.primiValue, fbData.growthValue, formLevel);
		if (propValue > 0)
		{
			propStr += "+";
		}
		else
		{
			propStr += "-";
		}
		
		propValue = Math.Abs(propValue);
		if (fbData.addRatio)
		{
			propStr = propStr + string.Empty + (propValue / 100.0f) + "%";
		}
		else
		{
			propStr += propValue;
		}
		
		return propStr;
	}
	
	void OnClickInstallFormBook()
	{
		// Does nothing with no selection or when the selection is already installed, so no request
		// is sent for the installed book.
		if (nowSelectedId == null || nowSelectedId.Equals(HeroData.Instance.GetFormation().formBookId))
		{
			return;
		}
		
		// Remembered so the reply installs this book even if the user selects another before it
		// arrives.
		requestedId = nowSelectedId;
		CGInstallFormBookReq req = new CGInstallFormBookReq();
		req.id = nowSelectedId.m_uniqueId;
		GSNetManager.Instance.SendData("protocol.CGInstallFormBookReq", req, false);
	}
	
	/// <summary>
	/// Installs the book last requested, even if the selection has changed since. It rebuilds the
	/// visible items to move the installed flag.
	/// </summary>
	public void OnChangeFromSuccess()
	{
		// The formation is updated before the items are re-initialized because InitGO reads
		// formBookId to place the installed flag.
		HeroData.Instance.GetFormation().formBookId = requestedId;
		
		scroll.gridDyn.ReInitAllShowedItemWithoutRefresh();
	}
	
	/// <summary>
	/// A level change can reorder the list, so the list is re-sorted and the grid is rebuilt around
	/// the selected book. If the book is among the first four, the grid resets to the top.
	/// Otherwise the grid starts four items earlier: index 10 starts at 6. The details are
	/// refreshed afterwards to show the new level.
	/// </summary>
	public void OnFormLevelUp()
	{
		GetData();		

		// IndexOf matches with WrapPBUniqueId.Equals; if the selected book is gone, nothing is
		// rebuilt.
		int idx = allBookIds.IndexOf(nowSelectedId);
		if (idx < 0)
		{
			return;
		}
		
		if (idx < 4)
		{
			scroll.gridDyn.ResetContentProvider();
			scroll.gridDyn.Reposition(true);
			scroll.panel.ResetPosition();
		}
		else
		{
			scroll.gridDyn.ClearAndInitFromIndex(idx - 4);
		}
		
		RefreshFormInfo();
	}
	
	
	/// <summary>
	/// Opens the upgrade window for the selected book. The controller gets a new id wrapper built
	/// from the book's id, and returns early if the book or the prefab is missing.
	/// </summary>
	void OnClickUpgrade()
	{
		WrapFormBook wrapBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(nowSelectedId);
		if (wrapBook == null)
		{
			return;
		}
		
		UnityEngine.GameObject subObject = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_009ZhenFaZhenJueShengJi);
		if (subObject == null)
		{
			UnityEngine.Debug.LogError("Prefab not found.");
			return;
		}
		GameObject item = UnityEngine.GameObject.Instantiate(subObject) as GameObject;
		FormUpgradeController controller = item.GetComponent<FormUpgradeController>();
		controller.SetInitParam(new WrapPBUniqueId(wrapBook.formBook.id));
		
		GameSceneController.Instance.ShowGO(0, 8, item);
	}
	
	
	/// <summary>
	/// Selects the clicked book using the id that InitGO stored in the button data; clicking the
	/// current selection does nothing.
	/// </summary>
	void OnClickOneItem(GameObject go)
	{
		UIButtonMessage btn = go.GetComponent<UIButtonMessage>();
		if (btn == null)
		{
			return;
		}
		
		WrapPBUniqueId id = (WrapPBUniqueId)btn.data;
		if (id == null || id.Equals(nowSelectedId))
		{
			return;
		}
		
		RefreshSeletedGO(go);
		// The marker is moved first, then the selection is stored before RefreshFormInfo because
		// that method reads nowSelectedId.
		nowSelectedId = id;
		
		RefreshFormInfo();
	}
	#endregion
}
#endregion

#region formation
public class FormSubFormation : IPanelBase 
{
	private static FormSubFormation instance = null;
	public static FormSubFormation Instance
	{
		get
		{
			return instance;
		}
	}
	
	void Awake()
	{	
		instance = this;
		
		spriteLink = gameObject.GetComponent<SpriteLink>();
		// Each event-receiving transform gets its array index as its formation position.
		Transform[] recvEventArr = spriteLink.GetTransformArr("allRecvEventTrans");
		for (uint i = 0; i < recvEventArr.Length; ++i)
		{
			FormationEmptyPos emptyPos = recvEventArr[i].gameObject.AddComponent<FormationEmptyPos>();
			emptyPos.pos = i;
		}
		
		// Warrior slots are keyed by array index, and those indexes must match the keys of
		// formation.fightWarriors. Each slot records its starting local position.
		Transform[] warriorTransAr = spriteLink.GetTransformArr("allWarriorTrans");
		for (uint posIdx = 0; posIdx < warriorTransAr.Length; ++posIdx)
		{
			FormationFightWarriorPos warriorPos = warriorTransAr[posIdx].gameObject.AddComponent<FormationFightWarriorPos>();
			((FormationFightWarriorPos)warriorPos).localPosBak = warriorTransAr[posIdx].localPosition;
			
			warriorPos.pos = posIdx;
			allFightWarriorPos[posIdx] = warriorPos;
		}
		
		UIButtonMessage btn = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("checkFormBook").gameObject);
		btn.target = gameObject;
		btn.functionName = "ShowOrHideFormBookInfo";
		
		SetWithFormationData();
		
		// The label starts as "hide" because the book info starts at full scale, and
		// ShowOrHideFormBookInfo decides by that scale.
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("formInfoBtnLabel"), "static.hideform", null);
	}
	
	/// <summary>
	/// Hides every slot, then rebuilds from the formation. The first loop collects each non-zero
	/// compose skill id of a fighting warrior template, without duplicates. A skill is complete
	/// when all its warriors fight. It is incomplete when some are missing but each missing one is
	/// in the warrior-card bag. For example, a skill needing A, B and C with A and B fighting is
	/// incomplete if C is owned, and in neither list otherwise.
	/// </summary>
	void SetWithFormationData()
	{
		foreach(FormationFightWarriorPos warriorPos in allFightWarriorPos.Values)
		{
			warriorPos.gameObject.SetActive(false);
		}
		
		Formation formation = HeroData.Instance.GetFormation();
		
		complatedComposeSkillIds.Clear();
		List<uint> warriors =new List<uint>(formation.fightWarriors.Values);
		List<uint> skillIds = new List<uint>();
		for (int idx = 0; idx < warriors.Count; ++idx)
		{
			uint skillId  = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(warriors[idx]);
			if (skillId == 0 || skillIds.Contains(skillId))
			{
				continue;
			}
			
			skillIds.Add(skillId);
		}
		
		// Every skill starts as complete and is removed on the first warrior that is not fighting.
		complatedComposeSkillIds.AddRange(skillIds);
		unComplatedComposeSkillIds.Clear();
		for (int skillIdx = 0; skillIdx < skillIds.Count; ++skillIdx)
		{
			ComposeSkillBase composeSkill = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(skillIds[skillIdx]);
			bool isAllFight = true;
			for (int warriorIdx = 0; warriorIdx < composeSkill.warriors.Count; ++warriorIdx)
			{
				if (!warriors.Contains(composeSkill.warriors[warriorIdx]))
				{
					complatedComposeSkillIds.Remove(skillIds[skillIdx]);
					isAllFight = false;
					break;
				}
			}
			
			if (!isAllFight)
			{
				bool isAllOwnWarrior = true;
				for (int warriorIdx = 0; warriorIdx < composeSkill.warriors.Count; ++warriorIdx)
				{
					if (!warriors.Contains(composeSkill.warriors[warriorIdx])
						&& HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).GetWrapWarrior(composeSkill.warriors[warriorIdx]) == null)
					{
						isAllOwnWarrior = false;
					}
				}
				
				if (isAllOwnWarrior)
				{
					unComplatedComposeSkillIds.Add(skillIds[skillIdx]);
				}
			}
		}
		
		// A slot is shown only for a position that has a warrior; empty positions stay hidden, and
		// unknown positions are logged and skipped.
		foreach(uint pos in formation.fightWarriors.Keys)
		{
			WrapWarrior warrior = HeroData.Instance.GetFightWarriorByPos(pos);
			if (warrior == null)
			{
			}
			else
			{
				if (!allFightWarriorPos.ContainsKey(pos))
				{
					Debug.LogError("Pos not found: " + pos);
					continue;
				}
				FormationFightWarriorPos warriorPos = allFightWarriorPos[pos];
					
				warriorPos.gameObject.SetActive(true);
				warriorPos.SetWarrior(warrior);
			}
		}
		
		UILabel label = spriteLink.GetSpriteText("figterNum");
		uint maxFighter = 0;
		
		LevelTemplate levelTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig).GetLevelTemplateByLevel(HeroData.Instance.HeroLevel);
		// Without a level template this returns early, leaving the price, tips and formation book
		// panel as they were.
		if (levelTemplate == null)
		{
			return;
		}
		maxFighter = levelTemplate.maxFighter;
		
		// Shown as fighting/maximum, for example "3/5".
		label.text = string.Format("{0}/{1}", formation.fightWarriors.Count, maxFighter);
		
		label = spriteLink.GetSpriteText("totalPrice");
		label.text = string.Empty + formation.GetPrice();
		
		label = spriteLink.GetSpriteText("titleEffect");
		label.text = "0";
		
		label = spriteLink.GetSpriteText("tips");
		// This is the next level that raises the fighter limit. If it is not above the hero's
		// level, the limit is reached. Otherwise the tip shows that level and its fighter count.
		uint minLevel = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig).GetNextMinLevelWithAddFighter(maxFighter);
		if (minLevel <= HeroData.Instance.HeroLevel)
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(label, "formation.maxFighter", null);
		}
		else
		{
			uint addFighter = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig).GetLevelTemplateByLevel(minLevel).maxFighter;
			LanguageManager.Instance.SetSpriteTextWithStringId(label, "formation.tips", minLevel, addFighter);
		}
		
		RefreshFormBookInfo();
	}
	
	/// <summary>
	/// Starts by showing "none" and hiding the book panel, so any failed lookup for the installed
	/// book leaves that state. The activation ratio from the Lua formula is in hundredths of a
	/// percent: 7500 shows as "75%".
	/// </summary>
	public void RefreshFormBookInfo()
	{
		Formation formation = HeroData.Instance.GetFormation();
		
		Transform formbook = spriteLink.GetTransform("formbook");
		UILabel notificationLabel = spriteLink.GetSpriteText("none");
		formbook.gameObject.SetActive(false);
		notificationLabel.gameObject.SetActive(true);
			
		WrapPBUniqueId usedFormBookId = formation.formBookId;
		if (usedFormBookId == null)
		{
			return;
		}
		
		WrapFormBook wrapBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(usedFormBookId);
		if (wrapBook == null)
		{
			return;
		}
		
		ItemBase itemBase = ConfigInstance.Instance().GetItem(wrapBook.formBook.template_id);
		if (itemBase == null)
		{
			return;
		}
		
		FormBookTemplate formbookTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBook) as FormBookConfig).GetFormBookById(itemBase.SublistID);
		if (formbookTemplate == null)
		{
			return;
		}
		
		UILabel label = spriteLink.GetSpriteText("formbestuselevel");
		label.text = string.Empty + formbookTemplate.bestUseLevel;
			
		uint openRatio = LuaCalcValue.CalcFormbookActivateAmount(formbookTemplate.bestUseLevel, HeroData.Instance.HeroLevel);
		label = spriteLink.GetSpriteText("nowopenratio");
		label.text = string.Empty + (openRatio / 100.0f) + "%";
		
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("forminstruction"), "formation.formbook.instruction", formbookTemplate.bestUseLevel, openRatio / 100.0f);
		
		formbook.gameObject.SetActive(true);
		notificationLabel.gameObject.SetActive(false);
		
		Transform iconAndQuality = formbook.FindChild("Icon");
		IconDynAtlasManager.Instance.SetSprite(((UISprite)iconAndQuality.GetComponent<UISprite>()), itemBase.m_AtlasPath, itemBase.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(((UISprite)formbook.FindChild("Quality").GetComponent<UISprite>()), itemBase.Quality);
		UIHelper.SetJiaYiBingDingByQuality(((UISprite)formbook.FindChild("type").GetComponent<UISprite>()), itemBase.Quality);
		
		LanguageManager.Instance.SetSpriteTextWithStringId(((UILabel)formbook.FindChild("L01").GetComponent<UILabel>()), "formation.formbook.strengthenlevel", wrapBook.formBook.level);
		LanguageManager.Instance.SetSpriteText(((UILabel)formbook.FindChild("Name").GetComponent<UILabel>()), Consts.ItemQualityColorStr[(EItemQuality)itemBase.Quality] + itemBase.m_ItemName);
		
		Transform formBookInfo = spriteLink.GetTransform("formBookInfo");
		foreach (uint pos in formbookTemplate.pos2ValueId.Keys)
		{
			// Labels are found by name: position 3 reads child "03".
			UILabel propLabel = formBookInfo.FindChild("0" + pos).GetComponent<UILabel>();

			uint formBookId = formbookTemplate.pos2ValueId[pos];
			FormBookDataTemplate formbookDataTemplate = null;
			// A data id of 0 skips the lookup and shows "none".
			if (formBookId != 0)
			{
				formbookDataTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBookData) as FormBookDataConfig).GetFormBookDataById(formBookId);
			}
			if (formbookDataTemplate == null || (formbookDataTemplate.prop1.propType == 0 && formbookDataTemplate.prop2.propType == 0))
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(propLabel, "static.none", null);
			}
			else
			{				
				String propStr = GetPropStrByFormBookData(formbookDataTemplate.prop1, wrapBook.formBook.level, openRatio);

				if (formbookDataTemplate.prop2.propType != 0)
				{
					propStr += "\n";
					propStr += GetPropStrByFormBookData(formbookDataTemplate.prop2, wrapBook.formBook.level, openRatio);

				}
				LanguageManager.Instance.SetSpriteText(propLabel, propStr);
			}
		}
	}
	
	/// <summary>
	/// Same as the book panel's version, but the value is scaled by openRatio over 10000 in integer
	/// math. The multiplication comes first: 400 * 7500 / 10000 = 300, truncated toward zero.
	/// </summary>
	string GetPropStrByFormBookData(SingleFormBookData fbData, uint formLevel, uint openRatio)
	{
		String propStr = LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)fbData.propType);
		int propValue = LuaCalcValue.CalcFormBookSingleLinePower(fbData.primiValue, fbData.growthValue, formLevel) * (int)openRatio / 10000;
		if (propValue > 0)
		{
			propStr += "+";
		}
		else
		{
			propStr += "-";
		}
		
		propValue = Math.Abs(propValue);
		if (fbData.addRatio)
		{
			propStr = propStr + string.Empty + (propValue / 100.0f) + "%";
		}
		else
		{
			propStr += propValue;
		}
		
		return propStr;
	}
	
	void ShowOrHideFormBookInfo()
	{
		Transform formBookInfo = spriteLink.GetTransform("formBookInfo");
		UILabel label = spriteLink.GetSpriteText("formInfoBtnLabel");
		// Hiding is done by scale; any scale other than one is treated as hidden and restored to
		// one.
		if (formBookInfo.localScale == Vector3.one)
		{
			formBookInfo.localScale = Vector3.zero;
			LanguageManager.Instance.SetSpriteTextWithStringId(label, "static.showform", null);
		}
		else
		{
			formBookInfo.localScale = Vector3.one;
			LanguageManager.Instance.SetSpriteTextWithStringId(label, "static.hideform", null);
		}
	}
	
	/// <summary>
	/// Updates only the price label, without rebuilding the slots or the skill lists.
	/// </summary>
	public void RefreshTotalPrice()
	{
		UILabel label = spriteLink.GetSpriteText("totalPrice");
		Formation formation = HeroData.Instance.GetFormation();

        label.text = string.Empty + formation.GetPrice();
	}
	#region	values
	SpriteLink spriteLink = null;
	Dictionary<uint, FormationFightWarriorPos> allFightWarriorPos = new Dictionary<uint, FormationFightWarriorPos>();
	/// <summary>
	/// Public results of SetWithFormationData; they are cleared and refilled on each rebuild.
	/// </summary>
	public List<uint> complatedComposeSkillIds = new List<uint>();
	public List<uint> unComplatedComposeSkillIds = new List<uint>();
	#endregion
	
	// Use this for initialization
	protected override void OnStart () 
    {
        base.OnStart();
    }
	
	// Update is called once per frame
	protected override void OnUpdate () 
    {
		base.OnUpdate();
    }
	
	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		
		instance = null;
	}
	
	public override void Refresh ()
	{
		base.Refresh();
	}
	
	public override void RefreshSpec()
	{
		base.RefreshSpec();
		// Rebuilds the whole formation display from the current data.
		SetWithFormationData();
	}
}
#endregion

#region words
/// <summary>
/// An empty behaviour with no logic.
/// </summary>
public class FormSubWords : MonoBehaviour 
{
	// Use this for initialization
	
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
}
#endregion
