/*
 * Wires configured buttons to open prefabs. Start skips pairs with no button or an empty path,
 * adds a UIButtonMessage to each remaining button that calls this object's OnClickPrefabBindBtn,
 * and records the button's GameObject with its path in btnGO2Prefab. On a click, the handler looks
 * up the clicked object, prefixes the path, and asks GameSceneController to show that prefab on
 * fixed camera and anchor layers.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class ButtonPrefabPair
{
    public UIButton btn;
    public string prefabPath;
}

/// <summary>
/// Show corresponding prefab when button is pressed
/// </summary>
public class PrefabBind : MonoBehaviour
{
    public ButtonPrefabPair[] btnPrefabPairs;

    Hashtable btnGO2Prefab = new Hashtable();


	// Use this for initialization
	void Start () 
    {
        for (int i = 0; i < btnPrefabPairs.Length; ++i)
        {
            if (btnPrefabPairs[i].btn == null || string.IsNullOrEmpty(btnPrefabPairs[i].prefabPath))
                continue;
            UIButtonMessage btnMsg = btnPrefabPairs[i].btn.gameObject.AddComponent<UIButtonMessage>();
            // A button listed twice keeps the path from its first pair, and the later pair only
            // logs an error.
            if (btnGO2Prefab.Contains(btnPrefabPairs[i].btn.gameObject))
            {
                Debug.LogError("Same btn set twice:" + btnPrefabPairs[i].btn.gameObject.name + ", bind: " + btnPrefabPairs[i].prefabPath);
            }
            else
            {
                btnGO2Prefab[btnPrefabPairs[i].btn.gameObject] = btnPrefabPairs[i].prefabPath;
            }
            btnMsg.target = gameObject;
            btnMsg.functionName = "OnClickPrefabBindBtn";
        }
	}

    public bool OnClickPrefabBindBtn(GameObject go)
    {
        if (!btnGO2Prefab.Contains(go))
        {
            Debug.LogError("Corresponding prefabPath not found with key: " + go);
            return false;
        }
        // Example: a stored "UI/Shop" becomes "Prefab/UI/Shop". Returns false for an unmapped
        // object or when no controller instance exists.
        string prefabPath = "Prefab/" + btnGO2Prefab[go];
        if (GameSceneController.Instance != null)
            GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, prefabPath);
        else
            return false;
        return true;
    }
}
