/*
 * Converts several message types from the data namespace to and from the protobuf wire format,
 * with one static writer per type and a matching reader for most of them, all on this TypeModel
 * subclass. A container's writer loops over its list and hands each element to that element type's
 * writer, wrapped in StartSubItem and EndSubItem so the nested bytes get a length prefix. The
 * readers mirror this by calling the element reader with a null target inside StartSubItem and
 * EndSubItem. The only state shared by the calls is the ProtoWriter or ProtoReader passed in. Each
 * field header has to be written right before its value.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Writes a PBEssenceMonsterMap to the writer's current position in field order 1 to 4, then
    /// writes any unknown fields kept from an earlier read. obj must not be null, because GetType
    /// is called on it before anything else.
    /// </summary>
    protected static void WritePBEssenceMonsterMap(object obj, ProtoBuf.ProtoWriter writer) {
        // The two Type objects are compared by reference, so only the exact class passes and a
        // subclass instance is rejected. TypeModel.ThrowUnexpectedSubtype reports the mismatch
        // before any bytes are written for this message.
        if ((object)obj.GetType() != (object)typeof(data.PBEssenceMonsterMap)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBEssenceMonsterMap), obj.GetType());
        }
        data.PBEssenceMonsterMap message = obj as data.PBEssenceMonsterMap;
        uint mapId = message.map_id;
        // A zero value is left out entirely, so a reader sees zero as the default. For example,
        // map_id 5 becomes the tag byte 0x08 (field 1 shifted left by 3, wire type 0) followed by
        // the varint 0x05, and map_id 0 adds no bytes at all.
        if (mapId != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(mapId, writer);
        } else {
        }
        List<data.PBEssenceMonster> monsters = message.monsters;
        // A null list and an empty list both produce no bytes for field 2, so a reader cannot tell
        // them apart.
        if (monsters != null) {
            List<data.PBEssenceMonster> monsterList = monsters;
            foreach (data.PBEssenceMonster monster in (IEnumerable<data.PBEssenceMonster>)monsterList) {
                // Each monster gets its own header on field 2 with the length-delimited wire type,
                // so the tag byte is 0x12 for every element. This is the unpacked repeated form
                // that the do/while loop in the reader consumes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested write so the writer can put the
                // element's byte length in front of it. Each token has to be closed with the same
                // writer, and in the order the tokens were opened.
                ProtoBuf.SubItemToken monsterToken = ProtoBuf.ProtoWriter.StartSubItem(monster, writer);
                WritePBEssenceMonster(monster, writer);
                ProtoBuf.ProtoWriter.EndSubItem(monsterToken, writer);
            }
        } else {
        }
        List<data.PBInstanceMonsterStars> stars = message.stars;
        if (stars != null) {
            List<data.PBInstanceMonsterStars> starList = stars;
            // Stars follow the same pattern on field 3, after all monsters, so every field-2 entry
            // comes before any field-3 entry on the wire.
            foreach (data.PBInstanceMonsterStars star in (IEnumerable<data.PBInstanceMonsterStars>)starList) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoBuf.SubItemToken starToken = ProtoBuf.ProtoWriter.StartSubItem(star, writer);
                WritePBInstanceMonsterStars(star, writer);
                ProtoBuf.ProtoWriter.EndSubItem(starToken, writer);
            }
        } else {
        }
        uint index = message.index;
        // The index on field 4 is written last among the known fields and is left out when it is
        // zero, the same as map_id.
        if (index != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(index, writer);
        } else {
        }
        // Writes back the raw bytes of any fields that the reader did not recognise and stored on
        // the message, so unknown data read earlier is written out again after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads one PBEssenceMonsterMap from the reader's current message or sub-item. When obj is
    /// null, an instance is created the first time it is needed, and that instance is returned.
    /// When obj is not null, the fields found are set on obj. Field numbers may arrive in any
    /// order, and a later scalar value replaces an earlier one.
    /// </summary>
    protected static object ReadPBEssenceMonsterMap(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. A positive result is the field number of the next entry.
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                // The instance is created only once a field actually arrives. NoteObject registers
                // it with the reader before any field is assigned, and this step repeats in every
                // branch because any field may come first.
                if (obj == null) {
                    data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBEssenceMonsterMap).map_id = reader.ReadUInt32();
            } else if (field == 2) {
                if (obj == null) {
                    data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<data.PBEssenceMonster> monsters = (obj as data.PBEssenceMonsterMap).monsters;
                if (monsters == null) {
                    monsters = new List<data.PBEssenceMonster>();
                }
                // The current field number is kept so that TryReadFieldHeader only consumes the
                // next header when it carries that same number. Consecutive field-2 entries are
                // read in this inner loop, while a field-2 entry that appears after some other
                // field comes back through the outer loop.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes each element reader return a new PBEssenceMonster
                    // instance, so no element reuses another element's object.
                    data.PBEssenceMonster monster = (data.PBEssenceMonster)ReadPBEssenceMonster(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    monsters.Add(monster);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else if (field == 3) {
                if (obj == null) {
                    data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<data.PBInstanceMonsterStars> stars = (obj as data.PBEssenceMonsterMap).stars;
                if (stars == null) {
                    stars = new List<data.PBInstanceMonsterStars>();
                }
                int fieldNumber = reader.FieldNumber;
                do {
                    // Field 3 is read the same way as field 2. Each star sits in its own
                    // length-delimited sub-item, and StartSubItem limits the nested reader to
                    // those bytes.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBInstanceMonsterStars star = (data.PBInstanceMonsterStars)ReadPBInstanceMonsterStars(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    stars.Add(star);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else if (field == 4) {
                if (obj == null) {
                    data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBEssenceMonsterMap).index = reader.ReadUInt32();
            } else {
                // Any field number other than 1 to 4 ends up here. This also covers fields added
                // to the schema later.
                if (obj == null) {
                    data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The raw bytes of the unknown field are stored on the message through
                // IExtensible. This lets AppendExtensionData in the writer send them out again, so
                // the data is kept through a read and write round trip.
                reader.AppendExtensionData((IExtensible)obj);
            }
        }
        // With empty input the loop never runs, so a new instance with default field values is
        // created here. Because of this the method never returns null for a null obj, even when
        // the message has zero bytes.
        if (obj == null) {
            data.PBEssenceMonsterMap created = new data.PBEssenceMonsterMap();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBExpertAdvice as three varint fields: id on field 1, type on field 2 and left_time
    /// on field 3. The type check and the zero skipping work the same as in the other writers.
    /// </summary>
    protected static void WritePBExpertAdvice(object obj, ProtoBuf.ProtoWriter writer) {
        if ((object)obj.GetType() != (object)typeof(data.PBExpertAdvice)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBExpertAdvice), obj.GetType());
        }
        data.PBExpertAdvice message = obj as data.PBExpertAdvice;
        uint id = message.id;
        // Zero is left out here, so an id of 0 and a missing id read back as the same value.
        if (id != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
        } else {
        }
        uint type = message.type;
        if (type != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(type, writer);
        } else {
        }
        uint leftTime = message.left_time;
        // For example, left_time 300 is written as tag 0x18 followed by the two varint bytes 0xAC
        // 0x02, because 300 is 0b100101100 and it is split into 7-bit groups with the low group
        // first.
        if (leftTime != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(leftTime, writer);
        } else {
        }
        // Unknown fields kept from an earlier read are written after the three known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads the three varint fields of a PBExpertAdvice in any order. A field that repeats keeps
    /// the last value read, and other field numbers are stored as extension data.
    /// </summary>
    protected static object ReadPBExpertAdvice(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    data.PBExpertAdvice created = new data.PBExpertAdvice();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBExpertAdvice).id = reader.ReadUInt32();
            } else if (field == 2) {
                if (obj == null) {
                    data.PBExpertAdvice created = new data.PBExpertAdvice();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBExpertAdvice).type = reader.ReadUInt32();
            } else if (field == 3) {
                if (obj == null) {
                    data.PBExpertAdvice created = new data.PBExpertAdvice();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBExpertAdvice).left_time = reader.ReadUInt32();
            } else {
                if (obj == null) {
                    data.PBExpertAdvice created = new data.PBExpertAdvice();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((IExtensible)obj);
            }
        }
        // An empty sub-item, such as an advice whose fields were all zero when written, still
        // produces an instance with all fields at 0.
        if (obj == null) {
            data.PBExpertAdvice created = new data.PBExpertAdvice();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBExpertAdvices as one length-delimited field-1 entry per element. Each element is
    /// written through WritePBExpertAdvice, so an element whose own fields are all zero still
    /// appears as an entry with length 0.
    /// </summary>
    protected static void WritePBExpertAdvices(object obj, ProtoBuf.ProtoWriter writer) {
        if ((object)obj.GetType() != (object)typeof(data.PBExpertAdvices)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBExpertAdvices), obj.GetType());
        }
        data.PBExpertAdvices message = obj as data.PBExpertAdvices;
        List<data.PBExpertAdvice> advices = message.advices;
        if (advices != null) {
            List<data.PBExpertAdvice> adviceList = advices;
            foreach (data.PBExpertAdvice advice in (IEnumerable<data.PBExpertAdvice>)adviceList) {
                // The header is written once per element, not once per list. A list of three
                // advices therefore produces three tag bytes 0x0A, each followed by that element's
                // length and bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.SubItemToken adviceToken = ProtoBuf.ProtoWriter.StartSubItem(advice, writer);
                WritePBExpertAdvice(advice, writer);
                ProtoBuf.ProtoWriter.EndSubItem(adviceToken, writer);
            }
        } else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a PBExpertAdvices by gathering each field-1 sub-item into an element. An element of
    /// length zero still adds a default PBExpertAdvice, as ReadPBExpertAdvice returns a new
    /// instance even when it reads nothing.
    /// </summary>
    protected static object ReadPBExpertAdvices(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    data.PBExpertAdvices created = new data.PBExpertAdvices();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<data.PBExpertAdvice> advices = (obj as data.PBExpertAdvices).advices;
                if (advices == null) {
                    advices = new List<data.PBExpertAdvice>();
                }
                // Keeping fieldNumber lets this inner loop use TryReadFieldHeader to read a run of
                // consecutive field-1 entries without going back to the outer switch.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each element is read with a null target inside its own StartSubItem and
                    // EndSubItem pair, and EndSubItem checks that the reader stopped at the
                    // element's end.
                    data.PBExpertAdvice advice = (data.PBExpertAdvice)ReadPBExpertAdvice(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    advices.Add(advice);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
                if (obj == null) {
                    data.PBExpertAdvices created = new data.PBExpertAdvices();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((IExtensible)obj);
            }
        }
        if (obj == null) {
            data.PBExpertAdvices created = new data.PBExpertAdvices();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBFakeRandomInfo as two varint fields, type on field 1 and credits on field 2. A
    /// field is left out when it is zero, so a default instance writes only its extension data.
    /// </summary>
    protected static void WritePBFakeRandomInfo(object obj, ProtoBuf.ProtoWriter writer) {
        if ((object)obj.GetType() != (object)typeof(data.PBFakeRandomInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFakeRandomInfo), obj.GetType());
        }
        data.PBFakeRandomInfo message = obj as data.PBFakeRandomInfo;
        uint type = message.type;
        if (type != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(type, writer);
        } else {
        }
        uint credits = message.credits;
        // credits of 0 produces no bytes, and the reader returns 0 for it as the default. Any
        // nonzero value up to uint.MaxValue takes one to five varint bytes.
        if (credits != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(credits, writer);
        } else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a PBFakeRandomInfo from the fields present in the current message and creates the
    /// instance on first use. Field numbers other than 1 and 2 are kept as extension data, and an
    /// empty message gives an instance with both fields at 0.
    /// </summary>
    protected static object ReadPBFakeRandomInfo(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    data.PBFakeRandomInfo created = new data.PBFakeRandomInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBFakeRandomInfo).type = reader.ReadUInt32();
            } else if (field == 2) {
                if (obj == null) {
                    data.PBFakeRandomInfo created = new data.PBFakeRandomInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBFakeRandomInfo).credits = reader.ReadUInt32();
            } else {
                if (obj == null) {
                    data.PBFakeRandomInfo created = new data.PBFakeRandomInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((IExtensible)obj);
            }
        }
        if (obj == null) {
            data.PBFakeRandomInfo created = new data.PBFakeRandomInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBFakeRandomInfos as one length-delimited field-1 entry for each element of infos.
    /// Each entry is nested through WritePBFakeRandomInfo between StartSubItem and EndSubItem, and
    /// unknown fields are added at the end.
    /// </summary>
    protected static void WritePBFakeRandomInfos(object obj, ProtoBuf.ProtoWriter writer) {
        if ((object)obj.GetType() != (object)typeof(data.PBFakeRandomInfos)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFakeRandomInfos), obj.GetType());
        }
        data.PBFakeRandomInfos message = obj as data.PBFakeRandomInfos;
        List<data.PBFakeRandomInfo> infos = message.infos;
        if (infos != null) {
            List<data.PBFakeRandomInfo> infoList = infos;
            foreach (data.PBFakeRandomInfo info in (IEnumerable<data.PBFakeRandomInfo>)infoList) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.SubItemToken infoToken = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                WritePBFakeRandomInfo(info, writer);
                ProtoBuf.ProtoWriter.EndSubItem(infoToken, writer);
            }
        } else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a PBFakeRandomInfos. Each field-1 sub-item is decoded by ReadPBFakeRandomInfo into a
    /// new element, and other fields go to extension data.
    /// </summary>
    protected static object ReadPBFakeRandomInfos(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    data.PBFakeRandomInfos created = new data.PBFakeRandomInfos();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<data.PBFakeRandomInfo> infos = (obj as data.PBFakeRandomInfos).infos;
                if (infos == null) {
                    infos = new List<data.PBFakeRandomInfo>();
                }
                // Consecutive field-1 headers are consumed here one after another. The outer loop
                // picks up the next header once a different field number appears.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBFakeRandomInfo info = (data.PBFakeRandomInfo)ReadPBFakeRandomInfo(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    infos.Add(info);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else {
                if (obj == null) {
                    data.PBFakeRandomInfos created = new data.PBFakeRandomInfos();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((IExtensible)obj);
            }
        }
        if (obj == null) {
            data.PBFakeRandomInfos created = new data.PBFakeRandomInfos();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBFighter in field order 1 to 8. The uint fields are varints and nick and icon are
    /// length-delimited strings, each left out at its default.
    /// </summary>
    protected static void WritePBFighter(object obj, ProtoBuf.ProtoWriter writer) {
        if ((object)obj.GetType() != (object)typeof(data.PBFighter)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFighter), obj.GetType());
        }
        data.PBFighter message = obj as data.PBFighter;
        uint templateId = message.template_id;
        if (templateId != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(templateId, writer);
        } else {
        }
        uint pos = message.pos;
        if (pos != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(pos, writer);
        } else {
        }
        string nick = message.nick;
        // A null nick and an empty nick are both left out, so after a read and write round trip an
        // empty nick and a missing nick cannot be told apart.
        if (nick != null && nick != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(nick, writer);
        } else {
        }
        string icon = message.icon;
        // The icon follows the same rule on field 4. WriteString writes the length of the encoded
        // bytes and then the bytes.
        if (icon != null && icon != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(icon, writer);
        } else {
        }
        uint level = message.level;
        if (level != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
        } else {
        }
        uint hp = message.hp;
        // hp and max_hp are written independently on fields 6 and 8. The writer does not check
        // that hp is at most max_hp.
        if (hp != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(hp, writer);
        } else {
        }
        uint vipLevel = message.vip_level;
        if (vipLevel != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(vipLevel, writer);
        } else {
        }
        uint maxHp = message.max_hp;
        if (maxHp != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(maxHp, writer);
        } else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a PBFighter's eight known fields in any order, creating the instance on first use and
    /// keeping other field numbers as extension data. A field that is absent keeps the value obj
    /// already had, or the default on a new instance.
    /// </summary>
    protected static object ReadPBFighter(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    data.PBFighter created = new data.PBFighter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBFighter).template_id = reader.ReadUInt32();
            } else if (field == 2) {
                if (obj == null) {
                    data.PBFighter created = new data.PBFighter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBFighter).pos = reader.ReadUInt32();
            } else if (field == 3) {
                if (obj == null) {
                    data.PBFighter created = new data.PBFighter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The string is assigned only when ReadString returns a non-null value. A null
                // result leaves any existing nick in place.
                string nick = reader.ReadString();
                if (nick != null) {
                    (obj as data.PBFighter).nick = nick;
                } else {
                }
            } else if (field == 4) {
                if (obj == null) {
                    data.PBFighter created = new data.PBFighter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The icon on field 4 is read with the same null guard as nick.
                string icon = reader.ReadString();
                if (icon != null) {
                    (obj as data.PBFighter).icon = icon;
                } else {
                }
            } else if (field == 5) {
                if (obj == null) {
                    data.PBFighter created = new data.PBFighter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBFighter).level = reader.ReadUInt32();
            } else if (field == 6) {
                if (obj == null) {
                    data.PBFighter created = new data.PBFighter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBFighter).hp = reader.ReadUInt32();
            } else if (field == 7) {
                if (obj == null) {
                    data.PBFighter created = new data.PBFighter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBFighter).vip_level = reader.ReadUInt32();
            } else if (field == 8) {
                if (obj == null) {
                    data.PBFighter created = new data.PBFighter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBFighter).max_hp = reader.ReadUInt32();
            } else {
                if (obj == null) {
                    data.PBFighter created = new data.PBFighter();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((IExtensible)obj);
            }
        }
        if (obj == null) {
            data.PBFighter created = new data.PBFighter();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBFighterAllInfo. It has the same first five fields as PBFighter, then field 6 for
    /// props and field 7 for states, each element as its own length-delimited sub-item, then field
    /// 8 for valid_karmas. Elements are written in list order, and a reader that appends them in
    /// order keeps that order.
    /// </summary>
    protected static void WritePBFighterAllInfo(object obj, ProtoBuf.ProtoWriter writer) {
        if ((object)obj.GetType() != (object)typeof(data.PBFighterAllInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFighterAllInfo), obj.GetType());
        }
        data.PBFighterAllInfo message = obj as data.PBFighterAllInfo;
        uint templateId = message.template_id;
        if (templateId != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(templateId, writer);
        } else {
        }
        uint pos = message.pos;
        if (pos != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(pos, writer);
        } else {
        }
        string nick = message.nick;
        if (nick != null && nick != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(nick, writer);
        } else {
        }
        string icon = message.icon;
        if (icon != null && icon != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(icon, writer);
        } else {
        }
        uint level = message.level;
        if (level != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
        } else {
        }
        List<data.PBFighterProp> props = message.props;
        if (props != null) {
            List<data.PBFighterProp> propList = props;
            foreach (data.PBFighterProp prop in (IEnumerable<data.PBFighterProp>)propList) {
                // Every prop gets a separate field-6 header and sub-item, with WritePBFighterProp
                // filling in its contents.
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoBuf.SubItemToken propToken = ProtoBuf.ProtoWriter.StartSubItem(prop, writer);
                WritePBFighterProp(prop, writer);
                ProtoBuf.ProtoWriter.EndSubItem(propToken, writer);
            }
        } else {
        }
        List<data.PBStates> states = message.states;
        if (states != null) {
            List<data.PBStates> stateList = states;
            foreach (data.PBStates state in (IEnumerable<data.PBStates>)stateList) {
                // States are written through WritePBStates on field 7, after all props.
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoBuf.SubItemToken stateToken = ProtoBuf.ProtoWriter.StartSubItem(state, writer);
                WritePBStates(state, writer);
                ProtoBuf.ProtoWriter.EndSubItem(stateToken, writer);
            }
        } else {
        }
        // The karma list is written unpacked, with one field-8 varint header for each value. A
        // list of 3 and 7 therefore becomes the bytes 0x40 0x03 0x40 0x07 rather than one
        // length-prefixed block.
        List<uint> validKarmas = message.valid_karmas;
        if (validKarmas != null) {
            List<uint> karmaList = validKarmas;
            foreach (uint karma in (IEnumerable<uint>)karmaList) {
                // Unlike the scalar fields, a karma of zero is still written here, so zeros inside
                // the list are kept.
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(karma, writer);
            }
        } else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a PBFighterAllInfo: five scalar fields, two repeated sub-message fields and a repeated
    /// uint field that is accepted in either packed or unpacked form. Other field numbers are
    /// stored as extension data, and an empty message gives a default instance.
    /// </summary>
    protected static object ReadPBFighterAllInfo(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    data.PBFighterAllInfo created = new data.PBFighterAllInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBFighterAllInfo).template_id = reader.ReadUInt32();
            } else if (field == 2) {
                if (obj == null) {
                    data.PBFighterAllInfo created = new data.PBFighterAllInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBFighterAllInfo).pos = reader.ReadUInt32();
            } else if (field == 3) {
                if (obj == null) {
                    data.PBFighterAllInfo created = new data.PBFighterAllInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string nick = reader.ReadString();
                if (nick != null) {
                    (obj as data.PBFighterAllInfo).nick = nick;
                } else {
                }
            } else if (field == 4) {
                if (obj == null) {
                    data.PBFighterAllInfo created = new data.PBFighterAllInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string icon = reader.ReadString();
                if (icon != null) {
                    (obj as data.PBFighterAllInfo).icon = icon;
                } else {
                }
            } else if (field == 5) {
                if (obj == null) {
                    data.PBFighterAllInfo created = new data.PBFighterAllInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBFighterAllInfo).level = reader.ReadUInt32();
            } else if (field == 6) {
                if (obj == null) {
                    data.PBFighterAllInfo created = new data.PBFighterAllInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<data.PBFighterProp> props = (obj as data.PBFighterAllInfo).props;
                if (props == null) {
                    props = new List<data.PBFighterProp>();
                }
                // A run of consecutive field-6 headers is read in this inner loop, one sub-item
                // for each prop.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each prop comes from ReadPBFighterProp with a null target, so every element
                    // is a new instance.
                    data.PBFighterProp prop = (data.PBFighterProp)ReadPBFighterProp(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    props.Add(prop);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else if (field == 7) {
                if (obj == null) {
                    data.PBFighterAllInfo created = new data.PBFighterAllInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<data.PBStates> states = (obj as data.PBFighterAllInfo).states;
                if (states == null) {
                    states = new List<data.PBStates>();
                }
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // States are decoded by ReadPBStates in the same way, one sub-item for each
                    // field-7 entry.
                    data.PBStates state = (data.PBStates)ReadPBStates(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    states.Add(state);
                } while (reader.TryReadFieldHeader(fieldNumber));
            } else if (field == 8) {
                if (obj == null) {
                    data.PBFighterAllInfo created = new data.PBFighterAllInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List<uint> validKarmas = (obj as data.PBFighterAllInfo).valid_karmas;
                if (validKarmas == null) {
                    validKarmas = new List<uint>();
                }
                // The wire type of the current header decides the form. A varint header means
                // unpacked values, and the length-delimited wire type means a packed block, so the
                // reader accepts both even though the writer only produces the unpacked form.
                if (reader.WireType != ProtoBuf.WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        // In the unpacked form each value has its own field-8 header, and
                        // TryReadFieldHeader continues only while the next header is field 8
                        // again.
                        validKarmas.Add(reader.ReadUInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    // In the packed form one header is followed by a length and then varints with
                    // no headers. For example, tag 0x42, length 0x02 and bytes 0x03 0x07 add 3 and
                    // then 7.
                    ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // HasSubValue keeps the loop going until the packed block's length is used up,
                    // so an empty packed block adds no values.
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                        validKarmas.Add(reader.ReadUInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(packedToken, reader);
                }
            } else {
                // Field numbers other than 1 to 8 are stored as extension data, so they are
                // written out again in a later write.
                if (obj == null) {
                    data.PBFighterAllInfo created = new data.PBFighterAllInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((IExtensible)obj);
            }
        }
        if (obj == null) {
            data.PBFighterAllInfo created = new data.PBFighterAllInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBFighterProp as two varint fields, prop_id on field 1 and value on field 2. Both
    /// are left out when zero.
    /// </summary>
    protected static void WritePBFighterProp(object obj, ProtoBuf.ProtoWriter writer) {
        if ((object)obj.GetType() != (object)typeof(data.PBFighterProp)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBFighterProp), obj.GetType());
        }
        data.PBFighterProp message = obj as data.PBFighterProp;
        uint propId = message.prop_id;
        if (propId != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(propId, writer);
        } else {
        }
        uint value = message.value;
        // A value of 0 is not written, so a reader gives 0 for that field whether it was zero or
        // never set.
        if (value != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        } else {
        }
        // Any unknown fields kept on the message are written after value, completing the nested
        // item that the caller opened with StartSubItem.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
