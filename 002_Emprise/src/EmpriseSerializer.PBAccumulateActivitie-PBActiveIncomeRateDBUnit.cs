/*
 * Encodes and decodes six message types from the data namespace in the protobuf wire format, as
 * pairs of static writer and reader methods on the EmpriseSerializer type model. Each writer first
 * checks the exact runtime type. It then emits only non-default fields, in ascending field-number
 * order, and frames each nested message as a length-delimited sub-item by calling that type's
 * writer. Each writer ends by appending any unknown fields the instance retained. Each reader
 * loops over field headers in whatever order they arrive, creates and registers its target
 * instance only when first needed, and merges a repeated singular sub-message into the instance
 * already present. Nesting between the pairs here is direct: PBAccumulateActivitie's field 11
 * elements go through the PBAccumulateRewardActivityPrimitive pair, and both DB types use
 * PBCommonActiveIncomRate.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Writes a PBAccumulateActivitie as field 1 (base activity), repeated field 11 (reward
    /// entries), field 12 (next id) and repeated field 13 (statistics pairs), in that order.
    /// </summary>
    protected static void WritePBAccumulateActivitie(object obj, ProtoWriter writer) {
        // Only the exact type is accepted, so an instance of a derived class throws here instead
        // of being written with this layout and losing its extra members.
        if(obj.GetType() != typeof(data.PBAccumulateActivitie)) ThrowUnexpectedSubtype(typeof(data.PBAccumulateActivitie), obj.GetType());
        data.PBAccumulateActivitie message = (obj as data.PBAccumulateActivitie);
        data.PBBaseActivity baseActivity = message.base_activity;
        SubItemToken token;
        
        // A null base activity writes nothing. Otherwise the header is the single byte (1<<3)|2 =
        // 0x0A, and StartSubItem/EndSubItem wrap the nested writer's output so that its length
        // prefix is filled in once the body is known.
        if (baseActivity != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            token = ProtoWriter.StartSubItem(baseActivity, writer);
            WritePBBaseActivity(baseActivity, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Repeated message fields are written unpacked, with one header and one length-delimited
        // body per element. A null or empty list therefore writes no bytes at all.
        List<data.PBAccumulateRewardActivityPrimitive> activities = message.activities;
        if (activities != null) {
            List<data.PBAccumulateRewardActivityPrimitive> list = activities;
            foreach(data.PBAccumulateRewardActivityPrimitive activity in list) {
                // Header byte for field 11 with the length-delimited wire type: (11<<3)|2 = 90 =
                // 0x5A, repeated before every element.
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                token = ProtoWriter.StartSubItem(activity, writer);
                WritePBAccumulateRewardActivityPrimitive(activity, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        }
        uint nextActivityId = message.next_activity_id;
        // A zero id is omitted, as proto3 does for defaults. For example, 300 is written as the
        // header 0x60 ((12<<3)|0) followed by the varint bytes 0xAC 0x02.
        if (nextActivityId != (uint)0) {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(nextActivityId, writer);
        }
        List<data.PBUIntPair> statistics = message.statistics;
        if (statistics != null) {
            List<data.PBUIntPair> list = statistics;
            foreach(data.PBUIntPair pair in list) {
                // Header byte for field 13: (13<<3)|2 = 106 = 0x6A, emitted once per pair.
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                token = ProtoWriter.StartSubItem(pair, writer);
                WritePBUIntPair(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        }
        // Re-emits fields that an earlier read stored as extension data, so unknown fields survive
        // a read-then-write round trip.
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a PBAccumulateActivitie, merging into obj when it is non-null. Otherwise the instance
    /// is created lazily on the first field. Fields may arrive in any order, and a repeated scalar
    /// field simply overwrites the earlier value.
    /// </summary>
    protected static object ReadPBAccumulateActivitie(object obj, ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop. Every branch ends with continue so that only unmatched numbers reach the
        // extension-data path.
        while((field = reader.ReadFieldHeader()) > 0) {
            SubItemToken token;
            
            if (field == 1) {
                // The instance is created only when a field is actually present. NoteObject
                // registers it with the reader before any nested read, so the reader's object
                // tracking sees the parent first.
                if(obj == null)  {
                   data.PBAccumulateActivitie created = new data.PBAccumulateActivitie();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                object target = obj;
                // Passing the existing base activity lets a second occurrence of field 1 merge
                // into the first instead of replacing it, following protobuf's merge rule for
                // singular messages.
                data.PBBaseActivity current = (obj as data.PBAccumulateActivitie).base_activity;
                {
                   token = ProtoReader.StartSubItem(reader);
                   data.PBBaseActivity value = (data.PBBaseActivity)ReadPBBaseActivity(current, reader);
                   ProtoReader.EndSubItem(token, reader);
                   // The field is assigned only when the nested reader produced an instance.
                   // Because that reader builds one even for an empty body, an empty sub-message
                   // still sets a fresh default object.
                   if(value != null) {
                       (target as data.PBAccumulateActivitie).base_activity = value;
                   }
                }
                continue;
            }
            if (field == 11) {
                if(obj == null)  {
                   data.PBAccumulateActivitie created = new data.PBAccumulateActivitie();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                List<data.PBAccumulateRewardActivityPrimitive> items = (obj as data.PBAccumulateActivitie).activities;
                if(items == null) {
                    items = new List<data.PBAccumulateRewardActivityPrimitive>();
                }
                // The field number is captured so the loop below can keep consuming consecutive
                // elements of the same repeated field without returning to the outer dispatch.
                int fieldNumber = reader.FieldNumber;
                do {
                   List<data.PBAccumulateRewardActivityPrimitive> list = items;
                   token = ProtoReader.StartSubItem(reader);
                   // null is passed so that every element becomes a new instance instead of
                   // merging into a previous one.
                   data.PBAccumulateRewardActivityPrimitive item = (data.PBAccumulateRewardActivityPrimitive)ReadPBAccumulateRewardActivityPrimitive(null, reader);
                   ProtoReader.EndSubItem(token, reader);
                   list.Add(item);
                } while(reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field == 12) {
                if(obj == null)  {
                   data.PBAccumulateActivitie created = new data.PBAccumulateActivitie();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBAccumulateActivitie).next_activity_id = reader.ReadUInt32();
                continue;
            }
            if (field == 13) {
                if(obj == null)  {
                   data.PBAccumulateActivitie created = new data.PBAccumulateActivitie();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                List<data.PBUIntPair> items = (obj as data.PBAccumulateActivitie).statistics;
                if(items == null) {
                    items = new List<data.PBUIntPair>();
                }
                int fieldNumber = reader.FieldNumber;
                do {
                   List<data.PBUIntPair> list = items;
                   token = ProtoReader.StartSubItem(reader);
                   // Each statistics pair is read as a new PBUIntPair through that type's own
                   // reader, one per field-13 occurrence.
                   data.PBUIntPair item = (data.PBUIntPair)ReadPBUIntPair(null, reader);
                   ProtoReader.EndSubItem(token, reader);
                   list.Add(item);
                } while(reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Any field number not handled above is kept as raw extension data. This requires the
            // message type to implement IExtensible, or the cast throws.
            if(obj == null)  {
                data.PBAccumulateActivitie created = new data.PBAccumulateActivitie();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        // An empty body with no incoming instance still yields a fresh, registered
        // PBAccumulateActivitie, so callers never receive null from this reader.
        if(obj == null) {
            data.PBAccumulateActivitie created = new data.PBAccumulateActivitie();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBAccumulateConsumeItemAcitivity: base activity (1), item id (11), item count (12),
    /// repeated statistics (21), reward (31) and reward text (32).
    /// </summary>
    protected static void WritePBAccumulateConsumeItemAcitivity(object obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(data.PBAccumulateConsumeItemAcitivity)) ThrowUnexpectedSubtype(typeof(data.PBAccumulateConsumeItemAcitivity), obj.GetType());
        data.PBAccumulateConsumeItemAcitivity message = (obj as data.PBAccumulateConsumeItemAcitivity);
        data.PBBaseActivity baseActivity = message.base_activity;
        SubItemToken token;
        
        if (baseActivity != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            token = ProtoWriter.StartSubItem(baseActivity, writer);
            WritePBBaseActivity(baseActivity, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        uint itemId = message.item_id;
        if (itemId != (uint)0) {
            // Header byte (11<<3)|0 = 0x58 for a varint field. A zero item id is skipped entirely.
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(itemId, writer);
        }
        uint itemNum = message.item_num;
        if (itemNum != (uint)0) {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(itemNum, writer);
        }
        List<data.PBUIntPair> statistics = message.statistics;
        if (statistics != null) {
            List<data.PBUIntPair> list = statistics;
            foreach(data.PBUIntPair pair in list) {
                // Field numbers of 16 and above need a two-byte varint header. For field 21 with
                // the length-delimited type, (21<<3)|2 = 170 is written as 0xAA 0x01 before each
                // pair.
                ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                token = ProtoWriter.StartSubItem(pair, writer);
                WritePBUIntPair(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        }
        data.PBLootReward reward = message.reward;
        if (reward != null) {
            // Header for field 31: (31<<3)|2 = 250, written as 0xFA 0x01, followed by the
            // length-prefixed reward body.
            ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
            token = ProtoWriter.StartSubItem(reward, writer);
            WritePBLootReward(reward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        string rewardDesc = message.reward_desc;
        // Null and empty text are both treated as absent, so an empty description is never put on
        // the wire and a reader leaves reward_desc as the instance already holds it. Field 32
        // gives (32<<3)|2 = 258, encoded as 0x82 0x02.
        if (rewardDesc != null && rewardDesc != "") {
            ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
            ProtoWriter.WriteString(rewardDesc, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a PBAccumulateConsumeItemAcitivity field by field with the same lazy-create, merge and
    /// extension-data handling as the other readers here.
    /// </summary>
    protected static object ReadPBAccumulateConsumeItemAcitivity(object obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            SubItemToken token;
            
            if (field == 1) {
                if(obj == null)  {
                   data.PBAccumulateConsumeItemAcitivity created = new data.PBAccumulateConsumeItemAcitivity();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                object target = obj;
                data.PBBaseActivity current = (obj as data.PBAccumulateConsumeItemAcitivity).base_activity;
                {
                   token = ProtoReader.StartSubItem(reader);
                   // An existing base activity on obj is merged into, so partial updates spread
                   // over several field-1 occurrences accumulate.
                   data.PBBaseActivity value = (data.PBBaseActivity)ReadPBBaseActivity(current, reader);
                   ProtoReader.EndSubItem(token, reader);
                   if(value != null) {
                       (target as data.PBAccumulateConsumeItemAcitivity).base_activity = value;
                   }
                }
                continue;
            }
            if (field == 11) {
                if(obj == null)  {
                   data.PBAccumulateConsumeItemAcitivity created = new data.PBAccumulateConsumeItemAcitivity();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBAccumulateConsumeItemAcitivity).item_id = reader.ReadUInt32();
                continue;
            }
            if (field == 12) {
                if(obj == null)  {
                   data.PBAccumulateConsumeItemAcitivity created = new data.PBAccumulateConsumeItemAcitivity();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBAccumulateConsumeItemAcitivity).item_num = reader.ReadUInt32();
                continue;
            }
            if (field == 21) {
                if(obj == null)  {
                   data.PBAccumulateConsumeItemAcitivity created = new data.PBAccumulateConsumeItemAcitivity();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                List<data.PBUIntPair> items = (obj as data.PBAccumulateConsumeItemAcitivity).statistics;
                if(items == null) {
                    items = new List<data.PBUIntPair>();
                }
                // Consecutive field-21 entries are read in one pass. Each is a new PBUIntPair
                // added in wire order.
                int fieldNumber = reader.FieldNumber;
                do {
                   List<data.PBUIntPair> list = items;
                   token = ProtoReader.StartSubItem(reader);
                   data.PBUIntPair item = (data.PBUIntPair)ReadPBUIntPair(null, reader);
                   ProtoReader.EndSubItem(token, reader);
                   list.Add(item);
                } while(reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field == 31) {
                if(obj == null)  {
                   data.PBAccumulateConsumeItemAcitivity created = new data.PBAccumulateConsumeItemAcitivity();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                object target = obj;
                data.PBLootReward current = (obj as data.PBAccumulateConsumeItemAcitivity).reward;
                {
                   token = ProtoReader.StartSubItem(reader);
                   // The reward is merged into any PBLootReward already on the instance, so a
                   // second field-31 body adds to the first instead of discarding it.
                   data.PBLootReward value = (data.PBLootReward)ReadPBLootReward(current, reader);
                   ProtoReader.EndSubItem(token, reader);
                   if(value != null) {
                       (target as data.PBAccumulateConsumeItemAcitivity).reward = value;
                   }
                }
                continue;
            }
            if (field == 32) {
                if(obj == null) {
                   data.PBAccumulateConsumeItemAcitivity created = new data.PBAccumulateConsumeItemAcitivity();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                object target = obj;
                // The string is stored only when the reader returns one, so a null result never
                // clears a description that is already set.
                string text = reader.ReadString();
                if(text != null) {
                  (target as data.PBAccumulateConsumeItemAcitivity).reward_desc = text;
                }
                continue;
            }
            if(obj == null)  {
                data.PBAccumulateConsumeItemAcitivity created = new data.PBAccumulateConsumeItemAcitivity();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null) {
            data.PBAccumulateConsumeItemAcitivity created = new data.PBAccumulateConsumeItemAcitivity();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBAccumulateRewardActivityPrimitive: id (1), limit (2), reward (3) and description
    /// (4). Every header here fits in one byte, because field numbers 1 to 15 encode as
    /// (n&lt;&lt;3)|wiretype below 128.
    /// </summary>
    protected static void WritePBAccumulateRewardActivityPrimitive(object obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(data.PBAccumulateRewardActivityPrimitive)) ThrowUnexpectedSubtype(typeof(data.PBAccumulateRewardActivityPrimitive), obj.GetType());
        data.PBAccumulateRewardActivityPrimitive message = (obj as data.PBAccumulateRewardActivityPrimitive);
        uint id = message.id;
        // A zero id or zero limit is omitted. On reading it back, the field keeps whatever the
        // freshly created instance holds.
        if (id != (uint)0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(id, writer);
        }
        uint limit = message.limit;
        if (limit != (uint)0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(limit, writer);
        }
        data.PBLootReward reward = message.reward;
        if (reward != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            // The reward sub-message is length-prefixed through the token, so the nested
            // PBLootReward writer does not need to know its own encoded size.
            SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
            WritePBLootReward(reward, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        string rewardDesc = message.reward_desc;
        if (rewardDesc != null && rewardDesc != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(rewardDesc, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a PBAccumulateRewardActivityPrimitive. The PBAccumulateActivitie reader calls it with
    /// null for each field-11 element, so each call there creates its own instance.
    /// </summary>
    protected static object ReadPBAccumulateRewardActivityPrimitive(object obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if(obj == null)  {
                   data.PBAccumulateRewardActivityPrimitive created = new data.PBAccumulateRewardActivityPrimitive();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBAccumulateRewardActivityPrimitive).id = reader.ReadUInt32();
                continue;
            }
            if (field == 2) {
                if(obj == null)  {
                   data.PBAccumulateRewardActivityPrimitive created = new data.PBAccumulateRewardActivityPrimitive();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBAccumulateRewardActivityPrimitive).limit = reader.ReadUInt32();
                continue;
            }
            if (field == 3) {
                if(obj == null)  {
                   data.PBAccumulateRewardActivityPrimitive created = new data.PBAccumulateRewardActivityPrimitive();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                object target = obj;
                // The current reward is handed to the nested reader so that repeated field-3
                // bodies merge into one PBLootReward.
                data.PBLootReward current = (obj as data.PBAccumulateRewardActivityPrimitive).reward;
                {
                   SubItemToken token = ProtoReader.StartSubItem(reader);
                   data.PBLootReward value = (data.PBLootReward)ReadPBLootReward(current, reader);
                   ProtoReader.EndSubItem(token, reader);
                   if(value != null) {
                       (target as data.PBAccumulateRewardActivityPrimitive).reward = value;
                   }
                }
                continue;
            }
            if (field == 4) {
                if(obj == null) {
                   data.PBAccumulateRewardActivityPrimitive created = new data.PBAccumulateRewardActivityPrimitive();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                object target = obj;
                // Description text replaces any earlier value when a field-4 header repeats,
                // because strings are scalars and take the last occurrence.
                string text = reader.ReadString();
                if(text != null) {
                  (target as data.PBAccumulateRewardActivityPrimitive).reward_desc = text;
                }
                continue;
            }
            if(obj == null)  {
                data.PBAccumulateRewardActivityPrimitive created = new data.PBAccumulateRewardActivityPrimitive();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Unknown fields are preserved on the instance, and the writer re-emits them after the
            // known fields.
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null) {
            data.PBAccumulateRewardActivityPrimitive created = new data.PBAccumulateRewardActivityPrimitive();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBActiveIncomeRate: five uint scalars (fields 1 to 5), a repeated pair list (6) and
    /// begin_minute (7), each zero value being skipped.
    /// </summary>
    protected static void WritePBActiveIncomeRate(object obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(data.PBActiveIncomeRate)) ThrowUnexpectedSubtype(typeof(data.PBActiveIncomeRate), obj.GetType());
        data.PBActiveIncomeRate message = (obj as data.PBActiveIncomeRate);
        uint beginTime = message.begin_time;
        if (beginTime != (uint)0) {
            // Header 0x08 ((1<<3)|0). A begin_time of 0 is not written at all, so it cannot be
            // told apart from an unset value on the wire.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(beginTime, writer);
        }
        uint sustainedDays = message.sustained_days;
        if (sustainedDays != (uint)0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(sustainedDays, writer);
        }
        uint beginHour = message.begin_hour;
        if (beginHour != (uint)0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(beginHour, writer);
        }
        uint sustainedTime = message.sustained_time;
        if (sustainedTime != (uint)0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(sustainedTime, writer);
        }
        uint playBehavior = message.play_behavior;
        if (playBehavior != (uint)0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(playBehavior, writer);
        }
        List<data.PBUIntPair> rewardRate = message.reward_rate;
        if (rewardRate != null) {
            List<data.PBUIntPair> list = rewardRate;
            foreach(data.PBUIntPair pair in list) {
                // Each reward_rate pair gets its own field-6 header, 0x32 ((6<<3)|2), and its own
                // length prefix. An empty list contributes nothing.
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(pair, writer);
                WritePBUIntPair(pair, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        }
        uint beginMinute = message.begin_minute;
        // begin_minute sits after the repeated list because it is written in field-number order.
        // Header (7<<3)|0 = 0x38.
        if (beginMinute != (uint)0) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(beginMinute, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a PBActiveIncomeRate. The scalars are read as varint uint32 and overwrite any earlier
    /// value, and reward_rate entries are read as new PBUIntPair instances.
    /// </summary>
    protected static object ReadPBActiveIncomeRate(object obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if(obj == null)  {
                   data.PBActiveIncomeRate created = new data.PBActiveIncomeRate();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBActiveIncomeRate).begin_time = reader.ReadUInt32();
                continue;
            }
            if (field == 2) {
                if(obj == null)  {
                   data.PBActiveIncomeRate created = new data.PBActiveIncomeRate();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBActiveIncomeRate).sustained_days = reader.ReadUInt32();
                continue;
            }
            if (field == 3) {
                if(obj == null)  {
                   data.PBActiveIncomeRate created = new data.PBActiveIncomeRate();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBActiveIncomeRate).begin_hour = reader.ReadUInt32();
                continue;
            }
            if (field == 4) {
                if(obj == null)  {
                   data.PBActiveIncomeRate created = new data.PBActiveIncomeRate();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBActiveIncomeRate).sustained_time = reader.ReadUInt32();
                continue;
            }
            if (field == 5) {
                if(obj == null)  {
                   data.PBActiveIncomeRate created = new data.PBActiveIncomeRate();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBActiveIncomeRate).play_behavior = reader.ReadUInt32();
                continue;
            }
            if (field == 6) {
                if(obj == null)  {
                   data.PBActiveIncomeRate created = new data.PBActiveIncomeRate();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                List<data.PBUIntPair> items = (obj as data.PBActiveIncomeRate).reward_rate;
                if(items == null) {
                    items = new List<data.PBUIntPair>();
                }
                // The captured number 6 lets the do/while consume a run of adjacent field-6
                // entries. If another field follows, the outer loop takes over and a later field-6
                // run re-enters this branch.
                int fieldNumber = reader.FieldNumber;
                do {
                   List<data.PBUIntPair> list = items;
                   SubItemToken token = ProtoReader.StartSubItem(reader);
                   data.PBUIntPair item = (data.PBUIntPair)ReadPBUIntPair(null, reader);
                   ProtoReader.EndSubItem(token, reader);
                   list.Add(item);
                } while(reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field == 7) {
                if(obj == null)  {
                   data.PBActiveIncomeRate created = new data.PBActiveIncomeRate();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBActiveIncomeRate).begin_minute = reader.ReadUInt32();
                continue;
            }
            if(obj == null)  {
                data.PBActiveIncomeRate created = new data.PBActiveIncomeRate();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Field numbers beyond 7 land here and are kept so that a later write can re-emit them
            // unchanged.
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null) {
            data.PBActiveIncomeRate created = new data.PBActiveIncomeRate();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBActiveIncomeRateDB: one optional PBInstanceActiveIncomeRate as field 1, then each
    /// PBCommonActiveIncomRate in rate_unit as field 20.
    /// </summary>
    protected static void WritePBActiveIncomeRateDB(object obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(data.PBActiveIncomeRateDB)) ThrowUnexpectedSubtype(typeof(data.PBActiveIncomeRateDB), obj.GetType());
        data.PBActiveIncomeRateDB message = (obj as data.PBActiveIncomeRateDB);
        data.PBInstanceActiveIncomeRate instanceRate = message.instance_active_income_rate;
        SubItemToken token;
        
        if (instanceRate != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            token = ProtoWriter.StartSubItem(instanceRate, writer);
            WritePBInstanceActiveIncomeRate(instanceRate, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        List<data.PBCommonActiveIncomRate> rateUnits = message.rate_unit;
        if (rateUnits != null) {
            List<data.PBCommonActiveIncomRate> list = rateUnits;
            foreach(data.PBCommonActiveIncomRate rateUnit in list) {
                // Field 20 with the length-delimited type is (20<<3)|2 = 162, which needs two
                // varint bytes, 0xA2 0x01, written before each rate unit.
                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                token = ProtoWriter.StartSubItem(rateUnit, writer);
                WritePBCommonActiveIncomRate(rateUnit, writer);
                ProtoWriter.EndSubItem(token, writer);
            }

        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a PBActiveIncomeRateDB. Field 1 merges into the existing instance rate, and field 20
    /// entries are each read as a new PBCommonActiveIncomRate.
    /// </summary>
    protected static object ReadPBActiveIncomeRateDB(object obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            SubItemToken token;
            
            if (field == 1) {
                if(obj == null)  {
                   data.PBActiveIncomeRateDB created = new data.PBActiveIncomeRateDB();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                object target = obj;
                data.PBInstanceActiveIncomeRate current = (obj as data.PBActiveIncomeRateDB).instance_active_income_rate;
                {
                   token = ProtoReader.StartSubItem(reader);
                   // The nested reader receives the current value, so several field-1 bodies
                   // combine into one PBInstanceActiveIncomeRate.
                   data.PBInstanceActiveIncomeRate value = (data.PBInstanceActiveIncomeRate)ReadPBInstanceActiveIncomeRate(current, reader);
                   ProtoReader.EndSubItem(token, reader);
                   if(value != null) {
                       (target as data.PBActiveIncomeRateDB).instance_active_income_rate = value;
                   }
                }
                continue;
            }
            if (field == 20) {
                if(obj == null)  {
                   data.PBActiveIncomeRateDB created = new data.PBActiveIncomeRateDB();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                List<data.PBCommonActiveIncomRate> items = (obj as data.PBActiveIncomeRateDB).rate_unit;
                if(items == null) {
                    items = new List<data.PBCommonActiveIncomRate>();
                }
                int fieldNumber = reader.FieldNumber;
                do {
                   List<data.PBCommonActiveIncomRate> list = items;
                   token = ProtoReader.StartSubItem(reader);
                   // Passing null gives each rate unit its own instance, even when consecutive
                   // entries carry identical bytes.
                   data.PBCommonActiveIncomRate item = (data.PBCommonActiveIncomRate)ReadPBCommonActiveIncomRate(null, reader);
                   ProtoReader.EndSubItem(token, reader);
                   list.Add(item);
                } while(reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if(obj == null)  {
                data.PBActiveIncomeRateDB created = new data.PBActiveIncomeRateDB();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null) {
            data.PBActiveIncomeRateDB created = new data.PBActiveIncomeRateDB();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBActiveIncomeRateDBUnit as play_behavior (field 1, varint, skipped when zero)
    /// followed by an optional nested PBCommonActiveIncomRate (field 2).
    /// </summary>
    protected static void WritePBActiveIncomeRateDBUnit(object obj, ProtoWriter writer) {
        if(obj.GetType() != typeof(data.PBActiveIncomeRateDBUnit)) ThrowUnexpectedSubtype(typeof(data.PBActiveIncomeRateDBUnit), obj.GetType());
        data.PBActiveIncomeRateDBUnit message = (obj as data.PBActiveIncomeRateDBUnit);
        uint playBehavior = message.play_behavior;
        if (playBehavior != (uint)0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(playBehavior, writer);
        }
        data.PBCommonActiveIncomRate rateData = message.data;
        if (rateData != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // The nested rate is framed as a sub-item with header 0x12 ((2<<3)|2), using the same
            // PBCommonActiveIncomRate writer as the DB type's field 20.
            SubItemToken token = ProtoWriter.StartSubItem(rateData, writer);
            WritePBCommonActiveIncomRate(rateData, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads a PBActiveIncomeRateDBUnit. A missing play_behavior leaves the instance value
    /// unchanged, and an empty stream still returns a new, registered instance.
    /// </summary>
    protected static object ReadPBActiveIncomeRateDBUnit(object obj, ProtoReader reader) {
        int field;
        while((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if(obj == null)  {
                   data.PBActiveIncomeRateDBUnit created = new data.PBActiveIncomeRateDBUnit();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                (obj as data.PBActiveIncomeRateDBUnit).play_behavior = reader.ReadUInt32();
                continue;
            }
            if (field == 2) {
                if(obj == null)  {
                   data.PBActiveIncomeRateDBUnit created = new data.PBActiveIncomeRateDBUnit();
                   ProtoReader.NoteObject(created, reader);
                   obj = created;
                }
                object target = obj;
                data.PBCommonActiveIncomRate current = (obj as data.PBActiveIncomeRateDBUnit).data;
                {
                   SubItemToken token = ProtoReader.StartSubItem(reader);
                   // The existing data object, if any, is passed in so that a repeated field 2
                   // merges rather than replaces.
                   data.PBCommonActiveIncomRate value = (data.PBCommonActiveIncomRate)ReadPBCommonActiveIncomRate(current, reader);
                   ProtoReader.EndSubItem(token, reader);
                   if(value != null) {
                       (target as data.PBActiveIncomeRateDBUnit).data = value;
                   }
                }
                continue;
            }
            if(obj == null)  {
                data.PBActiveIncomeRateDBUnit created = new data.PBActiveIncomeRateDBUnit();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Anything other than fields 1 and 2 is retained as extension data on the unit.
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null) {
            data.PBActiveIncomeRateDBUnit created = new data.PBActiveIncomeRateDBUnit();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
}
