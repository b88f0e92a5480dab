/*
 * Carries a template id and a round count as a two-field protobuf-net message, both unsigned
 * varints at tags 1 and 2.
 */
using System;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBStates")]
	public class PBStates : IExtensible
	{
		public PBStates() {}
		
		private uint _template_id = default(uint);
		[ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id
		{
			get { return _template_id; }
			set { _template_id = value; }
		}
		private uint _round = default(uint);
		/// <summary>
		/// A round of 0 is not written, so a message with both fields at 0 serializes to zero
		/// bytes.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"round", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint round
		{
			get { return _round; }
			set { _round = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
