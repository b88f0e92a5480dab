/*
 * Shows one skill from the player's skill bag and decides what its buttons do. Init resolves the
 * unique id through the skill bag, the item config and the skill config, then fills the icon,
 * quality, type and owner. It then asks the bag's current show controller whether the list is in
 * assembly mode. In that mode the button installs the skill and a sign marks karma or recommended
 * skills; otherwise it opens the upgrade screen. Refresh re-reads the skill for its level and
 * computes the damage or stat value shown. Each click handler looks the skill up again by id and
 * stops if it is gone.
 */
using UnityEngine;
using data;

public class SkillItem : IBagItemBase
{
	ItemBase item = null;
	SpriteLink spriteLink = null;
    /// <summary>
    /// Unique id given to Init. Each handler re-resolves the skill from it instead of keeping a
    /// WrapSkill.
    /// </summary>
    WrapPBUniqueId id = null;
    /// <summary>
    /// Skill config row. Refresh stops before the effect text and price while it is null.
    /// </summary>
    SkillBase sb = null;

    public override void Init(object info)
    {
        // The as cast yields null when info is not a WrapPBUniqueId.
        id = info as WrapPBUniqueId;
        WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id);
        if (skill == null)
        {
            return;
        }
        item = ConfigInstance.Instance().GetItem(skill.skill.template_id);
        if (item == null)
        {
            return;
        }
        // The item's SublistID indexes the skill config. Each early return in Init leaves the
        // buttons unwired and skips Refresh.
        sb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(item.SublistID);
        if (sb == null)
        {
            return;
        }
        spriteLink = this.gameObject.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("type"), ((ESkillMold)sb.skillMold).ToString());
        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("quality"), item.Quality);
        UIHelper.SetQualityBGByQuality(spriteLink.GetPackedSprite("qualityBG"), item.Quality);
        UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("jiayi"), item.Quality);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName);
        // The owner line is hidden when cardId is 0 or no warrior with that id is found.
        if (skill.cardId == 0 || HeroData.Instance.GetWarriorById(skill.cardId) == null)
        {
            spriteLink.GetTransform("owner").gameObject.SetActive(false);
        }
        else
        {
            spriteLink.GetTransform("owner").gameObject.SetActive(true);
            WrapWarrior warrior = HeroData.Instance.GetWarriorById(skill.cardId);
            // warrior is known to be found here, as the branch above handles a missing one.
            ItemBase wie = ConfigInstance.Instance().GetItem(warrior.warrior.templateId);
            if (wie == null)
            {
                return;
            }
            string name = string.Empty;
            // For the hero warrior, the player's hero name replaces the item name. Both are
            // coloured by the warrior item's quality.
            if (warrior.warrior.isHero)
            {
                name = Consts.ItemQualityColorStr[(EItemQuality)wie.Quality] + HeroData.Instance.HeroName;
            }
            else
            {
                name = Consts.ItemQualityColorStr[(EItemQuality)wie.Quality] + wie.m_ItemName;
            }
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("owner"), "owner", name);
        }

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("use").gameObject);
        msg.target = this.gameObject;

        Transform signTransform = spriteLink.GetTransform("sign");
        signTransform.gameObject.SetActive(false);

        // IsChange only swaps the caption between change and wear. The handler is OnClickInstall
        // either way.
        if (BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
        {
            msg.functionName = "OnClickInstall";

            if (BagManager.Instance.CurrentBagShowController.IsChange)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "static.change");
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "static.wear");

            }

            // Without SkillAssembleData, Init returns here, so the item button is left unwired and
            // Refresh is not called.
            SkillAssembleData assembleData = BagManager.Instance.CurrentBagShowController.AssemblyData as SkillAssembleData;
            if (assembleData == null)
            {
                return;
            }

            // A karma match takes precedence over a recommendation, so at most one sign sprite is
            // set.
            if (assembleData.karmaObjTemplateIds.Contains(item.ItemID))
            {
                signTransform.gameObject.SetActive(true);
                signTransform.FindChild("text").GetComponent<UISprite>().spriteName = "059_05"; // 缘
            }
            else  if (sb != null)
            {
                
                // The recommendation key is the skill mold number, with cittaValType appended for
                // type 1 skills. For example, mold 2 with value type 1 gives "21".
                string str = sb.skillMold.ToString();
                if (sb.skillType == 1)
                {
                    str += sb.cittaValType.ToString();
                }
                if (assembleData.recommendSkillType.Contains(str))
                {
                    signTransform.gameObject.SetActive(true);
                    signTransform.FindChild("text").GetComponent<UISprite>().spriteName = "059_07"; // 荐
                }
            }
        }
        else
        {
            msg.functionName = "OnClickUpgrade";
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnName"), "static.upgred");
        }

        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("item").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickItem";

        Refresh();
    }

    public override void Refresh()
    {
        WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id);
        if (skill == null)
        {
            return;
        }
        // Level and effect are re-read on each call, so Refresh reflects upgrades.
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"), "lvAppend", skill.skill.level.ToString());
        string str = string.Empty;


        if (sb == null)
        {
            return;
        }
        // Type 0 shows damage. It comes from the skill alone when cardId is 0, and otherwise from
        // the equipped warrior's GetHurt with argument 0; a missing warrior returns before the
        // price is hidden.
        if (sb.skillType == 0)
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("effect"), LanguageManager.Instance.GetTextById("skillProp.hurt")+":");
            uint num = 0;
            if (skill.cardId == 0)
            {
                num = LuaCalcValue.CalcSkillPower(skill);
            }
            else
            {
                WrapWarrior warrior = HeroData.Instance.GetWarriorById(skill.cardId);
                if (warrior == null)
                {
                    return;
                }
                num = warrior.warrior.GetHurt(skill.skill, 0);
            }
            string effectStr = string.Empty;
            effectStr = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetActiveEffectDesc(sb);
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("effectValue"), effectStr + num);
        }
        else if (sb.skillType == 1)
        {
            float num = (float)LuaCalcValue.CalcSkillPower(skill);
            if (sb.cittaValType == 0)
            {
                str += num;
            }
            else
            {
                // A non-zero cittaValType reads the power as parts of PERCENT_BASE. With a base of
                // 10000, power 1500 shows "15.00%".
                string percentage = (num / Consts.PERCENT_BASE * 100).ToString("f2");
                str += string.Format("{0}%", percentage);
            }
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("effect"), "" + (EWarriorIntProps)sb.cittaType);
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("effectValue"), "+" + str);
            
        }
        
        Transform price = spriteLink.GetTransform("price");
        // The price is hidden whenever Refresh gets this far.
        price.gameObject.SetActive(false);
    }
	
	void OnClickInstall()
	{
        WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id);
        if (skill == null)
        {
            return;
        }
		if (BagManager.Instance.CurrentBagShowController == null)
		{
			return;
		}
		SkillAssembleData assembleData = BagManager.Instance.CurrentBagShowController.AssemblyData as SkillAssembleData;
		if (assembleData == null)
		{
			return;
		}
		// Sends the install request for the assembly's warrior and slot, then closes the bag
		// without waiting for a reply.
		SendCGInstallSkillReq(assembleData.warriorTemplateId, (uint)assembleData.pos, skill.skill.id);
		BagManager.Instance.CurrentBagShowController.CloseNowBag();
	}
	
	void OnClickUpgrade()
	{
        WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id);
        if (skill == null)
        {
            return;
        }
		GameObject go = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_019WuGongShengJi);
		if (go == null)
		{
			Debug.LogError("Prefab not found.");
			return;
		}
		GameObject hero = GameObject.Instantiate(go) as GameObject;
		SkillUpgradeController sc = hero.GetComponent<SkillUpgradeController>();
		sc.SetInitParam(new WrapPBUniqueId(skill.skill.id));
		// Shows the upgrade screen built for this skill's id.
		GameSceneController.Instance.ShowGO(0, 8, hero);
	}
	
	void OnClickItem()
	{
        WrapSkill skill = HeroData.Instance.GetBagByType(data.EBagType.BagType_Skills).GetWrapSkill(id);
        if (skill == null)
        {
            return;
        }

        // Both branches pass IsChange; only the modal type differs.
        if (BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
        {
            GameSceneController.Instance.InitSkillItemSecondaryUI(skill,
                ENModalType.Assembly, BagManager.Instance.CurrentBagShowController.IsChange);
        }
        else
        {
            GameSceneController.Instance.InitSkillItemSecondaryUI(skill, ENModalType.InBag, BagManager.Instance.CurrentBagShowController.IsChange);
        }
	}
    
	/// <summary>
	/// Builds the install message and sends it under its protocol type name.
	/// </summary>
	void SendCGInstallSkillReq(uint warriorTemplateId, uint pos, PBUniqueId id)
	{
		protocol.CGInstallSkillReq errand = new protocol.CGInstallSkillReq();
		errand.id = id;
		errand.pos = pos;
		errand.warrior = warriorTemplateId;
        GSNetManager.Instance.SendData("protocol.CGInstallSkillReq", errand);
	}
}
