/*
 * Fills a warrior detail sub-panel from WarriorDetailPanel.Instance.NowWarrior: integer
 * properties, equipment slots and skill slots. RefreshSpec writes the labels and compares each
 * value with the one remembered from the previous refresh to pop up change notices. It also wires
 * each slot's UIButtonMessage to a handler in this class by method name, passing the slot through
 * message.data. Tapping a slot opens a detail view or a bag picker. A long press stores the slot
 * in a field and opens a confirm dialog, whose callback reads that field back and sends an
 * uninstall request to the server.
 */
using System;
using System.Collections.Generic;
using data;
using protocol;
using UnityEngine;

public class WarriorSubDetail : IPanelBase{
	//================================================================================ Const defines.
	private const int WAVE_LABEL_SIZE = 35;
		
	//================================================================================ Static attributes.
		
	// the single instance.
	private static WarriorSubDetail instance;

	//================================================================================ Private attributes.
	Dictionary<int, EWarriorIntProps> pos2Prop = new Dictionary<int, EWarriorIntProps>();
	/// <summary>
	/// Both maps are keyed by a child's index in a SpriteLink transform array. Indices with no
	/// entry are skipped during refresh.
	/// </summary>
	Dictionary<int, EEquipType> pos2EquipType = new Dictionary<int, EEquipType>();
	/// <summary>
	/// Values saved at the end of each RefreshSpec. The next refresh of the same template id
	/// compares against them to build change notices.
	/// </summary>
	Dictionary<EWarriorIntProps, uint> oldWrapWarrior = new Dictionary<EWarriorIntProps, uint>();
	SpriteLink spriteLink;
	uint oldWarriorTemplateId = 0;
	uint oldPrice = 0;
	/// <summary>
	/// The selection highlight prefab currently attached to an equipment or skill slot. It is
	/// created and destroyed in RefreshSpec according to WarriorDetailPanel's nowEquipType and
	/// wearSkill.
	/// </summary>
	GameObject nowAssistGO;
	/// <summary>
	/// The slot picked by the last long press. The confirm-dialog callback reads it, because the
	/// dialog callback receives no slot of its own.
	/// </summary>
	private EEquipType currentUninstallEquipType = EEquipType.ET_INVALID;
	private uint currentUninstallSkillPos = 0;
		
	//================================================================================ Public methods.

	public static WarriorSubDetail Instance {
		get{
			return instance;
		}
	}
		
	void Awake()
	{
		// Registers the singleton before any lookup below, so other panels can reach this one as
		// soon as it wakes.
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();

		// Row order of the "prop" transforms. Row 0 shows HP, row 6 shows attack and so on, up to
		// row 11. Any further rows are left untouched.
		pos2Prop[0] = EWarriorIntProps.WARRIOR_INTPROP_HP;
		pos2Prop[1] = EWarriorIntProps.EWIP_ATK_UP;
		pos2Prop[2] = EWarriorIntProps.EWIP_QUC_UP;
		pos2Prop[3] = EWarriorIntProps.EWIP_MO_UP;
		pos2Prop[4] = EWarriorIntProps.EWIP_STA_UP;
		pos2Prop[5] = EWarriorIntProps.EWIP_HP_UP;
		pos2Prop[6] = EWarriorIntProps.WARRIOR_INTPROP_ATTACK;
		pos2Prop[7] = EWarriorIntProps.WarriorIntProps_WarriorPoint;
		pos2Prop[8] = EWarriorIntProps.EWarrior_DoublingRatio;
		pos2Prop[9] = EWarriorIntProps.EWarrior_MissRatio;
		pos2Prop[10] = EWarriorIntProps.EWarrior_HitRatio;
		pos2Prop[11] = EWarriorIntProps.EWarrior_EvadeRatio;
		// Order of the "equip" transforms. Index 0 is the weapon slot and index 4 the shoes slot.
		pos2EquipType[0] = EEquipType.ET_WEAPON;
		pos2EquipType[1] = EEquipType.ET_HEAD;
		pos2EquipType[2] = EEquipType.ET_CLOTHES;
		pos2EquipType[3] = EEquipType.ET_NECKLACE;
		pos2EquipType[4] = EEquipType.ET_SHOES;
	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		// Clears the static reference so callers can't reach a destroyed panel.
		instance = null;
	}
		
