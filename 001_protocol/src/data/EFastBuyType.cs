/*
 * Protobuf enum of fast-buy cases numbered 1 to 9 without gaps, with no member at 0.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EFastBuyType")]
    public enum EFastBuyType
    {
        /// <summary>
        /// Members 1 to 7 sit at the same numbers as the like-named EVIPControlType members, so a
        /// numeric cast between the two keeps each pair. ERoleDailyVars does not line up:
        /// EBT_Dungeon is 5 while ERDV_DungeonForcedanCount is 4.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EBT_Online", Value=1)]
        EBT_Online = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"EBT_AOE", Value=2)]
        EBT_AOE = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"EBT_Arena", Value=3)]
        EBT_Arena = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"EBT_DailyKillMonster", Value=4)]
        EBT_DailyKillMonster = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"EBT_Dungeon", Value=5)]
        EBT_Dungeon = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"EBT_TreasureMonster", Value=6)]
        EBT_TreasureMonster = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"EBT_KingMatch", Value=7)]
        EBT_KingMatch = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"EFB_LackOfCoin", Value=8)]
        EFB_LackOfCoin = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"EFBT_BuyWrestTimes", Value=9)]
        EFBT_BuyWrestTimes = 9
    }
}
