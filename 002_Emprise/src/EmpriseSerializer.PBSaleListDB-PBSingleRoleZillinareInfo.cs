/*
 * Converts several game data records to and from the protobuf wire format: sale lists, school
 * challenge info, sign-in state and its rewards, single activity info, grow-gift progress, and
 * role "Zillinare" info with its fight cooldowns. Each record has a Write method and a Read
 * method. A Write method checks the exact runtime type and emits only fields that differ from
 * their default (zero, false or null). It then appends any unknown fields stored on the object. A
 * Read method loops over field headers and dispatches on the field number, creating the target
 * object the first time it needs it. Nested records are bracketed as sub-items, and each parent
 * calls the matching child method (for example WritePBSale, ReadPBHero,
 * ReadPBSingleRoleZillinareSpot), so one message tree is walked recursively through these methods.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes a PBSaleListDB as field 1 (one entry per sale) and field 10 (last_goods_id),
    /// followed by any retained unknown fields. obj must not be null, because GetType is called on
    /// it first.
    /// </summary>
    protected static  void WritePBSaleListDB(Object obj, ProtoBuf.ProtoWriter writer) {
        // The comparison is on the exact type, so a subclass instance is rejected through
        // ThrowUnexpectedSubtype instead of being written with only the base fields.
        if (obj.GetType() != typeof(data.PBSaleListDB)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSaleListDB),obj.GetType());
        }
        data.PBSaleListDB a_PBSaleListDB = obj as data.PBSaleListDB;
        {
            List<data.PBSale> sales = a_PBSaleListDB.sales;
            // A null list writes nothing, and so does an empty one, so a reader cannot tell the
            // two apart and sees no field 1 at all.
            if (sales!=null) {
                List<data.PBSale> sales_enu = sales;
                foreach (data.PBSale sales_elem in sales_enu) {
                    // Each element gets its own header, which makes the list a repeated
                    // length-delimited field. The header byte for field 1 with wire type String is
                    // (1 << 3) | 2 = 10.
                    ProtoWriter.WriteFieldHeader(1, WireType.String,writer);
                    // The token brackets the nested PBSale so the writer can produce the length
                    // prefix that goes in front of its bytes. EndSubItem must receive this same
                    // token after WritePBSale returns.
                    SubItemToken sales_token = ProtoWriter.StartSubItem(sales_elem,writer);
                    WritePBSale(sales_elem,writer);
                    ProtoWriter.EndSubItem(sales_token,writer);
                }
            }
        }
        {
            UInt32 last_goods_id = a_PBSaleListDB.last_goods_id;
            // Zero is the protobuf default and is skipped. For example, last_goods_id = 300 writes
            // header (10 << 3) | 0 = 80, then varint bytes 0xAC 0x02. A value of 0 writes nothing,
            // and reading it back leaves the field at 0.
            if (last_goods_id!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(last_goods_id,writer);
            }
        }
        // Writes any fields that were kept on the object as extension data by an earlier read.
        // This lets fields this code does not know survive a read-then-write round trip, placed
        // after the known fields.
        ProtoWriter.AppendExtensionData(a_PBSaleListDB,writer);
    }

    /// <summary>
    /// Reads a sale list. The object in obj is filled in when one is passed; otherwise a new one is
    /// created.
    /// </summary>
    protected static  object ReadPBSaleListDB(Object obj, ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader returns the next field number, or a non-positive value at the end of the
        // current message or sub-item, which ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        // The object is created lazily, at the first field that needs it, and then
                        // registered with the reader through NoteObject. The same guard appears in
                        // every case so that any field can arrive first.
                        if (obj == null) {
                            obj = new data.PBSaleListDB();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        List<data.PBSale> sales = ((data.PBSaleListDB)obj).sales;
                        if (sales == null) {
                            sales = new List<data.PBSale>();
                        }
                        int fieldNumber_sales;
                        // The field number is captured here so the loop below keeps consuming
                        // entries only while the following header repeats this same number.
                        fieldNumber_sales = reader.FieldNumber;
                        // A do-while is used because the header for the first entry has already
                        // been read by the outer loop. TryReadFieldHeader then consumes each
                        // directly following header for field 1, so a run of sales is read in one
                        // pass.
                        do {
                            List<data.PBSale> sales_collection = sales;
                            SubItemToken sales_token = ProtoReader.StartSubItem(reader);
                            // Passing null makes ReadPBSale create a fresh PBSale for every entry
                            // instead of merging entries into one object.
                            data.PBSale sales_instance = (data.PBSale)ReadPBSale(null,reader);
                            ProtoReader.EndSubItem(sales_token,reader);
                            sales_collection.Add(sales_instance);
                        } while (reader.TryReadFieldHeader(fieldNumber_sales));
                    }
                    continue;
                case 10: {
                        if (obj == null) {
                            obj = new data.PBSaleListDB();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSaleListDB)obj).last_goods_id = reader.ReadUInt32();
                    }
                    continue;
                // Field numbers other than 1 and 10 are not dropped. They are stored on the object
                // as extension data, which WritePBSaleListDB appends back on output.
                default: {
                        if (obj == null) {
                            obj = new data.PBSaleListDB();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        reader.AppendExtensionData((IExtensible)obj);
                    }
                    continue;
            }
        }
        // Input with no fields still produces a new, registered PBSaleListDB with default values,
        // so the method does not return null.
        if (obj == null) {
            obj = new data.PBSaleListDB();
            ProtoReader.NoteObject(obj,reader);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a PBSchoolChallengeInfo as field 1, next_reset_timestamp (varint, skipped when
    /// 0), and repeated field 2 (one nested PBSingleSchoolChallengeInfo per entry), then any
    /// retained unknown fields.
    /// </summary>
    protected static  void WritePBSchoolChallengeInfo(Object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSchoolChallengeInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSchoolChallengeInfo),obj.GetType());
        }
        data.PBSchoolChallengeInfo a_PBSchoolChallengeInfo = obj as data.PBSchoolChallengeInfo;
        {
            UInt32 next_reset_timestamp = a_PBSchoolChallengeInfo.next_reset_timestamp;
            // A timestamp of 0 is treated as unset and not written, so it reads back as 0.
            if (next_reset_timestamp!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(next_reset_timestamp,writer);
            }
        }
        {
            List<data.PBSingleSchoolChallengeInfo> info = a_PBSchoolChallengeInfo.info;
            // A null info list writes no field 2.
            if (info!=null) {
                List<data.PBSingleSchoolChallengeInfo> info_enu = info;
                foreach (data.PBSingleSchoolChallengeInfo info_elem in info_enu) {
                    // The header byte for field 2 with wire type String is (2 << 3) | 2 = 18. The
                    // nested record's bytes follow, prefixed by their length.
                    ProtoWriter.WriteFieldHeader(2, WireType.String,writer);
                    SubItemToken info_token = ProtoWriter.StartSubItem(info_elem,writer);
                    WritePBSingleSchoolChallengeInfo(info_elem,writer);
                    ProtoWriter.EndSubItem(info_token,writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSchoolChallengeInfo,writer);
    }

    /// <summary>
    /// Reads fields 1 and 2 of a PBSchoolChallengeInfo until the reader reports the end. Unknown
    /// field numbers go to extension data. An existing obj is filled in place, and a null obj is
    /// replaced with a new instance.
    /// </summary>
    protected static  object ReadPBSchoolChallengeInfo(Object obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (obj == null) {
                            obj = new data.PBSchoolChallengeInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSchoolChallengeInfo)obj).next_reset_timestamp = reader.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (obj == null) {
                            obj = new data.PBSchoolChallengeInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        List<data.PBSingleSchoolChallengeInfo> info = ((data.PBSchoolChallengeInfo)obj).info;
                        if (info == null) {
                            info = new List<data.PBSingleSchoolChallengeInfo>();
                        }
                        int fieldNumber_info;
                        // The current field number is kept so that only directly repeated headers
                        // for field 2 are consumed by the do-while.
                        fieldNumber_info = reader.FieldNumber;
                        do {
                            List<data.PBSingleSchoolChallengeInfo> info_collection = info;
                            SubItemToken info_token = ProtoReader.StartSubItem(reader);
                            // Each entry is decoded into a new PBSingleSchoolChallengeInfo,
                            // because null is passed as the existing object.
                            data.PBSingleSchoolChallengeInfo info_instance = (data.PBSingleSchoolChallengeInfo)ReadPBSingleSchoolChallengeInfo(null,reader);
                            ProtoReader.EndSubItem(info_token,reader);
                            info_collection.Add(info_instance);
                        } while (reader.TryReadFieldHeader(fieldNumber_info));
                    }
                    continue;
                default: {
                        if (obj == null) {
                            obj = new data.PBSchoolChallengeInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        reader.AppendExtensionData((IExtensible)obj);
                    }
                    continue;
            }
        }
        // An empty message still yields a default PBSchoolChallengeInfo.
        if (obj == null) {
            obj = new data.PBSchoolChallengeInfo();
            ProtoReader.NoteObject(obj,reader);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a PBSignIn as month (field 1), days (field 2, repeated varints) and reward_info
    /// (field 3, repeated nested records), followed by retained unknown fields.
    /// </summary>
    protected static  void WritePBSignIn(Object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSignIn)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSignIn),obj.GetType());
        }
        data.PBSignIn a_PBSignIn = obj as data.PBSignIn;
        {
            UInt32 month = a_PBSignIn.month;
            // A month of 0 is skipped like every other default scalar here.
            if (month!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(month,writer);
            }
        }
        {
            List<UInt32> days = a_PBSignIn.days;
            if (days!=null) {
                List<UInt32> days_enu = days;
                // Days are written unpacked, with a separate header before every value. For
                // example, days [1, 2] gives bytes 0x10 0x01 0x10 0x02, where 0x10 = (2 << 3) | 0.
                // A 0 inside the list is still written, because the default-value check applies
                // only to single fields.
                foreach (UInt32 days_elem in days_enu) {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant,writer);
                    ProtoWriter.WriteUInt32(days_elem,writer);
                }
            }
        }
        {
            List<data.PBSignRewardInfo> reward_info = a_PBSignIn.reward_info;
            if (reward_info!=null) {
                List<data.PBSignRewardInfo> reward_info_enu = reward_info;
                foreach (data.PBSignRewardInfo reward_info_elem in reward_info_enu) {
                    // Each reward entry is a length-delimited sub-message under field 3, with
                    // header byte (3 << 3) | 2 = 26.
                    ProtoWriter.WriteFieldHeader(3, WireType.String,writer);
                    SubItemToken reward_info_token = ProtoWriter.StartSubItem(reward_info_elem,writer);
                    WritePBSignRewardInfo(reward_info_elem,writer);
                    ProtoWriter.EndSubItem(reward_info_token,writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSignIn,writer);
    }

    /// <summary>
    /// Reads a PBSignIn. Field 2 is accepted in both the unpacked and the packed form, so data from
    /// writers using either layout decodes into the same days values.
    /// </summary>
    protected static  object ReadPBSignIn(Object obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (obj == null) {
                            obj = new data.PBSignIn();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSignIn)obj).month = reader.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (obj == null) {
                            obj = new data.PBSignIn();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        List<UInt32> days = ((data.PBSignIn)obj).days;
                        if (days == null) {
                            days = new List<UInt32>();
                        }
                        // Any wire type other than String is taken as the unpacked form: single
                        // varints, each with its own header, consumed while the same field number
                        // repeats. The String wire type is handled below as the packed form.
                        if (reader.WireType != WireType.String) {
                            int fieldNumber_days;
                            fieldNumber_days = reader.FieldNumber;
                            do {
                                days.Add(reader.ReadUInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber_days));
                        } else {
                            // In the packed form, one length-delimited block holds consecutive
                            // varints with no headers. The sub-item limits reading to that block.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // HasSubValue reports whether another varint remains inside the
                            // current block. For example, block bytes 0x01 0x02 add 1 and then 2,
                            // and the loop stops when the block's length is used up.
                            while (ProtoReader.HasSubValue(WireType.Variant,reader)) {
                                days.Add(reader.ReadUInt32());
                            }
                            // EndSubItem closes the packed block, so the outer loop resumes with
                            // the next header after it.
                            ProtoReader.EndSubItem(token,reader);
                        }
                    }
                    continue;
                case 3: {
                        if (obj == null) {
                            obj = new data.PBSignIn();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        List<data.PBSignRewardInfo> reward_info = ((data.PBSignIn)obj).reward_info;
                        if (reward_info == null) {
                            reward_info = new List<data.PBSignRewardInfo>();
                        }
                        int fieldNumber_reward_info;
                        fieldNumber_reward_info = reader.FieldNumber;
                        do {
                            List<data.PBSignRewardInfo> reward_info_collection = reward_info;
                            SubItemToken reward_info_token = ProtoReader.StartSubItem(reader);
                            // Each sign reward entry is read as its own new PBSignRewardInfo.
                            data.PBSignRewardInfo reward_info_instance = (data.PBSignRewardInfo)ReadPBSignRewardInfo(null,reader);
                            ProtoReader.EndSubItem(reward_info_token,reader);
                            reward_info_collection.Add(reward_info_instance);
                        } while (reader.TryReadFieldHeader(fieldNumber_reward_info));
                    }
                    continue;
                default: {
                        if (obj == null) {
                            obj = new data.PBSignIn();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        // Unknown fields, including field numbers above 3, are stored on the
                        // object so they can be written out again.
                        reader.AppendExtensionData((IExtensible)obj);
                    }
                    continue;
            }
        }
        // With no fields present, the result is a new default PBSignIn.
        if (obj == null) {
            obj = new data.PBSignIn();
            ProtoReader.NoteObject(obj,reader);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a PBSignRewardInfo as days (field 1), loot_id (field 2) and rewarded (field 3),
    /// then retained unknown fields. Each field is skipped when it holds its default.
    /// </summary>
    protected static  void WritePBSignRewardInfo(Object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSignRewardInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSignRewardInfo),obj.GetType());
        }
        data.PBSignRewardInfo a_PBSignRewardInfo = obj as data.PBSignRewardInfo;
        {
            UInt32 days = a_PBSignRewardInfo.days;
            if (days!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(days,writer);
            }
        }
        {
            UInt32 loot_id = a_PBSignRewardInfo.loot_id;
            // A loot_id of 0 is omitted and reads back as 0.
            if (loot_id!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(loot_id,writer);
            }
        }
        {
            Boolean rewarded = a_PBSignRewardInfo.rewarded;
            // Only true is written, as header 24 ((3 << 3) | 0) followed by the varint 1. false
            // writes nothing and reads back as false.
            if (rewarded!=default(Boolean)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant,writer);
                ProtoWriter.WriteBoolean(rewarded,writer);
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSignRewardInfo,writer);
    }

    /// <summary>
    /// Reads the three scalar fields of a PBSignRewardInfo. A field that appears more than once is
    /// simply overwritten by its last value. Other field numbers go to extension data.
    /// </summary>
    protected static  object ReadPBSignRewardInfo(Object obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (obj == null) {
                            obj = new data.PBSignRewardInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSignRewardInfo)obj).days = reader.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (obj == null) {
                            obj = new data.PBSignRewardInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSignRewardInfo)obj).loot_id = reader.ReadUInt32();
                    }
                    continue;
                case 3: {
                        if (obj == null) {
                            obj = new data.PBSignRewardInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSignRewardInfo)obj).rewarded = reader.ReadBoolean();
                    }
                    continue;
                default: {
                        if (obj == null) {
                            obj = new data.PBSignRewardInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        reader.AppendExtensionData((IExtensible)obj);
                    }
                    continue;
            }
        }
        // An empty sub-message still produces a PBSignRewardInfo, so parents always add a non-null
        // entry to their lists.
        if (obj == null) {
            obj = new data.PBSignRewardInfo();
            ProtoReader.NoteObject(obj,reader);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a PBSingleActivityInfo as id (field 1, varint) and activity_data (field 2, raw
    /// bytes), then retained unknown fields. No nested record methods are called.
    /// </summary>
    protected static  void WritePBSingleActivityInfo(Object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSingleActivityInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleActivityInfo),obj.GetType());
        }
        data.PBSingleActivityInfo a_PBSingleActivityInfo = obj as data.PBSingleActivityInfo;
        {
            UInt32 id = a_PBSingleActivityInfo.id;
            if (id!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(id,writer);
            }
        }
        {
            byte[] activity_data = a_PBSingleActivityInfo.activity_data;
            // The byte field is checked for null, not for length. An empty array is still written,
            // as header 18 followed by length 0, so it reads back as a present but empty field.
            if (activity_data!=null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String,writer);
                ProtoWriter.WriteBytes(activity_data,writer);
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSingleActivityInfo,writer);
    }

    /// <summary>
    /// Reads a PBSingleActivityInfo. Byte data is merged with whatever the target object already
    /// holds, instead of being assigned directly.
    /// </summary>
    protected static  object ReadPBSingleActivityInfo(Object obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (obj == null) {
                            obj = new data.PBSingleActivityInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSingleActivityInfo)obj).id = reader.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (obj == null) {
                            obj = new data.PBSingleActivityInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        // The current array is read first so that AppendBytes can add the newly
                        // read bytes after it. If field 2 occurs twice, or obj already had data,
                        // the contents are joined in arrival order.
                        Object oldval_activity_data = ((data.PBSingleActivityInfo)obj).activity_data;
                        byte[] newval_activity_data = ProtoReader.AppendBytes((byte[])oldval_activity_data,reader);
                        // The field is only replaced when a result comes back, so an existing
                        // array is not cleared by a null result.
                        if (newval_activity_data != null) {
                            ((data.PBSingleActivityInfo)obj).activity_data = newval_activity_data;
                        }
                    }
                    continue;
                default: {
                        if (obj == null) {
                            obj = new data.PBSingleActivityInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        // Unrecognized fields are kept as extension data and written back by
                        // WritePBSingleActivityInfo.
                        reader.AppendExtensionData((IExtensible)obj);
                    }
                    continue;
            }
        }
        if (obj == null) {
            obj = new data.PBSingleActivityInfo();
            ProtoReader.NoteObject(obj,reader);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a PBSingleGrowGiftProcess as two varint fields, type (1) and last_template_id
    /// (2), each skipped when 0, then retained unknown fields.
    /// </summary>
    protected static  void WritePBSingleGrowGiftProcess(Object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSingleGrowGiftProcess)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleGrowGiftProcess),obj.GetType());
        }
        data.PBSingleGrowGiftProcess a_PBSingleGrowGiftProcess = obj as data.PBSingleGrowGiftProcess;
        {
            UInt32 type = a_PBSingleGrowGiftProcess.type;
            if (type!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(type,writer);
            }
        }
        {
            UInt32 last_template_id = a_PBSingleGrowGiftProcess.last_template_id;
            if (last_template_id!=default(UInt32)) {
                // The header byte for field 2 as a varint is (2 << 3) | 0 = 16.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(last_template_id,writer);
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSingleGrowGiftProcess,writer);
    }

    /// <summary>
    /// Reads the two varint fields of a PBSingleGrowGiftProcess into a new or supplied object.
    /// Repeated occurrences overwrite earlier values, and any other field number goes to extension
    /// data.
    /// </summary>
    protected static  object ReadPBSingleGrowGiftProcess(Object obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (obj == null) {
                            obj = new data.PBSingleGrowGiftProcess();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSingleGrowGiftProcess)obj).type = reader.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (obj == null) {
                            obj = new data.PBSingleGrowGiftProcess();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSingleGrowGiftProcess)obj).last_template_id = reader.ReadUInt32();
                    }
                    continue;
                default: {
                        if (obj == null) {
                            obj = new data.PBSingleGrowGiftProcess();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        reader.AppendExtensionData((IExtensible)obj);
                    }
                    continue;
            }
        }
        // An empty input yields a default PBSingleGrowGiftProcess rather than null.
        if (obj == null) {
            obj = new data.PBSingleGrowGiftProcess();
            ProtoReader.NoteObject(obj,reader);
        }
        return obj;
    }

    /// <summary>
    /// Serializes one PBSingleRoleZillinareFightRoleCD entry: role_id (field 1) and timestamp
    /// (field 2) as varints, skipped when 0. WritePBSingleRoleZillinareInfo calls it once per
    /// element of its role_cd list.
    /// </summary>
    protected static  void WritePBSingleRoleZillinareFightRoleCD(Object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSingleRoleZillinareFightRoleCD)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleRoleZillinareFightRoleCD),obj.GetType());
        }
        data.PBSingleRoleZillinareFightRoleCD a_PBSingleRoleZillinareFightRoleCD = obj as data.PBSingleRoleZillinareFightRoleCD;
        {
            UInt32 role_id = a_PBSingleRoleZillinareFightRoleCD.role_id;
            if (role_id!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(role_id,writer);
            }
        }
        {
            UInt32 timestamp = a_PBSingleRoleZillinareFightRoleCD.timestamp;
            // A timestamp of 0 is not emitted and is indistinguishable from an absent value when
            // read back.
            if (timestamp!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(timestamp,writer);
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSingleRoleZillinareFightRoleCD,writer);
    }

    /// <summary>
    /// Reads one cooldown entry. ReadPBSingleRoleZillinareInfo calls it with null for each element
    /// of field 9, inside a sub-item that limits it to that element's bytes.
    /// </summary>
    protected static  object ReadPBSingleRoleZillinareFightRoleCD(Object obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareFightRoleCD();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSingleRoleZillinareFightRoleCD)obj).role_id = reader.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareFightRoleCD();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSingleRoleZillinareFightRoleCD)obj).timestamp = reader.ReadUInt32();
                    }
                    continue;
                default: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareFightRoleCD();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        reader.AppendExtensionData((IExtensible)obj);
                    }
                    continue;
            }
        }
        // A zero-length entry still becomes a default PBSingleRoleZillinareFightRoleCD object.
        if (obj == null) {
            obj = new data.PBSingleRoleZillinareFightRoleCD();
            ProtoReader.NoteObject(obj,reader);
        }
        return obj;
    }

    /// <summary>
    /// Serializes a PBSingleRoleZillinareInfo in field order 1 to 9: five varint scalars, repeated
    /// spot records (6), treasure_change_loot (7), one optional hero (8) and repeated role
    /// cooldowns (9). Retained unknown fields follow.
    /// </summary>
    protected static  void WritePBSingleRoleZillinareInfo(Object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(data.PBSingleRoleZillinareInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleRoleZillinareInfo),obj.GetType());
        }
        data.PBSingleRoleZillinareInfo a_PBSingleRoleZillinareInfo = obj as data.PBSingleRoleZillinareInfo;
        {
            UInt32 id = a_PBSingleRoleZillinareInfo.id;
            if (id!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(id,writer);
            }
        }
        {
            UInt32 pos = a_PBSingleRoleZillinareInfo.pos;
            if (pos!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(pos,writer);
            }
        }
        {
            UInt32 refresh_timestamp = a_PBSingleRoleZillinareInfo.refresh_timestamp;
            if (refresh_timestamp!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(refresh_timestamp,writer);
            }
        }
        {
            UInt32 status = a_PBSingleRoleZillinareInfo.status;
            // Like every scalar here, status is written only when nonzero.
            if (status!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(status,writer);
            }
        }
        {
            UInt32 change_loot = a_PBSingleRoleZillinareInfo.change_loot;
            if (change_loot!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(change_loot,writer);
            }
        }
        {
            List<data.PBSingleRoleZillinareSpot> spots = a_PBSingleRoleZillinareInfo.spots;
            if (spots!=null) {
                List<data.PBSingleRoleZillinareSpot> spots_enu = spots;
                // Each spot is written as a nested sub-message under field 6 through
                // WritePBSingleRoleZillinareSpot, with header byte (6 << 3) | 2 = 50.
                foreach (data.PBSingleRoleZillinareSpot spots_elem in spots_enu) {
                    ProtoWriter.WriteFieldHeader(6, WireType.String,writer);
                    SubItemToken spots_token = ProtoWriter.StartSubItem(spots_elem,writer);
                    WritePBSingleRoleZillinareSpot(spots_elem,writer);
                    ProtoWriter.EndSubItem(spots_token,writer);
                }
            }
        }
        {
            UInt32 treasure_change_loot = a_PBSingleRoleZillinareInfo.treasure_change_loot;
            if (treasure_change_loot!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant,writer);
                ProtoWriter.WriteUInt32(treasure_change_loot,writer);
            }
        }
        {
            data.PBHero hero = a_PBSingleRoleZillinareInfo.hero;
            // hero is a single nested record, not a list. It is written once under field 8 when
            // set and is skipped when null.
            if (hero != null) {
                ProtoWriter.WriteFieldHeader(8, WireType.String,writer);
                // The sub-item token brackets the PBHero bytes so the length prefix matches what
                // WritePBHero writes.
                SubItemToken hero_token = ProtoWriter.StartSubItem(hero,writer);
                WritePBHero(hero,writer);
                ProtoWriter.EndSubItem(hero_token,writer);
            }
        }
        {
            List<data.PBSingleRoleZillinareFightRoleCD> role_cd = a_PBSingleRoleZillinareInfo.role_cd;
            if (role_cd!=null) {
                List<data.PBSingleRoleZillinareFightRoleCD> role_cd_enu = role_cd;
                foreach (data.PBSingleRoleZillinareFightRoleCD role_cd_elem in role_cd_enu) {
                    // Each cooldown entry gets its own field 9 header (9 << 3) | 2 = 74 and its
                    // own length-prefixed body.
                    ProtoWriter.WriteFieldHeader(9, WireType.String,writer);
                    SubItemToken role_cd_token = ProtoWriter.StartSubItem(role_cd_elem,writer);
                    WritePBSingleRoleZillinareFightRoleCD(role_cd_elem,writer);
                    ProtoWriter.EndSubItem(role_cd_token,writer);
                }
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSingleRoleZillinareInfo,writer);
    }

    /// <summary>
    /// Reads a PBSingleRoleZillinareInfo. Scalars overwrite, repeated fields 6 and 9 build new
    /// elements, and field 8 merges into any hero already present. Unknown fields are kept for
    /// rewriting.
    /// </summary>
    protected static  object ReadPBSingleRoleZillinareInfo(Object obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSingleRoleZillinareInfo)obj).id = reader.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSingleRoleZillinareInfo)obj).pos = reader.ReadUInt32();
                    }
                    continue;
                case 3: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSingleRoleZillinareInfo)obj).refresh_timestamp = reader.ReadUInt32();
                    }
                    continue;
                case 4: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSingleRoleZillinareInfo)obj).status = reader.ReadUInt32();
                    }
                    continue;
                case 5: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSingleRoleZillinareInfo)obj).change_loot = reader.ReadUInt32();
                    }
                    continue;
                case 6: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        List<data.PBSingleRoleZillinareSpot> spots = ((data.PBSingleRoleZillinareInfo)obj).spots;
                        if (spots == null) {
                            spots = new List<data.PBSingleRoleZillinareSpot>();
                        }
                        int fieldNumber_spots;
                        // The field number of the first spot is remembered so that directly
                        // following field 6 headers are read in the same loop.
                        fieldNumber_spots = reader.FieldNumber;
                        do {
                            List<data.PBSingleRoleZillinareSpot> spots_collection = spots;
                            SubItemToken spots_token = ProtoReader.StartSubItem(reader);
                            // Each spot is read into a fresh object within its own sub-item, so
                            // one spot's bytes cannot spill into the next.
                            data.PBSingleRoleZillinareSpot spots_instance = (data.PBSingleRoleZillinareSpot)ReadPBSingleRoleZillinareSpot(null,reader);
                            ProtoReader.EndSubItem(spots_token,reader);
                            spots_collection.Add(spots_instance);
                        } while (reader.TryReadFieldHeader(fieldNumber_spots));
                    }
                    continue;
                case 7: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        ((data.PBSingleRoleZillinareInfo)obj).treasure_change_loot = reader.ReadUInt32();
                    }
                    continue;
                case 8: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        // The existing hero, which may be null, is passed into ReadPBHero so that
                        // a second field 8, or a preexisting hero, is merged rather than replaced.
                        Object oldval_hero = ((data.PBSingleRoleZillinareInfo)obj).hero;
                        SubItemToken token_hero = ProtoReader.StartSubItem(reader);
                        // ReadPBHero is limited to the sub-item's bytes by the token taken just
                        // above, and EndSubItem must follow before any other field is read.
                        data.PBHero newval_hero = (data.PBHero)ReadPBHero((data.PBHero)oldval_hero,reader);
                        ProtoReader.EndSubItem(token_hero,reader);
                        // The hero is only assigned when the read produced an object, so a null
                        // result leaves the existing hero untouched.
                        if (newval_hero != null) {
                            ((data.PBSingleRoleZillinareInfo)obj).hero = newval_hero;
                        }
                    }
                    continue;
                case 9: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        List<data.PBSingleRoleZillinareFightRoleCD> role_cd = ((data.PBSingleRoleZillinareInfo)obj).role_cd;
                        if (role_cd == null) {
                            role_cd = new List<data.PBSingleRoleZillinareFightRoleCD>();
                        }
                        int fieldNumber_role_cd;
                        // The same repeated-field scheme as for spots applies to role cooldowns,
                        // keyed on field 9.
                        fieldNumber_role_cd = reader.FieldNumber;
                        do {
                            List<data.PBSingleRoleZillinareFightRoleCD> role_cd_collection = role_cd;
                            SubItemToken role_cd_token = ProtoReader.StartSubItem(reader);
                            // Each cooldown element is created new by
                            // ReadPBSingleRoleZillinareFightRoleCD, because null is passed as the
                            // target.
                            data.PBSingleRoleZillinareFightRoleCD role_cd_instance = (data.PBSingleRoleZillinareFightRoleCD)ReadPBSingleRoleZillinareFightRoleCD(null,reader);
                            ProtoReader.EndSubItem(role_cd_token,reader);
                            role_cd_collection.Add(role_cd_instance);
                        } while (reader.TryReadFieldHeader(fieldNumber_role_cd));
                    }
                    continue;
                default: {
                        if (obj == null) {
                            obj = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(obj,reader);
                        }
                        // Any field number outside 1 to 9 is kept as extension data on the object,
                        // so WritePBSingleRoleZillinareInfo can re-emit it.
                        reader.AppendExtensionData((IExtensible)obj);
                    }
                    continue;
            }
        }
        // An empty message produces a default PBSingleRoleZillinareInfo, with all scalars 0 and
        // the list and hero fields left as the constructor sets them.
        if (obj == null) {
            obj = new data.PBSingleRoleZillinareInfo();
            ProtoReader.NoteObject(obj,reader);
        }
        return obj;
    }
}
