/*
 * Carries a request's uint type and string title for protobuf-net as fields 1 and 2. When a reader
 * meets field numbers this class does not declare, it keeps them in the extension object, so
 * re-serializing an instance does not drop them.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGGetActivityInfoReq")]
    public class CGGetActivityInfoReq : global::ProtoBuf.IExtensible
    {
        public CGGetActivityInfoReq() {}

        private uint _type;
        /// <summary>
        /// type is a varint field: type 5 is written as bytes 08 05, and 0 equals the default and
        /// is skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _title = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
