/*
 * Groups eight repeated protobuf-net fields of item records into one message, each list with its
 * own element type. Every list is created along with the object and exposed only through a getter.
 * A deserializer therefore fills the existing list, and callers add or remove entries rather than
 * replacing the list. Fields read from the wire that this contract does not declare are kept
 * through the IExtensible hook at the end of the class.
 */
using System;
using System.Collections.Generic;


namespace data {
    #region PBBags
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBBags")]
    public class PBBags : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Store for fields whose numbers this contract does not declare, created only when needed.
		/// protobuf-net keeps unknown fields here when reading, so they are written back out on the
		/// next serialize instead of being dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		public PBBags() {}
		

		/// <summary>
		/// Readonly, so the list reference never changes. An empty list writes nothing, and reading
		/// appends each incoming PBEquip in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PBEquip> _equips = new global::System.Collections.Generic.List<PBEquip>();
		/// <summary>
		/// Field number 10 identifies this list on the wire, so it must not change once data has
		/// been stored or sent. As a length-delimited field, its key byte is (10 &lt;&lt; 3) | 2 =
		/// 82.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, Name = @"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBEquip> equips
		{
			get { return _equips; }
		}

		private readonly global::System.Collections.Generic.List<PBSkill> _skills = new global::System.Collections.Generic.List<PBSkill>();
		[global::ProtoBuf.ProtoMember(11, Name = @"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBSkill> skills
		{
			get { return _skills; }
		}

		private readonly global::System.Collections.Generic.List<PBCardWarrior> _cards = new global::System.Collections.Generic.List<PBCardWarrior>();
		[global::ProtoBuf.ProtoMember(12, Name = @"cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBCardWarrior> cards
		{
			get { return _cards; }
		}

		private readonly global::System.Collections.Generic.List<PBOrgAir> _org_airs = new global::System.Collections.Generic.List<PBOrgAir>();
		[global::ProtoBuf.ProtoMember(13, Name = @"org_airs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBOrgAir> org_airs
		{
			get { return _org_airs; }
		}

		private readonly global::System.Collections.Generic.List<PBFormBook> _form_book = new global::System.Collections.Generic.List<PBFormBook>();
		[global::ProtoBuf.ProtoMember(14, Name = @"form_book", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBFormBook> form_book
		{
			get { return _form_book; }
		}

		private readonly global::System.Collections.Generic.List<PBWords> _words = new global::System.Collections.Generic.List<PBWords>();
		[global::ProtoBuf.ProtoMember(15, Name = @"words", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBWords> words
		{
			get { return _words; }
		}

		private readonly global::System.Collections.Generic.List<PBGem> _gems = new global::System.Collections.Generic.List<PBGem>();
		[global::ProtoBuf.ProtoMember(16, Name = @"gems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBGem> gems
		{
			get { return _gems; }
		}
		/// <summary>
		/// Field number 100 sits apart from the 10–16 range used above. Its key, (100 &lt;&lt; 3) |
		/// 2 = 802, needs two varint bytes instead of one.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PBTemplateItem> _template_items = new global::System.Collections.Generic.List<PBTemplateItem>();
		[global::ProtoBuf.ProtoMember(100, Name = @"template_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBTemplateItem> template_items
		{
			get { return _template_items; }
		}

		/// <summary>
		/// Explicit IExtensible implementation that protobuf-net calls to reach extensionObject.
		/// With createIfMissing false it returns null when nothing unknown was read; with true it
		/// allocates the store through the ref parameter.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    #endregion
}
