/// <summary>
/// Dungeon kind as the server numbers it: 1 normal, 2 hard, 3 hero.
/// </summary>
public enum EInstanceType
{
    Easy = 1,
    Difficult = 2,
    Hero = 3,
}
