/*
 * Describes one login ban on an IP address, with the same first three fields and numbers as
 * PBBanIPChatInfo (ip, begin_timestamp, ban_time) but without message_type. PBBanLoginDB holds a
 * list of these.
 */
using System;


namespace data {
	#region PBBanIPLoginInfo
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBanIPLoginInfo")]
	public class PBBanIPLoginInfo : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBBanIPLoginInfo() {}
		
		private string _ip = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ip
		{
			get { return _ip; }
			set { _ip = value; }
		}
		private uint _begin_timestamp = default(uint);
		/// <summary>
		/// begin_timestamp and ban_time are unsigned 32-bit values. This class neither relates them
		/// nor checks their range, so any interpretation belongs to the code that reads them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"begin_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint begin_timestamp
		{
			get { return _begin_timestamp; }
			set { _begin_timestamp = value; }
		}
		private uint _ban_time = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ban_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint ban_time
		{
			get { return _ban_time; }
			set { _ban_time = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
}
