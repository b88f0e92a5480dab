/*
 * Sends one command string as optional protobuf field 1, stored with an empty-string default; this
 * class does no parsing or checking of it.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGmCommandReq")]
    public class CGGmCommandReq : global::ProtoBuf.IExtensible
    {
        public CGGmCommandReq() {}

        private string _command = "";
        /// <summary>
        /// An empty command is not written at all, while "ab" encodes as 0A 02 61 62.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string command
        {
            get { return _command; }
            set { _command = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
