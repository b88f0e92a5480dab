/*
 * Converts a set of protocol message objects to and from the protocol buffers wire format, using
 * protobuf-net's ProtoReader and ProtoWriter inside a TypeModel subclass. Each Write method first
 * requires the object to be exactly the expected type. It then emits each non-default field as a
 * numbered header plus value, and finishes by appending any unknown fields the object kept. Each
 * Read method loops over field headers until the reader reports the end of the current message,
 * creating the target object only when it is first needed and registering it with the reader.
 * Nested messages go to the matching ReadPB/WritePB routines inside a sub-item token, and
 * unrecognised field numbers are stored as extension data so a read followed by a write carries
 * them through.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads a CGUpgradeSkillReq, merging into obj when the caller passes an existing instance.
    /// Field 1 is a nested id message and field 2 a repeated run of id messages; any other number
    /// goes to extension data. Every path ends with a non-null object, so callers may cast the
    /// result directly.
    /// </summary>
    protected static object ReadCGUpgradeSkillReq(object obj, ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
        // ends the loop; each positive result is a field number that the switch dispatches on.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    // The object is built on the first field rather than up front. NoteObject
                    // tells the reader about the new instance before any nested read starts, which
                    // is why it comes right after construction in every branch.
                    if (obj == null)
                    {
                        protocol.CGUpgradeSkillReq newobj = new protocol.CGUpgradeSkillReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    // The current id is passed into the nested read so a second occurrence of
                    // field 1 merges into the existing message instead of replacing it, as
                    // protobuf requires for singular message fields.
                    object oldvalue = ((protocol.CGUpgradeSkillReq)obj).id;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes; EndSubItem checks that the nested read stopped at that limit and
                    // restores the outer one, so the pair must always bracket ReadPBUniqueId.
                    SubItemToken token0 = ProtoReader.StartSubItem(source);
                    data.PBUniqueId newvalue = (data.PBUniqueId)ReadPBUniqueId(oldvalue, source);
                    ProtoReader.EndSubItem(token0, source);
                    // A null result leaves the previous id in place rather than clearing it.
                    if (newvalue != null)
                    {
                    ((protocol.CGUpgradeSkillReq)obj).id = (data.PBUniqueId)newvalue;
                    }
                    continue;
                }
                case 2: {
                    if (obj == null)
                    {
                        protocol.CGUpgradeSkillReq newobj = new protocol.CGUpgradeSkillReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    System.Collections.Generic.List<data.PBUniqueId> listValue = ((protocol.CGUpgradeSkillReq)obj).swallow_skills;
                    if ((listValue == null))
                    {
                    listValue = new System.Collections.Generic.List<data.PBUniqueId>();
                    }
                    // The field number is saved so the do-while below can consume a run of
                    // adjacent field 2 entries without going back through the switch for each one.
                    int field = source.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Each element is read with null as its existing value, so every wire
                        // entry becomes a new PBUniqueId; entries are added in wire order and
                        // duplicates are kept.
                        data.PBUniqueId newItem = (data.PBUniqueId)ReadPBUniqueId(null, source);
                        ProtoReader.EndSubItem(token, source);
                        listValue.Add(newItem);
                    }
                    while ((source.TryReadFieldHeader(field)));
                    continue;
                }
                // Unknown field numbers are not dropped: the raw field is copied into the object's
                // IExtensible extension data, which the Write methods in this class append back to
                // their output.
                default: {
                    if (obj == null)
                    {
                        protocol.CGUpgradeSkillReq newobj = new protocol.CGUpgradeSkillReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // When the input has no fields at all the loop never creates the object, so an empty
        // instance is made and registered here to keep the result non-null.
        if (obj == null)
        {
            protocol.CGUpgradeSkillReq newobj = new protocol.CGUpgradeSkillReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// CGUpQualityReq has no declared fields, so writing it only reproduces the extension data the
    /// object holds. An instance read from an empty message writes nothing.
    /// </summary>
    protected static void WriteCGUpQualityReq(object obj, ProtoWriter dest) {
        // The check compares exact runtime types, so a subclass of CGUpQualityReq is also sent to
        // ThrowUnexpectedSubtype. obj must be non-null, since GetType is called on it first.
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGUpQualityReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGUpQualityReq), obj.GetType());
        }
        protocol.CGUpQualityReq writeObj = obj as protocol.CGUpQualityReq;
        {
            ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
        }
    }
    /// <summary>
    /// With no declared fields there is no switch: every header in the input is routed to extension
    /// data, and the object is still created on the first header so there is somewhere to keep it.
    /// </summary>
    protected static object ReadCGUpQualityReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (obj == null)
            {
                protocol.CGUpQualityReq newobj = new protocol.CGUpQualityReq();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.CGUpQualityReq newobj = new protocol.CGUpQualityReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Writes template_id as field 1 and num as field 2, both as varint-encoded unsigned integers
    /// in ascending field order, then appends retained unknown fields.
    /// </summary>
    protected static void WriteCGUseItemReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGUseItemReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGUseItemReq), obj.GetType());
        }
        protocol.CGUseItemReq writeObj = obj as protocol.CGUseItemReq;
        {
            uint currentval = writeObj.template_id;
            // Zero is the uint default and is skipped, so a reader sees the field as absent.
            // Example: template_id 5 and num 0 produce only the field 1 varint key byte followed
            // by the byte 5, and nothing for num.
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        {
            uint currentval = writeObj.num;
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        // Extension data is written after the known fields, so unknown fields collected by
        // ReadCGUseItemReq are passed on unchanged.
        ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
    }
    /// <summary>
    /// Reads the two varint fields into template_id and num. If a number appears twice, the later
    /// value overwrites the earlier one; an absent field keeps whatever the target object already
    /// held.
    /// </summary>
    protected static object ReadCGUseItemReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null)
                    {
                        protocol.CGUseItemReq newobj = new protocol.CGUseItemReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGUseItemReq)obj).template_id = source.ReadUInt32();
                    continue;
                }
                case 2: {
                    if (obj == null)
                    {
                        protocol.CGUseItemReq newobj = new protocol.CGUseItemReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGUseItemReq)obj).num = source.ReadUInt32();
                    continue;
                }
                default: {
                    if (obj == null)
                    {
                        protocol.CGUseItemReq newobj = new protocol.CGUseItemReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGUseItemReq newobj = new protocol.CGUseItemReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Like the other field-less requests, only extension data is written, after the exact-type
    /// check.
    /// </summary>
    protected static void WriteCGUseScapegoatBabyReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGUseScapegoatBabyReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGUseScapegoatBabyReq), obj.GetType());
        }
        protocol.CGUseScapegoatBabyReq writeObj = obj as protocol.CGUseScapegoatBabyReq;
        {
            ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
        }
    }
    /// <summary>
    /// Every header goes to extension data; for empty input a new CGUseScapegoatBabyReq is
    /// returned.
    /// </summary>
    protected static object ReadCGUseScapegoatBabyReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (obj == null)
            {
                protocol.CGUseScapegoatBabyReq newobj = new protocol.CGUseScapegoatBabyReq();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.CGUseScapegoatBabyReq newobj = new protocol.CGUseScapegoatBabyReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Writes warrior as field 1 and recipe as field 2 as varints, skipping either when it is zero.
    /// </summary>
    protected static void WriteCGWarriorDevelopReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWarriorDevelopReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWarriorDevelopReq), obj.GetType());
        }
        protocol.CGWarriorDevelopReq writeObj = obj as protocol.CGWarriorDevelopReq;
        {
            uint currentval = writeObj.warrior;
            // For warrior 3 and recipe 7 the output is header 1, varint 3, header 2, varint 7. If
            // both are zero and there is no extension data, the encoded message is empty.
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        {
            uint currentval = writeObj.recipe;
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
    }
    /// <summary>
    /// The switch maps field 1 to warrior and field 2 to recipe. ReadUInt32 is reached only through
    /// these cases, so any other field number is kept as extension data rather than read as a uint.
    /// </summary>
    protected static object ReadCGWarriorDevelopReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null)
                    {
                        protocol.CGWarriorDevelopReq newobj = new protocol.CGWarriorDevelopReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGWarriorDevelopReq)obj).warrior = source.ReadUInt32();
                    continue;
                }
                case 2: {
                    if (obj == null)
                    {
                        protocol.CGWarriorDevelopReq newobj = new protocol.CGWarriorDevelopReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGWarriorDevelopReq)obj).recipe = source.ReadUInt32();
                    continue;
                }
                default: {
                    if (obj == null)
                    {
                        protocol.CGWarriorDevelopReq newobj = new protocol.CGWarriorDevelopReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGWarriorDevelopReq newobj = new protocol.CGWarriorDevelopReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Writes template_id, transmission_type and src_warrior as varint fields 1, 2 and 3, omitting
    /// each one that is zero.
    /// </summary>
    protected static void WriteCGWarriorEngulfReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWarriorEngulfReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWarriorEngulfReq), obj.GetType());
        }
        protocol.CGWarriorEngulfReq writeObj = obj as protocol.CGWarriorEngulfReq;
        {
            uint currentval = writeObj.template_id;
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        {
            uint currentval = writeObj.transmission_type;
            // The reader accepts these fields in any order, so ReadCGWarriorEngulfReq does not
            // depend on the ascending order used here.
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        {
            uint currentval = writeObj.src_warrior;
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
    }
    /// <summary>
    /// Each case creates the object if needed and sets one uint. Fields missing from the input keep
    /// their existing values, which for a new object are whatever its constructor left.
    /// </summary>
    protected static object ReadCGWarriorEngulfReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null)
                    {
                        protocol.CGWarriorEngulfReq newobj = new protocol.CGWarriorEngulfReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGWarriorEngulfReq)obj).template_id = source.ReadUInt32();
                    continue;
                }
                case 2: {
                    if (obj == null)
                    {
                        protocol.CGWarriorEngulfReq newobj = new protocol.CGWarriorEngulfReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGWarriorEngulfReq)obj).transmission_type = source.ReadUInt32();
                    continue;
                }
                case 3: {
                    if (obj == null)
                    {
                        protocol.CGWarriorEngulfReq newobj = new protocol.CGWarriorEngulfReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGWarriorEngulfReq)obj).src_warrior = source.ReadUInt32();
                    continue;
                }
                default: {
                    if (obj == null)
                    {
                        protocol.CGWarriorEngulfReq newobj = new protocol.CGWarriorEngulfReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGWarriorEngulfReq newobj = new protocol.CGWarriorEngulfReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// A field-less request: its body is only the object's extension data.
    /// </summary>
    protected static void WriteCGWorldBossAddAttackReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossAddAttackReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossAddAttackReq), obj.GetType());
        }
        protocol.CGWorldBossAddAttackReq writeObj = obj as protocol.CGWorldBossAddAttackReq;
        {
            ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
        }
    }
    /// <summary>
    /// All fields go to extension data; an empty input still yields a new CGWorldBossAddAttackReq.
    /// </summary>
    protected static object ReadCGWorldBossAddAttackReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (obj == null)
            {
                protocol.CGWorldBossAddAttackReq newobj = new protocol.CGWorldBossAddAttackReq();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.CGWorldBossAddAttackReq newobj = new protocol.CGWorldBossAddAttackReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Writes is_auto as field 1 only when it is true, since false is the bool default; true is
    /// encoded as the varint 1.
    /// </summary>
    protected static void WriteCGWorldBossAttackReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossAttackReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossAttackReq), obj.GetType());
        }
        protocol.CGWorldBossAttackReq writeObj = obj as protocol.CGWorldBossAttackReq;
        {
            bool currentval = writeObj.is_auto;
            if ((currentval != default(bool)))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteBoolean(currentval, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
    }
    /// <summary>
    /// ReadBoolean turns the varint into is_auto. When field 1 is missing, the flag keeps its
    /// current value, so false on the writing side arrives as the receiver's existing value.
    /// </summary>
    protected static object ReadCGWorldBossAttackReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null)
                    {
                        protocol.CGWorldBossAttackReq newobj = new protocol.CGWorldBossAttackReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGWorldBossAttackReq)obj).is_auto = source.ReadBoolean();
                    continue;
                }
                default: {
                    if (obj == null)
                    {
                        protocol.CGWorldBossAttackReq newobj = new protocol.CGWorldBossAttackReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGWorldBossAttackReq newobj = new protocol.CGWorldBossAttackReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Writes id as varint field 1 when it is non-zero, then the extension data.
    /// </summary>
    protected static void WriteCGWorldBossAttackRolesReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossAttackRolesReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossAttackRolesReq), obj.GetType());
        }
        protocol.CGWorldBossAttackRolesReq writeObj = obj as protocol.CGWorldBossAttackRolesReq;
        {
            uint currentval = writeObj.id;
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
    }
    /// <summary>
    /// Field 1 sets id; a repeated field 1 leaves the last value read.
    /// </summary>
    protected static object ReadCGWorldBossAttackRolesReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null)
                    {
                        protocol.CGWorldBossAttackRolesReq newobj = new protocol.CGWorldBossAttackRolesReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGWorldBossAttackRolesReq)obj).id = source.ReadUInt32();
                    continue;
                }
                default: {
                    if (obj == null)
                    {
                        protocol.CGWorldBossAttackRolesReq newobj = new protocol.CGWorldBossAttackRolesReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGWorldBossAttackRolesReq newobj = new protocol.CGWorldBossAttackRolesReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Field-less: writes only extension data after the exact-type check.
    /// </summary>
    protected static void WriteCGWorldBossAttakInfosReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossAttakInfosReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossAttakInfosReq), obj.GetType());
        }
        protocol.CGWorldBossAttakInfosReq writeObj = obj as protocol.CGWorldBossAttakInfosReq;
        {
            ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
        }
    }
    /// <summary>
    /// Routes every header to extension data and returns a non-null CGWorldBossAttakInfosReq.
    /// </summary>
    protected static object ReadCGWorldBossAttakInfosReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (obj == null)
            {
                protocol.CGWorldBossAttakInfosReq newobj = new protocol.CGWorldBossAttakInfosReq();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.CGWorldBossAttakInfosReq newobj = new protocol.CGWorldBossAttakInfosReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Field-less: writes only extension data after the exact-type check.
    /// </summary>
    protected static void WriteCGWorldBossInfosReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossInfosReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossInfosReq), obj.GetType());
        }
        protocol.CGWorldBossInfosReq writeObj = obj as protocol.CGWorldBossInfosReq;
        {
            ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
        }
    }
    /// <summary>
    /// Routes every header to extension data and returns a non-null CGWorldBossInfosReq.
    /// </summary>
    protected static object ReadCGWorldBossInfosReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (obj == null)
            {
                protocol.CGWorldBossInfosReq newobj = new protocol.CGWorldBossInfosReq();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.CGWorldBossInfosReq newobj = new protocol.CGWorldBossInfosReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Writes boss_id as varint field 1 and the nested loot_reward message as field 2. A null
    /// loot_reward is omitted, as a zero boss_id is.
    /// </summary>
    protected static void WriteCGWorldBossLastHurtNtf(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossLastHurtNtf))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossLastHurtNtf), obj.GetType());
        }
        protocol.CGWorldBossLastHurtNtf writeObj = obj as protocol.CGWorldBossLastHurtNtf;
        {
            uint currentval = writeObj.boss_id;
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        {
            data.PBLootReward currentval = writeObj.loot_reward;
            if (((object)currentval != null))
            {
                // Nested messages use the length-delimited wire type. The writer's StartSubItem
                // and EndSubItem frame the bytes from WritePBLootReward with their length, so the
                // three calls must stay together in this order.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(currentval, dest);
                WritePBLootReward(currentval, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
    }
    /// <summary>
    /// Reads boss_id and the nested loot_reward; unknown numbers go to extension data.
    /// </summary>
    protected static object ReadCGWorldBossLastHurtNtf(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null)
                    {
                        protocol.CGWorldBossLastHurtNtf newobj = new protocol.CGWorldBossLastHurtNtf();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGWorldBossLastHurtNtf)obj).boss_id = source.ReadUInt32();
                    continue;
                }
                case 2: {
                    if (obj == null)
                    {
                        protocol.CGWorldBossLastHurtNtf newobj = new protocol.CGWorldBossLastHurtNtf();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    // The existing loot_reward is passed to ReadPBLootReward so several field 2
                    // entries merge into one reward, and a null return keeps the earlier value.
                    object oldvalue = ((protocol.CGWorldBossLastHurtNtf)obj).loot_reward;
                    SubItemToken token0 = ProtoReader.StartSubItem(source);
                    data.PBLootReward newvalue = (data.PBLootReward)ReadPBLootReward(oldvalue, source);
                    ProtoReader.EndSubItem(token0, source);
                    if (newvalue != null)
                    {
                    ((protocol.CGWorldBossLastHurtNtf)obj).loot_reward = (data.PBLootReward)newvalue;
                    }
                    continue;
                }
                default: {
                    if (obj == null)
                    {
                        protocol.CGWorldBossLastHurtNtf newobj = new protocol.CGWorldBossLastHurtNtf();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGWorldBossLastHurtNtf newobj = new protocol.CGWorldBossLastHurtNtf();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Field-less: writes only extension data after the exact-type check.
    /// </summary>
    protected static void WriteCGWorldBossReviveReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossReviveReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossReviveReq), obj.GetType());
        }
        protocol.CGWorldBossReviveReq writeObj = obj as protocol.CGWorldBossReviveReq;
        {
            ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
        }
    }
    /// <summary>
    /// Routes every header to extension data and returns a non-null CGWorldBossReviveReq.
    /// </summary>
    protected static object ReadCGWorldBossReviveReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (obj == null)
            {
                protocol.CGWorldBossReviveReq newobj = new protocol.CGWorldBossReviveReq();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.CGWorldBossReviveReq newobj = new protocol.CGWorldBossReviveReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Writes id as varint field 1 when it is non-zero.
    /// </summary>
    protected static void WriteCGWorldBossRewardInfoReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldBossRewardInfoReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWorldBossRewardInfoReq), obj.GetType());
        }
        protocol.CGWorldBossRewardInfoReq writeObj = obj as protocol.CGWorldBossRewardInfoReq;
        {
            uint currentval = writeObj.id;
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
    }
    /// <summary>
    /// Field 1 sets id; other numbers are kept as extension data.
    /// </summary>
    protected static object ReadCGWorldBossRewardInfoReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null)
                    {
                        protocol.CGWorldBossRewardInfoReq newobj = new protocol.CGWorldBossRewardInfoReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGWorldBossRewardInfoReq)obj).id = source.ReadUInt32();
                    continue;
                }
                default: {
                    if (obj == null)
                    {
                        protocol.CGWorldBossRewardInfoReq newobj = new protocol.CGWorldBossRewardInfoReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGWorldBossRewardInfoReq newobj = new protocol.CGWorldBossRewardInfoReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Field-less: writes only extension data after the exact-type check.
    /// </summary>
    protected static void WriteCGWorldGambleRaffleInfoReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWorldGambleRaffleInfoReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWorldGambleRaffleInfoReq), obj.GetType());
        }
        protocol.CGWorldGambleRaffleInfoReq writeObj = obj as protocol.CGWorldGambleRaffleInfoReq;
        {
            ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
        }
    }
    /// <summary>
    /// Routes every header to extension data and returns a non-null CGWorldGambleRaffleInfoReq.
    /// </summary>
    protected static object ReadCGWorldGambleRaffleInfoReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (obj == null)
            {
                protocol.CGWorldGambleRaffleInfoReq newobj = new protocol.CGWorldGambleRaffleInfoReq();
                ProtoReader.NoteObject(newobj, source);
                obj = newobj;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null)
        {
            protocol.CGWorldGambleRaffleInfoReq newobj = new protocol.CGWorldGambleRaffleInfoReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Writes type as varint field 1 when it is non-zero.
    /// </summary>
    protected static void WriteCGWrestSlotReq(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.CGWrestSlotReq))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.CGWrestSlotReq), obj.GetType());
        }
        protocol.CGWrestSlotReq writeObj = obj as protocol.CGWrestSlotReq;
        {
            uint currentval = writeObj.type;
            // A type of 0 looks on the wire like an unset field, so the reader ends up with its
            // existing value (0 for a new object) either way.
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
    }
    /// <summary>
    /// Field 1 sets type; other numbers are kept as extension data.
    /// </summary>
    protected static object ReadCGWrestSlotReq(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null)
                    {
                        protocol.CGWrestSlotReq newobj = new protocol.CGWrestSlotReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.CGWrestSlotReq)obj).type = source.ReadUInt32();
                    continue;
                }
                default: {
                    if (obj == null)
                    {
                        protocol.CGWrestSlotReq newobj = new protocol.CGWrestSlotReq();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            protocol.CGWrestSlotReq newobj = new protocol.CGWrestSlotReq();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
    /// <summary>
    /// Writes err_code as varint field 1 when it is non-zero. An ack with err_code 0 and no
    /// extension data therefore encodes to zero bytes.
    /// </summary>
    protected static void WriteGCAcupointEngulfAck(object obj, ProtoWriter dest) {
        if ((!object.ReferenceEquals(obj.GetType(), typeof(protocol.GCAcupointEngulfAck))))
        {
            ThrowUnexpectedSubtype(typeof(protocol.GCAcupointEngulfAck), obj.GetType());
        }
        protocol.GCAcupointEngulfAck writeObj = obj as protocol.GCAcupointEngulfAck;
        {
            uint currentval = writeObj.err_code;
            if ((currentval != default(uint)))
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32(currentval, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)writeObj, dest);
    }
    /// <summary>
    /// Field 1 sets err_code. For zero-byte input a new GCAcupointEngulfAck is returned with
    /// err_code as its constructor left it, which matches what the writer omits for 0.
    /// </summary>
    protected static object ReadGCAcupointEngulfAck(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null)
                    {
                        protocol.GCAcupointEngulfAck newobj = new protocol.GCAcupointEngulfAck();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    ((protocol.GCAcupointEngulfAck)obj).err_code = source.ReadUInt32();
                    continue;
                }
                default: {
                    if (obj == null)
                    {
                        protocol.GCAcupointEngulfAck newobj = new protocol.GCAcupointEngulfAck();
                        ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            protocol.GCAcupointEngulfAck newobj = new protocol.GCAcupointEngulfAck();
            ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        return obj;
    }
}
