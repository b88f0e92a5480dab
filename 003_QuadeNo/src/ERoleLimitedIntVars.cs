/// <summary>
/// Ids of the role variables that have a limit; the server's ids are cast straight to it.
/// </summary>
public enum ERoleLimitedIntVars
{
}
