using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes a sale list: each sale as field 1, then last_goods_id as field 10, then any retained
    /// unknown fields.
    /// </summary>
    protected static  void WritePBSaleListDB(Object a, ProtoBuf.ProtoWriter b) {
        // The type must match exactly. A subclass is rejected here, not written as its base type,
        // because this writer knows nothing about a subclass's own fields.
        if (a.GetType() != typeof(data.PBSaleListDB)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSaleListDB),a.GetType());
        }
        // Once the exact-type check passes, this cast cannot produce null.
        data.PBSaleListDB a_PBSaleListDB = a as data.PBSaleListDB;
        {
            List<data.PBSale> sales = a_PBSaleListDB.sales;
            // A null list and an empty list both write nothing, and both read back as no entries.
            if (sales!=null) {
                List<data.PBSale> sales_enu = sales;
                foreach (data.PBSale sales_elem in sales_enu) {
                    ProtoWriter.WriteFieldHeader(1, WireType.String,b);
                    // The sub-item token records where the length prefix goes. It must be closed
                    // with EndSubItem before the next field header is written.
                    SubItemToken sales_token = ProtoWriter.StartSubItem(sales_elem,b);
                    WritePBSale(sales_elem,b);
                    ProtoWriter.EndSubItem(sales_token,b);
                }
            }
        }
        {
            UInt32 last_goods_id = a_PBSaleListDB.last_goods_id;
            // A zero value is left out of the stream. On reading, a missing field leaves the
            // default, so 0 still comes back as 0, but "0" cannot be told apart from "never set".
            if (last_goods_id!=default(UInt32)) {
                // Field number 10 is what the reader matches. Changing it breaks reading of data
                // already stored.
                ProtoWriter.WriteFieldHeader(10, WireType.Variant,b);
                ProtoWriter.WriteUInt32(last_goods_id,b);
            }
        }
        // Unknown fields captured on read are written back after the known ones. This lets data
        // from a newer schema pass through unchanged.
        ProtoWriter.AppendExtensionData(a_PBSaleListDB,b);
    }

    /// <summary>
    /// Reads a sale list. The object in a is filled in when one is passed; otherwise a new one is
    /// created.
    /// </summary>
    protected static  object ReadPBSaleListDB(Object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        // The instance is made lazily, on the first field seen, and registered
                        // with the reader right away. That way a nested reference to it during the
                        // read resolves to this same object.
                        if (a == null) {
                            a = new data.PBSaleListDB();
                            ProtoReader.NoteObject(a,b);
                        }
                        List<data.PBSale> sales = ((data.PBSaleListDB)a).sales;
                        if (sales == null) {
                            sales = new List<data.PBSale>();
                        }
                        int fieldNumber_sales;
                        fieldNumber_sales = b.FieldNumber;
                        // The first element's header has already been read by the outer loop. Each
                        // later element with the same field number is read in this loop without
                        // going back through the switch.
                        do {
                            List<data.PBSale> sales_collection = sales;
                            // Each element is length-prefixed. StartSubItem limits reading to that
                            // length, and EndSubItem checks that exactly that many bytes were
                            // used.
                            SubItemToken sales_token = ProtoReader.StartSubItem(b);
                            // Null is passed so every element is a new object and no earlier entry
                            // is reused.
                            data.PBSale sales_instance = (data.PBSale)ReadPBSale(null,b);
                            ProtoReader.EndSubItem(sales_token,b);
                            sales_collection.Add(sales_instance);
                        } while (b.TryReadFieldHeader(fieldNumber_sales));
                    }
                    continue;
                case 10: {
                        if (a == null) {
                            a = new data.PBSaleListDB();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSaleListDB)a).last_goods_id = b.ReadUInt32();
                    }
                    continue;
                default: {
                        if (a == null) {
                            a = new data.PBSaleListDB();
                            ProtoReader.NoteObject(a,b);
                        }
                        // An unknown field number is kept as extension data instead of being
                        // dropped, so a later write can reproduce it.
                        b.AppendExtensionData((IExtensible)a);
                    }
                    continue;
            }
        }
        // An empty message still gives an instance with default values, never null. Callers can
        // therefore rely on a non-null result.
        if (a == null) {
            a = new data.PBSaleListDB();
            ProtoReader.NoteObject(a,b);
        }
        return a;
    }

    /// <summary>
    /// Writes school challenge info: next_reset_timestamp as field 1, then one field 2 per entry in
    /// info.
    /// </summary>
    protected static  void WritePBSchoolChallengeInfo(Object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(data.PBSchoolChallengeInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSchoolChallengeInfo),a.GetType());
        }
        data.PBSchoolChallengeInfo a_PBSchoolChallengeInfo = a as data.PBSchoolChallengeInfo;
        {
            UInt32 next_reset_timestamp = a_PBSchoolChallengeInfo.next_reset_timestamp;
            if (next_reset_timestamp!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,b);
                ProtoWriter.WriteUInt32(next_reset_timestamp,b);
            }
        }
        {
            List<data.PBSingleSchoolChallengeInfo> info = a_PBSchoolChallengeInfo.info;
            if (info!=null) {
                List<data.PBSingleSchoolChallengeInfo> info_enu = info;
                foreach (data.PBSingleSchoolChallengeInfo info_elem in info_enu) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String,b);
                    SubItemToken info_token = ProtoWriter.StartSubItem(info_elem,b);
                    WritePBSingleSchoolChallengeInfo(info_elem,b);
                    ProtoWriter.EndSubItem(info_token,b);
                }
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSchoolChallengeInfo,b);
    }

    /// <summary>
    /// Reads school challenge info. Field 1 is a scalar, and field 2 repeats once per challenge
    /// entry.
    /// </summary>
    protected static  object ReadPBSchoolChallengeInfo(Object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (a == null) {
                            a = new data.PBSchoolChallengeInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSchoolChallengeInfo)a).next_reset_timestamp = b.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (a == null) {
                            a = new data.PBSchoolChallengeInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        List<data.PBSingleSchoolChallengeInfo> info = ((data.PBSchoolChallengeInfo)a).info;
                        if (info == null) {
                            info = new List<data.PBSingleSchoolChallengeInfo>();
                        }
                        int fieldNumber_info;
                        fieldNumber_info = b.FieldNumber;
                        do {
                            List<data.PBSingleSchoolChallengeInfo> info_collection = info;
                            SubItemToken info_token = ProtoReader.StartSubItem(b);
                            data.PBSingleSchoolChallengeInfo info_instance = (data.PBSingleSchoolChallengeInfo)ReadPBSingleSchoolChallengeInfo(null,b);
                            ProtoReader.EndSubItem(info_token,b);
                            info_collection.Add(info_instance);
                        } while (b.TryReadFieldHeader(fieldNumber_info));
                    }
                    continue;
                default: {
                        if (a == null) {
                            a = new data.PBSchoolChallengeInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        b.AppendExtensionData((IExtensible)a);
                    }
                    continue;
            }
        }
        if (a == null) {
            a = new data.PBSchoolChallengeInfo();
            ProtoReader.NoteObject(a,b);
        }
        return a;
    }

    /// <summary>
    /// Writes sign-in data: month as field 1, one varint per day as field 2, and one sub-message
    /// per reward as field 3.
    /// </summary>
    protected static  void WritePBSignIn(Object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(data.PBSignIn)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSignIn),a.GetType());
        }
        data.PBSignIn a_PBSignIn = a as data.PBSignIn;
        {
            UInt32 month = a_PBSignIn.month;
            if (month!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,b);
                ProtoWriter.WriteUInt32(month,b);
            }
        }
        {
            List<UInt32> days = a_PBSignIn.days;
            if (days!=null) {
                List<UInt32> days_enu = days;
                foreach (UInt32 days_elem in days_enu) {
                    // Each day is written with its own header, as separate varints and not as a
                    // packed block. The reader accepts this form and the packed form alike.
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant,b);
                    ProtoWriter.WriteUInt32(days_elem,b);
                }
            }
        }
        {
            List<data.PBSignRewardInfo> reward_info = a_PBSignIn.reward_info;
            if (reward_info!=null) {
                List<data.PBSignRewardInfo> reward_info_enu = reward_info;
                foreach (data.PBSignRewardInfo reward_info_elem in reward_info_enu) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String,b);
                    SubItemToken reward_info_token = ProtoWriter.StartSubItem(reward_info_elem,b);
                    WritePBSignRewardInfo(reward_info_elem,b);
                    ProtoWriter.EndSubItem(reward_info_token,b);
                }
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSignIn,b);
    }

    /// <summary>
    /// Reads sign-in data. Field 2 days may be packed or unpacked; field 3 repeats one sub-message
    /// per reward.
    /// </summary>
    protected static  object ReadPBSignIn(Object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (a == null) {
                            a = new data.PBSignIn();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSignIn)a).month = b.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (a == null) {
                            a = new data.PBSignIn();
                            ProtoReader.NoteObject(a,b);
                        }
                        List<UInt32> days = ((data.PBSignIn)a).days;
                        if (days == null) {
                            days = new List<UInt32>();
                        }
                        // Repeated uint fields can arrive packed (one length-delimited block
                        // holding many varints) or unpacked (one header per value). Both forms are
                        // accepted here, so data from either kind of writer loads the same way.
                        if (b.WireType != WireType.String) {
                            int fieldNumber_days;
                            fieldNumber_days = b.FieldNumber;
                            // In the unpacked form, each further value with the same field number
                            // that follows directly is taken in this same pass. A value that shows
                            // up later, after other fields, comes back through the switch and is
                            // appended to the days already read.
                            do {
                                days.Add(b.ReadUInt32());
                            } while (b.TryReadFieldHeader(fieldNumber_days));
                        } else {
                            SubItemToken token = ProtoReader.StartSubItem(b);
                            // Inside a packed block there are no field headers. Values are read
                            // until the block's length runs out, and an empty block adds no days.
                            while (ProtoReader.HasSubValue(WireType.Variant,b)) {
                                days.Add(b.ReadUInt32());
                            }
                            ProtoReader.EndSubItem(token,b);
                        }
                    }
                    continue;
                case 3: {
                        if (a == null) {
                            a = new data.PBSignIn();
                            ProtoReader.NoteObject(a,b);
                        }
                        List<data.PBSignRewardInfo> reward_info = ((data.PBSignIn)a).reward_info;
                        if (reward_info == null) {
                            reward_info = new List<data.PBSignRewardInfo>();
                        }
                        int fieldNumber_reward_info;
                        fieldNumber_reward_info = b.FieldNumber;
                        do {
                            List<data.PBSignRewardInfo> reward_info_collection = reward_info;
                            SubItemToken reward_info_token = ProtoReader.StartSubItem(b);
                            data.PBSignRewardInfo reward_info_instance = (data.PBSignRewardInfo)ReadPBSignRewardInfo(null,b);
                            ProtoReader.EndSubItem(reward_info_token,b);
                            reward_info_collection.Add(reward_info_instance);
                        } while (b.TryReadFieldHeader(fieldNumber_reward_info));
                    }
                    continue;
                default: {
                        if (a == null) {
                            a = new data.PBSignIn();
                            ProtoReader.NoteObject(a,b);
                        }
                        b.AppendExtensionData((IExtensible)a);
                    }
                    continue;
            }
        }
        if (a == null) {
            a = new data.PBSignIn();
            ProtoReader.NoteObject(a,b);
        }
        return a;
    }

    /// <summary>
    /// Writes one reward entry. A false rewarded flag is left out like a zero, so it reads back as
    /// false.
    /// </summary>
    protected static  void WritePBSignRewardInfo(Object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(data.PBSignRewardInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSignRewardInfo),a.GetType());
        }
        data.PBSignRewardInfo a_PBSignRewardInfo = a as data.PBSignRewardInfo;
        {
            UInt32 days = a_PBSignRewardInfo.days;
            if (days!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,b);
                ProtoWriter.WriteUInt32(days,b);
            }
        }
        {
            UInt32 loot_id = a_PBSignRewardInfo.loot_id;
            if (loot_id!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant,b);
                ProtoWriter.WriteUInt32(loot_id,b);
            }
        }
        {
            Boolean rewarded = a_PBSignRewardInfo.rewarded;
            if (rewarded!=default(Boolean)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant,b);
                ProtoWriter.WriteBoolean(rewarded,b);
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSignRewardInfo,b);
    }

    /// <summary>
    /// Reads one reward entry. Any field that is absent keeps its default.
    /// </summary>
    protected static  object ReadPBSignRewardInfo(Object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (a == null) {
                            a = new data.PBSignRewardInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSignRewardInfo)a).days = b.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (a == null) {
                            a = new data.PBSignRewardInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSignRewardInfo)a).loot_id = b.ReadUInt32();
                    }
                    continue;
                case 3: {
                        if (a == null) {
                            a = new data.PBSignRewardInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSignRewardInfo)a).rewarded = b.ReadBoolean();
                    }
                    continue;
                default: {
                        if (a == null) {
                            a = new data.PBSignRewardInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        b.AppendExtensionData((IExtensible)a);
                    }
                    continue;
            }
        }
        if (a == null) {
            a = new data.PBSignRewardInfo();
            ProtoReader.NoteObject(a,b);
        }
        return a;
    }

    /// <summary>
    /// Writes one activity record: id as field 1, then the raw activity_data bytes unchanged as
    /// field 2.
    /// </summary>
    protected static  void WritePBSingleActivityInfo(Object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(data.PBSingleActivityInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleActivityInfo),a.GetType());
        }
        data.PBSingleActivityInfo a_PBSingleActivityInfo = a as data.PBSingleActivityInfo;
        {
            UInt32 id = a_PBSingleActivityInfo.id;
            if (id!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,b);
                ProtoWriter.WriteUInt32(id,b);
            }
        }
        {
            byte[] activity_data = a_PBSingleActivityInfo.activity_data;
            // A null array writes nothing, but an empty non-null array still writes field 2 with
            // length 0. Only the null case reads back with activity_data left unset.
            if (activity_data!=null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String,b);
                ProtoWriter.WriteBytes(activity_data,b);
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSingleActivityInfo,b);
    }

    /// <summary>
    /// Reads one activity record. The payload bytes are stored as given, with no parsing.
    /// </summary>
    protected static  object ReadPBSingleActivityInfo(Object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (a == null) {
                            a = new data.PBSingleActivityInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSingleActivityInfo)a).id = b.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (a == null) {
                            a = new data.PBSingleActivityInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        Object oldval_activity_data = ((data.PBSingleActivityInfo)a).activity_data;
                        // AppendBytes appends to any bytes already held. If field 2 appears twice,
                        // the two payloads are joined and the second does not replace the first.
                        byte[] newval_activity_data = ProtoReader.AppendBytes((byte[])oldval_activity_data,b);
                        // A null result keeps the earlier value instead of clearing it.
                        if (newval_activity_data != null) {
                            ((data.PBSingleActivityInfo)a).activity_data = newval_activity_data;
                        }
                    }
                    continue;
                default: {
                        if (a == null) {
                            a = new data.PBSingleActivityInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        b.AppendExtensionData((IExtensible)a);
                    }
                    continue;
            }
        }
        if (a == null) {
            a = new data.PBSingleActivityInfo();
            ProtoReader.NoteObject(a,b);
        }
        return a;
    }

    /// <summary>
    /// Writes one growth gift progress entry with two scalars, type and last_template_id.
    /// </summary>
    protected static  void WritePBSingleGrowGiftProcess(Object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(data.PBSingleGrowGiftProcess)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleGrowGiftProcess),a.GetType());
        }
        data.PBSingleGrowGiftProcess a_PBSingleGrowGiftProcess = a as data.PBSingleGrowGiftProcess;
        {
            UInt32 type = a_PBSingleGrowGiftProcess.type;
            if (type!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,b);
                ProtoWriter.WriteUInt32(type,b);
            }
        }
        {
            UInt32 last_template_id = a_PBSingleGrowGiftProcess.last_template_id;
            if (last_template_id!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant,b);
                ProtoWriter.WriteUInt32(last_template_id,b);
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSingleGrowGiftProcess,b);
    }

    /// <summary>
    /// Reads one growth gift progress entry.
    /// </summary>
    protected static  object ReadPBSingleGrowGiftProcess(Object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (a == null) {
                            a = new data.PBSingleGrowGiftProcess();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSingleGrowGiftProcess)a).type = b.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (a == null) {
                            a = new data.PBSingleGrowGiftProcess();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSingleGrowGiftProcess)a).last_template_id = b.ReadUInt32();
                    }
                    continue;
                default: {
                        if (a == null) {
                            a = new data.PBSingleGrowGiftProcess();
                            ProtoReader.NoteObject(a,b);
                        }
                        b.AppendExtensionData((IExtensible)a);
                    }
                    continue;
            }
        }
        if (a == null) {
            a = new data.PBSingleGrowGiftProcess();
            ProtoReader.NoteObject(a,b);
        }
        return a;
    }

    /// <summary>
    /// Writes one fight cooldown entry: role_id as field 1 and timestamp as field 2.
    /// </summary>
    protected static  void WritePBSingleRoleZillinareFightRoleCD(Object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(data.PBSingleRoleZillinareFightRoleCD)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleRoleZillinareFightRoleCD),a.GetType());
        }
        data.PBSingleRoleZillinareFightRoleCD a_PBSingleRoleZillinareFightRoleCD = a as data.PBSingleRoleZillinareFightRoleCD;
        {
            UInt32 role_id = a_PBSingleRoleZillinareFightRoleCD.role_id;
            if (role_id!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,b);
                ProtoWriter.WriteUInt32(role_id,b);
            }
        }
        {
            UInt32 timestamp = a_PBSingleRoleZillinareFightRoleCD.timestamp;
            if (timestamp!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant,b);
                ProtoWriter.WriteUInt32(timestamp,b);
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSingleRoleZillinareFightRoleCD,b);
    }

    /// <summary>
    /// Reads one fight cooldown entry.
    /// </summary>
    protected static  object ReadPBSingleRoleZillinareFightRoleCD(Object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareFightRoleCD();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSingleRoleZillinareFightRoleCD)a).role_id = b.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareFightRoleCD();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSingleRoleZillinareFightRoleCD)a).timestamp = b.ReadUInt32();
                    }
                    continue;
                default: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareFightRoleCD();
                            ProtoReader.NoteObject(a,b);
                        }
                        b.AppendExtensionData((IExtensible)a);
                    }
                    continue;
            }
        }
        if (a == null) {
            a = new data.PBSingleRoleZillinareFightRoleCD();
            ProtoReader.NoteObject(a,b);
        }
        return a;
    }

    /// <summary>
    /// Writes one player's treasure info. Scalars 1–5 and 7 are skipped when zero, spots repeat as
    /// field 6, hero is field 8 when present, and cooldowns repeat as field 9.
    /// </summary>
    protected static  void WritePBSingleRoleZillinareInfo(Object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(data.PBSingleRoleZillinareInfo)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSingleRoleZillinareInfo),a.GetType());
        }
        data.PBSingleRoleZillinareInfo a_PBSingleRoleZillinareInfo = a as data.PBSingleRoleZillinareInfo;
        {
            UInt32 id = a_PBSingleRoleZillinareInfo.id;
            if (id!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant,b);
                ProtoWriter.WriteUInt32(id,b);
            }
        }
        {
            UInt32 pos = a_PBSingleRoleZillinareInfo.pos;
            if (pos!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant,b);
                ProtoWriter.WriteUInt32(pos,b);
            }
        }
        {
            UInt32 refresh_timestamp = a_PBSingleRoleZillinareInfo.refresh_timestamp;
            if (refresh_timestamp!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant,b);
                ProtoWriter.WriteUInt32(refresh_timestamp,b);
            }
        }
        {
            UInt32 status = a_PBSingleRoleZillinareInfo.status;
            if (status!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant,b);
                ProtoWriter.WriteUInt32(status,b);
            }
        }
        {
            UInt32 change_loot = a_PBSingleRoleZillinareInfo.change_loot;
            if (change_loot!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant,b);
                ProtoWriter.WriteUInt32(change_loot,b);
            }
        }
        {
            // Spots are written in list order, and the reader adds them in the order it meets
            // them.
            List<data.PBSingleRoleZillinareSpot> spots = a_PBSingleRoleZillinareInfo.spots;
            if (spots!=null) {
                List<data.PBSingleRoleZillinareSpot> spots_enu = spots;
                foreach (data.PBSingleRoleZillinareSpot spots_elem in spots_enu) {
                    ProtoWriter.WriteFieldHeader(6, WireType.String,b);
                    SubItemToken spots_token = ProtoWriter.StartSubItem(spots_elem,b);
                    WritePBSingleRoleZillinareSpot(spots_elem,b);
                    ProtoWriter.EndSubItem(spots_token,b);
                }
            }
        }
        {
            UInt32 treasure_change_loot = a_PBSingleRoleZillinareInfo.treasure_change_loot;
            if (treasure_change_loot!=default(UInt32)) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant,b);
                ProtoWriter.WriteUInt32(treasure_change_loot,b);
            }
        }
        {
            data.PBHero hero = a_PBSingleRoleZillinareInfo.hero;
            // A null hero writes no field 8. On reading, hero then stays at whatever the object
            // already holds.
            if (hero != null) {
                ProtoWriter.WriteFieldHeader(8, WireType.String,b);
                SubItemToken hero_token = ProtoWriter.StartSubItem(hero,b);
                WritePBHero(hero,b);
                ProtoWriter.EndSubItem(hero_token,b);
            }
        }
        {
            // Each cooldown entry is written as its own field 9 sub-message.
            List<data.PBSingleRoleZillinareFightRoleCD> role_cd = a_PBSingleRoleZillinareInfo.role_cd;
            if (role_cd!=null) {
                List<data.PBSingleRoleZillinareFightRoleCD> role_cd_enu = role_cd;
                foreach (data.PBSingleRoleZillinareFightRoleCD role_cd_elem in role_cd_enu) {
                    ProtoWriter.WriteFieldHeader(9, WireType.String,b);
                    SubItemToken role_cd_token = ProtoWriter.StartSubItem(role_cd_elem,b);
                    WritePBSingleRoleZillinareFightRoleCD(role_cd_elem,b);
                    ProtoWriter.EndSubItem(role_cd_token,b);
                }
            }
        }
        ProtoWriter.AppendExtensionData(a_PBSingleRoleZillinareInfo,b);
    }

    /// <summary>
    /// Reads one player's treasure info. Fields can come in any order, and each case handles only
    /// its own field number.
    /// </summary>
    protected static  object ReadPBSingleRoleZillinareInfo(Object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSingleRoleZillinareInfo)a).id = b.ReadUInt32();
                    }
                    continue;
                case 2: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSingleRoleZillinareInfo)a).pos = b.ReadUInt32();
                    }
                    continue;
                case 3: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSingleRoleZillinareInfo)a).refresh_timestamp = b.ReadUInt32();
                    }
                    continue;
                case 4: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSingleRoleZillinareInfo)a).status = b.ReadUInt32();
                    }
                    continue;
                case 5: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSingleRoleZillinareInfo)a).change_loot = b.ReadUInt32();
                    }
                    continue;
                case 6: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        List<data.PBSingleRoleZillinareSpot> spots = ((data.PBSingleRoleZillinareInfo)a).spots;
                        if (spots == null) {
                            spots = new List<data.PBSingleRoleZillinareSpot>();
                        }
                        int fieldNumber_spots;
                        fieldNumber_spots = b.FieldNumber;
                        do {
                            List<data.PBSingleRoleZillinareSpot> spots_collection = spots;
                            SubItemToken spots_token = ProtoReader.StartSubItem(b);
                            data.PBSingleRoleZillinareSpot spots_instance = (data.PBSingleRoleZillinareSpot)ReadPBSingleRoleZillinareSpot(null,b);
                            ProtoReader.EndSubItem(spots_token,b);
                            spots_collection.Add(spots_instance);
                        } while (b.TryReadFieldHeader(fieldNumber_spots));
                    }
                    continue;
                case 7: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        ((data.PBSingleRoleZillinareInfo)a).treasure_change_loot = b.ReadUInt32();
                    }
                    continue;
                case 8: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        Object oldval_hero = ((data.PBSingleRoleZillinareInfo)a).hero;
                        SubItemToken token_hero = ProtoReader.StartSubItem(b);
                        // The existing hero is passed in, so a second field 8 merges into the same
                        // instance. Fields it does not carry keep their earlier values.
                        data.PBHero newval_hero = (data.PBHero)ReadPBHero((data.PBHero)oldval_hero,b);
                        ProtoReader.EndSubItem(token_hero,b);
                        // The hero is only overwritten when the read gives an object, so a hero
                        // already set is never cleared here.
                        if (newval_hero != null) {
                            ((data.PBSingleRoleZillinareInfo)a).hero = newval_hero;
                        }
                    }
                    continue;
                case 9: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        List<data.PBSingleRoleZillinareFightRoleCD> role_cd = ((data.PBSingleRoleZillinareInfo)a).role_cd;
                        if (role_cd == null) {
                            role_cd = new List<data.PBSingleRoleZillinareFightRoleCD>();
                        }
                        int fieldNumber_role_cd;
                        fieldNumber_role_cd = b.FieldNumber;
                        do {
                            List<data.PBSingleRoleZillinareFightRoleCD> role_cd_collection = role_cd;
                            SubItemToken role_cd_token = ProtoReader.StartSubItem(b);
                            data.PBSingleRoleZillinareFightRoleCD role_cd_instance = (data.PBSingleRoleZillinareFightRoleCD)ReadPBSingleRoleZillinareFightRoleCD(null,b);
                            ProtoReader.EndSubItem(role_cd_token,b);
                            role_cd_collection.Add(role_cd_instance);
                        } while (b.TryReadFieldHeader(fieldNumber_role_cd));
                    }
                    continue;
                default: {
                        if (a == null) {
                            a = new data.PBSingleRoleZillinareInfo();
                            ProtoReader.NoteObject(a,b);
                        }
                        b.AppendExtensionData((IExtensible)a);
                    }
                    continue;
            }
        }
        if (a == null) {
            a = new data.PBSingleRoleZillinareInfo();
            ProtoReader.NoteObject(a,b);
        }
        return a;
    }
}
