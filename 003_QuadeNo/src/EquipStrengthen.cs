/*
 * Shows the strengthen page for one equipment item and sends single or one-key upgrade requests.
 * Awake reads the item id from EquipStrengthenPanel and resolves the bag entry, item config and
 * equipment template. OnStart wires both buttons, fills the fixed fields, then RefreshSpec draws
 * stars, gem slots, current and next-level values and cost. RefreshSpec, ShowStrengthenAnim and
 * ShowChangeNotice read the entry from the hero's equipment bag on every call, so calling them
 * again picks up the current level and stars. ShowChangeNotice compares against the oldEquip
 * snapshot and then replaces it.
 */
using UnityEngine;
using protocol;
using data;


/// <summary>
//class：  装备强化
/// </summary>
public class EquipStrengthen : IPanelBase {

    /// <summary>
    /// Font size used for both notices in ShowChangeNotice.
    /// </summary>
    private const int WAVE_LABEL_SIZE = 35;        // 字体大小

    /// <summary>
    /// Assigned in Awake and set back to null in OnDestroyCallBack, so Instance is null before the
    /// page awakes or after it is destroyed.
    /// </summary>
    private static EquipStrengthen instance;
    public static EquipStrengthen Instance     // 实例化自身
    {
        get { return instance; }
    }

    private SpriteLink spriteLink;
    /// <summary>
    /// Copied from EquipStrengthenPanel; when it is null, RefreshData is skipped and item and et
    /// stay unset.
    /// </summary>
    private WrapPBUniqueId m_Id;                   // 物品唯一ID
    private ItemBase item;
    private EquipTemplate et;
    /// <summary>
    /// Bag entry taken on the first RefreshData, used by ShowChangeNotice as the "before" value and
    /// then replaced with the current entry.
    /// </summary>
    private WrapEquip oldEquip;
    /// <summary>
    /// At most one strengthen animation is kept; it is destroyed before a new one is shown or
    /// before a one-key request is sent.
    /// </summary>
    GameObject nowAniGO = null;

    /// <summary>
    /// SetInitInfo runs here, so EquipStrengthenPanel.SetInitInfo(id) has to be called before this
    /// component awakes.
    /// </summary>
    void Awake() {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        SetInitInfo();
    }

    public void SetInitInfo() {
        m_Id = EquipStrengthenPanel.Instance.GetGlobeUniqueId();
        if (m_Id == null) {
            return;
        }
        RefreshData();
    }

    /// <summary>
    /// Resolves the chain id → bag entry → item config → equipment template, returning early at the
    /// first missing link, which leaves later fields unset.
    /// </summary>
    void RefreshData() {
        WrapEquip kw = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);
        // Only the first call fills the snapshot; later calls leave it for ShowChangeNotice to
        // update.
        if (oldEquip == null) {
            oldEquip = kw;
        }
        if (kw == null) {
            return;
        }

        PBEquip myquip = kw.equip;
        if (myquip == null) {
            return;
        }

        item = ConfigInstance.Instance().GetItem(myquip.template_id);
        if (item == null) {
            return;
        }

