/*
 * Request message holding one role_id on tag 1 for protobuf-net.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGDelEnemyReq")]
    public class CGDelEnemyReq : global::ProtoBuf.IExtensible
    {
        public CGDelEnemyReq() {}

        private uint _role_id;
        /// <summary>
        /// Plain varint rather than zigzag, which suits a uint; values above 127 take more than one
        /// byte, so 128 encodes as 80 01, and 0 is never written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
