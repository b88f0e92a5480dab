/*
 * Declares a protobuf-net message carrying one optional unsigned state value alongside the
 * extension store.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGScapegoatBabyStateChgReq")]
    public class CGScapegoatBabyStateChgReq : global::ProtoBuf.IExtensible
    {
        public CGScapegoatBabyStateChgReq() {}

        private uint _state;
        /// <summary>
        /// Field 1, varint-encoded; state 0 is the default and is dropped from the output, so a
        /// state of 0 is sent as an empty message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint state
        {
            get { return _state; }
            set { _state = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
