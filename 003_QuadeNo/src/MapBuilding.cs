/*
 * Sets up a map building from an NPCTemplate passed to Init. It names the GameObject and the name
 * label from the template, then instantiates the template's model under the charAnchor child,
 * turned 180 degrees on Y when flip is set. A talk icon is shown only when the template's
 * openPanelId resolves to an OpenPanel entry. Buildings play no animations.
 */
using UnityEngine;

/// <summary>
/// 地图建筑
/// </summary>
public class MapBuilding : MapCharactorBase {
	private NPCTemplate npcTemplate;
	private SpriteLink spriteLink;
	private Transform charAnchor;
	
	public NPCTemplate GetNPCTemplate() {
		return npcTemplate;
	}
	
	public override void OnAwake() {
		// Runs from the base class Awake, so CharType is already Building before any Init call.
		type = EMapCharType.Building;
	}
	
	public override void Init (object param)
	{
		// param must be an NPCTemplate; "as" yields null for any other type, and the lines below
		// read npcTemplate without a check.
		npcTemplate = param as NPCTemplate;
		gameObject.name = Utility.GetStringFromUnicode(npcTemplate.showName);
		spriteLink = gameObject.GetComponent<SpriteLink>();
		UILabel npcLabel = spriteLink.GetSpriteText("npcName");
		LanguageManager.Instance.SetSpriteText(npcLabel, npcTemplate.showName);
		charAnchor = spriteLink.GetTransform("charAnchor");
		// npc 形象
		GameObject prefab = ResourceLoader.GetPrefab(npcTemplate.showResourceName);
		if (prefab == null) {
			Debug.LogError("Building resource name not found: " + npcTemplate.showResourceName);
			// A missing model prefab also skips the icon setup below, so the icon keeps its prefab
			// state.
			return;
		}
		GameObject npcGo = GameObject.Instantiate(prefab) as GameObject;
		NGUITools.AddGO2Parent(charAnchor.gameObject, npcGo);
		charAnchor.transform.localEulerAngles = new Vector3(0, npcTemplate.flip ? 180: 0, 0);
		
		// 对话小图标
		UISprite npcSprite = spriteLink.GetPackedSprite("icon");
		Transform iconTrans = spriteLink.GetTransform("iconGO");
		OpenPanelTemplate openPanel = (ConfigInstance.Instance().GetConfigByType(
			ConfigInstance.ConfigIndex.ConfigIdx_OpenPanel) as OpenPanelConfig).GetOpenPanelTempalteById(npcTemplate.openPanelId);
		if (openPanel == null) {
			iconTrans.gameObject.SetActive(false);
		} else {
			iconTrans.gameObject.SetActive(true);
			npcSprite.spriteName = npcTemplate.iconSpriteName;
			npcSprite.MakePixelPerfect();
		}
		
		// The icon's TweenPosition is switched off and the icon is placed at MapNPC.ICON_GO_POS,
		// so it stays still at that spot.
		TweenPosition tp = iconTrans.GetComponent<TweenPosition>();
		tp.enabled = false;
		iconTrans.localPosition = MapNPC.ICON_GO_POS;
	}
	
	public override void PlayAnim(EMapCharAnim anim) {
	}
}
