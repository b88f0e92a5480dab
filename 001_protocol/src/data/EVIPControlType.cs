/*
 * Protobuf enum of VIP-controlled features numbered 1 to 13 without gaps and with no member at 0.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EVIPControlType")]
    public enum EVIPControlType
    {
        /// <summary>
        /// Members 1 to 7 share numbers with the like-named EFastBuyType members, so a numeric cast
        /// between them keeps each pairing.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EVC_OnlineRecovery", Value=1)]
        EVC_OnlineRecovery = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"EVC_AOERecovery", Value=2)]
        EVC_AOERecovery = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"EVC_ArenaForcedan", Value=3)]
        EVC_ArenaForcedan = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"EVC_DailyKillMonster", Value=4)]
        EVC_DailyKillMonster = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"EVC_DungeonForcedan", Value=5)]
        EVC_DungeonForcedan = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"EVC_TreasureMonster", Value=6)]
        EVC_TreasureMonster = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"EVC_KingMatch", Value=7)]
        EVC_KingMatch = 7,
        /// <summary>
        /// From MOPUP at 8 on, members have no like-named counterpart at the same number in
        /// EFastBuyType, whose 8 and 9 are EFB_LackOfCoin and EFBT_BuyWrestTimes. The highest
        /// member here is 13, so a table indexed by these values needs 14 entries, with index 0
        /// unused.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MOPUP", Value=8)]
        MOPUP = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"EVIPControlType_FastBloodFight", Value=9)]
        EVIPControlType_FastBloodFight = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"SCAPEGOAT_USE", Value=10)]
        SCAPEGOAT_USE = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"EVCT_SPEED", Value=11)]
        EVCT_SPEED = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"EVIPC_OneKey_StrenthenEqip", Value=12)]
        EVIPC_OneKey_StrenthenEqip = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"EVIPControlType_InvestigatePlayer", Value=13)]
        EVIPControlType_InvestigatePlayer = 13
    }
}
