using UnityEngine;

/// <summary>
/// Makes the animated models of warriors, NPCs and players from their prefabs.
/// </summary>
public class BoneAnimationElvatoManager
{
	private static BoneAnimationElvatoManager m_Instance;

	public static BoneAnimationElvatoManager Instance()
	{
		if (m_Instance == null)
			m_Instance = new BoneAnimationElvatoManager();
		return m_Instance;
	}

	/// <summary>
	/// A new copy of the model prefab at path; null when there is no such prefab.
	/// </summary>
	public GameObject CreateNewAnimGOByResourceName(string path)
	{
		return UIHelper.GetGOByResourceName(path);
	}
}
