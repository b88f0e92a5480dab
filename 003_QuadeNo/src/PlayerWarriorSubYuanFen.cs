/*
 * Fills the karma detail panel for the warrior that PlayerWarriorDetailPanel currently shows.
 * Awake caches localized labels, and RefreshSpec rebuilds the text from config lookups. It writes
 * a compose-skill section, with a clickable icon that OnClickCsSkill handles, and then a combined
 * list of multi-warrior karmas and the warrior's own karmas. Lines in that list use NGUI colour
 * tags, and each entry ends with "[-]" and a newline.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using data;

public class PlayerWarriorSubYuanFen : IPanelBase
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroyCallBack, so Instance is null before the panel wakes
	/// and after it is destroyed.
	/// </summary>
	private static PlayerWarriorSubYuanFen instance;
		
	public static PlayerWarriorSubYuanFen Instance
	{
		get
		{
			return PlayerWarriorSubYuanFen.instance;
		}
	}

	private SpriteLink spriteLink;
	/// <summary>
	/// Awake fills only the Passivity, Follow and DoubleHit keys. The indexer in the per-karma loop
	/// therefore needs kb.effectType to be one of these three, or the lookup throws.
	/// </summary>
	private Dictionary<uint, string> karmaTypeString = new Dictionary<uint, string>();

	private string withStr = string.Empty;
	private string joinBattleStr = string.Empty;
	private string wearStr = string.Empty;
	private string equipStr = string.Empty;
	private string jointHit = string.Empty;
	
	private void Awake()
	{
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();

		karmaTypeString[(int)EKarmaEffectType.Passivity]
			= LanguageManager.Instance.GetTextById("karma.type.passivity");
		karmaTypeString[(int)EKarmaEffectType.Follow]
			= LanguageManager.Instance.GetTextById("karma.type.follow");
		karmaTypeString[(int)EKarmaEffectType.DoubleHit]
			= LanguageManager.Instance.GetTextById("karma.type.doubleHit");		
		
		withStr = LanguageManager.Instance.GetTextById("karma.with");
		joinBattleStr = LanguageManager.Instance.GetTextById("karma.joinBattle");
		wearStr = LanguageManager.Instance.GetTextById("karma.wear");
		equipStr = LanguageManager.Instance.GetTextById("karma.equip");
		jointHit = LanguageManager.Instance.GetTextById("karma.type.jointHit");
	}
	
	protected override void OnStart()
	{
		base.OnStart();
	}
	
	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}
	
	public override void Refresh()
	{
		base.Refresh();
	}
	
	/// <summary>
	/// Returns early with no change if the detail panel is absent, the warrior's item is missing,
	/// or the item's SublistID has no warrior config. In those cases the labels keep their previous
	/// text.
	/// </summary>
	public override void RefreshSpec()
	{
		base.RefreshSpec();

		if (PlayerWarriorDetailPanel.Instance == null)
		{
			return;
		}
		
		WrapWarrior w = PlayerWarriorDetailPanel.Instance.NowWarrior;
		
		ItemBase item = ConfigInstance.Instance().GetItem(w.warrior.templateId);
		if (item == null)
		{
			return;
		}
		
		WarriorBase baseWarrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
		if (baseWarrior == null)
		{
			return;
		}
		
		UILabel label = spriteLink.GetSpriteText("desc");
		LanguageManager.Instance.SetSpriteText(label, item.effect);

		label = spriteLink.GetSpriteText("karmaDesc");
		
		string desc = string.Empty;
		// Three spaces separate an entry's description from its coloured effect text.
		string tail = "   ";

		// jointHit
		uint csSkillId = (ConfigInstance.Instance()
		                  .GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) 
		                  as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(w.warrior.templateId);
		ComposeSkillBase csBase = (ConfigInstance.Instance()
		                           .GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) 
		                           as ComposeSkillConfig).GetComposeSkillById(csSkillId);

		// csBase can be null when the warrior has no compose skill. The check here keeps GetItem
		// from being called with a null base.
		ItemBase csSkillItem = (csBase != null) ? ConfigInstance.Instance().GetItem(csBase.skillId) : null;

		// jointHit skill
		Transform skillTF = spriteLink.GetTransform("cs");
		// The icon is shown and wired only when both the compose config and its skill item exist.
		// Otherwise the else branch clears and hides it.
		if (csBase != null && csSkillItem != null)
		{
			skillTF.gameObject.SetActive(true);

			UIButtonMessage button = UIButtonMessage.AttachUIButtonMessageForGO(skillTF.gameObject);
			button.target = gameObject;
			button.functionName = "OnClickCsSkill";
			// The skill id is stored on the button, and OnClickCsSkill reads it back from the
			// clicked object.
			button.data = csBase.skillId;

			IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("csIcon"),
			                                       csSkillItem.m_AtlasPath, csSkillItem.m_SpriteName);

			UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("csQuality"), csSkillItem.Quality);

			desc += jointHit;
			// In NGUI markup "[000000]" switches the text to black, and a later "[-]" returns to
			// the previous colour.
			desc += "[000000]";
			desc += csBase.karmaName + ":";
			
			desc += withStr;

			string punctuation = ", ";
			// Lists the partner warriors and skips the current warrior's own template id. Each
			// name is followed by ", ".
			for (int i=0; i<csBase.warriors.Count; i++)
			{
				if (csBase.warriors[i] == w.warrior.templateId)
				{
					continue;
				}

				ItemBase tmpItem = ConfigInstance.Instance().GetItem(csBase.warriors[i]);
				desc += tmpItem.m_ItemName + punctuation;
			}
			// Cuts the final separator, so "A, B, " becomes "A, B" before the join-battle text is
			// added.
			desc = desc.Substring(0, desc.Length - punctuation.Length);
			desc += joinBattleStr;
			desc += tail;

			LanguageManager.Instance.SetSpriteText(
				spriteLink.GetSpriteText("composeSkill"), desc);

			ItemBase skillItem = ConfigInstance.Instance().GetItem(csBase.skillId);
			if (skillItem != null)
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(
					spriteLink.GetSpriteText("composeSkillname"), "karma.jointHitSkill", skillItem.m_ItemName);
			}
			
		}
		else
		{
			// The texts are cleared and the button component is removed, so a hidden icon left
			// over from a previous warrior cannot open a stale skill.
			spriteLink.GetSpriteText("composeSkill").text = string.Empty;
			spriteLink.GetSpriteText("composeSkillname").text = string.Empty;

			UIButtonMessage button = skillTF.GetComponent<UIButtonMessage>();
			if (button != null)
			{
				UnityEngine.Object.Destroy(button);
			}
			skillTF.gameObject.SetActive(false);
		}
		// jointHit skill end

		desc = string.Empty;

		// The list may be null when the warrior takes part in no multi-warrior karma. Each id in
		// it is then looked up on its own, and ids with no template are skipped.
		List<uint> multiWarriorKarmaList = (ConfigInstance.Instance()
		                                    .GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_MultiWarriorKarma)
		                                    as MultiWarriorKarmaConfig).GetMultiWarriorKarmaIdByWarriorTemplateId(w.warrior.templateId);
		if (multiWarriorKarmaList != null)
		{
			for (int i=0; i<multiWarriorKarmaList.Count; i++)
			{
				MultiWarriorKarmaTemplate warriorTemp
					= (ConfigInstance.Instance()
						.GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_MultiWarriorKarma)
							as MultiWarriorKarmaConfig).GetMultiWarriorKarmaById(multiWarriorKarmaList[i]);
				
				if (warriorTemp != null)
				{
					// Multi-warrior karmas are always labelled with the Passivity type string,
					// whatever their effectType.
					desc += karmaTypeString[(int)EKarmaEffectType.Passivity];
					desc += "[000000]";
					desc += warriorTemp.karmaName + ":";
					
					desc += withStr;

					string punctuation = ", ";
					for (int j=0; j<warriorTemp.warriors.Count; j++)
					{
						if (warriorTemp.warriors[j] == w.warrior.templateId)
						{
							continue;
						}

						ItemBase tmpItem = ConfigInstance.Instance().GetItem(warriorTemp.warriors[j]);
						desc += tmpItem.m_ItemName + punctuation;
					}
					desc = desc.Substring(0, desc.Length - punctuation.Length);
					desc += joinBattleStr;
					desc += tail;

					// Percent properties show effectValue / PERCENT_BASE * 100 with two decimals,
					// so a value equal to half of PERCENT_BASE shows "+50.00%". Flat properties
					// show the raw value. Any other property adds no effect text.
					switch ((EWarriorIntProps)warriorTemp.effectType)
					{
							case EWarriorIntProps.AttackPhyPercentBase:
							case EWarriorIntProps.AttackMagPercentBase:
							case EWarriorIntProps.DefendPhyPercentBase:
							case EWarriorIntProps.DefendMagPercentBase:
							case EWarriorIntProps.DodgePercentBase:
							case EWarriorIntProps.AttackPhyPercentExtraJob:
							case EWarriorIntProps.DefendPhyPercentExtraJob:
						{
							// Adding the enum to an empty string gives the member name, such as
							// "AttackPhyPercentBase", and that name is used as the text id.
							string valStr = ((float)warriorTemp.effectValue/Consts.PERCENT_BASE *100).ToString("f2");
							desc += string.Format("[ff0000]{0}+{1}%[-]", 
												  LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)warriorTemp.effectType),
												  valStr);
						}
							break;
							case EWarriorIntProps.AttackPhySinBase:
							case EWarriorIntProps.AttackMagSinBase:
							case EWarriorIntProps.DefendPhySinBase:
							case EWarriorIntProps.DefendMagSinBase:
						{
							desc += string.Format("[ff0000]{0}+{1}[-]", 
												  LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)warriorTemp.effectType),
												  warriorTemp.effectValue);
						}
            	            break;
						default:
							break;
					}
					desc += "[-]\n";
				}
			}
		}
		
		// Each of the warrior's own karma ids adds one entry, and ids with no karma config are
		// skipped.
		for (int i = 0; i < baseWarrior.karmaIdList.Count; ++i)
		{
			uint id = baseWarrior.karmaIdList[i];
			KarmaBase kb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Karma) as KarmaConfig).GetKarmaById(id);
			if (kb == null)
			{
				continue;
			}
			
			desc += karmaTypeString[(uint)kb.effectType];
			desc += "[000000]";
			desc += kb.karmaName+":";
			
			ItemBase item1 = ConfigInstance.Instance().GetItem(kb.objId);
			// If the karma's item is missing, the loop moves on after the type and name have been
			// added but before the tail and line ending.
			if (item1 == null)
			{
				continue;
			}
			
			// The item type codes choose the phrase. 30 wraps the name in the with and join-battle
			// strings, 20 prefixes the equip string, and 10 prefixes the wear string. Any other
			// type adds no name.
			if (item1.ItemType == 30u)
			{
				desc += withStr + item1.m_ItemName + joinBattleStr;
			}
			else if (item1.ItemType == 20u)
			{
				desc += equipStr + item1.m_ItemName;
			}
			else if (item1.ItemType == 10u)
			{
				desc += wearStr + item1.m_ItemName;
			}
			
			desc += tail;

			// Passivity karmas show a property bonus, worked out as in the multi-warrior switch
			// above. Follow and DoubleHit show their trigger chance instead.
			if (kb.effectType == (uint)EKarmaEffectType.Passivity)
			{
				switch ((EWarriorIntProps)kb.effectPropType)
				{
						case EWarriorIntProps.AttackPhyPercentBase:
						case EWarriorIntProps.AttackMagPercentBase:
						case EWarriorIntProps.DefendPhyPercentBase:
						case EWarriorIntProps.DefendMagPercentBase:
						case EWarriorIntProps.DodgePercentBase:
						case EWarriorIntProps.AttackPhyPercentExtraJob:
						case EWarriorIntProps.DefendPhyPercentExtraJob:
					{
						string valStr = ((float)kb.effectPropVal/Consts.PERCENT_BASE *100).ToString("f2");
						desc += string.Format("[ff0000]{0}+{1}%[-]", 
											  LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)kb.effectPropType),
											  valStr);
					}
						break;
						case EWarriorIntProps.AttackPhySinBase:
						case EWarriorIntProps.AttackMagSinBase:
						case EWarriorIntProps.DefendPhySinBase:
						case EWarriorIntProps.DefendMagSinBase:
					{
						desc += string.Format("[ff0000]{0}+{1}[-]", 
											  LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)kb.effectPropType),
											  kb.effectPropVal);
					}
        	            break;
					default:
						break;
				}
			}
			else if (kb.effectType == (uint)EKarmaEffectType.Follow)
			{
				// effectProbability is turned into a percentage the same way, effectProbability /
				// PERCENT_BASE * 100 with two decimals, and passed as the argument of the
				// localized format text.
				desc += string.Format("[ff0000]{0}[-]", LanguageManager.Instance.GetTextByIdWithArgs("karma.follow",
				                                                                                     ((float)kb.effectProbability/Consts.PERCENT_BASE*100).ToString("f2")));
			}
			else if (kb.effectType == (uint)EKarmaEffectType.DoubleHit)
			{
				desc += string.Format("[ff0000]{0}[-]", LanguageManager.Instance.GetTextByIdWithArgs("karma.doubleHit",
				                                                                                     ((float)kb.effectProbability/Consts.PERCENT_BASE*100).ToString("f2")));
			}
			
			desc += "[-]\n";
		}
		
		// The label is written once, after both karma sources have been added.
		LanguageManager.Instance.SetSpriteText(label, desc);
	}

	private void OnClickCsSkill(GameObject go)
	{
		// Reads back the value stored in button.data when the icon was wired. The cast needs that
		// value to be a boxed uint.
		uint hitId = (uint)go.GetComponent<UIButtonMessage>().data;
		GameSceneController.Instance.ShowItem(hitId);
	}
}
