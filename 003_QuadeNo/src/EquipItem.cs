/*
 * Shows one owned piece of equipment in the bag, found by its unique id in the equipment bag. Init
 * resolves the item config and the equip template, then fills the name, icon, quality, type and
 * owner. It wires the action button according to the bag controller's mode: assemble or switch in
 * the assembly UI, strengthen otherwise. Refresh re-reads the equipment from the bag each time, so
 * level, stars and stat value follow server changes. Clicking the entry opens a detail view,
 * assembling sends an install request and closes the bag, and strengthening opens the strengthen
 * panel for this id.
 */
using UnityEngine;
using System.Linq;
using data;
using protocol;

public class EquipItem : IBagItemBase
{
    private ItemBase item;
    private SpriteLink spriteLink;
    private WrapPBUniqueId id;
    /// <summary>
    /// Set in Init before spriteLink, so whenever Refresh gets past its spriteLink check, et is
    /// already set.
    /// </summary>
    private EquipTemplate et;

    public override void Init(object info)
    {
        base.Init(info);
        // info must be a WrapPBUniqueId; any other value leaves id null and Init stops with
        // nothing drawn.
        id = info as WrapPBUniqueId;
        if (id == null)
        {
            return;
        }
        WrapEquip we = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(id);
        if (we == null)
        {
            return;
        }
        item = ConfigInstance.Instance().GetItem(we.equip.template_id);
        if (item == null)
        {
            return;
        }
        EquipConfig equipConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig;
        et = equipConfig.GetEquipById(item.SublistID);
        if (et == null)
        {
            return;
        }
        spriteLink = gameObject.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName+"[-]");
        UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("grade"), item.Quality);
        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath,item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("quality"), item.Quality);
        UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualityBG"), item.Quality);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("type"), LanguageManager.Instance.GetTextById(((EEquipType)et.equipType).ToString()));
        // A cardId of 0 means the equipment is not worn, so the owner label is hidden.
        if (we.cardId == 0)
        {
            spriteLink.GetTransform("card").gameObject.SetActive(false);
        }
        else
        {
            spriteLink.GetTransform("card").gameObject.SetActive(true);
            WrapWarrior ww =  HeroData.Instance.GetWarriorById(we.cardId);
            ItemBase ir =ConfigInstance.Instance().GetItem(ww.warrior.templateId);
            if (ir == null)
            {
                return;
            }
            string name =string.Empty;
            // For the hero, the name comes from HeroData.HeroName tinted by the warrior's quality.
            // For other warriors, the name and quality come from the item looked up by cardId.
            if (ww.warrior.isHero)
            {
                name = Consts.ItemQualityColorStr[(EItemQuality)ir.Quality] + HeroData.Instance.HeroName;
            }
            else
            {
                ItemBase cardIr = ConfigInstance.Instance().GetItem(we.cardId);
                name = Consts.ItemQualityColorStr[(EItemQuality)cardIr.Quality] + cardIr.m_ItemName;
            }
            // The owner name is passed as an argument to the localized "owner" string.
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("owner"), "owner", new object[] { name });
        }
        UIButtonMessage uim = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
        uim.target = this.gameObject;
        Transform sign = spriteLink.GetTransform("sign");
        sign.gameObject.SetActive(false);
        // In the assembly UI the button reads "switch" when replacing an equipped item and
        // "assemble" otherwise; both routes lead to OnClickAssemble.
        if (BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
        {//安装界面
           if(BagManager.Instance.CurrentBagShowController.IsChange)
           {
               LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "bag.equip.switch");
           }
           else
           {
               LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "bag.equip.assemble");
           }
            uim.functionName = "OnClickAssemble";
            EquipAssembleData aData = BagManager.Instance.CurrentBagShowController.AssemblyData as EquipAssembleData;
            // Without assembly data, Init returns before wiring the entry click and before calling
            // Refresh.
            if (aData == null)
            {
                return;
            }
            // The sign marker shows only when this equipment's template id is in the assembly
            // data's karmaObjTemplateIds.
            if (aData.karmaObjTemplateIds.Contains(item.ItemID))
            {
                sign.gameObject.SetActive(true);
            }
        }
        else
        {//背包界面
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "bag.equip.strengthen");
            uim.functionName = "OnClickStrengthen";
        }
        uim = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
        uim.target = this.gameObject;
        uim.functionName = "OnClickOneItem";
        Refresh();
    }

    private void OnClickOneItem(GameObject go)
    {
        // The equipment is fetched again by id so the detail view gets its current state, not the
        // state from Init.
        WrapEquip we = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(id);
        if (we == null)
        {
            return;
        }
        // The detail view gets the Assembly mode and the controller's IsChange flag in the
        // assembly UI, or the InBag mode with false otherwise.
        if (BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
        {
            GameSceneController.Instance.InitEquipItemSecondaryUI(we, ENModalType.Assembly, BagManager.Instance.CurrentBagShowController.IsChange);
        }
        else
        {
            GameSceneController.Instance.InitEquipItemSecondaryUI(we, ENModalType.InBag, false);
        }
    }

    private void OnClickStrengthen(GameObject go)
    {
        GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_013Equip);
        if (prefab == null)
        {
            Debug.LogError("Prefab not found.");
            return;
        }

        // The local named gameObject hides the component's own gameObject inside this method. The
        // new panel is told to open on the Strengthen tab for this unique id, and is then shown on
        // the GS_CMAP camera under the GS_UI_MAIN anchor.
        GameObject gameObject = Instantiate(prefab) as GameObject;
        EquipStrengthenPanel esPanel = gameObject.GetComponent<EquipStrengthenPanel>();
        esPanel.SetStartPanelIndex(EquipStrengthenPanel.EquipStrengthenPanelIndex.Strengthen);
        esPanel.SetInitInfo(id);

        GameSceneController.Instance.ShowGO(
            (int)GameSceneController.CAMERA_LAYER.GS_CMAP,
            (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
            gameObject);
    }

    private void OnClickAssemble(GameObject go)
    {
        if (BagManager.Instance.CurrentBagShowController == null || id == null)
        {
            return;
        }
        EquipAssembleData aData = BagManager.Instance.CurrentBagShowController.AssemblyData as EquipAssembleData;
        if (aData == null)
        {
            return;
        }
        // Installs the equipment on the warrior taken from the assembly data, then closes the bag
        // at once without waiting for a reply.
        SendCGInstallEquipReq(aData.warriorTemplateId, id.m_uniqueId);
        BagManager.Instance.CurrentBagShowController.CloseNowBag();
    }
    public override void Refresh()
    {
        if (spriteLink == null || id == null)
        {
            return;
        }
        WrapEquip we = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(id);
        if (we == null)
        {
            return;
        }
        // Level 0 hides the level badge; any other level is shown through the "lvAppend" string.
        if (we.equip.level == 0)
        {
            spriteLink.GetTransform("level").gameObject.SetActive(false);
        }
        else
        {
            spriteLink.GetTransform("level").gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"), "lvAppend", new object[] { we.equip.level });
        }
        // The stored star count counts half stars. For example, stars = 5 gives 2.5; child 01 gets
        // j = 2.5 and child 02 gets j = 1.5, so both show full stars. Child 03 gets j = 0.5 and
        // shows a half star, and from child 04 on j ≤ 0, so those stay hidden.
        float stars = (float)we.equip.stars / 2;
        uint maxStars = et.maxStarCount;
        Transform star = spriteLink.GetTransform("star");
        for (int i = 0; i < star.childCount; ++i)
        {
            float j = stars - i;
            if (j > 0)
            {
                // Star children are looked up by the names "01", "02" and so on, built from the
                // loop index.
                star.FindChild("0" + (i + 1)).gameObject.SetActive(true);
                if (j < 1)
                {
                    star.FindChild("0" + (i + 1)).GetComponent<UISprite>().spriteName = Consts.HalfStar;
                }
                else
                {
                    star.FindChild("0" + (i + 1)).GetComponent<UISprite>().spriteName = Consts.Star;
                }
            }
            else
            {
                star.FindChild("0" + (i + 1)).gameObject.SetActive(false);
            }
        }
        Transform starBG = spriteLink.GetTransform("starBG");
        for (int i = 0; i < starBG.childCount; ++i)
        {
            // Shows the first maxStarCount background slots. For example, with maxStarCount 3 and
            // five children, 01–03 are shown and 04–05 are hidden.
            if (i + 1 > maxStars)
            {
                starBG.FindChild("0" + (i + 1)).gameObject.SetActive(false);
            }
            else
            {
                starBG.FindChild("0" + (i + 1)).gameObject.SetActive(true);
            }
        }
        Transform price = spriteLink.GetTransform("price");
        price.gameObject.SetActive(false);
        string bonusText =string.Empty;
        // The stat name is found by using the EWarriorIntProps enum name of propType1 as the text
        // id.
        bonusText+= LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)et.propType1);
        // The value comes from CalcEquipProp on the live bag entry, so it reflects the current
        // level and stars.
        uint propValue = LuaCalcValue.CalcEquipProp(we);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("bonus"), bonusText + ":");
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("propValue"), "+"+propValue.ToString());
    }

    /// <summary>
    /// The message name string passed to SendData matches the request type's full name.
    /// </summary>
    private void SendCGInstallEquipReq(uint warriorTemplateId, PBUniqueId id)
    {
        CGInstallEquipReq req = new CGInstallEquipReq();
        req.id = id;
        req.warrior = warriorTemplateId;
        GSNetManager.Instance.SendData("protocol.CGInstallEquipReq", req, false);
    }
}
