/*
 * Combines the PBSlaveDataDB record under tag 1 and the PBSlaveMsgDB list under tag 2 with three
 * unsigned values in one protobuf-net message. Both nested messages start as null, so a caller
 * must assign them before adding slavers or message units. A nested message that is null is simply
 * not serialized.
 */
using System;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBSlaveSysDB")]
	public class PBSlaveSysDB : IExtensible
	{
		public PBSlaveSysDB() {}
		
		private PBSlaveDataDB _data = null;
		[ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBSlaveDataDB data
		{
			get { return _data; }
			set { _data = value; }
		}
		private PBSlaveMsgDB _msg = null;
		[ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBSlaveMsgDB msg
		{
			get { return _msg; }
			set { _msg = value; }
		}
		/// <summary>
		/// msg_id is a separate field, and nothing in these classes links it to the id values
		/// inside msg. Any numbering of message units is kept by the code that fills them.
		/// </summary>
		private uint _msg_id = default(uint);
		[ProtoMember(3, IsRequired = false, Name=@"msg_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint msg_id
		{
			get { return _msg_id; }
			set { _msg_id = value; }
		}
		private uint _next_op_time = default(uint);
		[ProtoMember(4, IsRequired = false, Name=@"next_op_time", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint next_op_time
		{
			get { return _next_op_time; }
			set { _next_op_time = value; }
		}
		private uint _slave_op_flag = default(uint);
		[ProtoMember(5, IsRequired = false, Name=@"slave_op_flag", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint slave_op_flag
		{
			get { return _slave_op_flag; }
			set { _slave_op_flag = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
