/*
 * Wraps a billno string as protobuf field 1, with an empty-string default and an extension object
 * for fields this class does not declare.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetOtherBillStatusReq")]
    public class CGGetOtherBillStatusReq : global::ProtoBuf.IExtensible
    {
        public CGGetOtherBillStatusReq() {}

        private string _billno = "";
        /// <summary>
        /// The field is length-delimited: billno "X1" is 0A 02 58 31, and an empty billno is left
        /// out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"billno", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string billno
        {
            get { return _billno; }
            set { _billno = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
