/*
 * Carries three strings, billno, data and order_id, as optional protobuf fields 1 to 3. Each
 * starts as "" and is written only when it is not empty, and unknown fields are kept in the
 * extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetWelmeriaBillStatusReq")]
    public class CGGetWelmeriaBillStatusReq : global::ProtoBuf.IExtensible
    {
        public CGGetWelmeriaBillStatusReq() {}

        private string _billno = "";
        /// <summary>
        /// The field keys are 0A, 12 and 1A for fields 1, 2 and 3, and each key is followed by a
        /// varint byte length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string billno
        {
            get { return _billno; }
            set { _billno = value; }
        }

        private string _data = "";
        /// <summary>
        /// A data string of 200 UTF-8 bytes needs the two-byte length C8 01 after its 12 key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }

        private string _order_id = "";
        /// <summary>
        /// order_id travels as field 3; changing any of these field numbers breaks decoding against
        /// peers that still use the old ones.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string order_id
        {
            get { return _order_id; }
            set { _order_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
