/*
 * Notification message carrying a single unsigned id under tag 1, serialized by protobuf-net.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GCGetDateGiftNtf")]
    public class GCGetDateGiftNtf : global::ProtoBuf.IExtensible
    {
        public GCGetDateGiftNtf() {}

        private uint _id;
        /// <summary>
        /// Because the default is zero, an id of zero is not written and an absent id decodes as
        /// zero, so on the wire zero is indistinguishable from absent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
          get { return _id; }
          set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
