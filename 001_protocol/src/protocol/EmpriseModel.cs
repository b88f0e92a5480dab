/*
 * Declares protobuf-net message contracts. Each class holds only fields tagged with ProtoMember
 * numbers and has no logic of its own, so instances are read and written solely by the
 * protobuf-net serializer. No field is required. Scalars default to zero or false and nested
 * messages to null, and protobuf-net skips any field still equal to its declared default, so a
 * reader cannot tell an absent field from a zero one. Repeated fields are get-only lists created
 * with each instance, which the deserializer fills by adding items. Every class implements
 * IExtensible through one lazily created extension object, where protobuf-net keeps fields whose
 * tags the class does not declare, so they survive a read followed by a write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace protocol
{

    /// <summary>
    /// The contract Name only labels the message in schema output and type lookups; the bytes on
    /// the wire depend on member tag numbers alone. ProtoContract and ProtoContractAttribute, used
    /// by the later classes, are the same attribute spelled two ways.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCUpdateBaseWarriorIntPropNtf")]
    public class GCUpdateBaseWarriorIntPropNtf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// By default protobuf-net builds an instance through this public parameterless constructor
        /// before it assigns the fields read from the stream. Removing it, or giving the class only
        /// constructors with parameters, would stop deserialization unless the contract were
        /// configured to skip constructors.
        /// </summary>
        public GCUpdateBaseWarriorIntPropNtf() {}
        
        private uint _warrior;
        /// <summary>
        /// TwosComplement on a uint means a plain varint with no zigzag step. For example, warrior
        /// 300 under tag 1 is written as 0x08 0xAC 0x02: the tag byte is (1 &lt;&lt; 3) | 0,
        /// followed by two 7-bit groups of 300, low group first. A value of 0 matches DefaultValue
        /// and writes nothing at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint warrior
        {
            get { return _warrior; }
            set { _warrior = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so it is never null and cannot be swapped out.
        /// The deserializer calls Add for each PBUIntPair entry it meets under tag 2, keeping
        /// stream order. Deserializing into an instance that already holds items appends to them
        /// rather than replacing them. An empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::data.PBUIntPair> _props = new global::System.Collections.Generic.List<global::data.PBUIntPair>();
        [global::ProtoBuf.ProtoMember(2, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::data.PBUIntPair> props
        {
            get { return _props; }
        }

        /// <summary>
        /// Stays null until protobuf-net or a caller asks for the extension with createIfMissing
        /// true. After that it holds any fields read under tags this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so callers reach it only through an IExtensible reference.
        /// Extensible.GetExtensionObject takes the field by ref. With createIfMissing false and
        /// nothing stored it returns null. With true it stores a new extension in the field, so
        /// later calls return that same object.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpdateCardWarriorNtf")]
    public class GCUpdateCardWarriorNtf : global::ProtoBuf.IExtensible
    {
        public GCUpdateCardWarriorNtf() {}
        
        /// <summary>
        /// Left null when tag 1 is absent from the stream, so readers must check card before using
        /// it. When non-null it is written length-delimited under the tag byte 0x0A, which is (1
        /// &lt;&lt; 3) | 2, followed by its byte length and its own encoded fields.
        /// </summary>
        private global::data.PBCardWarrior _card = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBCardWarrior card
        {
            get { return _card; }
            set { _card = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpdateEquipNtf")]
    public class GCUpdateEquipNtf : global::ProtoBuf.IExtensible
    {
        public GCUpdateEquipNtf() {}
        
        /// <summary>
        /// If tag 1 appears more than once in one stream, protobuf-net merges the later occurrence
        /// into the PBEquip it already created instead of replacing it, following protobuf merge
        /// rules for nested messages.
        /// </summary>
        private global::data.PBEquip _equip = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBEquip equip
        {
            get { return _equip; }
            set { _equip = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpdateFormBookNtf")]
    public class GCUpdateFormBookNtf : global::ProtoBuf.IExtensible
    {
        public GCUpdateFormBookNtf() {}
        
        /// <summary>
        /// The ProtoMember Name echoes the property name for schema output only. Renaming the C#
        /// property leaves the wire format unchanged, while changing the number 1 would stop this
        /// class from reading data written with the old tag.
        /// </summary>
        private global::data.PBFormBook _form_book = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"form_book", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBFormBook form_book
        {
            get { return _form_book; }
            set { _form_book = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpdateGemNtf")]
    public class GCUpdateGemNtf : global::ProtoBuf.IExtensible
    {
        public GCUpdateGemNtf() {}
        
        /// <summary>
        /// The setter stores the given reference as is, so a PBGem assigned here and then changed
        /// elsewhere before serialization is written with its state at the time of writing.
        /// </summary>
        private global::data.PBGem _gem = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"gem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBGem gem
        {
            get { return _gem; }
            set { _gem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpdateHeroWarriorNtf")]
    public class GCUpdateHeroWarriorNtf : global::ProtoBuf.IExtensible
    {
        public GCUpdateHeroWarriorNtf() {}
        
        /// <summary>
        /// Null by default and omitted when null, in the same way as the other single nested
        /// message fields in these update classes. A reader therefore receives null whenever the
        /// sender did not set hero.
        /// </summary>
        private global::data.PBHeroWarrior _hero = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBHeroWarrior hero
        {
            get { return _hero; }
            set { _hero = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpdateOrgAirNtf")]
    public class GCUpdateOrgAirNtf : global::ProtoBuf.IExtensible
    {
        public GCUpdateOrgAirNtf() {}
        
        /// <summary>
        /// Written under tag 1 like every single-field update class here. The payload holds no type
        /// marker, so the receiving side must know from context that the bytes are a
        /// GCUpdateOrgAirNtf.
        /// </summary>
        private global::data.PBOrgAir _org_air = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"org_air", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBOrgAir org_air
        {
            get { return _org_air; }
            set { _org_air = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpdateSkillNtf")]
    public class GCUpdateSkillNtf : global::ProtoBuf.IExtensible
    {
        public GCUpdateSkillNtf() {}
        
        /// <summary>
        /// When skill is null the whole message serializes to zero bytes. Zero bytes read back as
        /// an instance whose skill is null.
        /// </summary>
        private global::data.PBSkill _skill = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBSkill skill
        {
            get { return _skill; }
            set { _skill = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpdateWordsNtf")]
    public class GCUpdateWordsNtf : global::ProtoBuf.IExtensible
    {
        public GCUpdateWordsNtf() {}
        
        /// <summary>
        /// Same layout as the other single nested message classes: one optional length-delimited
        /// field under tag 1, defaulting to null.
        /// </summary>
        private global::data.PBWords _words = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"words", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBWords words
        {
            get { return _words; }
            set { _words = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpgradeEquipAck")]
    public class GCUpgradeEquipAck : global::ProtoBuf.IExtensible
    {
        public GCUpgradeEquipAck() {}
        
        /// <summary>
        /// Because err_code 0 equals its default it is not written, so a message holding only
        /// err_code 0 serializes to an empty payload. An empty payload decodes back to err_code 0.
        /// A value such as 5 becomes the two bytes 0x08 0x05.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpgradeFormBookAck")]
    public class GCUpgradeFormBookAck : global::ProtoBuf.IExtensible
    {
        public GCUpgradeFormBookAck() {}
        
        /// <summary>
        /// This class has the same single-field layout as GCUpgradeEquipAck, so identical values
        /// produce identical bytes. Which of these classes a payload belongs to must be decided by
        /// the code that picks the type to deserialize into.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpgradeSkillAck")]
    public class GCUpgradeSkillAck : global::ProtoBuf.IExtensible
    {
        public GCUpgradeSkillAck() {}
        
        /// <summary>
        /// Holds one varint under tag 1, encoded as in the other err_code-only acknowledgements.
        /// Any additional tags sent later would go into the extension object rather than failing
        /// the read.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUpQualityAck")]
    public class GCUpQualityAck : global::ProtoBuf.IExtensible
    {
        public GCUpQualityAck() {}
        
        /// <summary>
        /// Uses the same err_code encoding. The largest uint, 4294967295, takes five varint bytes
        /// after the tag byte.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUseItemAck")]
    public class GCUseItemAck : global::ProtoBuf.IExtensible
    {
        public GCUseItemAck() {}
        
        /// <summary>
        /// Tags 1 to 3 are independent varints written in tag order, and zeros are skipped. For
        /// example, err_code 0, template_id 5 and num 2 serialize as 0x10 0x05 0x18 0x02: tag 2 is
        /// (2 &lt;&lt; 3) = 0x10, tag 3 is (3 &lt;&lt; 3) = 0x18, and err_code produces no bytes.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private uint _template_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }
        private uint _num;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num
        {
            get { return _num; }
            set { _num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUseScapegoatBabyAck")]
    public class GCUseScapegoatBabyAck : global::ProtoBuf.IExtensible
    {
        public GCUseScapegoatBabyAck() {}
        
        /// <summary>
        /// Has the same field layout as GCUseScapegoatBabyNtf below, so the two cannot be told
        /// apart from their bytes alone.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCUseScapegoatBabyNtf")]
    public class GCUseScapegoatBabyNtf : global::ProtoBuf.IExtensible
    {
        public GCUseScapegoatBabyNtf() {}
        
        /// <summary>
        /// Same one-field shape as the acknowledgement above: a uint under tag 1, omitted when
        /// zero.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCWarriorDevelopAck")]
    public class GCWarriorDevelopAck : global::ProtoBuf.IExtensible
    {
        public GCWarriorDevelopAck() {}
        
        /// <summary>
        /// An err_code-only contract like the other acknowledgements here, so it shares their bytes
        /// for equal values.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCWarriorEngulfAck")]
    public class GCWarriorEngulfAck : global::ProtoBuf.IExtensible
    {
        public GCWarriorEngulfAck() {}
        
        /// <summary>
        /// Two varints under tags 1 and 2. A receiver sees template_id as 0 both when the sender
        /// set 0 and when it left the field unset.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        /// <summary>
        /// Tag 2 with plain varint encoding. For example, 300 becomes 0x10 0xAC 0x02.
        /// </summary>
        private uint _template_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint template_id
        {
            get { return _template_id; }
            set { _template_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCWorldBossAddAttackAck")]
    public class GCWorldBossAddAttackAck : global::ProtoBuf.IExtensible
    {
        public GCWorldBossAddAttackAck() {}
        
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCWorldBossAttackAck")]
    public class GCWorldBossAttackAck : global::ProtoBuf.IExtensible
    {
        public GCWorldBossAttackAck() {}
        
        /// <summary>
        /// This class mixes varints and nested messages across tags 1 to 7. protobuf-net writes
        /// them in tag order, but a reader accepts them in any order. Each field is optional and
        /// skipped when at its default, so a message with err_code set and everything else unset
        /// carries only tag 1.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        /// <summary>
        /// A nested message under tag 2 that stays null when absent. Code reading the
        /// acknowledgement must check it for null before walking into it.
        /// </summary>
        private global::data.PBFightProcedure _fight_procedure = null;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBFightProcedure fight_procedure
        {
            get { return _fight_procedure; }
            set { _fight_procedure = value; }
        }
        /// <summary>
        /// Stored as a uint varint with no unit or epoch fixed by this class. Zero is omitted and
        /// read back as zero.
        /// </summary>
        private uint _next_timestamp;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"next_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint next_timestamp
        {
            get { return _next_timestamp; }
            set { _next_timestamp = value; }
        }
        /// <summary>
        /// Written length-delimited under tag 4 with tag byte 0x22, which is (4 &lt;&lt; 3) | 2. It
        /// stays null when the sender did not include it.
        /// </summary>
        private global::data.PBLootReward _loot_reward = null;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"loot_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBLootReward loot_reward
        {
            get { return _loot_reward; }
            set { _loot_reward = value; }
        }
        /// <summary>
        /// A varint under tag 5, independent of this_hurt under tag 7. The class enforces no
        /// relation between the two values.
        /// </summary>
        private uint _hurted;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"hurted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hurted
        {
            get { return _hurted; }
            set { _hurted = value; }
        }
        private uint _boss_id;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"boss_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint boss_id
        {
            get { return _boss_id; }
            set { _boss_id = value; }
        }
        private uint _this_hurt;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"this_hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint this_hurt
        {
            get { return _this_hurt; }
            set { _this_hurt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCWorldBossAttackRolesAck")]
    public class GCWorldBossAttackRolesAck : global::ProtoBuf.IExtensible
    {
        public GCWorldBossAttackRolesAck() {}
        
        /// <summary>
        /// The only member is this list, with no err_code. An empty list therefore serializes to an
        /// empty payload, just like an err_code-only message holding 0. Items are appended in
        /// stream order under tag 1, and the list is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WorldBossAttackRoleUnit> _infos = new global::System.Collections.Generic.List<WorldBossAttackRoleUnit>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WorldBossAttackRoleUnit> infos
        {
            get { return _infos; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCWorldBossAttakInfosAck")]
    public class GCWorldBossAttakInfosAck : global::ProtoBuf.IExtensible
    {
        public GCWorldBossAttakInfosAck() {}

        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        /// <summary>
        /// A repeated field under tag 2, placed between scalar tags. If its entries arrive
        /// interleaved with other fields in a stream, protobuf-net still appends every one of them
        /// to this list in the order read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::data.PBWorldBossRoleHurt> _hurt_info = new global::System.Collections.Generic.List<global::data.PBWorldBossRoleHurt>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"hurt_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::data.PBWorldBossRoleHurt> hurt_info
        {
            get { return _hurt_info; }
        }

        /// <summary>
        /// Tags 3 to 6 are plain optional varints. Each zero is omitted on write and restored as
        /// zero on read.
        /// </summary>
        private uint _last_hurt_role;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"last_hurt_role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_hurt_role
        {
            get { return _last_hurt_role; }
            set { _last_hurt_role = value; }
        }
        private uint _last_hurt;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"last_hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_hurt
        {
            get { return _last_hurt; }
            set { _last_hurt = value; }
        }
        private uint _my_hurt;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"my_hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint my_hurt
        {
            get { return _my_hurt; }
            set { _my_hurt = value; }
        }
        private uint _boss_id;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"boss_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint boss_id
        {
            get { return _boss_id; }
            set { _boss_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCWorldBossInfosAck")]
    public class GCWorldBossInfosAck : global::ProtoBuf.IExtensible
    {
        public GCWorldBossInfosAck() {}

        /// <summary>
        /// This class uses tags 1 to 6 and 10 to 13, leaving 7 to 9 undeclared. Data written with
        /// those tags lands in the extension object instead of any property. All tags up to 15 fit
        /// in a single tag byte.
        /// </summary>
        private uint _boss_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"boss_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint boss_id
        {
            get { return _boss_id; }
            set { _boss_id = value; }
        }
        private uint _last_hurt_role;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"last_hurt_role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_hurt_role
        {
            get { return _last_hurt_role; }
            set { _last_hurt_role = value; }
        }
        /// <summary>
        /// A bool with DataFormat.Default is written as a varint 0 or 1. false equals its default
        /// and is omitted, so only true produces bytes: 0x18 0x01 under tag 3.
        /// </summary>
        private bool _is_scapegoat_baby;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"is_scapegoat_baby", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_scapegoat_baby
        {
            get { return _is_scapegoat_baby; }
            set { _is_scapegoat_baby = value; }
        }
        private uint _blood;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"blood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint blood
        {
            get { return _blood; }
            set { _blood = value; }
        }
        private uint _count;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        private uint _last_role;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"last_role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_role
        {
            get { return _last_role; }
            set { _last_role = value; }
        }
        /// <summary>
        /// Tag 10 gives the varint tag byte (10 &lt;&lt; 3) = 0x50. For example, err_code 7 is
        /// written as 0x50 0x07.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private uint _diff_hurt;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"diff_hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint diff_hurt
        {
            get { return _diff_hurt; }
            set { _diff_hurt = value; }
        }
        /// <summary>
        /// Stored independently of blood under tag 4. No check here keeps blood at or below
        /// max_blood, so readers must not rely on that order.
        /// </summary>
        private uint _max_blood;
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"max_blood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint max_blood
        {
            get { return _max_blood; }
            set { _max_blood = value; }
        }
        /// <summary>
        /// A uint under tag 13, with tag byte 0x68, and separate from the is_scapegoat_baby flag
        /// under tag 3. The two are set and read independently, and this class does not keep them
        /// consistent with each other.
        /// </summary>
        private uint _scapegoat_baby_state;
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"scapegoat_baby_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint scapegoat_baby_state
        {
            get { return _scapegoat_baby_state; }
            set { _scapegoat_baby_state = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCWorldBossReviveAck")]
    public class GCWorldBossReviveAck : global::ProtoBuf.IExtensible
    {
        public GCWorldBossReviveAck() {}
        
        /// <summary>
        /// Another err_code-only acknowledgement: one optional varint under tag 1, and an empty
        /// payload when the value is zero.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GCWorldBossRewardInfoAck")]
    public class GCWorldBossRewardInfoAck : global::ProtoBuf.IExtensible
    {
        public GCWorldBossRewardInfoAck() {}
        
        /// <summary>
        /// Tag 1 is a varint, tag 2 is a nested message, and tag 3 is another varint. Each is
        /// skipped at its default, so an instance with only hurt set writes just tag 3.
        /// </summary>
        private uint _err_code;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }
        /// <summary>
        /// Left null when tag 2 is absent. When set, it is written length-delimited with tag byte
        /// 0x12, which is (2 &lt;&lt; 3) | 2.
        /// </summary>
        private global::data.PBWorldBossRewardInfosToClient _info = null;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::data.PBWorldBossRewardInfosToClient info
        {
            get { return _info; }
            set { _info = value; }
        }
        /// <summary>
        /// A uint varint under tag 3, tag byte 0x18. It is read back as 0 when absent.
        /// </summary>
        private uint _hurt;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
