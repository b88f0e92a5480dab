/*
 * Protobuf enum of integer variable keys held per role, with no member at 0. Numbers 1 to 18 form
 * one contiguous run. A second block from 1900 holds the blood-fight keys: 1900 to 1913 as single
 * values, four sets of three per-slot keys starting at 1920, 1930, 1940 and 1950, and a lone key
 * at 1963. A table indexed directly by these numbers would need 1964 entries, most of them
 * unnamed.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"ERoleIntVars")]
    public enum ERoleIntVars
    {
        /// <summary>
        /// ERIV_RoleId takes 1, so 0 names no variable and is what an unset field of this type
        /// holds.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_RoleId", Value=1)]
        ERIV_RoleId = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_VipLevel", Value=2)]
        ERIV_VipLevel = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_Coin", Value=3)]
        ERIV_Coin = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_Gold", Value=4)]
        ERIV_Gold = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_TotalPayValue", Value=5)]
        ERIV_TotalPayValue = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_PayFlag", Value=6)]
        ERIV_PayFlag = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"ERoleIntVars_ExchangeId", Value=7)]
        ERoleIntVars_ExchangeId = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_VoiceTime", Value=8)]
        ERIV_VoiceTime = 8,
        [global::ProtoBuf.ProtoEnum(Name=@"ERV_Babylon_Insert_HistoryFirstPart", Value=9)]
        ERV_Babylon_Insert_HistoryFirstPart = 9,
        /// <summary>
        /// ERIV_OpenServiceGiftDay is 10 here but EConsumptionParams.ECP_OpenServerGiftDay is 22,
        /// so the two enums cannot be converted by casting.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_OpenServiceGiftDay", Value=10)]
        ERIV_OpenServiceGiftDay = 10,
        [global::ProtoBuf.ProtoEnum(Name=@"ERoleIntVar_FB_POWER", Value=11)]
        ERoleIntVar_FB_POWER = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLE_ATTRIBUTE_INT_ACTION_POINT_UPPER", Value=12)]
        ROLE_ATTRIBUTE_INT_ACTION_POINT_UPPER = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"RoleVar_Rank", Value=13)]
        RoleVar_Rank = 13,
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_TITLE_ID", Value=14)]
        ERIV_TITLE_ID = 14,
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_StartGameTimes", Value=15)]
        ERIV_StartGameTimes = 15,
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_HighPoolSummonedTimes", Value=16)]
        ERIV_HighPoolSummonedTimes = 16,
        [global::ProtoBuf.ProtoEnum(Name=@"ERIV_MagicTrader", Value=17)]
        ERIV_MagicTrader = 17,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLE_VAR_WILL", Value=18)]
        ROLE_VAR_WILL = 18,
        /// <summary>
        /// The blood-fight block starts at 1900, leaving 19 to 1899 unnamed; 1900 to 1913 each hold
        /// one key.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"RoleIntVars_BloodFightPlus", Value=1900)]
        RoleIntVars_BloodFightPlus = 1900,
        [global::ProtoBuf.ProtoEnum(Name=@"RoleIntVars_BloodFightTimes", Value=1901)]
        RoleIntVars_BloodFightTimes = 1901,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_NOW_ID", Value=1902)]
        ROLEINTVARS_BLOODFIGHT_NOW_ID = 1902,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_NOW_STAR", Value=1903)]
        ROLEINTVARS_BLOODFIGHT_NOW_STAR = 1903,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLE_INTVAR_BLOODFIGHT_BASEID", Value=1904)]
        ROLE_INTVAR_BLOODFIGHT_BASEID = 1904,
        [global::ProtoBuf.ProtoEnum(Name=@"RoleIntVars_BloodFight_DestroyMeltons", Value=1905)]
        RoleIntVars_BloodFight_DestroyMeltons = 1905,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_REWARD_STAR", Value=1906)]
        ROLEINTVARS_BLOODFIGHT_REWARD_STAR = 1906,
        /// <summary>
        /// The current and best pairs sit the same distance apart: NOW_ID and NOW_STAR are 1902 and
        /// 1903, BEST_ID and BEST_STAR are 1907 and 1908, so each best key is its current key plus
        /// 5.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_BEST_ID", Value=1907)]
        ROLEINTVARS_BLOODFIGHT_BEST_ID = 1907,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_BEST_STAR", Value=1908)]
        ROLEINTVARS_BLOODFIGHT_BEST_STAR = 1908,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_ALL_STAR", Value=1909)]
        ROLEINTVARS_BLOODFIGHT_ALL_STAR = 1909,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_STEP", Value=1910)]
        ROLEINTVARS_BLOODFIGHT_STEP = 1910,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_CREATETIME", Value=1911)]
        ROLEINTVARS_BLOODFIGHT_CREATETIME = 1911,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_FAILCNT", Value=1912)]
        ROLEINTVARS_BLOODFIGHT_FAILCNT = 1912,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_CREATEAWARD", Value=1913)]
        ROLEINTVARS_BLOODFIGHT_CREATEAWARD = 1913,
        /// <summary>
        /// The enemy, rate, card-description and card-cost sets each hold slots 0 to 2 at
        /// consecutive numbers, and the sets start ten apart. Base plus slot gives the member: 1930
        /// + 1 = 1931 = ROLEINTVARS_BLOODFIGHT_NOW_RATE_1. Slot 3 would give 1933, which names
        /// nothing, so key arithmetic of this kind has to stay within 0 to 2.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_0", Value=1920)]
        ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_0 = 1920,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_1", Value=1921)]
        ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_1 = 1921,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_2", Value=1922)]
        ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_2 = 1922,
        /// <summary>
        /// Rate slots line up with enemy slots one for one. Enemy slot i is 1920 + i and its rate
        /// is 1930 + i, so adding 10 moves from an enemy key to the matching rate key.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_NOW_RATE_0", Value=1930)]
        ROLEINTVARS_BLOODFIGHT_NOW_RATE_0 = 1930,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_NOW_RATE_1", Value=1931)]
        ROLEINTVARS_BLOODFIGHT_NOW_RATE_1 = 1931,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_NOW_RATE_2", Value=1932)]
        ROLEINTVARS_BLOODFIGHT_NOW_RATE_2 = 1932,
        /// <summary>
        /// Card description and card cost slots use the same layout, so 1940 + i and 1950 + i
        /// address slot i of each; slot 2 is 1942 and 1952.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_CARD_DESCID_0", Value=1940)]
        ROLEINTVARS_BLOODFIGHT_CARD_DESCID_0 = 1940,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_CARD_DESCID_1", Value=1941)]
        ROLEINTVARS_BLOODFIGHT_CARD_DESCID_1 = 1941,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_CARD_DESCID_2", Value=1942)]
        ROLEINTVARS_BLOODFIGHT_CARD_DESCID_2 = 1942,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_CARD_COST_0", Value=1950)]
        ROLEINTVARS_BLOODFIGHT_CARD_COST_0 = 1950,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_CARD_COST_1", Value=1951)]
        ROLEINTVARS_BLOODFIGHT_CARD_COST_1 = 1951,
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_CARD_COST_2", Value=1952)]
        ROLEINTVARS_BLOODFIGHT_CARD_COST_2 = 1952,
        /// <summary>
        /// ROLEINTVARS_BLOODFIGHT_LEFTSTAR stands alone at 1963, after a gap of 1953 to 1962, so
        /// slot arithmetic from 1950 with slots 0 to 2 does not reach it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ROLEINTVARS_BLOODFIGHT_LEFTSTAR", Value=1963)]
        ROLEINTVARS_BLOODFIGHT_LEFTSTAR = 1963
    }
}
