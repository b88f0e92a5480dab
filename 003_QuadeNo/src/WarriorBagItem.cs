/*
 * Fills one row of a warrior list from a warrior id and wires its buttons. Init resolves the
 * warrior through HeroData, then its item config by template id, then its warrior config by
 * SublistID. It writes name, growth trait, level, price, icons, quality art, deployment marker and
 * stars into widgets it finds by key on the SpriteLink. Whether the current bag controller is in
 * assembly mode decides what the action button says and which handler it calls: assembly rows
 * place the warrior into a slot, other rows open promotion or transfer. Refresh runs last and can
 * hide the action button again for heroes at their final template.
 */
using System;
using UnityEngine;
using data;

public class WarriorBagItem : IBagItemBase
{
	/// <summary>
	/// Set in Init only after every lookup succeeds; Refresh reads it, so Refresh needs a completed
	/// Init.
	/// </summary>
	private SpriteLink spriteLink;
	/// <summary>
	/// Warrior id from Init. The click handlers look the warrior up again by this id, so they act
	/// on current HeroData rather than on what the row shows.
	/// </summary>
	private uint id;

	public WarriorBagItem()
	{
	}

	public override void Init (object info)
	{
		base.Init (info);

		// info must be a boxed uint; any other boxed type throws on this unboxing cast.
		this.id = (uint)info;

		// Id 0 and each failed lookup below return with the row left unfilled and Refresh not
		// called.
		if (this.id == 0)
			return;

		WrapWarrior wrapWarrior = HeroData.Instance.GetWarriorById(id);

		if (wrapWarrior == null)
			return;

		ItemBase itemBase = ConfigInstance.Instance().GetItem(wrapWarrior.warrior.templateId);

		if (itemBase == null)
			return;

		WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(itemBase.SublistID);

		if (warriorBase == null)
			return;

		this.spriteLink = base.gameObject.GetComponent<SpriteLink>();

		// 英雄名称
		UILabel name = this.spriteLink.GetSpriteText("name");
		if (wrapWarrior.warrior.isHero)
		{
			// The quality colour string from Consts is prefixed to the text. Heroes show their own
			// name property, other warriors show the item name.
			LanguageManager.Instance.SetSpriteText(name, Consts.ItemQualityColorStr[(EItemQuality)itemBase.Quality] + wrapWarrior.warrior.GetStringProp(EWarriorStringProps.EWSP_Name));
		}
		else
		{
			LanguageManager.Instance.SetSpriteText(name, Consts.ItemQualityColorStr[(EItemQuality)itemBase.Quality] + itemBase.m_ItemName);
		}


		// 成长特性
		UILabel desc = this.spriteLink.GetSpriteText("desc");
		// Trait 0 clears the label. Otherwise the enum member name of the trait is used as the
		// text id, or its number when no member matches.
		if (warriorBase.growthTrait == 0)
		{
			desc.text = string.Empty;
		}
		else
		{
			LanguageManager.Instance.SetSpriteTextWithStringId(desc, string.Empty + (EWarriorTraits)warriorBase.growthTrait);
		}

		// 等级
		UILabel level = this.spriteLink.GetSpriteText("level");
		LanguageManager.Instance.SetSpriteTextWithStringId(level, "lvAppend", wrapWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL));

		// 价格
		UILabel price = this.spriteLink.GetSpriteText("price");
		LanguageManager.Instance.SetSpriteText(price, wrapWarrior.GetPrice().ToString());

		// 查看按钮
		UIButton checkBtn = this.spriteLink.GetButton("check");
		// UIButtonMessage calls the method named in functionName on target, so OnClickCheck,
		// OnClickChange and OnClickTransmit are reached only through these strings. Renaming any
		// of them breaks its button.
		UIButtonMessage popDetailMessage = UIButtonMessage.AttachUIButtonMessageForGO(checkBtn.gameObject);
		popDetailMessage.functionName = "OnClickCheck";
		popDetailMessage.target = gameObject;

		// 传功下阵刷新按钮
		UIButton refreshBtn = this.spriteLink.GetButton("btn");
		UIButtonMessage refreshMessage = UIButtonMessage.AttachUIButtonMessageForGO(refreshBtn.gameObject);
		refreshMessage.target = gameObject;
		
