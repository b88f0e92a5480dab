/*
 * Keeps one registry of bag display controllers, keyed by BagUIType, plus a list in registration
 * order whose last entry counts as the current bag. CreateInstance must run before Instance
 * returns anything but null. CreateNewBagShowController builds a controller from the bag prefab,
 * places it on the main UI layer and registers it. DelBagShowController and DeleteAllBag change
 * only this bookkeeping and do not destroy any GameObject.
 */
using System.Collections.Generic;
using UnityEngine;


public class BagManager : IPanelBase
{
    /// <summary>
    /// Set only by CreateInstance; until then Instance returns null.
    /// </summary>
    private static BagManager instance;
    //BagUIType 1类型对应1之间，遍历4，对应头像界面，4对应背包前端开启界面
    //跳转的时候遍历4就好

    private Dictionary<BagUIType, BagShowController> allBags = new Dictionary<BagUIType, BagShowController>();

    /// <summary>
    /// Holds the same controllers as allBags, in the order they were registered, so the last entry
    /// is the most recently opened bag still registered.
    /// </summary>
    private List<BagShowController> sortBags = new List<BagShowController>();

    public static BagManager Instance
    {
        get
        {
            return instance;
        }
    }


    public static BagManager CreateInstance()
    {
        if (instance == null)
        {
            // The object is marked DontDestroyOnLoad, so the manager and its registry survive
            // scene changes.
            GameObject go = new GameObject("BagManager");
            instance = go.AddComponent<BagManager>();
            GameObject.DontDestroyOnLoad(go);
        }

        return instance;
    }

    public BagShowController CreateNewBagShowController(BagUIType type)
    {
        // A type that is already registered returns its existing controller without instantiating
        // another prefab.
        if (allBags.ContainsKey(type))//如果已经有对应的物品容器，则不生产额外的物体
        {
            return allBags[type];
        }

        GameObject go = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao)) as GameObject;

        GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CUI, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, go);
        BagShowController bsc = go.GetComponent<BagShowController>();
        if (bsc == null)
        {
            Debug.LogError("Bag Show Controller is not found At go!");
            // If the prefab has no BagShowController, nothing is registered and the caller gets
            // null.
            return null;
        }
        bsc.NowUIType = type;
        if (!allBags.ContainsKey(type))
        {
            allBags.Add(type, bsc);
            sortBags.Add(bsc);
        }

        return bsc;
    }

    public BagShowController GetBagShowControllerByUIType(BagUIType type)
    {
        if (!allBags.ContainsKey(type))
        {
            return null;
        }
        return allBags[type];

    }

    public void DelBagShowController(BagUIType type)
    {
        if (allBags.ContainsKey(type))
        {
            BagShowController bsc = allBags[type];
            // Removing the entry from sortBags makes CurrentBagShowController fall back to the
            // previously registered bag.
            sortBags.Remove(bsc);
            allBags.Remove(type);
            //这里不需要唱的时候去视图区消失，这里的卸载是在update的时候来卸载界面的
        }
    }

    /// <summary>
    /// 清空所有背包
    /// </summary>
    public void DeleteAllBag()
    {
        if (null == sortBags || null == allBags)
            return;
        // Only the references are dropped; the bag GameObjects are not destroyed here.
        sortBags.Clear();
        allBags.Clear();
        return;
    }

    public BagShowController CurrentBagShowController
    {
        get
        {
            if (sortBags.Count == 0)
            {
                return null;
            }
            // Gives the last registered controller, or null when none are registered.
            return sortBags[sortBags.Count - 1];
        }
    }
}
