/// <summary>
/// One fate (缘分): the object it needs and the effect it gives.
/// </summary>
public class KarmaBase
{
    public uint Id;
    public uint objType;
    public uint objId;
    public uint effectType;         // an EKarmaEffectType value
    public uint effectProbability;
    public uint effectPropType;     // an EWarriorIntProps value
    public uint effectPropVal;
    public uint attackPowerRatio;
    public string karmaName;
}
