/*
 * Protobuf enum of award parameter kinds numbered 1 to 8 without gaps, then PAT_AWARD_REMAIN_NUM
 * at 13; no member is 0 or 9 to 12.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EParamAwardType")]
    public enum EParamAwardType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"PARAM_AWARD_SILVER", Value=1)]
        PARAM_AWARD_SILVER = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"JINBI", Value=2)]
        JINBI = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"PARAM_AWARD_REPUTATION_DONAGE", Value=3)]
        PARAM_AWARD_REPUTATION_DONAGE = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"HUNSHI", Value=4)]
        HUNSHI = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"PARAM_AWARD_TYPE_REWARD_RESOURCE_POINT", Value=5)]
        PARAM_AWARD_TYPE_REWARD_RESOURCE_POINT = 5,
        [global::ProtoBuf.ProtoEnum(Name=@"EBA_JiFen", Value=6)]
        EBA_JiFen = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"EPAPT_IDENTIFY", Value=7)]
        EPAPT_IDENTIFY = 7,
        [global::ProtoBuf.ProtoEnum(Name=@"EParamAwardType_ADD_INFORMATION", Value=8)]
        EParamAwardType_ADD_INFORMATION = 8,
        /// <summary>
        /// Because of the jump to 13, a loop over 1 to 8 misses this member, while Enum.GetValues
        /// includes it.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"PAT_AWARD_REMAIN_NUM", Value=13)]
        PAT_AWARD_REMAIN_NUM = 13
    }
}
