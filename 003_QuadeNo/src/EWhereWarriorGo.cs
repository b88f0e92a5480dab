/// <summary>
/// Where a warrior stands: in the bag, in the fight formation, or on a five-element place.
/// </summary>
public enum EWhereWarriorGo
{
    EWWG_Bag,
    EWWG_Fight,
    EWWG_Element,
}
