/*
 * Describes one attack step. PBAttackPrimitive gathers lists of PBAttacker and PBDefender records
 * with a compose_skill_id and a fight_reason. Each PBAttacker carries its camp and pos, the skill
 * used, two relation flags, a major target given as camp plus position, and hemophagia and hurt
 * values. A PBAttacker travels as a length-delimited record inside field 1 of PBAttackPrimitive.
 * Every scalar member is optional, so zeros and false are omitted on write, and unknown fields are
 * kept for round-tripping.
 */
using System;
using System.Collections.Generic;


namespace data {
	#region PBAttacker
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAttacker")]
	public class PBAttacker : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBAttacker() {}
		

		/// <summary>
		/// camp and pos form a pair in the same way major_target_camp and major_target_pos do. camp
		/// 0 with pos 0 writes neither field.
		/// </summary>
		private uint _camp = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint camp
		{
			get { return _camp; }
			set { _camp = value; }
		}
		/// <summary>
		/// Typed uint, so it is encoded as a varint number and any value, not only 0 and 1,
		/// round-trips unchanged. 0 is omitted.
		/// </summary>
		private uint _is_five_element;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_five_element", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint is_five_element
		{
			get { return _is_five_element; }
			set { _is_five_element = value; }
		}
		private uint _pos = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private uint _skill = default(uint);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint skill
		{
			get { return _skill; }
			set { _skill = value; }
		}
		/// <summary>
		/// hate_relation and like_relation are independent bools under fields 20 and 21, so both
		/// can be true at once. Neither is written while false.
		/// </summary>
		private bool _hate_relation = default(bool);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"hate_relation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hate_relation
		{
			get { return _hate_relation; }
			set { _hate_relation = value; }
		}
		private bool _like_relation;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"like_relation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool like_relation
		{
			get { return _like_relation; }
			set { _like_relation = value; }
		}
		private uint _major_target_camp;
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"major_target_camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint major_target_camp
		{
			get { return _major_target_camp; }
			set { _major_target_camp = value; }
		}
		private uint _major_target_pos = default(uint);
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"major_target_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint major_target_pos
		{
			get { return _major_target_pos; }
			set { _major_target_pos = value; }
		}
		/// <summary>
		/// hemophagia and hurt are unsigned, so they cannot carry negative amounts. A value such as
		/// 1000 encodes as the two varint bytes 0xE8 0x07.
		/// </summary>
		private uint _hemophagia = default(uint);
		[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"hemophagia", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hemophagia
		{
			get { return _hemophagia; }
			set { _hemophagia = value; }
		}
		private uint _hurt = default(uint);
		[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hurt
		{
			get { return _hurt; }
			set { _hurt = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion

	#region PBAttackPrimitive
	/// <summary>
	/// Top-level attack record whose attacker and defender lists are owned by the instance and
	/// filled in the order they appear on the wire. Either list may be empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAttackPrimitive")]
	public class PBAttackPrimitive : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBAttackPrimitive(){}

		/// <summary>
		/// Each PBAttacker is written as key 0x0A, since (1 &lt;&lt; 3) | 2 = 10, followed by its
		/// byte length and then its own fields.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PBAttacker> _attackers = new global::System.Collections.Generic.List<PBAttacker>();
		[global::ProtoBuf.ProtoMember(1, Name = @"attackers", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBAttacker> attackers
		{
			get { return _attackers; }
		}

		private readonly global::System.Collections.Generic.List<PBDefender> _defenders = new global::System.Collections.Generic.List<PBDefender>();
		[global::ProtoBuf.ProtoMember(2, Name = @"defenders", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBDefender> defenders
		{
			get { return _defenders; }
		}

		/// <summary>
		/// compose_skill_id at field 10 belongs to the whole primitive, separate from each
		/// attacker's own skill field. 0 is not written.
		/// </summary>
		private uint _compose_skill_id;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"compose_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint compose_skill_id
		{
			get { return _compose_skill_id; }
			set { _compose_skill_id = value; }
		}
		/// <summary>
		/// fight_reason is a plain number with no meaning defined in this class. 0 is its default
		/// and is omitted.
		/// </summary>
		private uint _fight_reason = default(uint);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"fight_reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fight_reason
		{
			get { return _fight_reason; }
			set { _fight_reason = value; }
		}
		/// <summary>
		/// Same delegation as in PBAttacker, but on this class's own extensionObject. Unknown
		/// fields read into a PBAttackPrimitive therefore stay with that object, not with its
		/// attackers.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
} 
