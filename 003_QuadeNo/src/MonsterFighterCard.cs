/// <summary>
/// One fighter of a monster formation: the warrior item it shows and its level.
/// </summary>
public class MonsterFighterCard
{
    public uint warriorItemId;
    public uint level;
}
