/*
 * Protobuf enum with no named members; any value of it is a cast integer.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"ETimingRewardType")]
    public enum ETimingRewardType
    {
    }
}
