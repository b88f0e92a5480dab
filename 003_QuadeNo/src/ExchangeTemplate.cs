/// <summary>
/// One step of the black marketeer's exchange chain: what it costs, what it gives and the stage it points to.
/// </summary>
public class ExchangeTemplate
{
    public uint id;
    public uint dungeonId;
    public uint composeId;  // consumption id
    public uint lootId;
}
