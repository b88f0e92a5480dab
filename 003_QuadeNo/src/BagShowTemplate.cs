/// <summary>
/// One tab of a bag screen: the screen (界面类型), its place, its name and what it lists.
/// </summary>
public class BagShowTemplate
{
    public uint bagUIType;
    public uint tabIndex;
    public string tabName;
    public uint bagType;    // an EBagType value
    public uint subType;
}
