/*
 * Converts a series of client request messages to and from the Protocol Buffers wire format, with
 * one hand-written writer and one reader per message type on a protobuf-net TypeModel. Each writer
 * first confirms the runtime type, then emits only the fields that differ from their defaults, in
 * field-number order, followed by any stored extension data. Each reader loops over field headers
 * until the current message ends, creates the target object the first time it needs one, and
 * stores fields it does not recognise as extension data. Nested unique-id messages are written and
 * read through the shared WritePBUniqueId and ReadPBUniqueId helpers inside length-prefixed
 * sub-items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class EmpriseSerializer : TypeModel {
		/// <summary>
		/// Decodes a CGSearchFriendReq whose only known field is the string condition at field 1.
		/// When value is null a new instance is created; otherwise the fields read are merged into
		/// the passed object.
		/// </summary>
		protected static object ReadCGSearchFriendReq(object value, ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns zero at the end of the current message or stream, so this
			// loop reads exactly one message's fields, in whatever order they arrive.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				// Field numbers with no case here are not dropped, so data from a newer message
				// layout survives a read and a later write.
				default:
					// The object is created only when the first field needs somewhere to go, and
					// NoteObject registers it with the reader before any field is stored.
					if(value == null) {
						protocol.CGSearchFriendReq newObj = new protocol.CGSearchFriendReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					// The cast assumes the message type implements IExtensible; the raw bytes of
					// the unknown field are kept on the object so the writer can emit them again.
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1: {
						if(value == null) {
							protocol.CGSearchFriendReq newObj = new protocol.CGSearchFriendReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						// A repeated field 1 in the input overwrites condition, so the last
						// occurrence wins.
						string newVal = source.ReadString();
						if(newVal != null) { ((protocol.CGSearchFriendReq)value).condition = newVal; }
						
						break; }
				}
			}
			// An empty message (no fields at all) still yields a fresh default instance rather
			// than null, so callers never receive null from this reader.
			if(value == null) {
				protocol.CGSearchFriendReq newObj = new protocol.CGSearchFriendReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// Encodes a CGSellItemReq, whose single field 1 is a nested unique-id message; when id is
		/// null nothing but extension data is written.
		/// </summary>
		protected static void WriteCGSellItemReq(object value, ProtoWriter dest)
		{
			// Only the exact type is accepted: a subclass instance is rejected through
			// ThrowUnexpectedSubtype instead of being written with this layout.
			if(value.GetType() != typeof(protocol.CGSellItemReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSellItemReq), value.GetType()); }
			protocol.CGSellItemReq obj = (value as protocol.CGSellItemReq);
			// Begin:WriteMessage
			data.PBUniqueId val = obj.id;
			{
				// A null id is left out of the output entirely, so the reader leaves the object's
				// id as it was.
				if(val != null) {
					// Field 1 with the length-delimited wire type gives the tag byte (1 << 3) | 2
					// = 0x0A.
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					{
						// StartSubItem and EndSubItem bracket the nested message so its byte
						// length can be written as the prefix; the token must be passed back to
						// the matching EndSubItem.
						SubItemToken stoken = ProtoWriter.StartSubItem(val, dest);
						WritePBUniqueId(val, dest);
						ProtoWriter.EndSubItem(stoken, dest);
					}
				}
				else { /* Do nothing */ }
			}
			// End:WriteMessage
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSellItemReq, reading the nested id from a length-limited sub-item of the
		/// stream.
		/// </summary>
		protected static object ReadCGSellItemReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSellItemReq newObj = new protocol.CGSellItemReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1: {
						if(value == null) {
							protocol.CGSellItemReq newObj = new protocol.CGSellItemReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						// The current id is passed to ReadPBUniqueId so a second field 1 in the
						// stream is merged into the id already on the object instead of replacing
						// it.
						data.PBUniqueId oldVal = ((protocol.CGSellItemReq)value).id;
						// Begin:ReadObject
						SubItemToken stoken = ProtoReader.StartSubItem(source);
						// Between StartSubItem and EndSubItem the reader only sees the bytes of
						// the nested message, so ReadPBUniqueId stops at its end rather than
						// consuming the outer fields.
						data.PBUniqueId newVal = (data.PBUniqueId)ReadPBUniqueId(oldVal, source);
						ProtoReader.EndSubItem(stoken, source);
						// End:ReadObject
						if((object)newVal != null) { ((protocol.CGSellItemReq)value).id = newVal; }
						
						break; }
				}
			}
			if(value == null) {
				protocol.CGSellItemReq newObj = new protocol.CGSellItemReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// Encodes a CGSendMessageReq with seven fields: two uints, two strings, two repeated
		/// unique-id messages and one repeated uint, written in field-number order.
		/// </summary>
		protected static void WriteCGSendMessageReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSendMessageReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSendMessageReq), value.GetType()); }
			protocol.CGSendMessageReq obj = (value as protocol.CGSendMessageReq);
			// Begin:WriteNormal
			uint val = obj.type;
			// Zero is treated as the default and not written; for example type = 0 produces no
			// bytes for field 1, while type = 3 produces the tag 0x08 then the varint 0x03.
			if(val != (uint)0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			// Begin:WriteNormal
			uint val2 = obj.target;
			if(val2 != (uint)0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val2, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			// Begin:WriteNormal
			string val3 = obj.message;
			// Both null and the empty string are skipped, so an empty message text is
			// indistinguishable from an absent one on the receiving side.
			if(val3 != null) {
				if(val3 != "") {
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					ProtoWriter.WriteString(val3, dest);
				}
				else { /* Do nothing */ }
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			// Begin:WriteList
			List<data.PBUniqueId> val4 = obj.equip_ids;
			// A null list writes nothing; a non-null list writes one field-4 entry per element, so
			// an empty list also writes nothing.
			if(val4 != null) {
				List<data.PBUniqueId>.Enumerator enumerator = val4.GetEnumerator();
				while(enumerator.MoveNext())
				{
					// Each element is written as its own tagged entry, so a list of three ids
					// yields three separate field-4 records (tag 0x22 each) with their own length
					// prefixes.
					data.PBUniqueId item = enumerator.Current;
					// Begin:WriteMessage
					ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
					{
						// The nested id message gets its own length prefix, just as a single id
						// does.
						SubItemToken stoken = ProtoWriter.StartSubItem(item, dest);
						WritePBUniqueId(item, dest);
						ProtoWriter.EndSubItem(stoken, dest);
					}
					// End:WriteMessage
				}
			}
			else { /* Do nothing */ }
			// End:WriteList
			// Begin:WriteList
			List<data.PBUniqueId> val5 = obj.warrior_card_ids;
			// The warrior card list follows the same per-element layout as equip_ids but under
			// field 5, tag 0x2A.
			if(val5 != null) {
				List<data.PBUniqueId>.Enumerator enumerator = val5.GetEnumerator();
				while(enumerator.MoveNext())
				{
					data.PBUniqueId item = enumerator.Current;
					// Begin:WriteMessage
					ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
					{
						SubItemToken stoken = ProtoWriter.StartSubItem(item, dest);
						WritePBUniqueId(item, dest);
						ProtoWriter.EndSubItem(stoken, dest);
					}
					// End:WriteMessage
				}
			}
			else { /* Do nothing */ }
			// End:WriteList
			// Begin:WriteList
			List<uint> val6 = obj.template_item_ids;
			// These uints are written unpacked, one header per value, even though the reader below
			// also accepts the packed form.
			if(val6 != null) {
				List<uint>.Enumerator enumerator = val6.GetEnumerator();
				while(enumerator.MoveNext())
				{
					uint item = enumerator.Current;
					// Begin:WriteNormal
					{
						// For example the list [1, 300] writes 0x30 0x01 then 0x30 0xAC 0x02,
						// since 300 needs two varint bytes.
						ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
						ProtoWriter.WriteUInt32(item, dest);
					}
					// End:WriteNormal
				}
			}
			else { /* Do nothing */ }
			// End:WriteList
			// Begin:WriteNormal
			string val7 = obj.add_info;
			// add_info at field 7 has the same null-or-empty skip as message at field 3.
			if(val7 != null) {
				if(val7 != "") {
					ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
					ProtoWriter.WriteString(val7, dest);
				}
				else { /* Do nothing */ }
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSendMessageReq, including the three repeated fields, which may arrive as
		/// runs of consecutive entries with the same field number.
		/// </summary>
		protected static object ReadCGSendMessageReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSendMessageReq newObj = new protocol.CGSendMessageReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				// Each scalar case overwrites the property, so a repeated field 1 keeps the last
				// value read.
				case 1: {
						if(value == null) {
							protocol.CGSendMessageReq newObj = new protocol.CGSendMessageReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSendMessageReq)value).type = source.ReadUInt32();
						break; }
				case 2: {
						if(value == null) {
							protocol.CGSendMessageReq newObj = new protocol.CGSendMessageReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSendMessageReq)value).target = source.ReadUInt32();
						break; }
				case 3: {
						if(value == null) {
							protocol.CGSendMessageReq newObj = new protocol.CGSendMessageReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						string newVal = source.ReadString();
						if(newVal != null) { ((protocol.CGSendMessageReq)value).message = newVal; }
						
						break; }
				case 4: {
						if(value == null) {
							protocol.CGSendMessageReq newObj = new protocol.CGSendMessageReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						// The elements are collected into the list taken from the object, with a
						// new list only when that one is null.
						List<data.PBUniqueId> list = ((protocol.CGSendMessageReq)value).equip_ids;
						if(list == null) { list = new List<data.PBUniqueId>(); }
						// The current field number is saved so the loop below can keep consuming
						// entries that repeat the same field.
						int fieldNumber = source.FieldNumber;
						// A do-while is used because the header of the first element has already
						// been read by the outer loop.
						do { 
						    // Begin:ReadObject
						    SubItemToken stoken =ProtoReader.StartSubItem(source);
						    // Null is passed so every element is decoded into a fresh unique-id
						    // object rather than merged into a previous one.
						    data.PBUniqueId newVal = (data.PBUniqueId)ReadPBUniqueId(null, source);
						    ProtoReader.EndSubItem(stoken, source);
						    // End:ReadObject
						    list.Add(newVal); 
						} while (source.TryReadFieldHeader(fieldNumber));
						break; }
				case 5: {
						if(value == null) {
							protocol.CGSendMessageReq newObj = new protocol.CGSendMessageReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						// Field 5 is read the same way as field 4, into warrior_card_ids.
						List<data.PBUniqueId> list = ((protocol.CGSendMessageReq)value).warrior_card_ids;
						if(list == null) { list = new List<data.PBUniqueId>(); }
						int fieldNumber = source.FieldNumber;
						do { 
						    // Begin:ReadObject
						    SubItemToken stoken =ProtoReader.StartSubItem(source);
						    data.PBUniqueId newVal = (data.PBUniqueId)ReadPBUniqueId(null, source);
						    ProtoReader.EndSubItem(stoken, source);
						    // End:ReadObject
						    list.Add(newVal); 
						} while (source.TryReadFieldHeader(fieldNumber));
						break; }
				case 6: {
						if(value == null) {
							protocol.CGSendMessageReq newObj = new protocol.CGSendMessageReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						// The template ids may be sent either as separate varint entries or as one
						// packed block, and both are accepted.
						List<uint> list = ((protocol.CGSendMessageReq)value).template_item_ids;
						if(list == null) { list = new List<uint>(); }
						// A wire type other than length-delimited means the unpacked form, with
						// each value carrying its own field-6 header.
						if (source.WireType != WireType.String)
						{
							int fieldNumber = source.FieldNumber;
							do
							{
								list.Add(source.ReadUInt32());
							}
							while (source.TryReadFieldHeader(fieldNumber));
						}
						else
						{
							// In the packed form one length-delimited block holds back-to-back
							// varints, for example 0x32 0x03 0x01 0xAC 0x02 decodes to [1, 300].
							SubItemToken stoken = ProtoReader.StartSubItem(source);
							// HasSubValue reports whether bytes remain inside the block, so the
							// loop stops exactly at the block's end.
							while(ProtoReader.HasSubValue(WireType.Variant, source))
							{ list.Add(source.ReadUInt32()); }
							ProtoReader.EndSubItem(stoken, source);
						}
						break; }
				case 7: {
						if(value == null) {
							protocol.CGSendMessageReq newObj = new protocol.CGSendMessageReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						// A null result from ReadString is ignored so add_info keeps whatever it
						// held before.
						string newVal = source.ReadString();
						if(newVal != null) { ((protocol.CGSendMessageReq)value).add_info = newVal; }
						
						break; }
				}
			}
			// A message with no fields still returns a new instance.
			if(value == null) {
				protocol.CGSendMessageReq newObj = new protocol.CGSendMessageReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// Encodes a CGSeriesInnSummonReq carrying a single uint id at field 1, omitted when zero.
		/// </summary>
		protected static void WriteCGSeriesInnSummonReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSeriesInnSummonReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSeriesInnSummonReq), value.GetType()); }
			protocol.CGSeriesInnSummonReq obj = (value as protocol.CGSeriesInnSummonReq);
			// Begin:WriteNormal
			uint val = obj.id;
			if(val != (uint)0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSeriesInnSummonReq; the lazy creation and extension-data handling match the
		/// other readers, and a missing field 1 leaves id at its default.
		/// </summary>
		protected static object ReadCGSeriesInnSummonReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSeriesInnSummonReq newObj = new protocol.CGSeriesInnSummonReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1: {
						if(value == null) {
							protocol.CGSeriesInnSummonReq newObj = new protocol.CGSeriesInnSummonReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSeriesInnSummonReq)value).id = source.ReadUInt32();
						break; }
				}
			}
			if(value == null) {
				protocol.CGSeriesInnSummonReq newObj = new protocol.CGSeriesInnSummonReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// Encodes a CGSetFightWarriorReq with pos at field 1 and template_id at field 2, each
		/// written only when non-zero.
		/// </summary>
		protected static void WriteCGSetFightWarriorReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSetFightWarriorReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSetFightWarriorReq), value.GetType()); }
			protocol.CGSetFightWarriorReq obj = (value as protocol.CGSetFightWarriorReq);
			// Begin:WriteNormal
			uint val = obj.pos;
			// A zero pos is not sent, so the receiver cannot tell pos 0 from a missing pos.
			if(val != (uint)0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			// Begin:WriteNormal
			uint val2 = obj.template_id;
			if(val2 != (uint)0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val2, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSetFightWarriorReq; the fields may arrive in any order and each case creates
		/// the object first if no field has done so yet.
		/// </summary>
		protected static object ReadCGSetFightWarriorReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSetFightWarriorReq newObj = new protocol.CGSetFightWarriorReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1: {
						if(value == null) {
							protocol.CGSetFightWarriorReq newObj = new protocol.CGSetFightWarriorReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSetFightWarriorReq)value).pos = source.ReadUInt32();
						break; }
				case 2: {
						if(value == null) {
							protocol.CGSetFightWarriorReq newObj = new protocol.CGSetFightWarriorReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSetFightWarriorReq)value).template_id = source.ReadUInt32();
						break; }
				}
			}
			if(value == null) {
				protocol.CGSetFightWarriorReq newObj = new protocol.CGSetFightWarriorReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// Encodes a CGSetFiveElementWarriorReq with the same two-field layout as
		/// CGSetFightWarriorReq: pos at field 1, template_id at field 2.
		/// </summary>
		protected static void WriteCGSetFiveElementWarriorReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSetFiveElementWarriorReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSetFiveElementWarriorReq), value.GetType()); }
			protocol.CGSetFiveElementWarriorReq obj = (value as protocol.CGSetFiveElementWarriorReq);
			// Begin:WriteNormal
			uint val = obj.pos;
			if(val != (uint)0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			// Begin:WriteNormal
			uint val2 = obj.template_id;
			if(val2 != (uint)0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val2, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSetFiveElementWarriorReq; the field numbers and types mirror the writer
		/// above.
		/// </summary>
		protected static object ReadCGSetFiveElementWarriorReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSetFiveElementWarriorReq newObj = new protocol.CGSetFiveElementWarriorReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1: {
						if(value == null) {
							protocol.CGSetFiveElementWarriorReq newObj = new protocol.CGSetFiveElementWarriorReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSetFiveElementWarriorReq)value).pos = source.ReadUInt32();
						break; }
				case 2: {
						if(value == null) {
							protocol.CGSetFiveElementWarriorReq newObj = new protocol.CGSetFiveElementWarriorReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSetFiveElementWarriorReq)value).template_id = source.ReadUInt32();
						break; }
				}
			}
			if(value == null) {
				protocol.CGSetFiveElementWarriorReq newObj = new protocol.CGSetFiveElementWarriorReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// Encodes a CGSetGameSettingReq with uint id, uint int_val and string str_val at fields 1
		/// to 3.
		/// </summary>
		protected static void WriteCGSetGameSettingReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSetGameSettingReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSetGameSettingReq), value.GetType()); }
			protocol.CGSetGameSettingReq obj = (value as protocol.CGSetGameSettingReq);
			// Begin:WriteNormal
			uint val = obj.id;
			if(val != (uint)0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			// Begin:WriteNormal
			uint val2 = obj.int_val;
			if(val2 != (uint)0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val2, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			// Begin:WriteNormal
			string val3 = obj.str_val;
			// An empty str_val is skipped just like a null one, so only non-empty text reaches the
			// wire.
			if(val3 != null) {
				if(val3 != "") {
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					ProtoWriter.WriteString(val3, dest);
				}
				else { /* Do nothing */ }
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSetGameSettingReq; for each of the three fields the last occurrence in the
		/// stream wins.
		/// </summary>
		protected static object ReadCGSetGameSettingReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSetGameSettingReq newObj = new protocol.CGSetGameSettingReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1: {
						if(value == null) {
							protocol.CGSetGameSettingReq newObj = new protocol.CGSetGameSettingReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSetGameSettingReq)value).id = source.ReadUInt32();
						break; }
				case 2: {
						if(value == null) {
							protocol.CGSetGameSettingReq newObj = new protocol.CGSetGameSettingReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSetGameSettingReq)value).int_val = source.ReadUInt32();
						break; }
				case 3: {
						if(value == null) {
							protocol.CGSetGameSettingReq newObj = new protocol.CGSetGameSettingReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						// A null string from the reader does not clear str_val.
						string newVal = source.ReadString();
						if(newVal != null) { ((protocol.CGSetGameSettingReq)value).str_val = newVal; }
						
						break; }
				}
			}
			if(value == null) {
				protocol.CGSetGameSettingReq newObj = new protocol.CGSetGameSettingReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// Encodes a CGSetHideStateReq whose single uint value is written at field 1 only when
		/// non-zero.
		/// </summary>
		protected static void WriteCGSetHideStateReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSetHideStateReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSetHideStateReq), value.GetType()); }
			protocol.CGSetHideStateReq obj = (value as protocol.CGSetHideStateReq);
			// Begin:WriteNormal
			uint val = obj.value;
			if(val != (uint)0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSetHideStateReq; an input without field 1 yields an object whose value is
		/// left at its default.
		/// </summary>
		protected static object ReadCGSetHideStateReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSetHideStateReq newObj = new protocol.CGSetHideStateReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1: {
						if(value == null) {
							protocol.CGSetHideStateReq newObj = new protocol.CGSetHideStateReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSetHideStateReq)value).value = source.ReadUInt32();
						break; }
				}
			}
			if(value == null) {
				protocol.CGSetHideStateReq newObj = new protocol.CGSetHideStateReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// Encodes a CGSetRelyOnCardReq with one uint id at field 1, skipped when zero.
		/// </summary>
		protected static void WriteCGSetRelyOnCardReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSetRelyOnCardReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSetRelyOnCardReq), value.GetType()); }
			protocol.CGSetRelyOnCardReq obj = (value as protocol.CGSetRelyOnCardReq);
			// Begin:WriteNormal
			uint val = obj.id;
			if(val != (uint)0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSetRelyOnCardReq, reading field 1 into id and keeping any other field as
		/// extension data.
		/// </summary>
		protected static object ReadCGSetRelyOnCardReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSetRelyOnCardReq newObj = new protocol.CGSetRelyOnCardReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1: {
						if(value == null) {
							protocol.CGSetRelyOnCardReq newObj = new protocol.CGSetRelyOnCardReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSetRelyOnCardReq)value).id = source.ReadUInt32();
						break; }
				}
			}
			if(value == null) {
				protocol.CGSetRelyOnCardReq newObj = new protocol.CGSetRelyOnCardReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// CGSignInRefreshReq has no known fields, so after the type check the only output is any
		/// stored extension data, and usually the encoding is empty.
		/// </summary>
		protected static void WriteCGSignInRefreshReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSignInRefreshReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSignInRefreshReq), value.GetType()); }
			protocol.CGSignInRefreshReq obj = (value as protocol.CGSignInRefreshReq);
			// Unknown fields kept from an earlier read are written back here, so they survive a
			// decode followed by an encode.
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSignInRefreshReq; every field found goes to extension data, and an empty
		/// input still yields a new instance.
		/// </summary>
		protected static object ReadCGSignInRefreshReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSignInRefreshReq newObj = new protocol.CGSignInRefreshReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				}
			}
			if(value == null) {
				protocol.CGSignInRefreshReq newObj = new protocol.CGSignInRefreshReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// CGSignInReq also has no known fields; only the type check and extension data are
		/// written.
		/// </summary>
		protected static void WriteCGSignInReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSignInReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSignInReq), value.GetType()); }
			protocol.CGSignInReq obj = (value as protocol.CGSignInReq);
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSignInReq by storing every field as extension data and returning the target
		/// object.
		/// </summary>
		protected static object ReadCGSignInReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSignInReq newObj = new protocol.CGSignInReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				}
			}
			if(value == null) {
				protocol.CGSignInReq newObj = new protocol.CGSignInReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// CGSlaveDataReq carries no known fields, so its encoding contains only extension data.
		/// </summary>
		protected static void WriteCGSlaveDataReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSlaveDataReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSlaveDataReq), value.GetType()); }
			protocol.CGSlaveDataReq obj = (value as protocol.CGSlaveDataReq);
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSlaveDataReq; the shape matches the other field-less readers.
		/// </summary>
		protected static object ReadCGSlaveDataReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSlaveDataReq newObj = new protocol.CGSlaveDataReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				}
			}
			if(value == null) {
				protocol.CGSlaveDataReq newObj = new protocol.CGSlaveDataReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// Encodes a CGSlaveMsgReq with a single uint id at field 1, omitted when zero.
		/// </summary>
		protected static void WriteCGSlaveMsgReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSlaveMsgReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSlaveMsgReq), value.GetType()); }
			protocol.CGSlaveMsgReq obj = (value as protocol.CGSlaveMsgReq);
			// Begin:WriteNormal
			uint val = obj.id;
			if(val != (uint)0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Decodes a CGSlaveMsgReq, reading field 1 into id; other fields go to extension data.
		/// </summary>
		protected static object ReadCGSlaveMsgReq(object value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch(num) {
				default:
					if(value == null) {
						protocol.CGSlaveMsgReq newObj = new protocol.CGSlaveMsgReq();
						ProtoReader.NoteObject(newObj, source);
						value = newObj;
					}
					source.AppendExtensionData((IExtensible)value);
					break;
				case 1: {
						if(value == null) {
							protocol.CGSlaveMsgReq newObj = new protocol.CGSlaveMsgReq();
							ProtoReader.NoteObject(newObj, source);
							value = newObj;
						}
						((protocol.CGSlaveMsgReq)value).id = source.ReadUInt32();
						break; }
				}
			}
			if(value == null) {
				protocol.CGSlaveMsgReq newObj = new protocol.CGSlaveMsgReq();
				ProtoReader.NoteObject(newObj, source);
				value = newObj;
			}
			return value;
		}

		/// <summary>
		/// Encodes a CGSoulRecuitReq whose only known field is the uint template_id at field 1.
		/// </summary>
		protected static void WriteCGSoulRecuitReq(object value, ProtoWriter dest)
		{
			if(value.GetType() != typeof(protocol.CGSoulRecuitReq)) { ThrowUnexpectedSubtype(typeof(protocol.CGSoulRecuitReq), value.GetType()); }
			protocol.CGSoulRecuitReq obj = (value as protocol.CGSoulRecuitReq);
			// Begin:WriteNormal
			uint val = obj.template_id;
			// A zero template_id writes nothing; a value such as 5 writes the tag 0x08 followed by
			// the varint 0x05.
			if(val != (uint)0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(val, dest);
			}
			else { /* Do nothing */ }
			// End:WriteNormal
			ProtoWriter.AppendExtensionData(obj, dest);
		}
}
