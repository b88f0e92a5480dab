/// <summary>
/// Something that happened which may start a guide module: its kind, its value (a level, an item
/// id, a screen...) and a second value (a count).
/// </summary>
public class HelpModuleTriggerCondition
{
    public HelpModuleTriggerConditionType condType;

    public object condValue;

    public int condValue_2;
}
