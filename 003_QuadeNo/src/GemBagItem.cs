/*
 * Shows one gem type in the bag, keyed by the item template id passed as info. Init loads the item
 * config and the gem template, then shows the icon, name, effect stat, value and level. It sets
 * the button to inlay in the assembly UI, or to upgrade through combining when a next gem exists.
 * Refresh shows the owned count. A combine click checks the owned count against the template's
 * needNum, shows a confirm dialog, and sends the synthesis request only when the player agrees. An
 * inlay click sends the gem to the equipment slot named in the assembly data and closes the bag.
 */
using UnityEngine;
using protocol;
using data;

public class GemBagItem : IBagItemBase
{
    private ItemBase item;
    private GemBase gemTemplate;
    private SpriteLink spriteLink;

    public override void Init(object info)
    {
        base.Init(info);
        // (uint)info unboxes, so info must be a boxed uint template id. OnClickCombine reads the
        // same value back from itemInfo.
        item = ConfigInstance.Instance().GetItem((uint)info);
        if (item == null)
        {
            return;
        }
        GemConfig gemConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig;
        gemTemplate = gemConfig.GetGemById(item.SublistID);
        if (gemTemplate == null)
        {
            return;
        }
        spriteLink = gameObject.GetComponent<SpriteLink>();
        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath,item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("quality"), item.Quality);
        UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualityBG"), item.Quality);
        UILabel lt = spriteLink.GetSpriteText("itemName");
        LanguageManager.Instance.SetSpriteText(lt, Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
        lt = spriteLink.GetSpriteText("effect");
        // The effect name is found by using the EWarriorIntProps enum name of the gem's propType
        // as the text id, then passed into "bag.gem.effect".
        string effect = LanguageManager.Instance.GetTextById(string.Empty + (EWarriorIntProps)gemTemplate.propType);
        LanguageManager.Instance.SetSpriteTextWithStringId(lt, "bag.gem.effect", new object[] {effect });

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("effectValue"), gemTemplate.propValue.ToString());
        lt = spriteLink.GetSpriteText("lv");
        LanguageManager.Instance.SetSpriteTextWithStringId(lt, "lvAppend", new object[] { gemTemplate.level });
        //按钮消息
        UIButtonMessage uim = null;
        uim = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
        uim.target = this.gameObject;
        uim.functionName = "OnClickCheck";
        UIButton btn = spriteLink.GetButton("btn");
        if (BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
        {
            // In the assembly UI the button reads "inlay" for an empty slot and "change" when
            // IsChange is set; both call OnClickInlay.
            if (!BagManager.Instance.CurrentBagShowController.IsChange)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(btn.gameObject), "bag.gem.inlay");
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(btn.gameObject),"static.change");
            }
            spriteLink.GetTransform("maxLevel").gameObject.SetActive(false);
            btn.gameObject.SetActive(true);
            uim = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
            uim.functionName = "OnClickInlay";
            uim.target = this.gameObject;
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "static.upgrade");
            // An afterGemId of 0 marks the top level: the max-level tip is shown and the upgrade
            // button is hidden.
            if (gemTemplate.afterGemId == 0)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("tip"), "bag.gem.maxLevel");
                btn.gameObject.SetActive(false);
            }
            else
            {
                btn.gameObject.SetActive(true);
                // The tip text is cleared so a max-level message cannot linger on an upgradable
                // gem.
                spriteLink.GetSpriteText("tip").text=string.Empty;
                btn.gameObject.SetActive(true);
                uim = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
                uim.functionName = "OnClickCombine";
                uim.target = this.gameObject;
            }
        }
        Refresh();
    }

    public override void Refresh()
    {
        base.Refresh();
        // spriteLink is set only after both config lookups succeed, so this check also guarantees
        // that item is set.
        if (spriteLink == null)
        {
            return;
        }
        UILabel lt = spriteLink.GetSpriteText("ownNum");
        uint num = HeroData.Instance.GetItem(item.ItemID);
        lt.text = string.Empty + HeroData.Instance.GetItem(item.ItemID);
    }

    private void OnClickCheck()
    {
        // The detail view gets the Assembly mode in the assembly UI, or the InBag mode otherwise.
        if(BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
        {
            GameSceneController.Instance.InitGemItemSecondaryUI(item.ItemID, ENModalType.Assembly, null);
        }
        else
        {
            GameSceneController.Instance.InitGemItemSecondaryUI(item.ItemID, ENModalType.InBag, null);
        }
    }

    private void OnClickInlay(GameObject go)
    {
        if (BagManager.Instance.CurrentBagShowController == null)
        {
            return;
        }
        GemAssembleData gaData = BagManager.Instance.CurrentBagShowController.AssemblyData as GemAssembleData;
        if (gaData == null)
        {
            return;
        }
        // Inlays into the equipment and slot index stored in the assembly data, then closes the
        // bag at once.
        SendCGGemInlayReq(gaData.equipId, gaData.idx);
        BagManager.Instance.CurrentBagShowController.CloseNowBag();
    }

    private void OnClickCombine(GameObject go)
    {
        // Counts this gem template in the gem bag, using the template id that Init stored in
        // itemInfo.
        uint fragmentNum = HeroData.Instance.GetBagByType(EBagType.BagType_Gem).GetTemplateItemNum((uint)itemInfo);
        // With fewer gems than needNum, the player sees a notice. Its handler ignores which button
        // was pressed and only closes the dialog.
        if (fragmentNum < gemTemplate.needNum)
        {
            GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,false,
                LanguageManager.Instance.GetTextByIdWithArgs("bag.gem.combineTip", new object[] { gemTemplate.needNum }),
                LanguageManager.Instance.GetTextById("static.cancel"),
                LanguageManager.Instance.GetTextById("static.sure"), OnClickWarningModalBtn, string.Empty);
            return;
        }
        // Integer division rounds down to whole combines. For example, with 7 gems and needNum 3,
        // num is 2 and the dialog reports that 6 gems will be used.
        uint num = fragmentNum/gemTemplate.needNum;
        fragmentNum = num * gemTemplate.needNum;
        ItemBase afterGem = ConfigInstance.Instance().GetItem(gemTemplate.afterGemId);
        if (afterGem == null)
        {
            return;
        }
        GemConfig afterGemConfig =
            ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig;
        GemBase afterGemTemp = afterGemConfig.GetGemById(afterGem.SublistID);
        if (afterGemTemp == null)
        {
            return;
        }
        // The arguments are, in order: gems used, current level, current name, gems produced, next
        // level, next name.
        string content = LanguageManager.Instance.GetTextByIdWithArgs("bag.gem.combineDesc", 
            new object[] { fragmentNum,gemTemplate.level,item.m_ItemName,num,afterGemTemp.level ,afterGem.m_ItemName });
        GameSceneController.Instance.ShowPromptModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,ERemindTipType.GemCombine,
            LanguageManager.Instance.GetTextById("bag.gem.combineTitle"),
            content, null, OnAgreeGemCombine);
    }

    private void OnAgreeGemCombine(object obj)
    {
        SendCGGemSyntheticReq();
    }

    /// <summary>
    /// Closes the dialog on the given anchor layer whichever button was pressed.
    /// </summary>
    private void OnClickWarningModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
    {
        GameSceneController.Instance.CloseModalDialog(anchorLayer);
    }

    /// <summary>
    /// gem_id is the gem's item template id, and index is the socket slot on the target equipment.
    /// </summary>
    private void SendCGGemInlayReq(PBUniqueId equipId,uint index)
    {
        CGGemInlayReq req = new CGGemInlayReq();
        req.id = equipId;
        req.gem_id = item.ItemID;
        req.index = index;
        GSNetManager.Instance.SendData("protocol.CGGemInlayReq", req,false);
    }

    /// <summary>
    /// The request carries only the gem's item id; the num worked out in OnClickCombine is used
    /// only in the dialog text.
    /// </summary>
    private void SendCGGemSyntheticReq()
    {
        CGGemSyntheticReq req = new CGGemSyntheticReq();
        req.item_id = item.ItemID;
        GSNetManager.Instance.SendData("protocol.CGGemSyntheticReq", req,false);
    }
}
