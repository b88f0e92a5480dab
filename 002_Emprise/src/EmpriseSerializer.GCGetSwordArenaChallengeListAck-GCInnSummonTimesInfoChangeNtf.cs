/*
 * Converts a set of server-to-client game messages between object form and the protocol-buffer
 * wire format, using protobuf-net's low-level ProtoReader and ProtoWriter inside a TypeModel
 * subclass. Each Write method accepts only the exact message type. It emits each unsigned scalar
 * that is non-zero and each nested message or list entry that is non-null, then appends any
 * unknown fields the object kept. Each Read method loops over field headers until none remain,
 * creating the message on first need and registering it with the reader. Known field numbers go to
 * typed reads, and anything else is stored as extension data. Nested values are handled by other
 * Read/Write methods of this partial class, each inside a start/end sub-item pair that must stay
 * balanced.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Builds or fills a challenge-list reply. If obj is null, a new instance is created the first
    /// time any field is seen, or at the end for an empty payload. Field 1 is a repeated nested
    /// item. Fields 2 to 7 are unsigned varints, and each read overwrites the previous value, so a
    /// duplicated field keeps its last occurrence.
    /// </summary>
    protected static object ReadGCGetSwordArenaChallengeListAck(object obj, ProtoReader reader) {
        int num;
        // ReadFieldHeader returns 0 when the current message or sub-message ends, so this loop
        // consumes exactly one message's fields and never reads past its boundary.
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                // The object is created only here, and only when a field actually arrives.
                // NoteObject registers the new instance with the reader before any of its fields
                // are filled, and every branch below repeats this so the first field seen,
                // whatever its number, triggers creation.
                if (obj == null) {
                    protocol.GCGetSwordArenaChallengeListAck val0 = new protocol.GCGetSwordArenaChallengeListAck();
                    ProtoReader.NoteObject((object)val0, reader);
                    obj = val0;
                }
                // Entries are appended to the list the message already holds, so reading into an
                // existing object adds to its challenge list rather than replacing it.
                List<protocol.PBSwordArenaChallengeListItem> list = ((protocol.GCGetSwordArenaChallengeListAck)obj).challenge_list;
                if (list == null) {
                    list = new List<protocol.PBSwordArenaChallengeListItem>();
                }
                // The field number is captured once so the do/while below can keep consuming
                // consecutive entries that carry the same number, which is how a repeated message
                // field appears on the wire.
                int fieldNo = reader.FieldNumber;
                do {
                    List<protocol.PBSwordArenaChallengeListItem> val = list;
                    // Each entry is length-delimited. StartSubItem limits the nested read to that
                    // entry's bytes, and EndSubItem must be called with the same token before the
                    // outer loop reads another header.
                    SubItemToken tok = ProtoReader.StartSubItem(reader);
                    // Passing null asks the item reader for a fresh instance per entry, so no two
                    // list elements share an object.
                    protocol.PBSwordArenaChallengeListItem val2 = (protocol.PBSwordArenaChallengeListItem)EmpriseSerializer.ReadPBSwordArenaChallengeListItem(null, reader);
                    ProtoReader.EndSubItem(tok, reader);
                    val.Add(val2);
                }
                while (reader.TryReadFieldHeader(fieldNo));
                continue;
            }
            if (num == 2) {
                if (obj == null) {
                    protocol.GCGetSwordArenaChallengeListAck val3 = new protocol.GCGetSwordArenaChallengeListAck();
                    ProtoReader.NoteObject((object)val3, reader);
                    obj = val3;
                }
                ((protocol.GCGetSwordArenaChallengeListAck)obj).my_rank = reader.ReadUInt32();
                continue;
            }
            if (num == 3) {
                if (obj == null) {
                    protocol.GCGetSwordArenaChallengeListAck val4 = new protocol.GCGetSwordArenaChallengeListAck();
                    ProtoReader.NoteObject((object)val4, reader);
                    obj = val4;
                }
                ((protocol.GCGetSwordArenaChallengeListAck)obj).history_highest = reader.ReadUInt32();
                continue;
            }
            if (num == 4) {
                if (obj == null) {
                    protocol.GCGetSwordArenaChallengeListAck val5 = new protocol.GCGetSwordArenaChallengeListAck();
                    ProtoReader.NoteObject((object)val5, reader);
                    obj = val5;
                }
                ((protocol.GCGetSwordArenaChallengeListAck)obj).next_reward_rank = reader.ReadUInt32();
                continue;
            }
            if (num == 5) {
                if (obj == null) {
                    protocol.GCGetSwordArenaChallengeListAck val6 = new protocol.GCGetSwordArenaChallengeListAck();
                    ProtoReader.NoteObject((object)val6, reader);
                    obj = val6;
                }
                ((protocol.GCGetSwordArenaChallengeListAck)obj).next_reward_gold = reader.ReadUInt32();
                continue;
            }
            if (num == 6) {
                if (obj == null) {
                    protocol.GCGetSwordArenaChallengeListAck val7 = new protocol.GCGetSwordArenaChallengeListAck();
                    ProtoReader.NoteObject((object)val7, reader);
                    obj = val7;
                }
                ((protocol.GCGetSwordArenaChallengeListAck)obj).last_rank = reader.ReadUInt32();
                continue;
            }
            if (num == 7) {
                if (obj == null) {
                    protocol.GCGetSwordArenaChallengeListAck val8 = new protocol.GCGetSwordArenaChallengeListAck();
                    ProtoReader.NoteObject((object)val8, reader);
                    obj = val8;
                }
                ((protocol.GCGetSwordArenaChallengeListAck)obj).last_be_attacked_by_id = reader.ReadUInt32();
                continue;
            }
            // Any field number not handled above reaches this point. The object still has to
            // exist, because the unknown bytes are stored on it.
            if (obj == null) {
                protocol.GCGetSwordArenaChallengeListAck val9 = new protocol.GCGetSwordArenaChallengeListAck();
                ProtoReader.NoteObject((object)val9, reader);
                obj = val9;
            }
            // AppendExtensionData keeps the unrecognised field on the IExtensible message, so a
            // later write can emit it again instead of losing it.
            reader.AppendExtensionData((IExtensible)obj);
        }
        // An empty payload never enters the loop. This fallback makes sure the caller still
        // receives a registered, default-valued message rather than null.
        if (obj == null) {
            protocol.GCGetSwordArenaChallengeListAck val10 = new protocol.GCGetSwordArenaChallengeListAck();
            ProtoReader.NoteObject((object)val10, reader);
            obj = val10;
        }
        return obj;
    }

    /// <summary>
    /// Serializes the integral reply. Only field numbers 1 and 3 are written by name, and anything
    /// else the object carries goes out through its extension data.
    /// </summary>
    protected static void WriteGCGetSwordArenaIntegralAck(object obj, ProtoWriter writer) {
        // The comparison is on the exact runtime type, so even a subclass of the expected message
        // is rejected by ThrowUnexpectedSubtype before the as-cast below runs.
        if (obj.GetType() != typeof(protocol.GCGetSwordArenaIntegralAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetSwordArenaIntegralAck), obj.GetType());
        }
        protocol.GCGetSwordArenaIntegralAck gCGetSwordArenaIntegralAck = obj as protocol.GCGetSwordArenaIntegralAck;
        uint errCode = gCGetSwordArenaIntegralAck.err_code;
        // Zero is treated as absent. An err_code of 0 produces no bytes at all, and the reader
        // then leaves the property at its default, so the round trip still yields 0.
        if (errCode != 0u) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(errCode, writer);
        }
        // The header for refresh_time uses field number 3. Field number 2 is neither written nor
        // read by name here, so on read it is kept as extension data.
        uint refreshTime = gCGetSwordArenaIntegralAck.refresh_time;
        if (refreshTime != 0u) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(refreshTime, writer);
        }
        // Retained unknown fields are appended after the known ones, so their relative order
        // against known fields is not kept from the original message.
        ProtoWriter.AppendExtensionData((IExtensible)gCGetSwordArenaIntegralAck, writer);
    }

    /// <summary>
    /// Reads the integral reply. Fields 1 and 3 are unsigned varints that overwrite on repeat, and
    /// every other number is kept as extension data on the message.
    /// </summary>
    protected static object ReadGCGetSwordArenaIntegralAck(object obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    protocol.GCGetSwordArenaIntegralAck val0 = new protocol.GCGetSwordArenaIntegralAck();
                    ProtoReader.NoteObject((object)val0, reader);
                    obj = val0;
                }
                ((protocol.GCGetSwordArenaIntegralAck)obj).err_code = reader.ReadUInt32();
                continue;
            }
            if (num == 3) {
                if (obj == null) {
                    protocol.GCGetSwordArenaIntegralAck val1 = new protocol.GCGetSwordArenaIntegralAck();
                    ProtoReader.NoteObject((object)val1, reader);
                    obj = val1;
                }
                ((protocol.GCGetSwordArenaIntegralAck)obj).refresh_time = reader.ReadUInt32();
                continue;
            }
            // This branch also catches field 2 and any larger number. The bytes are preserved
            // rather than dropped, so re-serializing keeps them.
            if (obj == null) {
                protocol.GCGetSwordArenaIntegralAck val2 = new protocol.GCGetSwordArenaIntegralAck();
                ProtoReader.NoteObject((object)val2, reader);
                obj = val2;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        // Guarantees a non-null result for a zero-length message, which is what a writer produces
        // when both fields are 0 and there are no extensions.
        if (obj == null) {
            protocol.GCGetSwordArenaIntegralAck val3 = new protocol.GCGetSwordArenaIntegralAck();
            ProtoReader.NoteObject((object)val3, reader);
            obj = val3;
        }
        return obj;
    }

    /// <summary>
    /// Writes the rank reward notification as four optional varints, in field order 1 to 4. Each
    /// one is skipped when it is zero, so a notification with every value 0 serializes to extension
    /// data only.
    /// </summary>
    protected static void WriteGCGetSwordArenaRankRewardInfoNtf(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(protocol.GCGetSwordArenaRankRewardInfoNtf)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetSwordArenaRankRewardInfoNtf), obj.GetType());
        }
        protocol.GCGetSwordArenaRankRewardInfoNtf gCGetSwordArenaRankRewardInfoNtf = obj as protocol.GCGetSwordArenaRankRewardInfoNtf;
        // The property name and field number are paired only by this code and the reader below.
        // Changing one side without the other would make values land in the wrong property.
        uint historyHighestRank = gCGetSwordArenaRankRewardInfoNtf.history_highest_rank;
        if (historyHighestRank != 0u) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(historyHighestRank, writer);
        }
        uint nowRank = gCGetSwordArenaRankRewardInfoNtf.now_rank;
        if (nowRank != 0u) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(nowRank, writer);
        }
        uint getNextRewardRank = gCGetSwordArenaRankRewardInfoNtf.get_next_reward_rank;
        if (getNextRewardRank != 0u) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(getNextRewardRank, writer);
        }
        uint gold = gCGetSwordArenaRankRewardInfoNtf.gold;
        if (gold != 0u) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(gold, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)gCGetSwordArenaRankRewardInfoNtf, writer);
    }

    /// <summary>
    /// Mirror of the writer above. Field numbers 1 to 4 map to the same four properties, and a
    /// field that never arrives keeps the value the object already had, or the default for a new
    /// object.
    /// </summary>
    protected static object ReadGCGetSwordArenaRankRewardInfoNtf(object obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    protocol.GCGetSwordArenaRankRewardInfoNtf val0 = new protocol.GCGetSwordArenaRankRewardInfoNtf();
                    ProtoReader.NoteObject((object)val0, reader);
                    obj = val0;
                }
                ((protocol.GCGetSwordArenaRankRewardInfoNtf)obj).history_highest_rank = reader.ReadUInt32();
                continue;
            }
            if (num == 2) {
                if (obj == null) {
                    protocol.GCGetSwordArenaRankRewardInfoNtf val1 = new protocol.GCGetSwordArenaRankRewardInfoNtf();
                    ProtoReader.NoteObject((object)val1, reader);
                    obj = val1;
                }
                ((protocol.GCGetSwordArenaRankRewardInfoNtf)obj).now_rank = reader.ReadUInt32();
                continue;
            }
            if (num == 3) {
                if (obj == null) {
                    protocol.GCGetSwordArenaRankRewardInfoNtf val2 = new protocol.GCGetSwordArenaRankRewardInfoNtf();
                    ProtoReader.NoteObject((object)val2, reader);
                    obj = val2;
                }
                ((protocol.GCGetSwordArenaRankRewardInfoNtf)obj).get_next_reward_rank = reader.ReadUInt32();
                continue;
            }
            if (num == 4) {
                if (obj == null) {
                    protocol.GCGetSwordArenaRankRewardInfoNtf val3 = new protocol.GCGetSwordArenaRankRewardInfoNtf();
                    ProtoReader.NoteObject((object)val3, reader);
                    obj = val3;
                }
                ((protocol.GCGetSwordArenaRankRewardInfoNtf)obj).gold = reader.ReadUInt32();
                continue;
            }
            if (obj == null) {
                protocol.GCGetSwordArenaRankRewardInfoNtf val4 = new protocol.GCGetSwordArenaRankRewardInfoNtf();
                ProtoReader.NoteObject((object)val4, reader);
                obj = val4;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null) {
            protocol.GCGetSwordArenaRankRewardInfoNtf val5 = new protocol.GCGetSwordArenaRankRewardInfoNtf();
            ProtoReader.NoteObject((object)val5, reader);
            obj = val5;
        }
        return obj;
    }

    /// <summary>
    /// Serializes the timing reward reply: two varints, then two optional nested reward messages
    /// that use the same nested writer.
    /// </summary>
    protected static void WriteGCGetTimingRewardAck(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(protocol.GCGetTimingRewardAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetTimingRewardAck), obj.GetType());
        }
        protocol.GCGetTimingRewardAck gCGetTimingRewardAck = obj as protocol.GCGetTimingRewardAck;
        uint errCode = gCGetTimingRewardAck.err_code;
        if (errCode != 0u) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(errCode, writer);
        }
        uint type = gCGetTimingRewardAck.type;
        if (type != 0u) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(type, writer);
        }
        // A null reward is simply omitted. There is no empty-message placeholder, so the reader
        // sees no field 3 and leaves the property as it was.
        data.PBLootReward rewards = gCGetTimingRewardAck.rewards;
        if (rewards != null) {
            // WireType.String marks a length-delimited payload. StartSubItem and EndSubItem wrap
            // the nested writer so the length prefix matches the bytes it produced.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(rewards, writer);
            EmpriseSerializer.WritePBLootReward(rewards, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        data.PBLootReward addRewards = gCGetTimingRewardAck.add_rewards;
        if (addRewards != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken subItemToken = ProtoWriter.StartSubItem(addRewards, writer);
            EmpriseSerializer.WritePBLootReward(addRewards, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)gCGetTimingRewardAck, writer);
    }

    /// <summary>
    /// Reads the timing reward reply. Scalars overwrite, while the two nested reward fields merge
    /// into whatever value the message already holds.
    /// </summary>
    protected static object ReadGCGetTimingRewardAck(object obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    protocol.GCGetTimingRewardAck val0 = new protocol.GCGetTimingRewardAck();
                    ProtoReader.NoteObject((object)val0, reader);
                    obj = val0;
                }
                ((protocol.GCGetTimingRewardAck)obj).err_code = reader.ReadUInt32();
                continue;
            }
            if (num == 2) {
                if (obj == null) {
                    protocol.GCGetTimingRewardAck val1 = new protocol.GCGetTimingRewardAck();
                    ProtoReader.NoteObject((object)val1, reader);
                    obj = val1;
                }
                ((protocol.GCGetTimingRewardAck)obj).type = reader.ReadUInt32();
                continue;
            }
            if (num == 3) {
                if (obj == null) {
                    protocol.GCGetTimingRewardAck val2 = new protocol.GCGetTimingRewardAck();
                    ProtoReader.NoteObject((object)val2, reader);
                    obj = val2;
                }
                // The target reference is captured before the nested read, so the result is
                // assigned back to the same message instance that was current when field 3 began.
                object val3 = obj;
                data.PBLootReward pBLootReward = ((protocol.GCGetTimingRewardAck)obj).rewards;
                SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                // The existing rewards value is passed in, so a repeated field 3 or a pre-filled
                // object is merged into rather than replaced. This follows normal protobuf
                // handling of a message field that appears twice.
                data.PBLootReward val4 = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(pBLootReward, reader);
                ProtoReader.EndSubItem(subItemToken, reader);
                // The property is written only when the nested reader returns something, so a null
                // result never clears a value that was already set.
                if (val4 != null) {
                    ((protocol.GCGetTimingRewardAck)val3).rewards = val4;
                }
                continue;
            }
            if (num == 4) {
                if (obj == null) {
                    protocol.GCGetTimingRewardAck val5 = new protocol.GCGetTimingRewardAck();
                    ProtoReader.NoteObject((object)val5, reader);
                    obj = val5;
                }
                object val6 = obj;
                // Field 4 goes through the same merge-then-assign sequence as field 3, but against
                // add_rewards, so the two reward sets stay independent.
                data.PBLootReward pBLootReward2 = ((protocol.GCGetTimingRewardAck)obj).add_rewards;
                SubItemToken subItemToken2 = ProtoReader.StartSubItem(reader);
                data.PBLootReward val7 = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(pBLootReward2, reader);
                ProtoReader.EndSubItem(subItemToken2, reader);
                if (val7 != null) {
                    ((protocol.GCGetTimingRewardAck)val6).add_rewards = val7;
                }
                continue;
            }
            if (obj == null) {
                protocol.GCGetTimingRewardAck val8 = new protocol.GCGetTimingRewardAck();
                ProtoReader.NoteObject((object)val8, reader);
                obj = val8;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null) {
            protocol.GCGetTimingRewardAck val9 = new protocol.GCGetTimingRewardAck();
            ProtoReader.NoteObject((object)val9, reader);
            obj = val9;
        }
        return obj;
    }

    /// <summary>
    /// Writes the timing sale list as repeated field 1, one length-delimited entry per list element
    /// in list order. A null list writes nothing, and an empty list writes nothing as well.
    /// </summary>
    protected static void WriteGCGetTimingSaleListAck(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(protocol.GCGetTimingSaleListAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetTimingSaleListAck), obj.GetType());
        }
        protocol.GCGetTimingSaleListAck gCGetTimingSaleListAck = obj as protocol.GCGetTimingSaleListAck;
        List<protocol.PBTimingSaleListItem> timingSales = gCGetTimingSaleListAck.timing_sales;
        if (timingSales != null) {
            // Each element gets its own header and sub-item frame. That is the unpacked repeated
            // layout the reader's do/while loop expects.
            foreach (protocol.PBTimingSaleListItem item in timingSales) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken subItemToken = ProtoWriter.StartSubItem(item, writer);
                EmpriseSerializer.WritePBTimingSaleListItem(item, writer);
                ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)gCGetTimingSaleListAck, writer);
    }

    /// <summary>
    /// Reads the timing sale list. This message has only one known field, and every other number
    /// becomes extension data.
    /// </summary>
    protected static object ReadGCGetTimingSaleListAck(object obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    protocol.GCGetTimingSaleListAck val0 = new protocol.GCGetTimingSaleListAck();
                    ProtoReader.NoteObject((object)val0, reader);
                    obj = val0;
                }
                List<protocol.PBTimingSaleListItem> list = ((protocol.GCGetTimingSaleListAck)obj).timing_sales;
                if (list == null) {
                    list = new List<protocol.PBTimingSaleListItem>();
                }
                // Same repeated-field pattern as the challenge list. Consecutive field-1 headers
                // are drained in one pass, and a later, non-adjacent field 1 re-enters this branch
                // and appends again.
                int fieldNo = reader.FieldNumber;
                do {
                    List<protocol.PBTimingSaleListItem> val = list;
                    SubItemToken tok = ProtoReader.StartSubItem(reader);
                    // Each sale entry is read into a fresh instance because null is passed as the
                    // target.
                    protocol.PBTimingSaleListItem val2 = (protocol.PBTimingSaleListItem)EmpriseSerializer.ReadPBTimingSaleListItem(null, reader);
                    ProtoReader.EndSubItem(tok, reader);
                    val.Add(val2);
                }
                while (reader.TryReadFieldHeader(fieldNo));
                continue;
            }
            if (obj == null) {
                protocol.GCGetTimingSaleListAck val3 = new protocol.GCGetTimingSaleListAck();
                ProtoReader.NoteObject((object)val3, reader);
                obj = val3;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null) {
            protocol.GCGetTimingSaleListAck val4 = new protocol.GCGetTimingSaleListAck();
            ProtoReader.NoteObject((object)val4, reader);
            obj = val4;
        }
        return obj;
    }

    /// <summary>
    /// Writes the world boss role reply as four unsigned varints, field numbers 1 to 4, each
    /// omitted when zero.
    /// </summary>
    protected static void WriteGCGetWorldBossRoleInfoAck(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(protocol.GCGetWorldBossRoleInfoAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetWorldBossRoleInfoAck), obj.GetType());
        }
        protocol.GCGetWorldBossRoleInfoAck gCGetWorldBossRoleInfoAck = obj as protocol.GCGetWorldBossRoleInfoAck;
        uint errCode = gCGetWorldBossRoleInfoAck.err_code;
        if (errCode != 0u) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(errCode, writer);
        }
        uint addAttackNum = gCGetWorldBossRoleInfoAck.add_attack_num;
        if (addAttackNum != 0u) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(addAttackNum, writer);
        }
        uint nextAttackTime = gCGetWorldBossRoleInfoAck.next_attack_time;
        if (nextAttackTime != 0u) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(nextAttackTime, writer);
        }
        uint roleHurt = gCGetWorldBossRoleInfoAck.role_hurt;
        if (roleHurt != 0u) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(roleHurt, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)gCGetWorldBossRoleInfoAck, writer);
    }

    /// <summary>
    /// Reads the world boss role reply, mapping field numbers 1 to 4 onto the same four properties
    /// as the writer. Unmatched numbers are kept as extension data.
    /// </summary>
    protected static object ReadGCGetWorldBossRoleInfoAck(object obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    protocol.GCGetWorldBossRoleInfoAck val0 = new protocol.GCGetWorldBossRoleInfoAck();
                    ProtoReader.NoteObject((object)val0, reader);
                    obj = val0;
                }
                ((protocol.GCGetWorldBossRoleInfoAck)obj).err_code = reader.ReadUInt32();
                continue;
            }
            if (num == 2) {
                if (obj == null) {
                    protocol.GCGetWorldBossRoleInfoAck val1 = new protocol.GCGetWorldBossRoleInfoAck();
                    ProtoReader.NoteObject((object)val1, reader);
                    obj = val1;
                }
                ((protocol.GCGetWorldBossRoleInfoAck)obj).add_attack_num = reader.ReadUInt32();
                continue;
            }
            if (num == 3) {
                if (obj == null) {
                    protocol.GCGetWorldBossRoleInfoAck val2 = new protocol.GCGetWorldBossRoleInfoAck();
                    ProtoReader.NoteObject((object)val2, reader);
                    obj = val2;
                }
                ((protocol.GCGetWorldBossRoleInfoAck)obj).next_attack_time = reader.ReadUInt32();
                continue;
            }
            if (num == 4) {
                if (obj == null) {
                    protocol.GCGetWorldBossRoleInfoAck val3 = new protocol.GCGetWorldBossRoleInfoAck();
                    ProtoReader.NoteObject((object)val3, reader);
                    obj = val3;
                }
                ((protocol.GCGetWorldBossRoleInfoAck)obj).role_hurt = reader.ReadUInt32();
                continue;
            }
            if (obj == null) {
                protocol.GCGetWorldBossRoleInfoAck val4 = new protocol.GCGetWorldBossRoleInfoAck();
                ProtoReader.NoteObject((object)val4, reader);
                obj = val4;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null) {
            protocol.GCGetWorldBossRoleInfoAck val5 = new protocol.GCGetWorldBossRoleInfoAck();
            ProtoReader.NoteObject((object)val5, reader);
            obj = val5;
        }
        return obj;
    }

    /// <summary>
    /// Writes the wrest-slot reply: an error code followed by two optional nested messages, a fight
    /// procedure and a loot reward, each framed as its own sub-item.
    /// </summary>
    protected static void WriteGCGotoWrestSlotAck(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(protocol.GCGotoWrestSlotAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGotoWrestSlotAck), obj.GetType());
        }
        protocol.GCGotoWrestSlotAck gCGotoWrestSlotAck = obj as protocol.GCGotoWrestSlotAck;
        uint errCode = gCGotoWrestSlotAck.err_code;
        if (errCode != 0u) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(errCode, writer);
        }
        // A null fight procedure is skipped entirely. Its nested writer is never called with null.
        data.PBFightProcedure fightProcedure = gCGotoWrestSlotAck.fight_procedure;
        if (fightProcedure != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(fightProcedure, writer);
            EmpriseSerializer.WritePBFightProcedure(fightProcedure, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Loot reward reuses the same nested writer as the timing reward reply, so the two
        // messages share one encoding for that type.
        data.PBLootReward lootReward = gCGotoWrestSlotAck.loot_reward;
        if (lootReward != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken subItemToken = ProtoWriter.StartSubItem(lootReward, writer);
            EmpriseSerializer.WritePBLootReward(lootReward, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)gCGotoWrestSlotAck, writer);
    }

    /// <summary>
    /// Reads the wrest-slot reply. The error code overwrites, and both nested fields merge into any
    /// instance already present on the message.
    /// </summary>
    protected static object ReadGCGotoWrestSlotAck(object obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    protocol.GCGotoWrestSlotAck val0 = new protocol.GCGotoWrestSlotAck();
                    ProtoReader.NoteObject((object)val0, reader);
                    obj = val0;
                }
                ((protocol.GCGotoWrestSlotAck)obj).err_code = reader.ReadUInt32();
                continue;
            }
            if (num == 2) {
                if (obj == null) {
                    protocol.GCGotoWrestSlotAck val1 = new protocol.GCGotoWrestSlotAck();
                    ProtoReader.NoteObject((object)val1, reader);
                    obj = val1;
                }
                // The target is captured before the nested read so the decoded procedure is
                // assigned back to the same message after EndSubItem closes the frame.
                object val2 = obj;
                data.PBFightProcedure pBFightProcedure = ((protocol.GCGotoWrestSlotAck)obj).fight_procedure;
                SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                // The current fight_procedure is handed to the nested reader as its merge target.
                // When it is null, the nested reader decides whether to create an instance.
                data.PBFightProcedure val3 = (data.PBFightProcedure)EmpriseSerializer.ReadPBFightProcedure(pBFightProcedure, reader);
                ProtoReader.EndSubItem(subItemToken, reader);
                if (val3 != null) {
                    ((protocol.GCGotoWrestSlotAck)val2).fight_procedure = val3;
                }
                continue;
            }
            if (num == 3) {
                if (obj == null) {
                    protocol.GCGotoWrestSlotAck val4 = new protocol.GCGotoWrestSlotAck();
                    ProtoReader.NoteObject((object)val4, reader);
                    obj = val4;
                }
                object val5 = obj;
                data.PBLootReward pBLootReward = ((protocol.GCGotoWrestSlotAck)obj).loot_reward;
                SubItemToken subItemToken2 = ProtoReader.StartSubItem(reader);
                data.PBLootReward val6 = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(pBLootReward, reader);
                ProtoReader.EndSubItem(subItemToken2, reader);
                // The null check keeps an existing loot reward in place when the nested read
                // yields nothing.
                if (val6 != null) {
                    ((protocol.GCGotoWrestSlotAck)val5).loot_reward = val6;
                }
                continue;
            }
            if (obj == null) {
                protocol.GCGotoWrestSlotAck val7 = new protocol.GCGotoWrestSlotAck();
                ProtoReader.NoteObject((object)val7, reader);
                obj = val7;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null) {
            protocol.GCGotoWrestSlotAck val8 = new protocol.GCGotoWrestSlotAck();
            ProtoReader.NoteObject((object)val8, reader);
            obj = val8;
        }
        return obj;
    }

    /// <summary>
    /// Writes the position change notification. Its single field is the position, and a position of
    /// 0 is not written, so the receiver sees it only as the default value.
    /// </summary>
    protected static void WriteGCHeroWarriorPosChangeNtf(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(protocol.GCHeroWarriorPosChangeNtf)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCHeroWarriorPosChangeNtf), obj.GetType());
        }
        protocol.GCHeroWarriorPosChangeNtf gCHeroWarriorPosChangeNtf = obj as protocol.GCHeroWarriorPosChangeNtf;
        uint pos = gCHeroWarriorPosChangeNtf.pos;
        if (pos != 0u) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(pos, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)gCHeroWarriorPosChangeNtf, writer);
    }

    /// <summary>
    /// Reads the position change notification. Field 1 sets pos, later occurrences overwrite it,
    /// and other numbers go to extension data.
    /// </summary>
    protected static object ReadGCHeroWarriorPosChangeNtf(object obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    protocol.GCHeroWarriorPosChangeNtf val0 = new protocol.GCHeroWarriorPosChangeNtf();
                    ProtoReader.NoteObject((object)val0, reader);
                    obj = val0;
                }
                ((protocol.GCHeroWarriorPosChangeNtf)obj).pos = reader.ReadUInt32();
                continue;
            }
            if (obj == null) {
                protocol.GCHeroWarriorPosChangeNtf val1 = new protocol.GCHeroWarriorPosChangeNtf();
                ProtoReader.NoteObject((object)val1, reader);
                obj = val1;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null) {
            protocol.GCHeroWarriorPosChangeNtf val2 = new protocol.GCHeroWarriorPosChangeNtf();
            ProtoReader.NoteObject((object)val2, reader);
            obj = val2;
        }
        return obj;
    }

    /// <summary>
    /// Writes the summon-times change notification, whose only known content is one nested info
    /// message as field 1.
    /// </summary>
    protected static void WriteGCInnSummonTimesInfoChangeNtf(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(protocol.GCInnSummonTimesInfoChangeNtf)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCInnSummonTimesInfoChangeNtf), obj.GetType());
        }
        protocol.GCInnSummonTimesInfoChangeNtf gCInnSummonTimesInfoChangeNtf = obj as protocol.GCInnSummonTimesInfoChangeNtf;
        // When infos is null the notification carries nothing but any extension data, so on read
        // the infos property is left unassigned.
        data.PBInnInfos infos = gCInnSummonTimesInfoChangeNtf.infos;
        if (infos != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(infos, writer);
            EmpriseSerializer.WritePBInnInfos(infos, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)gCInnSummonTimesInfoChangeNtf, writer);
    }

    /// <summary>
    /// Reads the summon-times change notification, merging field 1 into the existing infos value
    /// through the nested info reader.
    /// </summary>
    protected static object ReadGCInnSummonTimesInfoChangeNtf(object obj, ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                    protocol.GCInnSummonTimesInfoChangeNtf val0 = new protocol.GCInnSummonTimesInfoChangeNtf();
                    ProtoReader.NoteObject((object)val0, reader);
                    obj = val0;
                }
                object val1 = obj;
                // Passing the current infos lets repeated field-1 payloads accumulate into one
                // object instead of the last one replacing the earlier ones.
                data.PBInnInfos pBInnInfos = ((protocol.GCInnSummonTimesInfoChangeNtf)obj).infos;
                SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
                data.PBInnInfos val2 = (data.PBInnInfos)EmpriseSerializer.ReadPBInnInfos(pBInnInfos, reader);
                ProtoReader.EndSubItem(subItemToken, reader);
                // Assignment happens only for a non-null result, so a previously populated infos
                // survives if the nested reader returns null.
                if (val2 != null) {
                    ((protocol.GCInnSummonTimesInfoChangeNtf)val1).infos = val2;
                }
                continue;
            }
            if (obj == null) {
                protocol.GCInnSummonTimesInfoChangeNtf val3 = new protocol.GCInnSummonTimesInfoChangeNtf();
                ProtoReader.NoteObject((object)val3, reader);
                obj = val3;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        // As in every reader here, an input with no fields still yields a new registered
        // notification object, never null.
        if (obj == null) {
            protocol.GCInnSummonTimesInfoChangeNtf val4 = new protocol.GCInnSummonTimesInfoChangeNtf();
            ProtoReader.NoteObject((object)val4, reader);
            obj = val4;
        }
        return obj;
    }
}
