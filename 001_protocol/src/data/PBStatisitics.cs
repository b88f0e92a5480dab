/*
 * Pairs a role id with one unsigned value in a protobuf-net message; each field is a varint that
 * is omitted while it is 0.
 */
using System;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBStatisitics")]
	public class PBStatisitics : IExtensible
	{
		public PBStatisitics() {}
		
		private uint _role_id = default(uint);
		[ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private uint _value = default(uint);
		/// <summary>
		/// Because the property is named value, its setter reads _value = value, and that value
		/// still binds to the setter's implicit parameter, not to the property.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint value
		{
			get { return _value; }
			set { _value = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
