/*
 * Serializes and deserializes protocol and data messages through protobuf-net's low-level
 * ProtoWriter and ProtoReader, with one static Write and one Read method per type that call each
 * other for nested messages. Writers check the exact runtime type, write only non-default fields
 * in ascending field number, wrap nested messages in length-prefixed sub-items, then replay stored
 * unknown fields. Readers loop over field headers until the current sub-item ends, create the
 * target on the first field, dispatch by field number and keep unrecognized fields as extension
 * data. Every StartSubItem must be matched by EndSubItem on the same shared reader or writer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// The Read/Write methods of the contract classes that the other slices call or that the key table
/// needs, in the pattern of the slices beside them.
/// </summary>
public sealed partial class EmpriseSerializer : TypeModel
{
/// <summary>
/// Reads a GCOnlineRewardAck, merging into obj when it is supplied.
/// </summary>
protected static object ReadGCOnlineRewardAck(object obj, ProtoReader reader)
{
    // Holds the field number from the latest header. ReadFieldHeader also records the wire type
    // that the typed reads below rely on. It returns 0 once the current message or fenced sub-item
    // has no bytes left, and that zero is what ends the loop.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // Field 1 is err_code, a varint under header byte 0x08, which is (1 << 3) | 0. An
            // error code of 5 arrives as 0x08 0x05. If field 1 appears twice, the later value
            // overwrites the earlier one.
            case 1:
                {
                    // The target is built only when the first field arrives, so a caller-supplied
                    // obj is filled in place and never replaced. Every case repeats this check
                    // because any field may come first.
                    if (obj == null)
                    {
                        // NoteObject records the new instance with the reader's object tracking
                        // before any field is stored into it.
                        ProtoReader.NoteObject(obj = new global::protocol.GCOnlineRewardAck(), reader);
                    }
                    ((global::protocol.GCOnlineRewardAck)obj).err_code = reader.ReadUInt32();
                    break;
                }
            // Field 2 holds a length-delimited PBConsecrate under header 0x12. The current
            // consecrate is passed down, so a second field-2 block merges into the first instead
            // of replacing it.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::protocol.GCOnlineRewardAck(), reader);
                    }
                    // StartSubItem reads the length prefix and fences the reader to that many
                    // bytes. The nested read loop therefore sees end-of-data at the block's end
                    // instead of consuming this message's later fields.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBConsecrate consecrate;
                    // Stores the instance the nested read hands back. This matters when the
                    // property started out null and the nested read had to build one.
                    if ((consecrate = (global::data.PBConsecrate)ReadPBConsecrate(((global::protocol.GCOnlineRewardAck)obj).consecrate, reader)) != null)
                        ((global::protocol.GCOnlineRewardAck)obj).consecrate = consecrate;
                    // EndSubItem checks that the nested read stopped exactly on the block boundary
                    // and lifts the fence. Without it, every later read would stay confined to the
                    // finished block.
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // Field 3 is a PBLootReward under header 0x1A, handled like field 2. ReadPBLootReward,
            // further down in this file, builds its object lazily and returns it even for a
            // zero-length block.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::protocol.GCOnlineRewardAck(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward lootReward;
                    if ((lootReward = (global::data.PBLootReward)ReadPBLootReward(((global::protocol.GCOnlineRewardAck)obj).loot_reward, reader)) != null)
                        ((global::protocol.GCOnlineRewardAck)obj).loot_reward = lootReward;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // Any other field number, such as one a newer sender added, lands here instead of
            // being dropped.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::protocol.GCOnlineRewardAck(), reader);
                    }
                    // AppendExtensionData copies the field's raw bytes into the object's extension
                    // store through IExtensible and moves the reader past the value, so the loop
                    // can go on. A later write that appends extension data sends those bytes out
                    // again.
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // obj is still null here only when the payload had no fields at all, such as a zero-length
        // message. The caller then still receives a default instance, not null.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::protocol.GCOnlineRewardAck(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a GCOpenTreasureBoxNtf: rewards (1).
/// </summary>
protected static void WriteGCOpenTreasureBoxNtf(object obj, ProtoWriter writer)
{
    // Requires the exact runtime type, so a subclass instance throws here instead of being written
    // with only these fields. A null obj, such as a null element in a list, throws a
    // NullReferenceException at GetType before this check.
    if (obj.GetType() != typeof(global::protocol.GCOpenTreasureBoxNtf))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCOpenTreasureBoxNtf), obj.GetType());
    // Once the exact-type check has passed, this cast cannot produce null.
    global::protocol.GCOpenTreasureBoxNtf message = obj as global::protocol.GCOpenTreasureBoxNtf;
    global::data.PBLootReward rewards;
    // A null rewards writes nothing. A reader finds no field 1 to apply and leaves its rewards
    // property as it was.
    if ((rewards = (message).rewards) != null)
    {
        // Header 0x0A is field 1 with wire type String, which is (1 << 3) | 2. Nested messages
        // always travel length-delimited.
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        // StartSubItem sets up the length prefix and EndSubItem fills it in once WritePBLootReward
        // has written the nested bytes. These three calls must stay together and in this order, or
        // the prefix would not match the body.
        SubItemToken token = ProtoWriter.StartSubItem(rewards, writer);
        WritePBLootReward(rewards, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // Bytes kept from unknown fields when this object was read are written after every known
    // field, so reading and re-writing the message loses nothing.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a GCOpenTreasureBoxNtf, merging into obj when it is supplied.
/// </summary>
protected static object ReadGCOpenTreasureBoxNtf(object obj, ProtoReader reader)
{
    // Uses the same header-driven loop as ReadGCOnlineRewardAck, but field 1 is the only number it
    // knows.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // Field 1, under header 0x0A, is the rewards PBLootReward. Passing the current value
            // down means two field-1 blocks combine into one rewards object instead of the second
            // replacing the first.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::protocol.GCOpenTreasureBoxNtf(), reader);
                    }
                    // Fences the reader to the block's declared length, so ReadPBLootReward stops
                    // at the end of the rewards bytes.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward rewards;
                    if ((rewards = (global::data.PBLootReward)ReadPBLootReward(((global::protocol.GCOpenTreasureBoxNtf)obj).rewards, reader)) != null)
                        ((global::protocol.GCOpenTreasureBoxNtf)obj).rewards = rewards;
                    // Must follow the nested read so the outer loop resumes right after the block.
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // Field numbers other than 1 are kept raw in the extension store for a later write.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::protocol.GCOpenTreasureBoxNtf(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty payload still yields a new notification object, so callers never see null from
        // this path.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::protocol.GCOpenTreasureBoxNtf(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a GCPayInnSummonAck: err_code (1), reward (3).
/// </summary>
protected static void WriteGCPayInnSummonAck(object obj, ProtoWriter writer)
{
    // Only a GCPayInnSummonAck itself passes; a derived type throws.
    if (obj.GetType() != typeof(global::protocol.GCPayInnSummonAck))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCPayInnSummonAck), obj.GetType());
    global::protocol.GCPayInnSummonAck message = obj as global::protocol.GCPayInnSummonAck;
    uint errCode;
    errCode = (message).err_code;
    // Zero is the default and is left out, so err_code 0 and a missing field decode the same. A
    // code of 300 goes out as 0x08 0xAC 0x02: the low seven bits 0x2C with the continuation bit
    // set, then 300 >> 7 = 2.
    if (errCode != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(errCode, writer);
    }
    global::data.PBLootReward reward;
    // reward uses field 3, header 0x1A. This message has no field 2, and ReadGCPayInnSummonAck's
    // case numbers keep the same gap.
    if ((reward = (message).reward) != null)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
        WritePBLootReward(reward, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // Extension bytes are written after field 3, so they always trail the known content.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a GCPayInnSummonAck, merging into obj when it is supplied.
/// </summary>
protected static object ReadGCPayInnSummonAck(object obj, ProtoReader reader)
{
    // Runs the same loop; the known fields are 1 and 3.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // ReadUInt32 decodes the varint err_code using the wire type that ReadFieldHeader
            // recorded.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::protocol.GCPayInnSummonAck(), reader);
                    }
                    ((global::protocol.GCPayInnSummonAck)obj).err_code = reader.ReadUInt32();
                    break;
                }
            // Field 3 matches the number the writer uses for reward. A field 2 from another sender
            // is not decoded here and falls through to the default branch.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::protocol.GCPayInnSummonAck(), reader);
                    }
                    // The sub-item fence keeps ReadPBLootReward inside the reward block.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward reward;
                    if ((reward = (global::data.PBLootReward)ReadPBLootReward(((global::protocol.GCPayInnSummonAck)obj).reward, reader)) != null)
                        ((global::protocol.GCPayInnSummonAck)obj).reward = reward;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // Unrecognized numbers, including 2, are kept as extension data rather than discarded.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::protocol.GCPayInnSummonAck(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // With no fields present, the method returns a default acknowledgement instead of null.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::protocol.GCPayInnSummonAck(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a GCPeekMailGiftAck: gifts (1).
/// </summary>
protected static void WriteGCPeekMailGiftAck(object obj, ProtoWriter writer)
{
    // Applies the same exact-type guard as the other writers: only a GCPeekMailGiftAck itself is
    // accepted.
    if (obj.GetType() != typeof(global::protocol.GCPeekMailGiftAck))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCPeekMailGiftAck), obj.GetType());
    global::protocol.GCPeekMailGiftAck message = obj as global::protocol.GCPeekMailGiftAck;
    global::data.PBMailGifts gifts;
    // gifts is a PBMailGifts wrapper that holds a repeated list, so the bytes nest twice. This
    // field-1 block contains one field-1 sub-item per PBMailGift, written by WritePBMailGifts.
    if ((gifts = (message).gifts) != null)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        // The outer length prefix covers all the inner gift blocks together, so it is known only
        // after every gift has been written.
        SubItemToken token = ProtoWriter.StartSubItem(gifts, writer);
        WritePBMailGifts(gifts, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // Any stored unknown fields of the acknowledgement follow the gifts block.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a GCPeekMailGiftAck, merging into obj when it is supplied.
/// </summary>
protected static object ReadGCPeekMailGiftAck(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // Field 1 carries the PBMailGifts wrapper. The existing wrapper is passed down, so
            // repeated field-1 blocks are merged into one object.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::protocol.GCPeekMailGiftAck(), reader);
                    }
                    // The fence lets ReadPBMailGifts loop over its own gift entries and stop at
                    // the wrapper's end.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBMailGifts gifts;
                    if ((gifts = (global::data.PBMailGifts)ReadPBMailGifts(((global::protocol.GCPeekMailGiftAck)obj).gifts, reader)) != null)
                        ((global::protocol.GCPeekMailGiftAck)obj).gifts = gifts;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // Other numbers are kept as extension data.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::protocol.GCPeekMailGiftAck(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty payload still produces an acknowledgement object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::protocol.GCPeekMailGiftAck(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a GCPersonalGambleRaffleInfoNtf: no fields of its own.
/// </summary>
protected static void WriteGCPersonalGambleRaffleInfoNtf(object obj, ProtoWriter writer)
{
    // This message declares no fields. Apart from the type check, its only output is the extension
    // bytes the instance carries, and an instance with no extension object writes nothing.
    if (obj.GetType() != typeof(global::protocol.GCPersonalGambleRaffleInfoNtf))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCPersonalGambleRaffleInfoNtf), obj.GetType());
    global::protocol.GCPersonalGambleRaffleInfoNtf message = obj as global::protocol.GCPersonalGambleRaffleInfoNtf;
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a GCPersonalGambleRaffleInfoNtf, merging into obj when it is supplied.
/// </summary>
protected static object ReadGCPersonalGambleRaffleInfoNtf(object obj, ProtoReader reader)
{
    // With no known fields, every header goes to the default branch. The whole payload is stored
    // as extension data and passed through untouched on the next write.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::protocol.GCPersonalGambleRaffleInfoNtf(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // Returns a fresh instance for an empty payload.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::protocol.GCPersonalGambleRaffleInfoNtf(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a GCRecvMessageNtf: type (1), sub_type (2), sender (3), target (4), timestamp (5), seq (6), message (7), nick (8), vip (9).
/// </summary>
protected static void WriteGCRecvMessageNtf(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard. The local below is called message, so the field-7 value
    // further down is held in messageValue.
    if (obj.GetType() != typeof(global::protocol.GCRecvMessageNtf))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCRecvMessageNtf), obj.GetType());
    global::protocol.GCRecvMessageNtf message = obj as global::protocol.GCRecvMessageNtf;
    // Six varint fields come first in number order, each written only when nonzero. A type of 1
    // becomes 0x08 0x01.
    uint type;
    type = (message).type;
    if (type != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(type, writer);
    }
    // sub_type is field 2, header 0x10.
    uint subType;
    subType = (message).sub_type;
    if (subType != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(subType, writer);
    }
    // sender is field 3, header 0x18. PBPrivateMessageDB puts its sender at field 5, so the two
    // messages are not read with each other's numbering.
    uint sender;
    sender = (message).sender;
    if (sender != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(sender, writer);
    }
    // target is field 4, header 0x20; targetValue is just the local copy.
    uint targetValue;
    targetValue = (message).target;
    if (targetValue != 0)
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(targetValue, writer);
    }
    // timestamp is field 5, header 0x28. A varint carries seven bits per byte, so any value of
    // 268435456 (2^28) or more takes five bytes after the header.
    uint timestamp;
    timestamp = (message).timestamp;
    if (timestamp != 0)
    {
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(timestamp, writer);
    }
    // seq is field 6, header 0x30.
    uint seq;
    seq = (message).seq;
    if (seq != 0)
    {
        ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(seq, writer);
    }
    // Field 7, header 0x3A, nests a whole PBMessageDB, which may carry its own lists of equipment,
    // cards and rewards.
    global::data.PBMessageDB messageValue;
    if ((messageValue = (message).message) != null)
    {
        ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(messageValue, writer);
        WritePBMessageDB(messageValue, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // A string is written only when it is non-null and non-empty. A nick of "ab" becomes 0x42 0x02
    // 0x61 0x62: the header for field 8 with wire type String, the byte length, then the UTF-8
    // bytes.
    string nick;
    if ((nick = (message).nick) != null)
    {
        if (nick != "")
        {
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(nick, writer);
        }
    }
    // vip is field 9, header 0x48. It is the last known field before the extension bytes.
    uint vip;
    vip = (message).vip;
    if (vip != 0)
    {
        ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(vip, writer);
    }
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Writes a PBActivityInfoUnitDB: no fields of its own.
/// </summary>
protected static void WritePBActivityInfoUnitDB(object obj, ProtoWriter writer)
{
    // Declares no fields of its own, so the output is only the extension bytes, if any.
    if (obj.GetType() != typeof(global::data.PBActivityInfoUnitDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBActivityInfoUnitDB), obj.GetType());
    global::data.PBActivityInfoUnitDB message = obj as global::data.PBActivityInfoUnitDB;
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBActivityInfoUnitDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBActivityInfoUnitDB(object obj, ProtoReader reader)
{
    // Every field falls to the default case and is kept as extension data, so the type round-trips
    // content it does not model.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBActivityInfoUnitDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // Returns a default instance when the block was empty.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBActivityInfoUnitDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBAcupoint: id (1), level (2).
/// </summary>
protected static void WritePBAcupoint(object obj, ProtoWriter writer)
{
    // WritePBMeridians calls this for each acupoint in its list.
    if (obj.GetType() != typeof(global::data.PBAcupoint))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBAcupoint), obj.GetType());
    global::data.PBAcupoint message = obj as global::data.PBAcupoint;
    // id is field 1 and level is field 2. An acupoint with id 7 and level 0 writes only 0x08 0x07,
    // because zero values are skipped.
    uint id;
    id = (message).id;
    if (id != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(id, writer);
    }
    // level uses header 0x10.
    uint level;
    level = (message).level;
    if (level != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(level, writer);
    }
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBAcupoint, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBAcupoint(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // Sets id from field 1; a repeated field 1 overwrites it.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAcupoint(), reader);
                    }
                    ((global::data.PBAcupoint)obj).id = reader.ReadUInt32();
                    break;
                }
            // Reads level from field 2. A writer never emits 0, so merging a level-0 acupoint into
            // an existing one leaves the old level in place: zero cannot overwrite a nonzero value
            // this way.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAcupoint(), reader);
                    }
                    ((global::data.PBAcupoint)obj).level = reader.ReadUInt32();
                    break;
                }
            // Other numbers become extension data.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAcupoint(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // For an empty acupoint block, the result is a default PBAcupoint.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBAcupoint(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBAttacker: camp (1), is_five_element (2), pos (3), skill (10), hate_relation (20), like_relation (21), major_target_camp (30), major_target_pos (31), hemophagia (40), hurt (41).
/// </summary>
protected static void WritePBAttacker(object obj, ProtoWriter writer)
{
    // Each PBAttacker is one element of PBAttackPrimitive's attackers list.
    if (obj.GetType() != typeof(global::data.PBAttacker))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBAttacker), obj.GetType());
    global::data.PBAttacker message = obj as global::data.PBAttacker;
    // Field numbers are spread in groups: 1 to 3, 10, 20 and 21, 30 and 31, 40 and 41. Numbers 16
    // and above need a two-byte header, so each field from 20 on costs one extra byte.
    uint camp;
    camp = (message).camp;
    if (camp != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(camp, writer);
    }
    uint isFiveElement;
    isFiveElement = (message).is_five_element;
    if (isFiveElement != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(isFiveElement, writer);
    }
    uint pos;
    pos = (message).pos;
    if (pos != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(pos, writer);
    }
    // skill is field 10, header 0x50.
    uint skill;
    skill = (message).skill;
    if (skill != 0)
    {
        ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(skill, writer);
    }
    // Booleans are written only when true, as the header followed by 0x01. hate_relation is field
    // 20, and 160 does not fit in seven bits, so its header is 0xA0 0x01 (0x20 with the
    // continuation bit, then 1).
    bool hateRelation;
    hateRelation = (message).hate_relation;
    if (hateRelation)
    {
        ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(hateRelation, writer);
    }
    // like_relation is field 21, header 0xA8 0x01.
    bool likeRelation;
    likeRelation = (message).like_relation;
    if (likeRelation)
    {
        ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(likeRelation, writer);
    }
    // major_target_camp is field 30, header 0xF0 0x01.
    uint majorTargetCamp;
    majorTargetCamp = (message).major_target_camp;
    if (majorTargetCamp != 0)
    {
        ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(majorTargetCamp, writer);
    }
    // major_target_pos is field 31, header 0xF8 0x01.
    uint majorTargetPos;
    majorTargetPos = (message).major_target_pos;
    if (majorTargetPos != 0)
    {
        ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(majorTargetPos, writer);
    }
    // hemophagia is field 40, header 0xC0 0x02.
    uint hemophagia;
    hemophagia = (message).hemophagia;
    if (hemophagia != 0)
    {
        ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(hemophagia, writer);
    }
    // hurt is field 41, header 0xC8 0x02. A hurt of 1000 encodes as 0xC8 0x02 0xE8 0x07, because
    // 1000 = 7 * 128 + 104 and 104 | 0x80 is 0xE8.
    uint hurt;
    hurt = (message).hurt;
    if (hurt != 0)
    {
        ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(hurt, writer);
    }
    // The attacker's extension bytes go after field 41.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBAttacker, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBAttacker(object obj, ProtoReader reader)
{
    // Decodes one attacker inside the fence set by ReadPBAttackPrimitive, so the loop stops at
    // that element's end.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // The case numbers mirror WritePBAttacker exactly. Changing a number on only one side
            // would send that field into extension data on the other.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
                    }
                    ((global::data.PBAttacker)obj).camp = reader.ReadUInt32();
                    break;
                }
            // is_five_element, field 2, is an unsigned value, not a flag.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
                    }
                    ((global::data.PBAttacker)obj).is_five_element = reader.ReadUInt32();
                    break;
                }
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
                    }
                    ((global::data.PBAttacker)obj).pos = reader.ReadUInt32();
                    break;
                }
            // skill, field 10. ReadFieldHeader has already turned the header into the plain
            // number.
            case 10:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
                    }
                    ((global::data.PBAttacker)obj).skill = reader.ReadUInt32();
                    break;
                }
            // ReadBoolean decodes the flag's varint. The writer omits false, so a field 20 written
            // by WritePBAttacker always carries true.
            case 20:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
                    }
                    ((global::data.PBAttacker)obj).hate_relation = reader.ReadBoolean();
                    break;
                }
            // like_relation, field 21, read the same way.
            case 21:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
                    }
                    ((global::data.PBAttacker)obj).like_relation = reader.ReadBoolean();
                    break;
                }
            // major_target_camp, field 30.
            case 30:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
                    }
                    ((global::data.PBAttacker)obj).major_target_camp = reader.ReadUInt32();
                    break;
                }
            // major_target_pos, field 31.
            case 31:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
                    }
                    ((global::data.PBAttacker)obj).major_target_pos = reader.ReadUInt32();
                    break;
                }
            // hemophagia, field 40.
            case 40:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
                    }
                    ((global::data.PBAttacker)obj).hemophagia = reader.ReadUInt32();
                    break;
                }
            // hurt, field 41. PBDefender keeps its hurt at field 20 instead.
            case 41:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
                    }
                    ((global::data.PBAttacker)obj).hurt = reader.ReadUInt32();
                    break;
                }
            // Unknown attacker fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty element block still yields an attacker object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBAttacker(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBAttackPrimitive: attackers (1), defenders (2), compose_skill_id (10), fight_reason (20).
/// </summary>
protected static void WritePBAttackPrimitive(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard: only a PBAttackPrimitive itself is accepted.
    if (obj.GetType() != typeof(global::data.PBAttackPrimitive))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBAttackPrimitive), obj.GetType());
    global::data.PBAttackPrimitive message = obj as global::data.PBAttackPrimitive;
    // Repeated message fields get one header per element, not a packed block. Two attackers
    // produce two separate 0x0A headers, each followed by its own length prefix and PBAttacker
    // bytes.
    List<global::data.PBAttacker> attackers;
    // A null list and an empty list both write nothing, so a reader cannot tell them apart.
    if ((attackers = (message).attackers) != null)
    {
        foreach (global::data.PBAttacker item in attackers)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // Each element gets its own sub-item so the reader knows where it ends.
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBAttacker(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // All defenders follow all attackers under field 2, header 0x12; the order within each list is
    // kept.
    List<global::data.PBDefender> defenders;
    if ((defenders = (message).defenders) != null)
    {
        foreach (global::data.PBDefender item in defenders)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBDefender(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // compose_skill_id is field 10, header 0x50, skipped at zero.
    uint composeSkillId;
    composeSkillId = (message).compose_skill_id;
    if (composeSkillId != 0)
    {
        ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(composeSkillId, writer);
    }
    // fight_reason is field 20, header 0xA0 0x01.
    uint fightReason;
    fightReason = (message).fight_reason;
    if (fightReason != 0)
    {
        ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(fightReason, writer);
    }
    // The primitive's own extension bytes follow the two scalars.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBAttackPrimitive, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBAttackPrimitive(object obj, ProtoReader reader)
{
    // Rebuilds the two lists and two scalars that WritePBAttackPrimitive writes.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // Field 1 is a run of PBAttacker sub-items.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttackPrimitive(), reader);
                    }
                    List<global::data.PBAttacker> list = ((global::data.PBAttackPrimitive)obj).attackers;
                    if (list == null)
                        list = new List<global::data.PBAttacker>();
                    // The current number is kept so the do-while can keep going through
                    // consecutive headers with the same number. TryReadFieldHeader consumes the
                    // next header only when it matches; otherwise it leaves it for the outer
                    // loop's next ReadFieldHeader.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // Each element is fenced separately, using the length that follows its own
                        // header.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null builds a fresh PBAttacker per element, so entries are
                        // appended one by one and never merged into an earlier element.
                        list.Add((global::data.PBAttacker)ReadPBAttacker(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Field 2 is a run of PBDefender sub-items, read the same way.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttackPrimitive(), reader);
                    }
                    List<global::data.PBDefender> list = ((global::data.PBAttackPrimitive)obj).defenders;
                    if (list == null)
                        list = new List<global::data.PBDefender>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // One new PBDefender per element, appended in wire order.
                        list.Add((global::data.PBDefender)ReadPBDefender(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // compose_skill_id from field 10.
            case 10:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttackPrimitive(), reader);
                    }
                    ((global::data.PBAttackPrimitive)obj).compose_skill_id = reader.ReadUInt32();
                    break;
                }
            // fight_reason from field 20; the two-byte header has already been decoded to plain
            // 20.
            case 20:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttackPrimitive(), reader);
                    }
                    ((global::data.PBAttackPrimitive)obj).fight_reason = reader.ReadUInt32();
                    break;
                }
            // Other fields of the primitive go to the extension store.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBAttackPrimitive(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a PBAttackPrimitive with nothing read into it.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBAttackPrimitive(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBags: equips (10), skills (11), cards (12), org_airs (13), form_book (14), words (15), gems (16), template_items (100).
/// </summary>
protected static void WritePBBags(object obj, ProtoWriter writer)
{
    // WritePBRole writes this as its field 3.
    if (obj.GetType() != typeof(global::data.PBBags))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBags), obj.GetType());
    global::data.PBBags message = obj as global::data.PBBags;
    // Writes eight repeated message lists, numbered 10 to 16 and then 100. Each list is a run of
    // sub-items with one header per element.
    List<global::data.PBEquip> equips;
    if ((equips = (message).equips) != null)
    {
        foreach (global::data.PBEquip item in equips)
        {
            // equips: field 10, header 0x52 per element.
            ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBEquip(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    List<global::data.PBSkill> skills;
    if ((skills = (message).skills) != null)
    {
        foreach (global::data.PBSkill item in skills)
        {
            // skills: field 11, header 0x5A. WritePBSkill also serves PBLootReward, PBMessageDB
            // and the strategy skills of PBBaseWarrior.
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBSkill(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    List<global::data.PBCardWarrior> cards;
    if ((cards = (message).cards) != null)
    {
        foreach (global::data.PBCardWarrior item in cards)
        {
            // cards: field 12, header 0x62, each written by WritePBCardWarrior.
            ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBCardWarrior(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    List<global::data.PBOrgAir> orgAirs;
    if ((orgAirs = (message).org_airs) != null)
    {
        foreach (global::data.PBOrgAir item in orgAirs)
        {
            // org_airs: field 13, header 0x6A.
            ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBOrgAir(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    List<global::data.PBFormBook> formBook;
    if ((formBook = (message).form_book) != null)
    {
        foreach (global::data.PBFormBook item in formBook)
        {
            // form_book: field 14, header 0x72.
            ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBFormBook(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    List<global::data.PBWords> words;
    if ((words = (message).words) != null)
    {
        foreach (global::data.PBWords item in words)
        {
            // words: field 15, header 0x7A, the last single-byte header for wire type String.
            ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBWords(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    List<global::data.PBGem> gems;
    if ((gems = (message).gems) != null)
    {
        foreach (global::data.PBGem item in gems)
        {
            // gems: field 16, header 0x82 0x01, because (16 << 3) | 2 = 130 needs two varint
            // bytes.
            ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBGem(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    List<global::data.PBTemplateItem> templateItems;
    // template_items jumps to field 100: (100 << 3) | 2 = 802, sent as 0xA2 0x06. Numbers 17 to 99
    // are unused by this message.
    if ((templateItems = (message).template_items) != null)
    {
        foreach (global::data.PBTemplateItem item in templateItems)
        {
            ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBTemplateItem(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // The bag's extension bytes follow the last template item.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBBags, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBBags(object obj, ProtoReader reader)
{
    // Known numbers are 10 to 16 and 100. Anything else, including fields 1 to 9, is kept as
    // extension data.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // equips, field 10: consecutive PBEquip sub-items.
            case 10:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBags(), reader);
                    }
                    List<global::data.PBEquip> list = ((global::data.PBBags)obj).equips;
                    if (list == null)
                        list = new List<global::data.PBEquip>();
                    // Remembers 10 so the do-while takes every directly following field-10 element
                    // in one pass.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Creates a fresh PBEquip per element.
                        list.Add((global::data.PBEquip)ReadPBEquip(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // skills, field 11, one new PBSkill per element.
            case 11:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBags(), reader);
                    }
                    List<global::data.PBSkill> list = ((global::data.PBBags)obj).skills;
                    if (list == null)
                        list = new List<global::data.PBSkill>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBSkill)ReadPBSkill(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // cards, field 12, each a PBCardWarrior.
            case 12:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBags(), reader);
                    }
                    List<global::data.PBCardWarrior> list = ((global::data.PBBags)obj).cards;
                    if (list == null)
                        list = new List<global::data.PBCardWarrior>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBCardWarrior)ReadPBCardWarrior(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // org_airs, field 13.
            case 13:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBags(), reader);
                    }
                    List<global::data.PBOrgAir> list = ((global::data.PBBags)obj).org_airs;
                    if (list == null)
                        list = new List<global::data.PBOrgAir>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBOrgAir)ReadPBOrgAir(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // form_book, field 14.
            case 14:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBags(), reader);
                    }
                    List<global::data.PBFormBook> list = ((global::data.PBBags)obj).form_book;
                    if (list == null)
                        list = new List<global::data.PBFormBook>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBFormBook)ReadPBFormBook(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // words, field 15.
            case 15:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBags(), reader);
                    }
                    List<global::data.PBWords> list = ((global::data.PBBags)obj).words;
                    if (list == null)
                        list = new List<global::data.PBWords>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBWords)ReadPBWords(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // gems, field 16. The two-byte header was decoded before the switch, so the case sees
            // plain 16.
            case 16:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBags(), reader);
                    }
                    List<global::data.PBGem> list = ((global::data.PBBags)obj).gems;
                    if (list == null)
                        list = new List<global::data.PBGem>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBGem)ReadPBGem(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // template_items, field 100, each element a PBTemplateItem.
            case 100:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBags(), reader);
                    }
                    List<global::data.PBTemplateItem> list = ((global::data.PBBags)obj).template_items;
                    if (list == null)
                        list = new List<global::data.PBTemplateItem>();
                    // TryReadFieldHeader(100) compares decoded numbers, so the two-byte header
                    // needs no special handling.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBTemplateItem)ReadPBTemplateItem(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Unrecognized bag fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBags(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty bag block still yields a PBBags.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBBags(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBanChatDB: role_infos (1), ip_infos (2).
/// </summary>
protected static void WritePBBanChatDB(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard: only a PBBanChatDB itself passes.
    if (obj.GetType() != typeof(global::data.PBBanChatDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBanChatDB), obj.GetType());
    global::data.PBBanChatDB message = obj as global::data.PBBanChatDB;
    // role_infos is field 1 (header 0x0A) and ip_infos is field 2 (header 0x12). Every role entry
    // is written before any IP entry.
    List<global::data.PBBanRoleChatInfo> roleInfos;
    if ((roleInfos = (message).role_infos) != null)
    {
        foreach (global::data.PBBanRoleChatInfo item in roleInfos)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            // WritePBBanRoleChatInfo writes each role entry inside its own length prefix.
            WritePBBanRoleChatInfo(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    List<global::data.PBBanIPChatInfo> ipInfos;
    if ((ipInfos = (message).ip_infos) != null)
    {
        foreach (global::data.PBBanIPChatInfo item in ipInfos)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            // WritePBBanIPChatInfo writes each IP entry.
            WritePBBanIPChatInfo(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes come after both lists.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBBanChatDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBBanChatDB(object obj, ProtoReader reader)
{
    // Mirrors WritePBBanChatDB, reading two repeated lists.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // Reads role_infos from consecutive field-1 sub-items, creating one new
            // PBBanRoleChatInfo for each.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanChatDB(), reader);
                    }
                    List<global::data.PBBanRoleChatInfo> list = ((global::data.PBBanChatDB)obj).role_infos;
                    if (list == null)
                        list = new List<global::data.PBBanRoleChatInfo>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBBanRoleChatInfo)ReadPBBanRoleChatInfo(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Reads ip_infos from consecutive field-2 sub-items, creating one new PBBanIPChatInfo
            // for each.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanChatDB(), reader);
                    }
                    List<global::data.PBBanIPChatInfo> list = ((global::data.PBBanChatDB)obj).ip_infos;
                    if (list == null)
                        list = new List<global::data.PBBanIPChatInfo>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBBanIPChatInfo)ReadPBBanIPChatInfo(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Other numbers are preserved as extension data.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanChatDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block still returns a PBBanChatDB.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBBanChatDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBanIPChatInfo: ip (1), begin_timestamp (2), ban_time (3), message_type (4).
/// </summary>
protected static void WritePBBanIPChatInfo(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBBanIPChatInfo))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBanIPChatInfo), obj.GetType());
    global::data.PBBanIPChatInfo message = obj as global::data.PBBanIPChatInfo;
    string ip;
    // ip is field 1. Both null and "" write nothing, so a reader cannot tell them apart and keeps
    // its existing ip.
    if ((ip = (message).ip) != null)
    {
        if (ip != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(ip, writer);
        }
    }
    // begin_timestamp is field 2, header 0x10.
    uint beginTimestamp;
    beginTimestamp = (message).begin_timestamp;
    if (beginTimestamp != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(beginTimestamp, writer);
    }
    // ban_time is field 3, header 0x18.
    uint banTime;
    banTime = (message).ban_time;
    if (banTime != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(banTime, writer);
    }
    // message_type is field 4, header 0x20. PBBanIPLoginInfo shares the first three fields but has
    // no field 4.
    uint messageType;
    messageType = (message).message_type;
    if (messageType != 0)
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(messageType, writer);
    }
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBBanIPChatInfo, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBBanIPChatInfo(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // Reads ip from field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanIPChatInfo(), reader);
                    }
                    string ip;
                    // ReadString decodes the length-prefixed UTF-8 text. The null test only guards
                    // the assignment, and an empty string sent by another writer is still stored.
                    if ((ip = reader.ReadString()) != null)
                        ((global::data.PBBanIPChatInfo)obj).ip = ip;
                    break;
                }
            // begin_timestamp, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanIPChatInfo(), reader);
                    }
                    ((global::data.PBBanIPChatInfo)obj).begin_timestamp = reader.ReadUInt32();
                    break;
                }
            // ban_time, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanIPChatInfo(), reader);
                    }
                    ((global::data.PBBanIPChatInfo)obj).ban_time = reader.ReadUInt32();
                    break;
                }
            // message_type, field 4.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanIPChatInfo(), reader);
                    }
                    ((global::data.PBBanIPChatInfo)obj).message_type = reader.ReadUInt32();
                    break;
                }
            // Any other field is kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanIPChatInfo(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty entry still yields an object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBBanIPChatInfo(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBanIPLoginInfo: ip (1), begin_timestamp (2), ban_time (3).
/// </summary>
protected static void WritePBBanIPLoginInfo(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBBanIPLoginInfo))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBanIPLoginInfo), obj.GetType());
    global::data.PBBanIPLoginInfo message = obj as global::data.PBBanIPLoginInfo;
    // Uses the same layout as the first three fields of PBBanIPChatInfo: ip (1), begin_timestamp
    // (2), ban_time (3).
    string ip;
    if ((ip = (message).ip) != null)
    {
        // An empty ip is skipped, just like null.
        if (ip != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(ip, writer);
        }
    }
    // begin_timestamp uses header 0x10 and is left out at zero.
    uint beginTimestamp;
    beginTimestamp = (message).begin_timestamp;
    if (beginTimestamp != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(beginTimestamp, writer);
    }
    // ban_time uses header 0x18. An entry with only ip "ab" and ban_time 60 writes 0A 02 61 62 18
    // 3C.
    uint banTime;
    banTime = (message).ban_time;
    if (banTime != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(banTime, writer);
    }
    // The entry's extension bytes follow ban_time.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBBanIPLoginInfo, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBBanIPLoginInfo(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // Reads ip from field 1 and stores it only when ReadString gives a non-null result.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanIPLoginInfo(), reader);
                    }
                    string ip;
                    if ((ip = reader.ReadString()) != null)
                        ((global::data.PBBanIPLoginInfo)obj).ip = ip;
                    break;
                }
            // begin_timestamp, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanIPLoginInfo(), reader);
                    }
                    ((global::data.PBBanIPLoginInfo)obj).begin_timestamp = reader.ReadUInt32();
                    break;
                }
            // ban_time, field 3. A field 4 in the style of the chat variant is not decoded here;
            // it goes to extension data.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanIPLoginInfo(), reader);
                    }
                    ((global::data.PBBanIPLoginInfo)obj).ban_time = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanIPLoginInfo(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty entry block gives a default PBBanIPLoginInfo.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBBanIPLoginInfo(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBanLoginDB: role_infos (1), ip_infos (2).
/// </summary>
protected static void WritePBBanLoginDB(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBBanLoginDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBanLoginDB), obj.GetType());
    global::data.PBBanLoginDB message = obj as global::data.PBBanLoginDB;
    // Parallels PBBanChatDB but holds login entries: role entries go under field 1 and IP entries
    // under field 2.
    List<global::data.PBBanRoleLoginInfo> roleInfos;
    if ((roleInfos = (message).role_infos) != null)
    {
        foreach (global::data.PBBanRoleLoginInfo item in roleInfos)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            // Each role entry is written by WritePBBanRoleLoginInfo in its own sub-item.
            WritePBBanRoleLoginInfo(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    List<global::data.PBBanIPLoginInfo> ipInfos;
    if ((ipInfos = (message).ip_infos) != null)
    {
        foreach (global::data.PBBanIPLoginInfo item in ipInfos)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            // Each IP entry is written by WritePBBanIPLoginInfo.
            WritePBBanIPLoginInfo(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes come after both lists.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBBanLoginDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBBanLoginDB(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // role_infos: a fresh PBBanRoleLoginInfo for each field-1 element.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanLoginDB(), reader);
                    }
                    List<global::data.PBBanRoleLoginInfo> list = ((global::data.PBBanLoginDB)obj).role_infos;
                    if (list == null)
                        list = new List<global::data.PBBanRoleLoginInfo>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBBanRoleLoginInfo)ReadPBBanRoleLoginInfo(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // ip_infos: a fresh PBBanIPLoginInfo for each field-2 element.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanLoginDB(), reader);
                    }
                    List<global::data.PBBanIPLoginInfo> list = ((global::data.PBBanLoginDB)obj).ip_infos;
                    if (list == null)
                        list = new List<global::data.PBBanIPLoginInfo>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBBanIPLoginInfo)ReadPBBanIPLoginInfo(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Other numbers are kept as extension data.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanLoginDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a PBBanLoginDB.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBBanLoginDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBanRoleChatInfo: role_id (1), begin_timestamp (2), ban_time (3), message_type (4).
/// </summary>
protected static void WritePBBanRoleChatInfo(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBBanRoleChatInfo))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBanRoleChatInfo), obj.GetType());
    global::data.PBBanRoleChatInfo message = obj as global::data.PBBanRoleChatInfo;
    // role_id takes the place of the IP variant's ip string, so field 1 here is a varint (header
    // 0x08) rather than length-delimited.
    uint roleId;
    roleId = (message).role_id;
    if (roleId != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(roleId, writer);
    }
    // begin_timestamp (2), ban_time (3) and message_type (4) follow the same numbering as
    // PBBanIPChatInfo.
    uint beginTimestamp;
    beginTimestamp = (message).begin_timestamp;
    if (beginTimestamp != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(beginTimestamp, writer);
    }
    uint banTime;
    banTime = (message).ban_time;
    if (banTime != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(banTime, writer);
    }
    uint messageType;
    messageType = (message).message_type;
    if (messageType != 0)
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(messageType, writer);
    }
    // The entry's extension bytes go last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBBanRoleChatInfo, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBBanRoleChatInfo(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // Reads role_id, field 1, as a varint.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanRoleChatInfo(), reader);
                    }
                    ((global::data.PBBanRoleChatInfo)obj).role_id = reader.ReadUInt32();
                    break;
                }
            // begin_timestamp, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanRoleChatInfo(), reader);
                    }
                    ((global::data.PBBanRoleChatInfo)obj).begin_timestamp = reader.ReadUInt32();
                    break;
                }
            // ban_time, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanRoleChatInfo(), reader);
                    }
                    ((global::data.PBBanRoleChatInfo)obj).ban_time = reader.ReadUInt32();
                    break;
                }
            // message_type, field 4.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanRoleChatInfo(), reader);
                    }
                    ((global::data.PBBanRoleChatInfo)obj).message_type = reader.ReadUInt32();
                    break;
                }
            // Other fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanRoleChatInfo(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty entry yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBBanRoleChatInfo(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBanRoleLoginInfo: role_id (1), begin_timestamp (2), ban_time (3).
/// </summary>
protected static void WritePBBanRoleLoginInfo(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBBanRoleLoginInfo))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBanRoleLoginInfo), obj.GetType());
    global::data.PBBanRoleLoginInfo message = obj as global::data.PBBanRoleLoginInfo;
    // role_id (1), begin_timestamp (2) and ban_time (3) are all varints that are skipped at zero.
    // Role 9 banned for 60 with no begin time writes 08 09 18 3C.
    uint roleId;
    roleId = (message).role_id;
    if (roleId != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(roleId, writer);
    }
    uint beginTimestamp;
    beginTimestamp = (message).begin_timestamp;
    if (beginTimestamp != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(beginTimestamp, writer);
    }
    uint banTime;
    banTime = (message).ban_time;
    if (banTime != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(banTime, writer);
    }
    // Extension bytes follow the three varints.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBBanRoleLoginInfo, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBBanRoleLoginInfo(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // Reads role_id from field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanRoleLoginInfo(), reader);
                    }
                    ((global::data.PBBanRoleLoginInfo)obj).role_id = reader.ReadUInt32();
                    break;
                }
            // begin_timestamp from field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanRoleLoginInfo(), reader);
                    }
                    ((global::data.PBBanRoleLoginInfo)obj).begin_timestamp = reader.ReadUInt32();
                    break;
                }
            // ban_time from field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanRoleLoginInfo(), reader);
                    }
                    ((global::data.PBBanRoleLoginInfo)obj).ban_time = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBanRoleLoginInfo(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty entry yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBBanRoleLoginInfo(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBaseActivity: name (1), desc (2), relocate (3), begin_timestamp (11), end_timestamp (12), close_timestamp (13), begin_notice (21), end_notice (22), begin_noticed (31), end_noticed (32), mail_title (41).
/// </summary>
protected static void WritePBBaseActivity(object obj, ProtoWriter writer)
{
    // WritePBDiscountActivity and WritePBLoopActivity call this for their base_activity field.
    if (obj.GetType() != typeof(global::data.PBBaseActivity))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBaseActivity), obj.GetType());
    global::data.PBBaseActivity message = obj as global::data.PBBaseActivity;
    // Field numbers group by role: texts at 1 to 3, times at 11 to 13, notices at 21 and 22, flags
    // at 31 and 32, and the mail title at 41.
    string name;
    if ((name = (message).name) != null)
    {
        if (name != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
    }
    // desc is field 2, header 0x12, skipped when empty.
    string desc;
    if ((desc = (message).desc) != null)
    {
        if (desc != "")
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(desc, writer);
        }
    }
    // relocate is field 3, header 0x1A.
    string relocate;
    if ((relocate = (message).relocate) != null)
    {
        if (relocate != "")
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(relocate, writer);
        }
    }
    // begin_timestamp is field 11, header 0x58.
    uint beginTimestamp;
    beginTimestamp = (message).begin_timestamp;
    if (beginTimestamp != 0)
    {
        ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(beginTimestamp, writer);
    }
    // end_timestamp is field 12, header 0x60.
    uint endTimestamp;
    endTimestamp = (message).end_timestamp;
    if (endTimestamp != 0)
    {
        ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(endTimestamp, writer);
    }
    // close_timestamp is field 13, header 0x68.
    uint closeTimestamp;
    closeTimestamp = (message).close_timestamp;
    if (closeTimestamp != 0)
    {
        ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(closeTimestamp, writer);
    }
    // begin_notice is field 21 with wire type String, header 0xAA 0x01.
    string beginNotice;
    if ((beginNotice = (message).begin_notice) != null)
    {
        if (beginNotice != "")
        {
            ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(beginNotice, writer);
        }
    }
    // end_notice is field 22, header 0xB2 0x01.
    string endNotice;
    if ((endNotice = (message).end_notice) != null)
    {
        if (endNotice != "")
        {
            ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(endNotice, writer);
        }
    }
    // begin_noticed is field 31. It is written as 0xF8 0x01 0x01 when true and not at all when
    // false.
    bool beginNoticed;
    beginNoticed = (message).begin_noticed;
    if (beginNoticed)
    {
        ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(beginNoticed, writer);
    }
    // end_noticed is field 32, header 0x80 0x02, because 32 << 3 = 256 = 2 * 128.
    bool endNoticed;
    endNoticed = (message).end_noticed;
    if (endNoticed)
    {
        ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(endNoticed, writer);
    }
    // mail_title is field 41 with wire type String, header 0xCA 0x02.
    string mailTitle;
    if ((mailTitle = (message).mail_title) != null)
    {
        if (mailTitle != "")
        {
            ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(mailTitle, writer);
        }
    }
    // The activity's extension bytes come after mail_title.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBBaseActivity, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBBaseActivity(object obj, ProtoReader reader)
{
    // Decodes the eleven fields that WritePBBaseActivity writes. Numbers between the groups, such
    // as 4 or 14, go to extension data.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // name, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    string name;
                    if ((name = reader.ReadString()) != null)
                        ((global::data.PBBaseActivity)obj).name = name;
                    break;
                }
            // desc, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    string desc;
                    if ((desc = reader.ReadString()) != null)
                        ((global::data.PBBaseActivity)obj).desc = desc;
                    break;
                }
            // relocate, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    string relocate;
                    if ((relocate = reader.ReadString()) != null)
                        ((global::data.PBBaseActivity)obj).relocate = relocate;
                    break;
                }
            // begin_timestamp, field 11.
            case 11:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    ((global::data.PBBaseActivity)obj).begin_timestamp = reader.ReadUInt32();
                    break;
                }
            // end_timestamp, field 12.
            case 12:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    ((global::data.PBBaseActivity)obj).end_timestamp = reader.ReadUInt32();
                    break;
                }
            // close_timestamp, field 13.
            case 13:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    ((global::data.PBBaseActivity)obj).close_timestamp = reader.ReadUInt32();
                    break;
                }
            // begin_notice, field 21.
            case 21:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    string beginNotice;
                    if ((beginNotice = reader.ReadString()) != null)
                        ((global::data.PBBaseActivity)obj).begin_notice = beginNotice;
                    break;
                }
            // end_notice, field 22.
            case 22:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    string endNotice;
                    if ((endNotice = reader.ReadString()) != null)
                        ((global::data.PBBaseActivity)obj).end_notice = endNotice;
                    break;
                }
            // begin_noticed, field 31. A field 31 from WritePBBaseActivity is always true.
            case 31:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    ((global::data.PBBaseActivity)obj).begin_noticed = reader.ReadBoolean();
                    break;
                }
            // end_noticed, field 32.
            case 32:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    ((global::data.PBBaseActivity)obj).end_noticed = reader.ReadBoolean();
                    break;
                }
            // mail_title, field 41.
            case 41:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    string mailTitle;
                    if ((mailTitle = reader.ReadString()) != null)
                        ((global::data.PBBaseActivity)obj).mail_title = mailTitle;
                    break;
                }
            // Unknown activity fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default PBBaseActivity.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBBaseActivity(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBaseWarrior: template_id (1), string_props (100), int_props (101), equip_slots (200), skill_slots (300), like_relations (400), hate_relations (501), karma (600), strategy_skills (700), meridians (800), social_status (900).
/// </summary>
protected static void WritePBBaseWarrior(object obj, ProtoWriter writer)
{
    // WritePBHeroWarrior calls this for its base_warrior field.
    if (obj.GetType() != typeof(global::data.PBBaseWarrior))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBaseWarrior), obj.GetType());
    global::data.PBBaseWarrior message = obj as global::data.PBBaseWarrior;
    // template_id is field 1 (header 0x08). Every other field uses a three-digit number, so those
    // headers take two bytes.
    uint templateId;
    templateId = (message).template_id;
    if (templateId != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(templateId, writer);
    }
    // string_props: field 100, header 0xA2 0x06 per element.
    List<global::data.PBWarriorStringProp> stringProps;
    if ((stringProps = (message).string_props) != null)
    {
        foreach (global::data.PBWarriorStringProp item in stringProps)
        {
            ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBWarriorStringProp(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // int_props: field 101, header 0xAA 0x06.
    List<global::data.PBWarriorIntProp> intProps;
    if ((intProps = (message).int_props) != null)
    {
        foreach (global::data.PBWarriorIntProp item in intProps)
        {
            ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBWarriorIntProp(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // equip_slots is a single nested message at field 200, header 0xC2 0x0C, skipped when null.
    global::data.PBEquipsSlots equipSlots;
    if ((equipSlots = (message).equip_slots) != null)
    {
        ProtoWriter.WriteFieldHeader(200, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(equipSlots, writer);
        WritePBEquipsSlots(equipSlots, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // skill_slots: field 300, header 0xE2 0x12.
    global::data.PBSkillSlots skillSlots;
    if ((skillSlots = (message).skill_slots) != null)
    {
        ProtoWriter.WriteFieldHeader(300, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(skillSlots, writer);
        WritePBSkillSlots(skillSlots, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // like_relations: field 400, header 0x82 0x19.
    List<global::data.PBWarriorRelation> likeRelations;
    if ((likeRelations = (message).like_relations) != null)
    {
        foreach (global::data.PBWarriorRelation item in likeRelations)
        {
            ProtoWriter.WriteFieldHeader(400, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBWarriorRelation(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // hate_relations: field 501, header 0xAA 0x1F. Both relation lists use WritePBWarriorRelation,
    // so on read the field number alone decides which list an entry joins.
    List<global::data.PBWarriorRelation> hateRelations;
    if ((hateRelations = (message).hate_relations) != null)
    {
        foreach (global::data.PBWarriorRelation item in hateRelations)
        {
            ProtoWriter.WriteFieldHeader(501, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBWarriorRelation(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // karma is written unpacked: each value gets its own header 0xC0 0x25, since (600 << 3) | 0 =
    // 4800. karma [1, 2] becomes C0 25 01 C0 25 02; the reader also accepts the packed form.
    List<uint> karma;
    if ((karma = (message).karma) != null)
    {
        foreach (uint item in karma)
        {
            ProtoWriter.WriteFieldHeader(600, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(item, writer);
        }
    }
    // strategy_skills: field 700, header 0xE2 0x2B. The elements are PBSkill, as in PBBags.
    List<global::data.PBSkill> strategySkills;
    if ((strategySkills = (message).strategy_skills) != null)
    {
        foreach (global::data.PBSkill item in strategySkills)
        {
            ProtoWriter.WriteFieldHeader(700, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBSkill(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // meridians: field 800, header 0x82 0x32, a single PBMeridians that holds the acupoint list.
    global::data.PBMeridians meridians;
    if ((meridians = (message).meridians) != null)
    {
        ProtoWriter.WriteFieldHeader(800, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(meridians, writer);
        WritePBMeridians(meridians, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // social_status: field 900, header 0xA0 0x38.
    uint socialStatus;
    socialStatus = (message).social_status;
    if (socialStatus != 0)
    {
        ProtoWriter.WriteFieldHeader(900, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(socialStatus, writer);
    }
    // The warrior's extension bytes follow social_status.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBBaseWarrior, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBBaseWarrior(object obj, ProtoReader reader)
{
    // Known fields are 1, 100, 101, 200, 300, 400, 501, 600, 700, 800 and 900. Any other number,
    // such as 500, goes to extension data.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // template_id, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    ((global::data.PBBaseWarrior)obj).template_id = reader.ReadUInt32();
                    break;
                }
            // string_props: a run of field-100 elements.
            case 100:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    List<global::data.PBWarriorStringProp> list = ((global::data.PBBaseWarrior)obj).string_props;
                    if (list == null)
                        list = new List<global::data.PBWarriorStringProp>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBWarriorStringProp)ReadPBWarriorStringProp(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // int_props: a run of field-101 elements.
            case 101:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    List<global::data.PBWarriorIntProp> list = ((global::data.PBBaseWarrior)obj).int_props;
                    if (list == null)
                        list = new List<global::data.PBWarriorIntProp>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBWarriorIntProp)ReadPBWarriorIntProp(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // equip_slots, field 200. The existing value is passed down, so repeated blocks merge.
            case 200:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBEquipsSlots equipSlots;
                    if ((equipSlots = (global::data.PBEquipsSlots)ReadPBEquipsSlots(((global::data.PBBaseWarrior)obj).equip_slots, reader)) != null)
                        ((global::data.PBBaseWarrior)obj).equip_slots = equipSlots;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // skill_slots, field 300, merged the same way.
            case 300:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBSkillSlots skillSlots;
                    if ((skillSlots = (global::data.PBSkillSlots)ReadPBSkillSlots(((global::data.PBBaseWarrior)obj).skill_slots, reader)) != null)
                        ((global::data.PBBaseWarrior)obj).skill_slots = skillSlots;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // like_relations, field 400.
            case 400:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    List<global::data.PBWarriorRelation> list = ((global::data.PBBaseWarrior)obj).like_relations;
                    if (list == null)
                        list = new List<global::data.PBWarriorRelation>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBWarriorRelation)ReadPBWarriorRelation(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // hate_relations, field 501. It uses the same element reader as field 400; only the
            // number picks the list.
            case 501:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    List<global::data.PBWarriorRelation> list = ((global::data.PBBaseWarrior)obj).hate_relations;
                    if (list == null)
                        list = new List<global::data.PBWarriorRelation>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBWarriorRelation)ReadPBWarriorRelation(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // karma, field 600. Both list encodings are accepted.
            case 600:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    List<uint> list = ((global::data.PBBaseWarrior)obj).karma;
                    if (list == null)
                        list = new List<uint>();
                    // A packed block comes as one length-delimited field; unpacked values come one
                    // header each.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        // Packed example: header 0xC2 0x25, since (600 << 3) | 2 = 4802, then
                        // length 4, then 01 02 AC 02, which adds 1, 2 and 300.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether bytes remain inside the fenced block, so the
                        // loop ends exactly at the packed length.
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadUInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Unpacked path: reads the value under the current header, then continues
                        // while the next header is also 600.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
            // strategy_skills, field 700.
            case 700:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    List<global::data.PBSkill> list = ((global::data.PBBaseWarrior)obj).strategy_skills;
                    if (list == null)
                        list = new List<global::data.PBSkill>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBSkill)ReadPBSkill(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // meridians, field 800, merged into any existing value.
            case 800:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBMeridians meridians;
                    if ((meridians = (global::data.PBMeridians)ReadPBMeridians(((global::data.PBBaseWarrior)obj).meridians, reader)) != null)
                        ((global::data.PBBaseWarrior)obj).meridians = meridians;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // social_status, field 900.
            case 900:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    ((global::data.PBBaseWarrior)obj).social_status = reader.ReadUInt32();
                    break;
                }
            // Unknown warrior fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default PBBaseWarrior.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBBaseWarrior(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBloodFightBuffInfos: init_buff_prop_id (1), init_buff_value (2), buffs (3).
/// </summary>
protected static void WritePBBloodFightBuffInfos(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBBloodFightBuffInfos))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBloodFightBuffInfos), obj.GetType());
    global::data.PBBloodFightBuffInfos message = obj as global::data.PBBloodFightBuffInfos;
    // init_buff_prop_id (field 1) and init_buff_value (field 2) are plain varints, skipped at
    // zero.
    uint initBuffPropId;
    initBuffPropId = (message).init_buff_prop_id;
    if (initBuffPropId != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(initBuffPropId, writer);
    }
    uint initBuffValue;
    initBuffValue = (message).init_buff_value;
    if (initBuffValue != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(initBuffValue, writer);
    }
    // buffs, field 3, is written unpacked: [5, 6] writes 18 05 18 06.
    List<uint> buffs;
    if ((buffs = (message).buffs) != null)
    {
        foreach (uint item in buffs)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(item, writer);
        }
    }
    // Extension bytes come after the buff values.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBBloodFightBuffInfos, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBBloodFightBuffInfos(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // init_buff_prop_id, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBloodFightBuffInfos(), reader);
                    }
                    ((global::data.PBBloodFightBuffInfos)obj).init_buff_prop_id = reader.ReadUInt32();
                    break;
                }
            // init_buff_value, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBloodFightBuffInfos(), reader);
                    }
                    ((global::data.PBBloodFightBuffInfos)obj).init_buff_value = reader.ReadUInt32();
                    break;
                }
            // buffs, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBloodFightBuffInfos(), reader);
                    }
                    List<uint> list = ((global::data.PBBloodFightBuffInfos)obj).buffs;
                    if (list == null)
                        list = new List<uint>();
                    // A packed block comes as one length-delimited field; unpacked values come one
                    // header each.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        // The packed form arrives as 0x1A, a byte length, then back-to-back
                        // varints; [5, 6] would be 1A 02 05 06.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadUInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // The unpacked form has one 0x18 header per value, as
                        // WritePBBloodFightBuffInfos produces.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
            // Other fields are kept as extension data.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBloodFightBuffInfos(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBBloodFightBuffInfos(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBloodFightFullStarSpotInfos: spot (1), is_four_card (2).
/// </summary>
protected static void WritePBBloodFightFullStarSpotInfos(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBBloodFightFullStarSpotInfos))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBloodFightFullStarSpotInfos), obj.GetType());
    global::data.PBBloodFightFullStarSpotInfos message = obj as global::data.PBBloodFightFullStarSpotInfos;
    // spot, field 1, gets one 0x08 header per value: [3, 4] writes 08 03 08 04.
    List<uint> spot;
    if ((spot = (message).spot) != null)
    {
        foreach (uint item in spot)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(item, writer);
        }
    }
    // is_four_card, field 2, is written only when true, as 0x10 0x01.
    bool isFourCard;
    isFourCard = (message).is_four_card;
    if (isFourCard)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isFourCard, writer);
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBBloodFightFullStarSpotInfos, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBBloodFightFullStarSpotInfos(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // spot, field 1. Its packed header would be 0x0A.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBloodFightFullStarSpotInfos(), reader);
                    }
                    List<uint> list = ((global::data.PBBloodFightFullStarSpotInfos)obj).spot;
                    if (list == null)
                        list = new List<uint>();
                    // A packed block comes as one length-delimited field; unpacked values come one
                    // header each.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        // Packed spot values are read until the fenced length is used up.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadUInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Unpacked spot values are read while the next header is still field 1.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
            // is_four_card, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBloodFightFullStarSpotInfos(), reader);
                    }
                    ((global::data.PBBloodFightFullStarSpotInfos)obj).is_four_card = reader.ReadBoolean();
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBBloodFightFullStarSpotInfos(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBBloodFightFullStarSpotInfos(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBBloodFightRank: statistics (1), last_day_top_rank (2).
/// </summary>
protected static void WritePBBloodFightRank(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBBloodFightRank))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBBloodFightRank), obj.GetType());
    global::data.PBBloodFightRank message = obj as global::data.PBBloodFightRank;
    // statistics (field 1) and last_day_top_rank (field 2) hold the same element type and share
    // WritePBBloodFightRankItem. Only the field number separates them on read.
    List<global::data.PBBloodFightRankItem> statistics;
    if ((statistics = (message).statistics) != null)
    {
        foreach (global::data.PBBloodFightRankItem item in statistics)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBBloodFightRankItem(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // last_day_top_rank entries go under header 0x12, after every statistics entry.
    List<global::data.PBBloodFightRankItem> lastDayTopRank;
    if ((lastDayTopRank = (message).last_day_top_rank) != null)
    {
        foreach (global::data.PBBloodFightRankItem item in lastDayTopRank)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBBloodFightRankItem(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // The rank's extension bytes follow both lists.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBDailySale, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBDailySale(object obj, ProtoReader reader)
{
    // ReadPBDailySaleListDB calls this for each daily_sale element. The fields are goods_id 1,
    // goods 2, num_limit 3, fake_price 4 and price 5.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // goods_id, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailySale(), reader);
                    }
                    ((global::data.PBDailySale)obj).goods_id = reader.ReadUInt32();
                    break;
                }
            // goods is a nested PBLootReward. Passing the current one down merges repeated field-2
            // blocks.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailySale(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward goods;
                    if ((goods = (global::data.PBLootReward)ReadPBLootReward(((global::data.PBDailySale)obj).goods, reader)) != null)
                        ((global::data.PBDailySale)obj).goods = goods;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // num_limit, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailySale(), reader);
                    }
                    ((global::data.PBDailySale)obj).num_limit = reader.ReadUInt32();
                    break;
                }
            // fake_price, field 4. It and price are separate varints, and nothing here relates one
            // to the other.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailySale(), reader);
                    }
                    ((global::data.PBDailySale)obj).fake_price = reader.ReadUInt32();
                    break;
                }
            // price, field 5.
            case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailySale(), reader);
                    }
                    ((global::data.PBDailySale)obj).price = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailySale(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty element yields a default PBDailySale.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBDailySale(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBDailySaleBoughtInfos: infos (1), timestamp (2).
/// </summary>
protected static void WritePBDailySaleBoughtInfos(object obj, ProtoWriter writer)
{
    // WritePBRole writes this as field 8.
    if (obj.GetType() != typeof(global::data.PBDailySaleBoughtInfos))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBDailySaleBoughtInfos), obj.GetType());
    global::data.PBDailySaleBoughtInfos message = obj as global::data.PBDailySaleBoughtInfos;
    // infos, field 1: one PBUIntPair sub-item per element.
    List<global::data.PBUIntPair> infos;
    if ((infos = (message).infos) != null)
    {
        foreach (global::data.PBUIntPair item in infos)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBUIntPair(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // timestamp, field 2, header 0x10, skipped at zero.
    uint timestamp;
    timestamp = (message).timestamp;
    if (timestamp != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(timestamp, writer);
    }
    // Extension bytes follow the timestamp.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBDailySaleBoughtInfos, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBDailySaleBoughtInfos(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // Reads infos one new PBUIntPair per field-1 element.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailySaleBoughtInfos(), reader);
                    }
                    List<global::data.PBUIntPair> list = ((global::data.PBDailySaleBoughtInfos)obj).infos;
                    if (list == null)
                        list = new List<global::data.PBUIntPair>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBUIntPair)ReadPBUIntPair(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // timestamp, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailySaleBoughtInfos(), reader);
                    }
                    ((global::data.PBDailySaleBoughtInfos)obj).timestamp = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailySaleBoughtInfos(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBDailySaleBoughtInfos(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBDailySaleListDB: daily_sale (1).
/// </summary>
protected static void WritePBDailySaleListDB(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBDailySaleListDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBDailySaleListDB), obj.GetType());
    global::data.PBDailySaleListDB message = obj as global::data.PBDailySaleListDB;
    // daily_sale, field 1: one sub-item per PBDailySale, in list order.
    List<global::data.PBDailySale> dailySale;
    if ((dailySale = (message).daily_sale) != null)
    {
        foreach (global::data.PBDailySale item in dailySale)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBDailySale(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes follow the list.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBDailySaleListDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBDailySaleListDB(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // ReadPBDailySale, earlier in this file, reads each element into a new object.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailySaleListDB(), reader);
                    }
                    List<global::data.PBDailySale> list = ((global::data.PBDailySaleListDB)obj).daily_sale;
                    if (list == null)
                        list = new List<global::data.PBDailySale>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBDailySale)ReadPBDailySale(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Other numbers become extension data.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailySaleListDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields an empty list holder.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBDailySaleListDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBDailyTargetInfos: ts_reset (1), units (2).
/// </summary>
protected static void WritePBDailyTargetInfos(object obj, ProtoWriter writer)
{
    // WritePBRole writes this as its field 22, dailytarget_infos.
    if (obj.GetType() != typeof(global::data.PBDailyTargetInfos))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBDailyTargetInfos), obj.GetType());
    global::data.PBDailyTargetInfos message = obj as global::data.PBDailyTargetInfos;
    // ts_reset, field 1, header 0x08.
    uint tsReset;
    tsReset = (message).ts_reset;
    if (tsReset != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(tsReset, writer);
    }
    // units, field 2, each a PBDailyTargetUnit in its own sub-item.
    List<global::data.PBDailyTargetUnit> units;
    if ((units = (message).units) != null)
    {
        foreach (global::data.PBDailyTargetUnit item in units)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBDailyTargetUnit(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes follow the units.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBDailyTargetInfos, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBDailyTargetInfos(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // ts_reset, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailyTargetInfos(), reader);
                    }
                    ((global::data.PBDailyTargetInfos)obj).ts_reset = reader.ReadUInt32();
                    break;
                }
            // units, field 2, a fresh PBDailyTargetUnit per element.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailyTargetInfos(), reader);
                    }
                    List<global::data.PBDailyTargetUnit> list = ((global::data.PBDailyTargetInfos)obj).units;
                    if (list == null)
                        list = new List<global::data.PBDailyTargetUnit>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBDailyTargetUnit)ReadPBDailyTargetUnit(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailyTargetInfos(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBDailyTargetInfos(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBDailyTargetUnit: type (1), done_times (2), rewarded (3).
/// </summary>
protected static void WritePBDailyTargetUnit(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBDailyTargetUnit))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBDailyTargetUnit), obj.GetType());
    global::data.PBDailyTargetUnit message = obj as global::data.PBDailyTargetUnit;
    // type (1) and done_times (2) are varints, and rewarded (3) is a flag written only when true.
    // Type 3, done twice and rewarded, encodes as 08 03 10 02 18 01.
    uint type;
    type = (message).type;
    if (type != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(type, writer);
    }
    uint doneTimes;
    doneTimes = (message).done_times;
    if (doneTimes != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(doneTimes, writer);
    }
    bool rewarded;
    rewarded = (message).rewarded;
    if (rewarded)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(rewarded, writer);
    }
    // The unit's extension bytes go last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBDailyTargetUnit, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBDailyTargetUnit(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // type, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailyTargetUnit(), reader);
                    }
                    ((global::data.PBDailyTargetUnit)obj).type = reader.ReadUInt32();
                    break;
                }
            // done_times, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailyTargetUnit(), reader);
                    }
                    ((global::data.PBDailyTargetUnit)obj).done_times = reader.ReadUInt32();
                    break;
                }
            // rewarded, field 3. When it is absent, the existing value stays.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailyTargetUnit(), reader);
                    }
                    ((global::data.PBDailyTargetUnit)obj).rewarded = reader.ReadBoolean();
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailyTargetUnit(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty unit yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBDailyTargetUnit(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBDailyTimingRecoverVar: id (1), val (2), recover_timestamp (3).
/// </summary>
protected static void WritePBDailyTimingRecoverVar(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBDailyTimingRecoverVar))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBDailyTimingRecoverVar), obj.GetType());
    global::data.PBDailyTimingRecoverVar message = obj as global::data.PBDailyTimingRecoverVar;
    // id, val and recover_timestamp sit at fields 1 to 3, each skipped when zero. A var with id 2
    // and val 0 writes only 0x08 0x02.
    uint id;
    id = (message).id;
    if (id != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(id, writer);
    }
    uint val;
    val = (message).val;
    if (val != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(val, writer);
    }
    uint recoverTimestamp;
    recoverTimestamp = (message).recover_timestamp;
    if (recoverTimestamp != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(recoverTimestamp, writer);
    }
    // Extension bytes follow recover_timestamp.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBDailyTimingRecoverVar, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBDailyTimingRecoverVar(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // id, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailyTimingRecoverVar(), reader);
                    }
                    ((global::data.PBDailyTimingRecoverVar)obj).id = reader.ReadUInt32();
                    break;
                }
            // val, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailyTimingRecoverVar(), reader);
                    }
                    ((global::data.PBDailyTimingRecoverVar)obj).val = reader.ReadUInt32();
                    break;
                }
            // recover_timestamp, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailyTimingRecoverVar(), reader);
                    }
                    ((global::data.PBDailyTimingRecoverVar)obj).recover_timestamp = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDailyTimingRecoverVar(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBDailyTimingRecoverVar(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBDefender: camp (1), pos (2), skill (10), hurt (20), recover (21), dodge (31), crit (32), shove (33), status (34), immue_status (35).
/// </summary>
protected static void WritePBDefender(object obj, ProtoWriter writer)
{
    // Each PBDefender is one element of PBAttackPrimitive's defenders list.
    if (obj.GetType() != typeof(global::data.PBDefender))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBDefender), obj.GetType());
    global::data.PBDefender message = obj as global::data.PBDefender;
    // Fields are camp 1, pos 2, skill 10, hurt 20, recover 21, flags 31 to 33, the status list 34
    // and a flag at 35.
    uint camp;
    camp = (message).camp;
    if (camp != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(camp, writer);
    }
    uint pos;
    pos = (message).pos;
    if (pos != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(pos, writer);
    }
    uint skill;
    skill = (message).skill;
    if (skill != 0)
    {
        ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(skill, writer);
    }
    // hurt is field 20 here (header 0xA0 0x01), while PBAttacker keeps its hurt at 41, so the two
    // element writers cannot stand in for each other.
    uint hurt;
    hurt = (message).hurt;
    if (hurt != 0)
    {
        ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(hurt, writer);
    }
    // recover: field 21, header 0xA8 0x01.
    uint recover;
    recover = (message).recover;
    if (recover != 0)
    {
        ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(recover, writer);
    }
    // dodge: field 31, written as 0xF8 0x01 0x01 when true.
    bool dodge;
    dodge = (message).dodge;
    if (dodge)
    {
        ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(dodge, writer);
    }
    // crit: field 32, header 0x80 0x02.
    bool crit;
    crit = (message).crit;
    if (crit)
    {
        ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(crit, writer);
    }
    // shove: field 33, header 0x88 0x02.
    bool shove;
    shove = (message).shove;
    if (shove)
    {
        ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(shove, writer);
    }
    // status, field 34, is written unpacked: each value gets header 0x90 0x02, so [1, 2] is 90 02
    // 01 90 02 02.
    List<uint> status;
    if ((status = (message).status) != null)
    {
        foreach (uint item in status)
        {
            ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(item, writer);
        }
    }
    // immue_status: field 35, header 0x98 0x02.
    bool immueStatus;
    immueStatus = (message).immue_status;
    if (immueStatus)
    {
        ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(immueStatus, writer);
    }
    // The defender's extension bytes go last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBDefender, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBDefender(object obj, ProtoReader reader)
{
    // Decodes one defender inside the element fence set by ReadPBAttackPrimitive.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
                    }
                    ((global::data.PBDefender)obj).camp = reader.ReadUInt32();
                    break;
                }
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
                    }
                    ((global::data.PBDefender)obj).pos = reader.ReadUInt32();
                    break;
                }
            case 10:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
                    }
                    ((global::data.PBDefender)obj).skill = reader.ReadUInt32();
                    break;
                }
            // hurt, field 20.
            case 20:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
                    }
                    ((global::data.PBDefender)obj).hurt = reader.ReadUInt32();
                    break;
                }
            // recover, field 21.
            case 21:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
                    }
                    ((global::data.PBDefender)obj).recover = reader.ReadUInt32();
                    break;
                }
            // dodge, field 31.
            case 31:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
                    }
                    ((global::data.PBDefender)obj).dodge = reader.ReadBoolean();
                    break;
                }
            // crit, field 32.
            case 32:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
                    }
                    ((global::data.PBDefender)obj).crit = reader.ReadBoolean();
                    break;
                }
            // shove, field 33.
            case 33:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
                    }
                    ((global::data.PBDefender)obj).shove = reader.ReadBoolean();
                    break;
                }
            // status, field 34.
            case 34:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
                    }
                    List<uint> list = ((global::data.PBDefender)obj).status;
                    if (list == null)
                        list = new List<uint>();
                    // A packed block comes as one length-delimited field; unpacked values come one
                    // header each.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        // Packed status uses header 0x92 0x02, since (34 << 3) | 2 = 274, followed
                        // by the byte length.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadUInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Unpacked status reads one value per 0x90 0x02 header.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
            // immue_status, field 35.
            case 35:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
                    }
                    ((global::data.PBDefender)obj).immue_status = reader.ReadBoolean();
                    break;
                }
            // Unknown defender fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty element yields a default PBDefender.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBDefender(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBDiscountActivity: base_activity (1), primitives (11).
/// </summary>
protected static void WritePBDiscountActivity(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBDiscountActivity))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBDiscountActivity), obj.GetType());
    global::data.PBDiscountActivity message = obj as global::data.PBDiscountActivity;
    // base_activity, field 1, is a nested PBBaseActivity, skipped when null.
    global::data.PBBaseActivity baseActivity;
    if ((baseActivity = (message).base_activity) != null)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(baseActivity, writer);
        WritePBBaseActivity(baseActivity, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // primitives, field 11 (header 0x5A), gets one sub-item per PBDiscountActivityPrimitive.
    List<global::data.PBDiscountActivityPrimitive> primitives;
    if ((primitives = (message).primitives) != null)
    {
        foreach (global::data.PBDiscountActivityPrimitive item in primitives)
        {
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBDiscountActivityPrimitive(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes follow the primitives.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBDiscountActivity, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBDiscountActivity(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // base_activity merges into any existing value.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDiscountActivity(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBBaseActivity baseActivity;
                    if ((baseActivity = (global::data.PBBaseActivity)ReadPBBaseActivity(((global::data.PBDiscountActivity)obj).base_activity, reader)) != null)
                        ((global::data.PBDiscountActivity)obj).base_activity = baseActivity;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // primitives: a new element per sub-item.
            case 11:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDiscountActivity(), reader);
                    }
                    List<global::data.PBDiscountActivityPrimitive> list = ((global::data.PBDiscountActivity)obj).primitives;
                    if (list == null)
                        list = new List<global::data.PBDiscountActivityPrimitive>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBDiscountActivityPrimitive)ReadPBDiscountActivityPrimitive(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBDiscountActivity(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBDiscountActivity(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBDiscountActivityPrimitive: play_behavior (1), rate (2), param_id (3).
/// </summary>
protected static void WritePBDiscountActivityPrimitive(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBDiscountActivityPrimitive))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBDiscountActivityPrimitive), obj.GetType());
    global::data.PBDiscountActivityPrimitive message = obj as global::data.PBDiscountActivityPrimitive;
    // play_behavior, rate and param_id sit at fields 1 to 3. A rate of 150 is written 0x10 0x96
    // 0x01, because 150 = 128 + 22 and 22 | 0x80 is 0x96.
    uint playBehavior;
    playBehavior = (message).play_behavior;
    if (playBehavior != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(playBehavior, writer);
    }
    uint rate;
    rate = (message).rate;
    if (rate != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(rate, writer);
    }
    uint paramId;
    paramId = (message).param_id;
    if (paramId != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(paramId, writer);
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Writes a PBGambleRaffleConfigDB: configs (1), cost1 (2), cost2 (3), cost3 (4), refresh_times (5), begin_time (6), end_time (7), single_limit_gold (8), single_limit_lootid (9), global_limit_gold (10), global_limit_lootid (11).
/// </summary>
protected static void WritePBGambleRaffleConfigDB(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBGambleRaffleConfigDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGambleRaffleConfigDB), obj.GetType());
    global::data.PBGambleRaffleConfigDB message = obj as global::data.PBGambleRaffleConfigDB;
    // configs, field 1: one sub-item per PBGambleRaffleConfigUnitDB.
    List<global::data.PBGambleRaffleConfigUnitDB> configs;
    if ((configs = (message).configs) != null)
    {
        foreach (global::data.PBGambleRaffleConfigUnitDB item in configs)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBGambleRaffleConfigUnitDB(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // cost1 to cost3 take fields 2 to 4, with headers 0x10, 0x18 and 0x20.
    uint cost1;
    cost1 = (message).cost1;
    if (cost1 != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(cost1, writer);
    }
    uint cost2;
    cost2 = (message).cost2;
    if (cost2 != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(cost2, writer);
    }
    uint cost3;
    cost3 = (message).cost3;
    if (cost3 != 0)
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(cost3, writer);
    }
    // refresh_times, field 5, header 0x28.
    uint refreshTimes;
    refreshTimes = (message).refresh_times;
    if (refreshTimes != 0)
    {
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(refreshTimes, writer);
    }
    // begin_time is field 6 (header 0x30) and end_time is field 7 (header 0x38).
    uint beginTime;
    beginTime = (message).begin_time;
    if (beginTime != 0)
    {
        ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(beginTime, writer);
    }
    uint endTime;
    endTime = (message).end_time;
    if (endTime != 0)
    {
        ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(endTime, writer);
    }
    // single_limit_gold is field 8 (header 0x40) and single_limit_lootid is field 9 (header 0x48).
    uint singleLimitGold;
    singleLimitGold = (message).single_limit_gold;
    if (singleLimitGold != 0)
    {
        ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(singleLimitGold, writer);
    }
    uint singleLimitLootid;
    singleLimitLootid = (message).single_limit_lootid;
    if (singleLimitLootid != 0)
    {
        ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(singleLimitLootid, writer);
    }
    // global_limit_gold is field 10 (header 0x50) and global_limit_lootid is field 11 (header
    // 0x58).
    uint globalLimitGold;
    globalLimitGold = (message).global_limit_gold;
    if (globalLimitGold != 0)
    {
        ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(globalLimitGold, writer);
    }
    uint globalLimitLootid;
    globalLimitLootid = (message).global_limit_lootid;
    if (globalLimitLootid != 0)
    {
        ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(globalLimitLootid, writer);
    }
    // Extension bytes follow field 11.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBGambleRaffleConfigDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBGambleRaffleConfigDB(object obj, ProtoReader reader)
{
    // Fields 1 to 11 are all known. Field 1 is a list; the rest are scalars where the last
    // occurrence wins.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // configs: a new PBGambleRaffleConfigUnitDB per element.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    List<global::data.PBGambleRaffleConfigUnitDB> list = ((global::data.PBGambleRaffleConfigDB)obj).configs;
                    if (list == null)
                        list = new List<global::data.PBGambleRaffleConfigUnitDB>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBGambleRaffleConfigUnitDB)ReadPBGambleRaffleConfigUnitDB(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // cost1, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    ((global::data.PBGambleRaffleConfigDB)obj).cost1 = reader.ReadUInt32();
                    break;
                }
            // cost2, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    ((global::data.PBGambleRaffleConfigDB)obj).cost2 = reader.ReadUInt32();
                    break;
                }
            // cost3, field 4.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    ((global::data.PBGambleRaffleConfigDB)obj).cost3 = reader.ReadUInt32();
                    break;
                }
            // refresh_times, field 5.
            case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    ((global::data.PBGambleRaffleConfigDB)obj).refresh_times = reader.ReadUInt32();
                    break;
                }
            // begin_time, field 6.
            case 6:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    ((global::data.PBGambleRaffleConfigDB)obj).begin_time = reader.ReadUInt32();
                    break;
                }
            // end_time, field 7.
            case 7:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    ((global::data.PBGambleRaffleConfigDB)obj).end_time = reader.ReadUInt32();
                    break;
                }
            // single_limit_gold, field 8.
            case 8:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    ((global::data.PBGambleRaffleConfigDB)obj).single_limit_gold = reader.ReadUInt32();
                    break;
                }
            // single_limit_lootid, field 9.
            case 9:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    ((global::data.PBGambleRaffleConfigDB)obj).single_limit_lootid = reader.ReadUInt32();
                    break;
                }
            // global_limit_gold, field 10.
            case 10:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    ((global::data.PBGambleRaffleConfigDB)obj).global_limit_gold = reader.ReadUInt32();
                    break;
                }
            // global_limit_lootid, field 11.
            case 11:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    ((global::data.PBGambleRaffleConfigDB)obj).global_limit_lootid = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBGambleRaffleConfigUnitDB: no fields of its own.
/// </summary>
protected static void WritePBGambleRaffleConfigUnitDB(object obj, ProtoWriter writer)
{
    // Declares no fields, so the elements of PBGambleRaffleConfigDB.configs carry only extension
    // bytes.
    if (obj.GetType() != typeof(global::data.PBGambleRaffleConfigUnitDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGambleRaffleConfigUnitDB), obj.GetType());
    global::data.PBGambleRaffleConfigUnitDB message = obj as global::data.PBGambleRaffleConfigUnitDB;
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBGambleRaffleConfigUnitDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBGambleRaffleConfigUnitDB(object obj, ProtoReader reader)
{
    // Every field goes to the extension store, so element content passes through unchanged.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigUnitDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty element still yields an instance, which is then added to the configs list.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleConfigUnitDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBGambleRaffleRoleDB: no fields of its own.
/// </summary>
protected static void WritePBGambleRaffleRoleDB(object obj, ProtoWriter writer)
{
    // Declares no fields; only extension bytes are written.
    if (obj.GetType() != typeof(global::data.PBGambleRaffleRoleDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGambleRaffleRoleDB), obj.GetType());
    global::data.PBGambleRaffleRoleDB message = obj as global::data.PBGambleRaffleRoleDB;
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBGambleRaffleRoleDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBGambleRaffleRoleDB(object obj, ProtoReader reader)
{
    // The whole payload becomes extension data.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleRoleDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleRoleDB(), reader);
        }
        return obj;
}

/// <summary>
/// Reads a PBGmMakingUpToServerGiftItemItem, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBGmMakingUpToServerGiftItemItem(object obj, ProtoReader reader)
{
    // Reads two varint fields, item_id (1) and num (2). Item 4 with num 10 arrives as 08 04 10 0A.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // item_id, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGiftItemItem(), reader);
                    }
                    ((global::data.PBGmMakingUpToServerGiftItemItem)obj).item_id = reader.ReadUInt32();
                    break;
                }
            // num, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGiftItemItem(), reader);
                    }
                    ((global::data.PBGmMakingUpToServerGiftItemItem)obj).num = reader.ReadUInt32();
                    break;
                }
            // Other fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGiftItemItem(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGiftItemItem(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBGmMakingUpToServerGiftParamItem: no fields of its own.
/// </summary>
protected static void WritePBGmMakingUpToServerGiftParamItem(object obj, ProtoWriter writer)
{
    // Declares no fields; the output is extension bytes only.
    if (obj.GetType() != typeof(global::data.PBGmMakingUpToServerGiftParamItem))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGmMakingUpToServerGiftParamItem), obj.GetType());
    global::data.PBGmMakingUpToServerGiftParamItem message = obj as global::data.PBGmMakingUpToServerGiftParamItem;
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBGmMakingUpToServerGiftParamItem, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBGmMakingUpToServerGiftParamItem(object obj, ProtoReader reader)
{
    // All fields are stored as extension data.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGiftParamItem(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGiftParamItem(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBGrowGiftProcess: no fields of its own.
/// </summary>
protected static void WritePBGrowGiftProcess(object obj, ProtoWriter writer)
{
    // WritePBRole writes this as its field 20. With no declared fields, only extension bytes
    // appear inside that sub-item.
    if (obj.GetType() != typeof(global::data.PBGrowGiftProcess))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGrowGiftProcess), obj.GetType());
    global::data.PBGrowGiftProcess message = obj as global::data.PBGrowGiftProcess;
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBGrowGiftProcess, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBGrowGiftProcess(object obj, ProtoReader reader)
{
    // Everything read lands in the extension store.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGrowGiftProcess(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGrowGiftProcess(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBHaveBuyGiftIds: no fields of its own.
/// </summary>
protected static void WritePBHaveBuyGiftIds(object obj, ProtoWriter writer)
{
    // WritePBRole writes this as its field 6. It declares no fields, so it writes extension bytes
    // only.
    if (obj.GetType() != typeof(global::data.PBHaveBuyGiftIds))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBHaveBuyGiftIds), obj.GetType());
    global::data.PBHaveBuyGiftIds message = obj as global::data.PBHaveBuyGiftIds;
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBHaveBuyGiftIds, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBHaveBuyGiftIds(object obj, ProtoReader reader)
{
    // All fields become extension data.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBHaveBuyGiftIds(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block, such as the zero-length field 6 described in WritePBRole, still yields
        // an instance.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBHaveBuyGiftIds(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBHero: type (1), id (2).
/// </summary>
protected static void WritePBHero(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBHero))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBHero), obj.GetType());
    global::data.PBHero message = obj as global::data.PBHero;
    // type (1) and id (2) are varints. A hero of type 2 with id 15 encodes as 08 02 10 0F.
    // PBMessageDB lists these under its field 11.
    uint type;
    type = (message).type;
    if (type != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(type, writer);
    }
    uint id;
    id = (message).id;
    if (id != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(id, writer);
    }
    // Extension bytes follow id.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBHero, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBHero(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // type, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBHero(), reader);
                    }
                    ((global::data.PBHero)obj).type = reader.ReadUInt32();
                    break;
                }
            // id, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBHero(), reader);
                    }
                    ((global::data.PBHero)obj).id = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBHero(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default PBHero.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBHero(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBHeroWarrior: base_warrior (1).
/// </summary>
protected static void WritePBHeroWarrior(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBHeroWarrior))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBHeroWarrior), obj.GetType());
    global::data.PBHeroWarrior message = obj as global::data.PBHeroWarrior;
    // base_warrior, field 1, is the full PBBaseWarrior. Nesting runs from formation position to
    // hero warrior to base warrior to meridians to acupoints, each level with its own length
    // prefix.
    global::data.PBBaseWarrior baseWarrior;
    if ((baseWarrior = (message).base_warrior) != null)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(baseWarrior, writer);
        WritePBBaseWarrior(baseWarrior, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // Extension bytes follow the base warrior block.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBHeroWarrior, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBHeroWarrior(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // base_warrior merges into any existing value, so a second field-1 block adds to the
            // same warrior.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBHeroWarrior(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBBaseWarrior baseWarrior;
                    if ((baseWarrior = (global::data.PBBaseWarrior)ReadPBBaseWarrior(((global::data.PBHeroWarrior)obj).base_warrior, reader)) != null)
                        ((global::data.PBHeroWarrior)obj).base_warrior = baseWarrior;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBHeroWarrior(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBHeroWarrior(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBHeroWarriorFormationPosition: hero (1), pos (2).
/// </summary>
protected static void WritePBHeroWarriorFormationPosition(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBHeroWarriorFormationPosition))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBHeroWarriorFormationPosition), obj.GetType());
    global::data.PBHeroWarriorFormationPosition message = obj as global::data.PBHeroWarriorFormationPosition;
    // hero, field 1, is a nested PBHeroWarrior, skipped when null.
    global::data.PBHeroWarrior hero;
    if ((hero = (message).hero) != null)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(hero, writer);
        WritePBHeroWarrior(hero, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // pos, field 2. A pos of 0 is not written, so on read a hero in position 0 cannot be told
    // apart from one with no position.
    uint pos;
    pos = (message).pos;
    if (pos != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(pos, writer);
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBHeroWarriorFormationPosition, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBHeroWarriorFormationPosition(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // hero merges into any existing PBHeroWarrior.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBHeroWarriorFormationPosition(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBHeroWarrior hero;
                    if ((hero = (global::data.PBHeroWarrior)ReadPBHeroWarrior(((global::data.PBHeroWarriorFormationPosition)obj).hero, reader)) != null)
                        ((global::data.PBHeroWarriorFormationPosition)obj).hero = hero;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // pos, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBHeroWarriorFormationPosition(), reader);
                    }
                    ((global::data.PBHeroWarriorFormationPosition)obj).pos = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBHeroWarriorFormationPosition(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBHeroWarriorFormationPosition(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBIncomeRate: play_behavior (1), reward_rate (2).
/// </summary>
protected static void WritePBIncomeRate(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBIncomeRate))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBIncomeRate), obj.GetType());
    global::data.PBIncomeRate message = obj as global::data.PBIncomeRate;
    // play_behavior, field 1, header 0x08.
    uint playBehavior;
    playBehavior = (message).play_behavior;
    if (playBehavior != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(playBehavior, writer);
    }
    // reward_rate, field 2, is a list of PBUIntPair with one sub-item each under header 0x12.
    List<global::data.PBUIntPair> rewardRate;
    if ((rewardRate = (message).reward_rate) != null)
    {
        foreach (global::data.PBUIntPair item in rewardRate)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBUIntPair(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes follow the list.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBLoginActivityRewards, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBLoginActivityRewards(object obj, ProtoReader reader)
{
    // Reads role_id (field 1) and a list of PBLootReward (field 2).
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // role_id, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginActivityRewards(), reader);
                    }
                    ((global::data.PBLoginActivityRewards)obj).role_id = reader.ReadUInt32();
                    break;
                }
            // Each reward block becomes a new PBLootReward through ReadPBLootReward below.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginActivityRewards(), reader);
                    }
                    List<global::data.PBLootReward> list = ((global::data.PBLoginActivityRewards)obj).rewards;
                    if (list == null)
                        list = new List<global::data.PBLootReward>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBLootReward)ReadPBLootReward(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginActivityRewards(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBLoginActivityRewards(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBLoginNoticeDB: summary (1), primitives (2).
/// </summary>
protected static void WritePBLoginNoticeDB(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBLoginNoticeDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLoginNoticeDB), obj.GetType());
    global::data.PBLoginNoticeDB message = obj as global::data.PBLoginNoticeDB;
    // summary, field 1, is skipped when null or empty.
    string summary;
    if ((summary = (message).summary) != null)
    {
        if (summary != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(summary, writer);
        }
    }
    // primitives, field 2, gets one PBLoginNoticePrimitive sub-item each.
    List<global::data.PBLoginNoticePrimitive> primitives;
    if ((primitives = (message).primitives) != null)
    {
        foreach (global::data.PBLoginNoticePrimitive item in primitives)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBLoginNoticePrimitive(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBLoginNoticeDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBLoginNoticeDB(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // summary, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginNoticeDB(), reader);
                    }
                    string summary;
                    if ((summary = reader.ReadString()) != null)
                        ((global::data.PBLoginNoticeDB)obj).summary = summary;
                    break;
                }
            // primitives: a new element per field-2 sub-item.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginNoticeDB(), reader);
                    }
                    List<global::data.PBLoginNoticePrimitive> list = ((global::data.PBLoginNoticeDB)obj).primitives;
                    if (list == null)
                        list = new List<global::data.PBLoginNoticePrimitive>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBLoginNoticePrimitive)ReadPBLoginNoticePrimitive(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginNoticeDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBLoginNoticeDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBLoginNoticePrimitive: desc (1), relocation (2).
/// </summary>
protected static void WritePBLoginNoticePrimitive(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBLoginNoticePrimitive))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLoginNoticePrimitive), obj.GetType());
    global::data.PBLoginNoticePrimitive message = obj as global::data.PBLoginNoticePrimitive;
    // desc (1) and relocation (2) are both strings, skipped when empty. A desc of "hi" alone
    // writes 0A 02 68 69.
    string desc;
    if ((desc = (message).desc) != null)
    {
        if (desc != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(desc, writer);
        }
    }
    // relocation uses header 0x12.
    string relocation;
    if ((relocation = (message).relocation) != null)
    {
        if (relocation != "")
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(relocation, writer);
        }
    }
    // Extension bytes follow relocation.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBLoginNoticePrimitive, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBLoginNoticePrimitive(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // desc, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginNoticePrimitive(), reader);
                    }
                    string desc;
                    if ((desc = reader.ReadString()) != null)
                        ((global::data.PBLoginNoticePrimitive)obj).desc = desc;
                    break;
                }
            // relocation, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginNoticePrimitive(), reader);
                    }
                    string relocation;
                    if ((relocation = reader.ReadString()) != null)
                        ((global::data.PBLoginNoticePrimitive)obj).relocation = relocation;
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginNoticePrimitive(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBLoginNoticePrimitive(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBLoginRaffle: raffle_loots (2), reward_pos (4).
/// </summary>
protected static void WritePBLoginRaffle(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBLoginRaffle))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLoginRaffle), obj.GetType());
    global::data.PBLoginRaffle message = obj as global::data.PBLoginRaffle;
    // raffle_loots uses field 2 and reward_pos uses field 4; numbers 1 and 3 are unused. Both
    // lists are written unpacked, with headers 0x10 and 0x20 per value.
    List<uint> raffleLoots;
    if ((raffleLoots = (message).raffle_loots) != null)
    {
        foreach (uint item in raffleLoots)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(item, writer);
        }
    }
    // reward_pos: [0, 7] writes 20 00 20 07. List items are written even when zero, unlike single
    // scalars.
    List<uint> rewardPos;
    if ((rewardPos = (message).reward_pos) != null)
    {
        foreach (uint item in rewardPos)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(item, writer);
        }
    }
    // Extension bytes come after both lists.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBLoginRaffle, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBLoginRaffle(object obj, ProtoReader reader)
{
    // Only fields 2 and 4 are known; fields 1 and 3 go to extension data.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // raffle_loots. The packed form would start with header 0x12.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginRaffle(), reader);
                    }
                    List<uint> list = ((global::data.PBLoginRaffle)obj).raffle_loots;
                    if (list == null)
                        list = new List<uint>();
                    // A packed block comes as one length-delimited field; unpacked values come one
                    // header each.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadUInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
            // reward_pos. The packed form would start with header 0x22.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginRaffle(), reader);
                    }
                    List<uint> list = ((global::data.PBLoginRaffle)obj).reward_pos;
                    if (list == null)
                        list = new List<uint>();
                    // A packed block comes as one length-delimited field; unpacked values come one
                    // header each.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadUInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginRaffle(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBLoginRaffle(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBLoginRaffleRankingListDB: time (1), infos (2).
/// </summary>
protected static void WritePBLoginRaffleRankingListDB(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBLoginRaffleRankingListDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLoginRaffleRankingListDB), obj.GetType());
    global::data.PBLoginRaffleRankingListDB message = obj as global::data.PBLoginRaffleRankingListDB;
    // time, field 1, header 0x08.
    uint time;
    time = (message).time;
    if (time != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(time, writer);
    }
    // infos, field 2, is a single PBRankingListInfos sub-item.
    global::data.PBRankingListInfos infos;
    if ((infos = (message).infos) != null)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(infos, writer);
        WritePBRankingListInfos(infos, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // Extension bytes follow infos.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBLoginRaffleRankingListDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBLoginRaffleRankingListDB(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // time, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginRaffleRankingListDB(), reader);
                    }
                    ((global::data.PBLoginRaffleRankingListDB)obj).time = reader.ReadUInt32();
                    break;
                }
            // infos merges into any existing PBRankingListInfos.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginRaffleRankingListDB(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBRankingListInfos infos;
                    if ((infos = (global::data.PBRankingListInfos)ReadPBRankingListInfos(((global::data.PBLoginRaffleRankingListDB)obj).infos, reader)) != null)
                        ((global::data.PBLoginRaffleRankingListDB)obj).infos = infos;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoginRaffleRankingListDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBLoginRaffleRankingListDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBLoopActivity: base_activity (1), limit (11), statistics (12), reward (13), reward_desc (14).
/// </summary>
protected static void WritePBLoopActivity(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBLoopActivity))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLoopActivity), obj.GetType());
    global::data.PBLoopActivity message = obj as global::data.PBLoopActivity;
    // base_activity, field 1, is written through WritePBBaseActivity.
    global::data.PBBaseActivity baseActivity;
    if ((baseActivity = (message).base_activity) != null)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(baseActivity, writer);
        WritePBBaseActivity(baseActivity, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // limit, field 11, header 0x58.
    uint limit;
    limit = (message).limit;
    if (limit != 0)
    {
        ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(limit, writer);
    }
    // statistics, field 12 (header 0x62), is a list of PBUIntPair.
    List<global::data.PBUIntPair> statistics;
    if ((statistics = (message).statistics) != null)
    {
        foreach (global::data.PBUIntPair item in statistics)
        {
            ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBUIntPair(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // reward, field 13 (header 0x6A), is a single PBLootReward.
    global::data.PBLootReward reward;
    if ((reward = (message).reward) != null)
    {
        ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
        WritePBLootReward(reward, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // reward_desc, field 14 (header 0x72), is skipped when empty.
    string rewardDesc;
    if ((rewardDesc = (message).reward_desc) != null)
    {
        if (rewardDesc != "")
        {
            ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(rewardDesc, writer);
        }
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBLoopActivity, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBLoopActivity(object obj, ProtoReader reader)
{
    // Known fields are 1 and 11 to 14; numbers 2 to 10 fall to extension data.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // base_activity merges into any existing value.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoopActivity(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBBaseActivity baseActivity;
                    if ((baseActivity = (global::data.PBBaseActivity)ReadPBBaseActivity(((global::data.PBLoopActivity)obj).base_activity, reader)) != null)
                        ((global::data.PBLoopActivity)obj).base_activity = baseActivity;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // limit, field 11.
            case 11:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoopActivity(), reader);
                    }
                    ((global::data.PBLoopActivity)obj).limit = reader.ReadUInt32();
                    break;
                }
            // statistics: a new PBUIntPair per field-12 element.
            case 12:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoopActivity(), reader);
                    }
                    List<global::data.PBUIntPair> list = ((global::data.PBLoopActivity)obj).statistics;
                    if (list == null)
                        list = new List<global::data.PBUIntPair>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBUIntPair)ReadPBUIntPair(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // reward, field 13, merged into any existing value.
            case 13:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoopActivity(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward reward;
                    if ((reward = (global::data.PBLootReward)ReadPBLootReward(((global::data.PBLoopActivity)obj).reward, reader)) != null)
                        ((global::data.PBLoopActivity)obj).reward = reward;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // reward_desc, field 14.
            case 14:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoopActivity(), reader);
                    }
                    string rewardDesc;
                    if ((rewardDesc = reader.ReadString()) != null)
                        ((global::data.PBLoopActivity)obj).reward_desc = rewardDesc;
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLoopActivity(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBLoopActivity(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBLootReward: param_awards (1), template_awards (2), equips (3), warrior_cards (4), org_air (5), skill (6), form_book (7), words (8).
/// </summary>
protected static void WritePBLootReward(object obj, ProtoWriter writer)
{
    // Other methods here call this to write the rewards of acknowledgements, daily sales, mail
    // gifts, shop units, loop activities and message records.
    if (obj.GetType() != typeof(global::data.PBLootReward))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBLootReward), obj.GetType());
    global::data.PBLootReward message = obj as global::data.PBLootReward;
    // param_awards, field 1: one PBParamLootAward per element.
    List<global::data.PBParamLootAward> paramAwards;
    if ((paramAwards = (message).param_awards) != null)
    {
        foreach (global::data.PBParamLootAward item in paramAwards)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBParamLootAward(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // template_awards, field 2.
    List<global::data.PBTemplateItemLootAward> templateAwards;
    if ((templateAwards = (message).template_awards) != null)
    {
        foreach (global::data.PBTemplateItemLootAward item in templateAwards)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBTemplateItemLootAward(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // equips, field 3. It uses the same element writer as PBBags field 10.
    List<global::data.PBEquip> equips;
    if ((equips = (message).equips) != null)
    {
        foreach (global::data.PBEquip item in equips)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBEquip(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // warrior_cards, field 4.
    List<global::data.PBCardWarrior> warriorCards;
    if ((warriorCards = (message).warrior_cards) != null)
    {
        foreach (global::data.PBCardWarrior item in warriorCards)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBCardWarrior(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // org_air, field 5.
    List<global::data.PBOrgAir> orgAir;
    if ((orgAir = (message).org_air) != null)
    {
        foreach (global::data.PBOrgAir item in orgAir)
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBOrgAir(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // skill, field 6.
    List<global::data.PBSkill> skill;
    if ((skill = (message).skill) != null)
    {
        foreach (global::data.PBSkill item in skill)
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBSkill(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // form_book, field 7.
    List<global::data.PBFormBook> formBook;
    if ((formBook = (message).form_book) != null)
    {
        foreach (global::data.PBFormBook item in formBook)
        {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBFormBook(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // words, field 8. A reward holding only one param award costs just that one field-1 block
    // here.
    List<global::data.PBWords> words;
    if ((words = (message).words) != null)
    {
        foreach (global::data.PBWords item in words)
        {
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBWords(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes follow the eight lists.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBLootReward, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBLootReward(object obj, ProtoReader reader)
{
    // Reads eight list fields, 1 to 8; a reward is assembled entirely from runs of elements.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // param_awards: a new PBParamLootAward per element.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLootReward(), reader);
                    }
                    List<global::data.PBParamLootAward> list = ((global::data.PBLootReward)obj).param_awards;
                    if (list == null)
                        list = new List<global::data.PBParamLootAward>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBParamLootAward)ReadPBParamLootAward(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // template_awards: a new PBTemplateItemLootAward per element.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLootReward(), reader);
                    }
                    List<global::data.PBTemplateItemLootAward> list = ((global::data.PBLootReward)obj).template_awards;
                    if (list == null)
                        list = new List<global::data.PBTemplateItemLootAward>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBTemplateItemLootAward)ReadPBTemplateItemLootAward(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // equips, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLootReward(), reader);
                    }
                    List<global::data.PBEquip> list = ((global::data.PBLootReward)obj).equips;
                    if (list == null)
                        list = new List<global::data.PBEquip>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBEquip)ReadPBEquip(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // warrior_cards, field 4.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLootReward(), reader);
                    }
                    List<global::data.PBCardWarrior> list = ((global::data.PBLootReward)obj).warrior_cards;
                    if (list == null)
                        list = new List<global::data.PBCardWarrior>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBCardWarrior)ReadPBCardWarrior(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // org_air, field 5.
            case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLootReward(), reader);
                    }
                    List<global::data.PBOrgAir> list = ((global::data.PBLootReward)obj).org_air;
                    if (list == null)
                        list = new List<global::data.PBOrgAir>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBOrgAir)ReadPBOrgAir(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // skill, field 6.
            case 6:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLootReward(), reader);
                    }
                    List<global::data.PBSkill> list = ((global::data.PBLootReward)obj).skill;
                    if (list == null)
                        list = new List<global::data.PBSkill>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBSkill)ReadPBSkill(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // form_book, field 7.
            case 7:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLootReward(), reader);
                    }
                    List<global::data.PBFormBook> list = ((global::data.PBLootReward)obj).form_book;
                    if (list == null)
                        list = new List<global::data.PBFormBook>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBFormBook)ReadPBFormBook(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // words, field 8.
            case 8:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLootReward(), reader);
                    }
                    List<global::data.PBWords> list = ((global::data.PBLootReward)obj).words;
                    if (list == null)
                        list = new List<global::data.PBWords>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBWords)ReadPBWords(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Unknown reward fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBLootReward(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // A zero-length reward block yields an empty PBLootReward. The callers above then store
        // that object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBLootReward(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBMailGift: name (1), reward (2), id (3), content (4), play_behavior (5).
/// </summary>
protected static void WritePBMailGift(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBMailGift))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBMailGift), obj.GetType());
    global::data.PBMailGift message = obj as global::data.PBMailGift;
    // name (1) and content (4) are strings, reward (2) is nested, and id (3) and play_behavior (5)
    // are varints.
    string name;
    if ((name = (message).name) != null)
    {
        if (name != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
    }
    // reward, field 2, header 0x12.
    global::data.PBLootReward reward;
    if ((reward = (message).reward) != null)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
        WritePBLootReward(reward, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // id, field 3, header 0x18.
    uint id;
    id = (message).id;
    if (id != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(id, writer);
    }
    // content, field 4, header 0x22, skipped when empty.
    string content;
    if ((content = (message).content) != null)
    {
        if (content != "")
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(content, writer);
        }
    }
    // play_behavior, field 5, header 0x28.
    uint playBehavior;
    playBehavior = (message).play_behavior;
    if (playBehavior != 0)
    {
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(playBehavior, writer);
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBMailGift, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBMailGift(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // name, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMailGift(), reader);
                    }
                    string name;
                    if ((name = reader.ReadString()) != null)
                        ((global::data.PBMailGift)obj).name = name;
                    break;
                }
            // reward merges into any existing PBLootReward.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMailGift(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward reward;
                    if ((reward = (global::data.PBLootReward)ReadPBLootReward(((global::data.PBMailGift)obj).reward, reader)) != null)
                        ((global::data.PBMailGift)obj).reward = reward;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // id, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMailGift(), reader);
                    }
                    ((global::data.PBMailGift)obj).id = reader.ReadUInt32();
                    break;
                }
            // content, field 4.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMailGift(), reader);
                    }
                    string content;
                    if ((content = reader.ReadString()) != null)
                        ((global::data.PBMailGift)obj).content = content;
                    break;
                }
            // play_behavior, field 5.
            case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMailGift(), reader);
                    }
                    ((global::data.PBMailGift)obj).play_behavior = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMailGift(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBMailGift(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBMailGifts: gifts (1).
/// </summary>
protected static void WritePBMailGifts(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBMailGifts))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBMailGifts), obj.GetType());
    global::data.PBMailGifts message = obj as global::data.PBMailGifts;
    // gifts, field 1, gets one sub-item per PBMailGift. GCPeekMailGiftAck carries this type as its
    // payload, and PBRole carries it as field 15.
    List<global::data.PBMailGift> gifts;
    if ((gifts = (message).gifts) != null)
    {
        foreach (global::data.PBMailGift item in gifts)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBMailGift(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes follow the gifts.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBMailGifts, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBMailGifts(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // gifts: a new PBMailGift per element.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMailGifts(), reader);
                    }
                    List<global::data.PBMailGift> list = ((global::data.PBMailGifts)obj).gifts;
                    if (list == null)
                        list = new List<global::data.PBMailGift>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBMailGift)ReadPBMailGift(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMailGifts(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBMailGifts(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBMeridians: acupoints (1).
/// </summary>
protected static void WritePBMeridians(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBMeridians))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBMeridians), obj.GetType());
    global::data.PBMeridians message = obj as global::data.PBMeridians;
    // acupoints, field 1, each written by WritePBAcupoint. An acupoint with id 1 and level 2 takes
    // 0A 04 08 01 10 02: the header, a length of 4, then its two fields.
    List<global::data.PBAcupoint> acupoints;
    if ((acupoints = (message).acupoints) != null)
    {
        foreach (global::data.PBAcupoint item in acupoints)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBAcupoint(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBMeridians, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBMeridians(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // acupoints: a new PBAcupoint per element.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMeridians(), reader);
                    }
                    List<global::data.PBAcupoint> list = ((global::data.PBMeridians)obj).acupoints;
                    if (list == null)
                        list = new List<global::data.PBAcupoint>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBAcupoint)ReadPBAcupoint(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMeridians(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBMeridians(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBMessageDB: message (1), equips (2), warrior_cards (3), template_items (4), loot_reward (5), form_books (6), skills (7), org_air (8), words (9), add_info (10), hero (11).
/// </summary>
protected static void WritePBMessageDB(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBMessageDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBMessageDB), obj.GetType());
    global::data.PBMessageDB message = obj as global::data.PBMessageDB;
    // message text, field 1. The whole object is also called message, so the text is held in
    // messageValue.
    string messageValue;
    if ((messageValue = (message).message) != null)
    {
        if (messageValue != "")
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(messageValue, writer);
        }
    }
    // equips, field 2.
    List<global::data.PBEquip> equips;
    if ((equips = (message).equips) != null)
    {
        foreach (global::data.PBEquip item in equips)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBEquip(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // warrior_cards, field 3.
    List<global::data.PBCardWarrior> warriorCards;
    if ((warriorCards = (message).warrior_cards) != null)
    {
        foreach (global::data.PBCardWarrior item in warriorCards)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBCardWarrior(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // template_items, field 4, is a plain uint list written unpacked with header 0x20 per value,
    // unlike the PBTemplateItem list in PBBags.
    List<uint> templateItems;
    if ((templateItems = (message).template_items) != null)
    {
        foreach (uint item in templateItems)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(item, writer);
        }
    }
    // loot_reward, field 5, is a list of whole PBLootReward objects.
    List<global::data.PBLootReward> lootReward;
    if ((lootReward = (message).loot_reward) != null)
    {
        foreach (global::data.PBLootReward item in lootReward)
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBLootReward(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // form_books, field 6.
    List<global::data.PBFormBook> formBooks;
    if ((formBooks = (message).form_books) != null)
    {
        foreach (global::data.PBFormBook item in formBooks)
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBFormBook(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // skills, field 7.
    List<global::data.PBSkill> skills;
    if ((skills = (message).skills) != null)
    {
        foreach (global::data.PBSkill item in skills)
        {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBSkill(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // org_air, field 8.
    List<global::data.PBOrgAir> orgAir;
    if ((orgAir = (message).org_air) != null)
    {
        foreach (global::data.PBOrgAir item in orgAir)
        {
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBOrgAir(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // words, field 9.
    List<global::data.PBWords> words;
    if ((words = (message).words) != null)
    {
        foreach (global::data.PBWords item in words)
        {
            ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBWords(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // add_info, field 10 (header 0x52), is skipped when empty.
    string addInfo;
    if ((addInfo = (message).add_info) != null)
    {
        if (addInfo != "")
        {
            ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(addInfo, writer);
        }
    }
    // hero, field 11 (header 0x5A), is a list of PBHero.
    List<global::data.PBHero> hero;
    if ((hero = (message).hero) != null)
    {
        foreach (global::data.PBHero item in hero)
        {
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBHero(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBMessageDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBMessageDB(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // message text, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    string messageValue;
                    if ((messageValue = reader.ReadString()) != null)
                        ((global::data.PBMessageDB)obj).message = messageValue;
                    break;
                }
            // equips: a new PBEquip per element.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    List<global::data.PBEquip> list = ((global::data.PBMessageDB)obj).equips;
                    if (list == null)
                        list = new List<global::data.PBEquip>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBEquip)ReadPBEquip(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // warrior_cards, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    List<global::data.PBCardWarrior> list = ((global::data.PBMessageDB)obj).warrior_cards;
                    if (list == null)
                        list = new List<global::data.PBCardWarrior>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBCardWarrior)ReadPBCardWarrior(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // template_items, field 4. The packed header would be 0x22.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    List<uint> list = ((global::data.PBMessageDB)obj).template_items;
                    if (list == null)
                        list = new List<uint>();
                    // A packed block comes as one length-delimited field; unpacked values come one
                    // header each.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadUInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
            // loot_reward: a new PBLootReward per element.
            case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    List<global::data.PBLootReward> list = ((global::data.PBMessageDB)obj).loot_reward;
                    if (list == null)
                        list = new List<global::data.PBLootReward>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBLootReward)ReadPBLootReward(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // form_books, field 6.
            case 6:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    List<global::data.PBFormBook> list = ((global::data.PBMessageDB)obj).form_books;
                    if (list == null)
                        list = new List<global::data.PBFormBook>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBFormBook)ReadPBFormBook(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // skills, field 7.
            case 7:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    List<global::data.PBSkill> list = ((global::data.PBMessageDB)obj).skills;
                    if (list == null)
                        list = new List<global::data.PBSkill>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBSkill)ReadPBSkill(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // org_air, field 8.
            case 8:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    List<global::data.PBOrgAir> list = ((global::data.PBMessageDB)obj).org_air;
                    if (list == null)
                        list = new List<global::data.PBOrgAir>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBOrgAir)ReadPBOrgAir(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // words, field 9.
            case 9:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    List<global::data.PBWords> list = ((global::data.PBMessageDB)obj).words;
                    if (list == null)
                        list = new List<global::data.PBWords>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBWords)ReadPBWords(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // add_info, field 10.
            case 10:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    string addInfo;
                    if ((addInfo = reader.ReadString()) != null)
                        ((global::data.PBMessageDB)obj).add_info = addInfo;
                    break;
                }
            // hero: a new PBHero per element.
            case 11:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    List<global::data.PBHero> list = ((global::data.PBMessageDB)obj).hero;
                    if (list == null)
                        list = new List<global::data.PBHero>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBHero)ReadPBHero(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBMessageDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBMySlaver: role_id (1), end_time (2), cur_income (3), start_cal_income_time (4), end_flog_time (5), nick (6).
/// </summary>
protected static void WritePBMySlaver(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBMySlaver))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBMySlaver), obj.GetType());
    global::data.PBMySlaver message = obj as global::data.PBMySlaver;
    // role_id, end_time, cur_income, start_cal_income_time and end_flog_time take fields 1 to 5.
    // The nick string follows at field 6.
    uint roleId;
    roleId = (message).role_id;
    if (roleId != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(roleId, writer);
    }
    uint endTime;
    endTime = (message).end_time;
    if (endTime != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(endTime, writer);
    }
    uint curIncome;
    curIncome = (message).cur_income;
    if (curIncome != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(curIncome, writer);
    }
    uint startCalIncomeTime;
    startCalIncomeTime = (message).start_cal_income_time;
    if (startCalIncomeTime != 0)
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(startCalIncomeTime, writer);
    }
    uint endFlogTime;
    endFlogTime = (message).end_flog_time;
    if (endFlogTime != 0)
    {
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(endFlogTime, writer);
    }
    // nick, field 6, header 0x32. A nick of "ab" writes 32 02 61 62.
    string nick;
    if ((nick = (message).nick) != null)
    {
        if (nick != "")
        {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(nick, writer);
        }
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBMySlaver, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBMySlaver(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // role_id, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMySlaver(), reader);
                    }
                    ((global::data.PBMySlaver)obj).role_id = reader.ReadUInt32();
                    break;
                }
            // end_time, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMySlaver(), reader);
                    }
                    ((global::data.PBMySlaver)obj).end_time = reader.ReadUInt32();
                    break;
                }
            // cur_income, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMySlaver(), reader);
                    }
                    ((global::data.PBMySlaver)obj).cur_income = reader.ReadUInt32();
                    break;
                }
            // start_cal_income_time, field 4.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMySlaver(), reader);
                    }
                    ((global::data.PBMySlaver)obj).start_cal_income_time = reader.ReadUInt32();
                    break;
                }
            // end_flog_time, field 5.
            case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMySlaver(), reader);
                    }
                    ((global::data.PBMySlaver)obj).end_flog_time = reader.ReadUInt32();
                    break;
                }
            // nick, field 6.
            case 6:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMySlaver(), reader);
                    }
                    string nick;
                    if ((nick = reader.ReadString()) != null)
                        ((global::data.PBMySlaver)obj).nick = nick;
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBMySlaver(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBMySlaver(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBNpcShopInfoDB: shop_item (1), refresh_end_time (2), end_time (3).
/// </summary>
protected static void WritePBNpcShopInfoDB(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBNpcShopInfoDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBNpcShopInfoDB), obj.GetType());
    global::data.PBNpcShopInfoDB message = obj as global::data.PBNpcShopInfoDB;
    // shop_item, field 1: one PBNpcShopUnitDB sub-item each.
    List<global::data.PBNpcShopUnitDB> shopItem;
    if ((shopItem = (message).shop_item) != null)
    {
        foreach (global::data.PBNpcShopUnitDB item in shopItem)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBNpcShopUnitDB(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // refresh_end_time is field 2 (header 0x10) and end_time is field 3 (header 0x18).
    uint refreshEndTime;
    refreshEndTime = (message).refresh_end_time;
    if (refreshEndTime != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(refreshEndTime, writer);
    }
    uint endTime;
    endTime = (message).end_time;
    if (endTime != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(endTime, writer);
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBNpcShopInfoDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBNpcShopInfoDB(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // shop_item: a new PBNpcShopUnitDB per element.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBNpcShopInfoDB(), reader);
                    }
                    List<global::data.PBNpcShopUnitDB> list = ((global::data.PBNpcShopInfoDB)obj).shop_item;
                    if (list == null)
                        list = new List<global::data.PBNpcShopUnitDB>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBNpcShopUnitDB)ReadPBNpcShopUnitDB(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // refresh_end_time, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBNpcShopInfoDB(), reader);
                    }
                    ((global::data.PBNpcShopInfoDB)obj).refresh_end_time = reader.ReadUInt32();
                    break;
                }
            // end_time, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBNpcShopInfoDB(), reader);
                    }
                    ((global::data.PBNpcShopInfoDB)obj).end_time = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBNpcShopInfoDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBNpcShopInfoDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBNpcShopRole: no fields of its own.
/// </summary>
protected static void WritePBNpcShopRole(object obj, ProtoWriter writer)
{
    // Declares no fields; it writes extension bytes only.
    if (obj.GetType() != typeof(global::data.PBNpcShopRole))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBNpcShopRole), obj.GetType());
    global::data.PBNpcShopRole message = obj as global::data.PBNpcShopRole;
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBNpcShopRole, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBNpcShopRole(object obj, ProtoReader reader)
{
    // The whole payload becomes extension data.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBNpcShopRole(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBNpcShopRole(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBNpcShopUnitDB: loot (1), consume_param (2), consume_value (3), discount (4), buy_flag (5).
/// </summary>
protected static void WritePBNpcShopUnitDB(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBNpcShopUnitDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBNpcShopUnitDB), obj.GetType());
    global::data.PBNpcShopUnitDB message = obj as global::data.PBNpcShopUnitDB;
    // loot, field 1, is a nested PBLootReward.
    global::data.PBLootReward loot;
    if ((loot = (message).loot) != null)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(loot, writer);
        WritePBLootReward(loot, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // consume_param, field 2.
    uint consumeParam;
    consumeParam = (message).consume_param;
    if (consumeParam != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(consumeParam, writer);
    }
    // consume_value, field 3.
    uint consumeValue;
    consumeValue = (message).consume_value;
    if (consumeValue != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(consumeValue, writer);
    }
    // discount, field 4. A discount of 80 writes 20 50.
    uint discount;
    discount = (message).discount;
    if (discount != 0)
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(discount, writer);
    }
    // buy_flag, field 5, is a uint rather than a bool, so any nonzero value is written as is.
    uint buyFlag;
    buyFlag = (message).buy_flag;
    if (buyFlag != 0)
    {
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(buyFlag, writer);
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBNpcShopUnitDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBNpcShopUnitDB(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // loot merges into any existing PBLootReward.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBNpcShopUnitDB(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward loot;
                    if ((loot = (global::data.PBLootReward)ReadPBLootReward(((global::data.PBNpcShopUnitDB)obj).loot, reader)) != null)
                        ((global::data.PBNpcShopUnitDB)obj).loot = loot;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // consume_param, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBNpcShopUnitDB(), reader);
                    }
                    ((global::data.PBNpcShopUnitDB)obj).consume_param = reader.ReadUInt32();
                    break;
                }
            // consume_value, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBNpcShopUnitDB(), reader);
                    }
                    ((global::data.PBNpcShopUnitDB)obj).consume_value = reader.ReadUInt32();
                    break;
                }
            // discount, field 4.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBNpcShopUnitDB(), reader);
                    }
                    ((global::data.PBNpcShopUnitDB)obj).discount = reader.ReadUInt32();
                    break;
                }
            // buy_flag, field 5.
            case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBNpcShopUnitDB(), reader);
                    }
                    ((global::data.PBNpcShopUnitDB)obj).buy_flag = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBNpcShopUnitDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBNpcShopUnitDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBOrgAir: id (1), template_id (2).
/// </summary>
protected static void WritePBOrgAir(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBOrgAir))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBOrgAir), obj.GetType());
    global::data.PBOrgAir message = obj as global::data.PBOrgAir;
    // id, field 1, is a nested PBUniqueId rather than a number, so it is written as a sub-item.
    global::data.PBUniqueId id;
    if ((id = (message).id) != null)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(id, writer);
        WritePBUniqueId(id, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // template_id, field 2. An org air with only template_id 3 writes 10 03.
    uint templateId;
    templateId = (message).template_id;
    if (templateId != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(templateId, writer);
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBOrgAir, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBOrgAir(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // id merges into any existing PBUniqueId.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBOrgAir(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBUniqueId id;
                    if ((id = (global::data.PBUniqueId)ReadPBUniqueId(((global::data.PBOrgAir)obj).id, reader)) != null)
                        ((global::data.PBOrgAir)obj).id = id;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // template_id, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBOrgAir(), reader);
                    }
                    ((global::data.PBOrgAir)obj).template_id = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBOrgAir(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBOrgAir(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBParamLootAward: param_award_type (1), value (2).
/// </summary>
protected static void WritePBParamLootAward(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBParamLootAward))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBParamLootAward), obj.GetType());
    global::data.PBParamLootAward message = obj as global::data.PBParamLootAward;
    // param_award_type (1) and value (2). An award of type 1 worth 500 is 08 01 10 F4 03, since
    // 500 = 3 * 128 + 116 and 116 | 0x80 is 0xF4.
    uint paramAwardType;
    paramAwardType = (message).param_award_type;
    if (paramAwardType != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(paramAwardType, writer);
    }
    uint valueValue;
    valueValue = (message).value;
    if (valueValue != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(valueValue, writer);
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBParamLootAward, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBParamLootAward(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // param_award_type, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBParamLootAward(), reader);
                    }
                    ((global::data.PBParamLootAward)obj).param_award_type = reader.ReadUInt32();
                    break;
                }
            // value, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBParamLootAward(), reader);
                    }
                    ((global::data.PBParamLootAward)obj).value = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBParamLootAward(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBParamLootAward(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBPrivateMessageDB: type (1), sub_type (2), time_stamp (3), seq (4), sender (5), msg (6).
/// </summary>
protected static void WritePBPrivateMessageDB(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBPrivateMessageDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBPrivateMessageDB), obj.GetType());
    global::data.PBPrivateMessageDB message = obj as global::data.PBPrivateMessageDB;
    // Writes type (1), sub_type (2), time_stamp (3), seq (4) and sender (5), then the nested msg
    // (6). The order differs from GCRecvMessageNtf.
    uint type;
    type = (message).type;
    if (type != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(type, writer);
    }
    uint subType;
    subType = (message).sub_type;
    if (subType != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(subType, writer);
    }
    uint timeStamp;
    timeStamp = (message).time_stamp;
    if (timeStamp != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(timeStamp, writer);
    }
    uint seq;
    seq = (message).seq;
    if (seq != 0)
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(seq, writer);
    }
    uint sender;
    sender = (message).sender;
    if (sender != 0)
    {
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(sender, writer);
    }
    // msg, field 6 (header 0x32), is a PBMessageDB sub-item.
    global::data.PBMessageDB msg;
    if ((msg = (message).msg) != null)
    {
        ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(msg, writer);
        WritePBMessageDB(msg, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBRechargeSetting, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBRechargeSetting(object obj, ProtoReader reader)
{
    // ReadPBRechargeSettingsDB calls this for each element of settings.
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // pay_id, field 1.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRechargeSetting(), reader);
                    }
                    ((global::data.PBRechargeSetting)obj).pay_id = reader.ReadUInt32();
                    break;
                }
            // client, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRechargeSetting(), reader);
                    }
                    ((global::data.PBRechargeSetting)obj).client = reader.ReadUInt32();
                    break;
                }
            // price is a float. ReadSingle decodes it according to the wire type that
            // ReadFieldHeader recorded; under wire type Fixed32 that is four little-endian bytes
            // after header 0x1D.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRechargeSetting(), reader);
                    }
                    ((global::data.PBRechargeSetting)obj).price = reader.ReadSingle();
                    break;
                }
            // gold, field 4.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRechargeSetting(), reader);
                    }
                    ((global::data.PBRechargeSetting)obj).gold = reader.ReadUInt32();
                    break;
                }
            // appstore_id, field 5.
            case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRechargeSetting(), reader);
                    }
                    string appstoreId;
                    if ((appstoreId = reader.ReadString()) != null)
                        ((global::data.PBRechargeSetting)obj).appstore_id = appstoreId;
                    break;
                }
            // name, field 6.
            case 6:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRechargeSetting(), reader);
                    }
                    string name;
                    if ((name = reader.ReadString()) != null)
                        ((global::data.PBRechargeSetting)obj).name = name;
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRechargeSetting(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBRechargeSetting(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBRechargeSettingsDB: settings (1).
/// </summary>
protected static void WritePBRechargeSettingsDB(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBRechargeSettingsDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRechargeSettingsDB), obj.GetType());
    global::data.PBRechargeSettingsDB message = obj as global::data.PBRechargeSettingsDB;
    // settings, field 1: one PBRechargeSetting sub-item per element.
    List<global::data.PBRechargeSetting> settings;
    if ((settings = (message).settings) != null)
    {
        foreach (global::data.PBRechargeSetting item in settings)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBRechargeSetting(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBRechargeSettingsDB, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBRechargeSettingsDB(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // settings: a new PBRechargeSetting per element, read by ReadPBRechargeSetting above.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRechargeSettingsDB(), reader);
                    }
                    List<global::data.PBRechargeSetting> list = ((global::data.PBRechargeSettingsDB)obj).settings;
                    if (list == null)
                        list = new List<global::data.PBRechargeSetting>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBRechargeSetting)ReadPBRechargeSetting(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRechargeSettingsDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBRechargeSettingsDB(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBRelyOnCard: card (1), social_price (2), id (3), master_id (4), master_nick (5).
/// </summary>
protected static void WritePBRelyOnCard(object obj, ProtoWriter writer)
{
    // PBRelyOnCard is also the element type of the card list in GCRelyOnCardListAck.
    if (obj.GetType() != typeof(global::data.PBRelyOnCard))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRelyOnCard), obj.GetType());
    global::data.PBRelyOnCard message = obj as global::data.PBRelyOnCard;
    // card, field 1, is a nested PBCardWarriorBase.
    global::data.PBCardWarriorBase card;
    if ((card = (message).card) != null)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(card, writer);
        WritePBCardWarriorBase(card, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // social_price, field 2.
    uint socialPrice;
    socialPrice = (message).social_price;
    if (socialPrice != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(socialPrice, writer);
    }
    // id, field 3.
    uint id;
    id = (message).id;
    if (id != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(id, writer);
    }
    // master_id, field 4.
    uint masterId;
    masterId = (message).master_id;
    if (masterId != 0)
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(masterId, writer);
    }
    // master_nick, field 5 (header 0x2A), is skipped when empty.
    string masterNick;
    if ((masterNick = (message).master_nick) != null)
    {
        if (masterNick != "")
        {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(masterNick, writer);
        }
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBRelyOnCard, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBRelyOnCard(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // card merges into any existing PBCardWarriorBase.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRelyOnCard(), reader);
                    }
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::data.PBCardWarriorBase card;
                    if ((card = (global::data.PBCardWarriorBase)ReadPBCardWarriorBase(((global::data.PBRelyOnCard)obj).card, reader)) != null)
                        ((global::data.PBRelyOnCard)obj).card = card;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            // social_price, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRelyOnCard(), reader);
                    }
                    ((global::data.PBRelyOnCard)obj).social_price = reader.ReadUInt32();
                    break;
                }
            // id, field 3.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRelyOnCard(), reader);
                    }
                    ((global::data.PBRelyOnCard)obj).id = reader.ReadUInt32();
                    break;
                }
            // master_id, field 4.
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRelyOnCard(), reader);
                    }
                    ((global::data.PBRelyOnCard)obj).master_id = reader.ReadUInt32();
                    break;
                }
            // master_nick, field 5.
            case 5:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRelyOnCard(), reader);
                    }
                    string masterNick;
                    if ((masterNick = reader.ReadString()) != null)
                        ((global::data.PBRelyOnCard)obj).master_nick = masterNick;
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRelyOnCard(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBRelyOnCard(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBRelyOnRole: pair (1), pos (2).
/// </summary>
protected static void WritePBRelyOnRole(object obj, ProtoWriter writer)
{
    // Applies the exact-type guard.
    if (obj.GetType() != typeof(global::data.PBRelyOnRole))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRelyOnRole), obj.GetType());
    global::data.PBRelyOnRole message = obj as global::data.PBRelyOnRole;
    // pair, field 1, is a list of PBUIntPair.
    List<global::data.PBUIntPair> pair;
    if ((pair = (message).pair) != null)
    {
        foreach (global::data.PBUIntPair item in pair)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBUIntPair(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // pos, field 2. A pos of 2 alone writes 10 02.
    uint pos;
    pos = (message).pos;
    if (pos != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(pos, writer);
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBRelyOnRole, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBRelyOnRole(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // pair: a new PBUIntPair per element.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRelyOnRole(), reader);
                    }
                    List<global::data.PBUIntPair> list = ((global::data.PBRelyOnRole)obj).pair;
                    if (list == null)
                        list = new List<global::data.PBUIntPair>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBUIntPair)ReadPBUIntPair(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // pos, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRelyOnRole(), reader);
                    }
                    ((global::data.PBRelyOnRole)obj).pos = reader.ReadUInt32();
                    break;
                }
            // Unknown fields are kept raw.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRelyOnRole(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBRelyOnRole(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBRobInfos: infos (1), is_first_rob (2), fragment (3).
/// </summary>
protected static void WritePBRobInfos(object obj, ProtoWriter writer)
{
    // WritePBRole writes this as field 13.
    if (obj.GetType() != typeof(global::data.PBRobInfos))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRobInfos), obj.GetType());
    global::data.PBRobInfos message = obj as global::data.PBRobInfos;
    // infos, field 1, is a list of PBUIntPair.
    List<global::data.PBUIntPair> infos;
    if ((infos = (message).infos) != null)
    {
        foreach (global::data.PBUIntPair item in infos)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            WritePBUIntPair(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // is_first_rob, field 2, is written only when true, as 10 01.
    bool isFirstRob;
    isFirstRob = (message).is_first_rob;
    if (isFirstRob)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isFirstRob, writer);
    }
    // fragment, field 3, is a uint list written unpacked with header 0x18 per value.
    List<uint> fragment;
    if ((fragment = (message).fragment) != null)
    {
        foreach (uint item in fragment)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(item, writer);
        }
    }
    // Extension bytes come last.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Reads a PBRobInfos, merging into obj when it is supplied.
/// </summary>
protected static object ReadPBRobInfos(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            // infos: a new PBUIntPair per element.
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRobInfos(), reader);
                    }
                    List<global::data.PBUIntPair> list = ((global::data.PBRobInfos)obj).infos;
                    if (list == null)
                        list = new List<global::data.PBUIntPair>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        list.Add((global::data.PBUIntPair)ReadPBUIntPair(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            // is_first_rob, field 2.
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRobInfos(), reader);
                    }
                    ((global::data.PBRobInfos)obj).is_first_rob = reader.ReadBoolean();
                    break;
                }
            // fragment, field 3. The packed header would be 0x1A.
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRobInfos(), reader);
                    }
                    List<uint> list = ((global::data.PBRobInfos)obj).fragment;
                    if (list == null)
                        list = new List<uint>();
                    // A packed block comes as one length-delimited field; unpacked values come one
                    // header each.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadUInt32());
                        ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
            // Unknown fields are preserved.
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBRobInfos(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // An empty block yields a default object.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBRobInfos(), reader);
        }
        return obj;
}

/// <summary>
/// Writes a PBRole: properties (1), formation_positions (2), bags (3), login_raffle (4), friends (5), have_buy_gift_ids (6), sale_bought_infos (7), daily_sale_bought_infos (8), level_sale_bought_infos (9), fake_random_infos (10), instances (11), inn_infos (12), rob_infos (13), game_setting (14), mail_gifts (15), joust (16), timing_reward_info (17), expert_advices (18), consecrate (19), grow_gift_process (20), blood_fight_buff_infos (21), dailytarget_infos (22), blood_fight_reward (23).
/// </summary>
protected static void WritePBRole(object obj, ProtoWriter writer)
{
    // Writes the top-level role record, which reaches most other writers in this file through its
    // sub-messages.
    if (obj.GetType() != typeof(global::data.PBRole))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBRole), obj.GetType());
    global::data.PBRole message = obj as global::data.PBRole;
    // All 23 fields are singular nested messages, numbered 1 to 23 in the order written, and each
    // is skipped when null.
    global::data.PBRoleProperties properties;
    if ((properties = (message).properties) != null)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(properties, writer);
        WritePBRoleProperties(properties, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // formation_positions, field 2, is a PBFormation.
    global::data.PBFormation formationPositions;
    if ((formationPositions = (message).formation_positions) != null)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(formationPositions, writer);
        WritePBFormation(formationPositions, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // bags, field 3, expands into the eight lists of PBBags.
    global::data.PBBags bags;
    if ((bags = (message).bags) != null)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(bags, writer);
        WritePBBags(bags, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // login_raffle, field 4, holds the two unpacked uint lists.
    global::data.PBLoginRaffle loginRaffle;
    if ((loginRaffle = (message).login_raffle) != null)
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(loginRaffle, writer);
        WritePBLoginRaffle(loginRaffle, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // friends, field 5.
    global::data.PBFriends friends;
    if ((friends = (message).friends) != null)
    {
        ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(friends, writer);
        WritePBFriends(friends, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // have_buy_gift_ids, field 6. A non-null value with no extension bytes still writes its header
    // and a zero length, 0x32 0x00, and ReadPBHaveBuyGiftIds turns that empty block into an
    // instance.
    global::data.PBHaveBuyGiftIds haveBuyGiftIds;
    if ((haveBuyGiftIds = (message).have_buy_gift_ids) != null)
    {
        ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(haveBuyGiftIds, writer);
        WritePBHaveBuyGiftIds(haveBuyGiftIds, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // sale_bought_infos, field 7.
    global::data.PBSaleBoughtInfos saleBoughtInfos;
    if ((saleBoughtInfos = (message).sale_bought_infos) != null)
    {
        ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(saleBoughtInfos, writer);
        WritePBSaleBoughtInfos(saleBoughtInfos, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // daily_sale_bought_infos, field 8.
    global::data.PBDailySaleBoughtInfos dailySaleBoughtInfos;
    if ((dailySaleBoughtInfos = (message).daily_sale_bought_infos) != null)
    {
        ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(dailySaleBoughtInfos, writer);
        WritePBDailySaleBoughtInfos(dailySaleBoughtInfos, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // level_sale_bought_infos, field 9.
    global::data.PBLevelSaleBoughtInfos levelSaleBoughtInfos;
    if ((levelSaleBoughtInfos = (message).level_sale_bought_infos) != null)
    {
        ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(levelSaleBoughtInfos, writer);
        WritePBLevelSaleBoughtInfos(levelSaleBoughtInfos, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // fake_random_infos, field 10.
    global::data.PBFakeRandomInfos fakeRandomInfos;
    if ((fakeRandomInfos = (message).fake_random_infos) != null)
    {
        ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(fakeRandomInfos, writer);
        WritePBFakeRandomInfos(fakeRandomInfos, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // instances, field 11.
    global::data.PBInstances instances;
    if ((instances = (message).instances) != null)
    {
        ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(instances, writer);
        WritePBInstances(instances, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // inn_infos, field 12.
    global::data.PBInnInfos innInfos;
    if ((innInfos = (message).inn_infos) != null)
    {
        ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(innInfos, writer);
        WritePBInnInfos(innInfos, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // rob_infos, field 13.
    global::data.PBRobInfos robInfos;
    if ((robInfos = (message).rob_infos) != null)
    {
        ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(robInfos, writer);
        WritePBRobInfos(robInfos, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // game_setting, field 14, is typed PBGameSettings.
    global::data.PBGameSettings gameSetting;
    if ((gameSetting = (message).game_setting) != null)
    {
        ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(gameSetting, writer);
        WritePBGameSettings(gameSetting, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // mail_gifts, field 15, is the last field with a one-byte header (0x7A).
    global::data.PBMailGifts mailGifts;
    if ((mailGifts = (message).mail_gifts) != null)
    {
        ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(mailGifts, writer);
        WritePBMailGifts(mailGifts, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // joust, field 16. From here on headers take two bytes, starting with 0x82 0x01.
    global::data.PBInstanceJoust joust;
    if ((joust = (message).joust) != null)
    {
        ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(joust, writer);
        WritePBInstanceJoust(joust, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // timing_reward_info, field 17, header 0x8A 0x01.
    global::data.PBTimingRewardInfo timingRewardInfo;
    if ((timingRewardInfo = (message).timing_reward_info) != null)
    {
        ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(timingRewardInfo, writer);
        WritePBTimingRewardInfo(timingRewardInfo, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // expert_advices, field 18.
    global::data.PBExpertAdvices expertAdvices;
    if ((expertAdvices = (message).expert_advices) != null)
    {
        ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(expertAdvices, writer);
        WritePBExpertAdvices(expertAdvices, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // consecrate, field 19.
    global::data.PBConsecrate consecrate;
    if ((consecrate = (message).consecrate) != null)
    {
        ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(consecrate, writer);
        WritePBConsecrate(consecrate, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // grow_gift_process, field 20, header 0xA2 0x01.
    global::data.PBGrowGiftProcess growGiftProcess;
    if ((growGiftProcess = (message).grow_gift_process) != null)
    {
        ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(growGiftProcess, writer);
        WritePBGrowGiftProcess(growGiftProcess, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // blood_fight_buff_infos, field 21.
    global::data.PBBloodFightBuffInfos bloodFightBuffInfos;
    if ((bloodFightBuffInfos = (message).blood_fight_buff_infos) != null)
    {
        ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(bloodFightBuffInfos, writer);
        WritePBBloodFightBuffInfos(bloodFightBuffInfos, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // dailytarget_infos, field 22, header 0xB2 0x01.
    global::data.PBDailyTargetInfos dailytargetInfos;
    if ((dailytargetInfos = (message).dailytarget_infos) != null)
    {
        ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(dailytargetInfos, writer);
        WritePBDailyTargetInfos(dailytargetInfos, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // blood_fight_reward, field 23 (header 0xBA 0x01), is written by WritePBBloodFightReword.
    global::data.PBBloodFightReword bloodFightReward;
    if ((bloodFightReward = (message).blood_fight_reward) != null)
    {
        ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(bloodFightReward, writer);
        WritePBBloodFightReword(bloodFightReward, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    // Extension bytes follow field 23.
    ProtoWriter.AppendExtensionData(message, writer);
}
}
