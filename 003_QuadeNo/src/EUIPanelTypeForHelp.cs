/// <summary>
/// Screens as a guide module's first-open condition.
/// </summary>
public enum EUIPanelTypeForHelp
{
    XiangZhu,
}
