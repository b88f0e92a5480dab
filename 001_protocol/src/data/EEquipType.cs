/*
 * Protobuf enum naming equipment kinds by wire number, 1 to 5 without gaps.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EEquipType")]
    public enum EEquipType
    {
        /// <summary>
        /// ET_INVALID is 0, the value every new or unset field of this type starts with, so it
        /// marks an unassigned kind.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ET_INVALID", Value=0)]
        ET_INVALID = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"ET_WEAPON", Value=1)]
        ET_WEAPON = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"ET_HEAD", Value=2)]
        ET_HEAD = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"ET_CLOTHES", Value=3)]
        ET_CLOTHES = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"ET_NECKLACE", Value=4)]
        ET_NECKLACE = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"ET_SHOES", Value=5)]
        ET_SHOES = 5
    }
}
