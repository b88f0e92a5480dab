/// <summary>
/// Kinds of adventure shown in the adventure panel.
/// </summary>
public enum EAdventureType
{
    Teach,
    Anecdotes,
    BloodFight,
    MysteriousStore,
    WorldBoss,
    WrestSlot,
    BaiJiaYan,
}
