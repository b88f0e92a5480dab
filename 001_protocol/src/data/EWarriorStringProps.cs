/*
 * Protobuf enum with one member, EWSP_Name at 1; 0 names nothing.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EWarriorStringProps")]
    public enum EWarriorStringProps
    {
        [global::ProtoBuf.ProtoEnum(Name=@"EWSP_Name", Value=1)]
        EWSP_Name = 1
    }
}
