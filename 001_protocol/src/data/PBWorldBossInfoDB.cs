/*
 * A protobuf-net message for one world boss record. It holds a uint id and timestamp, two repeated
 * lists of PBWorldBossRoleHurt and PBWorldBossRoleHurtSort, a nested PBWorldBossRewardInfoDB, an
 * index, an is_end flag, and cur_hp and max_hp. Tag 3 is not declared, so input that carries it is
 * kept only in the extension object. No code here keeps role_hurt and role_hurt_sort in step, or
 * keeps cur_hp at or below max_hp; the class only stores what is set.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBWorldBossInfoDB")]
    public class PBWorldBossInfoDB : global::ProtoBuf.IExtensible
    {
        public PBWorldBossInfoDB() {}

        /// <summary>
        /// A 0 is omitted on write, so a missing id and an id of 0 read back the same.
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
        /// A 32-bit unsigned value; 0 is the default and is not written.
        /// </summary>
        private uint _timestamp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// Get-only list at tag 4. Deserializing into an instance that already has entries appends
        /// to them, so clear the list first when reusing an object.
        /// </summary>
        private readonly List<data.PBWorldBossRoleHurt> _role_hurt = new List<data.PBWorldBossRoleHurt>();
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"role_hurt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWorldBossRoleHurt> role_hurt
        {
            get { return _role_hurt; }
        }

        /// <summary>
        /// A separate list from role_hurt with its own tag. Its wire order is the list order, and
        /// reading restores that order.
        /// </summary>
        private readonly List<data.PBWorldBossRoleHurtSort> _role_hurt_sort = new List<data.PBWorldBossRoleHurtSort>();
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"role_hurt_sort", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBWorldBossRoleHurtSort> role_hurt_sort
        {
            get { return _role_hurt_sort; }
        }

        /// <summary>
        /// Null by default and not written while null. A record decoded without tag 6 keeps it
        /// null.
        /// </summary>
        private data.PBWorldBossRewardInfoDB _reward_info;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBWorldBossRewardInfoDB reward_info
        {
            get { return _reward_info; }
            set { _reward_info = value; }
        }

        /// <summary>
        /// index is a plain uint at tag 7; nothing here bounds it.
        /// </summary>
        private uint _index;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// A bool is written as a varint 0 or 1. Since false is the default and is omitted, only
        /// true costs bytes: key 0x40 followed by 0x01.
        /// </summary>
        private bool _is_end;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_end
        {
            get { return _is_end; }
            set { _is_end = value; }
        }

        /// <summary>
        /// Unsigned, so subtracting more than the current value wraps in unchecked code. For
        /// example, 10 - 25 gives 4294967281.
        /// </summary>
        private uint _cur_hp;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"cur_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cur_hp
        {
            get { return _cur_hp; }
            set { _cur_hp = value; }
        }

        /// <summary>
        /// Tag 10 still fits in a one-byte key (0x50), because tags up to 15 take a single key
        /// byte.
        /// </summary>
        private uint _max_hp;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"max_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint max_hp
        {
            get { return _max_hp; }
            set { _max_hp = value; }
        }

        /// <summary>
        /// Holds undeclared tags such as 3, created lazily.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
