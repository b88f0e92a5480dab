/*
 * Converts world-boss reward, damage and ranking records and wrest-slot records to and from the
 * protobuf wire format, one Write and one Read method per message type. Each Write method checks
 * the exact runtime type, writes every non-default field with its field number and wire type, then
 * appends any unknown fields kept from an earlier read. Each Read method loops over field headers
 * until the current message ends, creates the target object when the first field arrives, and
 * stores unrecognised fields as extension data. Nested messages go through each other's methods:
 * PBWrestSlotDB writes PBWrestSlotReward and PBWrestSlotInfo, and those two write their unit
 * lists, so both reads and writes descend through the same chain.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : TypeModel {
	/// <summary>
	/// Writes a PBWorldBossRewardInfoToClient as five optional varint fields numbered 1 to 5, in
	/// field order, followed by any extension data.
	/// </summary>
	protected static void WritePBWorldBossRewardInfoToClient(object @object, ProtoWriter dest) {
		// The Type objects are compared by reference, so an instance of a subclass fails this
		// check as well; ThrowUnexpectedSubtype raises an exception, so no field of such an object
		// is written.
		if ((object)@object.GetType() != (object)typeof(data.PBWorldBossRewardInfoToClient))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWorldBossRewardInfoToClient), @object.GetType());
		}
		data.PBWorldBossRewardInfoToClient ser = (data.PBWorldBossRewardInfoToClient)@object;

		{
		uint
			val = ser . index;
		// A zero value is left out entirely, and the reader then keeps whatever the target already
		// holds. With a fresh object that is the default 0, so zero round-trips as zero.
		if (val != 0u) {
			// Wire type 0 is varint. The tag byte is (field << 3) | wire type, so field 1 gives
			// 0x08; an index of 300 would be written as 08 AC 02.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}

		{
		uint
			val = ser . role_id;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}

		{
		uint
			val = ser . loot_id;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}

		{
		uint
			val = ser . hurt;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}

		{
		bool
			val = ser . is_last_hurt;
		// A bool is written only when it is true, and then as the varint 1 after tag 0x28 (field
		// 5, wire type 0); false produces no bytes.
		if (val) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
		} else {
		}

		}
		// Unknown fields captured by the matching Read method are written after the known ones, so
		// data from newer senders survives a read-then-write pass.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);

	}
	
	/// <summary>
	/// Reads fields into value, or into a new instance if value is null. Fields present in the
	/// stream overwrite the matching members, and members whose fields are absent keep their
	/// current values, so passing an existing object merges into it.
	/// </summary>
	protected static object
	ReadPBWorldBossRewardInfoToClient(object value, ProtoReader source) {
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the data or at the end of the enclosing
		// sub-item, which stops the loop. A repeated field number simply overwrites the earlier
		// value, so the last one wins.
		while ((fieldNumber = source . ReadFieldHeader()) > 0) {
switch (fieldNumber)
			{
			case 1:
				{
				// The instance is created lazily on the first field. NoteObject registers it with
				// the reader before any members are filled in.
				if (value == null) {
					data.PBWorldBossRewardInfoToClient zValue = new data.PBWorldBossRewardInfoToClient();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWorldBossRewardInfoToClient)value) .index = (uint)source.ReadUInt32();

				break;
				}
			case 2:
			{
				if (value == null) {
					data.PBWorldBossRewardInfoToClient zValue = new data.PBWorldBossRewardInfoToClient();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWorldBossRewardInfoToClient)value) .role_id = (uint)source.ReadUInt32();

				break;
			}
			case 3:
			{
				if (value == null) {
					data.PBWorldBossRewardInfoToClient zValue = new data.PBWorldBossRewardInfoToClient();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWorldBossRewardInfoToClient)value) .loot_id = (uint)source.ReadUInt32();

				break;
			}
			case 4:
			{
				if (value == null) {
					data.PBWorldBossRewardInfoToClient zValue = new data.PBWorldBossRewardInfoToClient();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWorldBossRewardInfoToClient)value) .hurt = (uint)source.ReadUInt32();

				break;
			}
			case 5:
			{
				if (value == null) {
					data.PBWorldBossRewardInfoToClient zValue = new data.PBWorldBossRewardInfoToClient();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWorldBossRewardInfoToClient)value) .is_last_hurt = (bool)source.ReadBoolean();

				break;
			}default:{
				// Field numbers not handled above are handed to AppendExtensionData, which
				// requires the object to implement IExtensible; otherwise the cast throws.
				if (value == null) {
					data.PBWorldBossRewardInfoToClient zValue = new data.PBWorldBossRewardInfoToClient();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				source.AppendExtensionData((IExtensible)value);
				break;}
}
		}
		// An empty message (no fields at all) still returns a new, registered instance rather than
		// null.
		if (value == null) {
			data.PBWorldBossRewardInfoToClient zValue = new data.PBWorldBossRewardInfoToClient();
			global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
			value = zValue;
		}
		return value;
	}
	/// <summary>
	/// Writes a PBWorldBossRoleHurt as role_id (field 1) and hurt (field 2), both varints omitted
	/// when zero.
	/// </summary>
	protected static void WritePBWorldBossRoleHurt(object @object, ProtoWriter dest) {
		if ((object)@object.GetType() != (object)typeof(data.PBWorldBossRoleHurt))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWorldBossRoleHurt), @object.GetType());
		}
		data.PBWorldBossRoleHurt ser = (data.PBWorldBossRoleHurt)@object;

		{
		uint
			val = ser . role_id;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}

		{
		uint
			val = ser . hurt;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);

	}
	
	/// <summary>
	/// Reads a PBWorldBossRoleHurt using the same lazy-create, overwrite and extension-data rules
	/// as the reward reader above.
	/// </summary>
	protected static object
	ReadPBWorldBossRoleHurt(object value, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source . ReadFieldHeader()) > 0) {
switch (fieldNumber)
			{
			case 1:
				{
				if (value == null) {
					data.PBWorldBossRoleHurt zValue = new data.PBWorldBossRoleHurt();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWorldBossRoleHurt)value) .role_id = (uint)source.ReadUInt32();

				break;
				}
			case 2:
			{
				if (value == null) {
					data.PBWorldBossRoleHurt zValue = new data.PBWorldBossRoleHurt();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWorldBossRoleHurt)value) .hurt = (uint)source.ReadUInt32();

				break;
			}default:{
				if (value == null) {
					data.PBWorldBossRoleHurt zValue = new data.PBWorldBossRoleHurt();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				source.AppendExtensionData((IExtensible)value);
				break;}
}
		}
		if (value == null) {
			data.PBWorldBossRoleHurt zValue = new data.PBWorldBossRoleHurt();
			global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
			value = zValue;
		}
		return value;
	}
	/// <summary>
	/// Writes a PBWorldBossRoleHurtSort: a scalar hurt in field 1 and the role_id list as repeated
	/// field 2.
	/// </summary>
	protected static void WritePBWorldBossRoleHurtSort(object @object, ProtoWriter dest) {
		if ((object)@object.GetType() != (object)typeof(data.PBWorldBossRoleHurtSort))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWorldBossRoleHurtSort), @object.GetType());
		}
		data.PBWorldBossRoleHurtSort ser = (data.PBWorldBossRoleHurtSort)@object;

		{
		uint
			val = ser . hurt;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}

		{
		System . Collections . Generic . List < uint
		> val = ser . role_id;
		// Both a null list and an empty list produce no bytes for field 2, so the two cases cannot
		// be told apart after a round trip.
		if (val != null) {
			global::System . Collections . Generic . List < uint
		> .Enumerator enm = val.GetEnumerator();
			while (enm.MoveNext()) {
						// Each element gets its own header (unpacked form). For role_id [3, 5] the
						// bytes are 10 03 10 05, because field 2 with wire type 0 gives tag 0x10.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)0,dest);
						global::ProtoBuf.ProtoWriter.WriteUInt32(enm.Current, dest);
			}
		} else {
		}

		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);

	}
	
	/// <summary>
	/// Reads a PBWorldBossRoleHurtSort. The role_id list accepts both packed and unpacked encodings
	/// of field 2.
	/// </summary>
	protected static object
	ReadPBWorldBossRoleHurtSort(object value, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source . ReadFieldHeader()) > 0) {
switch (fieldNumber)
			{
			case 1:
				{
				if (value == null) {
					data.PBWorldBossRoleHurtSort zValue = new data.PBWorldBossRoleHurtSort();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWorldBossRoleHurtSort)value) .hurt = (uint)source.ReadUInt32();

				break;
				}
			case 2:
			{
				if (value == null) {
					data.PBWorldBossRoleHurtSort zValue = new data.PBWorldBossRoleHurtSort();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				global::System . Collections . Generic . List < uint
		> list = ((data.PBWorldBossRoleHurtSort)value) .role_id;
				if (list == null) {
											list = new global::System . Collections . Generic . List < uint
		>();
				}
		// Wire type String (length-delimited) means the packed form: one header, a length, then
		// bare varints, so [3, 5] arrives as 12 02 03 05.
		if (source.WireType == global::ProtoBuf.WireType.String) {
		// StartSubItem reads the length prefix. HasSubValue stays true until that many bytes have
		// been consumed, and EndSubItem checks that the boundary was reached exactly.
		global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
		while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
list.Add(source.ReadUInt32());
		}	global::ProtoBuf.ProtoReader.EndSubItem(token, source);
		} else {
		// For the unpacked form the first value follows the header already read.
		// TryReadFieldHeader consumes the next header only if it carries the same field number, so
		// a run like 10 03 10 05 is read in one pass and a different field is left for the outer
		// loop.
		int read = fieldNumber;
		do {
list.Add(source.ReadUInt32());
		}while (source.TryReadFieldHeader(read));
		}
				break;}default:{
				if (value == null) {
					data.PBWorldBossRoleHurtSort zValue = new data.PBWorldBossRoleHurtSort();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				source.AppendExtensionData((IExtensible)value);
				break;}
}
		}
		if (value == null) {
			data.PBWorldBossRoleHurtSort zValue = new data.PBWorldBossRoleHurtSort();
			global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
			value = zValue;
		}
		return value;
	}
	/// <summary>
	/// Writes a PBWorldBossTop10RankingInfo with the same layout as the sort record, except that
	/// field 1 carries index instead of hurt.
	/// </summary>
	protected static void WritePBWorldBossTop10RankingInfo(object @object, ProtoWriter dest) {
		if ((object)@object.GetType() != (object)typeof(data.PBWorldBossTop10RankingInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWorldBossTop10RankingInfo), @object.GetType());
		}
		data.PBWorldBossTop10RankingInfo ser = (data.PBWorldBossTop10RankingInfo)@object;

		{
		uint
			val = ser . index;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}

		{
		System . Collections . Generic . List < uint
		> val = ser . role_id;
		if (val != null) {
			global::System . Collections . Generic . List < uint
		> .Enumerator enm = val.GetEnumerator();
			while (enm.MoveNext()) {
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)0,dest);
						global::ProtoBuf.ProtoWriter.WriteUInt32(enm.Current, dest);
			}
		} else {
		}

		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);

	}
	
	/// <summary>
	/// Reads a PBWorldBossTop10RankingInfo. Field 2 decoding mirrors the sort reader, including
	/// both packed and unpacked input.
	/// </summary>
	protected static object
	ReadPBWorldBossTop10RankingInfo(object value, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source . ReadFieldHeader()) > 0) {
switch (fieldNumber)
			{
			case 1:
				{
				if (value == null) {
					data.PBWorldBossTop10RankingInfo zValue = new data.PBWorldBossTop10RankingInfo();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWorldBossTop10RankingInfo)value) .index = (uint)source.ReadUInt32();

				break;
				}
			case 2:
			{
				if (value == null) {
					data.PBWorldBossTop10RankingInfo zValue = new data.PBWorldBossTop10RankingInfo();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				global::System . Collections . Generic . List < uint
		> list = ((data.PBWorldBossTop10RankingInfo)value) .role_id;
				if (list == null) {
											list = new global::System . Collections . Generic . List < uint
		>();
				}
		// Same packed-versus-unpacked split as in the sort reader.
		if (source.WireType == global::ProtoBuf.WireType.String) {
		global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
		while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
list.Add(source.ReadUInt32());
		}	global::ProtoBuf.ProtoReader.EndSubItem(token, source);
		} else {
		int read = fieldNumber;
		do {
list.Add(source.ReadUInt32());
		}while (source.TryReadFieldHeader(read));
		}
				break;}default:{
				if (value == null) {
					data.PBWorldBossTop10RankingInfo zValue = new data.PBWorldBossTop10RankingInfo();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				source.AppendExtensionData((IExtensible)value);
				break;}
}
		}
		if (value == null) {
			data.PBWorldBossTop10RankingInfo zValue = new data.PBWorldBossTop10RankingInfo();
			global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
			value = zValue;
		}
		return value;
	}
	/// <summary>
	/// Writes a PBWorldBossTop10RewardInfoDB as role_id (field 1) and loot_id (field 2), each
	/// omitted when zero.
	/// </summary>
	protected static void WritePBWorldBossTop10RewardInfoDB(object @object, ProtoWriter dest) {
		if ((object)@object.GetType() != (object)typeof(data.PBWorldBossTop10RewardInfoDB))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWorldBossTop10RewardInfoDB), @object.GetType());
		}
		data.PBWorldBossTop10RewardInfoDB ser = (data.PBWorldBossTop10RewardInfoDB)@object;

		{
		uint
			val = ser . role_id;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}

		{
		uint
			val = ser . loot_id;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);

	}
	
	/// <summary>
	/// Reads a PBWorldBossTop10RewardInfoDB. Here field 1 is role_id, unlike the reward-info
	/// message, where field 1 is index.
	/// </summary>
	protected static object
	ReadPBWorldBossTop10RewardInfoDB(object value, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source . ReadFieldHeader()) > 0) {
switch (fieldNumber)
			{
			case 1:
				{
				if (value == null) {
					data.PBWorldBossTop10RewardInfoDB zValue = new data.PBWorldBossTop10RewardInfoDB();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWorldBossTop10RewardInfoDB)value) .role_id = (uint)source.ReadUInt32();

				break;
				}
			case 2:
			{
				if (value == null) {
					data.PBWorldBossTop10RewardInfoDB zValue = new data.PBWorldBossTop10RewardInfoDB();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWorldBossTop10RewardInfoDB)value) .loot_id = (uint)source.ReadUInt32();

				break;
			}default:{
				if (value == null) {
					data.PBWorldBossTop10RewardInfoDB zValue = new data.PBWorldBossTop10RewardInfoDB();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				source.AppendExtensionData((IExtensible)value);
				break;}
}
		}
		if (value == null) {
			data.PBWorldBossTop10RewardInfoDB zValue = new data.PBWorldBossTop10RewardInfoDB();
			global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
			value = zValue;
		}
		return value;
	}
	/// <summary>
	/// Writes a PBWrestSlotDB, which holds two nested messages: reward in field 1 and info in field
	/// 2.
	/// </summary>
	protected static void WritePBWrestSlotDB(object @object, ProtoWriter dest) {
		if ((object)@object.GetType() != (object)typeof(data.PBWrestSlotDB))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWrestSlotDB), @object.GetType());
		}
		data.PBWrestSlotDB ser = (data.PBWrestSlotDB)@object;

		{
		data.PBWrestSlotReward
			val = ser . reward;
		// A null sub-object is skipped, so the reader leaves that member unchanged.
		if ((object)val != null) {
			// Wire type 2 marks a length-delimited sub-message. Field 1 gives tag 0x0A and field 2
			// gives 0x12.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)2,dest);
			// StartSubItem and EndSubItem bracket the nested write so that the writer can emit the
			// sub-message's byte length before its contents. Every StartSubItem must be paired
			// with its EndSubItem using the same token.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val,dest);
			WritePBWrestSlotReward(val,dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		} else {
		}

		}

		{
		data.PBWrestSlotInfo
			val = ser . info;
		if ((object)val != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)2,dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val,dest);
			WritePBWrestSlotInfo(val,dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		} else {
		}

		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);

	}
	
	/// <summary>
	/// Reads a PBWrestSlotDB by reading each nested message inside its own length-bounded sub-item.
	/// </summary>
	protected static object
	ReadPBWrestSlotDB(object value, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source . ReadFieldHeader()) > 0) {
switch (fieldNumber)
			{
			case 1:
				{
				if (value == null) {
					data.PBWrestSlotDB zValue = new data.PBWrestSlotDB();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				// value is non-null at this point, so obj refers to the container that receives
				// the nested result.
				object obj = value;
				data.PBWrestSlotReward
			prop = ((data.PBWrestSlotDB)value) .reward;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// The existing reward is passed in, so repeated occurrences of field 1 merge into
				// one object instead of replacing it. If reward was null, ReadPBWrestSlotReward
				// creates one.
				data.PBWrestSlotReward
			readValue = (data.PBWrestSlotReward)ReadPBWrestSlotReward(prop, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				// ReadPBWrestSlotReward always returns an instance, so this assignment stores
				// either the merged object or the newly created one.
				if (readValue != null) {((data.PBWrestSlotDB)obj) .reward = readValue;}

				break;
				}
			case 2:
			{
				if (value == null) {
					data.PBWrestSlotDB zValue = new data.PBWrestSlotDB();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				object obj = value;
				data.PBWrestSlotInfo
			prop = ((data.PBWrestSlotDB)value) .info;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				data.PBWrestSlotInfo
			readValue = (data.PBWrestSlotInfo)ReadPBWrestSlotInfo(prop, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				// The same merge-then-assign step as for reward, applied to info through
				// ReadPBWrestSlotInfo.
				if (readValue != null) {((data.PBWrestSlotDB)obj) .info = readValue;}

				break;
			}default:{
				if (value == null) {
					data.PBWrestSlotDB zValue = new data.PBWrestSlotDB();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				source.AppendExtensionData((IExtensible)value);
				break;}
}
		}
		if (value == null) {
			data.PBWrestSlotDB zValue = new data.PBWrestSlotDB();
			global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
			value = zValue;
		}
		return value;
	}
	/// <summary>
	/// Writes a PBWrestSlotInfo as a repeated field 1, with each PBWrestSlotInfoUnit as its own
	/// length-delimited sub-message.
	/// </summary>
	protected static void WritePBWrestSlotInfo(object @object, ProtoWriter dest) {
		if ((object)@object.GetType() != (object)typeof(data.PBWrestSlotInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWrestSlotInfo), @object.GetType());
		}
		data.PBWrestSlotInfo ser = (data.PBWrestSlotInfo)@object;

		{
		System . Collections . Generic . List < data . PBWrestSlotInfoUnit
		> val = ser . units;
		if (val != null) {
			global::System . Collections . Generic . List < data . PBWrestSlotInfoUnit
		> .Enumerator enm = val.GetEnumerator();
			while (enm.MoveNext()) {
				// Message elements are never packed: each unit gets its own 0x0A header and length
				// prefix.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)2,dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(enm.Current,dest);
				WritePBWrestSlotInfoUnit(enm.Current,dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		} else {
		}

		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);

	}
	
	/// <summary>
	/// Reads a PBWrestSlotInfo, collecting consecutive field-1 sub-messages into the units list.
	/// </summary>
	protected static object
	ReadPBWrestSlotInfo(object value, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source . ReadFieldHeader()) > 0) {
switch (fieldNumber)
			{
			case 1:
				{
				if (value == null) {
					data.PBWrestSlotInfo zValue = new data.PBWrestSlotInfo();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				global::System . Collections . Generic . List < data . PBWrestSlotInfoUnit
		> list = ((data.PBWrestSlotInfo)value) .units;
				if (list == null) {
											list = new global::System . Collections . Generic . List < data . PBWrestSlotInfoUnit
		>();
				}
		// Like the unpacked scalar loop, this keeps reading while the next header is field 1
		// again. Each pass opens and closes one sub-item.
		int read = fieldNumber;
		do {
		global::System . Collections . Generic . List < data . PBWrestSlotInfoUnit
		> subnodes = list;
		global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
		data.PBWrestSlotInfoUnit
			newItem = (data.PBWrestSlotInfoUnit)ReadPBWrestSlotInfoUnit(null, source);
		global::ProtoBuf.ProtoReader.EndSubItem(token, source);
		subnodes.Add(newItem);
		}while (source.TryReadFieldHeader(read));
				break;
				}default:{
				if (value == null) {
					data.PBWrestSlotInfo zValue = new data.PBWrestSlotInfo();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				source.AppendExtensionData((IExtensible)value);
				break;}
}
		}
		if (value == null) {
			data.PBWrestSlotInfo zValue = new data.PBWrestSlotInfo();
			global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
			value = zValue;
		}
		return value;
	}
	/// <summary>
	/// Writes a PBWrestSlotInfoUnit as id, roleid and activetime (fields 1 to 3), each a varint
	/// omitted when zero.
	/// </summary>
	protected static void WritePBWrestSlotInfoUnit(object @object, ProtoWriter dest) {
		if ((object)@object.GetType() != (object)typeof(data.PBWrestSlotInfoUnit))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWrestSlotInfoUnit), @object.GetType());
		}
		data.PBWrestSlotInfoUnit ser = (data.PBWrestSlotInfoUnit)@object;

		{
		uint
			val = ser . id;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}

		{
		uint
			val = ser . roleid;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}

		{
		uint
			val = ser . activetime;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);

	}
	
	/// <summary>
	/// Reads a PBWrestSlotInfoUnit. When called from ReadPBWrestSlotInfo, the loop ends at the
	/// sub-item boundary, not at the end of the whole stream.
	/// </summary>
	protected static object
	ReadPBWrestSlotInfoUnit(object value, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source . ReadFieldHeader()) > 0) {
switch (fieldNumber)
			{
			case 1:
				{
				if (value == null) {
					data.PBWrestSlotInfoUnit zValue = new data.PBWrestSlotInfoUnit();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWrestSlotInfoUnit)value) .id = (uint)source.ReadUInt32();

				break;
				}
			case 2:
			{
				if (value == null) {
					data.PBWrestSlotInfoUnit zValue = new data.PBWrestSlotInfoUnit();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWrestSlotInfoUnit)value) .roleid = (uint)source.ReadUInt32();

				break;
			}
			case 3:
			{
				if (value == null) {
					data.PBWrestSlotInfoUnit zValue = new data.PBWrestSlotInfoUnit();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWrestSlotInfoUnit)value) .activetime = (uint)source.ReadUInt32();

				break;
			}default:{
				if (value == null) {
					data.PBWrestSlotInfoUnit zValue = new data.PBWrestSlotInfoUnit();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				source.AppendExtensionData((IExtensible)value);
				break;}
}
		}
		if (value == null) {
			data.PBWrestSlotInfoUnit zValue = new data.PBWrestSlotInfoUnit();
			global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
			value = zValue;
		}
		return value;
	}
	/// <summary>
	/// Writes a PBWrestSlotReward: its units list as repeated field 1, each element as a nested
	/// PBWrestSlotRewardUnit.
	/// </summary>
	protected static void WritePBWrestSlotReward(object @object, ProtoWriter dest) {
		if ((object)@object.GetType() != (object)typeof(data.PBWrestSlotReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWrestSlotReward), @object.GetType());
		}
		data.PBWrestSlotReward ser = (data.PBWrestSlotReward)@object;

		{
		System . Collections . Generic . List < data . PBWrestSlotRewardUnit
		> val = ser . units;
		if (val != null) {
			global::System . Collections . Generic . List < data . PBWrestSlotRewardUnit
		> .Enumerator enm = val.GetEnumerator();
			while (enm.MoveNext()) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)2,dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(enm.Current,dest);
				WritePBWrestSlotRewardUnit(enm.Current,dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		} else {
		}

		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);

	}
	
	/// <summary>
	/// Reads a PBWrestSlotReward. The list is built with the same consecutive-header loop as
	/// ReadPBWrestSlotInfo.
	/// </summary>
	protected static object
	ReadPBWrestSlotReward(object value, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source . ReadFieldHeader()) > 0) {
switch (fieldNumber)
			{
			case 1:
				{
				if (value == null) {
					data.PBWrestSlotReward zValue = new data.PBWrestSlotReward();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				global::System . Collections . Generic . List < data . PBWrestSlotRewardUnit
		> list = ((data.PBWrestSlotReward)value) .units;
				if (list == null) {
											list = new global::System . Collections . Generic . List < data . PBWrestSlotRewardUnit
		>();
				}
		int read = fieldNumber;
		do {
		global::System . Collections . Generic . List < data . PBWrestSlotRewardUnit
		> subnodes = list;
		global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
		data.PBWrestSlotRewardUnit
			newItem = (data.PBWrestSlotRewardUnit)ReadPBWrestSlotRewardUnit(null, source);
		global::ProtoBuf.ProtoReader.EndSubItem(token, source);
		subnodes.Add(newItem);
		}while (source.TryReadFieldHeader(read));
				break;
				}default:{
				if (value == null) {
					data.PBWrestSlotReward zValue = new data.PBWrestSlotReward();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				source.AppendExtensionData((IExtensible)value);
				break;}
}
		}
		if (value == null) {
			data.PBWrestSlotReward zValue = new data.PBWrestSlotReward();
			global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
			value = zValue;
		}
		return value;
	}
	/// <summary>
	/// Writes a PBWrestSlotRewardUnit as id (field 1) and value (field 2), both varints omitted
	/// when zero.
	/// </summary>
	protected static void WritePBWrestSlotRewardUnit(object @object, ProtoWriter dest) {
		if ((object)@object.GetType() != (object)typeof(data.PBWrestSlotRewardUnit))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(data.PBWrestSlotRewardUnit), @object.GetType());
		}
		data.PBWrestSlotRewardUnit ser = (data.PBWrestSlotRewardUnit)@object;

		{
		uint
			val = ser . id;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}

		{
		uint
			val = ser . value;
		if (val != 0u) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)0,dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		} else {
		}

		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(ser, dest);

	}
	
	/// <summary>
	/// Reads a PBWrestSlotRewardUnit. Field 2 fills the member named value, which is separate from
	/// the method's value parameter that holds the target object.
	/// </summary>
	protected static object
	ReadPBWrestSlotRewardUnit(object value, ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source . ReadFieldHeader()) > 0) {
switch (fieldNumber)
			{
			case 1:
				{
				if (value == null) {
					data.PBWrestSlotRewardUnit zValue = new data.PBWrestSlotRewardUnit();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWrestSlotRewardUnit)value) .id = (uint)source.ReadUInt32();

				break;
				}
			case 2:
			{
				if (value == null) {
					data.PBWrestSlotRewardUnit zValue = new data.PBWrestSlotRewardUnit();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				((data.PBWrestSlotRewardUnit)value) .value = (uint)source.ReadUInt32();

				break;
			}default:{
				if (value == null) {
					data.PBWrestSlotRewardUnit zValue = new data.PBWrestSlotRewardUnit();
					global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
					value = zValue;
				}
				source.AppendExtensionData((IExtensible)value);
				break;}
}
		}
		// A unit whose id and value were both zero is written as an empty sub-message, and this
		// step turns it back into a new instance with both fields at 0.
		if (value == null) {
			data.PBWrestSlotRewardUnit zValue = new data.PBWrestSlotRewardUnit();
			global::ProtoBuf.ProtoReader.NoteObject(zValue, source);
			value = zValue;
		}
		return value;
	}
}
