/*
 * Star-upgrade sub-panel for the warrior selected in WarriorDetailPanel: it shows five stats
 * before and after the next star, lists the upgrade's costs and sends the upgrade request.
 * RefreshSpec runs RefreshBeforeProp, RefreshAfterProp and RefreshConsum in that order. The before
 * pass records base stats in pos2LastProps, which ShowPropUpAnim later compares with the warrior's
 * new values to spawn rising "+n" labels. Slots 1 to 5 are tied to the child labels "L0n" and
 * "L0n_01" through the two maps filled in Awake. A static instance is set in Awake and cleared in
 * OnDestroyCallBack.
 */
using UnityEngine;
using System.Collections.Generic;
using data;


public class WarriorSubShengXing : IPanelBase
{	
	static WarriorSubShengXing instance;
    SpriteLink spriteLink;
    public WarriorSubShengXing()
    {
        
    }

    /// <summary>
    /// Slot number (1-5) to the stat whose growth value RefreshAfterProp feeds into the star
    /// increase.
    /// </summary>
    Dictionary<int, EWarriorIntProps> pos2Prop = new Dictionary<int, EWarriorIntProps>();
    /// <summary>
    /// Slot number to the base stat that is named and shown in both columns and compared in
    /// ShowPropUpAnim.
    /// </summary>
    Dictionary<int, EWarriorIntProps> pos2BaseProp = new Dictionary<int, EWarriorIntProps>();
    /// <summary>
    /// Base values per slot from the last RefreshBeforeProp. ShowPropUpAnim walks only the slots
    /// present here, so it shows nothing before the first refresh.
    /// </summary>
    Dictionary<int, uint> pos2LastProps = new Dictionary<int, uint>();
    public static WarriorSubShengXing Instance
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

        pos2Prop[1] = EWarriorIntProps.WARRIOR_INTPROP_ATTACK;
        pos2Prop[2] = EWarriorIntProps.MagicAttack;

        pos2Prop[3] = EWarriorIntProps.Defence;
        pos2Prop[4] = EWarriorIntProps.MagicDefence;
        pos2Prop[5] = EWarriorIntProps.DodgeFinalTotal;

