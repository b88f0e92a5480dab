/*
 * Protobuf enum of item types with EIT_Invalid at 0 as the unset value. The other members cluster
 * by tens, at 11, 20 to 21, 30 to 31, 40 to 42, 50 to 51, 60, 70 to 71 and 80 to 84, then 107 to
 * 109. A table indexed directly by these numbers would need 110 entries, most of them unnamed.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EItemType")]
    public enum EItemType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"EIT_Invalid", Value=0)]
        EIT_Invalid = 0,
        /// <summary>
        /// ITEM_TYPE_EQUIP (11) and EQUIP (20) are distinct wire numbers, so a value matching one
        /// does not match the other.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"ITEM_TYPE_EQUIP", Value=11)]
        ITEM_TYPE_EQUIP = 11,
        [global::ProtoBuf.ProtoEnum(Name=@"EQUIP", Value=20)]
        EQUIP = 20,
        [global::ProtoBuf.ProtoEnum(Name=@"EItemType_TELVAREL", Value=21)]
        EItemType_TELVAREL = 21,
        [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR", Value=30)]
        WARRIOR = 30,
        [global::ProtoBuf.ProtoEnum(Name=@"SOUL", Value=31)]
        SOUL = 31,
        [global::ProtoBuf.ProtoEnum(Name=@"SKILL", Value=40)]
        SKILL = 40,
        [global::ProtoBuf.ProtoEnum(Name=@"EItemType_QI", Value=41)]
        EItemType_QI = 41,
        /// <summary>
        /// EIT_Skill (42) and SKILL (40) likewise differ on the wire despite the similar names.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EIT_Skill", Value=42)]
        EIT_Skill = 42,
        [global::ProtoBuf.ProtoEnum(Name=@"EIT_FormBook", Value=50)]
        EIT_FormBook = 50,
        [global::ProtoBuf.ProtoEnum(Name=@"EItemType_ZHAN", Value=51)]
        EItemType_ZHAN = 51,
        [global::ProtoBuf.ProtoEnum(Name=@"EIT_Word", Value=60)]
        EIT_Word = 60,
        [global::ProtoBuf.ProtoEnum(Name=@"EIT_Gem", Value=70)]
        EIT_Gem = 70,
        [global::ProtoBuf.ProtoEnum(Name=@"EItemType_SHEN", Value=71)]
        EItemType_SHEN = 71,
        [global::ProtoBuf.ProtoEnum(Name=@"FRAGMENTTYPE", Value=80)]
        FRAGMENTTYPE = 80,
        [global::ProtoBuf.ProtoEnum(Name=@"CHUANQI", Value=81)]
        CHUANQI = 81,
        /// <summary>
        /// EQUIPTYPE (82) is a third equipment-like number, separate from 11 and 20.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EQUIPTYPE", Value=82)]
        EQUIPTYPE = 82,
        [global::ProtoBuf.ProtoEnum(Name=@"Item_NormalCardFragment", Value=83)]
        Item_NormalCardFragment = 83,
        [global::ProtoBuf.ProtoEnum(Name=@"Item_GoldCardFragment", Value=84)]
        Item_GoldCardFragment = 84,
        /// <summary>
        /// The last three members jump from 84 to 107, which makes 109 the highest defined number.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EIT_BoxMoney", Value=107)]
        EIT_BoxMoney = 107,
        [global::ProtoBuf.ProtoEnum(Name=@"EIT_BoxGold", Value=108)]
        EIT_BoxGold = 108,
        [global::ProtoBuf.ProtoEnum(Name=@"EIT_BoxActionPower", Value=109)]
        EIT_BoxActionPower = 109
    }
}
