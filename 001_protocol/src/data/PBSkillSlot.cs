/*
 * Pairs a slot position and a gift flag with an optional PBSkill, forming one element of the list
 * that PBSkillSlots serializes.
 */
using System;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBSkillSlot")]
	public class PBSkillSlot : IExtensible
	{
		public PBSkillSlot() {}
		
		private bool _is_gift = default(bool);
		/// <summary>
		/// false is the default and is not written, so only true reaches the wire, as the varint 1
		/// after key byte 0x08.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"is_gift", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool is_gift
		{
			get { return _is_gift; }
			set { _is_gift = value; }
		}
		private uint _pos = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private PBSkill _skill = null;
		/// <summary>
		/// A null skill is omitted; a set one is written after key byte 0x1A, which is (3 &lt;&lt;
		/// 3) | 2 for a length-prefixed field.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"skill", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBSkill skill
		{
			get { return _skill; }
			set { _skill = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
