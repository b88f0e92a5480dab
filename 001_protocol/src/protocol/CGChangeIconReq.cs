/*
 * Request holding one string, icon_url, at tag 1, written as length-prefixed UTF-8.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGChangeIconReq")]
    public class CGChangeIconReq : global::ProtoBuf.IExtensible
    {
        public CGChangeIconReq() {}

        /// <summary>
        /// The field starts at its declared default, so a decoded message without tag 1 holds the
        /// initializer's value and not null; the setter still accepts null if assigned.
        /// </summary>
        private string _icon_url = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"icon_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string icon_url
        {
            get { return _icon_url; }
            set { _icon_url = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
