/*
 * Plays a dungeon's begin or end story dialogue one line at a time. CreateInstance creates the
 * host GameObject only if none exists. Init loads the lines for a dungeon and phase and shows the
 * first, but calls the end delegate at once during help or when there are no lines. Even-indexed
 * lines use a left panel and odd ones a right panel; each panel is created once and reused while
 * the other is hidden, and both send clicks to OnClickNext. Past the last line, OnClickNext
 * destroys both panels and fires the delegate once.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 按剧情顺序弹出对话
/// </summary>
public class StoryTalkController : MonoBehaviour {
	
	public delegate void OnStoryTalkEndDel();
	
	private static StoryTalkController instance;
	/// <summary>
	/// Cleared after it fires, so the end callback runs at most once per dialogue.
	/// </summary>
	private OnStoryTalkEndDel mDel;
	
	private GameObject talkLeftGO;
	private GameObject talkRightGO;
	
	private List<StoryTalkTemplate> mTalkList;
	/// <summary>
	/// Its parity picks the panel side.
	/// </summary>
	private int talkIdx;
	
	public static void CreateInstance() {
		if (instance == null) {
			GameObject stcGo = new GameObject("STC");
			instance = stcGo.AddComponent<StoryTalkController>();
		}
	}
	
	public static StoryTalkController Instance {
		get {
			return instance;
		}
	}

	public void Init(uint dungeonId, bool isBegin, OnStoryTalkEndDel del = null) {
		// 新手引导中, 直接返回剧情完成
		if (HelpManager.Instance().IsInHelp()) {
			if (del != null) {
				del();
			}
			return;
		}
		mTalkList = (ConfigInstance.Instance().GetConfigByType(
			ConfigInstance.ConfigIndex.ConfigIdx_StoryTalk) as StoryTalkConfig).GetStroyTalkById(dungeonId, isBegin);
		// 剧情列表为空, 直接返回剧情完成
		if (mTalkList == null || mTalkList.Count == 0) {
			if (del != null) {
				del();
			}
			return;
		}
		talkIdx = 0;
		// Stored only when there are lines to show; the early returns above call del directly.
		mDel = del;
		// 弹出第一个对话
		CreateTalkGO(mTalkList[talkIdx]);
	}
	
	/// <summary>
	/// 弹出对话
	/// </summary>
	private void CreateTalkGO(StoryTalkTemplate sttb) {
		// A null entry fires the end delegate but leaves any open panel in place.
		if (sttb == null) {
			if (mDel != null) {
				mDel();
				mDel = null;
			}
			return;
		}
		GameObject talkGo = null;
		// Indexes 0 and 2 use the left panel, and 1 and 3 use the right.
		if (talkIdx % 2 == 0) {
			if (talkLeftGO == null) {
				talkLeftGO = GameSceneController.Instance.ShowGO(
					GameSceneController.CAMERA_LAYER.GS_CMAP, 
					GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, 
					Consts.GamePrefabPath + Consts.GM_018FB_StoryTalkLeft);
				
				// UI按钮回调
				UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(talkLeftGO);
				uibm.target = gameObject;
				uibm.functionName = "OnClickNext";
			}
			
			talkGo = talkLeftGO;
			if (talkRightGO != null) {
				talkRightGO.SetActive(false);
			}
		} else {
			if (talkRightGO == null) {
				talkRightGO = GameSceneController.Instance.ShowGO(
					GameSceneController.CAMERA_LAYER.GS_CMAP, 
					GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, 
					Consts.GamePrefabPath + Consts.GM_018FB_StoryTalkRight);
				
				// UI按钮回调
				UIButtonMessage uibm = UIButtonMessage.AttachUIButtonMessageForGO(talkRightGO);
				uibm.target = gameObject;
				uibm.functionName = "OnClickNext";
			}
			
			talkGo = talkRightGO;
			if (talkLeftGO != null) {
				talkLeftGO.SetActive(false);
			}
		}
		
		talkGo.SetActive(true);
		SpriteLink sl = talkGo.GetComponent<SpriteLink>();
		
		if (sttb.isHero) { // 玩家
			// A hero line shows the portrait of the hero's warrior, found through item, warrior
			// and fight-animation config. If a lookup fails, the method returns before the text is
			// set.
			uint warriorId = HeroData.Instance.GetHeroWarrior().warrior.templateId;
			ItemBase item = ConfigInstance.Instance().GetItem(warriorId);
			if (item == null) 
				return;
			WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
			if (warrior == null)
				return;
			FightAnimaBase animaBase = ConfigInstance.Instance().GetFightAnimaById(warrior.fightAnimId);
				WarriorDynAtlasManager.Instance.SetSprite(
					sl.GetPackedSprite("image"),
					animaBase.m_ImageAtlasPath,
					animaBase.m_ImageSpriteName
				);
		} else { // npc
			WarriorDynAtlasManager.Instance.SetSprite(
				sl.GetPackedSprite("image"),
				sttb.atlasPath,
				sttb.spriteName
			);
		}
		LanguageManager.Instance.SetSpriteText(
			sl.GetSpriteText("talk"),
			sttb.text
		);
	}
	
	/// <summary>
	/// 点击下一句(NGUI回调)
	/// </summary>
	private void OnClickNext() {
		// 获得当前talk
		talkIdx ++;
		// Past the last line, both panels are removed before the end delegate runs.
		if (talkIdx >= mTalkList.Count) {
			if (talkLeftGO != null) {
				Destroy (talkLeftGO);
			}
			if (talkRightGO != null) {
				Destroy (talkRightGO);
			}
			if (mDel != null) {
				mDel();
				mDel = null;
			}
		} else {
			CreateTalkGO(mTalkList[talkIdx]);
		}
	}
}
