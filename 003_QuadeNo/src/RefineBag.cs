/*
 * A panel that lists the player's items of the current refine type in a dynamic scroll grid and
 * lets the user pick some into a selection dictionary owned by the caller. SetInitParam has to run
 * before Start, because Start reads the dictionary. Start wires the buttons and type toggles,
 * loads the item list, then hands the grid a RefineBagContentProvider built on this instance; the
 * public FetchObj, GetContentCount, InitObj and ReleaseObj serve rows by index. Selections are
 * stored in place under slot keys. Values are uint ids for warriors, PBUIntPair (id, count) for
 * souls and WrapPBUniqueId for equips and skills, and switching type clears them.
 */
using System.Collections.Generic;
using UnityEngine;
using data;

public class RefineBag : MonoBehaviour
{
	private SpriteLink spriteLink;
	
	/// <summary>
	/// Slot key preferred for the next non-soul pick. It is never changed here, so once that slot
	/// is taken, later picks go to the lowest free slot.
	/// </summary>
	private int nowSelectIdx;
	/// <summary>
	/// Same dictionary instance the caller passed in, so every add or remove here is visible to
	/// Refine without copying back. Keys are slot numbers below Refine.Instance.MaxSelectNum.
	/// </summary>
	private Dictionary<int,object> nowSelectedItems;
	private ScrollList scroll;
	/// <summary>
	/// Filled by GetListData only for warrior and soul types; while another type is active it may
	/// be null or hold an earlier list.
	/// </summary>
	private List<uint> allUintItems;
	/// <summary>
	/// Filled by GetListData only for equip and skill types.
	/// </summary>
	private List<WrapPBUniqueId> allUniqueItems;
	/// <summary>
	/// Refund preview dialog, created on first use and reused while it is still non-null.
	/// </summary>
	private GameObject nowRewardGO;
		/// <summary>
		/// Owned count of the soul being edited; it is the upper clamp for nowNum.
		/// </summary>
		private uint maxNum;
		/// <summary>
		/// Count shown in the soul count modal, kept between 0 and maxNum by
		/// OnClickChangePlayerNum.
		/// </summary>
		private int nowNum;
		private UILabel numLabel;
		/// <summary>
		/// List index of the soul open in the count modal, read back when OK is pressed.
		/// </summary>
		private int nowChangeIdx;

	// Use this for initialization
	void Awake ()
	{
		// Cached here because Start, RefreshSelectedLabel and the scroll lookup all depend on it.
		spriteLink = gameObject.GetComponent<SpriteLink>() as SpriteLink;
		scroll = spriteLink.GetScroll("items");
	}

	/// <summary>
	/// Must be called before Start; the dictionary is edited in place rather than copied.
	/// </summary>
	public void SetInitParam(int idx,Dictionary<int,object> selectedItems)
	{
		nowSelectIdx = idx;
		nowSelectedItems = selectedItems;
	}
	
	void Start ()
	{
		UIButtonMessage closeBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
		closeBtnMessage.target = gameObject;
		closeBtnMessage.functionName = "OnClickClose";
		
		UIButtonMessage okBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
		okBtnMessage.target = gameObject;
		okBtnMessage.functionName = "OnClickSure";
		
		// Each tab toggle carries its EItemType in data, so that OnToggleChange can tell which tab
		// turned on.
		UIToggle toggle = spriteLink.GetCheckBox("card");
		toggle.data = EItemType.WARRIOR;
		EventDelegate.Add (toggle.onChange, new EventDelegate.Callback (OnToggleChange));
		toggle = spriteLink.GetCheckBox ("soul");
		toggle.data = EItemType.SOUL;
		EventDelegate.Add (toggle.onChange, new EventDelegate.Callback (OnToggleChange));
		toggle = spriteLink.GetCheckBox("equip");
		toggle.data = EItemType.EQUIP;
		EventDelegate.Add(toggle.onChange,new EventDelegate.Callback(OnToggleChange));
		toggle = spriteLink.GetCheckBox("skill");
		toggle.data = EItemType.SKILL;
		EventDelegate.Add(toggle.onChange,new EventDelegate.Callback(OnToggleChange));

		// Turns on the radio tab whose type matches the current refine type, so the visible tab
		// agrees with the list GetListData loads.
		for(int i = 0;i<spriteLink.radioBtns.Length;i++)
		{
			UIToggle radioT = spriteLink.radioBtns[i].radioBtn;
			if((EItemType)radioT.data == Refine.Instance.nowRefineType)		
			{
				radioT.startsActive = true;
				radioT.value = true;
			}
		}

		// The list has to exist before the provider is installed, because GetContentCount indexes
		// it straight away.
		GetListData();

		// From here the grid drives row creation through the public row methods below.
		scroll.gridDyn.SetContentProvider(new RefineBagContentProvider(this));
		RefreshSelectedLabel();
	}

