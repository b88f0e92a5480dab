/// <summary>
/// Item template ids as a guide module's first-got-item condition.
/// </summary>
public enum EItemIdForHelp
{
}
