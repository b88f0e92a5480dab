/*
 * Describes one login ban on a role with role_id, begin_timestamp and ban_time. It matches
 * PBBanRoleChatInfo field for field except that it has no message_type, and instances are gathered
 * in PBBanLoginDB.role_infos.
 */
using System;


namespace data {
	#region PBBanRoleLoginInfo
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBanRoleLoginInfo")]
	public class PBBanRoleLoginInfo : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBBanRoleLoginInfo() {}
		
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		/// <summary>
		/// Defaults to 0, like the other two fields. Because zero values are skipped on write, a
		/// freshly constructed instance serializes to an empty message.
		/// </summary>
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
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
}
