/*
 * Holds the settings of one activity: three text fields, three unsigned timestamps, two notice
 * texts, two bool flags begin_noticed and end_noticed, and a mail title. Field numbers are grouped
 * by tens (1–3, 11–13, 21–22, 31–32, 41), and the numbers in the gaps are unused. Every member is
 * optional and is omitted on write when equal to its declared default.
 */
using System;


namespace data {
	#region PBBaseActivity
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBaseActivity")]
	public class PBBaseActivity : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBBaseActivity() {}
		

		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		/// <summary>
		/// relocate is a plain string that the class neither parses nor validates.
		/// </summary>
		private string _relocate = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"relocate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string relocate
		{
			get { return _relocate; }
			set { _relocate = value; }
		}
		private uint _begin_timestamp = default(uint);
		/// <summary>
		/// Fields 11–13 hold three separate uint times. No ordering among begin, end and close is
		/// enforced here, so a reader must not assume begin_timestamp &lt;= end_timestamp &lt;=
		/// close_timestamp.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"begin_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint begin_timestamp
		{
			get { return _begin_timestamp; }
			set { _begin_timestamp = value; }
		}
		private uint _end_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"end_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint end_timestamp
		{
			get { return _end_timestamp; }
			set { _end_timestamp = value; }
		}
		private uint _close_timestamp = default(uint);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"close_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint close_timestamp
		{
			get { return _close_timestamp; }
			set { _close_timestamp = value; }
		}
		/// <summary>
		/// begin_notice pairs by name with the begin_noticed flag at field 31, and end_notice with
		/// end_noticed at field 32. The text and its flag are independent fields, so setting one
		/// does not change the other.
		/// </summary>
		private string _begin_notice = "";
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"begin_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string begin_notice
		{
			get { return _begin_notice; }
			set { _begin_notice = value; }
		}
		private string _end_notice = "";
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"end_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string end_notice
		{
			get { return _end_notice; }
			set { _end_notice = value; }
		}
		private bool _begin_noticed = default(bool);
		/// <summary>
		/// The flag is part of the serialized message, so its value survives a write and read.
		/// false is the default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"begin_noticed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool begin_noticed
		{
			get { return _begin_noticed; }
			set { _begin_noticed = value; }
		}
		private bool _end_noticed = default(bool);
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"end_noticed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool end_noticed
		{
			get { return _end_noticed; }
			set { _end_noticed = value; }
		}
		private string _mail_title = "";
		/// <summary>
		/// Field 41 is the highest declared number. A new field should take an unused number, since
		/// reusing one would make old data load into the wrong member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"mail_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mail_title
		{
			get { return _mail_title; }
			set { _mail_title = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
}
