/// <summary>
/// One step of a guide module; it is done when nextStepCond happens.
/// </summary>
public class HelpStep
{
    public HelpStepTriggerCondition nextStepCond;
}
