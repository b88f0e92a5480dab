/*
 * Declares protobuf-net message contracts: plain classes whose attributed properties map to
 * numbered protobuf fields, so a ProtoBuf serializer can turn each instance into wire bytes and
 * back. Scalar fields are uint or bool written as varints, nested fields reference types in the
 * data namespace and are written as length-delimited sub-messages, and two classes carry repeated
 * lists. Each class keeps an IExtension slot that the library fills with fields it reads but the
 * class does not declare. The classes hold no logic and share no state: callers set properties, or
 * add to the list properties, before serializing and read them back after deserializing.
 */
namespace protocol
{
    using System;
    using ProtoBuf;
    using System.Collections.Generic;

    // Message CGSlaveDataReq
    [Serializable, ProtoContract(Name = @"CGSlaveDataReq")]
    public class CGSlaveDataReq : IExtensible
    {
    
        /// <summary>
        /// Backing store for unknown fields. It stays null until the library asks for it with
        /// createIfMissing true, so a message with no unknown data carries no extra object. Fields
        /// that a peer sends under tags this class does not declare are kept here, and they are
        /// written out again if the same instance is serialized.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Public parameterless constructor gives the serializer a way to create an instance while
        /// reading. With no fields declared, an instance holding no extension data serializes to
        /// zero bytes.
        /// </summary>
        public CGSlaveDataReq() {}

        /// <summary>
        /// Explicit interface implementation, so the extension hook is reachable only through an
        /// IExtensible reference. Extensible.GetExtensionObject takes the field by ref so it can
        /// create the store and save it on first demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGSlaveMsgReq
    [Serializable, ProtoContract(Name = @"CGSlaveMsgReq")]
    public class CGSlaveMsgReq : IExtensible
    {
    
        /// <summary>
        /// Zero is this field's default. Because IsRequired is false and DefaultValue matches,
        /// protobuf-net omits the field when id is 0, and a reader that gets no field 1 leaves id
        /// at 0. As a result, an explicit 0 and an absent value cannot be told apart.
        /// </summary>
        private uint _id;
        /// <summary>
        /// Tag 1 with TwosComplement writes the uint as a plain varint. For example, id = 5 goes
        /// out as the bytes 0x08 0x05, where 0x08 is (1 &lt;&lt; 3) | wire type 0. Changing the tag
        /// number breaks compatibility with any peer that still uses the old one.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            // The setter stores the value with no range check or change tracking. The serializer
            // reads and writes through these accessors because the ProtoMember attribute sits on
            // the property.
            set { _id = value; }
        }

        /// <summary>
        /// The unknown-field store is per instance. Copying the public properties into a new object
        /// does not carry it over, so fields that are not declared would then be lost on
        /// reserialization.
        /// </summary>
        private IExtension extensionObject;

        public CGSlaveMsgReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGSoulRecuitReq
    [Serializable, ProtoContract(Name = @"CGSoulRecuitReq")]
    public class CGSoulRecuitReq : IExtensible
    {
    
        /// <summary>
        /// A template_id above 127 needs more than one varint byte. For example, 300 encodes as
        /// 0x08 0xAC 0x02: the low seven bits come first, and the high bit marks that another byte
        /// follows. The largest uint takes five bytes.
        /// </summary>
        private uint _template_id;
        [ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }

        private IExtension extensionObject;

        public CGSoulRecuitReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGStarUpgradeReq
    [Serializable, ProtoContract(Name = @"CGStarUpgradeReq")]
    public class CGStarUpgradeReq : IExtensible
    {
    
        /// <summary>
        /// Same field layout as the message above but a different contract name. The wire bytes
        /// alone do not say which class they belong to, so the receiver must already know which
        /// type to deserialize into.
        /// </summary>
        private uint _template_id;
        [ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }

        private IExtension extensionObject;

        public CGStarUpgradeReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGSwordArenaChallengeReq
    [Serializable, ProtoContract(Name = @"CGSwordArenaChallengeReq")]
    public class CGSwordArenaChallengeReq : IExtensible
    {
    
