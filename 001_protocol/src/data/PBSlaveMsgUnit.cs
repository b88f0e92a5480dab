/*
 * Pairs an unsigned id with a message string; PBSlaveMsgDB keeps these in its list.
 */
using System;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBSlaveMsgUnit")]
	public class PBSlaveMsgUnit : IExtensible
	{
		public PBSlaveMsgUnit() {}
		
		private uint _id = default(uint);
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Defaults to "", so a new unit never holds null text. An empty msg is left off the wire,
		/// leaving only the id's key and varint.
		/// </summary>
		private string _msg = "";
		[ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string msg
		{
			get { return _msg; }
			set { _msg = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
