/// <summary>
/// How a karma works, as the karma table's effect type.
/// </summary>
public enum EKarmaEffectType
{
    Passivity = 1,
    Follow = 2,
    DoubleHit = 3,
}
