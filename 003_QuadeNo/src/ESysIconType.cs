/// <summary>
/// System icons the server tells whether to show.
/// </summary>
public enum ESysIconType
{
    ESIT_Mall,
}
