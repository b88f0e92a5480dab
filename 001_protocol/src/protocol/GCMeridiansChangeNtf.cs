/*
 * Defines a protobuf-net message that pairs an optional nested data.PBMeridians (tag 1) with an
 * optional warrior_template_id varint (tag 2). Either member can be absent on the wire
 * independently of the other.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCMeridiansChangeNtf")]
    public class GCMeridiansChangeNtf : global::ProtoBuf.IExtensible
    {
        public GCMeridiansChangeNtf() {}

        /// <summary>
        /// Null until tag 1 is read. It holds a length-prefixed sub-message decoded by the
        /// data.PBMeridians contract.
        /// </summary>
        private data.PBMeridians _meridians;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"meridians", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBMeridians meridians
        {
            get { return _meridians; }
            set { _meridians = value; }
        }

        /// <summary>
        /// Reads as 0 whenever tag 2 is missing, since 0 is the declared default.
        /// </summary>
        private uint _warrior_template_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"warrior_template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint warrior_template_id
        {
            get { return _warrior_template_id; }
            set { _warrior_template_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
