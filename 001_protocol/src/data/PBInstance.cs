/*
 * Protocol buffer contracts for protobuf-net that carry instance state between encoder and
 * decoder. PBInstances holds up to three PBInstance messages under tags 1 to 3. Each PBInstance
 * combines two scalar fields and a flag with lists of PBInstanceMonster,
 * PBInstanceMonsterAdditionKillTimes, PBInstanceStarInfo and PBInstanceLootFragment entries, plus
 * two plain uint lists. The remaining classes are small id and value records or wrappers, such as
 * PBInstanceJoust with its list of PBJoustInfo, each holding a PBHero and a count. No method here
 * validates or computes anything, so all data passes through property access and the serializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace data
{
    /// <summary>
    /// Aggregate message whose nine tags mix varint scalars, a bool, nested message lists and
    /// repeated uints. Tag numbers, not declaration order, fix the layout on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBInstance")]
    public class PBInstance : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Scalars like this one keep 0 until set or decoded. Because 0 is also the declared
        /// default, a zero is never written.
        /// </summary>
        private uint _current_instance_object_id;
        private uint _daily_instance_reset_timestamp;
        
        /// <summary>
        /// Each readonly list below is allocated once per object. Decoding into an existing
        /// PBInstance appends entries instead of replacing them, so the list should be cleared
        /// first if a fresh state is wanted.
        /// </summary>
        private readonly System.Collections.Generic.List<data.PBInstanceMonster> _monsters = new System.Collections.Generic.List<data.PBInstanceMonster>();
        private readonly System.Collections.Generic.List<data.PBInstanceMonsterAdditionKillTimes> _monster_additional_counts = new System.Collections.Generic.List<data.PBInstanceMonsterAdditionKillTimes>();
        private readonly System.Collections.Generic.List<data.PBInstanceStarInfo> _star_infos = new System.Collections.Generic.List<data.PBInstanceStarInfo>();
        private readonly System.Collections.Generic.List<uint> _star_rewarded_maps = new System.Collections.Generic.List<uint>();
        private readonly System.Collections.Generic.List<uint> _rewarded_gift = new System.Collections.Generic.List<uint>();
        private bool _cur_monster_first;
        private readonly System.Collections.Generic.List<data.PBInstanceLootFragment> _fragments = new System.Collections.Generic.List<data.PBInstanceLootFragment>();
        private global::ProtoBuf.IExtension extensionObject;

        public PBInstance()
        {
        }

        /// <summary>
        /// Encoded as a varint with key byte 0x08 (tag 1, wire type 0). A value of 0 is dropped, so
        /// receivers see 0 whether it was sent or not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "current_instance_object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint current_instance_object_id
        {
            get { return this._current_instance_object_id; }
            set { this._current_instance_object_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "daily_instance_reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint daily_instance_reset_timestamp
        {
            get { return this._daily_instance_reset_timestamp; }
            set { this._daily_instance_reset_timestamp = value; }
        }

        /// <summary>
        /// Each monster is written as a separate length-delimited entry keyed 0x1A (tag 3, wire
        /// type 2). No uniqueness of id is enforced, so duplicates round-trip as duplicates.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = "monsters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<data.PBInstanceMonster> monsters
        {
            get { return this._monsters; }
        }

        /// <summary>
        /// Kept as a list separate from monsters. Nothing here links the two by id, so any pairing
        /// of entries is left to the code that reads them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = "monster_additional_counts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<data.PBInstanceMonsterAdditionKillTimes> monster_additional_counts
        {
            get { return this._monster_additional_counts; }
        }

        [global::ProtoBuf.ProtoMember(5, Name = "star_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<data.PBInstanceStarInfo> star_infos
        {
            get { return this._star_infos; }
        }

        /// <summary>
        /// IsPacked is not set, so every element gets its own key and varint. For example, the list
        /// [5, 7] is written as 0x30 0x05 0x30 0x07, with key 0x30 meaning tag 6, wire type 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = "star_rewarded_maps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<uint> star_rewarded_maps
        {
            get { return this._star_rewarded_maps; }
        }

        /// <summary>
        /// Written like star_rewarded_maps but with key byte 0x38 (tag 7). Order is preserved, and
        /// an empty list contributes no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = "rewarded_gift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<uint> rewarded_gift
        {
            get { return this._rewarded_gift; }
        }

        /// <summary>
        /// Only true is written. A missing tag 8 leaves the flag false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "cur_monster_first", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool cur_monster_first
        {
            get { return this._cur_monster_first; }
            set { this._cur_monster_first = value; }
        }

        /// <summary>
        /// Highest tag in this message; each fragment entry starts with key byte 0x4A (tag 9, wire
        /// type 2).
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = "fragments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<data.PBInstanceLootFragment> fragments
        {
            get { return this._fragments; }
        }

        /// <summary>
        /// Delegates to Extensible.GetExtensionObject with a ref to the lazily created field, so
        /// unknown tags read from the wire are kept and written back on the next encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Combines a varint scalar, one optional nested PBActiveIncomeRate and a repeated uint list of
    /// instance ids.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBInstanceActiveIncomeRate")]
    public class PBInstanceActiveIncomeRate : global::ProtoBuf.IExtensible
    {

        private uint _play_behavior;
        private data.PBActiveIncomeRate _incom_rate;
        private readonly System.Collections.Generic.List<uint> _instance_id = new System.Collections.Generic.List<uint>();
        private global::ProtoBuf.IExtension extensionObject;

        public PBInstanceActiveIncomeRate()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "play_behavior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint play_behavior
        {
            get { return this._play_behavior; }
            set { this._play_behavior = value; }
        }

        /// <summary>
        /// A null incom_rate is not written. After decoding a message without tag 2 it remains
        /// null, so callers must check before dereferencing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "incom_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public data.PBActiveIncomeRate incom_rate
        {
            get { return this._incom_rate; }
            set { this._incom_rate = value; }
        }

        /// <summary>
        /// Repeated uint under tag 3, written unpacked like the uint lists of PBInstance. Duplicate
        /// ids are stored as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = "instance_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<uint> instance_id
        {
            get { return this._instance_id; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pair of varint fields; an all-zero instance encodes to zero bytes apart from any extension
    /// data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBInstanceAdventure")]
    public class PBInstanceAdventure : global::ProtoBuf.IExtensible
    {

        private uint _id;
        private uint _reset_timestamp;
        private global::ProtoBuf.IExtension extensionObject;

        public PBInstanceAdventure()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint reset_timestamp
        {
            get { return this._reset_timestamp; }
            set { this._reset_timestamp = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Its only field is a list of PBJoustInfo under tag 1, so an empty list, with no extension
    /// data, encodes to nothing at all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBInstanceJoust")]
    public class PBInstanceJoust : global::ProtoBuf.IExtensible
    {

        private readonly System.Collections.Generic.List<data.PBJoustInfo> _roles = new System.Collections.Generic.List<data.PBJoustInfo>();
        private global::ProtoBuf.IExtension extensionObject;

        public PBInstanceJoust()
        {
        }

        [global::ProtoBuf.ProtoMember(1, Name = "roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<data.PBJoustInfo> roles
        {
            get { return this._roles; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Id and count pair used by PBInstance.fragments. Both default to 0 and are omitted when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBInstanceLootFragment")]
    public class PBInstanceLootFragment : global::ProtoBuf.IExtensible
    {

        private uint _id;
        private uint _num;
        private global::ProtoBuf.IExtension extensionObject;

        public PBInstanceLootFragment()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint num
        {
            get { return this._num; }
            set { this._num = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Map-level record that nests a list of per-monster star entries and a rewarded flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBInstanceMapMonster")]
    public class PBInstanceMapMonster : global::ProtoBuf.IExtensible
    {

        private uint _map_id;
        private bool _rewarded;
        private readonly System.Collections.Generic.List<data.PBInstanceMonsterStars> _monsters_star = new System.Collections.Generic.List<data.PBInstanceMonsterStars>();
        private global::ProtoBuf.IExtension extensionObject;

        public PBInstanceMapMonster()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint map_id
        {
            get { return this._map_id; }
            set { this._map_id = value; }
        }

        /// <summary>
        /// Gets tag 2 even though _rewarded is declared earlier. The attribute numbers alone set
        /// the layout, so moving declarations changes nothing on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = "monsters_star", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<data.PBInstanceMonsterStars> monsters_star
        {
            get { return this._monsters_star; }
        }
        /// <summary>
        /// False is the default and is omitted, so only maps marked true carry tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "rewarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool rewarded
        {
            get { return this._rewarded; }
            set { this._rewarded = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Three varint counters under tags 1 to 3. No relation between kill_times and kill_counts is
    /// enforced here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBInstanceMonster")]
    public class PBInstanceMonster : global::ProtoBuf.IExtensible
    {

        private uint _id;
        private uint _kill_times;
        private uint _kill_counts;
        private global::ProtoBuf.IExtension extensionObject;

        public PBInstanceMonster()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "kill_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint kill_times
        {
            get { return this._kill_times; }
            set { this._kill_times = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "kill_counts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint kill_counts
        {
            get { return this._kill_counts; }
            set { this._kill_counts = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Companion record to PBInstanceMonster, with its own id field and two counters, each omitted
    /// from the wire when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBInstanceMonsterAdditionKillTimes")]
    public class PBInstanceMonsterAdditionKillTimes : global::ProtoBuf.IExtensible
    {

        private uint _id;
        private uint _additional_kill_times;
        private uint _buy_times;
        private global::ProtoBuf.IExtension extensionObject;

        public PBInstanceMonsterAdditionKillTimes()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "additional_kill_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint additional_kill_times
        {
            get { return this._additional_kill_times; }
            set { this._additional_kill_times = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "buy_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint buy_times
        {
            get { return this._buy_times; }
            set { this._buy_times = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Per-monster star count nested inside PBInstanceMapMonster.monsters_star.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBInstanceMonsterStars")]
    public class PBInstanceMonsterStars : global::ProtoBuf.IExtensible
    {

        private uint _id;
        private uint _stars;
        private global::ProtoBuf.IExtension extensionObject;

        public PBInstanceMonsterStars()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint stars
        {
            get { return this._stars; }
            set { this._stars = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds up to three PBInstance messages of the same type under tags 1 to 3. Any one that is
    /// null is skipped, so a receiver may get any subset of them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBInstances")]
    public class PBInstances : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Protobuf-net does not track references by default. Assigning one PBInstance object to
        /// two of these properties writes it twice, and decoding yields two separate objects.
        /// </summary>
        private data.PBInstance _normal_instance;
        private data.PBInstance _hard_instance;
        private data.PBInstance _hero_instance;
        private global::ProtoBuf.IExtension extensionObject;

        public PBInstances()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "normal_instance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public data.PBInstance normal_instance
        {
            get { return this._normal_instance; }
            set { this._normal_instance = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "hard_instance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public data.PBInstance hard_instance
        {
            get { return this._hard_instance; }
            set { this._hard_instance = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "hero_instance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public data.PBInstance hero_instance
        {
            get { return this._hero_instance; }
            set { this._hero_instance = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Id and star pair listed by PBInstance.star_infos; star is a uint varint, so any negative
    /// value has no representation here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBInstanceStarInfo")]
    public class PBInstanceStarInfo : global::ProtoBuf.IExtensible
    {

        private uint _id;
        private uint _star;
        private global::ProtoBuf.IExtension extensionObject;

        public PBInstanceStarInfo()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint star
        {
            get { return this._star; }
            set { this._star = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Generic id and value record with two varint fields, both omitted when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBIntRoleVar")]
    public class PBIntRoleVar : global::ProtoBuf.IExtensible
    {

        private uint _id;
        private uint _val;
        private global::ProtoBuf.IExtension extensionObject;

        public PBIntRoleVar()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint val
        {
            get { return this._val; }
            set { this._val = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Property id and value pair written as varints under tags 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBItemProp")]
    public class PBItemProp : global::ProtoBuf.IExtensible
    {

        private uint _prop_id;
        private uint _prop_value;
        private global::ProtoBuf.IExtension extensionObject;

        public PBItemProp()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint prop_id
        {
            get { return this._prop_id; }
            set { this._prop_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "prop_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint prop_value
        {
            get { return this._prop_value; }
            set { this._prop_value = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
	
	/// <summary>
	/// Nests one optional PBHero under tag 1, which is null when absent, and a varint count under
	/// tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBJoustInfo")]
	public class PBJoustInfo : global::ProtoBuf.IExtensible
	{

		private data.PBHero _hero;
		private uint _num;
		private global::ProtoBuf.IExtension extensionObject;

		public PBJoustInfo()
		{
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBHero hero
		{
			get { return this._hero; }
			set { this._hero = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint num
		{
			get { return this._num; }
			set { this._num = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

    /// <summary>
    /// Holds a single unpacked repeated uint field. Values keep their order and duplicates are
    /// kept, since the list is a List and not a set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PBLaudList")]
    public class PBLaudList : global::ProtoBuf.IExtensible
    {
		private readonly System.Collections.Generic.List<uint> _laud_list = new System.Collections.Generic.List<uint>();
		private global::ProtoBuf.IExtension extensionObject;

		public PBLaudList()
		{
		}

		[global::ProtoBuf.ProtoMember(1, Name="laud_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<uint> laud_list
		{
			get { return this._laud_list; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Same lazy extension handling as the other contracts, so fields with undeclared tags
			// in a received message are written back unchanged.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
