/*
 * Describes one chat ban on an IP address, carrying the address string, a begin_timestamp, a
 * ban_time and a message_type as optional protobuf fields. Each field has a declared default, and
 * protobuf-net skips writing a field whose value equals it, so a zeroed entry serializes to almost
 * nothing.
 */
using System;


namespace data {
	#region PBBanIPChatInfo
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBanIPChatInfo")]
	public class PBBanIPChatInfo : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBBanIPChatInfo() {}
		
		/// <summary>
		/// Starts as an empty string rather than null, so readers of ip see null only if a caller
		/// assigns it.
		/// </summary>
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
		/// TwosComplement on a uint writes a plain varint. A value such as 300 takes two bytes,
		/// while 0 is not written at all because it matches DefaultValue.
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
		/// <summary>
		/// Field 4 has no counterpart in PBBanIPLoginInfo, which otherwise uses the same field
		/// numbers 1–3.
		/// </summary>
		private uint _message_type = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"message_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint message_type
		{
			get { return _message_type; }
			set { _message_type = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
}
