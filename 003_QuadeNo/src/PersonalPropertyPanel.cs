using UnityEngine;

/// <summary>
/// Personal info panel with two tabs, property and title, each tying a checkbox to the prefab it
/// opens; OnStart registers both and lets the base class apply the toggle state.
/// </summary>
public class PersonalPropertyPanel : ITogglePanelBase
{
    #region Singleton

    private static PersonalPropertyPanel instance;

    public static PersonalPropertyPanel Instance
    {
        get
        {
            return instance;
        }
    }
    #endregion Singleton

    private SpriteLink spriteLink = null;

    void Awake()
    {
        instance = this;

        spriteLink = gameObject.GetComponent<SpriteLink>();

        UIButtonMessage closeBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        closeBtnMsg.target = gameObject;
        closeBtnMsg.functionName = "OnClickClose";
    } 

    /// <summary>
    /// Relies on Awake having set spriteLink; without it no tabs are registered.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        if (null == spriteLink )
        {
            return;
        }

        UIToggleControlGO toggleControllGO = new UIToggleControlGO();
        toggleControllGO.toggle = spriteLink.GetCheckBox("property");
        toggleControllGO.prefabPath = Consts.GamePrefabPath + Consts.GM_031GeRenShuXing_01ShuXing;
        allToggleControlls.Add(toggleControllGO);

        toggleControllGO = new UIToggleControlGO();
        toggleControllGO.toggle = spriteLink.GetCheckBox("title");
        toggleControllGO.prefabPath = Consts.GamePrefabPath + Consts.GM_031GeRenShuXing_02Title;
        allToggleControlls.Add(toggleControllGO);

        // Called after both entries are added so the base class sees the full tab list.
        OnUIToggleSet();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }   

    private void OnClickClose(GameObject obj)
    {
        // Closes the panel through DestroyGO with the two values passed here.
        GameSceneController.Instance.DestroyGO(0, 8);
    }
   
}
