/*
 * Protobuf enum with no named members; any value is only a cast integer.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EFightBasePro")]
    public enum EFightBasePro
    {
    }
}
