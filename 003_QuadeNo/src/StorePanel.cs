/*
 * Runs the store window. Awake registers the static Instance and binds the close and recharge
 * buttons. OnStart registers a single store toggle with its content prefab, applies the toggles,
 * then calls Refresh to show the hero's gold.
 */
using UnityEngine;

public class StorePanel : ITogglePanelBase {
    private static StorePanel instance;
    /// <summary>
    /// Item id set by callers through NeedItemId; it starts at zero.
    /// </summary>
    private uint needItemId = 0;

    private SpriteLink spriteLink;
    private UILabel goldLabel;

    public enum StorePanelIndex 
    {
        Store,
    }

    public static StorePanel Instance
    {
        get
        {
            return instance;
        }
    }

    public uint NeedItemId
    {
        get { return needItemId; }
        set { needItemId = value; }
    }

    void Awake()
    {
        instance = this;
        spriteLink = this.gameObject.GetComponent<SpriteLink>();
        goldLabel = spriteLink.GetSpriteText("gold");
        UIButton closeButton = spriteLink.GetButton("closeBtn");
        UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(closeButton.gameObject);
        message.functionName = "OnClickClose";
        message.target = this.gameObject;

        closeButton = spriteLink.GetButton("chargeBtn");
        message = UIButtonMessage.AttachUIButtonMessageForGO(closeButton.gameObject);
        message.functionName = "OnClickRecgarge";
        message.target = this.gameObject;
    }

    protected override void OnStart()
    {
        base.OnStart();
        UIToggleControlGO store = new UIToggleControlGO();
        store.toggle = spriteLink.GetCheckBox("store");
        store.prefabPath = Consts.GamePrefabPath + Consts.GM_022ShangCheng_02ShangCheng;
        // Only one toggle is registered, matching the single StorePanelIndex value.
        allToggleControlls.Add(store);

        // Runs after the Add, so the toggle list is complete when it is applied.
        OnUIToggleSet();

        Refresh();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Cleared so that Instance is null after destruction.
        instance = null;
    }

    public override void Refresh()
    {
        base.Refresh();
        // The gold label is rewritten from HeroData on every Refresh.
        goldLabel.text = "" + HeroData.Instance.GetRoleGold();
    }

    private void OnClickRecgarge(GameObject obj)
    {
        // The recharge window is shown at ShowGO(0, 8), the same slot that OnClickClose destroys
        // with DestroyGO(0, 8).
        GameObject gitPrefab = (Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043ChongZhi))) as GameObject;
        GameSceneController.Instance.ShowGO(0, 8, gitPrefab.gameObject); 
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO(0, 8);
    }

    
}
