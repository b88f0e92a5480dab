/*
 * Protobuf-net message with a type code and last_template_id, both optional unsigned varints.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSingleGrowGiftProcess")]
    public class PBSingleGrowGiftProcess : global::ProtoBuf.IExtensible
    {
        public PBSingleGrowGiftProcess() {}

        /// <summary>
        /// Tag 1. 0 equals the default and is skipped on write, so a zero type and a missing type
        /// cannot be told apart after reading.
        /// </summary>
        private uint _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        private uint _last_template_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_template_id
        {
            get { return _last_template_id; }
            set { _last_template_id = value; }
        }

        /// <summary>
        /// Keeps fields with unknown tags from incoming data so that they are written back out on
        /// serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
