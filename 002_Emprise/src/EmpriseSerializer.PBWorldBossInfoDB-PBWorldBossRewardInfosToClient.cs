/*
 * Encodes and decodes a group of world-boss message types for protobuf-net, through hand-written
 * Write and Read methods on the partial EmpriseSerializer type model. Each Write method first
 * checks the exact runtime type. It then emits non-zero scalars as varints and each element of a
 * non-null list as its own length-delimited entry, and appends any stored extension data. Each
 * Read method loops over field headers, creates and registers its object on the first field,
 * dispatches on the field number, and sends unknown numbers to extension data. Readers call one
 * another for nested types, for example ReadPBWorldBossRewardIDInfoDB into
 * ReadPBWorldBossRewardInfoDB.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using data;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes one PBWorldBossInfoDB, merging into value when the caller passes an existing
    /// instance and creating one otherwise. Fields 1, 2, 7, 9 and 10 are uint32 varints, 8 is a
    /// bool, 4 and 5 are repeated sub-messages and 6 is a single nested reward message. Any other
    /// number, 3 included, lands in extension data. The method never returns null, even for an
    /// empty message.
    /// </summary>
    protected static object ReadPBWorldBossInfoDB(object value, ProtoReader source)
    {
        // num holds the field number of the current header. ReadFieldHeader yields zero or less at
        // the end of the message or of the enclosing sub-item, which ends the loop.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The object is created lazily on the first field seen and passed to
                        // NoteObject before any member is set. Every case repeats this step
                        // because any field number may be the first one on the wire.
                        if (value == null)
                        {
                            PBWorldBossInfoDB x = new PBWorldBossInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossInfoDB)(value)).id = source.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            PBWorldBossInfoDB x = new PBWorldBossInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossInfoDB)(value)).timestamp = source.ReadUInt32();
                        break;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            PBWorldBossInfoDB x = new PBWorldBossInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        // Repeated field 4. When the object has no role_hurt list yet, a new list
                        // is made to collect the elements read below.
                        List<PBWorldBossRoleHurt> list = ((PBWorldBossInfoDB)(value)).role_hurt;
                        if (list == null)
                        {
                            list = new List<PBWorldBossRoleHurt>();
                        }
                        // arrayItemField keeps the current field number so that consecutive
                        // entries of the same repeated field are read in one pass. For example,
                        // three back-to-back field-4 entries followed by a field-9 header give
                        // three loop turns; TryReadFieldHeader does not consume the field-9
                        // header, which is left for the outer while loop.
                        int arrayItemField = source.FieldNumber;
                        do
                        {
                            List<PBWorldBossRoleHurt> torecurring = list;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // one element. EndSubItem must receive the same token before the next
                            // header is read, or the reader would not be positioned back at the
                            // parent level.
                            SubItemToken st = ProtoReader.StartSubItem(source);
                            // Null is passed so that each element is a fresh PBWorldBossRoleHurt
                            // rather than a merge into an earlier element.
                            PBWorldBossRoleHurt recurrent = (PBWorldBossRoleHurt)(ReadPBWorldBossRoleHurt(null, source));
                            ProtoReader.EndSubItem(st, source);
                            // Elements are added in wire order, so the list keeps the order in
                            // which they were written.
                            torecurring.Add(recurrent);
                        } while (source.TryReadFieldHeader(arrayItemField));
                        break;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            PBWorldBossInfoDB x = new PBWorldBossInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        List<PBWorldBossRoleHurtSort> list = ((PBWorldBossInfoDB)(value)).role_hurt_sort;
                        if (list == null)
                        {
                            list = new List<PBWorldBossRoleHurtSort>();
                        }
                        // Same consecutive-entry loop as field 4, here for PBWorldBossRoleHurtSort
                        // elements decoded by ReadPBWorldBossRoleHurtSort.
                        int arrayItemField = source.FieldNumber;
                        do
                        {
                            List<PBWorldBossRoleHurtSort> torecurring = list;
                            SubItemToken st = ProtoReader.StartSubItem(source);
                            PBWorldBossRoleHurtSort recurrent = (PBWorldBossRoleHurtSort)(ReadPBWorldBossRoleHurtSort(null, source));
                            ProtoReader.EndSubItem(st, source);
                            torecurring.Add(recurrent);
                        } while (source.TryReadFieldHeader(arrayItemField));
                        break;
                    }
                case 6:
                    {
                        if (value == null)
                        {
                            PBWorldBossInfoDB x = new PBWorldBossInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        // owner keeps the parent reference so that the nested result can be stored
                        // on it after the sub-item is closed.
                        object owner = (value);
                        // The current reward_info is passed to ReadPBWorldBossRewardInfoDB. A
                        // second field-6 entry in the same stream therefore merges into the first
                        // one instead of starting from an empty instance.
                        PBWorldBossRewardInfoDB existing = ((PBWorldBossInfoDB)(value)).reward_info;
                        SubItemToken st = ProtoReader.StartSubItem(source);
                        PBWorldBossRewardInfoDB read = (PBWorldBossRewardInfoDB)(ReadPBWorldBossRewardInfoDB(existing, source));
                        ProtoReader.EndSubItem(st, source);
                        // The shown ReadPBWorldBossRewardInfoDB always returns an instance, so
                        // reward_info ends up assigned after every field-6 entry; the check only
                        // guards the assignment.
                        if (read != null)
                        {
                            ((PBWorldBossInfoDB)(owner)).reward_info = read;
                        }
                        break;
                    }
                case 7:
                    {
                        if (value == null)
                        {
                            PBWorldBossInfoDB x = new PBWorldBossInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossInfoDB)(value)).index = source.ReadUInt32();
                        break;
                    }
                // is_end arrives as a varint and is decoded by ReadBoolean.
                case 8:
                    {
                        if (value == null)
                        {
                            PBWorldBossInfoDB x = new PBWorldBossInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossInfoDB)(value)).is_end = source.ReadBoolean();
                        break;
                    }
                case 9:
                    {
                        if (value == null)
                        {
                            PBWorldBossInfoDB x = new PBWorldBossInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossInfoDB)(value)).cur_hp = source.ReadUInt32();
                        break;
                    }
                case 10:
                    {
                        if (value == null)
                        {
                            PBWorldBossInfoDB x = new PBWorldBossInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossInfoDB)(value)).max_hp = source.ReadUInt32();
                        break;
                    }
                default:
                    {
                        if (value == null)
                        {
                            PBWorldBossInfoDB x = new PBWorldBossInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        // Unknown field numbers are stored on the object through IExtensible, so
                        // the message type must implement that interface. The Write methods replay
                        // these fields with AppendExtensionData, so they survive a read-write
                        // round trip.
                        source.AppendExtensionData((IExtensible)(value));
                        break;
                    }
            }
        }
        // An empty payload never enters the switch, so the object is created here instead. Callers
        // always get an instance with default members rather than null.
        if (value == null)
        {
            PBWorldBossInfoDB x = new PBWorldBossInfoDB();
            ProtoReader.NoteObject(x, source);
            value = x;
        }
        return value;
    }
    /// <summary>
    /// Encodes a PBWorldBossParticipationInfoDB as at most two varint fields, followed by extension
    /// data.
    /// </summary>
    protected static void WritePBWorldBossParticipationInfoDB(object value, ProtoWriter dest)
    {
        // value must not be null, since GetType is called on it without a check. The comparison is
        // on the exact type, so a subclass is rejected by ThrowUnexpectedSubtype rather than
        // written with this layout.
        if (value.GetType() != typeof(PBWorldBossParticipationInfoDB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBWorldBossParticipationInfoDB), value.GetType());
        }
        PBWorldBossParticipationInfoDB tmp = ((PBWorldBossParticipationInfoDB)(value));
        {
            uint _role_id = tmp.role_id;
            // default(uint) is 0, so a zero role_id is never written; a reader that finds no field
            // 1 leaves the member at its default 0, which gives the same value back.
            if (_role_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(_role_id, dest);
            }
            // With role_id 0 and hurt 150, only this field is written: header byte 0x10 (field 2,
            // wire type 0), then the varint bytes 0x96 0x01.
            uint _hurt = tmp.hurt;
            if (_hurt != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(_hurt, dest);
            }
        }
        // Extension data is written last, after the known fields, so fields this model does not
        // know but kept on read are sent out again.
        ProtoWriter.AppendExtensionData((IExtensible)(tmp), dest);
    }
    /// <summary>
    /// Reads the two varint fields of PBWorldBossParticipationInfoDB in whatever order they arrive.
    /// A field number that appears twice overwrites the earlier value, because each case assigns
    /// directly.
    /// </summary>
    protected static object ReadPBWorldBossParticipationInfoDB(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            PBWorldBossParticipationInfoDB x = new PBWorldBossParticipationInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossParticipationInfoDB)(value)).role_id = source.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            PBWorldBossParticipationInfoDB x = new PBWorldBossParticipationInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossParticipationInfoDB)(value)).hurt = source.ReadUInt32();
                        break;
                    }
                default:
                    {
                        if (value == null)
                        {
                            PBWorldBossParticipationInfoDB x = new PBWorldBossParticipationInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        // Any field other than 1 or 2 is kept as extension data instead of being
                        // dropped.
                        source.AppendExtensionData((IExtensible)(value));
                        break;
                    }
            }
        }
        // Even when no field is present, an instance is returned, so callers need no null check.
        if (value == null)
        {
            PBWorldBossParticipationInfoDB x = new PBWorldBossParticipationInfoDB();
            ProtoReader.NoteObject(x, source);
            value = x;
        }
        return value;
    }
    /// <summary>
    /// Writes the two loot ids as varint fields 1 and 2, each only when non-zero, and then any
    /// extension data.
    /// </summary>
    protected static void WritePBWorldBossReward(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBWorldBossReward))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBWorldBossReward), value.GetType());
        }
        PBWorldBossReward tmp = ((PBWorldBossReward)(value));
        {
            uint _last_hurt_lootid = tmp.last_hurt_lootid;
            // A loot id of 0 is omitted and reads back as 0 through the member default, so zero
            // and absent cannot be told apart on the wire.
            if (_last_hurt_lootid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(_last_hurt_lootid, dest);
            }
            uint _top_10_reward_lootid = tmp.top_10_reward_lootid;
            if (_top_10_reward_lootid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(_top_10_reward_lootid, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)(tmp), dest);
    }
    /// <summary>
    /// Reverse of WritePBWorldBossReward: fields 1 and 2 are read as uint32 varints, and every
    /// other number goes to extension data.
    /// </summary>
    protected static object ReadPBWorldBossReward(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Created on the first field, so the object the caller passes in is kept
                        // and merged into when it is not null.
                        if (value == null)
                        {
                            PBWorldBossReward x = new PBWorldBossReward();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossReward)(value)).last_hurt_lootid = source.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            PBWorldBossReward x = new PBWorldBossReward();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossReward)(value)).top_10_reward_lootid = source.ReadUInt32();
                        break;
                    }
                default:
                    {
                        if (value == null)
                        {
                            PBWorldBossReward x = new PBWorldBossReward();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        source.AppendExtensionData((IExtensible)(value));
                        break;
                    }
            }
        }
        // Returns a default-valued PBWorldBossReward for an empty payload rather than null.
        if (value == null)
        {
            PBWorldBossReward x = new PBWorldBossReward();
            ProtoReader.NoteObject(x, source);
            value = x;
        }
        return value;
    }
    /// <summary>
    /// Encodes PBWorldBossRewardAllInfoDB in ascending field order: varint ids as fields 1 and 2,
    /// the infos list as 3, last_hurt_role_id as 4 and the top10info list as 5. Lists are unpacked,
    /// meaning each element gets its own header and length prefix.
    /// </summary>
    protected static void WritePBWorldBossRewardAllInfoDB(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBWorldBossRewardAllInfoDB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBWorldBossRewardAllInfoDB), value.GetType());
        }
        PBWorldBossRewardAllInfoDB tmp = ((PBWorldBossRewardAllInfoDB)(value));
        {
            uint _minid = tmp.minid;
            if (_minid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(_minid, dest);
            }
            uint _maxid = tmp.maxid;
            if (_maxid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(_maxid, dest);
            }
            List<PBWorldBossRewardIDInfoDB> collSet_infos = tmp.infos;
            // A null list writes nothing. An empty list writes nothing as well, because the loop
            // body never runs, so both read back the same way.
            if (collSet_infos != null)
            {
                foreach (PBWorldBossRewardIDInfoDB colItem_infos in collSet_infos)
                {
                    // WireType.String marks a length-delimited entry, which gives header byte 0x1A
                    // for field 3. The length is written between StartSubItem and EndSubItem, once
                    // the nested writer has produced the element bytes.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(colItem_infos, dest);
                    // Each element is encoded by WritePBWorldBossRewardIDInfoDB, which in turn
                    // nests a PBWorldBossRewardInfoDB as its field 2.
                    WritePBWorldBossRewardIDInfoDB(colItem_infos, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            uint _last_hurt_role_id = tmp.last_hurt_role_id;
            if (_last_hurt_role_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(_last_hurt_role_id, dest);
            }
            List<PBWorldBossTop10RankingInfo> collSet_top10info = tmp.top10info;
            if (collSet_top10info != null)
            {
                foreach (PBWorldBossTop10RankingInfo colItem_top10info in collSet_top10info)
                {
                    // Field 5 uses the same unpacked form. Two ranking entries produce two
                    // separate field-5 entries, which the reader collects in one
                    // TryReadFieldHeader run.
                    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(colItem_top10info, dest);
                    WritePBWorldBossTop10RankingInfo(colItem_top10info, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)(tmp), dest);
    }
    /// <summary>
    /// Decodes PBWorldBossRewardAllInfoDB. Fields 3 and 5 are repeated messages, and each element
    /// is read into a fresh instance by ReadPBWorldBossRewardIDInfoDB or
    /// ReadPBWorldBossTop10RankingInfo.
    /// </summary>
    protected static object ReadPBWorldBossRewardAllInfoDB(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardAllInfoDB x = new PBWorldBossRewardAllInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossRewardAllInfoDB)(value)).minid = source.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardAllInfoDB x = new PBWorldBossRewardAllInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossRewardAllInfoDB)(value)).maxid = source.ReadUInt32();
                        break;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardAllInfoDB x = new PBWorldBossRewardAllInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        // When infos is null, a new list is made here to hold the elements decoded
                        // in this run.
                        List<PBWorldBossRewardIDInfoDB> list = ((PBWorldBossRewardAllInfoDB)(value)).infos;
                        if (list == null)
                        {
                            list = new List<PBWorldBossRewardIDInfoDB>();
                        }
                        // Keeps reading field-3 headers while they follow one another. If other
                        // fields split the field-3 entries, each new run enters this case again.
                        int arrayItemField = source.FieldNumber;
                        do
                        {
                            List<PBWorldBossRewardIDInfoDB> torecurring = list;
                            SubItemToken st = ProtoReader.StartSubItem(source);
                            // Null gives each entry its own PBWorldBossRewardIDInfoDB instead of
                            // merging consecutive entries into one.
                            PBWorldBossRewardIDInfoDB recurrent = (PBWorldBossRewardIDInfoDB)(ReadPBWorldBossRewardIDInfoDB(null, source));
                            ProtoReader.EndSubItem(st, source);
                            torecurring.Add(recurrent);
                        } while (source.TryReadFieldHeader(arrayItemField));
                        break;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardAllInfoDB x = new PBWorldBossRewardAllInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossRewardAllInfoDB)(value)).last_hurt_role_id = source.ReadUInt32();
                        break;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardAllInfoDB x = new PBWorldBossRewardAllInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        List<PBWorldBossTop10RankingInfo> list = ((PBWorldBossRewardAllInfoDB)(value)).top10info;
                        if (list == null)
                        {
                            list = new List<PBWorldBossTop10RankingInfo>();
                        }
                        // Same run-reading pattern as field 3, applied to
                        // PBWorldBossTop10RankingInfo elements.
                        int arrayItemField = source.FieldNumber;
                        do
                        {
                            List<PBWorldBossTop10RankingInfo> torecurring = list;
                            SubItemToken st = ProtoReader.StartSubItem(source);
                            PBWorldBossTop10RankingInfo recurrent = (PBWorldBossTop10RankingInfo)(ReadPBWorldBossTop10RankingInfo(null, source));
                            ProtoReader.EndSubItem(st, source);
                            torecurring.Add(recurrent);
                        } while (source.TryReadFieldHeader(arrayItemField));
                        break;
                    }
                default:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardAllInfoDB x = new PBWorldBossRewardAllInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        // Field numbers above 5, or any not handled above, are kept as extension
                        // data.
                        source.AppendExtensionData((IExtensible)(value));
                        break;
                    }
            }
        }
        if (value == null)
        {
            PBWorldBossRewardAllInfoDB x = new PBWorldBossRewardAllInfoDB();
            ProtoReader.NoteObject(x, source);
            value = x;
        }
        return value;
    }
    /// <summary>
    /// Pairs a uint32 id (field 1, omitted when 0) with an optional nested PBWorldBossRewardInfoDB
    /// (field 2, omitted when null), then writes extension data.
    /// </summary>
    protected static void WritePBWorldBossRewardIDInfoDB(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBWorldBossRewardIDInfoDB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBWorldBossRewardIDInfoDB), value.GetType());
        }
        PBWorldBossRewardIDInfoDB tmp = ((PBWorldBossRewardIDInfoDB)(value));
        {
            uint _id = tmp.id;
            if (_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(_id, dest);
            }
            PBWorldBossRewardInfoDB obj_info = tmp.info;
            // When info is null, no field 2 is written, and the reader then leaves info as the
            // target object already had it.
            if (obj_info != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // The nested reward is length-delimited, so its own fields, lists included, sit
                // inside the length written by EndSubItem.
                SubItemToken token = ProtoWriter.StartSubItem(obj_info, dest);
                WritePBWorldBossRewardInfoDB(obj_info, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)(tmp), dest);
    }
    /// <summary>
    /// Decodes a PBWorldBossRewardIDInfoDB. Field 2 is read into the existing info when the object
    /// already has one.
    /// </summary>
    protected static object ReadPBWorldBossRewardIDInfoDB(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardIDInfoDB x = new PBWorldBossRewardIDInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossRewardIDInfoDB)(value)).id = source.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardIDInfoDB x = new PBWorldBossRewardIDInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        // owner is held so that the nested result can be stored on the parent
                        // after EndSubItem has closed the sub-item.
                        object owner = (value);
                        PBWorldBossRewardInfoDB existing = ((PBWorldBossRewardIDInfoDB)(value)).info;
                        SubItemToken st = ProtoReader.StartSubItem(source);
                        // Because existing is passed in, a repeated field 2 merges: scalar members
                        // set by a later entry overwrite those from an earlier one.
                        PBWorldBossRewardInfoDB read = (PBWorldBossRewardInfoDB)(ReadPBWorldBossRewardInfoDB(existing, source));
                        ProtoReader.EndSubItem(st, source);
                        // The shown reader never returns null, so info is set whenever field 2 is
                        // present.
                        if (read != null)
                        {
                            ((PBWorldBossRewardIDInfoDB)(owner)).info = read;
                        }
                        break;
                    }
                default:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardIDInfoDB x = new PBWorldBossRewardIDInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        source.AppendExtensionData((IExtensible)(value));
                        break;
                    }
            }
        }
        // An empty message still yields an instance whose id is 0 and whose info is left at the
        // type's default.
        if (value == null)
        {
            PBWorldBossRewardIDInfoDB x = new PBWorldBossRewardIDInfoDB();
            ProtoReader.NoteObject(x, source);
            value = x;
        }
        return value;
    }
    /// <summary>
    /// Encodes PBWorldBossRewardInfoDB: varints for fields 1, 2 and 6 when non-zero, and three
    /// lists as fields 3, 4 and 5 with one length-delimited entry per element. Field 6 comes after
    /// the lists, which keeps the fields in numeric order.
    /// </summary>
    protected static void WritePBWorldBossRewardInfoDB(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBWorldBossRewardInfoDB))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBWorldBossRewardInfoDB), value.GetType());
        }
        PBWorldBossRewardInfoDB tmp = ((PBWorldBossRewardInfoDB)(value));
        {
            uint _last_hurt_lootid = tmp.last_hurt_lootid;
            if (_last_hurt_lootid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(_last_hurt_lootid, dest);
            }
            uint _last_roleid = tmp.last_roleid;
            if (_last_roleid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(_last_roleid, dest);
            }
            List<PBWorldBossTop10RewardInfoDB> collSet_top_10_reward = tmp.top_10_reward;
            if (collSet_top_10_reward != null)
            {
                foreach (PBWorldBossTop10RewardInfoDB colItem_top_10_reward in collSet_top_10_reward)
                {
                    // For a top_10_reward list with two elements, two field-3 entries are written
                    // back to back, and the reader's TryReadFieldHeader loop collects both in one
                    // pass.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(colItem_top_10_reward, dest);
                    WritePBWorldBossTop10RewardInfoDB(colItem_top_10_reward, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            List<PBWorldBossTop10RankingInfo> collSet_top10_ranking_info = tmp.top10_ranking_info;
            if (collSet_top10_ranking_info != null)
            {
                foreach (PBWorldBossTop10RankingInfo colItem_top10_ranking_info in collSet_top10_ranking_info)
                {
                    // This is the same PBWorldBossTop10RankingInfo writer used for top10info in
                    // PBWorldBossRewardAllInfoDB, so both places share one element layout.
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(colItem_top10_ranking_info, dest);
                    WritePBWorldBossTop10RankingInfo(colItem_top10_ranking_info, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            List<PBWorldBossRoleHurt> collSet_role_hurt = tmp.role_hurt;
            if (collSet_role_hurt != null)
            {
                foreach (PBWorldBossRoleHurt colItem_role_hurt in collSet_role_hurt)
                {
                    // PBWorldBossRoleHurt elements use the same numbering here as field 4 of
                    // PBWorldBossInfoDB, except that this message carries them as field 5.
                    ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(colItem_role_hurt, dest);
                    WritePBWorldBossRoleHurt(colItem_role_hurt, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            uint _monster_index = tmp.monster_index;
            // monster_index 0 is not written and reads back as the default 0.
            if (_monster_index != default(uint))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(_monster_index, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)(tmp), dest);
    }
    /// <summary>
    /// Decodes PBWorldBossRewardInfoDB. It is also called for nested field 6 of PBWorldBossInfoDB
    /// and field 2 of PBWorldBossRewardIDInfoDB, with the parent's current instance passed as
    /// value.
    /// </summary>
    protected static object ReadPBWorldBossRewardInfoDB(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardInfoDB x = new PBWorldBossRewardInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossRewardInfoDB)(value)).last_hurt_lootid = source.ReadUInt32();
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardInfoDB x = new PBWorldBossRewardInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossRewardInfoDB)(value)).last_roleid = source.ReadUInt32();
                        break;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardInfoDB x = new PBWorldBossRewardInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        // When top_10_reward is null, a new list collects the elements of this
                        // run.
                        List<PBWorldBossTop10RewardInfoDB> list = ((PBWorldBossRewardInfoDB)(value)).top_10_reward;
                        if (list == null)
                        {
                            list = new List<PBWorldBossTop10RewardInfoDB>();
                        }
                        // Field-3 run: each top_10_reward element is decoded into a fresh instance
                        // by ReadPBWorldBossTop10RewardInfoDB and added in wire order.
                        int arrayItemField = source.FieldNumber;
                        do
                        {
                            List<PBWorldBossTop10RewardInfoDB> torecurring = list;
                            SubItemToken st = ProtoReader.StartSubItem(source);
                            PBWorldBossTop10RewardInfoDB recurrent = (PBWorldBossTop10RewardInfoDB)(ReadPBWorldBossTop10RewardInfoDB(null, source));
                            ProtoReader.EndSubItem(st, source);
                            torecurring.Add(recurrent);
                        } while (source.TryReadFieldHeader(arrayItemField));
                        break;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardInfoDB x = new PBWorldBossRewardInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        List<PBWorldBossTop10RankingInfo> list = ((PBWorldBossRewardInfoDB)(value)).top10_ranking_info;
                        if (list == null)
                        {
                            list = new List<PBWorldBossTop10RankingInfo>();
                        }
                        // Field-4 run for top10_ranking_info, which uses the same element reader
                        // as the ranking list in PBWorldBossRewardAllInfoDB.
                        int arrayItemField = source.FieldNumber;
                        do
                        {
                            List<PBWorldBossTop10RankingInfo> torecurring = list;
                            SubItemToken st = ProtoReader.StartSubItem(source);
                            PBWorldBossTop10RankingInfo recurrent = (PBWorldBossTop10RankingInfo)(ReadPBWorldBossTop10RankingInfo(null, source));
                            ProtoReader.EndSubItem(st, source);
                            torecurring.Add(recurrent);
                        } while (source.TryReadFieldHeader(arrayItemField));
                        break;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardInfoDB x = new PBWorldBossRewardInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        List<PBWorldBossRoleHurt> list = ((PBWorldBossRewardInfoDB)(value)).role_hurt;
                        if (list == null)
                        {
                            list = new List<PBWorldBossRoleHurt>();
                        }
                        // Field-5 run for role_hurt. Each element is bracketed by its own
                        // StartSubItem and EndSubItem pair.
                        int arrayItemField = source.FieldNumber;
                        do
                        {
                            List<PBWorldBossRoleHurt> torecurring = list;
                            SubItemToken st = ProtoReader.StartSubItem(source);
                            PBWorldBossRoleHurt recurrent = (PBWorldBossRoleHurt)(ReadPBWorldBossRoleHurt(null, source));
                            ProtoReader.EndSubItem(st, source);
                            torecurring.Add(recurrent);
                        } while (source.TryReadFieldHeader(arrayItemField));
                        break;
                    }
                // monster_index comes last in the writer's order but can arrive in any position,
                // because the switch does not depend on field order.
                case 6:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardInfoDB x = new PBWorldBossRewardInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        ((PBWorldBossRewardInfoDB)(value)).monster_index = source.ReadUInt32();
                        break;
                    }
                default:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardInfoDB x = new PBWorldBossRewardInfoDB();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        // Unknown numbers go to extension data, so a newer sender's extra fields
                        // are kept when this object is written again.
                        source.AppendExtensionData((IExtensible)(value));
                        break;
                    }
            }
        }
        // When the caller passed no instance and the payload was empty, a new default instance is
        // returned.
        if (value == null)
        {
            PBWorldBossRewardInfoDB x = new PBWorldBossRewardInfoDB();
            ProtoReader.NoteObject(x, source);
            value = x;
        }
        return value;
    }
    /// <summary>
    /// Writes a message whose only known member is the repeated info field. Each
    /// PBWorldBossRewardInfoToClient becomes a separate field-1 entry, and extension data follows.
    /// </summary>
    protected static void WritePBWorldBossRewardInfosToClient(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBWorldBossRewardInfosToClient))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBWorldBossRewardInfosToClient), value.GetType());
        }
        PBWorldBossRewardInfosToClient tmp = ((PBWorldBossRewardInfosToClient)(value));
        {
            // With a null or empty info list, only extension data is written, if any. The result
            // is an empty message, which reads back as an instance with default members.
            List<PBWorldBossRewardInfoToClient> collSet_info = tmp.info;
            if (collSet_info != null)
            {
                foreach (PBWorldBossRewardInfoToClient colItem_info in collSet_info)
                {
                    // Header byte 0x0A (field 1, wire type 2) comes before each element's length
                    // prefix.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(colItem_info, dest);
                    WritePBWorldBossRewardInfoToClient(colItem_info, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)(tmp), dest);
    }
    /// <summary>
    /// Decodes the list wrapper. Each consecutive field-1 entry becomes a new
    /// PBWorldBossRewardInfoToClient read by ReadPBWorldBossRewardInfoToClient, and other field
    /// numbers go to extension data.
    /// </summary>
    protected static object ReadPBWorldBossRewardInfosToClient(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardInfosToClient x = new PBWorldBossRewardInfosToClient();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        // When info is null, a new list is made here to collect the entries of the
                        // current run.
                        List<PBWorldBossRewardInfoToClient> list = ((PBWorldBossRewardInfosToClient)(value)).info;
                        if (list == null)
                        {
                            list = new List<PBWorldBossRewardInfoToClient>();
                        }
                        // The run ends at the first header that is not field 1, or at the end of
                        // the message. That header stays unread for the outer loop.
                        int arrayItemField = source.FieldNumber;
                        do
                        {
                            List<PBWorldBossRewardInfoToClient> torecurring = list;
                            SubItemToken st = ProtoReader.StartSubItem(source);
                            // Null is passed so each entry is a separate
                            // PBWorldBossRewardInfoToClient instead of being merged into the
                            // previous one.
                            PBWorldBossRewardInfoToClient recurrent = (PBWorldBossRewardInfoToClient)(ReadPBWorldBossRewardInfoToClient(null, source));
                            ProtoReader.EndSubItem(st, source);
                            torecurring.Add(recurrent);
                        } while (source.TryReadFieldHeader(arrayItemField));
                        break;
                    }
                default:
                    {
                        if (value == null)
                        {
                            PBWorldBossRewardInfosToClient x = new PBWorldBossRewardInfosToClient();
                            ProtoReader.NoteObject(x, source);
                            value = x;
                        }
                        source.AppendExtensionData((IExtensible)(value));
                        break;
                    }
            }
        }
        // The returned value is never null, whether the payload held only unknown fields or no
        // fields at all.
        if (value == null)
        {
            PBWorldBossRewardInfosToClient x = new PBWorldBossRewardInfosToClient();
            ProtoReader.NoteObject(x, source);
            value = x;
        }
        return value;
    }
}
