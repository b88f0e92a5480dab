/*
 * Converts several message classes in the data namespace to and from protobuf wire format with
 * protobuf-net's low-level ProtoWriter and ProtoReader, as static members of a partial TypeModel
 * subclass. Each Write method first rejects any object whose runtime type is not exactly the
 * expected class. It then emits field headers and values, skipping scalars that hold their default
 * value and references that are null, and appends extension data last. Nested messages are written
 * by calling the child's Write method between StartSubItem and EndSubItem. Each Read method loops
 * over field headers until the reader reports none, creates and registers the target on first
 * need, and keeps unknown field numbers as extension data. PBSlaveSysDB nests PBSlaveDataDB and
 * PBSlaveMsgDB, which hold repeated PBMySlaver and PBSlaveMsgUnit entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
	protected static void WritePBSkillSlots(object obj, ProtoWriter writer)
	{
		// The comparison is exact, so an instance of a class derived from PBSkillSlots throws here
		// instead of being written as its base type.
		if(obj.GetType() != typeof(data.PBSkillSlots))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSkillSlots), obj.GetType());
		}
		data.PBSkillSlots message = obj as data.PBSkillSlots;
		// A null list writes nothing, and so does an empty one, because the loop never runs.
		if(message.slots != null)
		{
			List<data.PBSkillSlot> slots = message.slots;
			foreach(data.PBSkillSlot slot in slots)
			{
				// Each element gets its own field-1 header with the length-delimited wire type.
				// The token from StartSubItem must go to the matching EndSubItem, and the nested
				// write has to happen between the two calls so the body is enclosed correctly.
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(slot, writer);
				WritePBSkillSlot(slot, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// A size of zero is not written. On read the field is then absent, and a fresh message
		// keeps its default of zero, so the value still round-trips.
		if(message.size != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.size, writer);
		}
		// Unknown fields captured earlier by AppendExtensionData on the read side are written back
		// here, after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// obj is either an existing instance to merge into or null. In the null case the message is
	/// created lazily the first time any field header arrives.
	/// </summary>
	protected static object ReadPBSkillSlots(object obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
		// the loop.
		while((field = reader.ReadFieldHeader()) > 0)
		{
			int repeatedField;
			data.PBSkillSlots message;
			if(field == 1)
			{
				// The new instance is registered with the reader through NoteObject before any
				// field is stored into it.
				if(obj == null)
				{
					message = new data.PBSkillSlots();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSkillSlots;
				}
				List<data.PBSkillSlot> list = message.slots;
				if(list == null)
				{
					list = new List<data.PBSkillSlot>();
				}
				// The header for the first element has already been consumed by the outer loop, so
				// the do-while reads that element first. TryReadFieldHeader then consumes the next
				// header only if it carries the same field number. A run of consecutive field-1
				// entries is therefore read in one pass, and any other header is left for the
				// outer loop.
				repeatedField = reader.FieldNumber;
				do
				{
					List<data.PBSkillSlot> items = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes the child reader build a new PBSkillSlot for every
					// element instead of merging into an existing one.
					data.PBSkillSlot item = (data.PBSkillSlot)ReadPBSkillSlot(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while(reader.TryReadFieldHeader(repeatedField));
			}
			else if(field == 2)
			{
				if(obj == null)
				{
					message = new data.PBSkillSlots();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSkillSlots;
				}
				// If field 2 appears more than once, each read overwrites the last, so the final
				// occurrence wins.
				message.size = reader.ReadUInt32();
			}
			else
			{
				if(obj == null)
				{
					message = new data.PBSkillSlots();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSkillSlots;
				}
				// Any field number other than 1 and 2 is kept as extension data, which
				// WritePBSkillSlots re-emits.
				reader.AppendExtensionData(message);
			}
		}
		// Input with no fields at all still yields a new, registered instance, so this method
		// never returns null.
		if(obj == null)
		{
			obj = new data.PBSkillSlots();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes the repeated slavers list as field 1 and nine uint32 fields as fields 2 to 10. The
	/// uint32 fields are written only when nonzero.
	/// </summary>
	protected static void WritePBSlaveDataDB(object obj, ProtoWriter writer)
	{
		if(obj.GetType() != typeof(data.PBSlaveDataDB))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSlaveDataDB), obj.GetType());
		}
		data.PBSlaveDataDB message = obj as data.PBSlaveDataDB;
		if(message.slavers != null)
		{
			// Each PBMySlaver goes out as its own length-delimited field-1 entry, nested through
			// WritePBMySlaver between the sub-item calls.
			List<data.PBMySlaver> slavers = message.slavers;
			foreach(data.PBMySlaver slaver in slavers)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(slaver, writer);
				WritePBMySlaver(slaver, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		if(message.slaveholder_roleid != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.slaveholder_roleid, writer);
		}
		if(message.slaveholder_over_time != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.slaveholder_over_time, writer);
		}
		// Field 4 is skipped for both null and empty strings, so a reader cannot tell these two
		// apart.
		if(message.slaveholder_name != null && message.slaveholder_name != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(message.slaveholder_name, writer);
		}
		if(message.today_gainst_num != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.today_gainst_num, writer);
		}
		if(message.next_gainst_time != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.next_gainst_time, writer);
		}
		if(message.become_slaver_num != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.become_slaver_num, writer);
		}
		if(message.become_slaveholder_num != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.become_slaveholder_num, writer);
		}
		if(message.today_get_slaver_num != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.today_get_slaver_num, writer);
		}
		if(message.today_get_slaver_money != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.today_get_slaver_money, writer);
		}
		// Extension data comes after field 10 and holds whatever unknown fields the reader kept.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads the same fields that WritePBSlaveDataDB writes. Every branch begins with the same
	/// create-or-cast step, so a message is created no matter which field arrives first.
	/// </summary>
	protected static object ReadPBSlaveDataDB(object obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			int repeatedField;
			data.PBSlaveDataDB message;
			if(field == 1)
			{
				if(obj == null)
				{
					message = new data.PBSlaveDataDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveDataDB;
				}
				List<data.PBMySlaver> list = message.slavers;
				if(list == null)
				{
					list = new List<data.PBMySlaver>();
				}
				// Consecutive field-1 entries are consumed together by this loop, the same way as
				// in ReadPBSkillSlots.
				repeatedField = reader.FieldNumber;
				do
				{
					List<data.PBMySlaver> items = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					data.PBMySlaver item = (data.PBMySlaver)ReadPBMySlaver(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while(reader.TryReadFieldHeader(repeatedField));
			}
			else if(field == 2)
			{
				if(obj == null)
				{
					message = new data.PBSlaveDataDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveDataDB;
				}
				// Fields 2 to 10 are plain scalar assignments. A repeated field number overwrites
				// the earlier value.
				message.slaveholder_roleid = reader.ReadUInt32();
			}
			else if(field == 3)
			{
				if(obj == null)
				{
					message = new data.PBSlaveDataDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveDataDB;
				}
				message.slaveholder_over_time = reader.ReadUInt32();
			}
			else if(field == 4)
			{
				if(obj == null)
				{
					message = new data.PBSlaveDataDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveDataDB;
				}
				// The current value is replaced only when the read string is not null.
				string name = reader.ReadString();
				if(name != null)
				{
					message.slaveholder_name = name;
				}
			}
			else if(field == 5)
			{
				if(obj == null)
				{
					message = new data.PBSlaveDataDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveDataDB;
				}
				message.today_gainst_num = reader.ReadUInt32();
			}
			else if(field == 6)
			{
				if(obj == null)
				{
					message = new data.PBSlaveDataDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveDataDB;
				}
				message.next_gainst_time = reader.ReadUInt32();
			}
			else if(field == 7)
			{
				if(obj == null)
				{
					message = new data.PBSlaveDataDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveDataDB;
				}
				message.become_slaver_num = reader.ReadUInt32();
			}
			else if(field == 8)
			{
				if(obj == null)
				{
					message = new data.PBSlaveDataDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveDataDB;
				}
				message.become_slaveholder_num = reader.ReadUInt32();
			}
			else if(field == 9)
			{
				if(obj == null)
				{
					message = new data.PBSlaveDataDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveDataDB;
				}
				message.today_get_slaver_num = reader.ReadUInt32();
			}
			else if(field == 10)
			{
				if(obj == null)
				{
					message = new data.PBSlaveDataDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveDataDB;
				}
				message.today_get_slaver_money = reader.ReadUInt32();
			}
			else
			{
				if(obj == null)
				{
					message = new data.PBSlaveDataDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveDataDB;
				}
				// Unknown field numbers are kept as extension data and are written back after
				// field 10 on the next write.
				reader.AppendExtensionData(message);
			}
		}
		if(obj == null)
		{
			obj = new data.PBSlaveDataDB();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes only the repeated info list as field 1, followed by extension data. A null or empty
	/// list produces no bytes beyond that extension data.
	/// </summary>
	protected static void WritePBSlaveMsgDB(object obj, ProtoWriter writer)
	{
		if(obj.GetType() != typeof(data.PBSlaveMsgDB))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSlaveMsgDB), obj.GetType());
		}
		data.PBSlaveMsgDB message = obj as data.PBSlaveMsgDB;
		if(message.info != null)
		{
			List<data.PBSlaveMsgUnit> units = message.info;
			foreach(data.PBSlaveMsgUnit unit in units)
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(unit, writer);
				WritePBSlaveMsgUnit(unit, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads the repeated field-1 entries one PBSlaveMsgUnit at a time, each built fresh through
	/// ReadPBSlaveMsgUnit with a null target.
	/// </summary>
	protected static object ReadPBSlaveMsgDB(object obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			int repeatedField;
			data.PBSlaveMsgDB message;
			if(field == 1)
			{
				if(obj == null)
				{
					message = new data.PBSlaveMsgDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveMsgDB;
				}
				List<data.PBSlaveMsgUnit> list = message.info;
				if(list == null)
				{
					list = new List<data.PBSlaveMsgUnit>();
				}
				// The field number is captured so TryReadFieldHeader keeps consuming headers only
				// while they repeat field 1.
				repeatedField = reader.FieldNumber;
				do
				{
					List<data.PBSlaveMsgUnit> items = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					data.PBSlaveMsgUnit item = (data.PBSlaveMsgUnit)ReadPBSlaveMsgUnit(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				}
				while(reader.TryReadFieldHeader(repeatedField));
			}
			else
			{
				if(obj == null)
				{
					message = new data.PBSlaveMsgDB();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveMsgDB;
				}
				reader.AppendExtensionData(message);
			}
		}
		if(obj == null)
		{
			obj = new data.PBSlaveMsgDB();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes id as a field-1 varint when it is nonzero, then msg as field 2 when it is neither
	/// null nor empty, then extension data.
	/// </summary>
	protected static void WritePBSlaveMsgUnit(object obj, ProtoWriter writer)
	{
		if(obj.GetType() != typeof(data.PBSlaveMsgUnit))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSlaveMsgUnit), obj.GetType());
		}
		data.PBSlaveMsgUnit message = obj as data.PBSlaveMsgUnit;
		if(message.id != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.id, writer);
		}
		if(message.msg != null && message.msg != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(message.msg, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Unlike the list readers, this one has only scalar fields, so each header leads to a single
	/// value. A repeated id or msg overwrites the earlier value.
	/// </summary>
	protected static object ReadPBSlaveMsgUnit(object obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			data.PBSlaveMsgUnit message;
			if(field == 1)
			{
				if(obj == null)
				{
					message = new data.PBSlaveMsgUnit();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveMsgUnit;
				}
				message.id = reader.ReadUInt32();
			}
			else if(field == 2)
			{
				if(obj == null)
				{
					message = new data.PBSlaveMsgUnit();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveMsgUnit;
				}
				// A null result leaves any existing msg in place. An empty string is stored.
				string text = reader.ReadString();
				if(text != null)
				{
					message.msg = text;
				}
			}
			else
			{
				if(obj == null)
				{
					message = new data.PBSlaveMsgUnit();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				else
				{
					message = obj as data.PBSlaveMsgUnit;
				}
				reader.AppendExtensionData(message);
			}
		}
		if(obj == null)
		{
			obj = new data.PBSlaveMsgUnit();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Data and msg are nested messages written as length-delimited fields 1 and 2, each only when
	/// non-null. The three uint32 fields 3 to 5 are written only when nonzero.
	/// </summary>
	protected static void WritePBSlaveSysDB(object obj, ProtoWriter writer)
	{
		if(obj.GetType() != typeof(data.PBSlaveSysDB))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSlaveSysDB), obj.GetType());
		}
		data.PBSlaveSysDB message = obj as data.PBSlaveSysDB;
		if(message.data != null)
		{
			data.PBSlaveDataDB slaveData = message.data;
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken dataToken = ProtoBuf.ProtoWriter.StartSubItem(slaveData, writer);
			WritePBSlaveDataDB(slaveData, writer);
			ProtoBuf.ProtoWriter.EndSubItem(dataToken, writer);
		}
		if(message.msg != null)
		{
			data.PBSlaveMsgDB slaveMsg = message.msg;
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken msgToken = ProtoBuf.ProtoWriter.StartSubItem(slaveMsg, writer);
			WritePBSlaveMsgDB(slaveMsg, writer);
			ProtoBuf.ProtoWriter.EndSubItem(msgToken, writer);
		}
		if(message.msg_id != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.msg_id, writer);
		}
		if(message.next_op_time != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.next_op_time, writer);
		}
		if(message.slave_op_flag != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.slave_op_flag, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Unlike the other readers, obj is assigned and registered directly, then cast again in each
	/// branch.
	/// </summary>
	protected static object ReadPBSlaveSysDB(object obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			ProtoBuf.SubItemToken token;
			if(field == 1)
			{
				if(obj == null)
				{
					obj = new data.PBSlaveSysDB();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				data.PBSlaveSysDB sysDB = obj as data.PBSlaveSysDB;
				// The current child is handed to ReadPBSlaveDataDB so that repeated field-1
				// sub-messages merge into one object. For example, if one occurrence sets
				// slaveholder_roleid to 5 and a later one sets today_gainst_num to 2, both values
				// end up on the same PBSlaveDataDB.
				data.PBSlaveDataDB existingData = sysDB.data;
				// StartSubItem limits the child reader to this sub-message's length, so its header
				// loop stops at the sub-item's end instead of running into the parent's remaining
				// fields.
				token = ProtoBuf.ProtoReader.StartSubItem(reader);
				data.PBSlaveDataDB slaveData = (data.PBSlaveDataDB)ReadPBSlaveDataDB(existingData, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				// ReadPBSlaveDataDB as shown always returns an instance. When merging, this
				// reassigns the same object, and when data was null it stores the newly created
				// one.
				if(slaveData != null)
				{
					sysDB.data = slaveData;
				}
			}
			else if(field == 2)
			{
				if(obj == null)
				{
					obj = new data.PBSlaveSysDB();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				data.PBSlaveSysDB sysDB = obj as data.PBSlaveSysDB;
				// Field 2 follows the same merge pattern as field 1: an existing PBSlaveMsgDB is
				// passed in, and any new entries are read through ReadPBSlaveMsgDB.
				data.PBSlaveMsgDB existingMsg = sysDB.msg;
				token = ProtoBuf.ProtoReader.StartSubItem(reader);
				data.PBSlaveMsgDB slaveMsg = (data.PBSlaveMsgDB)ReadPBSlaveMsgDB(existingMsg, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				if(slaveMsg != null)
				{
					sysDB.msg = slaveMsg;
				}
			}
			else if(field == 3)
			{
				if(obj == null)
				{
					obj = new data.PBSlaveSysDB();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				data.PBSlaveSysDB sysDB = obj as data.PBSlaveSysDB;
				// Fields 3 to 5 are scalar assignments, so the last occurrence wins.
				sysDB.msg_id = reader.ReadUInt32();
			}
			else if(field == 4)
			{
				if(obj == null)
				{
					obj = new data.PBSlaveSysDB();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				data.PBSlaveSysDB sysDB = obj as data.PBSlaveSysDB;
				sysDB.next_op_time = reader.ReadUInt32();
			}
			else if(field == 5)
			{
				if(obj == null)
				{
					obj = new data.PBSlaveSysDB();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				data.PBSlaveSysDB sysDB = obj as data.PBSlaveSysDB;
				sysDB.slave_op_flag = reader.ReadUInt32();
			}
			else
			{
				if(obj == null)
				{
					obj = new data.PBSlaveSysDB();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				data.PBSlaveSysDB sysDB = obj as data.PBSlaveSysDB;
				// Unknown fields are kept on the PBSlaveSysDB itself, not on its nested children.
				reader.AppendExtensionData(sysDB);
			}
		}
		// An empty sub-item still produces a registered PBSlaveSysDB rather than null.
		if(obj == null)
		{
			obj = new data.PBSlaveSysDB();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// The field numbers are not contiguous. The base activity is field 1, type and snatch_id are
	/// 11 and 12, the four rewards are 21 to 24, their descriptions are 25 to 28, the rank list is
	/// 31, and the rewarded flag is 32.
	/// </summary>
	protected static void WritePBSnatchActivity(object obj, ProtoWriter writer)
	{
		if(obj.GetType() != typeof(data.PBSnatchActivity))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBSnatchActivity), obj.GetType());
		}
		data.PBSnatchActivity message = obj as data.PBSnatchActivity;
		// The base activity is nested through WritePBBaseActivity and is omitted entirely when
		// null.
		if(message.base_activity != null)
		{
			data.PBBaseActivity baseActivity = message.base_activity;
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken baseToken = ProtoBuf.ProtoWriter.StartSubItem(baseActivity, writer);
			WritePBBaseActivity(baseActivity, writer);
			ProtoBuf.ProtoWriter.EndSubItem(baseToken, writer);
		}
		if(message.type != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.type, writer);
		}
		if(message.snatch_id != default(uint))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(message.snatch_id, writer);
		}
		// The four reward slots share WritePBLootReward, and each slot is written independently,
		// so any subset can be null. A null slot leaves no field number on the wire.
		if(message.first_reward != null)
		{
			data.PBLootReward firstReward = message.first_reward;
			ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken firstToken = ProtoBuf.ProtoWriter.StartSubItem(firstReward, writer);
			WritePBLootReward(firstReward, writer);
			ProtoBuf.ProtoWriter.EndSubItem(firstToken, writer);
		}
		if(message.second_reward != null)
		{
			data.PBLootReward secondReward = message.second_reward;
			ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken secondToken = ProtoBuf.ProtoWriter.StartSubItem(secondReward, writer);
			WritePBLootReward(secondReward, writer);
			ProtoBuf.ProtoWriter.EndSubItem(secondToken, writer);
		}
		if(message.third_reward != null)
		{
			data.PBLootReward thirdReward = message.third_reward;
			ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken thirdToken = ProtoBuf.ProtoWriter.StartSubItem(thirdReward, writer);
			WritePBLootReward(thirdReward, writer);
			ProtoBuf.ProtoWriter.EndSubItem(thirdToken, writer);
		}
		if(message.other_reward != null)
		{
			data.PBLootReward otherReward = message.other_reward;
			ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken otherToken = ProtoBuf.ProtoWriter.StartSubItem(otherReward, writer);
			WritePBLootReward(otherReward, writer);
			ProtoBuf.ProtoWriter.EndSubItem(otherToken, writer);
		}
		// Each description is skipped when null or empty, in the same way as the other string
		// fields in this class.
		if(message.first_reward_desc != null && message.first_reward_desc != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(message.first_reward_desc, writer);
		}
		if(message.second_reward_desc != null && message.second_reward_desc != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(message.second_reward_desc, writer);
		}
		if(message.third_reward_desc != null && message.third_reward_desc != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(message.third_reward_desc, writer);
		}
		if(message.other_reward_desc != null && message.other_reward_desc != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(message.other_reward_desc, writer);
		}
		// Ranks are written unpacked, with a separate field-31 header before every value. For
		// example, a list of 3 and 7 becomes header 31, varint 3, header 31, varint 7, while a
		// null or empty list writes nothing.
		if(message.rank != null)
		{
			List<uint> ranks = message.rank;
			foreach(uint rank in ranks)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(31,  ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(rank, writer);
			}
		}
		// A false flag is omitted. A true flag is written as a field-32 varint through
		// WriteBoolean.
		if(message.rewarded != default(bool))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(32,  ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(message.rewarded, writer);
		}
		// Extension data is appended after field 32, keeping any unknown fields that were captured
		// when this message was read.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
}
