/*
 * Converts several world-boss and raffle acknowledgement messages to and from the protobuf wire
 * format for the EmpriseSerializer type model. Each Write method first checks the exact runtime
 * type. It then emits the known fields in ascending field-number order, leaving out zero, false
 * and null values, and finally re-emits any unknown fields that an earlier read kept. Each Read
 * method loops over field headers until the reader reports none left, and creates the message the
 * first time it needs one. Nested messages and list elements are handed to the Write/Read helper
 * for their own type, between paired StartSubItem and EndSubItem calls. Every message except
 * GCWorldGambleRaffleInfoAck has a matching Read method in this class.
 */
using data;
using protocol;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : TypeModel
{
    protected static void WriteGCWorldBossAttackAck(object obj, ProtoWriter writer)
    {
        // The check compares exact types, so a subclass of GCWorldBossAttackAck fails it just like
        // an unrelated type, and both types go to ThrowUnexpectedSubtype. obj must not be null,
        // because GetType on a null reference throws before any byte is written.
        if (obj.GetType() != typeof(GCWorldBossAttackAck))
        {
            ThrowUnexpectedSubtype(typeof(GCWorldBossAttackAck), obj.GetType());
        }
        var message = obj as GCWorldBossAttackAck;
        var f0 = message.err_code;
        // Zero is not written, so on the wire a zero err_code and an absent one look the same. For
        // example, err_code 5 becomes header byte 0x08 ((1 << 3) | varint 0) followed by 0x05,
        // while err_code 0 adds no bytes.
        if (f0 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f0, writer);
        }
        else
        {
        }
        var f1 = message.fight_procedure;
        SubItemToken f1_token;
        // A null sub-message is left out entirely. A non-null one is always written as field 2
        // (header 0x12), even when all its own fields are default, so a reader can tell an empty
        // fight_procedure from a missing one.
        if (f1 == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // The token links StartSubItem to EndSubItem so the writer can give the bytes produced
            // by WritePBFightProcedure their length prefix. The two calls must wrap exactly that
            // nested write and must not be separated.
            f1_token = ProtoWriter.StartSubItem(f1, writer);
            WritePBFightProcedure(f1, writer);
            ProtoWriter.EndSubItem(f1_token, writer);
        }
        var f2 = message.next_timestamp;
        if (f2 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f2, writer);
        }
        else
        {
        }
        var f3 = message.loot_reward;
        SubItemToken f3_token;
        if (f3 == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            f3_token = ProtoWriter.StartSubItem(f3, writer);
            WritePBLootReward(f3, writer);
            ProtoWriter.EndSubItem(f3_token, writer);
        }
        // hurted, boss_id and this_hurt are handled like err_code: each becomes a varint under its
        // own field number (5, 6, 7) only when it is non-zero.
        var f4 = message.hurted;
        if (f4 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f4, writer);
        }
        else
        {
        }
        var f5 = message.boss_id;
        if (f5 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f5, writer);
        }
        else
        {
        }
        var f6 = message.this_hurt;
        if (f6 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f6, writer);
        }
        else
        {
        }
        // Unknown fields that a Read method stored with AppendExtensionData are written after all
        // known fields. A message that is read and then written again therefore keeps data the
        // model has no member for.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// obj may hold an existing message to fill. When it is null, a new GCWorldBossAttackAck is
    /// created only once a field arrives or the loop ends, and NoteObject registers it with the
    /// reader straight after creation. Because zero values are never written, reading into a
    /// message that already has values leaves any member untouched when its field is absent. A
    /// scalar field that appears twice keeps the last value read.
    /// </summary>
    protected static object ReadGCWorldBossAttackAck(object obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 when the current message or sub-item has no bytes left, which
        // ends the loop. The nested if-chain below works like a switch on field numbers 1 to 7,
        // and each matching branch ends with continue.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field == 2)
                {
                    // Every branch repeats the creation block so the message exists before its
                    // member is used, whichever field arrives first.
                    if (obj == null)
                    {
                        var created = new GCWorldBossAttackAck();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    var target = obj;
                    // The current fight_procedure is passed as the object to fill, so a second
                    // field-2 record is read into the same instance rather than into a new one.
                    // The member is reassigned only when the nested read returns a non-null
                    // result.
                    var existing = (obj as GCWorldBossAttackAck).fight_procedure;
                    // StartSubItem reads the length prefix and limits the nested read to that many
                    // bytes. EndSubItem must run before the next header is read, or the outer loop
                    // would start inside the sub-message's bytes.
                    var token = ProtoReader.StartSubItem(reader);
                    var value = ReadPBFightProcedure(existing, reader) as PBFightProcedure;
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null)
                    {
                        (target as GCWorldBossAttackAck).fight_procedure = value;
                        continue;
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (field != 6)
                                {
                                    // Any field number the message does not define ends up here.
                                    // It is stored on the message as extension data rather than
                                    // skipped, which is what lets the Write method re-emit it.
                                    if (field != 7)
                                    {
                                        if (obj == null)
                                        {
                                            var created = new GCWorldBossAttackAck();
                                            ProtoReader.NoteObject(created, reader);
                                            obj = created;
                                        }
                                        reader.AppendExtensionData((IExtensible)obj);
                                        continue;
                                    }
                                    if (obj == null)
                                    {
                                        var created = new GCWorldBossAttackAck();
                                        ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    (obj as GCWorldBossAttackAck).this_hurt = reader.ReadUInt32();
                                    continue;
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        var created = new GCWorldBossAttackAck();
                                        ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    (obj as GCWorldBossAttackAck).boss_id = reader.ReadUInt32();
                                    continue;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    var created = new GCWorldBossAttackAck();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                (obj as GCWorldBossAttackAck).hurted = reader.ReadUInt32();
                                continue;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                var created = new GCWorldBossAttackAck();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            var target = obj;
                            // loot_reward is read the same way as fight_procedure: the existing
                            // value is passed in to be filled, and it is replaced only by a
                            // non-null result.
                            var existing = (obj as GCWorldBossAttackAck).loot_reward;
                            var token = ProtoReader.StartSubItem(reader);
                            var value = ReadPBLootReward(existing, reader) as PBLootReward;
                            ProtoReader.EndSubItem(token, reader);
                            if (value != null)
                            {
                                (target as GCWorldBossAttackAck).loot_reward = value;
                                continue;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            var created = new GCWorldBossAttackAck();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        (obj as GCWorldBossAttackAck).next_timestamp = reader.ReadUInt32();
                        continue;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    var created = new GCWorldBossAttackAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as GCWorldBossAttackAck).err_code = reader.ReadUInt32();
                continue;
            }
        }
        // Reached when the input held no fields at all, for example zero-length data. The method
        // therefore always returns a message and never null.
        if (obj == null)
        {
            var created = new GCWorldBossAttackAck();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// infos is a repeated field written unpacked: each element gets its own field-1 header (0x0A)
    /// and length prefix, in the order the enumerator yields them. Three elements produce three
    /// separate records. A null list and an empty list both produce no bytes.
    /// </summary>
    protected static void WriteGCWorldBossAttackRolesAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GCWorldBossAttackRolesAck))
        {
            ThrowUnexpectedSubtype(typeof(GCWorldBossAttackRolesAck), obj.GetType());
        }
        var message = obj as GCWorldBossAttackRolesAck;
        var f0 = message.infos;
        if (f0 == null)
        {
        }
        else
        {
            var f0_enum = f0.GetEnumerator();
            while (f0_enum.MoveNext())
            {
                var f0_elem = f0_enum.Current;
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // Each element has its own token, so every list item is framed and length-prefixed
                // independently of the others.
                var f0_elem_token = ProtoWriter.StartSubItem(f0_elem, writer);
                WriteWorldBossAttackRoleUnit(f0_elem, writer);
                ProtoWriter.EndSubItem(f0_elem_token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 1 is read as a run of list elements, and every other field number is kept as extension
    /// data. As in the other Read methods, the message is created lazily and also at the end if no
    /// field was seen.
    /// </summary>
    protected static object ReadGCWorldBossAttackRolesAck(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (obj == null)
                {
                    var created = new GCWorldBossAttackRolesAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((IExtensible)obj);
            }
            else
            {
                if (obj == null)
                {
                    var created = new GCWorldBossAttackRolesAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // When the message already holds an infos list, list refers to that same list, so
                // elements read here are added after the ones it already had.
                var list = (obj as GCWorldBossAttackRolesAck).infos;
                if (list == null)
                {
                    list = new List<WorldBossAttackRoleUnit>();
                }
                // FieldNumber is captured so TryReadFieldHeader keeps consuming headers only while
                // they repeat that number. Consecutive field-1 records are read in this one
                // do/while, and the first different header is left for the outer loop's
                // ReadFieldHeader.
                var fieldNumber = reader.FieldNumber;
                do
                {
                    var target = list;
                    var token = ProtoReader.StartSubItem(reader);
                    // Each element is read into a new object (null is passed as the target), so
                    // list items never merge with one another, unlike the single sub-message
                    // fields elsewhere in this class.
                    var item = ReadWorldBossAttackRoleUnit(null, reader) as WorldBossAttackRoleUnit;
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (obj == null)
        {
            var created = new GCWorldBossAttackRolesAck();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// The reader recognises fields by number alone. The numbers used here (err_code 1, hurt_info
    /// 2, then last_hurt_role, last_hurt, my_hurt and boss_id as 3 to 6) must therefore stay in
    /// step with those tested in ReadGCWorldBossAttakInfosAck.
    /// </summary>
    protected static void WriteGCWorldBossAttakInfosAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GCWorldBossAttakInfosAck))
        {
            ThrowUnexpectedSubtype(typeof(GCWorldBossAttakInfosAck), obj.GetType());
        }
        var message = obj as GCWorldBossAttakInfosAck;
        var f0 = message.err_code;
        if (f0 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f0, writer);
        }
        else
        {
        }
        var f1 = message.hurt_info;
        if (f1 == null)
        {
        }
        else
        {
            // hurt_info elements are written unpacked under field 2 (header 0x12), each with its
            // own length prefix. A null or empty list writes nothing.
            var f1_enum = f1.GetEnumerator();
            while (f1_enum.MoveNext())
            {
                var f1_elem = f1_enum.Current;
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var f1_elem_token = ProtoWriter.StartSubItem(f1_elem, writer);
                WritePBWorldBossRoleHurt(f1_elem, writer);
                ProtoWriter.EndSubItem(f1_elem_token, writer);
            }
        }
        var f2 = message.last_hurt_role;
        if (f2 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f2, writer);
        }
        else
        {
        }
        var f3 = message.last_hurt;
        if (f3 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f3, writer);
        }
        else
        {
        }
        var f4 = message.my_hurt;
        if (f4 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f4, writer);
        }
        else
        {
        }
        var f5 = message.boss_id;
        if (f5 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f5, writer);
        }
        else
        {
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Field 2 is collected as a run of PBWorldBossRoleHurt elements, and the remaining known
    /// fields are plain uint varints. After a run, control returns to the top of the while loop,
    /// because the do/while has left the next different header unread.
    /// </summary>
    protected static object ReadGCWorldBossAttakInfosAck(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field == 2)
                {
                    if (obj == null)
                    {
                        var created = new GCWorldBossAttakInfosAck();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    var list = (obj as GCWorldBossAttakInfosAck).hurt_info;
                    if (list == null)
                    {
                        list = new List<PBWorldBossRoleHurt>();
                    }
                    // The same run-reading pattern as for infos: TryReadFieldHeader(fieldNumber)
                    // keeps the do/while going only while the next header is field 2 again.
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        var target = list;
                        var token = ProtoReader.StartSubItem(reader);
                        // Each hurt record is read into a new object, so two field-2 records
                        // always become two list items.
                        var item = ReadPBWorldBossRoleHurt(null, reader) as PBWorldBossRoleHurt;
                        ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                // Any number other than 1 to 6 is kept as extension data so the
                                // Write method can pass it back out unchanged.
                                if (field != 6)
                                {
                                    if (obj == null)
                                    {
                                        var created = new GCWorldBossAttakInfosAck();
                                        ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    reader.AppendExtensionData((IExtensible)obj);
                                    continue;
                                }
                                if (obj == null)
                                {
                                    var created = new GCWorldBossAttakInfosAck();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                (obj as GCWorldBossAttakInfosAck).boss_id = reader.ReadUInt32();
                                continue;
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    var created = new GCWorldBossAttakInfosAck();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                (obj as GCWorldBossAttakInfosAck).my_hurt = reader.ReadUInt32();
                                continue;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                var created = new GCWorldBossAttakInfosAck();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            (obj as GCWorldBossAttakInfosAck).last_hurt = reader.ReadUInt32();
                            continue;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            var created = new GCWorldBossAttakInfosAck();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        (obj as GCWorldBossAttakInfosAck).last_hurt_role = reader.ReadUInt32();
                        continue;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    var created = new GCWorldBossAttakInfosAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as GCWorldBossAttakInfosAck).err_code = reader.ReadUInt32();
                continue;
            }
        }
        if (obj == null)
        {
            var created = new GCWorldBossAttakInfosAck();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// The field numbers jump from 6 to 10, so no fields 7 to 9 are written here, and the reader
    /// stores any it meets as extension data. For example, err_code 1 is written after last_role as
    /// header byte 0x50 ((10 &lt;&lt; 3) | 0) and then 0x01.
    /// </summary>
    protected static void WriteGCWorldBossInfosAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GCWorldBossInfosAck))
        {
            ThrowUnexpectedSubtype(typeof(GCWorldBossInfosAck), obj.GetType());
        }
        var message = obj as GCWorldBossInfosAck;
        var f0 = message.boss_id;
        if (f0 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f0, writer);
        }
        else
        {
        }
        var f1 = message.last_hurt_role;
        if (f1 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f1, writer);
        }
        else
        {
        }
        var f2 = message.is_scapegoat_baby;
        // The bool is written only when true, as header 0x18 and varint 1. False is left out just
        // like a zero uint, so reading into an existing message does not reset an
        // is_scapegoat_baby that is already true.
        if (f2)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(f2, writer);
        }
        else
        {
        }
        var f3 = message.blood;
        if (f3 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f3, writer);
        }
        else
        {
        }
        var f4 = message.count;
        if (f4 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f4, writer);
        }
        else
        {
        }
        var f5 = message.last_role;
        if (f5 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f5, writer);
        }
        else
        {
        }
        // The local names follow the field numbers (f10 to f13) rather than a running count,
        // because these fields are written under numbers 10 to 13.
        var f10 = message.err_code;
        if (f10 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f10, writer);
        }
        else
        {
        }
        var f11 = message.diff_hurt;
        if (f11 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f11, writer);
        }
        else
        {
        }
        var f12 = message.max_blood;
        if (f12 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f12, writer);
        }
        else
        {
        }
        var f13 = message.scapegoat_baby_state;
        if (f13 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f13, writer);
        }
        else
        {
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// The nested tests cover numbers 1 to 6 and 10 to 13. Each number matches exactly one branch,
    /// so the order of the tests only affects how many comparisons are made: field 13 or an unknown
    /// field takes ten.
    /// </summary>
    protected static object ReadGCWorldBossInfosAck(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (field != 6)
                                {
                                    // A field number of 7, 8 or 9 fails every test down to the
                                    // innermost else and is stored as extension data.
                                    if (field != 10)
                                    {
                                        if (field != 11)
                                        {
                                            if (field != 12)
                                            {
                                                if (field != 13)
                                                {
                                                    if (obj == null)
                                                    {
                                                        var created = new GCWorldBossInfosAck();
                                                        ProtoReader.NoteObject(created, reader);
                                                        obj = created;
                                                    }
                                                    reader.AppendExtensionData((IExtensible)obj);
                                                    continue;
                                                }
                                                if (obj == null)
                                                {
                                                    var created = new GCWorldBossInfosAck();
                                                    ProtoReader.NoteObject(created, reader);
                                                    obj = created;
                                                }
                                                (obj as GCWorldBossInfosAck).scapegoat_baby_state = reader.ReadUInt32();
                                                continue;
                                            }
                                            else
                                            {
                                                if (obj == null)
                                                {
                                                    var created = new GCWorldBossInfosAck();
                                                    ProtoReader.NoteObject(created, reader);
                                                    obj = created;
                                                }
                                                (obj as GCWorldBossInfosAck).max_blood = reader.ReadUInt32();
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            if (obj == null)
                                            {
                                                var created = new GCWorldBossInfosAck();
                                                ProtoReader.NoteObject(created, reader);
                                                obj = created;
                                            }
                                            (obj as GCWorldBossInfosAck).diff_hurt = reader.ReadUInt32();
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            var created = new GCWorldBossInfosAck();
                                            ProtoReader.NoteObject(created, reader);
                                            obj = created;
                                        }
                                        (obj as GCWorldBossInfosAck).err_code = reader.ReadUInt32();
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        var created = new GCWorldBossInfosAck();
                                        ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    (obj as GCWorldBossInfosAck).last_role = reader.ReadUInt32();
                                    continue;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    var created = new GCWorldBossInfosAck();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                (obj as GCWorldBossInfosAck).count = reader.ReadUInt32();
                                continue;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                var created = new GCWorldBossInfosAck();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            (obj as GCWorldBossInfosAck).blood = reader.ReadUInt32();
                            continue;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            var created = new GCWorldBossInfosAck();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        (obj as GCWorldBossInfosAck).is_scapegoat_baby = reader.ReadBoolean();
                        continue;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        var created = new GCWorldBossInfosAck();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    (obj as GCWorldBossInfosAck).last_hurt_role = reader.ReadUInt32();
                    continue;
                }
            }
            else
            {
                if (obj == null)
                {
                    var created = new GCWorldBossInfosAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as GCWorldBossInfosAck).boss_id = reader.ReadUInt32();
                continue;
            }
        }
        if (obj == null)
        {
            var created = new GCWorldBossInfosAck();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// The message has a single known field. A GCWorldBossReviveAck with err_code 0 and no
    /// extension data serialises to zero bytes, and reading zero bytes back gives a new message
    /// with no field set.
    /// </summary>
    protected static void WriteGCWorldBossReviveAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GCWorldBossReviveAck))
        {
            ThrowUnexpectedSubtype(typeof(GCWorldBossReviveAck), obj.GetType());
        }
        var message = obj as GCWorldBossReviveAck;
        var f0 = message.err_code;
        if (f0 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f0, writer);
        }
        else
        {
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// This reader uses if/else without continue. The effect matches the other Read methods,
    /// because nothing in the loop body follows the branch.
    /// </summary>
    protected static object ReadGCWorldBossReviveAck(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (obj == null)
                {
                    var created = new GCWorldBossReviveAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Every header other than 1 lands here, so fields this message does not declare
                // are kept on it as extension data.
                reader.AppendExtensionData((IExtensible)obj);
            }
            else
            {
                if (obj == null)
                {
                    var created = new GCWorldBossReviveAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as GCWorldBossReviveAck).err_code = reader.ReadUInt32();
            }
        }
        if (obj == null)
        {
            var created = new GCWorldBossReviveAck();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// err_code is field 1 and hurt is field 3, written only when non-zero. info is field 2,
    /// written as a length-prefixed sub-message only when it is non-null.
    /// </summary>
    protected static void WriteGCWorldBossRewardInfoAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GCWorldBossRewardInfoAck))
        {
            ThrowUnexpectedSubtype(typeof(GCWorldBossRewardInfoAck), obj.GetType());
        }
        var message = obj as GCWorldBossRewardInfoAck;
        var f0 = message.err_code;
        if (f0 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f0, writer);
        }
        else
        {
        }
        var f1 = message.info;
        SubItemToken f1_token;
        if (f1 == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // The token must be passed unchanged to EndSubItem after
            // WritePBWorldBossRewardInfosToClient returns, so the length prefix covers exactly the
            // nested reward data.
            f1_token = ProtoWriter.StartSubItem(f1, writer);
            WritePBWorldBossRewardInfosToClient(f1, writer);
            ProtoWriter.EndSubItem(f1_token, writer);
        }
        var f2 = message.hurt;
        if (f2 != default(uint))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(f2, writer);
        }
        else
        {
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Layout as in the writer: 1 and 3 are uint varints, 2 is a nested
    /// PBWorldBossRewardInfosToClient, and anything else is stored as extension data.
    /// </summary>
    protected static object ReadGCWorldBossRewardInfoAck(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field == 2)
                {
                    if (obj == null)
                    {
                        var created = new GCWorldBossRewardInfoAck();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    var target = obj;
                    // The existing info is passed as the object to fill, so repeated field-2
                    // records add to one instance. A null result leaves info as it was.
                    var existing = (obj as GCWorldBossRewardInfoAck).info;
                    var token = ProtoReader.StartSubItem(reader);
                    var value = ReadPBWorldBossRewardInfosToClient(existing, reader) as PBWorldBossRewardInfosToClient;
                    ProtoReader.EndSubItem(token, reader);
                    if (value != null)
                    {
                        (target as GCWorldBossRewardInfoAck).info = value;
                        continue;
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    if (field != 3)
                    {
                        if (obj == null)
                        {
                            var created = new GCWorldBossRewardInfoAck();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((IExtensible)obj);
                        continue;
                    }
                    else
                    {
                        if (obj == null)
                        {
                            var created = new GCWorldBossRewardInfoAck();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        (obj as GCWorldBossRewardInfoAck).hurt = reader.ReadUInt32();
                        continue;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    var created = new GCWorldBossRewardInfoAck();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as GCWorldBossRewardInfoAck).err_code = reader.ReadUInt32();
                continue;
            }
        }
        // With no fields in the input, a new empty GCWorldBossRewardInfoAck is still returned.
        if (obj == null)
        {
            var created = new GCWorldBossRewardInfoAck();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// infos is written as repeated field 1, one length-prefixed PBGambleRaffleWinInfo record per
    /// element in enumeration order, followed by any extension data. A null or empty list leaves
    /// only the extension data, if there is any.
    /// </summary>
    protected static void WriteGCWorldGambleRaffleInfoAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GCWorldGambleRaffleInfoAck))
        {
            ThrowUnexpectedSubtype(typeof(GCWorldGambleRaffleInfoAck), obj.GetType());
        }
        var message = obj as GCWorldGambleRaffleInfoAck;
        var f0 = message.infos;
        if (f0 == null)
        {
        }
        else
        {
            var f0_enum = f0.GetEnumerator();
            while (f0_enum.MoveNext())
            {
                var f0_elem = f0_enum.Current;
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // Each element gets its own token and length prefix, so records stay separately
                // framed and can be read back one at a time.
                var f0_elem_token = ProtoWriter.StartSubItem(f0_elem, writer);
                WritePBGambleRaffleWinInfo(f0_elem, writer);
                ProtoWriter.EndSubItem(f0_elem_token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
}
