/*
 * Defines a protobuf-net message holding one unsigned field named value at tag 1.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSetHideStateReq")]
    public class CGSetHideStateReq : global::ProtoBuf.IExtensible
    {
        public CGSetHideStateReq() {}

        /// <summary>
        /// Setting value to 0 makes it indistinguishable on the wire from an unset field.
        /// </summary>
        private uint _value;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint value
        {
            get { return _value; }
            // Here value is the setter's implicit parameter, not the property that shares its
            // name.
            set { _value = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
