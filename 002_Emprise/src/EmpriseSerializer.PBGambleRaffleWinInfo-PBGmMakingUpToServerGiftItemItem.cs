/*
 * Converts several message classes from the data namespace to and from the protobuf wire format,
 * as static routines on a TypeModel subclass. Each Write routine rejects any object whose runtime
 * type is not exactly its message type, emits set fields in ascending field-number order, wraps
 * nested messages in StartSubItem/EndSubItem token pairs, and finishes with retained unknown
 * fields. Each Read routine loops over field headers, creates its message on the first field it
 * meets, and merges nested messages into any instance already present. Container routines call
 * element routines: settings lists, gift lists, and the dated gift that wraps a gift holding
 * parameter and item lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{

/// <summary>
/// Serializes a raffle win record as up to four fields: times (1), nick (2), loot (3) and grade
/// (4), each skipped when empty or zero, followed by any retained unknown fields.
/// </summary>
protected static void WritePBGambleRaffleWinInfo(object obj, ProtoWriter writer)
{
    // The comparison is on the exact runtime type, so a subclass instance also fails here and
    // ThrowUnexpectedSubtype raises an exception before any bytes are written.
    if (obj.GetType() != typeof(global::data.PBGambleRaffleWinInfo))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGambleRaffleWinInfo), obj.GetType());
    global::data.PBGambleRaffleWinInfo message = obj as global::data.PBGambleRaffleWinInfo;
    uint times;
    times = (uint)(message).times;
    // A zero count produces no bytes at all. A value of 300 is written as header byte 0x08 ((1 <<
    // 3) | 0 for Variant) followed by the varint bytes 0xAC 0x02.
    if (times != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(times, writer);
    }
    string nick;
    // Null and empty nick are both omitted, so a reader cannot tell them apart. A present nick
    // gets header 0x12 ((2 << 3) | 2), a length prefix and then its UTF-8 bytes.
    if((nick = (message).nick) != null)
    {
        if (nick != "")
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString((message).nick, writer);
        }
    }
    global::data.PBLootReward loot;
    if((loot = (message).loot) != null)
    {
        // Nested messages use the length-delimited wire type, giving header 0x1A for field 3. The
        // token from StartSubItem must be passed to EndSubItem after WritePBLootReward returns, so
        // the writer can close the length prefix around the nested bytes.
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(loot, writer);
        WritePBLootReward(loot, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    uint grade;
    grade = (uint)(message).grade;
    if (grade != 0)
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(grade, writer);
    }
    // Unknown fields captured by the Read routine's default branch are written back here, after
    // the known fields, so they survive a read-then-write round trip.
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Deserializes a raffle win record, merging into obj when a non-null instance is passed and
/// creating one otherwise; the returned object is the one that received the fields.
/// </summary>
protected static object ReadPBGambleRaffleWinInfo(object obj, ProtoReader reader)
{
    int field;
    // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends the
    // loop; fields may arrive in any order and a repeated scalar field simply overwrites the
    // earlier value.
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                {
                    // The instance is created only when the first field arrives and is registered
                    // with the reader through NoteObject; every branch repeats this check because
                    // any field may come first.
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleWinInfo(), reader);
                    }
                    ((global::data.PBGambleRaffleWinInfo)obj).times = reader.ReadUInt32();
                    break;
                }
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleWinInfo(), reader);
                    }
                    object target = obj;
                    string nick;
                    // ReadString's result is assigned only when it is non-null, so a null result
                    // leaves any existing nick in place.
                    if((nick = (reader.ReadString())) != null)
                        ((global::data.PBGambleRaffleWinInfo)target).nick = nick;
                    break;
                }
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleWinInfo(), reader);
                    }
                    object target = obj;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The current loot value is handed to ReadPBLootReward, so a second occurrence
                    // of field 3 merges into the same nested object instead of replacing it.
                    global::data.PBLootReward typed_value = ((global::data.PBGambleRaffleWinInfo)obj).loot;
                    global::data.PBLootReward loot;
                    if ((loot = (global::data.PBLootReward)ReadPBLootReward(typed_value, reader)) != null)
                        ((global::data.PBGambleRaffleWinInfo)target).loot = loot;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleWinInfo(), reader);
                    }
                    ((global::data.PBGambleRaffleWinInfo)obj).grade = reader.ReadUInt32();
                    break;
                }
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleWinInfo(), reader);
                    }
                    // Unrecognised field numbers are stored on the message's extension data; the
                    // cast requires the message type to implement IExtensible, otherwise it throws
                    // InvalidCastException.
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        // With no fields at all, for example a zero-length nested message, the loop never runs and
        // a fresh instance is still created and returned, so callers never receive null.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGambleRaffleWinInfo(), reader);
        }
        return obj;
}

/// <summary>
/// Serializes one setting as id (1), int_val (2) and str_val (3), omitting zero numbers and null or
/// empty strings, then appends retained unknown fields.
/// </summary>
protected static void WritePBGameSetting(object obj, ProtoWriter writer)
{
    if (obj.GetType() != typeof(global::data.PBGameSetting))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGameSetting), obj.GetType());
    global::data.PBGameSetting message = obj as global::data.PBGameSetting;
    uint id;
    id = (uint)(message).id;
    // An id of 0 is omitted; an id of 5 becomes the two bytes 0x08 0x05.
    if (id != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(id, writer);
    }
    uint intVal;
    intVal = (uint)(message).int_val;
    if (intVal != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(intVal, writer);
    }
    string strVal;
    // A setting holding only a string writes just field 3 with header 0x1A, because the zero id
    // and zero int_val above produced nothing.
    if((strVal = (message).str_val) != null)
    {
        if (strVal != "")
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString((message).str_val, writer);
        }
    }
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Deserializes one setting using the same lazy-creation and merge pattern as the raffle reader;
/// each numeric field takes the last value seen in the stream.
/// </summary>
protected static object ReadPBGameSetting(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGameSetting(), reader);
                    }
                    ((global::data.PBGameSetting)obj).id = reader.ReadUInt32();
                    break;
                }
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGameSetting(), reader);
                    }
                    ((global::data.PBGameSetting)obj).int_val = reader.ReadUInt32();
                    break;
                }
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGameSetting(), reader);
                    }
                    object target = obj;
                    string strVal;
                    // A non-null string from the reader replaces str_val; strings are not merged
                    // across repeated occurrences.
                    if((strVal = (reader.ReadString())) != null)
                        ((global::data.PBGameSetting)target).str_val = strVal;
                    break;
                }
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGameSetting(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGameSetting(), reader);
        }
        return obj;
}

/// <summary>
/// Serializes the settings container as a repeated field 1, one length-delimited element per list
/// entry, followed by retained unknown fields.
/// </summary>
protected static void WritePBGameSettings(object obj, ProtoWriter writer)
{
    if (obj.GetType() != typeof(global::data.PBGameSettings))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGameSettings), obj.GetType());
    global::data.PBGameSettings message = obj as global::data.PBGameSettings;
    List<global::data.PBGameSetting> settings;
    // A null list and an empty list both produce no field-1 bytes.
    if((settings = (message).settings) != null)
    {
        // Each element gets its own 0x0A header, so three settings produce three separately
        // prefixed entries rather than one packed block. Elements are passed directly to
        // WritePBGameSetting, which throws on a null entry when it reads the entry's type.
        foreach (global::data.PBGameSetting setting in settings)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(setting, writer);
            WritePBGameSetting(setting, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Deserializes the settings container; consecutive field-1 entries are read together by the inner
/// do/while loop, and other field numbers go to the extension data.
/// </summary>
protected static object ReadPBGameSettings(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGameSettings(), reader);
                    }
                    object list = ((global::data.PBGameSettings)obj).settings;
                    if (list == null)
                        list = new List<global::data.PBGameSetting>();
                    // The current field number is saved so the inner loop keeps reading entries
                    // only while the next header repeats it.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        ((List<global::data.PBGameSetting>)list).Add((global::data.PBGameSetting)ReadPBGameSetting(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGameSettings(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGameSettings(), reader);
        }
        return obj;
}

/// <summary>
/// Serializes a gem as a nested id (1) and three unsigned numbers: template_id (2), level (3) and
/// exp (4), each omitted when zero.
/// </summary>
protected static void WritePBGem(object obj, ProtoWriter writer)
{
    if (obj.GetType() != typeof(global::data.PBGem))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGem), obj.GetType());
    global::data.PBGem message = obj as global::data.PBGem;
    global::data.PBUniqueId id;
    // The id is written as a length-delimited nested message through WritePBUniqueId, and only
    // when the reference is non-null.
    if((id = (message).id) != null)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(id, writer);
        WritePBUniqueId(id, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    uint templateId;
    templateId = (uint)(message).template_id;
    if (templateId != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(templateId, writer);
    }
    uint level;
    level = (uint)(message).level;
    if (level != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(level, writer);
    }
    uint exp;
    exp = (uint)(message).exp;
    if (exp != 0)
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(exp, writer);
    }
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Deserializes a gem; the nested id is merged into the existing id object when one is already set,
/// and the scalar fields are overwritten by the last value read.
/// </summary>
protected static object ReadPBGem(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGem(), reader);
                    }
                    object target = obj;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The current id is read before parsing so ReadPBUniqueId can fill that
                    // instance; a null result leaves the field unchanged.
                    global::data.PBUniqueId typed_value = ((global::data.PBGem)obj).id;
                    global::data.PBUniqueId id;
                    if ((id = (global::data.PBUniqueId)ReadPBUniqueId(typed_value, reader)) != null)
                        ((global::data.PBGem)target).id = id;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGem(), reader);
                    }
                    ((global::data.PBGem)obj).template_id = reader.ReadUInt32();
                    break;
                }
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGem(), reader);
                    }
                    ((global::data.PBGem)obj).level = reader.ReadUInt32();
                    break;
                }
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGem(), reader);
                    }
                    ((global::data.PBGem)obj).exp = reader.ReadUInt32();
                    break;
                }
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGem(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGem(), reader);
        }
        return obj;
}

/// <summary>
/// Serializes a gift reward as id (1), a nested loot_reward (2) and gift_desc (3), with zero, null
/// and empty values omitted.
/// </summary>
protected static void WritePBGiftReward(object obj, ProtoWriter writer)
{
    if (obj.GetType() != typeof(global::data.PBGiftReward))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGiftReward), obj.GetType());
    global::data.PBGiftReward message = obj as global::data.PBGiftReward;
    uint id;
    id = (uint)(message).id;
    if (id != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(id, writer);
    }
    global::data.PBLootReward lootReward;
    // loot_reward uses the same nested-message framing as the raffle loot field, under field
    // number 2 (header 0x12).
    if((lootReward = (message).loot_reward) != null)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(lootReward, writer);
        WritePBLootReward(lootReward, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    string giftDesc;
    if((giftDesc = (message).gift_desc) != null)
    {
        if (giftDesc != "")
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString((message).gift_desc, writer);
        }
    }
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Deserializes a gift reward, merging repeated loot_reward occurrences into one nested object and
/// overwriting id and gift_desc.
/// </summary>
protected static object ReadPBGiftReward(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGiftReward(), reader);
                    }
                    ((global::data.PBGiftReward)obj).id = reader.ReadUInt32();
                    break;
                }
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGiftReward(), reader);
                    }
                    object target = obj;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The existing loot_reward is passed in so a split or repeated field 2
                    // accumulates into the same nested object.
                    global::data.PBLootReward typed_value = ((global::data.PBGiftReward)obj).loot_reward;
                    global::data.PBLootReward lootReward;
                    if ((lootReward = (global::data.PBLootReward)ReadPBLootReward(typed_value, reader)) != null)
                        ((global::data.PBGiftReward)target).loot_reward = lootReward;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGiftReward(), reader);
                    }
                    object target = obj;
                    string giftDesc;
                    if((giftDesc = (reader.ReadString())) != null)
                        ((global::data.PBGiftReward)target).gift_desc = giftDesc;
                    break;
                }
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGiftReward(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGiftReward(), reader);
        }
        return obj;
}

/// <summary>
/// Serializes the gift list as repeated field 1, each entry framed as a nested message written by
/// WritePBGiftReward.
/// </summary>
protected static void WritePBGiftRewardDB(object obj, ProtoWriter writer)
{
    if (obj.GetType() != typeof(global::data.PBGiftRewardDB))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGiftRewardDB), obj.GetType());
    global::data.PBGiftRewardDB message = obj as global::data.PBGiftRewardDB;
    List<global::data.PBGiftReward> gifts;
    // A null or empty gifts list writes no entries, only any retained unknown fields.
    if((gifts = (message).gifts) != null)
    {
        foreach (global::data.PBGiftReward gift in gifts)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(gift, writer);
            WritePBGiftReward(gift, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Deserializes the gift list; each run of consecutive field-1 entries is read by the inner loop,
/// with a fresh element per entry.
/// </summary>
protected static object ReadPBGiftRewardDB(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGiftRewardDB(), reader);
                    }
                    object list = ((global::data.PBGiftRewardDB)obj).gifts;
                    if (list == null)
                        list = new List<global::data.PBGiftReward>();
                    // Holds the field number whose repetition keeps the inner loop running.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        ((List<global::data.PBGiftReward>)list).Add((global::data.PBGiftReward)ReadPBGiftReward(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGiftRewardDB(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGiftRewardDB(), reader);
        }
        return obj;
}

/// <summary>
/// Serializes a dated gift: the nested gift (1) followed by start_time (2) and end_time (3) as
/// unsigned varints, each time omitted when zero.
/// </summary>
protected static void WritePBGmDateMakingUpToServerGift(object obj, ProtoWriter writer)
{
    if (obj.GetType() != typeof(global::data.PBGmDateMakingUpToServerGift))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGmDateMakingUpToServerGift), obj.GetType());
    global::data.PBGmDateMakingUpToServerGift message = obj as global::data.PBGmDateMakingUpToServerGift;
    global::data.PBGmMakingUpToServerGift gift;
    if((gift = (message).gift) != null)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(gift, writer);
        // The nested gift is written by WritePBGmMakingUpToServerGift inside its own
        // length-delimited frame.
        WritePBGmMakingUpToServerGift(gift, writer);
        ProtoWriter.EndSubItem(token, writer);
    }
    uint startTime;
    startTime = (uint)(message).start_time;
    // A zero start_time is not written, and the reader then leaves whatever the field already
    // held.
    if (startTime != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(startTime, writer);
    }
    uint endTime;
    endTime = (uint)(message).end_time;
    if (endTime != 0)
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(endTime, writer);
    }
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Deserializes a dated gift; the nested gift merges into any existing instance, and both times
/// take the last value present in the stream.
/// </summary>
protected static object ReadPBGmDateMakingUpToServerGift(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmDateMakingUpToServerGift(), reader);
                    }
                    object target = obj;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The existing gift is passed down so repeated field-1 occurrences merge into
                    // one gift object, including appending to its lists.
                    global::data.PBGmMakingUpToServerGift typed_value = ((global::data.PBGmDateMakingUpToServerGift)obj).gift;
                    global::data.PBGmMakingUpToServerGift gift;
                    if ((gift = (global::data.PBGmMakingUpToServerGift)ReadPBGmMakingUpToServerGift(typed_value, reader)) != null)
                        ((global::data.PBGmDateMakingUpToServerGift)target).gift = gift;
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmDateMakingUpToServerGift(), reader);
                    }
                    ((global::data.PBGmDateMakingUpToServerGift)obj).start_time = reader.ReadUInt32();
                    break;
                }
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmDateMakingUpToServerGift(), reader);
                    }
                    ((global::data.PBGmDateMakingUpToServerGift)obj).end_time = reader.ReadUInt32();
                    break;
                }
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmDateMakingUpToServerGift(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGmDateMakingUpToServerGift(), reader);
        }
        return obj;
}

/// <summary>
/// Serializes a gift as two repeated nested-message lists, param_makingups (1) and item_makingups
/// (2), then the strings reason (3) and name (4), then retained unknown fields.
/// </summary>
protected static void WritePBGmMakingUpToServerGift(object obj, ProtoWriter writer)
{
    if (obj.GetType() != typeof(global::data.PBGmMakingUpToServerGift))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGmMakingUpToServerGift), obj.GetType());
    global::data.PBGmMakingUpToServerGift message = obj as global::data.PBGmMakingUpToServerGift;
    // Every parameter entry is written under its own field-1 header through
    // WritePBGmMakingUpToServerGiftParamItem; a null list writes nothing.
    List<global::data.PBGmMakingUpToServerGiftParamItem> paramMakingups;
    if((paramMakingups = (message).param_makingups) != null)
    {
        foreach (global::data.PBGmMakingUpToServerGiftParamItem paramItem in paramMakingups)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(paramItem, writer);
            WritePBGmMakingUpToServerGiftParamItem(paramItem, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Item entries follow all parameter entries under field 2, so on the wire the two lists never
    // interleave when written by this routine.
    List<global::data.PBGmMakingUpToServerGiftItemItem> itemMakingups;
    if((itemMakingups = (message).item_makingups) != null)
    {
        foreach (global::data.PBGmMakingUpToServerGiftItemItem itemItem in itemMakingups)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(itemItem, writer);
            WritePBGmMakingUpToServerGiftItemItem(itemItem, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
    string reason;
    // reason and name are each skipped when null or empty, as for the other string fields in this
    // class.
    if((reason = (message).reason) != null)
    {
        if (reason != "")
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString((message).reason, writer);
        }
    }
    string name;
    if((name = (message).name) != null)
    {
        if (name != "")
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString((message).name, writer);
        }
    }
    ProtoWriter.AppendExtensionData(message, writer);
}

/// <summary>
/// Deserializes a gift; each list field is read in runs of consecutive entries, and the string
/// fields are overwritten by later occurrences.
/// </summary>
protected static object ReadPBGmMakingUpToServerGift(object obj, ProtoReader reader)
{
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
        switch (field)
        {
            case 1:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGift(), reader);
                    }
                    object list = ((global::data.PBGmMakingUpToServerGift)obj).param_makingups;
                    if (list == null)
                        list = new List<global::data.PBGmMakingUpToServerGiftParamItem>();
                    // The saved field number lets the inner loop collect a run of adjacent
                    // parameter entries before returning to the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        ((List<global::data.PBGmMakingUpToServerGiftParamItem>)list).Add((global::data.PBGmMakingUpToServerGiftParamItem)ReadPBGmMakingUpToServerGiftParamItem(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            case 2:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGift(), reader);
                    }
                    object list = ((global::data.PBGmMakingUpToServerGift)obj).item_makingups;
                    if (list == null)
                        list = new List<global::data.PBGmMakingUpToServerGiftItemItem>();
                    // The same run-reading applies to field 2, using
                    // ReadPBGmMakingUpToServerGiftItemItem for each element.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        ((List<global::data.PBGmMakingUpToServerGiftItemItem>)list).Add((global::data.PBGmMakingUpToServerGiftItemItem)ReadPBGmMakingUpToServerGiftItemItem(null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
            case 3:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGift(), reader);
                    }
                    object target = obj;
                    string reason;
                    if((reason = (reader.ReadString())) != null)
                        ((global::data.PBGmMakingUpToServerGift)target).reason = reason;
                    break;
                }
            case 4:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGift(), reader);
                    }
                    object target = obj;
                    string name;
                    if((name = (reader.ReadString())) != null)
                        ((global::data.PBGmMakingUpToServerGift)target).name = name;
                    break;
                }
            default:
                {
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGift(), reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
        }
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new global::data.PBGmMakingUpToServerGift(), reader);
        }
        return obj;
}

/// <summary>
/// Serializes one item entry as item_id (1) and num (2), both unsigned varints omitted when zero,
/// then retained unknown fields.
/// </summary>
protected static void WritePBGmMakingUpToServerGiftItemItem(object obj, ProtoWriter writer)
{
    if (obj.GetType() != typeof(global::data.PBGmMakingUpToServerGiftItemItem))
        TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBGmMakingUpToServerGiftItemItem), obj.GetType());
    global::data.PBGmMakingUpToServerGiftItemItem message = obj as global::data.PBGmMakingUpToServerGiftItemItem;
    uint itemId;
    itemId = (uint)(message).item_id;
    if (itemId != 0)
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(itemId, writer);
    }
    uint num;
    num = (uint)(message).num;
    // A num of 0 writes nothing; a num of 10 becomes the two bytes 0x10 0x0A.
    if (num != 0)
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteUInt32(num, writer);
    }
    // Unknown fields that were retained when an item entry was read are appended after the known
    // fields, so they survive re-serialization.
    ProtoWriter.AppendExtensionData(message, writer);
}

}
