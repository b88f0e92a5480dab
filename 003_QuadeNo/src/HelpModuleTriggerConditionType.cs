/// <summary>
/// What starts a guide module.
/// </summary>
public enum HelpModuleTriggerConditionType
{
    Cond_FirstEnterGame,
    Cond_Level,
    Cond_FirstGotItem,
    Cond_FirstGotEquip,
    Cond_FirstOpenUI,
    Cond_DungeonMapWithStar,
}