        // The equipment template is found through the item's SublistID, not its template id.
        et = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);
     }

    /// <summary>
    /// UIButtonMessage calls the named method on this object when the button is clicked, so
    /// renaming OnClickStrengthen or OnClickAdvancedStrengthen breaks these bindings.
    /// </summary>
    protected override void OnStart() {

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("strengthenBtn").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickStrengthen";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("oneKeyStrengthenBtn").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickAdvancedStrengthen";

        Init();

        // The hero level is passed as the argument because RefreshSpec caps strengthening at the
        // hero level.
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("maxlv"), "static.equipstrengthen.maxlv", HeroData.Instance.GetHeroIntProp(EWarriorIntProps.EWIP_LEVEL));
    }

    protected override void OnDestroyCallBack() {
        base.OnDestroyCallBack();
        instance = null;
    }

    void Init() {
        // The quality colour prefix opens an NGUI colour tag that "[-]" closes.
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(EItemQuality)(int)item.Quality] + item.m_ItemName + "[-]");
        UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("quality"), item.Quality);
        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);

        UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("bgquality"), item.Quality);
        UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualitybg"), item.Quality);

        // The equipment type enum name is used as the text id.
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("type"), ((data.EEquipType)(int)et.equipType).ToString(), null);

        WrapEquip kw = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);

        Transform starparent = spriteLink.GetTransform("starBG");
        starparent.gameObject.SetActive(true);

        // Background star slots from maxStarCount up are hidden; children are named "0" + index,
        // so with maxStarCount 3 and 5 children "03" and "04" are hidden.
        for (int i = (int)et.maxStarCount; i < starparent.childCount; ++i) {
            starparent.FindChild("0" + i).gameObject.SetActive(false);
        }

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("explain"), item.effect);
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("primi"), "primi", et.primiVal1);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("proptype"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)et.propType1).ToString()) + ":");
        RefreshSpec();
        Refresh();
    }


    /// <summary>
    /// Destroys any animation still showing, then spawns a new one on the UI animation layer with
    /// the level read from the bag at this moment.
    /// </summary>
    public void ShowStrengthenAnim() {
        if (nowAniGO != null) {
            Destroy(nowAniGO);
        }

        nowAniGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.Ani011_HeCheng);
        UILabel lt = nowAniGO.transform.FindChild("Label").GetComponent<UILabel>();
        TweenScale tscale = lt.GetComponent<TweenScale>();
        tscale.eventReceiver = this.gameObject;
        // The tween calls MakeAniCoverInvailid by name on this object when the label's scale tween
        // ends.
        tscale.callWhenFinished = "MakeAniCoverInvailid";

        WrapEquip kw = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);
        LanguageManager.Instance.SetSpriteTextWithStringId(lt, "static.equipstrengthen.tolevel", kw.equip.level);
    }

    /// <summary>
    /// Turns off the animation's BoxCollider once the label tween finishes, so the finished
    /// animation no longer catches clicks; returns quietly if the animation or collider is gone.
    /// </summary>
    void MakeAniCoverInvailid(UITweener tween) {
        if (nowAniGO == null) {
            return;
        }

        BoxCollider box = nowAniGO.GetComponent<BoxCollider>();

        if (box == null) {
            return;
        }

        box.enabled = false;
    }

    public override void RefreshSpec() {
        base.RefreshSpec();

        EquipStrengthenPanel.Instance.SetGoldTranState(false);

        WrapEquip kw = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);

        // Growth is shown as a percentage: the Lua growth value divided by PERCENT_BASE, times
        // 100.
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("growth"), "growth", ((float)LuaCalcValue.GetEquipGrowthValue(kw) / Consts.PERCENT_BASE) * 100f);

        
        // Stars are stored in half steps. For stars = 5, showStar is 2.5: child 00 (delta 2.5) and
        // 01 (1.5) show full stars, 02 (0.5) shows a half star, 03 onward (delta ≤ 0) are hidden.
        float showStar = (float)(kw.equip.stars) / 2;
        uint starCount = et.maxStarCount;

        Transform starparent = spriteLink.GetTransform("star");
        starparent.gameObject.SetActive(true);
        for (int i = 0; i < starparent.childCount; ++i) {
            float delta = showStar - i;
            if (delta > 0) {
                starparent.FindChild("0" + i).gameObject.SetActive(true);
                if (delta < 1) {
                    starparent.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.HalfStar;
                } else {
                    starparent.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.Star;
                }
            } else {
                starparent.FindChild("0" + i).gameObject.SetActive(false);
            }
        }

        // The first hole holds a gem item id, with 0 meaning empty, which shows "static.none". If
        // the item or gem lookup fails, the label keeps its earlier text.
        if (kw.equip.holes.Count > 0 && kw.equip.holes[0] != 0) {
            ItemBase gemItem = ConfigInstance.Instance().GetItem(kw.equip.holes[0]);
            if (gemItem != null) {
                GemBase gb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(gemItem.SublistID);
                if (gb != null) {
                    // The two percent-type properties are shown as propValue / PERCENT_BASE × 100
                    // with two decimals and a "%"; every other property shows the raw value.
                    if (gb.propType == (int)EWarriorIntProps.WARRIOR_INT_PROPERTY_HURT_ADD_PERCENT || gb.propType == (int)EWarriorIntProps.WARIOR_INT_PROPERTY_PHYSICAL_DAMAGE_ADD_PERCENT) {
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop1"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)gb.propType).ToString()) + "+" + ((float)gb.propValue / Consts.PERCENT_BASE * 100f).ToString("f2") + "%");
                    } else {
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop1"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)gb.propType).ToString()) + "+" + gb.propValue);
                    }
                }
            }
        }else {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("gemprop1"), "static.none", null);
        }

        // Same rules as the first slot, applied to the second hole.
        if (kw.equip.holes.Count > 1 && kw.equip.holes[1] != 0) {
            ItemBase gemItem = ConfigInstance.Instance().GetItem(kw.equip.holes[1]);
            if (gemItem != null) {
                GemBase gb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(gemItem.SublistID);
                if (gb != null) {
                    if (gb.propType == (int)EWarriorIntProps.WARRIOR_INT_PROPERTY_HURT_ADD_PERCENT || gb.propType == (int)EWarriorIntProps.WARIOR_INT_PROPERTY_PHYSICAL_DAMAGE_ADD_PERCENT) {
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop2"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)gb.propType).ToString()) + "+" + ((float)gb.propValue / Consts.PERCENT_BASE * 100f).ToString("f2") + "%");
                    } else {
                        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("gemprop2"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)gb.propType).ToString()) + "+" + gb.propValue);
                    }
                }
            }
        } else {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("gemprop2"), "static.none", null); 
        }

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("prop"), LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)et.propType1).ToString()) + "：+" + LuaCalcValue.CalcEquipProp(kw));
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("lv"), LanguageManager.Instance.GetTextById("static.equipstrengthen.lv") + kw.equip.level);
        spriteLink.GetSpriteText("propvalue").text = string.Empty + LuaCalcValue.CalcEquipProp(kw);
        // Next-level preview: same template and stars, level + 1.
        spriteLink.GetSpriteText("strengthenvalue").text = string.Empty + LuaCalcValue.CalcEquipProp(kw.equip.template_id, kw.equip.level + 1, kw.equip.stars);
        spriteLink.GetSpriteText("primilv").text = string.Empty + kw.equip.level;
        spriteLink.GetSpriteText("strengthenlv").text = string.Empty + (kw.equip.level + 1);
        // Cost depends on the item quality and the current level, not the next one.
        spriteLink.GetSpriteText("cost").text = string.Empty + LuaCalcValue.GetEquipUpgradeConsumptionCoin(item.Quality, kw.equip.level);


        uint hero_level = HeroData.Instance.GetHeroIntProp(EWarriorIntProps.EWIP_LEVEL);
        // Strengthening stops at the hero level: both buttons are disabled and the strengthen
        // button is relabelled. Nothing in this class enables them again.
        if (kw.equip.level >= hero_level) {
            UIButton tmpbt = spriteLink.GetButton("strengthenBtn");
            tmpbt.isEnabled = false;
            LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(tmpbt.gameObject), "static.strengthen.maxlv", null);
            tmpbt = spriteLink.GetButton("oneKeyStrengthenBtn");
            tmpbt.isEnabled = false;
        }

        
    }

    /// <summary>
    /// Shows the hero's current coin count.
    /// </summary>
    public override void Refresh() {
        base.Refresh();
        spriteLink.GetSpriteText("gold").text = string.Empty + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin);
    }

    /// <summary>
    /// Does nothing until a snapshot exists. Shows a green "+" or red "−" notice for the main
    /// property and a price notice, each by difference. ShowNotice is still called with an empty
    /// string when the values are equal. The snapshot is then replaced, so the next call compares
    /// against this state.
    /// </summary>
    public void ShowChangeNotice() {
        if (oldEquip != null) {
            WrapEquip kw = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);

            if (kw == null) {
                return;
            }

            string msgStr = string.Empty;
            if (LuaCalcValue.CalcEquipProp(kw) > LuaCalcValue.CalcEquipProp(oldEquip)) {
                msgStr = "[00ff00]" + LanguageManager.Instance.GetTextByIdWithArgs(((EWarriorIntProps)(int)et.propType1).ToString(), null) + " + " + (LuaCalcValue.CalcEquipProp(kw) - LuaCalcValue.CalcEquipProp(oldEquip)) + "[-]";
            } else if (LuaCalcValue.CalcEquipProp(kw) < LuaCalcValue.CalcEquipProp(oldEquip)) {
                msgStr = "[ff0000]" + LanguageManager.Instance.GetTextByIdWithArgs(((EWarriorIntProps)(int)et.propType1).ToString(), null) + " - " + (LuaCalcValue.CalcEquipProp(oldEquip) - LuaCalcValue.CalcEquipProp(kw)) + "[-]";
            }
            GameSceneController.Instance.ShowNotice(msgStr, WAVE_LABEL_SIZE);
            string priceStr = string.Empty;
            if (kw.GetPrice() > oldEquip.GetPrice()) {
                priceStr = LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.price", null) + " + " + (kw.GetPrice() - oldEquip.GetPrice());
            } else if (kw.GetPrice() < oldEquip.GetPrice()) {
                priceStr = LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.price", null) + " - " + (oldEquip.GetPrice() - kw.GetPrice());
            }
            GameSceneController.Instance.ShowNotice(priceStr, WAVE_LABEL_SIZE);
            oldEquip = kw;
        }
    }

    /// <summary>
    /// Sends a single-level upgrade request for this item's unique id.
    /// </summary>
    void OnClickStrengthen() {
        GSNetManager.Instance.SendCGUpgradeEquipReq(m_Id.m_uniqueId);
    }

    /// <summary>
    /// Checks the VIP level first. GetOpenFuncVIPLevel fills vipLVLimit by ref, and a lower VIP
    /// level shows an error with that limit and sends nothing.
    /// </summary>
    void OnClickAdvancedStrengthen() {

        uint vipLVLimit =0;
        ConfigInstance.Instance().GetOpenFuncVIPLevel(data.EVIPControlType.EVIPC_OneKey_StrenthenEqip, ref vipLVLimit);

        if (ConfigInstance.Instance().GetMyVIPLV() < vipLVLimit) {
            ISceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.onekeyviplimit", vipLVLimit), string.Empty);
            return;
        }

        // Removes the current animation before the request goes out.
        if (nowAniGO != null) {
            Destroy(nowAniGO);
        }

        protocol.CGFastUpgradeEquipReq req = new protocol.CGFastUpgradeEquipReq();
        req.id = m_Id.m_uniqueId;
        // The message is sent with its protocol type name as a string.
        GSNetManager.Instance.SendData("protocol.CGFastUpgradeEquipReq", req, false);
    }

}
