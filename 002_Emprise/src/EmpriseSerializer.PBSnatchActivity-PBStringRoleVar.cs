/*
 * Reads and writes a group of protobuf messages from the data namespace for a protobuf-net
 * TypeModel, with one static Write and one Read method per message type. Each Read loops over
 * field headers until the reader returns 0, creates its object on the first field it meets, and
 * merges nested messages by passing the existing child to that child's Read method. Each Write
 * rejects subclasses, skips zero numbers and null or empty strings, and wraps nested messages in
 * StartSubItem/EndSubItem. Last, each Write emits the unknown fields that the matching Read kept
 * through AppendExtensionData. Nested calls must pair every Start token with its End on the same
 * reader or writer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a PBSnatchActivity from the current message scope. It merges into value when the
    /// caller passes an object and creates one otherwise, and it never returns null, even for a
    /// zero-length message. The known field numbers are 1, 11, 12, 21 to 28, 31 and 32; any other
    /// number goes to the default branch.
    /// </summary>
    protected static object
    ReadPBSnatchActivity(object value, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream, and that ends
        // the loop. For a nested message, the caller's StartSubItem sets that end, so the loop
        // never reads past its own bytes.
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1: {
                // Each branch creates the object on demand, so a message that carries only some of
                // its fields still yields an instance. NoteObject registers the new object with
                // the reader before any nested read runs.
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                object target = value;
                // Passing the existing base_activity means a second occurrence of field 1 merges
                // into the same child instead of starting over.
                data.PBBaseActivity current = ((data.PBSnatchActivity)value).base_activity;
                // StartSubItem reads the length prefix and limits the nested ReadFieldHeader loop
                // to that many bytes. EndSubItem must follow with the same token before the outer
                // loop reads its next header.
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem (reader);
                data.PBBaseActivity result = (data.PBBaseActivity)ReadPBBaseActivity (current, reader);
                ProtoReader.EndSubItem (token, reader);
                // The field is assigned only when the nested read gives a non-null result, so a
                // null result leaves the current child in place.
                if (result != null) {
                    ((data.PBSnatchActivity)target).base_activity = result;
                }
                break;
            }
            // type (field 11) and snatch_id (field 12) are plain varints. If a field number
            // appears twice, the later value overwrites the earlier one.
            case 11: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBSnatchActivity)value).type = reader.ReadUInt32 ();
                break;
            }
            case 12: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBSnatchActivity)value).snatch_id = reader.ReadUInt32 ();
                break;
            }
            case 21: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                object target = value;
                // Fields 21 to 24 repeat the merge pattern of field 1 for four separate
                // PBLootReward children. Each passes its own current child to ReadPBLootReward and
                // stores a non-null result back into the same member.
                data.PBLootReward current = ((data.PBSnatchActivity)value).first_reward;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem (reader);
                data.PBLootReward result = (data.PBLootReward)ReadPBLootReward (current, reader);
                ProtoReader.EndSubItem (token, reader);
                if (result != null) {
                    ((data.PBSnatchActivity)target).first_reward = result;
                }
                break;
            }
            case 22: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                object target = value;
                data.PBLootReward current = ((data.PBSnatchActivity)value).second_reward;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem (reader);
                data.PBLootReward result = (data.PBLootReward)ReadPBLootReward (current, reader);
                ProtoReader.EndSubItem (token, reader);
                if (result != null) {
                    ((data.PBSnatchActivity)target).second_reward = result;
                }
                break;
            }
            case 23: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                object target = value;
                data.PBLootReward current = ((data.PBSnatchActivity)value).third_reward;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem (reader);
                data.PBLootReward result = (data.PBLootReward)ReadPBLootReward (current, reader);
                ProtoReader.EndSubItem (token, reader);
                if (result != null) {
                    ((data.PBSnatchActivity)target).third_reward = result;
                }
                break;
            }
            case 24: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                object target = value;
                data.PBLootReward current = ((data.PBSnatchActivity)value).other_reward;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem (reader);
                data.PBLootReward result = (data.PBLootReward)ReadPBLootReward (current, reader);
                ProtoReader.EndSubItem (token, reader);
                if (result != null) {
                    ((data.PBSnatchActivity)target).other_reward = result;
                }
                break;
            }
            case 25: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                object target = value;
                // Fields 25 to 28 are length-delimited strings. A later occurrence of the same
                // field replaces the text, and a null from ReadString keeps the previous text.
                string text = reader.ReadString ();
                if (text != null) {
                    ((data.PBSnatchActivity)target).first_reward_desc = text;
                }
                break;
            }
            case 26: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                object target = value;
                string text = reader.ReadString ();
                if (text != null) {
                    ((data.PBSnatchActivity)target).second_reward_desc = text;
                }
                break;
            }
            case 27: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                object target = value;
                string text = reader.ReadString ();
                if (text != null) {
                    ((data.PBSnatchActivity)target).third_reward_desc = text;
                }
                break;
            }
            case 28: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                object target = value;
                string text = reader.ReadString ();
                if (text != null) {
                    ((data.PBSnatchActivity)target).other_reward_desc = text;
                }
                break;
            }
            case 31: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                // rank accepts both wire encodings of a repeated uint: separate varint fields, or
                // one packed length-delimited block.
                List<uint> list = ((data.PBSnatchActivity)value).rank;
                if (list == null) {
                    list = new List<uint> ();
                }
                // A wire type other than String means the values are unpacked. The first value is
                // read here, then TryReadFieldHeader takes further headers only while they carry
                // field number 31. For example, the sequence 31, 31, 32 adds two values and leaves
                // 32 for the outer switch.
                if (reader.WireType != WireType.String) {
                    int tag = reader.FieldNumber;
                    do {
                        list.Add (reader.ReadUInt32 ());
                    } while (reader.TryReadFieldHeader (tag));
                }
                else {
                    // Packed form: HasSubValue reports whether varints remain inside the length
                    // prefix. A block holding the bytes 03 05 07 therefore adds three values, 3, 5
                    // and 7, each one byte because it is below 128.
                    SubItemToken token = ProtoReader.StartSubItem (reader);
                    while (ProtoReader.HasSubValue (WireType.Variant, reader)) {
                        list.Add (reader.ReadUInt32 ());
                    }
                    ProtoReader.EndSubItem (token, reader);
                }
                break;
            }
            case 32: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBSnatchActivity)value).rewarded = reader.ReadBoolean ();
                break;
            }
            default: {
                if (value == null) {
                    data.PBSnatchActivity created = new data.PBSnatchActivity ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                // Unknown field numbers are kept as raw bytes on the IExtensible object instead of
                // being dropped, so a later Write can emit them again. The cast throws
                // InvalidCastException if the type does not implement IExtensible.
                reader.AppendExtensionData ((IExtensible)value);
                break;
            }
            }
        }
        // This runs only when the message had no fields and no object was passed in. Returning a
        // new instance means the caller always gets an object.
        if (value == null) {
            data.PBSnatchActivity created = new data.PBSnatchActivity ();
            ProtoReader.NoteObject (created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes template_id as field 1 and round as field 2, each as a varint and each only when
    /// nonzero. value must be non-null, because GetType is called on it first.
    /// </summary>
    protected static void
    WritePBStates(object value, ProtoWriter writer) {
        // The exact-type comparison sends a derived class to ThrowUnexpectedSubtype, because this
        // method writes only the fields of PBStates itself.
        if (value.GetType () != typeof(data.PBStates)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(data.PBStates), value.GetType ());
        }
        data.PBStates item = value as data.PBStates;
        uint templateId = item.template_id;
        // Zero is the field default, so it is left off the wire and a reader still ends with 0. A
        // template_id of 7 writes key byte 0x08 (field 1, wire type 0) and then 0x07.
        if (templateId != 0) {
            ProtoWriter.WriteFieldHeader (1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (templateId, writer);
        }
        uint round = item.round;
        if (round != 0) {
            ProtoWriter.WriteFieldHeader (2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (round, writer);
        }
        // Unknown fields that an earlier ReadPBStates kept on the object are written after the
        // known ones, so they survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData ((IExtensible)item, writer);
    }
    /// <summary>
    /// Follows the shared Read pattern for two varint fields. A repeated field number overwrites
    /// the earlier value, and any other number is kept as extension data.
    /// </summary>
    protected static object
    ReadPBStates(object value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1: {
                if (value == null) {
                    data.PBStates created = new data.PBStates ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStates)value).template_id = reader.ReadUInt32 ();
                break;
            }
            case 2: {
                if (value == null) {
                    data.PBStates created = new data.PBStates ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStates)value).round = reader.ReadUInt32 ();
                break;
            }
            default: {
                if (value == null) {
                    data.PBStates created = new data.PBStates ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                reader.AppendExtensionData ((IExtensible)value);
                break;
            }
            }
        }
        if (value == null) {
            data.PBStates created = new data.PBStates ();
            ProtoReader.NoteObject (created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes role_id as field 1 and the member named value as field 2, both varints skipped at
    /// zero. An item with both members at 0 writes only its stored extension bytes, if it has any.
    /// </summary>
    protected static void
    WritePBStatisitics(object value, ProtoWriter writer) {
        if (value.GetType () != typeof(data.PBStatisitics)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(data.PBStatisitics), value.GetType ());
        }
        data.PBStatisitics item = value as data.PBStatisitics;
        uint roleId = item.role_id;
        if (roleId != 0) {
            ProtoWriter.WriteFieldHeader (1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (roleId, writer);
        }
        // amount holds the PBStatisitics member called value, not the method parameter.
        uint amount = item.value;
        if (amount != 0) {
            ProtoWriter.WriteFieldHeader (2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (amount, writer);
        }
        ProtoWriter.AppendExtensionData ((IExtensible)item, writer);
    }
    /// <summary>
    /// Mirror of WritePBStatisitics. Fields 1 and 2 set role_id and the member named value, and
    /// other numbers become extension data.
    /// </summary>
    protected static object
    ReadPBStatisitics(object value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1: {
                if (value == null) {
                    data.PBStatisitics created = new data.PBStatisitics ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStatisitics)value).role_id = reader.ReadUInt32 ();
                break;
            }
            case 2: {
                if (value == null) {
                    data.PBStatisitics created = new data.PBStatisitics ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStatisitics)value).value = reader.ReadUInt32 ();
                break;
            }
            default: {
                if (value == null) {
                    data.PBStatisitics created = new data.PBStatisitics ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                reader.AppendExtensionData ((IExtensible)value);
                break;
            }
            }
        }
        if (value == null) {
            data.PBStatisitics created = new data.PBStatisitics ();
            ProtoReader.NoteObject (created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Uses field numbers 1, 2, 10, 20 and 21. These must match the cases in ReadPBStatusBalance,
    /// or the values land in extension data when read back. An item with camp 2, pos 0 and status 5
    /// writes only fields 1 and 10.
    /// </summary>
    protected static void
    WritePBStatusBalance(object value, ProtoWriter writer) {
        if (value.GetType () != typeof(data.PBStatusBalance)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(data.PBStatusBalance), value.GetType ());
        }
        data.PBStatusBalance item = value as data.PBStatusBalance;
        uint camp = item.camp;
        if (camp != 0) {
            ProtoWriter.WriteFieldHeader (1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (camp, writer);
        }
        uint pos = item.pos;
        if (pos != 0) {
            ProtoWriter.WriteFieldHeader (2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (pos, writer);
        }
        uint status = item.status;
        if (status != 0) {
            ProtoWriter.WriteFieldHeader (10, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (status, writer);
        }
        uint hurt = item.hurt;
        // Field numbers from 16 up need a two-byte key. hurt as field 20 gives (20 << 3) | 0 =
        // 160, which is written as the varint bytes 0xA0 0x01.
        if (hurt != 0) {
            ProtoWriter.WriteFieldHeader (20, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (hurt, writer);
        }
        uint recover = item.recover;
        if (recover != 0) {
            ProtoWriter.WriteFieldHeader (21, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (recover, writer);
        }
        ProtoWriter.AppendExtensionData ((IExtensible)item, writer);
    }
    /// <summary>
    /// Sets the five uint members by field number. Keys for fields 20 and 21 are two bytes long,
    /// but ReadFieldHeader returns the plain numbers matched here.
    /// </summary>
    protected static object
    ReadPBStatusBalance(object value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1: {
                if (value == null) {
                    data.PBStatusBalance created = new data.PBStatusBalance ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStatusBalance)value).camp = reader.ReadUInt32 ();
                break;
            }
            case 2: {
                if (value == null) {
                    data.PBStatusBalance created = new data.PBStatusBalance ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStatusBalance)value).pos = reader.ReadUInt32 ();
                break;
            }
            case 10: {
                if (value == null) {
                    data.PBStatusBalance created = new data.PBStatusBalance ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStatusBalance)value).status = reader.ReadUInt32 ();
                break;
            }
            case 20: {
                if (value == null) {
                    data.PBStatusBalance created = new data.PBStatusBalance ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStatusBalance)value).hurt = reader.ReadUInt32 ();
                break;
            }
            case 21: {
                if (value == null) {
                    data.PBStatusBalance created = new data.PBStatusBalance ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStatusBalance)value).recover = reader.ReadUInt32 ();
                break;
            }
            default: {
                if (value == null) {
                    data.PBStatusBalance created = new data.PBStatusBalance ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                reader.AppendExtensionData ((IExtensible)value);
                break;
            }
            }
        }
        if (value == null) {
            data.PBStatusBalance created = new data.PBStatusBalance ();
            ProtoReader.NoteObject (created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes each list element as its own occurrence of field 1, one length-delimited record per
    /// element, in list order. A null list writes nothing for the field.
    /// </summary>
    protected static void
    WritePBStatusBalances(object value, ProtoWriter writer) {
        if (value.GetType () != typeof(data.PBStatusBalances)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(data.PBStatusBalances), value.GetType ());
        }
        data.PBStatusBalances item = value as data.PBStatusBalances;
        List<data.PBStatusBalance> balances = item.status_balances;
        if (balances != null) {
            List<data.PBStatusBalance> list = balances;
            foreach (data.PBStatusBalance balance in list) {
                ProtoWriter.WriteFieldHeader (1, ProtoBuf.WireType.String, writer);
                // StartSubItem reserves room for the length prefix and EndSubItem fills it once
                // the nested bytes are known, so WritePBStatusBalance must run between the two
                // calls.
                SubItemToken token = ProtoWriter.StartSubItem (balance, writer);
                WritePBStatusBalance (balance, writer);
                ProtoWriter.EndSubItem (token, writer);
            }
        }
        ProtoWriter.AppendExtensionData ((IExtensible)item, writer);
    }
    /// <summary>
    /// Collects occurrences of field 1 as PBStatusBalance elements. Each run of adjacent field-1
    /// records is handled in a single pass of case 1.
    /// </summary>
    protected static object
    ReadPBStatusBalances(object value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1: {
                if (value == null) {
                    data.PBStatusBalances created = new data.PBStatusBalances ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                List<data.PBStatusBalance> balances = ((data.PBStatusBalances)value).status_balances;
                if (balances == null) {
                    balances = new List<data.PBStatusBalance> ();
                }
                // The do-while reads one element per pass, and TryReadFieldHeader continues only
                // while the next header is field 1 again. For example, three adjacent field-1
                // records add three elements before control returns to the outer loop.
                int tag = reader.FieldNumber;
                do {
                    List<data.PBStatusBalance> list = balances;
                    SubItemToken token = ProtoReader.StartSubItem (reader);
                    // Each element starts from null, so every record yields a new PBStatusBalance
                    // instead of merging into the previous one.
                    data.PBStatusBalance balance = (data.PBStatusBalance)ReadPBStatusBalance (null, reader);
                    ProtoReader.EndSubItem (token, reader);
                    list.Add (balance);
                } while (reader.TryReadFieldHeader (tag));
                break;
            }
            default: {
                if (value == null) {
                    data.PBStatusBalances created = new data.PBStatusBalances ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                reader.AppendExtensionData ((IExtensible)value);
                break;
            }
            }
        }
        if (value == null) {
            data.PBStatusBalances created = new data.PBStatusBalances ();
            ProtoReader.NoteObject (created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Uses the same repeated-message layout as WritePBStatusBalances. Each PBStoreSetting is
    /// written as a separate length-delimited field 1 with its own length prefix.
    /// </summary>
    protected static void
    WritePBStoreSettiingsDB(object value, ProtoWriter writer) {
        if (value.GetType () != typeof(data.PBStoreSettiingsDB)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(data.PBStoreSettiingsDB), value.GetType ());
        }
        data.PBStoreSettiingsDB item = value as data.PBStoreSettiingsDB;
        List<data.PBStoreSetting> settings = item.settings;
        if (settings != null) {
            List<data.PBStoreSetting> list = settings;
            foreach (data.PBStoreSetting setting in list) {
                ProtoWriter.WriteFieldHeader (1, ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem (setting, writer);
                WritePBStoreSetting (setting, writer);
                ProtoWriter.EndSubItem (token, writer);
            }
        }
        ProtoWriter.AppendExtensionData ((IExtensible)item, writer);
    }
    /// <summary>
    /// Mirror of ReadPBStatusBalances for settings. Adjacent field-1 records are consumed in one
    /// do-while, and each element is read starting from null.
    /// </summary>
    protected static object
    ReadPBStoreSettiingsDB(object value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1: {
                if (value == null) {
                    data.PBStoreSettiingsDB created = new data.PBStoreSettiingsDB ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                List<data.PBStoreSetting> settings = ((data.PBStoreSettiingsDB)value).settings;
                if (settings == null) {
                    settings = new List<data.PBStoreSetting> ();
                }
                int tag = reader.FieldNumber;
                do {
                    List<data.PBStoreSetting> list = settings;
                    SubItemToken token = ProtoReader.StartSubItem (reader);
                    data.PBStoreSetting setting = (data.PBStoreSetting)ReadPBStoreSetting (null, reader);
                    ProtoReader.EndSubItem (token, reader);
                    list.Add (setting);
                } while (reader.TryReadFieldHeader (tag));
                break;
            }
            default: {
                if (value == null) {
                    data.PBStoreSettiingsDB created = new data.PBStoreSettiingsDB ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                reader.AppendExtensionData ((IExtensible)value);
                break;
            }
            }
        }
        if (value == null) {
            data.PBStoreSettiingsDB created = new data.PBStoreSettiingsDB ();
            ProtoReader.NoteObject (created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Combines three varint fields (1, 3 and 4) with the nested goods message at field 2. goods is
    /// written only when non-null and is wrapped in its own length prefix.
    /// </summary>
    protected static void
    WritePBStoreSetting(object value, ProtoWriter writer) {
        if (value.GetType () != typeof(data.PBStoreSetting)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(data.PBStoreSetting), value.GetType ());
        }
        data.PBStoreSetting item = value as data.PBStoreSetting;
        uint goodsId = item.goods_id;
        if (goodsId != 0) {
            ProtoWriter.WriteFieldHeader (1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (goodsId, writer);
        }
        data.PBLootReward goods = item.goods;
        if (goods != null) {
            ProtoWriter.WriteFieldHeader (2, ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem (goods, writer);
            WritePBLootReward (goods, writer);
            ProtoWriter.EndSubItem (token, writer);
        }
        uint costType = item.cost_type;
        if (costType != 0) {
            ProtoWriter.WriteFieldHeader (3, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (costType, writer);
        }
        uint money = item.money;
        if (money != 0) {
            ProtoWriter.WriteFieldHeader (4, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (money, writer);
        }
        ProtoWriter.AppendExtensionData ((IExtensible)item, writer);
    }
    /// <summary>
    /// Reads goods_id, cost_type and money as varints. For field 2, it passes the existing goods to
    /// ReadPBLootReward and stores the non-null object that comes back.
    /// </summary>
    protected static object
    ReadPBStoreSetting(object value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1: {
                if (value == null) {
                    data.PBStoreSetting created = new data.PBStoreSetting ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStoreSetting)value).goods_id = reader.ReadUInt32 ();
                break;
            }
            case 2: {
                if (value == null) {
                    data.PBStoreSetting created = new data.PBStoreSetting ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                object target = value;
                data.PBLootReward current = ((data.PBStoreSetting)value).goods;
                ProtoBuf.SubItemToken token = ProtoReader.StartSubItem (reader);
                data.PBLootReward result = (data.PBLootReward)ReadPBLootReward (current, reader);
                ProtoReader.EndSubItem (token, reader);
                if (result != null) {
                    ((data.PBStoreSetting)target).goods = result;
                }
                break;
            }
            case 3: {
                if (value == null) {
                    data.PBStoreSetting created = new data.PBStoreSetting ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStoreSetting)value).cost_type = reader.ReadUInt32 ();
                break;
            }
            case 4: {
                if (value == null) {
                    data.PBStoreSetting created = new data.PBStoreSetting ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStoreSetting)value).money = reader.ReadUInt32 ();
                break;
            }
            default: {
                if (value == null) {
                    data.PBStoreSetting created = new data.PBStoreSetting ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                reader.AppendExtensionData ((IExtensible)value);
                break;
            }
            }
        }
        if (value == null) {
            data.PBStoreSetting created = new data.PBStoreSetting ();
            ProtoReader.NoteObject (created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes pos as field 1 and id as field 2, varints only when nonzero, followed by any stored
    /// extension data.
    /// </summary>
    protected static void
    WritePBStrategySkills(object value, ProtoWriter writer) {
        if (value.GetType () != typeof(data.PBStrategySkills)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(data.PBStrategySkills), value.GetType ());
        }
        data.PBStrategySkills item = value as data.PBStrategySkills;
        uint pos = item.pos;
        if (pos != 0) {
            ProtoWriter.WriteFieldHeader (1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (pos, writer);
        }
        uint id = item.id;
        if (id != 0) {
            ProtoWriter.WriteFieldHeader (2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (id, writer);
        }
        ProtoWriter.AppendExtensionData ((IExtensible)item, writer);
    }
    /// <summary>
    /// Same two-varint Read pattern as ReadPBStates, here for pos and id.
    /// </summary>
    protected static object
    ReadPBStrategySkills(object value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1: {
                if (value == null) {
                    data.PBStrategySkills created = new data.PBStrategySkills ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStrategySkills)value).pos = reader.ReadUInt32 ();
                break;
            }
            case 2: {
                if (value == null) {
                    data.PBStrategySkills created = new data.PBStrategySkills ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStrategySkills)value).id = reader.ReadUInt32 ();
                break;
            }
            default: {
                if (value == null) {
                    data.PBStrategySkills created = new data.PBStrategySkills ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                reader.AppendExtensionData ((IExtensible)value);
                break;
            }
            }
        }
        if (value == null) {
            data.PBStrategySkills created = new data.PBStrategySkills ();
            ProtoReader.NoteObject (created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes id as a varint field 1 and val as a length-delimited string field 2, then any
    /// extension data kept from an earlier read.
    /// </summary>
    protected static void
    WritePBStringRoleVar(object value, ProtoWriter writer) {
        if (value.GetType () != typeof(data.PBStringRoleVar)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof(data.PBStringRoleVar), value.GetType ());
        }
        data.PBStringRoleVar item = value as data.PBStringRoleVar;
        uint id = item.id;
        if (id != 0) {
            ProtoWriter.WriteFieldHeader (1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32 (id, writer);
        }
        string text = item.val;
        // Null and empty strings are both skipped, so on the wire they look the same. A val of
        // "ab" writes key 0x12 (field 2, wire type 2), then length 0x02, then the two bytes.
        if (text != null && text != "") {
            ProtoWriter.WriteFieldHeader (2, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString (text, writer);
        }
        ProtoWriter.AppendExtensionData ((IExtensible)item, writer);
    }
    /// <summary>
    /// An empty string that does arrive as field 2 is still assigned, because only a null result
    /// from ReadString is filtered out.
    /// </summary>
    protected static object
    ReadPBStringRoleVar(object value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
            case 1: {
                if (value == null) {
                    data.PBStringRoleVar created = new data.PBStringRoleVar ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                ((data.PBStringRoleVar)value).id = reader.ReadUInt32 ();
                break;
            }
            case 2: {
                if (value == null) {
                    data.PBStringRoleVar created = new data.PBStringRoleVar ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                object target = value;
                string text = reader.ReadString ();
                if (text != null) {
                    ((data.PBStringRoleVar)target).val = text;
                }
                break;
            }
            default: {
                if (value == null) {
                    data.PBStringRoleVar created = new data.PBStringRoleVar ();
                    ProtoReader.NoteObject (created, reader);
                    value = created;
                }
                reader.AppendExtensionData ((IExtensible)value);
                break;
            }
            }
        }
        if (value == null) {
            data.PBStringRoleVar created = new data.PBStringRoleVar ();
            ProtoReader.NoteObject (created, reader);
            value = created;
        }
        return value;
    }
}
