/*
 * Converts a series of protocol messages to and from protobuf wire format, with one static Write
 * and one static Read method per message type on the partial serializer model. Each writer first
 * confirms the object's exact runtime type. It then emits every non-default field as a header
 * followed by a value, hands nested records to the matching PB writer inside a sub-item, and ends
 * by re-emitting the unknown fields the message carries. Each reader loops over field headers
 * until the reader reports 0. It creates the message when the first field arrives and registers it
 * with NoteObject, and it stores unrecognised fields as extension data so a later write restores
 * them. Every reader returns an instance, even for empty input.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Encodes a message whose only known field, number 1, holds a nested hero record. obj must not
  /// be null, because GetType is called on it before any check.
  /// </summary>
  protected static void WriteGCUpdateHeroWarriorNtf(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    // The comparison is exact equality of types, not assignability, so an instance of a class
    // derived from the message type is refused here rather than written with this field layout.
    if (type != typeof(protocol.GCUpdateHeroWarriorNtf)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpdateHeroWarriorNtf), obj.GetType());
    }
    // When the exact-type test passes, this as-cast returns obj itself, so message refers to the
    // same instance the caller supplied.
    protocol.GCUpdateHeroWarriorNtf message = obj as protocol.GCUpdateHeroWarriorNtf;
    data.PBHeroWarrior hero = message.hero;
    // A null hero produces no bytes at all for field 1. A decoder reading the result therefore
    // leaves its own hero value as it was, instead of receiving an empty nested record.
    if (hero != null) {
      // Length-delimited wire type. For field 1 the header is the single byte 0x0A, which is (1 <<
      // 3) | 2, followed by the nested record's byte length and then its bytes.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      // StartSubItem and EndSubItem bracket the nested write so the writer can supply the length
      // prefix. The token returned here must reach the matching EndSubItem, and WritePBHeroWarrior
      // has to run between the two calls.
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(hero, writer);
      WritePBHeroWarrior(hero, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // The reader's default branch keeps unknown fields on the message, and they are written here
    // after the known field. Without this call a decode-then-encode round trip would drop them.
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  /// <summary>
  /// If the caller passes an existing instance, the decoded fields are set on that object; if obj
  /// is null, a new one is built. The caller should use the returned object rather than its own
  /// argument.
  /// </summary>
  protected static object ReadGCUpdateHeroWarriorNtf(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    // ReadFieldHeader gives 0 at the end of the input or of the enclosing sub-item, which ends the
    // loop. Fields are handled in whatever order they arrive.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          // The message is created only once a field actually arrives, and NoteObject registers it
          // with the reader. Every branch repeats this step because any field number may come
          // first.
          if (obj == null) {
            protocol.GCUpdateHeroWarriorNtf created = new protocol.GCUpdateHeroWarriorNtf();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          object target = obj;
          // The existing hero, possibly null, is passed to ReadPBHeroWarrior as its starting
          // object. target holds the outer message so the result can be stored on it after the
          // nested read finishes.
          data.PBHeroWarrior current = ((protocol.GCUpdateHeroWarriorNtf)obj).hero;
          // StartSubItem consumes the length prefix and confines the nested read to those bytes.
          // It must be paired with EndSubItem on the same token before the loop reads the next
          // outer header.
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          data.PBHeroWarrior hero = (data.PBHeroWarrior)ReadPBHeroWarrior(current, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          // A null result leaves the hero already on the message in place instead of clearing it.
          if (hero != null) {
            ((protocol.GCUpdateHeroWarriorNtf)target).hero = hero;
          }
          break;
        default:
          // Any other field number, such as 2 here, is kept rather than discarded and stored on
          // the message through IExtensible. The message type has to implement that interface, or
          // this cast throws InvalidCastException.
          if (obj == null) {
            protocol.GCUpdateHeroWarriorNtf created = new protocol.GCUpdateHeroWarriorNtf();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    // For empty input the loop never runs, so a blank message is created here. As a result this
    // method never returns null, even for zero bytes.
    if (obj == null) {
      protocol.GCUpdateHeroWarriorNtf created = new protocol.GCUpdateHeroWarriorNtf();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Uses the same single nested-field layout as the hero notification, with org_air as field 1 and
  /// WritePBOrgAir producing the inner bytes. When org_air is null, the output holds only the
  /// re-emitted extension data.
  /// </summary>
  protected static void WriteGCUpdateOrgAirNtf(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCUpdateOrgAirNtf)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpdateOrgAirNtf), obj.GetType());
    }
    protocol.GCUpdateOrgAirNtf message = obj as protocol.GCUpdateOrgAirNtf;
    data.PBOrgAir orgAir = message.org_air;
    if (orgAir != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(orgAir, writer);
      WritePBOrgAir(orgAir, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  /// <summary>
  /// A field 1 with length 0 still creates the outer message and passes an empty sub-item to
  /// ReadPBOrgAir. Whatever comes back is stored only when it is not null.
  /// </summary>
  protected static object ReadGCUpdateOrgAirNtf(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCUpdateOrgAirNtf created = new protocol.GCUpdateOrgAirNtf();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          object target = obj;
          data.PBOrgAir current = ((protocol.GCUpdateOrgAirNtf)obj).org_air;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          data.PBOrgAir orgAir = (data.PBOrgAir)ReadPBOrgAir(current, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          if (orgAir != null) {
            ((protocol.GCUpdateOrgAirNtf)target).org_air = orgAir;
          }
          break;
        default:
          if (obj == null) {
            protocol.GCUpdateOrgAirNtf created = new protocol.GCUpdateOrgAirNtf();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          // Unknown fields collected here are the ones the AppendExtensionData call at the end of
          // WriteGCUpdateOrgAirNtf writes back out.
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCUpdateOrgAirNtf created = new protocol.GCUpdateOrgAirNtf();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Encodes the skill notification: one optional nested record in field 1, plus any carried-over
  /// unknown fields.
  /// </summary>
  protected static void WriteGCUpdateSkillNtf(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCUpdateSkillNtf)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpdateSkillNtf), obj.GetType());
    }
    protocol.GCUpdateSkillNtf message = obj as protocol.GCUpdateSkillNtf;
    data.PBSkill skill = message.skill;
    if (skill != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
      WritePBSkill(skill, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  protected static object ReadGCUpdateSkillNtf(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCUpdateSkillNtf created = new protocol.GCUpdateSkillNtf();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          object target = obj;
          // skill is read before StartSubItem so the nested reader starts from the value already
          // on the message. That value may come from the caller's obj or from an earlier field 1
          // in the same input.
          data.PBSkill current = ((protocol.GCUpdateSkillNtf)obj).skill;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          data.PBSkill skill = (data.PBSkill)ReadPBSkill(current, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          if (skill != null) {
            ((protocol.GCUpdateSkillNtf)target).skill = skill;
          }
          break;
        default:
          if (obj == null) {
            protocol.GCUpdateSkillNtf created = new protocol.GCUpdateSkillNtf();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCUpdateSkillNtf created = new protocol.GCUpdateSkillNtf();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Uses the same layout as the other nested notifications, with the words record as field 1 and
  /// WritePBWords writing its contents inside the sub-item.
  /// </summary>
  protected static void WriteGCUpdateWordsNtf(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCUpdateWordsNtf)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpdateWordsNtf), obj.GetType());
    }
    protocol.GCUpdateWordsNtf message = obj as protocol.GCUpdateWordsNtf;
    data.PBWords words = message.words;
    if (words != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(words, writer);
      WritePBWords(words, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  protected static object ReadGCUpdateWordsNtf(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCUpdateWordsNtf created = new protocol.GCUpdateWordsNtf();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          object target = obj;
          data.PBWords current = ((protocol.GCUpdateWordsNtf)obj).words;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          // The cast expects ReadPBWords to return a PBWords or null. The result replaces words
          // only when it is not null.
          data.PBWords words = (data.PBWords)ReadPBWords(current, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          if (words != null) {
            ((protocol.GCUpdateWordsNtf)target).words = words;
          }
          break;
        default:
          if (obj == null) {
            protocol.GCUpdateWordsNtf created = new protocol.GCUpdateWordsNtf();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCUpdateWordsNtf created = new protocol.GCUpdateWordsNtf();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Encodes an acknowledgement carrying one unsigned integer, err_code, as a varint in field 1.
  /// </summary>
  protected static void WriteGCUpgradeEquipAck(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCUpgradeEquipAck)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpgradeEquipAck), obj.GetType());
    }
    protocol.GCUpgradeEquipAck message = obj as protocol.GCUpgradeEquipAck;
    uint errCode = message.err_code;
    // Zero is the default and is left out, so err_code 0 produces no bytes for field 1, and a
    // reader keeps whatever err_code its object already holds (0 on a new object). err_code 5
    // encodes as 0x08 0x05, and 300 as 0x08 0xAC 0x02.
    if (errCode != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  protected static object ReadGCUpgradeEquipAck(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        // Each occurrence of field 1 overwrites err_code, so if the input repeats the field, the
        // last value wins.
        case 1:
          if (obj == null) {
            protocol.GCUpgradeEquipAck created = new protocol.GCUpgradeEquipAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCUpgradeEquipAck)obj).err_code = reader.ReadUInt32();
          break;
        default:
          if (obj == null) {
            protocol.GCUpgradeEquipAck created = new protocol.GCUpgradeEquipAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCUpgradeEquipAck created = new protocol.GCUpgradeEquipAck();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Has the same single-varint layout as the equipment acknowledgement, with err_code as field 1
  /// and omitted when it is 0.
  /// </summary>
  protected static void WriteGCUpgradeFormBookAck(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCUpgradeFormBookAck)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpgradeFormBookAck), obj.GetType());
    }
    protocol.GCUpgradeFormBookAck message = obj as protocol.GCUpgradeFormBookAck;
    uint errCode = message.err_code;
    if (errCode != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  /// <summary>
  /// Input that holds an unknown field but no field 1 still returns an object: its err_code is 0
  /// and the unknown field is stored as extension data.
  /// </summary>
  protected static object ReadGCUpgradeFormBookAck(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCUpgradeFormBookAck created = new protocol.GCUpgradeFormBookAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCUpgradeFormBookAck)obj).err_code = reader.ReadUInt32();
          break;
        default:
          if (obj == null) {
            protocol.GCUpgradeFormBookAck created = new protocol.GCUpgradeFormBookAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCUpgradeFormBookAck created = new protocol.GCUpgradeFormBookAck();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Also writes one varint, err_code, in field 1. This acknowledgement's bytes cannot be told
  /// apart from the equipment or form-book acknowledgements with the same err_code.
  /// </summary>
  protected static void WriteGCUpgradeSkillAck(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCUpgradeSkillAck)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpgradeSkillAck), obj.GetType());
    }
    protocol.GCUpgradeSkillAck message = obj as protocol.GCUpgradeSkillAck;
    uint errCode = message.err_code;
    if (errCode != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  /// <summary>
  /// Decodes field 1 with ReadUInt32. A value that does not fit in 32 bits is handled by the
  /// reader's own rules, not by code here.
  /// </summary>
  protected static object ReadGCUpgradeSkillAck(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCUpgradeSkillAck created = new protocol.GCUpgradeSkillAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCUpgradeSkillAck)obj).err_code = reader.ReadUInt32();
          break;
        default:
          if (obj == null) {
            protocol.GCUpgradeSkillAck created = new protocol.GCUpgradeSkillAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCUpgradeSkillAck created = new protocol.GCUpgradeSkillAck();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes err_code in field 1 only when it is not zero, then appends any unknown fields, just as
  /// the other single-code acknowledgements do.
  /// </summary>
  protected static void WriteGCUpQualityAck(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCUpQualityAck)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpQualityAck), obj.GetType());
    }
    protocol.GCUpQualityAck message = obj as protocol.GCUpQualityAck;
    uint errCode = message.err_code;
    if (errCode != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  /// <summary>
  /// If obj is an existing instance and the input lacks field 1, that instance's err_code is
  /// returned unchanged, because only a present field assigns it.
  /// </summary>
  protected static object ReadGCUpQualityAck(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCUpQualityAck created = new protocol.GCUpQualityAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCUpQualityAck)obj).err_code = reader.ReadUInt32();
          break;
        default:
          if (obj == null) {
            protocol.GCUpQualityAck created = new protocol.GCUpQualityAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCUpQualityAck created = new protocol.GCUpQualityAck();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes up to three varint fields in ascending number order: err_code as 1, template_id as 2
  /// and num as 3. Each one is left out when its value is 0.
  /// </summary>
  protected static void WriteGCUseItemAck(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCUseItemAck)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUseItemAck), obj.GetType());
    }
    protocol.GCUseItemAck message = obj as protocol.GCUseItemAck;
    uint errCode = message.err_code;
    if (errCode != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
    }
    // Example: err_code 0, template_id 7 and num 2 give the bytes 0x10 0x07 0x18 0x02, with
    // nothing at all for field 1.
    uint templateId = message.template_id;
    if (templateId != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(templateId, writer);
    }
    uint num = message.num;
    if (num != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  /// <summary>
  /// Each case sets only its own property, so fields missing from the input keep their earlier or
  /// default values. On a fresh object, input holding only num returns err_code and template_id as
  /// 0.
  /// </summary>
  protected static object ReadGCUseItemAck(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCUseItemAck created = new protocol.GCUseItemAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCUseItemAck)obj).err_code = reader.ReadUInt32();
          break;
        case 2:
          if (obj == null) {
            protocol.GCUseItemAck created = new protocol.GCUseItemAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCUseItemAck)obj).template_id = reader.ReadUInt32();
          break;
        // Field 3, header byte 0x18, is num. A second occurrence replaces the first value rather
        // than adding to it.
        case 3:
          if (obj == null) {
            protocol.GCUseItemAck created = new protocol.GCUseItemAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCUseItemAck)obj).num = reader.ReadUInt32();
          break;
        default:
          if (obj == null) {
            protocol.GCUseItemAck created = new protocol.GCUseItemAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCUseItemAck created = new protocol.GCUseItemAck();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Has the same field-1 err_code layout as the other acknowledgements. The notification pair
  /// below uses identical bytes under a different message type.
  /// </summary>
  protected static void WriteGCUseScapegoatBabyAck(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCUseScapegoatBabyAck)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUseScapegoatBabyAck), obj.GetType());
    }
    protocol.GCUseScapegoatBabyAck message = obj as protocol.GCUseScapegoatBabyAck;
    uint errCode = message.err_code;
    if (errCode != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  /// <summary>
  /// Which of this reader or ReadGCUseScapegoatBabyNtf is called decides the resulting type; the
  /// bytes alone do not, since both layouts match.
  /// </summary>
  protected static object ReadGCUseScapegoatBabyAck(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCUseScapegoatBabyAck created = new protocol.GCUseScapegoatBabyAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCUseScapegoatBabyAck)obj).err_code = reader.ReadUInt32();
          break;
        default:
          if (obj == null) {
            protocol.GCUseScapegoatBabyAck created = new protocol.GCUseScapegoatBabyAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCUseScapegoatBabyAck created = new protocol.GCUseScapegoatBabyAck();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes err_code as field 1, exactly like WriteGCUseScapegoatBabyAck, so the same value
  /// produces the same bytes in either type.
  /// </summary>
  protected static void WriteGCUseScapegoatBabyNtf(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCUseScapegoatBabyNtf)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUseScapegoatBabyNtf), obj.GetType());
    }
    protocol.GCUseScapegoatBabyNtf message = obj as protocol.GCUseScapegoatBabyNtf;
    uint errCode = message.err_code;
    if (errCode != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  /// <summary>
  /// The type check happens only on the writing side; this reader accepts any bytes and fills a
  /// GCUseScapegoatBabyNtf from them.
  /// </summary>
  protected static object ReadGCUseScapegoatBabyNtf(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCUseScapegoatBabyNtf created = new protocol.GCUseScapegoatBabyNtf();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCUseScapegoatBabyNtf)obj).err_code = reader.ReadUInt32();
          break;
        default:
          if (obj == null) {
            protocol.GCUseScapegoatBabyNtf created = new protocol.GCUseScapegoatBabyNtf();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCUseScapegoatBabyNtf created = new protocol.GCUseScapegoatBabyNtf();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes err_code in field 1, omitted at 0, and then any extension data.
  /// </summary>
  protected static void WriteGCWarriorDevelopAck(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCWarriorDevelopAck)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCWarriorDevelopAck), obj.GetType());
    }
    protocol.GCWarriorDevelopAck message = obj as protocol.GCWarriorDevelopAck;
    uint errCode = message.err_code;
    if (errCode != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  /// <summary>
  /// Returns a GCWarriorDevelopAck for any input the reader can parse, including input that holds
  /// only unknown fields.
  /// </summary>
  protected static object ReadGCWarriorDevelopAck(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCWarriorDevelopAck created = new protocol.GCWarriorDevelopAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCWarriorDevelopAck)obj).err_code = reader.ReadUInt32();
          break;
        default:
          if (obj == null) {
            protocol.GCWarriorDevelopAck created = new protocol.GCWarriorDevelopAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCWarriorDevelopAck created = new protocol.GCWarriorDevelopAck();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes two varint fields, err_code as 1 and template_id as 2, each skipped when it is 0.
  /// err_code 3 with template_id 9 gives 0x08 0x03 0x10 0x09.
  /// </summary>
  protected static void WriteGCWarriorEngulfAck(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCWarriorEngulfAck)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCWarriorEngulfAck), obj.GetType());
    }
    protocol.GCWarriorEngulfAck message = obj as protocol.GCWarriorEngulfAck;
    uint errCode = message.err_code;
    if (errCode != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
    }
    uint templateId = message.template_id;
    if (templateId != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(templateId, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  /// <summary>
  /// Handles fields 1 and 2 in either order. A field 3 or higher falls through to the default
  /// branch and is stored as extension data.
  /// </summary>
  protected static object ReadGCWarriorEngulfAck(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCWarriorEngulfAck created = new protocol.GCWarriorEngulfAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCWarriorEngulfAck)obj).err_code = reader.ReadUInt32();
          break;
        case 2:
          if (obj == null) {
            protocol.GCWarriorEngulfAck created = new protocol.GCWarriorEngulfAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCWarriorEngulfAck)obj).template_id = reader.ReadUInt32();
          break;
        default:
          if (obj == null) {
            protocol.GCWarriorEngulfAck created = new protocol.GCWarriorEngulfAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    if (obj == null) {
      protocol.GCWarriorEngulfAck created = new protocol.GCWarriorEngulfAck();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// The last writer in this part has a single err_code field. A message with err_code 0 and no
  /// stored unknown fields encodes to zero bytes.
  /// </summary>
  protected static void WriteGCWorldBossAddAttackAck(object obj, ProtoBuf.ProtoWriter writer) {
    System.Type type = obj.GetType();
    if (type != typeof(protocol.GCWorldBossAddAttackAck)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCWorldBossAddAttackAck), obj.GetType());
    }
    protocol.GCWorldBossAddAttackAck message = obj as protocol.GCWorldBossAddAttackAck;
    uint errCode = message.err_code;
    if (errCode != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
  }
  /// <summary>
  /// Reading the zero-byte encoding of such a message yields a new GCWorldBossAddAttackAck with
  /// err_code 0, so the round trip keeps the default value.
  /// </summary>
  protected static object ReadGCWorldBossAddAttackAck(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1:
          if (obj == null) {
            protocol.GCWorldBossAddAttackAck created = new protocol.GCWorldBossAddAttackAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          ((protocol.GCWorldBossAddAttackAck)obj).err_code = reader.ReadUInt32();
          break;
        default:
          if (obj == null) {
            protocol.GCWorldBossAddAttackAck created = new protocol.GCWorldBossAddAttackAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
          break;
      }
    }
    // This last step gives empty input a fresh instance, matching every other reader in this part.
    if (obj == null) {
      protocol.GCWorldBossAddAttackAck created = new protocol.GCWorldBossAddAttackAck();
      ProtoBuf.ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
}
