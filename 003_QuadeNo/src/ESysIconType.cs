/// <summary>
/// System icons the server tells whether to show.
/// </summary>
public enum ESysIconType
{
    // the gamble icon of the main menu (MainMenu.CheckSysIcon knows it by 1)
    ESIT_Mall = 1,
}
