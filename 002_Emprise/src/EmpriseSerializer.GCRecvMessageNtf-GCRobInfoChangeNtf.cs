/*
 * Converts a set of game protocol messages between objects and the protobuf wire format, as static
 * methods on a partial protobuf-net TypeModel: each Write method encodes one message type onto a
 * ProtoWriter and each Read method builds or fills that type from a ProtoReader. Every Read method
 * loops over field headers until the reader returns 0, creates the message object the first time
 * any field arrives, and sends unrecognised field numbers into the object's extension data so they
 * are kept. The Write methods skip fields that hold zero, false, null or an empty string. Nested
 * messages are framed by paired StartSubItem and EndSubItem calls placed around the matching
 * nested Read or Write helper.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using data;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Decodes a GCRecvMessageNtf. If existingValue is not null, incoming fields are merged into it
    /// and fields absent from the stream keep their current values. If it is null and the stream
    /// holds no fields at all, the method still returns a fresh default instance rather than null.
    /// </summary>
    protected static object ReadGCRecvMessageNtf(object existingValue, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 at the end of the message or of the
        // enclosing sub-item, so this loop reads exactly one message. A field that appears twice
        // simply overwrites: type arriving as 3 and then as 7 leaves type at 7.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Fields 1 to 6 and 9 are varint-encoded unsigned integers. A field that was
                // omitted on write because it was 0 is never seen here, so it keeps the default
                // value or the value already in existingValue.
                case 1:
                {
                    // The object is created only when the first field arrives. NoteObject
                    // registers it with the reader before any field is set, which is what
                    // protobuf-net's object-reference tracking relies on. The same guard is
                    // repeated in every case because any field number may come first.
                    if (existingValue == null)
                    {
                        protocol.GCRecvMessageNtf instance = new protocol.GCRecvMessageNtf();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRecvMessageNtf) existingValue).type = source.ReadUInt32();
                    // continue returns to the header loop and skips the extension-data code after
                    // the switch. Only field numbers that match no case reach that code.
                    continue;
                }
                case 2:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRecvMessageNtf instance = new protocol.GCRecvMessageNtf();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRecvMessageNtf) existingValue).sub_type = source.ReadUInt32();
                    continue;
                }
                case 3:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRecvMessageNtf instance = new protocol.GCRecvMessageNtf();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRecvMessageNtf) existingValue).sender = source.ReadUInt32();
                    continue;
                }
                case 4:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRecvMessageNtf instance = new protocol.GCRecvMessageNtf();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRecvMessageNtf) existingValue).target = source.ReadUInt32();
                    continue;
                }
                case 5:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRecvMessageNtf instance = new protocol.GCRecvMessageNtf();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRecvMessageNtf) existingValue).timestamp = source.ReadUInt32();
                    continue;
                }
                case 6:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRecvMessageNtf instance = new protocol.GCRecvMessageNtf();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRecvMessageNtf) existingValue).seq = source.ReadUInt32();
                    continue;
                }
                case 7:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRecvMessageNtf instance = new protocol.GCRecvMessageNtf();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    // The object is held in a separate local so the nested read below cannot
                    // change which message receives the result.
                    object target = existingValue;
                    PBMessageDB lengthPrefixedObject = ((protocol.GCRecvMessageNtf) existingValue).message;
                    // Field 7 is length-delimited. StartSubItem limits the reader to that byte
                    // range, so inside ReadPBMessageDB a ReadFieldHeader of 0 marks the end of the
                    // nested message rather than the end of the outer one. EndSubItem must then be
                    // called with the same token to move back to the outer message.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // The current message value is passed in so a repeated field 7 merges into the
                    // same nested object instead of replacing it. When the current value is null,
                    // a new nested object is returned.
                    PBMessageDB value = (PBMessageDB) ReadPBMessageDB(lengthPrefixedObject, source);
                    ProtoReader.EndSubItem(token, source);
                    // The returned value is assigned only when it is non-null, so an existing
                    // nested message is never cleared by this path.
                    if (value != null)
                    {
                        ((protocol.GCRecvMessageNtf) target).message = value;
                    }
                    continue;
                }
                case 8:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRecvMessageNtf instance = new protocol.GCRecvMessageNtf();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    object target = existingValue;
                    // A string field is written onto the object only when ReadString gives back a
                    // non-null value.
                    string nick = source.ReadString();
                    if (nick != null)
                    {
                        ((protocol.GCRecvMessageNtf) target).nick = nick;
                    }
                    continue;
                }
                case 9:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRecvMessageNtf instance = new protocol.GCRecvMessageNtf();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRecvMessageNtf) existingValue).vip = source.ReadUInt32();
                    continue;
                }
            }
            // Every field number not handled above ends up here, whether it is a newer field or an
            // unknown one. The raw field is appended to the object's extension data through
            // IExtensible, so a later Write can output it again through AppendExtensionData.
            if (existingValue == null)
            {
                protocol.GCRecvMessageNtf extensionTarget = new protocol.GCRecvMessageNtf();
                ProtoReader.NoteObject(extensionTarget, source);
                existingValue = extensionTarget;
            }
            source.AppendExtensionData((IExtensible) existingValue);
        }
        // This is reached when the stream was empty. For example, a zero-length GCRecvMessageNtf
        // payload produces a new object with every member at its default value.
        if (existingValue == null)
        {
            protocol.GCRecvMessageNtf result = new protocol.GCRecvMessageNtf();
            ProtoReader.NoteObject(result, source);
            existingValue = result;
        }
        return existingValue;
    }

    /// <summary>
    /// Encodes a GCRefreshNpcShopAck as fields 1 (err_code), 2 (type) and 3 (nested info), in that
    /// order, followed by any extension data kept from an earlier read.
    /// </summary>
    protected static void WriteGCRefreshNpcShopAck(object obj, ProtoWriter dest)
    {
        // Only the exact runtime type passes. Any other type, a subclass included, is passed to
        // TypeModel.ThrowUnexpectedSubtype before the fields are accessed.
        if (obj.GetType() != typeof(protocol.GCRefreshNpcShopAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRefreshNpcShopAck), obj.GetType());
        }
        protocol.GCRefreshNpcShopAck instance = obj as protocol.GCRefreshNpcShopAck;
        uint num = instance.err_code;
        // Zero is not written. For example, err_code 5 writes tag byte 0x08 (field 1 shifted left
        // by 3, wire type 0) and then 0x05, while err_code 0 writes nothing and reads back as the
        // default 0.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        uint num2 = instance.type;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num2, dest);
        }
        PBNpcShopInfoDB subItem = instance.info;
        if (subItem != null)
        {
            // Field 3 uses wire type String, which means length-delimited, giving tag byte 0x1A.
            // StartSubItem reserves room for the length, and EndSubItem fills it in once
            // WritePBNpcShopInfoDB has written the body.
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
            WritePBNpcShopInfoDB(subItem, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Writes out any unknown fields that a Read method stored on this instance, so they are
        // not lost on a round trip.
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GCRefreshNpcShopAck using the same loop, creation and extension rules as
    /// ReadGCRecvMessageNtf. Here field 3 is a nested message that is merged into the current info
    /// value.
    /// </summary>
    protected static object ReadGCRefreshNpcShopAck(object existingValue, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRefreshNpcShopAck instance = new protocol.GCRefreshNpcShopAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRefreshNpcShopAck) existingValue).err_code = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRefreshNpcShopAck instance = new protocol.GCRefreshNpcShopAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRefreshNpcShopAck) existingValue).type = source.ReadUInt32();
                    continue;
                }
                case 3:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRefreshNpcShopAck instance = new protocol.GCRefreshNpcShopAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    object target = existingValue;
                    // The current info is passed to ReadPBNpcShopInfoDB so a second field 3 merges
                    // into the first rather than replacing it.
                    PBNpcShopInfoDB lengthPrefixedObject = ((protocol.GCRefreshNpcShopAck) existingValue).info;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    PBNpcShopInfoDB value = (PBNpcShopInfoDB) ReadPBNpcShopInfoDB(lengthPrefixedObject, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null)
                    {
                        ((protocol.GCRefreshNpcShopAck) target).info = value;
                    }
                    continue;
                }
            }
            if (existingValue == null)
            {
                protocol.GCRefreshNpcShopAck extensionTarget = new protocol.GCRefreshNpcShopAck();
                ProtoReader.NoteObject(extensionTarget, source);
                existingValue = extensionTarget;
            }
            source.AppendExtensionData((IExtensible) existingValue);
        }
        if (existingValue == null)
        {
            protocol.GCRefreshNpcShopAck result = new protocol.GCRefreshNpcShopAck();
            ProtoReader.NoteObject(result, source);
            existingValue = result;
        }
        return existingValue;
    }

    /// <summary>
    /// Encodes a GCRefreshSlaverListAck. err_code is written as field 1 and each role_id entry as
    /// its own field 2.
    /// </summary>
    protected static void WriteGCRefreshSlaverListAck(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCRefreshSlaverListAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRefreshSlaverListAck), obj.GetType());
        }
        protocol.GCRefreshSlaverListAck instance = obj as protocol.GCRefreshSlaverListAck;
        uint num = instance.err_code;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        List<uint> role_id = instance.role_id;
        if (role_id != null)
        {
            // The list is written unpacked, with one header per element. For role_id [1, 2] the
            // bytes are 0x10 0x01 0x10 0x02. A null list writes nothing, and so does an empty one,
            // because the loop never runs.
            List<uint>.Enumerator enumerator = role_id.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(enumerator.Current, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GCRefreshSlaverListAck. role_id accepts both the unpacked and the packed encoding
    /// of field 2.
    /// </summary>
    protected static object ReadGCRefreshSlaverListAck(object existingValue, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRefreshSlaverListAck instance = new protocol.GCRefreshSlaverListAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRefreshSlaverListAck) existingValue).err_code = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRefreshSlaverListAck instance = new protocol.GCRefreshSlaverListAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    // Entries are added after whatever the list already holds, so reading into an
                    // existing instance appends to role_id rather than replacing it.
                    List<uint> role_id = ((protocol.GCRefreshSlaverListAck) existingValue).role_id;
                    if (role_id == null)
                    {
                        role_id = new List<uint>();
                    }
                    // A packed list comes as one length-delimited field (wire type String), while
                    // an unpacked list comes as separate varint fields. For [1, 2], packed is 0x12
                    // 0x02 0x01 0x02 and unpacked is 0x10 0x01 0x10 0x02, and both yield two
                    // entries.
                    if (source.WireType != WireType.String)
                    {
                        // The field number is saved so that TryReadFieldHeader only consumes a
                        // following header when it is field 2 again. That lets consecutive entries
                        // be read in one pass, and the outer loop receives any other field.
                        int field = source.FieldNumber;
                        do
                        {
                            role_id.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(field));
                    }
                    else
                    {
                        // In the packed form, StartSubItem limits reading to the declared length,
                        // and HasSubValue returns true while varints remain inside that range.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            role_id.Add(source.ReadUInt32());
                        }
                        // EndSubItem must close the packed block so the reader continues with the
                        // next field of the message.
                        ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                }
            }
            if (existingValue == null)
            {
                protocol.GCRefreshSlaverListAck extensionTarget = new protocol.GCRefreshSlaverListAck();
                ProtoReader.NoteObject(extensionTarget, source);
                existingValue = extensionTarget;
            }
            source.AppendExtensionData((IExtensible) existingValue);
        }
        if (existingValue == null)
        {
            protocol.GCRefreshSlaverListAck result = new protocol.GCRefreshSlaverListAck();
            ProtoReader.NoteObject(result, source);
            existingValue = result;
        }
        return existingValue;
    }

    /// <summary>
    /// Encodes a GCReleaseSlaverAck, whose only declared field is err_code, followed by any
    /// retained extension data.
    /// </summary>
    protected static void WriteGCReleaseSlaverAck(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCReleaseSlaverAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCReleaseSlaverAck), obj.GetType());
        }
        protocol.GCReleaseSlaverAck instance = obj as protocol.GCReleaseSlaverAck;
        uint num = instance.err_code;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GCReleaseSlaverAck. With a single known field, an if/else does the job of the
    /// switch: field 1 sets err_code and every other number goes to extension data.
    /// </summary>
    protected static object ReadGCReleaseSlaverAck(object existingValue, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (existingValue == null)
                {
                    protocol.GCReleaseSlaverAck instance = new protocol.GCReleaseSlaverAck();
                    ProtoReader.NoteObject(instance, source);
                    existingValue = instance;
                }
                ((protocol.GCReleaseSlaverAck) existingValue).err_code = source.ReadUInt32();
            }
            else
            {
                if (existingValue == null)
                {
                    protocol.GCReleaseSlaverAck extensionTarget = new protocol.GCReleaseSlaverAck();
                    ProtoReader.NoteObject(extensionTarget, source);
                    existingValue = extensionTarget;
                }
                source.AppendExtensionData((IExtensible) existingValue);
            }
        }
        if (existingValue == null)
        {
            protocol.GCReleaseSlaverAck result = new protocol.GCReleaseSlaverAck();
            ProtoReader.NoteObject(result, source);
            existingValue = result;
        }
        return existingValue;
    }

    /// <summary>
    /// Encodes a GCReloginAck as err_code (field 1) and relogin_session (field 2).
    /// </summary>
    protected static void WriteGCReloginAck(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCReloginAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCReloginAck), obj.GetType());
        }
        protocol.GCReloginAck instance = obj as protocol.GCReloginAck;
        uint num = instance.err_code;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        string relogin_session = instance.relogin_session;
        // relogin_session is written only when it is neither null nor empty. An empty session
        // string therefore produces no bytes, and on read the field keeps whatever value the
        // object already had.
        if (relogin_session != null)
        {
            if (relogin_session != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(relogin_session, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GCReloginAck. Field 2 is read as a string and set only when the value is non-null.
    /// </summary>
    protected static object ReadGCReloginAck(object existingValue, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (existingValue == null)
                    {
                        protocol.GCReloginAck instance = new protocol.GCReloginAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCReloginAck) existingValue).err_code = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (existingValue == null)
                    {
                        protocol.GCReloginAck instance = new protocol.GCReloginAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    object target = existingValue;
                    string relogin_session = source.ReadString();
                    if (relogin_session != null)
                    {
                        ((protocol.GCReloginAck) target).relogin_session = relogin_session;
                    }
                    continue;
                }
            }
            if (existingValue == null)
            {
                protocol.GCReloginAck extensionTarget = new protocol.GCReloginAck();
                ProtoReader.NoteObject(extensionTarget, source);
                existingValue = extensionTarget;
            }
            source.AppendExtensionData((IExtensible) existingValue);
        }
        if (existingValue == null)
        {
            protocol.GCReloginAck result = new protocol.GCReloginAck();
            ProtoReader.NoteObject(result, source);
            existingValue = result;
        }
        return existingValue;
    }

    /// <summary>
    /// Encodes a GCRelyOnCardListAck. Each card in the list is written as its own length-delimited
    /// field 1 (tag 0x0A), and WritePBRelyOnCard writes the body of each one.
    /// </summary>
    protected static void WriteGCRelyOnCardListAck(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCRelyOnCardListAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRelyOnCardListAck), obj.GetType());
        }
        protocol.GCRelyOnCardListAck instance = obj as protocol.GCRelyOnCardListAck;
        List<PBRelyOnCard> card = instance.card;
        if (card != null)
        {
            List<PBRelyOnCard>.Enumerator enumerator = card.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Each element gets its own header and its own StartSubItem/EndSubItem pair.
                // Messages cannot be packed, so this is the only list form for nested types.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(enumerator.Current, dest);
                WritePBRelyOnCard(enumerator.Current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GCRelyOnCardListAck. Consecutive field-1 entries are read in a single inner loop.
    /// </summary>
    protected static object ReadGCRelyOnCardListAck(object existingValue, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (existingValue == null)
                {
                    protocol.GCRelyOnCardListAck instance = new protocol.GCRelyOnCardListAck();
                    ProtoReader.NoteObject(instance, source);
                    existingValue = instance;
                }
                List<PBRelyOnCard> card = ((protocol.GCRelyOnCardListAck) existingValue).card;
                if (card == null)
                {
                    card = new List<PBRelyOnCard>();
                }
                // The field number is saved so TryReadFieldHeader keeps reading only while the
                // next header is field 1 again.
                int field = source.FieldNumber;
                do
                {
                    List<PBRelyOnCard> list = card;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Unlike the single nested fields, each element is read with null as its
                    // starting value, so every element becomes a new PBRelyOnCard and none is
                    // merged into a previous one.
                    PBRelyOnCard value = (PBRelyOnCard) ReadPBRelyOnCard(null, source);
                    ProtoReader.EndSubItem(token, source);
                    list.Add(value);
                }
                while (source.TryReadFieldHeader(field));
            }
            else
            {
                if (existingValue == null)
                {
                    protocol.GCRelyOnCardListAck extensionTarget = new protocol.GCRelyOnCardListAck();
                    ProtoReader.NoteObject(extensionTarget, source);
                    existingValue = extensionTarget;
                }
                source.AppendExtensionData((IExtensible) existingValue);
            }
        }
        if (existingValue == null)
        {
            protocol.GCRelyOnCardListAck result = new protocol.GCRelyOnCardListAck();
            ProtoReader.NoteObject(result, source);
            existingValue = result;
        }
        return existingValue;
    }

    /// <summary>
    /// Encodes a GCRelyOnSetFormationAck, which carries only err_code and any retained extension
    /// data.
    /// </summary>
    protected static void WriteGCRelyOnSetFormationAck(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCRelyOnSetFormationAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRelyOnSetFormationAck), obj.GetType());
        }
        protocol.GCRelyOnSetFormationAck instance = obj as protocol.GCRelyOnSetFormationAck;
        uint num = instance.err_code;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GCRelyOnSetFormationAck with the same single-field if/else pattern as
    /// ReadGCReleaseSlaverAck.
    /// </summary>
    protected static object ReadGCRelyOnSetFormationAck(object existingValue, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (existingValue == null)
                {
                    protocol.GCRelyOnSetFormationAck instance = new protocol.GCRelyOnSetFormationAck();
                    ProtoReader.NoteObject(instance, source);
                    existingValue = instance;
                }
                ((protocol.GCRelyOnSetFormationAck) existingValue).err_code = source.ReadUInt32();
            }
            else
            {
                if (existingValue == null)
                {
                    protocol.GCRelyOnSetFormationAck extensionTarget = new protocol.GCRelyOnSetFormationAck();
                    ProtoReader.NoteObject(extensionTarget, source);
                    existingValue = extensionTarget;
                }
                source.AppendExtensionData((IExtensible) existingValue);
            }
        }
        if (existingValue == null)
        {
            protocol.GCRelyOnSetFormationAck result = new protocol.GCRelyOnSetFormationAck();
            ProtoReader.NoteObject(result, source);
            existingValue = result;
        }
        return existingValue;
    }

    /// <summary>
    /// Encodes a GCRespectAck, which carries only err_code and any retained extension data.
    /// </summary>
    protected static void WriteGCRespectAck(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCRespectAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRespectAck), obj.GetType());
        }
        protocol.GCRespectAck instance = obj as protocol.GCRespectAck;
        uint num = instance.err_code;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GCRespectAck. Field 1 sets err_code, all other fields go to extension data, and an
    /// empty stream still produces a new instance.
    /// </summary>
    protected static object ReadGCRespectAck(object existingValue, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (existingValue == null)
                {
                    protocol.GCRespectAck instance = new protocol.GCRespectAck();
                    ProtoReader.NoteObject(instance, source);
                    existingValue = instance;
                }
                ((protocol.GCRespectAck) existingValue).err_code = source.ReadUInt32();
            }
            else
            {
                if (existingValue == null)
                {
                    protocol.GCRespectAck extensionTarget = new protocol.GCRespectAck();
                    ProtoReader.NoteObject(extensionTarget, source);
                    existingValue = extensionTarget;
                }
                source.AppendExtensionData((IExtensible) existingValue);
            }
        }
        if (existingValue == null)
        {
            protocol.GCRespectAck result = new protocol.GCRespectAck();
            ProtoReader.NoteObject(result, source);
            existingValue = result;
        }
        return existingValue;
    }

    /// <summary>
    /// Encodes a GCRevengeAck as err_code (field 1) and an optional nested fight_procedure (field
    /// 2, tag 0x12).
    /// </summary>
    protected static void WriteGCRevengeAck(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCRevengeAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRevengeAck), obj.GetType());
        }
        protocol.GCRevengeAck instance = obj as protocol.GCRevengeAck;
        uint num = instance.err_code;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        PBFightProcedure subItem = instance.fight_procedure;
        if (subItem != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
            WritePBFightProcedure(subItem, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GCRevengeAck. Field 2 is merged into the current fight_procedure and assigned only
    /// when the nested read returns non-null.
    /// </summary>
    protected static object ReadGCRevengeAck(object existingValue, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRevengeAck instance = new protocol.GCRevengeAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRevengeAck) existingValue).err_code = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRevengeAck instance = new protocol.GCRevengeAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    object target = existingValue;
                    PBFightProcedure lengthPrefixedObject = ((protocol.GCRevengeAck) existingValue).fight_procedure;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    PBFightProcedure value = (PBFightProcedure) ReadPBFightProcedure(lengthPrefixedObject, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null)
                    {
                        ((protocol.GCRevengeAck) target).fight_procedure = value;
                    }
                    continue;
                }
            }
            if (existingValue == null)
            {
                protocol.GCRevengeAck extensionTarget = new protocol.GCRevengeAck();
                ProtoReader.NoteObject(extensionTarget, source);
                existingValue = extensionTarget;
            }
            source.AppendExtensionData((IExtensible) existingValue);
        }
        if (existingValue == null)
        {
            protocol.GCRevengeAck result = new protocol.GCRevengeAck();
            ProtoReader.NoteObject(result, source);
            existingValue = result;
        }
        return existingValue;
    }

    /// <summary>
    /// Encodes a GCRobAck as fields 1 to 5 in order: two varints, a boolean, and two optional
    /// nested messages.
    /// </summary>
    protected static void WriteGCRobAck(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCRobAck))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRobAck), obj.GetType());
        }
        protocol.GCRobAck instance = obj as protocol.GCRobAck;
        uint num = instance.err_code;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        uint num2 = instance.template_id;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num2, dest);
        }
        // false is not written. true is written as 0x18 0x01 (field 3, varint), so a missing field
        // 3 reads back as the default false.
        bool flag = instance.rob;
        if (flag)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(flag, dest);
        }
        PBLootReward subItem = instance.reward;
        // The token is declared once and used for both nested fields. This works because each
        // StartSubItem is closed by its EndSubItem before the next one begins.
        SubItemToken token;
        if (subItem != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            token = ProtoWriter.StartSubItem(subItem, dest);
            WritePBLootReward(subItem, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        PBFightProcedure fightProcedure = instance.fight_procedure;
        if (fightProcedure != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            token = ProtoWriter.StartSubItem(fightProcedure, dest);
            WritePBFightProcedure(fightProcedure, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Decodes a GCRobAck. Fields 4 and 5 are nested messages that merge into the current reward
    /// and fight_procedure values, and field 3 is read with ReadBoolean.
    /// </summary>
    protected static object ReadGCRobAck(object existingValue, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRobAck instance = new protocol.GCRobAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRobAck) existingValue).err_code = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRobAck instance = new protocol.GCRobAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRobAck) existingValue).template_id = source.ReadUInt32();
                    continue;
                }
                case 3:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRobAck instance = new protocol.GCRobAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    ((protocol.GCRobAck) existingValue).rob = source.ReadBoolean();
                    continue;
                }
                case 4:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRobAck instance = new protocol.GCRobAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    object target = existingValue;
                    PBLootReward lengthPrefixedObject = ((protocol.GCRobAck) existingValue).reward;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    PBLootReward value = (PBLootReward) ReadPBLootReward(lengthPrefixedObject, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null)
                    {
                        ((protocol.GCRobAck) target).reward = value;
                    }
                    continue;
                }
                case 5:
                {
                    if (existingValue == null)
                    {
                        protocol.GCRobAck instance = new protocol.GCRobAck();
                        ProtoReader.NoteObject(instance, source);
                        existingValue = instance;
                    }
                    object target = existingValue;
                    // As with reward, the current fight_procedure is passed in so repeated field 5
                    // data merges into the same object.
                    PBFightProcedure info = ((protocol.GCRobAck) existingValue).fight_procedure;
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    PBFightProcedure value = (PBFightProcedure) ReadPBFightProcedure(info, source);
                    ProtoReader.EndSubItem(token, source);
                    if (value != null)
                    {
                        ((protocol.GCRobAck) target).fight_procedure = value;
                    }
                    continue;
                }
            }
            if (existingValue == null)
            {
                protocol.GCRobAck extensionTarget = new protocol.GCRobAck();
                ProtoReader.NoteObject(extensionTarget, source);
                existingValue = extensionTarget;
            }
            source.AppendExtensionData((IExtensible) existingValue);
        }
        if (existingValue == null)
        {
            protocol.GCRobAck result = new protocol.GCRobAck();
            ProtoReader.NoteObject(result, source);
            existingValue = result;
        }
        return existingValue;
    }

    /// <summary>
    /// Encodes a GCRobInfoChangeNtf as template_id (field 1) and timestamp (field 2), each skipped
    /// when 0. For example, template_id 0 with timestamp 300 writes only 0x10 and then the varint
    /// bytes for 300, 0xAC 0x02.
    /// </summary>
    protected static void WriteGCRobInfoChangeNtf(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(protocol.GCRobInfoChangeNtf))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCRobInfoChangeNtf), obj.GetType());
        }
        protocol.GCRobInfoChangeNtf instance = obj as protocol.GCRobInfoChangeNtf;
        uint num = instance.template_id;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num, dest);
        }
        uint num2 = instance.timestamp;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num2, dest);
        }
        // Writes any unknown fields stored on this instance, after the declared fields.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
