using System.Collections.Generic;

/// <summary>
/// A monster formation: its fighters by position and the leader among them.
/// </summary>
public class MonsterBase
{
    public uint id;
    public uint leaderPos;
    public Dictionary<uint, MonsterFighterCard> _fighterCards = new Dictionary<uint, MonsterFighterCard>();
    public MonsterFighterCard leaderInfo;
}
