/*
 * Translates a set of game protocol messages between objects and the protobuf wire format, with
 * one Write/Read pair per message type built on protobuf-net's ProtoWriter and ProtoReader. Each
 * writer checks the exact runtime type, emits only non-zero scalar fields and non-null nested
 * messages, and hands each nested message to the matching WritePB… method inside a length-prefixed
 * sub-item. It then re-emits any unknown fields kept on the object. Each reader loops over field
 * headers until the current message or sub-item ends, creates its target object on the first field
 * it sees, and passes nested messages already on the object back in to be merged. Unrecognised
 * fields are stored as extension data, and every reader returns a non-null object, even for an
 * empty message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class EmpriseSerializer: TypeModel
{

    /// <summary>
    /// Reads a message whose only known field, 1, is a nested PBFakeRandomInfos. When value is
    /// non-null, the fields read land on that object rather than a fresh one. For example, a caller
    /// passing an instance whose fake_random_infos is already set has that same nested object
    /// handed to ReadPBFakeRandomInfos along with the new bytes.
    /// </summary>
    protected static object ReadGCSynFakeRandomInfosNtf(object value, ProtoReader source)
    {
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. A field that appears more than once is processed again each time it appears.
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    // The object is only built once a field actually arrives. NoteObject registers
                    // the new instance with the reader right after construction, before any nested
                    // content is read.
                    if (value == null)
                    {
                        value = new protocol.GCSynFakeRandomInfosNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    object hold = value;
                    // The current nested value is passed to the nested reader, so a second
                    // occurrence of field 1 is read into the same object instead of starting from
                    // nothing.
                    global::data.PBFakeRandomInfos oldVal = ((protocol.GCSynFakeRandomInfosNtf)value).fake_random_infos;
                    // StartSubItem reads the length prefix and limits the nested reader to that
                    // many bytes. EndSubItem must follow with the same token so the outer loop
                    // resumes right after the nested message.
                    SubItemToken innSubToken = ProtoReader.StartSubItem(source);
                    global::data.PBFakeRandomInfos newVal = (data.PBFakeRandomInfos)ReadPBFakeRandomInfos(oldVal, source);
                    ProtoReader.EndSubItem(innSubToken, source); 
                    // Only a non-null result replaces the field, so a null from the nested reader
                    // leaves the previous value in place.
                    if (newVal != null) 
                    {
                        ((protocol.GCSynFakeRandomInfosNtf)hold).fake_random_infos = newVal;
                    }
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCSynFakeRandomInfosNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    // Any field number other than the known ones is kept as raw extension data on
                    // the object. The cast requires the message type to implement IExtensible. The
                    // matching writer re-emits this data, so unknown fields survive a read-write
                    // round trip.
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        // A message with no fields at all, such as a zero-length payload, still yields a new,
        // registered instance, so the caller never receives null.
        if (value == null) {
            value = new protocol.GCSynFakeRandomInfosNtf();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Serialises the two uint fields of the icon-show acknowledgement as varints on fields 1 and
    /// 2.
    /// </summary>
    protected static void WriteGCSysIconShowAck(object value, ProtoWriter dest)
    {
        // Compares the exact runtime type, so even a subclass of the expected message is rejected
        // with an exception rather than written with this layout.
        if (value.GetType() != typeof(protocol.GCSysIconShowAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSysIconShowAck), value.GetType());
        }
        protocol.GCSysIconShowAck obj = value as protocol.GCSysIconShowAck;
        uint valId = obj.id;
        // Zero is treated as absent and is not written. For example, id 0 and type 3 produce only
        // the header byte 0x10 (field 2, varint) followed by 0x03.
        if (valId != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valId, dest);
        }
        uint valType = obj.type;
        if (valType != default(uint))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valType, dest);
        }
        // Writes back the unknown fields collected by the reader, after all known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the icon-show acknowledgement. Fields 1 and 2 are plain varints assigned directly, so
    /// when a field repeats, the last value read wins. A field absent from the bytes keeps whatever
    /// the passed-in object already held, which is 0 on a fresh instance.
    /// </summary>
    protected static object ReadGCSysIconShowAck(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCSysIconShowAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((protocol.GCSysIconShowAck)value).id = source.ReadUInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new protocol.GCSysIconShowAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((protocol.GCSysIconShowAck)value).type = source.ReadUInt32();
                    break;
                // Any field number other than 1 and 2 ends up here and is stored rather than
                // dropped.
                default:
                    if (value == null)
                    {
                        value = new protocol.GCSysIconShowAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.GCSysIconShowAck();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the monster-fight test acknowledgement: err_code as a varint on field 1 when
    /// non-zero, then procedure as a length-delimited nested message on field 2 when not null.
    /// </summary>
    protected static void WriteGCTestMonsterFightAck(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(protocol.GCTestMonsterFightAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCTestMonsterFightAck), value.GetType());
        }
        protocol.GCTestMonsterFightAck obj = value as protocol.GCTestMonsterFightAck;
        uint valErrCode = obj.err_code;
        // An err_code of 0 is omitted, so a reader building a fresh object sees 0 again only
        // because of the field's default value.
        if (valErrCode != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valErrCode, dest);
        }
        data.PBFightProcedure childValProcedure = obj.procedure;
        if (childValProcedure != null)
        {
            // WireType.String marks a length-delimited field. For field 2 the header byte is 0x12,
            // followed by the byte length of the nested message and then its bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested write so the writer can supply the
            // length prefix. The WritePBFightProcedure call must sit between them.
            SubItemToken tok = ProtoWriter.StartSubItem(childValProcedure, dest);
            WritePBFightProcedure(childValProcedure, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the monster-fight acknowledgement, assigning err_code directly and passing any
    /// procedure the object already has to the nested reader for field 2.
    /// </summary>
    protected static object ReadGCTestMonsterFightAck(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCTestMonsterFightAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((protocol.GCTestMonsterFightAck)value).err_code = source.ReadUInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new protocol.GCTestMonsterFightAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The nested procedure is read starting from the existing value, and the
                    // result is stored through hold only when it is not null.
                    object hold = value;
                    global::data.PBFightProcedure oldVal = ((protocol.GCTestMonsterFightAck)value).procedure;
                    SubItemToken innSubToken = ProtoReader.StartSubItem(source);
                    global::data.PBFightProcedure newVal = (data.PBFightProcedure)ReadPBFightProcedure(oldVal, source);
                    ProtoReader.EndSubItem(innSubToken, source); 
                    if (newVal != null) 
                    {
                        ((protocol.GCTestMonsterFightAck)hold).procedure = newVal;
                    }
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCTestMonsterFightAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.GCTestMonsterFightAck();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the timing-reward change notification, whose single known field is the nested infos
    /// message on field 1. When infos is null, only extension data (if any) is written, so the
    /// payload can be empty.
    /// </summary>
    protected static void WriteGCTimingRewardChangeNft(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(protocol.GCTimingRewardChangeNft))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCTimingRewardChangeNft), value.GetType());
        }
        protocol.GCTimingRewardChangeNft obj = value as protocol.GCTimingRewardChangeNft;
        // A null infos is skipped entirely rather than written as an empty nested message.
        data.PBTimingRewardInfo childValInfos = obj.infos;
        if (childValInfos != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken tok = ProtoWriter.StartSubItem(childValInfos, dest);
            WritePBTimingRewardInfo(childValInfos, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the timing-reward change notification. Each occurrence of field 1 is read by
    /// ReadPBTimingRewardInfo starting from the infos object already present.
    /// </summary>
    protected static object ReadGCTimingRewardChangeNft(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCTimingRewardChangeNft();
                        ProtoReader.NoteObject(value, source);
                    }
                    object hold = value;
                    global::data.PBTimingRewardInfo oldVal = ((protocol.GCTimingRewardChangeNft)value).infos;
                    SubItemToken innSubToken = ProtoReader.StartSubItem(source);
                    global::data.PBTimingRewardInfo newVal = (data.PBTimingRewardInfo)ReadPBTimingRewardInfo(oldVal, source);
                    ProtoReader.EndSubItem(innSubToken, source); 
                    if (newVal != null) 
                    {
                        ((protocol.GCTimingRewardChangeNft)hold).infos = newVal;
                    }
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCTimingRewardChangeNft();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.GCTimingRewardChangeNft();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the timing-sale purchase acknowledgement: a non-zero err_code on field 1, followed by
    /// the loot reward as a nested message on field 2 when present.
    /// </summary>
    protected static void WriteGCTimingSaleBuyAck(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(protocol.GCTimingSaleBuyAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCTimingSaleBuyAck), value.GetType());
        }
        protocol.GCTimingSaleBuyAck obj = value as protocol.GCTimingSaleBuyAck;
        // For example, err_code 5 is written as header byte 0x08 (field 1, varint) and value byte
        // 0x05, while err_code 0 contributes no bytes.
        uint valErrCode = obj.err_code;
        if (valErrCode != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valErrCode, dest);
        }
        data.PBLootReward childValLoot = obj.loot;
        if (childValLoot != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken tok = ProtoWriter.StartSubItem(childValLoot, dest);
            WritePBLootReward(childValLoot, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the timing-sale purchase acknowledgement. A loot object already on the passed-in
    /// instance is handed to ReadPBLootReward rather than being discarded.
    /// </summary>
    protected static object ReadGCTimingSaleBuyAck(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCTimingSaleBuyAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((protocol.GCTimingSaleBuyAck)value).err_code = source.ReadUInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new protocol.GCTimingSaleBuyAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    object hold = value;
                    global::data.PBLootReward oldVal = ((protocol.GCTimingSaleBuyAck)value).loot;
                    SubItemToken innSubToken = ProtoReader.StartSubItem(source);
                    global::data.PBLootReward newVal = (data.PBLootReward)ReadPBLootReward(oldVal, source);
                    ProtoReader.EndSubItem(innSubToken, source); 
                    if (newVal != null) 
                    {
                        ((protocol.GCTimingSaleBuyAck)hold).loot = newVal;
                    }
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCTimingSaleBuyAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.GCTimingSaleBuyAck();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the equip-uninstall acknowledgement, which has one known field: err_code as a varint
    /// on field 1, skipped when zero.
    /// </summary>
    protected static void WriteGCUninstallEquipAck(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(protocol.GCUninstallEquipAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUninstallEquipAck), value.GetType());
        }
        protocol.GCUninstallEquipAck obj = value as protocol.GCUninstallEquipAck;
        uint valErrCode = obj.err_code;
        if (valErrCode != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valErrCode, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the equip-uninstall acknowledgement. Because a zero err_code is never written, a
    /// payload holding only extension data, or nothing at all, leaves err_code at its prior value.
    /// </summary>
    protected static object ReadGCUninstallEquipAck(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCUninstallEquipAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((protocol.GCUninstallEquipAck)value).err_code = source.ReadUInt32();
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCUninstallEquipAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.GCUninstallEquipAck();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the skill-uninstall acknowledgement with the same single-field layout as the
    /// equip-uninstall one: field 1 carries a non-zero err_code.
    /// </summary>
    protected static void WriteGCUninstallSkillAck(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(protocol.GCUninstallSkillAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUninstallSkillAck), value.GetType());
        }
        protocol.GCUninstallSkillAck obj = value as protocol.GCUninstallSkillAck;
        uint valErrCode = obj.err_code;
        if (valErrCode != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valErrCode, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the skill-uninstall acknowledgement. Field 1 sets err_code, and every other field
    /// number is preserved as extension data.
    /// </summary>
    protected static object ReadGCUninstallSkillAck(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCUninstallSkillAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((protocol.GCUninstallSkillAck)value).err_code = source.ReadUInt32();
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCUninstallSkillAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.GCUninstallSkillAck();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the scapegoat-unuse acknowledgement. Only a non-zero err_code on field 1 and any
    /// stored extension data reach the stream.
    /// </summary>
    protected static void WriteGCUnuseScapegoatBabyAck(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(protocol.GCUnuseScapegoatBabyAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUnuseScapegoatBabyAck), value.GetType());
        }
        protocol.GCUnuseScapegoatBabyAck obj = value as protocol.GCUnuseScapegoatBabyAck;
        uint valErrCode = obj.err_code;
        if (valErrCode != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valErrCode, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the scapegoat-unuse acknowledgement, creating the object only when a field arrives and
    /// returning a new instance when the payload is empty.
    /// </summary>
    protected static object ReadGCUnuseScapegoatBabyAck(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCUnuseScapegoatBabyAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((protocol.GCUnuseScapegoatBabyAck)value).err_code = source.ReadUInt32();
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCUnuseScapegoatBabyAck();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.GCUnuseScapegoatBabyAck();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the warrior property update: the warrior id as a varint on field 1 when non-zero,
    /// then every entry of props as its own field-2 nested message.
    /// </summary>
    protected static void WriteGCUpdateBaseWarriorIntPropNtf(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(protocol.GCUpdateBaseWarriorIntPropNtf))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpdateBaseWarriorIntPropNtf), value.GetType());
        }
        protocol.GCUpdateBaseWarriorIntPropNtf obj = value as protocol.GCUpdateBaseWarriorIntPropNtf;
        uint valWarrior = obj.warrior;
        if (valWarrior != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valWarrior, dest);
        }
        // A null props list writes nothing for field 2, and so does an empty list.
        List<data.PBUIntPair> valProps = obj.props;
        if (valProps != null)
        {
            List<data.PBUIntPair> list = valProps;
            foreach (data.PBUIntPair item in list)
            {
                // Each list element gets its own header and length prefix rather than sharing one
                // packed block. For example, a list of three pairs produces three consecutive
                // field-2 entries, each wrapped by StartSubItem and EndSubItem around
                // WritePBUIntPair.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken tok = ProtoWriter.StartSubItem(item, dest);
                WritePBUIntPair(item, dest);
                ProtoWriter.EndSubItem(tok, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the warrior property update. Field 1 sets warrior, while field 2 is a repeated nested
    /// message whose entries are read as PBUIntPair objects and added to a list.
    /// </summary>
    protected static object ReadGCUpdateBaseWarriorIntPropNtf(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCUpdateBaseWarriorIntPropNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((protocol.GCUpdateBaseWarriorIntPropNtf)value).warrior = source.ReadUInt32();
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new protocol.GCUpdateBaseWarriorIntPropNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    // When props already holds a list, new elements are appended after the
                    // elements it already contains.
                    List<data.PBUIntPair> list = ((protocol.GCUpdateBaseWarriorIntPropNtf)value).props;
                    if (list == null) {
                        list = new List<data.PBUIntPair>();
                    }
                    // The field number is remembered so the loop below can keep consuming
                    // consecutive entries of the same repeated field without returning to the
                    // outer switch.
                    int num = source.FieldNumber;
                    // The loop runs at least once, for the header already read. TryReadFieldHeader
                    // consumes the next header only when it matches num, so three back-to-back
                    // field-2 entries are read in one pass. A different field number ends the loop
                    // and is left for the outer loop.
                    do {
                        List<data.PBUIntPair> parent = list;
                        SubItemToken innSubToken = ProtoReader.StartSubItem(source);
                        // Each element is read with null as its starting value, so every entry
                        // becomes a separate new object rather than being merged into a previous
                        // one.
                        data.PBUIntPair newVal = (data.PBUIntPair)ReadPBUIntPair(null, source);
                        ProtoReader.EndSubItem(innSubToken, source); 
                        parent.Add(newVal);
                    }
                    while (source.TryReadFieldHeader(num));
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCUpdateBaseWarriorIntPropNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.GCUpdateBaseWarriorIntPropNtf();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the card-warrior update notification, carrying card as a nested message on field 1
    /// when it is not null.
    /// </summary>
    protected static void WriteGCUpdateCardWarriorNtf(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(protocol.GCUpdateCardWarriorNtf))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpdateCardWarriorNtf), value.GetType());
        }
        protocol.GCUpdateCardWarriorNtf obj = value as protocol.GCUpdateCardWarriorNtf;
        data.PBCardWarrior childValCard = obj.card;
        if (childValCard != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken tok = ProtoWriter.StartSubItem(childValCard, dest);
            WritePBCardWarrior(childValCard, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the card-warrior update notification, handing any existing card to ReadPBCardWarrior
    /// for field 1.
    /// </summary>
    protected static object ReadGCUpdateCardWarriorNtf(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCUpdateCardWarriorNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    object hold = value;
                    global::data.PBCardWarrior oldVal = ((protocol.GCUpdateCardWarriorNtf)value).card;
                    SubItemToken innSubToken = ProtoReader.StartSubItem(source);
                    global::data.PBCardWarrior newVal = (data.PBCardWarrior)ReadPBCardWarrior(oldVal, source);
                    ProtoReader.EndSubItem(innSubToken, source); 
                    // A null result leaves card as it was.
                    if (newVal != null) 
                    {
                        ((protocol.GCUpdateCardWarriorNtf)hold).card = newVal;
                    }
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCUpdateCardWarriorNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.GCUpdateCardWarriorNtf();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the equipment update notification, with equip as a nested message on field 1 when not
    /// null.
    /// </summary>
    protected static void WriteGCUpdateEquipNtf(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(protocol.GCUpdateEquipNtf))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpdateEquipNtf), value.GetType());
        }
        protocol.GCUpdateEquipNtf obj = value as protocol.GCUpdateEquipNtf;
        data.PBEquip childValEquip = obj.equip;
        if (childValEquip != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken tok = ProtoWriter.StartSubItem(childValEquip, dest);
            WritePBEquip(childValEquip, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the equipment update notification. Field 1 is read by ReadPBEquip starting from any
    /// existing equip.
    /// </summary>
    protected static object ReadGCUpdateEquipNtf(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCUpdateEquipNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    object hold = value;
                    global::data.PBEquip oldVal = ((protocol.GCUpdateEquipNtf)value).equip;
                    SubItemToken innSubToken = ProtoReader.StartSubItem(source);
                    global::data.PBEquip newVal = (data.PBEquip)ReadPBEquip(oldVal, source);
                    ProtoReader.EndSubItem(innSubToken, source); 
                    if (newVal != null) 
                    {
                        ((protocol.GCUpdateEquipNtf)hold).equip = newVal;
                    }
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCUpdateEquipNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.GCUpdateEquipNtf();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the form-book update notification, with form_book as a nested message on field 1 when
    /// not null.
    /// </summary>
    protected static void WriteGCUpdateFormBookNtf(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(protocol.GCUpdateFormBookNtf))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpdateFormBookNtf), value.GetType());
        }
        protocol.GCUpdateFormBookNtf obj = value as protocol.GCUpdateFormBookNtf;
        data.PBFormBook childValFormBook = obj.form_book;
        if (childValFormBook != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken tok = ProtoWriter.StartSubItem(childValFormBook, dest);
            WritePBFormBook(childValFormBook, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the form-book update notification, passing an existing form_book into the nested
    /// reader instead of discarding it.
    /// </summary>
    protected static object ReadGCUpdateFormBookNtf(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCUpdateFormBookNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    object hold = value;
                    global::data.PBFormBook oldVal = ((protocol.GCUpdateFormBookNtf)value).form_book;
                    SubItemToken innSubToken = ProtoReader.StartSubItem(source);
                    global::data.PBFormBook newVal = (data.PBFormBook)ReadPBFormBook(oldVal, source);
                    ProtoReader.EndSubItem(innSubToken, source); 
                    if (newVal != null) 
                    {
                        ((protocol.GCUpdateFormBookNtf)hold).form_book = newVal;
                    }
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCUpdateFormBookNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null) {
            value = new protocol.GCUpdateFormBookNtf();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the gem update notification, with gem as a nested message on field 1 when not null.
    /// </summary>
    protected static void WriteGCUpdateGemNtf(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(protocol.GCUpdateGemNtf))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCUpdateGemNtf), value.GetType());
        }
        protocol.GCUpdateGemNtf obj = value as protocol.GCUpdateGemNtf;
        data.PBGem childValGem = obj.gem;
        if (childValGem != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken tok = ProtoWriter.StartSubItem(childValGem, dest);
            WritePBGem(childValGem, dest);
            ProtoWriter.EndSubItem(tok, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads the gem update notification. Any gem already set is passed to ReadPBGem, and unknown
    /// fields are kept as extension data.
    /// </summary>
    protected static object ReadGCUpdateGemNtf(object value, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            switch (source.FieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new protocol.GCUpdateGemNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    object hold = value;
                    global::data.PBGem oldVal = ((protocol.GCUpdateGemNtf)value).gem;
                    SubItemToken innSubToken = ProtoReader.StartSubItem(source);
                    global::data.PBGem newVal = (data.PBGem)ReadPBGem(oldVal, source);
                    ProtoReader.EndSubItem(innSubToken, source); 
                    if (newVal != null) 
                    {
                        ((protocol.GCUpdateGemNtf)hold).gem = newVal;
                    }
                    break;
                default:
                    if (value == null)
                    {
                        value = new protocol.GCUpdateGemNtf();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        // Ensures that a gem notification read from an empty payload is still a fresh instance
        // rather than null.
        if (value == null) {
            value = new protocol.GCUpdateGemNtf();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
}
