using UnityEngine;

/// <summary>
/// Hangs a one-shot animation prefab on a screen object.
/// </summary>
public class AnimAttacher
{
	private static AnimAttacher m_Instance;

	public static AnimAttacher Instance()
	{
		if (m_Instance == null)
			m_Instance = new AnimAttacher();
		return m_Instance;
	}

	/// <summary>
	/// Adds a copy of the prefab at path under parent, at the given local position and rotation;
	/// null when there is no such prefab.
	/// </summary>
	public GameObject AddChildGO(GameObject parent, string path, Vector3 localPos, Vector3 localEuler)
	{
		GameObject prefab = ResourceLoader.GetPrefab(path);
		if (prefab == null)
			return null;

		GameObject go = UIHelper.AddChild(parent, prefab);
		go.transform.localPosition = localPos;
		go.transform.localEulerAngles = localEuler;
		return go;
	}
}
