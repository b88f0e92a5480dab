/*
 * A protobuf-net message that pairs a uint id with a nested PBWorldBossRewardInfoDB.
 * PBWorldBossRewardAllInfoDB.infos holds a list of these.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossRewardIDInfoDB")]
    public class PBWorldBossRewardIDInfoDB : global::ProtoBuf.IExtensible
    {
        public PBWorldBossRewardIDInfoDB() {}

        /// <summary>
        /// Omitted on write when 0. Duplicate ids across a list are not detected here.
        /// </summary>
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Null by default and skipped while null, so an entry decoded without tag 2 has a null
        /// info that callers must check.
        /// </summary>
        private data.PBWorldBossRewardInfoDB _info;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBWorldBossRewardInfoDB info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// Keeps unknown tags so that they survive re-encoding.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
