/*
 * Converts three message types to and from the protobuf wire format, each in its own part of one
 * partial TypeModel class. Challenge list entries are only read here, while timed sale entries and
 * world boss attack units are both written and read. Each writer checks the exact runtime type and
 * emits only fields that differ from their defaults. It writes nested messages through the
 * matching Write method inside a sub-item span, and writes any stored extension data last. Each
 * reader loops over field headers, creates its target lazily, passes an existing nested object to
 * the matching Read method to merge into, and keeps unknown fields as extension data.
 */
using System;
using ProtoBuf;

	public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Reads one challenge list entry into value, or into a new instance when value is null.
		/// Returns a non-null object even for an empty message.
		/// </summary>
		static protected object ReadPBSwordArenaChallengeListItem(object value, ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			// ReadFieldHeader returns zero at the end of the current message or sub-item, which
			// ends the loop. A positive value is the field number that picks a case below.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
					// The instance is created only when the first field arrives, so a value passed
					// in by the caller is filled in place. NoteObject registers a newly built
					// object with the reader before any field is assigned.
					if (value == null) { value = new global::protocol.PBSwordArenaChallengeListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					((global::protocol.PBSwordArenaChallengeListItem)value).rank = reader.ReadUInt32(); break;
				case 2:
					if (value == null) { value = new global::protocol.PBSwordArenaChallengeListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					// target keeps the outer object so the nested result can be stored back on it
					// after ReadPBHero returns.
					var target = value;
					// Passing the current hero lets a repeated field 2 merge into the same nested
					// object instead of starting over.
					var existing = ((global::protocol.PBSwordArenaChallengeListItem)value).hero;
					// StartSubItem limits the reader to the length-prefixed bytes of the nested
					// message. EndSubItem must be given the same token afterwards, or the outer
					// loop resumes at the wrong position.
					SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					var result = (global::data.PBHero)ReadPBHero(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// A null result leaves any earlier hero untouched.
					if (result != null)
					{
						((global::protocol.PBSwordArenaChallengeListItem)target).hero = result;
					}
					break;
				default:
					if (value == null)
					{ value = new global::protocol.PBSwordArenaChallengeListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					// Unrecognised field numbers are kept on the object as extension data, and the
					// cast requires the message type to implement IExtensible.
					reader.AppendExtensionData((IExtensible)value);
					break;
				}
			}
			if (value == null)
			{
				value = new global::protocol.PBSwordArenaChallengeListItem();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}



	}


	public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
	{
		static protected void WritePBTimingSaleListItem(object value, ProtoBuf.ProtoWriter writer)
		{
			// Only the exact type is accepted, so a derived instance goes to
			// ThrowUnexpectedSubtype instead of being written as its base.
			if (value.GetType() != typeof(global::protocol.PBTimingSaleListItem)){ ThrowUnexpectedSubtype(typeof(global::protocol.PBTimingSaleListItem), value.GetType());}
			global::protocol.PBTimingSaleListItem item = value as global::protocol.PBTimingSaleListItem;
			uint goods_id = item.goods_id;
			// Zero is omitted, and a reader that never sees field 1 leaves goods_id at 0, so zero
			// still round-trips. For goods_id 5 the header is the single byte 8, ((1 << 3) | 0),
			// followed by the varint 5.
			if (goods_id != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(goods_id, writer);
			}
			global::data.PBLootReward goods = item.goods;
			// A null goods writes nothing at all. Otherwise WireType.String marks field 2 as
			// length-delimited, giving header byte 18, ((2 << 3) | 2), and StartSubItem and
			// EndSubItem wrap WritePBLootReward so the nested bytes get their length prefix.
			if (goods != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(goods, writer);
				WritePBLootReward(goods, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			uint begin_timestamp = item.begin_timestamp;
			if (begin_timestamp != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(begin_timestamp, writer);
			}
			uint end_timestamp = item.end_timestamp;
			if (end_timestamp != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(end_timestamp, writer);
			}
			uint num_limit = item.num_limit;
			if (num_limit != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(num_limit, writer);
			}
			uint bought_num = item.bought_num;
			if (bought_num != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(bought_num, writer);
			}
			bool bought = item.bought;
			// false is the default and is skipped, while true writes header byte 56, ((7 << 3) |
			// 0), then 1.
			if (bought != default(bool))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(bought, writer);
			}
			uint fake_price = item.fake_price;
			if (fake_price != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(fake_price, writer);
			}
			uint price = item.price;
			if (price != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(price, writer);
			}
			// Extension data gathered by an earlier read is written after all known fields.
			ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)item, writer);
		}
		static protected object ReadPBTimingSaleListItem(object value, ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			// Same loop as the challenge list reader, with nine known field numbers instead of
			// two.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
					if (value == null) { value = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					((global::protocol.PBTimingSaleListItem)value).goods_id = reader.ReadUInt32(); break;
				case 2:
					if (value == null) { value = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					var target = value;
					var existing = ((global::protocol.PBTimingSaleListItem)value).goods;
					SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					var result = (global::data.PBLootReward)ReadPBLootReward(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// As with hero above, a null result keeps the existing goods.
					if (result != null)
					{
						((global::protocol.PBTimingSaleListItem)target).goods = result;
					}
					break;
				// Fields 3 to 9 are plain scalars, and a field number seen twice overwrites the
				// earlier value, so the last occurrence wins.
				case 3:
					if (value == null) { value = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					((global::protocol.PBTimingSaleListItem)value).begin_timestamp = reader.ReadUInt32(); break;
				case 4:
					if (value == null) { value = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					((global::protocol.PBTimingSaleListItem)value).end_timestamp = reader.ReadUInt32(); break;
				case 5:
					if (value == null) { value = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					((global::protocol.PBTimingSaleListItem)value).num_limit = reader.ReadUInt32(); break;
				case 6:
					if (value == null) { value = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					((global::protocol.PBTimingSaleListItem)value).bought_num = reader.ReadUInt32(); break;
				case 7:
					if (value == null) { value = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					((global::protocol.PBTimingSaleListItem)value).bought = reader.ReadBoolean(); break;
				case 8:
					if (value == null) { value = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					((global::protocol.PBTimingSaleListItem)value).fake_price = reader.ReadUInt32(); break;
				case 9:
					if (value == null) { value = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					((global::protocol.PBTimingSaleListItem)value).price = reader.ReadUInt32(); break;
				default:
					if (value == null)
					{ value = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					// Unknown fields land in extension data here too, and
					// WritePBTimingSaleListItem writes them back out.
					reader.AppendExtensionData((IExtensible)value);
					break;
				}
			}
			// Reached with value still null only when the message held no fields at all.
			if (value == null)
			{
				value = new global::protocol.PBTimingSaleListItem();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}



	}


	public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
	{
		static protected void WriteWorldBossAttackRoleUnit(object value, ProtoBuf.ProtoWriter writer)
		{
			// Same exact-type check as the timed sale writer.
			if (value.GetType() != typeof(global::protocol.WorldBossAttackRoleUnit)){ ThrowUnexpectedSubtype(typeof(global::protocol.WorldBossAttackRoleUnit), value.GetType());}
			global::protocol.WorldBossAttackRoleUnit item = value as global::protocol.WorldBossAttackRoleUnit;
			uint id = item.id;
			if (id != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
			}
			global::data.PBRoleAppearInfo info = item.info;
			// info is written as field 2 only when present, using the same sub-item wrapping as
			// goods above.
			if (info != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				var token = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
				WritePBRoleAppearInfo(info, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)item, writer);
		}
		static protected object ReadWorldBossAttackRoleUnit(object value, ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			// Same loop shape as the other readers. id is a scalar, info merges into any existing
			// PBRoleAppearInfo, and any other field number goes to extension data.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
					if (value == null) { value = new global::protocol.WorldBossAttackRoleUnit(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					((global::protocol.WorldBossAttackRoleUnit)value).id = reader.ReadUInt32(); break;
				case 2:
					if (value == null) { value = new global::protocol.WorldBossAttackRoleUnit(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					var target = value;
					var existing = ((global::protocol.WorldBossAttackRoleUnit)value).info;
					SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					var result = (global::data.PBRoleAppearInfo)ReadPBRoleAppearInfo(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// A null result from ReadPBRoleAppearInfo leaves the current info as it was.
					if (result != null)
					{
						((global::protocol.WorldBossAttackRoleUnit)target).info = result;
					}
					break;
				default:
					if (value == null)
					{ value = new global::protocol.WorldBossAttackRoleUnit(); ProtoBuf.ProtoReader.NoteObject(value, reader); }
					reader.AppendExtensionData((IExtensible)value);
					break;
				}
			}
			// An empty message still yields a newly created instance registered with NoteObject.
			if (value == null)
			{
				value = new global::protocol.WorldBossAttackRoleUnit();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}



		
	}
