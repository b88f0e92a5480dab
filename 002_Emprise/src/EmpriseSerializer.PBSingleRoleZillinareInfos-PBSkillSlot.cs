/*
 * Converts several data message types to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader. Each type has a Write method and a Read method. A Write method
 * checks the exact runtime type, emits the fields in ascending field-number order, and skips
 * scalars equal to zero or false and references that are null. A Read method loops over field
 * headers until the reader reports none remain. It creates the target instance only when it needs
 * one, and it stores unknown fields as extension data, which the Write method appends again at the
 * end. Nested and repeated messages are framed between StartSubItem and EndSubItem and delegate to
 * the element type's own Read or Write method, such as WritePBSkillSlot calling WritePBSkill.
 */
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Writes a PBSingleRoleZillinareInfos as three fields: roll_times entries under field 1, infos
    /// entries under field 2, and refresh_timestamp under field 3. Each list entry becomes its own
    /// length-delimited field, so a list of three entries produces three field-1 records rather
    /// than one combined block.
    /// </summary>
    protected static void WritePBSingleRoleZillinareInfos(object obj, ProtoBuf.ProtoWriter writer)
    {
        // The comparison is on the exact Type object, so a subclass instance is rejected by
        // ThrowUnexpectedSubtype even though the cast below would succeed for it.
        if ((object)obj.GetType() != (object)typeof (data.PBSingleRoleZillinareInfos))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (data.PBSingleRoleZillinareInfos), obj.GetType());
        }
        data.PBSingleRoleZillinareInfos message = obj as data.PBSingleRoleZillinareInfos;
        System.Collections.Generic.List<data.PBSingleRoleZillinareRollTimes> rollTimes = message.roll_times;
        // A null list writes nothing for the field. An empty list also writes nothing, because the
        // loop body never runs, so a reader cannot tell the two apart.
        if (rollTimes != null)
        {
            System.Collections.Generic.List<data.PBSingleRoleZillinareRollTimes>.Enumerator enumerator = rollTimes.GetEnumerator();
            try
            {
                // Iterating with List<T>.Enumerator means that if the list is changed while it is
                // being written, MoveNext throws InvalidOperationException.
                while (enumerator.MoveNext()) {
                    data.PBSingleRoleZillinareRollTimes element = enumerator.Current;
                    // WireType.String is the length-delimited wire type, so the tag for field 1
                    // encodes as (1 << 3) | 2 = 10.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-prefixed region for the nested message. The
                    // token it returns must reach the matching EndSubItem so that the region's
                    // length is recorded for exactly the bytes written in between.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(element, writer);
                    WritePBSingleRoleZillinareRollTimes(element, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                // Disposing in finally reproduces what a foreach loop does, so the enumerator is
                // released even when a nested write throws.
                enumerator.Dispose();
            }
        }
        System.Collections.Generic.List<data.PBSingleRoleZillinareInfo> infos = message.infos;
        if (infos != null)
        {
            System.Collections.Generic.List<data.PBSingleRoleZillinareInfo>.Enumerator enumerator2 = infos.GetEnumerator();
            try
            {
                while (enumerator2.MoveNext()) {
                    data.PBSingleRoleZillinareInfo pBSingleRoleZillinareInfo = enumerator2.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(pBSingleRoleZillinareInfo, writer);
                    WritePBSingleRoleZillinareInfo(pBSingleRoleZillinareInfo, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator2.Dispose();
            }
        }
        uint num = message.refresh_timestamp;
        // A zero timestamp is left out entirely, and a reader then sees the uint default of 0, so
        // the round trip still gives 0.
        if (num != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        // Appending the extension data last re-emits any unknown fields captured by the Read
        // method, so fields this code does not know survive a read followed by a write.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Fills value when the caller passes an existing instance, otherwise creates a new one. The
    /// result is returned as object. Fields may arrive in any order because each header is
    /// dispatched separately. When field 3 appears twice, the later value overwrites the earlier
    /// one.
    /// </summary>
    protected static object ReadPBSingleRoleZillinareInfos(object value, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 or less once the current message or sub-item is exhausted,
        // which ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The nested inequality tests act as a switch on the field number: 1 is roll_times, 2
            // is infos, 3 is refresh_timestamp, and anything else is the fallback branch.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        // The instance is created lazily and registered with the reader through
                        // NoteObject before it is used. An instance supplied by the caller is
                        // filled in place instead of being replaced.
                        if (value == null) {
                            data.PBSingleRoleZillinareInfos created = new data.PBSingleRoleZillinareInfos();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // Field numbers not handled above are passed to AppendExtensionData, which
                        // records the field on the message so the Write method can emit it again.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    }
                    else
                    {
                        if (value == null) {
                            data.PBSingleRoleZillinareInfos created = new data.PBSingleRoleZillinareInfos();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        ((data.PBSingleRoleZillinareInfos)value).refresh_timestamp = reader.ReadUInt32();
                    }
                }
                else
                {
                    if (value == null) {
                        data.PBSingleRoleZillinareInfos created = new data.PBSingleRoleZillinareInfos();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // When the message already holds a list, decoded entries are appended after
                    // its existing items. Nothing is cleared, so reading into a populated instance
                    // accumulates entries.
                    List<data.PBSingleRoleZillinareInfo> list = ((data.PBSingleRoleZillinareInfos)value).infos;
                    if (list == null) {
                        list = new List<data.PBSingleRoleZillinareInfo>();
                    }
                    // The current field number is captured so that the loop below can keep
                    // consuming consecutive records of the same repeated field without going back
                    // through the outer dispatch.
                    int fieldNumber = reader.FieldNumber;
                    // TryReadFieldHeader continues the loop only when the next header carries the
                    // same field number. Any other header is left for the outer ReadFieldHeader
                    // loop to handle.
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes every entry a freshly created instance, so no two
                        // list entries share an object.
                        data.PBSingleRoleZillinareInfo item = (data.PBSingleRoleZillinareInfo)ReadPBSingleRoleZillinareInfo(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Entries are added in wire order, which matches the order
                        // WritePBSingleRoleZillinareInfos enumerated them.
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (value == null) {
                    data.PBSingleRoleZillinareInfos created = new data.PBSingleRoleZillinareInfos();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                List<data.PBSingleRoleZillinareRollTimes> list = ((data.PBSingleRoleZillinareInfos)value).roll_times;
                if (list == null) {
                    list = new List<data.PBSingleRoleZillinareRollTimes>();
                }
                int fieldNumber = reader.FieldNumber;
                // The roll_times branch mirrors the infos branch: each length-delimited field-1
                // record is decoded by ReadPBSingleRoleZillinareRollTimes inside its own sub-item.
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    data.PBSingleRoleZillinareRollTimes item = (data.PBSingleRoleZillinareRollTimes)ReadPBSingleRoleZillinareRollTimes(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        // For input with no fields, for example a zero-length nested message, this still returns a
        // new instance with every field at its default, and never returns null.
        if (value == null) {
            data.PBSingleRoleZillinareInfos created = new data.PBSingleRoleZillinareInfos();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes two uint fields as varints: role_id under field 1 and timestamp under field 2. Either
    /// field is omitted when it is 0.
    /// </summary>
    protected static void WritePBSingleRoleZillinareRoleBeatBack(object obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof (data.PBSingleRoleZillinareRoleBeatBack))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (data.PBSingleRoleZillinareRoleBeatBack), obj.GetType());
        }
        data.PBSingleRoleZillinareRoleBeatBack message = obj as data.PBSingleRoleZillinareRoleBeatBack;
        uint num = message.role_id;
        if (num != 0u)
        {
            // WireType.Variant encodes the value in seven-bit groups, so a role_id of 300 takes
            // two bytes while values below 128 take one.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        uint num2 = message.timestamp;
        if (num2 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes the two varint fields of PBSingleRoleZillinareRoleBeatBack into value, or into a new
    /// instance when value is null. A repeated field number keeps the last value read.
    /// </summary>
    protected static object ReadPBSingleRoleZillinareRoleBeatBack(object value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null) {
                        data.PBSingleRoleZillinareRoleBeatBack created = new data.PBSingleRoleZillinareRoleBeatBack();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Any field other than 1 or 2 is kept as extension data rather than discarded.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
                else
                {
                    if (value == null) {
                        data.PBSingleRoleZillinareRoleBeatBack created = new data.PBSingleRoleZillinareRoleBeatBack();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((data.PBSingleRoleZillinareRoleBeatBack)value).timestamp = reader.ReadUInt32();
                }
            }
            else
            {
                if (value == null) {
                    data.PBSingleRoleZillinareRoleBeatBack created = new data.PBSingleRoleZillinareRoleBeatBack();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBSingleRoleZillinareRoleBeatBack)value).role_id = reader.ReadUInt32();
            }
        }
        if (value == null) {
            data.PBSingleRoleZillinareRoleBeatBack created = new data.PBSingleRoleZillinareRoleBeatBack();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes beat_back_info as a repeated field 1, with each entry framed as a length-delimited
    /// sub-item and encoded by WritePBSingleRoleZillinareRoleBeatBack.
    /// </summary>
    protected static void WritePBSingleRoleZillinareRoleBeatBackDB(object obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof (data.PBSingleRoleZillinareRoleBeatBackDB))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (data.PBSingleRoleZillinareRoleBeatBackDB), obj.GetType());
        }
        data.PBSingleRoleZillinareRoleBeatBackDB message = obj as data.PBSingleRoleZillinareRoleBeatBackDB;
        List<data.PBSingleRoleZillinareRoleBeatBack> beatBackInfo = message.beat_back_info;
        if (beatBackInfo != null)
        {
            List<data.PBSingleRoleZillinareRoleBeatBack>.Enumerator enumerator = beatBackInfo.GetEnumerator();
            try
            {
                while (enumerator.MoveNext()) {
                    data.PBSingleRoleZillinareRoleBeatBack pBSingleRoleZillinareRoleBeatBack = enumerator.Current;
                    // The header is written once per element, so two entries produce two separate
                    // field-1 records, each with its own length prefix.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(pBSingleRoleZillinareRoleBeatBack, writer);
                    WritePBSingleRoleZillinareRoleBeatBack(pBSingleRoleZillinareRoleBeatBack, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // Extension data follows the known fields, matching the layout of every other Write method
        // here.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads field 1 as repeated PBSingleRoleZillinareRoleBeatBack entries and routes every other
    /// field number to extension data.
    /// </summary>
    protected static object ReadPBSingleRoleZillinareRoleBeatBackDB(object value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (value == null) {
                    data.PBSingleRoleZillinareRoleBeatBackDB created = new data.PBSingleRoleZillinareRoleBeatBackDB();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)value);
            }
            else
            {
                if (value == null) {
                    data.PBSingleRoleZillinareRoleBeatBackDB created = new data.PBSingleRoleZillinareRoleBeatBackDB();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                List<data.PBSingleRoleZillinareRoleBeatBack> list = ((data.PBSingleRoleZillinareRoleBeatBackDB)value).beat_back_info;
                if (list == null) {
                    list = new List<data.PBSingleRoleZillinareRoleBeatBack>();
                }
                // Records the field number so that consecutive field-1 records are read in a
                // single do/while pass.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each entry is read inside its sub-item with a null target, so the nested
                    // reader stops at the entry's length boundary and returns a new object.
                    data.PBSingleRoleZillinareRoleBeatBack item = (data.PBSingleRoleZillinareRoleBeatBack)ReadPBSingleRoleZillinareRoleBeatBack(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (value == null) {
            data.PBSingleRoleZillinareRoleBeatBackDB created = new data.PBSingleRoleZillinareRoleBeatBackDB();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes the two uint fields of PBSingleRoleZillinareRollTimes as varints, equaliy_flag under
    /// field 1 and roll_times under field 2, skipping any that are 0.
    /// </summary>
    protected static void WritePBSingleRoleZillinareRollTimes(object obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof (data.PBSingleRoleZillinareRollTimes))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (data.PBSingleRoleZillinareRollTimes), obj.GetType());
        }
        data.PBSingleRoleZillinareRollTimes message = obj as data.PBSingleRoleZillinareRollTimes;
        // Only a nonzero equaliy_flag is written. A flag of 0 and an absent field decode
        // identically.
        uint num = message.equaliy_flag;
        if (num != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        uint num2 = message.roll_times;
        if (num2 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Rebuilds a PBSingleRoleZillinareRollTimes from fields 1 and 2. Unrecognized fields are
    /// stored as extension data and a new instance is produced when none was passed in.
    /// </summary>
    protected static object ReadPBSingleRoleZillinareRollTimes(object value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null) {
                        data.PBSingleRoleZillinareRollTimes created = new data.PBSingleRoleZillinareRollTimes();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Keeping unknown fields here lets a message written with extra fields pass
                    // through a read followed by a write without losing them.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
                else
                {
                    if (value == null) {
                        data.PBSingleRoleZillinareRollTimes created = new data.PBSingleRoleZillinareRollTimes();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((data.PBSingleRoleZillinareRollTimes)value).roll_times = reader.ReadUInt32();
                }
            }
            else
            {
                if (value == null) {
                    data.PBSingleRoleZillinareRollTimes created = new data.PBSingleRoleZillinareRollTimes();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBSingleRoleZillinareRollTimes)value).equaliy_flag = reader.ReadUInt32();
            }
        }
        if (value == null) {
            data.PBSingleRoleZillinareRollTimes created = new data.PBSingleRoleZillinareRollTimes();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes type under field 1 and id under field 2, both as varints that are omitted when 0.
    /// </summary>
    protected static void WritePBSingleRoleZillinareSpot(object obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof (data.PBSingleRoleZillinareSpot))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (data.PBSingleRoleZillinareSpot), obj.GetType());
        }
        data.PBSingleRoleZillinareSpot message = obj as data.PBSingleRoleZillinareSpot;
        uint num = message.type;
        if (num != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        uint num2 = message.id;
        if (num2 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes type from field 1 and id from field 2. For an input holding only field 2, type stays
    /// at 0 and id takes the decoded value.
    /// </summary>
    protected static object ReadPBSingleRoleZillinareSpot(object value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null) {
                        data.PBSingleRoleZillinareSpot created = new data.PBSingleRoleZillinareSpot();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // The field number that fell through is handed to the reader, which stores it
                    // on the message as extension data.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
                else
                {
                    if (value == null) {
                        data.PBSingleRoleZillinareSpot created = new data.PBSingleRoleZillinareSpot();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((data.PBSingleRoleZillinareSpot)value).id = reader.ReadUInt32();
                }
            }
            else
            {
                if (value == null) {
                    data.PBSingleRoleZillinareSpot created = new data.PBSingleRoleZillinareSpot();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBSingleRoleZillinareSpot)value).type = reader.ReadUInt32();
            }
        }
        if (value == null) {
            data.PBSingleRoleZillinareSpot created = new data.PBSingleRoleZillinareSpot();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes four uint counters under fields 1 to 4 in that order, omitting each that is 0. For
    /// example, school 2 with every count 0 writes only field 1.
    /// </summary>
    protected static void WritePBSingleSchoolChallengeInfo(object obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof (data.PBSingleSchoolChallengeInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (data.PBSingleSchoolChallengeInfo), obj.GetType());
        }
        data.PBSingleSchoolChallengeInfo message = obj as data.PBSingleSchoolChallengeInfo;
        uint num = message.school;
        if (num != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        uint num2 = message.challenge_times;
        if (num2 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
        }
        uint num3 = message.additional_challenge_times;
        if (num3 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
        }
        // Field 4 follows the same rule as the three before it, so a 0 here adds no bytes to the
        // output.
        uint num4 = message.additional_challenge_times_buy_times;
        if (num4 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num4, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes fields 1 to 4 into school, challenge_times, additional_challenge_times and
    /// additional_challenge_times_buy_times. Fields absent from the input keep the values already
    /// on value, or their defaults on a new instance.
    /// </summary>
    protected static object ReadPBSingleSchoolChallengeInfo(object value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        // The innermost test separates field 4 from unknown fields, so a field 5
                        // in the input goes to extension data.
                        if (num != 4)
                        {
                            if (value == null) {
                                data.PBSingleSchoolChallengeInfo created = new data.PBSingleSchoolChallengeInfo();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created;
                            }
                            reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                        }
                        else
                        {
                            if (value == null) {
                                data.PBSingleSchoolChallengeInfo created = new data.PBSingleSchoolChallengeInfo();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created;
                            }
                            ((data.PBSingleSchoolChallengeInfo)value).additional_challenge_times_buy_times = reader.ReadUInt32();
                        }
                    }
                    else
                    {
                        if (value == null) {
                            data.PBSingleSchoolChallengeInfo created = new data.PBSingleSchoolChallengeInfo();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        ((data.PBSingleSchoolChallengeInfo)value).additional_challenge_times = reader.ReadUInt32();
                    }
                }
                else
                {
                    if (value == null) {
                        data.PBSingleSchoolChallengeInfo created = new data.PBSingleSchoolChallengeInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((data.PBSingleSchoolChallengeInfo)value).challenge_times = reader.ReadUInt32();
                }
            }
            else
            {
                if (value == null) {
                    data.PBSingleSchoolChallengeInfo created = new data.PBSingleSchoolChallengeInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBSingleSchoolChallengeInfo)value).school = reader.ReadUInt32();
            }
        }
        if (value == null) {
            data.PBSingleSchoolChallengeInfo created = new data.PBSingleSchoolChallengeInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes type under field 1 and last_reward_timestamp under field 2 as varints, skipping
    /// zeros.
    /// </summary>
    protected static void WritePBSingleTimingRewardInfo(object obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof (data.PBSingleTimingRewardInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (data.PBSingleTimingRewardInfo), obj.GetType());
        }
        data.PBSingleTimingRewardInfo message = obj as data.PBSingleTimingRewardInfo;
        uint num = message.type;
        if (num != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        uint num2 = message.last_reward_timestamp;
        if (num2 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes the two varint fields of PBSingleTimingRewardInfo. A message with neither field
    /// present yields an instance with both values at 0.
    /// </summary>
    protected static object ReadPBSingleTimingRewardInfo(object value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (value == null) {
                        data.PBSingleTimingRewardInfo created = new data.PBSingleTimingRewardInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Anything beyond fields 1 and 2 is preserved as extension data on the
                    // message.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
                else
                {
                    if (value == null) {
                        data.PBSingleTimingRewardInfo created = new data.PBSingleTimingRewardInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((data.PBSingleTimingRewardInfo)value).last_reward_timestamp = reader.ReadUInt32();
                }
            }
            else
            {
                if (value == null) {
                    data.PBSingleTimingRewardInfo created = new data.PBSingleTimingRewardInfo();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBSingleTimingRewardInfo)value).type = reader.ReadUInt32();
            }
        }
        if (value == null) {
            data.PBSingleTimingRewardInfo created = new data.PBSingleTimingRewardInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes a PBSkill: an optional nested PBUniqueId under field 1, followed by four uint varints
    /// under fields 2 to 5, each omitted when 0.
    /// </summary>
    protected static void WritePBSkill(object obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof (data.PBSkill))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (data.PBSkill), obj.GetType());
        }
        data.PBSkill message = obj as data.PBSkill;
        data.PBUniqueId id = message.id;
        // A null id writes no field 1 at all, so the reader leaves id as it was on the target
        // instance.
        if ((object)id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(id, writer);
            // WritePBUniqueId runs between StartSubItem and EndSubItem so that the id's bytes are
            // counted in the length prefix of field 1.
            WritePBUniqueId(id, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        uint num = message.template_id;
        if (num != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        uint num2 = message.level;
        if (num2 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
        }
        uint num3 = message.exp;
        if (num3 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
        }
        uint num4 = message.social_status;
        if (num4 != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num4, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a PBSkill. Field 1 is merged into the existing id, fields 2 to 5 are scalar varints,
    /// and every other field goes to extension data.
    /// </summary>
    protected static object ReadPBSkill(object value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (value == null) {
                                    data.PBSkill created = new data.PBSkill();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    value = created;
                                }
                                reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                            }
                            else
                            {
                                if (value == null) {
                                    data.PBSkill created = new data.PBSkill();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    value = created;
                                }
                                ((data.PBSkill)value).social_status = reader.ReadUInt32();
                            }
                        }
                        else
                        {
                            if (value == null) {
                                data.PBSkill created = new data.PBSkill();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                value = created;
                            }
                            ((data.PBSkill)value).exp = reader.ReadUInt32();
                        }
                    }
                    else
                    {
                        if (value == null) {
                            data.PBSkill created = new data.PBSkill();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        ((data.PBSkill)value).level = reader.ReadUInt32();
                    }
                }
                else
                {
                    if (value == null) {
                        data.PBSkill created = new data.PBSkill();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((data.PBSkill)value).template_id = reader.ReadUInt32();
                }
            }
            else
            {
                if (value == null) {
                    data.PBSkill created = new data.PBSkill();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // For field 1, the id already on the skill is passed to ReadPBUniqueId, so a
                // second field-1 record merges into the same PBUniqueId instead of starting a new
                // one.
                data.PBSkill skill = (data.PBSkill)value;
                data.PBUniqueId existing = skill.id;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                data.PBUniqueId pBUniqueId = (data.PBUniqueId)ReadPBUniqueId(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // Only a non-null result is stored, so the existing id is never replaced by null.
                if ((object)pBUniqueId != null)
                {
                    skill.id = pBUniqueId;
                }
            }
        }
        if (value == null) {
            data.PBSkill created = new data.PBSkill();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes a PBSkillSlot: is_gift as a varint under field 1 only when true, pos under field 2
    /// when nonzero, and a nested PBSkill under field 3 when skill is not null.
    /// </summary>
    protected static void WritePBSkillSlot(object obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)obj.GetType() != (object)typeof (data.PBSkillSlot))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (data.PBSkillSlot), obj.GetType());
        }
        data.PBSkillSlot message = obj as data.PBSkillSlot;
        // Booleans use the varint wire type, and false is omitted just like a zero integer, so
        // only true adds bytes.
        bool flag = message.is_gift;
        if (flag)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        uint num = message.pos;
        if (num != 0u)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        data.PBSkill skill = message.skill;
        if ((object)skill != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
            // The nested skill, including its own nested id, is written inside this sub-item, so
            // lengths nest two levels deep for a slot that has a skill with an id.
            WritePBSkill(skill, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a PBSkillSlot into value or a new instance. is_gift comes from field 1 and pos from
    /// field 2. Field 3 is merged into any skill already present.
    /// </summary>
    protected static object ReadPBSkillSlot(object value, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (value == null) {
                            data.PBSkillSlot created = new data.PBSkillSlot();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    }
                    else
                    {
                        if (value == null) {
                            data.PBSkillSlot created = new data.PBSkillSlot();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            value = created;
                        }
                        // The existing skill is handed to ReadPBSkill, which fills it in place.
                        // Two field-3 records therefore merge into one PBSkill, with later scalar
                        // fields overriding earlier ones.
                        data.PBSkillSlot slot = (data.PBSkillSlot)value;
                        data.PBSkill existing = slot.skill;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        data.PBSkill pBSkill = (data.PBSkill)ReadPBSkill(existing, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // As with the id in ReadPBSkill, a null result leaves the current skill
                        // unchanged.
                        if ((object)pBSkill != null)
                        {
                            slot.skill = pBSkill;
                        }
                    }
                }
                else
                {
                    if (value == null) {
                        data.PBSkillSlot created = new data.PBSkillSlot();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((data.PBSkillSlot)value).pos = reader.ReadUInt32();
                }
            }
            else
            {
                if (value == null) {
                    data.PBSkillSlot created = new data.PBSkillSlot();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                ((data.PBSkillSlot)value).is_gift = reader.ReadBoolean();
            }
        }
        // An input with no fields still yields a usable slot, with is_gift false, pos 0 and skill
        // left at its default.
        if (value == null) {
            data.PBSkillSlot created = new data.PBSkillSlot();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
}
