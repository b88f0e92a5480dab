/*
 * Converts game data and client request messages to and from the protobuf wire format, with one
 * static writer and one static reader per message type. Each writer first rejects any object whose
 * exact runtime type differs from its message type. It then emits non-zero fields in field-number
 * order and finishes with any unknown fields kept from an earlier read. Each reader loops over
 * field headers until the reader reports the end of the message. It creates the target object on
 * the first header it meets, or at the end if none came, and stores unrecognised fields as
 * extension data so that a later write can send them on.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes the two varint fields of a PBWrestSlotUnitInfo to dest. A null obj fails at GetType
    /// before anything is written. Example: id 5 and role_id 0 produce only the key byte 0x08 and
    /// the value byte 0x05, and no bytes for role_id.
    /// </summary>
    protected static void WritePBWrestSlotUnitInfo(object obj, ProtoBuf.ProtoWriter dest) {
        // The match must be exact, so a subclass of the message type is also rejected.
        if (obj.GetType() != typeof(data.PBWrestSlotUnitInfo)) {
            ThrowUnexpectedSubtype(typeof(data.PBWrestSlotUnitInfo), obj.GetType());
        }
        data.PBWrestSlotUnitInfo o = obj as data.PBWrestSlotUnitInfo;
        uint id = o.id;
        // A zero value is skipped completely, so on read the field stays at whatever the new
        // object holds. Zero and "not sent" therefore look the same on the wire.
        if (id != 0u) {
            // Wire type 0 is the protobuf varint encoding. With field 1 the key is (1 << 3) | 0 =
            // 0x08, a single byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(id, dest);
        }
        uint role_id = o.role_id;
        if (role_id != 0u) {
            // Field 2 with wire type 0 gives the key (2 << 3) | 0 = 0x10. A value of 300 then
            // takes two varint bytes, 0xAC 0x02.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32( role_id, dest);
        }
        // Unknown fields saved by a previous read are written after the known ones, so fields this
        // code does not list still survive a read and rewrite.
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads the fields of one PBWrestSlotUnitInfo from source. When obj is non-null, its values
    /// are overwritten field by field, which merges the input into it. The return value is the
    /// object that was filled, created here if obj was null.
    /// </summary>
    protected static object ReadPBWrestSlotUnitInfo(object obj, ProtoBuf.ProtoReader source) {
        int field;
        // ReadFieldHeader gives 0 at the end of the message or sub-message, and that ends the
        // loop. Any positive value is a field number to dispatch on.
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            case 1: {
                    // The object is created only once a field actually arrives. NoteObject
                    // registers it with the reader before any fields are set on it.
                    if (obj == null) {
                        data.PBWrestSlotUnitInfo val = new data.PBWrestSlotUnitInfo();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    data.PBWrestSlotUnitInfo info = (data.PBWrestSlotUnitInfo)obj;
                    // If field 1 appears twice, the later value replaces the earlier one, because
                    // each header leads to a plain assignment.
                    info.id = source.ReadUInt32();
                    continue;
                }
            case 2: {
                    if (obj == null) {
                        data.PBWrestSlotUnitInfo val = new data.PBWrestSlotUnitInfo();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    data.PBWrestSlotUnitInfo info = (data.PBWrestSlotUnitInfo)obj;
                    info.role_id = source.ReadUInt32();
                    continue;
                }
            // Any field number not handled above lands here, including numbers from newer message
            // definitions.
            default: {
                    if (obj == null) {
                        data.PBWrestSlotUnitInfo val = new data.PBWrestSlotUnitInfo();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    // The cast needs the message type to implement IExtensible, and the writer's
                    // AppendExtensionData call relies on the same thing. The raw field is kept so
                    // that it can be written back unchanged.
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        // An empty message has no headers, so the loop never builds the object. It is built here
        // so that callers get an instance back, never null.
        if (obj == null) {
            data.PBWrestSlotUnitInfo val2 = new data.PBWrestSlotUnitInfo();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGAcupointEngulfReq: the repeated item messages as field 1, then template_id as
    /// field 2 and index as field 3. Each item is a separate length-delimited sub-message, and none
    /// of them is packed.
    /// </summary>
    protected static void WriteCGAcupointEngulfReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGAcupointEngulfReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGAcupointEngulfReq), obj.GetType());
        }
        protocol.CGAcupointEngulfReq o = obj as protocol.CGAcupointEngulfReq;
        List<protocol.ItemAcupointEngulf> items = o.items;
        // A null list and an empty list both write nothing for field 1. A reader therefore cannot
        // tell the two apart.
        if (items != null) {
            // The list must not be changed while this loop runs. Changing it makes MoveNext throw
            // InvalidOperationException, which aborts the write partway through.
            List<protocol.ItemAcupointEngulf>.Enumerator itemsEnum = items.GetEnumerator();
            while (itemsEnum.MoveNext()) {
                protocol.ItemAcupointEngulf items2 = itemsEnum.Current;
                // Wire type 2 is length-delimited. Field 1 with wire type 2 gives the key (1 << 3)
                // | 2 = 0x0A. One header is written for each element, so three items give three
                // 0x0A headers.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)2, dest);
                // StartSubItem opens a nested message for this element. The returned token must be
                // handed back to EndSubItem so that the writer can complete the length prefix of
                // the nested message.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(items2, dest);
                // The item's own fields are written by WriteItemAcupointEngulf between the start
                // and end calls, so that they count toward this sub-item's length.
                WriteItemAcupointEngulf(items2, dest);
                // Every StartSubItem needs a matching EndSubItem, and in reverse order. Otherwise
                // the lengths of this item and of the enclosing message are wrong.
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // Dispose is reached only when enumeration completes. It is not in a finally block, so
            // it is skipped if a write inside the loop throws.
            itemsEnum.Dispose();
        }
        // Scalar fields follow the repeated items. Field order on the wire follows this code, and
        // the reader accepts the fields in any order.
        uint template_id = o.template_id;
        if (template_id != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(template_id, dest);
        }
        uint index = o.index;
        if (index != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGAcupointEngulfReq, dispatching field 1 to a loop of nested item reads and fields 2
    /// and 3 to plain varint reads. As in the other readers, obj is created lazily and unknown
    /// fields become extension data.
    /// </summary>
    protected static object ReadCGAcupointEngulfReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            case 1: {
                    if (obj == null) {
                        protocol.CGAcupointEngulfReq val = new protocol.CGAcupointEngulfReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGAcupointEngulfReq req = (protocol.CGAcupointEngulfReq)obj;
                    List<protocol.ItemAcupointEngulf> itemsList = req.items;
                    if (itemsList == null) {
                        itemsList = new List<protocol.ItemAcupointEngulf>();
                    }
                    // The field number of the header just read is saved, so that the loop below
                    // can check whether the next header repeats the same field.
                    int fieldNumber = source.FieldNumber;
                    // The first header has already been read by the outer loop, so a do-while
                    // reads one item before testing for more.
                    do {
                        List<protocol.ItemAcupointEngulf> itemsList2 = itemsList;
                        // StartSubItem reads the length prefix and bounds the reader to that many
                        // bytes. Inside, ReadFieldHeader gives 0 at the end of the item and not at
                        // the end of the whole message.
                        ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes ReadItemAcupointEngulf build a new item object for
                        // each element instead of merging into an existing one.
                        protocol.ItemAcupointEngulf item = (protocol.ItemAcupointEngulf)ReadItemAcupointEngulf(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(itemToken, source);
                        itemsList2.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    // Control returns to the outer while loop, which reads the next header that
                    // TryReadFieldHeader left in place, or ends the message.
                    continue;
                }
            case 2: {
                    if (obj == null) {
                        protocol.CGAcupointEngulfReq val = new protocol.CGAcupointEngulfReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGAcupointEngulfReq req = (protocol.CGAcupointEngulfReq)obj;
                    // template_id is read as an unsigned varint. A value sent as 0 would have been
                    // left out by the writer, so it only arrives from another encoder.
                    req.template_id = source.ReadUInt32();
                    continue;
                }
            case 3: {
                    if (obj == null) {
                        protocol.CGAcupointEngulfReq val = new protocol.CGAcupointEngulfReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGAcupointEngulfReq req = (protocol.CGAcupointEngulfReq)obj;
                    // index is field 3. It is assigned the same way and overwrites any earlier
                    // value from a repeated header.
                    req.index = source.ReadUInt32();
                    continue;
                }
            default: {
                    if (obj == null) {
                        protocol.CGAcupointEngulfReq val = new protocol.CGAcupointEngulfReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        // With no fields at all, the caller still gets a CGAcupointEngulfReq whose fields hold
        // whatever its constructor sets.
        if (obj == null) {
            protocol.CGAcupointEngulfReq val2 = new protocol.CGAcupointEngulfReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGAcupointSaveReq as two optional varints: index as field 1 and warrior_template_id
    /// as field 2. Each is left out when zero.
    /// </summary>
    protected static void WriteCGAcupointSaveReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGAcupointSaveReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGAcupointSaveReq), obj.GetType());
        }
        protocol.CGAcupointSaveReq o = obj as protocol.CGAcupointSaveReq;
        // Example: index 3 gives the bytes 0x08 0x03. With index 0 nothing is emitted for field 1.
        uint index = o.index;
        if (index != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
        }
        // Field 2 uses key byte 0x10. The writer does not check ranges, so any uint value is
        // allowed.
        uint warrior_template_id = o.warrior_template_id;
        if (warrior_template_id != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(warrior_template_id, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGAcupointSaveReq. Only field numbers 1 and 2 are recognised, and every other field
    /// is kept as extension data on the object.
    /// </summary>
    protected static object ReadCGAcupointSaveReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            case 1: {
                    if (obj == null) {
                        protocol.CGAcupointSaveReq val = new protocol.CGAcupointSaveReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGAcupointSaveReq req = (protocol.CGAcupointSaveReq)obj;
                    // The header's wire type is not checked here. ReadUInt32 is relied on to
                    // decode it as a varint.
                    req.index = source.ReadUInt32();
                    continue;
                }
            case 2: {
                    if (obj == null) {
                        protocol.CGAcupointSaveReq val = new protocol.CGAcupointSaveReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGAcupointSaveReq req = (protocol.CGAcupointSaveReq)obj;
                    req.warrior_template_id = source.ReadUInt32();
                    continue;
                }
            default: {
                    if (obj == null) {
                        protocol.CGAcupointSaveReq val = new protocol.CGAcupointSaveReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            protocol.CGAcupointSaveReq val2 = new protocol.CGAcupointSaveReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGAddEnemyReq, which carries a single varint field, role_id, as field 1. A zero
    /// role_id gives a message made only of extension data, which may be empty.
    /// </summary>
    protected static void WriteCGAddEnemyReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGAddEnemyReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGAddEnemyReq), obj.GetType());
        }
        protocol.CGAddEnemyReq o = obj as protocol.CGAddEnemyReq;
        uint role_id = o.role_id;
        if (role_id != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32( role_id, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGAddEnemyReq. Field 1 sets role_id. Any other field is kept for round-tripping, and
    /// an empty input still returns a new instance.
    /// </summary>
    protected static object ReadCGAddEnemyReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            case 1: {
                    if (obj == null) {
                        protocol.CGAddEnemyReq val = new protocol.CGAddEnemyReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGAddEnemyReq req = (protocol.CGAddEnemyReq)obj;
                    req.role_id = source.ReadUInt32();
                    continue;
                }
            default: {
                    if (obj == null) {
                        protocol.CGAddEnemyReq val = new protocol.CGAddEnemyReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            protocol.CGAddEnemyReq val2 = new protocol.CGAddEnemyReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGAddInstanceMonsterKillCountReq with instance_type as field 1 and id as field 2.
    /// Example: instance_type 2 and id 7 give 0x08 0x02 0x10 0x07.
    /// </summary>
    protected static void WriteCGAddInstanceMonsterKillCountReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGAddInstanceMonsterKillCountReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGAddInstanceMonsterKillCountReq), obj.GetType());
        }
        protocol.CGAddInstanceMonsterKillCountReq o = obj as protocol.CGAddInstanceMonsterKillCountReq;
        // instance_type is written as a raw uint varint. Any meaning of particular values is left
        // to code that reads the message.
        uint instance_type = o.instance_type;
        if (instance_type != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(instance_type, dest);
        }
        uint id = o.id;
        if (id != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(id, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGAddInstanceMonsterKillCountReq. Fields may arrive in either order, and each header
    /// sets its own property directly.
    /// </summary>
    protected static object ReadCGAddInstanceMonsterKillCountReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            case 1: {
                    if (obj == null) {
                        protocol.CGAddInstanceMonsterKillCountReq val = new protocol.CGAddInstanceMonsterKillCountReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGAddInstanceMonsterKillCountReq req = (protocol.CGAddInstanceMonsterKillCountReq)obj;
                    req.instance_type = source.ReadUInt32();
                    continue;
                }
            case 2: {
                    if (obj == null) {
                        protocol.CGAddInstanceMonsterKillCountReq val = new protocol.CGAddInstanceMonsterKillCountReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGAddInstanceMonsterKillCountReq req = (protocol.CGAddInstanceMonsterKillCountReq)obj;
                    req.id = source.ReadUInt32();
                    continue;
                }
            default: {
                    if (obj == null) {
                        protocol.CGAddInstanceMonsterKillCountReq val = new protocol.CGAddInstanceMonsterKillCountReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            protocol.CGAddInstanceMonsterKillCountReq val2 = new protocol.CGAddInstanceMonsterKillCountReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGBloodFightChooseBuffReq holding one varint, index, as field 1. An index of 0 is
    /// left off the wire.
    /// </summary>
    protected static void WriteCGBloodFightChooseBuffReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGBloodFightChooseBuffReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGBloodFightChooseBuffReq), obj.GetType());
        }
        protocol.CGBloodFightChooseBuffReq o = obj as protocol.CGBloodFightChooseBuffReq;
        uint index = o.index;
        if (index != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGBloodFightChooseBuffReq. Field 1 sets index, and every other field number is
    /// stored as extension data.
    /// </summary>
    protected static object ReadCGBloodFightChooseBuffReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            case 1: {
                    if (obj == null) {
                        protocol.CGBloodFightChooseBuffReq val = new protocol.CGBloodFightChooseBuffReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGBloodFightChooseBuffReq req = (protocol.CGBloodFightChooseBuffReq)obj;
                    req.index = source.ReadUInt32();
                    continue;
                }
            default: {
                    if (obj == null) {
                        protocol.CGBloodFightChooseBuffReq val = new protocol.CGBloodFightChooseBuffReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            protocol.CGBloodFightChooseBuffReq val2 = new protocol.CGBloodFightChooseBuffReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGBloodFightChooseMonsterReq. It has the same layout as the buff request, one index
    /// varint in field 1, but is kept as its own type with its own exact-type check.
    /// </summary>
    protected static void WriteCGBloodFightChooseMonsterReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGBloodFightChooseMonsterReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGBloodFightChooseMonsterReq), obj.GetType());
        }
        protocol.CGBloodFightChooseMonsterReq o = obj as protocol.CGBloodFightChooseMonsterReq;
        uint index = o.index;
        if (index != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGBloodFightChooseMonsterReq. Only field 1 is recognised, and it is assigned each
    /// time it appears, so the last value read wins.
    /// </summary>
    protected static object ReadCGBloodFightChooseMonsterReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            case 1: {
                    if (obj == null) {
                        protocol.CGBloodFightChooseMonsterReq val = new protocol.CGBloodFightChooseMonsterReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGBloodFightChooseMonsterReq req = (protocol.CGBloodFightChooseMonsterReq)obj;
                    req.index = source.ReadUInt32();
                    continue;
                }
            default: {
                    if (obj == null) {
                        protocol.CGBloodFightChooseMonsterReq val = new protocol.CGBloodFightChooseMonsterReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            protocol.CGBloodFightChooseMonsterReq val2 = new protocol.CGBloodFightChooseMonsterReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// CGBloodFightChooseTreasureReq has no known fields, so only preserved extension data is
    /// written. A freshly built request produces zero bytes.
    /// </summary>
    protected static void WriteCGBloodFightChooseTreasureReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGBloodFightChooseTreasureReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGBloodFightChooseTreasureReq), obj.GetType());
        }
        protocol.CGBloodFightChooseTreasureReq o = obj as protocol.CGBloodFightChooseTreasureReq;
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// With no known fields, the switch has only a default case, so every field present is kept as
    /// extension data.
    /// </summary>
    protected static object ReadCGBloodFightChooseTreasureReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            default: {
                    if (obj == null) {
                        protocol.CGBloodFightChooseTreasureReq val = new protocol.CGBloodFightChooseTreasureReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        // An empty payload, which is the usual encoding of this message, reaches this point and
        // yields a new instance.
        if (obj == null) {
            protocol.CGBloodFightChooseTreasureReq val2 = new protocol.CGBloodFightChooseTreasureReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGBloodFightInfoRefreshReq, which declares no fields of its own. Only the extension
    /// data it holds goes into dest.
    /// </summary>
    protected static void WriteCGBloodFightInfoRefreshReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGBloodFightInfoRefreshReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGBloodFightInfoRefreshReq), obj.GetType());
        }
        protocol.CGBloodFightInfoRefreshReq o = obj as protocol.CGBloodFightInfoRefreshReq;
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGBloodFightInfoRefreshReq. Every field seen goes to extension data, and the object
    /// is created even when the payload is empty.
    /// </summary>
    protected static object ReadCGBloodFightInfoRefreshReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            default: {
                    if (obj == null) {
                        protocol.CGBloodFightInfoRefreshReq val = new protocol.CGBloodFightInfoRefreshReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            protocol.CGBloodFightInfoRefreshReq val2 = new protocol.CGBloodFightInfoRefreshReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGBloodFightMopUpReq. Besides the exact-type check, the only work is writing its
    /// stored unknown fields.
    /// </summary>
    protected static void WriteCGBloodFightMopUpReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGBloodFightMopUpReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGBloodFightMopUpReq), obj.GetType());
        }
        protocol.CGBloodFightMopUpReq o = obj as protocol.CGBloodFightMopUpReq;
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGBloodFightMopUpReq, which has no recognised fields. The loop only copies unknown
    /// fields into the object's extension data.
    /// </summary>
    protected static object ReadCGBloodFightMopUpReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            default: {
                    if (obj == null) {
                        protocol.CGBloodFightMopUpReq val = new protocol.CGBloodFightMopUpReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            protocol.CGBloodFightMopUpReq val2 = new protocol.CGBloodFightMopUpReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGBuyNpcShopReq as up to three varints: type as field 1, index as 2 and num as 3.
    /// Example: type 1, index 0 and num 5 give 0x08 0x01 0x18 0x05.
    /// </summary>
    protected static void WriteCGBuyNpcShopReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGBuyNpcShopReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGBuyNpcShopReq), obj.GetType());
        }
        protocol.CGBuyNpcShopReq o = obj as protocol.CGBuyNpcShopReq;
        // type is a plain uint field here. It is sent as a varint like the others, with no check
        // on its value.
        uint type = o.type;
        if (type != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(type, dest);
        }
        uint index = o.index;
        if (index != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
        }
        // A num of 0 is not sent. A reader then leaves num at the value held by the new object.
        uint num = o.num;
        if (num != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGBuyNpcShopReq, assigning fields 1 to 3 as they arrive. The three properties are
    /// independent, and none is required to be present.
    /// </summary>
    protected static object ReadCGBuyNpcShopReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            case 1: {
                    if (obj == null) {
                        protocol.CGBuyNpcShopReq val = new protocol.CGBuyNpcShopReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGBuyNpcShopReq req = (protocol.CGBuyNpcShopReq)obj;
                    req.type = source.ReadUInt32();
                    continue;
                }
            case 2: {
                    if (obj == null) {
                        protocol.CGBuyNpcShopReq val = new protocol.CGBuyNpcShopReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGBuyNpcShopReq req = (protocol.CGBuyNpcShopReq)obj;
                    req.index = source.ReadUInt32();
                    continue;
                }
            case 3: {
                    if (obj == null) {
                        protocol.CGBuyNpcShopReq val = new protocol.CGBuyNpcShopReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGBuyNpcShopReq req = (protocol.CGBuyNpcShopReq)obj;
                    req.num = source.ReadUInt32();
                    continue;
                }
            default: {
                    if (obj == null) {
                        protocol.CGBuyNpcShopReq val = new protocol.CGBuyNpcShopReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            protocol.CGBuyNpcShopReq val2 = new protocol.CGBuyNpcShopReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGBuyReq with order_id as field 1 and num as field 2. Each is left out when its
    /// value is 0.
    /// </summary>
    protected static void WriteCGBuyReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGBuyReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGBuyReq), obj.GetType());
        }
        protocol.CGBuyReq o = obj as protocol.CGBuyReq;
        uint order_id = o.order_id;
        if (order_id != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(order_id, dest);
        }
        uint num = o.num;
        if (num != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGBuyReq. Headers 1 and 2 fill order_id and num, and any other header is stored as
    /// extension data.
    /// </summary>
    protected static object ReadCGBuyReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            case 1: {
                    if (obj == null) {
                        protocol.CGBuyReq val = new protocol.CGBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGBuyReq req = (protocol.CGBuyReq)obj;
                    req.order_id = source.ReadUInt32();
                    continue;
                }
            case 2: {
                    if (obj == null) {
                        protocol.CGBuyReq val = new protocol.CGBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGBuyReq req = (protocol.CGBuyReq)obj;
                    req.num = source.ReadUInt32();
                    continue;
                }
            default: {
                    if (obj == null) {
                        protocol.CGBuyReq val = new protocol.CGBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            protocol.CGBuyReq val2 = new protocol.CGBuyReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGCancleWarriorDevelopReq. Its only known field is warrior, sent as varint field 1
    /// when non-zero.
    /// </summary>
    protected static void WriteCGCancleWarriorDevelopReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGCancleWarriorDevelopReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGCancleWarriorDevelopReq), obj.GetType());
        }
        protocol.CGCancleWarriorDevelopReq o = obj as protocol.CGCancleWarriorDevelopReq;
        uint warrior = o.warrior;
        if (warrior != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(warrior, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGCancleWarriorDevelopReq. Field 1 sets warrior, other fields are kept, and the
    /// object is created lazily as in the other readers.
    /// </summary>
    protected static object ReadCGCancleWarriorDevelopReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            case 1: {
                    if (obj == null) {
                        protocol.CGCancleWarriorDevelopReq val = new protocol.CGCancleWarriorDevelopReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGCancleWarriorDevelopReq req = (protocol.CGCancleWarriorDevelopReq)obj;
                    req.warrior = source.ReadUInt32();
                    continue;
                }
            default: {
                    if (obj == null) {
                        protocol.CGCancleWarriorDevelopReq val = new protocol.CGCancleWarriorDevelopReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null) {
            protocol.CGCancleWarriorDevelopReq val2 = new protocol.CGCancleWarriorDevelopReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
    
    /// <summary>
    /// Writes a CGChangeAcupointReq with the same field layout as CGAcupointSaveReq: index as field
    /// 1 and warrior_template_id as field 2. The exact-type check keeps the two types from being
    /// written with each other's writer.
    /// </summary>
    protected static void WriteCGChangeAcupointReq(object obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(protocol.CGChangeAcupointReq)) {
            ThrowUnexpectedSubtype(typeof(protocol.CGChangeAcupointReq), obj.GetType());
        }
        protocol.CGChangeAcupointReq o = obj as protocol.CGChangeAcupointReq;
        uint index = o.index;
        if (index != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
        }
        uint warrior_template_id = o.warrior_template_id;
        if (warrior_template_id != 0u) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, (ProtoBuf.WireType)0, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(warrior_template_id, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(o, dest);
    }
    
    /// <summary>
    /// Reads a CGChangeAcupointReq. Because its layout matches CGAcupointSaveReq, bytes from either
    /// message decode without error into whichever type this reader builds.
    /// </summary>
    protected static object ReadCGChangeAcupointReq(object obj, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {                     
            switch (field) {
            case 1: {
                    if (obj == null) {
                        protocol.CGChangeAcupointReq val = new protocol.CGChangeAcupointReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGChangeAcupointReq req = (protocol.CGChangeAcupointReq)obj;
                    req.index = source.ReadUInt32();
                    continue;
                }
            case 2: {
                    if (obj == null) {
                        protocol.CGChangeAcupointReq val = new protocol.CGChangeAcupointReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    protocol.CGChangeAcupointReq req = (protocol.CGChangeAcupointReq)obj;
                    req.warrior_template_id = source.ReadUInt32();
                    continue;
                }
            default: {
                    if (obj == null) {
                        protocol.CGChangeAcupointReq val = new protocol.CGChangeAcupointReq();
                        ProtoBuf.ProtoReader.NoteObject(val, source);
                        obj = val;
                    }
                    source.AppendExtensionData((IExtensible)obj);
                    continue;
                }
            }
        }
        // With no headers read, a default CGChangeAcupointReq is built here. This reader never
        // returns null.
        if (obj == null) {
            protocol.CGChangeAcupointReq val2 = new protocol.CGChangeAcupointReq();
            ProtoBuf.ProtoReader.NoteObject(val2, source);
            obj = val2;
        }
        return obj;
    }
    
}
