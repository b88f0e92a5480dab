/*
 * Describes one chat ban on a role, identified by the unsigned role_id instead of an IP string.
 * begin_timestamp, ban_time and message_type sit under field numbers 2–4, as in PBBanIPChatInfo,
 * and PBBanChatDB keeps a list of these.
 */
using System;


namespace data {
	#region PBBanRoleChatInfo
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBanRoleChatInfo")]
	public class PBBanRoleChatInfo : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBBanRoleChatInfo() {}
		
		/// <summary>
		/// A role_id of 0 equals the declared default and is therefore not written, so a reader
		/// cannot tell an explicit 0 from an absent field.
		/// </summary>
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private uint _begin_timestamp = default(uint);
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
		/// message_type is carried as a bare number, and the class does not restrict which values
		/// are allowed.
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
