/*
 * Static protobuf-net routines in a TypeModel subclass that turn a group of data message types
 * into protobuf wire bytes and back, with Write and Read routines per type that call each other
 * for nested messages. Each writer checks the exact runtime type, emits fields in ascending
 * field-number order, and leaves out zero numbers and null references. It then appends any unknown
 * fields kept from an earlier read. Each reader loops over field headers until the current message
 * or sub-item ends, creates its target lazily, registers it with the reader, and keeps
 * unrecognised fields as extension data so they survive a round trip. Nested messages are framed
 * by StartSubItem/EndSubItem calls, which must stay paired and nested in the same order on both
 * sides.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// helper class for serializing and deserializing messages (and message graphs) with protobuf-net
/// </summary>
public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Writes a PBItemProp as two optional varint fields followed by any retained unknown fields.
    /// The caller has already written this message's own field header and opened its sub-item, as
    /// the list and nested writers below do before calling a Write routine.
    /// </summary>
    protected static void WritePBItemProp(object obj, ProtoWriter writer)
    {
        // The comparison is on the exact type, so a subclass of PBItemProp is rejected rather than
        // written with only the base fields. Every writer in this class starts with the same guard
        // for its own type.
        if (obj.GetType() != typeof(data.PBItemProp))
            ThrowUnexpectedSubtype(typeof(data.PBItemProp), obj.GetType());
        data.PBItemProp typedObject = ((data.PBItemProp)obj);
        // optional uint32 prop_id: 1
        var prop_id = typedObject.prop_id;
        // A zero is not written at all, so on the wire a zero and an absent field look the same,
        // and the reader leaves the property untouched in both cases.
        if (prop_id != 0) {
            // Field 1 with wire type Variant gives the one-byte header 0x08. For prop_id = 5 the
            // bytes written are 0x08 0x05, and for 300 they are 0x08 0xAC 0x02, because values of
            // 128 and above take more than one varint byte.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(prop_id, writer);
        }
        // optional uint32 prop_value: 2
        var prop_value = typedObject.prop_value;
        if (prop_value != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(prop_value, writer);
        }
        // Unknown fields that the reader stored on this object are written back after the known
        // ones. A message read from a newer schema therefore keeps its extra fields when it is
        // written again.
        ProtoWriter.AppendExtensionData(typedObject, writer);
    }
    /// <summary>
    /// Reads into the instance passed as obj if there is one, otherwise creates one lazily on the
    /// first field. Later values for the same field overwrite earlier ones.
    /// </summary>
    protected static object ReadPBItemProp(object obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the current
        // sub-item, so the same loop reads both a top-level message and one nested inside a
        // parent's StartSubItem.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The target is created only when the first field arrives, and NoteObject
                    // registers the new instance with the reader for its object tracking. The same
                    // create-and-register block repeats in every case so that no branch works on a
                    // null target.
                    if (obj == null) {
                        data.PBItemProp obj_outer = new data.PBItemProp();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 prop_id: 1
                    {
                        // A later occurrence of field 1 overwrites the earlier value. This is the
                        // usual protobuf rule for a scalar that appears more than once.
                        var prop_id = reader.ReadUInt32();
                        data.PBItemProp obj_outer = ((data.PBItemProp)obj);
                        obj_outer.prop_id = prop_id;
                    }
                    break;
                case 2:
                    if (obj == null) {
                        data.PBItemProp obj_outer = new data.PBItemProp();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 prop_value: 2
                    {
                        var prop_value = reader.ReadUInt32();
                        data.PBItemProp obj_outer = ((data.PBItemProp)obj);
                        obj_outer.prop_value = prop_value;
                    }
                    break;
                // Field numbers this routine does not know are not skipped. They are stored on the
                // object as extension data, which WritePBItemProp appends again on output.
                default:
                    if (obj == null) {
                        data.PBItemProp obj_outer = new data.PBItemProp();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    reader.AppendExtensionData((data.PBItemProp)obj);
                    break;
            }
        }
        // An empty message, or an empty sub-item, yields no fields. This block still creates and
        // registers an instance, so callers always get a non-null result.
        if (obj == null) {
            data.PBItemProp obj_outer = new data.PBItemProp();
            ProtoReader.NoteObject(obj_outer, reader);
            obj = obj_outer;
        }
        return obj;
    }

    /// <summary>
    /// Writes a PBJoustInfo, whose field 1 is a nested PBHero message and whose field 2 is a varint
    /// count.
    /// </summary>
    protected static void WritePBJoustInfo(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBJoustInfo))
            ThrowUnexpectedSubtype(typeof(data.PBJoustInfo), obj.GetType());
        data.PBJoustInfo typedObject = ((data.PBJoustInfo)obj);
        // optional PBHero hero: 1
        {
            var hero = typedObject.hero;
            // A null hero produces no bytes. A non-null hero is written with wire type String,
            // meaning a length-prefixed block, and WritePBHero fills the block between
            // StartSubItem and EndSubItem.
            if (hero != null) {
            	ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The token from StartSubItem must be passed to the matching EndSubItem after the
                // nested writer returns. That lets the writer fix up the length prefix for the
                // nested bytes.
                SubItemToken token_hero = ProtoWriter.StartSubItem(hero, writer);
                WritePBHero (hero, writer);
                ProtoWriter.EndSubItem(token_hero, writer);
            }
        }
        // optional uint32 num: 2
        var num = typedObject.num;
        // Zero counts are omitted like every other scalar here. Reading the message back therefore
        // leaves num at whatever the new object holds.
        if (num != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        ProtoWriter.AppendExtensionData(typedObject, writer);
    }
    protected static object ReadPBJoustInfo(object obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {
                        data.PBJoustInfo obj_outer = new data.PBJoustInfo();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional PBHero hero: 1
                    {
                        // The current hero value is passed into ReadPBHero, so a repeated field 1
                        // merges into the existing hero instead of replacing it. A null current
                        // value makes ReadPBHero create a fresh one.
                        var obj_outer = obj;
                        var field_outer = ((data.PBJoustInfo)obj).hero;
                        // The sub-item token bounds the nested read to the length prefix.
                        // ReadPBHero's own header loop then stops at that boundary and not at the
                        // end of the outer message.
                        SubItemToken token_inner = ProtoReader.StartSubItem(reader);
                        var item = (data.PBHero)ReadPBHero(field_outer, reader);
                        ProtoReader.EndSubItem(token_inner, reader);
                        // The result is assigned only when non-null. When an existing hero was
                        // merged into, the assignment simply stores the same reference again.
                        if (item != null)
                            ((data.PBJoustInfo)obj_outer).hero = item;
                    }
                    break;
                case 2:
                    if (obj == null) {
                        data.PBJoustInfo obj_outer = new data.PBJoustInfo();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 num: 2
                    {
                        // The local is called num_inner because num already holds the current
                        // field number that drives the switch.
                        var num_inner = reader.ReadUInt32();
                        data.PBJoustInfo obj_outer = ((data.PBJoustInfo)obj);
                        obj_outer.num = num_inner;
                    }
                    break;
                default:
                    if (obj == null) {
                        data.PBJoustInfo obj_outer = new data.PBJoustInfo();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    reader.AppendExtensionData((data.PBJoustInfo)obj);
                    break;
            }
        }
        if (obj == null) {
            data.PBJoustInfo obj_outer = new data.PBJoustInfo();
            ProtoReader.NoteObject(obj_outer, reader);
            obj = obj_outer;
        }
        return obj;
    }


    /// <summary>
    /// Writes a PBLaudList, whose only known field is a repeated uint32 list. The list is written
    /// unpacked, with its own field header before every element.
    /// </summary>
    protected static void WritePBLaudList(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBLaudList))
            ThrowUnexpectedSubtype(typeof(data.PBLaudList), obj.GetType());
        data.PBLaudList typedObject = ((data.PBLaudList)obj);
        // repeated uint32 laud_list: 1
        {
            var laud_list = typedObject.laud_list;
            if (laud_list != null) {
                var packedArray_outer = laud_list;
                // Each element gets its own header, so the list [7, 300] becomes 0x08 0x07 0x08
                // 0xAC 0x02. An empty list writes nothing, which on the wire looks the same as a
                // null list.
                foreach(var inner_tmpval in packedArray_outer)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(inner_tmpval, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(typedObject, writer);
    }
    protected static object ReadPBLaudList(object obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {
                        data.PBLaudList obj_outer = new data.PBLaudList();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // repeated uint32 laud_list: 1
                    {
                        // If the object's list is null, a new List<uint> is used as the target of
                        // the reads below.
                        var sub_list_outer = ((data.PBLaudList)obj).laud_list;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<uint>();
                        // Both encodings of a repeated varint are accepted. Wire type Variant is
                        // the unpacked form that WritePBLaudList produces, while wire type String
                        // is the packed form, where all values share one length-prefixed block.
                        if (reader.WireType != WireType.String)
                        {
                            // The current field number is saved so that TryReadFieldHeader
                            // consumes only immediately following headers with the same number. A
                            // run of several field-1 entries is read in one pass, and the first
                            // different header is left for the outer loop.
                            int num3 = reader.FieldNumber;
                            do
                            {
                                sub_list_outer.Add(reader.ReadUInt32());
                            }
                            while (reader.TryReadFieldHeader(num3));
                        }
                        else
                        {
                            // Packed form: the values sit back to back inside one length prefix,
                            // and HasSubValue reports false once that block is used up. For
                            // example, 0x0A 0x03 0x07 0xAC 0x02 yields 7 and 300.
                            SubItemToken token_inner = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                sub_list_outer.Add(reader.ReadUInt32());
                            ProtoReader.EndSubItem(token_inner, reader);
                        }
                   	}
                    break;
                default:
                    if (obj == null) {
                        data.PBLaudList obj_outer = new data.PBLaudList();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    reader.AppendExtensionData((data.PBLaudList)obj);
                    break;
            }
        }
        if (obj == null) {
            data.PBLaudList obj_outer = new data.PBLaudList();
            ProtoReader.NoteObject(obj_outer, reader);
            obj = obj_outer;
        }
        return obj;
    }

    /// <summary>
    /// Writes a PBLevelSale with three varint fields and one nested PBLootReward in field 2, in
    /// field-number order 1 to 4.
    /// </summary>
    protected static void WritePBLevelSale(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBLevelSale))
            ThrowUnexpectedSubtype(typeof(data.PBLevelSale), obj.GetType());
        data.PBLevelSale typedObject = ((data.PBLevelSale)obj);
        // optional uint32 level: 1
        var level = typedObject.level;
        if (level != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(level, writer);
        }
        // optional PBLootReward goods: 2
        {
            var goods = typedObject.goods;
            // A null goods reference writes nothing. Otherwise the reward is written as a
            // length-delimited sub-message by WritePBLootReward.
            if (goods != null) {
            	ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token_goods = ProtoWriter.StartSubItem(goods, writer);
                WritePBLootReward (goods, writer);
                ProtoWriter.EndSubItem(token_goods, writer);
            }
        }
        // optional uint32 fake_price: 3
        var fake_price = typedObject.fake_price;
        // fake_price and price are written independently, and each is left out when zero.
        if (fake_price != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(fake_price, writer);
        }
        // optional uint32 price: 4
        var price = typedObject.price;
        if (price != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(price, writer);
        }
        ProtoWriter.AppendExtensionData(typedObject, writer);
    }
    protected static object ReadPBLevelSale(object obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {
                        data.PBLevelSale obj_outer = new data.PBLevelSale();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 level: 1
                    {
                        var level = reader.ReadUInt32();
                        data.PBLevelSale obj_outer = ((data.PBLevelSale)obj);
                        obj_outer.level = level;
                    }
                    break;
                case 2:
                    if (obj == null) {
                        data.PBLevelSale obj_outer = new data.PBLevelSale();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional PBLootReward goods: 2
                    {
                        var obj_outer = obj;
                        // As with the hero field, the existing goods object is passed in so that
                        // repeated occurrences of field 2 merge into one PBLootReward.
                        var field_outer = ((data.PBLevelSale)obj).goods;
                        SubItemToken token_inner = ProtoReader.StartSubItem(reader);
                        var item = (data.PBLootReward)ReadPBLootReward(field_outer, reader);
                        ProtoReader.EndSubItem(token_inner, reader);
                        if (item != null)
                            ((data.PBLevelSale)obj_outer).goods = item;
                    }
                    break;
                case 3:
                    if (obj == null) {
                        data.PBLevelSale obj_outer = new data.PBLevelSale();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 fake_price: 3
                    {
                        // A field-3 value read from the wire overwrites any earlier fake_price.
                        // Reading fields 3 and 4 does not depend on their order.
                        var fake_price = reader.ReadUInt32();
                        data.PBLevelSale obj_outer = ((data.PBLevelSale)obj);
                        obj_outer.fake_price = fake_price;
                    }
                    break;
                case 4:
                    if (obj == null) {
                        data.PBLevelSale obj_outer = new data.PBLevelSale();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 price: 4
                    {
                        var price = reader.ReadUInt32();
                        data.PBLevelSale obj_outer = ((data.PBLevelSale)obj);
                        obj_outer.price = price;
                    }
                    break;
                default:
                    if (obj == null) {
                        data.PBLevelSale obj_outer = new data.PBLevelSale();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    reader.AppendExtensionData((data.PBLevelSale)obj);
                    break;
            }
        }
        if (obj == null) {
            data.PBLevelSale obj_outer = new data.PBLevelSale();
            ProtoReader.NoteObject(obj_outer, reader);
            obj = obj_outer;
        }
        return obj;
    }


    /// <summary>
    /// Writes a PBLevelSaleBoughtInfos, whose only known field is a repeated uint32 levels list.
    /// The list is written unpacked, one header per value, exactly like the laud list.
    /// </summary>
    protected static void WritePBLevelSaleBoughtInfos(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBLevelSaleBoughtInfos))
            ThrowUnexpectedSubtype(typeof(data.PBLevelSaleBoughtInfos), obj.GetType());
        data.PBLevelSaleBoughtInfos typedObject = ((data.PBLevelSaleBoughtInfos)obj);
        // repeated uint32 levels: 1
        {
            var levels = typedObject.levels;
            if (levels != null) {
                var packedArray_outer = levels;
                // For levels [2, 5] the output is 0x08 0x02 0x08 0x05. Duplicates are written as
                // many times as they occur, because nothing removes them.
                foreach(var inner_tmpval in packedArray_outer)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(inner_tmpval, writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(typedObject, writer);
    }
    protected static object ReadPBLevelSaleBoughtInfos(object obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {
                        data.PBLevelSaleBoughtInfos obj_outer = new data.PBLevelSaleBoughtInfos();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // repeated uint32 levels: 1
                    {
                        // Reading follows the same pattern as ReadPBLaudList. Both the unpacked
                        // run and the packed block are appended in arrival order.
                        var sub_list_outer = ((data.PBLevelSaleBoughtInfos)obj).levels;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<uint>();
                        if (reader.WireType != WireType.String)
                        {
                            // The consecutive run of field-1 headers is consumed here. Field-1
                            // entries that come back after some other field start a new pass
                            // through this case.
                            int num3 = reader.FieldNumber;
                            do
                            {
                                sub_list_outer.Add(reader.ReadUInt32());
                            }
                            while (reader.TryReadFieldHeader(num3));
                        }
                        else
                        {
                            // For the packed form, the sub-item token must be closed with
                            // EndSubItem even when the block holds no values. This keeps the
                            // reader's position in step with the length prefix.
                            SubItemToken token_inner = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                sub_list_outer.Add(reader.ReadUInt32());
                            ProtoReader.EndSubItem(token_inner, reader);
                        }
                   	}
                    break;
                default:
                    if (obj == null) {
                        data.PBLevelSaleBoughtInfos obj_outer = new data.PBLevelSaleBoughtInfos();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    reader.AppendExtensionData((data.PBLevelSaleBoughtInfos)obj);
                    break;
            }
        }
        if (obj == null) {
            data.PBLevelSaleBoughtInfos obj_outer = new data.PBLevelSaleBoughtInfos();
            ProtoReader.NoteObject(obj_outer, reader);
            obj = obj_outer;
        }
        return obj;
    }


    /// <summary>
    /// Writes a PBLevelSaleListDB, whose field 1 is a repeated list of PBLevelSale messages. Each
    /// element is written as its own length-delimited entry.
    /// </summary>
    protected static void WritePBLevelSaleListDB(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBLevelSaleListDB))
            ThrowUnexpectedSubtype(typeof(data.PBLevelSaleListDB), obj.GetType());
        data.PBLevelSaleListDB typedObject = ((data.PBLevelSaleListDB)obj);
        // repeated PBLevelSale level_sales: 1
        {
            var level_sales = typedObject.level_sales;
            if (level_sales != null) {
                var sub_list_outer = level_sales;
                foreach (var inner_tmpval in sub_list_outer)
                {
                    // Every element repeats the header 0x0A (field 1, wire type String) and gets
                    // its own length prefix, filled in when the element's EndSubItem closes the
                    // sub-item.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token_inner = ProtoWriter.StartSubItem(inner_tmpval, writer);
                    // WritePBLevelSale runs its exact-type check on every element, so a list entry
                    // of another runtime type causes ThrowUnexpectedSubtype.
                    WritePBLevelSale(inner_tmpval, writer);
                    ProtoWriter.EndSubItem(token_inner, writer);
                }
            }
       	}
        ProtoWriter.AppendExtensionData(typedObject, writer);
    }
    protected static object ReadPBLevelSaleListDB(object obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {
                        data.PBLevelSaleListDB obj_outer = new data.PBLevelSaleListDB();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // repeated PBLevelSale level_sales: 1
                    {
                        // If the object's list is null, a new List<data.PBLevelSale> is used as
                        // the target of the reads below.
                        var sub_list_outer = ((data.PBLevelSaleListDB)obj).level_sales;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<data.PBLevelSale>();
                        // The saved field number lets the do-while loop read a run of adjacent
                        // field-1 elements without going back to the switch.
                        int field_inner = reader.FieldNumber;
                        do
                        {
                            var sub_sub_ele_outer = sub_list_outer;
                            SubItemToken token_inner = ProtoReader.StartSubItem(reader);
                            // Passing null makes ReadPBLevelSale build a new instance for each
                            // element. Elements are therefore appended, never merged into an
                            // earlier list entry, and an empty sub-item still adds an empty
                            // PBLevelSale.
                            var inner_tmpval = (data.PBLevelSale)ReadPBLevelSale(null, reader);
                            ProtoReader.EndSubItem(token_inner, reader);
                            sub_sub_ele_outer.Add(inner_tmpval);

                        } while (reader.TryReadFieldHeader(field_inner));
                   	}
                    break;
                default:
                    if (obj == null) {
                        data.PBLevelSaleListDB obj_outer = new data.PBLevelSaleListDB();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    reader.AppendExtensionData((data.PBLevelSaleListDB)obj);
                    break;
            }
        }
        if (obj == null) {
            data.PBLevelSaleListDB obj_outer = new data.PBLevelSaleListDB();
            ProtoReader.NoteObject(obj_outer, reader);
            obj = obj_outer;
        }
        return obj;
    }


    /// <summary>
    /// Writes a PBLimitedIntRoleVar as three optional varints, id, val and limit, each left out
    /// when zero.
    /// </summary>
    protected static void WritePBLimitedIntRoleVar(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBLimitedIntRoleVar))
            ThrowUnexpectedSubtype(typeof(data.PBLimitedIntRoleVar), obj.GetType());
        data.PBLimitedIntRoleVar typedObject = ((data.PBLimitedIntRoleVar)obj);
        // optional uint32 id: 1
        var id = typedObject.id;
        // With id = 3, val = 0 and limit = 10, only 0x08 0x03 and 0x18 0x0A are written. The
        // header for field 3 with wire type Variant is (3 << 3) | 0 = 0x18.
        if (id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(id, writer);
        }
        // optional uint32 val: 2
        var val = typedObject.val;
        if (val != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(val, writer);
        }
        // optional uint32 limit: 3
        var limit = typedObject.limit;
        if (limit != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(limit, writer);
        }
        ProtoWriter.AppendExtensionData(typedObject, writer);
    }
    /// <summary>
    /// Reads the three varints in any order. Each one overwrites a previous value of the same
    /// field, and an absent field leaves its property as the new or passed-in object holds it.
    /// </summary>
    protected static object ReadPBLimitedIntRoleVar(object obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {
                        data.PBLimitedIntRoleVar obj_outer = new data.PBLimitedIntRoleVar();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 id: 1
                    {
                        var id = reader.ReadUInt32();
                        data.PBLimitedIntRoleVar obj_outer = ((data.PBLimitedIntRoleVar)obj);
                        obj_outer.id = id;
                    }
                    break;
                case 2:
                    if (obj == null) {
                        data.PBLimitedIntRoleVar obj_outer = new data.PBLimitedIntRoleVar();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 val: 2
                    {
                        var val = reader.ReadUInt32();
                        data.PBLimitedIntRoleVar obj_outer = ((data.PBLimitedIntRoleVar)obj);
                        obj_outer.val = val;
                    }
                    break;
                case 3:
                    if (obj == null) {
                        data.PBLimitedIntRoleVar obj_outer = new data.PBLimitedIntRoleVar();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 limit: 3
                    {
                        var limit = reader.ReadUInt32();
                        data.PBLimitedIntRoleVar obj_outer = ((data.PBLimitedIntRoleVar)obj);
                        obj_outer.limit = limit;
                    }
                    break;
                default:
                    if (obj == null) {
                        data.PBLimitedIntRoleVar obj_outer = new data.PBLimitedIntRoleVar();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    reader.AppendExtensionData((data.PBLimitedIntRoleVar)obj);
                    break;
            }
        }
        if (obj == null) {
            data.PBLimitedIntRoleVar obj_outer = new data.PBLimitedIntRoleVar();
            ProtoReader.NoteObject(obj_outer, reader);
            obj = obj_outer;
        }
        return obj;
    }


    /// <summary>
    /// Writes a PBLoginActivity: one nested PBBaseActivity in field 1, then repeated fields 11, 12,
    /// 21 and 31. The numbering has gaps, but the fields are still written in ascending number
    /// order.
    /// </summary>
    protected static void WritePBLoginActivity(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBLoginActivity))
            ThrowUnexpectedSubtype(typeof(data.PBLoginActivity), obj.GetType());
        data.PBLoginActivity typedObject = ((data.PBLoginActivity)obj);
        // optional PBBaseActivity base_activity: 1
        {
            var base_activity = typedObject.base_activity;
            // A null base_activity writes nothing. Otherwise WritePBBaseActivity fills one
            // length-delimited block under header 0x0A.
            if (base_activity != null) {
            	ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token_base_activity = ProtoWriter.StartSubItem(base_activity, writer);
                WritePBBaseActivity (base_activity, writer);
                ProtoWriter.EndSubItem(token_base_activity, writer);
            }
        }
        // repeated PBLootReward rewards: 11
        {
            var rewards = typedObject.rewards;
            if (rewards != null) {
                var sub_list_outer = rewards;
                foreach (var inner_tmpval in sub_list_outer)
                {
                    // Field 11 with wire type String gives the single header byte (11 << 3) | 2 =
                    // 0x5A, written once per reward together with its own length prefix.
                    ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                    SubItemToken token_inner = ProtoWriter.StartSubItem(inner_tmpval, writer);
                    WritePBLootReward(inner_tmpval, writer);
                    ProtoWriter.EndSubItem(token_inner, writer);
                }
            }
       	}
        // repeated string reward_descs: 12
        {
            var reward_descs = typedObject.reward_descs;
            if (reward_descs != null) {
                var packedArray_outer = reward_descs;
                // Strings are length-delimited, so they are never packed. Each description gets
                // header 0x62, which is (12 << 3) | 2, followed by its UTF-8 length and bytes.
                foreach(var inner_tmpval in packedArray_outer)
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                    ProtoWriter.WriteString(inner_tmpval, writer);
                }
            }
        }
        // repeated PBLoginActivityInfo infos: 21
        {
            var infos = typedObject.infos;
            if (infos != null) {
                var sub_list_outer = infos;
                foreach (var inner_tmpval in sub_list_outer)
                {
                    // Field 21 makes (21 << 3) | 2 = 170, which is above 127, so this header takes
                    // two varint bytes, 0xAA 0x01. The same holds for field 31 below (0xFA 0x01).
                    ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                    SubItemToken token_inner = ProtoWriter.StartSubItem(inner_tmpval, writer);
                    WritePBLoginActivityInfo(inner_tmpval, writer);
                    ProtoWriter.EndSubItem(token_inner, writer);
                }
            }
       	}
        // repeated PBLoginActivityRewards role_rewards: 31
        {
            var role_rewards = typedObject.role_rewards;
            if (role_rewards != null) {
                var sub_list_outer = role_rewards;
                foreach (var inner_tmpval in sub_list_outer)
                {
                    ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
                    SubItemToken token_inner = ProtoWriter.StartSubItem(inner_tmpval, writer);
                    // Each role reward element is written by WritePBLoginActivityRewards inside
                    // its own sub-item, so its role_id and nested rewards stay grouped per
                    // element.
                    WritePBLoginActivityRewards(inner_tmpval, writer);
                    ProtoWriter.EndSubItem(token_inner, writer);
                }
            }
       	}
        // Unknown fields are appended after field 31, so any retained field comes after all the
        // known ones in the output.
        ProtoWriter.AppendExtensionData(typedObject, writer);
    }
    protected static object ReadPBLoginActivity(object obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional PBBaseActivity base_activity: 1
                    {
                        // A repeated field 1 merges into the existing base_activity in the same
                        // way the hero and goods fields do, because the current value is passed to
                        // ReadPBBaseActivity.
                        var obj_outer = obj;
                        var field_outer = ((data.PBLoginActivity)obj).base_activity;
                        SubItemToken token_inner = ProtoReader.StartSubItem(reader);
                        var item = (data.PBBaseActivity)ReadPBBaseActivity(field_outer, reader);
                        ProtoReader.EndSubItem(token_inner, reader);
                        if (item != null)
                            ((data.PBLoginActivity)obj_outer).base_activity = item;
                    }
                    break;
                case 11:
                    if (obj == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // repeated PBLootReward rewards: 11
                    {
                        // If the object's list is null, a new List<data.PBLootReward> is used as
                        // the target of the reads below.
                        var sub_list_outer = ((data.PBLoginActivity)obj).rewards;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<data.PBLootReward>();
                        int field_inner = reader.FieldNumber;
                        do
                        {
                            var sub_sub_ele_outer = sub_list_outer;
                            SubItemToken token_inner = ProtoReader.StartSubItem(reader);
                            // Each reward is read into a fresh PBLootReward (null is passed), so
                            // duplicate rewards on the wire become separate list entries.
                            var inner_tmpval = (data.PBLootReward)ReadPBLootReward(null, reader);
                            ProtoReader.EndSubItem(token_inner, reader);
                            sub_sub_ele_outer.Add(inner_tmpval);

                        } while (reader.TryReadFieldHeader(field_inner));
                   	}
                    break;
                case 12:
                    if (obj == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // repeated string reward_descs: 12
                    {
                        var sub_list_outer = ((data.PBLoginActivity)obj).reward_descs;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<string>();
                        // Only the length-delimited form exists for strings, so unlike the uint32
                        // lists there is no packed branch here. Adjacent field-12 entries are read
                        // in one run.
                        int num3 = reader.FieldNumber;
                        do
                        {
                            sub_list_outer.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(num3));
                   	}
                    break;
                case 21:
                    if (obj == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // repeated PBLoginActivityInfo infos: 21
                    {
                        var sub_list_outer = ((data.PBLoginActivity)obj).infos;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<data.PBLoginActivityInfo>();
                        int field_inner = reader.FieldNumber;
                        do
                        {
                            var sub_sub_ele_outer = sub_list_outer;
                            SubItemToken token_inner = ProtoReader.StartSubItem(reader);
                            // Each PBLoginActivityInfo entry is read into a new object bounded by
                            // its own sub-item, then appended in wire order.
                            var inner_tmpval = (data.PBLoginActivityInfo)ReadPBLoginActivityInfo(null, reader);
                            ProtoReader.EndSubItem(token_inner, reader);
                            sub_sub_ele_outer.Add(inner_tmpval);

                        } while (reader.TryReadFieldHeader(field_inner));
                   	}
                    break;
                case 31:
                    if (obj == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // repeated PBLoginActivityRewards role_rewards: 31
                    {
                        var sub_list_outer = ((data.PBLoginActivity)obj).role_rewards;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<data.PBLoginActivityRewards>();
                        int field_inner = reader.FieldNumber;
                        do
                        {
                            var sub_sub_ele_outer = sub_list_outer;
                            SubItemToken token_inner = ProtoReader.StartSubItem(reader);
                            // Each role reward entry is read by ReadPBLoginActivityRewards, the
                            // reading counterpart of the writer below, into a fresh object. Its
                            // sub-item token keeps that nested read within the entry's length
                            // prefix.
                            var inner_tmpval = (data.PBLoginActivityRewards)ReadPBLoginActivityRewards(null, reader);
                            ProtoReader.EndSubItem(token_inner, reader);
                            sub_sub_ele_outer.Add(inner_tmpval);

                        } while (reader.TryReadFieldHeader(field_inner));
                   	}
                    break;
                default:
                    if (obj == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // Unknown field numbers, including any that fall in the gaps between 1, 11,
                    // 12, 21 and 31, are kept as extension data on the activity.
                    reader.AppendExtensionData((data.PBLoginActivity)obj);
                    break;
            }
        }
        if (obj == null) {
            data.PBLoginActivity obj_outer = new data.PBLoginActivity();
            ProtoReader.NoteObject(obj_outer, reader);
            obj = obj_outer;
        }
        return obj;
    }


    /// <summary>
    /// Writes a PBLoginActivityInfo as three optional varints: role_id, login_days and
    /// last_timestamp, in that order.
    /// </summary>
    protected static void WritePBLoginActivityInfo(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBLoginActivityInfo))
            ThrowUnexpectedSubtype(typeof(data.PBLoginActivityInfo), obj.GetType());
        data.PBLoginActivityInfo typedObject = ((data.PBLoginActivityInfo)obj);
        // optional uint32 role_id: 1
        var role_id = typedObject.role_id;
        if (role_id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(role_id, writer);
        }
        // optional uint32 login_days: 2
        var login_days = typedObject.login_days;
        if (login_days != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(login_days, writer);
        }
        // optional uint32 last_timestamp: 3
        var last_timestamp = typedObject.last_timestamp;
        // last_timestamp is a uint32 written as a varint, so a value of 2^28 or more takes five
        // bytes. A zero timestamp is left out entirely.
        if (last_timestamp != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(last_timestamp, writer);
        }
        ProtoWriter.AppendExtensionData(typedObject, writer);
    }
    /// <summary>
    /// Reads a PBLoginActivityInfo field by field. When it is called from the infos list reader,
    /// obj is always null, so every entry starts from a new instance.
    /// </summary>
    protected static object ReadPBLoginActivityInfo(object obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null) {
                        data.PBLoginActivityInfo obj_outer = new data.PBLoginActivityInfo();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 role_id: 1
                    {
                        var role_id = reader.ReadUInt32();
                        data.PBLoginActivityInfo obj_outer = ((data.PBLoginActivityInfo)obj);
                        obj_outer.role_id = role_id;
                    }
                    break;
                case 2:
                    if (obj == null) {
                        data.PBLoginActivityInfo obj_outer = new data.PBLoginActivityInfo();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 login_days: 2
                    {
                        // Repeated occurrences of field 2 keep only the last value read. Nothing
                        // sums or combines them.
                        var login_days = reader.ReadUInt32();
                        data.PBLoginActivityInfo obj_outer = ((data.PBLoginActivityInfo)obj);
                        obj_outer.login_days = login_days;
                    }
                    break;
                case 3:
                    if (obj == null) {
                        data.PBLoginActivityInfo obj_outer = new data.PBLoginActivityInfo();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    // optional uint32 last_timestamp: 3
                    {
                        var last_timestamp = reader.ReadUInt32();
                        data.PBLoginActivityInfo obj_outer = ((data.PBLoginActivityInfo)obj);
                        obj_outer.last_timestamp = last_timestamp;
                    }
                    break;
                default:
                    if (obj == null) {
                        data.PBLoginActivityInfo obj_outer = new data.PBLoginActivityInfo();
                        ProtoReader.NoteObject(obj_outer, reader);
                        obj = obj_outer;
                    }
                    reader.AppendExtensionData((data.PBLoginActivityInfo)obj);
                    break;
            }
        }
        if (obj == null) {
            data.PBLoginActivityInfo obj_outer = new data.PBLoginActivityInfo();
            ProtoReader.NoteObject(obj_outer, reader);
            obj = obj_outer;
        }
        return obj;
    }


    /// <summary>
    /// Writes a PBLoginActivityRewards: a varint role_id in field 1, then each PBLootReward in
    /// field 2 as its own length-delimited entry.
    /// </summary>
    protected static void WritePBLoginActivityRewards(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(data.PBLoginActivityRewards))
            ThrowUnexpectedSubtype(typeof(data.PBLoginActivityRewards), obj.GetType());
        data.PBLoginActivityRewards typedObject = ((data.PBLoginActivityRewards)obj);
        // optional uint32 role_id: 1
        var role_id = typedObject.role_id;
        // A role_id of zero is left out. A zero role and a missing role therefore look the same to
        // whatever reads the bytes.
        if (role_id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(role_id, writer);
        }
        // repeated PBLootReward rewards: 2
        {
            var rewards = typedObject.rewards;
            if (rewards != null) {
                var sub_list_outer = rewards;
                foreach (var inner_tmpval in sub_list_outer)
                {
                    // Field 2 uses header 0x12, which is (2 << 3) | 2, once per reward. Each
                    // reward's length prefix is set by its own StartSubItem/EndSubItem pair.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token_inner = ProtoWriter.StartSubItem(inner_tmpval, writer);
                    WritePBLootReward(inner_tmpval, writer);
                    ProtoWriter.EndSubItem(token_inner, writer);
                }
            }
       	}
        // Any unknown fields kept from reading this role's reward entry are written last, as in
        // every other writer in this class.
        ProtoWriter.AppendExtensionData(typedObject, writer);
    }
}
