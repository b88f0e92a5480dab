/*
 * Converts several game data message types to and from the protocol buffer wire format for a
 * protobuf-net TypeModel. Each Write method puts a field header before each value, skips members
 * that hold zero, false or null, and ends by writing back any stored unknown fields. Each Read
 * method loops over field headers until the reader reports none left and switches on the field
 * number. Nested messages sit between StartSubItem and EndSubItem, so the inner Read or Write call
 * handles only its own bytes. For data to survive a round trip, the field numbers and wire types a
 * Write method uses must match the cases in the Read method for the same type.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel
{
        /// <summary>
        /// Builds a PBInstanceActiveIncomeRate from the reader, or merges into the instance passed
        /// in. Field 1 overwrites play_behavior. Field 2 merges into the existing incom_rate
        /// sub-message. Field 3 appends ids to a list. The method returns the object even when the
        /// message had no fields.
        /// </summary>
        protected static object ReadPBInstanceActiveIncomeRate(object value, ProtoReader source)
        {
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
            // stops at the right boundary whether this is the top-level object or a nested one.
            while (source.ReadFieldHeader() > 0){
                switch (source.FieldNumber){
                case 1:
                    // The instance is created only when the first field arrives and no object was
                    // passed in. NoteObject registers it with the reader right away so that
                    // reference tracking sees the same object that the later fields fill in.
                    if (value == null){
                        value = new global::data.PBInstanceActiveIncomeRate();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceActiveIncomeRate)value).play_behavior = source.ReadUInt32();
                    continue;
                case 2:
                    if (value == null){
                        value = new global::data.PBInstanceActiveIncomeRate();
                        ProtoReader.NoteObject(value, source);}
                    // The owning object is kept in a local so the nested read can't change which
                    // object gets the result. The current incom_rate is handed to
                    // ReadPBActiveIncomeRate, which lets a repeated field 2 merge into the earlier
                    // value instead of replacing it.
                    object __inst_recursed_1 = value;
                    global::data.PBActiveIncomeRate __sub_recursed_1 = ((global::data.PBInstanceActiveIncomeRate)value).incom_rate;
                    // StartSubItem limits the reader to the length-prefixed bytes of the nested
                    // message. EndSubItem then returns to the outer message, so the loop at the
                    // top continues with the next outer field.
                    SubItemToken subToken1 = ProtoReader.StartSubItem(source);
                    global::data.PBActiveIncomeRate __instance_recursed_1 = (global::data.PBActiveIncomeRate)ReadPBActiveIncomeRate(__sub_recursed_1, source);
                    ProtoReader.EndSubItem(subToken1, source);
                    // incom_rate is assigned only when the nested reader gives back a non-null
                    // object, so a null result keeps whatever value was already there.
                    if (__instance_recursed_1 != null) ((global::data.PBInstanceActiveIncomeRate)__inst_recursed_1).incom_rate = __instance_recursed_1;
                    continue;
                case 3:
                    if (value == null){
                        value = new global::data.PBInstanceActiveIncomeRate();
                        ProtoReader.NoteObject(value, source);}
                    // Ids are added to the list already on the object, so a second occurrence of
                    // field 3 adds entries after the first ones instead of replacing them.
                    System.Collections.Generic.List<uint> __items_recursed_0 = ((global::data.PBInstanceActiveIncomeRate)value).instance_id;
                    if(__items_recursed_0 == null) __items_recursed_0 = new System.Collections.Generic.List<uint>();
                    // Repeated uint values can arrive in two forms. Unpacked values are separate
                    // varints, each with its own tag, and take the first branch. Packed values are
                    // one length-delimited block (wire type String) and take the else branch. For
                    // example, ids 1 and 2 unpacked are 18 01 18 02, and packed are 1A 02 01 02.
                    if((source.WireType) != WireType.String) {
                        var obj5 = __items_recursed_0;
                        int field5 = source.FieldNumber;
                        // The header that got us into this case has already been read, so the
                        // first value is read before TryReadFieldHeader is checked. The loop then
                        // keeps reading while the next header is also field 3, and stops at the
                        // first header for any other field without consuming it.
                        do {
                            obj5.Add((uint)source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(field5));
                    }
                    else {
                        SubItemToken token5 = ProtoReader.StartSubItem(source);
                        // Inside the packed block, HasSubValue reports whether any bytes of the
                        // length prefix are left. With the prefix 02 in the example, it reads the
                        // varints 01 and 02 and then stops.
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            __items_recursed_0.Add((uint)source.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(token5, source);
                    }
                    continue;
                // Field numbers with no case are kept as extension data instead of being dropped,
                // so a Write call can send them out again unchanged. The object must implement
                // IExtensible, or the cast throws.
                default:
                    if(value == null){
                        value = new global::data.PBInstanceActiveIncomeRate();
                        ProtoReader.NoteObject(value, source);}
                    source.AppendExtensionData((IExtensible)value);
                    continue;
                }
            }
            // A message with no fields at all, or with no object passed in, still gives a fresh
            // default instance. The caller always gets a usable PBInstanceActiveIncomeRate back.
            if(value == null){
                value = new global::data.PBInstanceActiveIncomeRate();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes id as field 1 and reset_timestamp as field 2, both as varints, and then any
        /// stored unknown fields. For example, id 5 with reset_timestamp 0 produces only 08 05.
        /// </summary>
        protected static void WritePBInstanceAdventure(object value, ProtoWriter dest)
        {
            // The check requires the exact type, not a subclass. Any derived object makes
            // ThrowUnexpectedSubtype throw before any bytes are written, because its extra members
            // could not be written.
            if(value.GetType() != typeof(data.PBInstanceAdventure)){ThrowUnexpectedSubtype(typeof(data.PBInstanceAdventure), value.GetType());} data.PBInstanceAdventure obj = value as data.PBInstanceAdventure;
            // Zero is the default that the read side gives an unset field, so leaving it out keeps
            // the output short and still reads back as the same value.
            if(obj.id != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.id, dest);
            }
            if(obj.reset_timestamp != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.reset_timestamp, dest);
            }
            // Unknown fields kept by the matching Read method are written last. Data from newer
            // senders therefore survives this read and write cycle.
            ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }

        /// <summary>
        /// Fills id from field 1 and reset_timestamp from field 2. A later occurrence of the same
        /// field overwrites the earlier one. Any other field goes into extension data, and an empty
        /// message returns a default PBInstanceAdventure.
        /// </summary>
        protected static object ReadPBInstanceAdventure(object value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0){
                switch (source.FieldNumber){
                case 1:
                    if (value == null){
                        value = new global::data.PBInstanceAdventure();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceAdventure)value).id = source.ReadUInt32();
                    continue;
                case 2:
                    if (value == null){
                        value = new global::data.PBInstanceAdventure();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceAdventure)value).reset_timestamp = source.ReadUInt32();
                    continue;
                default:
                    if(value == null){
                        value = new global::data.PBInstanceAdventure();
                        ProtoReader.NoteObject(value, source);}
                    source.AppendExtensionData((IExtensible)value);
                    continue;
                }
            }
            if(value == null){
                value = new global::data.PBInstanceAdventure();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes each entry of roles as its own field 1 record, with a length-prefixed PBJoustInfo
        /// body. Entries are written in list order, then any stored unknown fields follow.
        /// </summary>
        protected static void WritePBInstanceJoust(object value, ProtoWriter dest)
        {
            if(value.GetType() != typeof(data.PBInstanceJoust)){ThrowUnexpectedSubtype(typeof(data.PBInstanceJoust), value.GetType());} data.PBInstanceJoust obj = value as data.PBInstanceJoust;
            // A null roles list writes nothing for field 1. On reading, that looks the same as an
            // empty list.
            if(obj.roles != null)
            {
                System.Collections.Generic.List<global::data.PBJoustInfo> __iter_recursed_9 = obj.roles;
                if(__iter_recursed_9 != null){
                    foreach(data.PBJoustInfo p in __iter_recursed_9)
                    {
                        // Every element gets its own header, which is the unpacked form for
                        // repeated messages. Messages can't be packed, so ReadPBInstanceJoust
                        // expects exactly this layout.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        // StartSubItem opens a length-prefixed block for p, and EndSubItem closes
                        // it once WritePBJoustInfo has written p's fields, so the reader knows
                        // where each element ends.
                        SubItemToken token__sub_recursed_9 = ProtoWriter.StartSubItem(p, dest);
                        WritePBJoustInfo(p, dest);
                        ProtoWriter.EndSubItem(token__sub_recursed_9, dest);

                    }
                }
            }
            ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }

        /// <summary>
        /// Rebuilds a PBInstanceJoust by appending one PBJoustInfo per field 1 record to the roles
        /// list, keeping the order they arrive in. Other fields go to extension data.
        /// </summary>
        protected static object ReadPBInstanceJoust(object value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0){
                switch (source.FieldNumber){
                case 1:
                    if (value == null){
                        value = new global::data.PBInstanceJoust();
                        ProtoReader.NoteObject(value, source);}
                    System.Collections.Generic.List<global::data.PBJoustInfo> __sub_recursed_9 = ((global::data.PBInstanceJoust)value).roles;
                    if(__sub_recursed_9 == null) __sub_recursed_9 = new System.Collections.Generic.List<global::data.PBJoustInfo>();
                    // The field number is saved so that TryReadFieldHeader can pull in any further
                    // field 1 records that follow right after, all in a single pass of this case.
                    int fieldNumber9 = source.FieldNumber;
                    do {
                        var subvalue9 = __sub_recursed_9;
                        SubItemToken __sub_recursed_9_3 = ProtoReader.StartSubItem(source);
                        // The element reader gets null, so each record becomes a new PBJoustInfo
                        // instead of merging into a previous element.
                        global::data.PBJoustInfo __instance_recursed_9 = (global::data.PBJoustInfo)ReadPBJoustInfo(null, source);
                        ProtoReader.EndSubItem(__sub_recursed_9_3, source);
                        // The element is added right after its sub-item is closed. For example,
                        // three back-to-back field 1 records give three list entries in that
                        // order.
                        subvalue9.Add(__instance_recursed_9);

                    }
                    while(source.TryReadFieldHeader(fieldNumber9));
                    continue;
                default:
                    if(value == null){
                        value = new global::data.PBInstanceJoust();
                        ProtoReader.NoteObject(value, source);}
                    source.AppendExtensionData((IExtensible)value);
                    continue;
                }
            }
            if(value == null){
                value = new global::data.PBInstanceJoust();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes id as field 1 and num as field 2, as varints, leaving out any that are zero, then
        /// appends stored unknown fields.
        /// </summary>
        protected static void WritePBInstanceLootFragment(object value, ProtoWriter dest)
        {
            if(value.GetType() != typeof(data.PBInstanceLootFragment)){ThrowUnexpectedSubtype(typeof(data.PBInstanceLootFragment), value.GetType());} data.PBInstanceLootFragment obj = value as data.PBInstanceLootFragment;
            if(obj.id != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.id, dest);
            }
            if(obj.num != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.num, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }

        /// <summary>
        /// Reads id from field 1 and num from field 2 into a new or given PBInstanceLootFragment. A
        /// field that appears twice keeps its last value.
        /// </summary>
        protected static object ReadPBInstanceLootFragment(object value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0){
                switch (source.FieldNumber){
                case 1:
                    if (value == null){
                        value = new global::data.PBInstanceLootFragment();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceLootFragment)value).id = source.ReadUInt32();
                    continue;
                case 2:
                    if (value == null){
                        value = new global::data.PBInstanceLootFragment();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceLootFragment)value).num = source.ReadUInt32();
                    continue;
                default:
                    if(value == null){
                        value = new global::data.PBInstanceLootFragment();
                        ProtoReader.NoteObject(value, source);}
                    source.AppendExtensionData((IExtensible)value);
                    continue;
                }
            }
            if(value == null){
                value = new global::data.PBInstanceLootFragment();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes map_id as field 1, then one length-prefixed PBInstanceMonsterStars per entry of
        /// monsters_star as field 2, then rewarded as field 3, then stored unknown fields.
        /// </summary>
        protected static void WritePBInstanceMapMonster(object value, ProtoWriter dest)
        {
            if(value.GetType() != typeof(data.PBInstanceMapMonster)){ThrowUnexpectedSubtype(typeof(data.PBInstanceMapMonster), value.GetType());} data.PBInstanceMapMonster obj = value as data.PBInstanceMapMonster;
            if(obj.map_id != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.map_id, dest);
            }
            if(obj.monsters_star != null)
            {
                System.Collections.Generic.List<global::data.PBInstanceMonsterStars> __iter_recursed_7 = obj.monsters_star;
                if(__iter_recursed_7 != null){
                    foreach(data.PBInstanceMonsterStars p in __iter_recursed_7)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                        SubItemToken token__sub_recursed_7 = ProtoWriter.StartSubItem(p, dest);
                        WritePBInstanceMonsterStars(p, dest);
                        ProtoWriter.EndSubItem(token__sub_recursed_7, dest);

                    }
                }
            }
            // rewarded is written only when true, as header 18 and byte 01. False is the default
            // on reading, so leaving it out loses nothing.
            if(obj.rewarded == true)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(obj.rewarded, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }

        /// <summary>
        /// Reads map_id, appends monsters_star entries, and sets rewarded. Other fields go to
        /// extension data, and an empty input yields a default PBInstanceMapMonster.
        /// </summary>
        protected static object ReadPBInstanceMapMonster(object value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0){
                switch (source.FieldNumber){
                case 1:
                    if (value == null){
                        value = new global::data.PBInstanceMapMonster();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceMapMonster)value).map_id = source.ReadUInt32();
                    continue;
                case 2:
                    if (value == null){
                        value = new global::data.PBInstanceMapMonster();
                        ProtoReader.NoteObject(value, source);}
                    System.Collections.Generic.List<global::data.PBInstanceMonsterStars> __sub_recursed_7 = ((global::data.PBInstanceMapMonster)value).monsters_star;
                    if(__sub_recursed_7 == null) __sub_recursed_7 = new System.Collections.Generic.List<global::data.PBInstanceMonsterStars>();
                    // As with roles in PBInstanceJoust, consecutive field 2 records are read in
                    // one go. Each becomes a new PBInstanceMonsterStars, because null is passed to
                    // the element reader.
                    int fieldNumber7 = source.FieldNumber;
                    do {
                        var subvalue7 = __sub_recursed_7;
                        SubItemToken __sub_recursed_7_3 = ProtoReader.StartSubItem(source);
                        global::data.PBInstanceMonsterStars __instance_recursed_7 = (global::data.PBInstanceMonsterStars)ReadPBInstanceMonsterStars(null, source);
                        ProtoReader.EndSubItem(__sub_recursed_7_3, source);
                        subvalue7.Add(__instance_recursed_7);

                    }
                    while(source.TryReadFieldHeader(fieldNumber7));
                    continue;
                // A varint of 0 reads as false and any other value as true. The last field 3 in
                // the message wins.
                case 3:
                    if (value == null){
                        value = new global::data.PBInstanceMapMonster();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceMapMonster)value).rewarded = source.ReadBoolean();
                    continue;
                default:
                    if(value == null){
                        value = new global::data.PBInstanceMapMonster();
                        ProtoReader.NoteObject(value, source);}
                    source.AppendExtensionData((IExtensible)value);
                    continue;
                }
            }
            if(value == null){
                value = new global::data.PBInstanceMapMonster();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes id, kill_times and kill_counts as fields 1 to 3, each only when it is not zero.
        /// For example, id 7 with kill_counts 2 produces 08 07 18 02.
        /// </summary>
        protected static void WritePBInstanceMonster(object value, ProtoWriter dest)
        {
            if(value.GetType() != typeof(data.PBInstanceMonster)){ThrowUnexpectedSubtype(typeof(data.PBInstanceMonster), value.GetType());} data.PBInstanceMonster obj = value as data.PBInstanceMonster;
            if(obj.id != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.id, dest);
            }
            if(obj.kill_times != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.kill_times, dest);
            }
            if(obj.kill_counts != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.kill_counts, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }

        /// <summary>
        /// Reads fields 1 to 3 into id, kill_times and kill_counts. A field that is missing keeps
        /// whatever value the target object already had.
        /// </summary>
        protected static object ReadPBInstanceMonster(object value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0){
                switch (source.FieldNumber){
                case 1:
                    if (value == null){
                        value = new global::data.PBInstanceMonster();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceMonster)value).id = source.ReadUInt32();
                    continue;
                case 2:
                    if (value == null){
                        value = new global::data.PBInstanceMonster();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceMonster)value).kill_times = source.ReadUInt32();
                    continue;
                case 3:
                    if (value == null){
                        value = new global::data.PBInstanceMonster();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceMonster)value).kill_counts = source.ReadUInt32();
                    continue;
                default:
                    if(value == null){
                        value = new global::data.PBInstanceMonster();
                        ProtoReader.NoteObject(value, source);}
                    source.AppendExtensionData((IExtensible)value);
                    continue;
                }
            }
            if(value == null){
                value = new global::data.PBInstanceMonster();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes id, additional_kill_times and buy_times as varint fields 1, 2 and 3, skipping
        /// zeros, then appends stored unknown fields.
        /// </summary>
        protected static void WritePBInstanceMonsterAdditionKillTimes(object value, ProtoWriter dest)
        {
            if(value.GetType() != typeof(data.PBInstanceMonsterAdditionKillTimes)){ThrowUnexpectedSubtype(typeof(data.PBInstanceMonsterAdditionKillTimes), value.GetType());} data.PBInstanceMonsterAdditionKillTimes obj = value as data.PBInstanceMonsterAdditionKillTimes;
            if(obj.id != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.id, dest);
            }
            if(obj.additional_kill_times != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.additional_kill_times, dest);
            }
            if(obj.buy_times != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.buy_times, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }

        /// <summary>
        /// Reads the three counters back by field number. Fields may come in any order, because
        /// each header is matched on its own in the switch.
        /// </summary>
        protected static object ReadPBInstanceMonsterAdditionKillTimes(object value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0){
                switch (source.FieldNumber){
                case 1:
                    if (value == null){
                        value = new global::data.PBInstanceMonsterAdditionKillTimes();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceMonsterAdditionKillTimes)value).id = source.ReadUInt32();
                    continue;
                case 2:
                    if (value == null){
                        value = new global::data.PBInstanceMonsterAdditionKillTimes();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceMonsterAdditionKillTimes)value).additional_kill_times = source.ReadUInt32();
                    continue;
                case 3:
                    if (value == null){
                        value = new global::data.PBInstanceMonsterAdditionKillTimes();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceMonsterAdditionKillTimes)value).buy_times = source.ReadUInt32();
                    continue;
                default:
                    if(value == null){
                        value = new global::data.PBInstanceMonsterAdditionKillTimes();
                        ProtoReader.NoteObject(value, source);}
                    source.AppendExtensionData((IExtensible)value);
                    continue;
                }
            }
            if(value == null){
                value = new global::data.PBInstanceMonsterAdditionKillTimes();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes id as field 1 and stars as field 2, skipping zeros. WritePBInstanceMapMonster
        /// calls this for each element of its repeated field 2.
        /// </summary>
        protected static void WritePBInstanceMonsterStars(object value, ProtoWriter dest)
        {
            if(value.GetType() != typeof(data.PBInstanceMonsterStars)){ThrowUnexpectedSubtype(typeof(data.PBInstanceMonsterStars), value.GetType());} data.PBInstanceMonsterStars obj = value as data.PBInstanceMonsterStars;
            if(obj.id != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.id, dest);
            }
            if(obj.stars != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.stars, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }

        /// <summary>
        /// Reads one PBInstanceMonsterStars. When ReadPBInstanceMapMonster calls it, the reader is
        /// already limited to the element's length prefix, so the loop stops at the end of the
        /// element.
        /// </summary>
        protected static object ReadPBInstanceMonsterStars(object value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0){
                switch (source.FieldNumber){
                case 1:
                    if (value == null){
                        value = new global::data.PBInstanceMonsterStars();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceMonsterStars)value).id = source.ReadUInt32();
                    continue;
                case 2:
                    if (value == null){
                        value = new global::data.PBInstanceMonsterStars();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceMonsterStars)value).stars = source.ReadUInt32();
                    continue;
                default:
                    if(value == null){
                        value = new global::data.PBInstanceMonsterStars();
                        ProtoReader.NoteObject(value, source);}
                    source.AppendExtensionData((IExtensible)value);
                    continue;
                }
            }
            if(value == null){
                value = new global::data.PBInstanceMonsterStars();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes the three PBInstance members as fields 1, 2 and 3. Each goes in its own
        /// length-prefixed block through WritePBInstance, and a null member is left out.
        /// </summary>
        protected static void WritePBInstances(object value, ProtoWriter dest)
        {
            if(value.GetType() != typeof(data.PBInstances)){ThrowUnexpectedSubtype(typeof(data.PBInstances), value.GetType());} data.PBInstances obj = value as data.PBInstances;
            // Each member is checked on its own, so for example only hard_instance can be written,
            // as field 2, while the others are absent.
            if(obj.normal_instance != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token_normal_instance = ProtoWriter.StartSubItem(obj.normal_instance, dest);
                WritePBInstance(obj.normal_instance, dest);
                ProtoWriter.EndSubItem(token_normal_instance, dest);
            }
            if(obj.hard_instance != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token_hard_instance = ProtoWriter.StartSubItem(obj.hard_instance, dest);
                WritePBInstance(obj.hard_instance, dest);
                ProtoWriter.EndSubItem(token_hard_instance, dest);
            }
            if(obj.hero_instance != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken token_hero_instance = ProtoWriter.StartSubItem(obj.hero_instance, dest);
                WritePBInstance(obj.hero_instance, dest);
                ProtoWriter.EndSubItem(token_hero_instance, dest);
            }
            // Unknown fields come after the three sub-messages, the same as in the other Write
            // methods.
            ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }

        /// <summary>
        /// Reads up to three PBInstance sub-messages. Each is merged into the value already stored
        /// for its field, so a repeated field number adds to that value instead of replacing it.
        /// </summary>
        protected static object ReadPBInstances(object value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0){
                switch (source.FieldNumber){
                case 1:
                    if (value == null){
                        value = new global::data.PBInstances();
                        ProtoReader.NoteObject(value, source);}
                    // As in case 2 of ReadPBInstanceActiveIncomeRate, the current normal_instance
                    // goes to ReadPBInstance for merging. It is replaced only when a non-null
                    // result comes back.
                    object __inst_recursed_8 = value;
                    global::data.PBInstance __sub_recursed_8 = ((global::data.PBInstances)value).normal_instance;
                    SubItemToken subToken8 = ProtoReader.StartSubItem(source);
                    global::data.PBInstance __instance_recursed_8 = (global::data.PBInstance)ReadPBInstance(__sub_recursed_8, source);
                    ProtoReader.EndSubItem(subToken8, source);
                    if (__instance_recursed_8 != null) ((global::data.PBInstances)__inst_recursed_8).normal_instance = __instance_recursed_8;
                    continue;
                case 2:
                    if (value == null){
                        value = new global::data.PBInstances();
                        ProtoReader.NoteObject(value, source);}
                    // Same as case 1, for hard_instance on field 2, with its own sub-item token so
                    // the nested reads stay balanced.
                    object __inst_recursed_9 = value;
                    global::data.PBInstance __sub_recursed_9 = ((global::data.PBInstances)value).hard_instance;
                    SubItemToken subToken9 = ProtoReader.StartSubItem(source);
                    global::data.PBInstance __instance_recursed_9 = (global::data.PBInstance)ReadPBInstance(__sub_recursed_9, source);
                    ProtoReader.EndSubItem(subToken9, source);
                    if (__instance_recursed_9 != null) ((global::data.PBInstances)__inst_recursed_9).hard_instance = __instance_recursed_9;
                    continue;
                case 3:
                    if (value == null){
                        value = new global::data.PBInstances();
                        ProtoReader.NoteObject(value, source);}
                    // Same as case 1, for hero_instance on field 3.
                    object __inst_recursed_10 = value;
                    global::data.PBInstance __sub_recursed_10 = ((global::data.PBInstances)value).hero_instance;
                    SubItemToken subToken10 = ProtoReader.StartSubItem(source);
                    global::data.PBInstance __instance_recursed_10 = (global::data.PBInstance)ReadPBInstance(__sub_recursed_10, source);
                    ProtoReader.EndSubItem(subToken10, source);
                    if (__instance_recursed_10 != null) ((global::data.PBInstances)__inst_recursed_10).hero_instance = __instance_recursed_10;
                    continue;
                default:
                    if(value == null){
                        value = new global::data.PBInstances();
                        ProtoReader.NoteObject(value, source);}
                    source.AppendExtensionData((IExtensible)value);
                    continue;
                }
            }
            if(value == null){
                value = new global::data.PBInstances();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes id as field 1 and star as field 2, as varints, leaving out zero values, then
        /// stored unknown fields.
        /// </summary>
        protected static void WritePBInstanceStarInfo(object value, ProtoWriter dest)
        {
            if(value.GetType() != typeof(data.PBInstanceStarInfo)){ThrowUnexpectedSubtype(typeof(data.PBInstanceStarInfo), value.GetType());} data.PBInstanceStarInfo obj = value as data.PBInstanceStarInfo;
            if(obj.id != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.id, dest);
            }
            if(obj.star != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.star, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }

        /// <summary>
        /// Reads id and star by field number into a new or given PBInstanceStarInfo. Unknown fields
        /// are kept for the next write.
        /// </summary>
        protected static object ReadPBInstanceStarInfo(object value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0){
                switch (source.FieldNumber){
                case 1:
                    if (value == null){
                        value = new global::data.PBInstanceStarInfo();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceStarInfo)value).id = source.ReadUInt32();
                    continue;
                case 2:
                    if (value == null){
                        value = new global::data.PBInstanceStarInfo();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBInstanceStarInfo)value).star = source.ReadUInt32();
                    continue;
                default:
                    if(value == null){
                        value = new global::data.PBInstanceStarInfo();
                        ProtoReader.NoteObject(value, source);}
                    source.AppendExtensionData((IExtensible)value);
                    continue;
                }
            }
            if(value == null){
                value = new global::data.PBInstanceStarInfo();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes id as field 1 and val as field 2, skipping zero values. Because val is a uint, a
        /// value of 0 is never sent and is read back as the default.
        /// </summary>
        protected static void WritePBIntRoleVar(object value, ProtoWriter dest)
        {
            if(value.GetType() != typeof(data.PBIntRoleVar)){ThrowUnexpectedSubtype(typeof(data.PBIntRoleVar), value.GetType());} data.PBIntRoleVar obj = value as data.PBIntRoleVar;
            if(obj.id != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.id, dest);
            }
            if(obj.val != ((uint)0))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(obj.val, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }

        /// <summary>
        /// Reads id from field 1 and val from field 2. Any other field number is stored as
        /// extension data on the object.
        /// </summary>
        protected static object ReadPBIntRoleVar(object value, ProtoReader source)
        {
            while (source.ReadFieldHeader() > 0){
                switch (source.FieldNumber){
                case 1:
                    if (value == null){
                        value = new global::data.PBIntRoleVar();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBIntRoleVar)value).id = source.ReadUInt32();
                    continue;
                case 2:
                    if (value == null){
                        value = new global::data.PBIntRoleVar();
                        ProtoReader.NoteObject(value, source);}
                    ((global::data.PBIntRoleVar)value).val = source.ReadUInt32();
                    continue;
                default:
                    if(value == null){
                        value = new global::data.PBIntRoleVar();
                        ProtoReader.NoteObject(value, source);}
                    source.AppendExtensionData((IExtensible)value);
                    continue;
                }
            }
            // An empty message still produces a PBIntRoleVar, with id and val left at their
            // defaults.
            if(value == null){
                value = new global::data.PBIntRoleVar();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

}
