/*
 * Groups one record for this feature into a single protobuf-net message: a repeated list of
 * PBMySlaver entries, one string, and eight unsigned varint values under tags 2 to 10.
 * PBSlaveSysDB nests it under its tag 1 alongside the message list. Each scalar member follows the
 * same rule: it is written only when it differs from its declared default, so zeroed values and an
 * empty name cost no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBSlaveDataDB")]
	public class PBSlaveDataDB : IExtensible
	{
		public PBSlaveDataDB() {}
		
		/// <summary>
		/// Repeated field with no setter: the list instance lives as long as the object, and
		/// deserializing adds one element per tag-1 entry found. Clear it with slavers.Clear()
		/// rather than by assignment.
		/// </summary>
		private readonly List<PBMySlaver> _slavers = new List<PBMySlaver>();
		[ProtoMember(1, Name=@"slavers", DataFormat = DataFormat.Default)]
		public List<PBMySlaver> slavers
		{
			get { return _slavers; }
		}
  
		private uint _slaveholder_roleid = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"slaveholder_roleid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint slaveholder_roleid
		{
			get { return _slaveholder_roleid; }
			set { _slaveholder_roleid = value; }
		}
		private uint _slaveholder_over_time = default(uint);
		[ProtoMember(3, IsRequired = false, Name=@"slaveholder_over_time", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint slaveholder_over_time
		{
			get { return _slaveholder_over_time; }
			set { _slaveholder_over_time = value; }
		}
		/// <summary>
		/// Starts as the empty string, not null, so a fresh object returns "". The string is
		/// written as UTF-8 with a length prefix and is omitted while it equals "".
		/// </summary>
		private string _slaveholder_name = "";
		[ProtoMember(4, IsRequired = false, Name=@"slaveholder_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string slaveholder_name
		{
			get { return _slaveholder_name; }
			set { _slaveholder_name = value; }
		}
		private uint _today_gainst_num = default(uint);
		/// <summary>
		/// As with the other unsigned values here, an absent field and a stored 0 decode
		/// identically.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"today_gainst_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint today_gainst_num
		{
			get { return _today_gainst_num; }
			set { _today_gainst_num = value; }
		}
		private uint _next_gainst_time = default(uint);
		[ProtoMember(6, IsRequired = false, Name=@"next_gainst_time", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint next_gainst_time
		{
			get { return _next_gainst_time; }
			set { _next_gainst_time = value; }
		}
		private uint _become_slaver_num = default(uint);
		[ProtoMember(7, IsRequired = false, Name=@"become_slaver_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint become_slaver_num
		{
			get { return _become_slaver_num; }
			set { _become_slaver_num = value; }
		}
		private uint _become_slaveholder_num = default(uint);
		[ProtoMember(8, IsRequired = false, Name=@"become_slaveholder_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint become_slaveholder_num
		{
			get { return _become_slaveholder_num; }
			set { _become_slaveholder_num = value; }
		}
		private uint _today_get_slaver_num = default(uint);
		[ProtoMember(9, IsRequired = false, Name=@"today_get_slaver_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint today_get_slaver_num
		{
			get { return _today_get_slaver_num; }
			set { _today_get_slaver_num = value; }
		}
		private uint _today_get_slaver_money = default(uint);
		/// <summary>
		/// Tag 10 still fits a one-byte key, since (10 &lt;&lt; 3) = 80 is below 128. A value of
		/// 1000 adds two varint bytes, 0xE8 0x07.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name=@"today_get_slaver_money", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint today_get_slaver_money
		{
			get { return _today_get_slaver_money; }
			set { _today_get_slaver_money = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
