using System;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// helper class for serializing and deserializing messages (and message graphs) with protobuf-net
/// </summary>
public sealed partial class EmpriseSerializer : TypeModel
{
    protected static void WritePBItemProp(object a, ProtoWriter b)
    {
        // The exact-type check rejects subclasses, because this writer knows only the fields
        // declared on PBItemProp.
        if (a.GetType() != typeof(data.PBItemProp))
            ThrowUnexpectedSubtype(typeof(data.PBItemProp), a.GetType());
        data.PBItemProp typedObject = ((data.PBItemProp)a);
        // optional uint32 prop_id: 1
        var prop_id = typedObject.prop_id;
        // A zero value is skipped, so a reader sees the field as absent and keeps its own default
        // of 0. Writing 0 and omitting it therefore decode the same way.
        if (prop_id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(prop_id, b);
        }
        // optional uint32 prop_value: 2
        var prop_value = typedObject.prop_value;
        if (prop_value != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(prop_value, b);
        }
        // Unknown fields kept from an earlier read are written after the known ones, so data from
        // newer message versions survives a round trip.
        ProtoWriter.AppendExtensionData(typedObject, b);
    }
    /// <summary>
    /// Reads into the instance passed as a if there is one, otherwise creates one lazily on the
    /// first field. Later values for the same field overwrite earlier ones.
    /// </summary>
    protected static object ReadPBItemProp(object a, ProtoReader b)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The instance is created only when a field actually arrives. This lets a
                    // caller's existing instance be merged into instead of replaced.
                    if (a == null) {
                        data.PBItemProp obj_outer = new data.PBItemProp();
                        // The new object is registered with the reader before its fields are read,
                        // so reference tracking can resolve it.
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 prop_id: 1
                    {
                        var prop_id = b.ReadUInt32();
                        data.PBItemProp obj_outer = ((data.PBItemProp)a);
                        obj_outer.prop_id = prop_id;
                    }
                    break;
                case 2:
                    if (a == null) {
                        data.PBItemProp obj_outer = new data.PBItemProp();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 prop_value: 2
                    {
                        var prop_value = b.ReadUInt32();
                        data.PBItemProp obj_outer = ((data.PBItemProp)a);
                        obj_outer.prop_value = prop_value;
                    }
                    break;
                // Field numbers this reader does not know are stored on the object rather than
                // dropped, so the writer can emit them again.
                default:
                    if (a == null) {
                        data.PBItemProp obj_outer = new data.PBItemProp();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    b.AppendExtensionData((data.PBItemProp)a);
                    break;
            }
        }
        // An empty payload still yields a fresh instance rather than null, so callers never
        // receive null from this reader.
        if (a == null) {
            data.PBItemProp obj_outer = new data.PBItemProp();
            ProtoReader.NoteObject(obj_outer, b);
            a = obj_outer;
        }
        return a;
    }

