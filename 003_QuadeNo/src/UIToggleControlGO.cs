using UnityEngine;

/// <summary>
/// One tab of an ITogglePanelBase: its toggle, the path of its page's prefab, and the page once it
/// has been made.
/// </summary>
public class UIToggleControlGO
{
    public UIToggle toggle;
    public string prefabPath;
    public GameObject go;
}
