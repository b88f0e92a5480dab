/*
 * Protobuf-net message with a title string and an activity_type code.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRunActivityUnit")]
    public class PBRunActivityUnit : global::ProtoBuf.IExtensible
    {
        public PBRunActivityUnit() {}

        /// <summary>
        /// Starts as an empty string rather than null, matching its DefaultValue, so an untouched
        /// title is omitted on write and reads back as empty. Strings travel as UTF-8 bytes with a
        /// length prefix.
        /// </summary>
        private string _title = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Varint field 2. The default is 0, and 0 is not written.
        /// </summary>
        private uint _activity_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activity_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint activity_type
        {
            get { return _activity_type; }
            set { _activity_type = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
