/*
 * Defines protobuf-net wire contracts. The data namespace holds enums whose integer values are
 * carried in messages. The protocol namespace holds message classes for role list entries, role
 * variable collections, raffle results, slot replies and notices, arena entries, timed sales and
 * world boss units. Each class is a plain property bag: one backing field per member, a property
 * tagged with its field number, and an extension object for fields the class does not declare. The
 * attributes alone drive serialization, so the tag numbers and enum values here are the contract
 * with the other side and must keep their meaning once in use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace data
{
  #region Enums
  /// <summary>
  /// Bag kinds are numbered in blocks of ten, and related kinds share a block (for example 20 and
  /// 21, or 30 and 31). The integer value is what gets serialized, not the member name, so new
  /// members need unused numbers and existing numbers must keep their meaning.
  /// </summary>
  [ProtoContract(Name=@"EBagType")]
  public enum EBagType
  {
    /// <summary>
    /// Zero is the protobuf default, so an optional field holding BagType_None looks the same on
    /// the wire as an absent field.
    /// </summary>
    [ProtoEnum(Name=@"BagType_None", Value=0)]
    BagType_None = 0,
    [ProtoEnum(Name=@"BagType_TemplateItems", Value=10)]
    BagType_TemplateItems = 10,
    [ProtoEnum(Name=@"BagType_Words", Value=11)]
    BagType_Words = 11,
    [ProtoEnum(Name=@"BagType_WordFragment", Value=12)]
    BagType_WordFragment = 12,
    [ProtoEnum(Name=@"BagType_Equips", Value=20)]
    BagType_Equips = 20,
    [ProtoEnum(Name=@"BagType_EquipFragment", Value=21)]
    BagType_EquipFragment = 21,
    [ProtoEnum(Name=@"BagType_Skills", Value=30)]
    BagType_Skills = 30,
    [ProtoEnum(Name=@"BagType_SkillFragment", Value=31)]
    BagType_SkillFragment = 31,
    [ProtoEnum(Name=@"BagType_WarriorCards", Value=40)]
    BagType_WarriorCards = 40,
    [ProtoEnum(Name=@"BagType_WarriorSouls", Value=41)]
    BagType_WarriorSouls = 41,
    [ProtoEnum(Name=@"BagType_FormBooks", Value=50)]
    BagType_FormBooks = 50,
    [ProtoEnum(Name=@"BagType_FormBookFragment", Value=51)]
    BagType_FormBookFragment = 51,
    [ProtoEnum(Name=@"BagType_OrgAirs", Value=60)]
    BagType_OrgAirs = 60,
    [ProtoEnum(Name=@"BagType_Gem", Value=70)]
    BagType_Gem = 70
  }
  
  /// <summary>
  /// Client kinds are numbered from 0 to 23 with no gaps. The Name strings in ProtoEnum are the
  /// identifiers protobuf-net uses for this contract, while the Value integers are what the bytes
  /// carry.
  /// </summary>
  [ProtoContract(Name=@"EClientType")]
  public enum EClientType
  {
    /// <summary>
    /// ClientType_None at 0 is what an unset field of this type reads as after deserialization.
    /// </summary>
    [ProtoEnum(Name=@"ClientType_None", Value=0)]
    ClientType_None = 0,
    [ProtoEnum(Name=@"ClientType_Test", Value=1)]
    ClientType_Test = 1,
    [ProtoEnum(Name=@"ClientType_91", Value=2)]
    ClientType_91 = 2,
    [ProtoEnum(Name=@"ClientType_91Android", Value=3)]
    ClientType_91Android = 3,
    [ProtoEnum(Name=@"ClientType_AppStore_TW", Value=4)]
    ClientType_AppStore_TW = 4,
    [ProtoEnum(Name=@"ClientType_AppStore_CH", Value=5)]
    ClientType_AppStore_CH = 5,
    [ProtoEnum(Name=@"ClientType_25PP_IOS", Value=6)]
    ClientType_25PP_IOS = 6,
    [ProtoEnum(Name=@"ClientType_UC_Android", Value=7)]
    ClientType_UC_Android = 7,
    [ProtoEnum(Name=@"ClientType_DJ_Android", Value=8)]
    ClientType_DJ_Android = 8,
    [ProtoEnum(Name=@"ClientType_GFan", Value=9)]
    ClientType_GFan = 9,
    [ProtoEnum(Name=@"ClientType_AppStore_EN", Value=10)]
    ClientType_AppStore_EN = 10,
    [ProtoEnum(Name=@"ClientType_Elvato_Android", Value=11)]
    ClientType_Elvato_Android = 11,
    [ProtoEnum(Name=@"ClientType_TongBuTui", Value=12)]
    ClientType_TongBuTui = 12,
    [ProtoEnum(Name=@"ClientType_Rekoo", Value=13)]
    ClientType_Rekoo = 13,
    [ProtoEnum(Name=@"ClientType_FastUse", Value=14)]
    ClientType_FastUse = 14,
    [ProtoEnum(Name=@"ClientType_UC_IOS", Value=15)]
    ClientType_UC_IOS = 15,
    [ProtoEnum(Name=@"ClientType_YouMi_Andriod", Value=16)]
    ClientType_YouMi_Andriod = 16,
    [ProtoEnum(Name=@"ClientType_OPPO_Andriod", Value=17)]
    ClientType_OPPO_Andriod = 17,
    [ProtoEnum(Name=@"ClientType_MM", Value=18)]
    ClientType_MM = 18,
    [ProtoEnum(Name=@"ClientType_AnZhi", Value=19)]
    ClientType_AnZhi = 19,
    [ProtoEnum(Name=@"ClientType_HuaWei", Value=20)]
    ClientType_HuaWei = 20,
    [ProtoEnum(Name=@"ClientType_Lenovo", Value=21)]
    ClientType_Lenovo = 21,
    [ProtoEnum(Name=@"ClientType_XiaoMi", Value=22)]
    ClientType_XiaoMi = 22,
    [ProtoEnum(Name=@"ClientType_I4", Value=23)]
    ClientType_I4 = 23
  }
  
  /// <summary>
  /// Rank categories keyed by card count. BFRT_None takes 0, which leaves 1 to 3 for the three
  /// sizes, so a rank type of 1 means the four-card category, not one card.
  /// </summary>
  [ProtoContract(Name=@"EBloodFightRankType")]
  public enum EBloodFightRankType
  {
    [ProtoEnum(Name=@"BFRT_None", Value=0)]
    BFRT_None = 0,
    [ProtoEnum(Name=@"BFRT_FourCards", Value=1)]
    BFRT_FourCards = 1,
    [ProtoEnum(Name=@"BFRT_FiveCards", Value=2)]
    BFRT_FiveCards = 2,
    [ProtoEnum(Name=@"BFRT_SixCards", Value=3)]
    BFRT_SixCards = 3
  }
  
  /// <summary>
  /// Zero again marks no type, so a default-initialised value reads as BFST_None.
  /// </summary>
  [ProtoContract(Name=@"EBloodFightSpotType")]
  public enum EBloodFightSpotType
  {
    [ProtoEnum(Name=@"BFST_None", Value=0)]
    BFST_None = 0,
    [ProtoEnum(Name=@"BFST_Monster", Value=1)]
    BFST_Monster = 1,
    [ProtoEnum(Name=@"BFST_Buff", Value=2)]
    BFST_Buff = 2,
    [ProtoEnum(Name=@"BFST_Treasure", Value=3)]
    BFST_Treasure = 3
  }
  
  /// <summary>
  /// This two-value enum has AttackType_Close at 0 and no None member. A field of this type left at
  /// its default therefore reads as close attack rather than as unset.
  /// </summary>
  [ProtoContract(Name=@"EAttackType")]
  public enum EAttackType
  {
    [ProtoEnum(Name=@"AttackType_Close", Value=0)]
    AttackType_Close = 0,
    [ProtoEnum(Name=@"AttackType_Distance", Value=1)]
    AttackType_Distance = 1
  }
  
  /// <summary>
  /// Activity kinds run from 0 to 19 with no gaps. The consume and recharge groups come in threes
  /// (accumulate, single, loop) at consecutive values, for example 1 to 3 for gold, 4 to 6 for coin
  /// and 7 to 9 for recharge.
  /// </summary>
  [ProtoContract(Name=@"EActivityType")]
  public enum EActivityType
  {
    [ProtoEnum(Name=@"ActivityType_None", Value=0)]
    ActivityType_None = 0,
    [ProtoEnum(Name=@"ActivityType_AccumulateConsumeGold", Value=1)]
    ActivityType_AccumulateConsumeGold = 1,
    [ProtoEnum(Name=@"ActivityType_ConsumeGold", Value=2)]
    ActivityType_ConsumeGold = 2,
    [ProtoEnum(Name=@"ActivityType_LoopConsumeGold", Value=3)]
    ActivityType_LoopConsumeGold = 3,
    [ProtoEnum(Name=@"ActivityType_AccumulateConsumeCoin", Value=4)]
    ActivityType_AccumulateConsumeCoin = 4,
    [ProtoEnum(Name=@"ActivityType_ConsumeCoin", Value=5)]
    ActivityType_ConsumeCoin = 5,
    [ProtoEnum(Name=@"ActivityType_LoopConsumeCoin", Value=6)]
    ActivityType_LoopConsumeCoin = 6,
    [ProtoEnum(Name=@"ActivityType_AccumulateRecharge", Value=7)]
    ActivityType_AccumulateRecharge = 7,
    [ProtoEnum(Name=@"ActivityType_Recharge", Value=8)]
    ActivityType_Recharge = 8,
    [ProtoEnum(Name=@"ActivityType_LoopRecharge", Value=9)]
    ActivityType_LoopRecharge = 9,
    [ProtoEnum(Name=@"ActivityType_RechargeRewardPlan", Value=10)]
    ActivityType_RechargeRewardPlan = 10,
    [ProtoEnum(Name=@"ActivityType_Snatch", Value=11)]
    ActivityType_Snatch = 11,
    [ProtoEnum(Name=@"ActivityType_GroupBuyItem", Value=12)]
    ActivityType_GroupBuyItem = 12,
    [ProtoEnum(Name=@"ActivityType_Login", Value=13)]
    ActivityType_Login = 13,
    [ProtoEnum(Name=@"ActivityType_Discount", Value=14)]
    ActivityType_Discount = 14,
    [ProtoEnum(Name=@"ActivityType_AddReward", Value=15)]
    ActivityType_AddReward = 15,
    [ProtoEnum(Name=@"ActivityType_ConsumeItem", Value=16)]
    ActivityType_ConsumeItem = 16,
    [ProtoEnum(Name=@"ActivityType_FunctionLevel", Value=17)]
    ActivityType_FunctionLevel = 17,
    [ProtoEnum(Name=@"ActivityType_Inn", Value=18)]
    ActivityType_Inn = 18,
    [ProtoEnum(Name=@"ActivityType_Announce", Value=19)]
    ActivityType_Announce = 19
  }
  
  /// <summary>
  /// Value 1 is not defined here. 0 is ECT_None and the defined kinds run from 2 to 9.
  /// </summary>
  [ProtoContract(Name=@"EChatType")]
  public enum EChatType
  {
    [ProtoEnum(Name=@"ECT_None", Value=0)]
    ECT_None = 0,
    [ProtoEnum(Name=@"ECT_Countenance", Value=2)]
    ECT_Countenance = 2,
    [ProtoEnum(Name=@"ECT_TemplateItem", Value=3)]
    ECT_TemplateItem = 3,
    [ProtoEnum(Name=@"ECT_Equip", Value=4)]
    ECT_Equip = 4,
    [ProtoEnum(Name=@"ECT_Warrior", Value=5)]
    ECT_Warrior = 5,
    [ProtoEnum(Name=@"ECT_Map", Value=6)]
    ECT_Map = 6,
    [ProtoEnum(Name=@"ECT_Skill", Value=7)]
    ECT_Skill = 7,
    [ProtoEnum(Name=@"ECT_Param", Value=8)]
    ECT_Param = 8,
    [ProtoEnum(Name=@"ECT_LootReward", Value=9)]
    ECT_LootReward = 9
  }
  #endregion
}

namespace protocol
{
  /// <summary>
  /// Describes one role with identity, appearance and progress numbers in fields 1 to 7.
  /// [Serializable] also lets the runtime's own serializers handle the type, alongside
  /// protobuf-net.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"PBLoginRoleListItemTransfer")]
  public class PBLoginRoleListItemTransfer : IExtensible
  {
    public PBLoginRoleListItemTransfer() {}
    
    /// <summary>
    /// Backing fields start at their type defaults, which match the DefaultValue attributes below,
    /// so a freshly built instance serializes to no bytes for these members.
    /// </summary>
    private uint _role_id = default(uint);
    private uint _gender = default(uint);
    /// <summary>
    /// Strings start as "" rather than null, so callers reading nick or icon on a new or partly
    /// filled message get an empty string. Because "" also matches DefaultValue(""), an empty nick
    /// is left off the wire.
    /// </summary>
    private string _nick = "";
    private uint _level = default(uint);
    private string _icon = "";
    private uint _gold = default(uint);
    private uint _job = default(uint);
    /// <summary>
    /// With IsRequired = false and a DefaultValue of 0, protobuf-net skips the field when it is 0,
    /// so a receiver cannot tell 0 from missing. TwosComplement writes the uint as a plain varint;
    /// for example, 300 takes two bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"gender", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint gender
    {
      get { return _gender; }
      set { _gender = value; }
    }
    [ProtoMember(3, IsRequired = false, Name=@"nick", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    [ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    [ProtoMember(6, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    [ProtoMember(7, IsRequired = false, Name=@"job", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint job
    {
      get { return _job; }
      set { _job = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose numbers this class does not declare, so a message that
    /// is read and then re-serialized keeps them.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls. Extensible.GetExtensionObject
    /// creates the store on demand when createIfMissing is true and otherwise leaves it as it is.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Role variables are grouped by kind into six repeated fields numbered 1 to 6. A list can be
  /// empty, and an empty list writes nothing for its field.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"PBRolePropertiesTransfer")]
  public class PBRolePropertiesTransfer : IExtensible
  {
    public PBRolePropertiesTransfer() {}
    
    /// <summary>
    /// The list is readonly and created with the object, so str_vars is never null. protobuf-net
    /// fills it through the getter by adding elements, so deserializing into an instance that
    /// already has items appends to them rather than replacing them.
    /// </summary>
    private readonly List<data.PBStringRoleVar> _str_vars = new List<data.PBStringRoleVar>();
    /// <summary>
    /// Repeated fields have no setter, so callers change contents with Clear or Add on the returned
    /// list. The same holds for the other five lists in this class.
    /// </summary>
    [ProtoMember(1, Name=@"str_vars", DataFormat = DataFormat.Default)]
    public List<data.PBStringRoleVar> str_vars
    {
      get { return _str_vars; }
    }
    
    private readonly List<data.PBIntRoleVar> _int_vars = new List<data.PBIntRoleVar>();
    [ProtoMember(2, Name=@"int_vars", DataFormat = DataFormat.Default)]
    public List<data.PBIntRoleVar> int_vars
    {
      get { return _int_vars; }
    }
    
    private readonly List<data.PBLimitedIntRoleVar> _limited_int_vars = new List<data.PBLimitedIntRoleVar>();
    [ProtoMember(3, Name=@"limited_int_vars", DataFormat = DataFormat.Default)]
    public List<data.PBLimitedIntRoleVar> limited_int_vars
    {
      get { return _limited_int_vars; }
    }
    
    private readonly List<data.PBTimedRoleVar> _timed_vars = new List<data.PBTimedRoleVar>();
    [ProtoMember(4, Name=@"timed_vars", DataFormat = DataFormat.Default)]
    public List<data.PBTimedRoleVar> timed_vars
    {
      get { return _timed_vars; }
    }
    
    private readonly List<data.PBDailyRoleVar> _daily_vars = new List<data.PBDailyRoleVar>();
    [ProtoMember(5, Name=@"daily_vars", DataFormat = DataFormat.Default)]
    public List<data.PBDailyRoleVar> daily_vars
    {
      get { return _daily_vars; }
    }
    
    private readonly List<data.PBDailyTimingRecoverVar> _daily_timing_recover_vars = new List<data.PBDailyTimingRecoverVar>();
    [ProtoMember(6, Name=@"daily_timing_recover_vars", DataFormat = DataFormat.Default)]
    public List<data.PBDailyTimingRecoverVar> daily_timing_recover_vars
    {
      get { return _daily_timing_recover_vars; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries raffle win entries in field 1. An empty list and a missing field deserialize to the
  /// same empty list.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"GCWorldGambleRaffleInfoAck")]
  public class GCWorldGambleRaffleInfoAck : IExtensible
  {
    public GCWorldGambleRaffleInfoAck() {}
    
    /// <summary>
    /// Same get-only list pattern: never null, and filled by Add during deserialization.
    /// </summary>
    private readonly List<data.PBGambleRaffleWinInfo> _infos = new List<data.PBGambleRaffleWinInfo>();
    [ProtoMember(1, Name=@"infos", DataFormat = DataFormat.Default)]
    public List<data.PBGambleRaffleWinInfo> infos
    {
      get { return _infos; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Pairs an item id with a count. Both default to 0 and are omitted at 0, so an entry sent with
  /// num 0 cannot be told apart from one where num was never set.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"ItemAcupointEngulf")]
  public class ItemAcupointEngulf : IExtensible
  {
    public ItemAcupointEngulf() {}
    
    private uint _item_id = default(uint);
    private uint _num = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint num
    {
      get { return _num; }
      set { _num = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Reply holding an error code, slot unit entries and an optional reward in fields 1 to 3. These
  /// members are independent, so a nonzero err_code does not by itself clear info or loot_reward.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"GCWrestSlotAck")]
  public class GCWrestSlotAck : IExtensible
  {
    public GCWrestSlotAck() {}
    
    /// <summary>
    /// 0 is the default and is not written, so a reply with err_code 0 carries no bytes for field
    /// 1.
    /// </summary>
    private uint _err_code = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    
    /// <summary>
    /// Get-only list like the role variable lists: never null, and appended to during
    /// deserialization.
    /// </summary>
    private readonly List<data.PBWrestSlotUnitInfo> _info = new List<data.PBWrestSlotUnitInfo>();
    [ProtoMember(2, Name=@"info", DataFormat = DataFormat.Default)]
    public List<data.PBWrestSlotUnitInfo> info
    {
      get { return _info; }
    }
    
    /// <summary>
    /// This message-typed member starts as null. When it is null, field 3 is not written and the
    /// receiver also sees null, so readers need a null check before use.
    /// </summary>
    private data.PBLootReward _loot_reward = default(data.PBLootReward);
    [ProtoMember(3, IsRequired = false, Name=@"loot_reward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBLootReward loot_reward
    {
      get { return _loot_reward; }
      set { _loot_reward = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Entry pairing a rank number with an optional hero message. hero stays null unless field 2 was
  /// present.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"PBSwordArenaChallengeListItem")]
  public class PBSwordArenaChallengeListItem : IExtensible
  {
    public PBSwordArenaChallengeListItem() {}
    
    private uint _rank = default(uint);
    /// <summary>
    /// Starts as null, matching DefaultValue(null), so an entry built without a hero serializes
    /// only its rank.
    /// </summary>
    private data.PBHero _hero = default(data.PBHero);
    [ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"hero", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBHero hero
    {
      get { return _hero; }
      set { _hero = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Sale entry with nine fields: an id, reward contents, a begin and end pair, a purchase limit
  /// and count, a bought flag and two price numbers. Every scalar defaults to 0 or false and is
  /// omitted at that value.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"PBTimingSaleListItem")]
  public class PBTimingSaleListItem : IExtensible
  {
    public PBTimingSaleListItem() {}
    
    private uint _goods_id = default(uint);
    private data.PBLootReward _goods = default(data.PBLootReward);
    /// <summary>
    /// Both timestamps are stored as raw uint values. This class performs no check that begin comes
    /// before end.
    /// </summary>
    private uint _begin_timestamp = default(uint);
    private uint _end_timestamp = default(uint);
    /// <summary>
    /// num_limit and bought_num are independent values; nothing here keeps bought_num at or below
    /// num_limit.
    /// </summary>
    private uint _num_limit = default(uint);
    private uint _bought_num = default(uint);
    private bool _bought = default(bool);
    /// <summary>
    /// fake_price and price are separate fields 8 and 9 with no relation enforced here. Either may
    /// be 0, which is then not sent.
    /// </summary>
    private uint _fake_price = default(uint);
    private uint _price = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"goods_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"goods", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBLootReward goods
    {
      get { return _goods; }
      set { _goods = value; }
    }
    [ProtoMember(3, IsRequired = false, Name=@"begin_timestamp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint begin_timestamp
    {
      get { return _begin_timestamp; }
      set { _begin_timestamp = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"end_timestamp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint end_timestamp
    {
      get { return _end_timestamp; }
      set { _end_timestamp = value; }
    }
    [ProtoMember(5, IsRequired = false, Name=@"num_limit", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint num_limit
    {
      get { return _num_limit; }
      set { _num_limit = value; }
    }
    [ProtoMember(6, IsRequired = false, Name=@"bought_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint bought_num
    {
      get { return _bought_num; }
      set { _bought_num = value; }
    }
    /// <summary>
    /// The bool uses DataFormat.Default and is written as a varint 0 or 1. false is the default and
    /// is skipped, so only a true value puts field 7 on the wire.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name=@"bought", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool bought
    {
      get { return _bought; }
      set { _bought = value; }
    }
    [ProtoMember(8, IsRequired = false, Name=@"fake_price", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint fake_price
    {
      get { return _fake_price; }
      set { _fake_price = value; }
    }
    [ProtoMember(9, IsRequired = false, Name=@"price", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint price
    {
      get { return _price; }
      set { _price = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Notice carrying an id, a role id, a time value and an optional reward in fields 1 to 4.
  /// loot_reward is null when field 4 is missing.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"GCWrestSlotRewardNtf")]
  public class GCWrestSlotRewardNtf : IExtensible
  {
    public GCWrestSlotRewardNtf() {}
    
    private uint _id = default(uint);
    private uint _role_id = default(uint);
    /// <summary>
    /// Stored as a uint like the sale timestamps. 0 is the default and is omitted.
    /// </summary>
    private uint _active_time = default(uint);
    private data.PBLootReward _loot_reward = default(data.PBLootReward);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    [ProtoMember(3, IsRequired = false, Name=@"active_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint active_time
    {
      get { return _active_time; }
      set { _active_time = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"loot_reward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBLootReward loot_reward
    {
      get { return _loot_reward; }
      set { _loot_reward = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Pairs a numeric id with an optional role appearance message in fields 1 and 2.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"WorldBossAttackRoleUnit")]
  public class WorldBossAttackRoleUnit : IExtensible
  {
    public WorldBossAttackRoleUnit() {}
    
    private uint _id = default(uint);
    /// <summary>
    /// Starts as null and stays null unless field 2 was present, so readers must check info before
    /// using its members.
    /// </summary>
    private data.PBRoleAppearInfo _info = default(data.PBRoleAppearInfo);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public data.PBRoleAppearInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