	public override void RefreshSpec()
	{
		base.RefreshSpec();
		
		// Every later step reads NowWarrior and the selection flags from WarriorDetailPanel, so
		// nothing is drawn without it.
		if(WarriorDetailPanel.Instance == null)
		{
			return;
		}
		
		WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;
				
		UILabel label = null;
		Transform[] transforms = spriteLink.GetTransformArr("prop");
		// Taken before the loop and compared with oldPrice after it to report a price change.
		uint price = wrapWarrior.GetPrice();
				
		for(int i = 0; i < transforms.Length; i++)
		{
			if(pos2Prop.ContainsKey(i))
			{
				label = transforms[i].FindChild("Label01").GetComponent<UILabel>();
				// The enum value turned into a string serves as the localisation id of the row's
				// caption.
				LanguageManager.Instance.SetSpriteTextWithStringId(label, string.Empty + pos2Prop[i], null);
						
				uint num = 0;
				label = transforms[i].FindChild("Label02").GetComponent<UILabel>();
				// Values above zero are wrapped in an NGUI colour tag, closed by "[-]". Zero is
				// shown as plain text.
				if(wrapWarrior.warrior.GetIntProp(pos2Prop[i]) > num)
				{
					label.text = "[148805]" + wrapWarrior.warrior.GetIntProp(pos2Prop[i]) + "[-]";
				}
				else
				{
					label.text = string.Empty + wrapWarrior.warrior.GetIntProp(pos2Prop[i]);
				}
						
				string additionTipStr = string.Empty;
						
				// Notices are raised only when the warrior is the same template as at the last
				// refresh. Switching warriors just stores new values. Because && short-circuits,
				// oldWrapWarrior is indexed only when the template ids match.
				if(oldWarriorTemplateId == WarriorDetailPanel.Instance.WarriorTemplateId && wrapWarrior.warrior.GetIntProp(pos2Prop[i]) != oldWrapWarrior[pos2Prop[i]])
				{
					// Only the five growth properties raise a notice. The other rows just update
					// their label.
					if(pos2Prop[i] == EWarriorIntProps.EWIP_ATK_UP || pos2Prop[i] == EWarriorIntProps.EWIP_QUC_UP || pos2Prop[i] == EWarriorIntProps.EWIP_MO_UP
						|| pos2Prop[i] == EWarriorIntProps.EWIP_STA_UP || pos2Prop[i] == EWarriorIntProps.EWIP_HP_UP)
					{
								// 自动 提升某属性点数 
						additionTipStr = string.Empty;
								// 提升
						if(wrapWarrior.warrior.GetIntProp(pos2Prop[i]) > oldWrapWarrior[pos2Prop[i]])
						{
							// For example, old 12 and new 15 gives "<name> + 3". Each branch
							// subtracts the smaller value from the larger, so the uint difference
							// never wraps.
							additionTipStr = "[00ff00]" 
									+ LanguageManager.Instance.GetTextByIdWithArgs(pos2Prop[i].ToString(), null) 
										+ " + " + (wrapWarrior.warrior.GetIntProp(pos2Prop[i]) - oldWrapWarrior[pos2Prop[i]]) + "[-]";
						}
								// 下降 
						else if(wrapWarrior.warrior.GetIntProp(pos2Prop[i]) < oldWrapWarrior[pos2Prop[i]])
						{
							additionTipStr = "[ff0000]" 
									+ LanguageManager.Instance.GetTextByIdWithArgs(pos2Prop[i].ToString(), null) 
										+ " - " + (oldWrapWarrior[pos2Prop[i]] - wrapWarrior.warrior.GetIntProp(pos2Prop[i])) + "[-]";
						}
								
						// Reached only when the values differ, so one of the two branches above
						// has always set the text.
						GameSceneController.Instance.ShowNotice(additionTipStr, WAVE_LABEL_SIZE);
					}
				}
			}
		}
				
				// 自动 提升 战力
		string addtionTipStrAuto = String.Empty;
		// Same rule as the property notices. For example, oldPrice 100 and price 90 gives "<price
		// text> - 10".
		if(oldWarriorTemplateId == WarriorDetailPanel.Instance.WarriorTemplateId && price != oldPrice)
		{
			if(price > oldPrice)
			{
				addtionTipStrAuto = LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.price", null) + " + " + (price - oldPrice);
			}
			else if (price < oldPrice)
			{
				addtionTipStrAuto = LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.price", null) + " - " + (oldPrice - price);
			}
			GameSceneController.Instance.ShowNotice(addtionTipStrAuto, WAVE_LABEL_SIZE);
		}
				
		// These values become the baseline for the next refresh. They are stored after the
		// comparisons above so that those comparisons still see the old values.
		oldWarriorTemplateId = WarriorDetailPanel.Instance.WarriorTemplateId;
		oldWrapWarrior = wrapWarrior.warrior.intProps;
		oldPrice = wrapWarrior.GetPrice();
				
		UIButtonMessage message;
		Transform[] allEquipTrans = spriteLink.GetTransformArr("equip");

		for(int i = 0; i < allEquipTrans.Length; i++)
		{
			if(pos2EquipType.ContainsKey(i))
			{
				UISprite icon = allEquipTrans[i].FindChild("Icon").GetComponent<UISprite>();
				UISprite quality = allEquipTrans[i].FindChild("Quality").GetComponent<UISprite>();
				Transform nom = allEquipTrans[i].FindChild("Nom");
				UILabel label2 = allEquipTrans[i].FindChild("Name/Label01").GetComponent<UILabel>();
				UIButton component = allEquipTrans[i].GetComponent<UIButton>();
				Transform tip = allEquipTrans[i].FindChild("Tip");
				Transform name = allEquipTrans[i].FindChild("Name");
				Transform jia = allEquipTrans[i].FindChild("Jia");
				label2.text = string.Empty;
						
				EEquipType type = pos2EquipType[i];
				
				// With no slot selected, any existing highlight is removed. Otherwise only the
				// slot matching nowEquipType gets a new highlight child.
				if(WarriorDetailPanel.Instance.nowEquipType == EEquipType.ET_INVALID)
				{
					if(nowAssistGO != null)
					{
						GameObject.Destroy(nowAssistGO);
					}
				}
				else if(type == WarriorDetailPanel.Instance.nowEquipType)
				{
					nowAssistGO = UIHelper.AddChild(allEquipTrans[i].gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani010_WuPinXuanZe));
				}

				if(wrapWarrior.warrior.equipSlots.ContainsKey(type))
				{
					icon.gameObject.SetActive(true);
					name.gameObject.SetActive(true);
					tip.gameObject.SetActive(false);
					jia.gameObject.SetActive(false);
							
					// The slot holds a unique id. The item itself is looked up in the hero's
					// equipment bag and then in the item config.
					WrapPBUniqueId equipUniqueId = wrapWarrior.warrior.equipSlots[type];
							
					Bag equipBag = HeroData.Instance.GetBagByType(EBagType.BagType_Equips);
					WrapEquip wrapEquip = equipBag.GetWrapEquip(equipUniqueId);
					// A failed lookup logs and skips the rest of this slot. Its icon and name
					// objects stay active, but no sprite or handler is set for it.
					if(wrapEquip == null)
					{
						Debug.LogError("Find failed!");
						continue;
					}
					
					ItemBase equipConfig = ConfigInstance.Instance().GetItem(wrapEquip.equip.template_id);
					if(equipConfig == null)
					{
						Debug.LogError("Find failed!");
						continue;
					}
					
					IconDynAtlasManager.Instance.SetSprite(icon, equipConfig.m_AtlasPath, equipConfig.m_SpriteName);
					UIHelper.SetQualitySpriteByQuality(quality, equipConfig.Quality);
					
					nom.gameObject.SetActive(true);
					LanguageManager.Instance.SetSpriteTextWithStringId(nom.FindChild("L01").GetComponent<UILabel>(), "lvAppend", new object[]{ 
						wrapEquip.equip.level
					});
					LanguageManager.Instance.SetSpriteText(label2, equipConfig.m_ItemName + "[-]");
							
					message = UIButtonMessage.AttachUIButtonMessageForGO(component.gameObject);
					message.target = this.gameObject;
					// Boxed as EEquipType. The click handlers unbox with (EEquipType), which needs
					// this exact type.
					message.data = type;
					message.functionName = "OnClickOneEquip";
					// A long press on a filled equipment slot leads to the uninstall confirmation
					// in OnLongPressOneEquip.
					message.longTimePressFunctionName = "OnLongPressOneEquip";
				}
				else
				{
					icon.gameObject.SetActive(false);
					name.gameObject.SetActive(false);
					tip.gameObject.SetActive(true);
					nom.gameObject.SetActive(false);
							
					// The "Jia" marker appears on an empty slot only when the hero owns equipment
					// usable there.
					if(HeroData.Instance.IsHasEquipToUse(type))
					{
						jia.gameObject.SetActive(true);
					}
					else
					{
						jia.gameObject.SetActive(false);
					}

					UIHelper.SetQualitySpriteByQuality(quality, 1);
							
					message = UIButtonMessage.AttachUIButtonMessageForGO(component.gameObject);
					message.target = this.gameObject;
					message.data = type;
					// An empty slot opens the equipment bag filtered to its type instead of a
					// detail view.
					message.functionName = "OnClickGoToEquipBag";
				}
			}
		}
				
