using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads resources by path from Resources and keeps each one loaded, so the scenes' many lookups
/// of the same prefab, atlas or clip load it once. The game scene empties the cache when it starts.
/// </summary>
public class ResourceLoader
{
	private static Dictionary<string, UnityEngine.Object> loaded = new Dictionary<string, UnityEngine.Object>();

	// null when nothing is found at the path
	public static UnityEngine.Object LoadResourceByName(string path)
	{
		UnityEngine.Object res;
		if (loaded.TryGetValue(path, out res) && res != null)
		{
			return res;
		}
		res = Resources.Load(path);
		if (res == null)
		{
			Debug.LogError("Resource not found: " + path);
			return null;
		}
		loaded[path] = res;
		return res;
	}

	public static GameObject GetPrefab(string path)
	{
		return LoadResourceByName(path) as GameObject;
	}

	// An atlas is a prefab carrying a UIAtlas.
	public static UIAtlas GetAtlas(string path)
	{
		GameObject go = GetPrefab(path);
		if (go == null)
		{
			return null;
		}
		return go.GetComponent<UIAtlas>();
	}

	// Forgets every loaded resource; with unloadUnused what nothing uses any more is freed at once.
	public static void TrueClearAllResource(bool unloadUnused)
	{
		loaded.Clear();
		if (unloadUnused)
		{
			System.GC.Collect();
		}
	}
}
