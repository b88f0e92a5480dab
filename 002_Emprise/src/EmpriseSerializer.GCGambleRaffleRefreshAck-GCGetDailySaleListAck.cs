public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Decodes a GCGambleRaffleRefreshAck from the reader, merging into value when the caller
    /// passes an existing instance. Field 1 carries a varint error code and field 2 carries a
    /// repeated, length-delimited loot reward entry.
    /// </summary>
    protected static object ReadGCGambleRaffleRefreshAck(object value, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the input or of the current sub-item, so the
        // loop stops exactly at this message's boundary. Each pass handles one field header and
        // its payload.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The instance is created on the first field only, so a caller-supplied value is
            // reused for merging. NoteObject registers the new object with the reader before any
            // nested read can run.
            if (value == null) {
                protocol.GCGambleRaffleRefreshAck created = new protocol.GCGambleRaffleRefreshAck();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // The cast cannot fail for a created instance. A caller-supplied value of another type
            // would throw here.
            protocol.GCGambleRaffleRefreshAck message = (protocol.GCGambleRaffleRefreshAck)value;
            switch (field) {
                case 1:
                    message.err_code = reader.ReadUInt32();
                    break;
                case 2:
                    System.Collections.Generic.List<data.PBLootReward> loots = message.loots ?? new System.Collections.Generic.List<data.PBLootReward>();
                    int fieldNumber = reader.FieldNumber;
                    // A repeated message field arrives as several field-2 entries. The do/while
                    // consumes a contiguous run of them in one pass. If other fields are
                    // interleaved, the outer loop comes back to this case for the next run.
                    do {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. ReadPBLootReward therefore sees only this element's bytes, and
                        // its own header loop ends at the element's end.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes ReadPBLootReward build a fresh reward for each
                        // element instead of merging it into an earlier one, so each entry stays a
                        // separate object.
                        data.PBLootReward loot = (data.PBLootReward)ReadPBLootReward(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        loots.Add(loot);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    // Unrecognised field numbers are kept on the message as extension data. This
                    // lets a later write emit them again instead of dropping them.
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // An empty payload never enters the loop. Creating a default instance here means the
        // method never returns null: a zero-length sub-item still yields a message whose err_code
        // is 0.
        if (value == null) {
            protocol.GCGambleRaffleRefreshAck created = new protocol.GCGambleRaffleRefreshAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes a GCGameSettingChangeNtf. The exact-type check rejects subclasses, because this
    /// writer emits only the three fields declared on this type, and a subtype's extra members
    /// would be silently lost.
    /// </summary>
    protected static void WriteGCGameSettingChangeNtf(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.GCGameSettingChangeNtf)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGameSettingChangeNtf), value.GetType());
        }
        protocol.GCGameSettingChangeNtf message = value as protocol.GCGameSettingChangeNtf;
        // Zero is the protobuf default, so it is left out, and a reader that sees no field 1
        // leaves id at 0. For example, with id = 7 the output is tag byte 0x08 ((1 << 3) | 0 for
        // varint) followed by 0x07.
        if (message.id != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(message.id, writer);
        }
        // The same default rule applies to int_val. With int_val = 300, the output is tag 0x10 ((2
        // << 3) | 0) followed by the two varint bytes 0xAC 0x02.
        if (message.int_val != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(message.int_val, writer);
        }
        // Null and empty strings are both skipped, so a decoder cannot tell them apart. Either one
        // reads back as whatever initial value str_val has.
        string text = message.str_val;
        if (!string.IsNullOrEmpty(text)) {
            // Field 3 with the length-delimited wire type gives tag byte 0x1A. WriteString then
            // writes the UTF-8 byte count, followed by the bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(text, writer);
        }
        // Runs after the known fields, so any preserved unknown fields follow them in the output.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Mirrors WriteGCGameSettingChangeNtf: fields 1 to 3 map back to id, int_val and str_val. If
    /// the same scalar field appears twice, the later value overwrites the earlier one.
    /// </summary>
    protected static object ReadGCGameSettingChangeNtf(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                protocol.GCGameSettingChangeNtf created = new protocol.GCGameSettingChangeNtf();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            protocol.GCGameSettingChangeNtf message = (protocol.GCGameSettingChangeNtf)value;
            switch (field) {
                case 1:
                    message.id = reader.ReadUInt32();
                    break;
                case 2:
                    message.int_val = reader.ReadUInt32();
                    break;
                case 3:
                    string text = reader.ReadString();
                    // The null check means a merged message keeps its current str_val unless the
                    // stream supplies a string.
                    if (text != null) {
                        message.str_val = text;
                    }
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // A message with no fields decodes to a new instance with id and int_val at 0, so callers
        // always get an object back.
        if (value == null) {
            protocol.GCGameSettingChangeNtf created = new protocol.GCGameSettingChangeNtf();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes the two varint fields of a GCGemInEquipSyntheticAck. With err_code and index both 0,
    /// no known field is written, and the output holds only any extension data.
    /// </summary>
    protected static void WriteGCGemInEquipSyntheticAck(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.GCGemInEquipSyntheticAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGemInEquipSyntheticAck), value.GetType());
        }
        protocol.GCGemInEquipSyntheticAck message = value as protocol.GCGemInEquipSyntheticAck;
        if (message.err_code != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(message.err_code, writer);
        }
        // index follows the same default rule as err_code. An index of 0 sent by the server reads
        // back as 0 because nothing is written.
        if (message.index != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(message.index, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads err_code and index back from fields 1 and 2. Any other number is kept as extension
    /// data, and an empty input yields a new instance with both values at 0.
    /// </summary>
    protected static object ReadGCGemInEquipSyntheticAck(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                protocol.GCGemInEquipSyntheticAck created = new protocol.GCGemInEquipSyntheticAck();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            protocol.GCGemInEquipSyntheticAck message = (protocol.GCGemInEquipSyntheticAck)value;
            switch (field) {
                case 1:
                    message.err_code = reader.ReadUInt32();
                    break;
                case 2:
                    message.index = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            protocol.GCGemInEquipSyntheticAck created = new protocol.GCGemInEquipSyntheticAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes err_code, then the id as a nested PBUniqueId sub-message under field 2 when id is
    /// set.
    /// </summary>
    protected static void WriteGCGemInlayAck(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.GCGemInlayAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGemInlayAck), value.GetType());
        }
        protocol.GCGemInlayAck message = value as protocol.GCGemInlayAck;
        if (message.err_code != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(message.err_code, writer);
        }
        data.PBUniqueId id = message.id;
        if (id != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // StartSubItem reserves the length prefix and EndSubItem fills it in once the size is
            // known. WritePBUniqueId must run between them, and the token must go back to the
            // matching EndSubItem.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(id, writer);
            WritePBUniqueId(id, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a GCGemInlayAck: a varint err_code under field 1 and a PBUniqueId sub-message under
    /// field 2.
    /// </summary>
    protected static object ReadGCGemInlayAck(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                protocol.GCGemInlayAck created = new protocol.GCGemInlayAck();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            protocol.GCGemInlayAck message = (protocol.GCGemInlayAck)value;
            switch (field) {
                case 1:
                    message.err_code = reader.ReadUInt32();
                    break;
                case 2:
                    // The current id is passed to ReadPBUniqueId, so a second field-2 occurrence
                    // merges into the same object rather than replacing it, as protobuf specifies
                    // for singular message fields.
                    data.PBUniqueId existing = message.id;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBUniqueId id = (data.PBUniqueId)ReadPBUniqueId(existing, reader);
                    // EndSubItem checks that the nested read consumed exactly the declared length
                    // and restores the outer limit. Without it, every following field would be
                    // read from the wrong offset.
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // id is assigned only when the result is non-null, so an id already on the
                    // message is kept if the nested read returns nothing.
                    if (id != null) {
                        message.id = id;
                    }
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            protocol.GCGemInlayAck created = new protocol.GCGemInlayAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes only err_code and extension data. An err_code of 0 produces no known field at all.
    /// </summary>
    protected static void WriteGCGemSyntheticAck(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.GCGemSyntheticAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGemSyntheticAck), value.GetType());
        }
        protocol.GCGemSyntheticAck message = value as protocol.GCGemSyntheticAck;
        if (message.err_code != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(message.err_code, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field 1 into err_code. Every other field number goes to extension data, and an empty
    /// input yields a new instance with err_code 0.
    /// </summary>
    protected static object ReadGCGemSyntheticAck(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                protocol.GCGemSyntheticAck created = new protocol.GCGemSyntheticAck();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            protocol.GCGemSyntheticAck message = (protocol.GCGemSyntheticAck)value;
            switch (field) {
                case 1:
                    message.err_code = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            protocol.GCGemSyntheticAck created = new protocol.GCGemSyntheticAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Uses the same wire layout as WriteGCGemInlayAck: varint err_code under field 1 (tag 0x08)
    /// and a PBUniqueId sub-message under field 2 (tag 0x12).
    /// </summary>
    protected static void WriteGCGemUnInlayAck(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.GCGemUnInlayAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGemUnInlayAck), value.GetType());
        }
        protocol.GCGemUnInlayAck message = value as protocol.GCGemUnInlayAck;
        if (message.err_code != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(message.err_code, writer);
        }
        data.PBUniqueId id = message.id;
        if (id != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(id, writer);
            WritePBUniqueId(id, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes the un-inlay acknowledgement. A repeated field 2 is merged into the existing id, and
    /// a null nested result leaves id unchanged.
    /// </summary>
    protected static object ReadGCGemUnInlayAck(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                protocol.GCGemUnInlayAck created = new protocol.GCGemUnInlayAck();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            protocol.GCGemUnInlayAck message = (protocol.GCGemUnInlayAck)value;
            switch (field) {
                case 1:
                    message.err_code = reader.ReadUInt32();
                    break;
                case 2:
                    data.PBUniqueId existing = message.id;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBUniqueId id = (data.PBUniqueId)ReadPBUniqueId(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (id != null) {
                        message.id = id;
                    }
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            protocol.GCGemUnInlayAck created = new protocol.GCGemUnInlayAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// The message has a single known field: the activity info sub-message under field 1, with tag
    /// byte 0x0A ((1 &lt;&lt; 3) | 2). A null info writes nothing but extension data.
    /// </summary>
    protected static void WriteGCGetActivityInfoAck(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.GCGetActivityInfoAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetActivityInfoAck), value.GetType());
        }
        protocol.GCGetActivityInfoAck message = value as protocol.GCGetActivityInfoAck;
        data.PBActivityInfoUnitDB info = message.info;
        if (info != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
            WritePBActivityInfoUnitDB(info, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a GCGetActivityInfoAck. Its only known field is the PBActivityInfoUnitDB
    /// sub-message.
    /// </summary>
    protected static object ReadGCGetActivityInfoAck(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                protocol.GCGetActivityInfoAck created = new protocol.GCGetActivityInfoAck();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            protocol.GCGetActivityInfoAck message = (protocol.GCGetActivityInfoAck)value;
            switch (field) {
                case 1:
                    // The current info is handed to ReadPBActivityInfoUnitDB, so the contents of
                    // several field-1 occurrences combine into one object.
                    data.PBActivityInfoUnitDB existing = message.info;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBActivityInfoUnitDB info = (data.PBActivityInfoUnitDB)ReadPBActivityInfoUnitDB(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (info != null) {
                        message.info = info;
                    }
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            protocol.GCGetActivityInfoAck created = new protocol.GCGetActivityInfoAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes err_code under field 1 and billno as a string under field 2. The bill number is left
    /// out when it is null or empty.
    /// </summary>
    protected static void WriteGCGetAppStoreBillStatusAck(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.GCGetAppStoreBillStatusAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetAppStoreBillStatusAck), value.GetType());
        }
        protocol.GCGetAppStoreBillStatusAck message = value as protocol.GCGetAppStoreBillStatusAck;
        if (message.err_code != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(message.err_code, writer);
        }
        string billNo = message.billno;
        if (!string.IsNullOrEmpty(billNo)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(billNo, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    protected static object ReadGCGetAppStoreBillStatusAck(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                protocol.GCGetAppStoreBillStatusAck created = new protocol.GCGetAppStoreBillStatusAck();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            protocol.GCGetAppStoreBillStatusAck message = (protocol.GCGetAppStoreBillStatusAck)value;
            switch (field) {
                case 1:
                    message.err_code = reader.ReadUInt32();
                    break;
                case 2:
                    // ReadString returns the decoded UTF-8 text of the length-delimited payload.
                    // The null check leaves a merged message's billno untouched otherwise.
                    string billNo = reader.ReadString();
                    if (billNo != null) {
                        message.billno = billNo;
                    }
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            protocol.GCGetAppStoreBillStatusAck created = new protocol.GCGetAppStoreBillStatusAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes type under field 1, then one field-2 entry per rank item, each a separate
    /// length-delimited sub-message in list order. A null list and an empty list both write nothing
    /// for field 2.
    /// </summary>
    protected static void WriteGCGetBloodFightRankAck(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.GCGetBloodFightRankAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetBloodFightRankAck), value.GetType());
        }
        protocol.GCGetBloodFightRankAck message = value as protocol.GCGetBloodFightRankAck;
        if (message.type != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(message.type, writer);
        }
        System.Collections.Generic.List<data.PBBloodFightRankItem> ranks = message.rank;
        if (ranks != null) {
            foreach (data.PBBloodFightRankItem item in ranks) {
                // The header is written again for every item because repeated message fields are
                // not packed: three items produce three 0x12 tags, each with its own length
                // prefix.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WritePBBloodFightRankItem(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a GCGetBloodFightRankAck: type from field 1 and rank items from repeated field 2.
    /// </summary>
    protected static object ReadGCGetBloodFightRankAck(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                protocol.GCGetBloodFightRankAck created = new protocol.GCGetBloodFightRankAck();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            protocol.GCGetBloodFightRankAck message = (protocol.GCGetBloodFightRankAck)value;
            switch (field) {
                case 1:
                    message.type = reader.ReadUInt32();
                    break;
                case 2:
                    System.Collections.Generic.List<data.PBBloodFightRankItem> ranks = message.rank ?? new System.Collections.Generic.List<data.PBBloodFightRankItem>();
                    // The current field number is captured so TryReadFieldHeader can keep
                    // consuming headers only while they repeat field 2.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each rank item is decoded into a fresh object because null is passed, so
                        // no element shares state with another.
                        data.PBBloodFightRankItem item = (data.PBBloodFightRankItem)ReadPBBloodFightRankItem(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        ranks.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            protocol.GCGetBloodFightRankAck created = new protocol.GCGetBloodFightRankAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes err_code and, when set, a PBLootReward sub-message under field 2. A null reward emits
    /// no tag for that field.
    /// </summary>
    protected static void WriteGCGetCdKeyGiftAck(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.GCGetCdKeyGiftAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetCdKeyGiftAck), value.GetType());
        }
        protocol.GCGetCdKeyGiftAck message = value as protocol.GCGetCdKeyGiftAck;
        if (message.err_code != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(message.err_code, writer);
        }
        data.PBLootReward reward = message.reward;
        if (reward != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
            WritePBLootReward(reward, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a GCGetCdKeyGiftAck. The reward sub-message under field 2 merges into any reward
    /// already on the message.
    /// </summary>
    protected static object ReadGCGetCdKeyGiftAck(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                protocol.GCGetCdKeyGiftAck created = new protocol.GCGetCdKeyGiftAck();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            protocol.GCGetCdKeyGiftAck message = (protocol.GCGetCdKeyGiftAck)value;
            switch (field) {
                case 1:
                    message.err_code = reader.ReadUInt32();
                    break;
                case 2:
                    data.PBLootReward existing = message.reward;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing the existing reward makes repeated field-2 occurrences merge into
                    // one PBLootReward, unlike the repeated loots decoding above, where each
                    // element starts from null.
                    data.PBLootReward reward = (data.PBLootReward)ReadPBLootReward(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (reward != null) {
                        message.reward = reward;
                    }
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            protocol.GCGetCdKeyGiftAck created = new protocol.GCGetCdKeyGiftAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Same wire layout as WriteGCGetAppStoreBillStatusAck: varint err_code under field 1 and a
    /// billno string under field 2 that is skipped when null or empty.
    /// </summary>
    protected static void WriteGCGetWelmeriaBillStatusAck(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.GCGetWelmeriaBillStatusAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetWelmeriaBillStatusAck), value.GetType());
        }
        protocol.GCGetWelmeriaBillStatusAck message = value as protocol.GCGetWelmeriaBillStatusAck;
        if (message.err_code != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(message.err_code, writer);
        }
        string billNo = message.billno;
        if (!string.IsNullOrEmpty(billNo)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(billNo, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes err_code and billno. Unknown fields become extension data, and an empty input still
    /// returns a new instance.
    /// </summary>
    protected static object ReadGCGetWelmeriaBillStatusAck(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                protocol.GCGetWelmeriaBillStatusAck created = new protocol.GCGetWelmeriaBillStatusAck();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            protocol.GCGetWelmeriaBillStatusAck message = (protocol.GCGetWelmeriaBillStatusAck)value;
            switch (field) {
                case 1:
                    message.err_code = reader.ReadUInt32();
                    break;
                case 2:
                    // Assigns billno only for a non-null string, matching the other string fields
                    // in this class.
                    string billNo = reader.ReadString();
                    if (billNo != null) {
                        message.billno = billNo;
                    }
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            protocol.GCGetWelmeriaBillStatusAck created = new protocol.GCGetWelmeriaBillStatusAck();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes the daily sale list as a PBDailySaleListDB sub-message under field 1 (tag 0x0A) when
    /// it is set, then any extension data. A null list produces only the extension bytes.
    /// </summary>
    protected static void WriteGCGetDailySaleListAck(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(protocol.GCGetDailySaleListAck)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetDailySaleListAck), value.GetType());
        }
        protocol.GCGetDailySaleListAck message = value as protocol.GCGetDailySaleListAck;
        data.PBDailySaleListDB list = message.list;
        if (list != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(list, writer);
            // WritePBDailySaleListDB has to run between StartSubItem and EndSubItem so that its
            // bytes are counted in the length prefix for field 1.
            WritePBDailySaleListDB(list, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