		#region skill
				
		Transform[] allSkillTrans = spriteLink.GetTransformArr("skill");
				
		// The loop index is a uint because it is both the skillSlots key and the button data, and
		// OnClickOneSkill unboxes it as uint.
		for(uint i = 0; i < allSkillTrans.Length; i++)
		{
			UISprite icon = allSkillTrans[i].FindChild("Icon").GetComponent<UISprite>();
			UISprite quality = allSkillTrans[i].FindChild("Quality").GetComponent<UISprite>();
			UILabel label2 = allSkillTrans[i].FindChild("Name/Label01").GetComponent<UILabel>();
			Transform nom = allSkillTrans[i].FindChild("Nom");
			UIButton component = allSkillTrans[i].GetComponent<UIButton>();
			Transform tip = allSkillTrans[i].FindChild("Tip");
			Transform name = allSkillTrans[i].FindChild("Name");
			Transform jia = allSkillTrans[i].FindChild("Jia");
			Transform lockTrans = allSkillTrans[i].FindChild("Lock");

			label2.text = string.Empty;
			
			if(wrapWarrior.warrior.skillSlots.ContainsKey(i))
			{
				icon.gameObject.SetActive(true);
				name.gameObject.SetActive(true);
				tip.gameObject.SetActive(false);
				jia.gameObject.SetActive(false);
				// Not every skill slot has a "Lock" child, so this and later uses check for null.
				if(lockTrans != null)
				{
					lockTrans.gameObject.SetActive(false);
				}
						
				WrapPBUniqueId skillUniqueId = wrapWarrior.warrior.skillSlots[i];
				
				Bag skillBag = HeroData.Instance.GetBagByType(EBagType.BagType_Skills);
				WrapSkill wrapSkill = skillBag.GetWrapSkill(skillUniqueId);
				if(wrapSkill == null)
				{
					Debug.LogError("Find failed!");
					continue;
				}
				
				ItemBase skillConfig = ConfigInstance.Instance().GetItem(wrapSkill.skill.template_id);
				if(skillConfig == null)
				{
					Debug.LogError("Find failed!");
					continue;
				}
				
				LanguageManager.Instance.SetSpriteText(label2, skillConfig.m_ItemName + "[-]");
				
				IconDynAtlasManager.Instance.SetSprite(icon, skillConfig.m_AtlasPath, skillConfig.m_SpriteName);
				UIHelper.SetQualitySpriteByQuality(quality, skillConfig.Quality);

				nom.gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(nom.FindChild("L01").GetComponent<UILabel>(), "lvAppend", new object[]{ 
					wrapSkill.skill.level
				});
						
				// Gift skills get no long-press handler, so they never reach the uninstall dialog.
				if(!wrapSkill.isGift)
				{
					message = UIButtonMessage.AttachUIButtonMessageForGO(component.gameObject);
					message.longTimePressFunctionName = "OnLongPressOneSkill";
				}
				else
				{
					message = UIButtonMessage.AttachUIButtonMessageForGO(component.gameObject);
					message.longTimePressFunctionName = null;
				}
						
				// The component is fetched again to set the target, data and tap handler shared by
				// gift and normal skills.
				message = UIButtonMessage.AttachUIButtonMessageForGO(component.gameObject);
				message.target = this.gameObject;
				message.data = i;
				message.functionName = "OnClickOneSkill";
			}
			else
			{
				icon.gameObject.SetActive(false);
				name.gameObject.SetActive(false);
				tip.gameObject.SetActive(true);
				nom.gameObject.SetActive(false);
				jia.gameObject.SetActive(false);

				// The warrior's level decides how many skill slots are open.
				LevelConfig levelConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig;
				LevelTemplate levelTemplate = levelConfig.GetLevelTemplateByLevel(wrapWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL));
						
				if(lockTrans != null)
				{
					// Slots with an index below maxSkillSlotNum are open. For example,
					// maxSkillSlotNum 2 leaves slots 0 and 1 open and locks slot 2, which then
					// shows the level from GetOpenLevelBySkillSlotId(2).
					if(i < levelTemplate.maxSkillSlotNum)
					{
						lockTrans.gameObject.SetActive(false);
						if(HeroData.Instance.IsHasSkillToUse(wrapWarrior.warrior.templateId))
						{
							jia.gameObject.SetActive(true);
						}
						
						message = UIButtonMessage.AttachUIButtonMessageForGO(component.gameObject);
						message.target = this.gameObject;
						message.data = i;
						message.functionName = "OnClickGoToSkillBag";
						
						if(WarriorDetailPanel.Instance.wearSkill)
						{
							// Unlike equipment, at most one skill highlight is added, because an
							// existing nowAssistGO blocks a new one.
							if(nowAssistGO == null)
							{
								nowAssistGO = UIHelper.AddChild(allSkillTrans[i].gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani010_WuPinXuanZe));
							}
						}
						else if(nowAssistGO != null && WarriorDetailPanel.Instance.nowEquipType == EEquipType.ET_INVALID)
						{
							GameObject.Destroy(nowAssistGO);
						}
					}
					else
					{
						lockTrans.gameObject.SetActive(true);
						
						uint openLevel = levelConfig.GetOpenLevelBySkillSlotId(i);
						LanguageManager.Instance.SetSpriteTextWithStringId(lockTrans.FindChild("Label01").GetComponent<UILabel>(), "playerProp.unlockLevel", new object[]{ 
							openLevel
						});
						
						// Removing the button message makes a locked slot ignore taps.
						message = component.GetComponent<UIButtonMessage>();
						if(message != null)
						{
							GameObject.Destroy(message);
						}
					}
				}

