/*
 * Holds a bill number and a receipt as two optional protobuf strings, fields 1 and 2. Both start
 * as empty strings, so an unsent field reads back as "" rather than null.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetAppStoreBillStatusReq")]
    public class CGGetAppStoreBillStatusReq : global::ProtoBuf.IExtensible
    {
        public CGGetAppStoreBillStatusReq() {}

        private string _billno = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string billno
        {
            get { return _billno; }
            set { _billno = value; }
        }

        /// <summary>
        /// The receipt is written with key byte 0x12 and a length prefix. An empty receipt equals
        /// the DefaultValue and is left off the wire entirely.
        /// </summary>
        private string _receipt = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string receipt
        {
            get { return _receipt; }
            set { _receipt = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
