/*
 * Protobuf enum with two members, OPEN at 1 and PARAM at 2; nothing is named for 0.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EVIPControlVarType")]
    public enum EVIPControlVarType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"OPEN", Value=1)]
        OPEN = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"PARAM", Value=2)]
        PARAM = 2
    }
}
