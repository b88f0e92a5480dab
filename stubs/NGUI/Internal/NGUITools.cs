// Stand-in for NGUI 3's NGUITools as this project changed it (AddGO2Parent): adding children, finding components up and down the hierarchy, widget colliders.
using UnityEngine;

public static class NGUITools
{
	/// <summary>
	/// A random int from min to max, both included.
	/// </summary>
	public static int RandomRange(int min, int max)
	{
		if (min == max)
			return min;
		return Random.Range(min, max + 1);
	}

	/// <summary>
	/// The first T on go or below it, active or not.
	/// </summary>
	public static T GetComponentInChildren<T>(GameObject go) where T : Component
	{
		T[] all = go.GetComponentsInChildren<T>(true);
		return all.Length > 0 ? all[0] : null;
	}

	/// <summary>
	/// The first T on go or above it.
	/// </summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null)
			return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null)
				return comp;
		}
		return null;
	}

	/// <summary>
	/// A new empty object under parent.
	/// </summary>
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		return AddGO2Parent(parent, go);
	}

	/// <summary>
	/// A copy of prefab under parent.
	/// </summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		return AddGO2Parent(parent, go);
	}

	/// <summary>
	/// Puts go under parent at the parent's origin, unrotated and unscaled.
	/// </summary>
	public static GameObject AddGO2Parent(GameObject parent, GameObject go)
	{
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
		}
		return go;
	}

	/// <summary>
	/// Gives go a box collider the size of its widgets.
	/// </summary>
	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		if (go == null)
			return null;
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null)
			box = go.AddComponent<BoxCollider>();
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform);
		box.center = b.center;
		box.size = new Vector3(b.size.x, b.size.y, 0f);
		return box;
	}
}
