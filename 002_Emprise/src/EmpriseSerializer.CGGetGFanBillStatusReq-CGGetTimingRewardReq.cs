/*
 * Serializes client request messages from the protocol namespace to and from the protobuf wire
 * format, with a static Write or Read method per message type on the EmpriseSerializer type model.
 * Each writer first insists on the exact message type. It then emits each known field under its
 * field number, skipping values equal to the default (0, null or ""). Last, it appends any stored
 * extension data. Each reader loops over field headers until the reader reports the end, creating
 * the message only when it is first needed, and stores known fields directly. Any other field goes
 * into the message's extension storage, so unknown fields written by a newer peer survive a read
 * followed by a write. Every reader returns a non-null instance.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Fills a CGGetGFanBillStatusReq from the reader, taking field 1 as the billno string and
    /// keeping every other field as extension data. If the caller passes an existing message,
    /// fields found in the input overwrite its values and absent fields keep their old ones. If it
    /// passes null, a new instance is created. An empty input with a null message still returns a
    /// fresh default instance.
    /// </summary>
    protected static object ReadCGGetGFanBillStatusReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader yields the field number of the next tag and 0 when the message ends, so
        // the loop stops exactly at the end of this message's bytes; any positive number is a
        // field to handle.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // Field 1 is the only known field here; any other number falls through this empty
            // branch to the extension-data step at the bottom of the loop.
            if (field != 1) {
            }
            else {
                // The instance is created lazily on the first field, so a message passed in by the
                // caller is filled in place rather than replaced.
                if (message == null) {
                    {
                        global::protocol.CGGetGFanBillStatusReq created = new global::protocol.CGGetGFanBillStatusReq();
                        // NoteObject registers the new instance with the reader before any field
                        // is set on it, so the reader's object tracking refers to the same object
                        // that is returned.
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                object target = message;
                // ReadString consumes the length prefix and the bytes of field 1. For example, the
                // bytes 0A 02 41 42 give header 1, then length 2, then "AB". If field 1 appears
                // twice, the later value overwrites the earlier one.
                string value = reader.ReadString();
                // A null result leaves billno untouched, so a message being merged into keeps its
                // previous value.
                if (value != null) {
                    ((global::protocol.CGGetGFanBillStatusReq)target).billno = value;
                }
                else {
                }
                // Without this continue, control would reach AppendExtensionData for a field whose
                // payload was already consumed, and the read would fall out of step with the
                // input.
                continue;
            }
            // Unknown-field path: the instance must exist before its extension storage can receive
            // the field.
            if (message == null) {
                {
                    global::protocol.CGGetGFanBillStatusReq created = new global::protocol.CGGetGFanBillStatusReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            // AppendExtensionData copies the current field, header and payload, into the message's
            // extension storage and moves the reader past it. The matching writers re-emit that
            // storage, so the field is kept across a read-write round trip.
            reader.AppendExtensionData((IExtensible)message);
        }
        // Reached when the input held no fields at all and the caller passed null. Returning a
        // default instance here keeps the result non-null for empty messages.
        if (message == null) {
            {
                global::protocol.CGGetGFanBillStatusReq created = new global::protocol.CGGetGFanBillStatusReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetGiftReq. The only known field is id, written as field 1 in varint encoding
    /// when non-zero, and extension data follows it. For example, id = 300 gives tag byte 08, then
    /// AC 02. The message must be non-null and exactly of this type.
    /// </summary>
    protected static void WriteCGGetGiftReq(object message, global::ProtoBuf.ProtoWriter writer) {
        // The comparison is on the exact runtime type, so a subclass instance is rejected too and
        // ThrowUnexpectedSubtype raises an exception before any byte is written. A null message
        // fails earlier, at GetType.
        if (message.GetType() != typeof(global::protocol.CGGetGiftReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetGiftReq), message.GetType());
        }
        // The as cast cannot yield null here, because the type check above has already passed.
        global::protocol.CGGetGiftReq request = message as global::protocol.CGGetGiftReq;
        uint value = request.id;
        // A zero id is left out entirely. A reader then sees no field 1 and leaves id at 0 on a
        // new instance, so zero still round-trips.
        if (value != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        else {
        }
        // Extension data is written after the known fields, which puts fields kept by the matching
        // reader back on the wire.
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetGiftReq, taking field 1 as the uint id and storing every other field as
    /// extension data. The message passed in is filled in place when non-null, otherwise one is
    /// created, and the method never returns null.
    /// </summary>
    protected static object ReadCGGetGiftReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            }
            else {
                // Field 1 carries id as a varint. Creating the instance first ensures the value
                // lands on the object that is returned. A repeated field 1 overwrites the earlier
                // value.
                if (message == null) {
                    {
                        global::protocol.CGGetGiftReq created = new global::protocol.CGGetGiftReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                ((global::protocol.CGGetGiftReq)message).id = reader.ReadUInt32();
                // Skips the extension step so the consumed field is not appended a second time.
                continue;
            }
            if (message == null) {
                {
                    global::protocol.CGGetGiftReq created = new global::protocol.CGGetGiftReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            // Any field number other than 1, including one a newer peer added, is kept here rather
            // than dropped.
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetGiftReq created = new global::protocol.CGGetGiftReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// CGGetGmMakingUpGiftReq has no known fields, so after the exact-type check only its extension
    /// data is written. An instance holding none serializes to zero bytes.
    /// </summary>
    protected static void WriteCGGetGmMakingUpGiftReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetGmMakingUpGiftReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetGmMakingUpGiftReq), message.GetType());
        }
        global::protocol.CGGetGmMakingUpGiftReq request = message as global::protocol.CGGetGmMakingUpGiftReq;
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// With no known fields, every header read here is treated as unknown and stored as extension
    /// data. An empty input and a null message give a fresh default instance.
    /// </summary>
    protected static object ReadCGGetGmMakingUpGiftReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The instance is created on the first field so that extension storage exists before
            // AppendExtensionData uses it.
            if (message == null) {
                {
                    global::protocol.CGGetGmMakingUpGiftReq created = new global::protocol.CGGetGmMakingUpGiftReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        // Zero bytes of input, or a loop that ended before any field, leads here when no message
        // was passed in.
        if (message == null) {
            {
                global::protocol.CGGetGmMakingUpGiftReq created = new global::protocol.CGGetGmMakingUpGiftReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetLevelSaleListReq, which has no known fields, so the output is only its stored
    /// extension data after the exact-type check.
    /// </summary>
    protected static void WriteCGGetLevelSaleListReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetLevelSaleListReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetLevelSaleListReq), message.GetType());
        }
        global::protocol.CGGetLevelSaleListReq request = message as global::protocol.CGGetLevelSaleListReq;
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetLevelSaleListReq, sending every field to extension storage. It always returns
    /// an instance, new or the one passed in.
    /// </summary>
    protected static object ReadCGGetLevelSaleListReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                {
                    global::protocol.CGGetLevelSaleListReq created = new global::protocol.CGGetLevelSaleListReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetLevelSaleListReq created = new global::protocol.CGGetLevelSaleListReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetLoginRaffleLootReq with pos as varint field 1 when non-zero, followed by
    /// extension data. For example, pos = 2 gives the bytes 08 02, and pos = 0 gives nothing for
    /// the field.
    /// </summary>
    protected static void WriteCGGetLoginRaffleLootReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetLoginRaffleLootReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetLoginRaffleLootReq), message.GetType());
        }
        global::protocol.CGGetLoginRaffleLootReq request = message as global::protocol.CGGetLoginRaffleLootReq;
        uint value = request.pos;
        // Zero is the default and is left out, and the reader restores it by leaving pos
        // untouched.
        if (value != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetLoginRaffleLootReq, storing field 1 into pos and keeping every other field as
    /// extension data. The last occurrence of field 1 wins.
    /// </summary>
    protected static object ReadCGGetLoginRaffleLootReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            }
            else {
                if (message == null) {
                    {
                        global::protocol.CGGetLoginRaffleLootReq created = new global::protocol.CGGetLoginRaffleLootReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                ((global::protocol.CGGetLoginRaffleLootReq)message).pos = reader.ReadUInt32();
                // Moves to the next header so that the pos field, already consumed, is not
                // appended to extension data.
                continue;
            }
            if (message == null) {
                {
                    global::protocol.CGGetLoginRaffleLootReq created = new global::protocol.CGGetLoginRaffleLootReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetLoginRaffleLootReq created = new global::protocol.CGGetLoginRaffleLootReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetMailGiftReq with id as varint field 1 when non-zero, then extension data. The
    /// message must be non-null and of this exact type.
    /// </summary>
    protected static void WriteCGGetMailGiftReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetMailGiftReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetMailGiftReq), message.GetType());
        }
        global::protocol.CGGetMailGiftReq request = message as global::protocol.CGGetMailGiftReq;
        uint value = request.id;
        if (value != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetMailGiftReq, taking field 1 into id and keeping the rest as extension data. It
    /// merges into the given instance when there is one.
    /// </summary>
    protected static object ReadCGGetMailGiftReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            }
            else {
                if (message == null) {
                    {
                        global::protocol.CGGetMailGiftReq created = new global::protocol.CGGetMailGiftReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                ((global::protocol.CGGetMailGiftReq)message).id = reader.ReadUInt32();
                continue;
            }
            if (message == null) {
                {
                    global::protocol.CGGetMailGiftReq created = new global::protocol.CGGetMailGiftReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetMailGiftReq created = new global::protocol.CGGetMailGiftReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetMapRolesCoordinateReq with map_id as varint field 1, left out when zero,
    /// followed by extension data. For example, map_id = 128 encodes as 08 80 01.
    /// </summary>
    protected static void WriteCGGetMapRolesCoordinateReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetMapRolesCoordinateReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetMapRolesCoordinateReq), message.GetType());
        }
        global::protocol.CGGetMapRolesCoordinateReq request = message as global::protocol.CGGetMapRolesCoordinateReq;
        uint value = request.map_id;
        if (value != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetMapRolesCoordinateReq, storing field 1 into map_id and appending other fields
    /// to extension storage. It always returns a non-null instance.
    /// </summary>
    protected static object ReadCGGetMapRolesCoordinateReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            }
            else {
                if (message == null) {
                    {
                        global::protocol.CGGetMapRolesCoordinateReq created = new global::protocol.CGGetMapRolesCoordinateReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                ((global::protocol.CGGetMapRolesCoordinateReq)message).map_id = reader.ReadUInt32();
                continue;
            }
            if (message == null) {
                {
                    global::protocol.CGGetMapRolesCoordinateReq created = new global::protocol.CGGetMapRolesCoordinateReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetMapRolesCoordinateReq created = new global::protocol.CGGetMapRolesCoordinateReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetOtherBillStatusReq, whose known field is the billno string written as field 1
    /// with length-delimited encoding. For example, "AB" gives 0A 02 41 42.
    /// </summary>
    protected static void WriteCGGetOtherBillStatusReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetOtherBillStatusReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetOtherBillStatusReq), message.GetType());
        }
        global::protocol.CGGetOtherBillStatusReq request = message as global::protocol.CGGetOtherBillStatusReq;
        string value = request.billno;
        // Both null and "" produce no bytes for field 1, so a reader cannot tell them apart, and a
        // new instance read back keeps whatever billno it started with.
        if (value == null) {
        }
        else if (value != "") {
            // WireType.String selects length-delimited encoding, so the tag byte for field 1 is (1
            // << 3) | 2 = 0x0A, followed by the UTF-8 byte count and the bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetOtherBillStatusReq, taking field 1 as the billno string and storing other
    /// fields as extension data. A given message is updated in place, and a null one is replaced by
    /// a new instance.
    /// </summary>
    protected static object ReadCGGetOtherBillStatusReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            }
            else {
                if (message == null) {
                    {
                        global::protocol.CGGetOtherBillStatusReq created = new global::protocol.CGGetOtherBillStatusReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                // The instance is held in target so the string can be read before the cast and
                // assignment. A null string leaves billno unchanged.
                object target = message;
                string value = reader.ReadString();
                if (value != null) {
                    ((global::protocol.CGGetOtherBillStatusReq)target).billno = value;
                }
                else {
                }
                continue;
            }
            if (message == null) {
                {
                    global::protocol.CGGetOtherBillStatusReq created = new global::protocol.CGGetOtherBillStatusReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetOtherBillStatusReq created = new global::protocol.CGGetOtherBillStatusReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetRechargeBillnoReq with pay_id as varint field 1 when non-zero, then extension
    /// data.
    /// </summary>
    protected static void WriteCGGetRechargeBillnoReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetRechargeBillnoReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetRechargeBillnoReq), message.GetType());
        }
        global::protocol.CGGetRechargeBillnoReq request = message as global::protocol.CGGetRechargeBillnoReq;
        uint value = request.pay_id;
        if (value != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetRechargeBillnoReq, storing field 1 into pay_id and keeping the rest as
    /// extension data. A pay_id of 0 on the wire and an absent field give the same result on a new
    /// instance.
    /// </summary>
    protected static object ReadCGGetRechargeBillnoReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            }
            else {
                if (message == null) {
                    {
                        global::protocol.CGGetRechargeBillnoReq created = new global::protocol.CGGetRechargeBillnoReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                ((global::protocol.CGGetRechargeBillnoReq)message).pay_id = reader.ReadUInt32();
                continue;
            }
            if (message == null) {
                {
                    global::protocol.CGGetRechargeBillnoReq created = new global::protocol.CGGetRechargeBillnoReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetRechargeBillnoReq created = new global::protocol.CGGetRechargeBillnoReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetRechargeOptionListReq, which has no known fields, so only its extension data
    /// is emitted after the exact-type check.
    /// </summary>
    protected static void WriteCGGetRechargeOptionListReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetRechargeOptionListReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetRechargeOptionListReq), message.GetType());
        }
        global::protocol.CGGetRechargeOptionListReq request = message as global::protocol.CGGetRechargeOptionListReq;
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetRechargeOptionListReq, treating every field as unknown. It returns a default
    /// instance for an empty input.
    /// </summary>
    protected static object ReadCGGetRechargeOptionListReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                {
                    global::protocol.CGGetRechargeOptionListReq created = new global::protocol.CGGetRechargeOptionListReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetRechargeOptionListReq created = new global::protocol.CGGetRechargeOptionListReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetRechargeResultReq with billno as length-delimited field 1, skipped when null
    /// or empty, followed by extension data.
    /// </summary>
    protected static void WriteCGGetRechargeResultReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetRechargeResultReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetRechargeResultReq), message.GetType());
        }
        global::protocol.CGGetRechargeResultReq request = message as global::protocol.CGGetRechargeResultReq;
        string value = request.billno;
        if (value == null) {
        }
        else if (value != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetRechargeResultReq, storing field 1 as billno and sending every other field to
    /// extension storage.
    /// </summary>
    protected static object ReadCGGetRechargeResultReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            }
            else {
                if (message == null) {
                    {
                        global::protocol.CGGetRechargeResultReq created = new global::protocol.CGGetRechargeResultReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                object target = message;
                string value = reader.ReadString();
                // Only a non-null string is assigned, so a message being merged into keeps its
                // previous billno otherwise.
                if (value != null) {
                    ((global::protocol.CGGetRechargeResultReq)target).billno = value;
                }
                else {
                }
                continue;
            }
            if (message == null) {
                {
                    global::protocol.CGGetRechargeResultReq created = new global::protocol.CGGetRechargeResultReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetRechargeResultReq created = new global::protocol.CGGetRechargeResultReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetRoleBaseInfoReq with role_id as varint field 1, left out when zero, then
    /// extension data. For example, role_id = 1 gives 08 01.
    /// </summary>
    protected static void WriteCGGetRoleBaseInfoReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetRoleBaseInfoReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetRoleBaseInfoReq), message.GetType());
        }
        global::protocol.CGGetRoleBaseInfoReq request = message as global::protocol.CGGetRoleBaseInfoReq;
        uint value = request.role_id;
        if (value != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetRoleBaseInfoReq, storing field 1 into role_id and keeping other fields as
    /// extension data.
    /// </summary>
    protected static object ReadCGGetRoleBaseInfoReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            }
            else {
                if (message == null) {
                    {
                        global::protocol.CGGetRoleBaseInfoReq created = new global::protocol.CGGetRoleBaseInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                ((global::protocol.CGGetRoleBaseInfoReq)message).role_id = reader.ReadUInt32();
                continue;
            }
            if (message == null) {
                {
                    global::protocol.CGGetRoleBaseInfoReq created = new global::protocol.CGGetRoleBaseInfoReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetRoleBaseInfoReq created = new global::protocol.CGGetRoleBaseInfoReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetRoleInfoReq in the same layout as CGGetRoleBaseInfoReq: role_id as varint
    /// field 1 when non-zero, then extension data.
    /// </summary>
    protected static void WriteCGGetRoleInfoReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetRoleInfoReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetRoleInfoReq), message.GetType());
        }
        global::protocol.CGGetRoleInfoReq request = message as global::protocol.CGGetRoleInfoReq;
        uint value = request.role_id;
        if (value != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetRoleInfoReq, storing field 1 into role_id and appending unknown fields to
    /// extension storage. The last field 1 wins.
    /// </summary>
    protected static object ReadCGGetRoleInfoReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            }
            else {
                if (message == null) {
                    {
                        global::protocol.CGGetRoleInfoReq created = new global::protocol.CGGetRoleInfoReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                ((global::protocol.CGGetRoleInfoReq)message).role_id = reader.ReadUInt32();
                continue;
            }
            if (message == null) {
                {
                    global::protocol.CGGetRoleInfoReq created = new global::protocol.CGGetRoleInfoReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetRoleInfoReq created = new global::protocol.CGGetRoleInfoReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetRoleListReq, which has no known fields, so the output is only its extension
    /// data.
    /// </summary>
    protected static void WriteCGGetRoleListReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetRoleListReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetRoleListReq), message.GetType());
        }
        global::protocol.CGGetRoleListReq request = message as global::protocol.CGGetRoleListReq;
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetRoleListReq, storing every field as extension data. An empty input gives a
    /// default instance.
    /// </summary>
    protected static object ReadCGGetRoleListReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                {
                    global::protocol.CGGetRoleListReq created = new global::protocol.CGGetRoleListReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetRoleListReq created = new global::protocol.CGGetRoleListReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetSaleListReq, which has no known fields, so only extension data is emitted
    /// after the exact-type check.
    /// </summary>
    protected static void WriteCGGetSaleListReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetSaleListReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetSaleListReq), message.GetType());
        }
        global::protocol.CGGetSaleListReq request = message as global::protocol.CGGetSaleListReq;
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetSaleListReq, treating every field as unknown and returning a non-null instance.
    /// </summary>
    protected static object ReadCGGetSaleListReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                {
                    global::protocol.CGGetSaleListReq created = new global::protocol.CGGetSaleListReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetSaleListReq created = new global::protocol.CGGetSaleListReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetSlaverReq with two varint fields, index as field 1 and role_id as field 2, in
    /// that order, each left out when zero, then extension data. For example, index = 3 with
    /// role_id = 0 gives only 08 03, and index = 0 with role_id = 5 gives only 10 05.
    /// </summary>
    protected static void WriteCGGetSlaverReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetSlaverReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetSlaverReq), message.GetType());
        }
        global::protocol.CGGetSlaverReq request = message as global::protocol.CGGetSlaverReq;
        uint index = request.index;
        if (index != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(index, writer);
        }
        else {
        }
        // The tag for field 2 as a varint is (2 << 3) | 0 = 0x10, which is what separates role_id
        // from index on the wire.
        uint roleId = request.role_id;
        if (roleId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
        }
        else {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetSlaverReq, dispatching field 1 to index and field 2 to role_id and storing any
    /// other field as extension data. The checks run per header, so the two fields may arrive in
    /// either order.
    /// </summary>
    protected static object ReadCGGetSlaverReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
            }
            else {
                if (message == null) {
                    {
                        global::protocol.CGGetSlaverReq created = new global::protocol.CGGetSlaverReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                ((global::protocol.CGGetSlaverReq)message).index = reader.ReadUInt32();
                continue;
            }
            // This check is reached only for headers other than 1. Field 2 goes to role_id, and
            // anything else falls through to extension storage.
            if (field != 2) {
            }
            else {
                if (message == null) {
                    {
                        global::protocol.CGGetSlaverReq created = new global::protocol.CGGetSlaverReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                }
                ((global::protocol.CGGetSlaverReq)message).role_id = reader.ReadUInt32();
                // Moves on so that role_id, already read, is not appended to extension data too.
                continue;
            }
            // Reached only for field numbers other than 1 and 2.
            if (message == null) {
                {
                    global::protocol.CGGetSlaverReq created = new global::protocol.CGGetSlaverReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetSlaverReq created = new global::protocol.CGGetSlaverReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetStoreConfigReq, which has no known fields, so only stored extension data is
    /// written.
    /// </summary>
    protected static void WriteCGGetStoreConfigReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetStoreConfigReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetStoreConfigReq), message.GetType());
        }
        global::protocol.CGGetStoreConfigReq request = message as global::protocol.CGGetStoreConfigReq;
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetStoreConfigReq, storing every field in extension storage and always returning
    /// an instance.
    /// </summary>
    protected static object ReadCGGetStoreConfigReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                {
                    global::protocol.CGGetStoreConfigReq created = new global::protocol.CGGetStoreConfigReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetStoreConfigReq created = new global::protocol.CGGetStoreConfigReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetSwordArenaChallengeListReq, which has no known fields, so the output is its
    /// extension data alone.
    /// </summary>
    protected static void WriteCGGetSwordArenaChallengeListReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetSwordArenaChallengeListReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetSwordArenaChallengeListReq), message.GetType());
        }
        global::protocol.CGGetSwordArenaChallengeListReq request = message as global::protocol.CGGetSwordArenaChallengeListReq;
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetSwordArenaChallengeListReq, with every field kept as extension data and a
    /// default instance returned for empty input.
    /// </summary>
    protected static object ReadCGGetSwordArenaChallengeListReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                {
                    global::protocol.CGGetSwordArenaChallengeListReq created = new global::protocol.CGGetSwordArenaChallengeListReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetSwordArenaChallengeListReq created = new global::protocol.CGGetSwordArenaChallengeListReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetSwordArenaIntegralReq, which has no known fields, so only extension data is
    /// emitted.
    /// </summary>
    protected static void WriteCGGetSwordArenaIntegralReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetSwordArenaIntegralReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetSwordArenaIntegralReq), message.GetType());
        }
        global::protocol.CGGetSwordArenaIntegralReq request = message as global::protocol.CGGetSwordArenaIntegralReq;
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
    /// <summary>
    /// Reads a CGGetSwordArenaIntegralReq, sending every field to extension storage and returning a
    /// non-null instance.
    /// </summary>
    protected static object ReadCGGetSwordArenaIntegralReq(object message, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                {
                    global::protocol.CGGetSwordArenaIntegralReq created = new global::protocol.CGGetSwordArenaIntegralReq();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
            }
            reader.AppendExtensionData((IExtensible)message);
        }
        if (message == null) {
            {
                global::protocol.CGGetSwordArenaIntegralReq created = new global::protocol.CGGetSwordArenaIntegralReq();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                message = created;
            }
        }
        return message;
    }
    /// <summary>
    /// Writes a CGGetTimingRewardReq with type as varint field 1 when non-zero, then extension
    /// data. For example, type = 4 gives 08 04. The message must be non-null and of this exact
    /// type.
    /// </summary>
    protected static void WriteCGGetTimingRewardReq(object message, global::ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(global::protocol.CGGetTimingRewardReq)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.CGGetTimingRewardReq), message.GetType());
        }
        global::protocol.CGGetTimingRewardReq request = message as global::protocol.CGGetTimingRewardReq;
        uint value = request.type;
        // A zero type produces no bytes for field 1, so a reader leaves the field at its default.
        if (value != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        }
        else {
        }
        // Unknown fields kept from an earlier read are written last, after field 1.
        ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)request, writer);
    }
}
