/*
 * Protocol Buffers message contracts that protobuf-net reads and writes: recharge reward plans and
 * their DB list wrappers, recharge price settings, relied-on cards and roles, rob state, the
 * aggregate role record, and two role summary records. Every class keeps each value in a private
 * field behind a property tagged with a ProtoMember number, and that number, not the property
 * name, identifies the value on the wire. Nested message types form a tree, with PBRole at the top
 * holding 23 optional sub-messages. Every class also implements IExtensible, so tags a class does
 * not declare are kept rather than dropped. The classes are partial, so other files can add
 * members without editing these declarations.
 */
namespace data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRechargeRewardPlanRewarding")]
  public partial class PBRechargeRewardPlanRewarding : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Scalar uint members with TwosComplement are written as plain varints after a key of (tag
    /// &lt;&lt; 3) | 0. For example, role_id = 300 encodes as 08 AC 02. Values 0 to 127 take one
    /// byte after the key, and 4294967295 takes five.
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
    /// plan_reward_times and cur_reward_times are independent setters with no cross-check in this
    /// class, so nothing here keeps cur_reward_times at or below plan_reward_times. Any such rule
    /// has to be enforced by whoever fills the message.
    /// </summary>
    private uint _plan_reward_times;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"plan_reward_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint plan_reward_times
    {
      get { return _plan_reward_times; }
      set { _plan_reward_times = value; }
    }

    /// <summary>
    /// With IsRequired false and a DefaultValue of 0, protobuf-net skips writing this member when
    /// it is 0. A reader therefore cannot tell an explicit zero from a missing field; both arrive
    /// as 0.
    /// </summary>
    private uint _cur_reward_times;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cur_reward_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cur_reward_times
    {
      get { return _cur_reward_times; }
      set { _cur_reward_times = value; }
    }

    private uint _reward_interval;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_interval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint reward_interval
    {
      get { return _reward_interval; }
      set { _reward_interval = value; }
    }

    /// <summary>
    /// This is a 32-bit unsigned value, so it holds 0 to 4294967295. Any arithmetic that adds
    /// reward_interval to it wraps silently in C#'s default unchecked context.
    /// </summary>
    private uint _next_reward_timestamp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"next_reward_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint next_reward_timestamp
    {
      get { return _next_reward_timestamp; }
      set { _next_reward_timestamp = value; }
    }

    /// <summary>
    /// A nested message is written length-delimited under key (6 &lt;&lt; 3) | 2 = 0x32, and it is
    /// skipped while null. After deserialization it stays null unless the data carried tag 6, so
    /// readers must null-check before use.
    /// </summary>
    private PBLootReward _reward;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBLootReward reward
    {
      get { return _reward; }
      set { _reward = value; }
    }

    /// <summary>
    /// The "" initializer matters on read. protobuf-net assigns only the members present in the
    /// data, so an absent mail_title leaves this empty string rather than null. Because "" equals
    /// the DefaultValue, it is also not written.
    /// </summary>
    private string _mail_title = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mail_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string mail_title
    {
      get { return _mail_title; }
      set { _mail_title = value; }
    }
    /// <summary>
    /// Stores fields read under tags this class does not declare, so they are written back on
    /// re-serialization. Extensible.GetExtensionObject creates the store on demand only when
    /// createIfMissing is true; otherwise it may return null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRechargeRewardPlanRewardingDB")]
  public partial class PBRechargeRewardPlanRewardingDB : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// A repeated field with no setter. protobuf-net fills it by adding to the existing list, so
    /// deserializing into an instance that already holds entries appends to them instead of
    /// replacing them. An empty list writes nothing, and element order on the wire follows list
    /// order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBRechargeRewardPlanRewarding> _rewardings = new global::System.Collections.Generic.List<PBRechargeRewardPlanRewarding>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rewardings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBRechargeRewardPlanRewarding> rewardings
    {
      get { return _rewardings; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRechargeSetting")]
  public partial class PBRechargeSetting : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// One purchasable entry. pay_id is an ordinary varint field, and nothing in this class checks
    /// it for uniqueness across a PBRechargeSettingsDB.
    /// </summary>
    private uint _pay_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pay_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pay_id
    {
      get { return _pay_id; }
      set { _pay_id = value; }
    }

    /// <summary>
    /// client is written as a varint like the other uint fields and is omitted when 0.
    /// </summary>
    private uint _client;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"client", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint client
    {
      get { return _client; }
      set { _client = value; }
    }

    /// <summary>
    /// FixedSize makes price a 4-byte little-endian float under key (3 &lt;&lt; 3) | 5 = 0x1D,
    /// whatever its value. For example, 1.5f encodes as 1D 00 00 C0 3F. Decimal amounts such as
    /// 0.99 have no exact binary float form, so a read-back value may differ slightly from what was
    /// typed.
    /// </summary>
    private float _price;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float price
    {
      get { return _price; }
      set { _price = value; }
    }

    /// <summary>
    /// gold shares the varint rules above, and 0 is not written.
    /// </summary>
    private uint _gold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gold
    {
      get { return _gold; }
      set { _gold = value; }
    }

    /// <summary>
    /// Strings are written as UTF-8, length-delimited under key (5 &lt;&lt; 3) | 2 = 0x2A. An empty
    /// appstore_id matches the default and is omitted.
    /// </summary>
    private string _appstore_id = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"appstore_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string appstore_id
    {
      get { return _appstore_id; }
      set { _appstore_id = value; }
    }

    /// <summary>
    /// name follows the same string rules. Its "" initializer survives whenever tag 6 is absent.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRechargeSettingsDB")]
  public partial class PBRechargeSettingsDB : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Like rewardings, settings is read-only and appended to on deserialization. Duplicate entries
    /// with the same pay_id are kept as separate elements, and any lookup over the list has to
    /// decide which one wins.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBRechargeSetting> _settings = new global::System.Collections.Generic.List<PBRechargeSetting>();
    [global::ProtoBuf.ProtoMember(1, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBRechargeSetting> settings
    {
      get { return _settings; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRelyOnCard")]
  public partial class PBRelyOnCard : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// The card sub-message defaults to null and is written only when set, so a PBRelyOnCard read
    /// from data without tag 1 has no card at all.
    /// </summary>
    private PBCardWarriorBase _card;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBCardWarriorBase card
    {
      get { return _card; }
      set { _card = value; }
    }

    /// <summary>
    /// social_price is a separate varint with no link to the card's own data in this class.
    /// </summary>
    private uint _social_price;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"social_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint social_price
    {
      get { return _social_price; }
      set { _social_price = value; }
    }

    /// <summary>
    /// id and master_id are both plain uint fields, and 0 is indistinguishable from absent for each
    /// of them.
    /// </summary>
    private uint _id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    private uint _master_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint master_id
    {
      get { return _master_id; }
      set { _master_id = value; }
    }

    /// <summary>
    /// master_nick is kept as a string next to master_id. Nothing here keeps the two consistent.
    /// </summary>
    private string _master_nick = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"master_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string master_nick
    {
      get { return _master_nick; }
      set { _master_nick = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRelyOnRole")]
  public partial class PBRelyOnRole : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Each PBUIntPair element is its own length-delimited record under key 0x0A, repeated once per
    /// element. An empty pair list contributes no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBUIntPair> _pair = new global::System.Collections.Generic.List<PBUIntPair>();
    [global::ProtoBuf.ProtoMember(1, Name=@"pair", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBUIntPair> pair
    {
      get { return _pair; }
    }

    /// <summary>
    /// pos is written only when non-zero, so position 0 and an unset position read back
    /// identically.
    /// </summary>
    private uint _pos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRobInfos")]
  public partial class PBRobInfos : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// infos is read-only and appended to when read, the same pattern as pair in PBRelyOnRole.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PBUIntPair> _infos = new global::System.Collections.Generic.List<PBUIntPair>();
    [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PBUIntPair> infos
    {
      get { return _infos; }
    }

    /// <summary>
    /// A bool with DataFormat.Default is a varint under key (2 &lt;&lt; 3) | 0 = 0x10. true writes
    /// 10 01, and false matches the default and writes nothing.
    /// </summary>
    private bool _is_first_rob;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_first_rob", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool is_first_rob
    {
      get { return _is_first_rob; }
      set { _is_first_rob = value; }
    }

    /// <summary>
    /// Without IsPacked, each uint in fragment gets its own key, so [1, 300] is written as 18 01 18
    /// AC 02. Duplicate values stay in the list as separate entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _fragment = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(3, Name=@"fragment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> fragment
    {
      get { return _fragment; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRole")]
  public partial class PBRole : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// PBRole groups 23 sub-messages, each optional and null by default, so a serialized role may
    /// carry any subset of them. Code that reads a PBRole has to null-check every sub-message it
    /// touches, not only the first few.
    /// </summary>
    private PBRoleProperties _properties;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBRoleProperties properties
    {
      get { return _properties; }
      set { _properties = value; }
    }

    /// <summary>
    /// formation_positions is written under key (2 &lt;&lt; 3) | 2 = 0x12 when present. Its tag and
    /// type must stay fixed for stored data to keep decoding.
    /// </summary>
    private PBFormation _formation_positions;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"formation_positions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBFormation formation_positions
    {
      get { return _formation_positions; }
      set { _formation_positions = value; }
    }

    /// <summary>
    /// bags follows the same null-default rule; assigning null removes it from the next serialized
    /// form.
    /// </summary>
    private PBBags _bags;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBBags bags
    {
      get { return _bags; }
      set { _bags = value; }
    }

    private PBLoginRaffle _login_raffle;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"login_raffle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBLoginRaffle login_raffle
    {
      get { return _login_raffle; }
      set { _login_raffle = value; }
    }

    private PBFriends _friends;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBFriends friends
    {
      get { return _friends; }
      set { _friends = value; }
    }

    private PBHaveBuyGiftIds _have_buy_gift_ids;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"have_buy_gift_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBHaveBuyGiftIds have_buy_gift_ids
    {
      get { return _have_buy_gift_ids; }
      set { _have_buy_gift_ids = value; }
    }

    private PBSaleBoughtInfos _sale_bought_infos;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sale_bought_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBSaleBoughtInfos sale_bought_infos
    {
      get { return _sale_bought_infos; }
      set { _sale_bought_infos = value; }
    }

    private PBDailySaleBoughtInfos _daily_sale_bought_infos;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"daily_sale_bought_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBDailySaleBoughtInfos daily_sale_bought_infos
    {
      get { return _daily_sale_bought_infos; }
      set { _daily_sale_bought_infos = value; }
    }

    private PBLevelSaleBoughtInfos _level_sale_bought_infos;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"level_sale_bought_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBLevelSaleBoughtInfos level_sale_bought_infos
    {
      get { return _level_sale_bought_infos; }
      set { _level_sale_bought_infos = value; }
    }

    /// <summary>
    /// Tags 1 through 15 fit in a one-byte key. The key for tag 10 is (10 &lt;&lt; 3) | 2 = 0x52.
    /// </summary>
    private PBFakeRandomInfos _fake_random_infos;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"fake_random_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBFakeRandomInfos fake_random_infos
    {
      get { return _fake_random_infos; }
      set { _fake_random_infos = value; }
    }

    private PBInstances _instances;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"instances", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBInstances instances
    {
      get { return _instances; }
      set { _instances = value; }
    }

    private PBInnInfos _inn_infos;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"inn_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBInnInfos inn_infos
    {
      get { return _inn_infos; }
      set { _inn_infos = value; }
    }

    /// <summary>
    /// rob_infos holds a PBRobInfos, whose lists append on read as described above. Reading into an
    /// existing PBRole therefore merges rob data rather than resetting it.
    /// </summary>
    private PBRobInfos _rob_infos;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"rob_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBRobInfos rob_infos
    {
      get { return _rob_infos; }
      set { _rob_infos = value; }
    }

    private PBGameSettings _game_setting;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"game_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBGameSettings game_setting
    {
      get { return _game_setting; }
      set { _game_setting = value; }
    }

    /// <summary>
    /// mail_gifts at tag 15 is the last member with a single-byte key, 0x7A.
    /// </summary>
    private PBMailGifts _mail_gifts;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"mail_gifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBMailGifts mail_gifts
    {
      get { return _mail_gifts; }
      set { _mail_gifts = value; }
    }

    /// <summary>
    /// From tag 16 on, keys need two bytes. joust is keyed (16 &lt;&lt; 3) | 2 = 130, encoded as 82
    /// 01.
    /// </summary>
    private PBInstanceJoust _joust;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"joust", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBInstanceJoust joust
    {
      get { return _joust; }
      set { _joust = value; }
    }

    private PBTimingRewardInfo _timing_reward_info;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"timing_reward_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBTimingRewardInfo timing_reward_info
    {
      get { return _timing_reward_info; }
      set { _timing_reward_info = value; }
    }

    private PBExpertAdvices _expert_advices;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"expert_advices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBExpertAdvices expert_advices
    {
      get { return _expert_advices; }
      set { _expert_advices = value; }
    }

    /// <summary>
    /// consecrate and the members after it keep the same optional, null-default behaviour as the
    /// earlier sub-messages.
    /// </summary>
    private PBConsecrate _consecrate;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"consecrate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBConsecrate consecrate
    {
      get { return _consecrate; }
      set { _consecrate = value; }
    }

    private PBGrowGiftProcess _grow_gift_process;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"grow_gift_process", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBGrowGiftProcess grow_gift_process
    {
      get { return _grow_gift_process; }
      set { _grow_gift_process = value; }
    }

    private PBBloodFightBuffInfos _blood_fight_buff_infos;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"blood_fight_buff_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBBloodFightBuffInfos blood_fight_buff_infos
    {
      get { return _blood_fight_buff_infos; }
      set { _blood_fight_buff_infos = value; }
    }

    private PBDailyTargetInfos _dailytarget_infos;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"dailytarget_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBDailyTargetInfos dailytarget_infos
    {
      get { return _dailytarget_infos; }
      set { _dailytarget_infos = value; }
    }

    /// <summary>
    /// The property type is PBBloodFightReword exactly as named. Its key for tag 23 is (23 &lt;&lt;
    /// 3) | 2 = 186, encoded as BA 01.
    /// </summary>
    private PBBloodFightReword _blood_fight_reward;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"blood_fight_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PBBloodFightReword blood_fight_reward
    {
      get { return _blood_fight_reward; }
      set { _blood_fight_reward = value; }
    }
    /// <summary>
    /// This is the same unknown-field store as in the classes above. A PBRole read from newer data
    /// can therefore pass extra tags through unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRoleAppearInfo")]
  public partial class PBRoleAppearInfo : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// A short role summary with four members. role_id uses the same tag number, 1, as in
    /// PBRoleBaseInfo, but the two messages are separate types with their own tag spaces.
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
    /// nick is a length-delimited string, omitted when empty and left "" when absent on read.
    /// </summary>
    private string _nick = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }

    /// <summary>
    /// In this class job is tag 3 and gender tag 4. PBRoleBaseInfo swaps them (gender 4, job 5), so
    /// the two messages cannot be decoded as each other.
    /// </summary>
    private uint _job;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint job
    {
      get { return _job; }
      set { _job = value; }
    }

    private uint _gender;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gender
    {
      get { return _gender; }
      set { _gender = value; }
    }
    /// <summary>
    /// This is the unknown-field store for PBRoleAppearInfo, created on demand like the others.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRoleBaseInfo")]
  public partial class PBRoleBaseInfo : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// A larger role record with 16 members. Every scalar member is optional, so a sender can fill
    /// only the ones it needs.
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
    /// existance is a bool that is written only when true. A message that omits tag 2 reads back as
    /// false.
    /// </summary>
    private bool _existance;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"existance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool existance
    {
      get { return _existance; }
      set { _existance = value; }
    }

    private string _nick = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }

    private uint _gender;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gender
    {
      get { return _gender; }
      set { _gender = value; }
    }

    private uint _job;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint job
    {
      get { return _job; }
      set { _job = value; }
    }

    /// <summary>
    /// icon is a string with an empty default, so "no icon" and "icon not sent" look the same to a
    /// reader.
    /// </summary>
    private string _icon = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }

    /// <summary>
    /// level, laud_times and laud_points are independent varints; nothing here derives one from
    /// another.
    /// </summary>
    private uint _level;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }

    private uint _laud_times;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"laud_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint laud_times
    {
      get { return _laud_times; }
      set { _laud_times = value; }
    }

    private uint _laud_points;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"laud_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint laud_points
    {
      get { return _laud_points; }
      set { _laud_points = value; }
    }

    /// <summary>
    /// vip_level and title_id are plain uint fields; 0 is the omitted default for each.
    /// </summary>
    private uint _vip_level;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }

    private uint _title_id;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint title_id
    {
      get { return _title_id; }
      set { _title_id = value; }
    }

    /// <summary>
    /// Here price is a uint varint under wire type 0, unlike the FixedSize float price in
    /// PBRechargeSetting. Changing either type changes its wire type, and readers built against the
    /// old type would no longer decode the field correctly.
    /// </summary>
    private uint _price;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint price
    {
      get { return _price; }
      set { _price = value; }
    }

    /// <summary>
    /// template_id is an ordinary varint field, written only when non-zero.
    /// </summary>
    private uint _template_id;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint template_id
    {
      get { return _template_id; }
      set { _template_id = value; }
    }

    /// <summary>
    /// gm_type is stored and sent as a raw uint, and this class gives its values no meaning.
    /// </summary>
    private uint _gm_type;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"gm_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gm_type
    {
      get { return _gm_type; }
      set { _gm_type = value; }
    }

    /// <summary>
    /// slaveholder_name is a string that is omitted when empty, keyed (15 &lt;&lt; 3) | 2 = 0x7A.
    /// </summary>
    private string _slaveholder_name = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"slaveholder_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string slaveholder_name
    {
      get { return _slaveholder_name; }
      set { _slaveholder_name = value; }
    }

    /// <summary>
    /// slavernum is tag 16, so its key takes two bytes: (16 &lt;&lt; 3) | 0 = 128, encoded as 80
    /// 01, followed by the varint value.
    /// </summary>
    private uint _slavernum;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"slavernum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint slavernum
    {
      get { return _slavernum; }
      set { _slavernum = value; }
    }
    /// <summary>
    /// This last unknown-field store completes the IExtensible contract that every class here
    /// shares.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
