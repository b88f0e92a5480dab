/*
 * Protobuf enum with three members numbered 1 to 3; nothing is named for 0, the default of an
 * unset field.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EExpertAdviceType")]
    public enum EExpertAdviceType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"EEAT_ROSE", Value=1)]
        EEAT_ROSE = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"EEAT_WANIDER", Value=2)]
        EEAT_WANIDER = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"EEAT_LITERARY_SON", Value=3)]
        EEAT_LITERARY_SON = 3
    }
}
