/// <summary>
/// One equipment row: its slot, the property it gives and how that grows, and its star cap.
/// </summary>
public class EquipTemplate
{
    public uint id;
    public uint equipType;      // an EEquipType value
    public uint propType1;      // an EWarriorIntProps value
    public uint primiVal1;
    public uint growthVal;
    public uint maxStarCount;
}
