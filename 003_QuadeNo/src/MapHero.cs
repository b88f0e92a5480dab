/*
 * Extends the map player component with the hero's head-area extras. OnAwake stores the object as
 * the static Instance and marks its type as Hero. Init runs the base player setup first, then
 * caches the head anchor and the name and title labels, and attaches an effect prefab under the
 * anchor. The OnRecv handlers refresh the VIP badge, nickname and title from global data whenever
 * they are called. ShowSearching builds its path effect under the head anchor on first use and
 * after that only toggles it, so Init must run first.
 */
using System;
using UnityEngine;

public class MapHero : MapPlayer
{
	private static MapHero instance;
	private UILabel nameLabel;
	private UILabel titleLabel;
	private Transform headAnchor;
	private GameObject searchingPathGO; // 自动寻路的特效
	
	public static MapHero AttachToGO(GameObject go)
	{
		MapHero mapHero = go.AddComponent<MapHero>();
		return mapHero;
	}
	
	public static MapHero Instance
	{
		get { return instance; }
	}
	
	public override void OnAwake()
	{
		base.OnAwake();
		// base.OnAwake sets type to OtherPlayer, so this assignment must come after it.
		instance = this;
		type = EMapCharType.Hero;
	}	
					
	public override void Init (object param)
	{
		// base.Init assigns spriteLink, which every lookup below uses.
		base.Init(param);
		
		headAnchor = spriteLink.GetTransform("playerHeadAnchor");		
		nameLabel = spriteLink.GetSpriteText("playerName");
		titleLabel = spriteLink.GetSpriteText("playerTitle");
		nameLabel.color = new Color(0f, 1f, 0.24313726f);
		GameObject fontGo = (GameObject)UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_Ani05));
		NGUITools.AddGO2Parent(this.headAnchor.gameObject,fontGo);
	}
	
	public void OnRecvVipLvIsChanged()
	{
		uint vipLv = ConfigInstance.Instance().GetMyVIPLV();
		// A VIP level of 0 hides the badge and clears its text; any positive level shows the
		// number.
		if (vipLv > 0)
		{
			spriteLink.GetPackedSprite("viplv").gameObject.SetActive(true);
			LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("viplv"), "" + vipLv);
		}
		else
		{
			spriteLink.GetSpriteText("viplv").text = String.Empty;
			spriteLink.GetPackedSprite("viplv").gameObject.SetActive(false);
		}
	}
	
	public void OnRecvNickIsChanged()
	{
		if (nameLabel != null)
		{
			LanguageManager.Instance.SetSpriteText(nameLabel, Utility.GetStringFromUnicode(HeroData.Instance.HeroName));
		}		
	}
	
	public void OnRecvTitleIsChanged()
	{
		if (titleLabel != null)
		{
			uint titleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_TITLE_ID);
			// Title id 0 means no title, so the label is cleared without reading the config.
			if (titleId == 0)
			{
				titleLabel.text = String.Empty;
				return;
			}
			
			TitleConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Title) as TitleConfig;
			TitleTemplate titleTemp = config.GetTitleById(titleId);
			if (titleTemp != null)
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(titleLabel, titleTemp.nameStrId);
			}
			else
			{
				titleLabel.text = String.Empty;
			}
		}
	}

	public void ShowSearching()
	{
		if (searchingPathGO == null)
		{
			searchingPathGO = (GameObject)UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani017_ZiDongXunLu));
			NGUITools.AddGO2Parent(this.headAnchor.gameObject,searchingPathGO);
		}
		
		if(!searchingPathGO.activeSelf)
			searchingPathGO.SetActive(true);
		
		if (MainMenu.Instance) 
		{
			MainMenu.Instance.ControlCommandLine(false);
		}
	}
	
	public void HideSearching()
	{
		if(searchingPathGO != null && searchingPathGO.activeSelf)
			searchingPathGO.SetActive(false);
	}
}
