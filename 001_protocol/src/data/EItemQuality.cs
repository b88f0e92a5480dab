/*
 * Protobuf enum of item quality tiers at 0 to 3, so EIQ_WHITE is both the lowest number and the
 * value of any unset field.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EItemQuality")]
    public enum EItemQuality
    {
        [global::ProtoBuf.ProtoEnum(Name=@"EIQ_WHITE", Value=0)]
        EIQ_WHITE = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"EIQ_GREEN", Value=1)]
        EIQ_GREEN = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"EIQ_BLUE", Value=2)]
        EIQ_BLUE = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"EIQ_PINK", Value=3)]
        EIQ_PINK = 3
    }
}
