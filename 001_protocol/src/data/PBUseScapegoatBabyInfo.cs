/*
 * A protobuf-net message that records a role_id and a last_timestamp as two uint varints at tags 1
 * and 2. PBWorldBossAllInfoDB keeps a list of these at its tag 2.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBUseScapegoatBabyInfo")]
    public class PBUseScapegoatBabyInfo : global::ProtoBuf.IExtensible
    {
        public PBUseScapegoatBabyInfo() {}

        /// <summary>
        /// 0 is the default and is left out on write, so a decoded message with no role_id reads as
        /// 0.
        /// </summary>
        private uint _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        /// <summary>
        /// Held as a 32-bit unsigned value, so any time stored here must fit in a uint. Like
        /// role_id, a 0 is omitted on write and a missing field reads as 0.
        /// </summary>
        private uint _last_timestamp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_timestamp
        {
            get { return _last_timestamp; }
            set { _last_timestamp = value; }
        }

        /// <summary>
        /// Stores input tags other than 1 and 2, created only on demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
