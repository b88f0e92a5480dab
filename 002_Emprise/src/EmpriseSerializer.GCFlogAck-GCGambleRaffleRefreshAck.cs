public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds a GCFlogAck from the reader's current message, or fills the instance passed in as
    /// obj. The loop reads field headers until ReadFieldHeader returns 0, which marks the end of
    /// the stream or of the enclosing sub-item. The instance is created lazily, on the first field
    /// or at the end, and NoteObject registers it with the reader as soon as it exists. When obj is
    /// supplied, any field absent from the stream keeps its current value, so a call merges rather
    /// than resets.
    /// </summary>
    protected static object ReadGCFlogAck(object obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 carries err_code as a varint. Each case creates the instance first,
                // because the cast that follows would fail on a null obj.
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.GCFlogAck proto = new protocol.GCFlogAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCFlogAck)obj).err_code = source.ReadUInt32();
                    // continue goes back to the header loop and skips the extension-data fallback
                    // below. Only field numbers that no case handles reach that fallback.
                    continue;
                }
            }
            // Reached for every unknown field number, for example a field 2 sent by a peer with a
            // newer message layout. The instance still has to exist so the unknown data has
            // somewhere to go.
            if (obj == null)
            {
                protocol.GCFlogAck proto = new protocol.GCFlogAck();
                ProtoBuf.ProtoReader.NoteObject(proto, source);
                obj = proto;
            }
            // AppendExtensionData consumes the unknown field's value and stores it on the
            // instance. Without this step the reader would stay positioned on the value and the
            // next ReadFieldHeader would misread it. The writers replay the stored data through
            // ProtoWriter.AppendExtensionData.
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        // An empty message, with no fields at all, still yields a fresh instance. Callers
        // therefore never get null back, even when every value was zero and nothing was written
        // for it.
        if (obj == null)
        {
            protocol.GCFlogAck proto = new protocol.GCFlogAck();
            ProtoBuf.ProtoReader.NoteObject(proto, source);
            obj = proto;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a GCFragmentComposeAck in ascending field order: err_code as 1, equality_id as 2
    /// and reward as 3. Scalars equal to 0 are omitted. For example err_code 0 and equality_id 5
    /// produce only the bytes 0x10 0x05, where 0x10 is (2 &lt;&lt; 3) | 0 for a varint field 2.
    /// ReadGCFragmentComposeAck accepts this layout and merges it back.
    /// </summary>
    protected static void WriteGCFragmentComposeAck(object obj, ProtoBuf.ProtoWriter dest)
    {
        // The check compares exact runtime types. Any other type, including a subclass, makes
        // ThrowUnexpectedSubtype throw before a single byte is written.
        if (obj.GetType() != typeof(protocol.GCFragmentComposeAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCFragmentComposeAck), obj.GetType());
        protocol.GCFragmentComposeAck instance = obj as protocol.GCFragmentComposeAck;
        uint err_code = instance.err_code;
        if (err_code != default(uint))
        {
            // Field header 1 with wire type Variant. The reader's case 1 expects a varint here,
            // and ReadUInt32 would misparse any other wire type.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(err_code, dest);
        }
        uint equality_id = instance.equality_id;
        if (equality_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(equality_id, dest);
        }
        data.PBLootReward reward = instance.reward;
        // A null reward writes nothing at all. A reader then leaves reward as it was, which is
        // null on a fresh instance.
        if (reward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            // Header 3 with wire type String is encoded as 0x1A. StartSubItem and EndSubItem wrap
            // the nested PBLootReward in a length prefix. The token returned by StartSubItem must
            // go back to the matching EndSubItem, and the nested fields have to be written between
            // the two calls.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(reward, dest);
            WritePBLootReward(reward, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Unknown fields captured on an earlier read are written last, after all known fields. A
        // message read and written again therefore keeps data this serializer has no case for.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a GCFragmentComposeAck using the same lazy-creation and extension-data pattern as
    /// ReadGCFlogAck. Cases 1 and 2 overwrite uint fields, so a repeated occurrence of either field
    /// keeps the last value read.
    /// </summary>
    protected static object ReadGCFragmentComposeAck(object obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.GCFragmentComposeAck proto = new protocol.GCFragmentComposeAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCFragmentComposeAck)obj).err_code = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.GCFragmentComposeAck proto = new protocol.GCFragmentComposeAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCFragmentComposeAck)obj).equality_id = source.ReadUInt32();
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        protocol.GCFragmentComposeAck proto = new protocol.GCFragmentComposeAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    // obj is copied into target before the nested read. The assignment afterwards
                    // then goes to this same instance.
                    object target = obj;
                    // The current reward is handed to ReadPBLootReward so that a second occurrence
                    // of field 3 merges into the object the first one produced, instead of
                    // replacing it.
                    data.PBLootReward existing = ((protocol.GCFragmentComposeAck)obj).reward;
                    // StartSubItem reads the length prefix and limits the nested reader to those
                    // bytes. ReadPBLootReward therefore stops when its ReadFieldHeader returns 0
                    // at the sub-item's end, rather than running into the outer message's fields.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBLootReward value = (data.PBLootReward)ReadPBLootReward(existing, source);
                    // EndSubItem is given the token from StartSubItem and closes the nested
                    // region. Skipping it would leave the outer loop confined to the inner length.
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // reward is only assigned when the nested read returns an object. A null
                    // result leaves the existing reward in place.
                    if (value != null) ((protocol.GCFragmentComposeAck)target).reward = value;
                    continue;
                }
            }
            if (obj == null)
            {
                protocol.GCFragmentComposeAck proto = new protocol.GCFragmentComposeAck();
                ProtoBuf.ProtoReader.NoteObject(proto, source);
                obj = proto;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.GCFragmentComposeAck proto = new protocol.GCFragmentComposeAck();
            ProtoBuf.ProtoReader.NoteObject(proto, source);
            obj = proto;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a GCFreeInnSummonAck. The fields go out as err_code 1, id 2, reward 3, every
    /// activity_reward_candidents entry as 4, and pos 5. Scalars equal to 0 and a null reward or
    /// list are skipped. The single token variable is reused for the reward and for each list
    /// element, because each StartSubItem/EndSubItem pair is finished before the next one starts.
    /// </summary>
    protected static void WriteGCFreeInnSummonAck(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCFreeInnSummonAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCFreeInnSummonAck), obj.GetType());
        protocol.GCFreeInnSummonAck instance = obj as protocol.GCFreeInnSummonAck;
        uint err_code = instance.err_code;
        if (err_code != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(err_code, dest);
        }
        uint id = instance.id;
        if (id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(id, dest);
        }
        data.PBLootReward reward = instance.reward;
        ProtoBuf.SubItemToken token;
        if (reward != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            token = ProtoBuf.ProtoWriter.StartSubItem(reward, dest);
            WritePBLootReward(reward, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        System.Collections.Generic.List<data.PBUIntPair> activity_reward_candidents = instance.activity_reward_candidents;
        // A null list and an empty list both write nothing. A reader cannot tell the two apart.
        if (activity_reward_candidents != null)
        {
            System.Collections.Generic.List<data.PBUIntPair> pairs = activity_reward_candidents;
            // Every element gets its own field-4 header and a length-prefixed body. For example,
            // three pairs produce three separate field-4 entries, and ReadGCFreeInnSummonAck
            // collects them in its do/while loop.
            foreach (data.PBUIntPair pair in pairs)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(pair, dest);
                WritePBUIntPair(pair, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // pos is written after the list so that field numbers stay in ascending order. The
        // reader's switch does not depend on that order.
        uint pos = instance.pos;
        if (pos != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(pos, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a GCFreeInnSummonAck using the shared lazy-creation pattern. Field 3 merges into the
    /// existing reward, and field 4 gathers a run of consecutive entries in one pass.
    /// </summary>
    protected static object ReadGCFreeInnSummonAck(object obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.GCFreeInnSummonAck proto = new protocol.GCFreeInnSummonAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCFreeInnSummonAck)obj).err_code = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.GCFreeInnSummonAck proto = new protocol.GCFreeInnSummonAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCFreeInnSummonAck)obj).id = source.ReadUInt32();
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        protocol.GCFreeInnSummonAck proto = new protocol.GCFreeInnSummonAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    object target = obj;
                    data.PBLootReward existing = ((protocol.GCFreeInnSummonAck)obj).reward;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBLootReward value = (data.PBLootReward)ReadPBLootReward(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) ((protocol.GCFreeInnSummonAck)target).reward = value;
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        protocol.GCFreeInnSummonAck proto = new protocol.GCFreeInnSummonAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    // When activity_reward_candidents is null, the code works on a newly made list
                    // rather than the field's value. When it is non-null, each element read is
                    // appended after the elements already there.
                    System.Collections.Generic.List<data.PBUIntPair> list = ((protocol.GCFreeInnSummonAck)obj).activity_reward_candidents;
                    if (list == null) list = new System.Collections.Generic.List<data.PBUIntPair>();
                    // The field number is saved because the do/while needs it. TryReadFieldHeader
                    // consumes the next header only when it has this same number; otherwise it
                    // leaves the header for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<data.PBUIntPair> items = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // ReadPBUIntPair is passed null, so every entry becomes a new element.
                        // This differs from the singular field 3, which merges into its existing
                        // value.
                        data.PBUIntPair item = (data.PBUIntPair)ReadPBUIntPair(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        items.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        protocol.GCFreeInnSummonAck proto = new protocol.GCFreeInnSummonAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCFreeInnSummonAck)obj).pos = source.ReadUInt32();
                    continue;
                }
            }
            if (obj == null)
            {
                protocol.GCFreeInnSummonAck proto = new protocol.GCFreeInnSummonAck();
                ProtoBuf.ProtoReader.NoteObject(proto, source);
                obj = proto;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.GCFreeInnSummonAck proto = new protocol.GCFreeInnSummonAck();
            ProtoBuf.ProtoReader.NoteObject(proto, source);
            obj = proto;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a GCFriendLevelNtf with role_id as field 1 and level as field 2, both varints,
    /// each skipped when it is 0. Unknown fields stored on the instance are appended last.
    /// </summary>
    protected static void WriteGCFriendLevelNtf(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCFriendLevelNtf)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCFriendLevelNtf), obj.GetType());
        protocol.GCFriendLevelNtf instance = obj as protocol.GCFriendLevelNtf;
        uint role_id = instance.role_id;
        if (role_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(role_id, dest);
        }
        uint level = instance.level;
        if (level != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(level, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a GCFriendLevelNtf. Fields 1 and 2 overwrite role_id and level. Fields absent from the
    /// stream keep their current values, which are 0 on a fresh instance.
    /// </summary>
    protected static object ReadGCFriendLevelNtf(object obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.GCFriendLevelNtf proto = new protocol.GCFriendLevelNtf();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCFriendLevelNtf)obj).role_id = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.GCFriendLevelNtf proto = new protocol.GCFriendLevelNtf();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCFriendLevelNtf)obj).level = source.ReadUInt32();
                    continue;
                }
            }
            if (obj == null)
            {
                protocol.GCFriendLevelNtf proto = new protocol.GCFriendLevelNtf();
                ProtoBuf.ProtoReader.NoteObject(proto, source);
                obj = proto;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.GCFriendLevelNtf proto = new protocol.GCFriendLevelNtf();
            ProtoBuf.ProtoReader.NoteObject(proto, source);
            obj = proto;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a GCGainstAck with err_code as field 1 and result as field 2, both skipped when
    /// 0, and a non-null loot as length-prefixed field 3. The layout matches ReadGCGainstAck.
    /// </summary>
    protected static void WriteGCGainstAck(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCGainstAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGainstAck), obj.GetType());
        protocol.GCGainstAck instance = obj as protocol.GCGainstAck;
        uint err_code = instance.err_code;
        if (err_code != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(err_code, dest);
        }
        uint result = instance.result;
        if (result != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(result, dest);
        }
        data.PBLootReward loot = instance.loot;
        ProtoBuf.SubItemToken token;
        // A null loot writes no header and no sub-item. This keeps the output compatible with a
        // reader that leaves loot unchanged when field 3 is absent.
        if (loot != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            token = ProtoBuf.ProtoWriter.StartSubItem(loot, dest);
            WritePBLootReward(loot, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a GCGainstAck. The uint fields 1 and 2 take the last value seen. Field 3 merges into
    /// the existing loot through ReadPBLootReward, and other field numbers are kept as extension
    /// data.
    /// </summary>
    protected static object ReadGCGainstAck(object obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.GCGainstAck proto = new protocol.GCGainstAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCGainstAck)obj).err_code = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.GCGainstAck proto = new protocol.GCGainstAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCGainstAck)obj).result = source.ReadUInt32();
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        protocol.GCGainstAck proto = new protocol.GCGainstAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    object target = obj;
                    // The existing loot is passed in so that repeated field-3 entries merge into
                    // one object. Passing null here would make the last entry replace the earlier
                    // ones.
                    data.PBLootReward existing = ((protocol.GCGainstAck)obj).loot;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBLootReward value = (data.PBLootReward)ReadPBLootReward(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) ((protocol.GCGainstAck)target).loot = value;
                    continue;
                }
            }
            if (obj == null)
            {
                protocol.GCGainstAck proto = new protocol.GCGainstAck();
                ProtoBuf.ProtoReader.NoteObject(proto, source);
                obj = proto;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.GCGainstAck proto = new protocol.GCGainstAck();
            ProtoBuf.ProtoReader.NoteObject(proto, source);
            obj = proto;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a GCGambleRaffleAck. loots are written as repeated field 1, the three cost_gold
    /// values as 2 to 4, day_refresh_times as 5, index and show_pos as repeated varints 6 and 7,
    /// big_loot as 8 and extract_free_times as 9. The values and token locals are shared by the two
    /// uint lists and by all the sub-items.
    /// </summary>
    protected static void WriteGCGambleRaffleAck(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCGambleRaffleAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGambleRaffleAck), obj.GetType());
        protocol.GCGambleRaffleAck instance = obj as protocol.GCGambleRaffleAck;
        System.Collections.Generic.List<data.PBLootReward> loots = instance.loots;
        System.Collections.Generic.List<uint> values;
        ProtoBuf.SubItemToken token;
        if (loots != null)
        {
            System.Collections.Generic.List<data.PBLootReward> lootList = loots;
            // Each loot is written as its own length-prefixed field-1 entry. The list order is
            // kept, and ReadGCGambleRaffleAck appends the entries in that same order.
            foreach (data.PBLootReward loot in lootList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(loot, dest);
                WritePBLootReward(loot, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Zero costs are omitted. A reader therefore sees 0 for an absent cost only when it starts
        // from a fresh instance.
        uint cost_gold1 = instance.cost_gold1;
        if (cost_gold1 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(cost_gold1, dest);
        }
        uint cost_gold2 = instance.cost_gold2;
        if (cost_gold2 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(cost_gold2, dest);
        }
        uint cost_gold3 = instance.cost_gold3;
        if (cost_gold3 != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(cost_gold3, dest);
        }
        uint day_refresh_times = instance.day_refresh_times;
        if (day_refresh_times != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(day_refresh_times, dest);
        }
        System.Collections.Generic.List<uint> index = instance.index;
        if (index != null)
        {
            values = index;
            // The values are written unpacked, each with its own Variant header, and zero elements
            // are not skipped. For example, index [3, 0] gives 0x30 0x03 0x30 0x00, where 0x30 is
            // (6 << 3) | 0.
            foreach (uint value in values)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        System.Collections.Generic.List<uint> show_pos = instance.show_pos;
        if (show_pos != null)
        {
            values = show_pos;
            // show_pos uses the same unpacked layout under field 7, so [1, 2] gives 0x38 0x01 0x38
            // 0x02.
            foreach (uint value in values)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(value, dest);
            }
        }
        data.PBLootReward big_loot = instance.big_loot;
        if (big_loot != null)
        {
            // big_loot is field 8 with a length prefix, and it is written only when non-null. It
            // is a single message, unlike the repeated field-1 loots.
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            token = ProtoBuf.ProtoWriter.StartSubItem(big_loot, dest);
            WritePBLootReward(big_loot, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        uint extract_free_times = instance.extract_free_times;
        if (extract_free_times != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(extract_free_times, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a GCGambleRaffleAck. Fields 1, 6 and 7 gather repeated values, fields 2 to 5 and 9
    /// overwrite uints, and field 8 merges into big_loot. Unknown field numbers fall through to the
    /// extension-data store.
    /// </summary>
    protected static object ReadGCGambleRaffleAck(object obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleAck proto = new protocol.GCGambleRaffleAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    // When loots is null, the code works on a new list. Otherwise new entries go
                    // after the existing ones, so repeated reads into the same instance accumulate
                    // loots.
                    System.Collections.Generic.List<data.PBLootReward> list = ((protocol.GCGambleRaffleAck)obj).loots;
                    if (list == null) list = new System.Collections.Generic.List<data.PBLootReward>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<data.PBLootReward> items = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each field-1 entry is read with null as the target, which gives one new
                        // PBLootReward per occurrence. The do/while then keeps reading while the
                        // next header is still field 1.
                        data.PBLootReward item = (data.PBLootReward)ReadPBLootReward(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        items.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleAck proto = new protocol.GCGambleRaffleAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCGambleRaffleAck)obj).cost_gold1 = source.ReadUInt32();
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleAck proto = new protocol.GCGambleRaffleAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCGambleRaffleAck)obj).cost_gold2 = source.ReadUInt32();
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleAck proto = new protocol.GCGambleRaffleAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCGambleRaffleAck)obj).cost_gold3 = source.ReadUInt32();
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleAck proto = new protocol.GCGambleRaffleAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCGambleRaffleAck)obj).day_refresh_times = source.ReadUInt32();
                    continue;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleAck proto = new protocol.GCGambleRaffleAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    System.Collections.Generic.List<uint> list = ((protocol.GCGambleRaffleAck)obj).index;
                    if (list == null) list = new System.Collections.Generic.List<uint>();
                    // Both encodings of a repeated uint are accepted. A Variant header is one
                    // value per header, which is what WriteGCGambleRaffleAck produces. A String
                    // header means a packed block, such as 0x32 0x02 0x03 0x00: field 6, length 2,
                    // values 3 and 0.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            // In the unpacked form, each ReadUInt32 consumes the value after a
                            // header. TryReadFieldHeader pulls the next field-6 header only when
                            // it directly follows.
                            list.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue reports whether varints remain inside the packed block. The
                        // loop therefore stops exactly at the length given by StartSubItem.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadUInt32());
                        }
                        // EndSubItem closes the packed region, and the outer loop resumes after
                        // it. A value that ended mid-way would leave the reader misaligned with
                        // the length prefix.
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleAck proto = new protocol.GCGambleRaffleAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    System.Collections.Generic.List<uint> list = ((protocol.GCGambleRaffleAck)obj).show_pos;
                    if (list == null) list = new System.Collections.Generic.List<uint>();
                    // show_pos accepts packed and unpacked forms in the same way as index, using
                    // field 7. Its packed header is 0x3A.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadUInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                }
                case 8:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleAck proto = new protocol.GCGambleRaffleAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    object target = obj;
                    // big_loot is merged like the other singular sub-messages. The existing value
                    // is passed in, and it is replaced only when the nested read returns non-null.
                    data.PBLootReward existing = ((protocol.GCGambleRaffleAck)obj).big_loot;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBLootReward value = (data.PBLootReward)ReadPBLootReward(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) ((protocol.GCGambleRaffleAck)target).big_loot = value;
                    continue;
                }
                case 9:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleAck proto = new protocol.GCGambleRaffleAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCGambleRaffleAck)obj).extract_free_times = source.ReadUInt32();
                    continue;
                }
            }
            if (obj == null)
            {
                protocol.GCGambleRaffleAck proto = new protocol.GCGambleRaffleAck();
                ProtoBuf.ProtoReader.NoteObject(proto, source);
                obj = proto;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.GCGambleRaffleAck proto = new protocol.GCGambleRaffleAck();
            ProtoBuf.ProtoReader.NoteObject(proto, source);
            obj = proto;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a GCGambleRaffleGoAck with err_code 1, index 2 and show_pos 3. Here index and
    /// show_pos are single uints, each skipped when 0, not the repeated lists of GCGambleRaffleAck.
    /// </summary>
    protected static void WriteGCGambleRaffleGoAck(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCGambleRaffleGoAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGambleRaffleGoAck), obj.GetType());
        protocol.GCGambleRaffleGoAck instance = obj as protocol.GCGambleRaffleGoAck;
        uint err_code = instance.err_code;
        if (err_code != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(err_code, dest);
        }
        uint index = instance.index;
        if (index != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
        }
        uint show_pos = instance.show_pos;
        if (show_pos != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(show_pos, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a GCGambleRaffleGoAck. All three known fields are plain varints that take the last
    /// value seen. Any other field number is stored as extension data.
    /// </summary>
    protected static object ReadGCGambleRaffleGoAck(object obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleGoAck proto = new protocol.GCGambleRaffleGoAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCGambleRaffleGoAck)obj).err_code = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleGoAck proto = new protocol.GCGambleRaffleGoAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCGambleRaffleGoAck)obj).index = source.ReadUInt32();
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        protocol.GCGambleRaffleGoAck proto = new protocol.GCGambleRaffleGoAck();
                        ProtoBuf.ProtoReader.NoteObject(proto, source);
                        obj = proto;
                    }
                    ((protocol.GCGambleRaffleGoAck)obj).show_pos = source.ReadUInt32();
                    continue;
                }
            }
            if (obj == null)
            {
                protocol.GCGambleRaffleGoAck proto = new protocol.GCGambleRaffleGoAck();
                ProtoBuf.ProtoReader.NoteObject(proto, source);
                obj = proto;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.GCGambleRaffleGoAck proto = new protocol.GCGambleRaffleGoAck();
            ProtoBuf.ProtoReader.NoteObject(proto, source);
            obj = proto;
        }
        return obj;
    }

    /// <summary>
    /// Serializes a GCGambleRaffleRefreshAck with err_code as field 1, skipped when 0, and each
    /// loot as a length-prefixed field-2 entry. In GCGambleRaffleAck the loots list is field 1
    /// instead, so the two messages cannot be read with each other's layout.
    /// </summary>
    protected static void WriteGCGambleRaffleRefreshAck(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCGambleRaffleRefreshAck)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGambleRaffleRefreshAck), obj.GetType());
        protocol.GCGambleRaffleRefreshAck instance = obj as protocol.GCGambleRaffleRefreshAck;
        uint err_code = instance.err_code;
        if (err_code != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(err_code, dest);
        }
        System.Collections.Generic.List<data.PBLootReward> loots = instance.loots;
        if (loots != null)
        {
            System.Collections.Generic.List<data.PBLootReward> lootList = loots;
            // A null list writes nothing. Otherwise each element gets its own header and sub-item,
            // and the token stays local to that single entry.
            foreach (data.PBLootReward loot in lootList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(loot, dest);
                WritePBLootReward(loot, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Extension data goes after the loots, which preserves unknown fields from an earlier read
        // of this message.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
