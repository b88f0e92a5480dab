/*
 * Lists consumption parameters as a protobuf enum whose wire numbers are 1 to 4, 6, 11, 12 and 20
 * to 22, so the values are sparse and cannot serve as dense array indexes.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EConsumptionParams")]
    public enum EConsumptionParams
    {
        /// <summary>
        /// There is no member for 0, so an unset field of this type holds 0, which Enum.IsDefined
        /// reports as undefined.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ECP_FORCE", Value=1)]
        ECP_FORCE = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ECP_ENERGY", Value=2)]
        ECP_ENERGY = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"params3", Value=3)]
        params3 = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"ECP_COIN", Value=4)]
        ECP_COIN = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"ECP_GOLD", Value=6)]
        ECP_GOLD = 6,
        [global::ProtoBuf.ProtoEnum(Name=@"CONSUMPTION_POINT", Value=11)]
        CONSUMPTION_POINT = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"CONSUMPTION_FREE_POINT", Value=12)]
        CONSUMPTION_FREE_POINT = 12,
        [global::ProtoBuf.ProtoEnum(Name=@"ECP_HERO_LEVEL", Value=20)]
        ECP_HERO_LEVEL = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"ECP_VIP_LEVEL", Value=21)]
        ECP_VIP_LEVEL = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"ECP_OpenServerGiftDay", Value=22)]
        ECP_OpenServerGiftDay = 22
    }
}
