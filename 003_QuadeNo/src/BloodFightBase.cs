/*
 * Runs the blood-fight adventure panel. Awake finds the labels, buttons and sprites through the
 * SpriteLink on its GameObject, wires the rank and rush buttons to click handlers by method name,
 * and sends an info refresh request. OnStart fills three portrait sprites by following each item
 * id through the item, warrior and fight-animation config. RefreshBloodFightInfo fills the labels
 * from role variables and config constants and works out a state. The rush handler reads that
 * state to refuse entry once the count reaches its cap. The rank panel and the main fight panel
 * are each created once and kept in fields.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class BloodFightBase : IAdventureBase
{
	private enum BloodFightState
	{
		None,
		RushState,
		ContinueState,
		UnableFight
	}

	private SpriteLink spriteLink;
	private UILabel points;
	private UILabel stars;
	private UILabel rushNum;
	private UILabel lastNum;
	private UIButton rushBtn;
	private UIButton rankBtn;
	private UISprite btnIcon;
	private UISprite image01;
	private UISprite image02;
	private UISprite image03;
	/// <summary>
	/// Maps each portrait sprite to the item id that OnStart resolves into a warrior image.
	/// </summary>
	private Dictionary<UISprite,uint> imageList = new Dictionary<UISprite,uint>();

	private GameObject rankUI = null;
	private GameObject bloodFightMainUI = null;
	/// <summary>
	/// Starts as None, so the first RefreshInfoWithState call that finds btnIcon stores the
	/// computed state.
	/// </summary>
	private BloodFightState state = BloodFightState.None;

	void Awake ()
	{
		spriteLink = this.gameObject.GetComponent<SpriteLink>();
		points = spriteLink.GetSpriteText("points");
		stars = spriteLink.GetSpriteText("stars");
		rushNum = spriteLink.GetSpriteText("rushNum");
		lastNum = spriteLink.GetSpriteText("lastNum");
		rankBtn = spriteLink.GetButton("rank");
		// UIButtonMessage calls the method named in functionName on the target GameObject, so this
		// string must match a handler below.
		UIButtonMessage rankMes = UIButtonMessage.AttachUIButtonMessageForGO (rankBtn.gameObject);
		rankMes.functionName = "OnClickRankBtn";
		rankMes.target = this.gameObject;
		rushBtn = spriteLink.GetButton("rush");
		UIButtonMessage rushBtnMes = UIButtonMessage.AttachUIButtonMessageForGO(rushBtn.gameObject);
		rushBtnMes.functionName = "OnClickRushBtn";
		rushBtnMes.target = this.gameObject;

		btnIcon = spriteLink.GetPackedSprite("btnIcon");
		image01 = spriteLink.GetPackedSprite("image01");
		image02 = spriteLink.GetPackedSprite("image02");
		image03 = spriteLink.GetPackedSprite("image03");
		imageList[image01] = 2114;
		imageList[image02] = 2039;
		imageList[image03] = 42113;

		GSNetManager.Instance.SendCGBloodFightInfoRefreshReq();
	}

	protected override void OnStart()
	{
		base.OnStart();
		foreach(UISprite key in imageList.Keys)
		{
			// Reading values by key while walking Keys is fine here because the dictionary is not
			// changed in the loop.
			SetImageWithWarriorId(key, imageList[key]);
		}
	}

	// 根据武将id修改武将头像
	private void SetImageWithWarriorId(UISprite sprite, uint warriorId)
	{
		// The item's SublistID names the warrior. A missing item, warrior or animation entry
		// returns early and leaves the sprite as it was.
		ItemBase item = ConfigInstance.Instance().GetItem(warriorId);
		if(item == null)
			return;
		WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
		if(warrior == null)
			return;
		FightAnimaBase fight = ConfigInstance.Instance().GetFightAnimaById(warrior.fightAnimId);
		if(fight == null)
			return;
		if (sprite != null)
		{
			WarriorDynAtlasManager.Instance.SetSprite(sprite, fight.m_ImageAtlasPath, fight.m_ImageSpriteName);
		}
	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
	}

	public override void Refresh ()
	{
		base.Refresh ();
	}

	public override void SetDataAndRefresh (object obj)
	{
		base.SetDataAndRefresh (obj);
		Refresh ();
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
	}

	void OnClickRankBtn(GameObject obj)
	{
		// Unity objects compare equal to null once destroyed, so a closed and destroyed rank panel
		// is created again on the next click.
		if (rankUI == null)
		{
			rankUI = GameObject.Instantiate (ResourceLoader.GetPrefab (Consts.GamePrefabPath+Consts.GM_011QiYu_06XueZhan_PaiHang)) as GameObject;
			GameSceneController.Instance.ShowGO(0,8,rankUI);
		}
	}

	void OnClickRushBtn(GameObject obj)
	{
		// UnableFight comes from RefreshBloodFightInfo when the count reaches the cap. The error
		// returns before any sound or panel.
		if (state == BloodFightState.UnableFight) {
			GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("static.bloodFight.error"), string.Empty);
			return;
		}
		// The voice line is only tried when no sound effect is already playing.
		if (!SoundManager.Instance ().EffectIsPlaying ()) {
			// Constant 214 is read as a list whose second entry is itself a list, and that list's
			// first element is the sound name.
			ArrayList list = ConfigInstance.Instance ().GetConstantArrayById (214u);
			if (list != null && list.Count > 1) {
				list = list[1] as ArrayList;
				string soundName = list [0].ToString ();
				// An empty sound name skips the voice line on that click.
				if (!String.IsNullOrEmpty (soundName)) {
					// The float constant 212 is cut to a uint and passed to RandomChecker, which
					// decides whether this click plays the sound.
					uint constValue = (uint)ConfigInstance.Instance ().GetConstantFloatValue (212u);
					if (UIHelper.RandomChecker (constValue)) {
						SoundManager.Instance ().PlaySound (soundName);
					}
				}
			}
		}
		if (bloodFightMainUI == null)
		{
			bloodFightMainUI = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_01)) as GameObject;
			GameSceneController.Instance.ShowGO(0, 8, bloodFightMainUI);
			bloodFightMainUI.AddComponent<BloodFightPanel>();
		}
	}

	public void RefreshBloodFightInfo()
	{
		if (spriteLink != null) {
			BloodFightState newState = BloodFightState.None;
			// A value of 0 or 1 gives RushState and anything higher gives ContinueState.
			// UnableFight can still replace either one below.
			if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer (data.ERoleIntVars.RoleIntVars_BloodFightPlus) <= 1)
				newState = BloodFightState.RushState;
			else
				newState = BloodFightState.ContinueState;

			uint blootFightId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer (data.ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID);
			uint pontsValue = 0;
			// An id of 0 shows 0 points without a config lookup.
			if (blootFightId != 0) {
				pontsValue = ConfigInstance.Instance ().GetBlootFightBaseById (blootFightId).point;
			}
			LanguageManager.Instance.SetSpriteTextWithStringId (points, "static.bloodFight.points", pontsValue);
			stars.text = string.Empty + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer (data.ERoleIntVars.RoleIntVars_BloodFightTimes).ToString ();
			uint destroyMeltons = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer (data.ERoleIntVars.RoleIntVars_BloodFight_DestroyMeltons);
			rushNum.text = string.Empty + destroyMeltons.ToString ();
			uint maxCount = ConfigInstance.Instance ().SCGetConstantValueById (2500u);
			// This guard stops unsigned wrap-around. For a cap of 10 and a count of 7 the label
			// shows 3. A count of 12 leaves the label unchanged.
			if(maxCount >= destroyMeltons)
				lastNum.text = string.Empty + (maxCount-destroyMeltons).ToString ();
			// An equal count, such as 10 of 10, still shows 0 remaining above and also sets
			// UnableFight here.
			if (maxCount <= destroyMeltons) {
				newState = BloodFightState.UnableFight;
			}
			RefreshInfoWithState (newState);
		}
	}


	private void RefreshInfoWithState(BloodFightState nowState)
	{
		// A new state is stored only when it differs from the current one and btnIcon was found in
		// Awake.
		if (state != nowState && btnIcon != null) {
			state = nowState;
			switch (state) {
			case BloodFightState.None:
				Debug.LogError ("BloodFightState is error.");
				break;
			case BloodFightState.RushState:
				break;
			case BloodFightState.ContinueState:
				break;
			case BloodFightState.UnableFight:
				break;
			}
		}
	}
}
