/*
 * Converts a set of game protocol messages to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, with one hand-written read or write routine per
 * message type in a partial class derived from TypeModel. Each writer first checks that the object
 * is exactly the expected type, then emits fields in ascending field-number order, skipping zero
 * numbers, null or empty strings and null nested messages, and ends by appending stored extension
 * data. Each reader loops over field headers, creates the message lazily on the first field, hands
 * nested messages to the matching PB reader inside a sub-item, and keeps unknown fields as
 * extension data. After the loop a reader still returns a new instance when no field was present,
 * so an empty payload decodes to a default message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Reads a GCLoadRoleDataAck. The message instance is created lazily, on the first field seen,
    /// so that a caller-supplied instance in obj is merged into rather than replaced.
    /// </summary>
    protected static object ReadGCLoadRoleDataAck(object obj, ProtoReader reader) {
        // c holds the current field number; ReadFieldHeader returns 0 at the end of the message or
        // of the enclosing sub-item, which ends the loop, so a nested call stops at its own length
        // limit instead of reading into the parent's fields.
        var c = default(int);
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                // Unknown field numbers land here; AppendExtensionData copies the raw field into
                // the message's extension storage, so the matching writer can emit it again
                // through ProtoWriter.AppendExtensionData and unrecognized data survives a
                // read-write round trip. The cast requires the message type to implement
                // IExtensible.
                default:
                    if (obj == null) {
                        obj = new protocol.GCLoadRoleDataAck();
                        // NoteObject tells the reader which object is now being built, which
                        // protobuf-net uses for its object tracking; it is called once, right
                        // after creation, in each branch that may create the instance.
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.GCLoadRoleDataAck();
                        ProtoReader.NoteObject(obj, reader);
                    }       
                    // The current role, possibly null, is handed to ReadPBRole, so a repeated
                    // field 1 reaches it with the object built from the earlier occurrence instead
                    // of starting from nothing.
                    var e = ((protocol.GCLoadRoleDataAck)obj).role;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes; the token must go back to EndSubItem after ReadPBRole, which checks
                    // that the nested message ended where its length said and restores the outer
                    // limit.
                    SubItemToken d = ProtoReader.StartSubItem(reader);
                    var f = ReadPBRole(e, reader);
                    ProtoReader.EndSubItem(d, reader);
                    // The result is assigned only when it is non-null, so a null return leaves any
                    // earlier role in place.
                    if (f != null) {
                        ((protocol.GCLoadRoleDataAck)obj).role = (data.PBRole)f;
                    }
                    break;
            }
        }
        // Reached when the payload had no fields at all, for example a zero-length message: the
        // method then returns a fresh GCLoadRoleDataAck (or the instance passed in) instead of
        // null.
        if (obj == null) {
            obj = new protocol.GCLoadRoleDataAck();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GCLockEnemyAck: one optional unsigned field followed by any extension data kept from
    /// an earlier read.
    /// </summary>
    protected static void WriteGCLockEnemyAck(object obj, ProtoWriter writer) {
        // The Type objects are compared by reference against the exact class, so a subclass is
        // rejected through ThrowUnexpectedSubtype instead of being written with only the fields
        // this method knows about.
        if ((object)obj.GetType() != typeof(protocol.GCLockEnemyAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLockEnemyAck), obj.GetType());
        }
        // The as-cast cannot yield null here because the exact-type check above has already
        // passed.
        var c = obj as protocol.GCLockEnemyAck;
        var d = c.err_code;
        // Zero is the default and is not written at all; the reader then never sets err_code, so
        // it keeps the value a new instance starts with. Example: err_code 0 produces no bytes for
        // field 1, while err_code 5 produces the header byte 0x08 (field 1, varint) followed by
        // 0x05.
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(d, writer);
        }
        // Extension data goes last, after the known fields, so unknown fields captured on read are
        // emitted again unchanged.
        ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads GCLockEnemyAck; field 1 is read as an unsigned varint, and a later occurrence of it
    /// simply overwrites an earlier one.
    /// </summary>
    protected static object ReadGCLockEnemyAck(object obj, ProtoReader reader) {
        var c = default(int);
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (obj == null) {
                        obj = new protocol.GCLockEnemyAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.GCLockEnemyAck();
                        ProtoReader.NoteObject(obj, reader);
                    }               
                    ((protocol.GCLockEnemyAck)obj).err_code = reader.ReadUInt32();
                    break;
            }
        }
        if (obj == null) {
            obj = new protocol.GCLockEnemyAck();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GCLoginAck: the err_code varint as field 1, then two strings as fields 2 and 3.
    /// </summary>
    protected static void WriteGCLoginAck(object obj, ProtoWriter writer) {
        if ((object)obj.GetType() != typeof(protocol.GCLoginAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLoginAck), obj.GetType());
        }
        var c = obj as protocol.GCLoginAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(d, writer);
        }
        var e = c.relogin_session;
        // Null and empty strings are both left out; since the reader only assigns what it reads,
        // an empty relogin_session comes back as whatever a new instance holds for that property.
        if (e == null) {
        } else if (!(e == string.Empty)) {
            // WireType.String marks a length-delimited field; WriteString emits the byte count of
            // the UTF-8 encoding followed by those bytes, and the header byte for field 2 is 0x12.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(e, writer);
        }
        var f = c.data;
        if (f == null) {
        } else if (!(f == string.Empty)) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(f, writer);
        }
        ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads GCLoginAck, filling the instance passed in as obj when there is one, otherwise a new
    /// one created on the first field.
    /// </summary>
    protected static object ReadGCLoginAck(object obj, ProtoReader reader) {
        var c = default(int);
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (obj == null) {
                        obj = new protocol.GCLoginAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.GCLoginAck();
                        ProtoReader.NoteObject(obj, reader);
                    }               
                    ((protocol.GCLoginAck)obj).err_code = reader.ReadUInt32();
                    break;
                case 2: {
                    if (obj == null) {
                        obj = new protocol.GCLoginAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    var e = ((protocol.GCLoginAck)obj);
                    string relogin_session = reader.ReadString();
                    // The string is checked for null before assignment, so a null result leaves
                    // the property as it was.
                    if(relogin_session != null) {
                        e.relogin_session = relogin_session;
                    }
                    break; 
                }
                case 3: {
                    if (obj == null) {
                        obj = new protocol.GCLoginAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    var f = ((protocol.GCLoginAck)obj);
                    string data = reader.ReadString();
                    if(data != null) {
                        f.data = data;
                    }
                    break;
                }
            }
        }
        if (obj == null) {
            obj = new protocol.GCLoginAck();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GCLoginRaffleInfoAck, whose two list fields are emitted element by element: pos as
    /// plain varints and reward as nested messages.
    /// </summary>
    protected static void WriteGCLoginRaffleInfoAck(object obj, ProtoWriter writer) {
        if ((object)obj.GetType() != typeof(protocol.GCLoginRaffleInfoAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLoginRaffleInfoAck), obj.GetType());
        }
        var c = obj as protocol.GCLoginRaffleInfoAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(d, writer);
        }
        var e = c.pos;
        if (e == null) {
        } else {
            // Each element gets its own field-2 header, the unpacked layout, which the reader
            // accepts alongside the packed one. Example: pos [3, 7] becomes the bytes 0x10 0x03
            // 0x10 0x07. A null list and an empty list both write nothing.
            var f = (IList<uint>)e;
            using (var g = f.GetEnumerator()) {
                while (g.MoveNext()) {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(g.Current, writer);
                }
            }
        }
        var h = c.reward;
        if (h == null) {
        } else {
            var i = (IList<data.PBLootReward>)h;
            using (var j = i.GetEnumerator()) {
                while (j.MoveNext()) {
                    var k = j.Current;
                    // Each reward is its own length-delimited field-3 entry with header byte 0x1A;
                    // StartSubItem and EndSubItem bracket WritePBLootReward so the writer can
                    // produce that entry's length prefix.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken l = ProtoWriter.StartSubItem(k, writer);
                    WritePBLootReward(k, writer);
                    ProtoWriter.EndSubItem(l, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads GCLoginRaffleInfoAck, gathering the repeated field 2 and field 3 values into lists.
    /// </summary>
    protected static object ReadGCLoginRaffleInfoAck(object obj, ProtoReader reader) {
        var c = default(int);
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (obj == null) {
                        obj = new protocol.GCLoginRaffleInfoAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.GCLoginRaffleInfoAck();
                        ProtoReader.NoteObject(obj, reader);
                    }               
                    ((protocol.GCLoginRaffleInfoAck)obj).err_code = reader.ReadUInt32();
                    break;
                case 2: {
                    if (obj == null) {
                        obj = new protocol.GCLoginRaffleInfoAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    var e = ((protocol.GCLoginRaffleInfoAck)obj).pos;
                    if (e == null) {
                        e = new List<uint>();
                    }
                    // The wire type picks the layout: anything other than String is a single
                    // unpacked varint, and the do-while keeps reading while the very next header
                    // is field 2 again; String is a packed block whose varints are read until the
                    // block's length is used up. Example: unpacked 0x10 0x03 0x10 0x07 adds 3 then
                    // 7; packed 0x12 0x02 0x03 0x07 opens a two-byte block and adds 3 and 7.
                    if (reader.WireType != WireType.String) {
                        // The field number is saved because TryReadFieldHeader(g) only consumes
                        // the next header when it matches g; a header for a different field is
                        // left for the outer loop.
                        var g = reader.FieldNumber;
                        do { 
                            e.Add(reader.ReadUInt32());
                        } while(reader.TryReadFieldHeader(g));
                    } else {
                        SubItemToken h = ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether bytes remain inside the packed block; each
                        // entry is then read as a varint.
                        while(ProtoReader.HasSubValue(WireType.Variant, reader)){
                            e.Add(reader.ReadUInt32());
                        }
                        // Closing the block with the same token returns the reader to the outer
                        // message's limit before the next header is read.
                        ProtoReader.EndSubItem(h, reader);
                    }
                    break;
                }
                case 3: {
                    if (obj == null) {
                        obj = new protocol.GCLoginRaffleInfoAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    var i = ((protocol.GCLoginRaffleInfoAck)obj).reward;
                    if (i == null) {
                        i = new List<data.PBLootReward>();
                    }
                    // Consecutive field-3 entries are read in this one pass; a field-3 entry that
                    // comes after a different field returns through the outer loop to this case
                    // again.
                    var g = reader.FieldNumber;
                    do {
                        var j = i;
                        SubItemToken k = ProtoReader.StartSubItem(reader);
                        // Null is passed instead of an existing value, so each entry is read as a
                        // separate PBLootReward, and the results are added to the list in wire
                        // order.
                        var l = ReadPBLootReward(null, reader);
                        ProtoReader.EndSubItem(k, reader);
                        j.Add((data.PBLootReward)l);
                    } while(reader.TryReadFieldHeader(g));
                    break;
                }
            }
        }
        if (obj == null) {
            obj = new protocol.GCLoginRaffleInfoAck();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GCMapFightStarGiftAck: two varints, then loot_reward as a nested message that is
    /// skipped when null.
    /// </summary>
    protected static void WriteGCMapFightStarGiftAck(object obj, ProtoWriter writer) {
        if ((object)obj.GetType() != typeof(protocol.GCMapFightStarGiftAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCMapFightStarGiftAck), obj.GetType());
        }
        var c = obj as protocol.GCMapFightStarGiftAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(d, writer);
        }
        var e = c.gift_id;
        if (e != default(uint)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(e, writer);
        }
        var f = c.loot_reward;
        if (f == null) {
        } else {
            // A nested message is written as a length-delimited field; the token from StartSubItem
            // must go back to EndSubItem, which completes the length prefix for the bytes
            // WritePBLootReward produced.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken h = ProtoWriter.StartSubItem(f, writer);
            WritePBLootReward(f, writer);
            ProtoWriter.EndSubItem(h, writer);
        }
        ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads GCMapFightStarGiftAck; fields are handled by number, so they may arrive in any order.
    /// </summary>
    protected static object ReadGCMapFightStarGiftAck(object obj, ProtoReader reader) {
        var c = default(int);
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (obj == null) {
                        obj = new protocol.GCMapFightStarGiftAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.GCMapFightStarGiftAck();
                        ProtoReader.NoteObject(obj, reader);
                    }               
                    ((protocol.GCMapFightStarGiftAck)obj).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) {
                        obj = new protocol.GCMapFightStarGiftAck();
                        ProtoReader.NoteObject(obj, reader);
                    }               
                    ((protocol.GCMapFightStarGiftAck)obj).gift_id = reader.ReadUInt32();
                    break;
                case 3:
                    if (obj == null) {
                        obj = new protocol.GCMapFightStarGiftAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    var e = ((protocol.GCMapFightStarGiftAck)obj);
                    // The existing loot_reward is given to ReadPBLootReward, so a second field-3
                    // entry is read with the object from the first, unlike the reward list of
                    // GCLoginRaffleInfoAck, which passes null for each entry.
                    var f = ((protocol.GCMapFightStarGiftAck)obj).loot_reward;
                    SubItemToken g = ProtoReader.StartSubItem(reader);
                    var h = ReadPBLootReward(f, reader);
                    ProtoReader.EndSubItem(g, reader);
                    // Only a non-null result replaces the property.
                    if (h != null) {
                        e.loot_reward = (data.PBLootReward)h;
                    }
                    break;
            }
        }
        if (obj == null) {
            obj = new protocol.GCMapFightStarGiftAck();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GCMapFightStarGiftNtf, which carries only gift_id; a zero gift_id leaves nothing in
    /// the body apart from extension data.
    /// </summary>
    protected static void WriteGCMapFightStarGiftNtf(object obj, ProtoWriter writer) {
        if ((object)obj.GetType() != typeof(protocol.GCMapFightStarGiftNtf)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCMapFightStarGiftNtf), obj.GetType());
        }
        var c = obj as protocol.GCMapFightStarGiftNtf;
        var d = c.gift_id;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(d, writer);
        }
        ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads GCMapFightStarGiftNtf; any field number other than 1 is stored as extension data.
    /// </summary>
    protected static object ReadGCMapFightStarGiftNtf(object obj, ProtoReader reader) {
        var c = default(int);
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (obj == null) {
                        obj = new protocol.GCMapFightStarGiftNtf();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.GCMapFightStarGiftNtf();
                        ProtoReader.NoteObject(obj, reader);
                    }               
                    ((protocol.GCMapFightStarGiftNtf)obj).gift_id = reader.ReadUInt32();
                    break;
            }
        }
        if (obj == null) {
            obj = new protocol.GCMapFightStarGiftNtf();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GCMeridiansChangeNtf: the nested meridians message as field 1, then
    /// warrior_template_id as field 2 when it is non-zero.
    /// </summary>
    protected static void WriteGCMeridiansChangeNtf(object obj, ProtoWriter writer) {
        if ((object)obj.GetType() != typeof(protocol.GCMeridiansChangeNtf)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCMeridiansChangeNtf), obj.GetType());
        }
        var c = obj as protocol.GCMeridiansChangeNtf;
        var d = c.meridians;
        if (d == null) {
        } else {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken h = ProtoWriter.StartSubItem(d, writer);
            WritePBMeridians(d, writer);
            ProtoWriter.EndSubItem(h, writer);
        }
        var e = c.warrior_template_id;
        if (e != default(uint)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(e, writer);
        }
        ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads GCMeridiansChangeNtf; each field is matched by number, so the order on the wire does
    /// not matter.
    /// </summary>
    protected static object ReadGCMeridiansChangeNtf(object obj, ProtoReader reader) {
        var c = default(int);
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (obj == null) {
                        obj = new protocol.GCMeridiansChangeNtf();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.GCMeridiansChangeNtf();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    var h = ((protocol.GCMeridiansChangeNtf)obj);
                    var i = ((protocol.GCMeridiansChangeNtf)obj).meridians;
                    SubItemToken j = ProtoReader.StartSubItem(reader);
                    // Same pattern as loot_reward: the current meridians value goes into
                    // ReadPBMeridians between the paired sub-item calls, and the result is stored
                    // back only when it is non-null.
                    var k = ReadPBMeridians(i, reader);
                    ProtoReader.EndSubItem(j, reader);
                    if (k != null) {
                        h.meridians = (data.PBMeridians)k;
                    }
                    break;
                case 2:
                    if (obj == null) {
                        obj = new protocol.GCMeridiansChangeNtf();
                        ProtoReader.NoteObject(obj, reader);
                    }               
                    ((protocol.GCMeridiansChangeNtf)obj).warrior_template_id = reader.ReadUInt32();
                    break;
            }
        }
        if (obj == null) {
            obj = new protocol.GCMeridiansChangeNtf();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GCModEnemyNtf, whose only field is the nested enemy message; a null enemy yields only
    /// extension data.
    /// </summary>
    protected static void WriteGCModEnemyNtf(object obj, ProtoWriter writer) {
        if ((object)obj.GetType() != typeof(protocol.GCModEnemyNtf)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCModEnemyNtf), obj.GetType());
        }
        var c = obj as protocol.GCModEnemyNtf;
        var d = c.enemy;
        if (d == null) {
        } else {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken h = ProtoWriter.StartSubItem(d, writer);
            WritePBEnemyInfo(d, writer);
            ProtoWriter.EndSubItem(h, writer);
        }
        ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads GCModEnemyNtf; field 1 is the nested enemy, and every other field number goes to
    /// extension data.
    /// </summary>
    protected static object ReadGCModEnemyNtf(object obj, ProtoReader reader) {
        var c = default(int);
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (obj == null) {
                        obj = new protocol.GCModEnemyNtf();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.GCModEnemyNtf();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    var h = ((protocol.GCModEnemyNtf)obj);
                    var i = ((protocol.GCModEnemyNtf)obj).enemy;
                    SubItemToken j = ProtoReader.StartSubItem(reader);
                    // The existing enemy object, possibly null, is passed to ReadPBEnemyInfo so a
                    // repeated field 1 continues from the earlier one.
                    var k = ReadPBEnemyInfo(i, reader);
                    ProtoReader.EndSubItem(j, reader);
                    if (k != null) {
                        h.enemy = (data.PBEnemyInfo)k;
                    }
                    break;
            }
        }
        if (obj == null) {
            obj = new protocol.GCModEnemyNtf();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GCNewConsecrateAck: err_code as field 1 and a single nested PBLootReward in rewards
    /// as field 2.
    /// </summary>
    protected static void WriteGCNewConsecrateAck(object obj, ProtoWriter writer) {
        if ((object)obj.GetType() != typeof(protocol.GCNewConsecrateAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCNewConsecrateAck), obj.GetType());
        }
        var c = obj as protocol.GCNewConsecrateAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(d, writer);
        }
        var e = c.rewards;
        if (e == null) {
        } else {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken h = ProtoWriter.StartSubItem(e, writer);
            WritePBLootReward(e, writer);
            ProtoWriter.EndSubItem(h, writer);
        }
        ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads GCNewConsecrateAck; rewards is a single nested message here, not a list, so it follows
    /// the read-into-existing pattern.
    /// </summary>
    protected static object ReadGCNewConsecrateAck(object obj, ProtoReader reader) {
        var c = default(int);
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (obj == null) {
                        obj = new protocol.GCNewConsecrateAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.GCNewConsecrateAck();
                        ProtoReader.NoteObject(obj, reader);
                    }               
                    ((protocol.GCNewConsecrateAck)obj).err_code = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) {
                        obj = new protocol.GCNewConsecrateAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    var e = ((protocol.GCNewConsecrateAck)obj);
                    var f = ((protocol.GCNewConsecrateAck)obj).rewards;
                    SubItemToken g = ProtoReader.StartSubItem(reader);
                    var h = ReadPBLootReward(f, reader);
                    ProtoReader.EndSubItem(g, reader);
                    if (h != null) {
                        e.rewards = (data.PBLootReward)h;
                    }
                    break;
            }
        }
        if (obj == null) {
            obj = new protocol.GCNewConsecrateAck();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GCNewConsecrateInfoAck, which has only err_code besides extension data.
    /// </summary>
    protected static void WriteGCNewConsecrateInfoAck(object obj, ProtoWriter writer) {
        if ((object)obj.GetType() != typeof(protocol.GCNewConsecrateInfoAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCNewConsecrateInfoAck), obj.GetType());
        }
        var c = obj as protocol.GCNewConsecrateInfoAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(d, writer);
        }
        ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads GCNewConsecrateInfoAck; an empty payload gives a new instance whose err_code was never
    /// set.
    /// </summary>
    protected static object ReadGCNewConsecrateInfoAck(object obj, ProtoReader reader) {
        var c = default(int);
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (obj == null) {
                        obj = new protocol.GCNewConsecrateInfoAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.GCNewConsecrateInfoAck();
                        ProtoReader.NoteObject(obj, reader);
                    }               
                    ((protocol.GCNewConsecrateInfoAck)obj).err_code = reader.ReadUInt32();
                    break;
            }
        }
        if (obj == null) {
            obj = new protocol.GCNewConsecrateInfoAck();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GCNpcShopInfoAck: the type varint as field 1 and info as a nested PBNpcShopInfoDB in
    /// field 2.
    /// </summary>
    protected static void WriteGCNpcShopInfoAck(object obj, ProtoWriter writer) {
        if ((object)obj.GetType() != typeof(protocol.GCNpcShopInfoAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCNpcShopInfoAck), obj.GetType());
        }
        var c = obj as protocol.GCNpcShopInfoAck;
        var d = c.type;
        // As with err_code elsewhere, a zero type is omitted and comes back unset on reading.
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(d, writer);
        }
        var e = c.info;
        if (e == null) {
        } else {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken h = ProtoWriter.StartSubItem(e, writer);
            WritePBNpcShopInfoDB(e, writer);
            ProtoWriter.EndSubItem(h, writer);
        }
        ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads GCNpcShopInfoAck, with type as an unsigned varint and info as a nested message.
    /// </summary>
    protected static object ReadGCNpcShopInfoAck(object obj, ProtoReader reader) {
        var c = default(int);
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (obj == null) {
                        obj = new protocol.GCNpcShopInfoAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                case 1:
                    if (obj == null) {
                        obj = new protocol.GCNpcShopInfoAck();
                        ProtoReader.NoteObject(obj, reader);
                    }               
                    ((protocol.GCNpcShopInfoAck)obj).type = reader.ReadUInt32();
                    break;
                case 2:
                    if (obj == null) {
                        obj = new protocol.GCNpcShopInfoAck();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    var e = ((protocol.GCNpcShopInfoAck)obj);
                    var f = ((protocol.GCNpcShopInfoAck)obj).info;
                    SubItemToken g = ProtoReader.StartSubItem(reader);
                    // The current info object is handed to ReadPBNpcShopInfoDB inside the
                    // sub-item, and the result replaces it only when non-null.
                    var h = ReadPBNpcShopInfoDB(f, reader);
                    ProtoReader.EndSubItem(g, reader);
                    if (h != null) {
                        e.info = (data.PBNpcShopInfoDB)h;
                    }
                    break;
            }
        }
        if (obj == null) {
            obj = new protocol.GCNpcShopInfoAck();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Writes GCOnlineRewardAck: err_code, then the nested consecrate and loot_reward messages as
    /// fields 2 and 3.
    /// </summary>
    protected static void WriteGCOnlineRewardAck(object obj, ProtoWriter writer) {
        if ((object)obj.GetType() != typeof(protocol.GCOnlineRewardAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCOnlineRewardAck), obj.GetType());
        }
        var c = obj as protocol.GCOnlineRewardAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(d, writer);
        }
        var e = c.consecrate;
        // One token variable serves both nested writes; this works because each StartSubItem is
        // closed by its EndSubItem before the next one opens.
        SubItemToken h;
        if (e == null) {
        } else {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            h = ProtoWriter.StartSubItem(e, writer);
            WritePBConsecrate(e, writer);
            ProtoWriter.EndSubItem(h, writer);
        }
        var f = c.loot_reward;
        if (f == null) {
        } else {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            h = ProtoWriter.StartSubItem(f, writer);
            WritePBLootReward(f, writer);
            ProtoWriter.EndSubItem(h, writer);
        }
        // Extension data kept from reading is appended after the three known fields.
        ProtoWriter.AppendExtensionData(c, writer);
    }
}
