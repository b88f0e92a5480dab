/*
 * Request message carrying one string, device_token, on tag 1 through protobuf-net.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGDeviceTokenChangeReq")]
    public class CGDeviceTokenChangeReq : global::ProtoBuf.IExtensible
    {
        public CGDeviceTokenChangeReq() {}

        private string _device_token = "";
        /// <summary>
        /// Encoded as key byte 0x0A, a varint length, then the UTF-8 bytes; an empty token is the
        /// default and is not written, so receiving "" means either empty or not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device_token
        {
            get { return _device_token; }
            set { _device_token = value; }
        }

        /// <summary>
        /// Unknown tags are stored here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
