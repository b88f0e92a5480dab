using System.Collections.Generic;

/// <summary>
/// A guide module: what starts it and its steps in order.
/// </summary>
public class HelpModule
{
    public uint id;

    public HelpModuleTriggerCondition moduleCond;

    public List<HelpStep> steps = new List<HelpStep>();
}
