/*
 * Shows a modal with an expert's portrait, name and a countdown to a stored timestamp. Awake maps
 * advice types to item IDs and finds the countdown label. Init relies on that setup to pick the
 * image and set the cooldown flag. Update ticks the label until the time passes, and both buttons
 * close the dialog.
 */
using UnityEngine;
using System.Collections.Generic;

public class MeetExpertModal : MonoBehaviour {
	SpriteLink spriteLink;
	uint canGetStamp;
	Dictionary<data.EExpertAdviceType, uint> imageList = new Dictionary<data.EExpertAdviceType, uint>();
	bool isCoolDown = false;
	UILabel cdLabel;

	void Awake() {
		spriteLink = this.gameObject.GetComponent<SpriteLink>();
		imageList[data.EExpertAdviceType.EEAT_ROSE] = 2026;
		imageList[data.EExpertAdviceType.EEAT_WANIDER] = 2020;
		imageList[data.EExpertAdviceType.EEAT_LITERARY_SON] = 2019;
		cdLabel = spriteLink.GetSpriteText("cd");
	}

	public void Init (uint type, uint timeStamp) {
		data.EExpertAdviceType t = (data.EExpertAdviceType)type;
		canGetStamp = timeStamp;
		// Indexing the dictionary throws KeyNotFoundException for any type other than the three
		// mapped in Awake.
		SetImageWithWarriorId(spriteLink.GetPackedSprite("image"), imageList[t]);
		uint NowTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
		if( NowTimeStamp >= canGetStamp) {
			isCoolDown = true;
		} else {
			isCoolDown = false;
		}

	}

	/// <summary>
	/// Looks up the item, then the warrior, then the fight animation, and stops at the first
	/// missing one, so the name can be set while the image is not.
	/// </summary>
	void SetImageWithWarriorId(UISprite sprite, uint warriorId) {
		ItemBase item = ConfigInstance.Instance().GetItem(warriorId);
		if (item == null) {
			return;
		}
		
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("warriorName"), item.m_ItemName);

		WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
		if (warrior == null) {			
			return;
		}
		
		FightAnimaBase fight = ConfigInstance.Instance().GetFightAnimaById(warrior.fightAnimId);
		if (fight == null) {
			return;
		}
		
		if (sprite != null) {
			WarriorDynAtlasManager.Instance.SetSprite(sprite, fight.m_ImageAtlasPath, fight.m_ImageSpriteName);
		}
	}
	void Start() {
		UIButtonMessage button = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("sure").gameObject);
		button.target = gameObject;
		button.functionName = "OnClickClose";
		button = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("close").gameObject);
		button.target = gameObject;
		button.functionName = "OnClickClose";
	}

	void OnClickClose() {
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
	
	// Update is called once per frame
	void Update () {
		if (isCoolDown == false && cdLabel != null) {
			uint NowTimeStamp = LocalServerTimeManager.Instance.GetNowTime();
			// Example: with canGetStamp 1000 and now 940, the 60-second difference goes to
			// Utility.IntToTime; once now reaches 1000 the label reads 00:00 and updates stop.
			if (canGetStamp > NowTimeStamp) {
				cdLabel.text = Utility.IntToTime((int)(canGetStamp - LocalServerTimeManager.Instance.GetNowTime()));
			} else {
				isCoolDown = true;
				cdLabel.text = "00:00";
			}
		}
	}
}
