/*
 * Converts several game protocol messages to protobuf-net wire bytes and back, as hand-coded
 * members of the EmpriseSerializer type model. Each Write method first checks the exact runtime
 * type. It then emits only the fields that differ from their defaults, in ascending field-number
 * order, and writes nested messages through StartSubItem/EndSubItem and the child type's Write
 * helper. It finishes by appending any unknown fields kept on the message. Each Read method loops
 * over field headers until the reader reports zero, creates the target message only when needed so
 * a caller-supplied instance is filled in place, hands nested messages to the child's Read helper
 * and keeps unrecognised fields as extension data. Field numbers and wire types must match between
 * the read and write sides of a message, or round-tripping breaks.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

using protocol;
using data;



/// <summary>
/// EmprisePacket序列化器-protobuf实现
/// </summary>
public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Decodes a GCWorldGambleRaffleInfoAck whose only known field is number 1, a repeated nested
    /// PBGambleRaffleWinInfo; result may be an existing instance to fill, or null to have one
    /// created on the first field seen.
    /// </summary>
    protected static object ReadGCWorldGambleRaffleInfoAck(object result, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 at the end of the current message,
        // which ends the loop; the reader remembers the wire type for the Read call that follows.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // The message is created only once a field actually arrives, so a non-null
                    // result passed in by the caller is reused and filled rather than replaced;
                    // NoteObject registers the new instance with the reader straight after
                    // creation.
                    if (result == null)
                    {
                        result = new protocol.GCWorldGambleRaffleInfoAck();
                        ProtoReader.NoteObject(result, source);
                    }
                    List<data.PBGambleRaffleWinInfo> list = ((protocol.GCWorldGambleRaffleInfoAck)result).infos;
                    if (list == null)
                        list = new List<data.PBGambleRaffleWinInfo>();
                    // The field number just read is kept so the do/while can consume consecutive
                    // entries of the same repeated field without going back through the switch;
                    // three back-to-back field-1 entries are read in one pass of this case, and
                    // the loop stops when the next header has another number, leaving that header
                    // for the outer loop.
                    int arrayFieldNum = source.FieldNumber;
                    do
                    {
                        // Each entry is a length-delimited sub-message: StartSubItem limits
                        // reading to its length and returns a token that EndSubItem must receive,
                        // and EndSubItem checks that the child consumed exactly that many bytes
                        // before the parent resumes.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Null is passed instead of an existing object, so every wire entry
                        // becomes its own new element and repeated entries are never merged into
                        // one another.
                        data.PBGambleRaffleWinInfo item = (data.PBGambleRaffleWinInfo)ReadPBGambleRaffleWinInfo(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(arrayFieldNum));
                }
                break;
                // Unknown field numbers are not dropped: AppendExtensionData copies the raw field
                // into the message's extension store, which the Write side replays through
                // ProtoWriter.AppendExtensionData, so unknown data survives a read-then-write
                // round trip; the cast requires the message type to implement IExtensible.
                default:
                    if (result == null)
                    {
                        result = new protocol.GCWorldGambleRaffleInfoAck();
                        ProtoReader.NoteObject(result, source);
                    }
                    source.AppendExtensionData((IExtensible)result);
                    break;
            }
        }
        // An empty payload with no fields at all still yields a default message, so this method
        // never returns null to its caller.
        if (result == null)
        {
            result = new protocol.GCWorldGambleRaffleInfoAck();
            ProtoReader.NoteObject(result, source);
        }
        return result;
    }
    
    /// <summary>
    /// Encodes a GCWrestSlotAck as field 1 err_code (varint), field 2 repeated PBWrestSlotUnitInfo
    /// and field 3 PBLootReward, the same numbers ReadGCWrestSlotAck switches on.
    /// </summary>
    protected static void WriteGCWrestSlotAck(object obj, ProtoWriter dest)
    {
        // The comparison is on the exact runtime type, so even a subclass of GCWrestSlotAck is
        // rejected through ThrowUnexpectedSubtype rather than written with this layout.
        if (obj.GetType() != typeof(protocol.GCWrestSlotAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCWrestSlotAck), obj.GetType());
        protocol.GCWrestSlotAck message = obj as protocol.GCWrestSlotAck;

        uint num1 = message.err_code;
        // Zero is the default and is left off the wire entirely, and a reader that never sees
        // field 1 leaves err_code at its default; for err_code 5 the output is tag byte 0x08
        // (field 1 shifted left three bits, wire type 0) followed by the varint 0x05.
        if (num1 != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num1, dest);
        }

        List<data.PBWrestSlotUnitInfo> list = message.info;
        // A null list writes nothing; a non-null list writes one length-delimited field-2 entry
        // per element in list order, the unpacked layout that the reader's do/while loop consumes.
        if (list != null)
        {
            foreach (data.PBWrestSlotUnitInfo unitInfo in list)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem reserves the child's length prefix and EndSubItem fills it in once
                // WritePBWrestSlotUnitInfo has finished, so each Start must be paired with exactly
                // one End on the same writer.
                SubItemToken token = ProtoWriter.StartSubItem(unitInfo, dest);
                WritePBWrestSlotUnitInfo(unitInfo, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        data.PBLootReward lootReward = message.loot_reward;
        // Only a present reward is written; when field 3 is absent from the wire, the reader
        // leaves loot_reward as the target object already had it.
        if (lootReward != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(lootReward, dest);
            WritePBLootReward(lootReward, dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        // Unknown fields captured during an earlier read are written last, after fields 1 to 3,
        // whatever position they held in the original input.
        ProtoWriter.AppendExtensionData(message, dest);
    }
    
    /// <summary>
    /// Decodes the layout written by WriteGCWrestSlotAck; fields may arrive in any order, and a
    /// scalar seen twice keeps its last value because each occurrence simply overwrites err_code.
    /// </summary>
    protected static object ReadGCWrestSlotAck(object result, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (result == null)
                    {
                        result = new protocol.GCWrestSlotAck();
                        ProtoReader.NoteObject(result, source);
                    }
                    ((protocol.GCWrestSlotAck)result).err_code = source.ReadUInt32();
                }
                break;
                case 2:
                {
                    if (result == null)
                    {
                        result = new protocol.GCWrestSlotAck();
                        ProtoReader.NoteObject(result, source);
                    }
                    List<data.PBWrestSlotUnitInfo> list = ((protocol.GCWrestSlotAck)result).info;
                    if (list == null)
                        list = new List<data.PBWrestSlotUnitInfo>();
                    // Consecutive field-2 entries are drained here in one go; field-2 entries that
                    // come later, after some other field, re-enter this case and are read the same
                    // way.
                    int arrayFieldNum = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        data.PBWrestSlotUnitInfo item = (data.PBWrestSlotUnitInfo)ReadPBWrestSlotUnitInfo(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(arrayFieldNum));
                }
                break;
                case 3:
                {
                    if (result == null)
                    {
                        result = new protocol.GCWrestSlotAck();
                        ProtoReader.NoteObject(result, source);
                    }
                    // The current loot_reward is passed to ReadPBLootReward as the target, so the
                    // child reader can fill an existing reward, from a second field-3 occurrence
                    // or a caller-supplied object, rather than build a new one; key keeps the
                    // message reference for the assignment that follows.
                    object key = result;
                    data.PBLootReward existing = ((protocol.GCWrestSlotAck)result).loot_reward;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    data.PBLootReward lootReward = (data.PBLootReward)ReadPBLootReward(existing, source);
                    ProtoReader.EndSubItem(token, source);

                    // Assigning back covers the case where existing was null and the child reader
                    // created a new reward; a null return leaves the property unchanged.
                    if (lootReward != null)
                    {
                        ((protocol.GCWrestSlotAck)key).loot_reward = lootReward;
                    }
                }
                break;
                default:
                    if (result == null)
                    {
                        result = new protocol.GCWrestSlotAck();
                        ProtoReader.NoteObject(result, source);
                    }
                    source.AppendExtensionData((IExtensible)result);
                    break;
            }
        }
        // Same fallback as the other readers: a zero-length GCWrestSlotAck payload decodes to an
        // instance that holds only its constructor's values.
        if (result == null)
        {
            result = new protocol.GCWrestSlotAck();
            ProtoReader.NoteObject(result, source);
        }
        return result;
    }
    
    /// <summary>
    /// Encodes GCWrestSlotRewardNtf as three uint varints, id (1), role_id (2) and active_time (3),
    /// then loot_reward as length-delimited field 4; each scalar is skipped when zero, so a
    /// notification with id 0 carries no field 1 at all.
    /// </summary>
    protected static void WriteGCWrestSlotRewardNtf(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCWrestSlotRewardNtf))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCWrestSlotRewardNtf), obj.GetType());
        protocol.GCWrestSlotRewardNtf message = obj as protocol.GCWrestSlotRewardNtf;

        uint num1 = message.id;
        if (num1 != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num1, dest);
        }

        uint num3 = message.role_id;
        // For role_id 300 this writes tag 0x10 followed by the two-byte varint 0xAC 0x02, because
        // 300 needs more than seven bits: the low seven bits with the continuation flag set give
        // 0xAC, and the remaining bits give 0x02.
        if (num3 != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num3, dest);
        }

        uint num5 = message.active_time;
        if (num5 != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num5, dest);
        }

        data.PBLootReward lootReward = message.loot_reward;
        if (lootReward != null)
        {
            // Field 4 uses WireType.String because embedded messages share the length-delimited
            // wire type with strings and bytes.
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(lootReward, dest);
            WritePBLootReward(lootReward, dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        ProtoWriter.AppendExtensionData(message, dest);
    }
    
    /// <summary>
    /// Mirrors the writer field by field; a field missing from the input leaves its property as the
    /// target already had it, which for a freshly created message is the constructor's value.
    /// </summary>
    protected static object ReadGCWrestSlotRewardNtf(object result, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (result == null)
                    {
                        result = new protocol.GCWrestSlotRewardNtf();
                        ProtoReader.NoteObject(result, source);
                    }
                    ((protocol.GCWrestSlotRewardNtf)result).id = source.ReadUInt32();
                }
                break;
                case 2:
                {
                    if (result == null)
                    {
                        result = new protocol.GCWrestSlotRewardNtf();
                        ProtoReader.NoteObject(result, source);
                    }
                    ((protocol.GCWrestSlotRewardNtf)result).role_id = source.ReadUInt32();
                }
                break;
                case 3:
                {
                    if (result == null)
                    {
                        result = new protocol.GCWrestSlotRewardNtf();
                        ProtoReader.NoteObject(result, source);
                    }
                    ((protocol.GCWrestSlotRewardNtf)result).active_time = source.ReadUInt32();
                }
                break;
                case 4:
                {
                    if (result == null)
                    {
                        result = new protocol.GCWrestSlotRewardNtf();
                        ProtoReader.NoteObject(result, source);
                    }
                    // The same merge-into-existing pattern as in ReadGCWrestSlotAck, applied to
                    // field 4 instead of field 3.
                    object key = result;
                    data.PBLootReward existing = ((protocol.GCWrestSlotRewardNtf)result).loot_reward;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    data.PBLootReward lootReward = (data.PBLootReward)ReadPBLootReward(existing, source);
                    ProtoReader.EndSubItem(token, source);

                    if (lootReward != null)
                    {
                        ((protocol.GCWrestSlotRewardNtf)key).loot_reward = lootReward;
                    }
                }
                break;
                default:
                    if (result == null)
                    {
                        result = new protocol.GCWrestSlotRewardNtf();
                        ProtoReader.NoteObject(result, source);
                    }
                    source.AppendExtensionData((IExtensible)result);
                    break;
            }
        }
        if (result == null)
        {
            result = new protocol.GCWrestSlotRewardNtf();
            ProtoReader.NoteObject(result, source);
        }
        return result;
    }
    
    /// <summary>
    /// Encodes a two-field message, item_id (1) and num (2), both uint varints omitted when zero;
    /// when both are zero, only the extension data is written, which may be nothing.
    /// </summary>
    protected static void WriteItemAcupointEngulf(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.ItemAcupointEngulf))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.ItemAcupointEngulf), obj.GetType());
        protocol.ItemAcupointEngulf message = obj as protocol.ItemAcupointEngulf;

        uint num1 = message.item_id;
        if (num1 != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num1, dest);
        }

        uint num3 = message.num;
        if (num3 != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num3, dest);
        }

        ProtoWriter.AppendExtensionData(message, dest);
    }
    
    /// <summary>
    /// Reads item_id and num, each overwritten if it repeats; unknown fields go to the extension
    /// store as in the other readers.
    /// </summary>
    protected static object ReadItemAcupointEngulf(object result, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (result == null)
                    {
                        result = new protocol.ItemAcupointEngulf();
                        ProtoReader.NoteObject(result, source);
                    }
                    ((protocol.ItemAcupointEngulf)result).item_id = source.ReadUInt32();
                }
                break;
                case 2:
                {
                    if (result == null)
                    {
                        result = new protocol.ItemAcupointEngulf();
                        ProtoReader.NoteObject(result, source);
                    }
                    ((protocol.ItemAcupointEngulf)result).num = source.ReadUInt32();
                }
                break;
                default:
                    if (result == null)
                    {
                        result = new protocol.ItemAcupointEngulf();
                        ProtoReader.NoteObject(result, source);
                    }
                    source.AppendExtensionData((IExtensible)result);
                    break;
            }
        }
        if (result == null)
        {
            result = new protocol.ItemAcupointEngulf();
            ProtoReader.NoteObject(result, source);
        }
        return result;
    }
    
    /// <summary>
    /// Writes seven fields in ascending order: uint varints for role_id, gender, level, gold and
    /// job (1, 2, 4, 6 and 7) and strings for nick (3) and icon (5).
    /// </summary>
    protected static void WritePBLoginRoleListItemTransfer(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.PBLoginRoleListItemTransfer))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.PBLoginRoleListItemTransfer), obj.GetType());
        protocol.PBLoginRoleListItemTransfer message = obj as protocol.PBLoginRoleListItemTransfer;

        uint num1 = message.role_id;
        if (num1 != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num1, dest);
        }

        uint num3 = message.gender;
        if (num3 != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num3, dest);
        }

        string str1 = message.nick;
        // Null and the empty string both count as absent and produce identical bytes, so a reader
        // cannot tell an empty nick from a missing one; a nick of "Ab" is written as tag 0x1A,
        // length 2, then its two UTF-8 bytes.
        if ((str1 != null && str1 != ""))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(str1, dest);
        }

        uint num5 = message.level;
        if (num5 != 0u)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num5, dest);
        }

        string str2 = message.icon;
        // icon follows the same rule as nick on field 5, with tag byte 0x2A (5 shifted left three
        // bits, wire type 2).
        if ((str2 != null && str2 != ""))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(str2, dest);
        }

        uint num7 = message.gold;
        if (num7 != 0u)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num7, dest);
        }

        uint num9 = message.job;
        if (num9 != 0u)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num9, dest);
        }

        ProtoWriter.AppendExtensionData(message, dest);
    }
    
    /// <summary>
    /// Reads the seven role-list fields in whatever order they arrive; the five numeric fields are
    /// assigned directly and the two string fields go through a null-checked assignment.
    /// </summary>
    protected static object ReadPBLoginRoleListItemTransfer(object result, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (result == null)
                    {
                        result = new protocol.PBLoginRoleListItemTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    ((protocol.PBLoginRoleListItemTransfer)result).role_id = source.ReadUInt32();
                }
                break;
                case 2:
                {
                    if (result == null)
                    {
                        result = new protocol.PBLoginRoleListItemTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    ((protocol.PBLoginRoleListItemTransfer)result).gender = source.ReadUInt32();
                }
                break;
                case 3:
                {
                    if (result == null)
                    {
                        result = new protocol.PBLoginRoleListItemTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    // The property is assigned only when ReadString gave back a value, so the nick
                    // already on a reused target is kept otherwise.
                    object obj1 = result;
                    string nick = source.ReadString();

                    if (nick != null)
                    {
                        ((protocol.PBLoginRoleListItemTransfer)obj1).nick = nick;
                    }
                }
                break;
                case 4:
                {
                    if (result == null)
                    {
                        result = new protocol.PBLoginRoleListItemTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    ((protocol.PBLoginRoleListItemTransfer)result).level = source.ReadUInt32();
                }
                break;
                case 5:
                {
                    if (result == null)
                    {
                        result = new protocol.PBLoginRoleListItemTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    object obj3 = result;
                    string icon = source.ReadString();

                    if (icon != null)
                    {
                        ((protocol.PBLoginRoleListItemTransfer)obj3).icon = icon;
                    }
                }
                break;
                case 6:
                {
                    if (result == null)
                    {
                        result = new protocol.PBLoginRoleListItemTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    ((protocol.PBLoginRoleListItemTransfer)result).gold = source.ReadUInt32();
                }
                break;
                case 7:
                {
                    if (result == null)
                    {
                        result = new protocol.PBLoginRoleListItemTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    ((protocol.PBLoginRoleListItemTransfer)result).job = source.ReadUInt32();
                }
                break;
                default:
                    if (result == null)
                    {
                        result = new protocol.PBLoginRoleListItemTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    source.AppendExtensionData((IExtensible)result);
                    break;
            }
        }
        if (result == null)
        {
            result = new protocol.PBLoginRoleListItemTransfer();
            ProtoReader.NoteObject(result, source);
        }
        return result;
    }
    
    /// <summary>
    /// Writes six repeated nested lists as fields 1 to 6: str_vars, int_vars, limited_int_vars,
    /// timed_vars, daily_vars and daily_timing_recover_vars, each element through its own type's
    /// Write helper. Every element gets its own header and length prefix, so a list of n elements
    /// costs n headers; a null list writes nothing.
    /// </summary>
    protected static void WritePBRolePropertiesTransfer(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.PBRolePropertiesTransfer))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.PBRolePropertiesTransfer), obj.GetType());
        protocol.PBRolePropertiesTransfer message = obj as protocol.PBRolePropertiesTransfer;

        List<data.PBStringRoleVar> list = message.str_vars;
        if (list != null)
        {
            foreach (data.PBStringRoleVar stringVar in list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(stringVar, dest);
                WritePBStringRoleVar(stringVar, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        List<data.PBIntRoleVar> list1 = message.int_vars;
        if (list1 != null)
        {
            foreach (data.PBIntRoleVar intVar in list1)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(intVar, dest);
                WritePBIntRoleVar(intVar, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        List<data.PBLimitedIntRoleVar> list2 = message.limited_int_vars;
        if (list2 != null)
        {
            foreach (data.PBLimitedIntRoleVar limitedIntVar in list2)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(limitedIntVar, dest);
                WritePBLimitedIntRoleVar(limitedIntVar, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        // Field 4 continues the same per-element pattern; the relative order of the six lists on
        // the wire is fixed by the order of these blocks, not by the order in which the lists were
        // filled.
        List<data.PBTimedRoleVar> list3 = message.timed_vars;
        if (list3 != null)
        {
            foreach (data.PBTimedRoleVar timedVar in list3)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(timedVar, dest);
                WritePBTimedRoleVar(timedVar, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        List<data.PBDailyRoleVar> list4 = message.daily_vars;
        if (list4 != null)
        {
            foreach (data.PBDailyRoleVar dailyVar in list4)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(dailyVar, dest);
                WritePBDailyRoleVar(dailyVar, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        List<data.PBDailyTimingRecoverVar> list5 = message.daily_timing_recover_vars;
        if (list5 != null)
        {
            foreach (data.PBDailyTimingRecoverVar recoverVar in list5)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(recoverVar, dest);
                WritePBDailyTimingRecoverVar(recoverVar, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        // Extension data follows all six lists, so on rewrite any unknown fields end up after
        // field 6, wherever they appeared in the input.
        ProtoWriter.AppendExtensionData(message, dest);
    }
    
    /// <summary>
    /// Each case has the same shape and differs only in element type, property and child reader.
    /// Adding a list field needs a case here with the same field number and wire layout as a
    /// matching loop in WritePBRolePropertiesTransfer.
    /// </summary>
    protected static object ReadPBRolePropertiesTransfer(object result, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (result == null)
                    {
                        result = new protocol.PBRolePropertiesTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    List<data.PBStringRoleVar> list = ((protocol.PBRolePropertiesTransfer)result).str_vars;
                    if (list == null)
                        list = new List<data.PBStringRoleVar>();
                    // Consecutive entries of field 1 are read here until a header with a different
                    // number appears; that header is left for the outer loop, which dispatches it
                    // to its own case.
                    int arrayFieldNum = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        data.PBStringRoleVar item = (data.PBStringRoleVar)ReadPBStringRoleVar(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(arrayFieldNum));
                }
                break;
                case 2:
                {
                    if (result == null)
                    {
                        result = new protocol.PBRolePropertiesTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    List<data.PBIntRoleVar> list = ((protocol.PBRolePropertiesTransfer)result).int_vars;
                    if (list == null)
                        list = new List<data.PBIntRoleVar>();
                    int arrayFieldNum = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        data.PBIntRoleVar item = (data.PBIntRoleVar)ReadPBIntRoleVar(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(arrayFieldNum));
                }
                break;
                case 3:
                {
                    if (result == null)
                    {
                        result = new protocol.PBRolePropertiesTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    List<data.PBLimitedIntRoleVar> list = ((protocol.PBRolePropertiesTransfer)result).limited_int_vars;
                    if (list == null)
                        list = new List<data.PBLimitedIntRoleVar>();
                    int arrayFieldNum = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        data.PBLimitedIntRoleVar item = (data.PBLimitedIntRoleVar)ReadPBLimitedIntRoleVar(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(arrayFieldNum));
                }
                break;
                case 4:
                {
                    if (result == null)
                    {
                        result = new protocol.PBRolePropertiesTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    List<data.PBTimedRoleVar> list = ((protocol.PBRolePropertiesTransfer)result).timed_vars;
                    if (list == null)
                        list = new List<data.PBTimedRoleVar>();
                    int arrayFieldNum = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        data.PBTimedRoleVar item = (data.PBTimedRoleVar)ReadPBTimedRoleVar(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(arrayFieldNum));
                }
                break;
                case 5:
                {
                    if (result == null)
                    {
                        result = new protocol.PBRolePropertiesTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    List<data.PBDailyRoleVar> list = ((protocol.PBRolePropertiesTransfer)result).daily_vars;
                    if (list == null)
                        list = new List<data.PBDailyRoleVar>();
                    int arrayFieldNum = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        data.PBDailyRoleVar item = (data.PBDailyRoleVar)ReadPBDailyRoleVar(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(arrayFieldNum));
                }
                break;
                case 6:
                {
                    if (result == null)
                    {
                        result = new protocol.PBRolePropertiesTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    List<data.PBDailyTimingRecoverVar> list = ((protocol.PBRolePropertiesTransfer)result).daily_timing_recover_vars;
                    if (list == null)
                        list = new List<data.PBDailyTimingRecoverVar>();
                    int arrayFieldNum = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        data.PBDailyTimingRecoverVar item = (data.PBDailyTimingRecoverVar)ReadPBDailyTimingRecoverVar(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(arrayFieldNum));
                }
                break;
                default:
                    if (result == null)
                    {
                        result = new protocol.PBRolePropertiesTransfer();
                        ProtoReader.NoteObject(result, source);
                    }
                    source.AppendExtensionData((IExtensible)result);
                    break;
            }
        }
        if (result == null)
        {
            result = new protocol.PBRolePropertiesTransfer();
            ProtoReader.NoteObject(result, source);
        }
        return result;
    }
    
    /// <summary>
    /// Encodes rank as varint field 1, skipped when zero, and hero as nested field 2 through
    /// WritePBHero, skipped when null, then the unknown fields.
    /// </summary>
    protected static void WritePBSwordArenaChallengeListItem(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.PBSwordArenaChallengeListItem))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.PBSwordArenaChallengeListItem), obj.GetType());
        protocol.PBSwordArenaChallengeListItem message = obj as protocol.PBSwordArenaChallengeListItem;

        uint num1 = message.rank;
        if (num1 != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num1, dest);
        }

        // A rank of 0 together with a null hero gives an entry that carries only its extension
        // data on the wire.
        data.PBHero hero = message.hero;
        if (hero != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(hero, dest);
            WritePBHero(hero, dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        ProtoWriter.AppendExtensionData(message, dest);
    }
    
}
