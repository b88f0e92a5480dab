/*
 * Protobuf enum of three hero kinds at 1 to 3; only these numbers go on the wire, not the mixed
 * name prefixes.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EHeroType")]
    public enum EHeroType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"E_HEROTYPE_PLAYER", Value=1)]
        E_HEROTYPE_PLAYER = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"EHT_FRIEND", Value=2)]
        EHT_FRIEND = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"EHT_ENEMY", Value=3)]
        EHT_ENEMY = 3
    }
}
