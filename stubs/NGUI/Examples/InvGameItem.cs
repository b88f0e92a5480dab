// Stand-in for the NGUI example inventory's InvGameItem: one owned item made from a template, with its quality and level.
[System.Serializable]
public class InvGameItem
{
	/// <summary>
	/// Quality levels, set by cast from an int.
	/// </summary>
	public enum Quality
	{
	}

	private readonly int mBaseItemID;
	private readonly InvBaseItem mBaseItem;

	public Quality quality;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem bi)
	{
		mBaseItemID = id;
		mBaseItem = bi;
	}

	public int baseItemID { get { return mBaseItemID; } }

	public InvBaseItem baseItem { get { return mBaseItem; } }
}
