/*
 * Converts several game data messages to and from the protocol buffer wire format through
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each Write method checks the exact runtime
 * type and emits only fields whose values are not zero, false or null. It writes nested messages
 * as length-prefixed sub-items by calling the matching Write method between StartSubItem and
 * EndSubItem, then replays stored unknown fields. Each Read method loops over field headers until
 * none remain, creates its message lazily and dispatches by field number, recursing into the
 * matching Read methods, so field numbers on both sides must stay paired.
 */
#pragma warning disable 1591, 0612
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Writes the three repeated message fields in field-number order 1, 2, 3. Each element gets
    /// its own header and length prefix, so a list of three heroes becomes three separate field-1
    /// records rather than one block. A null list and an empty list both produce no bytes, so a
    /// reader cannot tell them apart.
    /// </summary>
    protected static void WritePBSwordArenaDB(object obj, ProtoWriter writer)
    {
        // The test is for the exact type, not assignability: a subclass instance is rejected
        // through ThrowUnexpectedSubtype because only the fields listed here would be written. A
        // null obj fails here on GetType, so callers must pass a non-null message.
        if (obj.GetType() != typeof(data.PBSwordArenaDB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSwordArenaDB), obj.GetType());
        }
        data.PBSwordArenaDB message = obj as data.PBSwordArenaDB;
        {
            List<data.PBHero> heros = message.heros;
            if (heros != null)
            {
                List<data.PBHero> list = heros;
                int index = 0;
                // Count is read once before the loop, so the list must not be changed while it is
                // being written.
                int count = list.Count;
                while (index < count)
                {
                    data.PBHero item = list[index];
                    // WireType.String marks a length-delimited record; for field 1 the header byte
                    // is (1 << 3) | 2 = 0x0A.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem returns a token marking where the element body begins, so
                    // EndSubItem can fill in the body's byte length once WritePBHero has finished.
                    // The three calls must stay in this order and stay balanced, or later lengths
                    // and offsets are wrong.
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    WritePBHero(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                    index += 1;
                }
            }
        }
        {
            List<data.PBUIntPair> integrals = message.integrals;
            if (integrals != null)
            {
                List<data.PBUIntPair> list = integrals;
                int index = 0;
                int count = list.Count;
                while (index < count)
                {
                    data.PBUIntPair item = list[index];
                    // Same per-element pattern as field 1; the header byte for field 2 with a
                    // length-delimited body is (2 << 3) | 2 = 0x12.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    WritePBUIntPair(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                    index += 1;
                }
            }
        }
        {
            List<data.PBSwordArenaLastRank> lastRanks = message.last_ranks;
            if (lastRanks != null)
            {
                List<data.PBSwordArenaLastRank> list = lastRanks;
                int index = 0;
                int count = list.Count;
                while (index < count)
                {
                    data.PBSwordArenaLastRank item = list[index];
                    // Header byte for field 3 is (3 << 3) | 2 = 0x1A; each last-rank body is
                    // produced by WritePBSwordArenaLastRank below.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    WritePBSwordArenaLastRank(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                    index += 1;
                }
            }
        }
        // Unknown fields kept from an earlier read are written after the known ones, so fields
        // this code does not handle survive a read-then-write cycle.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Merges into obj when one is passed, otherwise builds a new message. The return value is the
    /// filled instance, which callers must use because obj may have been null on entry.
    /// </summary>
    protected static object ReadPBSwordArenaDB(object obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the stream or of the current sub-item, which
        // ends the loop; when called for a nested message, the length limit set by the caller's
        // StartSubItem is what stops it.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // The message is created only when a field arrives, and NoteObject registers it
                // with the reader straight after construction so reference tracking can resolve it
                // while its fields are still being filled.
                if (obj == null)
                {
                    data.PBSwordArenaDB created = new data.PBSwordArenaDB();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // When the message already holds a list, decoded heroes are appended after its
                // existing entries, matching protobuf's rule that repeated fields concatenate when
                // merged.
                List<data.PBHero> list = (obj as data.PBSwordArenaDB).heros;
                if (list == null)
                {
                    list = new List<data.PBHero>();
                }
                // The field number is kept so TryReadFieldHeader at the bottom consumes the next
                // header only if it has the same number. A run of, say, three consecutive field-1
                // records is read in this one pass, and any other header is left for the outer
                // while loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<data.PBHero> target = list;
                    // StartSubItem limits reading to the element's length prefix, so the nested
                    // read loop in ReadPBHero ends at the element boundary instead of running into
                    // the next field; EndSubItem then returns to the outer limit.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing null makes each element a fresh PBHero instead of merging into an
                    // earlier one.
                    data.PBHero item = (data.PBHero) ReadPBHero(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else if (field == 2)
            {
                if (obj == null)
                {
                    data.PBSwordArenaDB created = new data.PBSwordArenaDB();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Records of one repeated field need not be adjacent: if field 2 entries are split
                // by a field 3 entry, the outer loop returns to this branch for the second run and
                // keeps adding.
                List<data.PBUIntPair> list = (obj as data.PBSwordArenaDB).integrals;
                if (list == null)
                {
                    list = new List<data.PBUIntPair>();
                }
                // As with field 1, consecutive field-2 records are drained here before control
                // goes back to the outer loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<data.PBUIntPair> target = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBUIntPair item = (data.PBUIntPair) ReadPBUIntPair(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else if (field == 3)
            {
                if (obj == null)
                {
                    data.PBSwordArenaDB created = new data.PBSwordArenaDB();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Elements for last_ranks follow the same append and per-element sub-item pattern
                // as the two fields above.
                List<data.PBSwordArenaLastRank> list = (obj as data.PBSwordArenaDB).last_ranks;
                if (list == null)
                {
                    list = new List<data.PBSwordArenaLastRank>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<data.PBSwordArenaLastRank> target = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // ReadPBSwordArenaLastRank below is given null, so it creates and returns a
                    // new instance for every element.
                    data.PBSwordArenaLastRank item = (data.PBSwordArenaLastRank) ReadPBSwordArenaLastRank(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                // Any field number other than 1 to 3 is not dropped but copied into the message's
                // extension data, from where AppendExtensionData in the writer emits it again.
                if (obj == null)
                {
                    data.PBSwordArenaDB created = new data.PBSwordArenaDB();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj as data.PBSwordArenaDB);
            }
        }
        // Reached when the payload holds no fields at all, such as a zero-length sub-item for an
        // all-default message: a new default instance is still returned, so callers never get null
        // back.
        if (obj == null)
        {
            data.PBSwordArenaDB created = new data.PBSwordArenaDB();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes two scalar fields and one nested message, each only when it differs from its default.
    /// </summary>
    protected static void WritePBSwordArenaHistory(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBSwordArenaHistory))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSwordArenaHistory), obj.GetType());
        }
        data.PBSwordArenaHistory message = obj as data.PBSwordArenaHistory;
        {
            uint time = message.time;
            // Zero is skipped: a time of 0 writes nothing, and on read the field keeps whatever
            // value the target already holds, which for a new instance is 0.
            if (time != 0)
            {
                // Variant means a base-128 varint: header byte (1 << 3) | 0 = 0x08, then the value
                // in 7-bit groups, lowest first, so 300 is written as 0xAC 0x02.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(time, writer);
            }
        }
        {
            uint challenger = message.challenger;
            if (challenger != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(challenger, writer);
            }
        }
        {
            data.PBFightProcedure fightProcedure = message.fight_procedure;
            // A null fight_procedure writes nothing; a non-null one with every field at default
            // still writes a header and a zero length prefix, so the object's presence is kept on
            // the wire.
            if (fightProcedure != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(fightProcedure, writer);
                WritePBFightProcedure(fightProcedure, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads time, challenger and the nested fight procedure into obj or into a new history,
    /// keeping unknown fields for re-writing.
    /// </summary>
    protected static object ReadPBSwordArenaHistory(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Scalar fields overwrite: if field 1 appears twice in the input, the later value
            // wins.
            if (field == 1)
            {
                if (obj == null)
                {
                    data.PBSwordArenaHistory created = new data.PBSwordArenaHistory();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaHistory).time = reader.ReadUInt32();
            }
            else if (field == 2)
            {
                if (obj == null)
                {
                    data.PBSwordArenaHistory created = new data.PBSwordArenaHistory();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaHistory).challenger = reader.ReadUInt32();
            }
            else if (field == 3)
            {
                if (obj == null)
                {
                    data.PBSwordArenaHistory created = new data.PBSwordArenaHistory();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                object owner = obj as data.PBSwordArenaHistory;
                // The current fight_procedure is passed in so that a second field-3 record merges
                // into the same nested object, as protobuf requires for a singular message field,
                // instead of replacing it.
                data.PBFightProcedure existing = (obj as data.PBSwordArenaHistory).fight_procedure;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                data.PBFightProcedure value = (data.PBFightProcedure)ReadPBFightProcedure(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                // The result is assigned only when it is non-null, so the existing reference is
                // left as it was otherwise.
                if (value != null)
                {
                    (owner as data.PBSwordArenaHistory).fight_procedure = value;
                }
            }
            else
            {
                if (obj == null)
                {
                    data.PBSwordArenaHistory created = new data.PBSwordArenaHistory();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Field numbers other than 1 to 3 go to the extension data instead of being
                // discarded.
                reader.AppendExtensionData(obj as data.PBSwordArenaHistory);
            }
        }
        // An empty payload still yields a default history instance.
        if (obj == null)
        {
            data.PBSwordArenaHistory created = new data.PBSwordArenaHistory();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes op_time, two repeated PBUIntPair lists and history_highest_rank. The two lists share
    /// an element type and differ only by field number (2 and 3), so swapping those numbers would
    /// silently move data between today_exchange_ids and exchange_ids.
    /// </summary>
    protected static void WritePBSwordArenaInfos(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBSwordArenaInfos))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSwordArenaInfos), obj.GetType());
        }
        data.PBSwordArenaInfos message = obj as data.PBSwordArenaInfos;
        {
            uint opTime = message.op_time;
            // An op_time of 0 is omitted, the same as if the field had never been set.
            if (opTime != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(opTime, writer);
            }
        }
        {
            List<data.PBUIntPair> todayExchangeIds = message.today_exchange_ids;
            if (todayExchangeIds != null)
            {
                List<data.PBUIntPair> list = todayExchangeIds;
                int index = 0;
                int count = list.Count;
                while (index < count)
                {
                    data.PBUIntPair item = list[index];
                    // Each today_exchange_ids entry is its own field-2 record with header byte
                    // 0x12 and a length prefix filled in by EndSubItem.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    WritePBUIntPair(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                    index += 1;
                }
            }
        }
        {
            List<data.PBUIntPair> exchangeIds = message.exchange_ids;
            if (exchangeIds != null)
            {
                List<data.PBUIntPair> list = exchangeIds;
                int index = 0;
                int count = list.Count;
                while (index < count)
                {
                    data.PBUIntPair item = list[index];
                    // Field 3 uses header byte 0x1A; an empty or null exchange_ids list writes
                    // nothing.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    WritePBUIntPair(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                    index += 1;
                }
            }
        }
        {
            uint historyHighestRank = message.history_highest_rank;
            if (historyHighestRank != 0)
            {
                // Header byte for field 4 as a varint is (4 << 3) | 0 = 0x20.
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(historyHighestRank, writer);
            }
        }
        // Unknown fields from an earlier read are written back after field 4.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads the arena info fields into obj or into a new instance and returns whichever was
    /// filled.
    /// </summary>
    protected static object ReadPBSwordArenaInfos(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    data.PBSwordArenaInfos created = new data.PBSwordArenaInfos();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaInfos).op_time = reader.ReadUInt32();
            }
            else if (field == 2)
            {
                if (obj == null)
                {
                    data.PBSwordArenaInfos created = new data.PBSwordArenaInfos();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // When today_exchange_ids already exists, incoming pairs are appended after its
                // current entries rather than replacing them.
                List<data.PBUIntPair> list = (obj as data.PBSwordArenaInfos).today_exchange_ids;
                if (list == null)
                {
                    list = new List<data.PBUIntPair>();
                }
                // Consecutive field-2 records are consumed here; the first header with another
                // number falls back to the outer loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<data.PBUIntPair> target = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBUIntPair item = (data.PBUIntPair) ReadPBUIntPair(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else if (field == 3)
            {
                if (obj == null)
                {
                    data.PBSwordArenaInfos created = new data.PBSwordArenaInfos();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Same append pattern as field 2, but filling exchange_ids.
                List<data.PBUIntPair> list = (obj as data.PBSwordArenaInfos).exchange_ids;
                if (list == null)
                {
                    list = new List<data.PBUIntPair>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<data.PBUIntPair> target = list;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    data.PBUIntPair item = (data.PBUIntPair) ReadPBUIntPair(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else if (field == 4)
            {
                // Field 4 is a plain scalar, so a later occurrence overwrites an earlier one.
                if (obj == null)
                {
                    data.PBSwordArenaInfos created = new data.PBSwordArenaInfos();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaInfos).history_highest_rank = reader.ReadUInt32();
            }
            else
            {
                if (obj == null)
                {
                    data.PBSwordArenaInfos created = new data.PBSwordArenaInfos();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Unrecognised field numbers are stored as extension data on the message.
                reader.AppendExtensionData(obj as data.PBSwordArenaInfos);
            }
        }
        if (obj == null)
        {
            data.PBSwordArenaInfos created = new data.PBSwordArenaInfos();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes up to three varint fields. When all three are 0 and there is no extension data,
    /// nothing is written here, so as an element of last_ranks it becomes just a field-3 header and
    /// a zero length byte.
    /// </summary>
    protected static void WritePBSwordArenaLastRank(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBSwordArenaLastRank))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSwordArenaLastRank), obj.GetType());
        }
        data.PBSwordArenaLastRank message = obj as data.PBSwordArenaLastRank;
        {
            uint id = message.id;
            // An id of 0 is not written, so on read id keeps its prior value, which for a freshly
            // created element is 0.
            if (id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(id, writer);
            }
        }
        {
            uint lastRank = message.last_rank;
            if (lastRank != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(lastRank, writer);
            }
        }
        {
            uint attackedById = message.attacked_by_id;
            if (attackedById != 0)
            {
                // Header byte for field 3 as a varint is (3 << 3) | 0 = 0x18.
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(attackedById, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Called with null for each last_ranks element, so it normally creates the instance itself on
    /// the first field or at the end.
    /// </summary>
    protected static object ReadPBSwordArenaLastRank(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // Lazy creation and NoteObject registration as in the other readers, repeated in
                // each branch because any field may arrive first.
                if (obj == null)
                {
                    data.PBSwordArenaLastRank created = new data.PBSwordArenaLastRank();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaLastRank).id = reader.ReadUInt32();
            }
            else if (field == 2)
            {
                if (obj == null)
                {
                    data.PBSwordArenaLastRank created = new data.PBSwordArenaLastRank();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaLastRank).last_rank = reader.ReadUInt32();
            }
            else if (field == 3)
            {
                if (obj == null)
                {
                    data.PBSwordArenaLastRank created = new data.PBSwordArenaLastRank();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaLastRank).attacked_by_id = reader.ReadUInt32();
            }
            else
            {
                // Fields beyond 3 are copied into extension data, not skipped.
                if (obj == null)
                {
                    data.PBSwordArenaLastRank created = new data.PBSwordArenaLastRank();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj as data.PBSwordArenaLastRank);
            }
        }
        // A zero-length element body ends up here and produces a default last-rank entry, which
        // still gets added to the list.
        if (obj == null)
        {
            data.PBSwordArenaLastRank created = new data.PBSwordArenaLastRank();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes a boolean and four unsigned fields, each only when it is not false or 0.
    /// </summary>
    protected static void WritePBSwordArenaRewardInfo(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBSwordArenaRewardInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSwordArenaRewardInfo), obj.GetType());
        }
        data.PBSwordArenaRewardInfo message = obj as data.PBSwordArenaRewardInfo;
        {
            bool hasRank = message.has_rank;
            // has_rank is written only when true, as header byte 0x08 followed by the single byte
            // 1; false and absent look the same on the wire.
            if (hasRank)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(hasRank, writer);
            }
        }
        {
            uint currentRank = message.current_rank;
            if (currentRank != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(currentRank, writer);
            }
        }
        {
            // As a varint, any value of 2^28 (268435456) or more takes five bytes, while small
            // values take one.
            uint lastBalanceTimestamp = message.last_balance_timestamp;
            if (lastBalanceTimestamp != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(lastBalanceTimestamp, writer);
            }
        }
        {
            // current_credits of 0 is left out, so reading back into an existing object keeps its
            // old credits.
            uint currentCredits = message.current_credits;
            if (currentCredits != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(currentCredits, writer);
            }
        }
        {
            uint bestRank = message.best_rank;
            if (bestRank != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(bestRank, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads the reward fields into obj or a new instance; each scalar branch overwrites, so the
    /// last occurrence of a field number wins.
    /// </summary>
    protected static object ReadPBSwordArenaRewardInfo(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // Field 1 is decoded with ReadBoolean, matching the WriteBoolean used on the
                // writing side.
                if (obj == null)
                {
                    data.PBSwordArenaRewardInfo created = new data.PBSwordArenaRewardInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaRewardInfo).has_rank = reader.ReadBoolean();
            }
            else if (field == 2)
            {
                if (obj == null)
                {
                    data.PBSwordArenaRewardInfo created = new data.PBSwordArenaRewardInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaRewardInfo).current_rank = reader.ReadUInt32();
            }
            else if (field == 3)
            {
                if (obj == null)
                {
                    data.PBSwordArenaRewardInfo created = new data.PBSwordArenaRewardInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaRewardInfo).last_balance_timestamp = reader.ReadUInt32();
            }
            else if (field == 4)
            {
                if (obj == null)
                {
                    data.PBSwordArenaRewardInfo created = new data.PBSwordArenaRewardInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaRewardInfo).current_credits = reader.ReadUInt32();
            }
            else if (field == 5)
            {
                if (obj == null)
                {
                    data.PBSwordArenaRewardInfo created = new data.PBSwordArenaRewardInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSwordArenaRewardInfo).best_rank = reader.ReadUInt32();
            }
            else
            {
                // Field numbers above 5 are kept as extension data.
                if (obj == null)
                {
                    data.PBSwordArenaRewardInfo created = new data.PBSwordArenaRewardInfo();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj as data.PBSwordArenaRewardInfo);
            }
        }
        // With no fields in the input, a default instance is returned.
        if (obj == null)
        {
            data.PBSwordArenaRewardInfo created = new data.PBSwordArenaRewardInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes five unsigned varint fields. Because x and y are uint, coordinates cannot be
    /// negative, and a coordinate of 0 is not written at all.
    /// </summary>
    protected static void WritePBSyncChangeMapCoordinate(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBSyncChangeMapCoordinate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSyncChangeMapCoordinate), obj.GetType());
        }
        data.PBSyncChangeMapCoordinate message = obj as data.PBSyncChangeMapCoordinate;
        {
            uint roleId = message.role_id;
            if (roleId != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(roleId, writer);
            }
        }
        {
            uint mapId = message.map_id;
            if (mapId != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(mapId, writer);
            }
        }
        {
            uint x = message.x;
            // An x of 0 is skipped, so when this data is read into an existing object, that
            // object's earlier x is kept rather than reset to 0.
            if (x != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(x, writer);
            }
        }
        {
            uint y = message.y;
            if (y != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(y, writer);
            }
        }
        {
            uint gmPro = message.gm_pro;
            if (gmPro != 0)
            {
                // Header byte for field 5 as a varint is (5 << 3) | 0 = 0x28.
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(gmPro, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads the five coordinate fields into obj or a new instance; fields missing from the input
    /// leave the target's current values in place.
    /// </summary>
    protected static object ReadPBSyncChangeMapCoordinate(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    data.PBSyncChangeMapCoordinate created = new data.PBSyncChangeMapCoordinate();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSyncChangeMapCoordinate).role_id = reader.ReadUInt32();
            }
            else if (field == 2)
            {
                if (obj == null)
                {
                    data.PBSyncChangeMapCoordinate created = new data.PBSyncChangeMapCoordinate();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSyncChangeMapCoordinate).map_id = reader.ReadUInt32();
            }
            else if (field == 3)
            {
                if (obj == null)
                {
                    data.PBSyncChangeMapCoordinate created = new data.PBSyncChangeMapCoordinate();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSyncChangeMapCoordinate).x = reader.ReadUInt32();
            }
            else if (field == 4)
            {
                if (obj == null)
                {
                    data.PBSyncChangeMapCoordinate created = new data.PBSyncChangeMapCoordinate();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSyncChangeMapCoordinate).y = reader.ReadUInt32();
            }
            else if (field == 5)
            {
                if (obj == null)
                {
                    data.PBSyncChangeMapCoordinate created = new data.PBSyncChangeMapCoordinate();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSyncChangeMapCoordinate).gm_pro = reader.ReadUInt32();
            }
            else
            {
                // Field numbers above 5 are copied into extension data.
                if (obj == null)
                {
                    data.PBSyncChangeMapCoordinate created = new data.PBSyncChangeMapCoordinate();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj as data.PBSyncChangeMapCoordinate);
            }
        }
        // An empty payload still returns a new instance with all five fields at 0.
        if (obj == null)
        {
            data.PBSyncChangeMapCoordinate created = new data.PBSyncChangeMapCoordinate();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes role_id and map_id as varints, omitting either when it is 0, and then any stored
    /// unknown fields.
    /// </summary>
    protected static void WritePBSyncDeleteFromMap(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBSyncDeleteFromMap))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSyncDeleteFromMap), obj.GetType());
        }
        data.PBSyncDeleteFromMap message = obj as data.PBSyncDeleteFromMap;
        {
            uint roleId = message.role_id;
            if (roleId != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(roleId, writer);
            }
        }
        {
            uint mapId = message.map_id;
            if (mapId != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(mapId, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads role_id and map_id; both are overwritten by their last occurrence in the input.
    /// </summary>
    protected static object ReadPBSyncDeleteFromMap(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    data.PBSyncDeleteFromMap created = new data.PBSyncDeleteFromMap();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSyncDeleteFromMap).role_id = reader.ReadUInt32();
            }
            else if (field == 2)
            {
                if (obj == null)
                {
                    data.PBSyncDeleteFromMap created = new data.PBSyncDeleteFromMap();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                (obj as data.PBSyncDeleteFromMap).map_id = reader.ReadUInt32();
            }
            else
            {
                // Any field other than 1 or 2 is stored as extension data.
                if (obj == null)
                {
                    data.PBSyncDeleteFromMap created = new data.PBSyncDeleteFromMap();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj as data.PBSyncDeleteFromMap);
            }
        }
        if (obj == null)
        {
            data.PBSyncDeleteFromMap created = new data.PBSyncDeleteFromMap();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes the single nested quest_task as a length-delimited field 1 (header byte 0x0A) only
    /// when it is non-null.
    /// </summary>
    protected static void WritePBTask(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBTask))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBTask), obj.GetType());
        }
        data.PBTask message = obj as data.PBTask;
        {
            data.PBQuestTask questTask = message.quest_task;
            if (questTask != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(questTask, writer);
                WritePBQuestTask(questTask, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a task whose only known field is the nested quest_task, merging into any task already
    /// passed in.
    /// </summary>
    protected static object ReadPBTask(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    data.PBTask created = new data.PBTask();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                object owner = obj as data.PBTask;
                // The existing quest_task is handed to ReadPBQuestTask so repeated field-1 records
                // merge into one object instead of the last one replacing it.
                data.PBQuestTask existing = (obj as data.PBTask).quest_task;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                data.PBQuestTask value = (data.PBQuestTask)ReadPBQuestTask(existing, reader);
                ProtoReader.EndSubItem(token, reader);
                // The nested result replaces the reference only when non-null.
                if (value != null)
                {
                    (owner as data.PBTask).quest_task = value;
                }
            }
            else
            {
                // Unrecognised fields are kept on the task as extension data.
                if (obj == null)
                {
                    data.PBTask created = new data.PBTask();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj as data.PBTask);
            }
        }
        // A task with no fields in the input is still returned as a new default instance.
        if (obj == null)
        {
            data.PBTask created = new data.PBTask();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes template_id and num as varint fields 1 and 2 and then any stored unknown fields; an
    /// item whose id and num are both 0 and has no extension data writes no bytes.
    /// </summary>
    protected static void WritePBTemplateItem(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBTemplateItem))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBTemplateItem), obj.GetType());
        }
        data.PBTemplateItem message = obj as data.PBTemplateItem;
        {
            uint templateId = message.template_id;
            if (templateId != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(templateId, writer);
            }
        }
        {
            uint num = message.num;
            // A num of 0 is omitted, so on read it stays at the target's existing value.
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num, writer);
            }
        }
        // Extension data is written last, after both known fields.
        ProtoWriter.AppendExtensionData(message, writer);
    }

}
