/*
 * Protobuf enum with no named members; any value of it is just a cast integer.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"EWarriorTraits")]
    public enum EWarriorTraits
    {
    }
}
