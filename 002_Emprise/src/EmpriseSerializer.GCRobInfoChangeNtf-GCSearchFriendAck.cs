/*
 * Converts a set of protocol messages to and from the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader, as one part of a TypeModel subclass. Each Write
 * method checks the exact runtime type and emits only fields that are non-zero or non-null. It
 * writes nested messages through the matching WritePB method inside a StartSubItem/EndSubItem
 * bracket, then appends the object's stored extension data. Each Read method loops over field
 * headers until the reader reports none left, creates the message on the first field it sees, and
 * merges nested messages into any value already present. Unrecognised field numbers go into
 * extension data. The PB helpers of the same partial class must agree with these methods on field
 * numbers and wire types.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
    /// <summary>
    /// Reads fields 1 and 2 as unsigned varints into template_id and timestamp. When obj is passed
    /// in, the fields merge into that instance. When obj is null, an instance is made on the first
    /// field header, or after the loop if the input holds none, so the caller gets a non-null
    /// object back.
    /// </summary>
    static protected object ReadGCRobInfoChangeNtf(object obj, ProtoReader reader)
    {
        // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
        // loop. If a scalar field number repeats, it overwrites the earlier value, so the last
        // occurrence wins.
        while(reader.ReadFieldHeader() > 0)
            switch(reader.FieldNumber)
            {
            case 1:
                // The object is created only when the first field arrives, so a caller-supplied
                // obj receives the fields instead. NoteObject registers the fresh instance with
                // the reader before any field is stored on it.
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRobInfoChangeNtf(), reader);
                ((global::protocol.GCRobInfoChangeNtf)obj).template_id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRobInfoChangeNtf(), reader);
                ((global::protocol.GCRobInfoChangeNtf)obj).timestamp = reader.ReadUInt32();
                break;
            // A field number with no case here, for example a field 7 from a peer with a newer
            // message layout, is kept as extension data on the object rather than dropped. A
            // writer that appends extension data can then emit it again.
            default:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRobInfoChangeNtf(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        // Reached when the input had no fields at all: an empty message still yields a fresh
        // instance rather than null.
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.GCRobInfoChangeNtf(), reader);
        return obj;
    }

    /// <summary>
    /// Writes template_id as field 1 and each PBHero in heros as a separate field-2 entry. The type
    /// check comes first because the cast and the field list below fit only the exact GCRobListAck
    /// type.
    /// </summary>
    static protected void WriteGCRobListAck(object obj, ProtoWriter writer)
    {
        // Comparing GetType exactly rejects subclasses as well as unrelated types.
        // ThrowUnexpectedSubtype throws instead of letting a partial message be written.
        if(obj.GetType() != typeof(global::protocol.GCRobListAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCRobListAck), obj.GetType());
        global::protocol.GCRobListAck sourceAsT = (global::protocol.GCRobListAck)obj;
        // A zero template_id writes nothing, so a reader sees no field 1 and keeps whatever value
        // its object already had. On the wire, 0 and absent cannot be told apart.
        if(sourceAsT.template_id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(sourceAsT.template_id, writer);
        }
        // A null list and an empty list both produce no bytes. The field is not packed: three
        // heroes give three field-2 headers, each followed by a length-prefixed PBHero.
        if(sourceAsT.heros != null)
        {
            System.Collections.Generic.List<global::data.PBHero> heros = sourceAsT.heros;
            for(int i = 0; i < heros.Count; i ++)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                global::data.PBHero heros_i = heros[i];
                // StartSubItem and EndSubItem bracket the nested message so its length prefix can
                // be produced for the String wire type. The token returned here is the one that
                // must be handed to EndSubItem, after WritePBHero has finished.
                SubItemToken heros_token = ProtoWriter.StartSubItem(heros_i, writer);
                WritePBHero(heros_i, writer);
                ProtoWriter.EndSubItem(heros_token, writer);
            }
        }
        // Runs after all known fields, so any fields kept from an earlier read follow them in the
        // output.
        ProtoWriter.AppendExtensionData(sourceAsT, writer);
    }

    /// <summary>
    /// Reads template_id from field 1 and collects PBHero entries from field 2, adding them to the
    /// heros list taken from obj.
    /// </summary>
    static protected object ReadGCRobListAck(object obj, ProtoReader reader)
    {
        while(reader.ReadFieldHeader() > 0)
            switch(reader.FieldNumber)
            {
            case 1:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRobListAck(), reader);
                ((global::protocol.GCRobListAck)obj).template_id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRobListAck(), reader);
                {
                    // Takes the list obj already holds, so a later, non-adjacent run of field 2
                    // adds to the same entries. When obj holds no list, a new one is created in
                    // this local.
                    System.Collections.Generic.List<data.PBHero> heros = ((global::protocol.GCRobListAck)obj).heros;
                    if(heros == null)
                        heros = new System.Collections.Generic.List<data.PBHero>();
                    // num remembers field 2 so the inner loop can keep consuming adjacent entries
                    // of that field without going back through the outer switch.
                    int num = reader.FieldNumber;
                    // TryReadFieldHeader(num) consumes the next header only if it carries the same
                    // field number; otherwise it leaves that header for the outer loop. For input
                    // field 2, field 2, field 1, this loop reads two heroes and the outer loop
                    // then handles field 1.
                    do
                    {
                        SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each entry is read into a fresh object because null is passed rather
                        // than an existing hero, so entries never merge into one another.
                        global::data.PBHero newItem = (global::data.PBHero)ReadPBHero(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        heros.Add(newItem);
                    } while(reader.TryReadFieldHeader(num));
                }
                break;
            default:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRobListAck(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.GCRobListAck(), reader);
        return obj;
    }

    /// <summary>
    /// Writes three optional PBLootReward sub-messages: show_reward1 as field 2, show_reward2 as
    /// field 3 and get_reward as field 4. Field number 1 is never written, and each reward is
    /// skipped when null.
    /// </summary>
    static protected void WriteGCRobRaffleNtf(object obj, ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::protocol.GCRobRaffleNtf))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCRobRaffleNtf), obj.GetType());
        global::protocol.GCRobRaffleNtf sourceAsT = (global::protocol.GCRobRaffleNtf)obj;
        if(sourceAsT.show_reward1 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // Each reward follows the same pattern: a header with the String wire type, then the
            // nested message written between StartSubItem and EndSubItem.
            SubItemToken show_reward1_token = ProtoWriter.StartSubItem(sourceAsT.show_reward1, writer);
            WritePBLootReward(sourceAsT.show_reward1, writer);
            ProtoWriter.EndSubItem(show_reward1_token, writer);
        }
        if(sourceAsT.show_reward2 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken show_reward2_token = ProtoWriter.StartSubItem(sourceAsT.show_reward2, writer);
            WritePBLootReward(sourceAsT.show_reward2, writer);
            ProtoWriter.EndSubItem(show_reward2_token, writer);
        }
        if(sourceAsT.get_reward != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken get_reward_token = ProtoWriter.StartSubItem(sourceAsT.get_reward, writer);
            WritePBLootReward(sourceAsT.get_reward, writer);
            ProtoWriter.EndSubItem(get_reward_token, writer);
        }
        ProtoWriter.AppendExtensionData(sourceAsT, writer);
    }

    /// <summary>
    /// Reads fields 2, 3 and 4 into the three reward properties. A field 1 in the input has no case
    /// here, so it falls to the default branch and is kept as extension data.
    /// </summary>
    static protected object ReadGCRobRaffleNtf(object obj, ProtoReader reader)
    {
        while(reader.ReadFieldHeader() > 0)
            switch(reader.FieldNumber)
            {
            case 2:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRobRaffleNtf(), reader);
                {
                    // target refers to the same instance as obj, so the result is stored on the
                    // object the existing reward came from.
                    object target = obj;
                    // Passing the existing reward to ReadPBLootReward merges a second occurrence
                    // of field 2 into the first rather than replacing it. This is protobuf's rule
                    // for a singular message field that appears more than once.
                    global::data.PBLootReward existing = ((global::protocol.GCRobRaffleNtf)obj).show_reward1;
                    SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward newitem = (global::data.PBLootReward)ReadPBLootReward(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The property is replaced only when the nested reader returns an object; a
                    // null result keeps the current value.
                    if(newitem != null)
                        ((global::protocol.GCRobRaffleNtf)target).show_reward1 = newitem;
                }
                break;
            // Same merge as field 2, applied to show_reward2.
            case 3:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRobRaffleNtf(), reader);
                {
                    object target = obj;
                    global::data.PBLootReward existing = ((global::protocol.GCRobRaffleNtf)obj).show_reward2;
                    SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward newitem1 = (global::data.PBLootReward)ReadPBLootReward(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    if(newitem1 != null)
                        ((global::protocol.GCRobRaffleNtf)target).show_reward2 = newitem1;
                }
                break;
            // Same merge again, applied to get_reward on field 4.
            case 4:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRobRaffleNtf(), reader);
                {
                    object target = obj;
                    global::data.PBLootReward existing = ((global::protocol.GCRobRaffleNtf)obj).get_reward;
                    SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward newitem2 = (global::data.PBLootReward)ReadPBLootReward(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    if(newitem2 != null)
                        ((global::protocol.GCRobRaffleNtf)target).get_reward = newitem2;
                }
                break;
            default:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRobRaffleNtf(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.GCRobRaffleNtf(), reader);
        return obj;
    }

    /// <summary>
    /// Writes err_code as field 1, then the fight procedure and the loot reward as nested messages
    /// on fields 2 and 3, each only when set.
    /// </summary>
    static protected void WriteGCRoleCounterAttackAck(object obj, ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::protocol.GCRoleCounterAttackAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCRoleCounterAttackAck), obj.GetType());
        global::protocol.GCRoleCounterAttackAck sourceAsT = (global::protocol.GCRoleCounterAttackAck)obj;
        // An err_code of 0 is not written. A non-zero code such as 5 becomes a field-1 varint
        // header followed by the varint 5.
        if(sourceAsT.err_code != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(sourceAsT.err_code, writer);
        }
        if(sourceAsT.procedure != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken procedure_token = ProtoWriter.StartSubItem(sourceAsT.procedure, writer);
            WritePBFightProcedure(sourceAsT.procedure, writer);
            ProtoWriter.EndSubItem(procedure_token, writer);
        }
        if(sourceAsT.loot_reward != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken loot_reward_token = ProtoWriter.StartSubItem(sourceAsT.loot_reward, writer);
            WritePBLootReward(sourceAsT.loot_reward, writer);
            ProtoWriter.EndSubItem(loot_reward_token, writer);
        }
        ProtoWriter.AppendExtensionData(sourceAsT, writer);
    }

    /// <summary>
    /// Reads err_code from field 1. It merges field 2 into procedure through ReadPBFightProcedure
    /// and field 3 into loot_reward through ReadPBLootReward. Passing in an existing obj merges
    /// into it instead of creating a new instance.
    /// </summary>
    static protected object ReadGCRoleCounterAttackAck(object obj, ProtoReader reader)
    {
        while(reader.ReadFieldHeader() > 0)
            switch(reader.FieldNumber)
            {
            case 1:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRoleCounterAttackAck(), reader);
                ((global::protocol.GCRoleCounterAttackAck)obj).err_code = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRoleCounterAttackAck(), reader);
                {
                    object target = obj;
                    // The current procedure is handed to the nested reader, so a repeated field 2
                    // extends it rather than starting over.
                    global::data.PBFightProcedure existing = ((global::protocol.GCRoleCounterAttackAck)obj).procedure;
                    SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBFightProcedure newitem = (global::data.PBFightProcedure)ReadPBFightProcedure(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(newitem != null)
                        ((global::protocol.GCRoleCounterAttackAck)target).procedure = newitem;
                }
                break;
            case 3:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRoleCounterAttackAck(), reader);
                {
                    object target = obj;
                    global::data.PBLootReward existing = ((global::protocol.GCRoleCounterAttackAck)obj).loot_reward;
                    SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward newitem1 = (global::data.PBLootReward)ReadPBLootReward(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    if(newitem1 != null)
                        ((global::protocol.GCRoleCounterAttackAck)target).loot_reward = newitem1;
                }
                break;
            default:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRoleCounterAttackAck(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.GCRoleCounterAttackAck(), reader);
        return obj;
    }

    /// <summary>
    /// Uses the same field layout as the counter-attack reply: err_code on 1, a PBFightProcedure on
    /// 2 and a PBLootReward on 3, with zero or null fields left out.
    /// </summary>
    static protected void WriteGCRoleJoustAck(object obj, ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::protocol.GCRoleJoustAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCRoleJoustAck), obj.GetType());
        global::protocol.GCRoleJoustAck sourceAsT = (global::protocol.GCRoleJoustAck)obj;
        if(sourceAsT.err_code != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(sourceAsT.err_code, writer);
        }
        if(sourceAsT.procedure != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken procedure_token = ProtoWriter.StartSubItem(sourceAsT.procedure, writer);
            WritePBFightProcedure(sourceAsT.procedure, writer);
            ProtoWriter.EndSubItem(procedure_token, writer);
        }
        if(sourceAsT.loot_reward != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken loot_reward_token = ProtoWriter.StartSubItem(sourceAsT.loot_reward, writer);
            WritePBLootReward(sourceAsT.loot_reward, writer);
            ProtoWriter.EndSubItem(loot_reward_token, writer);
        }
        ProtoWriter.AppendExtensionData(sourceAsT, writer);
    }

    /// <summary>
    /// Reads back the joust writer's three fields into the same properties. Message fields merge
    /// into any value obj already carries, and unknown fields are kept as extension data.
    /// </summary>
    static protected object ReadGCRoleJoustAck(object obj, ProtoReader reader)
    {
        while(reader.ReadFieldHeader() > 0)
            switch(reader.FieldNumber)
            {
            case 1:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRoleJoustAck(), reader);
                ((global::protocol.GCRoleJoustAck)obj).err_code = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRoleJoustAck(), reader);
                {
                    object target = obj;
                    global::data.PBFightProcedure existing = ((global::protocol.GCRoleJoustAck)obj).procedure;
                    SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBFightProcedure newitem = (global::data.PBFightProcedure)ReadPBFightProcedure(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(newitem != null)
                        ((global::protocol.GCRoleJoustAck)target).procedure = newitem;
                }
                break;
            case 3:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRoleJoustAck(), reader);
                {
                    object target = obj;
                    global::data.PBLootReward existing = ((global::protocol.GCRoleJoustAck)obj).loot_reward;
                    SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward newitem1 = (global::data.PBLootReward)ReadPBLootReward(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    if(newitem1 != null)
                        ((global::protocol.GCRoleJoustAck)target).loot_reward = newitem1;
                }
                break;
            default:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRoleJoustAck(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.GCRoleJoustAck(), reader);
        return obj;
    }

    /// <summary>
    /// Writes each PBRunActivityUnit in activities as its own field-1 entry. For a null or empty
    /// list, nothing is written apart from any extension data.
    /// </summary>
    static protected void WriteGCRunActivityAck(object obj, ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::protocol.GCRunActivityAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCRunActivityAck), obj.GetType());
        global::protocol.GCRunActivityAck sourceAsT = (global::protocol.GCRunActivityAck)obj;
        if(sourceAsT.activities != null)
        {
            System.Collections.Generic.List<global::data.PBRunActivityUnit> activities = sourceAsT.activities;
            // Index order is wire order, so a reader that appends entries gets them back in the
            // same sequence.
            for(int i = 0; i < activities.Count; i ++)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                global::data.PBRunActivityUnit activities_i = activities[i];
                SubItemToken activities_token = ProtoWriter.StartSubItem(activities_i, writer);
                WritePBRunActivityUnit(activities_i, writer);
                ProtoWriter.EndSubItem(activities_token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(sourceAsT, writer);
    }

    /// <summary>
    /// Collects runs of field-1 entries, each read as a new PBRunActivityUnit. It uses the same
    /// list and TryReadFieldHeader pattern as the hero-list reader.
    /// </summary>
    static protected object ReadGCRunActivityAck(object obj, ProtoReader reader)
    {
        while(reader.ReadFieldHeader() > 0)
            switch(reader.FieldNumber)
            {
            case 1:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRunActivityAck(), reader);
                {
                    // Entries are added to the list obj already holds, so a second, non-adjacent
                    // run of field 1 continues that same list.
                    System.Collections.Generic.List<data.PBRunActivityUnit> activities = ((global::protocol.GCRunActivityAck)obj).activities;
                    if(activities == null)
                        activities = new System.Collections.Generic.List<data.PBRunActivityUnit>();
                    // The field number is saved before the loop because TryReadFieldHeader needs
                    // it to recognise the next adjacent entry.
                    int num = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::data.PBRunActivityUnit newItem = (global::data.PBRunActivityUnit)ReadPBRunActivityUnit(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        activities.Add(newItem);
                    } while(reader.TryReadFieldHeader(num));
                }
                break;
            default:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCRunActivityAck(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.GCRunActivityAck(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the single PBSaleBoughtInfos as a nested message on field 1 when present, then any
    /// extension data.
    /// </summary>
    static protected void WriteGCSaleBoughtInfosChangeNtf(object obj, ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::protocol.GCSaleBoughtInfosChangeNtf))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSaleBoughtInfosChangeNtf), obj.GetType());
        global::protocol.GCSaleBoughtInfosChangeNtf sourceAsT = (global::protocol.GCSaleBoughtInfosChangeNtf)obj;
        if(sourceAsT.infos != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken infos_token = ProtoWriter.StartSubItem(sourceAsT.infos, writer);
            WritePBSaleBoughtInfos(sourceAsT.infos, writer);
            ProtoWriter.EndSubItem(infos_token, writer);
        }
        ProtoWriter.AppendExtensionData(sourceAsT, writer);
    }

    /// <summary>
    /// Reads field 1 by merging into the infos already on obj; every other field number becomes
    /// extension data.
    /// </summary>
    static protected object ReadGCSaleBoughtInfosChangeNtf(object obj, ProtoReader reader)
    {
        while(reader.ReadFieldHeader() > 0)
            switch(reader.FieldNumber)
            {
            case 1:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCSaleBoughtInfosChangeNtf(), reader);
                {
                    object target = obj;
                    global::data.PBSaleBoughtInfos existing = ((global::protocol.GCSaleBoughtInfosChangeNtf)obj).infos;
                    SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBSaleBoughtInfos newitem = (global::data.PBSaleBoughtInfos)ReadPBSaleBoughtInfos(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // If the nested read produces nothing, infos keeps its earlier value instead
                    // of being set to null.
                    if(newitem != null)
                        ((global::protocol.GCSaleBoughtInfosChangeNtf)target).infos = newitem;
                }
                break;
            default:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCSaleBoughtInfosChangeNtf(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.GCSaleBoughtInfosChangeNtf(), reader);
        return obj;
    }

    /// <summary>
    /// Writes err_code as a varint on field 1 when non-zero, and the loot reward as a nested
    /// message on field 2 when non-null.
    /// </summary>
    static protected void WriteGCSaleBuyAck(object obj, ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::protocol.GCSaleBuyAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSaleBuyAck), obj.GetType());
        global::protocol.GCSaleBuyAck sourceAsT = (global::protocol.GCSaleBuyAck)obj;
        if(sourceAsT.err_code != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(sourceAsT.err_code, writer);
        }
        if(sourceAsT.loot != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken loot_token = ProtoWriter.StartSubItem(sourceAsT.loot, writer);
            WritePBLootReward(sourceAsT.loot, writer);
            ProtoWriter.EndSubItem(loot_token, writer);
        }
        ProtoWriter.AppendExtensionData(sourceAsT, writer);
    }

    /// <summary>
    /// Restores err_code and merges field 2 into loot through ReadPBLootReward. With no fields in
    /// the input, the result is a fresh instance with its initial values.
    /// </summary>
    static protected object ReadGCSaleBuyAck(object obj, ProtoReader reader)
    {
        while(reader.ReadFieldHeader() > 0)
            switch(reader.FieldNumber)
            {
            case 1:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCSaleBuyAck(), reader);
                ((global::protocol.GCSaleBuyAck)obj).err_code = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCSaleBuyAck(), reader);
                {
                    object target = obj;
                    global::data.PBLootReward existing = ((global::protocol.GCSaleBuyAck)obj).loot;
                    SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::data.PBLootReward newitem = (global::data.PBLootReward)ReadPBLootReward(existing, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(newitem != null)
                        ((global::protocol.GCSaleBuyAck)target).loot = newitem;
                }
                break;
            default:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCSaleBuyAck(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.GCSaleBuyAck(), reader);
        return obj;
    }

    /// <summary>
    /// Writes only err_code, on field 1. A zero code leaves the body with nothing but extension
    /// data, which can mean zero bytes.
    /// </summary>
    static protected void WriteGCSaveWarriorDevelopAck(object obj, ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::protocol.GCSaveWarriorDevelopAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSaveWarriorDevelopAck), obj.GetType());
        global::protocol.GCSaveWarriorDevelopAck sourceAsT = (global::protocol.GCSaveWarriorDevelopAck)obj;
        if(sourceAsT.err_code != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(sourceAsT.err_code, writer);
        }
        ProtoWriter.AppendExtensionData(sourceAsT, writer);
    }

    /// <summary>
    /// Reads err_code from field 1. A message with no fields still returns an instance, so a
    /// missing code reads as the object's initial value.
    /// </summary>
    static protected object ReadGCSaveWarriorDevelopAck(object obj, ProtoReader reader)
    {
        while(reader.ReadFieldHeader() > 0)
            switch(reader.FieldNumber)
            {
            case 1:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCSaveWarriorDevelopAck(), reader);
                ((global::protocol.GCSaveWarriorDevelopAck)obj).err_code = reader.ReadUInt32();
                break;
            default:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCSaveWarriorDevelopAck(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.GCSaveWarriorDevelopAck(), reader);
        return obj;
    }

    /// <summary>
    /// Writes err_code on field 1 and state on field 2, both as unsigned varints and both skipped
    /// when zero. As a result, a state of 0 cannot be told apart from no state on the wire.
    /// </summary>
    static protected void WriteGCScapegoatBabyStateChgAck(object obj, ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::protocol.GCScapegoatBabyStateChgAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCScapegoatBabyStateChgAck), obj.GetType());
        global::protocol.GCScapegoatBabyStateChgAck sourceAsT = (global::protocol.GCScapegoatBabyStateChgAck)obj;
        if(sourceAsT.err_code != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(sourceAsT.err_code, writer);
        }
        if(sourceAsT.state != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(sourceAsT.state, writer);
        }
        ProtoWriter.AppendExtensionData(sourceAsT, writer);
    }

    /// <summary>
    /// Reads the two varints back by field number, in whatever order they arrive. A repeated field
    /// overwrites the earlier value.
    /// </summary>
    static protected object ReadGCScapegoatBabyStateChgAck(object obj, ProtoReader reader)
    {
        while(reader.ReadFieldHeader() > 0)
            switch(reader.FieldNumber)
            {
            case 1:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCScapegoatBabyStateChgAck(), reader);
                ((global::protocol.GCScapegoatBabyStateChgAck)obj).err_code = reader.ReadUInt32();
                break;
            case 2:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCScapegoatBabyStateChgAck(), reader);
                ((global::protocol.GCScapegoatBabyStateChgAck)obj).state = reader.ReadUInt32();
                break;
            default:
                if(obj == null)
                    ProtoReader.NoteObject(obj = new global::protocol.GCScapegoatBabyStateChgAck(), reader);
                reader.AppendExtensionData((IExtensible)obj);
                break;
            }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.GCScapegoatBabyStateChgAck(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the roles ids as repeated unsigned varints on field 1, with one header per id rather
    /// than a packed block. Ids 10 and 20 become header, 10, header, 20.
    /// </summary>
    static protected void WriteGCSearchFriendAck(object obj, ProtoWriter writer)
    {
        if(obj.GetType() != typeof(global::protocol.GCSearchFriendAck))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCSearchFriendAck), obj.GetType());
        global::protocol.GCSearchFriendAck sourceAsT = (global::protocol.GCSearchFriendAck)obj;
        if(sourceAsT.roles != null)
        {
            System.Collections.Generic.List<uint> roles = sourceAsT.roles;
            // Unlike the single-value fields above, list elements have no zero check, so an id of
            // 0 is still written with its own header.
            for(int i = 0; i < roles.Count; i ++)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                uint roles_i = roles[i];
                ProtoWriter.WriteUInt32(roles_i, writer);
            }
        }
        // Extension data follows the repeated ids, as in each writer in this file.
        ProtoWriter.AppendExtensionData(sourceAsT, writer);
    }
}
