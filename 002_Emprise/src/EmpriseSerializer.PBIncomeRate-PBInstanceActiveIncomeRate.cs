public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Decodes one PBIncomeRate from the reader's current position. It either fills the instance
    /// passed in as value or creates one when the first field arrives. Field 1 is a varint uint and
    /// field 2 is a repeated embedded PBUIntPair. Any other field number is kept as extension data,
    /// and every path out of the method returns a non-null object.
    /// </summary>
    protected static object ReadPBIncomeRate(object value, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns the next field number and records its wire type for the
        // following read. It returns 0 at the end of the current sub-item or stream, which ends
        // the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                // The object is created only when it is actually needed. A caller that passes an
                // existing instance therefore has the decoded fields merged into that instance
                // instead of getting a new one.
                if (value == null) {
                    data.PBIncomeRate created = new data.PBIncomeRate();
                    // NoteObject registers the newly created instance with the reader before any
                    // of its fields are filled. The surrounding null check makes this happen at
                    // most once per decoded message.
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBIncomeRate)value).play_behavior = reader.ReadUInt32();
                // The continue skips the fallback at the bottom of the loop, which would otherwise
                // treat an already consumed field as unknown extension data.
                continue;
            }
            // Field 2 arrives as length-delimited entries, one PBUIntPair per header.
            if (field == 2) {
                if (value == null) {
                    data.PBIncomeRate created = new data.PBIncomeRate();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                System.Collections.Generic.List<data.PBUIntPair> list = ((data.PBIncomeRate)value).reward_rate;
                if (list == null) {
                    list = new System.Collections.Generic.List<data.PBUIntPair>();
                }
                // The field number is captured because TryReadFieldHeader consumes the next header
                // only when it matches this number. Three adjacent field-2 entries are read in
                // this one pass. A field-2 entry that reappears after some other field re-enters
                // through the outer loop instead.
                int fieldNumber = reader.FieldNumber;
                do {
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. ReadPBUIntPair's own header loop therefore stops at the element
                    // boundary. EndSubItem then checks the boundary was reached and restores the
                    // outer limit.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes ReadPBUIntPair build a new PBUIntPair for every entry, so
                    // entries are never merged into each other.
                    data.PBUIntPair item = (data.PBUIntPair)ReadPBUIntPair(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Unknown field numbers land here. The object must exist first because
            // AppendExtensionData stores the raw field inside the target's IExtensible data.
            if (value == null) {
                data.PBIncomeRate created = new data.PBIncomeRate();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            // The unread field is copied into the extension data so that AppendExtensionData on
            // the writer side can emit it again. The cast throws InvalidCastException if the type
            // does not implement IExtensible.
            reader.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        // Reached when the message had no fields at all, such as a zero-length sub-item. An empty
        // message thus still decodes to a fresh PBIncomeRate rather than null.
        if (value == null) {
            data.PBIncomeRate created = new data.PBIncomeRate();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes a PBInnActivity in field order: base_activity as embedded field 1, each reward
    /// candidate as its own field-2 entry, then any preserved unknown fields. A null member writes
    /// nothing, so on reading it stays absent.
    /// </summary>
    protected static void WritePBInnActivity(object value, ProtoBuf.ProtoWriter writer) {
        // Only the exact type passes; a derived type is rejected through ThrowUnexpectedSubtype
        // rather than being written as its base. value must not be null, because GetType is called
        // on it.
        if (value.GetType() != typeof(data.PBInnActivity)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBInnActivity), value.GetType());
        }
        // After the exact-type check, this as cast cannot produce null.
        data.PBInnActivity activity = value as data.PBInnActivity;
        data.PBBaseActivity baseActivity = activity.base_activity;
        ProtoBuf.SubItemToken token;
        if (baseActivity != null) {
            // WireType.String marks a length-delimited value. StartSubItem and EndSubItem around
            // the nested writer supply the length. Field 1 therefore becomes tag byte 0x0A (1<<3 |
            // 2), then the length, then the base activity's bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(baseActivity, writer);
            WritePBBaseActivity(baseActivity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Candidates are written one header per element in list order, which is the unpacked form
        // that ReadPBInnActivity reads back as a run. A null or empty list writes no bytes.
        System.Collections.Generic.List<data.PBInnActivityRewardCandident> candidents = activity.candidents;
        if (candidents != null) {
            foreach (data.PBInnActivityRewardCandident candident in candidents) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(candident, writer);
                WritePBInnActivityRewardCandident(candident, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields captured during an earlier read are written last, after every known
        // field.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)activity, writer);
    }
    /// <summary>
    /// Decodes a PBInnActivity. Field 1 is read into the base activity the object already holds,
    /// field 2 adds reward candidates one sub-item each, and any other field becomes extension
    /// data.
    /// </summary>
    protected static object ReadPBInnActivity(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (value == null) {
                    data.PBInnActivity created = new data.PBInnActivity();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // The current base_activity is handed to ReadPBBaseActivity as the target. A
                // second field-1 occurrence in the stream then continues filling the same object,
                // which follows protobuf's rule that repeated embedded messages merge.
                data.PBBaseActivity existing = ((data.PBInnActivity)value).base_activity;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                data.PBBaseActivity read = (data.PBBaseActivity)ReadPBBaseActivity(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The result is assigned only when non-null, so an existing base_activity is never
                // replaced by null.
                if (read != null) {
                    ((data.PBInnActivity)value).base_activity = read;
                }
                continue;
            }
            if (field == 2) {
                if (value == null) {
                    data.PBInnActivity created = new data.PBInnActivity();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                System.Collections.Generic.List<data.PBInnActivityRewardCandident> list = ((data.PBInnActivity)value).candidents;
                if (list == null) {
                    list = new System.Collections.Generic.List<data.PBInnActivityRewardCandident>();
                }
                // Same run scheme as the other list fields: adjacent field-2 entries are consumed
                // here, each decoded into a new candidate because null is passed as the target.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBInnActivityRewardCandident item = (data.PBInnActivityRewardCandident)ReadPBInnActivityRewardCandident(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Unrecognised fields are preserved rather than skipped, so a newer sender's extra
            // fields survive a read followed by a write.
            if (value == null) {
                data.PBInnActivity created = new data.PBInnActivity();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        // An empty PBInnActivity message still yields a new instance.
        if (value == null) {
            data.PBInnActivity created = new data.PBInnActivity();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes a reward candidate as up to three varint fields, omitting any that equal zero. For
    /// template_id 300, weight 0 and num 1 the output is 08 AC 02 18 01. Here 0x08 is the field-1
    /// header, AC 02 is 300 as a varint, field 2 is skipped, 0x18 is the field-3 header and 01 is
    /// the count.
    /// </summary>
    protected static void WritePBInnActivityRewardCandident(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(data.PBInnActivityRewardCandident)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBInnActivityRewardCandident), value.GetType());
        }
        data.PBInnActivityRewardCandident candident = value as data.PBInnActivityRewardCandident;
        uint templateId = candident.template_id;
        // A zero value produces no bytes. When read back, the member keeps whatever value the new
        // object was constructed with.
        if (templateId != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(templateId, writer);
        }
        uint weight = candident.weight;
        if (weight != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(weight, writer);
        }
        uint num = candident.num;
        if (num != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        // Extension data comes after the three known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)candident, writer);
    }
    /// <summary>
    /// Reads the three varint fields of a candidate in whatever order they arrive. ReadUInt32
    /// decodes each varint, so the bytes AC 02 under field 1 set template_id to 300. If a field
    /// appears twice, the last value read wins.
    /// </summary>
    protected static object ReadPBInnActivityRewardCandident(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (value == null) {
                    data.PBInnActivityRewardCandident created = new data.PBInnActivityRewardCandident();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInnActivityRewardCandident)value).template_id = reader.ReadUInt32();
                continue;
            }
            if (field == 2) {
                if (value == null) {
                    data.PBInnActivityRewardCandident created = new data.PBInnActivityRewardCandident();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInnActivityRewardCandident)value).weight = reader.ReadUInt32();
                continue;
            }
            // Field 3 fills num, the last of the three known fields.
            if (field == 3) {
                if (value == null) {
                    data.PBInnActivityRewardCandident created = new data.PBInnActivityRewardCandident();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInnActivityRewardCandident)value).num = reader.ReadUInt32();
                continue;
            }
            // Other field numbers are kept as extension data on the candidate.
            if (value == null) {
                data.PBInnActivityRewardCandident created = new data.PBInnActivityRewardCandident();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        // A zero-length candidate sub-item still produces a non-null candidate here.
        if (value == null) {
            data.PBInnActivityRewardCandident created = new data.PBInnActivityRewardCandident();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes PBInnInfos: each summon-times entry as an embedded field 1, the two uint timestamps
    /// as varint fields 2 and 3, and the bool flag as field 4. Zero, false and null values are
    /// skipped.
    /// </summary>
    protected static void WritePBInnInfos(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(data.PBInnInfos)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBInnInfos), value.GetType());
        }
        data.PBInnInfos innInfos = value as data.PBInnInfos;
        System.Collections.Generic.List<data.PBInnSummonTimesInfo> infos = innInfos.infos;
        if (infos != null) {
            // Each entry gets its own header and length prefix, so an empty list adds nothing and
            // three entries add three field-1 sub-items in list order.
            foreach (data.PBInnSummonTimesInfo info in infos) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                WritePBInnSummonTimesInfo(info, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        uint lastResetTimestamp = innInfos.last_reset_timestamp;
        // A timestamp of 0 is left out entirely. The reader then keeps the object's constructed
        // value for that field.
        if (lastResetTimestamp != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(lastResetTimestamp, writer);
        }
        uint lastRareSummonTimestamp = innInfos.last_one_of_ten_thousand_summon_timestamp;
        if (lastRareSummonTimestamp != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(lastRareSummonTimestamp, writer);
        }
        bool summonedPurple = innInfos.is_one_of_hundred_summoned_purple;
        // The flag is written only when true, as header 0x20 followed by varint 01; false
        // contributes no bytes at all.
        if (summonedPurple) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(summonedPurple, writer);
        }
        // Any unknown fields from an earlier read follow the four known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)innInfos, writer);
    }
    /// <summary>
    /// Decodes PBInnInfos. Field 1 reads summon-times entries in runs of adjacent headers, fields 2
    /// and 3 read uint varints, field 4 reads a bool, and for scalars the last occurrence wins.
    /// </summary>
    protected static object ReadPBInnInfos(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (value == null) {
                    data.PBInnInfos created = new data.PBInnInfos();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                System.Collections.Generic.List<data.PBInnSummonTimesInfo> list = ((data.PBInnInfos)value).infos;
                if (list == null) {
                    list = new System.Collections.Generic.List<data.PBInnSummonTimesInfo>();
                }
                // Adjacent field-1 headers are consumed in this inner loop; each element gets its
                // own sub-item boundary and a new object.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBInnSummonTimesInfo item = (data.PBInnSummonTimesInfo)ReadPBInnSummonTimesInfo(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field == 2) {
                if (value == null) {
                    data.PBInnInfos created = new data.PBInnInfos();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInnInfos)value).last_reset_timestamp = reader.ReadUInt32();
                continue;
            }
            if (field == 3) {
                if (value == null) {
                    data.PBInnInfos created = new data.PBInnInfos();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInnInfos)value).last_one_of_ten_thousand_summon_timestamp = reader.ReadUInt32();
                continue;
            }
            // ReadBoolean decodes the varint, so any nonzero value reads as true; the writer emits
            // only true.
            if (field == 4) {
                if (value == null) {
                    data.PBInnInfos created = new data.PBInnInfos();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInnInfos)value).is_one_of_hundred_summoned_purple = reader.ReadBoolean();
                continue;
            }
            // Unknown fields go to extension data on the PBInnInfos object.
            if (value == null) {
                data.PBInnInfos created = new data.PBInnInfos();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        // An empty PBInnInfos message still yields a non-null object.
        if (value == null) {
            data.PBInnInfos created = new data.PBInnInfos();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes a summon-times entry as four varint fields, each omitted when zero. With id 5,
    /// daily_free_times 3 and the other two fields zero, the output is 08 05 10 03.
    /// </summary>
    protected static void WritePBInnSummonTimesInfo(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(data.PBInnSummonTimesInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBInnSummonTimesInfo), value.GetType());
        }
        data.PBInnSummonTimesInfo info = value as data.PBInnSummonTimesInfo;
        uint id = info.id;
        if (id != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
        }
        uint dailyFreeTimes = info.daily_free_times;
        if (dailyFreeTimes != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(dailyFreeTimes, writer);
        }
        uint lastFreeTimestamp = info.last_free_timestamp;
        if (lastFreeTimestamp != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(lastFreeTimestamp, writer);
        }
        uint firstFlag = info.first_flag;
        // first_flag is a uint rather than a bool, so values above 1 are written as they are.
        if (firstFlag != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(firstFlag, writer);
        }
        // Extension data is appended after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)info, writer);
    }
    /// <summary>
    /// Reads a summon-times entry's four varint fields in any order, with the last occurrence of a
    /// field winning. Any other field number is kept as extension data.
    /// </summary>
    protected static object ReadPBInnSummonTimesInfo(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (value == null) {
                    data.PBInnSummonTimesInfo created = new data.PBInnSummonTimesInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInnSummonTimesInfo)value).id = reader.ReadUInt32();
                continue;
            }
            if (field == 2) {
                if (value == null) {
                    data.PBInnSummonTimesInfo created = new data.PBInnSummonTimesInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInnSummonTimesInfo)value).daily_free_times = reader.ReadUInt32();
                continue;
            }
            if (field == 3) {
                if (value == null) {
                    data.PBInnSummonTimesInfo created = new data.PBInnSummonTimesInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInnSummonTimesInfo)value).last_free_timestamp = reader.ReadUInt32();
                continue;
            }
            if (field == 4) {
                if (value == null) {
                    data.PBInnSummonTimesInfo created = new data.PBInnSummonTimesInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInnSummonTimesInfo)value).first_flag = reader.ReadUInt32();
                continue;
            }
            // Fallback for unknown fields, creating the object first so there is somewhere to
            // store them.
            if (value == null) {
                data.PBInnSummonTimesInfo created = new data.PBInnSummonTimesInfo();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        // A zero-length entry still decodes to a new PBInnSummonTimesInfo.
        if (value == null) {
            data.PBInnSummonTimesInfo created = new data.PBInnSummonTimesInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes PBInstance with fields in ascending order 1 to 9. These are two uint scalars, three
    /// lists of embedded messages, two uint lists, a bool and a fragments list, followed by
    /// extension data. One token variable is reused because each StartSubItem is closed by its
    /// EndSubItem before the next sub-item starts.
    /// </summary>
    protected static void WritePBInstance(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(data.PBInstance)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBInstance), value.GetType());
        }
        data.PBInstance instance = value as data.PBInstance;
        uint currentObjectId = instance.current_instance_object_id;
        // Zero scalars are omitted, as in the other writers.
        if (currentObjectId != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(currentObjectId, writer);
        }
        uint resetTimestamp = instance.daily_instance_reset_timestamp;
        if (resetTimestamp != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(resetTimestamp, writer);
        }
        System.Collections.Generic.List<data.PBInstanceMonster> monsters = instance.monsters;
        ProtoBuf.SubItemToken token;
        if (monsters != null) {
            // Every monster is a separate field-3 sub-item (tag 0x1A), written in list order.
            foreach (data.PBInstanceMonster monster in monsters) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(monster, writer);
                WritePBInstanceMonster(monster, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        System.Collections.Generic.List<data.PBInstanceMonsterAdditionKillTimes> additionalCounts = instance.monster_additional_counts;
        if (additionalCounts != null) {
            // Each kill-times entry is written as a separate field-4 sub-item in list order.
            foreach (data.PBInstanceMonsterAdditionKillTimes killTimes in additionalCounts) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(killTimes, writer);
                WritePBInstanceMonsterAdditionKillTimes(killTimes, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        System.Collections.Generic.List<data.PBInstanceStarInfo> starInfos = instance.star_infos;
        if (starInfos != null) {
            // Each star info is written as a separate field-5 sub-item in list order.
            foreach (data.PBInstanceStarInfo starInfo in starInfos) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(starInfo, writer);
                WritePBInstanceStarInfo(starInfo, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // uint lists are written unpacked, one varint header per element. star_rewarded_maps {1,
        // 2} becomes 30 01 30 02. ReadPBInstance also accepts the packed form of this field.
        System.Collections.Generic.List<uint> starRewardedMaps = instance.star_rewarded_maps;
        if (starRewardedMaps != null) {
            foreach (uint mapId in starRewardedMaps) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(mapId, writer);
            }
        }
        System.Collections.Generic.List<uint> rewardedGift = instance.rewarded_gift;
        if (rewardedGift != null) {
            // rewarded_gift uses the same unpacked form under field 7; the list {7} becomes 38 07.
            foreach (uint giftId in rewardedGift) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(giftId, writer);
            }
        }
        bool curMonsterFirst = instance.cur_monster_first;
        // Written only when true, as header 0x40 and value 01.
        if (curMonsterFirst) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(curMonsterFirst, writer);
        }
        System.Collections.Generic.List<data.PBInstanceLootFragment> fragments = instance.fragments;
        if (fragments != null) {
            // Each loot fragment is written as a separate field-9 sub-item.
            foreach (data.PBInstanceLootFragment fragment in fragments) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(fragment, writer);
                WritePBInstanceLootFragment(fragment, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data follows field 9.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, writer);
    }
    /// <summary>
    /// Decodes PBInstance. Fields 1, 2 and 8 are scalars, and fields 3, 4, 5 and 9 read runs of
    /// embedded messages. Fields 6 and 7 accept both unpacked and packed uint encodings. Any other
    /// field number becomes extension data.
    /// </summary>
    protected static object ReadPBInstance(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (value == null) {
                    data.PBInstance created = new data.PBInstance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInstance)value).current_instance_object_id = reader.ReadUInt32();
                continue;
            }
            if (field == 2) {
                if (value == null) {
                    data.PBInstance created = new data.PBInstance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInstance)value).daily_instance_reset_timestamp = reader.ReadUInt32();
                continue;
            }
            if (field == 3) {
                if (value == null) {
                    data.PBInstance created = new data.PBInstance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                System.Collections.Generic.List<data.PBInstanceMonster> monsters = ((data.PBInstance)value).monsters;
                if (monsters == null) {
                    monsters = new System.Collections.Generic.List<data.PBInstanceMonster>();
                }
                // Adjacent field-3 headers are consumed in one run; each monster is decoded into a
                // new object inside its own length limit.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBInstanceMonster monster = (data.PBInstanceMonster)ReadPBInstanceMonster(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    monsters.Add(monster);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field == 4) {
                if (value == null) {
                    data.PBInstance created = new data.PBInstance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                System.Collections.Generic.List<data.PBInstanceMonsterAdditionKillTimes> additionalCounts = ((data.PBInstance)value).monster_additional_counts;
                if (additionalCounts == null) {
                    additionalCounts = new System.Collections.Generic.List<data.PBInstanceMonsterAdditionKillTimes>();
                }
                // Same run scheme for the field-4 kill-times entries.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBInstanceMonsterAdditionKillTimes killTimes = (data.PBInstanceMonsterAdditionKillTimes)ReadPBInstanceMonsterAdditionKillTimes(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    additionalCounts.Add(killTimes);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field == 5) {
                if (value == null) {
                    data.PBInstance created = new data.PBInstance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                System.Collections.Generic.List<data.PBInstanceStarInfo> starInfos = ((data.PBInstance)value).star_infos;
                if (starInfos == null) {
                    starInfos = new System.Collections.Generic.List<data.PBInstanceStarInfo>();
                }
                // Same run scheme for the field-5 star infos.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBInstanceStarInfo starInfo = (data.PBInstanceStarInfo)ReadPBInstanceStarInfo(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    starInfos.Add(starInfo);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (field == 6) {
                if (value == null) {
                    data.PBInstance created = new data.PBInstance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                System.Collections.Generic.List<uint> starRewardedMaps = ((data.PBInstance)value).star_rewarded_maps;
                if (starRewardedMaps == null) {
                    starRewardedMaps = new System.Collections.Generic.List<uint>();
                }
                // Any wire type other than String is treated as one varint per header and read in
                // a run. String means a packed block that holds several values.
                if (reader.WireType != ProtoBuf.WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        starRewardedMaps.Add(reader.ReadUInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    // A packed block is one length prefix followed by concatenated varints; for
                    // example 32 02 01 02 carries {1, 2}. HasSubValue returns true while bytes
                    // remain inside the block, so the loop reads 1, then 2, and stops at the
                    // boundary before EndSubItem restores the outer limit.
                    ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                        starRewardedMaps.Add(reader.ReadUInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(packedToken, reader);
                }
                continue;
            }
            if (field == 7) {
                if (value == null) {
                    data.PBInstance created = new data.PBInstance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                System.Collections.Generic.List<uint> rewardedGift = ((data.PBInstance)value).rewarded_gift;
                if (rewardedGift == null) {
                    rewardedGift = new System.Collections.Generic.List<uint>();
                }
                // Field 7 accepts the same two encodings as field 6; its packed header would be
                // 0x3A.
                if (reader.WireType != ProtoBuf.WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        rewardedGift.Add(reader.ReadUInt32());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                        rewardedGift.Add(reader.ReadUInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(packedToken, reader);
                }
                continue;
            }
            // The field-8 bool is read as a varint, where any nonzero value means true.
            if (field == 8) {
                if (value == null) {
                    data.PBInstance created = new data.PBInstance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBInstance)value).cur_monster_first = reader.ReadBoolean();
                continue;
            }
            if (field == 9) {
                if (value == null) {
                    data.PBInstance created = new data.PBInstance();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                System.Collections.Generic.List<data.PBInstanceLootFragment> fragments = ((data.PBInstance)value).fragments;
                if (fragments == null) {
                    fragments = new System.Collections.Generic.List<data.PBInstanceLootFragment>();
                }
                // Same run scheme for the field-9 loot fragments.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBInstanceLootFragment fragment = (data.PBInstanceLootFragment)ReadPBInstanceLootFragment(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    fragments.Add(fragment);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Unknown fields on PBInstance are preserved as extension data.
            if (value == null) {
                data.PBInstance created = new data.PBInstance();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        // An empty PBInstance message still yields a fresh object.
        if (value == null) {
            data.PBInstance created = new data.PBInstance();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes PBInstanceActiveIncomeRate. It writes play_behavior as varint field 1 when nonzero
    /// and incom_rate as embedded field 2 when non-null. It then writes each instance id as its own
    /// unpacked field-3 varint, followed by extension data.
    /// </summary>
    protected static void WritePBInstanceActiveIncomeRate(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(data.PBInstanceActiveIncomeRate)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBInstanceActiveIncomeRate), value.GetType());
        }
        data.PBInstanceActiveIncomeRate activeRate = value as data.PBInstanceActiveIncomeRate;
        uint playBehavior = activeRate.play_behavior;
        if (playBehavior != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(playBehavior, writer);
        }
        data.PBActiveIncomeRate incomeRate = activeRate.incom_rate;
        // A null incom_rate writes nothing, so the field is simply absent on reading.
        if (incomeRate != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(incomeRate, writer);
            WritePBActiveIncomeRate(incomeRate, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Ids are written unpacked in list order; {10, 20} becomes 18 0A 18 14.
        System.Collections.Generic.List<uint> instanceIds = activeRate.instance_id;
        if (instanceIds != null) {
            foreach (uint instanceId in instanceIds) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(instanceId, writer);
            }
        }
        // Unknown fields captured earlier are emitted last.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)activeRate, writer);
    }
}
