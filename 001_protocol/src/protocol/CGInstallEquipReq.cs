/*
 * Pairs a uint warrior (field 1, varint) with a nested data.PBUniqueId message as id (field 2).
 * Unknown fields are kept in the extension object.
 */
namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CGInstallEquipReq")]
    public class CGInstallEquipReq : global::ProtoBuf.IExtensible
    {
        public CGInstallEquipReq() {}

        private uint _warrior;
        /// <summary>
        /// warrior 0 matches the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint warrior
        {
            get { return _warrior; }
            set { _warrior = value; }
        }

        private data.PBUniqueId _id;
        /// <summary>
        /// The nested message is length-delimited under key 0x12. A null id is left out, and when
        /// the field is missing, id stays null after decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
