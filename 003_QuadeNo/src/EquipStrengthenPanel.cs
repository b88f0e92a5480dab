/*
 * Hosts the strengthen, rebuild and inlay tabs for one equipment item. Before OnStart, the caller
 * stores the item id with SetInitInfo and may pick a start tab with SetStartPanelIndex. The tab
 * pages read the id back through GetGlobeUniqueId. OnStart binds the close and back buttons,
 * registers one toggle per tab with the prefab it loads, and then applies the start tab.
 */
using UnityEngine;
using protocol;
using data;

/// <summary>
//class：装备强化面板
/// </summary>
public class EquipStrengthenPanel : ITogglePanelBase {
    /// <summary>
    /// Values match the order in which OnStart adds the toggles, and are used as the toggle index.
    /// </summary>
    public enum EquipStrengthenPanelIndex  //界面索引
    {
        Strengthen = 0,    //强化
        Rebuild,           //重锻   
        Inlay,               //镶嵌

    }

    private static EquipStrengthenPanel instance;
    public static EquipStrengthenPanel Instance     // 实例化自身
    {
        get { return instance; }
    }

    private SpriteLink spriteLink;
    private WrapPBUniqueId globeId;

    /// <summary>
    /// Left at 0 (Strengthen) unless SetStartPanelIndex is called before OnStart.
    /// </summary>
    private int startPanelIdx;

    void Awake() {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    public void SetStartPanelIndex(EquipStrengthenPanelIndex idx) {
        startPanelIdx = (int)idx;
    }

    protected override void OnStart() {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickClose";

        msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
        msg.target = this.gameObject;
        msg.functionName = "OnClickBack";

        UIToggleControlGO ssc = new UIToggleControlGO();
        ssc.toggle = spriteLink.GetCheckBox("strengthen");
        ssc.prefabPath = Consts.GamePrefabPath + Consts.GM_013Equip_QiangHua;
        allToggleControlls.Add(ssc);

        ssc = new UIToggleControlGO();
        ssc.toggle = spriteLink.GetCheckBox("rebuild");
        ssc.prefabPath = Consts.GamePrefabPath + Consts.GM_013Equip_Rebuild;
        allToggleControlls.Add(ssc);

        ssc = new UIToggleControlGO();
        ssc.toggle = spriteLink.GetCheckBox("inlay");
        ssc.prefabPath = Consts.GamePrefabPath + Consts.GM_013Equip_Inlay;
        allToggleControlls.Add(ssc);

        // Set after all three toggles are registered and before OnUIToggleSet applies it.
        StartPanelIndex = startPanelIdx;
        OnUIToggleSet();

        Refresh();
    }

    protected override void OnDestroyCallBack() {
        base.OnDestroyCallBack();
        instance = null;
    }

    public override void Refresh() {
        base.Refresh();
        spriteLink.GetSpriteText("mygold").text = string.Empty + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin);
    }

    public void SetInitInfo(WrapPBUniqueId id) {
        globeId = id;
    }

    public WrapPBUniqueId GetGlobeUniqueId() {
        return globeId;
    }

    void OnClickClose() {
        // Close calls DestroyGO on the main UI layer, while Back calls DestroyAllGO on the same
        // layer.
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
    void OnClickBack() {
        GameSceneController.Instance.DestroyAllGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    public void SetGoldTranState(bool state) {
        // Unity's object bool check makes calls before Awake or after destruction do nothing.
        if (spriteLink) {
        spriteLink.GetTransform("goldTran").gameObject.SetActive(state);

        }
    }

}
