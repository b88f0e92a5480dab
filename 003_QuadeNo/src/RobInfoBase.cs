using System.Collections.Generic;

/// <summary>
/// A treasure that can be robbed piece by piece: its item and the fragment items that make it.
/// </summary>
public class RobInfoBase
{
    public uint equleFlag;
    public uint templateId;
    public List<uint> fragments = new List<uint>();
}
