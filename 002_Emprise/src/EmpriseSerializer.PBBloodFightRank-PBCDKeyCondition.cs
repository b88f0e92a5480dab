/*
 * Reads and writes a set of protocol-buffer messages through protobuf-net's ProtoReader and
 * ProtoWriter: rankings with their entries and a three-group wrapper, a loot reward holder, a
 * repeated flag list, card warriors with their properties and positions, and a key/value
 * condition. Each Write method checks the exact runtime type, emits only fields that are not zero,
 * null or empty, frames nested messages with StartSubItem/EndSubItem, and ends with stored
 * extension data. Each Read method loops over field headers until the reader returns 0, creates
 * its instance lazily and registers it with NoteObject, and passes nested fields to the child
 * type's Read method. Unknown field numbers are kept as extension data, so a read followed by a
 * write carries them back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using data;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Fills a PBBloodFightRank from the reader. obj may be an existing instance to merge into, or
    /// null. When it is null, an instance is created on the first field, or after the loop if the
    /// message has no fields, so the result is never null. Fields 1 and 2 are repeated
    /// PBBloodFightRankItem entries, and every other field number goes to extension data.
    /// </summary>
    protected static object ReadPBBloodFightRank(object obj, ProtoReader reader)
    {
        int key;
        // ReadFieldHeader yields the next field number, or 0 once the current message or sub-item
        // is exhausted, and that 0 ends the loop. For nested reads, the enclosing StartSubItem
        // bounds how far this loop can go.
        while ((key = reader.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                {
                    // Creation waits until a field arrives, so an instance the caller passed in
                    // obj is reused. NoteObject registers a new object with the reader at once, so
                    // reference tracking sees it before its children are read.
                    if (obj == null)
                    {
                        obj = new PBBloodFightRank();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<PBBloodFightRankItem> values = ((PBBloodFightRank)obj).statistics;
                    if (values == null)
                        values = new List<PBBloodFightRankItem>();
                    // The field number is kept so that TryReadFieldHeader keeps looping only while
                    // the next header repeats it. For example, three consecutive field-1 entries
                    // are read in one pass. A field 1 that reappears after a field 2 re-enters
                    // this case and is read in a second pass.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<PBBloodFightRankItem> list = values;
                        // Each element is a length-delimited sub-message. StartSubItem limits the
                        // reader to its bytes, and the child read gets null so every element is a
                        // fresh instance. EndSubItem must follow to step past the element and
                        // restore the outer limit.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        PBBloodFightRankItem instance = (PBBloodFightRankItem)ReadPBBloodFightRankItem(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(instance);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    // break here and continue in the other Read methods both return to the header
                    // loop.
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        obj = new PBBloodFightRank();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // Same repeated-element loop as field 1, reading entries for
                    // last_day_top_rank.
                    List<PBBloodFightRankItem> values = ((PBBloodFightRank)obj).last_day_top_rank;
                    if (values == null)
                        values = new List<PBBloodFightRankItem>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<PBBloodFightRankItem> list = values;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        PBBloodFightRankItem instance = (PBBloodFightRankItem)ReadPBBloodFightRankItem(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(instance);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                // Unrecognised field numbers are stored on the object through IExtensible rather
                // than skipped, so a later write can emit them again. The explicit cast throws
                // InvalidCastException if the type does not implement IExtensible.
                default:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRank();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
            }
        // Reached only when no header was read at all, for example an empty sub-item. The caller
        // then gets an empty instance instead of null.
        if (obj == null)
        {
            obj = new PBBloodFightRank();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a PBBloodFightRankDB as up to four fields: the three rank groups as nested messages 1
    /// to 3, and timestamp as field 4. Each field is written only when it is set.
    /// </summary>
    protected static void WritePBBloodFightRankDB(object obj, ProtoWriter writer)
    {
        // Only the exact type passes; a subclass instance fails through ThrowUnexpectedSubtype,
        // since only this type's own fields are written. A null obj throws on GetType before
        // anything is written.
        if (obj.GetType() != typeof(PBBloodFightRankDB))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBBloodFightRankDB), obj.GetType());
        PBBloodFightRankDB bloodFightRankDb = obj as PBBloodFightRankDB;
        if (bloodFightRankDb.four_card_ranks != null)
        {
            // WireType.String marks a length-delimited payload. StartSubItem and EndSubItem frame
            // the nested PBBloodFightRank so its length prefix can be produced, and they must stay
            // paired around the child write.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(bloodFightRankDb.four_card_ranks, writer);
            WritePBBloodFightRank(bloodFightRankDb.four_card_ranks, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (bloodFightRankDb.five_card_ranks != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(bloodFightRankDb.five_card_ranks, writer);
            WritePBBloodFightRank(bloodFightRankDb.five_card_ranks, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (bloodFightRankDb.six_card_ranks != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(bloodFightRankDb.six_card_ranks, writer);
            WritePBBloodFightRank(bloodFightRankDb.six_card_ranks, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Zero is treated as the default and is not written. For example, timestamp 0 produces no
        // field 4, and a later read leaves timestamp at whatever the target instance already
        // holds.
        uint num1 = bloodFightRankDb.timestamp;
        if (num1 != 0U)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num1, writer);
        }
        // Appends any fields kept from unknown numbers during an earlier read, after all known
        // fields.
        ProtoWriter.AppendExtensionData(bloodFightRankDb, writer);
    }

    /// <summary>
    /// Reads a PBBloodFightRankDB. Fields 1 to 3 are nested PBBloodFightRank messages and field 4
    /// is the timestamp. A repeated field 4 overwrites the earlier value, so the last one wins.
    /// </summary>
    protected static object ReadPBBloodFightRankDB(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankDB();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    object obj1 = obj;
                    // The current four_card_ranks is passed to the child read, so a second field-1
                    // block merges into the existing rank object instead of replacing it.
                    PBBloodFightRank instance1 = ((PBBloodFightRankDB)obj).four_card_ranks;
                    SubItemToken token1 = ProtoReader.StartSubItem(reader);
                    PBBloodFightRank bloodFightRank1 = (PBBloodFightRank)ReadPBBloodFightRank(instance1, reader);
                    ProtoReader.EndSubItem(token1, reader);
                    // ReadPBBloodFightRank never returns null, so this assignment always runs. It
                    // stores either the merged existing object or the one the child read created.
                    if (bloodFightRank1 != null)
                    {
                        ((PBBloodFightRankDB)obj1).four_card_ranks = bloodFightRank1;
                        continue;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankDB();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    object obj2 = obj;
                    PBBloodFightRank instance2 = ((PBBloodFightRankDB)obj).five_card_ranks;
                    SubItemToken token2 = ProtoReader.StartSubItem(reader);
                    PBBloodFightRank bloodFightRank2 = (PBBloodFightRank)ReadPBBloodFightRank(instance2, reader);
                    ProtoReader.EndSubItem(token2, reader);
                    if (bloodFightRank2 != null)
                    {
                        ((PBBloodFightRankDB)obj2).five_card_ranks = bloodFightRank2;
                        continue;
                    }
                    continue;
                case 3:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankDB();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    object obj3 = obj;
                    PBBloodFightRank instance3 = ((PBBloodFightRankDB)obj).six_card_ranks;
                    SubItemToken token3 = ProtoReader.StartSubItem(reader);
                    PBBloodFightRank bloodFightRank3 = (PBBloodFightRank)ReadPBBloodFightRank(instance3, reader);
                    ProtoReader.EndSubItem(token3, reader);
                    if (bloodFightRank3 != null)
                    {
                        ((PBBloodFightRankDB)obj3).six_card_ranks = bloodFightRank3;
                        continue;
                    }
                    continue;
                case 4:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankDB();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ((PBBloodFightRankDB)obj).timestamp = reader.ReadUInt32();
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankDB();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    continue;
            }
        if (obj == null)
        {
            obj = new PBBloodFightRankDB();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the eight fields of a ranking entry in order 1 to 8. Each field is skipped when it is
    /// zero or, for nick, null or empty.
    /// </summary>
    protected static void WritePBBloodFightRankItem(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBBloodFightRankItem))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBBloodFightRankItem), obj.GetType());
        PBBloodFightRankItem bloodFightRankItem = obj as PBBloodFightRankItem;
        uint num1 = bloodFightRankItem.role_id;
        if (num1 != 0U)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num1, writer);
        }
        uint num2 = bloodFightRankItem.level;
        if (num2 != 0U)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num2, writer);
        }
        string str = bloodFightRankItem.nick;
        // Null and the empty string are both omitted, so a reader cannot tell them apart: nick
        // keeps its prior value in either case.
        if (str != null && str != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(str, writer);
        }
        uint num3 = bloodFightRankItem.final_spot;
        if (num3 != 0U)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num3, writer);
        }
        uint num4 = bloodFightRankItem.final_stars;
        if (num4 != 0U)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num4, writer);
        }
        uint num5 = bloodFightRankItem.continue_on_board_times;
        if (num5 != 0U)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num5, writer);
        }
        uint num6 = bloodFightRankItem.timestamp;
        if (num6 != 0U)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num6, writer);
        }
        uint num7 = bloodFightRankItem.vip_level;
        if (num7 != 0U)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num7, writer);
        }
        // Appends preserved unknown fields after the eight known ones.
        ProtoWriter.AppendExtensionData(bloodFightRankItem, writer);
    }

    /// <summary>
    /// Reads one ranking entry. Each known field overwrites its property, so when a field number
    /// repeats, the last value wins. ReadPBBloodFightRank calls this with null, so each entry
    /// starts as a new instance.
    /// </summary>
    protected static object ReadPBBloodFightRankItem(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankItem();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ((PBBloodFightRankItem)obj).role_id = reader.ReadUInt32();
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankItem();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ((PBBloodFightRankItem)obj).level = reader.ReadUInt32();
                    continue;
                case 3:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankItem();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    object obj1 = obj;
                    string str = reader.ReadString();
                    // nick is assigned only when ReadString produced a string; both paths go on to
                    // the next header.
                    if (str != null)
                    {
                        ((PBBloodFightRankItem)obj1).nick = str;
                        continue;
                    }
                    continue;
                case 4:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankItem();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ((PBBloodFightRankItem)obj).final_spot = reader.ReadUInt32();
                    continue;
                case 5:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankItem();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ((PBBloodFightRankItem)obj).final_stars = reader.ReadUInt32();
                    continue;
                case 6:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankItem();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ((PBBloodFightRankItem)obj).continue_on_board_times = reader.ReadUInt32();
                    continue;
                case 7:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankItem();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ((PBBloodFightRankItem)obj).timestamp = reader.ReadUInt32();
                    continue;
                case 8:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankItem();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ((PBBloodFightRankItem)obj).vip_level = reader.ReadUInt32();
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new PBBloodFightRankItem();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    continue;
            }
        if (obj == null)
        {
            obj = new PBBloodFightRankItem();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the single nested loot_rewards message as field 1 when it is present, with
    /// WritePBLootReward encoding its body.
    /// </summary>
    protected static void WritePBBloodFightReword(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBBloodFightReword))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBBloodFightReword), obj.GetType());
        PBBloodFightReword bloodFightReword = obj as PBBloodFightReword;
        if (bloodFightReword.loot_rewards != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(bloodFightReword.loot_rewards, writer);
            WritePBLootReward(bloodFightReword.loot_rewards, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(bloodFightReword, writer);
    }

    /// <summary>
    /// Reads field 1 by merging into the existing loot_rewards through ReadPBLootReward, then
    /// stores the returned object back on the instance.
    /// </summary>
    protected static object ReadPBBloodFightReword(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PBBloodFightReword();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    object obj1 = obj;
                    PBLootReward instance = ((PBBloodFightReword)obj).loot_rewards;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    PBLootReward pbLootReward = (PBLootReward)ReadPBLootReward(instance, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (pbLootReward != null)
                    {
                        ((PBBloodFightReword)obj1).loot_rewards = pbLootReward;
                        continue;
                    }
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new PBBloodFightReword();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    continue;
            }
        if (obj == null)
        {
            obj = new PBBloodFightReword();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes equality_flags unpacked, with one Variant header per value. For example, [3, 5]
    /// becomes two separate field-1 entries, and a null or empty list writes nothing.
    /// </summary>
    protected static void WritePBBookFragmentSnatchInfo(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBBookFragmentSnatchInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBBookFragmentSnatchInfo), obj.GetType());
        
        PBBookFragmentSnatchInfo fragmentSnatchInfo = obj as PBBookFragmentSnatchInfo;
        if (fragmentSnatchInfo.equality_flags != null)
        {
            List<uint> uintList = fragmentSnatchInfo.equality_flags;
            foreach (uint val in uintList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(val, writer);
            }
        }
        ProtoWriter.AppendExtensionData(fragmentSnatchInfo, writer);
    }

    /// <summary>
    /// Accepts both encodings of the repeated uint field 1. It reads the unpacked form that
    /// WritePBBookFragmentSnatchInfo produces and also a packed block.
    /// </summary>
    protected static object ReadPBBookFragmentSnatchInfo(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PBBookFragmentSnatchInfo();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<uint> uintList = ((PBBookFragmentSnatchInfo)obj).equality_flags;
                    if (uintList == null)
                        uintList = new List<uint>();
                    // A header that is not length-delimited means single varints. The loop drains
                    // every consecutive field-1 value in one pass.
                    if (reader.WireType != WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            uintList.Add(reader.ReadUInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                    // Packed form: one length-delimited block holding varints back to back.
                    // HasSubValue returns true until the block's bytes are used up, and EndSubItem
                    // then restores the outer limit.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        uintList.Add(reader.ReadUInt32());
                    ProtoReader.EndSubItem(token, reader);
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new PBBookFragmentSnatchInfo();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    continue;
            }
        if (obj == null)
        {
            obj = new PBBookFragmentSnatchInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a PBCardWarrior, whose only known field is the nested base_warrior message as field
    /// 1, encoded by WritePBBaseWarrior.
    /// </summary>
    protected static void WritePBCardWarrior(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBCardWarrior))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBCardWarrior), obj.GetType());
        
        PBCardWarrior pbCardWarrior = obj as PBCardWarrior;
        if (pbCardWarrior.base_warrior != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(pbCardWarrior.base_warrior, writer);
            WritePBBaseWarrior(pbCardWarrior.base_warrior, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(pbCardWarrior, writer);
    }

    /// <summary>
    /// Reads field 1 by merging into the existing base_warrior through ReadPBBaseWarrior, then
    /// stores the returned object back.
    /// </summary>
    protected static object ReadPBCardWarrior(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PBCardWarrior();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    object obj1 = obj;
                    PBBaseWarrior instance = ((PBCardWarrior)obj).base_warrior;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    PBBaseWarrior pbBaseWarrior = (PBBaseWarrior)ReadPBBaseWarrior(instance, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (pbBaseWarrior != null)
                    {
                        ((PBCardWarrior)obj1).base_warrior = pbBaseWarrior;
                        continue;
                    }
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new PBCardWarrior();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    continue;
            }
        if (obj == null)
        {
            obj = new PBCardWarrior();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes template_id as field 1, then each string_props element as its own field-2 sub-message
    /// and each int_props element as field 3. Elements go out in list order, and a null list emits
    /// nothing for its field.
    /// </summary>
    protected static void WritePBCardWarriorBase(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBCardWarriorBase))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBCardWarriorBase), obj.GetType());
        
        PBCardWarriorBase pbCardWarriorBase = obj as PBCardWarriorBase;
        uint num = pbCardWarriorBase.template_id;
        if (num != 0U)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        if (pbCardWarriorBase.string_props != null)
        {
            List<PBWarriorStringProp> warriorStringPropList = pbCardWarriorBase.string_props;
            // Every element gets its own header and its own length-delimited frame, not one block
            // for the whole list.
            foreach (PBWarriorStringProp warriorStringProp in warriorStringPropList)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(warriorStringProp, writer);
                WritePBWarriorStringProp(warriorStringProp, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        if (pbCardWarriorBase.int_props != null)
        {
            List<PBWarriorIntProp> pbWarriorIntPropList = pbCardWarriorBase.int_props;
            foreach (PBWarriorIntProp pbWarriorIntProp in pbWarriorIntPropList)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(pbWarriorIntProp, writer);
                WritePBWarriorIntProp(pbWarriorIntProp, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(pbCardWarriorBase, writer);
    }

    /// <summary>
    /// Reads template_id as field 1 and the two repeated sub-message lists as fields 2 and 3, with
    /// each list element read into a fresh instance.
    /// </summary>
    protected static object ReadPBCardWarriorBase(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PBCardWarriorBase();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ((PBCardWarriorBase)obj).template_id = reader.ReadUInt32();
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new PBCardWarriorBase();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<PBWarriorStringProp> values1 = ((PBCardWarriorBase)obj).string_props;
                    if (values1 == null)
                        values1 = new List<PBWarriorStringProp>();
                    // As in ReadPBBloodFightRank, consecutive same-numbered elements are read in
                    // one pass. Interleaved field-2 and field-3 entries each re-enter their own
                    // case.
                    int fieldNumber1 = reader.FieldNumber;
                    do
                    {
                        List<PBWarriorStringProp> warriorStringPropList = values1;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        PBWarriorStringProp instance = (PBWarriorStringProp)ReadPBWarriorStringProp(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        warriorStringPropList.Add(instance);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber1));
                    continue;
                case 3:
                    if (obj == null)
                    {
                        obj = new PBCardWarriorBase();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<PBWarriorIntProp> values2 = ((PBCardWarriorBase)obj).int_props;
                    if (values2 == null)
                        values2 = new List<PBWarriorIntProp>();
                    int fieldNumber2 = reader.FieldNumber;
                    do
                    {
                        List<PBWarriorIntProp> pbWarriorIntPropList = values2;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        PBWarriorIntProp instance = (PBWarriorIntProp)ReadPBWarriorIntProp(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        pbWarriorIntPropList.Add(instance);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber2));
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new PBCardWarriorBase();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    continue;
            }
        if (obj == null)
        {
            obj = new PBCardWarriorBase();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the nested card as field 1 through WritePBCardWarrior, then pos as field 2 only when
    /// it is non-zero. A position of 0 therefore never appears on the wire.
    /// </summary>
    protected static void WritePBCardWarriorFormationPosition(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBCardWarriorFormationPosition))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBCardWarriorFormationPosition), obj.GetType());
        PBCardWarriorFormationPosition formationPosition = obj as PBCardWarriorFormationPosition;
        if (formationPosition.card != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(formationPosition.card, writer);
            WritePBCardWarrior(formationPosition.card, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        uint num = formationPosition.pos;
        if (num != 0U)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        ProtoWriter.AppendExtensionData(formationPosition, writer);
    }

    /// <summary>
    /// Reads card by merging into the existing value through ReadPBCardWarrior. pos is overwritten
    /// by the last field 2 seen.
    /// </summary>
    protected static object ReadPBCardWarriorFormationPosition(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PBCardWarriorFormationPosition();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    object obj1 = obj;
                    PBCardWarrior instance = ((PBCardWarriorFormationPosition)obj).card;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    PBCardWarrior pbCardWarrior = (PBCardWarrior)ReadPBCardWarrior(instance, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (pbCardWarrior != null)
                    {
                        ((PBCardWarriorFormationPosition)obj1).card = pbCardWarrior;
                        continue;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new PBCardWarriorFormationPosition();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ((PBCardWarriorFormationPosition)obj).pos = reader.ReadUInt32();
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new PBCardWarriorFormationPosition();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    continue;
            }
        if (obj == null)
        {
            obj = new PBCardWarriorFormationPosition();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes key as field 1 when it is neither null nor empty, and val as field 2 when it is
    /// non-zero.
    /// </summary>
    protected static void WritePBCDKeyCondition(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBCDKeyCondition))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBCDKeyCondition), obj.GetType());
        
        PBCDKeyCondition pbcdKeyCondition = obj as PBCDKeyCondition;
        string str = pbcdKeyCondition.key;
        if (str != null && str != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(str, writer);
        }
        uint num = pbcdKeyCondition.val;
        if (num != 0U)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        ProtoWriter.AppendExtensionData(pbcdKeyCondition, writer);
    }

    /// <summary>
    /// Reads key as field 1 and val as field 2. A field absent from the stream leaves its property
    /// at the value it had on the instance passed in or created here.
    /// </summary>
    protected static object ReadPBCDKeyCondition(object obj, ProtoReader reader)
    {
        int key;
        while ((key = reader.ReadFieldHeader()) > 0)
            switch (key)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new PBCDKeyCondition();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    object obj1 = obj;
                    // ReadString consumes the length-prefixed UTF-8 payload of this field.
                    string str = reader.ReadString();
                    if (str != null)
                    {
                        ((PBCDKeyCondition)obj1).key = str;
                        continue;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new PBCDKeyCondition();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    ((PBCDKeyCondition)obj).val = reader.ReadUInt32();
                    continue;
                default:
                    if (obj == null)
                    {
                        obj = new PBCDKeyCondition();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    continue;
            }
        if (obj == null)
        {
            obj = new PBCDKeyCondition();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
}
