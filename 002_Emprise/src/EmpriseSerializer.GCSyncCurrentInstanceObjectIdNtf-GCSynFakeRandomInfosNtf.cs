/*
 * Converts a set of game notification messages to and from the protobuf wire format, using one
 * static Write and one Read method per message type on a partial TypeModel. Each Write method
 * accepts only the exact message type. It emits the known fields in ascending field-number order,
 * skipping zero scalars and null nested values, and then re-emits any unknown fields that were
 * kept in extension data. Each Read method loops over field headers and creates the message lazily
 * on the first field. Unknown fields go into extension data, and an instance is returned even when
 * the input is empty. Nested and repeated members pass through the companion Write/Read methods
 * for their element types, and each is framed as a length-prefixed sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes a GCSyncCurrentInstanceObjectIdNtf as two optional varint fields followed by
    /// preserved extension data; a message whose fields are both zero and that has no extension
    /// data produces no bytes at all.
    /// </summary>
    protected static void WriteGCSyncCurrentInstanceObjectIdNtf(object obj, global::ProtoBuf.ProtoWriter writer) {
        // Compares Type objects by reference, so a derived class fails here instead of being
        // written with the base layout; a null obj fails at GetType before anything is written.
        if((object)obj.GetType() != (object)typeof(global::protocol.GCSyncCurrentInstanceObjectIdNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSyncCurrentInstanceObjectIdNtf), obj.GetType());
        protocol.GCSyncCurrentInstanceObjectIdNtf message = obj as protocol.GCSyncCurrentInstanceObjectIdNtf;
        var __typed_sw = message;
        uint i_instance_typeV = __typed_sw.instance_type;
        // Zero is the omitted default, so nothing is written for it. The header is (field << 3) |
        // wire type, so field 1 as a varint is the single byte 0x08, and instance_type 300 then
        // follows as the varint bytes 0xAC 0x02.
        if(i_instance_typeV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_instance_typeV, writer); }
        uint i_current_instance_object_idV = __typed_sw.current_instance_object_id;
        // Field 2 with the varint wire type gives header byte 0x10; the order of these writes
        // fixes the field order on the wire.
        if(i_current_instance_object_idV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_current_instance_object_idV, writer); }
        ProtoBuf.IExtensible extensionObject = message;
        // Unknown fields captured by the matching Read method are written back after the known
        // ones, so they survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
    }
    /// <summary>
    /// Deserializes into obj when one is given, otherwise into a new instance. Each scalar case
    /// overwrites the field, so when a field number repeats, the last value read is the one kept.
    /// </summary>
    protected static object ReadGCSyncCurrentInstanceObjectIdNtf(object obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader returns zero or less at the end of the stream or of the enclosing
        // sub-item, which ends the loop.
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            default:
                // The message is created only when the first field arrives, and NoteObject
                // registers it with the reader before any value is stored on it.
                if(obj == null) { var tmp = new protocol.GCSyncCurrentInstanceObjectIdNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ProtoBuf.IExtensible extensionObject = (protocol.GCSyncCurrentInstanceObjectIdNtf)obj;
                // A field number with no case here is kept as extension data instead of being
                // discarded, which lets the Write method re-emit it.
                reader.AppendExtensionData(extensionObject);
                break;
            case 1:
                if(obj == null) { var tmp = new protocol.GCSyncCurrentInstanceObjectIdNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncCurrentInstanceObjectIdNtf)obj).instance_type = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null) { var tmp = new protocol.GCSyncCurrentInstanceObjectIdNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncCurrentInstanceObjectIdNtf)obj).current_instance_object_id = reader.ReadUInt32();
                break;
        }
        // Empty input, or a sub-item of length zero, still yields an instance; any field that is
        // never read keeps whatever the new instance holds.
        if(obj == null) { var tmp = new protocol.GCSyncCurrentInstanceObjectIdNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return (object)obj;
    }
    /// <summary>
    /// Serializes the repeated info member: each element gets its own field-1 header and its own
    /// length-prefixed block written by WritePBSyncDeleteFromMap, and a null list writes nothing.
    /// </summary>
    protected static void WriteGCSyncDeleteFromMapNtf(object obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(global::protocol.GCSyncDeleteFromMapNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSyncDeleteFromMapNtf), obj.GetType());
        protocol.GCSyncDeleteFromMapNtf message = obj as protocol.GCSyncDeleteFromMapNtf;
        // The block that follows writes repeated field 1 unpacked, so three entries produce three
        // separate 0x0A headers, each followed by a length and that element's bytes.
        var __typed_sw = message;
        { var __val = __typed_sw.info; if(__val != null) { var tmp = __val; var tmp2 = tmp; var len = tmp2.Count; for(int i = 0; i < len; i++) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(tmp2[i], writer); WritePBSyncDeleteFromMap(tmp2[i], writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } } }
        ProtoBuf.IExtensible extensionObject = message;
        // Extension data comes after every list element.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
    }
    /// <summary>
    /// Reads repeated field 1 into PBSyncDeleteFromMap elements; other field numbers go to
    /// extension data.
    /// </summary>
    protected static object ReadGCSyncDeleteFromMapNtf(object obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) { var tmp = new protocol.GCSyncDeleteFromMapNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ProtoBuf.IExtensible extensionObject = (protocol.GCSyncDeleteFromMapNtf)obj;
                reader.AppendExtensionData(extensionObject);
                break;
            case 1:
                if(obj == null) { var tmp = new protocol.GCSyncDeleteFromMapNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                // Starts from the list already on the message, so elements read into an existing
                // instance are added after the ones it already holds.
                var tmp0 = ((protocol.GCSyncDeleteFromMapNtf)obj).info;
                // A missing list is replaced with a new empty list before any element is added.
                if(tmp0 == null) { tmp0 = new System.Collections.Generic.List<data.PBSyncDeleteFromMap>(); }
                // Holds the field number that was just read, not a number of elements;
                // TryReadFieldHeader uses it below to look for the next element.
                int count = reader.FieldNumber;
                // Each element is read into a fresh PBSyncDeleteFromMap (null is passed in) inside
                // its own length-limited sub-item. The loop continues only while the next header
                // carries the same field number, so runs of consecutive entries are consumed here,
                // and a run broken by another field is resumed by the outer switch.
                do { var tmp1 = tmp0; var tmp2 = ProtoBuf.ProtoReader.StartSubItem(reader); var tmp = (data.PBSyncDeleteFromMap)ReadPBSyncDeleteFromMap(null, reader); ProtoBuf.ProtoReader.EndSubItem(tmp2, reader); tmp1.Add(tmp); } while(reader.TryReadFieldHeader(count));
                break;
        }
        if(obj == null) { var tmp = new protocol.GCSyncDeleteFromMapNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return (object)obj;
    }
    /// <summary>
    /// Writes three varint fields: instance_type as field 1, id as field 2 and reset_timestamp as
    /// field 3, each one only when it is nonzero.
    /// </summary>
    protected static void WriteGCSyncInstanceAdventureResetTimestampNtf(object obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(global::protocol.GCSyncInstanceAdventureResetTimestampNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSyncInstanceAdventureResetTimestampNtf), obj.GetType());
        protocol.GCSyncInstanceAdventureResetTimestampNtf message = obj as protocol.GCSyncInstanceAdventureResetTimestampNtf;
        var __typed_sw = message;
        uint i_instance_typeV = __typed_sw.instance_type;
        if(i_instance_typeV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_instance_typeV, writer); }
        uint i_idV = __typed_sw.id;
        if(i_idV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_idV, writer); }
        uint i_reset_timestampV = __typed_sw.reset_timestamp;
        // Field 3 as a varint gives header byte 0x18, followed by the varint bytes of
        // reset_timestamp.
        if(i_reset_timestampV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_reset_timestampV, writer); }
        ProtoBuf.IExtensible extensionObject = message;
        global::ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
    }
    /// <summary>
    /// Maps field numbers 1 to 3 back onto the same members that the Write method reads. Repeats
    /// overwrite, and unknown numbers are stored as extension data.
    /// </summary>
    protected static object ReadGCSyncInstanceAdventureResetTimestampNtf(object obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceAdventureResetTimestampNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ProtoBuf.IExtensible extensionObject = (protocol.GCSyncInstanceAdventureResetTimestampNtf)obj;
                reader.AppendExtensionData(extensionObject);
                break;
            case 1:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceAdventureResetTimestampNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceAdventureResetTimestampNtf)obj).instance_type = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceAdventureResetTimestampNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceAdventureResetTimestampNtf)obj).id = reader.ReadUInt32();
                break;
            case 3:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceAdventureResetTimestampNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceAdventureResetTimestampNtf)obj).reset_timestamp = reader.ReadUInt32();
                break;
        }
        if(obj == null) { var tmp = new protocol.GCSyncInstanceAdventureResetTimestampNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return (object)obj;
    }
    /// <summary>
    /// Writes instance_type as field 1 and next_reset_timestamp as field 2, both as uint varints
    /// omitted at zero, then the extension data.
    /// </summary>
    protected static void WriteGCSyncInstanceDailyResetNtf(object obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(global::protocol.GCSyncInstanceDailyResetNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSyncInstanceDailyResetNtf), obj.GetType());
        protocol.GCSyncInstanceDailyResetNtf message = obj as protocol.GCSyncInstanceDailyResetNtf;
        var __typed_sw = message;
        uint i_instance_typeV = __typed_sw.instance_type;
        if(i_instance_typeV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_instance_typeV, writer); }
        uint i_next_reset_timestampV = __typed_sw.next_reset_timestamp;
        if(i_next_reset_timestampV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_next_reset_timestampV, writer); }
        ProtoBuf.IExtensible extensionObject = message;
        global::ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
    }
    /// <summary>
    /// Read counterpart with the same two field numbers; an absent field leaves that member as
    /// constructed.
    /// </summary>
    protected static object ReadGCSyncInstanceDailyResetNtf(object obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceDailyResetNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ProtoBuf.IExtensible extensionObject = (protocol.GCSyncInstanceDailyResetNtf)obj;
                reader.AppendExtensionData(extensionObject);
                break;
            case 1:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceDailyResetNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceDailyResetNtf)obj).instance_type = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceDailyResetNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceDailyResetNtf)obj).next_reset_timestamp = reader.ReadUInt32();
                break;
        }
        if(obj == null) { var tmp = new protocol.GCSyncInstanceDailyResetNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return (object)obj;
    }
    /// <summary>
    /// Writes four optional uint varint fields in field order: instance_type, id,
    /// addtional_kill_count and buy_times.
    /// </summary>
    protected static void WriteGCSyncInstanceMonsterAdditionalKillCountNtf(object obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(global::protocol.GCSyncInstanceMonsterAdditionalKillCountNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSyncInstanceMonsterAdditionalKillCountNtf), obj.GetType());
        protocol.GCSyncInstanceMonsterAdditionalKillCountNtf message = obj as protocol.GCSyncInstanceMonsterAdditionalKillCountNtf;
        var __typed_sw = message;
        uint i_instance_typeV = __typed_sw.instance_type;
        if(i_instance_typeV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_instance_typeV, writer); }
        uint i_idV = __typed_sw.id;
        if(i_idV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_idV, writer); }
        uint i_addtional_kill_countV = __typed_sw.addtional_kill_count;
        if(i_addtional_kill_countV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_addtional_kill_countV, writer); }
        uint i_buy_timesV = __typed_sw.buy_times;
        // Field 4 gives header byte 0x20, so buy_times 5 is written as 0x20 0x05, and buy_times 0
        // is not written at all.
        if(i_buy_timesV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_buy_timesV, writer); }
        ProtoBuf.IExtensible extensionObject = message;
        global::ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
    }
    /// <summary>
    /// Each of the four cases assigns one member; the cases share one lazily created instance, so
    /// fields can arrive in any order.
    /// </summary>
    protected static object ReadGCSyncInstanceMonsterAdditionalKillCountNtf(object obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ProtoBuf.IExtensible extensionObject = (protocol.GCSyncInstanceMonsterAdditionalKillCountNtf)obj;
                reader.AppendExtensionData(extensionObject);
                break;
            case 1:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceMonsterAdditionalKillCountNtf)obj).instance_type = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceMonsterAdditionalKillCountNtf)obj).id = reader.ReadUInt32();
                break;
            case 3:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceMonsterAdditionalKillCountNtf)obj).addtional_kill_count = reader.ReadUInt32();
                break;
            case 4:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceMonsterAdditionalKillCountNtf)obj).buy_times = reader.ReadUInt32();
                break;
        }
        if(obj == null) { var tmp = new protocol.GCSyncInstanceMonsterAdditionalKillCountNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return (object)obj;
    }
    /// <summary>
    /// Writes instance_type, id and star as varint fields 1 to 3, skipping any that are zero.
    /// </summary>
    protected static void WriteGCSyncInstanceStarInfoNtf(object obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(global::protocol.GCSyncInstanceStarInfoNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSyncInstanceStarInfoNtf), obj.GetType());
        protocol.GCSyncInstanceStarInfoNtf message = obj as protocol.GCSyncInstanceStarInfoNtf;
        var __typed_sw = message;
        uint i_instance_typeV = __typed_sw.instance_type;
        if(i_instance_typeV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_instance_typeV, writer); }
        uint i_idV = __typed_sw.id;
        if(i_idV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_idV, writer); }
        uint i_starV = __typed_sw.star;
        if(i_starV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_starV, writer); }
        ProtoBuf.IExtensible extensionObject = message;
        global::ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
    }
    /// <summary>
    /// Read counterpart for the three star-info fields; a later duplicate of a field number
    /// replaces the earlier value.
    /// </summary>
    protected static object ReadGCSyncInstanceStarInfoNtf(object obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceStarInfoNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ProtoBuf.IExtensible extensionObject = (protocol.GCSyncInstanceStarInfoNtf)obj;
                reader.AppendExtensionData(extensionObject);
                break;
            case 1:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceStarInfoNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceStarInfoNtf)obj).instance_type = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceStarInfoNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceStarInfoNtf)obj).id = reader.ReadUInt32();
                break;
            case 3:
                if(obj == null) { var tmp = new protocol.GCSyncInstanceStarInfoNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncInstanceStarInfoNtf)obj).star = reader.ReadUInt32();
                break;
        }
        if(obj == null) { var tmp = new protocol.GCSyncInstanceStarInfoNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return (object)obj;
    }
    /// <summary>
    /// Writes instance_type, id and kill_times as varint fields 1 to 3, each omitted when it is
    /// zero.
    /// </summary>
    protected static void WriteGCSyncMonsterKillTimesNtf(object obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(global::protocol.GCSyncMonsterKillTimesNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSyncMonsterKillTimesNtf), obj.GetType());
        protocol.GCSyncMonsterKillTimesNtf message = obj as protocol.GCSyncMonsterKillTimesNtf;
        var __typed_sw = message;
        uint i_instance_typeV = __typed_sw.instance_type;
        if(i_instance_typeV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_instance_typeV, writer); }
        uint i_idV = __typed_sw.id;
        if(i_idV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_idV, writer); }
        uint i_kill_timesV = __typed_sw.kill_times;
        if(i_kill_timesV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_kill_timesV, writer); }
        ProtoBuf.IExtensible extensionObject = message;
        global::ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
    }
    /// <summary>
    /// Read counterpart for the kill-times fields, with unknown numbers kept as extension data.
    /// </summary>
    protected static object ReadGCSyncMonsterKillTimesNtf(object obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) { var tmp = new protocol.GCSyncMonsterKillTimesNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ProtoBuf.IExtensible extensionObject = (protocol.GCSyncMonsterKillTimesNtf)obj;
                reader.AppendExtensionData(extensionObject);
                break;
            case 1:
                if(obj == null) { var tmp = new protocol.GCSyncMonsterKillTimesNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncMonsterKillTimesNtf)obj).instance_type = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null) { var tmp = new protocol.GCSyncMonsterKillTimesNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncMonsterKillTimesNtf)obj).id = reader.ReadUInt32();
                break;
            case 3:
                if(obj == null) { var tmp = new protocol.GCSyncMonsterKillTimesNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncMonsterKillTimesNtf)obj).kill_times = reader.ReadUInt32();
                break;
        }
        if(obj == null) { var tmp = new protocol.GCSyncMonsterKillTimesNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return (object)obj;
    }
    /// <summary>
    /// Serializes the single nested props member as field 1. Its header byte is 0x0A (field 1,
    /// length-delimited), and it is followed by the length of the bytes that
    /// WritePBRolePropertiesTransfer produces.
    /// </summary>
    protected static void WriteGCSyncPropNtf(object obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(global::protocol.GCSyncPropNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSyncPropNtf), obj.GetType());
        protocol.GCSyncPropNtf message = obj as protocol.GCSyncPropNtf;
        // When props is null, the block that follows writes neither a header nor a length, so
        // readers see the field as absent.
        var __typed_sw = message;
        { var __val = __typed_sw.props; if(__val != null) { var tmp = __val; ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer); WritePBRolePropertiesTransfer(tmp, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }
        ProtoBuf.IExtensible extensionObject = message;
        global::ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
    }
    /// <summary>
    /// Reads field 1 as a nested PBRolePropertiesTransfer and merges it into any props value
    /// already present.
    /// </summary>
    protected static object ReadGCSyncPropNtf(object obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) { var tmp = new protocol.GCSyncPropNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ProtoBuf.IExtensible extensionObject = (protocol.GCSyncPropNtf)obj;
                reader.AppendExtensionData(extensionObject);
                break;
            case 1:
                if(obj == null) { var tmp = new protocol.GCSyncPropNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                // Keeps a reference to the message so the result of the nested read can be stored
                // back on it.
                var tmp3 = (object)obj;
                // The current props instance is passed into the nested Read, so when field 1
                // appears twice, the second block is read into the same object instead of
                // replacing it.
                var tmp0 = ((protocol.GCSyncPropNtf)obj).props;
                // StartSubItem limits the reader to the block's length prefix, and EndSubItem
                // below releases that limit, so the nested read cannot consume the fields that
                // follow.
                var tmp1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                var tmp2 = (protocol.PBRolePropertiesTransfer)ReadPBRolePropertiesTransfer(tmp0, reader);
                ProtoBuf.ProtoReader.EndSubItem(tmp1, reader);
                // Stores the nested result only when it is non-null, so a null result leaves the
                // existing value on props unchanged.
                if(tmp2 != null) { ((protocol.GCSyncPropNtf)tmp3).props = tmp2; }
                break;
        }
        if(obj == null) { var tmp = new protocol.GCSyncPropNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return (object)obj;
    }
    /// <summary>
    /// Writes instance_type and map_id as varint fields 1 and 2, omitting zeros, then the extension
    /// data.
    /// </summary>
    protected static void WriteGCSyncStarMapRewardedNtf(object obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(global::protocol.GCSyncStarMapRewardedNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSyncStarMapRewardedNtf), obj.GetType());
        protocol.GCSyncStarMapRewardedNtf message = obj as protocol.GCSyncStarMapRewardedNtf;
        var __typed_sw = message;
        uint i_instance_typeV = __typed_sw.instance_type;
        if(i_instance_typeV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_instance_typeV, writer); }
        uint i_map_idV = __typed_sw.map_id;
        if(i_map_idV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_map_idV, writer); }
        ProtoBuf.IExtensible extensionObject = message;
        global::ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
    }
    /// <summary>
    /// Read counterpart for the two map-reward fields.
    /// </summary>
    protected static object ReadGCSyncStarMapRewardedNtf(object obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) { var tmp = new protocol.GCSyncStarMapRewardedNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ProtoBuf.IExtensible extensionObject = (protocol.GCSyncStarMapRewardedNtf)obj;
                reader.AppendExtensionData(extensionObject);
                break;
            case 1:
                if(obj == null) { var tmp = new protocol.GCSyncStarMapRewardedNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncStarMapRewardedNtf)obj).instance_type = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null) { var tmp = new protocol.GCSyncStarMapRewardedNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncStarMapRewardedNtf)obj).map_id = reader.ReadUInt32();
                break;
        }
        if(obj == null) { var tmp = new protocol.GCSyncStarMapRewardedNtf(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return (object)obj;
    }
    /// <summary>
    /// Writes server_time as an unsigned varint in field 1 and time_zone as a signed varint in
    /// field 2, skipping either when it is zero.
    /// </summary>
    protected static void WriteGCSyncTimeAck(object obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(global::protocol.GCSyncTimeAck)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSyncTimeAck), obj.GetType());
        protocol.GCSyncTimeAck message = obj as protocol.GCSyncTimeAck;
        var __typed_sw = message;
        uint i_server_timeV = __typed_sw.server_time;
        if(i_server_timeV != (uint)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteUInt32(i_server_timeV, writer); }
        int i_time_zoneV = __typed_sw.time_zone;
        // WriteInt32 sign-extends, so time_zone 8 becomes 0x10 0x08 and any negative time_zone
        // takes a full ten-byte varint.
        if(i_time_zoneV != (int)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(i_time_zoneV, writer); }
        ProtoBuf.IExtensible extensionObject = message;
        global::ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
    }
    /// <summary>
    /// Read counterpart: field 1 is read as a uint, and field 2 is read as a signed int so that it
    /// matches WriteInt32.
    /// </summary>
    protected static object ReadGCSyncTimeAck(object obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch(num) {
            default:
                if(obj == null) { var tmp = new protocol.GCSyncTimeAck(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ProtoBuf.IExtensible extensionObject = (protocol.GCSyncTimeAck)obj;
                reader.AppendExtensionData(extensionObject);
                break;
            case 1:
                if(obj == null) { var tmp = new protocol.GCSyncTimeAck(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncTimeAck)obj).server_time = reader.ReadUInt32();
                break;
            // ReadInt32 reverses the sign-extended encoding, so a ten-byte negative value written
            // above comes back as the same negative int.
            case 2:
                if(obj == null) { var tmp = new protocol.GCSyncTimeAck(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
                ((protocol.GCSyncTimeAck)obj).time_zone = reader.ReadInt32();
                break;
        }
        if(obj == null) { var tmp = new protocol.GCSyncTimeAck(); global::ProtoBuf.ProtoReader.NoteObject(tmp, reader); obj = tmp; }
        return (object)obj;
    }
    /// <summary>
    /// Serializes the single nested fake_random_infos member as length-delimited field 1 through
    /// WritePBFakeRandomInfos, writing nothing for it when it is null.
    /// </summary>
    protected static void WriteGCSynFakeRandomInfosNtf(object obj, global::ProtoBuf.ProtoWriter writer) {
        if((object)obj.GetType() != (object)typeof(global::protocol.GCSynFakeRandomInfosNtf)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSynFakeRandomInfosNtf), obj.GetType());
        protocol.GCSynFakeRandomInfosNtf message = obj as protocol.GCSynFakeRandomInfosNtf;
        // The framed block that follows has the same shape as props in WriteGCSyncPropNtf, with
        // header byte 0x0A and a length prefix.
        var __typed_sw = message;
        { var __val = __typed_sw.fake_random_infos; if(__val != null) { var tmp = __val; ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); var token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer); WritePBFakeRandomInfos(tmp, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }
        ProtoBuf.IExtensible extensionObject = message;
        // Extension data is appended after the nested field, as in every other Write method in
        // this class.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(extensionObject, writer);
    }
}
