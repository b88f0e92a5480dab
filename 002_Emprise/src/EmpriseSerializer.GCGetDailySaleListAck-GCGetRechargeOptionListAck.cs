public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills a protocol.GCGetDailySaleListAck from the reader, merging into obj when the caller
	/// passes an existing instance and otherwise creating one. Field 1 is a nested message that
	/// ReadPBDailySaleListDB decodes. Any other field number is kept as extension data, so unknown
	/// data can be written back later. The result is never null, even for an empty stream.
	/// </summary>
	protected static object ReadGCGetDailySaleListAck(object obj, global::ProtoBuf.ProtoReader source)
	{
		protocol.GCGetDailySaleListAck __instanceOfType;
		int fieldNumber;
		// ReadFieldHeader returns 0 once the current message or sub-item is used up, which ends
		// the loop; fields may arrive in any order and may repeat, and a repeated field is simply
		// processed again.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1: // list
				{
					// The instance is created only when the first field arrives. Any case may be
					// the first one, so each case repeats this check, and NoteObject registers the
					// new object with the reader before any of its fields are set.
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetDailySaleListAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetDailySaleListAck)obj; 
					// The current list (null on a new instance) is handed to
					// ReadPBDailySaleListDB, so a second field 1 in the stream merges into the
					// object already built rather than replacing it.
					var ___list = (global::data.PBDailySaleListDB)__instanceOfType.list; 
					// StartSubItem limits reading to the length-prefixed block of this field, so
					// the nested loop stops at its end; the token must go back to EndSubItem to
					// restore the outer limit.
					var _tok_list = global::ProtoBuf.ProtoReader.StartSubItem(source); 
					var __newValue = (global::data.PBDailySaleListDB)ReadPBDailySaleListDB(___list, source); 
					global::ProtoBuf.ProtoReader.EndSubItem(_tok_list, source); 
					// A null result leaves the existing list untouched instead of clearing it.
					if (__newValue != null) __instanceOfType.list = __newValue; 
				}
				break;
			default:
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetDailySaleListAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					// Unrecognised field numbers are stored on the object through IExtensible
					// rather than skipped, so a later write can emit them again.
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				break;
			}
		}
		// An empty input (no fields at all) still yields a fresh, registered instance, so callers
		// can rely on a non-null return.
		if (obj == null)
		{
			__instanceOfType = new protocol.GCGetDailySaleListAck();
			global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
			obj = __instanceOfType;
		}
		return obj;
	}
	/// <summary>
	/// Writes a protocol.GCGetDateGiftInfoAck with its single field, err_code, as field 1, followed
	/// by any extension data that was captured when the object was read.
	/// </summary>
	protected static void WriteGCGetDateGiftInfoAck(object obj, global::ProtoBuf.ProtoWriter dest)
	{
		// The object must be non-null and of exactly this type; any other runtime type is rejected
		// through ThrowUnexpectedSubtype before a byte is written.
		if (obj.GetType() != typeof(protocol.GCGetDateGiftInfoAck))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetDateGiftInfoAck), obj.GetType());
		}
		var __typed = obj as protocol.GCGetDateGiftInfoAck; 
		uint __fld_err_code = __typed.err_code;
		// Zero is treated as the default and not written at all, so a zero err_code produces no
		// bytes; err_code 300 becomes header byte 0x08 (field 1, varint) followed by the varint
		// bytes 0xAC 0x02.
		if (__fld_err_code != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_err_code, dest); }
		// Extension data goes last, after the known fields, carrying through any fields that the
		// reader did not recognise.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__typed, dest);
	}
	/// <summary>
	/// Reads a protocol.GCGetDateGiftInfoAck: field 1 sets err_code, and every other field number
	/// is stored as extension data. Merging into obj and creating a fresh instance when no fields
	/// are present follow the same rules as the other readers here.
	/// </summary>
	protected static object ReadGCGetDateGiftInfoAck(object obj, global::ProtoBuf.ProtoReader source)
	{
		protocol.GCGetDateGiftInfoAck __instanceOfType;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1: // err_code
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetDateGiftInfoAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetDateGiftInfoAck)obj; 
					// A missing field 1 leaves err_code at whatever the instance already holds,
					// which is how a zero that the writer skipped reads back.
					__instanceOfType.err_code = source.ReadUInt32(); 
				}
				break;
			default:
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetDateGiftInfoAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					// Without this branch an unexpected field would be lost when the message is
					// re-serialised.
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				break;
			}
		}
		if (obj == null)
		{
			__instanceOfType = new protocol.GCGetDateGiftInfoAck();
			global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
			obj = __instanceOfType;
		}
		return obj;
	}
	/// <summary>
	/// Writes a protocol.GCGetDateGiftNtf whose only known field, id, goes out as field 1, then any
	/// stored extension data; the exact-type check runs first.
	/// </summary>
	protected static void WriteGCGetDateGiftNtf(object obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCGetDateGiftNtf))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetDateGiftNtf), obj.GetType());
		}
		var __typed = obj as protocol.GCGetDateGiftNtf; 
		uint __fld_id = __typed.id;
		// An id of 0 is omitted; id 7 is written as the two bytes 0x08 0x07.
		if (__fld_id != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_id, dest); }
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__typed, dest);
	}
	/// <summary>
	/// Reads a protocol.GCGetDateGiftNtf, mapping field 1 to id and keeping other fields as
	/// extension data; it returns obj, or a new instance when obj was null.
	/// </summary>
	protected static object ReadGCGetDateGiftNtf(object obj, global::ProtoBuf.ProtoReader source)
	{
		protocol.GCGetDateGiftNtf __instanceOfType;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1: // id
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetDateGiftNtf();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetDateGiftNtf)obj; 
					// When field 1 appears more than once, the last value read wins.
					__instanceOfType.id = source.ReadUInt32(); 
				}
				break;
			default:
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetDateGiftNtf();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				break;
			}
		}
		if (obj == null)
		{
			__instanceOfType = new protocol.GCGetDateGiftNtf();
			global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
			obj = __instanceOfType;
		}
		return obj;
	}
	/// <summary>
	/// Writes a protocol.GCGetGFanBillStatusAck as err_code (field 1, varint) and then billno
	/// (field 2, length-delimited string), with each field skipped when it holds its default.
	/// </summary>
	protected static void WriteGCGetGFanBillStatusAck(object obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCGetGFanBillStatusAck))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetGFanBillStatusAck), obj.GetType());
		}
		var __typed = obj as protocol.GCGetGFanBillStatusAck; 
		uint __fld_err_code = __typed.err_code;
		if (__fld_err_code != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_err_code, dest); }
		string __fld_billno = __typed.billno;
		// The cast to object makes the first test a plain null check before the string comparison;
		// both null and "" are left out. For example, billno "AB" is written as 0x12 0x02 followed
		// by the two character bytes.
		if ((global::System.Object)__fld_billno != null && __fld_billno != "") { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(__fld_billno, dest); }
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__typed, dest);
	}
	/// <summary>
	/// Reads a protocol.GCGetGFanBillStatusAck: field 1 gives err_code, field 2 gives billno, and
	/// anything else is kept as extension data.
	/// </summary>
	protected static object ReadGCGetGFanBillStatusAck(object obj, global::ProtoBuf.ProtoReader source)
	{
		protocol.GCGetGFanBillStatusAck __instanceOfType;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1: // err_code
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetGFanBillStatusAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetGFanBillStatusAck)obj; 
					__instanceOfType.err_code = source.ReadUInt32(); 
				}
				break;
			case 2: // billno
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetGFanBillStatusAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetGFanBillStatusAck)obj; 
					// The null guard keeps the current billno if ReadString yields null, so a
					// field that is present never overwrites the value with null.
					string __newValue = source.ReadString(); 
					if (__newValue != null) __instanceOfType.billno = __newValue; 
				}
				break;
			default:
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetGFanBillStatusAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				break;
			}
		}
		if (obj == null)
		{
			__instanceOfType = new protocol.GCGetGFanBillStatusAck();
			global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
			obj = __instanceOfType;
		}
		return obj;
	}
	/// <summary>
	/// Writes a protocol.GCGetGiftAck in field order: err_code (1), id (2), and loot_reward (3) as
	/// a nested PBLootReward message; zero numbers and a null reward are omitted.
	/// </summary>
	protected static void WriteGCGetGiftAck(object obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCGetGiftAck))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetGiftAck), obj.GetType());
		}
		var __typed = obj as protocol.GCGetGiftAck; 
		uint __fld_err_code = __typed.err_code;
		if (__fld_err_code != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_err_code, dest); }
		uint __fld_id = __typed.id;
		// Field 2 as a varint uses header byte 0x10, so id 5 is written as 0x10 0x05.
		if (__fld_id != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_id, dest); }
		global::data.PBLootReward __fld_loot_reward = __typed.loot_reward;
		// The reward is framed as a length-delimited sub-item (header 0x1A for field 3); the token
		// from StartSubItem must be passed to EndSubItem to close that block after
		// WritePBLootReward has filled it.
		if (__fld_loot_reward != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest); var _tok_loot_reward = global::ProtoBuf.ProtoWriter.StartSubItem(__fld_loot_reward, dest); WritePBLootReward(__fld_loot_reward, dest); global::ProtoBuf.ProtoWriter.EndSubItem(_tok_loot_reward, dest); }
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__typed, dest);
	}
	/// <summary>
	/// Reads a protocol.GCGetGiftAck. The two numeric fields are assigned directly, while field 3
	/// is decoded as a nested PBLootReward that merges into any reward already present.
	/// </summary>
	protected static object ReadGCGetGiftAck(object obj, global::ProtoBuf.ProtoReader source)
	{
		protocol.GCGetGiftAck __instanceOfType;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1: // err_code
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetGiftAck)obj; 
					__instanceOfType.err_code = source.ReadUInt32(); 
				}
				break;
			case 2: // id
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetGiftAck)obj; 
					__instanceOfType.id = source.ReadUInt32(); 
				}
				break;
			case 3: // loot_reward
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetGiftAck)obj; 
					var ___loot_reward = (global::data.PBLootReward)__instanceOfType.loot_reward; 
					var _tok_loot_reward = global::ProtoBuf.ProtoReader.StartSubItem(source); 
					// Passing the existing loot_reward lets ReadPBLootReward add to it; for a new
					// instance this is null and a new reward is expected back.
					var __newValue = (global::data.PBLootReward)ReadPBLootReward(___loot_reward, source); 
					global::ProtoBuf.ProtoReader.EndSubItem(_tok_loot_reward, source); 
					// A null return keeps the previous reward, so a failed or empty decode does
					// not clear the reference.
					if (__newValue != null) __instanceOfType.loot_reward = __newValue; 
				}
				break;
			default:
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				break;
			}
		}
		if (obj == null)
		{
			__instanceOfType = new protocol.GCGetGiftAck();
			global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
			obj = __instanceOfType;
		}
		return obj;
	}
	/// <summary>
	/// Writes a protocol.GCGetGmMakingUpGiftAck: err_code as field 1, then loot_reward as a nested
	/// message in field 2, and finally the extension data.
	/// </summary>
	protected static void WriteGCGetGmMakingUpGiftAck(object obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCGetGmMakingUpGiftAck))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetGmMakingUpGiftAck), obj.GetType());
		}
		var __typed = obj as protocol.GCGetGmMakingUpGiftAck; 
		uint __fld_err_code = __typed.err_code;
		if (__fld_err_code != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_err_code, dest); }
		global::data.PBLootReward __fld_loot_reward = __typed.loot_reward;
		// In this message the reward uses field 2 (header 0x12), unlike GCGetGiftAck, where it is
		// field 3; the writer and ReadGCGetGmMakingUpGiftAck must keep the same number.
		if (__fld_loot_reward != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest); var _tok_loot_reward = global::ProtoBuf.ProtoWriter.StartSubItem(__fld_loot_reward, dest); WritePBLootReward(__fld_loot_reward, dest); global::ProtoBuf.ProtoWriter.EndSubItem(_tok_loot_reward, dest); }
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__typed, dest);
	}
	/// <summary>
	/// Reads a protocol.GCGetGmMakingUpGiftAck, with field 1 as err_code and field 2 as a nested
	/// PBLootReward, and keeps other fields as extension data.
	/// </summary>
	protected static object ReadGCGetGmMakingUpGiftAck(object obj, global::ProtoBuf.ProtoReader source)
	{
		protocol.GCGetGmMakingUpGiftAck __instanceOfType;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1: // err_code
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetGmMakingUpGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetGmMakingUpGiftAck)obj; 
					__instanceOfType.err_code = source.ReadUInt32(); 
				}
				break;
			case 2: // loot_reward
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetGmMakingUpGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetGmMakingUpGiftAck)obj; 
					var ___loot_reward = (global::data.PBLootReward)__instanceOfType.loot_reward; 
					var _tok_loot_reward = global::ProtoBuf.ProtoReader.StartSubItem(source); 
					// The reader is bounded to the sub-item here, so ReadPBLootReward stops at the
					// end of the reward and never consumes fields of the outer message.
					var __newValue = (global::data.PBLootReward)ReadPBLootReward(___loot_reward, source); 
					global::ProtoBuf.ProtoReader.EndSubItem(_tok_loot_reward, source); 
					if (__newValue != null) __instanceOfType.loot_reward = __newValue; 
				}
				break;
			default:
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetGmMakingUpGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				break;
			}
		}
		if (obj == null)
		{
			__instanceOfType = new protocol.GCGetGmMakingUpGiftAck();
			global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
			obj = __instanceOfType;
		}
		return obj;
	}
	/// <summary>
	/// Writes a protocol.GCGetLevelSaleListAck whose only known field is list, written as a nested
	/// PBLevelSaleListDB in field 1 when it is not null.
	/// </summary>
	protected static void WriteGCGetLevelSaleListAck(object obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCGetLevelSaleListAck))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetLevelSaleListAck), obj.GetType());
		}
		var __typed = obj as protocol.GCGetLevelSaleListAck; 
		global::data.PBLevelSaleListDB __fld_list = __typed.list;
		// A null list writes nothing, so ReadGCGetLevelSaleListAck leaves the list at the
		// constructor's value rather than setting it to an empty object.
		if (__fld_list != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); var _tok_list = global::ProtoBuf.ProtoWriter.StartSubItem(__fld_list, dest); WritePBLevelSaleListDB(__fld_list, dest); global::ProtoBuf.ProtoWriter.EndSubItem(_tok_list, dest); }
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__typed, dest);
	}
	/// <summary>
	/// Reads a protocol.GCGetLevelSaleListAck in the same way as the daily-sale reader, but decodes
	/// field 1 through ReadPBLevelSaleListDB.
	/// </summary>
	protected static object ReadGCGetLevelSaleListAck(object obj, global::ProtoBuf.ProtoReader source)
	{
		protocol.GCGetLevelSaleListAck __instanceOfType;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1: // list
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetLevelSaleListAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetLevelSaleListAck)obj; 
					var ___list = (global::data.PBLevelSaleListDB)__instanceOfType.list; 
					var _tok_list = global::ProtoBuf.ProtoReader.StartSubItem(source); 
					// The existing list is supplied so that repeated field 1 blocks are combined
					// into one object.
					var __newValue = (global::data.PBLevelSaleListDB)ReadPBLevelSaleListDB(___list, source); 
					global::ProtoBuf.ProtoReader.EndSubItem(_tok_list, source); 
					if (__newValue != null) __instanceOfType.list = __newValue; 
				}
				break;
			default:
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetLevelSaleListAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				break;
			}
		}
		if (obj == null)
		{
			__instanceOfType = new protocol.GCGetLevelSaleListAck();
			global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
			obj = __instanceOfType;
		}
		return obj;
	}
	/// <summary>
	/// Writes a protocol.GCGetLoginRaffleLootAck as err_code (field 1) and pos (field 2), both as
	/// varints and both omitted when zero.
	/// </summary>
	protected static void WriteGCGetLoginRaffleLootAck(object obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCGetLoginRaffleLootAck))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetLoginRaffleLootAck), obj.GetType());
		}
		var __typed = obj as protocol.GCGetLoginRaffleLootAck; 
		uint __fld_err_code = __typed.err_code;
		if (__fld_err_code != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_err_code, dest); }
		uint __fld_pos = __typed.pos;
		// pos 3 is written as 0x10 0x03; a pos of 0 is indistinguishable on the wire from an
		// absent field.
		if (__fld_pos != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_pos, dest); }
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__typed, dest);
	}
	/// <summary>
	/// Reads a protocol.GCGetLoginRaffleLootAck, mapping field 1 to err_code and field 2 to pos,
	/// and keeps anything else as extension data.
	/// </summary>
	protected static object ReadGCGetLoginRaffleLootAck(object obj, global::ProtoBuf.ProtoReader source)
	{
		protocol.GCGetLoginRaffleLootAck __instanceOfType;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1: // err_code
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetLoginRaffleLootAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetLoginRaffleLootAck)obj; 
					__instanceOfType.err_code = source.ReadUInt32(); 
				}
				break;
			case 2: // pos
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetLoginRaffleLootAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetLoginRaffleLootAck)obj; 
					// ReadUInt32 consumes the varint directly into pos; no range check is applied
					// beyond what the reader enforces.
					__instanceOfType.pos = source.ReadUInt32(); 
				}
				break;
			default:
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetLoginRaffleLootAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				break;
			}
		}
		if (obj == null)
		{
			__instanceOfType = new protocol.GCGetLoginRaffleLootAck();
			global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
			obj = __instanceOfType;
		}
		return obj;
	}
	/// <summary>
	/// Writes a protocol.GCGetMailGiftAck in ascending field order: err_code (1), mail_title (2),
	/// reward as a nested PBLootReward (3), and id (4), with each default skipped.
	/// </summary>
	protected static void WriteGCGetMailGiftAck(object obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCGetMailGiftAck))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetMailGiftAck), obj.GetType());
		}
		var __typed = obj as protocol.GCGetMailGiftAck; 
		uint __fld_err_code = __typed.err_code;
		if (__fld_err_code != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_err_code, dest); }
		string __fld_mail_title = __typed.mail_title;
		// An empty or null title is omitted, so it reads back as whatever the receiving instance
		// already holds.
		if ((global::System.Object)__fld_mail_title != null && __fld_mail_title != "") { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(__fld_mail_title, dest); }
		global::data.PBLootReward __fld_reward = __typed.reward;
		if (__fld_reward != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest); var _tok_reward = global::ProtoBuf.ProtoWriter.StartSubItem(__fld_reward, dest); WritePBLootReward(__fld_reward, dest); global::ProtoBuf.ProtoWriter.EndSubItem(_tok_reward, dest); }
		uint __fld_id = __typed.id;
		// Field 4 as a varint uses header byte 0x20, so id 9 is written as 0x20 0x09.
		if (__fld_id != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_id, dest); }
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__typed, dest);
	}
	/// <summary>
	/// Reads a protocol.GCGetMailGiftAck. Because the switch keys on field number, the fields are
	/// accepted in any order even though the writer emits them as 1 to 4.
	/// </summary>
	protected static object ReadGCGetMailGiftAck(object obj, global::ProtoBuf.ProtoReader source)
	{
		protocol.GCGetMailGiftAck __instanceOfType;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1: // err_code
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetMailGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetMailGiftAck)obj; 
					__instanceOfType.err_code = source.ReadUInt32(); 
				}
				break;
			case 2: // mail_title
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetMailGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetMailGiftAck)obj; 
					string __newValue = source.ReadString(); 
					// As in the other string fields, a null result does not overwrite the title
					// that is already set.
					if (__newValue != null) __instanceOfType.mail_title = __newValue; 
				}
				break;
			case 3: // reward
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetMailGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetMailGiftAck)obj; 
					var ___reward = (global::data.PBLootReward)__instanceOfType.reward; 
					var _tok_reward = global::ProtoBuf.ProtoReader.StartSubItem(source); 
					var __newValue = (global::data.PBLootReward)ReadPBLootReward(___reward, source); 
					global::ProtoBuf.ProtoReader.EndSubItem(_tok_reward, source); 
					// The reward is replaced only by a non-null result from ReadPBLootReward,
					// which was given the current reward to merge into.
					if (__newValue != null) __instanceOfType.reward = __newValue; 
				}
				break;
			case 4: // id
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetMailGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetMailGiftAck)obj; 
					// id is the last case, but it can arrive before or after the reward without
					// affecting the result.
					__instanceOfType.id = source.ReadUInt32(); 
				}
				break;
			default:
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetMailGiftAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				break;
			}
		}
		if (obj == null)
		{
			__instanceOfType = new protocol.GCGetMailGiftAck();
			global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
			obj = __instanceOfType;
		}
		return obj;
	}
	/// <summary>
	/// Writes a protocol.GCGetOtherBillStatusAck with the same layout as the GFan variant: err_code
	/// in field 1 and billno in field 2, each skipped at its default.
	/// </summary>
	protected static void WriteGCGetOtherBillStatusAck(object obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCGetOtherBillStatusAck))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetOtherBillStatusAck), obj.GetType());
		}
		var __typed = obj as protocol.GCGetOtherBillStatusAck; 
		uint __fld_err_code = __typed.err_code;
		if (__fld_err_code != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_err_code, dest); }
		string __fld_billno = __typed.billno;
		// A bill number is written only when it is neither null nor empty; its header byte is
		// 0x12.
		if ((global::System.Object)__fld_billno != null && __fld_billno != "") { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(__fld_billno, dest); }
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__typed, dest);
	}
	/// <summary>
	/// Reads a protocol.GCGetOtherBillStatusAck, with field 1 as err_code and field 2 as billno;
	/// any other field number is preserved as extension data.
	/// </summary>
	protected static object ReadGCGetOtherBillStatusAck(object obj, global::ProtoBuf.ProtoReader source)
	{
		protocol.GCGetOtherBillStatusAck __instanceOfType;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1: // err_code
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetOtherBillStatusAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetOtherBillStatusAck)obj; 
					__instanceOfType.err_code = source.ReadUInt32(); 
				}
				break;
			case 2: // billno
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetOtherBillStatusAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetOtherBillStatusAck)obj; 
					// When billno repeats in the stream, the last non-null string read is the one
					// kept.
					string __newValue = source.ReadString(); 
					if (__newValue != null) __instanceOfType.billno = __newValue; 
				}
				break;
			default:
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetOtherBillStatusAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				break;
			}
		}
		if (obj == null)
		{
			__instanceOfType = new protocol.GCGetOtherBillStatusAck();
			global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
			obj = __instanceOfType;
		}
		return obj;
	}
	/// <summary>
	/// Writes a protocol.GCGetRechargeBillnoAck as err_code (field 1), billno (field 2, string) and
	/// pay_id (field 3, varint), then appends extension data.
	/// </summary>
	protected static void WriteGCGetRechargeBillnoAck(object obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCGetRechargeBillnoAck))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetRechargeBillnoAck), obj.GetType());
		}
		var __typed = obj as protocol.GCGetRechargeBillnoAck; 
		uint __fld_err_code = __typed.err_code;
		if (__fld_err_code != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_err_code, dest); }
		string __fld_billno = __typed.billno;
		if ((global::System.Object)__fld_billno != null && __fld_billno != "") { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(__fld_billno, dest); }
		uint __fld_pay_id = __typed.pay_id;
		// pay_id uses header byte 0x18, so pay_id 2 is written as 0x18 0x02, and 0 is not written
		// at all.
		if (__fld_pay_id != (uint)0) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__fld_pay_id, dest); }
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__typed, dest);
	}
	/// <summary>
	/// Reads a protocol.GCGetRechargeBillnoAck, mapping fields 1 to 3 onto err_code, billno and
	/// pay_id and storing other fields as extension data.
	/// </summary>
	protected static object ReadGCGetRechargeBillnoAck(object obj, global::ProtoBuf.ProtoReader source)
	{
		protocol.GCGetRechargeBillnoAck __instanceOfType;
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1: // err_code
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetRechargeBillnoAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetRechargeBillnoAck)obj; 
					__instanceOfType.err_code = source.ReadUInt32(); 
				}
				break;
			case 2: // billno
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetRechargeBillnoAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetRechargeBillnoAck)obj; 
					string __newValue = source.ReadString(); 
					if (__newValue != null) __instanceOfType.billno = __newValue; 
				}
				break;
			case 3: // pay_id
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetRechargeBillnoAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					__instanceOfType = (protocol.GCGetRechargeBillnoAck)obj; 
					// pay_id keeps its previous value when field 3 is absent, including the zero
					// that the writer omits.
					__instanceOfType.pay_id = source.ReadUInt32(); 
				}
				break;
			default:
				{
					if (obj == null)
					{
						__instanceOfType = new protocol.GCGetRechargeBillnoAck();
						global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
						obj = __instanceOfType;
					}
					source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				}
				break;
			}
		}
		if (obj == null)
		{
			__instanceOfType = new protocol.GCGetRechargeBillnoAck();
			global::ProtoBuf.ProtoReader.NoteObject(__instanceOfType, source);
			obj = __instanceOfType;
		}
		return obj;
	}
	/// <summary>
	/// Writes a protocol.GCGetRechargeOptionListAck whose recharge_option_list is a repeated nested
	/// field 1, one PBRechargeSetting message per element, followed by the extension data.
	/// </summary>
	protected static void WriteGCGetRechargeOptionListAck(object obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(protocol.GCGetRechargeOptionListAck))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCGetRechargeOptionListAck), obj.GetType());
		}
		var __typed = obj as protocol.GCGetRechargeOptionListAck; 
		global::System.Collections.Generic.List<global::data.PBRechargeSetting> __lst_recharge_option_list = __typed.recharge_option_list;
		// Each element gets its own header (0x0A) and its own length-delimited block, so three
		// settings produce three separate field-1 entries in list order; a null or empty list
		// writes nothing.
		if (__lst_recharge_option_list != null) { var list = __lst_recharge_option_list as global::System.Collections.Generic.List<global::data.PBRechargeSetting>; foreach (var item in list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); var _tok_recharge_option_list = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest); WritePBRechargeSetting(item, dest); global::ProtoBuf.ProtoWriter.EndSubItem(_tok_recharge_option_list, dest); } }
		// Extension data follows the last list entry, so stored unknown fields come after the
		// known ones.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__typed, dest);
	}
}
