// Stand-in for the NGUI example inventory's UIItemStorage: a numbered store of items.
using System.Collections.Generic;
using UnityEngine;

public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 8;

	private readonly Dictionary<int, InvGameItem> mItems = new Dictionary<int, InvGameItem>();

	public InvGameItem GetItem(int slot)
	{
		InvGameItem item;
		return mItems.TryGetValue(slot, out item) ? item : null;
	}

	/// <summary>
	/// Puts item (null to empty it) in the slot; gives back what was there (or the item itself when the slot does not exist).
	/// </summary>
	public InvGameItem Replace(int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= maxItemCount)
			return item;
		InvGameItem prev = GetItem(slot);
		if (item != null)
			mItems[slot] = item;
		else
			mItems.Remove(slot);
		return prev;
	}
}