    protected static void WritePBJoustInfo(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBJoustInfo))
            ThrowUnexpectedSubtype(typeof(data.PBJoustInfo), a.GetType());
        data.PBJoustInfo typedObject = ((data.PBJoustInfo)a);
        // optional PBHero hero: 1
        {
            var hero = typedObject.hero;
            // A null hero is omitted. A non-null one is written length-prefixed, and StartSubItem
            // and EndSubItem must bracket the nested write so the length is filled in.
            if (hero != null) {
            	ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken token_hero = ProtoWriter.StartSubItem(hero, b);
                WritePBHero (hero, b);
                ProtoWriter.EndSubItem(token_hero, b);
            }
        }
        // optional uint32 num: 2
        var num = typedObject.num;
        if (num != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(num, b);
        }
        ProtoWriter.AppendExtensionData(typedObject, b);
    }
    protected static object ReadPBJoustInfo(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null) {
                        data.PBJoustInfo obj_outer = new data.PBJoustInfo();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional PBHero hero: 1
                    {
                        // The current hero is passed in, so an existing sub-object is merged into
                        // rather than replaced. If hero appears twice on the wire, both are merged
                        // into one.
                        var obj_outer = a;
                        var field_outer = ((data.PBJoustInfo)a).hero;
                        // The nested read must stay between StartSubItem and EndSubItem. Otherwise
                        // the inner loop would run past the sub-message's length into the outer
                        // fields.
                        SubItemToken token_inner = ProtoReader.StartSubItem(b);
                        var item = (data.PBHero)ReadPBHero(field_outer, b);
                        ProtoReader.EndSubItem(token_inner, b);
                        // The field is assigned only when the read returned an object. The hero
                        // reader is expected to always return one, so an empty sub-message still
                        // sets a non-null hero.
                        if (item != null)
                            ((data.PBJoustInfo)obj_outer).hero = item;
                    }
                    break;
                case 2:
                    if (a == null) {
                        data.PBJoustInfo obj_outer = new data.PBJoustInfo();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 num: 2
                    {
                        // The local is named num_inner because num already holds the field number
                        // in this method.
                        var num_inner = b.ReadUInt32();
                        data.PBJoustInfo obj_outer = ((data.PBJoustInfo)a);
                        obj_outer.num = num_inner;
                    }
                    break;
                default:
                    if (a == null) {
                        data.PBJoustInfo obj_outer = new data.PBJoustInfo();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    b.AppendExtensionData((data.PBJoustInfo)a);
                    break;
            }
        }
        if (a == null) {
            data.PBJoustInfo obj_outer = new data.PBJoustInfo();
            ProtoReader.NoteObject(obj_outer, b);
            a = obj_outer;
        }
        return a;
    }


    protected static void WritePBLaudList(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBLaudList))
            ThrowUnexpectedSubtype(typeof(data.PBLaudList), a.GetType());
        data.PBLaudList typedObject = ((data.PBLaudList)a);
        // repeated uint32 laud_list: 1
        {
            var laud_list = typedObject.laud_list;
            if (laud_list != null) {
                var packedArray_outer = laud_list;
                // Each element gets its own header (unpacked form), so a list of 3 values produces
                // 3 separate field-1 entries. Null and empty lists write nothing.
                foreach(var inner_tmpval in packedArray_outer)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(inner_tmpval, b);
                }
            }
        }
        ProtoWriter.AppendExtensionData(typedObject, b);
    }
    protected static object ReadPBLaudList(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null) {
                        data.PBLaudList obj_outer = new data.PBLaudList();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // repeated uint32 laud_list: 1
                    {
                        var sub_list_outer = ((data.PBLaudList)a).laud_list;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<uint>();
                        // Both encodings are accepted. A non-length-delimited wire type means
                        // unpacked single values. A length-delimited one (WireType.String) means a
                        // packed block of varints.
                        if (b.WireType != WireType.String)
                        {
                            // For unpacked values, consecutive entries with the same field number
                            // are read in one pass. TryReadFieldHeader consumes the next header
                            // only when it matches num3, so a different field is left for the
                            // outer loop.
                            int num3 = b.FieldNumber;
                            do
                            {
                                sub_list_outer.Add(b.ReadUInt32());
                            }
                            while (b.TryReadFieldHeader(num3));
                        }
                        else
                        {
                            // For the packed form, values are read until the length-prefixed block
                            // is exhausted. For example, a block of length 3 holding 1, 2 and 300
                            // yields three entries, because 300 takes two varint bytes.
                            SubItemToken token_inner = ProtoReader.StartSubItem(b);
                            while (ProtoReader.HasSubValue(WireType.Variant, b))
                                sub_list_outer.Add(b.ReadUInt32());
                            ProtoReader.EndSubItem(token_inner, b);
                        }
                   	}
                    break;
                default:
                    if (a == null) {
                        data.PBLaudList obj_outer = new data.PBLaudList();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    b.AppendExtensionData((data.PBLaudList)a);
                    break;
            }
        }
        if (a == null) {
            data.PBLaudList obj_outer = new data.PBLaudList();
            ProtoReader.NoteObject(obj_outer, b);
            a = obj_outer;
        }
        return a;
    }

    protected static void WritePBLevelSale(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBLevelSale))
            ThrowUnexpectedSubtype(typeof(data.PBLevelSale), a.GetType());
        data.PBLevelSale typedObject = ((data.PBLevelSale)a);
        // optional uint32 level: 1
        var level = typedObject.level;
        if (level != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(level, b);
        }
        // optional PBLootReward goods: 2
        {
            var goods = typedObject.goods;
            if (goods != null) {
            	ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken token_goods = ProtoWriter.StartSubItem(goods, b);
                // goods is written as a nested length-prefixed PBLootReward. It is omitted when
                // null, so a reader leaves its goods unchanged.
                WritePBLootReward (goods, b);
                ProtoWriter.EndSubItem(token_goods, b);
            }
        }
        // optional uint32 fake_price: 3
        var fake_price = typedObject.fake_price;
        // fake_price and price are independent fields. Either one left at 0 is omitted from the
        // output.
        if (fake_price != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteUInt32(fake_price, b);
        }
        // optional uint32 price: 4
        var price = typedObject.price;
        if (price != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteUInt32(price, b);
        }
        ProtoWriter.AppendExtensionData(typedObject, b);
    }
    protected static object ReadPBLevelSale(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null) {
                        data.PBLevelSale obj_outer = new data.PBLevelSale();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 level: 1
                    {
                        var level = b.ReadUInt32();
                        data.PBLevelSale obj_outer = ((data.PBLevelSale)a);
                        obj_outer.level = level;
                    }
                    break;
                case 2:
                    if (a == null) {
                        data.PBLevelSale obj_outer = new data.PBLevelSale();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional PBLootReward goods: 2
                    {
                        var obj_outer = a;
                        var field_outer = ((data.PBLevelSale)a).goods;
                        SubItemToken token_inner = ProtoReader.StartSubItem(b);
                        // The existing goods instance is passed in, so repeated field-2 entries
                        // are merged into one object rather than the last one winning.
                        var item = (data.PBLootReward)ReadPBLootReward(field_outer, b);
                        ProtoReader.EndSubItem(token_inner, b);
                        if (item != null)
                            ((data.PBLevelSale)obj_outer).goods = item;
                    }
                    break;
                case 3:
                    if (a == null) {
                        data.PBLevelSale obj_outer = new data.PBLevelSale();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 fake_price: 3
                    {
                        var fake_price = b.ReadUInt32();
                        data.PBLevelSale obj_outer = ((data.PBLevelSale)a);
                        obj_outer.fake_price = fake_price;
                    }
                    break;
                case 4:
                    if (a == null) {
                        data.PBLevelSale obj_outer = new data.PBLevelSale();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 price: 4
                    {
                        var price = b.ReadUInt32();
                        data.PBLevelSale obj_outer = ((data.PBLevelSale)a);
                        obj_outer.price = price;
                    }
                    break;
                default:
                    if (a == null) {
                        data.PBLevelSale obj_outer = new data.PBLevelSale();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    b.AppendExtensionData((data.PBLevelSale)a);
                    break;
            }
        }
        if (a == null) {
            data.PBLevelSale obj_outer = new data.PBLevelSale();
            ProtoReader.NoteObject(obj_outer, b);
            a = obj_outer;
        }
        return a;
    }


    protected static void WritePBLevelSaleBoughtInfos(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBLevelSaleBoughtInfos))
            ThrowUnexpectedSubtype(typeof(data.PBLevelSaleBoughtInfos), a.GetType());
        data.PBLevelSaleBoughtInfos typedObject = ((data.PBLevelSaleBoughtInfos)a);
        // repeated uint32 levels: 1
        {
            var levels = typedObject.levels;
            if (levels != null) {
                var packedArray_outer = levels;
                // The levels list is written unpacked, one header per value, with no deduplication
                // or ordering applied. Duplicates are written as they stand.
                foreach(var inner_tmpval in packedArray_outer)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(inner_tmpval, b);
                }
            }
        }
        ProtoWriter.AppendExtensionData(typedObject, b);
    }
    protected static object ReadPBLevelSaleBoughtInfos(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null) {
                        data.PBLevelSaleBoughtInfos obj_outer = new data.PBLevelSaleBoughtInfos();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // repeated uint32 levels: 1
                    {
                        var sub_list_outer = ((data.PBLevelSaleBoughtInfos)a).levels;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<uint>();
                        // As for laud_list, both the packed and unpacked encodings of field 1 are
                        // accepted.
                        if (b.WireType != WireType.String)
                        {
                            int num3 = b.FieldNumber;
                            do
                            {
                                sub_list_outer.Add(b.ReadUInt32());
                            }
                            while (b.TryReadFieldHeader(num3));
                        }
                        else
                        {
                            SubItemToken token_inner = ProtoReader.StartSubItem(b);
                            while (ProtoReader.HasSubValue(WireType.Variant, b))
                                sub_list_outer.Add(b.ReadUInt32());
                            ProtoReader.EndSubItem(token_inner, b);
                        }
                   	}
                    break;
                default:
                    if (a == null) {
                        data.PBLevelSaleBoughtInfos obj_outer = new data.PBLevelSaleBoughtInfos();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    b.AppendExtensionData((data.PBLevelSaleBoughtInfos)a);
                    break;
            }
        }
        if (a == null) {
            data.PBLevelSaleBoughtInfos obj_outer = new data.PBLevelSaleBoughtInfos();
            ProtoReader.NoteObject(obj_outer, b);
            a = obj_outer;
        }
        return a;
    }


    protected static void WritePBLevelSaleListDB(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBLevelSaleListDB))
            ThrowUnexpectedSubtype(typeof(data.PBLevelSaleListDB), a.GetType());
        data.PBLevelSaleListDB typedObject = ((data.PBLevelSaleListDB)a);
        // repeated PBLevelSale level_sales: 1
        {
            var level_sales = typedObject.level_sales;
            if (level_sales != null) {
                var sub_list_outer = level_sales;
                // Every element is written with its own field-1 header and length prefix. A null
                // element would fail the type check in WritePBLevelSale.
                foreach (var inner_tmpval in sub_list_outer)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                    SubItemToken token_inner = ProtoWriter.StartSubItem(inner_tmpval, b);
                    WritePBLevelSale(inner_tmpval, b);
                    ProtoWriter.EndSubItem(token_inner, b);
                }
            }
       	}
        ProtoWriter.AppendExtensionData(typedObject, b);
    }
    protected static object ReadPBLevelSaleListDB(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null) {
                        data.PBLevelSaleListDB obj_outer = new data.PBLevelSaleListDB();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // repeated PBLevelSale level_sales: 1
                    {
                        var sub_list_outer = ((data.PBLevelSaleListDB)a).level_sales;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<data.PBLevelSale>();
                        // Consecutive level_sales entries are read in a loop while the next header
                        // is still field 1. Each entry must be length-delimited because
                        // StartSubItem is called unconditionally.
                        int field_inner = b.FieldNumber;
                        do
                        {
                            var sub_sub_ele_outer = sub_list_outer;
                            SubItemToken token_inner = ProtoReader.StartSubItem(b);
                            // null is passed so each element gets a fresh instance, unlike the
                            // single-message fields, which merge into the existing object.
                            var inner_tmpval = (data.PBLevelSale)ReadPBLevelSale(null, b);
                            ProtoReader.EndSubItem(token_inner, b);
                            sub_sub_ele_outer.Add(inner_tmpval);

                        } while (b.TryReadFieldHeader(field_inner));
                   	}
                    break;
                default:
                    if (a == null) {
                        data.PBLevelSaleListDB obj_outer = new data.PBLevelSaleListDB();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    b.AppendExtensionData((data.PBLevelSaleListDB)a);
                    break;
            }
        }
        if (a == null) {
            data.PBLevelSaleListDB obj_outer = new data.PBLevelSaleListDB();
            ProtoReader.NoteObject(obj_outer, b);
            a = obj_outer;
        }
        return a;
    }


    protected static void WritePBLimitedIntRoleVar(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBLimitedIntRoleVar))
            ThrowUnexpectedSubtype(typeof(data.PBLimitedIntRoleVar), a.GetType());
        data.PBLimitedIntRoleVar typedObject = ((data.PBLimitedIntRoleVar)a);
        // optional uint32 id: 1
        var id = typedObject.id;
        // Each of id, val and limit is omitted when 0. Nothing here enforces any relation between
        // val and limit.
        if (id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(id, b);
        }
        // optional uint32 val: 2
        var val = typedObject.val;
        if (val != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(val, b);
        }
        // optional uint32 limit: 3
        var limit = typedObject.limit;
        if (limit != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteUInt32(limit, b);
        }
        ProtoWriter.AppendExtensionData(typedObject, b);
    }
    protected static object ReadPBLimitedIntRoleVar(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null) {
                        data.PBLimitedIntRoleVar obj_outer = new data.PBLimitedIntRoleVar();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 id: 1
                    {
                        var id = b.ReadUInt32();
                        data.PBLimitedIntRoleVar obj_outer = ((data.PBLimitedIntRoleVar)a);
                        obj_outer.id = id;
                    }
                    break;
                case 2:
                    if (a == null) {
                        data.PBLimitedIntRoleVar obj_outer = new data.PBLimitedIntRoleVar();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 val: 2
                    {
                        var val = b.ReadUInt32();
                        data.PBLimitedIntRoleVar obj_outer = ((data.PBLimitedIntRoleVar)a);
                        obj_outer.val = val;
                    }
                    break;
                case 3:
                    if (a == null) {
                        data.PBLimitedIntRoleVar obj_outer = new data.PBLimitedIntRoleVar();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 limit: 3
                    {
                        var limit = b.ReadUInt32();
                        data.PBLimitedIntRoleVar obj_outer = ((data.PBLimitedIntRoleVar)a);
                        obj_outer.limit = limit;
                    }
                    break;
                default:
                    if (a == null) {
                        data.PBLimitedIntRoleVar obj_outer = new data.PBLimitedIntRoleVar();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    b.AppendExtensionData((data.PBLimitedIntRoleVar)a);
                    break;
            }
        }
        if (a == null) {
            data.PBLimitedIntRoleVar obj_outer = new data.PBLimitedIntRoleVar();
            ProtoReader.NoteObject(obj_outer, b);
            a = obj_outer;
        }
        return a;
    }


    /// <summary>
    /// Fields are written in ascending number order: 1, 11, 12, 21, 31. Readers accept any order,
    /// so the order only affects the byte layout.
    /// </summary>
    protected static void WritePBLoginActivity(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBLoginActivity))
            ThrowUnexpectedSubtype(typeof(data.PBLoginActivity), a.GetType());
        data.PBLoginActivity typedObject = ((data.PBLoginActivity)a);
        // optional PBBaseActivity base_activity: 1
        {
            var base_activity = typedObject.base_activity;
            if (base_activity != null) {
            	ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken token_base_activity = ProtoWriter.StartSubItem(base_activity, b);
                WritePBBaseActivity (base_activity, b);
                ProtoWriter.EndSubItem(token_base_activity, b);
            }
        }
        // repeated PBLootReward rewards: 11
        {
            var rewards = typedObject.rewards;
            if (rewards != null) {
                var sub_list_outer = rewards;
                foreach (var inner_tmpval in sub_list_outer)
                {
                    // Each reward is written as its own length-prefixed field-11 entry.
                    ProtoWriter.WriteFieldHeader(11, WireType.String, b);
                    SubItemToken token_inner = ProtoWriter.StartSubItem(inner_tmpval, b);
                    WritePBLootReward(inner_tmpval, b);
                    ProtoWriter.EndSubItem(token_inner, b);
                }
            }
       	}
        // repeated string reward_descs: 12
        {
            var reward_descs = typedObject.reward_descs;
            if (reward_descs != null) {
                var packedArray_outer = reward_descs;
                // Strings cannot be packed, so each description gets its own field-12 header.
                // Empty strings are still written as entries.
                foreach(var inner_tmpval in packedArray_outer)
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.String, b);
                    ProtoWriter.WriteString(inner_tmpval, b);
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
                    ProtoWriter.WriteFieldHeader(21, WireType.String, b);
                    SubItemToken token_inner = ProtoWriter.StartSubItem(inner_tmpval, b);
                    WritePBLoginActivityInfo(inner_tmpval, b);
                    ProtoWriter.EndSubItem(token_inner, b);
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
                    ProtoWriter.WriteFieldHeader(31, WireType.String, b);
                    SubItemToken token_inner = ProtoWriter.StartSubItem(inner_tmpval, b);
                    WritePBLoginActivityRewards(inner_tmpval, b);
                    ProtoWriter.EndSubItem(token_inner, b);
                }
            }
       	}
        // Unknown fields from an earlier read go last, after all repeated fields.
        ProtoWriter.AppendExtensionData(typedObject, b);
    }
    protected static object ReadPBLoginActivity(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional PBBaseActivity base_activity: 1
                    {
                        var obj_outer = a;
                        var field_outer = ((data.PBLoginActivity)a).base_activity;
                        SubItemToken token_inner = ProtoReader.StartSubItem(b);
                        // An existing base_activity is merged into rather than replaced when field
                        // 1 is read.
                        var item = (data.PBBaseActivity)ReadPBBaseActivity(field_outer, b);
                        ProtoReader.EndSubItem(token_inner, b);
                        if (item != null)
                            ((data.PBLoginActivity)obj_outer).base_activity = item;
                    }
                    break;
                case 11:
                    if (a == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // repeated PBLootReward rewards: 11
                    {
                        var sub_list_outer = ((data.PBLoginActivity)a).rewards;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<data.PBLootReward>();
                        // Consecutive field-11 entries are consumed here in one pass. A field-11
                        // entry that appears later, after a different field, re-enters this case
                        // and appends to the same list.
                        int field_inner = b.FieldNumber;
                        do
                        {
                            var sub_sub_ele_outer = sub_list_outer;
                            SubItemToken token_inner = ProtoReader.StartSubItem(b);
                            var inner_tmpval = (data.PBLootReward)ReadPBLootReward(null, b);
                            ProtoReader.EndSubItem(token_inner, b);
                            sub_sub_ele_outer.Add(inner_tmpval);

                        } while (b.TryReadFieldHeader(field_inner));
                   	}
                    break;
                case 12:
                    if (a == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // repeated string reward_descs: 12
                    {
                        var sub_list_outer = ((data.PBLoginActivity)a).reward_descs;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<string>();
                        // Only the unpacked form is handled for strings, since length-delimited is
                        // already the encoding of a single string.
                        int num3 = b.FieldNumber;
                        do
                        {
                            // Order is kept as on the wire, and duplicates are kept.
                            sub_list_outer.Add(b.ReadString());
                        }
                        while (b.TryReadFieldHeader(num3));
                   	}
                    break;
                case 21:
                    if (a == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // repeated PBLoginActivityInfo infos: 21
                    {
                        var sub_list_outer = ((data.PBLoginActivity)a).infos;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<data.PBLoginActivityInfo>();
                        // Each info element is read into a fresh instance and appended in wire
                        // order.
                        int field_inner = b.FieldNumber;
                        do
                        {
                            var sub_sub_ele_outer = sub_list_outer;
                            SubItemToken token_inner = ProtoReader.StartSubItem(b);
                            var inner_tmpval = (data.PBLoginActivityInfo)ReadPBLoginActivityInfo(null, b);
                            ProtoReader.EndSubItem(token_inner, b);
                            sub_sub_ele_outer.Add(inner_tmpval);

                        } while (b.TryReadFieldHeader(field_inner));
                   	}
                    break;
                case 31:
                    if (a == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // repeated PBLoginActivityRewards role_rewards: 31
                    {
                        var sub_list_outer = ((data.PBLoginActivity)a).role_rewards;
                        if (sub_list_outer == null)
                            sub_list_outer = new System.Collections.Generic.List<data.PBLoginActivityRewards>();
                        // Each role_rewards element is read into a fresh instance and appended in
                        // wire order.
                        int field_inner = b.FieldNumber;
                        do
                        {
                            var sub_sub_ele_outer = sub_list_outer;
                            SubItemToken token_inner = ProtoReader.StartSubItem(b);
                            var inner_tmpval = (data.PBLoginActivityRewards)ReadPBLoginActivityRewards(null, b);
                            ProtoReader.EndSubItem(token_inner, b);
                            sub_sub_ele_outer.Add(inner_tmpval);

                        } while (b.TryReadFieldHeader(field_inner));
                   	}
                    break;
                default:
                    if (a == null) {
                        data.PBLoginActivity obj_outer = new data.PBLoginActivity();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    b.AppendExtensionData((data.PBLoginActivity)a);
                    break;
            }
        }
        if (a == null) {
            data.PBLoginActivity obj_outer = new data.PBLoginActivity();
            ProtoReader.NoteObject(obj_outer, b);
            a = obj_outer;
        }
        return a;
    }


    protected static void WritePBLoginActivityInfo(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBLoginActivityInfo))
            ThrowUnexpectedSubtype(typeof(data.PBLoginActivityInfo), a.GetType());
        data.PBLoginActivityInfo typedObject = ((data.PBLoginActivityInfo)a);
        // optional uint32 role_id: 1
        var role_id = typedObject.role_id;
        // role_id 0 is indistinguishable from an absent role_id after a round trip.
        if (role_id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(role_id, b);
        }
        // optional uint32 login_days: 2
        var login_days = typedObject.login_days;
        if (login_days != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(login_days, b);
        }
        // optional uint32 last_timestamp: 3
        var last_timestamp = typedObject.last_timestamp;
        // last_timestamp is held as a uint32, so a value that does not fit cannot be represented.
        // A value of 0 is omitted entirely.
        if (last_timestamp != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteUInt32(last_timestamp, b);
        }
        ProtoWriter.AppendExtensionData(typedObject, b);
    }
    protected static object ReadPBLoginActivityInfo(object a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null) {
                        data.PBLoginActivityInfo obj_outer = new data.PBLoginActivityInfo();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 role_id: 1
                    {
                        var role_id = b.ReadUInt32();
                        data.PBLoginActivityInfo obj_outer = ((data.PBLoginActivityInfo)a);
                        obj_outer.role_id = role_id;
                    }
                    break;
                case 2:
                    if (a == null) {
                        data.PBLoginActivityInfo obj_outer = new data.PBLoginActivityInfo();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 login_days: 2
                    {
                        var login_days = b.ReadUInt32();
                        data.PBLoginActivityInfo obj_outer = ((data.PBLoginActivityInfo)a);
                        obj_outer.login_days = login_days;
                    }
                    break;
                case 3:
                    if (a == null) {
                        data.PBLoginActivityInfo obj_outer = new data.PBLoginActivityInfo();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    // optional uint32 last_timestamp: 3
                    {
                        // The value is stored exactly as read, with no conversion or range check.
                        var last_timestamp = b.ReadUInt32();
                        data.PBLoginActivityInfo obj_outer = ((data.PBLoginActivityInfo)a);
                        obj_outer.last_timestamp = last_timestamp;
                    }
                    break;
                default:
                    if (a == null) {
                        data.PBLoginActivityInfo obj_outer = new data.PBLoginActivityInfo();
                        ProtoReader.NoteObject(obj_outer, b);
                        a = obj_outer;
                    }
                    b.AppendExtensionData((data.PBLoginActivityInfo)a);
                    break;
            }
        }
        if (a == null) {
            data.PBLoginActivityInfo obj_outer = new data.PBLoginActivityInfo();
            ProtoReader.NoteObject(obj_outer, b);
            a = obj_outer;
        }
        return a;
    }


    protected static void WritePBLoginActivityRewards(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(data.PBLoginActivityRewards))
            ThrowUnexpectedSubtype(typeof(data.PBLoginActivityRewards), a.GetType());
        data.PBLoginActivityRewards typedObject = ((data.PBLoginActivityRewards)a);
        // optional uint32 role_id: 1
        var role_id = typedObject.role_id;
        // The same zero-skipping rule as the other scalar fields applies to role_id.
        if (role_id != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(role_id, b);
        }
        // repeated PBLootReward rewards: 2
        {
            var rewards = typedObject.rewards;
            if (rewards != null) {
                var sub_list_outer = rewards;
                // Each reward is written as its own length-prefixed field-2 entry, in list order.
                foreach (var inner_tmpval in sub_list_outer)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    SubItemToken token_inner = ProtoWriter.StartSubItem(inner_tmpval, b);
                    WritePBLootReward(inner_tmpval, b);
                    ProtoWriter.EndSubItem(token_inner, b);
                }
            }
       	}
        // Unknown fields from an earlier read are appended last.
        ProtoWriter.AppendExtensionData(typedObject, b);
    }
}
