/*
 * Describes one info entry as a protobuf message: five unsigned scalars, a list of
 * PBSingleRoleZillinareSpot entries, an optional PBHero and a list of
 * PBSingleRoleZillinareFightRoleCD entries. PBSingleRoleZillinareInfos carries a list of these in
 * its infos field, so data nests Infos, then Info, then spots or role_cd. protobuf-net fills the
 * lists through their getters during deserialization. It writes each element as its own
 * length-delimited sub-message under the list's tag.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSingleRoleZillinareInfo")]
    public class PBSingleRoleZillinareInfo : global::ProtoBuf.IExtensible
    {
        public PBSingleRoleZillinareInfo() {}

        private uint _id;
        /// <summary>
        /// Tags 1 to 9 are each field's identity on the wire. Renumbering or reusing one breaks
        /// reading of data written with the old numbers; renaming the property does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private uint _pos;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        private uint _refresh_timestamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"refresh_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint refresh_timestamp
        {
            get { return _refresh_timestamp; }
            set { _refresh_timestamp = value; }
        }

        private uint _status;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint status
        {
            get { return _status; }
            set { _status = value; }
        }

        private uint _change_loot;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"change_loot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint change_loot
        {
            get { return _change_loot; }
            set { _change_loot = value; }
        }

        /// <summary>
        /// This list is readonly and getter-only, so deserialization adds elements to the existing
        /// list. Reading into an instance that already has spots appends rather than replaces, and
        /// an empty list writes nothing.
        /// </summary>
        private readonly List<data.PBSingleRoleZillinareSpot> _spots = new List<data.PBSingleRoleZillinareSpot>();
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"spots", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBSingleRoleZillinareSpot> spots
        {
            get { return _spots; }
        }

        private uint _treasure_change_loot;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"treasure_change_loot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint treasure_change_loot
        {
            get { return _treasure_change_loot; }
            set { _treasure_change_loot = value; }
        }

        /// <summary>
        /// Null by default and not written while null. A message lacking tag 8 leaves hero null, so
        /// readers must check it before use.
        /// </summary>
        private data.PBHero _hero;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBHero hero
        {
            get { return _hero; }
            set { _hero = value; }
        }

        /// <summary>
        /// Behaves like spots: elements are appended on read. Nothing here enforces one entry per
        /// role id, so duplicates are kept as sent.
        /// </summary>
        private readonly List<data.PBSingleRoleZillinareFightRoleCD> _role_cd = new List<data.PBSingleRoleZillinareFightRoleCD>();
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"role_cd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBSingleRoleZillinareFightRoleCD> role_cd
        {
            get { return _role_cd; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
