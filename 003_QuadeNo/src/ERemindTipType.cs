/// <summary>
/// Cost prompts the player can turn off; the member name is the saved preference key.
/// </summary>
public enum ERemindTipType
{
    None,
    FB_Dungeon_Action,
    FB_Dungeon_AddNormalKillTimes,
    FB_Dungeon_AddHardKillTimes,
    GemCombine,
    StoreConsume,
    FB_HeroInfo_Coin,
    FB_HeroInfo_Auther,
    FB_Wrest_ChallengeTimes,
}
