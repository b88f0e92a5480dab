/*
 * Opens a UI panel described by a configured OpenPanelTemplate looked up by id. The template's
 * type chooses the route. Types 1 to 3 instantiate a prefab from Consts.GamePrefabPath plus the
 * template path and pass it to GameSceneController.ShowGO. Type 2 also sets the starting tab
 * index, and type 3 sets the starting adventure type. Type 4 reads its path as a bag UI type
 * number and creates a bag controller positioned at the template param. The singleton is not kept
 * across scene loads, and OnDestroy clears it so the next access builds a fresh one.
 */
using UnityEngine;

public class OpenPanelManager : MonoBehaviour
{
    static OpenPanelManager instance;
    public static OpenPanelManager Instance
    {
        get
        {
            if (null == instance)
            {
                GameObject go = new GameObject("OPM");
                instance = go.AddComponent<OpenPanelManager>();
            }
            return instance;
        }
    }
    /// <summary>
    /// Clears the static reference so Instance never returns a destroyed component, for example
    /// after a scene unload.
    /// </summary>
    void OnDestroy()
    {
        instance = null;
    }

    enum ParamType
    {
        noParam = 1,   // 没有传参
        Index = 2,     // Index
        QiYuPanel = 3, //奇遇
        Bag = 4,       //  背包 

    }
    public GameObject OpenPanelByID(uint id)
    {
        // An unknown id yields a null template, and the method returns null with nothing opened.
        OpenPanelTemplate temp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_OpenPanel) as OpenPanelConfig).GetOpenPanelTempalteById(id);
        if (null == temp)
        {
            return null;
        }
        GameObject resultGO = null;
        switch (temp.type)
        {
            case 1:
                {
                    resultGO = UIHelper.GetGOByResourceName(Consts.GamePrefabPath + temp.path);
                    if (null != resultGO)
                    {
                        GameSceneController.Instance.ShowGO(0, 8, resultGO);
                    }
                    else
                    {
                        Debug.LogError("GO not shown: " + temp.path);
                        return null;
                    }
                }
                break;
            case 2:
                {
                    resultGO = UIHelper.GetGOByResourceName(Consts.GamePrefabPath + temp.path);
                    if (null != resultGO)
                    {
                        GameSceneController.Instance.ShowGO(0, 8, resultGO);
                    }
                    else
                    {
                        Debug.LogError("GO not shown: " + temp.path);
                        return null;
                    }
                    // The panel has already been shown at this point, so a missing
                    // ITogglePanelBase returns null while the panel stays open.
                    ITogglePanelBase itbase = resultGO.GetComponent<ITogglePanelBase>() as ITogglePanelBase;
                    if (null == itbase)
                    {
                        Debug.LogError("GO is not UITogglePanelBase: " + temp.path);
                        return null;
                    }
                    // The template param becomes the tab index the panel opens on.
                    itbase.StartPanelIndex = (int)temp.param;
                }
                break;
            case 3:
                {
                    resultGO = UIHelper.GetGOByResourceName(Consts.GamePrefabPath + temp.path);
                    if (null != resultGO)
                    {
                        GameSceneController.Instance.ShowGO(0, 8, resultGO);
                    }
                    else
                    {
                        Debug.LogError("GO not shown: " + temp.path);
                        return null;
                    }
                    AdventurePanel ap = resultGO.GetComponent<AdventurePanel>() as AdventurePanel;
                    ap.SetStartAdventureType(temp.param);
                }
                break;
            case 4:
                {
                    // For this type the path field holds a number, not a prefab path. For example
                    // "3" becomes BagUIType 3, and a non-numeric path makes uint.Parse throw.
                    uint param = uint.Parse(temp.path);
                    resultGO = BagManager.Instance.CreateNewBagShowController((BagUIType)param).gameObject;
                    resultGO.GetComponent<BagShowController>().CurrentIndex = temp.param;
                }
                break;
            // Any other type opens nothing and returns null.
            default:
                break;
        }
        return resultGO;
    }
}
