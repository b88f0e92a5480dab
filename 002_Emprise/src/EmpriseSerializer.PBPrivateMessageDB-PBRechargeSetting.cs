/*
 * Encodes and decodes several message classes from the data namespace by hand, as static routines
 * on a protobuf-net TypeModel. Each writer checks the object's exact class, emits every field that
 * differs from its default with a field header and wire type, and wraps nested messages in
 * sub-item tokens around the nested type's writer. Each reader loops over field headers, creates
 * its target on the first field when none was passed, and dispatches by field number. Readers
 * merge nested messages into existing values and keep unrecognised numbers as extension data. A
 * type's writer and reader must agree on every field number and wire type.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a PBPrivateMessageDB from the reader's current message, merging into obj when one is
    /// given and otherwise building a fresh instance; the result is never null. Fields 1 to 5 are
    /// unsigned varints stored straight into their members, field 6 is a nested PBMessageDB read
    /// through ReadPBMessageDB, and any other number is kept as extension data.
    /// </summary>
    protected static object ReadPBPrivateMessageDB(object obj, ProtoBuf.ProtoReader protoReader) {
        int fieldNumber;

        // ReadFieldHeader returns 0 once the current message or sub-item has no more bytes, which
        // ends the loop. Each case here consumes exactly one value, so the reader sits on the next
        // header when the loop repeats.
        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                // The null check is repeated in every case because any field may arrive first. The
                // instance is created on the first field seen and reused for the rest. For
                // example, the bytes 0x08 0x2A land here and set type to 42.
                case 1:
                    if (obj == null)
                    {
                        data.PBPrivateMessageDB tempObj1 = new data.PBPrivateMessageDB();
                        // Registers the newly created instance with the reader before any value is
                        // stored in it.
                        ProtoReader.NoteObject(tempObj1, protoReader);
                        obj = tempObj1;
                    }
                    ((data.PBPrivateMessageDB)obj).type = protoReader.ReadUInt32();
                    continue;

                case 2:
                    if (obj == null)
                    {
                        data.PBPrivateMessageDB tempObj2 = new data.PBPrivateMessageDB();
                        ProtoReader.NoteObject(tempObj2, protoReader);
                        obj = tempObj2;
                    }
                    ((data.PBPrivateMessageDB)obj).sub_type = protoReader.ReadUInt32();
                    continue;

                case 3:
                    if (obj == null)
                    {
                        data.PBPrivateMessageDB tempObj3 = new data.PBPrivateMessageDB();
                        ProtoReader.NoteObject(tempObj3, protoReader);
                        obj = tempObj3;
                    }
                    ((data.PBPrivateMessageDB)obj).time_stamp = protoReader.ReadUInt32();
                    continue;

                // Every scalar case overwrites its member, so if the same field number appears
                // twice in one message, the last value read wins.
                case 4:
                    if (obj == null)
                    {
                        data.PBPrivateMessageDB tempObj4 = new data.PBPrivateMessageDB();
                        ProtoReader.NoteObject(tempObj4, protoReader);
                        obj = tempObj4;
                    }
                    ((data.PBPrivateMessageDB)obj).seq = protoReader.ReadUInt32();
                    continue;

                case 5:
                    if (obj == null)
                    {
                        data.PBPrivateMessageDB tempObj5 = new data.PBPrivateMessageDB();
                        ProtoReader.NoteObject(tempObj5, protoReader);
                        obj = tempObj5;
                    }
                    ((data.PBPrivateMessageDB)obj).sender = protoReader.ReadUInt32();
                    continue;

                // Field 6 carries a length-delimited PBMessageDB. The current msg is passed to
                // ReadPBMessageDB so incoming data merges into an existing message. StartSubItem
                // and EndSubItem confine the nested read to the embedded bytes. msg is replaced
                // only when a non-null result comes back, so a null return keeps the old
                // reference.
                case 6:
                    if (obj == null)
                    {
                        data.PBPrivateMessageDB tempObj6 = new data.PBPrivateMessageDB();
                        ProtoReader.NoteObject(tempObj6, protoReader);
                        obj = tempObj6;
                    }
                    { object owner = obj; data.PBMessageDB val = ((data.PBPrivateMessageDB)obj).msg; ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoReader.StartSubItem(protoReader); val = (data.PBMessageDB)ReadPBMessageDB(val, protoReader); ProtoBuf.ProtoReader.EndSubItem(stoken, protoReader); if (val != null) ((data.PBPrivateMessageDB)owner).msg = val; }
                    continue;

                // An unknown field number is not dropped: AppendExtensionData stores the raw field
                // on the object so it can be written back out later. The cast requires
                // PBPrivateMessageDB to implement IExtensible, or it throws here.
                default:
                    if (obj == null)
                    {
                        data.PBPrivateMessageDB tempObj7 = new data.PBPrivateMessageDB();
                        ProtoReader.NoteObject( tempObj7, protoReader);
                        obj = tempObj7;
                    }
                    protoReader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }

        // An empty payload never enters the loop, so the instance is created here. Callers
        // therefore always get an object, with every member at the default its constructor leaves.
        if (obj == null)
        {
            data.PBPrivateMessageDB tempObj8 = new data.PBPrivateMessageDB();
            ProtoReader.NoteObject( tempObj8, protoReader);
            obj = tempObj8;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBQuestTask as up to three varint fields followed by its stored extension data.
    /// obj must be non-null, because obj.GetType() runs before anything else.
    /// </summary>
    protected static void WritePBQuestTask(object obj, ProtoBuf.ProtoWriter protoWriter) {
        // The comparison is on the exact runtime type, so a subclass of PBQuestTask is rejected
        // through ThrowUnexpectedSubtype instead of being written with this layout. Once the check
        // passes, the as cast below cannot produce null.
        if ((object) obj.GetType() != typeof (data.PBQuestTask))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (data.PBQuestTask), obj.GetType());
        data.PBQuestTask instance = obj as data.PBQuestTask;
        uint id = instance.id;
        // A zero id is omitted entirely. For id 300 the writer emits header 0x08 (field 1, varint)
        // followed by 0xAC 0x02. For id 0 no bytes are written, and a reader leaves id at whatever
        // value its instance already holds.
        if (id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(id, protoWriter);
        }
        uint param = instance.param;
        if (param != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(param, protoWriter);
        }
        bool established = instance.established;
        // Only true is written, as header 0x18 followed by 0x01. False produces no bytes, so the
        // reader's instance keeps its existing established value.
        if (established)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteBoolean(established, protoWriter);
        }
        // Unknown fields captured when the object was read are appended after the known ones, so
        // they survive a read, modify and write cycle.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, protoWriter);
    }

    /// <summary>
    /// Reverses WritePBQuestTask: fields 1 and 2 fill id and param as varints, field 3 is read as a
    /// boolean, and unmatched numbers are kept as extension data. A field absent from the stream is
    /// never assigned, which is how the zero and false values the writer skipped come back as the
    /// instance's defaults.
    /// </summary>
    protected static object ReadPBQuestTask(object obj, ProtoBuf.ProtoReader protoReader) {
        int fieldNumber;

        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        data.PBQuestTask tempObj1 = new data.PBQuestTask();
                        ProtoReader.NoteObject(tempObj1, protoReader);
                        obj = tempObj1;
                    }
                    ((data.PBQuestTask)obj).id = protoReader.ReadUInt32();
                    continue;

                case 2:
                    if (obj == null)
                    {
                        data.PBQuestTask tempObj2 = new data.PBQuestTask();
                        ProtoReader.NoteObject(tempObj2, protoReader);
                        obj = tempObj2;
                    }
                    ((data.PBQuestTask)obj).param = protoReader.ReadUInt32();
                    continue;

                // ReadBoolean consumes a varint, so this case relies on the writer emitting field
                // 3 with WireType.Variant.
                case 3:
                    if (obj == null)
                    {
                        data.PBQuestTask tempObj3 = new data.PBQuestTask();
                        ProtoReader.NoteObject(tempObj3, protoReader);
                        obj = tempObj3;
                    }
                    ((data.PBQuestTask)obj).established = protoReader.ReadBoolean();
                    continue;

                default:
                    if (obj == null)
                    {
                        data.PBQuestTask tempObj4 = new data.PBQuestTask();
                        ProtoReader.NoteObject( tempObj4, protoReader);
                        obj = tempObj4;
                    }
                    protoReader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
            }

        // Reached for a message with no fields, so a non-null PBQuestTask is returned even from
        // zero bytes.
        if (obj == null)
        {
            data.PBQuestTask tempObj5 = new data.PBQuestTask();
            ProtoReader.NoteObject( tempObj5, protoReader);
            obj = tempObj5;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBRank as a repeated field 1 of nested PBStatisitics messages, one tagged entry
    /// per list element in list order. A null or empty statistics list writes nothing for field 1.
    /// </summary>
    protected static void WritePBRank(object obj, ProtoBuf.ProtoWriter protoWriter) {
        if ((object) obj.GetType() != typeof (data.PBRank))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (data.PBRank), obj.GetType());
        data.PBRank instance = obj as data.PBRank;
        if (instance.statistics != null)
        {
            var items = instance.statistics;
            for (int index = 0; index < items.Count; ++index)
            {
                data.PBStatisitics pbStatisitics = items[index];
                // Each element gets its own header with WireType.String, meaning length-delimited.
                // StartSubItem and EndSubItem bracket the body written by WritePBStatisitics so
                // its length can be emitted, and they must stay paired around the nested write.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(pbStatisitics, protoWriter);
                WritePBStatisitics(pbStatisitics, protoWriter);
                ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, protoWriter);
    }

    /// <summary>
    /// Decodes a PBRank. Field 1 collects PBStatisitics entries, and every other number goes to
    /// extension data.
    /// </summary>
    protected static object ReadPBRank(object obj, ProtoBuf.ProtoReader protoReader) {
        int fieldNumber;

        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        data.PBRank tempObj1 = new data.PBRank();
                        ProtoReader.NoteObject(tempObj1, protoReader);
                        obj = tempObj1;
                    }
                    // Fetches the list from the instance, creating a new List when the member
                    // holds none.
                    var list = ((data.PBRank)obj).statistics;
                    if (list == null)
                        list = new System.Collections.Generic.List<data.PBStatisitics>();
                    // Remembers the field number that started this run, so the loop below can keep
                    // consuming back-to-back entries with the same number without returning to the
                    // outer switch.
                    int repeatedField = protoReader.FieldNumber;
                    // Each pass reads one element. ReadPBStatisitics receives null, so every
                    // element is a new object, and the sub-item token keeps it within its own
                    // length. TryReadFieldHeader moves on only when the next header carries the
                    // same number. Three consecutive field-1 entries give three Add calls in one
                    // visit, while entries separated by another field re-enter this case later.
                    do
                    {
                        System.Collections.Generic.List<data.PBStatisitics> target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
                        data.PBStatisitics pbStatisitics;
                        pbStatisitics = (data.PBStatisitics)ReadPBStatisitics(null, protoReader);
                        ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
                        target.Add(pbStatisitics);
                    }
                    while (protoReader.TryReadFieldHeader(repeatedField));
                    continue;

                default:
                    if (obj == null)
                    {
                        data.PBRank tempObj2 = new data.PBRank();
                        ProtoReader.NoteObject( tempObj2, protoReader);
                        obj = tempObj2;
                    }
                    protoReader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
            }

        // A PBRank with no fields in the stream is still returned as a new instance here.
        if (obj == null)
        {
            data.PBRank tempObj3 = new data.PBRank();
            ProtoReader.NoteObject( tempObj3, protoReader);
            obj = tempObj3;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBRankingListInfo as two optional varints, num in field 1 and id in field 2, each
    /// skipped when zero, followed by its extension data.
    /// </summary>
    protected static void WritePBRankingListInfo(object obj, ProtoBuf.ProtoWriter protoWriter) {
        if ((object) obj.GetType() != typeof (data.PBRankingListInfo))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (data.PBRankingListInfo), obj.GetType());
        data.PBRankingListInfo instance = obj as data.PBRankingListInfo;
        uint num = instance.num;
        // With num 5 and id 2, the output is 0x08 0x05 0x10 0x02. With both at zero, only
        // extension data, if any, is written.
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(num, protoWriter);
        }
        uint id = instance.id;
        if (id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(id, protoWriter);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, protoWriter);
    }

    /// <summary>
    /// Decodes a PBRankingListInfo. Field 1 goes to num, field 2 goes to id, and other numbers are
    /// kept as extension data. The result is never null.
    /// </summary>
    protected static object ReadPBRankingListInfo(object obj, ProtoBuf.ProtoReader protoReader) {
        int fieldNumber;

        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        data.PBRankingListInfo tempObj1 = new data.PBRankingListInfo();
                        ProtoReader.NoteObject(tempObj1, protoReader);
                        obj = tempObj1;
                    }
                    ((data.PBRankingListInfo)obj).num = protoReader.ReadUInt32();
                    continue;

                // Here id is field 2, whereas PBQuestTask puts its id in field 1, so the two
                // types' bytes are not interchangeable.
                case 2:
                    if (obj == null)
                    {
                        data.PBRankingListInfo tempObj2 = new data.PBRankingListInfo();
                        ProtoReader.NoteObject(tempObj2, protoReader);
                        obj = tempObj2;
                    }
                    ((data.PBRankingListInfo)obj).id = protoReader.ReadUInt32();
                    continue;

                default:
                    if (obj == null)
                    {
                        data.PBRankingListInfo tempObj3 = new data.PBRankingListInfo();
                        ProtoReader.NoteObject( tempObj3, protoReader);
                        obj = tempObj3;
                    }
                    protoReader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
            }

        if (obj == null)
        {
            data.PBRankingListInfo tempObj4 = new data.PBRankingListInfo();
            ProtoReader.NoteObject( tempObj4, protoReader);
            obj = tempObj4;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBRankingListInfos as a repeated field 1 holding one nested PBRankingListInfo per
    /// list element. Each element passes through WritePBRankingListInfo, so its exact-type check
    /// applies per element, and a subclass instance in the list throws.
    /// </summary>
    protected static void WritePBRankingListInfos(object obj, ProtoBuf.ProtoWriter protoWriter) {
        if ((object) obj.GetType() != typeof (data.PBRankingListInfos))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (data.PBRankingListInfos), obj.GetType());
        data.PBRankingListInfos instance = obj as data.PBRankingListInfos;
        if (instance.infos != null)
        {
            var items = instance.infos;
            for (int index = 0; index < items.Count; ++index)
            {
                data.PBRankingListInfo pbRankingListInfo = items[index];
                // Each entry has its own field-1 header with WireType.String. Its bytes are framed
                // between the StartSubItem and EndSubItem calls around the nested writer.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, protoWriter);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(pbRankingListInfo, protoWriter);
                WritePBRankingListInfo(pbRankingListInfo, protoWriter);
                ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, protoWriter);
    }

    /// <summary>
    /// Decodes a PBRankingListInfos. Field 1 builds up PBRankingListInfo elements, and other
    /// numbers are kept as extension data.
    /// </summary>
    protected static object ReadPBRankingListInfos(object obj, ProtoBuf.ProtoReader protoReader) {
        int fieldNumber;

        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        data.PBRankingListInfos tempObj1 = new data.PBRankingListInfos();
                        ProtoReader.NoteObject(tempObj1, protoReader);
                        obj = tempObj1;
                    }
                    var list = ((data.PBRankingListInfos)obj).infos;
                    if (list == null)
                        list = new System.Collections.Generic.List<data.PBRankingListInfo>();
                    // ReadPBRankingListInfo is called with null, so each element is a fresh
                    // object. That reader always returns an instance, so Add never receives null.
                    // The do-while keeps reading while the next header is also field 1.
                    int repeatedField = protoReader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<data.PBRankingListInfo> target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
                        data.PBRankingListInfo pbRankingListInfo;
                        pbRankingListInfo = (data.PBRankingListInfo)ReadPBRankingListInfo(null, protoReader);
                        ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
                        target.Add(pbRankingListInfo);
                    }
                    while (protoReader.TryReadFieldHeader(repeatedField));
                    continue;

                default:
                    if (obj == null)
                    {
                        data.PBRankingListInfos tempObj2 = new data.PBRankingListInfos();
                        ProtoReader.NoteObject( tempObj2, protoReader);
                        obj = tempObj2;
                    }
                    protoReader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
            }

        if (obj == null)
        {
            data.PBRankingListInfos tempObj3 = new data.PBRankingListInfos();
            ProtoReader.NoteObject( tempObj3, protoReader);
            obj = tempObj3;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBRechargeRewardPlanActivity: a nested base activity in field 1, three varints in
    /// fields 11 to 13, a nested loot reward in field 14, repeated PBUIntPair entries in field 15,
    /// and then extension data. Fields are emitted in ascending number order.
    /// </summary>
    protected static void WritePBRechargeRewardPlanActivity(object obj, ProtoBuf.ProtoWriter protoWriter) {
        if ((object) obj.GetType() != typeof (data.PBRechargeRewardPlanActivity))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (data.PBRechargeRewardPlanActivity), obj.GetType());
        data.PBRechargeRewardPlanActivity instance = obj as data.PBRechargeRewardPlanActivity;
        // A null base_activity is skipped. Otherwise it is framed as a length-delimited sub-item
        // and written by WritePBBaseActivity.
        data.PBBaseActivity pbBaseActivity = instance.base_activity;
        if (pbBaseActivity != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem( pbBaseActivity, protoWriter);
            WritePBBaseActivity(pbBaseActivity, protoWriter);
            ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
        }
        uint limit = instance.limit;
        // Field 11 needs a header of (11 << 3) | 0 = 88, or 0x58, so a limit of 10 is written as
        // 0x58 0x0A. A zero limit is not written.
        if (limit != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(limit, protoWriter);
        }
        uint planRewardTimes = instance.plan_reward_times;
        if (planRewardTimes != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(planRewardTimes, protoWriter);
        }
        uint planRewardInterval = instance.plan_reward_interval;
        if (planRewardInterval != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(planRewardInterval, protoWriter);
        }
        // The nested reward uses header (14 << 3) | 2 = 114, or 0x72, and is omitted when null.
        data.PBLootReward pbLootReward = instance.reward;
        if (pbLootReward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem( pbLootReward, protoWriter);
            WritePBLootReward(pbLootReward, protoWriter);
            ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
        }
        // Each recharge pair becomes its own field-15 entry with header (15 << 3) | 2 = 122, or
        // 0x7A. A null or empty list adds nothing.
        if (instance.recharges != null)
        {
            var items = instance.recharges;
            for (int index = 0; index < items.Count; ++index)
            {
                data.PBUIntPair pbuIntPair = items[index];
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, protoWriter);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(pbuIntPair, protoWriter);
                WritePBUIntPair(pbuIntPair, protoWriter);
                ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, protoWriter);
    }

    /// <summary>
    /// Decodes a PBRechargeRewardPlanActivity. It merges nested field 1 and field 14 into existing
    /// values, stores fields 11 to 13 as varints, reads field 15 as a run of PBUIntPair entries,
    /// and keeps any other number as extension data.
    /// </summary>
    protected static object ReadPBRechargeRewardPlanActivity(object obj, ProtoBuf.ProtoReader protoReader) {
        int fieldNumber;

        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                // The current base_activity is handed to ReadPBBaseActivity so fields merge into
                // it. It is replaced only by a non-null result.
                case 1:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanActivity tempObj1 = new data.PBRechargeRewardPlanActivity();
                        ProtoReader.NoteObject(tempObj1, protoReader);
                        obj = tempObj1;
                    }
                    { object owner = obj; data.PBBaseActivity val = ((data.PBRechargeRewardPlanActivity)obj).base_activity; ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoReader.StartSubItem(protoReader); val = (data.PBBaseActivity)ReadPBBaseActivity(val, protoReader); ProtoBuf.ProtoReader.EndSubItem(stoken, protoReader); if (val != null) ((data.PBRechargeRewardPlanActivity)owner).base_activity = val; }
                    continue;

                // Numbers 2 to 10 have no case here, so they fall to default and are kept as
                // extension data.
                case 11:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanActivity tempObj2 = new data.PBRechargeRewardPlanActivity();
                        ProtoReader.NoteObject(tempObj2, protoReader);
                        obj = tempObj2;
                    }
                    ((data.PBRechargeRewardPlanActivity)obj).limit = protoReader.ReadUInt32();
                    continue;

                case 12:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanActivity tempObj3 = new data.PBRechargeRewardPlanActivity();
                        ProtoReader.NoteObject(tempObj3, protoReader);
                        obj = tempObj3;
                    }
                    ((data.PBRechargeRewardPlanActivity)obj).plan_reward_times = protoReader.ReadUInt32();
                    continue;

                case 13:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanActivity tempObj4 = new data.PBRechargeRewardPlanActivity();
                        ProtoReader.NoteObject(tempObj4, protoReader);
                        obj = tempObj4;
                    }
                    ((data.PBRechargeRewardPlanActivity)obj).plan_reward_interval = protoReader.ReadUInt32();
                    continue;

                // The nested reward is handled like field 1: the existing value is merged into,
                // and a null result leaves the member unchanged.
                case 14:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanActivity tempObj5 = new data.PBRechargeRewardPlanActivity();
                        ProtoReader.NoteObject(tempObj5, protoReader);
                        obj = tempObj5;
                    }
                    { object owner = obj; data.PBLootReward val = ((data.PBRechargeRewardPlanActivity)obj).reward; ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoReader.StartSubItem(protoReader); val = (data.PBLootReward)ReadPBLootReward(val, protoReader); ProtoBuf.ProtoReader.EndSubItem(stoken, protoReader); if (val != null) ((data.PBRechargeRewardPlanActivity)owner).reward = val; }
                    continue;

                // The repeated field-15 run reads each PBUIntPair into a fresh object through
                // ReadPBUIntPair(null). It continues while the next header is also 15.
                case 15:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanActivity tempObj6 = new data.PBRechargeRewardPlanActivity();
                        ProtoReader.NoteObject(tempObj6, protoReader);
                        obj = tempObj6;
                    }
                    var list = ((data.PBRechargeRewardPlanActivity)obj).recharges;
                    if (list == null)
                        list = new System.Collections.Generic.List<data.PBUIntPair>();
                    int repeatedField = protoReader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<data.PBUIntPair> target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
                        data.PBUIntPair pbuIntPair;
                        pbuIntPair = (data.PBUIntPair)ReadPBUIntPair(null, protoReader);
                        ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
                        target.Add(pbuIntPair);
                    }
                    while (protoReader.TryReadFieldHeader(repeatedField));
                    continue;

                // Any number not handled above, including 2 to 10 and anything above 15, is stored
                // as extension data.
                default:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanActivity tempObj7 = new data.PBRechargeRewardPlanActivity();
                        ProtoReader.NoteObject( tempObj7, protoReader);
                        obj = tempObj7;
                    }
                    protoReader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
            }

        // Guarantees a non-null PBRechargeRewardPlanActivity when the stream had no fields.
        if (obj == null)
        {
            data.PBRechargeRewardPlanActivity tempObj8 = new data.PBRechargeRewardPlanActivity();
            ProtoReader.NoteObject( tempObj8, protoReader);
            obj = tempObj8;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBRechargeRewardPlanRewarding: five varints in fields 1 to 5, a nested loot reward
    /// in field 6 and a mail title string in field 7, each omitted at its default, followed by
    /// extension data.
    /// </summary>
    protected static void WritePBRechargeRewardPlanRewarding(object obj, ProtoBuf.ProtoWriter protoWriter) {
        if ((object) obj.GetType() != typeof (data.PBRechargeRewardPlanRewarding))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (data.PBRechargeRewardPlanRewarding), obj.GetType());
        data.PBRechargeRewardPlanRewarding instance = obj as data.PBRechargeRewardPlanRewarding;
        uint roleId = instance.role_id;
        if (roleId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(roleId, protoWriter);
        }
        uint planRewardTimes = instance.plan_reward_times;
        if (planRewardTimes != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(planRewardTimes, protoWriter);
        }
        uint curRewardTimes = instance.cur_reward_times;
        if (curRewardTimes != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(curRewardTimes, protoWriter);
        }
        uint rewardInterval = instance.reward_interval;
        if (rewardInterval != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(rewardInterval, protoWriter);
        }
        // The timestamp is a varint of seven bits per byte, so any value of 2^28 or more takes
        // five bytes. Zero is not written.
        uint nextRewardTimestamp = instance.next_reward_timestamp;
        if (nextRewardTimestamp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(nextRewardTimestamp, protoWriter);
        }
        // Field 6 is framed as a sub-item, with WritePBLootReward writing its body. A null reward
        // is skipped.
        data.PBLootReward pbLootReward = instance.reward;
        if (pbLootReward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem( pbLootReward, protoWriter);
            WritePBLootReward(pbLootReward, protoWriter);
            ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
        }
        // A null title and an empty title are both skipped, so a reader cannot tell them apart. A
        // title such as "Gift" goes out as header 0x3A, a length of 4 and then its four UTF-8
        // bytes.
        string mailTitle = instance.mail_title;
        if (mailTitle != null && mailTitle != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(mailTitle, protoWriter);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, protoWriter);
    }

    /// <summary>
    /// Decodes a PBRechargeRewardPlanRewarding. Fields 1 to 5 are varints, field 6 merges into the
    /// existing reward, field 7 is the mail title, and other numbers are kept as extension data.
    /// </summary>
    protected static object ReadPBRechargeRewardPlanRewarding(object obj, ProtoBuf.ProtoReader protoReader) {
        int fieldNumber;

        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanRewarding tempObj1 = new data.PBRechargeRewardPlanRewarding();
                        ProtoReader.NoteObject(tempObj1, protoReader);
                        obj = tempObj1;
                    }
                    ((data.PBRechargeRewardPlanRewarding)obj).role_id = protoReader.ReadUInt32();
                    continue;

                case 2:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanRewarding tempObj2 = new data.PBRechargeRewardPlanRewarding();
                        ProtoReader.NoteObject(tempObj2, protoReader);
                        obj = tempObj2;
                    }
                    ((data.PBRechargeRewardPlanRewarding)obj).plan_reward_times = protoReader.ReadUInt32();
                    continue;

                case 3:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanRewarding tempObj3 = new data.PBRechargeRewardPlanRewarding();
                        ProtoReader.NoteObject(tempObj3, protoReader);
                        obj = tempObj3;
                    }
                    ((data.PBRechargeRewardPlanRewarding)obj).cur_reward_times = protoReader.ReadUInt32();
                    continue;

                case 4:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanRewarding tempObj4 = new data.PBRechargeRewardPlanRewarding();
                        ProtoReader.NoteObject(tempObj4, protoReader);
                        obj = tempObj4;
                    }
                    ((data.PBRechargeRewardPlanRewarding)obj).reward_interval = protoReader.ReadUInt32();
                    continue;

                case 5:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanRewarding tempObj5 = new data.PBRechargeRewardPlanRewarding();
                        ProtoReader.NoteObject(tempObj5, protoReader);
                        obj = tempObj5;
                    }
                    ((data.PBRechargeRewardPlanRewarding)obj).next_reward_timestamp = protoReader.ReadUInt32();
                    continue;

                // The existing reward is passed in for merging and is overwritten only when
                // ReadPBLootReward returns non-null.
                case 6:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanRewarding tempObj6 = new data.PBRechargeRewardPlanRewarding();
                        ProtoReader.NoteObject(tempObj6, protoReader);
                        obj = tempObj6;
                    }
                    { object owner = obj; data.PBLootReward val = ((data.PBRechargeRewardPlanRewarding)obj).reward; ProtoBuf.SubItemToken stoken = ProtoBuf.ProtoReader.StartSubItem(protoReader); val = (data.PBLootReward)ReadPBLootReward(val, protoReader); ProtoBuf.ProtoReader.EndSubItem(stoken, protoReader); if (val != null) ((data.PBRechargeRewardPlanRewarding)owner).reward = val; }
                    continue;

                // The string is assigned only when ReadString returns non-null. A field-7 entry
                // with zero length carries no bytes for the title.
                case 7:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanRewarding tempObj7 = new data.PBRechargeRewardPlanRewarding();
                        ProtoReader.NoteObject(tempObj7, protoReader);
                        obj = tempObj7;
                    }
                    { object owner = obj; string val = protoReader.ReadString(); if (val != null) ((data.PBRechargeRewardPlanRewarding)owner).mail_title = val; }
                    continue;

                default:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanRewarding tempObj8 = new data.PBRechargeRewardPlanRewarding();
                        ProtoReader.NoteObject( tempObj8, protoReader);
                        obj = tempObj8;
                    }
                    protoReader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
            }

        // A message with no fields still yields a new PBRechargeRewardPlanRewarding here.
        if (obj == null)
        {
            data.PBRechargeRewardPlanRewarding tempObj9 = new data.PBRechargeRewardPlanRewarding();
            ProtoReader.NoteObject( tempObj9, protoReader);
            obj = tempObj9;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBRechargeRewardPlanRewardingDB as a repeated field 1 of nested rewarding records,
    /// one framed entry per list element, then extension data. Each element goes through
    /// WritePBRechargeRewardPlanRewarding and its exact-type check.
    /// </summary>
    protected static void WritePBRechargeRewardPlanRewardingDB(object obj, ProtoBuf.ProtoWriter protoWriter) {
        if ((object) obj.GetType() != typeof (data.PBRechargeRewardPlanRewardingDB))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (data.PBRechargeRewardPlanRewardingDB), obj.GetType());
        data.PBRechargeRewardPlanRewardingDB instance = obj as data.PBRechargeRewardPlanRewardingDB;
        if (instance.rewardings != null)
        {
            var items = instance.rewardings;
            for (int index = 0; index < items.Count; ++index)
            {
                data.PBRechargeRewardPlanRewarding rewarding = items[index];
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, protoWriter);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(rewarding, protoWriter);
                WritePBRechargeRewardPlanRewarding(rewarding, protoWriter);
                ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, protoWriter);
    }

    /// <summary>
    /// Decodes a PBRechargeRewardPlanRewardingDB. Field 1 is read as a run of rewarding records,
    /// and other numbers are kept as extension data.
    /// </summary>
    protected static object ReadPBRechargeRewardPlanRewardingDB(object obj, ProtoBuf.ProtoReader protoReader) {
        int fieldNumber;

        while ((fieldNumber = protoReader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanRewardingDB tempObj1 = new data.PBRechargeRewardPlanRewardingDB();
                        ProtoReader.NoteObject(tempObj1, protoReader);
                        obj = tempObj1;
                    }
                    var list = ((data.PBRechargeRewardPlanRewardingDB)obj).rewardings;
                    if (list == null)
                        list = new System.Collections.Generic.List<data.PBRechargeRewardPlanRewarding>();
                    // Consecutive field-1 entries are consumed in one visit. Each is read with a
                    // null target, so every record is a separate object even when two hold equal
                    // values.
                    int repeatedField = protoReader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<data.PBRechargeRewardPlanRewarding> target = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
                        data.PBRechargeRewardPlanRewarding rewarding;
                        rewarding = (data.PBRechargeRewardPlanRewarding)ReadPBRechargeRewardPlanRewarding(null, protoReader);
                        ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
                        target.Add(rewarding);
                    }
                    while (protoReader.TryReadFieldHeader(repeatedField));
                    continue;

                default:
                    if (obj == null)
                    {
                        data.PBRechargeRewardPlanRewardingDB tempObj2 = new data.PBRechargeRewardPlanRewardingDB();
                        ProtoReader.NoteObject( tempObj2, protoReader);
                        obj = tempObj2;
                    }
                    protoReader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
            }

        // Returns a new PBRechargeRewardPlanRewardingDB when the stream was empty.
        if (obj == null)
        {
            data.PBRechargeRewardPlanRewardingDB tempObj3 = new data.PBRechargeRewardPlanRewardingDB();
            ProtoReader.NoteObject( tempObj3, protoReader);
            obj = tempObj3;
        }
        return obj;
    }

    /// <summary>
    /// Encodes a PBRechargeSetting: varints for pay_id, client and gold, a 32-bit float for price,
    /// and strings for appstore_id and name. Each is skipped at zero, null or empty, and extension
    /// data follows.
    /// </summary>
    protected static void WritePBRechargeSetting(object obj, ProtoBuf.ProtoWriter protoWriter) {
        if ((object) obj.GetType() != typeof (data.PBRechargeSetting))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (data.PBRechargeSetting), obj.GetType());
        data.PBRechargeSetting instance = obj as data.PBRechargeSetting;
        uint payId = instance.pay_id;
        if (payId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(payId, protoWriter);
        }
        uint client = instance.client;
        if (client != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(client, protoWriter);
        }
        float price = instance.price;
        // The comparison with 0f also treats -0f as zero, so neither is written, while NaN
        // compares unequal and is written. Field 3 uses header (3 << 3) | 5 = 29, or 0x1D,
        // followed by four bytes of the IEEE 754 single in little-endian order.
        if (price != 0f)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, protoWriter);
            ProtoBuf.ProtoWriter.WriteSingle(price, protoWriter);
        }
        uint gold = instance.gold;
        if (gold != 0)
        {
            // Gold is written as a varint after price, keeping fields in ascending number order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(gold, protoWriter);
        }
        string appstoreId = instance.appstore_id;
        // A null or empty appstore_id is omitted. Otherwise it is written under field 5 with
        // header 0x2A, then a length prefix and the UTF-8 bytes.
        if (appstoreId != null && appstoreId != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(appstoreId, protoWriter);
        }
        string name = instance.name;
        // The name uses field 6 with the same null-or-empty rule and is framed the same way as
        // field 5.
        if (name != null && name != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(name, protoWriter);
        }
        // Any unknown fields stored on this instance are written last, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, protoWriter);
    }
}
