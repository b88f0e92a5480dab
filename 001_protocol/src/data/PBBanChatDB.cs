/*
 * Collects chat bans in one message: a list of PBBanRoleChatInfo entries that carry a role_id, and
 * a list of PBBanIPChatInfo entries that carry an ip string. Both lists are owned by the instance
 * and filled in place when read, and unknown fields are kept in extensionObject so they
 * round-trip.
 */
using System;
using System.Collections.Generic;


namespace data {
	#region PBBanChatDB
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBanChatDB")]
	public class PBBanChatDB : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBBanChatDB() {}
		

		/// <summary>
		/// Nothing here stops two entries with the same role_id. Duplicates are stored and
		/// serialized exactly as given.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PBBanRoleChatInfo> _role_infos = new global::System.Collections.Generic.List<PBBanRoleChatInfo>();
		[global::ProtoBuf.ProtoMember(1, Name = @"role_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBBanRoleChatInfo> role_infos
		{
			get { return _role_infos; }
		}

		private readonly global::System.Collections.Generic.List<PBBanIPChatInfo> _ip_infos = new global::System.Collections.Generic.List<PBBanIPChatInfo>();
		[global::ProtoBuf.ProtoMember(2, Name = @"ip_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBBanIPChatInfo> ip_infos
		{
			get { return _ip_infos; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
}
