/// <summary>
/// Gem kinds (the flags an equip type takes). The code names no member: the value's text is the
/// language key of the kind's name.
/// </summary>
public enum EGemType
{
}
