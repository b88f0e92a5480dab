/*
 * Reads and writes a set of request message types in protobuf wire format for a protobuf-net
 * TypeModel, with one Write and one Read method per type. Each Write method checks the exact
 * runtime type, emits non-default scalars and every element of non-null lists under their field
 * numbers in ascending order, then appends any preserved unknown fields. Each Read method loops
 * over field headers until the reader reports the end of the message, creates the target object
 * the first time it needs one, stores known fields and keeps unknown ones as extension data, and
 * returns a non-null object. Nested messages go through WritePBUniqueId, WritePBUIntPair,
 * ReadPBUniqueId and ReadPBUIntPair inside length-delimited sub-items whose start and end calls
 * must be paired.
 */
using System;
using System.Collections.Generic;

#pragma warning disable CS1591, CS0612, CS3021

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes a CGDespiseReq as a single optional varint field. The caller must pass a non-null
    /// value, because value.GetType() runs before anything else.
    /// </summary>
    protected static void WriteCGDespiseReq(object value, ProtoBuf.ProtoWriter writer)
    {
        // The comparison is on exact type identity, not assignability, so a subclass instance is
        // rejected here rather than being written with only the base fields.
        if ((object)value.GetType() != (object)typeof(protocol.CGDespiseReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGDespiseReq), value.GetType());
        }
        protocol.CGDespiseReq msg = value as protocol.CGDespiseReq;
        // Zero is the default, so it is left off the wire entirely. A reader that finds no field 1
        // leaves role_id at whatever the new object holds, so 0 survives a round trip without
        // costing any bytes.
        uint roleId = msg.role_id;
        if (roleId != 0)
        {
            // For role_id = 300 this emits header byte 0x08, which is field 1 shifted left by
            // three with varint wire type 0, followed by the varint 0xAC 0x02.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
        }
        else
        {
            {
            }
        }
        // Unknown fields that were captured when this object was read are re-emitted after the
        // known fields, so a message passed through this code keeps data it does not understand.
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Fills the passed-in instance when one is given, which merges into existing data, and
    /// otherwise creates a new CGDespiseReq. If field 1 appears more than once, the last value read
    /// wins because each occurrence overwrites role_id.
    /// </summary>
    protected static object ReadCGDespiseReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Fields may arrive in any order because each header is dispatched independently.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case (1):
                {
                    // The object is only created once there is something to store, so a
                    // caller-supplied instance is never replaced.
                    if (value == null)
                    {
                        protocol.CGDespiseReq created;
                        created = new protocol.CGDespiseReq();
                        // Registers the new object with the reader before any data goes into it,
                        // which the reader needs for its object tracking.
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGDespiseReq)value).role_id = reader.ReadUInt32();
                    break;
                }

                // Any field number other than 1 is not dropped but copied into the object's
                // extension store, which the matching Write method later re-emits.
                default:
                {
                    if (value == null)
                    {
                        protocol.CGDespiseReq created;
                        created = new protocol.CGDespiseReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        // An empty payload, or a zero-length sub-item, still yields a fresh default object, so
        // callers never receive null.
        if (value == null)
        {
            protocol.CGDespiseReq created;
            created = new protocol.CGDespiseReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGDeviceTokenChangeReq, whose only known field is a length-delimited string.
    /// </summary>
    protected static void WriteCGDeviceTokenChangeReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGDeviceTokenChangeReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGDeviceTokenChangeReq), value.GetType());
        }
        protocol.CGDeviceTokenChangeReq msg = value as protocol.CGDeviceTokenChangeReq;
        string deviceToken = msg.device_token;
        // Both null and the empty string are skipped, so a reader cannot tell the two apart.
        // Either one reads back as the value the new object starts with.
        if (deviceToken != null)
        {
            {
                if (deviceToken != "")
                {
                    // Wire type String means length-delimited. For a five-character ASCII token
                    // the output is header 0x0A, length 0x05, then the five UTF-8 bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(deviceToken, writer);
                }
                else
                {
                    {
                    }
                }
            }
        }
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGDeviceTokenChangeReq. A repeated field 1 replaces the token each time, so the last
    /// occurrence wins.
    /// </summary>
    protected static object ReadCGDeviceTokenChangeReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case (1):
                {
                    if (value == null)
                    {
                        protocol.CGDeviceTokenChangeReq created;
                        created = new protocol.CGDeviceTokenChangeReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    var target = value;
                    // An empty string on the wire is stored as "". Only a null result leaves the
                    // previous token untouched.
                    var deviceToken = reader.ReadString();
                    if (deviceToken != null)
                    {
                        ((protocol.CGDeviceTokenChangeReq)target).device_token = deviceToken;
                    }
                    else
                    {
                    }
                    break;
                }

                default:
                {
                    if (value == null)
                    {
                        protocol.CGDeviceTokenChangeReq created;
                        created = new protocol.CGDeviceTokenChangeReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGDeviceTokenChangeReq created;
            created = new protocol.CGDeviceTokenChangeReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGEnterInstanceReq with two independent optional varints. For type = 3 and id = 0
    /// the output is just 0x08 0x03, because id is omitted.
    /// </summary>
    protected static void WriteCGEnterInstanceReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGEnterInstanceReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGEnterInstanceReq), value.GetType());
        }
        protocol.CGEnterInstanceReq msg = value as protocol.CGEnterInstanceReq;
        uint type = msg.type;
        if (type != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(type, writer);
        }
        else
        {
            {
            }
        }
        // The second field is checked on its own, so either field can be present without the
        // other. Field 2 uses header byte 0x10.
        uint id = msg.id;
        if (id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
        }
        else
        {
            {
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGEnterInstanceReq. Field 1 goes to type and field 2 goes to id, and each keeps its
    /// prior value when absent.
    /// </summary>
    protected static object ReadCGEnterInstanceReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case (1):
                {
                    if (value == null)
                    {
                        protocol.CGEnterInstanceReq created;
                        created = new protocol.CGEnterInstanceReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGEnterInstanceReq)value).type = reader.ReadUInt32();
                    break;
                }

                // Field 2 may come before field 1 on the wire. The switch handles either order,
                // and whichever case runs first creates the object.
                case (2):
                {
                    if (value == null)
                    {
                        protocol.CGEnterInstanceReq created;
                        created = new protocol.CGEnterInstanceReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGEnterInstanceReq)value).id = reader.ReadUInt32();
                    break;
                }

                default:
                {
                    if (value == null)
                    {
                        protocol.CGEnterInstanceReq created;
                        created = new protocol.CGEnterInstanceReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGEnterInstanceReq created;
            created = new protocol.CGEnterInstanceReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGEquipSwallowReq: one optional nested message in field 1, then two repeated
    /// nested-message lists in fields 2 and 3.
    /// </summary>
    protected static void WriteCGEquipSwallowReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGEquipSwallowReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGEquipSwallowReq), value.GetType());
        }
        protocol.CGEquipSwallowReq msg = value as protocol.CGEquipSwallowReq;
        global::data.PBUniqueId id = msg.id;
        // One token variable serves every sub-item in this method. This works only because each
        // StartSubItem is matched by its EndSubItem before the next one starts.
        ProtoBuf.SubItemToken token;
        // A null nested message is omitted. There is no zero-value check here because the field is
        // a reference type.
        if (id != null)
        {
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem frame the bytes that WritePBUniqueId produces with a
                // length prefix, so the reader knows where the nested message ends.
                token = ProtoBuf.ProtoWriter.StartSubItem(id, writer);
                WritePBUniqueId(id, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
        }
        {
            // The list is written unpacked, with one header per element. A null list and an empty
            // list both produce no bytes.
            System.Collections.Generic.List<global::data.PBUniqueId> equips = msg.swallow_equips;
            if (equips != null)
            {
                {
                    System.Collections.Generic.List<global::data.PBUniqueId> equipList = equips;
                    foreach (global::data.PBUniqueId equip in equipList)
                    {
                        // Each element repeats header 0x12, which is field 2 with the
                        // length-delimited wire type. Two ids therefore appear as two separate
                        // 0x12-prefixed sub-items, in list order.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        token = ProtoBuf.ProtoWriter.StartSubItem(equip, writer);
                        WritePBUniqueId(equip, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            else
            {
            }
            {
                // Fragments follow the equips, each under header 0x1A (field 3, length-delimited)
                // and encoded by WritePBUIntPair.
                System.Collections.Generic.List<global::data.PBUIntPair> fragments = msg.swallow_fragments;
                if (fragments != null)
                {
                    {
                        System.Collections.Generic.List<global::data.PBUIntPair> fragmentList = fragments;
                        foreach (global::data.PBUIntPair fragment in fragmentList)
                        {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                            token = ProtoBuf.ProtoWriter.StartSubItem(fragment, writer);
                            WritePBUIntPair(fragment, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                    }
                }
                else
                {
                }
            }
        }
        // Extension data comes last, after all three known fields, as in the other Write methods.
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGEquipSwallowReq. Field 1 is a nested message that is merged, and fields 2 and 3
    /// are repeated nested messages read in runs.
    /// </summary>
    protected static object ReadCGEquipSwallowReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // This token is reused by every case in the switch. Each case ends its own sub-item
            // before the loop reads the next header.
            ProtoBuf.SubItemToken token;
            switch (field)
            {
                case (1):
                {
                    if (value == null)
                    {
                        protocol.CGEquipSwallowReq created;
                        created = new protocol.CGEquipSwallowReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    var target = value;
                    // The current id, possibly null, is handed to ReadPBUniqueId. A second field 1
                    // on the wire therefore reaches the same instance again instead of starting
                    // over.
                    var existing = ((protocol.CGEquipSwallowReq)value).id;
                    // StartSubItem consumes the length prefix and limits the reader to the nested
                    // bytes, so ReadPBUniqueId's own header loop stops at the sub-item's end.
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var id = (global::data.PBUniqueId)ReadPBUniqueId(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // A non-null result is stored back on the message. A null result leaves the
                    // previous id in place.
                    if (id != null)
                    {
                        {
                            ((protocol.CGEquipSwallowReq)target).id = id;
                        }
                    }
                    else
                    {
                    }
                    break;
                }

                case (2):
                {
                    if (value == null)
                    {
                        protocol.CGEquipSwallowReq created;
                        created = new protocol.CGEquipSwallowReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Elements are collected into the message's list, or into a new list when the
                    // message has none.
                    var equips = ((protocol.CGEquipSwallowReq)value).swallow_equips;
                    if (equips == null)
                    {
                        equips = new System.Collections.Generic.List<global::data.PBUniqueId>();
                    }
                    var fieldNumber = reader.FieldNumber;
                    // After reading one element, TryReadFieldHeader consumes the next header only
                    // if it is also field 2. This reads a run of consecutive ids in one pass. A
                    // header for another field is left for the outer loop.
                    do
                    {
                        System.Collections.Generic.List<global::data.PBUniqueId> equipList = equips;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes every element a separate object, so list entries
                        // never share an instance.
                        var equip = (global::data.PBUniqueId)ReadPBUniqueId(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        equipList.Add(equip);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }

                case (3):
                {
                    if (value == null)
                    {
                        protocol.CGEquipSwallowReq created;
                        created = new protocol.CGEquipSwallowReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Field 3 follows the same pattern as field 2, reading runs of PBUIntPair
                    // sub-items into the fragment list.
                    var fragments = ((protocol.CGEquipSwallowReq)value).swallow_fragments;
                    if (fragments == null)
                    {
                        fragments = new System.Collections.Generic.List<global::data.PBUIntPair>();
                    }
                    var fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<global::data.PBUIntPair> fragmentList = fragments;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each pair is framed by its own sub-item, so a malformed length in one
                        // element is caught by the reader's EndSubItem checks, not by the code
                        // here.
                        var fragment = (global::data.PBUIntPair)ReadPBUIntPair(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        fragmentList.Add(fragment);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }

                default:
                {
                    if (value == null)
                    {
                        protocol.CGEquipSwallowReq created;
                        created = new protocol.CGEquipSwallowReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGEquipSwallowReq created;
            created = new protocol.CGEquipSwallowReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGExchangeReq with a single optional varint field 1, omitted when 0.
    /// </summary>
    protected static void WriteCGExchangeReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGExchangeReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGExchangeReq), value.GetType());
        }
        protocol.CGExchangeReq msg = value as protocol.CGExchangeReq;
        uint id = msg.id;
        if (id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
        }
        else
        {
            {
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGExchangeReq. Only field 1 is recognized, and a repeat overwrites the earlier
    /// value.
    /// </summary>
    protected static object ReadCGExchangeReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case (1):
                {
                    if (value == null)
                    {
                        protocol.CGExchangeReq created;
                        created = new protocol.CGExchangeReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGExchangeReq)value).id = reader.ReadUInt32();
                    break;
                }

                default:
                {
                    if (value == null)
                    {
                        protocol.CGExchangeReq created;
                        created = new protocol.CGExchangeReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGExchangeReq created;
            created = new protocol.CGExchangeReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGExpertAdviceGiftReq with two optional varints. For id = 0 and choose_type = 2 the
    /// output is only 0x10 0x02.
    /// </summary>
    protected static void WriteCGExpertAdviceGiftReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGExpertAdviceGiftReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGExpertAdviceGiftReq), value.GetType());
        }
        protocol.CGExpertAdviceGiftReq msg = value as protocol.CGExpertAdviceGiftReq;
        uint id = msg.id;
        if (id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
        }
        else
        {
            {
            }
        }
        // choose_type is checked independently of id, so it is written even when id was omitted.
        uint chooseType = msg.choose_type;
        if (chooseType != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(chooseType, writer);
        }
        else
        {
            {
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGExpertAdviceGiftReq. Field 1 sets id and field 2 sets choose_type, and unknown
    /// fields go to the extension store.
    /// </summary>
    protected static object ReadCGExpertAdviceGiftReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case (1):
                {
                    if (value == null)
                    {
                        protocol.CGExpertAdviceGiftReq created;
                        created = new protocol.CGExpertAdviceGiftReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGExpertAdviceGiftReq)value).id = reader.ReadUInt32();
                    break;
                }

                case (2):
                {
                    if (value == null)
                    {
                        protocol.CGExpertAdviceGiftReq created;
                        created = new protocol.CGExpertAdviceGiftReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGExpertAdviceGiftReq)value).choose_type = reader.ReadUInt32();
                    break;
                }

                default:
                {
                    if (value == null)
                    {
                        protocol.CGExpertAdviceGiftReq created;
                        created = new protocol.CGExpertAdviceGiftReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGExpertAdviceGiftReq created;
            created = new protocol.CGExpertAdviceGiftReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGFastBuyReq: an optional varint type in field 1 followed by a repeated list of
    /// unsigned values in field 2.
    /// </summary>
    protected static void WriteCGFastBuyReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGFastBuyReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGFastBuyReq), value.GetType());
        }
        protocol.CGFastBuyReq msg = value as protocol.CGFastBuyReq;
        uint fastBuyType = msg.fast_buy_type;
        if (fastBuyType != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(fastBuyType, writer);
        }
        else
        {
            {
            }
        }
        {
            // The list is written unpacked, so each value gets its own header. For param = [5, 7]
            // the output is 0x10 0x05 0x10 0x07. A null or empty list writes nothing.
            System.Collections.Generic.List<uint> parameters = msg.param;
            if (parameters != null)
            {
                {
                    System.Collections.Generic.List<uint> parameterList = parameters;
                    foreach (uint parameter in parameterList)
                    {
                        // Zero elements are still written here. Unlike the scalar field, list
                        // entries are never skipped for being default.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteUInt32(parameter, writer);
                    }
                }
            }
            else
            {
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGFastBuyReq. Field 2 is accepted in both unpacked form and packed form, which is
    /// one length-delimited block of varints.
    /// </summary>
    protected static object ReadCGFastBuyReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case (1):
                {
                    if (value == null)
                    {
                        protocol.CGFastBuyReq created;
                        created = new protocol.CGFastBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGFastBuyReq)value).fast_buy_type = reader.ReadUInt32();
                    break;
                }

                case (2):
                {
                    if (value == null)
                    {
                        protocol.CGFastBuyReq created;
                        created = new protocol.CGFastBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Values are added to the message's list, or to a new list when the message
                    // has none.
                    System.Collections.Generic.List<uint> parameters = ((protocol.CGFastBuyReq)value).param;
                    if (parameters == null)
                    {
                        parameters = new System.Collections.Generic.List<uint>();
                    }
                    // The wire type tells the two layouts apart. A varint means unpacked entries,
                    // and String means a packed block. For example, 0x12 0x02 0x05 0x07 yields 5
                    // and 7 from a single header.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        // In the unpacked form, consecutive field-2 headers are consumed in a
                        // tight loop. The first header with another number returns control to the
                        // outer switch.
                        var fieldNumber = reader.FieldNumber;
                        do
                        {
                            parameters.Add(reader.ReadUInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        {
                            // For the packed form, the length prefix is consumed first, and
                            // reading is then limited to those bytes until EndSubItem.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (true)
                            {
                                // HasSubValue returns false once the packed block's bytes are used
                                // up, which is the only way this loop exits. An empty block
                                // (length 0) adds nothing.
                                if (!ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    break;
                                }
                                parameters.Add(reader.ReadUInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                    }
                    break;
                }

                default:
                {
                    if (value == null)
                    {
                        protocol.CGFastBuyReq created;
                        created = new protocol.CGFastBuyReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGFastBuyReq created;
            created = new protocol.CGFastBuyReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGFastUpgradeEquipReq, whose only known field is an optional nested message in
    /// field 1.
    /// </summary>
    protected static void WriteCGFastUpgradeEquipReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGFastUpgradeEquipReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGFastUpgradeEquipReq), value.GetType());
        }
        protocol.CGFastUpgradeEquipReq msg = value as protocol.CGFastUpgradeEquipReq;
        // A null id writes nothing for field 1. Otherwise WritePBUniqueId's output is wrapped in a
        // length-prefixed sub-item with header 0x0A.
        global::data.PBUniqueId id = msg.id;
        ProtoBuf.SubItemToken token;
        if (id != null)
        {
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(id, writer);
                WritePBUniqueId(id, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGFastUpgradeEquipReq, merging field 1 into the existing nested id when the message
    /// already has one.
    /// </summary>
    protected static object ReadCGFastUpgradeEquipReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case (1):
                {
                    if (value == null)
                    {
                        protocol.CGFastUpgradeEquipReq created;
                        created = new protocol.CGFastUpgradeEquipReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    var target = value;
                    // Passing the current id lets repeated field-1 occurrences build up on one
                    // object rather than each replacing the last.
                    var existing = ((protocol.CGFastUpgradeEquipReq)value).id;
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var id = (global::data.PBUniqueId)ReadPBUniqueId(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (id != null)
                    {
                        {
                            ((protocol.CGFastUpgradeEquipReq)target).id = id;
                        }
                    }
                    else
                    {
                    }
                    break;
                }

                default:
                {
                    if (value == null)
                    {
                        protocol.CGFastUpgradeEquipReq created;
                        created = new protocol.CGFastUpgradeEquipReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGFastUpgradeEquipReq created;
            created = new protocol.CGFastUpgradeEquipReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGFightInterveneReq with two optional varints. For des_value = 150 the output
    /// starts 0x08 0x96 0x01, because 150 needs two varint bytes.
    /// </summary>
    protected static void WriteCGFightInterveneReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGFightInterveneReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGFightInterveneReq), value.GetType());
        }
        protocol.CGFightInterveneReq msg = value as protocol.CGFightInterveneReq;
        uint desValue = msg.des_value;
        if (desValue != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(desValue, writer);
        }
        else
        {
            {
            }
        }
        // camp1_win is a uint like the others, so only nonzero values are written. A zero reads
        // back as the default of a new object.
        uint camp1Win = msg.camp1_win;
        if (camp1Win != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(camp1Win, writer);
        }
        else
        {
            {
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGFightInterveneReq. Field 1 goes to des_value and field 2 goes to camp1_win, with
    /// the last occurrence of each winning.
    /// </summary>
    protected static object ReadCGFightInterveneReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case (1):
                {
                    if (value == null)
                    {
                        protocol.CGFightInterveneReq created;
                        created = new protocol.CGFightInterveneReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGFightInterveneReq)value).des_value = reader.ReadUInt32();
                    break;
                }

                case (2):
                {
                    if (value == null)
                    {
                        protocol.CGFightInterveneReq created;
                        created = new protocol.CGFightInterveneReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGFightInterveneReq)value).camp1_win = reader.ReadUInt32();
                    break;
                }

                default:
                {
                    if (value == null)
                    {
                        protocol.CGFightInterveneReq created;
                        created = new protocol.CGFightInterveneReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGFightInterveneReq created;
            created = new protocol.CGFightInterveneReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGFlogReq with one optional varint. For index = 1 the output is 0x08 0x01, and for
    /// index = 0 it is only extension data.
    /// </summary>
    protected static void WriteCGFlogReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGFlogReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGFlogReq), value.GetType());
        }
        protocol.CGFlogReq msg = value as protocol.CGFlogReq;
        uint index = msg.index;
        if (index != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(index, writer);
        }
        else
        {
            {
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGFlogReq. Only field 1 is known, so everything else is preserved as extension data.
    /// </summary>
    protected static object ReadCGFlogReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case (1):
                {
                    if (value == null)
                    {
                        protocol.CGFlogReq created;
                        created = new protocol.CGFlogReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGFlogReq)value).index = reader.ReadUInt32();
                    break;
                }

                default:
                {
                    if (value == null)
                    {
                        protocol.CGFlogReq created;
                        created = new protocol.CGFlogReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGFlogReq created;
            created = new protocol.CGFlogReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGFragmentComposeReq with two optional varints. equality_id = 128 encodes as 0x10
    /// 0x80 0x01, because the value crosses the one-byte limit of 127.
    /// </summary>
    protected static void WriteCGFragmentComposeReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGFragmentComposeReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGFragmentComposeReq), value.GetType());
        }
        protocol.CGFragmentComposeReq msg = value as protocol.CGFragmentComposeReq;
        uint type = msg.type;
        if (type != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(type, writer);
        }
        else
        {
            {
            }
        }
        uint equalityId = msg.equality_id;
        if (equalityId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(equalityId, writer);
        }
        else
        {
            {
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGFragmentComposeReq. Field 1 sets type and field 2 sets equality_id, and each read
    /// value is an unsigned 32-bit varint.
    /// </summary>
    protected static object ReadCGFragmentComposeReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case (1):
                {
                    if (value == null)
                    {
                        protocol.CGFragmentComposeReq created;
                        created = new protocol.CGFragmentComposeReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGFragmentComposeReq)value).type = reader.ReadUInt32();
                    break;
                }

                case (2):
                {
                    if (value == null)
                    {
                        protocol.CGFragmentComposeReq created;
                        created = new protocol.CGFragmentComposeReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGFragmentComposeReq)value).equality_id = reader.ReadUInt32();
                    break;
                }

                default:
                {
                    if (value == null)
                    {
                        protocol.CGFragmentComposeReq created;
                        created = new protocol.CGFragmentComposeReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGFragmentComposeReq created;
            created = new protocol.CGFragmentComposeReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGFreeInnSummonReq with a single optional varint field 1. The largest uint value
    /// takes five varint bytes.
    /// </summary>
    protected static void WriteCGFreeInnSummonReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGFreeInnSummonReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGFreeInnSummonReq), value.GetType());
        }
        protocol.CGFreeInnSummonReq msg = value as protocol.CGFreeInnSummonReq;
        uint id = msg.id;
        if (id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
        }
        else
        {
            {
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGFreeInnSummonReq. Field 1 sets id, and a caller-supplied instance is filled in
    /// rather than replaced.
    /// </summary>
    protected static object ReadCGFreeInnSummonReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case (1):
                {
                    if (value == null)
                    {
                        protocol.CGFreeInnSummonReq created;
                        created = new protocol.CGFreeInnSummonReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    ((protocol.CGFreeInnSummonReq)value).id = reader.ReadUInt32();
                    break;
                }

                default:
                {
                    if (value == null)
                    {
                        protocol.CGFreeInnSummonReq created;
                        created = new protocol.CGFreeInnSummonReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGFreeInnSummonReq created;
            created = new protocol.CGFreeInnSummonReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGGainstReq, which has no known fields. Its output consists only of any stored
    /// extension data.
    /// </summary>
    protected static void WriteCGGainstReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGGainstReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGainstReq), value.GetType());
        }
        protocol.CGGainstReq msg = value as protocol.CGGainstReq;
        // With nothing else to write, this call alone decides the output, so extension data
        // captured on read is reproduced unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
    /// <summary>
    /// Reads a CGGainstReq. Since no field numbers are recognized, every field present is kept as
    /// extension data.
    /// </summary>
    protected static object ReadCGGainstReq(object value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                // The default case is the only branch, so the object is created as soon as the
                // first field arrives, or at the end if none does.
                default:
                {
                    if (value == null)
                    {
                        protocol.CGGainstReq created;
                        created = new protocol.CGGainstReq();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)(value));
                    break;
                }

            }
        }
        if (value == null)
        {
            protocol.CGGainstReq created;
            created = new protocol.CGGainstReq();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a CGGambleRaffleGoReq with one optional varint, show_pos, under field 1 header 0x08.
    /// </summary>
    protected static void WriteCGGambleRaffleGoReq(object value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)value.GetType() != (object)typeof(protocol.CGGambleRaffleGoReq))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGGambleRaffleGoReq), value.GetType());
        }
        protocol.CGGambleRaffleGoReq msg = value as protocol.CGGambleRaffleGoReq;
        uint showPos = msg.show_pos;
        // show_pos = 0 is treated as the default and omitted, so the message then carries only its
        // extension data.
        if (showPos != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(showPos, writer);
        }
        else
        {
            {
            }
        }
        // As in every Write method here, unknown fields preserved on the object are appended after
        // the known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)msg), writer);
    }
}
