/*
 * Writes and reads the protocol buffer wire format for a run of message types from the protocol
 * namespace, as part of a ProtoBuf TypeModel subclass. Each type has a Write method and a Read
 * method. Write checks the object's exact type, emits non-default scalars and non-null nested
 * messages in ascending field-number order, then re-emits any unknown fields kept from an earlier
 * read. Read loops over field headers, creates the instance lazily, merges nested messages through
 * the matching Write/Read methods of the same class, and stores unrecognised fields as extension
 * data. Zero and false values are omitted on write and come back as defaults on read.
 */
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Encodes a GCInstallEquipAck whose only known field is err_code at number 1. If err_code is
    /// zero, the body holds nothing but any retained extension data.
    /// </summary>
    protected static void WriteGCInstallEquipAck(object obj, ProtoBuf.ProtoWriter writer)
    {
        // The check compares the runtime type exactly, so a subclass of the message is rejected
        // just like an unrelated type. A null obj throws NullReferenceException from GetType
        // before this check can run.
        if (obj.GetType() != typeof(protocol.GCInstallEquipAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCInstallEquipAck), obj.GetType());
        protocol.GCInstallEquipAck discriminatedUnion_local0 = obj as protocol.GCInstallEquipAck;
        global::System.UInt32 protocol_GCInstallEquipAck_ckey_0 = discriminatedUnion_local0.err_code;
        // Zero is the protobuf default and is skipped. For example, err_code 0 writes no bytes,
        // while err_code 7 writes the key byte 0x08 (field 1 shifted left three bits, wire type 0)
        // followed by the varint 7.
        if (protocol_GCInstallEquipAck_ckey_0 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCInstallEquipAck_ckey_0, writer);
        }
        else
        {
        }
        // Extension data goes after the known fields. Unknown fields captured by
        // ReadGCInstallEquipAck are therefore written back unchanged, so a read followed by a
        // write keeps data this code does not model.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)discriminatedUnion_local0, writer);
    }
    /// <summary>
    /// The first argument is either an existing instance to merge into or null. The method returns
    /// that same instance when one is given, and otherwise a newly created one.
    /// </summary>
    protected static object ReadGCInstallEquipAck(object discriminatedUnion_local0, ProtoBuf.ProtoReader reader)
    {
        int? fieldNumber;
        // ReadFieldHeader returns 0 at the end of the input, or at the end of the current
        // length-limited sub-item. That return value ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1 /* err_code */) {
                // The instance is created only when the first field arrives. NoteObject registers
                // it with the reader as soon as it exists, before any fields are assigned.
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstallEquipAck tmp0 = new protocol.GCInstallEquipAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp0, reader);
                    discriminatedUnion_local0 = tmp0;
                }
                (discriminatedUnion_local0 as protocol.GCInstallEquipAck).err_code = reader.ReadUInt32();
                // Skipping to the next header keeps a recognised field out of the extension-data
                // path below.
                continue;
            }
            // Any field number without a branch of its own falls through to here, whatever its
            // wire type.
            if (discriminatedUnion_local0 == null)
            {
                protocol.GCInstallEquipAck tmp1 = new protocol.GCInstallEquipAck();
                ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                discriminatedUnion_local0 = tmp1;
            }
            // The reader consumes the field's payload and appends it to the object's extension
            // storage. Unknown fields are kept rather than dropped, and WriteGCInstallEquipAck
            // emits them again later.
            reader.AppendExtensionData(((ProtoBuf.IExtensible)(discriminatedUnion_local0)));
        }
        // On empty input the loop never runs. A fresh default instance is still created and noted,
        // so callers never receive null.
        if (discriminatedUnion_local0 == null)
        {
            protocol.GCInstallEquipAck tmp2 = new protocol.GCInstallEquipAck();
            ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
            discriminatedUnion_local0 = tmp2;
        }
        return discriminatedUnion_local0;
    }
    /// <summary>
    /// Writes GCInstallFormBookAck with the same single-field layout: err_code as a varint at field
    /// 1, written only when non-zero, then extension data.
    /// </summary>
    protected static void WriteGCInstallFormBookAck(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCInstallFormBookAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCInstallFormBookAck), obj.GetType());
        protocol.GCInstallFormBookAck discriminatedUnion_local0 = obj as protocol.GCInstallFormBookAck;
        global::System.UInt32 protocol_GCInstallFormBookAck_ckey_0 = discriminatedUnion_local0.err_code;
        // An err_code of 0 is not written at all. The reader then leaves the property at its
        // default, so 0 still round-trips correctly.
        if (protocol_GCInstallFormBookAck_ckey_0 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCInstallFormBookAck_ckey_0, writer);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)discriminatedUnion_local0, writer);
    }
    /// <summary>
    /// Reads GCInstallFormBookAck. If field 1 appears more than once, each occurrence overwrites
    /// err_code, so the last value on the wire wins.
    /// </summary>
    protected static object ReadGCInstallFormBookAck(object discriminatedUnion_local0, ProtoBuf.ProtoReader reader)
    {
        int? fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1 /* err_code */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstallFormBookAck tmp0 = new protocol.GCInstallFormBookAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp0, reader);
                    discriminatedUnion_local0 = tmp0;
                }
                (discriminatedUnion_local0 as protocol.GCInstallFormBookAck).err_code = reader.ReadUInt32();
                continue;
            }
            if (discriminatedUnion_local0 == null)
            {
                protocol.GCInstallFormBookAck tmp1 = new protocol.GCInstallFormBookAck();
                ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                discriminatedUnion_local0 = tmp1;
            }
            reader.AppendExtensionData(((ProtoBuf.IExtensible)(discriminatedUnion_local0)));
        }
        if (discriminatedUnion_local0 == null)
        {
            protocol.GCInstallFormBookAck tmp2 = new protocol.GCInstallFormBookAck();
            ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
            discriminatedUnion_local0 = tmp2;
        }
        return discriminatedUnion_local0;
    }
    /// <summary>
    /// Writes GCInstallSkillAck, which also carries only err_code at field 1 plus any retained
    /// extension data.
    /// </summary>
    protected static void WriteGCInstallSkillAck(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCInstallSkillAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCInstallSkillAck), obj.GetType());
        protocol.GCInstallSkillAck discriminatedUnion_local0 = obj as protocol.GCInstallSkillAck;
        global::System.UInt32 protocol_GCInstallSkillAck_ckey_0 = discriminatedUnion_local0.err_code;
        if (protocol_GCInstallSkillAck_ckey_0 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCInstallSkillAck_ckey_0, writer);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)discriminatedUnion_local0, writer);
    }
    /// <summary>
    /// Reads GCInstallSkillAck by the same loop. Merging into a non-null argument changes err_code
    /// only when field 1 is actually present in the input.
    /// </summary>
    protected static object ReadGCInstallSkillAck(object discriminatedUnion_local0, ProtoBuf.ProtoReader reader)
    {
        int? fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1 /* err_code */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstallSkillAck tmp0 = new protocol.GCInstallSkillAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp0, reader);
                    discriminatedUnion_local0 = tmp0;
                }
                (discriminatedUnion_local0 as protocol.GCInstallSkillAck).err_code = reader.ReadUInt32();
                continue;
            }
            if (discriminatedUnion_local0 == null)
            {
                protocol.GCInstallSkillAck tmp1 = new protocol.GCInstallSkillAck();
                ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                discriminatedUnion_local0 = tmp1;
            }
            reader.AppendExtensionData(((ProtoBuf.IExtensible)(discriminatedUnion_local0)));
        }
        if (discriminatedUnion_local0 == null)
        {
            protocol.GCInstallSkillAck tmp2 = new protocol.GCInstallSkillAck();
            ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
            discriminatedUnion_local0 = tmp2;
        }
        return discriminatedUnion_local0;
    }
    /// <summary>
    /// Writes GCInstanceAdventureAck: error_code as a varint at field 1, then the rewards
    /// sub-message at field 2, then extension data.
    /// </summary>
    protected static void WriteGCInstanceAdventureAck(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCInstanceAdventureAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCInstanceAdventureAck), obj.GetType());
        protocol.GCInstanceAdventureAck discriminatedUnion_local0 = obj as protocol.GCInstanceAdventureAck;
        global::System.UInt32 protocol_GCInstanceAdventureAck_ckey_0 = discriminatedUnion_local0.error_code;
        if (protocol_GCInstanceAdventureAck_ckey_0 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCInstanceAdventureAck_ckey_0, writer);
        }
        else
        {
        }
        global::data.PBLootReward rewards = discriminatedUnion_local0.rewards;
        // A null rewards writes nothing for field 2. On read, the target's rewards then stays as
        // it was: null for a fresh object, or unchanged when merging.
        if (rewards == null)
        {
        }
        else
        {
            // WireType.String marks a length-delimited field, which protobuf uses for nested
            // messages as well as strings. For field 2 the key byte is 0x12.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested write so the writer can emit the
            // length prefix for the rewards bytes. The token from StartSubItem must be passed to
            // the matching EndSubItem.
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(rewards, writer);
            WritePBLootReward(rewards, writer);
            ProtoBuf.ProtoWriter.EndSubItem((ProtoBuf.SubItemToken)token2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)discriminatedUnion_local0, writer);
    }
    /// <summary>
    /// Reads GCInstanceAdventureAck. Fields may arrive in any order because each one is matched by
    /// its number, not by its position.
    /// </summary>
    protected static object ReadGCInstanceAdventureAck(object discriminatedUnion_local0, ProtoBuf.ProtoReader reader)
    {
        int? fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1 /* error_code */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceAdventureAck tmp0 = new protocol.GCInstanceAdventureAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp0, reader);
                    discriminatedUnion_local0 = tmp0;
                }
                (discriminatedUnion_local0 as protocol.GCInstanceAdventureAck).error_code = reader.ReadUInt32();
                continue;
            }
            if (fieldNumber == 2 /* rewards */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceAdventureAck tmp1 = new protocol.GCInstanceAdventureAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                    discriminatedUnion_local0 = tmp1;
                }
                {
                    protocol.GCInstanceAdventureAck tmp2 = discriminatedUnion_local0 as protocol.GCInstanceAdventureAck;
                    // The existing rewards object is handed to ReadPBLootReward. A second field-2
                    // chunk on the wire is therefore merged into the same object instead of
                    // replacing it.
                    global::data.PBLootReward tmp3 = tmp2.rewards;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. ReadPBLootReward's own header loop then stops at the end of the
                    // nested message, and EndSubItem returns to the outer one.
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward tmp4 = (global::data.PBLootReward)ReadPBLootReward(tmp3, reader);
                    ProtoBuf.ProtoReader.EndSubItem((ProtoBuf.SubItemToken)token3, reader);
                    // Only a non-null result replaces the property, so a failed or empty nested
                    // read cannot clear a value that already exists.
                    if (tmp4 != null)
                    {
                        tmp2.rewards = tmp4;
                    }
                    else
                    {
                    }
                }
                continue;
            }
            if (discriminatedUnion_local0 == null)
            {
                protocol.GCInstanceAdventureAck tmp5 = new protocol.GCInstanceAdventureAck();
                ProtoBuf.ProtoReader.NoteObject(tmp5, reader);
                discriminatedUnion_local0 = tmp5;
            }
            reader.AppendExtensionData(((ProtoBuf.IExtensible)(discriminatedUnion_local0)));
        }
        if (discriminatedUnion_local0 == null)
        {
            protocol.GCInstanceAdventureAck tmp6 = new protocol.GCInstanceAdventureAck();
            ProtoBuf.ProtoReader.NoteObject(tmp6, reader);
            discriminatedUnion_local0 = tmp6;
        }
        return discriminatedUnion_local0;
    }
    /// <summary>
    /// Writes GCInstanceMonsterAck's six known fields in number order: error_code 1, instance_type
    /// 2, fight_procedure 3, rewards 4, is_first 5, monster_id 6. Each one is skipped when zero,
    /// false or null.
    /// </summary>
    protected static void WriteGCInstanceMonsterAck(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCInstanceMonsterAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCInstanceMonsterAck), obj.GetType());
        protocol.GCInstanceMonsterAck discriminatedUnion_local0 = obj as protocol.GCInstanceMonsterAck;
        global::System.UInt32 protocol_GCInstanceMonsterAck_ckey_0 = discriminatedUnion_local0.error_code;
        if (protocol_GCInstanceMonsterAck_ckey_0 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCInstanceMonsterAck_ckey_0, writer);
        }
        else
        {
        }
        global::System.UInt32 protocol_GCInstanceMonsterAck_ckey_1 = discriminatedUnion_local0.instance_type;
        // instance_type follows the same zero-skip rule as error_code and is written under field 2
        // with key byte 0x10.
        if (protocol_GCInstanceMonsterAck_ckey_1 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCInstanceMonsterAck_ckey_1, writer);
        }
        else
        {
        }
        global::data.PBFightProcedure fight_procedure = discriminatedUnion_local0.fight_procedure;
        // fight_procedure is serialised through WritePBFightProcedure inside a length-delimited
        // field 3. A null value leaves the field out entirely.
        if (fight_procedure != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(fight_procedure, writer);
            WritePBFightProcedure(fight_procedure, writer);
            ProtoBuf.ProtoWriter.EndSubItem((ProtoBuf.SubItemToken)token0, writer);
        }
        else
        {
        }
        // The rewards sub-message uses field 4 in this type, not the field 2 used in
        // GCInstanceAdventureAck. Field numbers belong to each message type and must not be copied
        // between them.
        global::data.PBLootReward rewards = discriminatedUnion_local0.rewards;
        if (rewards != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(rewards, writer);
            WritePBLootReward(rewards, writer);
            ProtoBuf.ProtoWriter.EndSubItem((ProtoBuf.SubItemToken)token1, writer);
        }
        else
        {
        }
        global::System.Boolean protocol_GCInstanceMonsterAck_ckey_2 = discriminatedUnion_local0.is_first;
        // Only true is written, as key 0x28 followed by the varint 1. A false is_first writes
        // nothing and reads back as false.
        if (protocol_GCInstanceMonsterAck_ckey_2 != (default(global::System.Boolean)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(protocol_GCInstanceMonsterAck_ckey_2, writer);
        }
        else
        {
        }
        global::System.UInt32 protocol_GCInstanceMonsterAck_ckey_3 = discriminatedUnion_local0.monster_id;
        // monster_id goes last among the known fields, under field 6 with key byte 0x30, and only
        // when it is non-zero.
        if (protocol_GCInstanceMonsterAck_ckey_3 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCInstanceMonsterAck_ckey_3, writer);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)discriminatedUnion_local0, writer);
    }
    /// <summary>
    /// Reads GCInstanceMonsterAck. Each of the six branches creates the instance lazily, assigns
    /// its field and jumps to the next header. Any other number falls through to extension data.
    /// </summary>
    protected static object ReadGCInstanceMonsterAck(object discriminatedUnion_local0, ProtoBuf.ProtoReader reader)
    {
        int? fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1 /* error_code */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceMonsterAck tmp0 = new protocol.GCInstanceMonsterAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp0, reader);
                    discriminatedUnion_local0 = tmp0;
                }
                (discriminatedUnion_local0 as protocol.GCInstanceMonsterAck).error_code = reader.ReadUInt32();
                continue;
            }
            if (fieldNumber == 2 /* instance_type */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceMonsterAck tmp1 = new protocol.GCInstanceMonsterAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                    discriminatedUnion_local0 = tmp1;
                }
                (discriminatedUnion_local0 as protocol.GCInstanceMonsterAck).instance_type = reader.ReadUInt32();
                continue;
            }
            if (fieldNumber == 3 /* fight_procedure */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceMonsterAck tmp2 = new protocol.GCInstanceMonsterAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
                    discriminatedUnion_local0 = tmp2;
                }
                {
                    // tmp3 is the same object as discriminatedUnion_local0, cast once so the
                    // nested read can both see and update its fight_procedure.
                    protocol.GCInstanceMonsterAck tmp3 = discriminatedUnion_local0 as protocol.GCInstanceMonsterAck;
                    global::data.PBFightProcedure tmp4 = tmp3.fight_procedure;
                    ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current fight_procedure, which may be null, is passed in so that
                    // repeated field-3 chunks merge into one object.
                    global::data.PBFightProcedure tmp5 = (global::data.PBFightProcedure)ReadPBFightProcedure(tmp4, reader);
                    ProtoBuf.ProtoReader.EndSubItem((ProtoBuf.SubItemToken)token4, reader);
                    if (tmp5 != null)
                    {
                        tmp3.fight_procedure = tmp5;
                    }
                    else
                    {
                    }
                }
                continue;
            }
            if (fieldNumber == 4 /* rewards */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceMonsterAck tmp6 = new protocol.GCInstanceMonsterAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp6, reader);
                    discriminatedUnion_local0 = tmp6;
                }
                {
                    protocol.GCInstanceMonsterAck tmp7 = discriminatedUnion_local0 as protocol.GCInstanceMonsterAck;
                    global::data.PBLootReward tmp8 = tmp7.rewards;
                    ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward tmp9 = (global::data.PBLootReward)ReadPBLootReward(tmp8, reader);
                    ProtoBuf.ProtoReader.EndSubItem((ProtoBuf.SubItemToken)token8, reader);
                    // As with fight_procedure, a null result from ReadPBLootReward leaves the
                    // existing rewards untouched.
                    if (tmp9 != null)
                    {
                        tmp7.rewards = tmp9;
                    }
                    else
                    {
                    }
                }
                continue;
            }
            if (fieldNumber == 5 /* is_first */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceMonsterAck tmp10 = new protocol.GCInstanceMonsterAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp10, reader);
                    discriminatedUnion_local0 = tmp10;
                }
                (discriminatedUnion_local0 as protocol.GCInstanceMonsterAck).is_first = reader.ReadBoolean();
                continue;
            }
            if (fieldNumber == 6 /* monster_id */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceMonsterAck tmp11 = new protocol.GCInstanceMonsterAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp11, reader);
                    discriminatedUnion_local0 = tmp11;
                }
                (discriminatedUnion_local0 as protocol.GCInstanceMonsterAck).monster_id = reader.ReadUInt32();
                continue;
            }
            // Numbers other than 1 through 6 reach here, and their data is preserved as extension
            // data.
            if (discriminatedUnion_local0 == null)
            {
                protocol.GCInstanceMonsterAck tmp12 = new protocol.GCInstanceMonsterAck();
                ProtoBuf.ProtoReader.NoteObject(tmp12, reader);
                discriminatedUnion_local0 = tmp12;
            }
            reader.AppendExtensionData(((ProtoBuf.IExtensible)(discriminatedUnion_local0)));
        }
        if (discriminatedUnion_local0 == null)
        {
            protocol.GCInstanceMonsterAck tmp13 = new protocol.GCInstanceMonsterAck();
            ProtoBuf.ProtoReader.NoteObject(tmp13, reader);
            discriminatedUnion_local0 = tmp13;
        }
        return discriminatedUnion_local0;
    }
    /// <summary>
    /// Writes GCInstanceMonsterMopUpAck: error_code 1, instance_type 2, win 3, rewards 4. Field 3
    /// here is a boolean, whereas in GCInstanceMonsterAck it is the fight_procedure sub-message, so
    /// the two layouts are not interchangeable.
    /// </summary>
    protected static void WriteGCInstanceMonsterMopUpAck(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCInstanceMonsterMopUpAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCInstanceMonsterMopUpAck), obj.GetType());
        protocol.GCInstanceMonsterMopUpAck discriminatedUnion_local0 = obj as protocol.GCInstanceMonsterMopUpAck;
        global::System.UInt32 protocol_GCInstanceMonsterMopUpAck_ckey_0 = discriminatedUnion_local0.error_code;
        if (protocol_GCInstanceMonsterMopUpAck_ckey_0 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCInstanceMonsterMopUpAck_ckey_0, writer);
        }
        else
        {
        }
        global::System.UInt32 protocol_GCInstanceMonsterMopUpAck_ckey_1 = discriminatedUnion_local0.instance_type;
        if (protocol_GCInstanceMonsterMopUpAck_ckey_1 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCInstanceMonsterMopUpAck_ckey_1, writer);
        }
        else
        {
        }
        global::System.Boolean protocol_GCInstanceMonsterMopUpAck_ckey_2 = discriminatedUnion_local0.win;
        // A win of false is omitted, and only true produces key 0x18 and the value 1.
        if (protocol_GCInstanceMonsterMopUpAck_ckey_2 != (default(global::System.Boolean)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(protocol_GCInstanceMonsterMopUpAck_ckey_2, writer);
        }
        else
        {
        }
        global::data.PBLootReward rewards = discriminatedUnion_local0.rewards;
        // A null rewards skips field 4. A non-null one is nested through WritePBLootReward with a
        // length prefix.
        if (rewards == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(rewards, writer);
            WritePBLootReward(rewards, writer);
            ProtoBuf.ProtoWriter.EndSubItem((ProtoBuf.SubItemToken)token0, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)discriminatedUnion_local0, writer);
    }
    /// <summary>
    /// Reads GCInstanceMonsterMopUpAck into an existing instance or a new one, matching the four
    /// field numbers the writer uses.
    /// </summary>
    protected static object ReadGCInstanceMonsterMopUpAck(object discriminatedUnion_local0, ProtoBuf.ProtoReader reader)
    {
        int? fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1 /* error_code */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceMonsterMopUpAck tmp0 = new protocol.GCInstanceMonsterMopUpAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp0, reader);
                    discriminatedUnion_local0 = tmp0;
                }
                (discriminatedUnion_local0 as protocol.GCInstanceMonsterMopUpAck).error_code = reader.ReadUInt32();
                continue;
            }
            if (fieldNumber == 2 /* instance_type */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceMonsterMopUpAck tmp1 = new protocol.GCInstanceMonsterMopUpAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                    discriminatedUnion_local0 = tmp1;
                }
                (discriminatedUnion_local0 as protocol.GCInstanceMonsterMopUpAck).instance_type = reader.ReadUInt32();
                continue;
            }
            if (fieldNumber == 3 /* win */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceMonsterMopUpAck tmp2 = new protocol.GCInstanceMonsterMopUpAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
                    discriminatedUnion_local0 = tmp2;
                }
                (discriminatedUnion_local0 as protocol.GCInstanceMonsterMopUpAck).win = reader.ReadBoolean();
                continue;
            }
            if (fieldNumber == 4 /* rewards */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCInstanceMonsterMopUpAck tmp3 = new protocol.GCInstanceMonsterMopUpAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp3, reader);
                    discriminatedUnion_local0 = tmp3;
                }
                {
                    // The cast gives access to the current rewards so ReadPBLootReward can merge
                    // into it. The assignment below only happens for a non-null result.
                    protocol.GCInstanceMonsterMopUpAck tmp4 = discriminatedUnion_local0 as protocol.GCInstanceMonsterMopUpAck;
                    global::data.PBLootReward tmp5 = tmp4.rewards;
                    ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward tmp6 = (global::data.PBLootReward)ReadPBLootReward(tmp5, reader);
                    ProtoBuf.ProtoReader.EndSubItem((ProtoBuf.SubItemToken)token5, reader);
                    if (tmp6 != null)
                    {
                        tmp4.rewards = tmp6;
                    }
                    else
                    {
                    }
                }
                continue;
            }
            // Fields outside 1 to 4 are kept as extension data and come back out at the end of
            // WriteGCInstanceMonsterMopUpAck.
            if (discriminatedUnion_local0 == null)
            {
                protocol.GCInstanceMonsterMopUpAck tmp7 = new protocol.GCInstanceMonsterMopUpAck();
                ProtoBuf.ProtoReader.NoteObject(tmp7, reader);
                discriminatedUnion_local0 = tmp7;
            }
            reader.AppendExtensionData(((ProtoBuf.IExtensible)(discriminatedUnion_local0)));
        }
        if (discriminatedUnion_local0 == null)
        {
            protocol.GCInstanceMonsterMopUpAck tmp8 = new protocol.GCInstanceMonsterMopUpAck();
            ProtoBuf.ProtoReader.NoteObject(tmp8, reader);
            discriminatedUnion_local0 = tmp8;
        }
        return discriminatedUnion_local0;
    }
    /// <summary>
    /// Writes GCLeaveWrestSlotAck: err_code at field 1 when non-zero, then extension data.
    /// </summary>
    protected static void WriteGCLeaveWrestSlotAck(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCLeaveWrestSlotAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLeaveWrestSlotAck), obj.GetType());
        protocol.GCLeaveWrestSlotAck discriminatedUnion_local0 = obj as protocol.GCLeaveWrestSlotAck;
        global::System.UInt32 protocol_GCLeaveWrestSlotAck_ckey_0 = discriminatedUnion_local0.err_code;
        if (protocol_GCLeaveWrestSlotAck_ckey_0 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCLeaveWrestSlotAck_ckey_0, writer);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)discriminatedUnion_local0, writer);
    }
    /// <summary>
    /// Reads GCLeaveWrestSlotAck. An input with no bytes still returns a new instance whose
    /// err_code is 0.
    /// </summary>
    protected static object ReadGCLeaveWrestSlotAck(object discriminatedUnion_local0, ProtoBuf.ProtoReader reader)
    {
        int? fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1 /* err_code */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCLeaveWrestSlotAck tmp0 = new protocol.GCLeaveWrestSlotAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp0, reader);
                    discriminatedUnion_local0 = tmp0;
                }
                (discriminatedUnion_local0 as protocol.GCLeaveWrestSlotAck).err_code = reader.ReadUInt32();
                continue;
            }
            if (discriminatedUnion_local0 == null)
            {
                protocol.GCLeaveWrestSlotAck tmp1 = new protocol.GCLeaveWrestSlotAck();
                ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                discriminatedUnion_local0 = tmp1;
            }
            reader.AppendExtensionData(((ProtoBuf.IExtensible)(discriminatedUnion_local0)));
        }
        if (discriminatedUnion_local0 == null)
        {
            protocol.GCLeaveWrestSlotAck tmp2 = new protocol.GCLeaveWrestSlotAck();
            ProtoBuf.ProtoReader.NoteObject(tmp2, reader);
            discriminatedUnion_local0 = tmp2;
        }
        return discriminatedUnion_local0;
    }
    /// <summary>
    /// Writes GCLevelSaleBoughtInfosChangeNtf, whose only known field is the infos sub-message at
    /// field 1. A null infos with no extension data gives an empty body.
    /// </summary>
    protected static void WriteGCLevelSaleBoughtInfosChangeNtf(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCLevelSaleBoughtInfosChangeNtf)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLevelSaleBoughtInfosChangeNtf), obj.GetType());
        protocol.GCLevelSaleBoughtInfosChangeNtf discriminatedUnion_local0 = obj as protocol.GCLevelSaleBoughtInfosChangeNtf;
        global::data.PBLevelSaleBoughtInfos infos = discriminatedUnion_local0.infos;
        if (infos != null)
        {
            // Field 1 is length-delimited here, key byte 0x0A, unlike the varint field 1 in the
            // ack types above.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(infos, writer);
            WritePBLevelSaleBoughtInfos(infos, writer);
            ProtoBuf.ProtoWriter.EndSubItem((ProtoBuf.SubItemToken)token0, writer);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)discriminatedUnion_local0, writer);
    }
    /// <summary>
    /// Reads GCLevelSaleBoughtInfosChangeNtf, merging each field-1 chunk into infos through
    /// ReadPBLevelSaleBoughtInfos.
    /// </summary>
    protected static object ReadGCLevelSaleBoughtInfosChangeNtf(object discriminatedUnion_local0, ProtoBuf.ProtoReader reader)
    {
        int? fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1 /* infos */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCLevelSaleBoughtInfosChangeNtf tmp0 = new protocol.GCLevelSaleBoughtInfosChangeNtf();
                    ProtoBuf.ProtoReader.NoteObject(tmp0, reader);
                    discriminatedUnion_local0 = tmp0;
                }
                {
                    protocol.GCLevelSaleBoughtInfosChangeNtf tmp1 = discriminatedUnion_local0 as protocol.GCLevelSaleBoughtInfosChangeNtf;
                    global::data.PBLevelSaleBoughtInfos tmp2 = tmp1.infos;
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing infos, or null, is passed in. The returned object is stored
                    // only when it is non-null.
                    global::data.PBLevelSaleBoughtInfos tmp3 = (global::data.PBLevelSaleBoughtInfos)ReadPBLevelSaleBoughtInfos(tmp2, reader);
                    ProtoBuf.ProtoReader.EndSubItem((ProtoBuf.SubItemToken)token2, reader);
                    if (tmp3 != null)
                    {
                        tmp1.infos = tmp3;
                    }
                    else
                    {
                    }
                }
                continue;
            }
            // If field 1 never appears but other fields do, the object is still created here so
            // their data can be attached to it.
            if (discriminatedUnion_local0 == null)
            {
                protocol.GCLevelSaleBoughtInfosChangeNtf tmp4 = new protocol.GCLevelSaleBoughtInfosChangeNtf();
                ProtoBuf.ProtoReader.NoteObject(tmp4, reader);
                discriminatedUnion_local0 = tmp4;
            }
            reader.AppendExtensionData(((ProtoBuf.IExtensible)(discriminatedUnion_local0)));
        }
        if (discriminatedUnion_local0 == null)
        {
            protocol.GCLevelSaleBoughtInfosChangeNtf tmp5 = new protocol.GCLevelSaleBoughtInfosChangeNtf();
            ProtoBuf.ProtoReader.NoteObject(tmp5, reader);
            discriminatedUnion_local0 = tmp5;
        }
        return discriminatedUnion_local0;
    }
    /// <summary>
    /// Writes GCLevelSaleBuyAck: err_code at field 1 and the loot sub-message at field 2, each only
    /// when set.
    /// </summary>
    protected static void WriteGCLevelSaleBuyAck(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCLevelSaleBuyAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLevelSaleBuyAck), obj.GetType());
        protocol.GCLevelSaleBuyAck discriminatedUnion_local0 = obj as protocol.GCLevelSaleBuyAck;
        global::System.UInt32 protocol_GCLevelSaleBuyAck_ckey_0 = discriminatedUnion_local0.err_code;
        if (protocol_GCLevelSaleBuyAck_ckey_0 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCLevelSaleBuyAck_ckey_0, writer);
        }
        else
        {
        }
        global::data.PBLootReward loot = discriminatedUnion_local0.loot;
        if (loot == null)
        {
        }
        else
        {
            // loot is encoded with WritePBLootReward, the same nested writer used for the rewards
            // fields in the other types.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(loot, writer);
            WritePBLootReward(loot, writer);
            ProtoBuf.ProtoWriter.EndSubItem((ProtoBuf.SubItemToken)token2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)discriminatedUnion_local0, writer);
    }
    /// <summary>
    /// Reads GCLevelSaleBuyAck. Field 2 merges into loot, and anything else besides field 1 becomes
    /// extension data.
    /// </summary>
    protected static object ReadGCLevelSaleBuyAck(object discriminatedUnion_local0, ProtoBuf.ProtoReader reader)
    {
        int? fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1 /* err_code */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCLevelSaleBuyAck tmp0 = new protocol.GCLevelSaleBuyAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp0, reader);
                    discriminatedUnion_local0 = tmp0;
                }
                (discriminatedUnion_local0 as protocol.GCLevelSaleBuyAck).err_code = reader.ReadUInt32();
                continue;
            }
            if (fieldNumber == 2 /* loot */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCLevelSaleBuyAck tmp1 = new protocol.GCLevelSaleBuyAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                    discriminatedUnion_local0 = tmp1;
                }
                {
                    protocol.GCLevelSaleBuyAck tmp2 = discriminatedUnion_local0 as protocol.GCLevelSaleBuyAck;
                    global::data.PBLootReward tmp3 = tmp2.loot;
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The loot value already on the instance is the merge target. A nested read
                    // with no fields still goes through EndSubItem before the result is checked.
                    global::data.PBLootReward tmp4 = (global::data.PBLootReward)ReadPBLootReward(tmp3, reader);
                    ProtoBuf.ProtoReader.EndSubItem((ProtoBuf.SubItemToken)token3, reader);
                    if (tmp4 != null)
                    {
                        tmp2.loot = tmp4;
                    }
                    else
                    {
                    }
                }
                continue;
            }
            if (discriminatedUnion_local0 == null)
            {
                protocol.GCLevelSaleBuyAck tmp5 = new protocol.GCLevelSaleBuyAck();
                ProtoBuf.ProtoReader.NoteObject(tmp5, reader);
                discriminatedUnion_local0 = tmp5;
            }
            reader.AppendExtensionData(((ProtoBuf.IExtensible)(discriminatedUnion_local0)));
        }
        if (discriminatedUnion_local0 == null)
        {
            protocol.GCLevelSaleBuyAck tmp6 = new protocol.GCLevelSaleBuyAck();
            ProtoBuf.ProtoReader.NoteObject(tmp6, reader);
            discriminatedUnion_local0 = tmp6;
        }
        return discriminatedUnion_local0;
    }
    /// <summary>
    /// Writes GCLianHuaAck, whose known fields are 1 (err_code) and 3 (oLootReward). No field 2 is
    /// written.
    /// </summary>
    protected static void WriteGCLianHuaAck(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCLianHuaAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLianHuaAck), obj.GetType());
        protocol.GCLianHuaAck discriminatedUnion_local0 = obj as protocol.GCLianHuaAck;
        global::System.UInt32 protocol_GCLianHuaAck_ckey_0 = discriminatedUnion_local0.err_code;
        if (protocol_GCLianHuaAck_ckey_0 != (default(global::System.UInt32)))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(protocol_GCLianHuaAck_ckey_0, writer);
        }
        else
        {
        }
        global::data.PBLootReward oLootReward = discriminatedUnion_local0.oLootReward;
        if (oLootReward == null)
        {
        }
        else
        {
            // oLootReward is written under field 3 with key byte 0x1A, and only when it is
            // non-null.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(oLootReward, writer);
            WritePBLootReward(oLootReward, writer);
            ProtoBuf.ProtoWriter.EndSubItem((ProtoBuf.SubItemToken)token2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)discriminatedUnion_local0, writer);
    }
    /// <summary>
    /// Reads GCLianHuaAck. Only numbers 1 and 3 have branches, so a field 2 arriving on the wire is
    /// stored as extension data.
    /// </summary>
    protected static object ReadGCLianHuaAck(object discriminatedUnion_local0, ProtoBuf.ProtoReader reader)
    {
        int? fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1 /* err_code */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCLianHuaAck tmp0 = new protocol.GCLianHuaAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp0, reader);
                    discriminatedUnion_local0 = tmp0;
                }
                (discriminatedUnion_local0 as protocol.GCLianHuaAck).err_code = reader.ReadUInt32();
                continue;
            }
            if (fieldNumber == 3 /* oLootReward */) {
                if (discriminatedUnion_local0 == null) {
                    protocol.GCLianHuaAck tmp1 = new protocol.GCLianHuaAck();
                    ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                    discriminatedUnion_local0 = tmp1;
                }
                {
                    protocol.GCLianHuaAck tmp2 = discriminatedUnion_local0 as protocol.GCLianHuaAck;
                    global::data.PBLootReward tmp3 = tmp2.oLootReward;
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Repeated field-3 chunks merge into the same oLootReward through
                    // ReadPBLootReward, since the current value is passed in.
                    global::data.PBLootReward tmp4 = (global::data.PBLootReward)ReadPBLootReward(tmp3, reader);
                    ProtoBuf.ProtoReader.EndSubItem((ProtoBuf.SubItemToken)token3, reader);
                    if (tmp4 != null)
                    {
                        tmp2.oLootReward = tmp4;
                    }
                    else
                    {
                    }
                }
                continue;
            }
            // Field 2 and every other unmatched number land here and are written back by
            // WriteGCLianHuaAck after its known fields.
            if (discriminatedUnion_local0 == null)
            {
                protocol.GCLianHuaAck tmp5 = new protocol.GCLianHuaAck();
                ProtoBuf.ProtoReader.NoteObject(tmp5, reader);
                discriminatedUnion_local0 = tmp5;
            }
            reader.AppendExtensionData(((ProtoBuf.IExtensible)(discriminatedUnion_local0)));
        }
        if (discriminatedUnion_local0 == null)
        {
            protocol.GCLianHuaAck tmp6 = new protocol.GCLianHuaAck();
            ProtoBuf.ProtoReader.NoteObject(tmp6, reader);
            discriminatedUnion_local0 = tmp6;
        }
        return discriminatedUnion_local0;
    }
    /// <summary>
    /// Writes GCLoadRoleDataAck, whose only known field is role, nested at field 1 through
    /// WritePBRole.
    /// </summary>
    protected static void WriteGCLoadRoleDataAck(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCLoadRoleDataAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLoadRoleDataAck), obj.GetType());
        protocol.GCLoadRoleDataAck discriminatedUnion_local0 = obj as protocol.GCLoadRoleDataAck;
        global::data.PBRole role = discriminatedUnion_local0.role;
        // A null role writes no field 1 at all. Otherwise the whole role message is
        // length-prefixed between StartSubItem and EndSubItem.
        if (role != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(role, writer);
            WritePBRole(role, writer);
            ProtoBuf.ProtoWriter.EndSubItem((ProtoBuf.SubItemToken)token0, writer);
        }
        else
        {
        }
        // Any fields retained on the instance from an earlier read are appended after role, as in
        // the other writers.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)discriminatedUnion_local0, writer);
    }
}
