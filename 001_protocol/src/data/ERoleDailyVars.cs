/*
 * Protobuf enum of per-role daily variable keys numbered 1 to 10 without gaps and with no member
 * at 0.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"ERoleDailyVars")]
    public enum ERoleDailyVars
    {
        /// <summary>
        /// Members 1 to 5 follow the order of the like-named fast-buy and VIP cases but use a
        /// shorter run. ERDV_KingMatchForcedanCount is 5 while EVC_KingMatch is 7, so these keys
        /// cannot be obtained from EVIPControlType values by casting.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ERDV_OnlineForcedanCount", Value=1)]
        ERDV_OnlineForcedanCount = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ERDV_AoeDrugCount", Value=2)]
        ERDV_AoeDrugCount = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"ERDV_ArenaForcedanCount", Value=3)]
        ERDV_ArenaForcedanCount = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"ERDV_DungeonForcedanCount", Value=4)]
        ERDV_DungeonForcedanCount = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"ERDV_KingMatchForcedanCount", Value=5)]
        ERDV_KingMatchForcedanCount = 5,
        /// <summary>
        /// Each of these counters has its own key, so changing one leaves the others as they were.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"DAILY_INT_VIP_ADD_WREST_COUNT", Value=6)]
        DAILY_INT_VIP_ADD_WREST_COUNT = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"DAILY_INT_DONE_WREST_COUNT", Value=7)]
        DAILY_INT_DONE_WREST_COUNT = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"CHALLENGE_PRIZE_COUNT", Value=8)]
        CHALLENGE_PRIZE_COUNT = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"CHALLENGE_COUNT", Value=9)]
        CHALLENGE_COUNT = 9,
        [global::ProtoBuf.ProtoEnum(Name=@"ERDRV_HigherSummonLoginShowTimes", Value=10)]
        ERDRV_HigherSummonLoginShowTimes = 10
    }
}
