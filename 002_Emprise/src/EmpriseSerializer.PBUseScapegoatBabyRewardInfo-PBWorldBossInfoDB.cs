/*
 * Converts several game data message types to and from the protobuf wire format for a custom
 * protobuf-net TypeModel, one Write and one Read method per type. Each Write method first requires
 * the exact runtime type. It then emits only the fields that differ from their defaults, in
 * field-number order, and calls the matching nested Write method inside a StartSubItem/EndSubItem
 * pair for each sub-message. It writes any kept extension data last. Each Read method loops over
 * field headers until the reader reports the end of the current message. It creates and registers
 * the target object on the first field, dispatches on the field number, and stores every unhandled
 * field as extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Reads into value, or into a new PBUseScapegoatBabyInfo when value is null. It loops until
	/// ReadFieldHeader returns 0, which marks the end of the message or enclosing sub-item. Field 1
	/// sets role_id and field 2 sets last_timestamp as uint varints. If a scalar field occurs
	/// twice, the later read overwrites the earlier, so the last occurrence wins.
	/// </summary>
	protected static global::System.Object ReadPBUseScapegoatBabyInfo(global::System.Object value, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                // The object is created only when a field actually arrives. NoteObject registers
                // it with the reader immediately, before any of its fields are assigned.
                if (value == null) ProtoReader.NoteObject(value = new data.PBUseScapegoatBabyInfo(), source);
                ((data.PBUseScapegoatBabyInfo)value).role_id = source.ReadUInt32();
                continue;
            case 2:
                if (value == null) ProtoReader.NoteObject(value = new data.PBUseScapegoatBabyInfo(), source);
                ((data.PBUseScapegoatBabyInfo)value).last_timestamp = source.ReadUInt32();
                continue;
            default:
                if (value == null) ProtoReader.NoteObject(value = new data.PBUseScapegoatBabyInfo(), source);
                // Any field number without a case of its own is kept as raw extension data on the
                // object. The cast means the type must implement IExtensible. The Write methods
                // replay this data through AppendExtensionData.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                continue;
        }
		}
		// A message with no fields at all still returns a fresh object with default values, so a
		// null value never comes back as null.
		if (value == null) ProtoReader.NoteObject(value = new data.PBUseScapegoatBabyInfo(), source);
		return (data.PBUseScapegoatBabyInfo)value;
	}
	/// <summary>
	/// Writes role_id as varint field 1 and loot_reward as nested field 2. A zero role_id and a
	/// null loot_reward are omitted entirely, and the Read method then simply leaves those members
	/// untouched.
	/// </summary>
	protected static void WritePBUseScapegoatBabyRewardInfo(object value, ProtoWriter dest)
	{
		// Requires an exact type match, so a subclass of PBUseScapegoatBabyRewardInfo throws
		// instead of being written with this layout.
		if(value.GetType() != typeof(data.PBUseScapegoatBabyRewardInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBUseScapegoatBabyRewardInfo), value.GetType());
		data.PBUseScapegoatBabyRewardInfo tmp = (data.PBUseScapegoatBabyRewardInfo)value;
		{uint val0 = tmp.role_id;
		// For role_id = 300 the output is the header byte 0x08 (field 1 shifted left 3, wire type
		// 0 for varint), followed by the varint bytes 0xAC 0x02. A role_id of 0 writes no bytes.
		if(val0 != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteUInt32(val0, dest); }
		}
		{data.PBLootReward val1 = tmp.loot_reward;
		// Field 2 gets header byte 0x12 (2 << 3 | 2, length-delimited). StartSubItem and
		// EndSubItem bracket the output of WritePBLootReward so the length prefix matches the
		// nested bytes. Every StartSubItem must be closed by its own EndSubItem.
		if(val1 != null)
		{ ProtoWriter.WriteFieldHeader(2, WireType.String, dest); SubItemToken token = ProtoWriter.StartSubItem(val1, dest); WritePBLootReward(val1, dest); ProtoWriter.EndSubItem(token, dest); }}
		// Extension data kept from an earlier read is written after the known fields, so unknown
		// fields survive a round trip.
		ProtoWriter.AppendExtensionData(tmp, dest);
	}
	protected static global::System.Object ReadPBUseScapegoatBabyRewardInfo(global::System.Object value, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                if (value == null) ProtoReader.NoteObject(value = new data.PBUseScapegoatBabyRewardInfo(), source);
                ((data.PBUseScapegoatBabyRewardInfo)value).role_id = source.ReadUInt32();
                continue;
            case 2:
                if (value == null) ProtoReader.NoteObject(value = new data.PBUseScapegoatBabyRewardInfo(), source);
                // obj0 holds the owning object so the nested result can be stored on it once the
                // sub-item has been read.
                object obj0 = value;
                // The current loot_reward is passed to ReadPBLootReward as its target, instead of
                // null, before the reader steps into the length-delimited sub-item.
                data.PBLootReward newVal0 = ((data.PBUseScapegoatBabyRewardInfo)value).loot_reward;
                var token0 = ProtoReader.StartSubItem(source);
                data.PBLootReward newVal1 = (data.PBLootReward)ReadPBLootReward(newVal0, source);
                // EndSubItem returns the reader to the outer message. Skipping it would leave the
                // header loop reading inside the nested bytes.
                ProtoReader.EndSubItem(token0, source);
                // The result is assigned only when it is non-null, so an existing loot_reward is
                // never cleared by this case.
                if (newVal1 != null) {((data.PBUseScapegoatBabyRewardInfo)obj0).loot_reward = newVal1;}
                continue;
            default:
                if (value == null) ProtoReader.NoteObject(value = new data.PBUseScapegoatBabyRewardInfo(), source);
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                continue;
        }
		}
		if (value == null) ProtoReader.NoteObject(value = new data.PBUseScapegoatBabyRewardInfo(), source);
		return (data.PBUseScapegoatBabyRewardInfo)value;
	}
	/// <summary>
	/// Writes prop_id and value as varint fields 1 and 2, skipping each one that is zero.
	/// ReadPBWarriorIntProp decodes the same numbers, so the two methods must change together.
	/// </summary>
	protected static void WritePBWarriorIntProp(object value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(data.PBWarriorIntProp)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWarriorIntProp), value.GetType());
		data.PBWarriorIntProp tmp = (data.PBWarriorIntProp)value;
		{uint val0 = tmp.prop_id;
		if(val0 != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteUInt32(val0, dest); }
		}
		{uint val1 = tmp.value;
		if(val1 != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteUInt32(val1, dest); }
		}
		ProtoWriter.AppendExtensionData(tmp, dest);
	}
	/// <summary>
	/// Mirrors WritePBWarriorIntProp. Field 1 sets prop_id and field 2 sets value, and any other
	/// field number becomes extension data.
	/// </summary>
	protected static global::System.Object ReadPBWarriorIntProp(global::System.Object value, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorIntProp(), source);
                ((data.PBWarriorIntProp)value).prop_id = source.ReadUInt32();
                continue;
            case 2:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorIntProp(), source);
                ((data.PBWarriorIntProp)value).value = source.ReadUInt32();
                continue;
            default:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorIntProp(), source);
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                continue;
        }
		}
		if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorIntProp(), source);
		return (data.PBWarriorIntProp)value;
	}
	/// <summary>
	/// Writes target as varint field 1 and hearts as varint field 2. A zero in either is written as
	/// nothing, so it cannot be told apart from an absent field.
	/// </summary>
	protected static void WritePBWarriorRelation(object value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(data.PBWarriorRelation)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWarriorRelation), value.GetType());
		data.PBWarriorRelation tmp = (data.PBWarriorRelation)value;
		{uint val0 = tmp.target;
		if(val0 != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteUInt32(val0, dest); }
		}
		{uint val1 = tmp.hearts;
		if(val1 != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteUInt32(val1, dest); }
		}
		ProtoWriter.AppendExtensionData(tmp, dest);
	}
	/// <summary>
	/// Decodes the layout of WritePBWarriorRelation. Field 1 sets target and field 2 sets hearts,
	/// with the last occurrence of each winning.
	/// </summary>
	protected static global::System.Object ReadPBWarriorRelation(global::System.Object value, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorRelation(), source);
                ((data.PBWarriorRelation)value).target = source.ReadUInt32();
                continue;
            case 2:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorRelation(), source);
                ((data.PBWarriorRelation)value).hearts = source.ReadUInt32();
                continue;
            default:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorRelation(), source);
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                continue;
        }
		}
		if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorRelation(), source);
		return (data.PBWarriorRelation)value;
	}
	/// <summary>
	/// Writes prop_id as varint field 1 and the string value as length-delimited field 2.
	/// </summary>
	protected static void WritePBWarriorStringProp(object value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(data.PBWarriorStringProp)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWarriorStringProp), value.GetType());
		data.PBWarriorStringProp tmp = (data.PBWarriorStringProp)value;
		{uint val0 = tmp.prop_id;
		if(val0 != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteUInt32(val0, dest); }
		}
		{string val1 = tmp.value;
		// Null and empty strings are both skipped, so neither produces a field 2 and the reader
		// cannot tell one from the other.
		if(val1 != null && val1 != "") { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); ProtoWriter.WriteString(val1, dest); }
		}
		ProtoWriter.AppendExtensionData(tmp, dest);
	}
	/// <summary>
	/// Decodes WritePBWarriorStringProp output. Field 1 sets prop_id and field 2 sets the string
	/// value.
	/// </summary>
	protected static global::System.Object ReadPBWarriorStringProp(global::System.Object value, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorStringProp(), source);
                ((data.PBWarriorStringProp)value).prop_id = source.ReadUInt32();
                continue;
            case 2:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorStringProp(), source);
                object obj0 = value;
                // ReadString consumes the length-prefixed bytes. The result is assigned only when
                // non-null, otherwise the existing value stays.
                string x0 = source.ReadString();
                if (x0 != null) {((data.PBWarriorStringProp)obj0).value = x0;}
                continue;
            default:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorStringProp(), source);
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                continue;
        }
		}
		if (value == null) ProtoReader.NoteObject(value = new data.PBWarriorStringProp(), source);
		return (data.PBWarriorStringProp)value;
	}
	/// <summary>
	/// Uses field numbers 1 and 3 only, with no field 2. An incoming field 2 falls to the default
	/// branch of ReadPBWeeklyDataDB and is kept as extension data.
	/// </summary>
	protected static void WritePBWeeklyDataDB(object value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(data.PBWeeklyDataDB)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWeeklyDataDB), value.GetType());
		data.PBWeeklyDataDB tmp = (data.PBWeeklyDataDB)value;
		{uint val0 = tmp.last_update_timestamp;
		if(val0 != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteUInt32(val0, dest); }
		}
		{List<data.PBStatisitics> val1 = tmp.statistics;
		// Writes the repeated message field unpacked: each element gets its own field 3 header and
		// its own length-delimited body. An empty list writes nothing, exactly like null.
		if(val1 != null)
		{ foreach(var item in val1) {  ProtoWriter.WriteFieldHeader(3, WireType.String, dest); SubItemToken token = ProtoWriter.StartSubItem(item, dest); WritePBStatisitics(item, dest); ProtoWriter.EndSubItem(token, dest); }
		}
		}
		ProtoWriter.AppendExtensionData(tmp, dest);
	}
	protected static global::System.Object ReadPBWeeklyDataDB(global::System.Object value, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWeeklyDataDB(), source);
                ((data.PBWeeklyDataDB)value).last_update_timestamp = source.ReadUInt32();
                continue;
            case 3:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWeeklyDataDB(), source);
                // Elements are added to the list already held in statistics when one is present.
                List<data.PBStatisitics> newVal0 = ((data.PBWeeklyDataDB)value).statistics;
                if (newVal0 == null) newVal0 = new List<data.PBStatisitics>();
                // tag0 captures the current field number. The do/while then keeps consuming
                // adjacent elements with that number through TryReadFieldHeader. Elements
                // interleaved with other fields come back into this case on a later pass of the
                // outer loop.
                int tag0 = source.FieldNumber;
                // Null is passed as the target for each element, unlike the single nested fields,
                // which pass the existing object.
                do { List<data.PBStatisitics> newVal1 = newVal0; var token0 = ProtoReader.StartSubItem(source); data.PBStatisitics newVal2 = (data.PBStatisitics)ReadPBStatisitics(null, source); ProtoReader.EndSubItem(token0, source); newVal1.Add(newVal2); }
                while (source.TryReadFieldHeader(tag0));
                continue;
            default:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWeeklyDataDB(), source);
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                continue;
        }
		}
		if (value == null) ProtoReader.NoteObject(value = new data.PBWeeklyDataDB(), source);
		return (data.PBWeeklyDataDB)value;
	}
	/// <summary>
	/// id is written as nested field 1 through WritePBUniqueId. template_id, level and exp follow
	/// as varint fields 2, 3 and 4, each skipped when zero.
	/// </summary>
	protected static void WritePBWords(object value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(data.PBWords)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWords), value.GetType());
		data.PBWords tmp = (data.PBWords)value;
		{data.PBUniqueId val0 = tmp.id;
		if(val0 != null)
		{ ProtoWriter.WriteFieldHeader(1, WireType.String, dest); SubItemToken token = ProtoWriter.StartSubItem(val0, dest); WritePBUniqueId(val0, dest); ProtoWriter.EndSubItem(token, dest); }}
		{uint val1 = tmp.template_id;
		if(val1 != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteUInt32(val1, dest); }
		}
		{uint val2 = tmp.level;
		if(val2 != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteUInt32(val2, dest); }
		}
		{uint val3 = tmp.exp;
		if(val3 != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteUInt32(val3, dest); }
		}
		ProtoWriter.AppendExtensionData(tmp, dest);
	}
	/// <summary>
	/// Decodes WritePBWords output. Field 1 is a nested PBUniqueId, and fields 2 to 4 are uint
	/// varints for template_id, level and exp.
	/// </summary>
	protected static global::System.Object ReadPBWords(global::System.Object value, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWords(), source);
                object obj0 = value;
                // The existing id is handed to ReadPBUniqueId as its target, following the same
                // pattern as loot_reward above.
                data.PBUniqueId newVal0 = ((data.PBWords)value).id;
                var token0 = ProtoReader.StartSubItem(source);
                data.PBUniqueId newVal1 = (data.PBUniqueId)ReadPBUniqueId(newVal0, source);
                ProtoReader.EndSubItem(token0, source);
                // A null result leaves the current id in place.
                if (newVal1 != null) {((data.PBWords)obj0).id = newVal1;}
                continue;
            case 2:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWords(), source);
                ((data.PBWords)value).template_id = source.ReadUInt32();
                continue;
            case 3:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWords(), source);
                ((data.PBWords)value).level = source.ReadUInt32();
                continue;
            case 4:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWords(), source);
                ((data.PBWords)value).exp = source.ReadUInt32();
                continue;
            default:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWords(), source);
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                continue;
        }
		}
		if (value == null) ProtoReader.NoteObject(value = new data.PBWords(), source);
		return (data.PBWords)value;
	}
	/// <summary>
	/// Writes three repeated message lists in order: info as field 1, scapegoat_baby_info as field
	/// 2 and scapegoat_baby_reward_info as field 3. Each element is a separate length-delimited
	/// record.
	/// </summary>
	protected static void WritePBWorldBossAllInfoDB(object value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(data.PBWorldBossAllInfoDB)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWorldBossAllInfoDB), value.GetType());
		data.PBWorldBossAllInfoDB tmp = (data.PBWorldBossAllInfoDB)value;
		{List<data.PBWorldBossInfoDB> val0 = tmp.info;
		if(val0 != null)
		{ foreach(var item in val0) {  ProtoWriter.WriteFieldHeader(1, WireType.String, dest); SubItemToken token = ProtoWriter.StartSubItem(item, dest); WritePBWorldBossInfoDB(item, dest); ProtoWriter.EndSubItem(token, dest); }
		}
		}
		{List<data.PBUseScapegoatBabyInfo> val1 = tmp.scapegoat_baby_info;
		// Each element goes through WritePBUseScapegoatBabyInfo, and its result is decoded by
		// ReadPBUseScapegoatBabyInfo at the top of this class.
		if(val1 != null)
		{ foreach(var item in val1) {  ProtoWriter.WriteFieldHeader(2, WireType.String, dest); SubItemToken token = ProtoWriter.StartSubItem(item, dest); WritePBUseScapegoatBabyInfo(item, dest); ProtoWriter.EndSubItem(token, dest); }
		}
		}
		{List<data.PBUseScapegoatBabyRewardInfo> val2 = tmp.scapegoat_baby_reward_info;
		if(val2 != null)
		{ foreach(var item in val2) {  ProtoWriter.WriteFieldHeader(3, WireType.String, dest); SubItemToken token = ProtoWriter.StartSubItem(item, dest); WritePBUseScapegoatBabyRewardInfo(item, dest); ProtoWriter.EndSubItem(token, dest); }
		}
		}
		ProtoWriter.AppendExtensionData(tmp, dest);
	}
	/// <summary>
	/// Reads the three lists by field number. Each case drains a run of consecutive elements with
	/// the same tag before returning to the outer header loop.
	/// </summary>
	protected static global::System.Object ReadPBWorldBossAllInfoDB(global::System.Object value, ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) { switch (field) {
            case 1:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWorldBossAllInfoDB(), source);
                List<data.PBWorldBossInfoDB> newVal0 = ((data.PBWorldBossAllInfoDB)value).info;
                if (newVal0 == null) newVal0 = new List<data.PBWorldBossInfoDB>();
                // A run of field 1 elements such as 0x0A len, 0x0A len, 0x12 len is read as two
                // info entries. The loop then stops at the 0x12 header, which is handled in case 2
                // on the next pass.
                int tag0 = source.FieldNumber;
                do { List<data.PBWorldBossInfoDB> newVal1 = newVal0; var token0 = ProtoReader.StartSubItem(source); data.PBWorldBossInfoDB newVal2 = (data.PBWorldBossInfoDB)ReadPBWorldBossInfoDB(null, source); ProtoReader.EndSubItem(token0, source); newVal1.Add(newVal2); }
                while (source.TryReadFieldHeader(tag0));
                continue;
            case 2:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWorldBossAllInfoDB(), source);
                List<data.PBUseScapegoatBabyInfo> newVal3 = ((data.PBWorldBossAllInfoDB)value).scapegoat_baby_info;
                if (newVal3 == null) newVal3 = new List<data.PBUseScapegoatBabyInfo>();
                // Same batching for field 2, using ReadPBUseScapegoatBabyInfo for each element.
                int tag1 = source.FieldNumber;
                do { List<data.PBUseScapegoatBabyInfo> newVal4 = newVal3; var token1 = ProtoReader.StartSubItem(source); data.PBUseScapegoatBabyInfo newVal5 = (data.PBUseScapegoatBabyInfo)ReadPBUseScapegoatBabyInfo(null, source); ProtoReader.EndSubItem(token1, source); newVal4.Add(newVal5); }
                while (source.TryReadFieldHeader(tag1));
                continue;
            case 3:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWorldBossAllInfoDB(), source);
                List<data.PBUseScapegoatBabyRewardInfo> newVal6 = ((data.PBWorldBossAllInfoDB)value).scapegoat_baby_reward_info;
                if (newVal6 == null) newVal6 = new List<data.PBUseScapegoatBabyRewardInfo>();
                // Same batching for field 3, using ReadPBUseScapegoatBabyRewardInfo, whose Write
                // counterpart appears earlier in this class.
                int tag2 = source.FieldNumber;
                do { List<data.PBUseScapegoatBabyRewardInfo> newVal7 = newVal6; var token2 = ProtoReader.StartSubItem(source); data.PBUseScapegoatBabyRewardInfo newVal8 = (data.PBUseScapegoatBabyRewardInfo)ReadPBUseScapegoatBabyRewardInfo(null, source); ProtoReader.EndSubItem(token2, source); newVal7.Add(newVal8); }
                while (source.TryReadFieldHeader(tag2));
                continue;
            default:
                if (value == null) ProtoReader.NoteObject(value = new data.PBWorldBossAllInfoDB(), source);
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                continue;
        }
		}
		if (value == null) ProtoReader.NoteObject(value = new data.PBWorldBossAllInfoDB(), source);
		return (data.PBWorldBossAllInfoDB)value;
	}
	/// <summary>
	/// Writes id and timestamp as fields 1 and 2, then the role_hurt and role_hurt_sort lists as
	/// repeated fields 4 and 5. These are followed by reward_info as nested field 6, index as field
	/// 7, is_end as field 8, and cur_hp and max_hp as fields 9 and 10. Field number 3 is not used.
	/// </summary>
	protected static void WritePBWorldBossInfoDB(object value, ProtoWriter dest)
	{
		if(value.GetType() != typeof(data.PBWorldBossInfoDB)) TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWorldBossInfoDB), value.GetType());
		data.PBWorldBossInfoDB tmp = (data.PBWorldBossInfoDB)value;
		{uint val0 = tmp.id;
		if(val0 != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteUInt32(val0, dest); }
		}
		{uint val1 = tmp.timestamp;
		if(val1 != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteUInt32(val1, dest); }
		}
		{List<data.PBWorldBossRoleHurt> val2 = tmp.role_hurt;
		// Each role_hurt entry is written as its own field 4 record through
		// WritePBWorldBossRoleHurt. A null or empty list emits nothing.
		if(val2 != null)
		{ foreach(var item in val2) {  ProtoWriter.WriteFieldHeader(4, WireType.String, dest); SubItemToken token = ProtoWriter.StartSubItem(item, dest); WritePBWorldBossRoleHurt(item, dest); ProtoWriter.EndSubItem(token, dest); }
		}
		}
		{List<data.PBWorldBossRoleHurtSort> val3 = tmp.role_hurt_sort;
		if(val3 != null)
		{ foreach(var item in val3) {  ProtoWriter.WriteFieldHeader(5, WireType.String, dest); SubItemToken token = ProtoWriter.StartSubItem(item, dest); WritePBWorldBossRoleHurtSort(item, dest); ProtoWriter.EndSubItem(token, dest); }
		}
		}
		{data.PBWorldBossRewardInfoDB val4 = tmp.reward_info;
		// reward_info is written as nested field 6 only when it is non-null.
		if(val4 != null)
		{ ProtoWriter.WriteFieldHeader(6, WireType.String, dest); SubItemToken token = ProtoWriter.StartSubItem(val4, dest); WritePBWorldBossRewardInfoDB(val4, dest); ProtoWriter.EndSubItem(token, dest); }}
		{uint val5 = tmp.index;
		if(val5 != 0) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteUInt32(val5, dest); }
		}
		{bool val6 = tmp.is_end;
		// The bool is written only when true, as header 0x40 (8 << 3) followed by varint 1. False
		// is left implicit, like other default values.
		if(val6 == true) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteBoolean(val6, dest); }
		}
		{uint val7 = tmp.cur_hp;
		if(val7 != 0) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest); ProtoWriter.WriteUInt32(val7, dest); }
		}
		{uint val8 = tmp.max_hp;
		// max_hp is field 10, whose header 10 << 3 = 80 still fits in one varint byte (0x50).
		if(val8 != 0) { ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest); ProtoWriter.WriteUInt32(val8, dest); }
		}
		ProtoWriter.AppendExtensionData(tmp, dest);
	}
}
