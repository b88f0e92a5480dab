/// <summary>
/// One line of a stage's story talk and the portrait shown with it.
/// </summary>
public class StoryTalkTemplate
{
    public uint dungeonId;
    public bool isBegin;
    public uint index;
    public bool isHero;
    public string atlasPath;
    public string spriteName;
    public string text;
}
