/// <summary>
/// How a panel is opened: 1 a plain panel, 2 a tabbed panel started on tab param, 3 an adventure of kind param.
/// </summary>
public class OpenPanelTemplate
{
    public uint id;
    public uint type;
    public string path;
    public uint param;
}
