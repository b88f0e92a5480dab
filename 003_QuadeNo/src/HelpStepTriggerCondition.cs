/// <summary>
/// Something that happened which may move a guide step on: its kind and its value (a message
/// name, a panel...).
/// </summary>
public class HelpStepTriggerCondition
{
    public HelpStepTriggerConditionType condType;

    public object condValue;
}
