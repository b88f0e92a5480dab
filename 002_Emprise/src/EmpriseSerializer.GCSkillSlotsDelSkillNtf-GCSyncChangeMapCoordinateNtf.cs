/*
 * Converts a group of protocol messages to and from the protobuf wire format for the protobuf-net
 * TypeModel, using static Write and Read routines keyed by message type. Each Write routine
 * accepts only an object whose runtime type is exactly the expected message. It emits set fields
 * in ascending field-number order, writes each nested message through its WritePB routine inside a
 * length-prefixed sub-item, and ends with any stored unknown fields. Each Read routine loops over
 * field headers until none remain and creates the message only when it needs one. Nested values
 * are read through ReadPB routines between paired StartSubItem and EndSubItem calls, and
 * unrecognised field numbers are kept as extension data so a later Write can emit them again.
 */
using System;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds a GCSkillSlotsDelSkillNtf from the reader, or fills in the one passed as obj. Field 1
    /// is a varint stored in warrior, field 2 is a nested PBUniqueId stored in id, and any other
    /// field number goes into extension data. The returned object is never null.
    /// </summary>
    protected static object ReadGCSkillSlotsDelSkillNtf(object obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 once the current message or sub-item has no bytes left, which
        // ends the loop; otherwise it returns the field number of the next field, and the switch
        // dispatches on it.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    // The message is created only when the first field arrives, so an obj supplied
                    // by the caller is filled in place. NoteObject registers the new instance with
                    // the reader, which lets reference-tracked data point back to it.
                    if(obj == null) {
                        obj = new protocol.GCSkillSlotsDelSkillNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    ((protocol.GCSkillSlotsDelSkillNtf)obj).warrior = reader.ReadUInt32();
                    break;
                case 2:
                    if(obj == null) {
                        obj = new protocol.GCSkillSlotsDelSkillNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // The message is captured in target before the nested read, and the id
                    // assignment below goes to that same instance.
                    object target = obj;
                    // The current id is passed to ReadPBUniqueId. The returned value replaces the
                    // field only when it is non-null, so a null result leaves the earlier id in
                    // place.
                    data.PBUniqueId existingId = ((protocol.GCSkillSlotsDelSkillNtf)obj).id;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. EndSubItem must follow the nested read; otherwise the outer loop
                    // would resume inside the nested message's bytes instead of after them.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBUniqueId id = (data.PBUniqueId)ReadPBUniqueId(existingId, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if((object)id != null) {
                        ((protocol.GCSkillSlotsDelSkillNtf)target).id = id;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new protocol.GCSkillSlotsDelSkillNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Unknown field numbers are stored in the message's IExtensible extension
                    // storage rather than being skipped, so the write routines can emit them again
                    // after the known fields.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        // This branch runs when the body is empty, because no case was ever reached to create the
        // message. Creating it here keeps the method from returning null for a zero-length
        // message.
        if(obj == null) {
            obj = new protocol.GCSkillSlotsDelSkillNtf();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serialises a GCSlaveDataNtf: field 1 holds the nested PBSlaveDataDB, followed by any
    /// extension data captured when the message was read.
    /// </summary>
    protected static void WriteGCSlaveDataNtf(object obj, ProtoBuf.ProtoWriter writer) {
        // The check compares the exact runtime type, so even a subclass of GCSlaveDataNtf is
        // rejected through ThrowUnexpectedSubtype before anything is written.
        if(((object)obj.GetType() != (object)typeof(protocol.GCSlaveDataNtf))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSlaveDataNtf), obj.GetType());
        }
        protocol.GCSlaveDataNtf message = (obj as protocol.GCSlaveDataNtf);
        data.PBSlaveDataDB slaveData = message.data;
        // A null data writes nothing for field 1. A reader then never enters case 1 and leaves
        // data unassigned.
        if((object)slaveData != null) {
            // For field 1 with the length-delimited wire type, the header is the single byte (1 <<
            // 3) | 2 = 10, followed by the length of the nested message and then its bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // StartSubItem opens a length-prefixed region, and EndSubItem closes it once
            // WritePBSlaveDataDB has finished, which fixes the length. The two calls must stay
            // paired around the nested write.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(slaveData, writer);
            WritePBSlaveDataDB(slaveData,writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Extension data is written last, so fields that were unknown when the message was read
        // reappear after the known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads a GCSlaveDataNtf. Field 1 is parsed as a nested PBSlaveDataDB, every other field
    /// number is kept as extension data, and an empty body still yields a new instance.
    /// </summary>
    protected static object ReadGCSlaveDataNtf(object obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new protocol.GCSlaveDataNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    object target = obj;
                    // The current data value is passed to ReadPBSlaveDataDB. The result replaces
                    // the field only when it is non-null.
                    data.PBSlaveDataDB existingData = ((protocol.GCSlaveDataNtf)obj).data;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBSlaveDataDB slaveData = (data.PBSlaveDataDB)ReadPBSlaveDataDB(existingData, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if((object)slaveData != null) {
                        ((protocol.GCSlaveDataNtf)target).data = slaveData;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new protocol.GCSlaveDataNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Any field other than 1 is stored as extension data instead of being dropped.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if(obj == null) {
            obj = new protocol.GCSlaveDataNtf();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serialises a GCSlaveMsgNtf. The layout matches GCSlaveDataNtf, with the nested PBSlaveMsgDB
    /// in field 1, which is omitted when msg is null.
    /// </summary>
    protected static void WriteGCSlaveMsgNtf(object obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj.GetType() != (object)typeof(protocol.GCSlaveMsgNtf))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSlaveMsgNtf), obj.GetType());
        }
        protocol.GCSlaveMsgNtf message = (obj as protocol.GCSlaveMsgNtf);
        data.PBSlaveMsgDB slaveMsg = message.msg;
        // A null msg produces no field 1. The reader then leaves msg unassigned, and null and
        // absent look the same on the wire.
        if((object)slaveMsg != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // The length-prefixed region opened here is closed by EndSubItem after
            // WritePBSlaveMsgDB has returned.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(slaveMsg, writer);
            WritePBSlaveMsgDB(slaveMsg,writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads a GCSlaveMsgNtf, with field 1 parsed as a nested PBSlaveMsgDB and any other number
    /// kept as extension data.
    /// </summary>
    protected static object ReadGCSlaveMsgNtf(object obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new protocol.GCSlaveMsgNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    object target = obj;
                    // The existing msg is handed to ReadPBSlaveMsgDB. The assignment below happens
                    // only for a non-null result, so a null return keeps the earlier value.
                    data.PBSlaveMsgDB existingMsg = ((protocol.GCSlaveMsgNtf)obj).msg;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBSlaveMsgDB slaveMsg = (data.PBSlaveMsgDB)ReadPBSlaveMsgDB(existingMsg, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if((object)slaveMsg != null) {
                        ((protocol.GCSlaveMsgNtf)target).msg = slaveMsg;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new protocol.GCSlaveMsgNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Unrecognised fields are appended to the message's extension storage so a
                    // later WriteGCSlaveMsgNtf can emit them again.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if(obj == null) {
            obj = new protocol.GCSlaveMsgNtf();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serialises a GCSlaveNewMsgNtf, which has no known fields. Only stored extension data is
    /// written, so a message built in code produces an empty body.
    /// </summary>
    protected static void WriteGCSlaveNewMsgNtf(object obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj.GetType() != (object)typeof(protocol.GCSlaveNewMsgNtf))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSlaveNewMsgNtf), obj.GetType());
        }
        protocol.GCSlaveNewMsgNtf message = (obj as protocol.GCSlaveNewMsgNtf);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads a GCSlaveNewMsgNtf. With no known fields, every header falls to the default branch and
    /// is kept as extension data.
    /// </summary>
    protected static object ReadGCSlaveNewMsgNtf(object obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                default:
                    if(obj == null) {
                        obj = new protocol.GCSlaveNewMsgNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        // For an empty body the loop ends at once, so the message is created here and the result
        // is still non-null.
        if(obj == null) {
            obj = new protocol.GCSlaveNewMsgNtf();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serialises a GCSoulRecuitAck as two varint fields: err_code as field 1 and warrior_id as
    /// field 2, followed by extension data.
    /// </summary>
    protected static void WriteGCSoulRecuitAck(object obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj.GetType() != (object)typeof(protocol.GCSoulRecuitAck))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSoulRecuitAck), obj.GetType());
        }
        protocol.GCSoulRecuitAck message = (obj as protocol.GCSoulRecuitAck);
        uint errCode = message.err_code;
        // A zero value is not written at all. For example, err_code 5 produces the header byte (1
        // << 3) | 0 = 8 followed by the varint byte 5, while err_code 0 produces no bytes.
        if(errCode != (uint)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
        }
        uint warriorId = message.warrior_id;
        // For example, warrior_id 300 produces the header byte (2 << 3) | 0 = 16, then the varint
        // bytes 0xAC 0x02: the low seven bits 44 with the continuation bit set, then 300 >> 7 = 2.
        if(warriorId != (uint)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(warriorId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads a GCSoulRecuitAck. Fields 1 and 2 are unsigned varints, and a field missing from the
    /// stream is never assigned, so a zero that the writer skipped is not set here either.
    /// </summary>
    protected static object ReadGCSoulRecuitAck(object obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                // Each occurrence of field 1 overwrites err_code, so if the field appears twice,
                // the last value read wins.
                case 1:
                    if(obj == null) {
                        obj = new protocol.GCSoulRecuitAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    ((protocol.GCSoulRecuitAck)obj).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if(obj == null) {
                        obj = new protocol.GCSoulRecuitAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    ((protocol.GCSoulRecuitAck)obj).warrior_id = reader.ReadUInt32();
                    break;
                default:
                    if(obj == null) {
                        obj = new protocol.GCSoulRecuitAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if(obj == null) {
            obj = new protocol.GCSoulRecuitAck();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serialises a GCStarUpgradeAck with the same field numbers and wire types as GCSoulRecuitAck.
    /// Equal err_code and warrior_id values therefore produce identical bytes for the two messages.
    /// </summary>
    protected static void WriteGCStarUpgradeAck(object obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj.GetType() != (object)typeof(protocol.GCStarUpgradeAck))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCStarUpgradeAck), obj.GetType());
        }
        protocol.GCStarUpgradeAck message = (obj as protocol.GCStarUpgradeAck);
        uint errCode = message.err_code;
        // err_code is written only when non-zero, as field 1 with a varint header.
        if(errCode != (uint)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
        }
        uint warriorId = message.warrior_id;
        // warrior_id is skipped when zero, otherwise written as field 2 with the varint header
        // byte 16.
        if(warriorId != (uint)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(warriorId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads a GCStarUpgradeAck. Fields 1 and 2 are read as uint varints into err_code and
    /// warrior_id, and other field numbers go to extension data.
    /// </summary>
    protected static object ReadGCStarUpgradeAck(object obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new protocol.GCStarUpgradeAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    ((protocol.GCStarUpgradeAck)obj).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if(obj == null) {
                        obj = new protocol.GCStarUpgradeAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    ((protocol.GCStarUpgradeAck)obj).warrior_id = reader.ReadUInt32();
                    break;
                default:
                    if(obj == null) {
                        obj = new protocol.GCStarUpgradeAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if(obj == null) {
            obj = new protocol.GCStarUpgradeAck();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serialises a GCSwordArenaChallengeAck: a varint err_code in field 1, then a nested
    /// PBFightProcedure in field 2 and a nested PBLootReward in field 3, each omitted when null.
    /// </summary>
    protected static void WriteGCSwordArenaChallengeAck(object obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj.GetType() != (object)typeof(protocol.GCSwordArenaChallengeAck))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSwordArenaChallengeAck), obj.GetType());
        }
        protocol.GCSwordArenaChallengeAck message = (obj as protocol.GCSwordArenaChallengeAck);
        uint errCode = message.err_code;
        // A zero err_code is left out, so a reply carrying only nested data starts directly with
        // field 2.
        if(errCode != (uint)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
        }
        data.PBFightProcedure fightProcedure = message.fight_procedure;
        if((object)fightProcedure != null) {
            // For field 2 with length-delimited encoding, the header byte is (2 << 3) | 2 = 18.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken procedureToken = ProtoBuf.ProtoWriter.StartSubItem(fightProcedure, writer);
            WritePBFightProcedure(fightProcedure,writer);
            ProtoBuf.ProtoWriter.EndSubItem(procedureToken, writer);
        }
        data.PBLootReward lootReward = message.loot_reward;
        if((object)lootReward != null) {
            // For field 3 the header byte is (3 << 3) | 2 = 26. The reward gets its own token, so
            // its length region is separate from the procedure's.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken rewardToken = ProtoBuf.ProtoWriter.StartSubItem(lootReward, writer);
            WritePBLootReward(lootReward,writer);
            ProtoBuf.ProtoWriter.EndSubItem(rewardToken, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads a GCSwordArenaChallengeAck. Field 1 is a varint, fields 2 and 3 are nested messages
    /// read with their existing values passed in, and anything else is kept as extension data.
    /// </summary>
    protected static object ReadGCSwordArenaChallengeAck(object obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new protocol.GCSwordArenaChallengeAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    ((protocol.GCSwordArenaChallengeAck)obj).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if(obj == null) {
                        obj = new protocol.GCSwordArenaChallengeAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Every case shares the switch block's scope, so the target, token and result
                    // variables for fields 2 and 3 need distinct names.
                    object procedureTarget = obj;
                    // The current fight_procedure is passed to ReadPBFightProcedure, and the field
                    // is replaced only by a non-null result.
                    data.PBFightProcedure existingProcedure = ((protocol.GCSwordArenaChallengeAck)obj).fight_procedure;
                    ProtoBuf.SubItemToken procedureToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBFightProcedure fightProcedure = (data.PBFightProcedure)ReadPBFightProcedure(existingProcedure, reader);
                    ProtoBuf.ProtoReader.EndSubItem(procedureToken, reader);
                    if((object)fightProcedure != null) {
                        ((protocol.GCSwordArenaChallengeAck)procedureTarget).fight_procedure = fightProcedure;
                    }
                    break;
                case 3:
                    if(obj == null) {
                        obj = new protocol.GCSwordArenaChallengeAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    object rewardTarget = obj;
                    // This case works the same way as field 2, but the result is written to
                    // loot_reward.
                    data.PBLootReward existingReward = ((protocol.GCSwordArenaChallengeAck)obj).loot_reward;
                    ProtoBuf.SubItemToken rewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBLootReward lootReward = (data.PBLootReward)ReadPBLootReward(existingReward, reader);
                    ProtoBuf.ProtoReader.EndSubItem(rewardToken, reader);
                    if((object)lootReward != null) {
                        ((protocol.GCSwordArenaChallengeAck)rewardTarget).loot_reward = lootReward;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new protocol.GCSwordArenaChallengeAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if(obj == null) {
            obj = new protocol.GCSwordArenaChallengeAck();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serialises a GCSwordExchangeAck as a varint err_code in field 1 and a nested PBLootReward in
    /// field 2, skipping zero and null values.
    /// </summary>
    protected static void WriteGCSwordExchangeAck(object obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj.GetType() != (object)typeof(protocol.GCSwordExchangeAck))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSwordExchangeAck), obj.GetType());
        }
        protocol.GCSwordExchangeAck message = (obj as protocol.GCSwordExchangeAck);
        uint errCode = message.err_code;
        if(errCode != (uint)0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
        }
        data.PBLootReward reward = message.reward;
        if((object)reward != null) {
            // The header byte is 18, which marks field 2 as length-delimited. The reward's bytes
            // follow inside the sub-item opened on the next line.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
            WritePBLootReward(reward,writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads a GCSwordExchangeAck. Field 1 goes to err_code, field 2 is a nested PBLootReward that
    /// replaces reward only when non-null, and other fields become extension data.
    /// </summary>
    protected static object ReadGCSwordExchangeAck(object obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new protocol.GCSwordExchangeAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    ((protocol.GCSwordExchangeAck)obj).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if(obj == null) {
                        obj = new protocol.GCSwordExchangeAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    object target = obj;
                    // The existing reward is handed to ReadPBLootReward before the assignment
                    // check below.
                    data.PBLootReward existingReward = ((protocol.GCSwordExchangeAck)obj).reward;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBLootReward reward = (data.PBLootReward)ReadPBLootReward(existingReward, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if((object)reward != null) {
                        ((protocol.GCSwordExchangeAck)target).reward = reward;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new protocol.GCSwordExchangeAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if(obj == null) {
            obj = new protocol.GCSwordExchangeAck();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serialises a GCSwordExchangeInfosAck, whose exchange_ids is a repeated field 1. Each
    /// PBUIntPair becomes its own length-delimited record, so a list of three pairs produces three
    /// separate field-1 records in list order.
    /// </summary>
    protected static void WriteGCSwordExchangeInfosAck(object obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj.GetType() != (object)typeof(protocol.GCSwordExchangeInfosAck))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSwordExchangeInfosAck), obj.GetType());
        }
        protocol.GCSwordExchangeInfosAck message = (obj as protocol.GCSwordExchangeInfosAck);
        List<data.PBUIntPair> exchangeIds = message.exchange_ids;
        // A null list writes nothing, and an empty list also writes nothing, so a reader cannot
        // tell the two apart.
        if(exchangeIds != null) {
            var items = exchangeIds;
            foreach (data.PBUIntPair pair in items) {
                // The header is written again for every element. Field 1 here is not packed into
                // one length-prefixed block.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(pair, writer);
                WritePBUIntPair(pair,writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads a GCSwordExchangeInfosAck. Consecutive field-1 records are read as PBUIntPair elements
    /// into a list, and any other number goes to extension data.
    /// </summary>
    protected static object ReadGCSwordExchangeInfosAck(object obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new protocol.GCSwordExchangeInfosAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // The message's existing list is the one new elements are appended to, and a
                    // new list is created when the message has none yet.
                    List<data.PBUIntPair> exchangeIds = ((protocol.GCSwordExchangeInfosAck)obj).exchange_ids;
                    if(exchangeIds == null) {
                        exchangeIds = new List<data.PBUIntPair>();
                    }
                    // FieldNumber is the number of the header just read, here 1.
                    // TryReadFieldHeader consumes the next header only when it has that same
                    // number, so a run of consecutive elements is read in this inner loop, and any
                    // other header is left for the outer switch.
                    int repeatedField = reader.FieldNumber;
                    do {
                        List<data.PBUIntPair> target = exchangeIds;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Null is passed instead of an existing element, so each record is read
                        // into a new PBUIntPair, and elements are added in stream order.
                        data.PBUIntPair pair = (data.PBUIntPair)ReadPBUIntPair(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(pair);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                default:
                    if(obj == null) {
                        obj = new protocol.GCSwordExchangeInfosAck();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if(obj == null) {
            obj = new protocol.GCSwordExchangeInfosAck();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serialises a GCSwordRaffleNtf as three nested PBLootReward values: show_reward1,
    /// show_reward2 and get_reward in fields 2, 3 and 4. No field 1 is written.
    /// </summary>
    protected static void WriteGCSwordRaffleNtf(object obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj.GetType() != (object)typeof(protocol.GCSwordRaffleNtf))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSwordRaffleNtf), obj.GetType());
        }
        protocol.GCSwordRaffleNtf message = (obj as protocol.GCSwordRaffleNtf);
        data.PBLootReward showReward1 = message.show_reward1;
        if((object)showReward1 != null) {
            // The header byte for field 2 is (2 << 3) | 2 = 18.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken showReward1Token = ProtoBuf.ProtoWriter.StartSubItem(showReward1, writer);
            WritePBLootReward(showReward1,writer);
            ProtoBuf.ProtoWriter.EndSubItem(showReward1Token, writer);
        }
        data.PBLootReward showReward2 = message.show_reward2;
        if((object)showReward2 != null) {
            // The header byte for field 3 is (3 << 3) | 2 = 26.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken showReward2Token = ProtoBuf.ProtoWriter.StartSubItem(showReward2, writer);
            WritePBLootReward(showReward2,writer);
            ProtoBuf.ProtoWriter.EndSubItem(showReward2Token, writer);
        }
        data.PBLootReward getReward = message.get_reward;
        if((object)getReward != null) {
            // The header byte for field 4 is (4 << 3) | 2 = 34.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken getRewardToken = ProtoBuf.ProtoWriter.StartSubItem(getReward, writer);
            WritePBLootReward(getReward,writer);
            ProtoBuf.ProtoWriter.EndSubItem(getRewardToken, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads a GCSwordRaffleNtf. Only field numbers 2, 3 and 4 have cases, so a field 1 arriving in
    /// the stream takes the default branch and is kept as extension data.
    /// </summary>
    protected static object ReadGCSwordRaffleNtf(object obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 2:
                    if(obj == null) {
                        obj = new protocol.GCSwordRaffleNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    object showReward1Target = obj;
                    // The current show_reward1 is passed to ReadPBLootReward, and a null result
                    // leaves it unchanged.
                    data.PBLootReward existingShowReward1 = ((protocol.GCSwordRaffleNtf)obj).show_reward1;
                    ProtoBuf.SubItemToken showReward1Token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBLootReward showReward1 = (data.PBLootReward)ReadPBLootReward(existingShowReward1, reader);
                    ProtoBuf.ProtoReader.EndSubItem(showReward1Token, reader);
                    if((object)showReward1 != null) {
                        ((protocol.GCSwordRaffleNtf)showReward1Target).show_reward1 = showReward1;
                    }
                    break;
                case 3:
                    if(obj == null) {
                        obj = new protocol.GCSwordRaffleNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    object showReward2Target = obj;
                    // Field 3 follows the same pattern as field 2, with its own token and target
                    // variables, and fills show_reward2.
                    data.PBLootReward existingShowReward2 = ((protocol.GCSwordRaffleNtf)obj).show_reward2;
                    ProtoBuf.SubItemToken showReward2Token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBLootReward showReward2 = (data.PBLootReward)ReadPBLootReward(existingShowReward2, reader);
                    ProtoBuf.ProtoReader.EndSubItem(showReward2Token, reader);
                    if((object)showReward2 != null) {
                        ((protocol.GCSwordRaffleNtf)showReward2Target).show_reward2 = showReward2;
                    }
                    break;
                case 4:
                    if(obj == null) {
                        obj = new protocol.GCSwordRaffleNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    object getRewardTarget = obj;
                    // Field 4 fills get_reward the same way, replacing it only with a non-null
                    // result.
                    data.PBLootReward existingGetReward = ((protocol.GCSwordRaffleNtf)obj).get_reward;
                    ProtoBuf.SubItemToken getRewardToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBLootReward getReward = (data.PBLootReward)ReadPBLootReward(existingGetReward, reader);
                    ProtoBuf.ProtoReader.EndSubItem(getRewardToken, reader);
                    if((object)getReward != null) {
                        ((protocol.GCSwordRaffleNtf)getRewardTarget).get_reward = getReward;
                    }
                    break;
                default:
                    if(obj == null) {
                        obj = new protocol.GCSwordRaffleNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        if(obj == null) {
            obj = new protocol.GCSwordRaffleNtf();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Serialises a GCSyncChangeMapCoordinateNtf, whose info list is a repeated field 1 of
    /// PBSyncChangeMapCoordinate. Each element is written as its own header plus length-prefixed
    /// sub-item, in list order.
    /// </summary>
    protected static void WriteGCSyncChangeMapCoordinateNtf(object obj, ProtoBuf.ProtoWriter writer) {
        if(((object)obj.GetType() != (object)typeof(protocol.GCSyncChangeMapCoordinateNtf))) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSyncChangeMapCoordinateNtf), obj.GetType());
        }
        protocol.GCSyncChangeMapCoordinateNtf message = (obj as protocol.GCSyncChangeMapCoordinateNtf);
        List<data.PBSyncChangeMapCoordinate> info = message.info;
        // A null or empty info list produces no field-1 records, so only extension data is
        // written.
        if(info != null) {
            var items = info;
            foreach (data.PBSyncChangeMapCoordinate coordinate in items) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(coordinate, writer);
                // WritePBSyncChangeMapCoordinate runs inside the sub-item opened just above, and
                // EndSubItem then fixes that element's length.
                WritePBSyncChangeMapCoordinate(coordinate,writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }

    /// <summary>
    /// Reads a GCSyncChangeMapCoordinateNtf. Runs of field-1 records become
    /// PBSyncChangeMapCoordinate elements, and any other number goes to extension data.
    /// </summary>
    protected static object ReadGCSyncChangeMapCoordinateNtf(object obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case 1:
                    if(obj == null) {
                        obj = new protocol.GCSyncChangeMapCoordinateNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    List<data.PBSyncChangeMapCoordinate> info = ((protocol.GCSyncChangeMapCoordinateNtf)obj).info;
                    if(info == null) {
                        info = new List<data.PBSyncChangeMapCoordinate>();
                    }
                    // The inner do-while keeps reading while the next header is again field 1. The
                    // first element is read unconditionally because its header was already
                    // consumed by the outer loop.
                    int repeatedField = reader.FieldNumber;
                    do {
                        List<data.PBSyncChangeMapCoordinate> target = info;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read from null into a new instance and added after the
                        // ones already in the list.
                        data.PBSyncChangeMapCoordinate coordinate = (data.PBSyncChangeMapCoordinate)ReadPBSyncChangeMapCoordinate(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(coordinate);
                    } while (reader.TryReadFieldHeader(repeatedField));
                    break;
                default:
                    if(obj == null) {
                        obj = new protocol.GCSyncChangeMapCoordinateNtf();
                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
            }
        }
        // A zero-length body leaves obj null through the loop, so the message is created here and
        // the method still returns an instance.
        if(obj == null) {
            obj = new protocol.GCSyncChangeMapCoordinateNtf();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

}
