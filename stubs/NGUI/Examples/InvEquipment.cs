// Stand-in for the NGUI example inventory's InvEquipment: the items a character wears, one a slot.
using System.Collections.Generic;
using UnityEngine;

public class InvEquipment : MonoBehaviour
{
	private readonly Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>
	/// Wears the item in its own slot; gives back what was there (or the item itself when it can't be worn).
	/// </summary>
	public InvGameItem Equip(InvGameItem item)
	{
		if (item == null || item.baseItem == null || item.baseItem.slot == InvBaseItem.Slot.None)
			return item;
		return Replace(item.baseItem.slot, item);
	}

	/// <summary>
	/// Puts item (null to empty it) in slot; gives back what was there.
	/// </summary>
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (slot == InvBaseItem.Slot.None)
			return item;
		if (item != null && item.baseItem != null && item.baseItem.slot != slot)
			return item;

		InvGameItem prev = GetItem(slot);
		if (item != null)
			mItems[slot] = item;
		else
			mItems.Remove(slot);

		return prev;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		InvGameItem item;
		return mItems.TryGetValue(slot, out item) ? item : null;
	}
}
