/*
 * Describes one skill as a protobuf-net message: a nested PBUniqueId under tag 1 and four unsigned
 * varint values under tags 2 to 5. PBSkillSlot embeds it, so it reaches the wire inside that
 * message's length-prefixed field.
 */
using System;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBSkill")]
	public class PBSkill : IExtensible
	{
		public PBSkill() {}
		
		private PBUniqueId _id = null;
		/// <summary>
		/// A nested message is written length-prefixed under tag 1 and is skipped entirely while
		/// the reference is null. When the field is absent, reading leaves it null.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBUniqueId id
		{
			get { return _id; }
			set { _id = value; }
		}
		private uint _template_id = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"template_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id
		{
			get { return _template_id; }
			set { _template_id = value; }
		}
		private uint _level = default(uint);
		[ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		private uint _exp = default(uint);
		/// <summary>
		/// For example, exp = 300 is written as key byte 0x20 followed by varint bytes 0xAC 0x02,
		/// while exp = 0 writes nothing.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private uint _social_status = default(uint);
		[ProtoMember(5, IsRequired = false, Name=@"social_status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint social_status
		{
			get { return _social_status; }
			set { _social_status = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
