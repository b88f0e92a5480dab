/*
 * Request message with two strings and one unsigned length, serialized by protobuf-net under tags
 * 1 to 3. Any unknown tags read from the wire are kept in the extension object, so they survive a
 * round trip.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGChangeSignatureReq")]
    public class CGChangeSignatureReq : global::ProtoBuf.IExtensible
    {
        public CGChangeSignatureReq() {}

        private string _text_signature = "";
        /// <summary>
        /// Tag 1; left out of the payload whenever the text equals the default "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text_signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string text_signature
        {
            get { return _text_signature; }
            set { _text_signature = value; }
        }

        private string _voice_signature = "";
        /// <summary>
        /// Tag 2 is encoded apart from text_signature, so either string may be empty and unsent
        /// while the other is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"voice_signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string voice_signature
        {
            get { return _voice_signature; }
            set { _voice_signature = value; }
        }

        private uint _voice_signature_length;
        /// <summary>
        /// Varint-encoded uint on tag 3; 0 is the default and is not written, while 300 goes out as
        /// bytes 18 AC 02 (key byte 0x18 = 3&lt;&lt;3|0).
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"voice_signature_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint voice_signature_length
        {
            get { return _voice_signature_length; }
            set { _voice_signature_length = value; }
        }

        /// <summary>
        /// Stays null until protobuf-net or a caller asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
