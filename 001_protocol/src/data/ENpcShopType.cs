/*
 * Protobuf enum of NPC shop tiers numbered 1 to 3 above an invalid member at 0, which is what an
 * unset field holds.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"ENpcShopType")]
    public enum ENpcShopType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"NPC_SHOP_TYPE_INVALID", Value=0)]
        NPC_SHOP_TYPE_INVALID = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"ENST_LOW", Value=1)]
        ENST_LOW = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ENST_HIGH", Value=2)]
        ENST_HIGH = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"ENST_SUPER", Value=3)]
        ENST_SUPER = 3
    }
}
