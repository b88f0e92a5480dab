// Stand-in for the NGUI example inventory's UIItemSlot: a slot on screen; a click picks its item up or swaps it with the item in hand.
using UnityEngine;

public abstract class UIItemSlot : MonoBehaviour
{
	/// <summary>
	/// The item picked up and not yet put down.
	/// </summary>
	private static InvGameItem mDraggedItem;

	protected abstract InvGameItem observedItem { get; }

	/// <summary>
	/// Puts item in the slot; gives back what was there.
	/// </summary>
	protected abstract InvGameItem Replace(InvGameItem item);

	void OnClick()
	{
		if (mDraggedItem != null)
			mDraggedItem = Replace(mDraggedItem);
		else if (observedItem != null)
			mDraggedItem = Replace(null);
	}
}
