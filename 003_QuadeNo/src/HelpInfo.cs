/// <summary>
/// One paragraph of a help topic.
/// </summary>
public class HelpInfo
{
    public string title;
    public string contentStr;
}