        /// <summary>
        /// Nested message. DataFormat.Default on a class type writes it as a length-delimited
        /// field: key byte 0x0A, then its byte length, then its own fields. A null hero matches the
        /// DefaultValue and is not written at all. A reader that finds no field 1 leaves hero null,
        /// so code reading it must allow for null.
        /// </summary>
        private data.PBHero _hero;
        [ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(data.PBHero))]
        public data.PBHero hero
        {
            get { return _hero; }
            set { _hero = value; }
        }

        private IExtension extensionObject;

        public CGSwordArenaChallengeReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGSwordExchangeInfosReq
    [Serializable, ProtoContract(Name = @"CGSwordExchangeInfosReq")]
    public class CGSwordExchangeInfosReq : IExtensible
    {
    
        /// <summary>
        /// No declared fields, so the message carries meaning only through its type. Any fields
        /// that arrive are routed into the extension store rather than dropped.
        /// </summary>
        private IExtension extensionObject;

        public CGSwordExchangeInfosReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGSwordExchangeReq
    [Serializable, ProtoContract(Name = @"CGSwordExchangeReq")]
    public class CGSwordExchangeReq : IExtensible
    {
    
        /// <summary>
        /// Only one field. When id is 0 the body is empty and looks the same on the wire as the
        /// empty messages in this namespace.
        /// </summary>
        private uint _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;

        public CGSwordExchangeReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGSyncTimeReq
    [Serializable, ProtoContract(Name = @"CGSyncTimeReq")]
    public class CGSyncTimeReq : IExtensible
    {
    
        private IExtension extensionObject;

        public CGSyncTimeReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGSysIconShowReq
    [Serializable, ProtoContract(Name = @"CGSysIconShowReq")]
    public class CGSysIconShowReq : IExtensible
    {
    
        /// <summary>
        /// Varint-encoded id. Values 1 to 127 take two bytes in total, the 0x08 key plus one value
        /// byte.
        /// </summary>
        private uint _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;

        public CGSysIconShowReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGTestMonsterFightReq
    [Serializable, ProtoContract(Name = @"CGTestMonsterFightReq")]
    public class CGTestMonsterFightReq : IExtensible
    {
    
