/*
 * Protobuf enum of fight buff parameters numbered 1 to 5 without gaps. FBP_MAXHP is 5, which in
 * EWarriorIntProps is EWIP_Sex, so values are not to be cast across enums.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EFightBuffParams")]
    public enum EFightBuffParams
    {
        [global::ProtoBuf.ProtoEnum(Name=@"FBP_OUTER_ATTACK", Value=1)]
        FBP_OUTER_ATTACK = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"FBP_INNER_ATTACK", Value=2)]
        FBP_INNER_ATTACK = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"FBP_AGILE", Value=3)]
        FBP_AGILE = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"FBP_VITAL", Value=4)]
        FBP_VITAL = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"FBP_MAXHP", Value=5)]
        FBP_MAXHP = 5
    }
}
