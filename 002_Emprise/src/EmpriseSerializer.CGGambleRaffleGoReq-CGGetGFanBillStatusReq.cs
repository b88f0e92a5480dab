/*
 * Converts client request messages between their object form and the protocol buffer wire format,
 * through ProtoBuf's ProtoWriter and ProtoReader. Write methods reject any object whose runtime
 * type is not exactly the expected message type, emit each non-default field in ascending
 * field-number order, and end by re-emitting stored extension data. Read methods loop over field
 * headers until none remain and create the message only when it is first needed, registering it
 * with NoteObject. Unknown field numbers are kept as extension data so they survive a later write.
 * Messages that hold an id pass the nested message to WritePBUniqueId or ReadPBUniqueId inside a
 * balanced StartSubItem/EndSubItem pair.
 */
using System;

public sealed partial class EmpriseSerializer: ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a CGGambleRaffleGoReq, merging into valueIn when the caller passes an existing
    /// instance and creating one otherwise; fields absent from the stream keep whatever value the
    /// instance already had.
    /// </summary>
    protected static Object ReadCGGambleRaffleGoReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or zero once the current message or
        // length-bounded sub-item has no bytes left, and that zero ends the loop.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    // The instance is created only when the first field arrives, and NoteObject
                    // registers it with the reader so reference tracking sees the same object the
                    // caller receives; every case repeats this guard because any field may come
                    // first.
                    if (valueIn == null) { var tmp = new protocol.CGGambleRaffleGoReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    ((protocol.CGGambleRaffleGoReq)valueIn).show_pos = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGambleRaffleGoReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    // A field number with no case, for example a field 7 sent by a peer that knows
                    // more fields, is stored on the message through IExtensible instead of being
                    // dropped, so a later write of the same object emits it again.
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        // A body with no fields, such as a zero-length message, never enters the loop, so this
        // last guard still returns a fresh instance rather than null.
        if (valueIn == null) { var tmp = new protocol.CGGambleRaffleGoReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// CGGambleRaffleRefreshReq has no known fields, so only extension data captured by an earlier
    /// read reaches the stream; an object with none encodes to zero bytes.
    /// </summary>
    protected static void WriteCGGambleRaffleRefreshReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        // The exact type comparison makes a subclass instance throw through ThrowUnexpectedSubtype
        // instead of being written as its base type; a null valueIn throws NullReferenceException
        // at GetType, so callers must pass an object.
        if (valueIn.GetType() != typeof(protocol.CGGambleRaffleRefreshReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGambleRaffleRefreshReq), valueIn.GetType());
        var data = valueIn as protocol.CGGambleRaffleRefreshReq;

        // Unknown fields captured by the matching reader's default case are written back here,
        // after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    /// <summary>
    /// With no known fields, every header falls to the default case, so the whole body is kept as
    /// extension data and round-trips unchanged.
    /// </summary>
    protected static Object ReadCGGambleRaffleRefreshReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGambleRaffleRefreshReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        if (valueIn == null) { var tmp = new protocol.CGGambleRaffleRefreshReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// Same shape as the refresh request: only extension data is written, after the same exact-type
    /// check.
    /// </summary>
    protected static void WriteCGGambleRaffleReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGambleRaffleReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGambleRaffleReq), valueIn.GetType());
        var data = valueIn as protocol.CGGambleRaffleReq;

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    protected static Object ReadCGGambleRaffleReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // Every field read here ends up in extension data; an empty body gives a new
        // CGGambleRaffleReq with none.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGambleRaffleReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        if (valueIn == null) { var tmp = new protocol.CGGambleRaffleReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// Encodes an optional nested id at field 1 followed by a uint index at field 2.
    /// </summary>
    protected static void WriteCGGemInEquipSyntheticReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGemInEquipSyntheticReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGemInEquipSyntheticReq), valueIn.GetType());
        var data = valueIn as protocol.CGGemInEquipSyntheticReq;

        var id = data.id;
        // A null id writes nothing, and a reader of those bytes then leaves id at whatever its
        // instance already holds.
        if (id != null)
        {
            // WireType.String means length-delimited; for field 1 the tag byte is (1 << 3) | 2 =
            // 0x0A, followed by a length prefix and the nested id's bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem sets up the length prefix and EndSubItem completes it once
            // WritePBUniqueId has written the nested fields, so the pair must bracket exactly that
            // write and share the returned token.
            var writeToken = ProtoBuf.ProtoWriter.StartSubItem(id, dest);
            WritePBUniqueId(id, dest);
            ProtoBuf.ProtoWriter.EndSubItem(writeToken, dest);
        }
        uint index = data.index;
        // A zero index is skipped, following protobuf's implicit default; a reader then sees no
        // field 2 and keeps index unchanged, so zero and absent look the same on the wire.
        if (index != default(uint))
        {
            // Field 2 as a varint has tag (2 << 3) | 0 = 0x10, and WriteUInt32 uses seven bits per
            // byte, so index 300 becomes 0xAC 0x02 and the whole field takes three bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    protected static Object ReadCGGemInEquipSyntheticReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemInEquipSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    // existingId gives ReadPBUniqueId the id already on the message, either from
                    // the caller or from an earlier field 1; target is the same reference as
                    // valueIn.
                    object target = valueIn; var existingId = ((protocol.CGGemInEquipSyntheticReq)valueIn).id;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so reading the id stops at its end rather than running into the outer
                    // field 2; EndSubItem restores the outer limit and must get the same token.
                    var deserSubItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    var readId = ReadPBUniqueId(existingId, source);
                    ProtoBuf.ProtoReader.EndSubItem(deserSubItemToken, source);
                    // A null result leaves the existing id in place instead of clearing it.
                    if (readId != null)
                        ((protocol.CGGemInEquipSyntheticReq)target).id = (data.PBUniqueId)readId;
                    break;
                }
                case 2:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemInEquipSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    ((protocol.CGGemInEquipSyntheticReq)valueIn).index = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemInEquipSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        if (valueIn == null) { var tmp = new protocol.CGGemInEquipSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// Fields go out in order 1, 2, 3 (id, gem_id, index); the reader's switch accepts any order,
    /// but a fixed order gives the same bytes for equal objects.
    /// </summary>
    protected static void WriteCGGemInlayReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGemInlayReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGemInlayReq), valueIn.GetType());
        var data = valueIn as protocol.CGGemInlayReq;

        var id = data.id;
        if (id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            var writeToken = ProtoBuf.ProtoWriter.StartSubItem(id, dest);
            WritePBUniqueId(id, dest);
            ProtoBuf.ProtoWriter.EndSubItem(writeToken, dest);
        }
        uint gem_id = data.gem_id;
        // gem_id and index are checked separately, so gem_id 5 with index 0 encodes as the id,
        // then 0x10 0x05, and no field 3 at all.
        if (gem_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(gem_id, dest);
        }
        uint index = data.index;
        if (index != default(uint))
        {
            // Field 3 as a varint has tag (3 << 3) | 0 = 0x18.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    /// <summary>
    /// Each case assigns directly, so a repeated scalar field keeps the last value read; two field
    /// 3 entries of 1 and then 4 leave index at 4.
    /// </summary>
    protected static Object ReadCGGemInlayReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemInlayReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    object target = valueIn; var existingId = ((protocol.CGGemInlayReq)valueIn).id;
                    var deserSubItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The id is read through the same length-bounded sub-item steps as in the
                    // in-equip synthetic request.
                    var readId = ReadPBUniqueId(existingId, source);
                    ProtoBuf.ProtoReader.EndSubItem(deserSubItemToken, source);
                    if (readId != null)
                        ((protocol.CGGemInlayReq)target).id = (data.PBUniqueId)readId;
                    break;
                }
                case 2:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemInlayReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    ((protocol.CGGemInlayReq)valueIn).gem_id = source.ReadUInt32();
                    break;
                }
                case 3:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemInlayReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    ((protocol.CGGemInlayReq)valueIn).index = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemInlayReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        if (valueIn == null) { var tmp = new protocol.CGGemInlayReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// The only known field is item_id at field 1, so item_id 0 with no extension data encodes to
    /// an empty body.
    /// </summary>
    protected static void WriteCGGemSyntheticReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGemSyntheticReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGemSyntheticReq), valueIn.GetType());
        var data = valueIn as protocol.CGGemSyntheticReq;

        uint item_id = data.item_id;
        if (item_id != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(item_id, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    protected static Object ReadCGGemSyntheticReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // An item_id of 0 never appears on the wire, so the loop ends without field 1 and item_id
        // keeps its initial value.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    ((protocol.CGGemSyntheticReq)valueIn).item_id = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        if (valueIn == null) { var tmp = new protocol.CGGemSyntheticReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// Uses the same layout as the in-equip synthetic request, with the nested id at 1 and index at
    /// 2, so the two messages' bodies share one wire shape even though each writer accepts only its
    /// own exact class.
    /// </summary>
    protected static void WriteCGGemUnInlayReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGemUnInlayReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGemUnInlayReq), valueIn.GetType());
        var data = valueIn as protocol.CGGemUnInlayReq;

        var id = data.id;
        if (id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            var writeToken = ProtoBuf.ProtoWriter.StartSubItem(id, dest);
            WritePBUniqueId(id, dest);
            ProtoBuf.ProtoWriter.EndSubItem(writeToken, dest);
        }
        uint index = data.index;
        if (index != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    protected static Object ReadCGGemUnInlayReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // A stream holding only field 2 leaves id untouched, because case 1 is the only place id
        // is assigned.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemUnInlayReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    object target = valueIn; var existingId = ((protocol.CGGemUnInlayReq)valueIn).id;
                    var deserSubItemToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    var readId = ReadPBUniqueId(existingId, source);
                    ProtoBuf.ProtoReader.EndSubItem(deserSubItemToken, source);
                    if (readId != null)
                        ((protocol.CGGemUnInlayReq)target).id = (data.PBUniqueId)readId;
                    break;
                }
                case 2:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemUnInlayReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    ((protocol.CGGemUnInlayReq)valueIn).index = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGemUnInlayReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        if (valueIn == null) { var tmp = new protocol.CGGemUnInlayReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// type is a varint at field 1 and title a length-delimited string at field 2.
    /// </summary>
    protected static void WriteCGGetActivityInfoReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGetActivityInfoReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetActivityInfoReq), valueIn.GetType());
        var data = valueIn as protocol.CGGetActivityInfoReq;

        uint type = data.type;
        if (type != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(type, dest);
        }
        string title = data.title;
        // Null and empty titles are both skipped, so a reader cannot tell them apart and keeps its
        // existing title for either.
        if (title != null && title != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // WriteString writes the UTF-8 byte count and then the bytes, so "ab" at field 2
            // becomes 0x12 0x02 0x61 0x62.
            ProtoBuf.ProtoWriter.WriteString(title, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    protected static Object ReadCGGetActivityInfoReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetActivityInfoReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    ((protocol.CGGetActivityInfoReq)valueIn).type = source.ReadUInt32();
                    break;
                }
                case 2:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetActivityInfoReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    // A null from ReadString is not assigned, so title is only ever overwritten
                    // with a real string.
                    var value = (string)source.ReadString();
                    if (value != null)
                        ((protocol.CGGetActivityInfoReq)valueIn).title = value;
                    break;
                }
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetActivityInfoReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        if (valueIn == null) { var tmp = new protocol.CGGetActivityInfoReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// Two optional strings: billno at field 1 and receipt at field 2; each is written only when it
    /// is neither null nor empty.
    /// </summary>
    protected static void WriteCGGetAppStoreBillStatusReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGetAppStoreBillStatusReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetAppStoreBillStatusReq), valueIn.GetType());
        var data = valueIn as protocol.CGGetAppStoreBillStatusReq;

        string billno = data.billno;
        if (billno != null && billno != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(billno, dest);
        }
        string receipt = data.receipt;
        if (receipt != null && receipt != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(receipt, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    protected static Object ReadCGGetAppStoreBillStatusReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetAppStoreBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    // target aliases valueIn, so the assignment below updates the instance created
                    // or passed in.
                    object target = valueIn; var value = (string)source.ReadString();
                    if (value != null)
                        ((protocol.CGGetAppStoreBillStatusReq)target).billno = value;
                    break;
                }
                case 2:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetAppStoreBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    object target = valueIn; var value = (string)source.ReadString();
                    // A second field 2 in one stream replaces receipt with the later string.
                    if (value != null)
                        ((protocol.CGGetAppStoreBillStatusReq)target).receipt = value;
                    break;
                }
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetAppStoreBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        if (valueIn == null) { var tmp = new protocol.CGGetAppStoreBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// The only known field is type, a varint at field 1 that is skipped when zero.
    /// </summary>
    protected static void WriteCGGetBloodFightRankReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGetBloodFightRankReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetBloodFightRankReq), valueIn.GetType());
        var data = valueIn as protocol.CGGetBloodFightRankReq;

        uint type = data.type;
        if (type != default(uint))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(type, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    protected static Object ReadCGGetBloodFightRankReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetBloodFightRankReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    ((protocol.CGGetBloodFightRankReq)valueIn).type = source.ReadUInt32();
                    break;
                }
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetBloodFightRankReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        // An empty body yields a fresh CGGetBloodFightRankReq whose type keeps its initial value.
        if (valueIn == null) { var tmp = new protocol.CGGetBloodFightRankReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// cd_key is the only known field, written at field 1 unless null or empty.
    /// </summary>
    protected static void WriteCGGetCdKeyGiftReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGetCdKeyGiftReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetCdKeyGiftReq), valueIn.GetType());
        var data = valueIn as protocol.CGGetCdKeyGiftReq;

        string cd_key = data.cd_key;
        if (cd_key != null && cd_key != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(cd_key, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    protected static Object ReadCGGetCdKeyGiftReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetCdKeyGiftReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    // The string is read as UTF-8 within its own length, so a header of 0x0A 0x03
                    // consumes exactly three bytes.
                    object target = valueIn; var value = (string)source.ReadString();
                    if (value != null)
                        ((protocol.CGGetCdKeyGiftReq)target).cd_key = value;
                    break;
                }
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetCdKeyGiftReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        if (valueIn == null) { var tmp = new protocol.CGGetCdKeyGiftReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// Three optional strings at fields 1 to 3: billno, data and order_id.
    /// </summary>
    protected static void WriteCGGetWelmeriaBillStatusReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGetWelmeriaBillStatusReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetWelmeriaBillStatusReq), valueIn.GetType());
        var data = valueIn as protocol.CGGetWelmeriaBillStatusReq;

        string billno = data.billno;
        if (billno != null && billno != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(billno, dest);
        }
        // The local is named data2 because data already names the message being written; it holds
        // the message's data property.
        string data2 = data.data;
        if (data2 != null && data2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(data2, dest);
        }
        string order_id = data.order_id;
        if (order_id != null && order_id != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(order_id, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    /// <summary>
    /// Every string case keeps the reader's null check, so only non-null values replace billno,
    /// data or order_id.
    /// </summary>
    protected static Object ReadCGGetWelmeriaBillStatusReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetWelmeriaBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    object target = valueIn; var value = (string)source.ReadString();
                    if (value != null)
                        ((protocol.CGGetWelmeriaBillStatusReq)target).billno = value;
                    break;
                }
                case 2:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetWelmeriaBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    object target = valueIn; var value = (string)source.ReadString();
                    if (value != null)
                        ((protocol.CGGetWelmeriaBillStatusReq)target).data = value;
                    break;
                }
                case 3:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetWelmeriaBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    object target = valueIn; var value = (string)source.ReadString();
                    if (value != null)
                        ((protocol.CGGetWelmeriaBillStatusReq)target).order_id = value;
                    break;
                }
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetWelmeriaBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        if (valueIn == null) { var tmp = new protocol.CGGetWelmeriaBillStatusReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// No known fields: only extension data from an earlier read is written, and an object with
    /// none encodes to zero bytes.
    /// </summary>
    protected static void WriteCGGetDailySaleListReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGetDailySaleListReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetDailySaleListReq), valueIn.GetType());
        var data = valueIn as protocol.CGGetDailySaleListReq;

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    protected static Object ReadCGGetDailySaleListReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // Every header goes to the default case, so the reader keeps the full body as extension
        // data.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetDailySaleListReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        if (valueIn == null) { var tmp = new protocol.CGGetDailySaleListReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// Written exactly like the daily sale list request: type check, then extension data only.
    /// </summary>
    protected static void WriteCGGetDateGiftInfoReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGetDateGiftInfoReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetDateGiftInfoReq), valueIn.GetType());
        var data = valueIn as protocol.CGGetDateGiftInfoReq;

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
    protected static Object ReadCGGetDateGiftInfoReq(Object valueIn, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                default:
                {
                    if (valueIn == null) { var tmp = new protocol.CGGetDateGiftInfoReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
                    source.AppendExtensionData((ProtoBuf.IExtensible)valueIn);
                    break;
                }
            }
        // A zero-length body still returns an instance, created and registered with NoteObject
        // here.
        if (valueIn == null) { var tmp = new protocol.CGGetDateGiftInfoReq(); ProtoBuf.ProtoReader.NoteObject(tmp, source); valueIn = tmp; }
        return valueIn;
    }
    /// <summary>
    /// billno at field 1 is the only known field, written unless null or empty.
    /// </summary>
    protected static void WriteCGGetGFanBillStatusReq(Object valueIn, ProtoBuf.ProtoWriter dest)
    {
        if (valueIn.GetType() != typeof(protocol.CGGetGFanBillStatusReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGetGFanBillStatusReq), valueIn.GetType());
        var data = valueIn as protocol.CGGetGFanBillStatusReq;

        string billno = data.billno;
        if (billno != null && billno != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(billno, dest);
        }

        // Extension data goes after billno, so unknown fields captured earlier follow field 1 in
        // the output.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)data, dest);
    }
}
