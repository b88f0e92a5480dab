/*
 * Wraps a repeated list of PBSkillSlot entries, together with an unsigned size value, in one
 * protobuf-net message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBSkillSlots")]
	public class PBSkillSlots : IExtensible
	{
		public PBSkillSlots() {}
		
		/// <summary>
		/// The list is created once and has no setter. Each slot is written as its own tag-1 entry,
		/// and merging data into an existing instance appends to this list rather than replacing
		/// it.
		/// </summary>
		private readonly List<PBSkillSlot> _slots = new List<PBSkillSlot>();
		[ProtoMember(1, Name=@"slots", DataFormat = DataFormat.Default)]
		public List<PBSkillSlot> slots
		{
			get { return _slots; }
		}
  
		private uint _size = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"size", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint size
		{
			get { return _size; }
			set { _size = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
