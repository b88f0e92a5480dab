/*
 * On start, turns each listed item ID into an equipped game item with random quality and level,
 * reusing or adding an equipment component, then removes this script.
 */
using UnityEngine;

/// <summary>
/// Script used to attach a random set of items to the character.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment ieq = GetComponent<InvEquipment>();
			if (ieq == null) ieq = gameObject.AddComponent<InvEquipment>();

			int maxQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int itemID = itemIDs[i];
				InvBaseItem item = InvDatabase.FindByID(itemID);

				if (item != null)
				{
					InvGameItem ig = new InvGameItem(itemID, item);
					// Integer Random.Range excludes its upper bound, so quality is one of 0 to 11.
					ig.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					ig.itemLevel = NGUITools.RandomRange(item.minItemLevel, item.maxItemLevel);
					ieq.Equip(ig);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + itemID);
			}
		}
		Destroy(this);
	}
}
