using UnityEngine;

/// <summary>
/// Script that will equip a random item when the object it's attached to receives a mouse/touch click event notification.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Items come only from the first database in the list.
		var itemList = InvDatabase.list[0].items;
		if (itemList.Count == 0) return;
		int maxQuality = 12;

		// The maximum is exclusive, so i is always a valid index. The empty check above keeps the
		// range non-empty.
		var i = UnityEngine.Random.Range(0, itemList.Count);
		var item = itemList[i];
		var ig = new InvGameItem(i, item);
		ig.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		ig.itemLevel = NGUITools.RandomRange(item.minItemLevel, item.maxItemLevel);
		equipment.Equip(ig);
	}
}
