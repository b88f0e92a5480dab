// Stand-in for the NGUI example inventory's InvBaseItem: an item template (id, equipment slot, level range).
[System.Serializable]
public class InvBaseItem
{
	/// <summary>
	/// Equipment slots; an item's slot comes with its data (None: not equippable).
	/// </summary>
	public enum Slot
	{
		None,
	}

	public int id = 0;
	public Slot slot = Slot.None;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}