	/// <summary>
	/// Chooses the list to fill by type: equips and skills come back as unique-id wrappers,
	/// warriors and souls as uint ids. When Refine.Instance is null, or the type is some other
	/// value, both lists are left as they were.
	/// </summary>
	private void GetListData()
	{
		if(Refine.Instance==null)
		{
			return;
		}
		switch (Refine.Instance.nowRefineType)
		{
		case EItemType.EQUIP:
		case EItemType.SKILL:
			allUniqueItems = Refine.Instance.GetItemsListByType(Refine.Instance.nowRefineType) as List<WrapPBUniqueId>;
			break;
		case EItemType.WARRIOR:
		case EItemType.SOUL:
			allUintItems = Refine.Instance.GetItemsListByType(Refine.Instance.nowRefineType) as List<uint>;
			break;
		}
	}

	public GameObject FetchObj(int idx)
	{
		// idx is ignored; every row is the same pooled prefab and is filled later by InitObj.
		GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_073LianHua_Res);
		return go;
	}
	
	/// <summary>
	/// Types outside the four handled ones give an empty grid.
	/// </summary>
	public int GetContentCount()
	{
		switch (Refine.Instance.nowRefineType)
		{
		case EItemType.EQUIP:
		case EItemType.SKILL:
			return allUniqueItems.Count;
		case EItemType.WARRIOR:
		case EItemType.SOUL:
			return allUintItems.Count;
		default:
			return 0;
		}
	}
	
	/// <summary>
	/// Fills one row from the list entry at idx. Any failed lookup (no row object, index past the
	/// end, missing config, warrior, equip or skill) returns partway, leaving the rest of the row
	/// as it last was. Pooled rows are reused for different indices, so every visible element is
	/// rewritten on each call.
	/// </summary>
	public void InitObj(int idx)
	{
		GameObject go = scroll.gridDyn.GetGOByIndex(idx);
		if(go==null)
		{
			return;
		}
		SpriteLink spriteLink = go.GetComponent<SpriteLink>();
		ItemBase item = null;
		Transform transKarmaCard = spriteLink.GetTransform("karma");
		Transform transStar = spriteLink.GetTransform("star");
		Transform transLevel = spriteLink.GetTransform("level");
		Transform transSelect = spriteLink.GetTransform("select");
		UILabel lblDesc = spriteLink.GetSpriteText("desc");
		UILabel lblLevel = spriteLink.GetSpriteText("level");
		UILabel lblType = spriteLink.GetSpriteText("type");
		// Zero means hidden: maxStar 0 hides the star bar and level 0 hides the level badge, which
		// is how souls and skills hide stars.
		uint maxStar = 0;
		uint star = 0;
		uint level=0;
		switch (Refine.Instance.nowRefineType)
		{
		case EItemType.WARRIOR:
			if(idx>=allUintItems.Count)
			{
				return;
			}
			// For warriors the same uint is both the item config id and the key for the player's
			// warrior.
			uint id = allUintItems[idx];
			item = ConfigInstance.Instance().GetItem(id);
			if(item==null)
			{
				return;
			}
			transKarmaCard.gameObject.SetActive(false);
			WrapWarrior warrior = HeroData.Instance.GetWarriorById(id);
			if(warrior==null)
			{
				return;
			}
			level = warrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL);
			WarriorBase sublistWarrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
			// The growth trait's enum name doubles as the language string id.
			LanguageManager.Instance.SetSpriteTextWithStringId(lblDesc, ((EWarriorTraits)sublistWarrior.growthTrait).ToString());
			maxStar = sublistWarrior.maxStar;
			star = warrior.warrior.GetIntProp(EWarriorIntProps.EWIP_Star);
			LanguageManager.Instance.SetSpriteTextWithStringId(lblType,"bag.warrior.warrior");
			break;
		case EItemType.SOUL:
			if(idx>=allUintItems.Count)
			{
				return;
			}
			uint hunpoId = allUintItems[idx];
			item = ConfigInstance.Instance().GetItem(hunpoId);
			if(item==null)
			{
				return;
			}
			transKarmaCard.gameObject.SetActive(false);
			maxStar = 0;
			level = 0;
			// For souls the description shows how many of this soul the player owns.
			LanguageManager.Instance.SetSpriteTextWithStringId(lblDesc,"static.hunpo.own",HeroData.Instance.GetItem(hunpoId));
			LanguageManager.Instance.SetSpriteTextWithStringId(lblType,"bag.warrior.soul");
			break;
		case EItemType.EQUIP:
			if(idx>=allUniqueItems.Count)
			{
				return;
			}
			// Equips resolve through the equip bag by unique id, and the item config is then
			// looked up by the equip's template_id.
			WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(allUniqueItems[idx]);
			if(equip==null)
			{
				return;
			}
			item = ConfigInstance.Instance().GetItem(equip.equip.template_id);
			if(item==null)
			{
				return;
			}
			EquipTemplate equipTemplate = ((EquipConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip)).GetEquipById(item.SublistID);
			if(equipTemplate==null)
			{
				return;
			}
			// The karma marker appears when Refine reports the template as a karma item.
			transKarmaCard.gameObject.SetActive(Refine.Instance.CheckKarmaItem(equip.equip.template_id));
			level = equip.equip.level;
			maxStar = equipTemplate.maxStarCount;
			star = equip.equip.stars;
			lblDesc.text = string.Empty;
			LanguageManager.Instance.SetSpriteTextWithStringId(lblType,((EEquipType)equipTemplate.equipType).ToString());
			break;
		case EItemType.SKILL:
			if(idx>=allUniqueItems.Count)
			{
				return;
			}
			WrapSkill wrapSkill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(allUniqueItems[idx]);
			if(wrapSkill==null)
			{
				return;
			}
			item = ConfigInstance.Instance().GetItem(wrapSkill.skill.template_id);
			if(item==null)
			{
				return;
			}
			SkillBase skill = ((SkillConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill)).GetSkillById(item.SublistID);
			if(skill==null)
			{
				return;
			}
			transKarmaCard.gameObject.SetActive(Refine.Instance.CheckKarmaItem(wrapSkill.skill.template_id));
			level = wrapSkill.skill.level;
			maxStar = 0;
			string skillDesc = string.Empty;
			// Type-0 skills show the hurt label, the active effect text and a power value. When
			// cardId is 0 the power comes from LuaCalcValue; otherwise it comes from GetHurt on
			// the warrior with that id, and the row stops if that warrior is missing.
			if(skill.skillType==0)
			{
				skillDesc = LanguageManager.Instance.GetTextById("skillProp.hurt")+":";
				uint power = 0;
				if(wrapSkill.cardId==0)
				{
					power = LuaCalcValue.CalcSkillPower(wrapSkill);
				}
				else
				{
					WrapWarrior equiper = HeroData.Instance.GetWarriorById(wrapSkill.cardId);
					if(equiper==null)
					{
						return;
					}
					power = equiper.warrior.GetHurt(wrapSkill.skill,0);
				}
				skillDesc += ((SkillConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill)).GetActiveEffectDesc(skill);
				skillDesc += power;
			}
			else if(skill.skillType==1)
			{
				// Type-1 skills name the boosted property through the EWarriorIntProps enum name
				// of cittaType. They append the raw value when cittaValType is 0; otherwise they
				// append a percentage, value / PERCENT_BASE * 100, with two decimals.
				skillDesc = LanguageManager.Instance.GetTextById(string.Empty+(EWarriorIntProps)(int)skill.cittaType)+"+";
				float buffedPower = (float)LuaCalcValue.CalcSkillPower(wrapSkill);
				if(skill.cittaValType==0)
				{
					skillDesc += buffedPower;
				}
				else
				{
					string add = (buffedPower/Consts.PERCENT_BASE*100f).ToString("f2");
					skillDesc += string.Format("{0}%",add);
				}
			}
			LanguageManager.Instance.SetSpriteText(lblDesc,skillDesc);
			transKarmaCard.gameObject.SetActive(Refine.Instance.CheckKarmaItem(wrapSkill.skill.template_id));
			LanguageManager.Instance.SetSpriteTextWithStringId(lblType,((ESkillMold)(int)skill.skillMold).ToString());
			break;
		}
		// star counts half-steps and each icon is worth two. For example, star 5 with four icons:
		// icon 0 (2≤5) is full, icon 1 (4≤5) is full, icon 2 (6−5=1) is a half, and icon 3 (8−5=3)
		// is hidden. int minus uint is evaluated as long, so the subtraction cannot wrap.
		if(maxStar>0)
		{
			transStar.gameObject.SetActive(true);
			Transform[] stars = spriteLink.GetTransformArr("star");
			for(int j=0;j<stars.Length;j++)
			{
				if((j+1)*2<=star)
				{
					stars[j].gameObject.SetActive(true);
					stars[j].GetComponent<UISprite>().spriteName = Consts.Star;
				}
				else if((j+1)*2-star<=1)
				{
					stars[j].gameObject.SetActive(true);
					stars[j].GetComponent<UISprite>().spriteName = Consts.HalfStar;
				}
				else
				{
					stars[j].gameObject.SetActive(false);
				}
			}
		}
		else
		{
			transStar.gameObject.SetActive(false);
		}

		IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("quality"), item.Quality);
		UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualityBG"), item.Quality);
		UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("jiayi"), item.Quality);
		// The name is prefixed with the colour string for the item's quality.
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"),Consts.ItemQualityColorStr[(EItemQuality)(int)item.Quality]+item.m_ItemName);
		if(level>0)
		{
			transLevel.gameObject.SetActive(true);
			LanguageManager.Instance.SetSpriteTextWithStringId(lblLevel,"lvAppend",level);
		}
		else
		{
			transLevel.gameObject.SetActive(false);
		}

		// The row and its check button both store idx in data so that their handlers know which
		// list entry was clicked. Because rows are recycled, this is set again on every fill.
		UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(go);
		message.target = gameObject;
		message.functionName = "OnClickOneItem";
		message.data = idx;
		message = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("check").gameObject);
		message.target = gameObject;
		message.functionName = "OnClickCheckReturn";
		message.data = idx;

		Transform trans_select = spriteLink.GetTransform("select");
		// The select marker mirrors whether this entry currently sits in any slot.
		trans_select.gameObject.SetActive(CheckIfContain(idx));
	}
	
	/// <summary>
	/// Returns a row to the pool it was fetched from.
	/// </summary>
	public void ReleaseObj(GameObject go)
	{
		if(go!=null)
		{
			PoolManager.Instance().ReleaseObj(go);
		}
	}

	/// <summary>
	/// Selections were already written into the shared dictionary, so closing just destroys the
	/// panel and asks Refine to redraw from it.
	/// </summary>
	private void OnClickClose()
	{
		GameObject.Destroy(gameObject);
		Refine.Instance.RefreshItemsShow();
	}

	/// <summary>
	/// Behaves the same as close; nothing is committed here beyond what the edits already changed
	/// in place.
	/// </summary>
	private void OnClickSure()
	{
		GameObject.Destroy(gameObject);
		Refine.Instance.RefreshItemsShow();
	}

	/// <summary>
	/// For a selected entry, a non-soul is removed from its slot, while a soul opens the count
	/// modal instead. For an unselected entry, the capacity check comes first, so at the limit a
	/// new soul cannot reach the modal either.
	/// </summary>
	private void OnClickOneItem(GameObject go)
	{
		int idx = (int)go.GetComponent<UIButtonMessage>().data;
		// Membership is found by value through SelectedIdx, not by list index.
		if(CheckIfContain(idx))
		{
			if(Refine.Instance.nowRefineType == EItemType.SOUL)
			{
				ShowChangeNumModal(idx);
			}
			else 
			{
				nowSelectedItems.Remove(SelectedIdx(idx));
				RefreshSelectedLabel();
				InitObj(idx);
			}
		}
		else
		{
			if(nowSelectedItems.Count>=Refine.Instance.MaxSelectNum)
			{
				GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("refine.maxaddnumlimit"), string.Empty);
				return;
			}
			if(Refine.Instance.nowRefineType == EItemType.SOUL)
			{
				ShowChangeNumModal(idx);
			}
			else 
			{
				object item = null;
				if(Refine.Instance.nowRefineType == EItemType.WARRIOR)
				{
					item = allUintItems[idx];
				}
				else
				{
					item = allUniqueItems[idx];
				}
				// Uses the preferred slot when free, otherwise the lowest free key below
				// MaxSelectNum. Example: max 5, nowSelectIdx 2, keys {0,2} → stored at 1. If every
				// key in range is taken, nothing is stored.
				if(nowSelectedItems.ContainsKey(nowSelectIdx))
				{
					for(int i=0;i<Refine.Instance.MaxSelectNum;i++)
					{
						if(!nowSelectedItems.ContainsKey(i))
						{
							nowSelectedItems[i] = item;
							break;
						}
					}
				}
				else
				{
					nowSelectedItems[nowSelectIdx] = item;
				}
				// Redraws the row so its select marker turns on.
				InitObj(idx);
				RefreshSelectedLabel();
			}
		}
	}

	/// <summary>
	/// Works out the refund for the clicked entry, then fills up to four reward slots in the order
	/// upgrade pill, cultivate pill, soul stone, gold. Only amounts above zero take a slot. j
	/// counts the slots used and also drives the centring at the end.
	/// </summary>
	private void OnClickCheckReturn(GameObject go)
	{
		int idx = (int)go.GetComponent<UIButtonMessage>().data;
		uint dan = 0;
		uint gold = 0;
		uint soul = 0;
		uint cultivateInstr = 0;//培养还丹
		switch (Refine.Instance.nowRefineType)
		{
		case EItemType.WARRIOR:
			uint id = allUintItems[idx];
			WrapWarrior warrior = HeroData.Instance.GetWarriorById(id);
			// Keys the branches below don't recognise are ignored. Each int value is cast to uint.
			Dictionary<string,int> desc = LuaCalcValue.CalcWarriorReturn(warrior);
			foreach(string key in desc.Keys)
			{
				if(key == "up_dan")
				{
					dan = (uint)desc[key];
				}
				else if (key == "soul_stone")
				{
					soul = (uint)desc[key];
				}
				else if(key == "money")
				{
					gold = (uint)desc[key];
				}
				else if(key == "develop_dan")
				{
					cultivateInstr = (uint)desc[key];
				}
			}
			break;
		case EItemType.SOUL:
			uint soulId = allUintItems[idx];
			ItemBase soul_item = ConfigInstance.Instance().GetItem(soulId);
			// The soul refund depends only on the item's quality, not on how many are selected.
			soul = LuaCalcValue.CalcSoulReturnNum(soul_item.Quality);
			break;
		case EItemType.EQUIP:
			gold = LuaCalcValue.CalcEquipReturn(HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(allUniqueItems[idx]));
			break;
		case EItemType.SKILL:
			gold = LuaCalcValue.CalcSkillReturn(HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(allUniqueItems[idx]));
			break;
		}
		//展示奖励窗口
		if(nowRewardGO==null)
		{
			// Unity's overloaded null check also treats a destroyed dialog as null, so a new one
			// is built then.
			nowRewardGO = Instantiate((GameObject)ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.GM_063KaiFuLibao_Res)) as GameObject;
			GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,nowRewardGO);
		}
		// Both the dialog backdrop and its button route to the same close handler.
		UIButtonMessage message1 = UIButtonMessage.AttachUIButtonMessageForGO(nowRewardGO);
		message1.target = gameObject;
		message1.functionName = "OnClickCloseRewardGO";
		SpriteLink spriteLink = nowRewardGO.GetComponent<SpriteLink>();
		UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("btn").gameObject);
		message.target = gameObject;
		UILabel btnLabel = spriteLink.GetButton("btn").GetComponentInChildren<UILabel>();
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("days"),"refine.return.title");
		message.functionName = "OnClickCloseRewardGO";
		LanguageManager.Instance.SetSpriteTextWithStringId(btnLabel,"static.bag.close");
		Transform[] items = spriteLink.GetTransformArr("reward");
		// Each block below takes items[j] and then advances j. If a config item is missing, the
		// method returns with the dialog only partly filled.
		int j = 0;
		if(dan>0)
		{
			Transform container_dan = (Transform)items[j];
			ItemBase danItem = ConfigInstance.Instance().GetItem(30020);
			if(danItem == null)
			{
				return;
			}
			IconDynAtlasManager.Instance.SetSprite(container_dan.FindChild("Icon").GetComponent<UISprite>(),danItem.m_AtlasPath,danItem.m_SpriteName);
			UIHelper.SetQualitySpriteByQuality(container_dan.FindChild("Quality").GetComponent<UISprite>(),danItem.Quality);
			LanguageManager.Instance.SetSpriteText(container_dan.FindChild("name").GetComponent<UILabel>(), Consts.ItemQualityColorStr[(data.EItemQuality)(int)danItem.Quality]+danItem.m_ItemName);
			uint danNum = dan;
			if(danNum>=1)
			{
				container_dan.FindChild("Num").GetComponent<UILabel>().text = string.Empty+danNum;
			}
			else
			{
				container_dan.FindChild("Num").GetComponent<UILabel>().text = string.Empty;
			}
			Transform child_dan = container_dan.FindChild("Child");
			// For items of type 31 the child overlay is shown with the "static.hun" text;
			// otherwise it is hidden.
			if(danItem.ItemType==31)
			{
				child_dan.gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(child_dan.FindChild("L01").GetComponent<UILabel>(),"static.hun");
			}
			else
			{
				child_dan.gameObject.SetActive(false);
			}
			j++;
		}
		if(cultivateInstr > 0)
		{
			Transform instrTrans = (Transform)items[j];
			ItemBase instrItem = ConfigInstance.Instance().GetItem(30004);
			if(instrItem == null)
			{
				return;
			}
			IconDynAtlasManager.Instance.SetSprite(instrTrans.FindChild("Icon").GetComponent<UISprite>(),instrItem.m_AtlasPath,instrItem.m_SpriteName);
			UIHelper.SetQualitySpriteByQuality(instrTrans.FindChild("Quality").GetComponent<UISprite>(),instrItem.Quality);
			LanguageManager.Instance.SetSpriteText(instrTrans.FindChild("name").GetComponent<UILabel>(), Consts.ItemQualityColorStr[(data.EItemQuality)(int)instrItem.Quality]+instrItem.m_ItemName);
			uint danNum = cultivateInstr;
			if(danNum>=1)
			{
				instrTrans.FindChild("Num").GetComponent<UILabel>().text = string.Empty+danNum;
			}
			else
			{
				instrTrans.FindChild("Num").GetComponent<UILabel>().text = string.Empty;
			}
			Transform instrChild = instrTrans.FindChild("Child");
			if(instrItem.ItemType==31)
			{
				instrChild.gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(instrChild.FindChild("L01").GetComponent<UILabel>(),"static.hun");
			}
			else
			{
				instrChild.gameObject.SetActive(false);
			}
			j++;
		}
		// Soul stone and gold slots use parameter-award icons and a fixed quality of 1 instead of
		// an item config.
		if(soul>0)
		{
			Transform container_soul = (Transform)items[j];
			UIHelper.InitRewardParamSprite(container_soul.FindChild("Icon").GetComponent<UISprite>(), EParamAwardType.HUNSHI);
			UIHelper.SetQualitySpriteByQuality(container_soul.FindChild("Quality").GetComponent<UISprite>(),1);
			LanguageManager.Instance.SetSpriteTextWithStringId(container_soul.FindChild("name").GetComponent<UILabel>(), EParamAwardType.HUNSHI.ToString());
			uint soulNum = soul;
			if(soulNum>=1)
			{
				container_soul.FindChild("Num").GetComponent<UILabel>().text = string.Empty+soulNum;
			}
			else
			{
				container_soul.FindChild("Num").GetComponent<UILabel>().text = string.Empty;
			}
			Transform child_soul = container_soul.FindChild("Child");
			child_soul.gameObject.SetActive(false);
			j++;
		}
		if(gold>0)
		{
			Transform container_gold = (Transform)items[j];
			UIHelper.InitRewardParamSprite(container_gold.FindChild("Icon").GetComponent<UISprite>(), EParamAwardType.JINBI);
			UIHelper.SetQualitySpriteByQuality(container_gold.FindChild("Quality").GetComponent<UISprite>(),1);
			LanguageManager.Instance.SetSpriteTextWithStringId(container_gold.FindChild("name").GetComponent<UILabel>(), EParamAwardType.JINBI.ToString());
			uint goldNum = gold;
			if(goldNum>=1)
			{
				container_gold.FindChild("Num").GetComponent<UILabel>().text = string.Empty+goldNum;
			}
			else
			{
				container_gold.FindChild("Num").GetComponent<UILabel>().text = string.Empty;
			}
			Transform child_gold = container_gold.FindChild("Child");
			child_gold.gameObject.SetActive(false);
			j++;
		}
		// Centres the used slots 130 apart around x = 0. For example, j = 3 gives startx = −130
		// and positions −130, 0, 130; j = 1 gives 0. Slots at index j and beyond are deactivated.
		float posx = 130;
		float startx = -(j-1)*posx/2;
		for(int i=0;i<items.Length;i++)
		{
			if(i<j)
			{
				Vector3 pos = items[i].localPosition;
				items[i].localPosition = new Vector3(startx+i*posx,pos.y,pos.z);
			}
			else
			{
				items[i].gameObject.SetActive(false);
			}
		}
	}

		/// <summary>
		/// Closes the topmost modal on the module layer only if a preview dialog was ever created.
		/// </summary>
		private void OnClickCloseRewardGO()
		{
			if(nowRewardGO!=null)
			{
				GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
			}
		}

	/// <summary>
	/// onChange fires when a toggle turns on and when it turns off; only the one turning on is
	/// acted on.
	/// </summary>
	private void OnToggleChange(object data)
	{
		bool status = (bool)data;
		if (status)
		{
			UIToggle tg = UIToggle.current;
			EItemType type = (EItemType)(int)tg.data;
			// Re-selecting the current tab does nothing. A real switch clears the shared
			// selection, because its values are shaped per type, then reloads the list and
			// rebuilds the grid.
			if(type!=Refine.Instance.nowRefineType)
			{
				Refine.Instance.nowRefineType = type;
				nowSelectedItems.Clear();
				GetListData();
				scroll.gridDyn.ResetContentProvider();
			}
		}
	}
		
		/// <summary>
		/// Opens the count editor for the soul at idx. The cap is the owned count. The start value
		/// is the count already selected, or 1 if the soul is not selected yet.
		/// </summary>
		private void ShowChangeNumModal(int idx)
		{
			uint hunpoId = allUintItems[idx];
			maxNum = (uint)HeroData.Instance.GetItem(hunpoId);
			int indexNum = SelectedIdx(idx);
			nowChangeIdx = idx;
			if(indexNum>=0)
			{
				PBUIntPair pair = (PBUIntPair)nowSelectedItems[indexNum];
				nowNum = (int)pair.second;
			}
			else
			{
				nowNum = 1;
			}
			GameObject go =	Instantiate((GameObject)ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.GM_073LianHua_SoulBag_Res)) as GameObject;
			GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,go);
			SpriteLink sLink = go.GetComponent<SpriteLink>();
			numLabel = sLink.GetSpriteText("num");
			// All four step buttons share one handler; the step (+1, +10, −1, −10) travels in
			// data.
			UIButtonMessage messageAdd = UIButtonMessage.AttachUIButtonMessageForGO(sLink.GetButton("add").gameObject);
			messageAdd.target = gameObject;
			messageAdd.functionName = "OnClickChangePlayerNum";
			messageAdd.data = 1;
			
			UIButtonMessage messageAddTen = UIButtonMessage.AttachUIButtonMessageForGO(sLink.GetButton("addTen").gameObject);
			messageAddTen.target = gameObject;
			messageAddTen.functionName = "OnClickChangePlayerNum";
			messageAddTen.data = 10;

			UIButtonMessage messageMin = UIButtonMessage.AttachUIButtonMessageForGO(sLink.GetButton("minus").gameObject);
			messageMin.target = gameObject;
			messageMin.functionName = "OnClickChangePlayerNum";
			messageMin.data = -1;
			
			UIButtonMessage messageMinTen = UIButtonMessage.AttachUIButtonMessageForGO(sLink.GetButton("minusTen").gameObject);
			messageMinTen.target = gameObject;
			messageMinTen.functionName = "OnClickChangePlayerNum";
			messageMinTen.data = -10;

			UIButtonMessage messageOK = UIButtonMessage.AttachUIButtonMessageForGO(sLink.GetButton("ok").gameObject);
			messageOK.target = gameObject;
			messageOK.functionName = "OnClickSureToChangeNum";
			UIButtonMessage messageCancel = UIButtonMessage.AttachUIButtonMessageForGO(sLink.GetButton("cancel").gameObject);
			messageCancel.target = gameObject;
			messageCancel.functionName = "OnClickCloseModal";
			UIButtonMessage messageClose = UIButtonMessage.AttachUIButtonMessageForGO(sLink.GetButton("close").gameObject);
			messageClose.target = gameObject;
			messageClose.functionName = "OnClickCloseModal";

			RefreshNum();
		}
		
		/// <summary>
		/// Adds the step and clamps to 0..maxNum, upper bound first. Example: maxNum 25, at 20 then
		/// +10 → 30 → 25; at 5 then −10 → −5 → 0.
		/// </summary>
		private void OnClickChangePlayerNum(GameObject go)
		{
			int addNum = (int)go.GetComponent<UIButtonMessage>().data;
			nowNum += addNum;
			if(nowNum>maxNum)
			{
				nowNum = (int)maxNum;
			}
			if(nowNum<0)
			{
				nowNum = 0;
			}
			RefreshNum();
		}
		
		private void OnClickSureToChangeNum()
		{
			// The modal is closed before committing, so cancelling never touches the selection.
			OnClickCloseModal();
			PBUIntPair pair = new PBUIntPair();
			pair.first = allUintItems[nowChangeIdx];
			pair.second = (uint)nowNum;
			int indexNum = SelectedIdx(nowChangeIdx);
			// An existing slot gets the new count, or is removed when the count is 0. A soul that
			// was not selected is added only for a count above 0, at the lowest free key;
			// nowSelectIdx is not used here.
			if(indexNum>=0)
			{
				if(nowNum>0)
				{
					nowSelectedItems[indexNum] = pair;
				}
				else
				{
					nowSelectedItems.Remove(indexNum);
				}
			}
			else
			{
				if(nowNum<=0)
				{
					return;
				}
				// There is no separate capacity check here; if every key below MaxSelectNum is
				// taken, the pair is dropped.
				for(int j=0;j<Refine.Instance.MaxSelectNum;j++)
				{
					if(!nowSelectedItems.ContainsKey(j))
					{
						nowSelectedItems[j] = pair;
						break;
					}
				}
			}
			InitObj(nowChangeIdx);
			RefreshSelectedLabel();
		}
		
		/// <summary>
		/// Closes the topmost modal on the module layer. Cancel, the close button and OK all use
		/// it.
		/// </summary>
		private void OnClickCloseModal()
		{
			GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
		}
		
		private void RefreshNum()
		{
			numLabel.text = nowNum.ToString();
		}


		/// <summary>
		/// Shows the selected count against the maximum.
		/// </summary>
		private void RefreshSelectedLabel()
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("selected"), "refine.hasselectednum",nowSelectedItems.Count,Refine.Instance.MaxSelectNum);
		}

		private bool CheckIfContain(int idx)
		{
			return SelectedIdx(idx)>=0;
		}

		/// <summary>
		/// Linear scan of the slots, comparing each stored value with list entry idx by the current
		/// type's rule. Returns the matching slot key, or −1 when there is none. The casts expect
		/// every stored value to have the current type's shape, which the clear on tab switch keeps
		/// true for values added here.
		/// </summary>
		private int SelectedIdx(int idx)
		{
			foreach (int key in nowSelectedItems.Keys)
			{
				// The type is re-read on every key, but it does not change during the scan.
				switch (Refine.Instance.nowRefineType)
				{
				case EItemType.WARRIOR:
					if((uint)nowSelectedItems[key]==allUintItems[idx])
					{
						return key;
					}
					break;
				case EItemType.SOUL:
					PBUIntPair pair = (PBUIntPair)nowSelectedItems[key];
					if(pair.first==allUintItems[idx])
					{
						return key;
					}
					break;
				case EItemType.EQUIP:
				case EItemType.SKILL:
					WrapPBUniqueId item = (WrapPBUniqueId)nowSelectedItems[key];
					// Equip and skill entries match through WrapPBUniqueId.Equals rather than by
					// reference.
					if(item.Equals(allUniqueItems[idx]))
					{
						return key;
					}
					break;
				}
			}
			return -1;
		}
}
