#pragma warning disable 1591, 0612
#region Designer generated code

using pros = global::ProtoBuf;
namespace protocol
{
	[global::System.Serializable, pros::ProtoContract(Name = @"GCDelRespectNtf")]
	public partial class GCDelRespectNtf : pros::IExtensible
	{
		/// <summary>
		/// protobuf-net builds an instance through this parameterless constructor before it reads
		/// any fields, so field initializers have already run: lists exist and message-typed fields
		/// are null.
		/// </summary>
		public GCDelRespectNtf() {}

		/// <summary>
		/// Stays 0 when the incoming bytes carry no tag 1, so a decoded message without role_id
		/// reads the same as one that sent 0.
		/// </summary>
		private uint _role_id;

		/// <summary>
		/// With IsRequired false and a default of 0, the serializer writes nothing for 0. A
		/// receiver therefore cannot tell an explicit 0 from an absent field. For example, role_id
		/// 5 encodes as the bytes 08 05 (key 0x08 is tag 1, wire type 0).
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = pros::DataFormat.TwosComplement)]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		/// <summary>
		/// Holds any fields whose tags this class does not declare, so they are written back out on
		/// re-serialization. It starts null and is only allocated when the helper is asked to
		/// create it.
		/// </summary>
		private pros::IExtension extensionObject;
		/// <summary>
		/// An explicit interface implementation, so it is reachable only through IExtensible. It
		/// passes the field by ref, which lets the Extensible helper allocate storage into it when
		/// createIfMissing is true, or return the current, possibly null, value otherwise.
		/// </summary>
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCDespiseAck")]
	public partial class GCDespiseAck : pros::IExtensible
	{
		public GCDespiseAck() {}

		private uint _err_code;

		/// <summary>
		/// The order of the two attributes has no effect. The tag and the format decide the
		/// encoding, and err_code 300 goes out as 08 AC 02 because a varint splits 300 into the
		/// 7-bit groups 0x2C (with the continuation bit set, giving 0xAC) and 0x02.
		/// </summary>
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCDeviceTokenChangeAck")]
	public partial class GCDeviceTokenChangeAck : pros::IExtensible
	{
		public GCDeviceTokenChangeAck() {}

		private uint _err_code;

		/// <summary>
		/// As in the other acknowledgements, an err_code of 0 is the default and is never written,
		/// so an acknowledgement that carries only a zero code serializes to zero bytes.
		/// </summary>
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCEquipSlotsAddEquipNtf")]
	public partial class GCEquipSlotsAddEquipNtf : pros::IExtensible
	{
		public GCEquipSlotsAddEquipNtf() {}

		/// <summary>
		/// TwosComplement for a uint means a plain varint with no zigzag step, so small values take
		/// one byte and values of 128 or more take two or more.
		/// </summary>
		private uint _warrior;
		[pros::ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint warrior
		{
			get { return _warrior; }
			set { _warrior = value; }
		}
		/// <summary>
		/// Starts null. If the incoming bytes lack tag 2 it stays null, so code reading equip must
		/// check for null before dereferencing it.
		/// </summary>
		private global::data.PBEquip _equip = null;
		/// <summary>
		/// A data-typed member with DataFormat.Default is written as a length-delimited nested
		/// message under key 0x12 (tag 2, wire type 2), then the byte length, then PBEquip's own
		/// encoded fields. A null value writes nothing.
		/// </summary>
		[pros::ProtoMember(2, IsRequired = false, Name=@"equip", DataFormat = pros::DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(global::data.PBEquip))]
		public global::data.PBEquip equip
		{
			get { return _equip; }
			set { _equip = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCEquipSlotsDelEquipNtf")]
	public partial class GCEquipSlotsDelEquipNtf : pros::IExtensible
	{
		public GCEquipSlotsDelEquipNtf() {}

		private uint _warrior;
		[pros::ProtoMember(1, IsRequired = false, Name=@"warrior", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint warrior
		{
			get { return _warrior; }
			set { _warrior = value; }
		}
		/// <summary>
		/// Same nested encoding as equip, with a PBUniqueId under key 0x12. Assigning null here
		/// removes the field from the next serialization.
		/// </summary>
		private global::data.PBUniqueId _id = null;
		[pros::ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = pros::DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(global::data.PBUniqueId))]
		public global::data.PBUniqueId id
		{
			get { return _id; }
			set { _id = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCEquipSwallowAck")]
	public partial class GCEquipSwallowAck : pros::IExtensible
	{
		public GCEquipSwallowAck() {}

		/// <summary>
		/// Tag 1 shares the number used by other messages but means nothing across types. Each
		/// class is its own contract, and the receiver must already know which type it is decoding.
		/// </summary>
		private uint _err_code;
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}

		/// <summary>
		/// Tag 2 varint with key 0x10. With err_code 0 and gain_coin 50 the whole message is just
		/// 10 32, because the zero code is skipped as a default.
		/// </summary>
		private uint _gain_coin;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(2, IsRequired = false, Name=@"gain_coin", DataFormat = pros::DataFormat.TwosComplement)]
		public uint gain_coin
		{
			get { return _gain_coin; }
			set { _gain_coin = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCExchangeAck")]
	public partial class GCExchangeAck : pros::IExtensible
	{
		public GCExchangeAck() {}

		private uint _err_code;
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		/// <summary>
		/// A reward that is null or absent is simply not on the wire. The receiver gets null, not
		/// an empty PBLootReward.
		/// </summary>
		private global::data.PBLootReward _reward = null;
		[global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
		[pros::ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = pros::DataFormat.Default)]
		public global::data.PBLootReward reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCExpertAdviceGiftAck")]
	public partial class GCExpertAdviceGiftAck : pros::IExtensible
	{
		public GCExpertAdviceGiftAck() {}

		/// <summary>
		/// Here id takes tag 1 and err_code takes tag 2, the reverse of several other
		/// acknowledgements. Only the tag numbers define the layout, so renumbering either one
		/// would make existing peers misread the field.
		/// </summary>
		private uint _id;
		[pros::ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}

		private uint _err_code;
		[pros::ProtoMember(2, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}

		/// <summary>
		/// Key 0x18 (tag 3, wire type 0). An exp of 0 is omitted like the other defaults.
		/// </summary>
		private uint _exp;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = pros::DataFormat.TwosComplement)]
		public uint exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCExpertAdviceGiftNtf")]
	public partial class GCExpertAdviceGiftNtf : pros::IExtensible
	{
		public GCExpertAdviceGiftNtf() {}

		/// <summary>
		/// The only member is a nested message, so a notification with advice left null serializes
		/// to an empty payload.
		/// </summary>
		private global::data.PBExpertAdvice _advice = null;
		[pros::ProtoMember(1, IsRequired = false, Name=@"advice", DataFormat = pros::DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(global::data.PBExpertAdvice))]
		public global::data.PBExpertAdvice advice
		{
			get { return _advice; }
			set { _advice = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCFastBuyAck")]
	public partial class GCFastBuyAck : pros::IExtensible
	{
		public GCFastBuyAck() {}

		private uint _err_code;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}

		/// <summary>
		/// A second varint at key 0x10. Both fields default to 0 and are dropped from the output
		/// when 0.
		/// </summary>
		private uint _fast_buy_type;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(2, IsRequired = false, Name=@"fast_buy_type", DataFormat = pros::DataFormat.TwosComplement)]
		public uint fast_buy_type
		{
			get { return _fast_buy_type; }
			set { _fast_buy_type = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCFastUpgradeEquipAck")]
	public partial class GCFastUpgradeEquipAck : pros::IExtensible
	{
		public GCFastUpgradeEquipAck() {}

		private uint _err_code;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCFightInterveneAck")]
	public partial class GCFightInterveneAck : pros::IExtensible
	{
		public GCFightInterveneAck() {}

		private uint _err_code;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}

		/// <summary>
		/// Declared as a uint, not a bool, so any value round-trips unchanged. Only 0 is treated as
		/// the default and omitted.
		/// </summary>
		private uint _camp1_win;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(2, IsRequired = false, Name=@"camp1_win", DataFormat = pros::DataFormat.TwosComplement)]
		public uint camp1_win
		{
			get { return _camp1_win; }
			set { _camp1_win = value; }
		}
		/// <summary>
		/// Key 0x1A (tag 3, wire type 2). Null means no loot_reward is written.
		/// </summary>
		private global::data.PBLootReward _loot_reward = null;
		[pros::ProtoMember(3, IsRequired = false, Name=@"loot_reward", DataFormat = pros::DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
		public global::data.PBLootReward loot_reward
		{
			get { return _loot_reward; }
			set { _loot_reward = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCFlogAck")]
	public partial class GCFlogAck : pros::IExtensible
	{
		public GCFlogAck() {}

		private uint _err_code;
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCFragmentComposeAck")]
	public partial class GCFragmentComposeAck : pros::IExtensible
	{
		public GCFragmentComposeAck() {}

		private uint _err_code;
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}

		/// <summary>
		/// Uses the name as declared. A plain varint at tag 2, written only when non-zero.
		/// </summary>
		private uint _equality_id;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(2, IsRequired = false, Name=@"equality_id", DataFormat = pros::DataFormat.TwosComplement)]
		public uint equality_id
		{
			get { return _equality_id; }
			set { _equality_id = value; }
		}
		private global::data.PBLootReward _reward = null;
		[global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
		[pros::ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = pros::DataFormat.Default)]
		public global::data.PBLootReward reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCFreeInnSummonAck")]
	public partial class GCFreeInnSummonAck : pros::IExtensible
	{
		public GCFreeInnSummonAck() {}

		private uint _err_code;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}

		private uint _id;
		[pros::ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Tag 3 nested reward. It is independent of the list at tag 4, and either one can be
		/// present without the other.
		/// </summary>
		private global::data.PBLootReward _reward = null;
		[pros::ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = pros::DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
		public global::data.PBLootReward reward
		{
			get { return _reward; }
			set { _reward = value; }
		}
		/// <summary>
		/// A repeated field has no default, so it has no IsRequired or DefaultValue. The list is
		/// readonly and has no setter: callers fill it with Add, and protobuf-net appends decoded
		/// items to this existing instance. Each element goes out as its own length-delimited
		/// record under key 0x22, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::data.PBUIntPair> _activity_reward_candidents = new global::System.Collections.Generic.List<global::data.PBUIntPair>();
		[pros::ProtoMember(4, Name=@"activity_reward_candidents", DataFormat = pros::DataFormat.Default)]
		public global::System.Collections.Generic.List<global::data.PBUIntPair> activity_reward_candidents
		{
			get { return _activity_reward_candidents; }
		}
  
		/// <summary>
		/// Tag 5 varint with key 0x28. It is declared after the list, but its tag alone determines
		/// its identity on the wire.
		/// </summary>
		private uint _pos;
		[pros::ProtoMember(5, IsRequired = false, Name=@"pos", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCFriendLevelNtf")]
	public partial class GCFriendLevelNtf : pros::IExtensible
	{
		public GCFriendLevelNtf() {}

		/// <summary>
		/// Key 0x08. Paired with level, so a notification with role_id 7 and level 30 encodes as 08
		/// 07 10 1E.
		/// </summary>
		private uint _role_id;
		[pros::ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}

		private uint _level;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = pros::DataFormat.TwosComplement)]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCGainstAck")]
	public partial class GCGainstAck : pros::IExtensible
	{
		public GCGainstAck() {}

		private uint _err_code;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}

		/// <summary>
		/// result is a separate uint from err_code, at key 0x10. Both are omitted when 0.
		/// </summary>
		private uint _result;
		[pros::ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Third field, a nested PBLootReward at key 0x1A that stays null when absent.
		/// </summary>
		private global::data.PBLootReward _loot = null;
		[pros::ProtoMember(3, IsRequired = false, Name=@"loot", DataFormat = pros::DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
		public global::data.PBLootReward loot
		{
			get { return _loot; }
			set { _loot = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCGambleRaffleAck")]
	public partial class GCGambleRaffleAck : pros::IExtensible
	{
		public GCGambleRaffleAck() {}
		/// <summary>
		/// The list is created with the instance and exposed without a setter. Each PBLootReward is
		/// written under key 0x0A (tag 1, wire type 2) as a separate nested record, in list order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::data.PBLootReward> _loots = new global::System.Collections.Generic.List<global::data.PBLootReward>();
		[pros::ProtoMember(1, Name=@"loots", DataFormat = pros::DataFormat.Default)]
		public global::System.Collections.Generic.List<global::data.PBLootReward> loots
		{
			get { return _loots; }
		}
  
		/// <summary>
		/// cost_gold1 through cost_gold3 are three independent varints at tags 2, 3 and 4 (keys
		/// 0x10, 0x18, 0x20). They are not a repeated field, so each is omitted on its own when 0.
		/// </summary>
		private uint _cost_gold1;
		[pros::ProtoMember(2, IsRequired = false, Name=@"cost_gold1", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cost_gold1
		{
			get { return _cost_gold1; }
			set { _cost_gold1 = value; }
		}

		private uint _cost_gold2;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(3, IsRequired = false, Name=@"cost_gold2", DataFormat = pros::DataFormat.TwosComplement)]
		public uint cost_gold2
		{
			get { return _cost_gold2; }
			set { _cost_gold2 = value; }
		}

		private uint _cost_gold3;
		[pros::ProtoMember(4, IsRequired = false, Name=@"cost_gold3", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cost_gold3
		{
			get { return _cost_gold3; }
			set { _cost_gold3 = value; }
		}

		/// <summary>
		/// Tag 5 varint, written only when non-zero.
		/// </summary>
		private uint _day_refresh_times;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(5, IsRequired = false, Name=@"day_refresh_times", DataFormat = pros::DataFormat.TwosComplement)]
		public uint day_refresh_times
		{
			get { return _day_refresh_times; }
			set { _day_refresh_times = value; }
		}
		/// <summary>
		/// A repeated uint without IsPacked is written unpacked: every element repeats its key. The
		/// list [3, 7] becomes 30 03 30 07 (key 0x30 is tag 6, wire type 0).
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _index = new global::System.Collections.Generic.List<uint>();
		[pros::ProtoMember(6, Name=@"index", DataFormat = pros::DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> index
		{
			get { return _index; }
		}
  
		/// <summary>
		/// Same unpacked encoding at key 0x38. It is independent of index, so the two lists can
		/// differ in length and no pairing between them is enforced here.
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _show_pos = new global::System.Collections.Generic.List<uint>();
		[pros::ProtoMember(7, Name=@"show_pos", DataFormat = pros::DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> show_pos
		{
			get { return _show_pos; }
		}
  
		/// <summary>
		/// Key 0x42 (tag 8, wire type 2). A single nested reward, separate from the loots list at
		/// tag 1.
		/// </summary>
		private global::data.PBLootReward _big_loot = null;
		[pros::ProtoMember(8, IsRequired = false, Name=@"big_loot", DataFormat = pros::DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(global::data.PBLootReward))]
		public global::data.PBLootReward big_loot
		{
			get { return _big_loot; }
			set { _big_loot = value; }
		}
		/// <summary>
		/// Key 0x48 (tag 9, wire type 0). Omitted when 0.
		/// </summary>
		private uint _extract_free_times;
		[pros::ProtoMember(9, IsRequired = false, Name=@"extract_free_times", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint extract_free_times
		{
			get { return _extract_free_times; }
			set { _extract_free_times = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCGambleRaffleGoAck")]
	public partial class GCGambleRaffleGoAck : pros::IExtensible
	{
		public GCGambleRaffleGoAck() {}

		private uint _err_code;
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}

		/// <summary>
		/// Here index and show_pos are single uints at tags 2 and 3, unlike the lists of the same
		/// names in GCGambleRaffleAck. The two types are separate contracts and do not share
		/// encodings.
		/// </summary>
		private uint _index;
		[pros::ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint index
		{
			get { return _index; }
			set { _index = value; }
		}

		private uint _show_pos;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(3, IsRequired = false, Name=@"show_pos", DataFormat = pros::DataFormat.TwosComplement)]
		public uint show_pos
		{
			get { return _show_pos; }
			set { _show_pos = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCGambleRaffleRefreshAck")]
	public partial class GCGambleRaffleRefreshAck : pros::IExtensible
	{
		public GCGambleRaffleRefreshAck() {}

		private uint _err_code;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		/// <summary>
		/// A repeated nested field at tag 2 (key 0x12). A refresh acknowledgement decoded into an
		/// existing instance appends to whatever the list already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::data.PBLootReward> _loots = new global::System.Collections.Generic.List<global::data.PBLootReward>();
		[pros::ProtoMember(2, Name=@"loots", DataFormat = pros::DataFormat.Default)]
		public global::System.Collections.Generic.List<global::data.PBLootReward> loots
		{
			get { return _loots; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCGameSettingChangeNtf")]
	public partial class GCGameSettingChangeNtf : pros::IExtensible
	{
		public GCGameSettingChangeNtf() {}

		private uint _id;
		[pros::ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// A uint despite the name, so the value is encoded as a varint at key 0x10 and is never
		/// negative.
		/// </summary>
		private uint _int_val;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(2, IsRequired = false, Name=@"int_val", DataFormat = pros::DataFormat.TwosComplement)]
		public uint int_val
		{
			get { return _int_val; }
			set { _int_val = value; }
		}

		/// <summary>
		/// Initialized to "" to match DefaultValue(""), so a new instance and one decoded without
		/// tag 3 both read as empty. An empty string is not written. "ab" is written as 1A 02 61
		/// 62: the key, the byte length, then the UTF-8 bytes.
		/// </summary>
		private string _str_val = "";
		[pros::ProtoMember(3, IsRequired = false, Name=@"str_val", DataFormat = pros::DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string str_val
		{
			get { return _str_val; }
			set { _str_val = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCGemInEquipSyntheticAck")]
	public partial class GCGemInEquipSyntheticAck : pros::IExtensible
	{
		public GCGemInEquipSyntheticAck() {}

		private uint _err_code;
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}

		/// <summary>
		/// Tag 2 varint with key 0x10. An index of 0 cannot be told apart from an absent field.
		/// </summary>
		private uint _index;
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pros::ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = pros::DataFormat.TwosComplement)]
		public uint index
		{
			get { return _index; }
			set { _index = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, pros::ProtoContract(Name = @"GCGemInlayAck")]
	public partial class GCGemInlayAck : pros::IExtensible
	{
		public GCGemInlayAck() {}

		private uint _err_code;
		[pros::ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = pros::DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
		/// <summary>
		/// A nested PBUniqueId at key 0x12. It stays null unless it is set or decoded, so readers
		/// must check it before use.
		/// </summary>
		private global::data.PBUniqueId _id = null;
		[global::System.ComponentModel.DefaultValue(default(global::data.PBUniqueId))]
		[pros::ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = pros::DataFormat.Default)]
		public global::data.PBUniqueId id
		{
			get { return _id; }
			set { _id = value; }
		}
		private pros::IExtension extensionObject;
		pros::IExtension pros::IExtensible.GetExtensionObject(bool createIfMissing)
		{ return pros::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

#endregion
#pragma warning restore 1591, 0612