        /// <summary>
        /// Same zero-omission rule as the other uint fields: a monster_id of 0 produces an empty
        /// body.
        /// </summary>
        private uint _monster_id;
        [ProtoMember(1, IsRequired = false, Name=@"monster_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint monster_id
        {
            get { return _monster_id; }
            set { _monster_id = value; }
        }

        private IExtension extensionObject;

        public CGTestMonsterFightReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGTimingSaleBuyReq
    [Serializable, ProtoContract(Name = @"CGTimingSaleBuyReq")]
    public class CGTimingSaleBuyReq : IExtensible
    {
    
        /// <summary>
        /// goods_id is sent as field 1. A reader keeps the last value if the tag appears more than
        /// once, following standard protobuf rules for scalars.
        /// </summary>
        private uint _goods_id;
        [ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }

        private IExtension extensionObject;

        public CGTimingSaleBuyReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGUninstallEquipReq
    [Serializable, ProtoContract(Name = @"CGUninstallEquipReq")]
    public class CGUninstallEquipReq : IExtensible
    {
    
        /// <summary>
        /// Field 1 of two. protobuf-net writes fields in ascending tag order, but a reader accepts
        /// them in any order.
        /// </summary>
        private uint _warrior;
        [ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint warrior
        {
            get { return _warrior; }
            set { _warrior = value; }
        }

        /// <summary>
        /// Tag 2 on a message type uses wire type 2, so its key byte is 0x12. For example, with
        /// warrior = 3 and id left null, the whole message is just 0x08 0x03.
        /// </summary>
        private data.PBUniqueId _id;
        [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(data.PBUniqueId))]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;

        public CGUninstallEquipReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGUninstallSkillReq
    [Serializable, ProtoContract(Name = @"CGUninstallSkillReq")]
    public class CGUninstallSkillReq : IExtensible
    {
    
        private uint _warrior;
        /// <summary>
        /// Same layout as the equip request above: a varint warrior under tag 1 and a nested id
        /// under tag 2.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint warrior
        {
            get { return _warrior; }
            set { _warrior = value; }
        }

        private data.PBUniqueId _id;
        /// <summary>
        /// A null id is skipped when writing. A non-null but empty PBUniqueId is still written as
        /// 0x12 0x00, so the reader gets an object rather than null.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(data.PBUniqueId))]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;

        public CGUninstallSkillReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGUnuseScapegoatBabyReq
    [Serializable, ProtoContract(Name = @"CGUnuseScapegoatBabyReq")]
    public class CGUnuseScapegoatBabyReq : IExtensible
    {
    
        private IExtension extensionObject;

        public CGUnuseScapegoatBabyReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGUpgradeEquipReq
    [Serializable, ProtoContract(Name = @"CGUpgradeEquipReq")]
    public class CGUpgradeEquipReq : IExtensible
    {
    
        /// <summary>
        /// The only field is a nested id. If it is null, the serialized message is empty, identical
        /// to a request with no fields.
        /// </summary>
        private data.PBUniqueId _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(data.PBUniqueId))]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;

        public CGUpgradeEquipReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGUpgradeFormBookReq
    [Serializable, ProtoContract(Name = @"CGUpgradeFormBookReq")]
    public class CGUpgradeFormBookReq : IExtensible
    {
    
        private data.PBUniqueId _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(data.PBUniqueId))]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Repeated field: readonly with a getter only, so callers add items to the existing list
        /// instead of replacing it. The list is created with the instance and is never null, and an
        /// empty list writes nothing. Each element goes out as its own length-delimited record with
        /// key 0x12, so three entries mean three records. While reading, protobuf-net appends to
        /// this list, so deserializing into an instance that already holds items keeps those items.
        /// </summary>
        private readonly List<data.PBUniqueId> _swallow_formbook = new List<data.PBUniqueId>();
        /// <summary>
        /// No IsRequired or DefaultValue here, because a list has no single default to compare
        /// against. Whether it appears on the wire depends only on its element count.
        /// </summary>
        [ProtoMember(2, Name=@"swallow_formbook", DataFormat = DataFormat.Default)]
        public List<data.PBUniqueId> swallow_formbook
        {
            get { return _swallow_formbook; }
        }

        private IExtension extensionObject;

        public CGUpgradeFormBookReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGUpgradeSkillReq
    [Serializable, ProtoContract(Name = @"CGUpgradeSkillReq")]
    public class CGUpgradeSkillReq : IExtensible
    {
    
        private data.PBUniqueId _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(data.PBUniqueId))]
        public data.PBUniqueId id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Same repeated pattern as swallow_formbook. Elements go on the wire in list order, and
        /// that order is kept when they are read back.
        /// </summary>
        private readonly List<data.PBUniqueId> _swallow_skills = new List<data.PBUniqueId>();
        [ProtoMember(2, Name=@"swallow_skills", DataFormat = DataFormat.Default)]
        public List<data.PBUniqueId> swallow_skills
        {
            get { return _swallow_skills; }
        }

        private IExtension extensionObject;

        public CGUpgradeSkillReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGUpQualityReq
    [Serializable, ProtoContract(Name = @"CGUpQualityReq")]
    public class CGUpQualityReq : IExtensible
    {
    
        private IExtension extensionObject;

        public CGUpQualityReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGUseItemReq
    [Serializable, ProtoContract(Name = @"CGUseItemReq")]
    public class CGUseItemReq : IExtensible
    {
    
        private uint _template_id;
        /// <summary>
        /// Two independent uint fields. For example, template_id 7 with num 2 encodes as 0x08 0x07
        /// 0x10 0x02, where 0x10 is (2 &lt;&lt; 3) | 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }

        private uint _num;
        /// <summary>
        /// A num of 0 is omitted, so a reader sees 0 whether the sender set 0 or never set it.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num
        {
            get { return _num; }
            set { _num = value; }
        }

        private IExtension extensionObject;

        public CGUseItemReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGUseScapegoatBabyReq
    [Serializable, ProtoContract(Name = @"CGUseScapegoatBabyReq")]
    public class CGUseScapegoatBabyReq : IExtensible
    {
    
        /// <summary>
        /// Empty message: the request carries meaning only through its type.
        /// </summary>
        private IExtension extensionObject;

        public CGUseScapegoatBabyReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWarriorDevelopReq
    [Serializable, ProtoContract(Name = @"CGWarriorDevelopReq")]
    public class CGWarriorDevelopReq : IExtensible
    {
    
        private uint _warrior;
        /// <summary>
        /// Both fields default to 0 and are dropped independently. A message with warrior set and
        /// recipe 0 therefore carries only the 0x08 record.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint warrior
        {
            get { return _warrior; }
            set { _warrior = value; }
        }

        private uint _recipe;
        [ProtoMember(2, IsRequired = false, Name=@"recipe", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint recipe
        {
            get { return _recipe; }
            set { _recipe = value; }
        }

        private IExtension extensionObject;

        public CGWarriorDevelopReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWarriorEngulfReq
    [Serializable, ProtoContract(Name = @"CGWarriorEngulfReq")]
    public class CGWarriorEngulfReq : IExtensible
    {
    
        private uint _template_id;
        /// <summary>
        /// Three varint fields under tags 1, 2 and 3, whose key bytes are 0x08, 0x10 and 0x18.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }

        /// <summary>
        /// transmission_type is a bare uint, not an enum. Any value round-trips unchanged, and
        /// interpreting it is left to the receiver.
        /// </summary>
        private uint _transmission_type;
        [ProtoMember(2, IsRequired = false, Name=@"transmission_type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint transmission_type
        {
            get { return _transmission_type; }
            set { _transmission_type = value; }
        }

        private uint _src_warrior;
        /// <summary>
        /// Tag 3. For example, src_warrior = 9 adds the bytes 0x18 0x09 to the body.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"src_warrior", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint src_warrior
        {
            get { return _src_warrior; }
            set { _src_warrior = value; }
        }

        private IExtension extensionObject;

        public CGWarriorEngulfReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWorldBossAddAttackReq
    [Serializable, ProtoContract(Name = @"CGWorldBossAddAttackReq")]
    public class CGWorldBossAddAttackReq : IExtensible
    {
    
        private IExtension extensionObject;

        public CGWorldBossAddAttackReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWorldBossAttackReq
    [Serializable, ProtoContract(Name = @"CGWorldBossAttackReq")]
    public class CGWorldBossAttackReq : IExtensible
    {
    
        /// <summary>
        /// A bool is written as varint 0 or 1 under key 0x08. False equals the default and is
        /// omitted, while true makes the whole body 0x08 0x01.
        /// </summary>
        private bool _is_auto;
        [ProtoMember(1, IsRequired = false, Name=@"is_auto", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_auto
        {
            get { return _is_auto; }
            set { _is_auto = value; }
        }

        private IExtension extensionObject;

        public CGWorldBossAttackReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWorldBossAttackRolesReq
    [Serializable, ProtoContract(Name = @"CGWorldBossAttackRolesReq")]
    public class CGWorldBossAttackRolesReq : IExtensible
    {
    
        private uint _id;
        /// <summary>
        /// A single uint id that follows the zero-omission rule. A reader cannot distinguish id 0
        /// from a missing field.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;

        public CGWorldBossAttackRolesReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWorldBossAttakInfosReq
    [Serializable, ProtoContract(Name = @"CGWorldBossAttakInfosReq")]
    public class CGWorldBossAttakInfosReq : IExtensible
    {
    
        private IExtension extensionObject;

        public CGWorldBossAttakInfosReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWorldBossInfosReq
    [Serializable, ProtoContract(Name = @"CGWorldBossInfosReq")]
    public class CGWorldBossInfosReq : IExtensible
    {
    
        private IExtension extensionObject;

        public CGWorldBossInfosReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWorldBossLastHurtNtf
    [Serializable, ProtoContract(Name = @"CGWorldBossLastHurtNtf")]
    public class CGWorldBossLastHurtNtf : IExtensible
    {
    
        /// <summary>
        /// boss_id under tag 1 and loot_reward under tag 2 are independent. Either can be absent on
        /// the wire without affecting the other.
        /// </summary>
        private uint _boss_id;
        [ProtoMember(1, IsRequired = false, Name=@"boss_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint boss_id
        {
            get { return _boss_id; }
            set { _boss_id = value; }
        }

        /// <summary>
        /// Nested reward written length-delimited with key 0x12. A null reward leaves only boss_id
        /// in the body.
        /// </summary>
        private data.PBLootReward _loot_reward;
        [ProtoMember(2, IsRequired = false, Name=@"loot_reward", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(data.PBLootReward))]
        public data.PBLootReward loot_reward
        {
            get { return _loot_reward; }
            set { _loot_reward = value; }
        }

        private IExtension extensionObject;

        public CGWorldBossLastHurtNtf() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWorldBossReviveReq
    [Serializable, ProtoContract(Name = @"CGWorldBossReviveReq")]
    public class CGWorldBossReviveReq : IExtensible
    {
    
        private IExtension extensionObject;

        public CGWorldBossReviveReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWorldBossRewardInfoReq
    [Serializable, ProtoContract(Name = @"CGWorldBossRewardInfoReq")]
    public class CGWorldBossRewardInfoReq : IExtensible
    {
    
        private uint _id;
        /// <summary>
        /// A uint id that is varint encoded. Because a zero value is not written, a message holding
        /// only 0 serializes to no bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;

        public CGWorldBossRewardInfoReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWorldGambleRaffleInfoReq
    [Serializable, ProtoContract(Name = @"CGWorldGambleRaffleInfoReq")]
    public class CGWorldGambleRaffleInfoReq : IExtensible
    {
    
        private IExtension extensionObject;

        public CGWorldGambleRaffleInfoReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message CGWrestSlotReq
    [Serializable, ProtoContract(Name = @"CGWrestSlotReq")]
    public class CGWrestSlotReq : IExtensible
    {
    
        /// <summary>
        /// No range check in the setter, so every uint from 0 to 4294967295 round-trips; only 0 is
        /// dropped from the wire.
        /// </summary>
        private uint _type;
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        private IExtension extensionObject;

        public CGWrestSlotReq() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message GCAcupointEngulfAck
    [Serializable, ProtoContract(Name = @"GCAcupointEngulfAck")]
    public class GCAcupointEngulfAck : IExtensible
    {
    
        /// <summary>
        /// err_code follows the same default rule. A reply whose err_code is 0 arrives with an
        /// empty body unless the instance holds extension data.
        /// </summary>
        private uint _err_code;
        [ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private IExtension extensionObject;

        public GCAcupointEngulfAck() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message GCAcupointSaveAck
    [Serializable, ProtoContract(Name = @"GCAcupointSaveAck")]
    public class GCAcupointSaveAck : IExtensible
    {
    
        /// <summary>
        /// Same single err_code layout as the reply above. A nonzero code such as 2 is written as
        /// 0x08 0x02.
        /// </summary>
        private uint _err_code;
        [ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private IExtension extensionObject;

        public GCAcupointSaveAck() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message GCAddEnemyAck
    [Serializable, ProtoContract(Name = @"GCAddEnemyAck")]
    public class GCAddEnemyAck : IExtensible
    {
    
        /// <summary>
        /// err_code under tag 1. A reader that receives no bytes still produces an instance with
        /// err_code 0.
        /// </summary>
        private uint _err_code;
        [ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        private IExtension extensionObject;

        public GCAddEnemyAck() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message GCAddEnemyNtf
    [Serializable, ProtoContract(Name = @"GCAddEnemyNtf")]
    public class GCAddEnemyNtf : IExtensible
    {
    
        /// <summary>
        /// enemy is a nested data.PBEnemyInfo sent length-delimited under key 0x0A. When it is
        /// null, the notification has no body, and the reader's enemy stays null.
        /// </summary>
        private data.PBEnemyInfo _enemy;
        [ProtoMember(1, IsRequired = false, Name=@"enemy", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(data.PBEnemyInfo))]
        public data.PBEnemyInfo enemy
        {
            get { return _enemy; }
            set { _enemy = value; }
        }

        private IExtension extensionObject;

        public GCAddEnemyNtf() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    // Message GCAddFanNtf
    [Serializable, ProtoContract(Name = @"GCAddFanNtf")]
    public class GCAddFanNtf : IExtensible
    {
    
        /// <summary>
        /// role_id is varint encoded. The largest uint, 4294967295, takes five value bytes plus the
        /// 0x08 key.
        /// </summary>
        private uint _role_id;
        [ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        private IExtension extensionObject;

        public GCAddFanNtf() {}

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
