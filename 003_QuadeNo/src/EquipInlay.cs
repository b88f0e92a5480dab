/*
 * Shows the equipment chosen in EquipStrengthenPanel, its two gem holes and their bonuses, and
 * routes taps on the holes to gem viewing, inlaying and removal. Awake takes the equip id from the
 * panel and caches its item and equip template. OnStart uses that cache to fill the fixed header,
 * then RefreshHoles rebinds both holes and redraws the level, star, growth, gem and main-property
 * labels through RefreshSpec. The equip is looked up again from the hero's equipment bag on each
 * refresh, so the labels follow the current bag data. Removal goes through a confirmation dialog,
 * and the hole index is carried in gemIdx from the click to the dialog callback.
 */
using System.Collections.Generic;
using UnityEngine;
using data;

public class EquipInlay : IPanelBase
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroyCallBack, so Instance is null whenever no panel is
	/// alive.
	/// </summary>
	private static EquipInlay instance;
	// 装备部件
	SpriteLink spriteLink;
	// equipid
	private WrapPBUniqueId m_Id;
	/// <summary>
	/// Filled by RefreshData; Init and RefreshSpec read item and et without checks, so they depend
	/// on RefreshData having found the equip and its configs.
	/// </summary>
	private ItemBase item;
	private EquipTemplate et;
	// 标记
	private int gemIdx;
	public static EquipInlay Instance
	{
		get { return instance; }
	}

	/// <summary>
	/// Runs before OnStart, so the id, item and template are cached by the time Init reads them.
	/// </summary>
	void Awake()
	{
		instance = this;
		spriteLink = this.gameObject.GetComponent<SpriteLink>();
		SetInitInfo();
	}

	/// <summary>
	/// Public, so the id can be read again from the panel; a null id returns at once and leaves
	/// item and et as they were.
	/// </summary>
	public void SetInitInfo()
	{
		m_Id = EquipStrengthenPanel.Instance.GetGlobeUniqueId();
		if (m_Id == null)
		{
			return;
		}
		RefreshData();
	}

	private void RefreshData()
	{
		// A missing equip, PBEquip or item config stops the lookup at that step and leaves et
		// unset; et comes from the equip config, keyed by the item's SublistID.
		WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);
		if (equip == null)
		{
			return;
		}

		data.PBEquip pbEquip = equip.equip;
		if (pbEquip == null)
		{
			return;
		}

		item = ConfigInstance.Instance().GetItem(pbEquip.template_id);
		if (item == null)
		{
			return;
		}

		et = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);
	}


	/// <summary>
	/// Init fills the parts that do not change, then RefreshHoles binds the hole buttons and
	/// redraws the summary labels.
	/// </summary>
	protected override void OnStart()
	{
		Init();
		RefreshHoles();
	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}

	private void Init()
	{
		//设置品阶颜色显示名字
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(EItemQuality)(int)item.Quality] + item.m_ItemName + "[-]");
		UIHelper.InitSprite(spriteLink.GetPackedSprite("quality"), Consts.BagTypeItemPath, Consts.ItemQualityPrefab[(EItemQuality)(int)item.Quality]);
		IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName );
		//设置物品背景
		UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("bgquality"), item.Quality);
		// 部位类型
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("type"), ((EEquipType)(int)et.equipType).ToString());
		UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualitybg"), item.Quality);


		WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);
		Transform starbg = spriteLink.GetTransform("starBG");
		starbg.gameObject.SetActive(true);

		// Star slots from the template's maxStarCount onward are hidden in the background row;
		// children are named "0" plus the slot index, so with maxStarCount 3 and five children,
		// "03" and "04" are hidden.
		for (int i = (int)et.maxStarCount; i < starbg.childCount; i++)
		{
			starbg.FindChild("0" + i).gameObject.SetActive(false);
		}

		//装备品质描述
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("explain"), item.effect);

		//装备主属性
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("primi"), "primi", et.primiVal1);
		RefreshSpec();
	}

	public override void RefreshSpec()
	{
		base.RefreshSpec();
		EquipStrengthenPanel.Instance.SetGoldTranState(true);

		WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);
		// 装备等级
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"), "lv", equip.equip.level);
		// 装备星级
		float star = ((float)equip.equip.stars / 2);
		uint maxStar = et.maxStarCount;

		Transform starbg = spriteLink.GetTransform("star");
		starbg.gameObject.SetActive(true);

		for (int i = 0; i < starbg.childCount; ++i)
		{
			float val = star - i;
			if (val > 0)
			{
				starbg.FindChild("0" + i).gameObject.SetActive(true);

				if (val < 1)
				{
					starbg.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.HalfStar;
				}
				else 
				{
					starbg.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.Star;
				}
			}
			else
			{
				starbg.FindChild("0" + i).gameObject.SetActive(false);
			}

		}

		// 装备成长值
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("growth"), "growth", (float)LuaCalcValue.GetEquipGrowthValue(equip)/Consts.PERCENT_BASE * 100);
		// 装备宝石孔信息
		if (equip.equip.holes.Count > 0 && equip.equip.holes[0] != 0)
		{
			// 获取宝石信息
			ItemBase gemItem = ConfigInstance.Instance().GetItem(equip.equip.holes[0]);
			if (gemItem != null)
			{
				GemBase gemBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(gemItem.SublistID);
				if (gemBase != null)
				{
					// 属性名字
					if (gemBase.propType == (uint)EWarriorIntProps.WARRIOR_INT_PROPERTY_HURT_ADD_PERCENT || gemBase.propType == (uint)EWarriorIntProps.WARIOR_INT_PROPERTY_PHYSICAL_DAMAGE_ADD_PERCENT)
					{
						// The two percentage property types are stored relative to
						// Consts.PERCENT_BASE and shown as a percentage with two decimals and a %
						// sign; every other type shows propValue as stored.
						LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop1"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)(gemBase.propType)).ToString()) + "+" + ((float)gemBase.propValue/Consts.PERCENT_BASE * 100).ToString("f2") + "%");
					}
					else
					{
						LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop1"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)(gemBase.propType)).ToString()) + "+" + gemBase.propValue);
					}
				}
			}
		}
		else
		{
			// A hole that is absent (holes shorter than the index) and a hole holding 0 both read
			// as empty.
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("gemprop1"), "static.none");
		}

		// Hole 1 goes through the same steps as hole 0 but writes to gemprop2.
		if (equip.equip.holes.Count > 1 && equip.equip.holes[1] != 0)
		{
			// 获取宝石信息
			ItemBase gemItem = ConfigInstance.Instance().GetItem(equip.equip.holes[1]);
			if (gemItem != null)
			{
				GemBase gemBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(gemItem.SublistID);
				if (gemBase != null)
				{
					// 属性名字
					if (gemBase.propType == (uint)EWarriorIntProps.WARRIOR_INT_PROPERTY_HURT_ADD_PERCENT || gemBase.propType == (uint)EWarriorIntProps.WARIOR_INT_PROPERTY_PHYSICAL_DAMAGE_ADD_PERCENT)
					{
						LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop2"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)(gemBase.propType)).ToString()) + "+" + ((float)gemBase.propValue / Consts.PERCENT_BASE * 100).ToString("f2") + "%");
					}
					else
					{
						LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop2"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)(gemBase.propType)).ToString()) + "+" + gemBase.propValue);
					}
				}
			}
		}
		else
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("gemprop2"), "static.none");
		}

		// 装备属性
		// 当前只有一种主属性 获取主属性属性点
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("prop"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)et.propType1).ToString()) + "+" +LuaCalcValue.CalcEquipProp(equip));
	}

	/// <summary>
	/// Plays the inlay animation under the Item child of hole0 plus gradeIdx and defers the refresh
	/// until HideDestroyGameObject calls RefreshAfterGemUpgrade, so the labels change only once
	/// that object is hidden.
	/// </summary>
	public void OnGemUpgradeSuccess(uint gradeIdx)
	{
		Transform addPos = spriteLink.GetTransform("hole0" + gradeIdx).FindChild("Item");
		GameObject soulupgradesuccess = UIHelper.AddChild(addPos.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani008_XiangQian));
		HideDestroyGameObject hide = soulupgradesuccess.GetComponent<HideDestroyGameObject>();
		hide.SetHideDelegate(RefreshAfterGemUpgrade);
	}

	private void RefreshAfterGemUpgrade()
	{
		GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextById("static.uplvsuccess"));

		RefreshHoles();
	}

	/// <summary>
	/// Only holes 0 and 1 are handled; both are rebound before RefreshSpec redraws the summary.
	/// </summary>
	public void RefreshHoles()
	{
		RefreshOneHole(0);
		RefreshOneHole(1);

		RefreshSpec();
	}

	/// <summary>
	/// Attaches the hole's UIButtonMessage again on every call and picks its handler. A filled hole
	/// opens the gem view on tap and offers removal on long press. An empty hole starts inlaying
	/// and clears the long-press handler. data carries the hole index that the click handlers read
	/// back.
	/// </summary>
	private void RefreshOneHole(int idx)
	{
		WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);

		Transform holeTransform = spriteLink.GetTransform("hole0" + idx);
		UIButtonMessage button = UIButtonMessage.AttachUIButtonMessageForGO(holeTransform.gameObject);
		button.target = this.gameObject;

		SpriteLink holeSpeLink = holeTransform.GetComponent<SpriteLink>();
		if (equip.equip.holes.Count > idx && equip.equip.holes[idx] != 0)
		{
			holeSpeLink.GetTransform("tip").gameObject.SetActive(false);
			holeSpeLink.GetTransform("item").gameObject.SetActive(true);
			// 获取宝石信息
			ItemBase gemItem = ConfigInstance.Instance().GetItem(equip.equip.holes[idx]);
			if (gemItem != null)
			{
				// 宝石图标各种信息
				IconDynAtlasManager.Instance.SetSprite(holeSpeLink.GetPackedSprite("icon"), gemItem.m_AtlasPath, gemItem.m_SpriteName);
				UIHelper.SetQualitySpriteByQuality(holeSpeLink.GetPackedSprite("bg"), gemItem.Quality);
				LanguageManager.Instance.SetSpriteText(holeSpeLink.GetSpriteText("name"), gemItem.m_ItemName);

				GemBase gemBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(gemItem.SublistID);
				if (gemBase != null)
				{
					LanguageManager.Instance.SetSpriteText(holeSpeLink.GetSpriteText("lv"), "LV" + gemBase.level);
					LanguageManager.Instance.SetSpriteText(holeSpeLink.GetSpriteText("effect"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)gemBase.propType).ToString()) + "+" + gemBase.propValue);			
				}
			}

			button.functionName = "OnClickCheckGem";
			button.longTimePressFunctionName = "OnClickUnInstallGem";
			button.data = idx;
		}
		else
		{
			holeSpeLink.GetTransform("tip").gameObject.SetActive(true);
			holeSpeLink.GetTransform("item").gameObject.SetActive(false);
			// Quality 0 resets the background of an empty hole.
			UIHelper.SetQualitySpriteByQuality(holeSpeLink.GetPackedSprite("bg"), 0);

			button.functionName = "OnClickInlayGem";
			button.longTimePressFunctionName = string.Empty;
			button.data = idx;
		}
	}

	// 查看宝石信息
	private void OnClickCheckGem(GameObject go)
	{
		// idx is the hole index stored in data by RefreshOneHole; the gem id is read fresh from
		// the bag.
		int idx = (int)go.GetComponent<UIButtonMessage>().data;
		uint gemId = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id).equip.holes[idx];

		GameSceneController.Instance.InitGemItemSecondaryUI(gemId, ENModalType.hasWeared, new object[] { m_Id, idx });
	}

	// 镶嵌宝石
	private void OnClickInlayGem(GameObject go)
	{
		int idx = (int)go.GetComponent<UIButtonMessage>().data;

		// gemData feeds the checks below and is later handed to the GemInstall bag view, so
		// equipId and idx are set first.
		GemAssembleData gemData = new GemAssembleData();
		gemData.equipId = m_Id.m_uniqueId;
		gemData.idx = (uint)idx;

		GemAssembleData data = gemData;
		WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(new WrapPBUniqueId(data.equipId));
		if (equip == null)
		{
			return;
		}

		uint equipType = 0;
		ItemBase equipItem = ConfigInstance.Instance().GetItem(equip.equip.template_id);
		if (equipItem == null)
		{
			return;
		}

		EquipTemplate equipBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(equipItem.SublistID);
		if (equipBase == null)
		{
			return;
		}

		equipType = equipBase.equipType;

		// 获取该孔的宝石类型
		uint gemFlag = 0;

		// gemFlag takes the EqualityFlag of the gem in the other hole (hole 1 when inlaying hole
		// 0, hole 0 otherwise) and stays 0 when that hole is empty; the bag scan below skips gems
		// of that kind.
		if (data.idx == 0)
		{
			if (equip.equip.holes.Count > 1 && equip.equip.holes[1] != 0)
			{
				ItemBase itemBase = ConfigInstance.Instance().GetItem(equip.equip.holes[1]);
				gemFlag = itemBase.EqualityFlag;
			}
		}
		else
		{
			if (equip.equip.holes.Count > 0 && equip.equip.holes[0] != 0)
			{
				ItemBase itemBase = ConfigInstance.Instance().GetItem(equip.equip.holes[0]);
				gemFlag = itemBase.EqualityFlag;
			}
		}
// 先获取可镶嵌的宝石flags （根据装备类型）
	List<uint> validGemFlags = LuaCalcValue.GetGemFlagsByEquipType(equipType);

// 然后依次获取包裹中的宝石类型 如果有可以镶嵌的 继续镶嵌
		List<object> bagItemList = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_Gem);

		bool hasValidBagGem = false;
		// Stops at the first bag gem whose flag is allowed for this equip type and differs from
		// gemFlag; gem bag entries are read as item template ids.
		for (int i = 0; i < bagItemList.Count; i++)
		{
			uint gemId = (uint)bagItemList[i];

			ItemBase gemItem = ConfigInstance.Instance().GetItem(gemId);
			if (gemItem == null)
			{
				continue;
			}

			// 判断格子是否已经镶嵌了这类宝石 如果已经有 则校验下一个
			if (!validGemFlags.Contains(gemItem.EqualityFlag) || gemItem.EqualityFlag == gemFlag)
			{
				continue;
			}

			// 有合法的宝石 跳出循环
			hasValidBagGem = true;
			break;
		}

		if (!hasValidBagGem)
		{
			// 提示没有宝石
			// 弹出对话框 并提示 背包内无可镶嵌宝石
			string text = string.Empty;
			int emptyIdx = 0;
			// Lists every allowed type except the other hole's, joined with the static.dunhao
			// text: with allowed flags A, B and C and B in the other hole, the text is A,
			// separator, C.
			for (int i = 0; i < validGemFlags.Count; ++i)
			{
				if (gemFlag == validGemFlags[i])
				{
					continue;
				}

				if (emptyIdx > 0)
				{
					text += LanguageManager.Instance.GetTextById("static.dunhao");
				}

				text += LanguageManager.Instance.GetTextById("" + (EGemType)validGemFlags[i]);

				emptyIdx++;
			}

			GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.noValidGem", text), string.Empty);
			return;
		}

		// The gem bag opens in GemInstall mode only once at least one fitting gem was found.
		BagShowController bagCtr = BagManager.Instance.CreateNewBagShowController(BagUIType.GemInstall);
		bagCtr.SetInitValue(gemData);
	}

	private void OnClickCloseModal()
	{
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}

	// 移除宝石
	private void OnClickUnInstallGem(GameObject go)
	{ 
		// The hole index is kept in gemIdx because the dialog callback OnClickBtn receives only
		// the anchor layer and the button index.
		gemIdx = (int)go.GetComponent<UIButtonMessage>().data;
		GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true, LanguageManager.Instance.GetTextById("static.inlay.uninstall"), LanguageManager.Instance.GetTextById("static.cancel"), LanguageManager.Instance.GetTextById("static.sure"), OnClickBtn);
	}

	private void OnClickBtn(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
	{
		// Only the RIGHT button sends the removal request, while any button closes the dialog.
		if (idx == ENModalButtonIndex.RIGHT)
		{
			GSNetManager.Instance.SendCGGemUnInlayReq(m_Id.m_uniqueId, (uint)gemIdx);
		}
		GameSceneController.Instance.CloseModalDialog(anchorlayer);
	}
}
