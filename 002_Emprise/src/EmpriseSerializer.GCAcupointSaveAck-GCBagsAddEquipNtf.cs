/*
 * Converts a run of protocol messages to and from the protobuf wire format for protobuf-net, as
 * one part of a partial TypeModel. Each Write method first checks the exact runtime type. It then
 * emits each uint field only when it is nonzero and each nested message only when it is non-null,
 * and finishes by appending any unknown fields kept on the object. Each Read method loops over
 * field headers until the reader reports the end, creates its object lazily on the first field,
 * registers it with NoteObject, and falls back to an empty instance when no field arrives. Nested
 * messages go through the matching PB* helpers inside balanced StartSubItem/EndSubItem pairs.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using data;
using protocol;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Writes a GCAcupointSaveAck. obj must be non-null and of exactly this type: GetType on null
    /// throws, and a subclass is rejected by ThrowUnexpectedSubtype before the cast.
    /// </summary>
    protected static void WriteGCAcupointSaveAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCAcupointSaveAck))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAcupointSaveAck), obj.GetType());
        // The as-cast cannot produce null here, because the exact-type check above has already
        // passed or thrown.
        protocol.GCAcupointSaveAck _GCAcupointSaveAck_actual = obj as protocol.GCAcupointSaveAck;

        // err_code goes out as a varint in field 1 only when nonzero. For example, 5 encodes as
        // 0x08 0x05 (tag (1<<3)|0, then the value). A 0 writes nothing and the reader leaves the
        // field at its default, so zero and absent look the same on the wire.
        uint errCode = _GCAcupointSaveAck_actual.err_code;
        if (errCode != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
        }


        // Re-emits fields this object kept from an earlier read but has no member for, so unknown
        // fields survive a read-then-write round trip. They follow the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(_GCAcupointSaveAck_actual, writer);
    }
    /// <summary>
    /// Reads a GCAcupointSaveAck into obj, or into a new instance when obj is null, and returns it.
    /// The returned value is never null.
    /// </summary>
    protected static object ReadGCAcupointSaveAck(object obj, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields the next field number, and 0 at the end of the message or of the
        // current sub-item, which ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                // The object is created only once a field arrives, and NoteObject registers it
                // with the reader before any value is stored on it.
                if (obj == null)
                {
                    GCAcupointSaveAck loc =
                        new GCAcupointSaveAck();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                (obj as GCAcupointSaveAck).err_code = reader.ReadUInt32();
                // continue skips the extension-data path below, which is only for field numbers
                // this method does not handle.
                continue;
            }

            // Any other field number is not dropped. It is stored as extension data on the object,
            // which the write method re-emits later, so the object must exist first.
            if (obj == null)
            {
                GCAcupointSaveAck loc_1 =
                    new GCAcupointSaveAck();
                ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                obj = loc_1;
            }
            reader.AppendExtensionData(obj as GCAcupointSaveAck);
        }

        // An empty message yields no header at all, so this fallback returns a fresh, registered
        // instance instead of null.
        if (obj == null)
        {
            GCAcupointSaveAck loc_2 = new GCAcupointSaveAck();
            ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
            obj = loc_2;
        }

        return obj;
    }

    /// <summary>
    /// Same shape as the acupoint ack: one err_code in field 1, omitted when zero. A value of 300
    /// would become 0x08 0xAC 0x02, since a varint carries 7 bits per byte with the high bit
    /// marking continuation.
    /// </summary>
    protected static void WriteGCAddEnemyAck(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCAddEnemyAck))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddEnemyAck), obj.GetType());
        protocol.GCAddEnemyAck _GCAddEnemyAck_actual = obj as protocol.GCAddEnemyAck;

        uint errCode = _GCAddEnemyAck_actual.err_code;
        if (errCode != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(errCode, writer);
        }


        ProtoBuf.ProtoWriter.AppendExtensionData(_GCAddEnemyAck_actual, writer);
    }
    /// <summary>
    /// Mirrors ReadGCAcupointSaveAck. If field 1 appears twice, the later value wins, because each
    /// occurrence is assigned directly to err_code.
    /// </summary>
    protected static object ReadGCAddEnemyAck(object obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    GCAddEnemyAck loc =
                        new GCAddEnemyAck();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                (obj as GCAddEnemyAck).err_code = reader.ReadUInt32();
                continue;
            }

            if (obj == null)
            {
                GCAddEnemyAck loc_1 =
                    new GCAddEnemyAck();
                ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                obj = loc_1;
            }
            reader.AppendExtensionData(obj as GCAddEnemyAck);
        }

        if (obj == null)
        {
            GCAddEnemyAck loc_2 = new GCAddEnemyAck();
            ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
            obj = loc_2;
        }

        return obj;
    }

    /// <summary>
    /// Writes enemy as a nested, length-delimited message in field 1. A null enemy is left out
    /// entirely, so the reader keeps whatever enemy value the object starts with.
    /// </summary>
    protected static void WriteGCAddEnemyNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCAddEnemyNtf))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddEnemyNtf), obj.GetType());
        protocol.GCAddEnemyNtf _GCAddEnemyNtf_actual = obj as protocol.GCAddEnemyNtf;

        PBEnemyInfo enemy = _GCAddEnemyNtf_actual.enemy;
        if (enemy != null)
        {
            // WireType.String marks a length-prefixed block rather than text, so the tag byte is
            // (1<<3)|2 = 0x0A.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested body so the writer can record its
            // length. The token from StartSubItem must reach the matching EndSubItem, and
            // WritePBEnemyInfo must run between the two calls.
            ProtoBuf.SubItemToken token_i2_loc =
                ProtoBuf.ProtoWriter.StartSubItem(enemy, writer);
            WritePBEnemyInfo(enemy, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token_i2_loc, writer);
        }


        ProtoBuf.ProtoWriter.AppendExtensionData(_GCAddEnemyNtf_actual, writer);
    }
    /// <summary>
    /// Reads a GCAddEnemyNtf. Field 1 is decoded as a nested PBEnemyInfo, and every other field
    /// number becomes extension data.
    /// </summary>
    protected static object ReadGCAddEnemyNtf(object obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    GCAddEnemyNtf loc =
                        new GCAddEnemyNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                // target holds the outer message for the assignment after the nested read. obj is
                // not reassigned in this branch, so both refer to the same instance.
                object target = obj;
                // The enemy already on the object is handed to ReadPBEnemyInfo, in the same way
                // these Read methods accept an existing obj to fill rather than always starting
                // from a new one.
                PBEnemyInfo current = (obj as GCAddEnemyNtf).enemy;
                // StartSubItem consumes the length prefix and bounds the reader to the nested
                // bytes. EndSubItem returns the reader to the outer message, so both calls must
                // stay paired around the nested read.
                ProtoBuf.SubItemToken token_i2_loc =
                    ProtoBuf.ProtoReader.StartSubItem(reader);
                PBEnemyInfo
                    result = (PBEnemyInfo)ReadPBEnemyInfo(current, reader);
                ProtoBuf.ProtoReader.EndSubItem(token_i2_loc, reader);
                // The field is assigned only when the nested read returned an object, so a null
                // result never clears an enemy that is already set.
                if (result != null)
                    (target as GCAddEnemyNtf).enemy = result;
                continue;
            }

            if (obj == null)
            {
                GCAddEnemyNtf loc_1 =
                    new GCAddEnemyNtf();
                ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                obj = loc_1;
            }
            reader.AppendExtensionData(obj as GCAddEnemyNtf);
        }

        if (obj == null)
        {
            GCAddEnemyNtf loc_2 = new GCAddEnemyNtf();
            ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
            obj = loc_2;
        }

        return obj;
    }

    /// <summary>
    /// Writes role_id as a varint in field 1, skipped when zero. A role_id of 0 therefore cannot be
    /// told apart from a missing one on the receiving side.
    /// </summary>
    protected static void WriteGCAddFanNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCAddFanNtf))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddFanNtf), obj.GetType());
        protocol.GCAddFanNtf _GCAddFanNtf_actual = obj as protocol.GCAddFanNtf;

        uint roleId = _GCAddFanNtf_actual.role_id;
        if (roleId != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
        }


        ProtoBuf.ProtoWriter.AppendExtensionData(_GCAddFanNtf_actual, writer);
    }
    /// <summary>
    /// Reads role_id from field 1. Other fields go to extension data, and an empty stream still
    /// yields a new instance.
    /// </summary>
    protected static object ReadGCAddFanNtf(object obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    GCAddFanNtf loc =
                        new GCAddFanNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                (obj as GCAddFanNtf).role_id = reader.ReadUInt32();
                continue;
            }

            if (obj == null)
            {
                GCAddFanNtf loc_1 =
                    new GCAddFanNtf();
                ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                obj = loc_1;
            }
            reader.AppendExtensionData(obj as GCAddFanNtf);
        }

        if (obj == null)
        {
            GCAddFanNtf loc_2 = new GCAddFanNtf();
            ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
            obj = loc_2;
        }

        return obj;
    }

    /// <summary>
    /// Writes pos as varint field 1, then card as nested field 2, in field-number order. For
    /// example, pos 3 with a card gives 0x08 0x03, then 0x12, the card's length and its bytes.
    /// </summary>
    protected static void WriteGCAddFightCardWarriorNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCAddFightCardWarriorNtf))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddFightCardWarriorNtf), obj.GetType());
        protocol.GCAddFightCardWarriorNtf _GCAddFightCardWarriorNtf_actual = obj as protocol.GCAddFightCardWarriorNtf;

        uint pos = _GCAddFightCardWarriorNtf_actual.pos;
        // A pos of 0 is not written, so a zero pos and a missing pos decode the same way.
        if (pos != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(pos, writer);
        }

        PBCardWarrior card = _GCAddFightCardWarriorNtf_actual.card;
        if (card != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.SubItemToken token_i2_loc =
                ProtoBuf.ProtoWriter.StartSubItem(card, writer);
            WritePBCardWarrior(card, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token_i2_loc, writer);
        }


        ProtoBuf.ProtoWriter.AppendExtensionData(_GCAddFightCardWarriorNtf_actual, writer);
    }
    /// <summary>
    /// Fields may arrive in any order. Each branch creates the object when it is still null, so
    /// whichever of field 1 or 2 comes first triggers creation, and later branches reuse that
    /// instance.
    /// </summary>
    protected static object ReadGCAddFightCardWarriorNtf(object obj,
        ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    GCAddFightCardWarriorNtf loc =
                        new GCAddFightCardWarriorNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                (obj as GCAddFightCardWarriorNtf).pos = reader.ReadUInt32();
                continue;
            }

            if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    GCAddFightCardWarriorNtf loc_1 =
                        new GCAddFightCardWarriorNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                    obj = loc_1;
                }
                // The same nested-read sequence as the enemy notice: keep the outer message, pass
                // the current card in, read inside a sub-item, and assign only a non-null result.
                object target = obj;
                PBCardWarrior current = (obj as GCAddFightCardWarriorNtf).card;
                ProtoBuf.SubItemToken token_i2_loc =
                    ProtoBuf.ProtoReader.StartSubItem(reader);
                PBCardWarrior
                    result = (PBCardWarrior)ReadPBCardWarrior(current, reader);
                ProtoBuf.ProtoReader.EndSubItem(token_i2_loc, reader);
                if (result != null)
                    (target as GCAddFightCardWarriorNtf).card = result;
                continue;
            }

            if (obj == null)
            {
                GCAddFightCardWarriorNtf loc_2 =
                    new GCAddFightCardWarriorNtf();
                ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
                obj = loc_2;
            }
            reader.AppendExtensionData(obj as GCAddFightCardWarriorNtf);
        }

        if (obj == null)
        {
            GCAddFightCardWarriorNtf loc_3 = new GCAddFightCardWarriorNtf();
            ProtoBuf.ProtoReader.NoteObject(loc_3, reader);
            obj = loc_3;
        }

        return obj;
    }

    /// <summary>
    /// Same layout as the fight-card notice: pos in field 1 and a PBCardWarrior in field 2. It uses
    /// the same PBCardWarrior helpers, so a change to that type's encoding affects this message,
    /// the fight-card notice and the bag notice alike.
    /// </summary>
    protected static void WriteGCAddFiveElementWarriorNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCAddFiveElementWarriorNtf))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddFiveElementWarriorNtf), obj.GetType());
        protocol.GCAddFiveElementWarriorNtf _GCAddFiveElementWarriorNtf_actual = obj as protocol.GCAddFiveElementWarriorNtf;

        uint pos = _GCAddFiveElementWarriorNtf_actual.pos;
        if (pos != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(pos, writer);
        }

        PBCardWarrior card = _GCAddFiveElementWarriorNtf_actual.card;
        if (card != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoBuf.SubItemToken token_i2_loc =
                ProtoBuf.ProtoWriter.StartSubItem(card, writer);
            WritePBCardWarrior(card, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token_i2_loc, writer);
        }


        ProtoBuf.ProtoWriter.AppendExtensionData(_GCAddFiveElementWarriorNtf_actual, writer);
    }
    /// <summary>
    /// Reads pos from field 1 and the nested card from field 2. As in the other readers, at most
    /// one instance is created per call, since obj stays set after the first creation.
    /// </summary>
    protected static object ReadGCAddFiveElementWarriorNtf(object obj,
        ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    GCAddFiveElementWarriorNtf loc =
                        new GCAddFiveElementWarriorNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                (obj as GCAddFiveElementWarriorNtf).pos = reader.ReadUInt32();
                continue;
            }

            if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    GCAddFiveElementWarriorNtf loc_1 =
                        new GCAddFiveElementWarriorNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                    obj = loc_1;
                }
                object target = obj;
                PBCardWarrior current = (obj as GCAddFiveElementWarriorNtf).card;
                ProtoBuf.SubItemToken token_i2_loc =
                    ProtoBuf.ProtoReader.StartSubItem(reader);
                PBCardWarrior
                    result = (PBCardWarrior)ReadPBCardWarrior(current, reader);
                ProtoBuf.ProtoReader.EndSubItem(token_i2_loc, reader);
                if (result != null)
                    (target as GCAddFiveElementWarriorNtf).card = result;
                continue;
            }

            if (obj == null)
            {
                GCAddFiveElementWarriorNtf loc_2 =
                    new GCAddFiveElementWarriorNtf();
                ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
                obj = loc_2;
            }
            reader.AppendExtensionData(obj as GCAddFiveElementWarriorNtf);
        }

        if (obj == null)
        {
            GCAddFiveElementWarriorNtf loc_3 = new GCAddFiveElementWarriorNtf();
            ProtoBuf.ProtoReader.NoteObject(loc_3, reader);
            obj = loc_3;
        }

        return obj;
    }

    /// <summary>
    /// Writes gift as a nested PBMailGift in field 1 (tag 0x0A), omitted when null.
    /// </summary>
    protected static void WriteGCAddGiftNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCAddGiftNtf))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddGiftNtf), obj.GetType());
        protocol.GCAddGiftNtf _GCAddGiftNtf_actual = obj as protocol.GCAddGiftNtf;

        PBMailGift gift = _GCAddGiftNtf_actual.gift;
        if (gift != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoBuf.SubItemToken token_i2_loc =
                ProtoBuf.ProtoWriter.StartSubItem(gift, writer);
            WritePBMailGift(gift, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token_i2_loc, writer);
        }


        ProtoBuf.ProtoWriter.AppendExtensionData(_GCAddGiftNtf_actual, writer);
    }
    /// <summary>
    /// Reads the nested gift from field 1 through ReadPBMailGift and passes in the current gift. A
    /// null result from the nested read leaves the existing gift in place.
    /// </summary>
    protected static object ReadGCAddGiftNtf(object obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    GCAddGiftNtf loc =
                        new GCAddGiftNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                object target = obj;
                PBMailGift current = (obj as GCAddGiftNtf).gift;
                ProtoBuf.SubItemToken token_i2_loc =
                    ProtoBuf.ProtoReader.StartSubItem(reader);
                PBMailGift
                    result = (PBMailGift)ReadPBMailGift(current, reader);
                ProtoBuf.ProtoReader.EndSubItem(token_i2_loc, reader);
                if (result != null)
                    (target as GCAddGiftNtf).gift = result;
                continue;
            }

            if (obj == null)
            {
                GCAddGiftNtf loc_1 =
                    new GCAddGiftNtf();
                ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                obj = loc_1;
            }
            reader.AppendExtensionData(obj as GCAddGiftNtf);
        }

        if (obj == null)
        {
            GCAddGiftNtf loc_2 = new GCAddGiftNtf();
            ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
            obj = loc_2;
        }

        return obj;
    }

    /// <summary>
    /// Writes error_code in field 1 and instance_type in field 2, each a varint skipped when zero.
    /// With error_code 0 and instance_type 2, only 0x10 0x02 is written, because the tag for field
    /// 2 varint is (2&lt;&lt;3)|0 = 0x10.
    /// </summary>
    protected static void WriteGCAddInstanceMonsterKillCountAck(object obj,
        ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCAddInstanceMonsterKillCountAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCAddInstanceMonsterKillCountAck), obj.GetType());
        protocol.GCAddInstanceMonsterKillCountAck _GCAddInstanceMonsterKillCountAck_actual = obj as protocol.GCAddInstanceMonsterKillCountAck;

        uint errorCode = _GCAddInstanceMonsterKillCountAck_actual.error_code;
        if (errorCode != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(errorCode, writer);
        }

        uint instanceType = _GCAddInstanceMonsterKillCountAck_actual.instance_type;
        if (instanceType != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(instanceType, writer);
        }


        ProtoBuf.ProtoWriter.AppendExtensionData(_GCAddInstanceMonsterKillCountAck_actual, writer);
    }
    /// <summary>
    /// Reads error_code and instance_type. A message holding only field 2 leaves error_code at its
    /// default, which matches how the writer omits a zero error_code.
    /// </summary>
    protected static object ReadGCAddInstanceMonsterKillCountAck(object obj,
        ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    GCAddInstanceMonsterKillCountAck loc =
                        new GCAddInstanceMonsterKillCountAck();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                (obj as GCAddInstanceMonsterKillCountAck).error_code =
                    reader.ReadUInt32();
                continue;
            }

            if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    GCAddInstanceMonsterKillCountAck loc_1 =
                        new GCAddInstanceMonsterKillCountAck();
                    ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                    obj = loc_1;
                }
                (obj as GCAddInstanceMonsterKillCountAck).instance_type =
                    reader.ReadUInt32();
                continue;
            }

            if (obj == null)
            {
                GCAddInstanceMonsterKillCountAck loc_2 =
                    new GCAddInstanceMonsterKillCountAck();
                ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
                obj = loc_2;
            }
            reader.AppendExtensionData(obj as GCAddInstanceMonsterKillCountAck);
        }

        if (obj == null)
        {
            GCAddInstanceMonsterKillCountAck loc_3 =
                new GCAddInstanceMonsterKillCountAck();
            ProtoBuf.ProtoReader.NoteObject(loc_3, reader);
            obj = loc_3;
        }

        return obj;
    }

    /// <summary>
    /// Writes a nested role_base in field 1 and two varint counts in fields 2 and 3. For example,
    /// lost_coin 0 and win_coin 50 emit only 0x18 0x32 after the role block.
    /// </summary>
    protected static void WriteGCAddJoustRoleNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GCAddJoustRoleNtf))
            TypeModel.ThrowUnexpectedSubtype(typeof(GCAddJoustRoleNtf), obj.GetType());
        GCAddJoustRoleNtf _GCAddJoustRoleNtf_actual = obj as GCAddJoustRoleNtf;

        PBRoleBaseInfo roleBase = _GCAddJoustRoleNtf_actual.role_base;
        if (roleBase != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoBuf.SubItemToken token_i2_loc =
                ProtoBuf.ProtoWriter.StartSubItem(roleBase, writer);
            WritePBRoleBaseInfo(roleBase, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token_i2_loc, writer);
        }

        uint lostCoin = _GCAddJoustRoleNtf_actual.lost_coin;
        if (lostCoin != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(lostCoin, writer);
        }

        uint winCoin = _GCAddJoustRoleNtf_actual.win_coin;
        if (winCoin != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(winCoin, writer);
        }


        ProtoBuf.ProtoWriter.AppendExtensionData(_GCAddJoustRoleNtf_actual, writer);
    }
    /// <summary>
    /// Three branches, one per known field. The locals loc to loc_4 are distinct only because each
    /// branch declares its own, and at most one instance is created per call.
    /// </summary>
    protected static object ReadGCAddJoustRoleNtf(object obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    GCAddJoustRoleNtf loc =
                        new GCAddJoustRoleNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                // role_base follows the usual nested-read order. If it runs between StartSubItem
                // and EndSubItem, ReadPBRoleBaseInfo stops at the end of the role block rather
                // than running into fields 2 and 3.
                object target = obj;
                PBRoleBaseInfo current = (obj as GCAddJoustRoleNtf).role_base;
                ProtoBuf.SubItemToken token_i2_loc =
                    ProtoBuf.ProtoReader.StartSubItem(reader);
                PBRoleBaseInfo
                    result = (PBRoleBaseInfo)ReadPBRoleBaseInfo(current, reader);
                ProtoBuf.ProtoReader.EndSubItem(token_i2_loc, reader);
                if (result != null)
                    (target as GCAddJoustRoleNtf).role_base = result;
                continue;
            }

            if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    GCAddJoustRoleNtf loc_1 =
                        new GCAddJoustRoleNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                    obj = loc_1;
                }
                (obj as GCAddJoustRoleNtf).lost_coin = reader.ReadUInt32();
                continue;
            }

            if (fieldNumber == 3)
            {
                if (obj == null)
                {
                    GCAddJoustRoleNtf loc_2 =
                        new GCAddJoustRoleNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
                    obj = loc_2;
                }
                (obj as GCAddJoustRoleNtf).win_coin = reader.ReadUInt32();
                continue;
            }

            if (obj == null)
            {
                GCAddJoustRoleNtf loc_3 = new GCAddJoustRoleNtf();
                ProtoBuf.ProtoReader.NoteObject(loc_3, reader);
                obj = loc_3;
            }
            reader.AppendExtensionData(obj as GCAddJoustRoleNtf);
        }

        if (obj == null)
        {
            GCAddJoustRoleNtf loc_4 = new GCAddJoustRoleNtf();
            ProtoBuf.ProtoReader.NoteObject(loc_4, reader);
            obj = loc_4;
        }

        return obj;
    }

    /// <summary>
    /// Writes role_id as a varint in field 1 when nonzero. This is the same encoding as the fan
    /// notice, so the two messages are told apart only by the type being serialized, not by their
    /// bytes.
    /// </summary>
    protected static void WriteGCAddRespectNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GCAddRespectNtf))
            TypeModel.ThrowUnexpectedSubtype(typeof(GCAddRespectNtf), obj.GetType());
        GCAddRespectNtf _GCAddRespectNtf_actual = obj as GCAddRespectNtf;

        uint roleId = _GCAddRespectNtf_actual.role_id;
        if (roleId != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
        }


        ProtoBuf.ProtoWriter.AppendExtensionData(_GCAddRespectNtf_actual, writer);
    }
    /// <summary>
    /// Reads role_id from field 1. Unknown fields are kept as extension data, and an empty stream
    /// returns a new instance.
    /// </summary>
    protected static object ReadGCAddRespectNtf(object obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    GCAddRespectNtf loc = new GCAddRespectNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                (obj as GCAddRespectNtf).role_id = reader.ReadUInt32();
                continue;
            }

            if (obj == null)
            {
                GCAddRespectNtf loc_1 = new GCAddRespectNtf();
                ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                obj = loc_1;
            }
            reader.AppendExtensionData(obj as GCAddRespectNtf);
        }

        if (obj == null)
        {
            GCAddRespectNtf loc_2 = new GCAddRespectNtf();
            ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
            obj = loc_2;
        }

        return obj;
    }

    /// <summary>
    /// type goes into field 1 and end_time into field 2 as plain uint varints. end_time is written
    /// as its raw number with no conversion, so the reader receives exactly the sender's value.
    /// </summary>
    protected static void WriteGCAppearNpcShopNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GCAppearNpcShopNtf))
            TypeModel.ThrowUnexpectedSubtype(typeof(GCAppearNpcShopNtf), obj.GetType());
        GCAppearNpcShopNtf _GCAppearNpcShopNtf_actual = obj as GCAppearNpcShopNtf;

        uint shopType = _GCAppearNpcShopNtf_actual.type;
        if (shopType != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(shopType, writer);
        }

        uint endTime = _GCAppearNpcShopNtf_actual.end_time;
        if (endTime != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(endTime, writer);
        }


        ProtoBuf.ProtoWriter.AppendExtensionData(_GCAppearNpcShopNtf_actual, writer);
    }
    /// <summary>
    /// Reads type and end_time. Either one may be missing, in which case it keeps the default the
    /// new or passed-in object already has.
    /// </summary>
    protected static object ReadGCAppearNpcShopNtf(object obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    GCAppearNpcShopNtf loc =
                        new GCAppearNpcShopNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                (obj as GCAppearNpcShopNtf).type = reader.ReadUInt32();
                continue;
            }

            if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    GCAppearNpcShopNtf loc_1 =
                        new GCAppearNpcShopNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                    obj = loc_1;
                }
                (obj as GCAppearNpcShopNtf).end_time = reader.ReadUInt32();
                continue;
            }

            if (obj == null)
            {
                GCAppearNpcShopNtf loc_2 = new GCAppearNpcShopNtf();
                ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
                obj = loc_2;
            }
            reader.AppendExtensionData(obj as GCAppearNpcShopNtf);
        }

        if (obj == null)
        {
            GCAppearNpcShopNtf loc_3 = new GCAppearNpcShopNtf();
            ProtoBuf.ProtoReader.NoteObject(loc_3, reader);
            obj = loc_3;
        }

        return obj;
    }

    /// <summary>
    /// Writes card as a nested PBCardWarrior in field 1, with no pos field, unlike the fight-card
    /// and five-element notices that carry the card in field 2.
    /// </summary>
    protected static void WriteGCBagsAddCardWarriorNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCBagsAddCardWarriorNtf))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsAddCardWarriorNtf), obj.GetType());
        protocol.GCBagsAddCardWarriorNtf _GCBagsAddCardWarriorNtf_actual = obj as protocol.GCBagsAddCardWarriorNtf;

        PBCardWarrior card = _GCBagsAddCardWarriorNtf_actual.card;
        if (card != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoBuf.SubItemToken token_i2_loc =
                ProtoBuf.ProtoWriter.StartSubItem(card, writer);
            WritePBCardWarrior(card, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token_i2_loc, writer);
        }


        ProtoBuf.ProtoWriter.AppendExtensionData(_GCBagsAddCardWarriorNtf_actual, writer);
    }
    /// <summary>
    /// Reads the nested card from field 1 and passes in the current card. Any other field number,
    /// including a 2, is kept as extension data rather than read as a card.
    /// </summary>
    protected static object ReadGCBagsAddCardWarriorNtf(object obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    GCBagsAddCardWarriorNtf loc =
                        new GCBagsAddCardWarriorNtf();
                    ProtoBuf.ProtoReader.NoteObject(loc, reader);
                    obj = loc;
                }
                object target = obj;
                PBCardWarrior current = (obj as GCBagsAddCardWarriorNtf).card;
                ProtoBuf.SubItemToken token_i2_loc =
                    ProtoBuf.ProtoReader.StartSubItem(reader);
                PBCardWarrior
                    result = (PBCardWarrior)ReadPBCardWarrior(current, reader);
                ProtoBuf.ProtoReader.EndSubItem(token_i2_loc, reader);
                if (result != null)
                    (target as GCBagsAddCardWarriorNtf).card = result;
                continue;
            }

            if (obj == null)
            {
                GCBagsAddCardWarriorNtf loc_1 =
                    new GCBagsAddCardWarriorNtf();
                ProtoBuf.ProtoReader.NoteObject(loc_1, reader);
                obj = loc_1;
            }
            reader.AppendExtensionData(obj as GCBagsAddCardWarriorNtf);
        }

        if (obj == null)
        {
            GCBagsAddCardWarriorNtf loc_2 = new GCBagsAddCardWarriorNtf();
            ProtoBuf.ProtoReader.NoteObject(loc_2, reader);
            obj = loc_2;
        }

        return obj;
    }

    /// <summary>
    /// Writes equip as a nested message in field 1 through WritePBEquip. With a null equip and no
    /// extension data, the whole message encodes to zero bytes.
    /// </summary>
    protected static void WriteGCBagsAddEquipNtf(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.GCBagsAddEquipNtf))
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCBagsAddEquipNtf), obj.GetType());
        protocol.GCBagsAddEquipNtf _GCBagsAddEquipNtf_actual = obj as protocol.GCBagsAddEquipNtf;

        PBEquip equip = _GCBagsAddEquipNtf_actual.equip;
        if (equip != null)
        {
            // A length-delimited header for field 1 (tag 0x0A). It must be written before
            // StartSubItem so the length prefix directly follows the tag.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoBuf.SubItemToken token_i2_loc =
                ProtoBuf.ProtoWriter.StartSubItem(equip, writer);
            WritePBEquip(equip, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token_i2_loc, writer);
        }


        // Appending extension data last keeps the known field ahead of any fields kept from an
        // earlier read. That order is what this file's read loops produce when they meet unknown
        // fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(_GCBagsAddEquipNtf_actual, writer);
    }
}
