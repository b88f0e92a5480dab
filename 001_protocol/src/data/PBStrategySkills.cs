/*
 * Pairs a position with an unsigned id as a two-field protobuf-net message; each field is a varint
 * left off the wire while it is 0.
 */
using System;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBStrategySkills")]
	public class PBStrategySkills : IExtensible
	{
		public PBStrategySkills() {}
		
		private uint _pos = default(uint);
		[ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private uint _id = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// The extension store stays null until protobuf-net asks for it with createIfMissing true,
		/// which happens when the input holds tags this class does not declare. Those fields are
		/// then kept and written back out on serialization.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
