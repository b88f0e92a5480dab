/*
 * Declares a protobuf-net enum of three members valued 1 to 3, serialized as those integers; 0
 * names no member.
 */
namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name=@"ETransmissionType")]
    public enum ETransmissionType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"ETT_PILL", Value=1)]
        ETT_PILL = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ETT_SUPERPILL", Value=2)]
        ETT_SUPERPILL = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"ETT_ULTRAPILL", Value=3)]
        ETT_ULTRAPILL = 3
    }
}
