/*
 * Lists five named values, 1 through 5, as a protobuf-net enum whose members are written on the
 * wire as their integer values.
 */
namespace protocol
{
    [global::ProtoBuf.ProtoContract(Name=@"EMessageType")]
    public enum EMessageType
    {
        /// <summary>
        /// No member has value 0, so default(EMessageType) matches none of the names.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"EMESSAGETYPE_WORLD", Value=1)]
        EMESSAGETYPE_WORLD = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"PRIVATE", Value=2)]
        PRIVATE = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"Friend_Recive", Value=3)]
        Friend_Recive = 3,
        [global::ProtoBuf.ProtoEnum(Name=@"Gang_Recive", Value=4)]
        Gang_Recive = 4,
        [global::ProtoBuf.ProtoEnum(Name=@"Email_Recive", Value=5)]
        Email_Recive = 5
    }
}
