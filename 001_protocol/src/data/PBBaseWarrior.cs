/*
 * Describes a warrior as a template_id plus property lists, three optional sub-messages, relation
 * and skill lists, a karma list and a social_status number. Lists are owned by the instance and
 * filled in place on read. The sub-messages start null and stay null unless set or present on the
 * wire. Field numbers run from 100 upward in steps of roughly a hundred, with template_id alone at
 * 1.
 */
using System;
using System.Collections.Generic;


namespace data {
	#region PBBaseWarrior
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBaseWarrior")]
	public class PBBaseWarrior : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public PBBaseWarrior() {}
		

		private uint _template_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint template_id
		{
			get { return _template_id; }
			set { _template_id = value; }
		}
		/// <summary>
		/// Properties are a list of PBWarriorStringProp records. This class keeps no index over
		/// them, so finding one means scanning the list, and duplicates are kept.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PBWarriorStringProp> _string_props = new global::System.Collections.Generic.List<PBWarriorStringProp>();
		[global::ProtoBuf.ProtoMember(100, Name = @"string_props", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBWarriorStringProp> string_props
		{
			get { return _string_props; }
		}

		private readonly global::System.Collections.Generic.List<PBWarriorIntProp> _int_props = new global::System.Collections.Generic.List<PBWarriorIntProp>();
		[global::ProtoBuf.ProtoMember(101, Name = @"int_props", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBWarriorIntProp> int_props
		{
			get { return _int_props; }
		}

		/// <summary>
		/// Null is both the initial value and the declared default, so an unset equip_slots writes
		/// nothing. Code reading a deserialized warrior must check for null before use, and the
		/// same holds for skill_slots and meridians.
		/// </summary>
		private PBEquipsSlots _equip_slots = null;
		[global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"equip_slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBEquipsSlots equip_slots
		{
			get { return _equip_slots; }
			set { _equip_slots = value; }
		}
		private PBSkillSlots _skill_slots = null;
		[global::ProtoBuf.ProtoMember(300, IsRequired = false, Name=@"skill_slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBSkillSlots skill_slots
		{
			get { return _skill_slots; }
			set { _skill_slots = value; }
		}
		/// <summary>
		/// like_relations uses field 400 while hate_relations uses 501, and both hold
		/// PBWarriorRelation records. The two lists are independent, so the same relation can
		/// appear in both.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PBWarriorRelation> _like_relations = new global::System.Collections.Generic.List<PBWarriorRelation>();
		[global::ProtoBuf.ProtoMember(400, Name = @"like_relations", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBWarriorRelation> like_relations
		{
			get { return _like_relations; }
		}

		private readonly global::System.Collections.Generic.List<PBWarriorRelation> _hate_relations = new global::System.Collections.Generic.List<PBWarriorRelation>();
		[global::ProtoBuf.ProtoMember(501, Name = @"hate_relations", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBWarriorRelation> hate_relations
		{
			get { return _hate_relations; }
		}

		/// <summary>
		/// karma is a repeated uint without IsPacked, so protobuf-net writes each element with its
		/// own key. Each entry costs a two-byte key, since (600 &lt;&lt; 3) | 0 = 4800 needs two
		/// varint bytes, plus the value's own varint.
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _karma = new global::System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(600, Name = @"karma", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> karma
		{
			get { return _karma; }
		}

		/// <summary>
		/// Reuses PBSkill, the same element type as PBBags.skills, but as a separate list under
		/// field 700.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PBSkill> _strategy_skills = new global::System.Collections.Generic.List<PBSkill>();
		[global::ProtoBuf.ProtoMember(700, Name = @"strategy_skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBSkill> strategy_skills
		{
			get { return _strategy_skills; }
		}

		private PBMeridians _meridians = null;
		[global::ProtoBuf.ProtoMember(800, IsRequired = false, Name=@"meridians", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBMeridians meridians
		{
			get { return _meridians; }
			set { _meridians = value; }
		}
		/// <summary>
		/// At field 900, social_status has the highest number here. 0 is its default and is not
		/// written.
		/// </summary>
		private uint _social_status = default(uint);
		[global::ProtoBuf.ProtoMember(900, IsRequired = false, Name=@"social_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint social_status
		{
			get { return _social_status; }
			set { _social_status = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	#endregion
}
