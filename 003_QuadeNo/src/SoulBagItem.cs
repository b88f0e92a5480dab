/*
 * Shows one soul item in the soul list: its name, icon, quality frames, the growth trait of its
 * warrior, and the owned count against the recruit cost. The item id passed to Init is kept in id
 * and read again by Refresh and the recruit handler. The soul's EqualityFlag is used in two ways:
 * Init looks it up as the piece item, and Refresh checks it as a warrior id to see whether that
 * warrior has been recruited.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class SoulBagItem : IBagItemBase
{
	SpriteLink spriteLink = null;
	uint id;
	
	public override void Init (object info)
	{
		
		base.Init (info);

        // info must be a boxed uint. The unboxing cast throws for any other type, such as a boxed
        // int.
        id = (uint)info;
		ItemBase item = ConfigInstance.Instance().GetItem(id); // 该魂魄的ItemBase
		if (item == null)
		{
			return;
		}
		spriteLink = this.gameObject.GetComponent<SpriteLink>();
        UILabel nameLabel = spriteLink.GetSpriteText("name");
        LanguageManager.Instance.SetSpriteText(nameLabel, Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName);
        UISprite wuflag = spriteLink.GetPackedSprite("warrior");
        IconDynAtlasManager.Instance.SetSprite(wuflag, item.m_AtlasPath, item.m_SpriteName);
        UISprite quality = spriteLink.GetPackedSprite("quality");
        UIHelper.SetQualitySpriteByQuality(quality, item.Quality);
        UISprite bg = spriteLink.GetPackedSprite("qualityBG");
        UIHelper.SetQualityBGByQuality(bg, item.Quality);
        UISprite jiayi = spriteLink.GetPackedSprite("jiayi");
        UIHelper.SetJiaYiBingDingByQuality(jiayi, item.Quality);
        Transform checkTransform = spriteLink.GetTransform("check");
        checkTransform.gameObject.SetActive(false);

        Dictionary<int, EWarriorIntProps> dict = new Dictionary<int, EWarriorIntProps>();
        dict[0] = EWarriorIntProps.EWIP_QUC_UP;
        dict[1] = EWarriorIntProps.EWIP_HP_UP;
        dict[2] = EWarriorIntProps.EWIP_ATK_UP;
        dict[3] = EWarriorIntProps.EWIP_MO_UP;
        dict[4] = EWarriorIntProps.EWIP_STA_UP;
        dict[5] = EWarriorIntProps.EWIP_CRI_UP;
        dict[8] = EWarriorIntProps.WARRIOR_INT_PROPERTY_PARRY_ADD;
        dict[11] = EWarriorIntProps.WARRIOR_INT_PROPERTY_HURT_RESIST;
        dict[12] = EWarriorIntProps.EWIP_LEVEL;
		
		// EqualityFlag leads to a piece item. The piece's SublistID gives the warrior config,
		// which must have a props entry. Any missing link returns before the click handler and
		// Refresh.
		ItemBase piece = ConfigInstance.Instance().GetItem(item.EqualityFlag);
		if (piece == null)
		{
			return;
		}

        WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(piece.SublistID);
		if (warriorBase == null)
		{
			return;
		}
        WarriorPropsBase warriorPropsBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_WarriorProps) as WarriorPropsConfig).GetWarriorPropsById(warriorBase.warrorPropsId);
		if (warriorPropsBase == null)
		{
			return;
		}

        UILabel desc = spriteLink.GetSpriteText("desc");
        // A growthTrait of 0 clears the description. Any other value is turned into its enum name
        // and used as the string id.
        if (warriorBase.growthTrait == 0)
        {
            desc.text = string.Empty;
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(desc, "" + (EWarriorTraits)warriorBase.growthTrait);
        }

        // The whole row is clickable and carries the piece item id, which OnClickCheck reads back.
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(this.gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickCheck";
        msg.data = piece.ItemID;

		Refresh();
	}

	public override void Refresh ()
	{
		base.Refresh ();
		ItemBase item = ConfigInstance.Instance().GetItem(id); // 该魂魄的ItemBase
		if (item != null)
		{
			uint num = HeroData.Instance.GetItem(item.ItemID); // 该魂魄的数量
			if (spriteLink != null)
			{
                UILabel numLabel = spriteLink.GetSpriteText("num");
                UILabel ownLabel = spriteLink.GetSpriteText("ownTitle");
                UILabel composeLabel = spriteLink.GetSpriteText("composeNum");
                UIButton btn = spriteLink.GetButton("btn");
				LanguageManager.Instance.SetSpriteText(numLabel, num.ToString());
                LanguageManager.Instance.SetSpriteTextWithStringId(ownLabel, "static.ownnum");
                // A warrior already owned under EqualityFlag hides the recruit button and greys
                // the status text.
                if (HeroData.Instance.GetWarriorById(item.EqualityFlag) != null)
                {
                    btn.gameObject.SetActive(false); // 招募按钮关闭
                    numLabel.text = string.Empty + num; //数目颜色也关闭

                    LanguageManager.Instance.SetSpriteTextWithStringId(composeLabel, "static.hunpo.hasRecruited"); 
                    composeLabel.color = Color.gray;       
				}
				else
				{
                    btn.gameObject.SetActive(true);
                    // The cost depends on quality alone. Owning 30 against a cost of 50 shows
                    // "30/50" with 30 in red and disables the button. Owning 60 shows "60/50" with
                    // a green status and wires the recruit handler.
                    uint needNum = LuaCalcValue.CalcGetRecuritCost(item.Quality);
					if (num < needNum)
					{
						numLabel.text = "[ff0000]" + num + "[-]/" + needNum;
						LanguageManager.Instance.SetSpriteTextWithStringId(composeLabel, "static.hunpo.notEnough");
						composeLabel.color = Color.red;
                        btn.isEnabled = false; // 按钮不能 点击
					}
					else
					{
                        btn.isEnabled = true;
                        numLabel.text = string.Empty + num + "/" + needNum;
                        LanguageManager.Instance.SetSpriteTextWithStringId(composeLabel, "static.hunpo.canRecruit");
                        composeLabel.color = new Color(0, 120f / 255, 6f / 255);

                        // The handler is attached each time Refresh finds enough souls.
                        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
                        msg.functionName = "OnClickRecurit";
                        msg.target = this.gameObject;
					}
				}
			}
		}
	}
	
	void OnClickRecurit(GameObject go)
	{
		uint num = HeroData.Instance.GetItem(id);
		ItemBase item = ConfigInstance.Instance().GetItem(id);
		if (item == null)
		{
			return;
		}
		// Rechecks the count at click time against the same cost. If it is short, a warning modal
		// is shown whose callback only closes it.
		if (num < LuaCalcValue.CalcGetRecuritCost(item.Quality))
		{ // 还没有收集齐呢
			GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, false, LanguageManager.Instance.GetTextByIdWithArgs("static.hunpo.canRecurit", LuaCalcValue.CalcGetRecuritCost(item.Quality)), LanguageManager.Instance.GetTextById("static.cancel"), LanguageManager.Instance.GetTextById("static.sure"), OnClickWarningModalBtn, string.Empty);
			return;
		}
		GSNetManager.Instance.SendCGSoulRecuitReq(id);
	}
    // 提示魂魄不足回调
	void OnClickWarningModalBtn (GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		GameSceneController.Instance.CloseModalDialog (anchorLayer);
	}
	
	void OnClickCheck(GameObject go)
	{
        // This local id hides the field. It is the piece id from the row's message data, not the
        // soul id.
        uint id = (uint)go.GetComponent<UIButtonMessage>().data;
		GameSceneController.Instance.ShowItem(id);
	}
}
