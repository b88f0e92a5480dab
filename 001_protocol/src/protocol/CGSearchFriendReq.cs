/*
 * Declares a protobuf-net message with a single optional string, condition, and an extension store
 * for unknown fields.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGSearchFriendReq")]
    public class CGSearchFriendReq : global::ProtoBuf.IExtensible
    {
        public CGSearchFriendReq() {}

        private string _condition = "";
        /// <summary>
        /// Field 1, length-prefixed UTF-8; an empty condition matches the default and is not
        /// written, and a missing one reads back as empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
