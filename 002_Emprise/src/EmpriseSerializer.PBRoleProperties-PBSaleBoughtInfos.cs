
/*
 * Converts six data message types (role properties, role server state, rounds, run-activity units,
 * sales and sale bought-info lists) to and from the protobuf wire format through a ProtoWriter and
 * ProtoReader, as one part of the EmpriseSerializer type model. Each Write method checks the exact
 * runtime type and emits every populated field as a tag plus payload, in ascending field order. It
 * ends by replaying any unknown fields kept from an earlier read. Each Read method loops over
 * field headers, creates the target instance on the first field seen, and dispatches by field
 * number. Nested messages and list elements go through the matching Write/Read pair inside a
 * StartSubItem/EndSubItem bracket, so a Write and Read for one type must agree on field numbers,
 * or fields written by one end up as extension data in the other.
 */
using System;

#pragma warning disable 1591

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes the six role-variable lists as repeated fields 1 to 6, one length-delimited
	/// sub-message per element. A null list writes nothing, and so does an empty one because the
	/// loop body never runs, so a reader cannot tell the two apart.
	/// </summary>
	protected static void WritePBRoleProperties(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		// Compares the exact runtime type, so even a class derived from PBRoleProperties is handed
		// to ThrowUnexpectedSubtype instead of being cast. obj must not be null: GetType on null
		// throws NullReferenceException before anything is written.
		if((object)obj.GetType() != (object)typeof(global::data.PBRoleProperties)) { ThrowUnexpectedSubtype(typeof(global::data.PBRoleProperties), obj.GetType()); }
		data.PBRoleProperties message;
		message = (obj as global::data.PBRoleProperties);
		{
			System.Collections.Generic.List<global::data.PBStringRoleVar> list;
			// Reads the property once into a local so the null check and the enumeration below see
			// the same list object.
			list = message.str_vars;
			if (list!= null) {
				{
					// Uses the List struct enumerator and disposes it in finally. Adding or
					// removing elements of this list while it is being written makes MoveNext
					// throw InvalidOperationException.
					System.Collections.Generic.List<global::data.PBStringRoleVar>.Enumerator enumerator = list.GetEnumerator();
					try {
					while(enumerator.MoveNext()) {
						data.PBStringRoleVar item;
						global::ProtoBuf.SubItemToken token;
						item = enumerator.Current;
						// Tag for field 1 with wire type String (length-delimited, value 2) is (1
						// << 3) | 2 = 10. It is written once before every element, which is how a
						// non-packed repeated message field is laid out.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						// StartSubItem opens a length-prefixed region for this element and
						// EndSubItem with the same token closes it and settles the length. The
						// pair must enclose exactly the one nested Write call.
						token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						WritePBStringRoleVar(item, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
					}
					finally { enumerator.Dispose(); }
				}
			}
		}
		{
			System.Collections.Generic.List<global::data.PBIntRoleVar> list;
			list = message.int_vars;
			if (list!= null) {
				{
					System.Collections.Generic.List<global::data.PBIntRoleVar>.Enumerator enumerator = list.GetEnumerator();
					try {
					while(enumerator.MoveNext()) {
						data.PBIntRoleVar item = enumerator.Current;
						// Field 2 tag: (2 << 3) | 2 = 18. Each PBIntRoleVar gets its own tag and
						// length prefix, as in the field-1 loop.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
						global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						WritePBIntRoleVar(item, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
					}
					finally { enumerator.Dispose(); }
				}
			}
		}
		{
			System.Collections.Generic.List<global::data.PBLimitedIntRoleVar> list;
			list = message.limited_int_vars;
			if (list!= null) {
				{
					System.Collections.Generic.List<global::data.PBLimitedIntRoleVar>.Enumerator enumerator = list.GetEnumerator();
					try {
					while(enumerator.MoveNext()) {
						data.PBLimitedIntRoleVar item = enumerator.Current;
						// Field 3 tag: (3 << 3) | 2 = 26.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
						global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						WritePBLimitedIntRoleVar(item, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
					}
					finally { enumerator.Dispose(); }
				}
			}
		}
		{
			System.Collections.Generic.List<global::data.PBTimedRoleVar> list;
			list = message.timed_vars;
			if (list!= null) {
				{
					System.Collections.Generic.List<global::data.PBTimedRoleVar>.Enumerator enumerator = list.GetEnumerator();
					try {
					while(enumerator.MoveNext()) {
						data.PBTimedRoleVar item = enumerator.Current;
						// Field 4 tag: (4 << 3) | 2 = 34.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
						global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						WritePBTimedRoleVar(item, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
					}
					finally { enumerator.Dispose(); }
				}
			}
		}
		{
			System.Collections.Generic.List<global::data.PBDailyRoleVar> list;
			list = message.daily_vars;
			if (list!= null) {
				{
					System.Collections.Generic.List<global::data.PBDailyRoleVar>.Enumerator enumerator = list.GetEnumerator();
					try {
					while(enumerator.MoveNext()) {
						data.PBDailyRoleVar item = enumerator.Current;
						// Field 5 tag: (5 << 3) | 2 = 42.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
						global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						WritePBDailyRoleVar(item, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
					}
					finally { enumerator.Dispose(); }
				}
			}
		}
		{
			System.Collections.Generic.List<global::data.PBDailyTimingRecoverVar> list;
			list = message.daily_timing_recover_vars;
			if (list!= null) {
				{
					System.Collections.Generic.List<global::data.PBDailyTimingRecoverVar>.Enumerator enumerator = list.GetEnumerator();
					try {
					while(enumerator.MoveNext()) {
						data.PBDailyTimingRecoverVar item = enumerator.Current;
						// Field 6 tag: (6 << 3) | 2 = 50.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
						global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						WritePBDailyTimingRecoverVar(item, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
					}
					finally { enumerator.Dispose(); }
				}
			}
		}
		{
			// Writes back fields that a reader did not recognise, stored by AppendExtensionData in
			// the default case of the Read method. They go after all known fields, so a
			// read-then-write round trip keeps them.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
	}
	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message or
	/// sub-item. If the caller passed an object, that object is filled; otherwise a new
	/// PBRoleProperties is created on the first field. The same instance is returned.
	/// </summary>
	protected static object ReadPBRoleProperties(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		// Headers arrive in whatever order the stream holds them. Each iteration handles one
		// header, except that a list case may consume several consecutive headers with the same
		// number.
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field)
			{
				case 1:
					// Lazy creation repeats in every case so that whichever field comes first
					// allocates the object. NoteObject registers the new instance with the reader.
					if(obj == null) {
						obj = new data.PBRoleProperties();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRoleProperties message = (data.PBRoleProperties)obj;
						System.Collections.Generic.List<data.PBStringRoleVar> list;
						// Starts from the list already on the message, or from a fresh list when
						// that property is null. Elements decoded below are appended to this local
						// list.
						list = message.str_vars;
						if(list == null) {
							list = (new System.Collections.Generic.List<data.PBStringRoleVar>());
						}
						int fieldNumber;
						// Remembers the current field number so the do/while keeps reading
						// elements while the next header repeats it. For example, three
						// consecutive field-1 entries are read in one pass of this case, while a
						// field-1 entry arriving after some other field re-enters the case later.
						fieldNumber = reader.FieldNumber;
						do {
							System.Collections.Generic.List<data.PBStringRoleVar> target;
							target = list;
							global::ProtoBuf.SubItemToken token;
							token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							data.PBStringRoleVar item;
							// Passes null so each element is decoded into a new PBStringRoleVar
							// instead of into an earlier one.
							item = (data.PBStringRoleVar)ReadPBStringRoleVar(null, reader);
							// EndSubItem closes the region opened by StartSubItem and returns the
							// reader to the outer message. The token passed must be the one
							// returned by this StartSubItem.
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							target.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					break;
				// Fields 2 to 6 repeat the field-1 pattern, each tied to one list and its element
				// reader. The numbers must match those written by WritePBRoleProperties, or the
				// entries fall into the default case.
				case 2:
					if(obj == null) {
						obj = new data.PBRoleProperties();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRoleProperties message = (data.PBRoleProperties)obj;
						System.Collections.Generic.List<data.PBIntRoleVar> list;
						list = message.int_vars;
						if(list == null) {
							list = (new System.Collections.Generic.List<data.PBIntRoleVar>());
						}
						int fieldNumber;
						fieldNumber = reader.FieldNumber;
						do {
							System.Collections.Generic.List<data.PBIntRoleVar> target;
							target = list;
							global::ProtoBuf.SubItemToken token;
							token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							data.PBIntRoleVar item;
							// The element is read with null for the same reason as in field 1:
							// every list entry is its own object.
							item = (data.PBIntRoleVar)ReadPBIntRoleVar(null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							target.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					break;
				case 3:
					if(obj == null) {
						obj = new data.PBRoleProperties();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRoleProperties message = (data.PBRoleProperties)obj;
						System.Collections.Generic.List<data.PBLimitedIntRoleVar> list;
						list = message.limited_int_vars;
						if(list == null) {
							list = (new System.Collections.Generic.List<data.PBLimitedIntRoleVar>());
						}
						int fieldNumber;
						fieldNumber = reader.FieldNumber;
						do {
							System.Collections.Generic.List<data.PBLimitedIntRoleVar> target;
							target = list;
							global::ProtoBuf.SubItemToken token;
							token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							data.PBLimitedIntRoleVar item;
							item = (data.PBLimitedIntRoleVar)ReadPBLimitedIntRoleVar(null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							target.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					break;
				case 4:
					if(obj == null) {
						obj = new data.PBRoleProperties();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRoleProperties message = (data.PBRoleProperties)obj;
						System.Collections.Generic.List<data.PBTimedRoleVar> list;
						list = message.timed_vars;
						if(list == null) {
							list = (new System.Collections.Generic.List<data.PBTimedRoleVar>());
						}
						int fieldNumber;
						fieldNumber = reader.FieldNumber;
						do {
							System.Collections.Generic.List<data.PBTimedRoleVar> target;
							target = list;
							global::ProtoBuf.SubItemToken token;
							token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							data.PBTimedRoleVar item;
							item = (data.PBTimedRoleVar)ReadPBTimedRoleVar(null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							target.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					break;
				case 5:
					if(obj == null) {
						obj = new data.PBRoleProperties();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRoleProperties message = (data.PBRoleProperties)obj;
						System.Collections.Generic.List<data.PBDailyRoleVar> list;
						list = message.daily_vars;
						if(list == null) {
							list = (new System.Collections.Generic.List<data.PBDailyRoleVar>());
						}
						int fieldNumber;
						fieldNumber = reader.FieldNumber;
						do {
							System.Collections.Generic.List<data.PBDailyRoleVar> target;
							target = list;
							global::ProtoBuf.SubItemToken token;
							token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							data.PBDailyRoleVar item;
							item = (data.PBDailyRoleVar)ReadPBDailyRoleVar(null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							target.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					break;
				case 6:
					if(obj == null) {
						obj = new data.PBRoleProperties();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRoleProperties message = (data.PBRoleProperties)obj;
						System.Collections.Generic.List<data.PBDailyTimingRecoverVar> list;
						list = message.daily_timing_recover_vars;
						if(list == null) {
							list = (new System.Collections.Generic.List<data.PBDailyTimingRecoverVar>());
						}
						int fieldNumber;
						fieldNumber = reader.FieldNumber;
						do {
							System.Collections.Generic.List<data.PBDailyTimingRecoverVar> target;
							target = list;
							global::ProtoBuf.SubItemToken token;
							token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							data.PBDailyTimingRecoverVar item;
							item = (data.PBDailyTimingRecoverVar)ReadPBDailyTimingRecoverVar(null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							target.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					break;
				// Any field number other than 1 to 6 is kept on the message as extension data
				// instead of being dropped; the writer's AppendExtensionData replays it.
				default:
					if(obj == null) {
						obj = new data.PBRoleProperties();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((data.PBRoleProperties)obj);
					break;
			}
		}
		// Ensures the result is never null. A zero-length message, or one with no fields, still
		// yields a new PBRoleProperties.
		if(obj == null) {
			obj = new data.PBRoleProperties();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes five optional sub-messages as fields 1 to 5. Each is emitted only when its reference
	/// is non-null, so a missing part costs no bytes.
	/// </summary>
	protected static void WritePBRoleServer(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if((object)obj.GetType() != (object)typeof(global::data.PBRoleServer)) { ThrowUnexpectedSubtype(typeof(global::data.PBRoleServer), obj.GetType()); }
		data.PBRoleServer message;
		message = (obj as global::data.PBRoleServer);
		{
			global::data.PBGambleRaffleRoleDB value;
			value = message.gamble;
			if (value!= null) {
				// Field 1 tag: (1 << 3) | 2 = 10, followed by the length-prefixed
				// PBGambleRaffleRoleDB body.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				{
					global::ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
					WritePBGambleRaffleRoleDB(value, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			global::data.PBRelyOnRole value;
			value = message.rely_on;
			if (value!= null) {
				// Field 2 tag: (2 << 3) | 2 = 18.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				{
					global::ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
					WritePBRelyOnRole(value, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			global::data.PBSlaveSysDB value;
			value = message.slave;
			if (value!= null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				{
					global::ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
					WritePBSlaveSysDB(value, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			global::data.PBNpcShopRole value;
			value = message.npc_shop;
			if (value!= null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				{
					global::ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
					WritePBNpcShopRole(value, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			global::data.PBSwordArenaInfos value;
			value = message.sword_arena_info;
			if (value!= null) {
				// Field 5 tag: (5 << 3) | 2 = 42.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				{
					global::ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
					WritePBSwordArenaInfos(value, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			// Unknown fields from an earlier read are appended after the five known ones.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
	}
	/// <summary>
	/// Each sub-message case hands the value already on the message, possibly null, to the nested
	/// reader as its obj argument. This differs from the list fields above, which always pass null.
	/// </summary>
	protected static object ReadPBRoleServer(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field)
			{
				case 1:
					if(obj == null) {
						obj = new data.PBRoleServer();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRoleServer message;
						message = (data.PBRoleServer)obj;
						global::data.PBGambleRaffleRoleDB existing;
						// Reads the current gamble so a second occurrence of field 1 is passed the
						// object produced by the first occurrence.
						existing = ((data.PBRoleServer)obj).gamble;
						data.PBGambleRaffleRoleDB value;
						global::ProtoBuf.SubItemToken token;
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						value = (data.PBGambleRaffleRoleDB)ReadPBGambleRaffleRoleDB(existing, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// Assigned only when the nested reader returns a value, leaving the
						// previous gamble in place otherwise.
						if (value!= null) {
							message.gamble = value;
						}
					}
					break;
				case 2:
					if(obj == null) {
						obj = new data.PBRoleServer();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRoleServer message;
						message = (data.PBRoleServer)obj;
						global::data.PBRelyOnRole existing;
						existing = ((data.PBRoleServer)obj).rely_on;
						data.PBRelyOnRole value;
						global::ProtoBuf.SubItemToken token;
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						value = (data.PBRelyOnRole)ReadPBRelyOnRole(existing, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (value!= null) {
							message.rely_on = value;
						}
					}
					break;
				case 3:
					if(obj == null) {
						obj = new data.PBRoleServer();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRoleServer message;
						message = (data.PBRoleServer)obj;
						global::data.PBSlaveSysDB existing;
						existing = ((data.PBRoleServer)obj).slave;
						data.PBSlaveSysDB value;
						global::ProtoBuf.SubItemToken token;
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						value = (data.PBSlaveSysDB)ReadPBSlaveSysDB(existing, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (value!= null) {
							message.slave = value;
						}
					}
					break;
				case 4:
					if(obj == null) {
						obj = new data.PBRoleServer();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRoleServer message;
						message = (data.PBRoleServer)obj;
						global::data.PBNpcShopRole existing;
						existing = ((data.PBRoleServer)obj).npc_shop;
						data.PBNpcShopRole value;
						global::ProtoBuf.SubItemToken token;
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						value = (data.PBNpcShopRole)ReadPBNpcShopRole(existing, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (value!= null) {
							message.npc_shop = value;
						}
					}
					break;
				case 5:
					if(obj == null) {
						obj = new data.PBRoleServer();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRoleServer message;
						message = (data.PBRoleServer)obj;
						global::data.PBSwordArenaInfos existing;
						existing = ((data.PBRoleServer)obj).sword_arena_info;
						data.PBSwordArenaInfos value;
						global::ProtoBuf.SubItemToken token;
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						value = (data.PBSwordArenaInfos)ReadPBSwordArenaInfos(existing, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (value!= null) {
							message.sword_arena_info = value;
						}
					}
					break;
				// Field numbers outside 1 to 5 go to extension data on the PBRoleServer.
				default:
					if(obj == null) {
						obj = new data.PBRoleServer();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((data.PBRoleServer)obj);
					break;
			}
		}
		// Returns a new PBRoleServer even for an empty message, so callers get a non-null object.
		if(obj == null) {
			obj = new data.PBRoleServer();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes two PBStatusBalances sub-messages as fields 1 and 2 through the same
	/// WritePBStatusBalances, then the attacks list as repeated field 10. Numbers 3 to 9 are not
	/// written by this method.
	/// </summary>
	protected static void WritePBRound(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if((object)obj.GetType() != (object)typeof(global::data.PBRound)) { ThrowUnexpectedSubtype(typeof(global::data.PBRound), obj.GetType()); }
		data.PBRound message;
		message = (obj as global::data.PBRound);
		{
			global::data.PBStatusBalances value;
			value = message.status_balances1;
			if (value!= null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				{
					global::ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
					WritePBStatusBalances(value, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			global::data.PBStatusBalances value;
			// status_balances2 uses the same element type as field 1. Only the field number tells
			// the two apart on the wire.
			value = message.status_balances2;
			if (value!= null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				{
					global::ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
					WritePBStatusBalances(value, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			System.Collections.Generic.List<global::data.PBAttackPrimitive> list;
			list = message.attacks;
			if (list!= null) {
				{
					System.Collections.Generic.List<global::data.PBAttackPrimitive>.Enumerator enumerator = list.GetEnumerator();
					try {
					while(enumerator.MoveNext()) {
						data.PBAttackPrimitive item;
						global::ProtoBuf.SubItemToken token;
						item = enumerator.Current;
						// Field 10 tag: (10 << 3) | 2 = 82, still a single byte because it is
						// below 128.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
						token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						WritePBAttackPrimitive(item, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
					}
					finally { enumerator.Dispose(); }
				}
			}
		}
		{
			global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
	}
	/// <summary>
	/// Field numbers 1, 2 and 10 must match WritePBRound. Any other number, including 3 to 9, goes
	/// to the default case and is kept as extension data.
	/// </summary>
	protected static object ReadPBRound(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field)
			{
				case 1:
					if(obj == null) {
						obj = new data.PBRound();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRound message;
						message = (data.PBRound)obj;
						global::data.PBStatusBalances existing;
						// Fields 1 and 2 share the PBStatusBalances reader, but each passes and
						// stores its own property, so swapping the case numbers would swap
						// status_balances1 and status_balances2.
						existing = ((data.PBRound)obj).status_balances1;
						data.PBStatusBalances value;
						global::ProtoBuf.SubItemToken token;
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						value = (data.PBStatusBalances)ReadPBStatusBalances(existing, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (value!= null) {
							message.status_balances1 = value;
						}
					}
					break;
				case 2:
					if(obj == null) {
						obj = new data.PBRound();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRound message;
						message = (data.PBRound)obj;
						global::data.PBStatusBalances existing;
						existing = ((data.PBRound)obj).status_balances2;
						data.PBStatusBalances value;
						global::ProtoBuf.SubItemToken token;
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						value = (data.PBStatusBalances)ReadPBStatusBalances(existing, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (value!= null) {
							message.status_balances2 = value;
						}
					}
					break;
				case 10:
					if(obj == null) {
						obj = new data.PBRound();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRound message = (data.PBRound)obj;
						System.Collections.Generic.List<data.PBAttackPrimitive> list;
						list = message.attacks;
						if(list == null) {
							list = (new System.Collections.Generic.List<data.PBAttackPrimitive>());
						}
						int fieldNumber;
						// As in the other list cases, consecutive field-10 headers are drained in
						// one do/while pass.
						fieldNumber = reader.FieldNumber;
						do {
							System.Collections.Generic.List<data.PBAttackPrimitive> target;
							target = list;
							global::ProtoBuf.SubItemToken token;
							token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							data.PBAttackPrimitive item;
							// null gives a new PBAttackPrimitive per element.
							item = (data.PBAttackPrimitive)ReadPBAttackPrimitive(null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							target.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					break;
				default:
					if(obj == null) {
						obj = new data.PBRound();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((data.PBRound)obj);
					break;
			}
		}
		// A PBRound with no fields still comes back as a new object.
		if(obj == null) {
			obj = new data.PBRound();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes title as field 1 and activity_type as field 2, skipping each one when it holds its
	/// default value.
	/// </summary>
	protected static void WritePBRunActivityUnit(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if((object)obj.GetType() != (object)typeof(global::data.PBRunActivityUnit)) { ThrowUnexpectedSubtype(typeof(global::data.PBRunActivityUnit), obj.GetType()); }
		data.PBRunActivityUnit message;
		message = (obj as global::data.PBRunActivityUnit);
		{
			string title;
			title = message.title;
			// Both null and empty titles are skipped, so the wire carries no difference between
			// them, and a reader leaves title as it was.
			if ((object)title != null && title!= "") {
				// Field 1 tag: (1 << 3) | 2 = 10. WriteString adds a length prefix before the
				// UTF-8 bytes.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(title, writer);
			}
		}
		{
			uint activityType;
			activityType = message.activity_type;
			if (activityType!= 0) {
				// Field 2 uses varint wire type 0: tag (2 << 3) | 0 = 16. A value of 300 follows
				// as the two bytes 0xAC 0x02.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(activityType, writer);
			}
		}
		{
			global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
	}
	/// <summary>
	/// Reads the title string and the activity_type varint; any other field becomes extension data.
	/// </summary>
	protected static object ReadPBRunActivityUnit(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field)
			{
				case 1:
					if(obj == null) {
						obj = new data.PBRunActivityUnit();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBRunActivityUnit message;
						message = (data.PBRunActivityUnit)obj;
						string title;
						title = reader.ReadString();
						// Assigns only non-null strings, so a read never clears an existing title.
						if (title!= null) {
							message.title = title;
						}
					}
					break;
				// A repeated field 2 overwrites the earlier value, so the last one in the stream
				// wins.
				case 2:
					if(obj == null) {
						obj = new data.PBRunActivityUnit();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((data.PBRunActivityUnit)obj).activity_type = reader.ReadUInt32();
					break;
				default:
					if(obj == null) {
						obj = new data.PBRunActivityUnit();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((data.PBRunActivityUnit)obj);
					break;
			}
		}
		// An empty message still returns a new PBRunActivityUnit.
		if(obj == null) {
			obj = new data.PBRunActivityUnit();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes goods_id, num_limit, fake_price and price as varints in fields 1, 3, 4 and 5, and
	/// goods as a nested PBLootReward in field 2. Zeros and a null goods are omitted.
	/// </summary>
	protected static void WritePBSale(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if((object)obj.GetType() != (object)typeof(global::data.PBSale)) { ThrowUnexpectedSubtype(typeof(global::data.PBSale), obj.GetType()); }
		data.PBSale message;
		message = (obj as global::data.PBSale);
		{
			uint number;
			number = message.goods_id;
			// Varint size grows with the value. For example, goods_id 100 takes one byte after the
			// tag 8 ((1 << 3) | 0), while 1000 takes two bytes, 0xE8 0x07.
			if (number!= 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(number, writer);
			}
		}
		{
			global::data.PBLootReward value;
			value = message.goods;
			if (value!= null) {
				// Field 2 tag: (2 << 3) | 2 = 18, then the length-prefixed PBLootReward.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				{
					global::ProtoBuf.SubItemToken token;
					token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
					WritePBLootReward(value, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		{
			uint number;
			number = message.num_limit;
			if (number!= 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(number, writer);
			}
		}
		{
			uint number;
			number = message.fake_price;
			if (number!= 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(number, writer);
			}
		}
		{
			uint number;
			number = message.price;
			// A price of 0 is not written at all, so a reader leaves price as the new object
			// starts rather than setting an explicit 0.
			if (number!= 0) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(number, writer);
			}
		}
		{
			global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
	}
	/// <summary>
	/// Scalar fields are assigned straight from ReadUInt32, so a repeated number overwrites the
	/// earlier one. goods follows the existing-value pattern used for PBRoleServer.
	/// </summary>
	protected static object ReadPBSale(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field)
			{
				case 1:
					if(obj == null) {
						obj = new data.PBSale();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((data.PBSale)obj).goods_id = reader.ReadUInt32();
					break;
				case 2:
					if(obj == null) {
						obj = new data.PBSale();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBSale message;
						message = (data.PBSale)obj;
						global::data.PBLootReward existing;
						// The current goods is passed to ReadPBLootReward as obj, so a second
						// field-2 entry is given the object produced by the first.
						existing = ((data.PBSale)obj).goods;
						data.PBLootReward value;
						global::ProtoBuf.SubItemToken token;
						token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						value = (data.PBLootReward)ReadPBLootReward(existing, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// goods is replaced only by a non-null result.
						if (value!= null) {
							message.goods = value;
						}
					}
					break;
				case 3:
					if(obj == null) {
						obj = new data.PBSale();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((data.PBSale)obj).num_limit = reader.ReadUInt32();
					break;
				case 4:
					if(obj == null) {
						obj = new data.PBSale();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((data.PBSale)obj).fake_price = reader.ReadUInt32();
					break;
				case 5:
					if(obj == null) {
						obj = new data.PBSale();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((data.PBSale)obj).price = reader.ReadUInt32();
					break;
				// Fields outside 1 to 5 are kept as extension data on the sale.
				default:
					if(obj == null) {
						obj = new data.PBSale();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((data.PBSale)obj);
					break;
			}
		}
		// Returns a new PBSale when no field was present, never null.
		if(obj == null) {
			obj = new data.PBSale();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes the infos list as repeated field 1 of PBUIntPair sub-messages, one tag per element. A
	/// null list and an empty list both leave only the stored extension data.
	/// </summary>
	protected static void WritePBSaleBoughtInfos(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if((object)obj.GetType() != (object)typeof(global::data.PBSaleBoughtInfos)) { ThrowUnexpectedSubtype(typeof(global::data.PBSaleBoughtInfos), obj.GetType()); }
		data.PBSaleBoughtInfos message;
		message = (obj as global::data.PBSaleBoughtInfos);
		{
			System.Collections.Generic.List<global::data.PBUIntPair> list;
			list = message.infos;
			if (list!= null) {
				{
					System.Collections.Generic.List<global::data.PBUIntPair>.Enumerator enumerator = list.GetEnumerator();
					try {
					while(enumerator.MoveNext()) {
						data.PBUIntPair item;
						global::ProtoBuf.SubItemToken token;
						item = enumerator.Current;
						// Field 1 tag: (1 << 3) | 2 = 10, written before each pair.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						WritePBUIntPair(item, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
					}
					finally { enumerator.Dispose(); }
				}
			}
		}
		{
			global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
		}
	}
	/// <summary>
	/// Collects field-1 PBUIntPair elements, each decoded into a new instance. Every other field
	/// number becomes extension data.
	/// </summary>
	protected static object ReadPBSaleBoughtInfos(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field)
			{
				case 1:
					if(obj == null) {
						obj = new data.PBSaleBoughtInfos();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						data.PBSaleBoughtInfos message = (data.PBSaleBoughtInfos)obj;
						System.Collections.Generic.List<data.PBUIntPair> list;
						list = message.infos;
						if(list == null) {
							list = (new System.Collections.Generic.List<data.PBUIntPair>());
						}
						int fieldNumber;
						// Consecutive field-1 headers are read in one pass; a later, separated
						// field-1 run re-enters this case.
						fieldNumber = reader.FieldNumber;
						do {
							System.Collections.Generic.List<data.PBUIntPair> target;
							target = list;
							global::ProtoBuf.SubItemToken token;
							token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							data.PBUIntPair item;
							item = (data.PBUIntPair)ReadPBUIntPair(null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							target.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
					}
					break;
				default:
					if(obj == null) {
						obj = new data.PBSaleBoughtInfos();
						global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					// Unrecognised fields are kept so WritePBSaleBoughtInfos can append them
					// again.
					reader.AppendExtensionData((data.PBSaleBoughtInfos)obj);
					break;
			}
		}
		// An empty message still produces a PBSaleBoughtInfos, so the caller never receives null.
		if(obj == null) {
			obj = new data.PBSaleBoughtInfos();
			global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
}

#pragma warning restore 1591
