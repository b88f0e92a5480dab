using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps released instances of prefabs to hand them out again instead of instantiating anew.
/// FetchObj gives an active instance of the prefab at a path; ReleaseObj hides it and keeps it
/// for the next fetch of that path.
/// </summary>
public class PoolManager : MonoBehaviour
{
    private static PoolManager instance;

    private Dictionary<string, Stack<GameObject>> freeObjs = new Dictionary<string, Stack<GameObject>>();

    private Dictionary<GameObject, string> objPaths = new Dictionary<GameObject, string>();

    public static PoolManager Instance()
    {
        return instance;
    }

    public static void CreateInstance()
    {
        if (instance != null)
        {
            return;
        }

        GameObject go = new GameObject("PoolManager");
        DontDestroyOnLoad(go);
        instance = go.AddComponent<PoolManager>();
    }

    public GameObject FetchObj(string prefabPath)
    {
        Stack<GameObject> stack;
        while (freeObjs.TryGetValue(prefabPath, out stack) && stack.Count > 0)
        {
            GameObject pooled = stack.Pop();
            // An instance destroyed while it was in the pool is skipped.
            if (pooled == null)
            {
                continue;
            }

            pooled.transform.parent = null;
            pooled.SetActive(true);
            return pooled;
        }

        GameObject prefab = ResourceLoader.GetPrefab(prefabPath);
        if (prefab == null)
        {
            Debug.LogError("Prefab not found: " + prefabPath);
            return null;
        }

        GameObject go = Instantiate(prefab) as GameObject;
        objPaths[go] = prefabPath;
        return go;
    }

    /// <summary>
    /// An object the pool did not hand out is destroyed.
    /// </summary>
    public void ReleaseObj(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        string prefabPath;
        if (objPaths.TryGetValue(go, out prefabPath) == false)
        {
            Destroy(go);
            return;
        }

        go.SetActive(false);
        go.transform.parent = transform;

        Stack<GameObject> stack;
        if (freeObjs.TryGetValue(prefabPath, out stack) == false)
        {
            stack = new Stack<GameObject>();
            freeObjs[prefabPath] = stack;
        }

        if (!stack.Contains(go))
        {
            stack.Push(go);
        }
    }

    /// <summary>
    /// Makes one instance ahead so the first fetch finds it ready.
    /// </summary>
    public void Preload(string prefabPath)
    {
        GameObject go = FetchObj(prefabPath);
        ReleaseObj(go);
    }
}
