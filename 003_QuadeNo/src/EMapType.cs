/// <summary>
/// Kinds of map.
/// </summary>
public enum EMapType
{
    CITY,
}
