/*
 * Converts several game data message types to and from the protobuf binary format, as static
 * Write/Read pairs inside a protobuf-net TypeModel. Each writer checks for the exact type, emits
 * known fields as tagged values in ascending field-number order, leaves out zero scalars and null
 * references, and ends with any extension data it holds. Each reader walks field headers until the
 * enclosing message ends, creates its target on the first field it sees, and stores fields it does
 * not recognise as extension data. Nested messages and repeated messages are written and read by
 * calling the sibling method for the inner type between StartSubItem and EndSubItem, so the length
 * prefixes stay correct.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

using data;
    public sealed partial class EmpriseSerializer : TypeModel {
        /// <summary>
        /// Reads the current message into a PBTemplateItem, or creates one when obj is null, and
        /// returns it. A non-null obj is filled in place, which merges the incoming fields into the
        /// existing values. ReadFieldHeader returns 0 at the end of the enclosing sub-item or
        /// stream, so the caller sets the message boundary by how it positions the reader.
        /// </summary>
        protected static object ReadPBTemplateItem(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // Field 1 sets template_id and field 2 sets num, both read as uints. A field that
            // occurs more than once overwrites the earlier value, so the last occurrence wins.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        // The instance is created only when a field actually arrives. NoteObject
                        // registers it with the reader straight away so protobuf-net's reference
                        // tracking knows about it before any further reads.
                        if (obj == null) {
                            PBTemplateItem var = new PBTemplateItem();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTemplateItem)obj).template_id = source.ReadUInt32();
                        break;
                    case 2:
                        if (obj == null) {
                            PBTemplateItem var = new PBTemplateItem();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTemplateItem)obj).num = source.ReadUInt32();
                        break;
                    default:
                        if (obj == null) {
                            PBTemplateItem var = new PBTemplateItem();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        // Unknown field numbers are kept rather than dropped. AppendExtensionData
                        // stores the raw field on the object, and a writer that calls
                        // ProtoWriter.AppendExtensionData emits it again, so fields from a newer
                        // schema survive a read-then-write round trip.
                        source.AppendExtensionData((PBTemplateItem)obj);
                        break;
                }
            }
            // Reached when the message contained no fields at all, such as a zero-length sub-item.
            // Creating the instance here means the method never returns null.
            if (obj == null) {
                PBTemplateItem var = new PBTemplateItem();
                global::ProtoBuf.ProtoReader.NoteObject(var, source);
                obj = var;
            }
            return obj;
        }

        /// <summary>
        /// Writes the two uint fields of a PBTemplateItemLootAward, then its extension data. When
        /// the object is nested, the caller must already have written the field header and opened
        /// the sub-item.
        /// </summary>
        protected static void WritePBTemplateItemLootAward(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A subclass instance is rejected through
            // ThrowUnexpectedSubtype instead of being written with this layout, which would
            // silently drop its extra members.
            if (obj.GetType() != typeof(PBTemplateItemLootAward)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PBTemplateItemLootAward), obj.GetType());
            }
            PBTemplateItemLootAward _sobj = obj as PBTemplateItemLootAward;
            uint property_template_id = _sobj.template_id;
            // Zero counts as absent, so a 0 value writes no bytes. The reader leaves a missing
            // field at its default of 0, so the value still round-trips. Example: template_id 7
            // and num 0 produce only tag byte 0x08 ((1 << 3) | 0) followed by varint 0x07.
            if (property_template_id != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_template_id, dest);
            }
            uint property_num = _sobj.num;
            if (property_num != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_num, dest);
            }
            // Extension data is written after the known fields, so whatever the reader's default
            // branch captured is emitted again.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)_sobj, dest);
        }

        /// <summary>
        /// Reads a PBTemplateItemLootAward that WritePBTemplateItemLootAward produced: field 1 goes
        /// to template_id and field 2 to num. Fields are assigned in the order they arrive, so the
        /// method does not rely on the writer's ordering.
        /// </summary>
        protected static object ReadPBTemplateItemLootAward(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) {
                            PBTemplateItemLootAward var = new PBTemplateItemLootAward();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTemplateItemLootAward)obj).template_id = source.ReadUInt32();
                        break;
                    case 2:
                        if (obj == null) {
                            PBTemplateItemLootAward var = new PBTemplateItemLootAward();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTemplateItemLootAward)obj).num = source.ReadUInt32();
                        break;
                    default:
                        if (obj == null) {
                            PBTemplateItemLootAward var = new PBTemplateItemLootAward();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        source.AppendExtensionData((PBTemplateItemLootAward)obj);
                        break;
                }
            }
            if (obj == null) {
                PBTemplateItemLootAward var = new PBTemplateItemLootAward();
                global::ProtoBuf.ProtoReader.NoteObject(var, source);
                obj = var;
            }
            return obj;
        }

        /// <summary>
        /// Writes id, current_val, last_recover_timestamp and max_val as varint fields 1 to 4,
        /// leaving out each one that is zero. Example: id 3, current_val 0, last_recover_timestamp
        /// 0 and max_val 10 produce only 0x08 0x03 and 0x20 0x0A. Reading those bytes back leaves
        /// current_val and last_recover_timestamp at 0.
        /// </summary>
        protected static void WritePBTimedRoleVar(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(PBTimedRoleVar)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PBTimedRoleVar), obj.GetType());
            }
            PBTimedRoleVar _sobj = obj as PBTimedRoleVar;
            uint property_id = _sobj.id;
            if (property_id != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_id, dest);
            }
            uint property_current_val = _sobj.current_val;
            if (property_current_val != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_current_val, dest);
            }
            uint property_last_recover_timestamp = _sobj.last_recover_timestamp;
            if (property_last_recover_timestamp != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_last_recover_timestamp, dest);
            }
            uint property_max_val = _sobj.max_val;
            if (property_max_val != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_max_val, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)_sobj, dest);
        }

        /// <summary>
        /// Reads fields 1 to 4 back into the four PBTimedRoleVar properties, creating the object on
        /// the first field when obj is null.
        /// </summary>
        protected static object ReadPBTimedRoleVar(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader also records the field's wire type. ReadUInt32 then decodes
            // according to that wire type, so the varints written by WritePBTimedRoleVar are read
            // back as varints.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) {
                            PBTimedRoleVar var = new PBTimedRoleVar();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTimedRoleVar)obj).id = source.ReadUInt32();
                        break;
                    case 2:
                        if (obj == null) {
                            PBTimedRoleVar var = new PBTimedRoleVar();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTimedRoleVar)obj).current_val = source.ReadUInt32();
                        break;
                    case 3:
                        if (obj == null) {
                            PBTimedRoleVar var = new PBTimedRoleVar();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTimedRoleVar)obj).last_recover_timestamp = source.ReadUInt32();
                        break;
                    case 4:
                        if (obj == null) {
                            PBTimedRoleVar var = new PBTimedRoleVar();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTimedRoleVar)obj).max_val = source.ReadUInt32();
                        break;
                    default:
                        if (obj == null) {
                            PBTimedRoleVar var = new PBTimedRoleVar();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        source.AppendExtensionData((PBTimedRoleVar)obj);
                        break;
                }
            }
            // A PBTimedRoleVar with every property at 0 is written as no bytes at all (apart from
            // extension data), and this branch turns such an empty message back into a new
            // instance with all four values at 0.
            if (obj == null) {
                PBTimedRoleVar var = new PBTimedRoleVar();
                global::ProtoBuf.ProtoReader.NoteObject(var, source);
                obj = var;
            }
            return obj;
        }

        /// <summary>
        /// Writes each entry of infos as its own field 1 record with wire type String
        /// (length-delimited), using WritePBSingleTimingRewardInfo for the body. A null list and an
        /// empty list both write nothing, so a reader cannot tell them apart.
        /// </summary>
        protected static void WritePBTimingRewardInfo(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(PBTimingRewardInfo)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PBTimingRewardInfo), obj.GetType());
            }
            PBTimingRewardInfo _sobj = obj as PBTimingRewardInfo;
            List<PBSingleTimingRewardInfo> property_infos = _sobj.infos;
            if (property_infos != null) {
                List<PBSingleTimingRewardInfo> var = property_infos;
                foreach (var _item in var) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested write so the writer can
                    // produce the length prefix that a String wire-type field needs. The token
                    // returned here must be passed to the matching EndSubItem.
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(_item, dest);
                    WritePBSingleTimingRewardInfo(_item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)_sobj, dest);
        }

        /// <summary>
        /// Reads a PBTimingRewardInfo whose only known field is the repeated sub-message field 1.
        /// Any other field goes to extension data.
        /// </summary>
        protected static object ReadPBTimingRewardInfo(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) {
                            PBTimingRewardInfo var = new PBTimingRewardInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        List<PBSingleTimingRewardInfo> collection = ((PBTimingRewardInfo)obj).infos;
                        if (collection == null) {
                            collection = new List<PBSingleTimingRewardInfo>();
                        }
                        // The current field number is saved so that TryReadFieldHeader continues
                        // the loop only while the next header is again field 1. Consecutive
                        // records are consumed in one pass. A header with a different number is
                        // not consumed, which leaves it for the outer switch.
                        int num_count = source.FieldNumber;
                        do {
                            List<PBSingleTimingRewardInfo> var = collection;
                            PBSingleTimingRewardInfo _item;
                            // Each element is a length-delimited sub-message. StartSubItem limits
                            // the reader to that element's bytes, so the nested reader's header
                            // loop stops at the element's end. Null is passed so that no existing
                            // instance is handed in for merging.
                            var token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            _item = (PBSingleTimingRewardInfo)ReadPBSingleTimingRewardInfo(null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
                            var.Add(_item);
                        }
                        while (source.TryReadFieldHeader(num_count));
                        break;
                    default:
                        if (obj == null) {
                            PBTimingRewardInfo var = new PBTimingRewardInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        source.AppendExtensionData((PBTimingRewardInfo)obj);
                        break;
                }
            }
            if (obj == null) {
                PBTimingRewardInfo var = new PBTimingRewardInfo();
                global::ProtoBuf.ProtoReader.NoteObject(var, source);
                obj = var;
            }
            return obj;
        }

        /// <summary>
        /// Writes a timed sale: goods_id, begin_timestamp, end_timestamp, num_limit, fake_price and
        /// price as varint fields 1 and 3 to 7, each left out when zero. goods is written as a
        /// nested PBLootReward in field 2 and bought_roles as repeated field 100.
        /// </summary>
        protected static void WritePBTimingSale(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(PBTimingSale)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PBTimingSale), obj.GetType());
            }
            PBTimingSale _sobj = obj as PBTimingSale;
            uint property_goods_id = _sobj.goods_id;
            if (property_goods_id != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_goods_id, dest);
            }
            var _lref_goods = _sobj.goods;
            // A null goods writes no field 2 at all. A non-null goods is always written as a
            // header plus length prefix, even if WritePBLootReward adds no bytes to the body.
            if (_lref_goods != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(_lref_goods, dest);
                WritePBLootReward(_lref_goods, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            uint property_begin_timestamp = _sobj.begin_timestamp;
            if (property_begin_timestamp != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_begin_timestamp, dest);
            }
            uint property_end_timestamp = _sobj.end_timestamp;
            if (property_end_timestamp != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_end_timestamp, dest);
            }
            uint property_num_limit = _sobj.num_limit;
            if (property_num_limit != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_num_limit, dest);
            }
            uint property_fake_price = _sobj.fake_price;
            if (property_fake_price != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_fake_price, dest);
            }
            uint property_price = _sobj.price;
            if (property_price != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_price, dest);
            }
            List<uint> property_bought_roles = _sobj.bought_roles;
            if (property_bought_roles != null) {
                List<uint> var = property_bought_roles;
                // Each role id gets its own field 100 header (the unpacked form). Zeros in the
                // list are not filtered out, so a role id of 0 is written and read back. Field 100
                // needs a two-byte tag: (100 << 3) | 0 = 800, which as a varint is 0xA0 0x06.
                foreach (var _item in var) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(_item, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)_sobj, dest);
        }

        /// <summary>
        /// Reads a PBTimingSale. Scalar fields 1 and 3 to 7 are plain assignments, field 2 is a
        /// nested merge, and field 100 accepts both encodings of a repeated uint.
        /// </summary>
        protected static object ReadPBTimingSale(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) {
                            PBTimingSale var = new PBTimingSale();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTimingSale)obj).goods_id = source.ReadUInt32();
                        break;
                    case 2:
                        if (obj == null) {
                            PBTimingSale var = new PBTimingSale();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        // goods is merged rather than replaced. The existing PBLootReward, if
                        // there is one, is handed to ReadPBLootReward, so a second field 2 in the
                        // same message updates the same object, following protobuf's merge rule
                        // for embedded messages.
                        var _objref_goods = ((PBTimingSale)obj).goods;
                        var _doref_goods = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var _lref_goods = (PBLootReward)ReadPBLootReward(_objref_goods, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(_doref_goods, source);
                        // Assigning the result back covers the case where goods was null and a new
                        // instance came back from the nested read.
                        if(_lref_goods != null) {
                            ((PBTimingSale)obj).goods = _lref_goods;
                        }
                        break;
                    case 3:
                        if (obj == null) {
                            PBTimingSale var = new PBTimingSale();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTimingSale)obj).begin_timestamp = source.ReadUInt32();
                        break;
                    case 4:
                        if (obj == null) {
                            PBTimingSale var = new PBTimingSale();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTimingSale)obj).end_timestamp = source.ReadUInt32();
                        break;
                    case 5:
                        if (obj == null) {
                            PBTimingSale var = new PBTimingSale();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTimingSale)obj).num_limit = source.ReadUInt32();
                        break;
                    case 6:
                        if (obj == null) {
                            PBTimingSale var = new PBTimingSale();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTimingSale)obj).fake_price = source.ReadUInt32();
                        break;
                    case 7:
                        if (obj == null) {
                            PBTimingSale var = new PBTimingSale();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBTimingSale)obj).price = source.ReadUInt32();
                        break;
                    case 100:
                        if (obj == null) {
                            PBTimingSale var = new PBTimingSale();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        List<uint> lido_collection = ((PBTimingSale)obj).bought_roles;
                        if (lido_collection == null) {
                            lido_collection = new List<uint>();
                        }
                        // Repeated uints can arrive in two encodings. The first is separate varint
                        // fields, which is what WritePBTimingSale emits. The second is one packed
                        // field with wire type String whose body is a run of varints. This check
                        // chooses the path.
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            // In the unpacked path, each header carries one value, and the loop
                            // continues while the next header is field 100 again.
                            int num_count = source.FieldNumber;
                            do {
                                lido_collection.Add(source.ReadUInt32());
                            }
                            while (source.TryReadFieldHeader(num_count));
                        } else {
                            // In the packed path, HasSubValue returns true while bytes remain
                            // inside the sub-item, so varints are read until the length prefix is
                            // used up. Example: a body of 0x01 0x02 0x96 0x01 yields 1, 2 and 150.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                lido_collection.Add(source.ReadUInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        break;
                    default:
                        if (obj == null) {
                            PBTimingSale var = new PBTimingSale();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        source.AppendExtensionData((PBTimingSale)obj);
                        break;
                }
            }
            if (obj == null) {
                PBTimingSale var = new PBTimingSale();
                global::ProtoBuf.ProtoReader.NoteObject(var, source);
                obj = var;
            }
            return obj;
        }

        /// <summary>
        /// Writes each PBTimingSale in timing_sales as a length-delimited field 1, with
        /// WritePBTimingSale producing the body. Each sale's own fields, including its nested goods
        /// and its field 100 entries, therefore sit inside that element's length prefix.
        /// </summary>
        protected static void WritePBTimingSaleListDB(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(PBTimingSaleListDB)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PBTimingSaleListDB), obj.GetType());
            }
            PBTimingSaleListDB _sobj = obj as PBTimingSaleListDB;
            List<PBTimingSale> property_timing_sales = _sobj.timing_sales;
            if (property_timing_sales != null) {
                List<PBTimingSale> var = property_timing_sales;
                // Entries must be non-null, because WritePBTimingSale starts by calling GetType on
                // the item it receives.
                foreach (var _item in var) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(_item, dest);
                    WritePBTimingSale(_item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)_sobj, dest);
        }

        /// <summary>
        /// Reads the repeated field 1 of a PBTimingSaleListDB. The loop and sub-item handling are
        /// the same as in ReadPBTimingRewardInfo, but with PBTimingSale elements.
        /// </summary>
        protected static object ReadPBTimingSaleListDB(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) {
                            PBTimingSaleListDB var = new PBTimingSaleListDB();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        List<PBTimingSale> collection = ((PBTimingSaleListDB)obj).timing_sales;
                        if (collection == null) {
                            collection = new List<PBTimingSale>();
                        }
                        int num_count = source.FieldNumber;
                        do {
                            List<PBTimingSale> var = collection;
                            PBTimingSale _item;
                            var token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element is read with a null target, so ReadPBTimingSale creates
                            // a new PBTimingSale for every element and two list entries are never
                            // merged together.
                            _item = (PBTimingSale)ReadPBTimingSale(null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
                            var.Add(_item);
                        }
                        while (source.TryReadFieldHeader(num_count));
                        break;
                    default:
                        if (obj == null) {
                            PBTimingSaleListDB var = new PBTimingSaleListDB();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        source.AppendExtensionData((PBTimingSaleListDB)obj);
                        break;
                }
            }
            // An input with no fields, such as a zero-length stream, still produces an empty
            // PBTimingSaleListDB rather than null.
            if (obj == null) {
                PBTimingSaleListDB var = new PBTimingSaleListDB();
                global::ProtoBuf.ProtoReader.NoteObject(var, source);
                obj = var;
            }
            return obj;
        }

        /// <summary>
        /// Writes title_id as an unpacked repeated field 1, one varint header per id, and does not
        /// skip zeros. Example: ids 4 and 9 become 0x08 0x04 0x08 0x09.
        /// </summary>
        protected static void WritePBTitles(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(PBTitles)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PBTitles), obj.GetType());
            }
            PBTitles _sobj = obj as PBTitles;
            List<uint> property_title_id = _sobj.title_id;
            if (property_title_id != null) {
                List<uint> var = property_title_id;
                foreach (var _item in var) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(_item, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)_sobj, dest);
        }

        /// <summary>
        /// Reads title_id using the same two-way repeated-uint decoding as bought_roles in
        /// ReadPBTimingSale, but on field 1.
        /// </summary>
        protected static object ReadPBTitles(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) {
                            PBTitles var = new PBTitles();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        List<uint> lido_collection = ((PBTitles)obj).title_id;
                        if (lido_collection == null) {
                            lido_collection = new List<uint>();
                        }
                        // WireType comes from the header just read. Any wire type other than
                        // String is read as one element per header.
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            int num_count = source.FieldNumber;
                            do {
                                lido_collection.Add(source.ReadUInt32());
                            }
                            while (source.TryReadFieldHeader(num_count));
                        } else {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Example of the packed form: tag 0x0A, length 2, then 0x04 0x09
                            // yields the same ids 4 and 9 as the unpacked bytes that WritePBTitles
                            // emits.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                lido_collection.Add(source.ReadUInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        break;
                    default:
                        if (obj == null) {
                            PBTitles var = new PBTitles();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        source.AppendExtensionData((PBTitles)obj);
                        break;
                }
            }
            if (obj == null) {
                PBTitles var = new PBTitles();
                global::ProtoBuf.ProtoReader.NoteObject(var, source);
                obj = var;
            }
            return obj;
        }

        /// <summary>
        /// Writes first and second as varint fields 1 and 2, leaving out zeros. The pair (0, 0)
        /// produces no bytes other than any extension data.
        /// </summary>
        protected static void WritePBUIntPair(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(PBUIntPair)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PBUIntPair), obj.GetType());
            }
            PBUIntPair _sobj = obj as PBUIntPair;
            uint property_first = _sobj.first;
            if (property_first != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_first, dest);
            }
            uint property_second = _sobj.second;
            if (property_second != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_second, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)_sobj, dest);
        }

        /// <summary>
        /// Because zeros are never written, a missing field reads back as 0. Example: the pair (5,
        /// 0) is sent as the single field 0x08 0x05 and is read back as first 5 and second 0.
        /// </summary>
        protected static object ReadPBUIntPair(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) {
                            PBUIntPair var = new PBUIntPair();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBUIntPair)obj).first = source.ReadUInt32();
                        break;
                    case 2:
                        if (obj == null) {
                            PBUIntPair var = new PBUIntPair();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBUIntPair)obj).second = source.ReadUInt32();
                        break;
                    default:
                        if (obj == null) {
                            PBUIntPair var = new PBUIntPair();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        source.AppendExtensionData((PBUIntPair)obj);
                        break;
                }
            }
            if (obj == null) {
                PBUIntPair var = new PBUIntPair();
                global::ProtoBuf.ProtoReader.NoteObject(var, source);
                obj = var;
            }
            return obj;
        }

        /// <summary>
        /// Writes server_id, server_init_time and id as varint fields 1 to 3. Each is a uint, so a
        /// value takes at most five varint bytes (4294967295 needs all five), and 0 takes none
        /// because it is skipped.
        /// </summary>
        protected static void WritePBUniqueId(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(PBUniqueId)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PBUniqueId), obj.GetType());
            }
            PBUniqueId _sobj = obj as PBUniqueId;
            uint property_server_id = _sobj.server_id;
            if (property_server_id != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_server_id, dest);
            }
            uint property_server_init_time = _sobj.server_init_time;
            if (property_server_init_time != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_server_init_time, dest);
            }
            uint property_id = _sobj.id;
            if (property_id != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_id, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)_sobj, dest);
        }

        /// <summary>
        /// Reads the three uint fields of a PBUniqueId. If no fields are present, the result is a
        /// new instance with all three at 0, created by the check after the loop.
        /// </summary>
        protected static object ReadPBUniqueId(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) {
                            PBUniqueId var = new PBUniqueId();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBUniqueId)obj).server_id = source.ReadUInt32();
                        break;
                    case 2:
                        if (obj == null) {
                            PBUniqueId var = new PBUniqueId();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBUniqueId)obj).server_init_time = source.ReadUInt32();
                        break;
                    case 3:
                        if (obj == null) {
                            PBUniqueId var = new PBUniqueId();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBUniqueId)obj).id = source.ReadUInt32();
                        break;
                    default:
                        if (obj == null) {
                            PBUniqueId var = new PBUniqueId();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        source.AppendExtensionData((PBUniqueId)obj);
                        break;
                }
            }
            if (obj == null) {
                PBUniqueId var = new PBUniqueId();
                global::ProtoBuf.ProtoReader.NoteObject(var, source);
                obj = var;
            }
            return obj;
        }

        /// <summary>
        /// Writes type as varint field 1 and the nested PBUniqueId held in id as length-delimited
        /// field 2, using WritePBUniqueId for the body. A null id writes no field 2.
        /// </summary>
        protected static void WritePBUniqueIdPair(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(PBUniqueIdPair)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PBUniqueIdPair), obj.GetType());
            }
            PBUniqueIdPair _sobj = obj as PBUniqueIdPair;
            uint property_type = _sobj.type;
            if (property_type != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_type, dest);
            }
            var _lref_id = _sobj.id;
            if (_lref_id != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // Example with no extension data on either object: type 2 and id {server_id 1,
                // server_init_time 0, id 5} produce 0x08 0x02, then tag 0x12, length 0x04, and the
                // body 0x08 0x01 0x18 0x05.
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(_lref_id, dest);
                WritePBUniqueId(_lref_id, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)_sobj, dest);
        }

        /// <summary>
        /// Reads a PBUniqueIdPair. Field 1 is a plain assignment and field 2 is merged into the
        /// existing nested PBUniqueId.
        /// </summary>
        protected static object ReadPBUniqueIdPair(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) {
                            PBUniqueIdPair var = new PBUniqueIdPair();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        ((PBUniqueIdPair)obj).type = source.ReadUInt32();
                        break;
                    case 2:
                        if (obj == null) {
                            PBUniqueIdPair var = new PBUniqueIdPair();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        // The current id is passed to ReadPBUniqueId, so a repeated field 2 merges
                        // into the same PBUniqueId. ReadPBUniqueId never returns null, so id is
                        // always set once this branch runs.
                        var _objref_id = ((PBUniqueIdPair)obj).id;
                        var _doref_id = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var _lref_id = (PBUniqueId)ReadPBUniqueId(_objref_id, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(_doref_id, source);
                        if(_lref_id != null) {
                            ((PBUniqueIdPair)obj).id = _lref_id;
                        }
                        break;
                    default:
                        if (obj == null) {
                            PBUniqueIdPair var = new PBUniqueIdPair();
                            global::ProtoBuf.ProtoReader.NoteObject(var, source);
                            obj = var;
                        }
                        source.AppendExtensionData((PBUniqueIdPair)obj);
                        break;
                }
            }
            // With no fields, the pair comes back as a new instance. Its id is left as the
            // constructor set it, because only field 2 assigns id.
            if (obj == null) {
                PBUniqueIdPair var = new PBUniqueIdPair();
                global::ProtoBuf.ProtoReader.NoteObject(var, source);
                obj = var;
            }
            return obj;
        }

        /// <summary>
        /// Writes role_id and last_timestamp as varint fields 1 and 2, each left out when zero,
        /// followed by any extension data. Like the other writers, it throws through
        /// ThrowUnexpectedSubtype for anything other than an exact PBUseScapegoatBabyInfo.
        /// </summary>
        protected static void WritePBUseScapegoatBabyInfo(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(PBUseScapegoatBabyInfo)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(PBUseScapegoatBabyInfo), obj.GetType());
            }
            PBUseScapegoatBabyInfo _sobj = obj as PBUseScapegoatBabyInfo;
            uint property_role_id = _sobj.role_id;
            if (property_role_id != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // Example: role_id 300 is written as tag 0x08 followed by the two varint bytes
                // 0xAC 0x02, because 300 needs more than seven bits.
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_role_id, dest);
            }
            uint property_last_timestamp = _sobj.last_timestamp;
            if (property_last_timestamp != default(uint)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(property_last_timestamp, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)_sobj, dest);
        }
    }
