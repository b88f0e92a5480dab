/// <summary>
/// One row of the item table: the item's id, kind, quality, the id of its row in the kind's own
/// table, and what the screens show for it.
/// </summary>
public class ItemBase
{
    public uint ItemID;

    public uint ItemType;

    public uint Quality;

    public uint SublistID;

    public string m_ItemName = string.Empty;

    public string m_AtlasPath = string.Empty;

    public string m_SpriteName = string.Empty;

    public string effect = string.Empty;

    public string explain = string.Empty;

    public uint EqualityFlag;

    public uint composeNum;

    public uint sellLoot;
}
