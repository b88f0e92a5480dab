/*
 * Fills the property, equipment and skill rows of the detail tab for the warrior that
 * PlayerWarriorDetailPanel currently shows. Awake sets up two maps from row index to property and
 * to equipment type. RefreshSpec then walks the row arrays from SpriteLink and uses those maps to
 * choose what each row shows. Equipment and skills are found by unique id in the player's Equips
 * and Skills bags, then matched to config items for icon, quality frame, name and level.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerWarriorSubDetail : IPanelBase
{

	static PlayerWarriorSubDetail instance;
	SpriteLink spriteLink;
	/// <summary>
	/// Row index to warrior property. Rows 0 to 11 are mapped, and any extra rows in the "prop"
	/// array are left as they are.
	/// </summary>
	Dictionary<int, data.EWarriorIntProps> pos2Prop = new Dictionary<int, data.EWarriorIntProps>();
	/// <summary>
	/// Row index to equipment slot type. Only rows 0 to 4 are mapped.
	/// </summary>
	Dictionary<int, data.EEquipType> pos2EquipType = new Dictionary<int, data.EEquipType>();
	

    public PlayerWarriorSubDetail()
    {
    }

	public static PlayerWarriorSubDetail Instance
	{
		get { return instance;}
	}
	
	void Awake ()
	{
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
		
		pos2Prop[0] = data.EWarriorIntProps.WARRIOR_INTPROP_HP;
		pos2Prop[1] = data.EWarriorIntProps.EWIP_ATK_UP;
		pos2Prop[2] = data.EWarriorIntProps.EWIP_QUC_UP;
		pos2Prop[3] = data.EWarriorIntProps.EWIP_MO_UP;
		pos2Prop[4] = data.EWarriorIntProps.EWIP_STA_UP;
		pos2Prop[5] = data.EWarriorIntProps.EWIP_HP_UP;
		pos2Prop[6] = data.EWarriorIntProps.WARRIOR_INTPROP_ATTACK;
		pos2Prop[7] = data.EWarriorIntProps.WarriorIntProps_WarriorPoint;
		pos2Prop[8] = data.EWarriorIntProps.EWarrior_DoublingRatio;
		pos2Prop[9] = data.EWarriorIntProps.EWarrior_MissRatio;
		pos2Prop[10] = data.EWarriorIntProps.EWarrior_HitRatio;
		pos2Prop[11] = data.EWarriorIntProps.EWarrior_EvadeRatio;
		
		pos2EquipType[0] = data.EEquipType.ET_WEAPON;
		pos2EquipType[1] = data.EEquipType.ET_HEAD;
		pos2EquipType[2] = data.EEquipType.ET_CLOTHES;
		pos2EquipType[3] = data.EEquipType.ET_NECKLACE;
		pos2EquipType[4] = data.EEquipType.ET_SHOES;
	}
	
	protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Returns right away if the detail panel has been destroyed, since the warrior comes from its
    /// static Instance.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();
        if (PlayerWarriorDetailPanel.Instance == null)
        {
            return;
        }

        WrapWarrior warriorInfo = PlayerWarriorDetailPanel.Instance.NowWarrior;

        UILabel uiLabel = null;
		
		/*
		 * 1.cprop
		 */
        Transform[] tArr = spriteLink.GetTransformArr("prop");
        for (int i = 0; i< tArr.Length; ++i)
        {
            if (pos2Prop.ContainsKey(i))
            {
				uiLabel = tArr[i].FindChild("Label01").GetComponent<UILabel>();
				// The property enum's name is used as the text id for the row title.
				LanguageManager.Instance.SetSpriteTextWithStringId(uiLabel, string.Empty + pos2Prop[i]);

                uint cprop = 0;
                uiLabel = tArr[i].FindChild("Label02").GetComponent<UILabel>();
                // Values above 0 are wrapped in a colour tag closed by [-]. A value of 0 is shown
                // as plain text.
                if (warriorInfo.warrior.GetIntProp(pos2Prop[i]) > cprop)
                {
                    uiLabel.text = "[148805]" + warriorInfo.warrior.GetIntProp(pos2Prop[i]) + "[-]";
                }
                else
                {
                    uiLabel.text = string.Empty + warriorInfo.warrior.GetIntProp(pos2Prop[i]);
                }
            }
        }
		
		/*
		 * 2.equip
		 */		
        tArr = spriteLink.GetTransformArr("equip");
        for (int i = 0; i < tArr.Length; ++i)
        {
            if (pos2EquipType.ContainsKey(i))
            {
		        UISprite uiSprite = tArr[i].FindChild("Icon").GetComponent<UISprite>();
				UISprite uiQualitySprite = tArr[i].FindChild("Quality").GetComponent<UISprite>();
		        UILabel uiName = tArr[i].FindChild("Name/Label01").GetComponent<UILabel>();
		        UIButton uiButton = tArr[i].GetComponent<UIButton>();	
				Transform tWait = tArr[i].FindChild("Tip");
				Transform tName = tArr[i].FindChild("Name");
				
                uiName.text = string.Empty;
                data.EEquipType ePos = pos2EquipType[i];
                // An equipped slot shows its icon and name and hides the Tip hint. An empty slot
                // does the reverse and resets the quality frame to quality 1.
                if (warriorInfo.warrior.equipSlots.ContainsKey(ePos))
                {
                    uiSprite.gameObject.SetActive(true);
					tName.gameObject.SetActive(true);
					tWait.gameObject.SetActive(false);
										
					WrapPBUniqueId pbbase = warriorInfo.warrior.equipSlots[ePos];					
					// The slot stores a unique id, not the item itself, so the equipment is
					// resolved through the player's Equips bag and then its config item.
					Bag equipBag = PlayerWarriorDetailPanel.Instance.NowPlayerInfo.allInfo.GetBagByType(data.EBagType.BagType_Equips);
					WrapEquip equip = equipBag.GetWrapEquip(pbbase);
					if (equip == null)
					{
						Debug.LogError("Find failed!");
					}
					else
					{
						ItemBase equipConfig = ConfigInstance.Instance().GetItem(equip.equip.template_id);
						if (equipConfig == null)
						{
							Debug.LogError("Find failed!");
						}
						else
						{
							IconDynAtlasManager.Instance.SetSprite(uiSprite, equipConfig.m_AtlasPath, equipConfig.m_SpriteName);
							UIHelper.SetQualitySpriteByQuality(uiQualitySprite, equipConfig.Quality);
                            Transform tNom = tArr[i].FindChild("Nom");
                            tNom.gameObject.SetActive(true);
                            LanguageManager.Instance.SetSpriteTextWithStringId(tNom.FindChild("L01").GetComponent<UILabel>(), "lvAppend", equip.equip.level);
							LanguageManager.Instance.SetSpriteText(uiName, equipConfig.m_ItemName + "[-]");
						}
					}
               	}
                else
                {
                    uiSprite.gameObject.SetActive(false);
                    tName.gameObject.SetActive(false);
                    tWait.gameObject.SetActive(true);
                    Transform tNom = tArr[i].FindChild("Nom");
                    tNom.gameObject.SetActive(false);
                    UIHelper.SetQualitySpriteByQuality(uiQualitySprite, 1);
                }
            }
        }
        
		/*
		 * 3.skill
		 */
		tArr = spriteLink.GetTransformArr("skill");
        // Skill rows have no map. Row i is used directly as the key into skillSlots, so row 0
        // shows slot 0 and so on.
        for (uint i = 0; i < tArr.Length; ++i)
        {
            UISprite uiSprite = tArr[i].FindChild("Icon").GetComponent<UISprite>();
			UISprite uiQualitySprite = tArr[i].FindChild("Quality").GetComponent<UISprite>();
	        UILabel uiName = tArr[i].FindChild("Name/Label01").GetComponent<UILabel>();
	        UIButton uiButton = tArr[i].GetComponent<UIButton>();	
			Transform tWait = tArr[i].FindChild("Tip");
			Transform tName = tArr[i].FindChild("Name");
			
            uiName.text = string.Empty;
            if (warriorInfo.warrior.skillSlots.ContainsKey(i))
            {
                uiSprite.gameObject.SetActive(true);
				tName.gameObject.SetActive(true);
				tWait.gameObject.SetActive(false);
				
				WrapPBUniqueId pbbase = warriorInfo.warrior.skillSlots[i];
				// As with equipment, the skill is resolved from the Skills bag by unique id and
				// then from config by template id. Either lookup can fail, and each failure logs
				// an error.
				Bag skillBag = PlayerWarriorDetailPanel.Instance.NowPlayerInfo.allInfo.GetBagByType(data.EBagType.BagType_Skills);
				WrapSkill skill = skillBag.GetWrapSkill(pbbase);
				if(skill == null)
				{
					Debug.LogError("Find failed!");
				}
				else
				{						
					ItemBase skillConfig = ConfigInstance.Instance().GetItem(skill.skill.template_id);
					if(skillConfig == null)
					{
						Debug.LogError("Find failed!");
					}
					else
					{
						LanguageManager.Instance.SetSpriteText(uiName, skillConfig.m_ItemName + "[-]");
						IconDynAtlasManager.Instance.SetSprite(uiSprite, skillConfig.m_AtlasPath, skillConfig.m_SpriteName);
						UIHelper.SetQualitySpriteByQuality(uiQualitySprite, skillConfig.Quality);
                        Transform tNom = tArr[i].FindChild("Nom");
                        tNom.gameObject.SetActive(true);
                        LanguageManager.Instance.SetSpriteTextWithStringId(tNom.FindChild("L01").GetComponent<UILabel>(), "lvAppend", skill.skill.level);

					} 
                }
            }
            else
            {
                // An empty skill slot hides its icon, name and level, shows the Tip hint, and
                // resets the quality frame to quality 1.
                uiSprite.gameObject.SetActive(false);
                tName.gameObject.SetActive(false);
                tWait.gameObject.SetActive(true);
                Transform tNom = tArr[i].FindChild("Nom");
                tNom.gameObject.SetActive(false);
                UIHelper.SetQualitySpriteByQuality(uiQualitySprite, 1);
            }
        }
    }
}
