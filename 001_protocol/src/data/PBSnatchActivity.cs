/*
 * Describes one activity instance as a protobuf-net message: a nested PBBaseActivity, two unsigned
 * values, four optional PBLootReward messages each paired with a description string, a repeated
 * list of unsigned values, and a bool flag. Tags are grouped in ranges: 1, 11–12, 21–28 and 31–32.
 * The wire format depends only on these numbers, so renaming a property is harmless but
 * renumbering breaks data written earlier. Null rewards, empty descriptions, zero values and a
 * false flag are all left out when serializing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBSnatchActivity")]
	public class PBSnatchActivity : IExtensible
	{
		public PBSnatchActivity() {}
		
		private PBBaseActivity _base_activity = null;
		[ProtoMember(1, IsRequired = false, Name=@"base_activity", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBBaseActivity base_activity
		{
			get { return _base_activity; }
			set { _base_activity = value; }
		}
		private uint _type = default(uint);
		/// <summary>
		/// Tag 11 still gets a one-byte key, (11 &lt;&lt; 3) = 88, so type = 5 costs two bytes in
		/// total.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private uint _snatch_id = default(uint);
		[ProtoMember(12, IsRequired = false, Name=@"snatch_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint snatch_id
		{
			get { return _snatch_id; }
			set { _snatch_id = value; }
		}
		private PBLootReward _first_reward = null;
		/// <summary>
		/// From tag 16 upward the key needs two bytes. Tag 21 as a length-prefixed message gives
		/// (21 &lt;&lt; 3) | 2 = 170, encoded as 0xAA 0x01.
		/// </summary>
		[ProtoMember(21, IsRequired = false, Name=@"first_reward", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBLootReward first_reward
		{
			get { return _first_reward; }
			set { _first_reward = value; }
		}
		private PBLootReward _second_reward = null;
		[ProtoMember(22, IsRequired = false, Name=@"second_reward", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBLootReward second_reward
		{
			get { return _second_reward; }
			set { _second_reward = value; }
		}
		private PBLootReward _third_reward = null;
		[ProtoMember(23, IsRequired = false, Name=@"third_reward", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBLootReward third_reward
		{
			get { return _third_reward; }
			set { _third_reward = value; }
		}
		private PBLootReward _other_reward = null;
		[ProtoMember(24, IsRequired = false, Name=@"other_reward", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBLootReward other_reward
		{
			get { return _other_reward; }
			set { _other_reward = value; }
		}
		private string _first_reward_desc = "";
		/// <summary>
		/// Each description is independent of its reward. A reward can be set with an empty
		/// description, or the reverse, and each is omitted on its own when empty.
		/// </summary>
		[ProtoMember(25, IsRequired = false, Name=@"first_reward_desc", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string first_reward_desc
		{
			get { return _first_reward_desc; }
			set { _first_reward_desc = value; }
		}
		private string _second_reward_desc = "";
		[ProtoMember(26, IsRequired = false, Name=@"second_reward_desc", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string second_reward_desc
		{
			get { return _second_reward_desc; }
			set { _second_reward_desc = value; }
		}
		private string _third_reward_desc = "";
		[ProtoMember(27, IsRequired = false, Name=@"third_reward_desc", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string third_reward_desc
		{
			get { return _third_reward_desc; }
			set { _third_reward_desc = value; }
		}
		private string _other_reward_desc = "";
		[ProtoMember(28, IsRequired = false, Name=@"other_reward_desc", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string other_reward_desc
		{
			get { return _other_reward_desc; }
			set { _other_reward_desc = value; }
		}
		/// <summary>
		/// This field is not marked IsPacked, so each element is written separately with its own
		/// two-byte key for tag 31 ((31 &lt;&lt; 3) = 248). A list of three values therefore
		/// carries three keys. Deserializing appends elements in wire order, which keeps the
		/// sender's order.
		/// </summary>
		private readonly List<uint> _rank = new List<uint>();
		[ProtoMember(31, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
		public List<uint> rank
		{
			get { return _rank; }
		}
  
		private bool _rewarded = default(bool);
		/// <summary>
		/// Only true is written; false decodes the same as a missing field.
		/// </summary>
		[ProtoMember(32, IsRequired = false, Name=@"rewarded", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool rewarded
		{
			get { return _rewarded; }
			set { _rewarded = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
