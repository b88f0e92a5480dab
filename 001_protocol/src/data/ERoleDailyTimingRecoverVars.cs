/*
 * Protobuf enum with a single member at 1; 0 and every other number name nothing.
 */
namespace data
{
    [global::ProtoBuf.ProtoContract(Name=@"ERoleDailyTimingRecoverVars")]
    public enum ERoleDailyTimingRecoverVars
    {
        [global::ProtoBuf.ProtoEnum(Name=@"ROLE_DAILY_TIMING_RECOVER_VAR_ACTION_POINT", Value=1)]
        ROLE_DAILY_TIMING_RECOVER_VAR_ACTION_POINT = 1
    }
}
