/*
 * Runs a fixed number of mop-up requests for one dungeon and logs each step as a row in a
 * scrolling list. Init adds a start row and schedules SendMop two seconds later. SendMop sends a
 * request whose type depends on the dungeon id range, and OnRecvMopResult adds a result row,
 * counts the reply and schedules the next request until times replies have arrived. MopUpOver then
 * turns the start button into a close button. The play flag controls pausing, and waiting marks a
 * request still in flight. SetPosAndAddBoxCollider stacks each row under the previous one and
 * scrolls the panel when a row passes the bottom of the clip area.
 */
using UnityEngine;
using System.Collections.Generic;

public class SaoDangController : MonoBehaviour {
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it refers to the live dialog.
	/// </summary>
	private static SaoDangController instance;
	
	public static SaoDangController Instance {
		get {
			return instance;
		}
	}
	
	private SpriteLink spritelink;
	private uint dunId;
	private uint times;
	
	private UIGrid grid;
	private UIPanel panel;
	
	private float primiPos;
	private float clipPos;
	private Transform lastTrans;
	
	/// <summary>
	/// Number of replies received so far; a result row shows it as run number index + 1.
	/// </summary>
	private int index = 0;
	private int maxIndex;
	
	/// <summary>
	/// Starts true, so the run begins as soon as Init schedules the first request.
	/// </summary>
	private bool play = true;
	/// <summary>
	/// True from sending a request until its reply is handled.
	/// </summary>
	private bool waiting = false;
	
	void Awake() {
		instance = this;
		spritelink = gameObject.GetComponent<SpriteLink>();
		UIButtonMessage msg = spritelink.GetButton("closebtn").gameObject.AddComponent<UIButtonMessage>();
		msg.target = gameObject;
		msg.functionName = "OnClickClose";
		grid = spritelink.GetScroll("list").grid;
		panel = spritelink.GetScroll("list").panel.gameObject.GetComponent<UIPanel>();
		// Whole rows that fit in the clip height, e.g. a 300 clip with 60 cells gives 5.
		maxIndex = (int)(panel.clipRange.w / grid.cellHeight);
		primiPos = panel.transform.localPosition.y;
		clipPos = panel.clipRange.y;
	}

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnDestroy() {
		instance = null;
	}
	
	private void OnClickClose() {
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
	}
	
	public void Init(uint _dunId, uint _times) {
		dunId = _dunId;
		times = _times;
		// The button label reads "pause" because the run starts right away.
		UIButtonMessage msg = spritelink.GetButton("start").gameObject.AddComponent<UIButtonMessage>();
		msg.target = gameObject;
		msg.functionName = "OnClickStart";
		
		LanguageManager.Instance.SetSpriteTextWithStringId(
			spritelink.GetButton("start").gameObject.GetComponentInChildren<UILabel>(),
			"static.pause"
		);
		
		AddTextGO("saodangset.start");
		Sleep();
	}
	
	/// <summary>
	/// The first row goes at the origin. Each later row goes below the previous one by the previous
	/// row's height plus a 5-unit gap, e.g. a previous row at y -100 with height 40 puts the new
	/// row at -145.
	/// </summary>
	private void SetPosAndAddBoxCollider(Transform nowTrans) {
		if (lastTrans == null) {
			nowTrans.transform.localPosition = Vector3.zero;
			lastTrans = nowTrans;
			return;
		}
		Bounds lastb = NGUIMath.CalculateRelativeWidgetBounds(lastTrans);
		nowTrans.transform.localPosition = new Vector3(0, lastTrans.localPosition.y - (lastb.max.y - lastb.min.y) - 5, 0);
		// A collider is added to the previous row once the next row has been placed under it.
		NGUITools.AddWidgetCollider(lastTrans.gameObject);
		lastTrans = nowTrans;
		Bounds nowb = NGUIMath.CalculateRelativeWidgetBounds(nowTrans);
		// After the swap above, lastTrans is the new row. Example: clip centre 0 and height 300
		// give a bottom at -150, and a row at -145 with height 40 ends at -185. SpringPanel then
		// moves the panel to y = 145 - 150 + 40 = 35, which lifts the row's bottom edge to -150.
		if (lastTrans.localPosition.y - (nowb.max.y - nowb.min.y) < (panel.baseClipRegion.y - panel.baseClipRegion.w / 2)) {	
			SpringPanel.Begin(panel.gameObject, 
				new Vector3(0, -lastTrans.localPosition.y - panel.baseClipRegion.w / 2 + (nowb.max.y - nowb.min.y), 0),
				8
			);
		}
	}
	
