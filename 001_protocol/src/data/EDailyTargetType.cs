/*
 * Protobuf enum with only the wire numbers 12 and 14; no member is 0.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EDailyTargetType")]
    public enum EDailyTargetType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"DAILY_TARGET_12", Value=12)]
        DAILY_TARGET_12 = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"DAILY_TARGET_14", Value=14)]
        DAILY_TARGET_14 = 14
    }
}
