/*
 * Sync message pairing a role_id with a map_id, as two uint varints tagged 1 and 2. Each is left
 * out when zero, so a message with both at 0 is empty on the wire and still reads back as both 0.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSyncDeleteFromMap")]
    public class PBSyncDeleteFromMap : global::ProtoBuf.IExtensible
    {
        public PBSyncDeleteFromMap() {}

        private uint _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// Tags 1 and 2 match role_id and map_id in PBSyncChangeMapCoordinate, so the bytes of
        /// either type carry these two values under the same keys.
        /// </summary>
        private uint _map_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
