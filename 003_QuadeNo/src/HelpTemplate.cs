using System.Collections.Generic;

/// <summary>
/// One help topic: its kind, its title and its paragraphs.
/// </summary>
public class HelpTemplate
{
    public uint type;
    public string title;
    public List<HelpInfo> contentList = new List<HelpInfo>();
}
