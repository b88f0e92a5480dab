/*
 * Hosts the refine screen. On start it wires a close button and a store button and adds the refine
 * prefab as its child. It keeps a static Instance from Awake until it is destroyed. Store opens
 * the adventure panel in the main UI layer.
 */
using UnityEngine;
using data;

public class RefineAndResetPanel : ITogglePanelBase
{
	static RefineAndResetPanel instance;
	public static RefineAndResetPanel Instance { get { return instance; } }
	
	SpriteLink spriteLink;
	
	void Awake()
	{
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
	}

	protected override void OnStart()
	{
		UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
		btnMsg.target = gameObject;
		btnMsg.functionName = "OnClickClose";
		
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("store").gameObject);
		btnMsg.target = gameObject;
		btnMsg.functionName = "OnClickGoToStore";

		UIHelper.AddChild(gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_073LianHua_LianHua) );
	}

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Clearing the static reference stops Instance from returning a destroyed panel.
        instance = null;
    }

    void OnClickClose()
	{
        // Closing goes through GameSceneController rather than destroying this object directly.
        GameSceneController.Instance.DestroyGO(0, 8);
	}
	
	void OnClickGoToStore()
	{
		GameObject advGo = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_011QiYu);
		AdventurePanel advPanle = advGo.GetComponent<AdventurePanel>();
		// Opens the adventure panel on the mysterious store.
		advPanle.SetStartAdventureType((uint)EAdventureType.MysteriousStore);
	}
	
	public override void Refresh()
	{
		base.Refresh();
	}

}//end of class
