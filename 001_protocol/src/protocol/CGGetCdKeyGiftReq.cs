/*
 * Sends one string, cd_key, as optional protobuf field 1. With no extension data, the message is
 * just that key byte, a length and the string's UTF-8 bytes.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetCdKeyGiftReq")]
    public class CGGetCdKeyGiftReq : global::ProtoBuf.IExtensible
    {
        public CGGetCdKeyGiftReq() {}

        private string _cd_key = "";
        /// <summary>
        /// An empty cd_key is omitted, which gives an empty message, while a key "AB" encodes as 0A
        /// 02 41 42.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cd_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string cd_key
        {
            get { return _cd_key; }
            set { _cd_key = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
