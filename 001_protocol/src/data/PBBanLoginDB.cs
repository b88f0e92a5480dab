/*
 * Login-ban counterpart of PBBanChatDB: one message with a list of PBBanRoleLoginInfo entries and
 * a list of PBBanIPLoginInfo entries. They sit under field numbers 1 and 2, and both are created
 * with the instance.
 */
using System;
using System.Collections.Generic;


namespace data {
	#region PBBanLoginDB
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBanLoginDB")]
	public class PBBanLoginDB : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBBanLoginDB() {}
		

		/// <summary>
		/// Exposed without a setter, so replacing the bans means clearing and refilling this list.
		/// Entries are written in list order, one length-delimited record per element.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PBBanRoleLoginInfo> _role_infos = new global::System.Collections.Generic.List<PBBanRoleLoginInfo>();
		[global::ProtoBuf.ProtoMember(1, Name = @"role_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBBanRoleLoginInfo> role_infos
		{
			get { return _role_infos; }
		}

		private readonly global::System.Collections.Generic.List<PBBanIPLoginInfo> _ip_infos = new global::System.Collections.Generic.List<PBBanIPLoginInfo>();
		[global::ProtoBuf.ProtoMember(2, Name = @"ip_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBBanIPLoginInfo> ip_infos
		{
			get { return _ip_infos; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
}
