/*
 * Names the role variables that recover over time as a protobuf-net enum with wire values 0 to 2.
 * RV_TIMED_None is the zero default.
 */
namespace data {
    [ProtoBuf.ProtoContractAttribute(Name="ERoleTimedRecoverVars")]
    public enum ERoleTimedRecoverVars {
        
        [ProtoBuf.ProtoEnumAttribute(Value=0, Name="RV_TIMED_None")]
        RV_TIMED_None = 0,
        
        /// <summary>
        /// Each attribute Value repeats the C# value and must stay equal to it.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=1, Name="RV_TIMED_ActionForce")]
        RV_TIMED_ActionForce = 1,
        
        /// <summary>
        /// 空风连击
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=2, Name="RV_TIMED_AuthenticAir")]
        RV_TIMED_AuthenticAir = 2,
    }
}
