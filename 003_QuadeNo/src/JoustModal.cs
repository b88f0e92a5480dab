/*
 * Shows the pre-fight dialog for a joust opponent taken from FightController.JoustRole. Awake
 * reads the gold price of the all-out option from a consumption template and clears the opponent
 * labels. Start then fills in the opponent's name, worth and icon and the coin text, and wires the
 * two fight buttons. Both buttons start a joust fight with a different flag and close the modal;
 * the all-out button first checks the hero's gold.
 */
using UnityEngine;
using protocol;
using data;

public class JoustModal : MonoBehaviour
{
	private SpriteLink spriteLink = null;
	private GCAddJoustRoleNtf joustData = null;
	/// <summary>
	/// Stays 0 when Awake returns early, and then the gold check in OnClickAllOutFightBtn passes
	/// for any balance.
	/// </summary>
	private uint needGold = 0;
	
	
	//==============生命周期================
	void Awake()
	{
		spriteLink = gameObject.GetComponent<SpriteLink>();
		UIButton closeBtn = spriteLink.GetButton("closeBtn");
		UIButtonMessage closeBtnMessage = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
		closeBtnMessage.functionName = "OnClickCloseBtn";
		closeBtnMessage.target = gameObject;
		
		// A constant config entry gives the consumption template id; its first parameter must be a
		// gold pair, whose second value is the price.
		uint consumpId = ConfigInstance.Instance().SCGetConstantValueById(709);
		ConsumptionTemplate consuption = ConfigInstance.Instance().GetConsumption(consumpId);
		if (consuption == null)
		{
			return;
		}
		PBUIntPair pair = consuption.GetFirstConsumptionParam();
		if (pair == null)
		{
			Debug.LogError("All out consumption cant get param!");
			return;
		}
		if (pair.first != (uint)EConsumptionParams.ECP_GOLD)
		{
			Debug.LogError("Need param is not gold!!!");
			return;
		}
		needGold = pair.second;
		
		// The labels are cleared only when the cost was read, because the early returns above skip
		// this.
		spriteLink.GetSpriteText("name").text = string.Empty;
		spriteLink.GetSpriteText("worth").text = string.Empty;
		spriteLink.GetSpriteText("allOutDesc").text = string.Empty;
		spriteLink.GetSpriteText("winDesc").text = string.Empty;
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("myWorth"), HeroData.Instance.GetFormation().GetPrice().ToString());
	}
	
	void Start()
	{
		if (FightController.Instance == null)
		{
			Debug.LogError("Fight controller not found!");
			return;
		}
		joustData = FightController.Instance.JoustRole;
		// JoustRole must be set before this dialog starts, because its role_base is read without a
		// null check.
		OnGotPlayerBaseInfo(joustData.role_base);
	}
	//==============私有方法=================
	
	private void OnGotPlayerBaseInfo(PBRoleBaseInfo info)
	{
		// Without opponent info the fight buttons below are never wired.
		if (info == null)
		{
			return;
		}
		
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), Utility.GetStringFromUnicode(info.nick));
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("worth"), info.price.ToString());
		
		uint comparePrice = HeroData.Instance.GetFormation().GetPrice();
		uint otherPrice = info.price;
		
		// The role config is found from the hero's profession, sex and level; if it is missing,
		// the method stops before the description texts and buttons are set.
		RoleBase myself = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.PROFESSION), HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(EWarriorIntProps.EWIP_Sex), HeroData.Instance.HeroLevel));
		if (myself == null)
		{
			Debug.LogError("RoleBase config got failed!");
			return ;
		}
		UISprite iconSprite = spriteLink.GetPackedSprite("image");
		// The config icon shows first; if the opponent has an icon address, OnImageLoaded later
		// swaps the same sprite to the loaded image.
		IconDynAtlasManager.Instance.SetSprite(iconSprite, myself.iconAtlasPath, myself.iconSpriteName);
		string imageAddress = info.icon;
		if (!string.IsNullOrEmpty(imageAddress))
		{
			ImageManager.Instance.GetTexture(imageAddress, OnImageLoaded, iconSprite);
		}
		
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("allOutDesc"), "joust.allOutDesc", needGold);
		uint winDescCoin = joustData.win_coin;
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("winDesc"), "joust.winDesc", winDescCoin);

		UIButton allOutButton = spriteLink.GetButton("allOutBtn");
		UIButtonMessage allOurButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(allOutButton.gameObject);
		allOurButtonMessage.functionName = "OnClickAllOutFightBtn";
		allOurButtonMessage.target = gameObject;
		
		allOutButton = spriteLink.GetButton("normalBtn");
		allOurButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(allOutButton.gameObject);
		allOurButtonMessage.functionName = "OnClickNormalFightBtn";
		allOurButtonMessage.target = gameObject;
	}
	
	//==============事件处理=================
	void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
	{
		// obj is the sprite passed to GetTexture, so the loaded atlas and sprite name land on the
		// "image" sprite.
		UISprite sprite = (UISprite)obj;
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
	}
	//==============按钮事件处理=============
	
	void OnClickCloseBtn(GameObject go)
	{
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
	
	void OnClickAllOutFightBtn(GameObject go)
	{
		// Only the balance is compared here; nothing in this method deducts the gold.
		uint gold = HeroData.Instance.GetRoleGold();
		if (gold < needGold)
		{
			ErrorCodeController.Instance.ShowError((uint)EErrorCodeType.GOD_NOT_ENOUGH);
			return;
		}

		FightController.Instance.StartFight(FightType.JoustFight, true);
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}

	void OnClickNormalFightBtn(GameObject go)
	{
		FightController.Instance.StartFight(FightType.JoustFight, false);
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
}
