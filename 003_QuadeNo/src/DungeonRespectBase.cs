/// <summary>
/// A greeting shown before a stage: a portrait and a line of text.
/// </summary>
public class DungeonRespectBase
{
    public uint id;
    public uint dungeonMainId;  // 0 for the lines any map may show
    public string atlas;
    public string spriteName;
    public string text;
}
