/*
 * Protobuf enum whose NONE member is 0, the value any unset field of this type holds, while 1 to 3
 * name individual functions.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EFunctionLevelOpenType")]
    public enum EFunctionLevelOpenType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
        NONE = 0,
        [global::ProtoBuf.ProtoEnum(Name=@"WarriorDetailUpStar", Value=1)]
        WarriorDetailUpStar = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"EFunDevelopBone", Value=2)]
        EFunDevelopBone = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"EFunWarriorAcupoint", Value=3)]
        EFunWarriorAcupoint = 3
    }
}
