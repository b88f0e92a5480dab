public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a CGGetTimingRewardReq from the reader's current message and returns it. When obj is
    /// non-null, fields are stored into that same instance; otherwise an instance is created only
    /// when first needed. ReadFieldHeader returns the next field number and 0 at the end of the
    /// message or sub-item, which ends the loop.
    /// </summary>
    protected static object ReadCGGetTimingRewardReq(object obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // A header of 0 ends the loop. Any positive value is a field number whose payload must be
        // consumed by one read call in the switch; otherwise the remaining bytes would be taken as
        // further headers.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 is a varint, which ReadUInt32 decodes into type. If field 1 occurs
                // twice, the later value overwrites the earlier: 3 then 7 leaves type at 7.
                case 1:
                {
                    // Creation waits until a field arrives, so a caller-supplied instance is
                    // reused. NoteObject registers the new instance with the reader before any
                    // value is stored in it. The same guard repeats in every case of every reader
                    // here.
                    if (obj == null)
                    {
                        protocol.CGGetTimingRewardReq newObj = new protocol.CGGetTimingRewardReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGGetTimingRewardReq)obj).type = source.ReadUInt32();
                    break;
                }
                // Any other field number is kept, not dropped. AppendExtensionData stores the raw
                // field in the instance's extension data, and the matching writer re-emits it
                // through ProtoWriter.AppendExtensionData, so unknown fields survive a read
                // followed by a write.
                default:
                {
                    if (obj == null)
                    {
                        protocol.CGGetTimingRewardReq newObj = new protocol.CGGetTimingRewardReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        // An empty message, where ReadFieldHeader returns 0 at once, still yields a fresh
        // registered instance with default values. A caller that passes null in therefore never
        // gets null back.
        if (obj == null)
        {
            protocol.CGGetTimingRewardReq newObj = new protocol.CGGetTimingRewardReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes CGGetTimingSaleListReq, which has no known fields. Only extension data stored on the
    /// instance is emitted, so a freshly constructed instance produces an empty body.
    /// </summary>
    protected static void WriteCGGetTimingSaleListReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        // The exact-type comparison rejects derived types as well as unrelated ones.
        // ThrowUnexpectedSubtype throws, so the cast below is reached only for the exact type. obj
        // must be non-null, since GetType on null throws NullReferenceException.
        if (obj.GetType() != typeof(protocol.CGGetTimingSaleListReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetTimingSaleListReq), obj.GetType());
        }
        protocol.CGGetTimingSaleListReq instance = obj as protocol.CGGetTimingSaleListReq;
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// With no known fields there is no switch. Every field header, whatever its number, goes into
    /// extension data, and num is used only for the loop test.
    /// </summary>
    protected static object ReadCGGetTimingSaleListReq(object obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            {
                if (obj == null)
                {
                    protocol.CGGetTimingSaleListReq newObj = new protocol.CGGetTimingSaleListReq();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                // AppendExtensionData consumes the field's payload as it stores it, which lets the
                // loop move on to the next header.
                source.AppendExtensionData((ProtoBuf.IExtensible)obj);
            }
        }
        if (obj == null)
        {
            protocol.CGGetTimingSaleListReq newObj = new protocol.CGGetTimingSaleListReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Same shape as the timing sale list writer: with no known fields, the body consists only of
    /// stored extension data.
    /// </summary>
    protected static void WriteCGGetWorldBossRoleInfoReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGGetWorldBossRoleInfoReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetWorldBossRoleInfoReq), obj.GetType());
        }
        protocol.CGGetWorldBossRoleInfoReq instance = obj as protocol.CGGetWorldBossRoleInfoReq;
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Every incoming field of CGGetWorldBossRoleInfoReq is unknown to this model and is kept as
    /// extension data. An empty payload returns a new default instance.
    /// </summary>
    protected static object ReadCGGetWorldBossRoleInfoReq(object obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            {
                if (obj == null)
                {
                    protocol.CGGetWorldBossRoleInfoReq newObj = new protocol.CGGetWorldBossRoleInfoReq();
                    ProtoBuf.ProtoReader.NoteObject(newObj, source);
                    obj = newObj;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible)obj);
            }
        }
        if (obj == null)
        {
            protocol.CGGetWorldBossRoleInfoReq newObj = new protocol.CGGetWorldBossRoleInfoReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes command as field 1 with the length-delimited wire type (header byte 0x0A), followed
    /// by a varint length and the UTF-8 bytes. Null and the empty string both write nothing, so the
    /// reader never assigns the property.
    /// </summary>
    protected static void WriteCGGmCommandReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGGmCommandReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGmCommandReq), obj.GetType());
        }
        protocol.CGGmCommandReq instance = obj as protocol.CGGmCommandReq;
        string val1 = instance.command;
        if (val1 != null)
        {
            // Because "" is skipped, an empty command and an unset command look the same on the
            // wire. For example, "x" is written as 0A 01 78, while "" adds no bytes.
            if (val1 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            else
            {
            }
        }
        else
        {
        }
        // Extension data is appended after the known fields. Unknown fields read earlier are
        // therefore written back at the end of the message, wherever they first appeared.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    protected static object ReadCGGmCommandReq(object obj, ProtoBuf.ProtoReader source)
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
                        protocol.CGGmCommandReq newObj = new protocol.CGGmCommandReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    // val1 holds the target instance while ReadString consumes the payload. If
                    // ReadString returns null, the assignment is skipped and any existing command
                    // stays untouched.
                    object val1 = obj;
                    string val2 = source.ReadString();
                    if (val2 != null)
                    {
                        ((protocol.CGGmCommandReq)val1).command = val2;
                    }
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.CGGmCommandReq newObj = new protocol.CGGmCommandReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGGmCommandReq newObj = new protocol.CGGmCommandReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes id as field 1 and type as field 2, both varints, each only when non-zero. For
    /// example, id 5 with type 0 gives 08 05 and nothing for type; id 0 with type 300 gives 10 AC
    /// 02.
    /// </summary>
    protected static void WriteCGGotoWrestSlotReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGGotoWrestSlotReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGotoWrestSlotReq), obj.GetType());
        }
        protocol.CGGotoWrestSlotReq instance = obj as protocol.CGGotoWrestSlotReq;
        uint val1 = instance.id;
        // Omitting a zero keeps the message short. A reader that sees no field 1 leaves id at
        // whatever the instance already held, which for a fresh instance is 0.
        if (val1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        }
        else
        {
        }
        uint val2 = instance.type;
        if (val2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val2, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads fields 1 and 2 as varints into id and type, in whatever order they arrive. A zero
    /// value left out by the writer leaves the property at its current value.
    /// </summary>
    protected static object ReadCGGotoWrestSlotReq(object obj, ProtoBuf.ProtoReader source)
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
                        protocol.CGGotoWrestSlotReq newObj = new protocol.CGGotoWrestSlotReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGGotoWrestSlotReq)obj).id = source.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.CGGotoWrestSlotReq newObj = new protocol.CGGotoWrestSlotReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGGotoWrestSlotReq)obj).type = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.CGGotoWrestSlotReq newObj = new protocol.CGGotoWrestSlotReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGGotoWrestSlotReq newObj = new protocol.CGGotoWrestSlotReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes warrior as varint field 1 and, when id is non-null, the nested PBUniqueId as
    /// length-delimited field 2. Unknown fields follow both, as in every writer here.
    /// </summary>
    protected static void WriteCGInstallEquipReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGInstallEquipReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGInstallEquipReq), obj.GetType());
        }
        protocol.CGInstallEquipReq instance = obj as protocol.CGInstallEquipReq;
        uint val1 = instance.warrior;
        if (val1 != 0)
        {
            // Zero is the default varint value, so leaving it out keeps the message short. A
            // reader that sees no field 1 leaves warrior at whatever the instance already held,
            // which for a fresh instance is 0.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        }
        else
        {
        }
        // PBUniqueId is a reference type, so null rather than zero marks it absent.
        data.PBUniqueId val2 = instance.id;
        if (val2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem bracket WritePBUniqueId so the writer can emit the
            // nested message's byte length as its prefix. The token returned by StartSubItem must
            // go to the matching EndSubItem.
            ProtoBuf.SubItemToken val3 = ProtoBuf.ProtoWriter.StartSubItem(val2, dest);
            WritePBUniqueId(val2, dest);
            ProtoBuf.ProtoWriter.EndSubItem(val3, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    protected static object ReadCGInstallEquipReq(object obj, ProtoBuf.ProtoReader source)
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
                        protocol.CGInstallEquipReq newObj = new protocol.CGInstallEquipReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGInstallEquipReq)obj).warrior = source.ReadUInt32();
                    break;
                }
                // The property's current value is passed to ReadPBUniqueId instead of null, so an
                // id already on the instance is handed to the nested reader to fill.
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.CGInstallEquipReq newObj = new protocol.CGInstallEquipReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    object val1 = obj;
                    data.PBUniqueId val2 = ((protocol.CGInstallEquipReq)obj).id;
                    // StartSubItem limits reading to the nested message's length, so the nested
                    // loop's ReadFieldHeader returns 0 at its end. EndSubItem then returns the
                    // reader to the outer message, whose next header is read by the outer loop.
                    ProtoBuf.SubItemToken val3 = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBUniqueId val4 = (data.PBUniqueId)ReadPBUniqueId(val2, source);
                    ProtoBuf.ProtoReader.EndSubItem(val3, source);
                    // The property is assigned only when the nested read produced an instance, so
                    // a null result never clears an id that is already set.
                    if (val4 != null)
                    {
                        ((protocol.CGInstallEquipReq)val1).id = val4;
                    }
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.CGInstallEquipReq newObj = new protocol.CGInstallEquipReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGInstallEquipReq newObj = new protocol.CGInstallEquipReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Follows the equip request's nested-message pattern, but id is the only known field and
    /// travels as field 1 (header byte 0x0A). A null id writes only extension data.
    /// </summary>
    protected static void WriteCGInstallFormBookReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGInstallFormBookReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGInstallFormBookReq), obj.GetType());
        }
        protocol.CGInstallFormBookReq instance = obj as protocol.CGInstallFormBookReq;
        data.PBUniqueId val1 = instance.id;
        if (val1 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(val1, dest);
            WritePBUniqueId(val1, dest);
            ProtoBuf.ProtoWriter.EndSubItem(val2, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    protected static object ReadCGInstallFormBookReq(object obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Reads field 1 through ReadPBUniqueId with the existing id passed in, using the
                // same sub-item bracketing as the other nested reads.
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.CGInstallFormBookReq newObj = new protocol.CGInstallFormBookReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    object val1 = obj;
                    data.PBUniqueId val2 = ((protocol.CGInstallFormBookReq)obj).id;
                    ProtoBuf.SubItemToken val3 = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBUniqueId val4 = (data.PBUniqueId)ReadPBUniqueId(val2, source);
                    ProtoBuf.ProtoReader.EndSubItem(val3, source);
                    if (val4 != null)
                    {
                        ((protocol.CGInstallFormBookReq)val1).id = val4;
                    }
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.CGInstallFormBookReq newObj = new protocol.CGInstallFormBookReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGInstallFormBookReq newObj = new protocol.CGInstallFormBookReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes three fields in ascending number order: warrior (1, varint), pos (2, varint) and id
    /// (3, nested PBUniqueId, header byte 0x1A). Zero scalars and a null id are left out, so
    /// warrior 2, pos 0 and id null give just 08 02.
    /// </summary>
    protected static void WriteCGInstallSkillReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGInstallSkillReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGInstallSkillReq), obj.GetType());
        }
        protocol.CGInstallSkillReq instance = obj as protocol.CGInstallSkillReq;
        uint val1 = instance.warrior;
        if (val1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        }
        else
        {
        }
        uint val2 = instance.pos;
        if (val2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val2, dest);
        }
        else
        {
        }
        data.PBUniqueId val3 = instance.id;
        if (val3 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken val4 = ProtoBuf.ProtoWriter.StartSubItem(val3, dest);
            WritePBUniqueId(val3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(val4, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Cases 1 and 2 overwrite the scalars. Case 3 hands the existing id to ReadPBUniqueId and
    /// keeps the result only when it is non-null, as in the other PBUniqueId readers.
    /// </summary>
    protected static object ReadCGInstallSkillReq(object obj, ProtoBuf.ProtoReader source)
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
                        protocol.CGInstallSkillReq newObj = new protocol.CGInstallSkillReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGInstallSkillReq)obj).warrior = source.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.CGInstallSkillReq newObj = new protocol.CGInstallSkillReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGInstallSkillReq)obj).pos = source.ReadUInt32();
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        protocol.CGInstallSkillReq newObj = new protocol.CGInstallSkillReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    object val1 = obj;
                    data.PBUniqueId val2 = ((protocol.CGInstallSkillReq)obj).id;
                    ProtoBuf.SubItemToken val3 = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBUniqueId val4 = (data.PBUniqueId)ReadPBUniqueId(val2, source);
                    ProtoBuf.ProtoReader.EndSubItem(val3, source);
                    if (val4 != null)
                    {
                        ((protocol.CGInstallSkillReq)val1).id = val4;
                    }
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.CGInstallSkillReq newObj = new protocol.CGInstallSkillReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGInstallSkillReq newObj = new protocol.CGInstallSkillReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes the single id field as varint field 1 when it is non-zero, then any extension data.
    /// </summary>
    protected static void WriteCGInstanceAdventureReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGInstanceAdventureReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGInstanceAdventureReq), obj.GetType());
        }
        protocol.CGInstanceAdventureReq instance = obj as protocol.CGInstanceAdventureReq;
        uint val1 = instance.id;
        if (val1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Only field 1 is known; ReadUInt32 decodes it into id, and any other field becomes extension
    /// data.
    /// </summary>
    protected static object ReadCGInstanceAdventureReq(object obj, ProtoBuf.ProtoReader source)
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
                        protocol.CGInstanceAdventureReq newObj = new protocol.CGInstanceAdventureReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGInstanceAdventureReq)obj).id = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.CGInstanceAdventureReq newObj = new protocol.CGInstanceAdventureReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGInstanceAdventureReq newObj = new protocol.CGInstanceAdventureReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes instance_type as field 1 and id as field 2, skipping each when zero. The plain
    /// monster request below uses the same field numbers and types, so the same bytes decode as
    /// either message; only the chosen read method decides which.
    /// </summary>
    protected static void WriteCGInstanceMonsterMopUpReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGInstanceMonsterMopUpReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGInstanceMonsterMopUpReq), obj.GetType());
        }
        protocol.CGInstanceMonsterMopUpReq instance = obj as protocol.CGInstanceMonsterMopUpReq;
        uint val1 = instance.instance_type;
        if (val1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        }
        else
        {
        }
        uint val2 = instance.id;
        if (val2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val2, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Field 1 fills instance_type and field 2 fills id. Other fields are kept as extension data,
    /// and an empty message yields a default instance.
    /// </summary>
    protected static object ReadCGInstanceMonsterMopUpReq(object obj, ProtoBuf.ProtoReader source)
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
                        protocol.CGInstanceMonsterMopUpReq newObj = new protocol.CGInstanceMonsterMopUpReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGInstanceMonsterMopUpReq)obj).instance_type = source.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.CGInstanceMonsterMopUpReq newObj = new protocol.CGInstanceMonsterMopUpReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGInstanceMonsterMopUpReq)obj).id = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.CGInstanceMonsterMopUpReq newObj = new protocol.CGInstanceMonsterMopUpReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGInstanceMonsterMopUpReq newObj = new protocol.CGInstanceMonsterMopUpReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Same layout as the mop-up writer: instance_type on field 1, id on field 2, zeros omitted.
    /// </summary>
    protected static void WriteCGInstanceMonsterReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGInstanceMonsterReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGInstanceMonsterReq), obj.GetType());
        }
        protocol.CGInstanceMonsterReq instance = obj as protocol.CGInstanceMonsterReq;
        uint val1 = instance.instance_type;
        if (val1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        }
        else
        {
        }
        uint val2 = instance.id;
        if (val2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val2, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Mirrors the mop-up reader: field 1 goes to instance_type and field 2 to id.
    /// </summary>
    protected static object ReadCGInstanceMonsterReq(object obj, ProtoBuf.ProtoReader source)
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
                        protocol.CGInstanceMonsterReq newObj = new protocol.CGInstanceMonsterReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGInstanceMonsterReq)obj).instance_type = source.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.CGInstanceMonsterReq newObj = new protocol.CGInstanceMonsterReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGInstanceMonsterReq)obj).id = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.CGInstanceMonsterReq newObj = new protocol.CGInstanceMonsterReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGInstanceMonsterReq newObj = new protocol.CGInstanceMonsterReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// The field order differs from the goto-slot request: here type is field 1 and id is field 2,
    /// while CGGotoWrestSlotReq puts id on 1 and type on 2. Bytes from one message read with the
    /// other's reader would swap the two values.
    /// </summary>
    protected static void WriteCGLeaveWrestSlotReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGLeaveWrestSlotReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGLeaveWrestSlotReq), obj.GetType());
        }
        protocol.CGLeaveWrestSlotReq instance = obj as protocol.CGLeaveWrestSlotReq;
        uint val1 = instance.type;
        if (val1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        }
        else
        {
        }
        uint val2 = instance.id;
        if (val2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val2, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Field 1 goes into type and field 2 into id, matching the writer above.
    /// </summary>
    protected static object ReadCGLeaveWrestSlotReq(object obj, ProtoBuf.ProtoReader source)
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
                        protocol.CGLeaveWrestSlotReq newObj = new protocol.CGLeaveWrestSlotReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGLeaveWrestSlotReq)obj).type = source.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.CGLeaveWrestSlotReq newObj = new protocol.CGLeaveWrestSlotReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGLeaveWrestSlotReq)obj).id = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.CGLeaveWrestSlotReq newObj = new protocol.CGLeaveWrestSlotReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGLeaveWrestSlotReq newObj = new protocol.CGLeaveWrestSlotReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes level as varint field 1 when it is non-zero; for example, level 10 gives 08 0A.
    /// </summary>
    protected static void WriteCGLevelSaleBuyReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGLevelSaleBuyReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGLevelSaleBuyReq), obj.GetType());
        }
        protocol.CGLevelSaleBuyReq instance = obj as protocol.CGLevelSaleBuyReq;
        uint val1 = instance.level;
        if (val1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        }
        else
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
    /// <summary>
    /// Reads field 1 into level. Every other field is kept as extension data.
    /// </summary>
    protected static object ReadCGLevelSaleBuyReq(object obj, ProtoBuf.ProtoReader source)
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
                        protocol.CGLevelSaleBuyReq newObj = new protocol.CGLevelSaleBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    ((protocol.CGLevelSaleBuyReq)obj).level = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.CGLevelSaleBuyReq newObj = new protocol.CGLevelSaleBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        obj = newObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGLevelSaleBuyReq newObj = new protocol.CGLevelSaleBuyReq();
            ProtoBuf.ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes two repeated nested-message fields: each PBUniqueIdPair in ids as field 1, then each
    /// PBUIntPair in item_ids as field 2. A null list and an empty list both write nothing for that
    /// field.
    /// </summary>
    protected static void WriteCGLianHuaReq(object obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.CGLianHuaReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGLianHuaReq), obj.GetType());
        }
        protocol.CGLianHuaReq instance = obj as protocol.CGLianHuaReq;
        System.Collections.Generic.List<data.PBUniqueIdPair> val1 = instance.ids;
        if (val1 != null)
        {
            System.Collections.Generic.List<data.PBUniqueIdPair> list = val1;
            // Each element gets its own header and length-prefixed body rather than one packed
            // block, so a three-element ids list produces three separate field-1 entries in list
            // order.
            for (int i = 0; i < list.Count; i++)
            {
                data.PBUniqueIdPair val2 = list[i];
                // The String wire type means length-delimited, which protobuf uses for nested
                // messages as well as text. The header byte is 0x0A here and 0x12 for field 2
                // below.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val3 = ProtoBuf.ProtoWriter.StartSubItem(val2, dest);
                WritePBUniqueIdPair(val2, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val3, dest);
            }
        }
        else
        {
        }
        // item_ids is written only after every ids element, so entries of the two lists are never
        // interleaved on the wire.
        System.Collections.Generic.List<data.PBUIntPair> val4 = instance.item_ids;
        if (val4 != null)
        {
            System.Collections.Generic.List<data.PBUIntPair> list = val4;
            for (int i = 0; i < list.Count; i++)
            {
                data.PBUIntPair val2 = list[i];
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken val3 = ProtoBuf.ProtoWriter.StartSubItem(val2, dest);
                WritePBUIntPair(val2, dest);
                ProtoBuf.ProtoWriter.EndSubItem(val3, dest);
            }
        }
        else
        {
        }
        // Extension data follows both lists, so unknown fields end up after all repeated entries.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
    }
}
