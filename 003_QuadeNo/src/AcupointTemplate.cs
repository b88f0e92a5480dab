/// <summary>
/// One acupoint: the property it adds and how that and its exp cost grow with level.
/// </summary>
public class AcupointTemplate
{
    public uint id;
    public string name;
    public string desc;
    public uint quality;
    public uint effectType;     // an EWarriorIntProps value
    public uint initialEffect;
    public uint effectGrowth;
    public uint upgradeExp;
    public uint expGrowth;
}
