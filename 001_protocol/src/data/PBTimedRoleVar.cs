/*
 * Tracks one value by id with current_val, max_val and last_recover_timestamp, as four uint
 * varints in one protobuf message. The class only stores these fields. It neither caps current_val
 * at max_val nor updates the timestamp, so keeping them consistent is up to the code that sets
 * them.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTimedRoleVar")]
    public class PBTimedRoleVar : global::ProtoBuf.IExtensible
    {
        public PBTimedRoleVar() {}

        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Nothing here clamps this to max_val. For example, current_val 12 with max_val 10 is
        /// written and read back unchanged.
        /// </summary>
        private uint _current_val;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"current_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint current_val
        {
            get { return _current_val; }
            set { _current_val = value; }
        }

        /// <summary>
        /// Tag 3. A value of 0 is omitted, so a timestamp never set and one set to 0 are
        /// indistinguishable after a round trip.
        /// </summary>
        private uint _last_recover_timestamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"last_recover_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_recover_timestamp
        {
            get { return _last_recover_timestamp; }
            set { _last_recover_timestamp = value; }
        }

        private uint _max_val;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max_val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint max_val
        {
            get { return _max_val; }
            set { _max_val = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
