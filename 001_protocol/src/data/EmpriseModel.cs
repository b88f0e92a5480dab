/*
 * Defines protobuf-net message contracts for fighters, fight formations, fight records, formation
 * books, friend lists, function-level activities and a raffle configuration; the members shown
 * here only get and set data and hold no other logic. Serialization goes through protobuf-net:
 * each property's ProtoMember number is its wire tag, a scalar equal to its DefaultValue is
 * skipped on write, and lists are filled in place on read. The messages nest into trees: a fight
 * procedure holds formations for two camps plus sequences of rounds, and formations hold fighter
 * lists. All fourteen classes keep an extension slot, so tags they do not declare are carried
 * through a read and a re-write. All the classes are partial, so other declarations of the same
 * class can add members.
 */
namespace data {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFighterAllInfo")]
  public partial class PBFighterAllInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net creates the instance through this parameterless constructor before it applies
    /// any wire field. The field initializers, such as the empty nick and icon and the three empty
    /// lists, are therefore in place first, and a message that omits a field keeps these starting
    /// values.
    /// </summary>
    public PBFighterAllInfo() {}
    
    /// <summary>
    /// Field 1 is a varint, so its key byte is (1&lt;&lt;3)|0 = 0x08. A value of 0 equals the
    /// DefaultValue and is not written at all, so a reader sees 0 both when the sender set 0 and
    /// when it never set the field.
    /// </summary>
    private uint _template_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint template_id {
      get { return _template_id; }
      set { _template_id = value; }
    }
    private uint _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos {
      get { return _pos; }
      set { _pos = value; }
    }
    /// <summary>
    /// Starts as "" rather than null, and DefaultValue("") keeps an empty nick off the wire.
    /// Assigning null also writes nothing, so after a round trip the property reads "" again, not
    /// null.
    /// </summary>
    private string _nick = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nick {
      get { return _nick; }
      set { _nick = value; }
    }
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// An unsigned varint takes 7 bits per byte. A level of 300 is written as 0xAC 0x02 after its
    /// key, and the largest uint needs five bytes.
    /// </summary>
    private uint _level;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// This is a read-only list with no setter. protobuf-net adds each decoded PBFighterProp to
    /// this existing instance, so code that fills it must add to or clear the list rather than
    /// replace it. Deserializing into an object that already holds props appends to them instead of
    /// overwriting them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBFighterProp> _props = new global::System.Collections.Generic.List<PBFighterProp>();
    [global::ProtoBuf.ProtoMember(6, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBFighterProp> props {
      get { return _props; }
    }
  
    /// <summary>
    /// Filled the same way as props: entries arrive in wire order and are appended, and the list
    /// stays empty, not null, when the message has no field 7.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBStates> _states = new global::System.Collections.Generic.List<PBStates>();
    [global::ProtoBuf.ProtoMember(7, Name=@"states", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBStates> states {
      get { return _states; }
    }
  
    /// <summary>
    /// This repeated uint has no IsPacked, so each element carries its own key. The list [3, 5] is
    /// written as 0x40 0x03 0x40 0x05, where the key 0x40 is (8&lt;&lt;3)|0. List order is kept on
    /// the wire, and duplicates are kept too.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _valid_karmas = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(8, Name=@"valid_karmas", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> valid_karmas {
      get { return _valid_karmas; }
    }
    /// <summary>
    /// Holds wire fields that this contract does not declare. GetExtensionObject creates the slot
    /// on demand when createIfMissing is true, which lets protobuf-net keep unknown tags it reads
    /// and write them back out when this object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFighterProp")]
  public partial class PBFighterProp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// An unsigned prop_id/value pair, stored as list entries in PBFighterAllInfo.props. Nothing
    /// here stops two entries from sharing a prop_id, so duplicates survive a round trip in list
    /// order.
    /// </summary>
    public PBFighterProp() {}
    
    private uint _prop_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint prop_id {
      get { return _prop_id; }
      set { _prop_id = value; }
    }
    /// <summary>
    /// A value of 0 is omitted on write, so an entry with value 0 arrives holding only its prop_id.
    /// An entry with both fields at 0 encodes to an empty body, but it is still written as a list
    /// element and read back as one.
    /// </summary>
    private uint _value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint value {
      get { return _value; }
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFightFormation")]
  public partial class PBFightFormation : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A formation snapshot as stored in PBFightProcedure's camp lists: a hero number, two
    /// PBFighter lists, a formation-book id and level, and an optional nested PBHero.
    /// </summary>
    public PBFightFormation() {}
    
    private uint _hero;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hero {
      get { return _hero; }
      set { _hero = value; }
    }
    private readonly global::System.Collections.Generic.List<PBFighter> _fighters = new global::System.Collections.Generic.List<PBFighter>();
    [global::ProtoBuf.ProtoMember(2, Name=@"fighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBFighter> fighters {
      get { return _fighters; }
    }
  
    /// <summary>
    /// This list is separate from fighters under tag 3 and has the same element type. Nothing here
    /// forbids the same fighter from appearing in both lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBFighter> _five_element_fighters = new global::System.Collections.Generic.List<PBFighter>();
    [global::ProtoBuf.ProtoMember(3, Name=@"five_element_fighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBFighter> five_element_fighters {
      get { return _five_element_fighters; }
    }
  
    /// <summary>
    /// The tags jump from 3 to 10, so numbers 4 to 9 are unused in this contract. A reader that
    /// meets one of them stores it in the extension slot instead of failing.
    /// </summary>
    private uint _form_book_id;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"form_book_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint form_book_id {
      get { return _form_book_id; }
      set { _form_book_id = value; }
    }
    private uint _form_book_level;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"form_book_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint form_book_level {
      get { return _form_book_level; }
      set { _form_book_level = value; }
    }
    /// <summary>
    /// Field 20 needs a two-byte key: (20&lt;&lt;3)|2 = 162, written as 0xA2 0x01. The property
    /// starts as null and is skipped while null; after a read it stays null unless the message
    /// carried field 20.
    /// </summary>
    private PBHero _master = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"master", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBHero master {
      get { return _master; }
      set { _master = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFightFormationWithAllFighterInfo")]
  public partial class PBFightFormationWithAllFighterInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Shares tags 1, 2, 3, 10 and 11 with PBFightFormation. Here, though, both fighter lists hold
    /// PBFighterAllInfo, tag 4 adds strategy skills, and tag 20 is the uint role_id where the other
    /// type carries a nested PBHero. Because field 20 is a varint here and length-delimited there,
    /// bytes written for one type cannot simply be read as the other.
    /// </summary>
    public PBFightFormationWithAllFighterInfo() {}
    
    private uint _hero;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hero {
      get { return _hero; }
      set { _hero = value; }
    }
    private readonly global::System.Collections.Generic.List<PBFighterAllInfo> _fighters = new global::System.Collections.Generic.List<PBFighterAllInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"fighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBFighterAllInfo> fighters {
      get { return _fighters; }
    }
  
    private readonly global::System.Collections.Generic.List<PBFighterAllInfo> _five_element_fighters = new global::System.Collections.Generic.List<PBFighterAllInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"five_element_fighters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBFighterAllInfo> five_element_fighters {
      get { return _five_element_fighters; }
    }
  
    /// <summary>
    /// Appended to in place on read like the other lists. Its entries are nested messages, each
    /// written with the key (4&lt;&lt;3)|2 = 0x22 and a length prefix.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBStrategySkills> _strategy_skills = new global::System.Collections.Generic.List<PBStrategySkills>();
    [global::ProtoBuf.ProtoMember(4, Name=@"strategy_skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBStrategySkills> strategy_skills {
      get { return _strategy_skills; }
    }
  
    private uint _form_book_id;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"form_book_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint form_book_id {
      get { return _form_book_id; }
      set { _form_book_id = value; }
    }
    private uint _form_book_level;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"form_book_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint form_book_level {
      get { return _form_book_level; }
      set { _form_book_level = value; }
    }
    /// <summary>
    /// As a varint at tag 20, its key is (20&lt;&lt;3)|0 = 160, written as 0xA0 0x01. A role_id of
    /// 0 is not written.
    /// </summary>
    private uint _role_id;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFightProcedure")]
  public partial class PBFightProcedure : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The top level of a fight record: two lists of PBFightFormation, one list of PBFightSequence,
    /// and a final camp1_win flag at tag 100.
    /// </summary>
    public PBFightProcedure() {}
    
    /// <summary>
    /// A camp is a list, so it can hold any number of formations, including none. Nothing here ties
    /// the sizes of camp1 and camp2 to each other or to sequences.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBFightFormation> _camp1 = new global::System.Collections.Generic.List<PBFightFormation>();
    [global::ProtoBuf.ProtoMember(1, Name=@"camp1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBFightFormation> camp1 {
      get { return _camp1; }
    }
  
    private readonly global::System.Collections.Generic.List<PBFightFormation> _camp2 = new global::System.Collections.Generic.List<PBFightFormation>();
    [global::ProtoBuf.ProtoMember(2, Name=@"camp2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBFightFormation> camp2 {
      get { return _camp2; }
    }
  
    /// <summary>
    /// Tag 10 leaves 3 to 9 unused. Sequences are kept in wire order, which is the order they were
    /// added before serialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBFightSequence> _sequences = new global::System.Collections.Generic.List<PBFightSequence>();
    [global::ProtoBuf.ProtoMember(10, Name=@"sequences", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBFightSequence> sequences {
      get { return _sequences; }
    }
  
    /// <summary>
    /// Tag 100 costs a two-byte key: (100&lt;&lt;3)|0 = 800, written as 0xA0 0x06. False equals the
    /// DefaultValue and is never written, so only a camp1 win puts bytes on the wire, and a missing
    /// field reads as false.
    /// </summary>
    private bool _camp1_win = default(bool);
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"camp1_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool camp1_win {
      get { return _camp1_win; }
      set { _camp1_win = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFightSequence")]
  public partial class PBFightSequence : global::ProtoBuf.IExtensible {
    /// <summary>
    /// One sequence within a fight: two group numbers, an ordered list of PBRound, an optional
    /// PBCompareInnerPower, and its own camp1_win flag, which is kept apart from the
    /// procedure-level flag.
    /// </summary>
    public PBFightSequence() {}
    
    /// <summary>
    /// Plain unsigned values. A group of 0 is not written and reads back as 0, the same as an
    /// absent field.
    /// </summary>
    private uint _group1;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint group1 {
      get { return _group1; }
      set { _group1 = value; }
    }
    private uint _group2;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"group2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint group2 {
      get { return _group2; }
      set { _group2 = value; }
    }
    private readonly global::System.Collections.Generic.List<PBRound> _rounds = new global::System.Collections.Generic.List<PBRound>();
    [global::ProtoBuf.ProtoMember(10, Name=@"rounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBRound> rounds {
      get { return _rounds; }
    }
  
    /// <summary>
    /// Null unless the sender included tag 11. Code reading a decoded sequence has to allow for
    /// null here, because no empty instance is created by default.
    /// </summary>
    private PBCompareInnerPower _compare_inner_power = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"compare_inner_power", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBCompareInnerPower compare_inner_power {
      get { return _compare_inner_power; }
      set { _compare_inner_power = value; }
    }
    /// <summary>
    /// Encoded like PBFightProcedure.camp1_win with the same two-byte key 0xA0 0x06. Because a
    /// sequence flag and the procedure flag are stored independently, nothing here makes them
    /// agree.
    /// </summary>
    private bool _camp1_win = default(bool);
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"camp1_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool camp1_win {
      get { return _camp1_win; }
      set { _camp1_win = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFormation")]
  public partial class PBFormation : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A formation setup: a hero position as a nested message, two card lists, a formation-book id
    /// as a PBUniqueId message, and a strategy-skill order list. Its tag 1 is a message, whereas
    /// tag 1 in PBFightFormation is a uint, so the two types are not read from each other's bytes.
    /// </summary>
    public PBFormation() {}
    
    private PBHeroWarriorFormationPosition _hero = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBHeroWarriorFormationPosition hero {
      get { return _hero; }
      set { _hero = value; }
    }
    private readonly global::System.Collections.Generic.List<PBCardWarriorFormationPosition> _fight_cards = new global::System.Collections.Generic.List<PBCardWarriorFormationPosition>();
    [global::ProtoBuf.ProtoMember(2, Name=@"fight_cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBCardWarriorFormationPosition> fight_cards {
      get { return _fight_cards; }
    }
  
    private readonly global::System.Collections.Generic.List<PBCardWarriorFormationPosition> _five_element_cards = new global::System.Collections.Generic.List<PBCardWarriorFormationPosition>();
    [global::ProtoBuf.ProtoMember(3, Name=@"five_element_cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBCardWarriorFormationPosition> five_element_cards {
      get { return _five_element_cards; }
    }
  
    /// <summary>
    /// Unlike PBFightFormation.form_book_id, which is a uint, this id is a nested PBUniqueId. It
    /// stays null, and nothing is written, until it is assigned.
    /// </summary>
    private PBUniqueId _formbook_id = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"formbook_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBUniqueId formbook_id {
      get { return _formbook_id; }
      set { _formbook_id = value; }
    }
    /// <summary>
    /// A repeated uint at tag 20 without packing. Each element gets the key 0xA0 0x01 followed by
    /// its value, so three entries cost six key bytes plus the values. List order is kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _strategy_skill_orders = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(20, Name=@"strategy_skill_orders", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> strategy_skill_orders {
      get { return _strategy_skill_orders; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFormationInfo")]
  public partial class PBFormationInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// An id and level pair, held in PBFormationInfos.infos. Both values are left off the wire when
    /// they are 0.
    /// </summary>
    public PBFormationInfo() {}
    
    private uint _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
    private uint _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFormationInfos")]
  public partial class PBFormationInfos : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A list of formation entries plus a selected number. Entries are appended on read in wire
    /// order.
    /// </summary>
    public PBFormationInfos() {}
    
    private readonly global::System.Collections.Generic.List<PBFormationInfo> _infos = new global::System.Collections.Generic.List<PBFormationInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBFormationInfo> infos {
      get { return _infos; }
    }
  
    /// <summary>
    /// Nothing here checks that selected matches the id of any entry in infos. A selected of 0 is
    /// not written and reads back as 0, which is the same as an absent field.
    /// </summary>
    private uint _selected;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint selected {
      get { return _selected; }
      set { _selected = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFormBook")]
  public partial class PBFormBook : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A formation-book record with a nested PBUniqueId id, a template number, a level and an exp
    /// value.
    /// </summary>
    public PBFormBook() {}
    
    /// <summary>
    /// Null until it is assigned. A message without tag 1 leaves it null after a read, so code
    /// using it must test for null.
    /// </summary>
    private PBUniqueId _id = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBUniqueId id {
      get { return _id; }
      set { _id = value; }
    }
    private uint _template_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint template_id {
      get { return _template_id; }
      set { _template_id = value; }
    }
    private uint _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Stored independently of level, and no rule tying exp to level is enforced here. A value of 0
    /// is omitted on write.
    /// </summary>
    private uint _exp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exp {
      get { return _exp; }
      set { _exp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFriends")]
  public partial class PBFriends : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Three independent lists with no cross-checks: two lists of uint and one list of PBEnemyInfo
    /// messages.
    /// </summary>
    public PBFriends() {}
    
    /// <summary>
    /// Neither respects nor fans is packed, so each id is written with its own key, 0x08 or 0x10.
    /// Duplicate ids are kept as written, and the two lists may share ids.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _respects = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"respects", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> respects {
      get { return _respects; }
    }
  
    private readonly global::System.Collections.Generic.List<uint> _fans = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"fans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> fans {
      get { return _fans; }
    }
  
    /// <summary>
    /// Entries are appended on read. An empty list writes nothing, and an empty list is what a
    /// reader gets when tag 3 is absent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBEnemyInfo> _enemies = new global::System.Collections.Generic.List<PBEnemyInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"enemies", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBEnemyInfo> enemies {
      get { return _enemies; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFunctionLevelActivity")]
  public partial class PBFunctionLevelActivity : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Pairs an optional PBBaseActivity at tag 1 with a list of primitives at tag 11. Tags 2 to 10
    /// are unused, and any that do arrive go to the extension slot.
    /// </summary>
    public PBFunctionLevelActivity() {}
    
    private PBBaseActivity _base_activity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBBaseActivity base_activity {
      get { return _base_activity; }
      set { _base_activity = value; }
    }
    /// <summary>
    /// Each primitive is a length-delimited entry with the key (11&lt;&lt;3)|2 = 0x5A. They are
    /// appended in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBFunctionLevelActivityPrimitive> _primitives = new global::System.Collections.Generic.List<PBFunctionLevelActivityPrimitive>();
    [global::ProtoBuf.ProtoMember(11, Name=@"primitives", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBFunctionLevelActivityPrimitive> primitives {
      get { return _primitives; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBFunctionLevelActivityPrimitive")]
  public partial class PBFunctionLevelActivityPrimitive : global::ProtoBuf.IExtensible {
    /// <summary>
    /// One entry of a function-level activity: a function id and level, an optional PBLootReward, a
    /// reward text, and a list of PBUIntPair statistics.
    /// </summary>
    public PBFunctionLevelActivityPrimitive() {}
    
    private uint _function_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"function_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint function_id {
      get { return _function_id; }
      set { _function_id = value; }
    }
    private uint _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Null unless tag 3 was present. Reading an activity therefore does not guarantee a reward
    /// object.
    /// </summary>
    private PBLootReward _reward = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBLootReward reward {
      get { return _reward; }
      set { _reward = value; }
    }
    /// <summary>
    /// Empty by default, and an empty text is not written. A null value is also skipped and comes
    /// back as "" after a round trip.
    /// </summary>
    private string _reward_desc = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string reward_desc {
      get { return _reward_desc; }
      set { _reward_desc = value; }
    }
    /// <summary>
    /// The statistics are kept in list order with duplicates intact. Nothing here checks the pairs
    /// against function_id or level.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBUIntPair> _statistics = new global::System.Collections.Generic.List<PBUIntPair>();
    [global::ProtoBuf.ProtoMember(5, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBUIntPair> statistics {
      get { return _statistics; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGambleRaffleConfigDB")]
  public partial class PBGambleRaffleConfigDB : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A raffle configuration: a list of PBGambleRaffleConfigUnitDB entries followed by ten
    /// unsigned scalars at tags 2 to 11. All eleven tags fit one-byte keys because each is below
    /// 16.
    /// </summary>
    public PBGambleRaffleConfigDB() {}
    
    private readonly global::System.Collections.Generic.List<PBGambleRaffleConfigUnitDB> _configs = new global::System.Collections.Generic.List<PBGambleRaffleConfigUnitDB>();
    [global::ProtoBuf.ProtoMember(1, Name=@"configs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBGambleRaffleConfigUnitDB> configs {
      get { return _configs; }
    }
  
    /// <summary>
    /// cost1, cost2 and cost3 are separate fields at tags 2 to 4. Any of them left at 0 is omitted,
    /// so a zero cost and a missing cost read back the same.
    /// </summary>
    private uint _cost1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cost1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cost1 {
      get { return _cost1; }
      set { _cost1 = value; }
    }
    private uint _cost2;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cost2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cost2 {
      get { return _cost2; }
      set { _cost2 = value; }
    }
    private uint _cost3;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cost3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cost3 {
      get { return _cost3; }
      set { _cost3 = value; }
    }
    /// <summary>
    /// An unsigned count. A value of 0 is not written, and the largest uint takes five varint
    /// bytes.
    /// </summary>
    private uint _refresh_times;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"refresh_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint refresh_times {
      get { return _refresh_times; }
      set { _refresh_times = value; }
    }
    /// <summary>
    /// begin_time and end_time are plain uints. No check here requires begin_time to be at most
    /// end_time, and a 0 in either field is indistinguishable from the field being absent.
    /// </summary>
    private uint _begin_time;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"begin_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint begin_time {
      get { return _begin_time; }
      set { _begin_time = value; }
    }
    private uint _end_time;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint end_time {
      get { return _end_time; }
      set { _end_time = value; }
    }
    /// <summary>
    /// The single_limit pair at tags 8 and 9 and the global_limit pair at tags 10 and 11 are stored
    /// as four independent uints. Nothing here requires a gold limit to come with a non-zero
    /// lootid.
    /// </summary>
    private uint _single_limit_gold;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"single_limit_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint single_limit_gold {
      get { return _single_limit_gold; }
      set { _single_limit_gold = value; }
    }
    private uint _single_limit_lootid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"single_limit_lootid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint single_limit_lootid {
      get { return _single_limit_lootid; }
      set { _single_limit_lootid = value; }
    }
    private uint _global_limit_gold;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"global_limit_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint global_limit_gold {
      get { return _global_limit_gold; }
      set { _global_limit_gold = value; }
    }
    private uint _global_limit_lootid;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"global_limit_lootid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint global_limit_lootid {
      get { return _global_limit_lootid; }
      set { _global_limit_lootid = value; }
    }
    /// <summary>
    /// Unrecognized tags from 12 upward, or unused numbers such as 0x60 keys, land in this slot and
    /// are written back when the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
