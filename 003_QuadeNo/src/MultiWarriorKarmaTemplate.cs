using System.Collections.Generic;

/// <summary>
/// A fate shared by several warriors: the warrior template ids it needs and the property it adds.
/// </summary>
public class MultiWarriorKarmaTemplate
{
    public uint id;
    public List<uint> warriors = new List<uint>();
    public uint effectType;     // an EWarriorIntProps value
    public uint effectValue;
    public string karmaName;
}