				UIHelper.SetQualitySpriteByQuality(quality, 1);
			}
		}
				
		#endregion
				
		// The selection request is one-shot. Clearing it means the next refresh removes the
		// highlight unless WarriorDetailPanel sets it again.
		WarriorDetailPanel.Instance.nowEquipType = EEquipType.ET_INVALID;
		WarriorDetailPanel.Instance.wearSkill = false;
	}

	#region EquipBtns

	void OnClickOneEquip(GameObject go)
	{
		UIButtonMessage message = go.GetComponent<UIButtonMessage>();
		// message.data was set by RefreshSpec to the slot's EEquipType.
		EEquipType type = (EEquipType)message.data;
				
		WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;
		if(!wrapWarrior.warrior.equipSlots.ContainsKey(type))
		{
			Debug.LogError("Now warrior equip not found:" + type);
			return;
		}
		
		WrapPBUniqueId equipUniqueId = wrapWarrior.warrior.equipSlots[type];
		

		Bag equipBag = HeroData.Instance.GetBagByType(EBagType.BagType_Equips);
		WrapEquip wrapEquip = equipBag.GetWrapEquip(equipUniqueId);

		// Opens the equipped-item view for the worn piece. hasWeared marks it as already worn.
		GameSceneController.Instance.InitEquipItemSecondaryUI(wrapEquip, ENModalType.hasWeared, true);
	}
	
	void OnLongPressOneEquip(GameObject go)
	{
		UIButtonMessage message = go.GetComponent<UIButtonMessage>();
		// Stored before validation so that OnClickUninstallEquipModalBtn can read it after the
		// dialog closes.
		currentUninstallEquipType = (EEquipType)message.data;
				
		WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;
		if(!wrapWarrior.warrior.equipSlots.ContainsKey(currentUninstallEquipType))
		{
			Debug.LogError("Now warrior equip not found:" + currentUninstallEquipType);
			return;
		}
		WrapPBUniqueId equipUniqueId = wrapWarrior.warrior.equipSlots[currentUninstallEquipType];
		
		Bag equipBag = HeroData.Instance.GetBagByType(EBagType.BagType_Equips);
		WrapEquip wrapEquip = equipBag.GetWrapEquip(equipUniqueId);
		
		ItemBase itemconfig = ConfigInstance.Instance().GetItem(wrapEquip.equip.template_id);
		if(itemconfig == null)
		{
			return;
		}
		
		// 先选择
		GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
	                                             	true,
	                                             	LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.confirmUninstall", new object[]{ 
														itemconfig.m_ItemName
													}),
	                                             	LanguageManager.Instance.GetTextById("static.cancel"),
	                                             	LanguageManager.Instance.GetTextById("static.sure"),
	                                             	OnClickUninstallEquipModalBtn);
	}
	
	/// <summary>
	/// Sends the uninstall only for the RIGHT button. The dialog is closed whichever button was
	/// pressed.
	/// </summary>
	private void OnClickUninstallEquipModalBtn(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
	{
		if(idx == ENModalButtonIndex.RIGHT)
		{
			WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;
			// The warrior is checked again because its equipment may have changed while the dialog
			// was open.
			if(!wrapWarrior.warrior.equipSlots.ContainsKey(currentUninstallEquipType))
			{
				Debug.LogError("Warrior doesn't have this type of equip: " + currentUninstallEquipType);
				return;
			}
			WrapPBUniqueId equipUniqueId = wrapWarrior.warrior.equipSlots[currentUninstallEquipType];
			// The request carries the warrior's template id and the protobuf id inside the
			// wrapper, not the wrapper itself.
			SendCGUninstallEquipReq(wrapWarrior.warrior.templateId, equipUniqueId.m_uniqueId);
		}

		GameSceneController.Instance.CloseModalDialog(anchorlayer);
	}
	
	void OnClickGoToEquipBag(GameObject go)
	{
		UIButtonMessage message = go.GetComponent<UIButtonMessage>();
		EEquipType type = (EEquipType)message.data;
		
		BagUIType clickType = BagUIType.None;
		
		// Maps the slot to the bag view that lists installable items for it. A type with no case
		// keeps BagUIType.None.
		switch(type)
		{
		case EEquipType.ET_WEAPON:
			clickType = BagUIType.EquipInstallWeapon;
			break;
		case EEquipType.ET_CLOTHES:
			clickType = BagUIType.EquipInstallClothes;
			break;
		case EEquipType.ET_HEAD:
			clickType = BagUIType.EquipInstallHat;
			break;
		case EEquipType.ET_NECKLACE:
			clickType = BagUIType.EquipInstallOragment;
			break;
		case EEquipType.ET_SHOES:
			clickType = BagUIType.EquipInstallShoes;
			break;
		default:
			break;
		}
		
		BagShowController tmpBagShowController = BagManager.Instance.CreateNewBagShowController(clickType);
		WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;
		// Tells the bag controller which warrior and slot type an item picked there goes to.
		EquipAssembleData tmpEquipAssembleData = new EquipAssembleData(wrapWarrior.warrior.templateId, (uint)type);
		tmpBagShowController.SetInitValue(tmpEquipAssembleData);
	}
		
	#endregion

	#region SkillBtns
		
	void OnClickOneSkill(GameObject go)
	{
		UIButtonMessage message = go.GetComponent<UIButtonMessage>();
		// The skill slot index, stored as uint by RefreshSpec.
		uint pos = (uint)message.data;
		
		WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;
		if(!wrapWarrior.warrior.skillSlots.ContainsKey(pos))
		{
			Debug.LogError("Now warrior skill slot pos doesn't have any skill: " + pos);
			return;
		}
		WrapPBUniqueId skillUniqueId = wrapWarrior.warrior.skillSlots[pos];

		Bag skillBag = HeroData.Instance.GetBagByType(EBagType.BagType_Skills);
		WrapSkill wrapSkill = skillBag.GetWrapSkill(skillUniqueId);
		if(wrapSkill == null)
		{
			return;
		}

		// Opens the worn-skill view. The trailing 0 and true are passed as they stand.
		GameSceneController.Instance.InitSkillItemSecondaryUI(wrapSkill, ENModalType.hasWeared, true, 0);
	}
	
	void OnLongPressOneSkill(GameObject go)
	{
		UIButtonMessage message = go.GetComponent<UIButtonMessage>();
		// Stored for OnClickUninstallSkillModalBtn, which runs after the dialog is answered.
		currentUninstallSkillPos = (uint)message.data;
		
		WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;
		if(!wrapWarrior.warrior.skillSlots.ContainsKey(currentUninstallSkillPos))
		{
			Debug.LogError("Now warrior skill slot pos doesn't have any skill: " + currentUninstallSkillPos);
			return;
		}
		WrapPBUniqueId skillUniqueId = wrapWarrior.warrior.skillSlots[currentUninstallSkillPos];
		
		Bag skillBag = HeroData.Instance.GetBagByType(EBagType.BagType_Skills);
		WrapSkill wrapSkill = skillBag.GetWrapSkill(skillUniqueId);
		if(wrapSkill == null)
		{
			Debug.LogError("Find failed!");
			return;
		}
		
		ItemBase itemconfig = ConfigInstance.Instance().GetItem(wrapSkill.skill.template_id);
		if(itemconfig == null)
		{
			return;
		}
		
		// 先选择
		GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
		                                             true,
		                                             LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.confirmUninstall", new object[]{ 
														itemconfig.m_ItemName
													}),
		                                             LanguageManager.Instance.GetTextById("static.cancel"),
		                                             LanguageManager.Instance.GetTextById("static.sure"),
		                                             OnClickUninstallSkillModalBtn);
	}
	
	/// <summary>
	/// Mirrors the equipment callback: the slot is checked again, the request is sent only on
	/// RIGHT, and the dialog is always closed.
	/// </summary>
	private void OnClickUninstallSkillModalBtn(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
	{
		if(idx == ENModalButtonIndex.RIGHT)
		{
			WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;
			if(!wrapWarrior.warrior.skillSlots.ContainsKey(currentUninstallSkillPos))
			{
				Debug.LogError("Now warrior skill slot pos doesn't have any skill: " + currentUninstallSkillPos);
				return;
			}
			WrapPBUniqueId skillUniqueId = wrapWarrior.warrior.skillSlots[currentUninstallSkillPos];
			SendCGUninstallSkillReq(wrapWarrior.warrior.templateId, skillUniqueId.m_uniqueId);
		}
		
		GameSceneController.Instance.CloseModalDialog(anchorlayer);
	}
		
	void OnClickGoToSkillBag(GameObject go)
	{
		UIButtonMessage message = go.GetComponent<UIButtonMessage>();
		// Despite its name, this holds the skill slot index that RefreshSpec put in the button
		// data.
		uint type = (uint)message.data;
		
		BagShowController tmpBagShowController = BagManager.Instance.CreateNewBagShowController(BagUIType.SkillInstall);
		WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;
		// Tells the skill bag which warrior and slot index a picked skill should fill.
		SkillAssembleData tmpSkillAssembleData = new SkillAssembleData(wrapWarrior.warrior.templateId, type);
		tmpBagShowController.SetInitValue(tmpSkillAssembleData);
	}
		
	#endregion
		
	/// <summary>
	/// Builds the protobuf request and sends it under its full message name. The panel is not
	/// redrawn here, so updated slots appear only on a later RefreshSpec.
	/// </summary>
	void SendCGUninstallEquipReq(uint warriorTemplateId, PBUniqueId uniqueId)
	{
		CGUninstallEquipReq cgRequest = new CGUninstallEquipReq();
		cgRequest.warrior = warriorTemplateId;
		cgRequest.id = uniqueId;
		
		GSNetManager.Instance.SendData("protocol.CGUninstallEquipReq", cgRequest);
	}
	
	/// <summary>
	/// Same shape as the equipment request, but for skills, with its own message name.
	/// </summary>
	void SendCGUninstallSkillReq(uint warriorTemplateId, PBUniqueId uniqueId)
	{
		CGUninstallSkillReq cgRequest = new CGUninstallSkillReq();
		cgRequest.warrior = warriorTemplateId;
		cgRequest.id = uniqueId;
		
		GSNetManager.Instance.SendData("protocol.CGUninstallSkillReq", cgRequest);
	}

	/// <summary>
	/// Does nothing; enabling the panel doesn't trigger a refresh here.
	/// </summary>
	void OnEnable()
	{
	}

}
