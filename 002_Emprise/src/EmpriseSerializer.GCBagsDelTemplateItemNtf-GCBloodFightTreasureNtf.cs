/*
 * Converts a set of protocol message objects to protocol-buffer bytes and back through static
 * Write and Read methods on a TypeModel. Each writer accepts only the exact message class and
 * writes every non-default field with its field number and wire type, in ascending field order.
 * Nested message fields go to the matching WritePB method between StartSubItem and EndSubItem.
 * Each writer ends by emitting stored unknown fields. Each reader loops over field headers,
 * creates its target object lazily on the first field, dispatches on the field number, reads
 * nested messages inside a length-limited sub-item and keeps unrecognised fields as extension
 * data.
 */
using ProtoBuf.Meta;
using System;

public sealed partial class EmpriseSerializer : TypeModel
{
        /// <summary>
        /// Builds or fills a GCBagsDelTemplateItemNtf from the reader. The caller passes an
        /// existing instance to fill, or null. Field 1 becomes template_id and field 2 becomes num,
        /// both read as unsigned varints. In the null case the instance is created when the first
        /// field arrives or, for empty input, after the loop, so the returned object is never null.
        /// </summary>
        protected static object ReadGCBagsDelTemplateItemNtf(object obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, and returns 0 once the current
            // message or sub-item has no more data, which ends the loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // This lazy creation is repeated in every case because any field may be
                        // the first one seen. NoteObject registers the new instance with the
                        // reader before any of its fields are set. Without the creation, the
                        // member access after the cast below would run on null and throw.
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBagsDelTemplateItemNtf(), source);
                        }
                        ((global::protocol.GCBagsDelTemplateItemNtf)obj).template_id = source.ReadUInt32();
                        break;
                    case 2:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBagsDelTemplateItemNtf(), source);
                        }
                        ((global::protocol.GCBagsDelTemplateItemNtf)obj).num = source.ReadUInt32();
                        break;
                    // Unrecognised field numbers are not dropped. AppendExtensionData stores their
                    // raw bytes on the IExtensible object, so a later write of the same object can
                    // emit them again.
                    default:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBagsDelTemplateItemNtf(), source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            // Reached with obj still null only when the input held no fields at all, for example a
            // zero-length message. The caller then gets a newly created instance with no fields
            // assigned.
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBagsDelTemplateItemNtf(), source);
            }
            return obj;
        }

        /// <summary>
        /// Writes a GCBagsDelWordsNtf. obj must be non-null, because GetType is called on it. It
        /// must also be exactly this class: a derived type fails the comparison and
        /// ThrowUnexpectedSubtype raises, so nothing is written for it.
        /// </summary>
        protected static void WriteGCBagsDelWordsNtf(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::protocol.GCBagsDelWordsNtf))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBagsDelWordsNtf), obj.GetType());
            }
            global::protocol.GCBagsDelWordsNtf gcbags_del_words_ntf = (global::protocol.GCBagsDelWordsNtf)obj;
            global::data.PBUniqueId id = gcbags_del_words_ntf.id;
            // A null id writes nothing for field 1, so a reader later leaves its own id as it was.
            // When id is set, the header for field 1 with wire type String is the single byte
            // 0x0A, that is (1 << 3) | 2, followed by the nested body with its length in front.
            if (id != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested write so the writer can record
                // the nested message's length. The token returned here must be passed back to
                // EndSubItem, and WritePBUniqueId must run between the two calls.
                global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoWriter.StartSubItem(id, dest);
                WritePBUniqueId(id, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(value, dest);
            }
            // Runs after the known field, so unknown fields captured when this object was read are
            // written back after field 1.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)gcbags_del_words_ntf, dest);
        }

        /// <summary>
        /// Reads a GCBagsDelWordsNtf. Field 1 is a nested PBUniqueId and every other field number
        /// is kept as extension data. The null-in, never-null-out rule is the same as in the
        /// template item reader above.
        /// </summary>
        protected static object ReadGCBagsDelWordsNtf(object obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBagsDelWordsNtf(), source);
                        }
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. As a result, ReadPBUniqueId's own header loop stops at the end of
                        // the nested message instead of consuming the outer message's fields.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The current id is handed to the nested reader, so if field 1 appears
                        // more than once the reader gets the chance to continue filling the same
                        // instance instead of starting a new one.
                        global::data.PBUniqueId id = (global::data.PBUniqueId)ReadPBUniqueId(((global::protocol.GCBagsDelWordsNtf)obj).id, source);
                        // EndSubItem with the same token returns the reader to the outer message's
                        // limits. It must follow the nested read before the outer loop asks for
                        // the next header.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The id is assigned only when the nested reader returns non-null, so a
                        // null result keeps whatever id the object already had.
                        if (id != null)
                        {
                            ((global::protocol.GCBagsDelWordsNtf)obj).id = id;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBagsDelWordsNtf(), source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBagsDelWordsNtf(), source);
            }
            return obj;
        }

        /// <summary>
        /// Writes a GCBloodFightBuffInfosChangeNtf, whose only known field is the nested infos as
        /// field 1. With infos null, the output consists of the stored extension data alone, which
        /// may be zero bytes.
        /// </summary>
        protected static void WriteGCBloodFightBuffInfosChangeNtf(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            // The comparison is on the exact runtime type, not on assignability, so a subclass
            // instance is refused here even though the cast below would succeed.
            if (obj.GetType() != typeof(global::protocol.GCBloodFightBuffInfosChangeNtf))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightBuffInfosChangeNtf), obj.GetType());
            }
            global::protocol.GCBloodFightBuffInfosChangeNtf gcblood_fight_buff_infos_change_ntf = (global::protocol.GCBloodFightBuffInfosChangeNtf)obj;
            global::data.PBBloodFightBuffInfos infos = gcblood_fight_buff_infos_change_ntf.infos;
            if (infos != null)
            {
                // The String wire type also carries embedded messages. The nested body written by
                // WritePBBloodFightBuffInfos is preceded by its byte length as a varint, and the
                // header byte for field 1 is 0x0A.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoWriter.StartSubItem(infos, dest);
                WritePBBloodFightBuffInfos(infos, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(value, dest);
            }
            // Appends stored unknown fields after field 1, as in every writer here.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)gcblood_fight_buff_infos_change_ntf, dest);
        }

        /// <summary>
        /// Mirrors the writer above. Field 1 is read as a length-limited PBBloodFightBuffInfos and
        /// any other field number is kept as extension data.
        /// </summary>
        protected static object ReadGCBloodFightBuffInfosChangeNtf(object obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightBuffInfosChangeNtf(), source);
                        }
                        // The sub-item token limits the nested reader to the bytes of this one
                        // field. EndSubItem with the same token must follow so the outer loop
                        // resumes at the next outer field.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::data.PBBloodFightBuffInfos infos = (global::data.PBBloodFightBuffInfos)ReadPBBloodFightBuffInfos(((global::protocol.GCBloodFightBuffInfosChangeNtf)obj).infos, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Only a non-null result replaces infos, so a null return from the nested
                        // reader leaves the previous value in place.
                        if (infos != null)
                        {
                            ((global::protocol.GCBloodFightBuffInfosChangeNtf)obj).infos = infos;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightBuffInfosChangeNtf(), source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            // An input with no fields still produces a fresh GCBloodFightBuffInfosChangeNtf, not
            // null.
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightBuffInfosChangeNtf(), source);
            }
            return obj;
        }

        /// <summary>
        /// Writes a GCBloodFightChooseBuffAck as four unsigned varint fields numbered 1 to 4, each
        /// written only when non-zero. For example, err_code 0, index 2, chosen_buff 0 and
        /// consume_stars 300 produce the bytes 10 02 20 AC 02. The tag for field 2 is (2 &lt;&lt;
        /// 3) | 0 = 0x10 with value 2. The tag for field 4 is 0x20, and 300 takes two varint bytes,
        /// 0xAC then 0x02.
        /// </summary>
        protected static void WriteGCBloodFightChooseBuffAck(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::protocol.GCBloodFightChooseBuffAck))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightChooseBuffAck), obj.GetType());
            }
            global::protocol.GCBloodFightChooseBuffAck gcblood_fight_choose_buff_ack = (global::protocol.GCBloodFightChooseBuffAck)obj;
            uint err_code = gcblood_fight_choose_buff_ack.err_code;
            // Zero is treated as the default and omitted. A reader then never sees field 1 and
            // leaves err_code unchanged, so a zero code and an absent code read back the same.
            if (err_code != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(err_code, dest);
            }
            uint index = gcblood_fight_choose_buff_ack.index;
            // Same zero-skipping rule for index. An index of 0 is indistinguishable on the wire
            // from no index at all.
            if (index != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(index, dest);
            }
            uint chosen_buff = gcblood_fight_choose_buff_ack.chosen_buff;
            if (chosen_buff != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(chosen_buff, dest);
            }
            // consume_stars follows the same rule. Values of 128 and above take more than one
            // varint byte.
            uint consume_stars = gcblood_fight_choose_buff_ack.consume_stars;
            if (consume_stars != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(consume_stars, dest);
            }
            // Unknown fields kept from an earlier read are written after field 4.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)gcblood_fight_choose_buff_ack, dest);
        }

        /// <summary>
        /// Reads a GCBloodFightChooseBuffAck. Fields 1 to 4 go to err_code, index, chosen_buff and
        /// consume_stars in whatever order they arrive. A repeated field number overwrites the
        /// earlier value, so the last occurrence wins.
        /// </summary>
        protected static object ReadGCBloodFightChooseBuffAck(object obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Each case creates the object if this is the first field, then stores the
                    // decoded varint directly.
                    case 1:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseBuffAck(), source);
                        }
                        ((global::protocol.GCBloodFightChooseBuffAck)obj).err_code = source.ReadUInt32();
                        break;
                    case 2:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseBuffAck(), source);
                        }
                        ((global::protocol.GCBloodFightChooseBuffAck)obj).index = source.ReadUInt32();
                        break;
                    case 3:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseBuffAck(), source);
                        }
                        ((global::protocol.GCBloodFightChooseBuffAck)obj).chosen_buff = source.ReadUInt32();
                        break;
                    case 4:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseBuffAck(), source);
                        }
                        ((global::protocol.GCBloodFightChooseBuffAck)obj).consume_stars = source.ReadUInt32();
                        break;
                    // Field numbers other than 1 to 4 are stored as extension data rather than
                    // skipped, so they survive a read-then-write round trip.
                    default:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseBuffAck(), source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            // A zero-length input yields a new object with no fields assigned, matching what the
            // writer produces when all four values are 0 and there is no extension data.
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseBuffAck(), source);
            }
            return obj;
        }

        /// <summary>
        /// Writes a GCBloodFightChooseMonsterAck with mixed field kinds. Fields 1, 3, 5 and 6
        /// (err_code, stars, factor, pos) are unsigned varints written only when non-zero. Fields 2
        /// and 4 (fight_procedure and rewards) are nested messages written only when non-null.
        /// Fields are emitted in ascending number order.
        /// </summary>
        protected static void WriteGCBloodFightChooseMonsterAck(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::protocol.GCBloodFightChooseMonsterAck))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightChooseMonsterAck), obj.GetType());
            }
            global::protocol.GCBloodFightChooseMonsterAck gcblood_fight_choose_monster_ack = (global::protocol.GCBloodFightChooseMonsterAck)obj;
            uint err_code = gcblood_fight_choose_monster_ack.err_code;
            if (err_code != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(err_code, dest);
            }
            global::data.PBFightProcedure fight_procedure = gcblood_fight_choose_monster_ack.fight_procedure;
            if (fight_procedure != null)
            {
                // Header byte 0x12, that is (2 << 3) | 2, marks field 2 as a length-delimited
                // nested message.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // The sub-item started here must be ended before the writer moves on to field 3,
                // so WritePBFightProcedure's output is counted as the length of field 2 only.
                global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoWriter.StartSubItem(fight_procedure, dest);
                WritePBFightProcedure(fight_procedure, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(value, dest);
            }
            uint stars = gcblood_fight_choose_monster_ack.stars;
            // stars is written at field 3 only when non-zero. With stars 5 the bytes are 18 05.
            if (stars != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(stars, dest);
            }
            global::data.PBLootReward rewards = gcblood_fight_choose_monster_ack.rewards;
            if (rewards != null)
            {
                // A separate token, value2, is used so the rewards sub-item is closed with its own
                // token. The fight_procedure sub-item has already been ended at this point, so the
                // two are not nested.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken value2 = global::ProtoBuf.ProtoWriter.StartSubItem(rewards, dest);
                WritePBLootReward(rewards, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(value2, dest);
            }
            uint factor = gcblood_fight_choose_monster_ack.factor;
            // factor is written at field 5 with tag byte 0x28 only when non-zero.
            if (factor != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(factor, dest);
            }
            uint pos = gcblood_fight_choose_monster_ack.pos;
            // pos is skipped at 0, so position 0 cannot be told apart from no position once the
            // message is read back.
            if (pos != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(pos, dest);
            }
            // Extension data is appended after field 6.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)gcblood_fight_choose_monster_ack, dest);
        }

        /// <summary>
        /// Reads a GCBloodFightChooseMonsterAck, handling field numbers 1 to 6 in any order. Varint
        /// fields overwrite their target on each occurrence. The nested fields 2 and 4 are each
        /// read inside their own sub-item and assigned only when non-null.
        /// </summary>
        protected static object ReadGCBloodFightChooseMonsterAck(object obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseMonsterAck(), source);
                        }
                        ((global::protocol.GCBloodFightChooseMonsterAck)obj).err_code = source.ReadUInt32();
                        break;
                    case 2:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseMonsterAck(), source);
                        }
                        // The reader is limited to field 2's length before ReadPBFightProcedure
                        // runs, so that method's loop sees only the nested message's fields.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The existing fight_procedure is passed in, giving the nested reader the
                        // chance to fill it in place when field 2 occurs again.
                        global::data.PBFightProcedure fight_procedure = (global::data.PBFightProcedure)ReadPBFightProcedure(((global::protocol.GCBloodFightChooseMonsterAck)obj).fight_procedure, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // A null result keeps the previous fight_procedure instead of clearing it.
                        if (fight_procedure != null)
                        {
                            ((global::protocol.GCBloodFightChooseMonsterAck)obj).fight_procedure = fight_procedure;
                        }
                        break;
                    case 3:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseMonsterAck(), source);
                        }
                        ((global::protocol.GCBloodFightChooseMonsterAck)obj).stars = source.ReadUInt32();
                        break;
                    case 4:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseMonsterAck(), source);
                        }
                        // The name token2 is needed because all switch sections share one scope in
                        // C#, so a second variable called token would not compile. Its
                        // StartSubItem and EndSubItem pair bounds the PBLootReward read to field
                        // 4's bytes.
                        global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::data.PBLootReward rewards = (global::data.PBLootReward)ReadPBLootReward(((global::protocol.GCBloodFightChooseMonsterAck)obj).rewards, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        // Assigns rewards only on a non-null result, matching the handling of
                        // fight_procedure.
                        if (rewards != null)
                        {
                            ((global::protocol.GCBloodFightChooseMonsterAck)obj).rewards = rewards;
                        }
                        break;
                    case 5:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseMonsterAck(), source);
                        }
                        ((global::protocol.GCBloodFightChooseMonsterAck)obj).factor = source.ReadUInt32();
                        break;
                    case 6:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseMonsterAck(), source);
                        }
                        ((global::protocol.GCBloodFightChooseMonsterAck)obj).pos = source.ReadUInt32();
                        break;
                    // Field numbers above 6, or any other unlisted number, are kept as extension
                    // data.
                    default:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseMonsterAck(), source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            // For empty input the method still returns a new instance.
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseMonsterAck(), source);
            }
            return obj;
        }

        /// <summary>
        /// Writes a GCBloodFightChooseTreasureAck. err_code goes as varint field 1 when non-zero,
        /// and rewards as nested field 2 when non-null. Both absent with no extension data gives
        /// zero bytes.
        /// </summary>
        protected static void WriteGCBloodFightChooseTreasureAck(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::protocol.GCBloodFightChooseTreasureAck))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightChooseTreasureAck), obj.GetType());
            }
            global::protocol.GCBloodFightChooseTreasureAck gcblood_fight_choose_treasure_ack = (global::protocol.GCBloodFightChooseTreasureAck)obj;
            uint err_code = gcblood_fight_choose_treasure_ack.err_code;
            if (err_code != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(err_code, dest);
            }
            global::data.PBLootReward rewards = gcblood_fight_choose_treasure_ack.rewards;
            if (rewards != null)
            {
                // The nested PBLootReward body is written after header 0x12 and a length varint
                // recorded through the sub-item token.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoWriter.StartSubItem(rewards, dest);
                WritePBLootReward(rewards, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(value, dest);
            }
            // Stored unknown fields follow field 2.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)gcblood_fight_choose_treasure_ack, dest);
        }

        /// <summary>
        /// Reads a GCBloodFightChooseTreasureAck. Field 1 sets err_code, field 2 reads a nested
        /// PBLootReward into rewards, and any other number is kept as extension data.
        /// </summary>
        protected static object ReadGCBloodFightChooseTreasureAck(object obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseTreasureAck(), source);
                        }
                        ((global::protocol.GCBloodFightChooseTreasureAck)obj).err_code = source.ReadUInt32();
                        break;
                    case 2:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseTreasureAck(), source);
                        }
                        // StartSubItem confines ReadPBLootReward to field 2's bytes, and the
                        // EndSubItem below returns to the outer message.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::data.PBLootReward rewards = (global::data.PBLootReward)ReadPBLootReward(((global::protocol.GCBloodFightChooseTreasureAck)obj).rewards, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // rewards changes only when the nested reader returns non-null.
                        if (rewards != null)
                        {
                            ((global::protocol.GCBloodFightChooseTreasureAck)obj).rewards = rewards;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseTreasureAck(), source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            // No fields in the input still yields a new object rather than null.
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightChooseTreasureAck(), source);
            }
            return obj;
        }

        /// <summary>
        /// Writes a GCBloodFightForceQuitNtf, which has no known fields. Its output is only the
        /// stored extension data, so an instance without any writes zero bytes. The exact-type
        /// check still applies.
        /// </summary>
        protected static void WriteGCBloodFightForceQuitNtf(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::protocol.GCBloodFightForceQuitNtf))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightForceQuitNtf), obj.GetType());
            }
            global::protocol.GCBloodFightForceQuitNtf gcblood_fight_force_quit_ntf = (global::protocol.GCBloodFightForceQuitNtf)obj;
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)gcblood_fight_force_quit_ntf, dest);
        }

        /// <summary>
        /// Reads a GCBloodFightForceQuitNtf without a switch. Since no field number is known for
        /// this message, every field read is stored as extension data. The object is created on the
        /// first field, or after the loop when the input is empty.
        /// </summary>
        protected static object ReadGCBloodFightForceQuitNtf(object obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Creation must happen before AppendExtensionData, because the extension bytes are
                // attached to the IExtensible instance.
                if (obj == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightForceQuitNtf(), source);
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
            }
            // An empty input, the usual result of writing an instance with no extension data,
            // still returns a new instance.
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightForceQuitNtf(), source);
            }
            return obj;
        }

        /// <summary>
        /// Writes a GCBloodFightInfoRefreshAck whose only known field is err_code as varint field
        /// 1, omitted when 0. With err_code 7 the bytes are 08 07, followed by any stored extension
        /// data.
        /// </summary>
        protected static void WriteGCBloodFightInfoRefreshAck(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::protocol.GCBloodFightInfoRefreshAck))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightInfoRefreshAck), obj.GetType());
            }
            global::protocol.GCBloodFightInfoRefreshAck gcblood_fight_info_refresh_ack = (global::protocol.GCBloodFightInfoRefreshAck)obj;
            uint err_code = gcblood_fight_info_refresh_ack.err_code;
            if (err_code != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(err_code, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)gcblood_fight_info_refresh_ack, dest);
        }

        /// <summary>
        /// Reads a GCBloodFightInfoRefreshAck. Field 1 sets err_code, and every other field number
        /// is kept as extension data.
        /// </summary>
        protected static object ReadGCBloodFightInfoRefreshAck(object obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightInfoRefreshAck(), source);
                        }
                        ((global::protocol.GCBloodFightInfoRefreshAck)obj).err_code = source.ReadUInt32();
                        break;
                    // Unknown fields keep their raw bytes on the object for a later write.
                    default:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightInfoRefreshAck(), source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            // An empty input returns a new instance with no fields assigned.
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightInfoRefreshAck(), source);
            }
            return obj;
        }

        /// <summary>
        /// Writes a GCBloodFightMopUpAck. The error field here is named error_code, not err_code,
        /// but it is still field 1. win is field 2, rewards is nested field 3, and stars and factor
        /// are varint fields 4 and 5. For example, win true and stars 3, with the others at
        /// default, produce 10 01 20 03.
        /// </summary>
        protected static void WriteGCBloodFightMopUpAck(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::protocol.GCBloodFightMopUpAck))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightMopUpAck), obj.GetType());
            }
            global::protocol.GCBloodFightMopUpAck gcblood_fight_mop_up_ack = (global::protocol.GCBloodFightMopUpAck)obj;
            uint error_code = gcblood_fight_mop_up_ack.error_code;
            if (error_code != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(error_code, dest);
            }
            // Only true is written, as varint 1 after tag 0x10. false is the default and is
            // omitted, so the reader leaves win unchanged.
            bool win = gcblood_fight_mop_up_ack.win;
            if (win)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(win, dest);
            }
            global::data.PBLootReward rewards = gcblood_fight_mop_up_ack.rewards;
            if (rewards != null)
            {
                // Header byte 0x1A, that is (3 << 3) | 2, marks rewards as a length-delimited
                // nested message at field 3.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoWriter.StartSubItem(rewards, dest);
                WritePBLootReward(rewards, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(value, dest);
            }
            uint stars = gcblood_fight_mop_up_ack.stars;
            // stars is written at field 4 only when non-zero.
            if (stars != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(stars, dest);
            }
            uint factor = gcblood_fight_mop_up_ack.factor;
            // factor is written at field 5 only when non-zero.
            if (factor != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(factor, dest);
            }
            // Stored unknown fields are appended after field 5.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)gcblood_fight_mop_up_ack, dest);
        }

        /// <summary>
        /// Reads a GCBloodFightMopUpAck, mapping fields 1 to 5 to error_code, win, rewards, stars
        /// and factor. The varint and boolean fields overwrite on each occurrence, while rewards is
        /// read inside a sub-item and assigned only when non-null.
        /// </summary>
        protected static object ReadGCBloodFightMopUpAck(object obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightMopUpAck(), source);
                        }
                        ((global::protocol.GCBloodFightMopUpAck)obj).error_code = source.ReadUInt32();
                        break;
                    // Field 2 is decoded with ReadBoolean, the counterpart of the WriteBoolean
                    // call in the writer.
                    case 2:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightMopUpAck(), source);
                        }
                        ((global::protocol.GCBloodFightMopUpAck)obj).win = source.ReadBoolean();
                        break;
                    case 3:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightMopUpAck(), source);
                        }
                        // The sub-item bounds ReadPBLootReward to field 3's bytes. The matching
                        // EndSubItem must run before the loop reads the next outer header.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::data.PBLootReward rewards = (global::data.PBLootReward)ReadPBLootReward(((global::protocol.GCBloodFightMopUpAck)obj).rewards, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // A null result leaves the previous rewards value in place.
                        if (rewards != null)
                        {
                            ((global::protocol.GCBloodFightMopUpAck)obj).rewards = rewards;
                        }
                        break;
                    case 4:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightMopUpAck(), source);
                        }
                        ((global::protocol.GCBloodFightMopUpAck)obj).stars = source.ReadUInt32();
                        break;
                    case 5:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightMopUpAck(), source);
                        }
                        ((global::protocol.GCBloodFightMopUpAck)obj).factor = source.ReadUInt32();
                        break;
                    // Field numbers outside 1 to 5 are kept as extension data.
                    default:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightMopUpAck(), source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            // An empty input returns a new instance.
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightMopUpAck(), source);
            }
            return obj;
        }

        /// <summary>
        /// Writes a GCBloodFightTreasureNtf. Its single known field is reward, named in the
        /// singular unlike the other messages, written as nested field 1 when non-null and followed
        /// by any stored extension data.
        /// </summary>
        protected static void WriteGCBloodFightTreasureNtf(object obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::protocol.GCBloodFightTreasureNtf))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBloodFightTreasureNtf), obj.GetType());
            }
            global::protocol.GCBloodFightTreasureNtf gcblood_fight_treasure_ntf = (global::protocol.GCBloodFightTreasureNtf)obj;
            global::data.PBLootReward reward = gcblood_fight_treasure_ntf.reward;
            if (reward != null)
            {
                // Header byte 0x0A, that is (1 << 3) | 2, precedes the length-prefixed
                // PBLootReward body.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoWriter.StartSubItem(reward, dest);
                WritePBLootReward(reward, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(value, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)gcblood_fight_treasure_ntf, dest);
        }

        /// <summary>
        /// Reads a GCBloodFightTreasureNtf. Field 1 is read as a nested PBLootReward into reward,
        /// and any other number is kept as extension data.
        /// </summary>
        protected static object ReadGCBloodFightTreasureNtf(object obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightTreasureNtf(), source);
                        }
                        // The sub-item token limits the nested read to field 1's bytes. EndSubItem
                        // returns the reader to the outer message afterwards.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::data.PBLootReward reward = (global::data.PBLootReward)ReadPBLootReward(((global::protocol.GCBloodFightTreasureNtf)obj).reward, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // reward is replaced only when the nested reader returns non-null.
                        if (reward != null)
                        {
                            ((global::protocol.GCBloodFightTreasureNtf)obj).reward = reward;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightTreasureNtf(), source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                        break;
                }
            }
            // For input with no fields the reader still returns a new GCBloodFightTreasureNtf.
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.GCBloodFightTreasureNtf(), source);
            }
            return obj;
        }

}
