/*
 * Encodes and decodes a set of game acknowledgement messages using protobuf-net's low-level
 * ProtoReader and ProtoWriter inside a TypeModel subclass. Each Write method first requires the
 * exact runtime type. It then emits each field with its number and wire type, but only when the
 * value differs from its default. Nested messages are handed to the matching Write method between
 * StartSubItem and EndSubItem, and stored extension data is appended last. Each Read method loops
 * over field headers until the reader reports zero, dispatches on the field number, and creates
 * the message on the first field, registering it with NoteObject. Unrecognized fields go into
 * extension data, so the next write emits them again, and empty input still yields a fresh
 * instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Decodes a recharge option list reply; obj is an instance to fill or null. Field 1 is a
	/// repeated nested setting, and any other field number is kept as extension data.
	/// </summary>
	protected static object ReadGCGetRechargeOptionListAck(object obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; positive results are field numbers.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					// Creation waits until a field arrives so that a caller-supplied obj is
					// reused; NoteObject registers the new instance with the reader's object
					// tracking before any nested read.
					protocol.GCGetRechargeOptionListAck created = new protocol.GCGetRechargeOptionListAck();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Unknown field: its raw bytes are copied into the message's extension data, which
				// ProtoWriter.AppendExtensionData re-emits on a later write.
				reader.AppendExtensionData((IExtensible)obj);
				continue;
			}
			if (obj == null)
			{
				protocol.GCGetRechargeOptionListAck created = new protocol.GCGetRechargeOptionListAck();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			List<data.PBRechargeSetting> list = ((protocol.GCGetRechargeOptionListAck)obj).recharge_option_list;
			if (list == null)
			{
				list = new List<data.PBRechargeSetting>();
			}
			// The number is captured so that the do-while keeps consuming consecutive entries with
			// the same number through TryReadFieldHeader. A different number is left for the outer
			// loop. Example: headers 1, 1, 1, 2 read three settings here, then field 2 goes to
			// extension data.
			int fieldNumber = reader.FieldNumber;
			do
			{
				List<data.PBRechargeSetting> items = list;
				// StartSubItem confines the reader to the length-delimited nested message;
				// EndSubItem must follow the nested read to return to the outer message's
				// position.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// null is passed so that each entry is decoded as a new instance rather than
				// merged into an earlier one.
				data.PBRechargeSetting item = (data.PBRechargeSetting)ReadPBRechargeSetting(null, reader);
				ProtoReader.EndSubItem(token, reader);
				items.Add(item);
			}
			while (reader.TryReadFieldHeader(fieldNumber));
		}
		// Reached when the input contains no fields, so an empty message still returns a
		// registered default instance and never null.
		if (obj == null)
		{
			protocol.GCGetRechargeOptionListAck created = new protocol.GCGetRechargeOptionListAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Encodes a recharge result reply as field 1 err_code, field 2 billno and field 3 gold, in
	/// that order.
	/// </summary>
	protected static void WriteGCGetRechargeResultAck(object obj, ProtoWriter writer)
	{
		// Only the exact type is accepted; an instance of a subclass throws through
		// ThrowUnexpectedSubtype instead of being written with this layout.
		if (obj.GetType() != typeof(protocol.GCGetRechargeResultAck))
			ThrowUnexpectedSubtype(typeof(protocol.GCGetRechargeResultAck), obj.GetType());
		protocol.GCGetRechargeResultAck message = obj as protocol.GCGetRechargeResultAck;
		{
			uint errCode = message.err_code;
			if (errCode != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(errCode, writer);
			}
		}
		{
			string billno = message.billno;
			// Null and empty strings are both omitted, so a reader sees no field 2 in either case.
			if (billno != null && billno != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(billno, writer);
			}
		}
		{
			uint gold = message.gold;
			// Zero is skipped like the other uint fields. Example: err_code 0 and gold 500 write
			// only field 3, as header byte 24 (3 shifted left by 3, Variant 0) followed by varint
			// bytes 0xF4 0x03.
			if (gold != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(gold, writer);
			}
		}
		// Emits unknown fields that a reader stored in extension data; it runs after the known
		// fields, so they follow them in the output.
		ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field numbers 1, 2 and 3 map to err_code, billno and gold. The nested if chain tests the
	/// numbers in turn, and each branch ends with continue. If a number repeats, the later value
	/// overwrites the earlier one.
	/// </summary>
	protected static object ReadGCGetRechargeResultAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (obj == null)
						{
							protocol.GCGetRechargeResultAck created = new protocol.GCGetRechargeResultAck();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						reader.AppendExtensionData((IExtensible)obj);
						continue;
					}
					if (obj == null)
					{
						protocol.GCGetRechargeResultAck created = new protocol.GCGetRechargeResultAck();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					((protocol.GCGetRechargeResultAck)obj).gold = reader.ReadUInt32();
					continue;
				}
				if (obj == null)
				{
					protocol.GCGetRechargeResultAck created = new protocol.GCGetRechargeResultAck();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				object target = obj;
				string billno = reader.ReadString();
				// billno is assigned only when the read result is non-null; otherwise it keeps its
				// prior value.
				if (billno != null)
					((protocol.GCGetRechargeResultAck)target).billno = billno;
				continue;
			}
			if (obj == null)
			{
				protocol.GCGetRechargeResultAck created = new protocol.GCGetRechargeResultAck();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			((protocol.GCGetRechargeResultAck)obj).err_code = reader.ReadUInt32();
		}
		// Empty input still produces a registered default instance.
		if (obj == null)
		{
			protocol.GCGetRechargeResultAck created = new protocol.GCGetRechargeResultAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Field 1 carries the nested role base info; a null value writes nothing for it.
	/// </summary>
	protected static void WriteGCGetRoleBaseInfoAck(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.GCGetRoleBaseInfoAck))
			ThrowUnexpectedSubtype(typeof(protocol.GCGetRoleBaseInfoAck), obj.GetType());
		protocol.GCGetRoleBaseInfoAck message = obj as protocol.GCGetRoleBaseInfoAck;
		{
			data.PBRoleBaseInfo roleBase = message.role_base;
			if (roleBase != null)
			{
				// Nested messages use WireType.String, the length-delimited type, so field 1 gets
				// header byte 10. StartSubItem and EndSubItem supply the length prefix around
				// WritePBRoleBaseInfo's output.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(roleBase, writer);
				WritePBRoleBaseInfo(roleBase, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads field 1 as a nested role base message; other numbers go to extension data.
	/// </summary>
	protected static object ReadGCGetRoleBaseInfoAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					protocol.GCGetRoleBaseInfoAck created = new protocol.GCGetRoleBaseInfoAck();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData((IExtensible)obj);
				continue;
			}
			if (obj == null)
			{
				protocol.GCGetRoleBaseInfoAck created = new protocol.GCGetRoleBaseInfoAck();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			object target = obj;
			// The current role_base is passed to the nested reader, and only a non-null result
			// replaces the field.
			data.PBRoleBaseInfo existing = ((protocol.GCGetRoleBaseInfoAck)obj).role_base;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBRoleBaseInfo value = (data.PBRoleBaseInfo)ReadPBRoleBaseInfo(existing, reader);
			ProtoReader.EndSubItem(token, reader);
			if (value != null)
				((protocol.GCGetRoleBaseInfoAck)target).role_base = value;
		}
		if (obj == null)
		{
			protocol.GCGetRoleBaseInfoAck created = new protocol.GCGetRoleBaseInfoAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes six fields in number order: role_id, existance, formation, props, str_vars and price.
	/// </summary>
	protected static void WriteGCGetRoleInfoAck(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.GCGetRoleInfoAck))
			ThrowUnexpectedSubtype(typeof(protocol.GCGetRoleInfoAck), obj.GetType());
		protocol.GCGetRoleInfoAck message = obj as protocol.GCGetRoleInfoAck;
		{
			uint roleId = message.role_id;
			if (roleId != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(roleId, writer);
			}
		}
		{
			bool existance = message.existance;
			// false is the default for a bool and is skipped, just as zero is for the uint fields.
			if (existance != (bool)false)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(existance, writer);
			}
		}
		{
			data.PBFormation formation = message.formation;
			if (formation != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(formation, writer);
				WritePBFormation(formation, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			List<data.PBIntRoleVar> props = message.props;
			// Repeated entries get one header per item, each written as a length-delimited
			// sub-message, and a null or empty list writes nothing. Example: three props produce
			// three field-4 headers, each byte 34 (4 shifted left by 3, String 2).
			if (props != null)
				foreach (data.PBIntRoleVar item in props)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					WritePBIntRoleVar(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
		}
		{
			List<data.PBStringRoleVar> strVars = message.str_vars;
			if (strVars != null)
				foreach (data.PBStringRoleVar item in strVars)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					WritePBStringRoleVar(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
		}
		{
			uint price = message.price;
			if (price != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(price, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Dispatches fields 1 to 6 through nested ifs using the writer's numbering. Fields 4 and 5 are
	/// read in runs of consecutive entries, and the nested formation in field 3 is read against its
	/// current value.
	/// </summary>
	protected static object ReadGCGetRoleInfoAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (obj == null)
									{
										protocol.GCGetRoleInfoAck created = new protocol.GCGetRoleInfoAck();
										ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									reader.AppendExtensionData((IExtensible)obj);
									continue;
								}
								if (obj == null)
								{
									protocol.GCGetRoleInfoAck created = new protocol.GCGetRoleInfoAck();
									ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								((protocol.GCGetRoleInfoAck)obj).price = reader.ReadUInt32();
								continue;
							}
							if (obj == null)
							{
								protocol.GCGetRoleInfoAck created = new protocol.GCGetRoleInfoAck();
								ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							List<data.PBStringRoleVar> strVars = ((protocol.GCGetRoleInfoAck)obj).str_vars;
							if (strVars == null)
							{
								strVars = new List<data.PBStringRoleVar>();
							}
							// A run of field-5 entries ends when the next header carries another
							// number, which the outer loop then handles.
							int strVarsField = reader.FieldNumber;
							do
							{
								List<data.PBStringRoleVar> items = strVars;
								SubItemToken token = ProtoReader.StartSubItem(reader);
								// Each string variable is decoded into a new instance, since null
								// is passed.
								data.PBStringRoleVar item = (data.PBStringRoleVar)ReadPBStringRoleVar(null, reader);
								ProtoReader.EndSubItem(token, reader);
								items.Add(item);
							}
							while (reader.TryReadFieldHeader(strVarsField));
							continue;
						}
						if (obj == null)
						{
							protocol.GCGetRoleInfoAck created = new protocol.GCGetRoleInfoAck();
							ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						List<data.PBIntRoleVar> props = ((protocol.GCGetRoleInfoAck)obj).props;
						if (props == null)
						{
							props = new List<data.PBIntRoleVar>();
						}
						// Same run logic for field-4 entries: for example, 4, 4, 5 reads two props
						// here, then the outer loop reaches field 5.
						int propsField = reader.FieldNumber;
						do
						{
							List<data.PBIntRoleVar> items = props;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							data.PBIntRoleVar item = (data.PBIntRoleVar)ReadPBIntRoleVar(null, reader);
							ProtoReader.EndSubItem(token, reader);
							items.Add(item);
						}
						while (reader.TryReadFieldHeader(propsField));
						continue;
					}
					if (obj == null)
					{
						protocol.GCGetRoleInfoAck created = new protocol.GCGetRoleInfoAck();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					object formationTarget = obj;
					// The existing formation goes to the nested reader, and only a non-null result
					// is stored back.
					data.PBFormation existingFormation = ((protocol.GCGetRoleInfoAck)obj).formation;
					SubItemToken formationToken = ProtoReader.StartSubItem(reader);
					data.PBFormation formation = (data.PBFormation)ReadPBFormation(existingFormation, reader);
					ProtoReader.EndSubItem(formationToken, reader);
					if (formation != null)
						((protocol.GCGetRoleInfoAck)formationTarget).formation = formation;
					continue;
				}
				if (obj == null)
				{
					protocol.GCGetRoleInfoAck created = new protocol.GCGetRoleInfoAck();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((protocol.GCGetRoleInfoAck)obj).existance = reader.ReadBoolean();
				continue;
			}
			if (obj == null)
			{
				protocol.GCGetRoleInfoAck created = new protocol.GCGetRoleInfoAck();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			((protocol.GCGetRoleInfoAck)obj).role_id = reader.ReadUInt32();
		}
		// A message with no fields returns a registered default instance.
		if (obj == null)
		{
			protocol.GCGetRoleInfoAck created = new protocol.GCGetRoleInfoAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Field 1 repeats once per valid role entry; a null list writes no field at all.
	/// </summary>
	protected static void WriteGCGetRoleListAck(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.GCGetRoleListAck))
			ThrowUnexpectedSubtype(typeof(protocol.GCGetRoleListAck), obj.GetType());
		protocol.GCGetRoleListAck message = obj as protocol.GCGetRoleListAck;
		{
			List<protocol.PBLoginRoleListItemTransfer> validRoles = message.valid_roles;
			if (validRoles != null)
				foreach (protocol.PBLoginRoleListItemTransfer item in validRoles)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					WritePBLoginRoleListItemTransfer(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads consecutive field-1 entries as role list items, each decoded from null into a new
	/// instance.
	/// </summary>
	protected static object ReadGCGetRoleListAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					protocol.GCGetRoleListAck created = new protocol.GCGetRoleListAck();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData((IExtensible)obj);
				continue;
			}
			if (obj == null)
			{
				protocol.GCGetRoleListAck created = new protocol.GCGetRoleListAck();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			List<protocol.PBLoginRoleListItemTransfer> list = ((protocol.GCGetRoleListAck)obj).valid_roles;
			if (list == null)
			{
				list = new List<protocol.PBLoginRoleListItemTransfer>();
			}
			// The run continues while the next header is again field 1.
			int fieldNumber = reader.FieldNumber;
			do
			{
				List<protocol.PBLoginRoleListItemTransfer> items = list;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				protocol.PBLoginRoleListItemTransfer item = (protocol.PBLoginRoleListItemTransfer)ReadPBLoginRoleListItemTransfer(null, reader);
				ProtoReader.EndSubItem(token, reader);
				items.Add(item);
			}
			while (reader.TryReadFieldHeader(fieldNumber));
		}
		if (obj == null)
		{
			protocol.GCGetRoleListAck created = new protocol.GCGetRoleListAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Field 1 holds the nested sale list, written only when non-null.
	/// </summary>
	protected static void WriteGCGetSaleListAck(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.GCGetSaleListAck))
			ThrowUnexpectedSubtype(typeof(protocol.GCGetSaleListAck), obj.GetType());
		protocol.GCGetSaleListAck message = obj as protocol.GCGetSaleListAck;
		{
			data.PBSaleListDB list = message.list;
			if (list != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(list, writer);
				WritePBSaleListDB(list, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field 1 is the nested sale list; any other number is kept as extension data.
	/// </summary>
	protected static object ReadGCGetSaleListAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					protocol.GCGetSaleListAck created = new protocol.GCGetSaleListAck();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData((IExtensible)obj);
				continue;
			}
			if (obj == null)
			{
				protocol.GCGetSaleListAck created = new protocol.GCGetSaleListAck();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			object target = obj;
			// The current list is given to the nested reader, and a null result leaves the field
			// as it was.
			data.PBSaleListDB existing = ((protocol.GCGetSaleListAck)obj).list;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBSaleListDB value = (data.PBSaleListDB)ReadPBSaleListDB(existing, reader);
			ProtoReader.EndSubItem(token, reader);
			if (value != null)
				((protocol.GCGetSaleListAck)target).list = value;
		}
		if (obj == null)
		{
			protocol.GCGetSaleListAck created = new protocol.GCGetSaleListAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Two uint fields, each omitted when zero; with both zero and no extension data the message
	/// encodes to zero bytes.
	/// </summary>
	protected static void WriteGCGetSlaverAck(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.GCGetSlaverAck))
			ThrowUnexpectedSubtype(typeof(protocol.GCGetSlaverAck), obj.GetType());
		protocol.GCGetSlaverAck message = obj as protocol.GCGetSlaverAck;
		{
			uint errCode = message.err_code;
			if (errCode != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(errCode, writer);
			}
		}
		{
			uint result = message.result;
			if (result != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(result, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field 1 is err_code and field 2 is result; the last occurrence of a repeated number wins.
	/// </summary>
	protected static object ReadGCGetSlaverAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (obj == null)
					{
						protocol.GCGetSlaverAck created = new protocol.GCGetSlaverAck();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					reader.AppendExtensionData((IExtensible)obj);
					continue;
				}
				if (obj == null)
				{
					protocol.GCGetSlaverAck created = new protocol.GCGetSlaverAck();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((protocol.GCGetSlaverAck)obj).result = reader.ReadUInt32();
				continue;
			}
			if (obj == null)
			{
				protocol.GCGetSlaverAck created = new protocol.GCGetSlaverAck();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			((protocol.GCGetSlaverAck)obj).err_code = reader.ReadUInt32();
		}
		// Empty input yields a fresh, registered instance.
		if (obj == null)
		{
			protocol.GCGetSlaverAck created = new protocol.GCGetSlaverAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Field 1 holds the nested store settings, written only when non-null.
	/// </summary>
	protected static void WriteGCGetStoreConfigAck(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.GCGetStoreConfigAck))
			ThrowUnexpectedSubtype(typeof(protocol.GCGetStoreConfigAck), obj.GetType());
		protocol.GCGetStoreConfigAck message = obj as protocol.GCGetStoreConfigAck;
		{
			data.PBStoreSettiingsDB settings = message.settings;
			if (settings != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(settings, writer);
				WritePBStoreSettiingsDB(settings, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads field 1 as the nested store settings; other numbers go to extension data.
	/// </summary>
	protected static object ReadGCGetStoreConfigAck(object obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					protocol.GCGetStoreConfigAck created = new protocol.GCGetStoreConfigAck();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData((IExtensible)obj);
				continue;
			}
			if (obj == null)
			{
				protocol.GCGetStoreConfigAck created = new protocol.GCGetStoreConfigAck();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			object target = obj;
			// The current settings are handed to the nested reader, and only a non-null result is
			// stored back.
			data.PBStoreSettiingsDB existing = ((protocol.GCGetStoreConfigAck)obj).settings;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			data.PBStoreSettiingsDB value = (data.PBStoreSettiingsDB)ReadPBStoreSettiingsDB(existing, reader);
			ProtoReader.EndSubItem(token, reader);
			if (value != null)
				((protocol.GCGetStoreConfigAck)target).settings = value;
		}
		// Empty input still returns a registered instance.
		if (obj == null)
		{
			protocol.GCGetStoreConfigAck created = new protocol.GCGetStoreConfigAck();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Field 1 repeats once per challenge entry, and fields 2 to 7 are uint values, each omitted
	/// when zero.
	/// </summary>
	protected static void WriteGCGetSwordArenaChallengeListAck(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(protocol.GCGetSwordArenaChallengeListAck))
			ThrowUnexpectedSubtype(typeof(protocol.GCGetSwordArenaChallengeListAck), obj.GetType());
		protocol.GCGetSwordArenaChallengeListAck message = obj as protocol.GCGetSwordArenaChallengeListAck;
		{
			List<protocol.PBSwordArenaChallengeListItem> challengeList = message.challenge_list;
			if (challengeList != null)
				foreach (protocol.PBSwordArenaChallengeListItem item in challengeList)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					WritePBSwordArenaChallengeListItem(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
		}
		{
			uint myRank = message.my_rank;
			// Example: my_rank 12 writes header byte 16 (2 shifted left by 3, Variant 0) and then
			// varint 12. A my_rank of 0 writes nothing, so a zero value and an absent one look the
			// same on the wire.
			if (myRank != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(myRank, writer);
			}
		}
		{
			uint historyHighest = message.history_highest;
			if (historyHighest != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(historyHighest, writer);
			}
		}
		{
			uint nextRewardRank = message.next_reward_rank;
			if (nextRewardRank != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(nextRewardRank, writer);
			}
		}
		{
			uint nextRewardGold = message.next_reward_gold;
			if (nextRewardGold != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(nextRewardGold, writer);
			}
		}
		{
			uint lastRank = message.last_rank;
			if (lastRank != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(lastRank, writer);
			}
		}
		{
			uint lastBeAttackedById = message.last_be_attacked_by_id;
			if (lastBeAttackedById != (uint)0U)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(lastBeAttackedById, writer);
			}
		}
		// Extension data captured on read is written last, after field 7.
		ProtoWriter.AppendExtensionData(message, writer);
	}
}
