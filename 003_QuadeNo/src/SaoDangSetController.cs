/*
 * A dialog for choosing how many mop-up runs to do on one dungeon. Awake reads the coin cost per
 * run from the consumption entry whose id is the constant 702. Init sums the available action,
 * takes the remaining kill count, caps the runs at the smaller of what action pays for and what
 * remains, and sets the slider. The slider stands for a fraction of the remaining count and is
 * clamped to that cap. OnClickStart closes this dialog, opens the SaoDang dialog and passes it the
 * chosen run count.
 */
using UnityEngine;

public class SaoDangSetController : MonoBehaviour {
	private static SaoDangSetController instance;
	
	public static SaoDangSetController Instance {
		get {
			return instance;
		}
	}
	
	private SpriteLink spritelink;
	private UISlider slider;
	
	/// <summary>
	/// Stays 0 when the consumption entry is missing.
	/// </summary>
	private uint cost;
	
	private uint dunId;
	
	private uint limitTimes;
	private uint lastTimes;
	
	void Awake() {
		instance = this;
		spritelink = gameObject.GetComponent<SpriteLink>();
		UIButtonMessage msg = spritelink.GetButton("closebtn").gameObject.AddComponent<UIButtonMessage>();
		msg.target = gameObject;
		msg.functionName = "OnClickClose";
		slider = spritelink.GetSlider("times");
		EventDelegate.Add(slider.onChange, OnTimesChange);
		
		uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(702);
		ConsumptionTemplate ct = (ConfigInstance.Instance().GetConfigByType(
				ConfigInstance.ConfigIndex.ConfigIdx_Consumption) as ConsumptionConfig).GetConsumptionById(consumptionId);
		if (ct != null)
			cost = ct.GetConsumptionParamByType(data.EConsumptionParams.ECP_COIN);
	}

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnDestroy() {
		instance = null;
	}
	
	private void OnClickClose() {
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
	}
	
	public void Init(uint _dunId) {
		dunId = _dunId;
		DungeonBase db = ConfigInstance.Instance().GetDungeon(dunId);
		if (db == null) {
			return;
		}
		uint action = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(data.ERoleTimedRecoverVars.RV_TIMED_ActionForce).m_Current;
		data.PBDailyTimingRecoverVar dailyRecover = HeroData.Instance.GetDailyTimingRecoverVar(data.ERoleDailyTimingRecoverVars.ROLE_DAILY_TIMING_RECOVER_VAR_ACTION_POINT);
		if (dailyRecover != null) {
			action += dailyRecover.val;
		}
		action += HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ROLE_ATTRIBUTE_INT_ACTION_POINT_UPPER); //加上原有体力上限
		// Remaining runs: maximum kills for the dungeon minus kills already made.
		lastTimes = HeroData.Instance.GetMonsterMaxKillTimes(dunId) - HeroData.Instance.GetMonsterKillTimes(dunId);
		// Integer division gives the runs action pays for, e.g. action 50 at cost 6 gives 8; with
		// 5 kills left the cap is 5.
		limitTimes = action / cost > lastTimes ? lastTimes : action / cost;
		spritelink.GetSpriteText("curtimes").text = limitTimes.ToString();
		spritelink.GetSpriteText("cost").text = (cost * limitTimes).ToString();
		spritelink.GetSpriteText("maxtimes").text = limitTimes.ToString();
		spritelink.GetSpriteText("myaction").text = action.ToString();
		spritelink.GetSpriteText("limitTimes").text = limitTimes.ToString();
		
		UIButtonMessage msg = spritelink.GetButton("start").gameObject.AddComponent<UIButtonMessage>();
		msg.target = gameObject;
		msg.functionName = "OnClickStart";
		// The dungeon id rides on the button so OnClickStart can read it back from the clicked
		// object.
		msg.data = dunId;
		
		// The slider starts at the cap as a fraction of the remaining runs, e.g. 5 of 10 gives
		// 0.5.
		slider.sliderValue = (float) limitTimes / lastTimes;
		// Hides the start button when no run is allowed.
		if (limitTimes == 0) {
			msg.gameObject.active = false;
		}
	}
	
	private void OnTimesChange(object obj) {
		// Keeps the slider from going past the cap.
		if (slider.sliderValue > (float) limitTimes / lastTimes) {
			slider.sliderValue = (float) limitTimes / lastTimes;
		}
		float value = slider.sliderValue * lastTimes;
		// The cast truncates, e.g. 0.55 of 10 remaining runs shows 5.
		uint intvalue = (uint) value;
		spritelink.GetSpriteText("curtimes").text = string.Empty + intvalue;
		spritelink.GetSpriteText("cost").text = (cost * intvalue).ToString();
	}
	
	private void OnClickStart(GameObject go) {
		uint dunId = (uint)go.GetComponent<UIButtonMessage>().data;
		OnClickClose();
		GameObject saods = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDang)) as GameObject;
		GameSceneController.Instance.ShowCustomModalDialog(
			GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2,
			saods
		);
		// Uses the same truncation as OnTimesChange, so the run count matches the shown number.
		float value = slider.sliderValue * lastTimes;
		SaoDangController sdc = saods.AddComponent<SaoDangController>();
		sdc.Init(dunId, (uint)value);
	}
}
