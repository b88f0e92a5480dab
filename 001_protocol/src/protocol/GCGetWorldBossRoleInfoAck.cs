/*
 * Packs an error code and three numeric values about a role into a protobuf-net message with tags
 * 1 to 4. It has no using ProtoBuf directive, which the fully qualified global::ProtoBuf names
 * make unneeded.
 */
using System;
namespace protocol
{
	[global::ProtoBuf.ProtoContract(Name = @"GCGetWorldBossRoleInfoAck")]
    [Serializable]
    public class GCGetWorldBossRoleInfoAck : global::ProtoBuf.IExtensible
	{
		public GCGetWorldBossRoleInfoAck() {}
		
	  private uint _err_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint err_code
		{
			get { return _err_code; }
			set { _err_code = value; }
		}
	  private uint _add_attack_num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"add_attack_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint add_attack_num
		{
			get { return _add_attack_num; }
			set { _add_attack_num = value; }
		}
	  /// <summary>
	  /// Stored as a bare uint with no unit carried on the wire, so sender and receiver must agree
	  /// on how to read it. A value of 0 is omitted and reads back as 0.
	  /// </summary>
	  private uint _next_attack_time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"next_attack_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint next_attack_time
		{
			get { return _next_attack_time; }
			set { _next_attack_time = value; }
		}
	  /// <summary>
	  /// role_hurt is limited by the uint range to 4294967295, so any larger total cannot be
	  /// represented in this field.
	  /// </summary>
	  private uint _role_hurt;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"role_hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_hurt
		{
			get { return _role_hurt; }
			set { _role_hurt = value; }
		}

	  private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
