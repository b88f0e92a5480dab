// Stand-in for the NGUI example inventory's InvDatabase: the item templates of a scene, found by id.
using System.Collections.Generic;
using UnityEngine;

public class InvDatabase : MonoBehaviour
{
	private static readonly List<InvDatabase> mList = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>
	/// Every database alive, in the order they woke.
	/// </summary>
	public static InvDatabase[] list { get { return mList.ToArray(); } }

	void Awake()
	{
		mList.Add(this);
	}

	void OnDestroy()
	{
		mList.Remove(this);
	}

	/// <summary>
	/// The template with that id from any database, or null.
	/// </summary>
	public static InvBaseItem FindByID(int id)
	{
		for (int i = 0; i < mList.Count; ++i)
		{
			List<InvBaseItem> items = mList[i].items;
			for (int j = 0; j < items.Count; ++j)
			{
				if (items[j].id == id)
					return items[j];
			}
		}
		return null;
	}
}