		UILabel btnLabel = this.spriteLink.GetSpriteText("btn");

		UnityEngine.Transform unComplatedComposeSkillTrans = this.spriteLink.GetTransform("compose");

		// The bag controller's mode picks the label and the handler. In assembly mode IsChange
		// chooses between the change and get-on texts, and clicks go to OnClickChange.
		if (BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
		{
			refreshBtn.gameObject.SetActive(true);
			refreshBtn.isEnabled = true;
			if (BagManager.Instance.CurrentBagShowController.IsChange)
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(btnLabel, "warriorBag.changeBtn");
				
			}
			else
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(btnLabel, "warriorBag.getOn");
			}
			refreshMessage.functionName = "OnClickChange";

			// The combined-skill marker starts hidden. It shows only when that skill id is in the
			// unfinished list, labelled with its position counted from one: index 0 shows 1.
			unComplatedComposeSkillTrans.gameObject.SetActive(false);
			uint composeSkillId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(id);
			// Without a FormSubFormation no combined-skill index is shown; the rest of the row is
			// still filled.
			int findIndex = (FormSubFormation.Instance == null) ? -1 : FormSubFormation.Instance.unComplatedComposeSkillIds.IndexOf(composeSkillId);
			if (findIndex >= 0)
			{
				unComplatedComposeSkillTrans.gameObject.SetActive(true);
				UILabel composeIndexLabel = unComplatedComposeSkillTrans.FindChild("Label").GetComponent<UILabel>();
				LanguageManager.Instance.SetSpriteTextWithStringId(composeIndexLabel, (findIndex + 1).ToString());
			}

		}
		else
		{
			// Outside assembly mode heroes get the promotion text and others the transfer text;
			// both go to OnClickTransmit.
			unComplatedComposeSkillTrans.gameObject.SetActive(false);

			refreshBtn.gameObject.SetActive(true);
			refreshBtn.isEnabled = true;
			if (wrapWarrior.warrior.isHero)
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(btnLabel, "static.shengjie");
			}
			else
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(btnLabel, "warriorBag.transmitBtn");
			}
			refreshMessage.functionName = "OnClickTransmit";
		}
		
		// 英雄图标
		UISprite warriorIcon = this.spriteLink.GetPackedSprite("warrior");
		IconDynAtlasManager.Instance.SetSprite(warriorIcon, itemBase.m_AtlasPath, itemBase.m_SpriteName);

		// 品质图标
		UISprite qualityIcon = this.spriteLink.GetPackedSprite("quality");
		UIHelper.SetQualitySpriteByQuality(qualityIcon, itemBase.Quality);

		// 品质框体
		UISprite qualityBG = this.spriteLink.GetPackedSprite("qualityBG");
		UIHelper.SetQualityBGByQuality(qualityBG, itemBase.Quality);
		
		// 甲乙丙丁级
		UISprite jiayi = this.spriteLink.GetPackedSprite("jiayi");
		UIHelper.SetJiaYiBingDingByQuality(jiayi, itemBase.Quality);

		//出站标
		UnityEngine.Transform tmpTransform = this.spriteLink.GetTransform("fighter");
		// The marker shows whenever the warrior holds a position, meaning pos differs from
		// INVALID_WARRIORPOSITION.
		if (wrapWarrior.pos == Consts.INVALID_WARRIORPOSITION)
		{
			tmpTransform.gameObject.SetActive(false);
		}
		else
		{
			tmpTransform.gameObject.SetActive(true);
		}
        
		UnityEngine.Transform[] starBGs = this.spriteLink.GetTransformArr("starBG");
		uint maxStar = warriorBase.maxStar;
		for (int i = 0; i < starBGs.Length; i++)
		{
			// Each background slot covers two star points. Slot i shows while i*2 < maxStar, so
			// maxStar 5 shows slots 0 to 2 and maxStar 4 slots 0 and 1.
			if (i * 2 < maxStar)
			{
				starBGs[i].gameObject.SetActive(true);
			}
			else
			{
				starBGs[i].gameObject.SetActive(false);
			}
		}

        // 设置星星
        UnityEngine.Transform[] starsTrans = this.spriteLink.GetTransformArr("star");
		// Star points are shown two per icon, rounded up: 4 points give 2 full icons, 5 give 3
		// icons with the third a half star, and 0 hides all.
		uint starCount = wrapWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_Star);
		uint validStarCount = 0;
		if (starCount % 2 == 0)
		{
			validStarCount = starCount / 2;
		}
		else
		{
            validStarCount = starCount / 2 + 1;
		}
		
        // Icons past the needed count are hidden. With an odd count only the last visible icon, at
        // index validStarCount - 1, gets the half sprite.
        for (int i = 0; i < starsTrans.Length; i++)
		{
			if ((i + 1) > validStarCount)
			{ 
                starsTrans[i].gameObject.SetActive(false);
			}
			else
			{
                starsTrans[i].gameObject.SetActive(true);
                UISprite starSprite = starsTrans[i].gameObject.GetComponent<UISprite>();
				if (starCount % 2 == 0)
				{
					starSprite.spriteName = Consts.Star;
				}
				else
				{
					if(i == validStarCount - 1)
					{
						starSprite.spriteName = Consts.HalfStar;
					}
					else
					{
						starSprite.spriteName = Consts.Star;
					}
				}
            }
        }

		// Runs after the mode branches have enabled the action button, so its check for a
		// final-template hero overrides them.
		this.Refresh();
	}

	/// <summary>
	/// In assembly mode this opens the secondary warrior UI with the IsChange flag. Otherwise it
	/// opens the detail panel for the template id and may play the warrior's birth clip.
	/// </summary>
	private void OnClickCheck(GameObject go)
	{
		WrapWarrior wrapWarrior = HeroData.Instance.GetWarriorById(id);

		if (wrapWarrior == null)
			return;

		if (BagManager.Instance.CurrentBagShowController.IsAssemblyUI)
		{
			GameSceneController.Instance.InitWarriorSecondaryUI(wrapWarrior, ENModalType.Assembly, BagManager.Instance.CurrentBagShowController.IsChange);
		}
		else
		{
			GameObject dizi = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_005DiZi);
			if(dizi == null)
			{
				UnityEngine.Debug.LogError("Prefab not found!");
				return;
			}

			GameObject go1 = Instantiate(dizi) as GameObject;
			WarriorDetailPanel warriorDetail = go1.GetComponent<WarriorDetailPanel>();

			warriorDetail.WarriorTemplateId = wrapWarrior.warrior.templateId;

			GameSceneController.Instance.ShowGO(0, 8, go1);

			//英雄播放音效
			ItemBase itemBase = ConfigInstance.Instance().GetItem(wrapWarrior.warrior.templateId);
			WarriorBase warriorBase = ConfigInstance.Instance().GetWarriorById(itemBase.SublistID);
			FightAnimaBase fightAnimaBase = ConfigInstance.Instance().GetFightAnimaById(warriorBase.fightAnimId);
			// The configured constant is truncated to uint and handed to UIHelper.RandomChecker,
			// which decides whether the clip plays this time.
			uint playPerOpenDizi = (uint)ConfigInstance.Instance().GetConstantFloatValue(213u);
			if (UIHelper.RandomChecker(playPerOpenDizi))
			{
				SoundManager.Instance().PlaySound(fightAnimaBase.m_BorthClip);
			}
		}
	}
	
	/// <summary>
	/// Sends the set-warrior request for the slot held in the bag's assembly data, picking the
	/// five-element or fight request by isElement. It then closes the bag at once, without waiting
	/// for a reply.
	/// </summary>
	private void OnClickChange(GameObject go)
	{
		WrapWarrior wrapWarrior = HeroData.Instance.GetWarriorById(id);
		
		if (wrapWarrior == null)
			return;

		if (BagManager.Instance.CurrentBagShowController == null) return;

		// With assembly data of any other type the cast gives null and nothing is sent.
		WarriorAssembleData data = BagManager.Instance.CurrentBagShowController.AssemblyData as WarriorAssembleData;

		if (data == null) return;
		if (data.isElement)
		{
			GSNetManager.Instance.SendCGSetFiveElementWarriorReq(data.pos, wrapWarrior.warrior.templateId);
		}
		else
		{
			GSNetManager.Instance.SendCGSetFightWarriorReq(data.pos, wrapWarrior.warrior.templateId);
		}
		BagManager.Instance.CurrentBagShowController.CloseNowBag();
	}

	private void OnClickTransmit(GameObject go)
	{
		WrapWarrior wrapWarrior = HeroData.Instance.GetWarriorById(id);

		if (wrapWarrior == null)
			return;

		// Heroes go to promotion. A next template of 0 means there is none, so a max-quality
		// notice shows instead of the promotion modal.
		if(wrapWarrior.warrior.isHero == true)
		{
			uint templateId = wrapWarrior.warrior.templateId;
			uint nextTemplateId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetNextWarriorTemplateId(templateId);
			if(nextTemplateId == 0)
			{
				GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
															false,
				                                             LanguageManager.Instance.GetTextById("warriorBag.maxQuality"),
				                                             LanguageManager.Instance.GetTextById("static.cancel"),
				                                             LanguageManager.Instance.GetTextById("static.sure"),
				                                             OnClickCantTransferModalBtn, string.Empty);
			}
			else
			{
				GameObject go1 = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_WarriorUpQualityModal)) as GameObject;
				GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go1);
			}
		}
		else
		{
			// Transfer is refused while the warrior's level is at or above the player's hero
			// level, so equal levels are refused too.
			if(wrapWarrior.warrior.GetIntProp(EWarriorIntProps.EWIP_LEVEL) >= HeroData.Instance.HeroLevel)
			{
				GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
				                                             false,
				                                             LanguageManager.Instance.GetTextById("warriorBag.warriorOverLevel"),
				                                             LanguageManager.Instance.GetTextById("static.cancel"),
				                                             LanguageManager.Instance.GetTextById("static.sure"),
				                                             OnClickCantTransferModalBtn, string.Empty);
				return;
			}
			GameObject transferObj = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_036ChuanGong);

			if(transferObj == null)
			{
				UnityEngine.Debug.LogError("Prefab not found!");
				return;
			}

			GameObject transferGo = Instantiate(transferObj) as GameObject;
			if(transferGo == null)
			{
				return;
			}
			TransferPanel transfer = transferGo.GetComponent<TransferPanel>(); 

			// The panel gets the template id before ShowGO displays it.
			transfer.WarriorTemplateId = wrapWarrior.warrior.templateId;

			GameSceneController.Instance.ShowGO(0, 8, transferGo);
		}
	}

	/// <summary>
	/// Both buttons of the notice only close it.
	/// </summary>
	private void OnClickCantTransferModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx)
	{
		GameSceneController.Instance.CloseModalDialog(anchorLayer);
	}

	/// <summary>
	/// Sets the max-quality marker and the action button's visibility. Only heroes with no next
	/// template show the marker and lose the button; every other row shows the button.
	/// </summary>
	public override void Refresh()
	{
		base.Refresh();

		UnityEngine.Transform maxQualityTrans = this.spriteLink.GetTransform("maxquality");
		maxQualityTrans.gameObject.SetActive(false);

		WrapWarrior wrapWarrior = HeroData.Instance.GetWarriorById(id);
		UIButton refreshBtn = this.spriteLink.GetButton("btn");
		if (wrapWarrior.warrior.isHero == true)
		{
			uint templateId = wrapWarrior.warrior.templateId;
			uint nextTemplateId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetNextWarriorTemplateId(templateId);

			if (nextTemplateId == 0)
			{
				maxQualityTrans.gameObject.SetActive(true);
				refreshBtn.gameObject.SetActive(false);
			}
			else
			{
				maxQualityTrans.gameObject.SetActive(false);
				refreshBtn.gameObject.SetActive(true);
			}
		}
		else
		{
			maxQualityTrans.gameObject.SetActive(false);
			refreshBtn.gameObject.SetActive(true);
		}
	}
}
