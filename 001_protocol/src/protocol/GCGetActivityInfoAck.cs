/*
 * Reply message wrapping one activity-info sub-message under tag 1; protobuf-net fills it on read
 * and keeps any undeclared fields in the extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetActivityInfoAck")]
    public class GCGetActivityInfoAck : global::ProtoBuf.IExtensible
    {
        public GCGetActivityInfoAck() {}

        private data.PBActivityInfoUnitDB _info;
        /// <summary>
        /// Null by default, so if the sender omits the field the property stays null after
        /// deserialization and callers must check it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBActivityInfoUnitDB info
        {
          get { return _info; }
          set { _info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
