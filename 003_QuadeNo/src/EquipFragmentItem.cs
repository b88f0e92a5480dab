/*
 * Shows one equipment-fragment stack in the bag and lets the player compose it into equipment.
 * Init takes the fragment's item template id, fills the name and the quality sprites, and uses the
 * fragment's EqualityFlag to find the equipment it composes into. It then shows that equipment's
 * main stat at level 1 with no stars, and wires two clicks: one shows the target item, the other
 * sends a compose request with the flag. Refresh compares the owned count with the item's
 * composeNum to enable or disable the compose button and colour the required amount.
 */
using UnityEngine;
using protocol;
using data;

public class EquipFragmentItem : IBagItemBase 
{
    private SpriteLink spriteLink;
    private uint templateId;

    public override void Init(object info) 
    {
        base.Init(info);
        // (uint)info unboxes, so info must be a boxed uint; any other type throws here.
        templateId = (uint)info;
        ItemBase item = ConfigInstance.Instance().GetItem(templateId);
        if (item == null)
        {
            return;
        }
        spriteLink = gameObject.GetComponent<SpriteLink>();
        UILabel label = spriteLink.GetSpriteText("name");
        LanguageManager.Instance.SetSpriteText(label, Consts.ItemQualityColorStr[(EItemQuality)item.Quality]+item.m_ItemName);
        UISprite icon = spriteLink.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite(icon, item.m_AtlasPath, item.m_SpriteName);
        UISprite quality = spriteLink.GetPackedSprite("quality");
        UIHelper.SetQualitySpriteByQuality(quality, item.Quality);
        UISprite qualityBg = spriteLink.GetPackedSprite("qualityBG");
        UIHelper.SetQualityBGByQuality(qualityBg, item.Quality);
        UISprite jiayi = spriteLink.GetPackedSprite("jiayi");
        UIHelper.SetJiaYiBingDingByQuality(jiayi, item.Quality);
        Transform worth = spriteLink.GetTransform("worth");
        // The worth node is always hidden for fragments.
        worth.gameObject.SetActive(false);
        ItemConfig itemConfig = ConfigInstance.Instance().GetConfigByType(
            ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig;
        // Looks up the equipment linked to this fragment through the shared EqualityFlag.
        // Returning here, or at any later early return, skips the button wiring and the closing
        // Refresh call, so the owned count and the button state stay unset.
        RobInfoBase equleRob = itemConfig.GetRobInfoByEquleFlag(EItemType.ITEM_TYPE_EQUIP, item.EqualityFlag);
        if (equleRob == null)
        {
            return;
        }
        ItemBase robItem = ConfigInstance.Instance().GetItem(equleRob.templateId);
        if (robItem == null)
        {
            return;
        }
        EquipConfig equipConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip)
            as EquipConfig;
        EquipTemplate equip = equipConfig.GetEquipById(robItem.SublistID);
        if (equip == null)
        {
            return;
        }
        // This WrapEquip is a temporary not taken from the bag. It exists only so CalcEquipProp
        // can compute the target equipment's stat at level 1 and 0 stars.
        WrapEquip we = new WrapEquip(null);
        we.equip = new PBEquip();
        we.equip.template_id = equleRob.templateId;
        we.equip.level = 1;
        we.equip.stars = 0;
        //按钮消息设置
        UILabel proText = spriteLink.GetSpriteText("propType");
        LanguageManager.Instance.SetSpriteTextWithStringId(proText, ((EWarriorIntProps)equip.propType1).ToString());
        // Appends a colon after the localized stat name, for example "Attack:".
        proText.text += ":";
        UILabel propValue = spriteLink.GetSpriteText("propValue");
        LanguageManager.Instance.SetSpriteText(propValue, "+"+LuaCalcValue.CalcEquipProp(we));
        //1
        UIButtonMessage check = UIButtonMessage.AttachUIButtonMessageForGO(this.gameObject);
        check.target = this.gameObject;
        check.functionName = "OnClickCheck";
        check.data = robItem.ItemID;
        //2
        check = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("btn").gameObject);
        check.target = this.gameObject;
        check.functionName = "OnClickCompose";
        check.data = equleRob.equleFlag;

        Refresh();
    }

    public override void Refresh()
    {
        base.Refresh();
        UIButton btn = spriteLink.GetButton("btn");
        ItemBase item = ConfigInstance.Instance().GetItem(templateId);
        if (item == null)
        {
            return;
        }
        uint num= HeroData.Instance.GetItem(templateId);
        spriteLink.GetSpriteText("num").text = num.ToString();
        // For example, with 3 fragments owned and a composeNum of 10, the button is disabled and
        // the required 10 is wrapped in "[ff0000]...[-]" colour markup so it shows red.
        if (num < item.composeNum)
        {
            btn.isEnabled = false;
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("composeNum"), "static.equipfragment.canCompose",
                new object[]{"[ff0000]"+item.composeNum+"[-]"});
        }
        else
        {
            btn.isEnabled = true ;
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("composeNum"), "static.equipfragment.canCompose", 
                new object[] { item.composeNum });
        }
    }

    private void OnClickCheck(GameObject go) 
    {
        uint itemId = (uint)go.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowItem(itemId);
        
    }

    private void OnClickCompose(GameObject go)
    {
        uint equleFlag = (uint)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendCGFragmentComposeReq(equleFlag,(uint)EItemType.ITEM_TYPE_EQUIP);
    }
}