	private void OnClickStart() {
		// Resumes by scheduling the next request unless one still awaits its reply. Pausing cancels any pending SendMop. A reply
		// already on its way still arrives, but while paused OnRecvMopResult schedules nothing
		// further.
		if (!play) {
			AddTextGO("static.start");
			play = !play;
			if (!waiting) {
				Sleep();
			}
			LanguageManager.Instance.SetSpriteTextWithStringId(
				spritelink.GetButton("start").gameObject.GetComponentInChildren<UILabel>(),
				"static.pause"
			);
		} else {
			AddTextGO("static.pause");
			play = !play;
			CancelInvoke();
			LanguageManager.Instance.SetSpriteTextWithStringId(
				spritelink.GetButton("start").gameObject.GetComponentInChildren<UILabel>(),
				"static.start"
			);
		}
	}
	
	/// <summary>
	/// Adds a status row from the same prefab as result rows, with the drop section hidden and the
	/// point label showing the localized text for strId.
	/// </summary>
	private void AddTextGO(string strId) {
		GameObject one = UIHelper.AddChild(grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangRes01));
		SpriteLink onesl = one.GetComponent<SpriteLink>();
		Transform resTrans = onesl.GetTransform("dropText");
		resTrans.gameObject.SetActive(false);
		Transform pointTrans = onesl.GetTransform("point");
		pointTrans.gameObject.SetActive(true);
		LanguageManager.Instance.SetSpriteTextWithStringId(
			pointTrans.FindChild("num").GetComponent<UILabel>(),
			strId
		);
		SetPosAndAddBoxCollider(one.transform);
	}
	
	private void SendMop() {
		// A timer that still fires while paused sends nothing.
		if (play) {
			uint type = 0;
			// Request type by dungeon id range: below 1,000,000 gives 1, up to 1,999,999 gives 2,
			// and anything higher gives 3 (e.g. 1,500,000 gives 2).
			if (dunId < 1000000) {
				type = 1;
			} else if (dunId < 2000000) {
				type = 2;
			} else {
				type = 3;
			}
			// Set before sending, so a resume click before the reply arrives does not schedule a
			// second request.
			waiting = true;
			GSNetManager.Instance.SendCGInstanceMonsterMopUpReq(dunId, type);
		}
	}
	
	public void OnRecvMopResult(bool win, data.PBLootReward reward) {
		waiting = false;
		Refresh(win, reward);
		// Losses count too. With times 3, the third reply brings index to 3 and ends the run. With
		// times 0, the first request is still sent and its reply ends the run.
		index ++;
		if (index >= times) {
			MopUpOver();
			return;
		}
		if (play) {
			Sleep();
		}
	}
	
	/// <summary>
	/// Merges every reward list into a count per template id. Each entry in the item lists adds 1,
	/// and warrior cards are keyed by their base warrior's template id. Template awards add their
	/// num, e.g. two equips with id 5 plus an award of id 5 with num 3 give 5.
	/// </summary>
	private Dictionary<uint, uint> GetTemplateList(data.PBLootReward reward) {
		Dictionary<uint, uint> dic = new Dictionary<uint, uint>();
		for (int i = 0; i < reward.equips.Count; i ++) {
			uint template_id = reward.equips[i].template_id;
			if (!dic.ContainsKey(template_id)) {
				dic[template_id] = 1;
			} else {
				dic[template_id] ++;
			}
		}
		for (int i = 0; i < reward.form_book.Count; i ++) {
			uint template_id = reward.form_book[i].template_id;
			if (!dic.ContainsKey(template_id)) {
				dic[template_id] = 1;
			} else {
				dic[template_id] ++;
			}
		}
		for (int i = 0; i < reward.org_air.Count; i ++) {
			uint template_id = reward.org_air[i].template_id;
			if (!dic.ContainsKey(template_id)) {
				dic[template_id] = 1;
			} else {
				dic[template_id] ++;
			}
		}
		for (int i = 0; i < reward.skill.Count; i ++) {
			uint template_id = reward.skill[i].template_id;
			if (!dic.ContainsKey(template_id)) {
				dic[template_id] = 1;
			} else {
				dic[template_id] ++;
			}
		}
		for (int i = 0; i < reward.warrior_cards.Count; i ++) {
			uint template_id = reward.warrior_cards[i].base_warrior.template_id;
			if (!dic.ContainsKey(template_id)) {
				dic[template_id] = 1;
			} else {
				dic[template_id] ++;
			}
		}
		for (int i = 0; i < reward.words.Count; i ++) {
			uint template_id = reward.words[i].template_id;
			if (!dic.ContainsKey(template_id)) {
				dic[template_id] = 1;
			} else {
				dic[template_id] ++;
			}
		}
		for (int i = 0; i < reward.template_awards.Count; i ++) {
			uint template_id = reward.template_awards[i].template_id;
			if (!dic.ContainsKey(template_id)) {
				// Awards start from 0, so an award with num 0 leaves a 0 count, which Refresh
				// skips.
				dic[template_id] = 0;
			}
			dic[template_id] += reward.template_awards[i].num;
		}
		return dic;
	}
	
	/// <summary>
	/// Adds one row per reply, but only a win fills it. For a loss the row is added as the prefab
	/// sets it.
	/// </summary>
	private void Refresh(bool win, data.PBLootReward reward) {
		GameObject one = NGUITools.AddChild(grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangRes01));
		SpriteLink onesl = one.GetComponent<SpriteLink>();
		if (win) {
			Transform pointTrans = onesl.GetTransform("point");
			pointTrans.gameObject.SetActive(true);
			Transform resTrans = onesl.GetTransform("dropText");
			UILabel exp = resTrans.FindChild("exp").GetComponent<UILabel>();
			resTrans.gameObject.SetActive(true);
			LanguageManager.Instance.SetSpriteTextWithStringId(
				pointTrans.FindChild("num").GetComponent<UILabel>(),
				"saodang.content",
				index + 1
			);
			if (reward != null) {
				Transform tran = onesl.GetTransform("dropItem");
				Dictionary<uint, uint> templateList = GetTemplateList(reward);
				uint rewardIndex = 0;
				// Dictionary enumeration order is not defined, so the choice of which items fill
				// the four slots is not ordered by list.
				foreach (uint key in templateList.Keys) {
					// Only four slots exist (Item0 to Item3), and template items and parameter
					// awards share them.
					if (rewardIndex >= 4) {
						break;
					}
					// The container is shown when a key is reached, even if that key is then
					// skipped.
					if (!tran.gameObject.activeSelf) {
						tran.gameObject.SetActive(true);
					}
					uint num = templateList[key];
					// Skipped keys do not use a slot, so rewardIndex advances only for items
					// actually shown.
					if (num == 0) {
						continue;
					}
					ItemBase itemBase = ConfigInstance.Instance().GetItem(key);
					if (itemBase == null) {
						continue;
					}
					GameObject itemGo = tran.FindChild(string.Format("Item{0}", rewardIndex)).gameObject;
					itemGo.SetActive(true);
					SpriteLink itemSl = itemGo.GetComponent<SpriteLink>();
					IconDynAtlasManager.Instance.SetSprite(
						itemSl.GetPackedSprite("icon"),
						itemBase.m_AtlasPath,
						itemBase.m_SpriteName
					);
					UIHelper.SetQualitySpriteByQuality(
						itemSl.GetPackedSprite("quality"),
						itemBase.Quality
					);
					if (num >= 1) {
						itemSl.GetSpriteText("num").text = string.Empty + num;
					}
					// The name is wrapped in the quality colour prefix and NGUI's "[-]" closing
					// tag.
					LanguageManager.Instance.SetSpriteText(
						itemSl.GetSpriteText("name"),
						Consts.ItemQualityColorStr[(data.EItemQuality)((int)itemBase.Quality)] + itemBase.m_ItemName + "[-]"
					);
					itemSl.GetTransform("hun").gameObject.SetActive(false);
					if (itemBase.ItemType == (uint)data.EItemType.SOUL) {
						itemSl.GetTransform("hun").gameObject.SetActive(true);
						LanguageManager.Instance.SetSpriteTextWithStringId(
							itemSl.GetSpriteText("hun"),
							"acupoint.hun"
						);
					}
					SetRewardItemShowEffect(itemGo, rewardIndex);
					rewardIndex ++;
				}
				for (int i = 0; i < reward.param_awards.Count; i ++) {
					if (rewardIndex >= 4) {
						break;
					}
					// Reputation-donation awards are not shown. Silver is written into the exp
					// label and uses no slot, and every other parameter award takes a slot with a
					// white quality frame.
					if (reward.param_awards[i].param_award_type == (uint)data.EParamAwardType.PARAM_AWARD_REPUTATION_DONAGE) {
						continue;
					}
					if (reward.param_awards[i].param_award_type == (uint)data.EParamAwardType.PARAM_AWARD_SILVER) {
						LanguageManager.Instance.SetSpriteText(
							exp,
							LanguageManager.Instance.GetTextById(((data.EParamAwardType)((int)data.EParamAwardType.PARAM_AWARD_SILVER)).ToString()) + ":" + reward.param_awards[i].value
						);
					} else {
						if (!tran.gameObject.activeSelf) {
							tran.gameObject.SetActive(true);
						}
						GameObject itemGo = tran.FindChild(string.Format("Item{0}", rewardIndex)).gameObject;
						itemGo.SetActive(true);
						SpriteLink itemSl = itemGo.GetComponent<SpriteLink>();
						UIHelper.InitRewardParamSprite(
							itemSl.GetPackedSprite("icon"),
							(data.EParamAwardType)((int)reward.param_awards[i].param_award_type)
						);
						UIHelper.SetQualitySpriteByQuality(
							itemSl.GetPackedSprite("quality"),
							(uint)data.EItemQuality.EIQ_WHITE
						);
						if (reward.param_awards[i].value >= 1) {
							itemSl.GetSpriteText("num").text = string.Empty + reward.param_awards[i].value;
						}
						LanguageManager.Instance.SetSpriteText(
							itemSl.GetSpriteText("name"),
							Consts.ItemQualityColorStr[data.EItemQuality.EIQ_WHITE] + LanguageManager.Instance.GetTextById((((data.EParamAwardType)((int)reward.param_awards[i].param_award_type))).ToString()) + "[-]"
						);
						itemSl.GetTransform("hun").gameObject.SetActive(false);
						SetRewardItemShowEffect(itemGo, rewardIndex);
						rewardIndex ++;
					}
				}
			}
		}
		SetPosAndAddBoxCollider(one.transform);
	}
	
	/// <summary>
	/// The index parameter is the slot number, not the field. Each icon scales from 2x to 0.6x over
	/// 0.2 s and starts 0.1 s after the previous slot, e.g. slot 2 starts at 0.2 s.
	/// </summary>
	private void SetRewardItemShowEffect(GameObject go, uint index) {
		if (go != null) {
			TweenScale effect = go.gameObject.AddComponent<TweenScale>();
			effect.from = new Vector3(2, 2, 1);
			effect.to = new Vector3(0.6f, 0.6f, 1);
			effect.duration = 0.2f;
			effect.delay = 0.1f * index;
			effect.method = UITweener.Method.BounceOut;
		}
	}
	
	private void Sleep() {
		// Invoke calls by name, so renaming SendMop silently stops the loop.
		Invoke("SendMop", 2);
	}
	
	/// <summary>
	/// Adds the configured error text if the code maps to an entry, then ends the run the same way
	/// a finished run ends.
	/// </summary>
	public void MopUpOver(uint errorCode) {
		ErrorBase errorBase = ConfigInstance.Instance().GetError(errorCode);
		if (errorBase != null) {
			AddTextGO(errorBase.stringId);
		}
		MopUpOver();
	}
	
	public void MopUpOver() {
		AddTextGO("saodang.over");
		GameObject obj = spritelink.GetButton("start").gameObject;
		LanguageManager.Instance.SetSpriteTextWithStringId(
			obj.gameObject.GetComponentInChildren<UILabel>(),
			"saodang.close"
		);
		UIButtonMessage msg;
		// An existing UIButtonMessage from Init is reused, so its target stays on this dialog and
		// only the handler changes.
		if (obj.GetComponent<UIButtonMessage>() == null) {
			msg = obj.AddComponent<UIButtonMessage>();
		} else {
			msg = obj.GetComponent<UIButtonMessage>();
		}
		msg.functionName = "OnClickClose";
	}
}