        pos2BaseProp[1] = EWarriorIntProps.WARRIOR_INTPROP_BASE_ATT;
        pos2BaseProp[2] = EWarriorIntProps.AttackMag;
        pos2BaseProp[3] = EWarriorIntProps.WARRIOR_INTPROP_BASE_DEF;
        pos2BaseProp[4] = EWarriorIntProps.DefendMag;
        pos2BaseProp[5] = EWarriorIntProps.Dodge;
    }

    protected override void OnStart()
    {
        base.OnStart();

        InitPropName();
    }


    /// <summary>
    /// Uses the base stat's enum name as the language string id for the "L0n" name label in both
    /// the before and after columns. The null checks cover a missing UILabel only; each named child
    /// must exist.
    /// </summary>
    private void InitPropName()
    {
        Transform beforeTransform = this.spriteLink.GetTransform("before");
        Transform afterTransform = this.spriteLink.GetTransform("after");

        foreach(int pos in pos2Prop.Keys)
        {
            UILabel label = beforeTransform.FindChild("L0" + pos).GetComponent<UILabel>();
            if (label != null)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(label, pos2BaseProp[pos].ToString(), null);
            }

            label = afterTransform.FindChild("L0" + pos).GetComponent<UILabel>();
            if (label != null)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(label, pos2BaseProp[pos].ToString(), null);
            }
        }
    }

    /// <summary>
    /// Writes current base stats into the before column's "L0n_01" labels and records them. With no
    /// detail panel or no selected warrior it changes nothing.
    /// </summary>
    private void RefreshBeforeProp()
    {
        Transform beforeTransform = this.spriteLink.GetTransform("before");

        if (WarriorDetailPanel.Instance == null)
            return;
        WrapWarrior wWarrior = WarriorDetailPanel.Instance.NowWarrior;
        if (wWarrior == null)
            return;
        foreach (int pos in pos2Prop.Keys)
        {
            UILabel label = beforeTransform.FindChild("L0" + pos + "_01").GetComponent<UILabel>();
            if (label != null)
            {
                // Stores the base stat, which ShowPropUpAnim compares against the base stat of
                // the same slot.
                pos2LastProps[pos] = wWarrior.warrior.GetIntProp(pos2BaseProp[pos]);
                label.text = "" + pos2LastProps[pos];
            }
        }
    }

    /// <summary>
    /// Shows base stat plus star increase per slot. The increase is computed only while the star is
    /// below config constant 143. Otherwise wbase stays null and incVal stays 0, so the after
    /// column repeats the current base values.
    /// </summary>
    private void RefreshAfterProp()
    {
        Transform afterTransform = this.spriteLink.GetTransform("after");

        if (WarriorDetailPanel.Instance == null)
            return;
        WrapWarrior wWarrior = WarriorDetailPanel.Instance.NowWarrior;
        if (wWarrior == null)
            return;

        uint incVal = 0;
        WarriorBase wbase = null;
        ItemBase iBase = null;
        // A missing item or warrior config returns before any label is written, leaving the after
        // column as it was.
        if (wWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_Star) < ConfigInstance.Instance().SCGetConstantValueById(143))
        {
            iBase = ConfigInstance.Instance().GetItem(wWarrior.warrior.templateId);
            if (iBase == null)
                return;
            wbase = ConfigInstance.Instance().GetWarriorById(iBase.SublistID);
            if (wbase == null)
                return;
        }

        foreach (int pos in pos2Prop.Keys)
        {
            if (wbase != null)
            {
                // The increase depends on item quality, warrior level and the growth value of the
                // slot's stat. Example: base 500 with an increase of 40 shows 540.
                incVal = LuaCalcValue.CalcIncStarProp(iBase.Quality, wWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL),
                    wbase.GetGrowthPropByWarriorIntType(pos2Prop[pos]));
            }

            UILabel label = afterTransform.FindChild("L0" + pos + "_01").GetComponent<UILabel>();
            if (label != null)
            {
                label.text = "" + (wWarrior.warrior.GetIntProp(pos2BaseProp[pos]) + incVal);
            }
        }
    }

    /// <summary>
    /// Decides which cost slots show and whether the upgrade button is enabled. Below the
    /// function's opening level it hides the costs, shows the level limit and disables the button.
    /// Below the star constant it lists the costs and enables the button only if every cost is met.
    /// At or above that constant it shows the "static.maxStar" text.
    /// </summary>
    private void RefreshConsum()
    {
        if (WarriorDetailPanel.Instance == null)
            return;
        WrapWarrior wWarrior = WarriorDetailPanel.Instance.NowWarrior;
        if (wWarrior == null)
            return;
        ItemBase itemBase = ConfigInstance.Instance().GetItem(wWarrior.warrior.templateId);
        if (itemBase == null)
            return;
        UILabel maxLabel = spriteLink.GetSpriteText("maxStar");
        Transform compose = spriteLink.GetTransform("compose");
        UIButton btn = spriteLink.GetButton("UpgradeBtn");

        uint funcOpenLev = ConfigInstance.Instance().GetBtnLevCtrById(EFunctionLevelOpenType.WarriorDetailUpStar).m_Lev;

        if (wWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL) < funcOpenLev)
        {
            compose.gameObject.SetActive(false);
            LanguageManager.Instance.SetSpriteTextWithStringId(maxLabel, "static.shengxinglevellimit", funcOpenLev);
            btn.isEnabled = false;

            return;
        }

        // Cleared by any cost the hero cannot pay. Every cost is still drawn, so each shortfall is
        // marked.
        bool upgradable = true;

        if (wWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_Star) < ConfigInstance.Instance().SCGetConstantValueById(143))
        {
            WarriorUpgradeStarConfig warriorUpgradeStarCfg = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorUpgradeStar) as WarriorUpgradeStarConfig;
            WarriorUpgradeStarTemplate template = warriorUpgradeStarCfg.GetWarriorUpgradeStarConsumByLevelAndQualily(itemBase.Quality,
                wWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_Star));
            // Returning here skips the last line, so the button keeps whatever enabled state it
            // had.
            if (template == null)
                return;
            // Next cost slot index, starting at compose1. After the costs are drawn it is one past
            // the last slot used.
            int costNum = 1;
            maxLabel.text = "";
            compose.gameObject.SetActive(true);

            // When this warrior's template matches the hero's own warrior, the costs come from the
            // consumption template chosen by star, both items and properties. Other warriors pay
            // item 30020, the first fragment from the SOUL rob info, and coin. Each cost is drawn
            // only when its amount is above zero.
            if (wWarrior.warrior.templateId == HeroData.Instance.GetHeroWarrior().warrior.templateId)
            {
                uint consumId = warriorUpgradeStarCfg.GetLeaderWarriorUpgradeStarConsumtionIdByLevel(wWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_Star));
                if (consumId != 0)
                {
                    ConsumptionTemplate consum = ConfigInstance.Instance().GetConsumption(consumId);
                    if (consum != null)
                    {
                        foreach (uint type in consum.needItems.Keys)
                        {
                            if (consum.needItems[type] > 0)
                            {
                                bool bFlag = InitItemCost(costNum, type, consum.needItems[type]);
                                if (!bFlag)
                                {
                                    upgradable = bFlag;
                                }
                                costNum++;
                            }
                        }
                        foreach (EConsumptionParams paramType in consum.needProps.Keys)
                        {
                            if (consum.needProps[paramType] > 0)
                            {
                                bool bFlag = InitPropCost(costNum, paramType, consum.needProps[paramType]);
                                if (!bFlag)
                                {
                                    upgradable = bFlag;
                                }
                                costNum++;
                            }
                        }
                    }
                }
            }
            else
            {
                if (template.itemConsum > 0)
                {
                    ItemBase ibase = ConfigInstance.Instance().GetItem(30020);
                    if (ibase != null)
                    {
                        bool bFlag = InitItemCost(costNum, 30020, template.itemConsum);
                        if (!bFlag)
                        {
                            upgradable = bFlag;
                        }
                        costNum++;
                    }
                }

                RobInfoBase robInfo = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(EItemType.SOUL, itemBase.ItemID);
                if (template.soulConsum > 0 && robInfo != null)
                {
                    bool bFlag = InitItemCost(costNum, robInfo.fragments[0], template.soulConsum);
                    if (!bFlag)
                    {
                        upgradable = bFlag;
                    }
                    costNum++;
                }

                if (template.coinConsum > 0)
                {
                    bool bFlag = InitPropCost(costNum, EConsumptionParams.ECP_COIN, template.coinConsum);
                    if (!bFlag)
                    {
                        upgradable = bFlag;
                    }
                    costNum++;
                }
            }

            // Shifts the row right by 95 per unused slot. With two costs, costNum is 3, so x = 95
            // and compose3 is hidden. With three costs, x = 0 and none are hidden.
            compose.localPosition = new Vector3((4 - costNum) * 95, 0, 0);
            for (int i = costNum; i < 4; i++)
            {
                spriteLink.GetTransform("compose" + i).gameObject.SetActive(false);
            }

            // The click carries the template id in data, which OnClickStarUpgrade reads back.
            UIButtonMessage button = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            button.target = gameObject;
            button.functionName = "OnClickStarUpgrade";
            button.data = wWarrior.warrior.templateId;

        }
        else
        {
            compose.gameObject.SetActive(false);
            LanguageManager.Instance.SetSpriteTextWithStringId(maxLabel, "static.maxStar", null);
            upgradable = false;
        }

        {
            btn.isEnabled = upgradable;
        }
    }

    /// <summary>
    /// Fills slot idx with the item's icon, quality frame and a held/needed count. The count is
    /// green when the hero has enough; when short it is red and the cover is shown. Returns whether
    /// the hero holds enough. Example: holding 3 of 5 gives "[ff0000]3[-]/5" and false.
    /// </summary>
    private bool InitItemCost(int idx, uint itemId, uint costNum)
    {
        bool bFlag = true;
        ItemBase itemBase = ConfigInstance.Instance().GetItem(itemId);
        uint nVal = HeroData.Instance.GetItem(itemId);
        Transform compose = spriteLink.GetTransform("compose" + idx);
        compose.gameObject.SetActive(true);
        Transform soul = compose.FindChild("soul");
        soul.gameObject.SetActive(false);
        Transform partnerHead = null;
        UISprite qualitySprite = compose.FindChild("Quality").GetComponent<UISprite>();
        UISprite iconSprite = compose.FindChild("Icon").GetComponent<UISprite>();
        IconDynAtlasManager.Instance.SetSprite(iconSprite, itemBase.m_AtlasPath, itemBase.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(qualitySprite, itemBase.Quality);
        partnerHead = compose.FindChild("cover");    

        if (nVal >= costNum)
        {
            compose.FindChild("Label").GetComponent<UILabel>().text = "[00ff00]" + nVal + "[-]/" + costNum;
            partnerHead.gameObject.SetActive(false);
        }
        else
        {
            compose.FindChild("Label").GetComponent<UILabel>().text = "[ff0000]" + nVal + "[-]/" + costNum;
            partnerHead.gameObject.SetActive(true);
            bFlag = false;
        }

        return bFlag;
    }

    /// <summary>
    /// Works like InitItemCost but for a consumption property such as coin. The label shows only
    /// the required amount, coloured by whether the hero's value covers it, and the frame always
    /// uses quality 1.
    /// </summary>
    private bool InitPropCost(int idx, EConsumptionParams paramType, uint num)
    {
        bool bFlag = true;
        Transform compose = spriteLink.GetTransform("compose" + idx);
        compose.gameObject.SetActive(true);
        Transform soul = compose.FindChild("soul");
        soul.gameObject.SetActive(false);
        UIHelper.InitConsumeSprite(compose.FindChild("Icon").GetComponent<UISprite>(), paramType, true);     
        UIHelper.SetQualitySpriteByQuality(compose.FindChild("Quality").GetComponent<UISprite>(), 1);
        uint nVal = HeroData.Instance.GetValByConsumptionType(paramType);
        Transform cvr = compose.FindChild("cover");
        if (nVal >= num)
        {
            compose.FindChild("Label").GetComponent<UILabel>().text = "[00ff00]" + num;
            cvr.gameObject.SetActive(false);
        }
        else
        {
            compose.FindChild("Label").GetComponent<UILabel>().text = "[ff0000]" + num;
            cvr.gameObject.SetActive(true);
            bFlag = false;
        }
        return bFlag;
    }

    /// <summary>
    /// Ignores a zero template id. Otherwise it only sends the upgrade request.
    /// </summary>
    private void OnClickStarUpgrade(GameObject go)
    {
        uint templateId = (uint)go.GetComponent<UIButtonMessage>().data;
        if (templateId == 0)
            return;
        GSNetManager.Instance.SendCGStarUpgradeReq(templateId);
    }
	
    /// <summary>
    /// Order matters: the before pass records the values that ShowPropUpAnim compares against.
    /// </summary>
    public override void RefreshSpec()
	{
		base.RefreshSpec();
        
        RefreshBeforeProp();
        RefreshAfterProp();
        RefreshConsum();
	}

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();

        instance = null;
    }

    /// <summary>
    /// For each recorded slot whose base stat rose, spawns the number prefab beside the
    /// before-column value label and shows the gain. It needs values recorded before the change. A
    /// RefreshSpec run first would overwrite them with the new values, and no gain would show.
    /// </summary>
    public void ShowPropUpAnim()
    {
        if (WarriorDetailPanel.Instance == null)
            return;
        WrapWarrior wWarrior = WarriorDetailPanel.Instance.NowWarrior;
        if (wWarrior == null)
            return;

        Transform beforeTransform = this.spriteLink.GetTransform("before");
        foreach(int pos in pos2LastProps.Keys)
        {
            // Compares the base stat now with the base stat recorded earlier, as the maps are set
            // up.
            uint nowVal = wWarrior.warrior.GetIntProp(pos2BaseProp[pos]);
            // This check keeps the unsigned subtraction below from wrapping. Example: recorded 120
            // and now 135 gives "+15".
            if (nowVal > pos2LastProps[pos])
            {
                UILabel label = beforeTransform.FindChild("L0" + pos + "_01").GetComponent<UILabel>();

                Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(label.transform);

                // 上移数字动画  
                Vector3 vct3 = label.transform.localPosition;
                GameObject go = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani002_TiaoShuZi)) as GameObject;
                UIHelper.AddGO2ExistPanel(label.transform.parent.gameObject, go);
                // Places the new label at the value label's right edge, at its local x plus the
                // widget bounds' max x, on the same y.
                go.transform.localPosition = new Vector3(bounds.max.x + vct3.x, vct3.y, 0);
                UILabel goLabel = NGUITools.GetComponentInChildren<UILabel>(go);
                goLabel.text = "+" + (nowVal - pos2LastProps[pos]);
            }
        }
    }
}
