/*
 * Protocol buffer message contracts for protobuf-net, in which each class maps its public
 * properties to numbered wire fields. The tag numbers in the ProtoMember attributes decide the
 * encoding; the order of properties in the source does not. PBInnActivity nests one PBBaseActivity
 * and a list of PBInnActivityRewardCandident entries. PBInnInfos nests a list of
 * PBInnSummonTimesInfo entries beside its scalar fields, and PBIncomeRate pairs one uint with a
 * list of PBUIntPair. Every class keeps an extension object, so fields whose tags it does not
 * declare survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace data
{
	/// <summary>
	/// Tag numbers are the wire identity of each field. Renaming a property leaves encoded data
	/// readable, but changing a tag number makes older bytes land in the wrong field or in the
	/// extension object.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBIncomeRate")]
	public class PBIncomeRate : global::ProtoBuf.IExtensible
	{
		private uint _play_behavior;
		
		/// <summary>
		/// The list is created with the object and never replaced, so decoding into an existing
		/// instance appends to whatever the list already holds.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBUIntPair> _reward_rate = new System.Collections.Generic.List<data.PBUIntPair>();
		/// <summary>
		/// Stays null until unknown fields arrive during decoding or GetExtensionObject is called
		/// with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		public PBIncomeRate()
		{
		}
		
		/// <summary>
		/// With IsRequired false and a default of 0, a value of 0 is left off the wire and reads
		/// back as 0. A receiver therefore cannot tell an explicit 0 from an absent field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="play_behavior", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint play_behavior
		{
			get
			{
				return this._play_behavior;
			}
			set
			{
				this._play_behavior = value;
			}
		}

		/// <summary>
		/// A repeated message field has no default to compare against. Each element is written as
		/// its own length-delimited entry with key byte 0x12 (tag 2, wire type 2), and an empty
		/// list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="reward_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBUIntPair> reward_rate
		{
			get
			{
				return this._reward_rate;
			}
		}
		
		/// <summary>
		/// The field is passed by ref so the library can allocate the extension and store it here
		/// on first use. With createIfMissing false it returns what is stored, which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Wraps one nested base message and a list of candidate messages. The serializer handles both,
	/// and this class adds no logic.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBInnActivity")]
	public class PBInnActivity : global::ProtoBuf.IExtensible
	{
		private data.PBBaseActivity _base_activity;
		private readonly System.Collections.Generic.List<data.PBInnActivityRewardCandident> _candidents = new System.Collections.Generic.List<data.PBInnActivityRewardCandident>();
		private global::ProtoBuf.IExtension extensionObject;

		public PBInnActivity()
		{
		}
		
		/// <summary>
		/// A null reference is skipped when writing. If tag 1 is absent on read, the property stays
		/// null, so readers must check for null before using it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="base_activity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public data.PBBaseActivity base_activity
		{
			get
			{
				return this._base_activity;
			}
			set
			{
				this._base_activity = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, Name="candidents", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBInnActivityRewardCandident> candidents
		{
			get
			{
				return this._candidents;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Three independent varint fields under tags 1 to 3. Any of them that is 0 is omitted from the
	/// encoding.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBInnActivityRewardCandident")]
	public class PBInnActivityRewardCandident : global::ProtoBuf.IExtensible
	{
		private uint _template_id;
		private uint _weight;
		
		private uint _num;
		private global::ProtoBuf.IExtension extensionObject;

		public PBInnActivityRewardCandident()
		{
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id
		{
			get
			{
				return this._template_id;
			}
			set
			{
				this._template_id = value;
			}
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint weight
		{
			get
			{
				return this._weight;
			}
			set
			{
				this._weight = value;
			}
		}

		/// <summary>
		/// TwosComplement writes a uint as a plain varint. For example, 1 takes one byte, while 300
		/// takes two (0xAC 0x02), because each byte carries seven bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint num
		{
			get
			{
				return this._num;
			}
			set
			{
				this._num = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBInnInfos")]
	public class PBInnInfos : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Only a getter is exposed, so callers change the contents with Add or Clear instead of
		/// assigning a new list.
		/// </summary>
		private readonly System.Collections.Generic.List<data.PBInnSummonTimesInfo> _infos = new System.Collections.Generic.List<data.PBInnSummonTimesInfo>();
		private uint _last_reset_timestamp;
		
		private uint _last_one_of_ten_thousand_summon_timestamp;
		private bool _is_one_of_hundred_summoned_purple;
		private global::ProtoBuf.IExtension extensionObject;

		public PBInnInfos()
		{
		}
		
		[global::ProtoBuf.ProtoMember(1, Name="infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<data.PBInnSummonTimesInfo> infos
		{
			get
			{
				return this._infos;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="last_reset_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint last_reset_timestamp
		{
			get
			{
				return this._last_reset_timestamp;
			}
			set
			{
				this._last_reset_timestamp = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="last_one_of_ten_thousand_summon_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint last_one_of_ten_thousand_summon_timestamp
		{
			get
			{
				return this._last_one_of_ten_thousand_summon_timestamp;
			}
			set
			{
				this._last_one_of_ten_thousand_summon_timestamp = value;
			}
		}
		/// <summary>
		/// DataFormat.Default writes a bool as a varint 0 or 1. Because false equals the declared
		/// default, only true reaches the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="is_one_of_hundred_summoned_purple", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool is_one_of_hundred_summoned_purple
		{
			get
			{
				return this._is_one_of_hundred_summoned_purple;
			}
			set
			{
				this._is_one_of_hundred_summoned_purple = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PBInnSummonTimesInfo")]
	public class PBInnSummonTimesInfo : global::ProtoBuf.IExtensible
	{
		private uint _id;
		private uint _daily_free_times;
		
		private uint _last_free_timestamp;
		
		/// <summary>
		/// Declared as uint rather than bool, so any value up to uint.MaxValue is kept, and only 0
		/// is omitted.
		/// </summary>
		private uint _first_flag;
		private global::ProtoBuf.IExtension extensionObject;

		public PBInnSummonTimesInfo()
		{
		}
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="daily_free_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint daily_free_times
		{
			get
			{
				return this._daily_free_times;
			}
			set
			{
				this._daily_free_times = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="last_free_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint last_free_timestamp
		{
			get
			{
				return this._last_free_timestamp;
			}
			set
			{
				this._last_free_timestamp = value;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="first_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint first_flag
		{
			get
			{
				return this._first_flag;
			}
			set
			{
				this._first_flag = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
