using UnityEngine;

/// <summary>
/// One camera of a scene with the anchors under it, in the order of the scene's anchor layers;
/// the screens are put under these anchors.
/// </summary>
[System.Serializable]
public class CameraAnchorInfo
{
    public UICamera camera;
    public UIAnchor[] allAnchors;
}
