/*
 * Converts bag add and delete notification messages to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as static members of the partial EmpriseSerializer
 * type model. Each writer checks the exact runtime type, emits only fields holding a non-default
 * value (a non-null nested message or a non-zero uint) and then appends any extension data the
 * object kept. Each reader loops over field headers until the reader reports 0 and creates its
 * target object lazily, registering it with NoteObject. Nested messages are merged through the
 * matching ReadPB routine between StartSubItem and EndSubItem, and unknown fields are stored as
 * extension data so a later write can reproduce them. Nested payloads such as PBEquip or
 * PBUniqueId are passed to other routines of this class, so a field number changed here must still
 * match the peer that reads or writes it.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class EmpriseSerializer : TypeModel{
	
	/// <summary>
	/// Reads a GCBagsAddEquipNtf, merging into value when the caller passes an existing instance
	/// and otherwise creating one. The result is never null, because the check after the loop
	/// creates an empty message when the input held no fields.
	/// </summary>
	protected static object ReadGCBagsAddEquipNtf(object value, ProtoReader source)
	{
		int num;
		// ReadFieldHeader yields the next field number and returns 0 at the end of the current
		// message or sub-item, which ends the loop. A stream holding fields 1 and 7 runs the body
		// twice: once through case 1 and once through the extension-data path.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// The object is created only when a field actually arrives, and NoteObject
				// registers it with the reader at once, before any nested read runs.
				if (value == null)
				{
					protocol.GCBagsAddEquipNtf newObj = new protocol.GCBagsAddEquipNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				object obj = value;
				// The current equip is handed to ReadPBEquip so that a repeated field 1 merges
				// into the existing nested object rather than starting from scratch.
				data.PBEquip equip = ((protocol.GCBagsAddEquipNtf)value).equip;
				// Field 1 is length-delimited, so StartSubItem confines reading to its length, and
				// the token must reach EndSubItem after the nested read. Without this bracketing,
				// the outer loop would treat the nested bytes as its own fields.
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBEquip pBEquip = (data.PBEquip)EmpriseSerializer.ReadPBEquip(equip, source);
				ProtoReader.EndSubItem(token, source);
				// Only a non-null result replaces the field, so an equip already on the object is
				// kept if the nested reader returns null.
				if (pBEquip != null)
				{
					((protocol.GCBagsAddEquipNtf)obj).equip = pBEquip;
				}
				// continue skips the extension-data step below, so only field numbers without a
				// case reach it.
				continue;
			}
			}
			if (value == null)
			{
				protocol.GCBagsAddEquipNtf newObj = new protocol.GCBagsAddEquipNtf();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			// Unrecognized field numbers are kept on the object as extension data rather than
			// dropped. The cast requires the message type to implement IExtensible, and it throws
			// InvalidCastException otherwise.
			source.AppendExtensionData((IExtensible)value);
		}
		// Empty input, or input whose first header is already the end marker, still yields a new
		// registered instance here.
		if (value == null)
		{
			protocol.GCBagsAddEquipNtf newObj = new protocol.GCBagsAddEquipNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Writes a GCBagsAddFormBookNtf. Any runtime type other than exactly GCBagsAddFormBookNtf, a
	/// subclass included, is rejected through ThrowUnexpectedSubtype before anything is written.
	/// </summary>
	protected static void WriteGCBagsAddFormBookNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsAddFormBookNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsAddFormBookNtf), obj.GetType());
		}
		protocol.GCBagsAddFormBookNtf gCBagsAddFormBookNtf = obj as protocol.GCBagsAddFormBookNtf;
		data.PBFormBook form_book = gCBagsAddFormBookNtf.form_book;
		// A null form_book emits nothing for field 1, and a reader of the result then leaves that
		// field at whatever its target already held.
		if (form_book != null)
		{
			// WireType.String is the length-delimited wire type protobuf uses for nested messages.
			// The StartSubItem and EndSubItem pair around WritePBFormBook lets the writer produce
			// the length prefix that the reader's StartSubItem relies on.
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(form_book, dest);
			EmpriseSerializer.WritePBFormBook(form_book, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// Extension data captured by an earlier read is written after the known field, so unknown
		// fields survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(gCBagsAddFormBookNtf, dest);
	}
	
	/// <summary>
	/// Reads a form book notification with the same lazy creation, nested merge and extension
	/// handling as the equip reader. The form_book on value is passed to ReadPBFormBook so it can
	/// be filled in place.
	/// </summary>
	protected static object ReadGCBagsAddFormBookNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					protocol.GCBagsAddFormBookNtf newObj = new protocol.GCBagsAddFormBookNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				object obj = value;
				data.PBFormBook form_book = ((protocol.GCBagsAddFormBookNtf)value).form_book;
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBFormBook pBFormBook = (data.PBFormBook)EmpriseSerializer.ReadPBFormBook(form_book, source);
				ProtoReader.EndSubItem(token, source);
				if (pBFormBook != null)
				{
					((protocol.GCBagsAddFormBookNtf)obj).form_book = pBFormBook;
				}
				continue;
			}
			}
			// Any field number other than 1 reaches this point and is kept as extension data after
			// the object is ensured to exist.
			if (value == null)
			{
				protocol.GCBagsAddFormBookNtf newObj = new protocol.GCBagsAddFormBookNtf();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			protocol.GCBagsAddFormBookNtf newObj = new protocol.GCBagsAddFormBookNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Serializes a gem notification as at most one known field, field 1 holding the nested PBGem,
	/// followed by any stored extension data.
	/// </summary>
	protected static void WriteGCBagsAddGemNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsAddGemNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsAddGemNtf), obj.GetType());
		}
		protocol.GCBagsAddGemNtf gCBagsAddGemNtf = obj as protocol.GCBagsAddGemNtf;
		data.PBGem gem = gCBagsAddGemNtf.gem;
		if (gem != null)
		{
			// The header must precede StartSubItem; together they form the tag and length prefix
			// that the reading side matches with its own StartSubItem.
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(gem, dest);
			EmpriseSerializer.WritePBGem(gem, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsAddGemNtf, dest);
	}
	
	/// <summary>
	/// Reads a gem notification. If field 1 appears twice, the second sub-message merges into the
	/// gem built from the first, because the current gem is passed back into ReadPBGem.
	/// </summary>
	protected static object ReadGCBagsAddGemNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					protocol.GCBagsAddGemNtf newObj = new protocol.GCBagsAddGemNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				object obj = value;
				data.PBGem gem = ((protocol.GCBagsAddGemNtf)value).gem;
				// The SubItemToken ties EndSubItem to this StartSubItem, and reading has to reach
				// the end of the nested length before the outer loop resumes.
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBGem pBGem = (data.PBGem)EmpriseSerializer.ReadPBGem(gem, source);
				ProtoReader.EndSubItem(token, source);
				if (pBGem != null)
				{
					((protocol.GCBagsAddGemNtf)obj).gem = pBGem;
				}
				continue;
			}
			}
			if (value == null)
			{
				protocol.GCBagsAddGemNtf newObj = new protocol.GCBagsAddGemNtf();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			protocol.GCBagsAddGemNtf newObj = new protocol.GCBagsAddGemNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Writes the org_air field through WritePBOrgAir. A null org_air contributes no bytes, so the
	/// output then holds only whatever extension data is appended.
	/// </summary>
	protected static void WriteGCBagsAddOrgAirNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsAddOrgAirNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsAddOrgAirNtf), obj.GetType());
		}
		protocol.GCBagsAddOrgAirNtf gCBagsAddOrgAirNtf = obj as protocol.GCBagsAddOrgAirNtf;
		data.PBOrgAir org_air = gCBagsAddOrgAirNtf.org_air;
		if (org_air != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(org_air, dest);
			EmpriseSerializer.WritePBOrgAir(org_air, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsAddOrgAirNtf, dest);
	}
	
	/// <summary>
	/// Reads an org_air notification into value or a new instance. A zero-length input returns a
	/// new instance with org_air left at its default.
	/// </summary>
	protected static object ReadGCBagsAddOrgAirNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					protocol.GCBagsAddOrgAirNtf newObj = new protocol.GCBagsAddOrgAirNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				object obj = value;
				data.PBOrgAir org_air = ((protocol.GCBagsAddOrgAirNtf)value).org_air;
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBOrgAir pBOrgAir = (data.PBOrgAir)EmpriseSerializer.ReadPBOrgAir(org_air, source);
				ProtoReader.EndSubItem(token, source);
				// A null result from ReadPBOrgAir leaves the existing org_air untouched rather
				// than clearing it.
				if (pBOrgAir != null)
				{
					((protocol.GCBagsAddOrgAirNtf)obj).org_air = pBOrgAir;
				}
				continue;
			}
			}
			if (value == null)
			{
				protocol.GCBagsAddOrgAirNtf newObj = new protocol.GCBagsAddOrgAirNtf();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			protocol.GCBagsAddOrgAirNtf newObj = new protocol.GCBagsAddOrgAirNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Writes the skill field as a nested message in field 1 through WritePBSkill, following the
	/// same null-skip and extension rules as the other nested-message writers.
	/// </summary>
	protected static void WriteGCBagsAddSkillNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsAddSkillNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsAddSkillNtf), obj.GetType());
		}
		protocol.GCBagsAddSkillNtf gCBagsAddSkillNtf = obj as protocol.GCBagsAddSkillNtf;
		data.PBSkill skill = gCBagsAddSkillNtf.skill;
		if (skill != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(skill, dest);
			EmpriseSerializer.WritePBSkill(skill, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsAddSkillNtf, dest);
	}
	
	/// <summary>
	/// Reads a skill notification, merging field 1 into the current skill through ReadPBSkill.
	/// Other field numbers go to extension data, and the result is non-null even for empty input.
	/// </summary>
	protected static object ReadGCBagsAddSkillNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					protocol.GCBagsAddSkillNtf newObj = new protocol.GCBagsAddSkillNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				object obj = value;
				data.PBSkill skill = ((protocol.GCBagsAddSkillNtf)value).skill;
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBSkill pBSkill = (data.PBSkill)EmpriseSerializer.ReadPBSkill(skill, source);
				ProtoReader.EndSubItem(token, source);
				if (pBSkill != null)
				{
					((protocol.GCBagsAddSkillNtf)obj).skill = pBSkill;
				}
				continue;
			}
			}
			if (value == null)
			{
				protocol.GCBagsAddSkillNtf newObj = new protocol.GCBagsAddSkillNtf();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			protocol.GCBagsAddSkillNtf newObj = new protocol.GCBagsAddSkillNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Writes two plain uint fields as varints instead of nested messages, with template_id in
	/// field 1 followed by num in field 2.
	/// </summary>
	protected static void WriteGCBagsAddTemplateItemNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsAddTemplateItemNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsAddTemplateItemNtf), obj.GetType());
		}
		protocol.GCBagsAddTemplateItemNtf gCBagsAddTemplateItemNtf = obj as protocol.GCBagsAddTemplateItemNtf;
		uint template_id = gCBagsAddTemplateItemNtf.template_id;
		// A zero template_id is not written, so a reader cannot tell 0 from absent: both decode to
		// the default 0. For example, template_id 0 with num 5 produces only field 2.
		if (template_id != 0u)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(template_id, dest);
		}
		uint num = gCBagsAddTemplateItemNtf.num;
		if (num != 0u)
		{
			// num follows the same rule. num 0 is omitted, while num 5 writes header 2 with wire
			// type Variant and then the varint 5.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsAddTemplateItemNtf, dest);
	}
	
	/// <summary>
	/// Reads the template item notification with a direct switch. Fields 1 and 2 are read with
	/// ReadUInt32 and overwrite any earlier value, so a repeated field keeps the last value seen.
	/// </summary>
	protected static object ReadGCBagsAddTemplateItemNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					protocol.GCBagsAddTemplateItemNtf newObj = new protocol.GCBagsAddTemplateItemNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				((protocol.GCBagsAddTemplateItemNtf)value).template_id = source.ReadUInt32();
				break;
			case 2:
				if (value == null)
				{
					protocol.GCBagsAddTemplateItemNtf newObj = new protocol.GCBagsAddTemplateItemNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				((protocol.GCBagsAddTemplateItemNtf)value).num = source.ReadUInt32();
				break;
			// Every field number except 1 and 2 lands here and is kept as extension data, so the
			// loop goes on to the next header.
			default:
				if (value == null)
				{
					protocol.GCBagsAddTemplateItemNtf newObj = new protocol.GCBagsAddTemplateItemNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				source.AppendExtensionData((IExtensible)value);
				break;
			}
		}
		if (value == null)
		{
			protocol.GCBagsAddTemplateItemNtf newObj = new protocol.GCBagsAddTemplateItemNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Writes the words field as a nested PBWords in field 1. A null words emits no field, leaving
	/// only any appended extension data.
	/// </summary>
	protected static void WriteGCBagsAddWordsNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsAddWordsNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsAddWordsNtf), obj.GetType());
		}
		protocol.GCBagsAddWordsNtf gCBagsAddWordsNtf = obj as protocol.GCBagsAddWordsNtf;
		data.PBWords words = gCBagsAddWordsNtf.words;
		if (words != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(words, dest);
			EmpriseSerializer.WritePBWords(words, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsAddWordsNtf, dest);
	}
	
	/// <summary>
	/// Reads a words notification, passing the current words to ReadPBWords so that repeated
	/// occurrences of field 1 merge. The returned instance is never null.
	/// </summary>
	protected static object ReadGCBagsAddWordsNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					protocol.GCBagsAddWordsNtf newObj = new protocol.GCBagsAddWordsNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				object obj = value;
				data.PBWords words = ((protocol.GCBagsAddWordsNtf)value).words;
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBWords pBWords = (data.PBWords)EmpriseSerializer.ReadPBWords(words, source);
				ProtoReader.EndSubItem(token, source);
				// Assignment happens only for a non-null nested result, so a prior words value
				// survives a nested read that yields null.
				if (pBWords != null)
				{
					((protocol.GCBagsAddWordsNtf)obj).words = pBWords;
				}
				continue;
			}
			}
			if (value == null)
			{
				protocol.GCBagsAddWordsNtf newObj = new protocol.GCBagsAddWordsNtf();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			protocol.GCBagsAddWordsNtf newObj = new protocol.GCBagsAddWordsNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Unlike the delete notifications below, which carry a nested PBUniqueId, this one identifies
	/// its target by a plain uint id in field 1. An id of 0 writes no field at all.
	/// </summary>
	protected static void WriteGCBagsDelCardWarriorNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsDelCardWarriorNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelCardWarriorNtf), obj.GetType());
		}
		protocol.GCBagsDelCardWarriorNtf gCBagsDelCardWarriorNtf = obj as protocol.GCBagsDelCardWarriorNtf;
		uint id = gCBagsDelCardWarriorNtf.id;
		if (id != 0u)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(id, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsDelCardWarriorNtf, dest);
	}
	
	/// <summary>
	/// Reads field 1 as a uint and assigns it directly, so a message holding id 7 and then id 9
	/// ends with id 9.
	/// </summary>
	protected static object ReadGCBagsDelCardWarriorNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (value == null)
				{
					protocol.GCBagsDelCardWarriorNtf newObj = new protocol.GCBagsDelCardWarriorNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				((protocol.GCBagsDelCardWarriorNtf)value).id = source.ReadUInt32();
				break;
			default:
				if (value == null)
				{
					protocol.GCBagsDelCardWarriorNtf newObj = new protocol.GCBagsDelCardWarriorNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				source.AppendExtensionData((IExtensible)value);
				break;
			}
		}
		if (value == null)
		{
			protocol.GCBagsDelCardWarriorNtf newObj = new protocol.GCBagsDelCardWarriorNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Writes the identifier as a nested PBUniqueId in field 1 through WritePBUniqueId. The form
	/// book, gem, org air and skill delete writers below use the same body with their own message
	/// type.
	/// </summary>
	protected static void WriteGCBagsDelEquipNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsDelEquipNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelEquipNtf), obj.GetType());
		}
		protocol.GCBagsDelEquipNtf gCBagsDelEquipNtf = obj as protocol.GCBagsDelEquipNtf;
		data.PBUniqueId id = gCBagsDelEquipNtf.id;
		if (id != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(id, dest);
			EmpriseSerializer.WritePBUniqueId(id, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsDelEquipNtf, dest);
	}
	
	/// <summary>
	/// Reads the equip delete notification, merging field 1 into the existing id through
	/// ReadPBUniqueId between StartSubItem and EndSubItem.
	/// </summary>
	protected static object ReadGCBagsDelEquipNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					protocol.GCBagsDelEquipNtf newObj = new protocol.GCBagsDelEquipNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				object obj = value;
				data.PBUniqueId id = ((protocol.GCBagsDelEquipNtf)value).id;
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBUniqueId pBUniqueId = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(id, source);
				ProtoReader.EndSubItem(token, source);
				if (pBUniqueId != null)
				{
					((protocol.GCBagsDelEquipNtf)obj).id = pBUniqueId;
				}
				continue;
			}
			}
			if (value == null)
			{
				protocol.GCBagsDelEquipNtf newObj = new protocol.GCBagsDelEquipNtf();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			protocol.GCBagsDelEquipNtf newObj = new protocol.GCBagsDelEquipNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Writes the form book delete notification with a nested PBUniqueId in field 1, skipping the
	/// field when id is null.
	/// </summary>
	protected static void WriteGCBagsDelFormBookNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsDelFormBookNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelFormBookNtf), obj.GetType());
		}
		protocol.GCBagsDelFormBookNtf gCBagsDelFormBookNtf = obj as protocol.GCBagsDelFormBookNtf;
		data.PBUniqueId id = gCBagsDelFormBookNtf.id;
		if (id != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(id, dest);
			EmpriseSerializer.WritePBUniqueId(id, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsDelFormBookNtf, dest);
	}
	
	/// <summary>
	/// Reads the form book delete notification. The id is merged through ReadPBUniqueId and
	/// replaced only by a non-null result.
	/// </summary>
	protected static object ReadGCBagsDelFormBookNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					protocol.GCBagsDelFormBookNtf newObj = new protocol.GCBagsDelFormBookNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				object obj = value;
				data.PBUniqueId id = ((protocol.GCBagsDelFormBookNtf)value).id;
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBUniqueId pBUniqueId = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(id, source);
				ProtoReader.EndSubItem(token, source);
				if (pBUniqueId != null)
				{
					((protocol.GCBagsDelFormBookNtf)obj).id = pBUniqueId;
				}
				continue;
			}
			}
			if (value == null)
			{
				protocol.GCBagsDelFormBookNtf newObj = new protocol.GCBagsDelFormBookNtf();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			protocol.GCBagsDelFormBookNtf newObj = new protocol.GCBagsDelFormBookNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Writes the gem delete notification by type check, optional nested id in field 1, then
	/// extension data.
	/// </summary>
	protected static void WriteGCBagsDelGemNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsDelGemNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelGemNtf), obj.GetType());
		}
		protocol.GCBagsDelGemNtf gCBagsDelGemNtf = obj as protocol.GCBagsDelGemNtf;
		data.PBUniqueId id = gCBagsDelGemNtf.id;
		if (id != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(id, dest);
			EmpriseSerializer.WritePBUniqueId(id, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsDelGemNtf, dest);
	}
	
	/// <summary>
	/// Reads the gem delete notification. Field 1 becomes the nested PBUniqueId, and anything else
	/// is kept as extension data.
	/// </summary>
	protected static object ReadGCBagsDelGemNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					protocol.GCBagsDelGemNtf newObj = new protocol.GCBagsDelGemNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				object obj = value;
				data.PBUniqueId id = ((protocol.GCBagsDelGemNtf)value).id;
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBUniqueId pBUniqueId = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(id, source);
				ProtoReader.EndSubItem(token, source);
				if (pBUniqueId != null)
				{
					((protocol.GCBagsDelGemNtf)obj).id = pBUniqueId;
				}
				continue;
			}
			}
			if (value == null)
			{
				protocol.GCBagsDelGemNtf newObj = new protocol.GCBagsDelGemNtf();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			protocol.GCBagsDelGemNtf newObj = new protocol.GCBagsDelGemNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Writes the org air delete notification. The type check rejects subclasses, and a null id
	/// leaves field 1 out.
	/// </summary>
	protected static void WriteGCBagsDelOrgAirNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsDelOrgAirNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelOrgAirNtf), obj.GetType());
		}
		protocol.GCBagsDelOrgAirNtf gCBagsDelOrgAirNtf = obj as protocol.GCBagsDelOrgAirNtf;
		data.PBUniqueId id = gCBagsDelOrgAirNtf.id;
		if (id != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(id, dest);
			EmpriseSerializer.WritePBUniqueId(id, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsDelOrgAirNtf, dest);
	}
	
	/// <summary>
	/// Reads the org air delete notification into value or a newly registered instance, with id
	/// merged through ReadPBUniqueId.
	/// </summary>
	protected static object ReadGCBagsDelOrgAirNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					protocol.GCBagsDelOrgAirNtf newObj = new protocol.GCBagsDelOrgAirNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				object obj = value;
				data.PBUniqueId id = ((protocol.GCBagsDelOrgAirNtf)value).id;
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBUniqueId pBUniqueId = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(id, source);
				ProtoReader.EndSubItem(token, source);
				if (pBUniqueId != null)
				{
					((protocol.GCBagsDelOrgAirNtf)obj).id = pBUniqueId;
				}
				continue;
			}
			}
			if (value == null)
			{
				protocol.GCBagsDelOrgAirNtf newObj = new protocol.GCBagsDelOrgAirNtf();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			protocol.GCBagsDelOrgAirNtf newObj = new protocol.GCBagsDelOrgAirNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Writes the skill delete notification as an optional nested PBUniqueId in field 1 followed by
	/// extension data.
	/// </summary>
	protected static void WriteGCBagsDelSkillNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsDelSkillNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelSkillNtf), obj.GetType());
		}
		protocol.GCBagsDelSkillNtf gCBagsDelSkillNtf = obj as protocol.GCBagsDelSkillNtf;
		data.PBUniqueId id = gCBagsDelSkillNtf.id;
		if (id != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(id, dest);
			EmpriseSerializer.WritePBUniqueId(id, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsDelSkillNtf, dest);
	}
	
	/// <summary>
	/// Reads the skill delete notification. It returns a non-null instance even when the input has
	/// no fields.
	/// </summary>
	protected static object ReadGCBagsDelSkillNtf(object value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					protocol.GCBagsDelSkillNtf newObj = new protocol.GCBagsDelSkillNtf();
					ProtoReader.NoteObject(newObj, source);
					value = newObj;
				}
				object obj = value;
				data.PBUniqueId id = ((protocol.GCBagsDelSkillNtf)value).id;
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBUniqueId pBUniqueId = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(id, source);
				ProtoReader.EndSubItem(token, source);
				if (pBUniqueId != null)
				{
					((protocol.GCBagsDelSkillNtf)obj).id = pBUniqueId;
				}
				continue;
			}
			}
			if (value == null)
			{
				protocol.GCBagsDelSkillNtf newObj = new protocol.GCBagsDelSkillNtf();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if (value == null)
		{
			protocol.GCBagsDelSkillNtf newObj = new protocol.GCBagsDelSkillNtf();
			ProtoReader.NoteObject(newObj, source);
			value = newObj;
		}
		return value;
	}
	
	/// <summary>
	/// Mirrors the add-template writer, putting template_id in field 1 and num in field 2, each
	/// written as a varint only when non-zero and followed by extension data.
	/// </summary>
	protected static void WriteGCBagsDelTemplateItemNtf(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCBagsDelTemplateItemNtf))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsDelTemplateItemNtf), obj.GetType());
		}
		protocol.GCBagsDelTemplateItemNtf gCBagsDelTemplateItemNtf = obj as protocol.GCBagsDelTemplateItemNtf;
		uint template_id = gCBagsDelTemplateItemNtf.template_id;
		if (template_id != 0u)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(template_id, dest);
		}
		uint num = gCBagsDelTemplateItemNtf.num;
		if (num != 0u)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData(gCBagsDelTemplateItemNtf, dest);
	}
}
