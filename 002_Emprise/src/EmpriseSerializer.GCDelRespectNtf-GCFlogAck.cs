/*
 * Converts a set of server-to-client protocol messages to and from the protobuf wire format, one
 * static Write and one Read method per message type. Each Write method checks that it got exactly
 * the expected runtime type. It then emits every non-zero uint field as a varint and every
 * non-null nested message as a length-delimited sub-item, in ascending field-number order, and
 * appends any retained unknown-field data last. Each Read method loops over field headers until
 * the reader reports the end of the current message. It fills a lazily created instance, routes
 * unknown fields into extension data, and always returns a non-null object. Nested messages are
 * delegated to the matching PB Write or Read method between StartSubItem and EndSubItem calls.
 */
using System;
public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Write side of GCDelRespectNtf, and the template the other Write methods repeat. pValue must
	/// be non-null, because GetType is called on it before anything else. dest receives only the
	/// message body; any outer header or length prefix is written by the caller.
	/// </summary>
	protected static void WriteGCDelRespectNtf(object pValue, ProtoBuf.ProtoWriter dest)
	{
		// The comparison is exact type equality, not an is-check, so a subclass of the message is
		// also handed to ThrowUnexpectedSubtype instead of being written with this layout.
		if (!((object)pValue.GetType() == typeof(protocol.GCDelRespectNtf))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCDelRespectNtf), pValue.GetType());
		}
		protocol.GCDelRespectNtf target = (protocol.GCDelRespectNtf)pValue;
		uint roleId = target.role_id;
		// Zero is never written, because an absent field reads back as the default 0. For example,
		// role_id 150 becomes header byte 0x08 ((1 << 3) | varint wire type 0) followed by varint
		// 0x96 0x01, which is three bytes; role_id 0 adds no bytes.
		if (roleId != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(roleId, dest);
		}
		// This call comes after the known fields, so bytes kept from fields this code did not
		// recognise at read time are re-emitted behind them and survive a read–write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCDelRespectNtf, and the template for the other Read methods. pValue may be an
	/// existing instance to merge into, or null to request a new one. Fields present in the stream
	/// overwrite the matching members. Members whose fields are absent keep their current values.
	/// </summary>
	protected static object ReadGCDelRespectNtf(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the input or at the end of the enclosing
		// sub-item, which stops the loop without consuming bytes that belong to the parent
		// message.
		while ((field = source.ReadFieldHeader()) > 0) {
			// The instance is created only once a field actually arrives. A caller-supplied object
			// is used as is and is never replaced.
			if (pValue == null) {
				object created = new protocol.GCDelRespectNtf();
				// The new object is registered with the reader before any of its fields are read,
				// so reader bookkeeping that refers to the object being built can already find it.
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
					((protocol.GCDelRespectNtf)pValue).role_id = source.ReadUInt32();
					break;
				default:
					// Any field number other than 1 is stored as extension data on the message
					// instead of being skipped. That is what the writer's AppendExtensionData
					// later replays.
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		// A zero-length body never enters the loop. This fallback still returns a fresh default
		// instance, so callers get a message with role_id 0 rather than null.
		if (pValue == null) {
			object created = new protocol.GCDelRespectNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCDespiseAck, which has a single varint field 1, err_code. A zero err_code
	/// produces an empty body, apart from any extension data.
	/// </summary>
	protected static void WriteGCDespiseAck(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCDespiseAck))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCDespiseAck), pValue.GetType());
		}
		protocol.GCDespiseAck target = (protocol.GCDespiseAck)pValue;
		uint errCode = target.err_code;
		if (errCode != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(errCode, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCDespiseAck. It follows the same loop, lazy creation and empty-input fallback
	/// as ReadGCDelRespectNtf.
	/// </summary>
	protected static object ReadGCDespiseAck(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (pValue == null) {
				object created = new protocol.GCDespiseAck();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
					((protocol.GCDespiseAck)pValue).err_code = source.ReadUInt32();
					break;
				default:
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		if (pValue == null) {
			object created = new protocol.GCDespiseAck();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCDeviceTokenChangeAck. Its layout is identical to GCDespiseAck: only err_code
	/// as field 1, omitted when 0.
	/// </summary>
	protected static void WriteGCDeviceTokenChangeAck(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCDeviceTokenChangeAck))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCDeviceTokenChangeAck), pValue.GetType());
		}
		protocol.GCDeviceTokenChangeAck target = (protocol.GCDeviceTokenChangeAck)pValue;
		uint errCode = target.err_code;
		if (errCode != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(errCode, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCDeviceTokenChangeAck. Field 1 fills err_code, and anything else goes to
	/// extension data.
	/// </summary>
	protected static object ReadGCDeviceTokenChangeAck(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (pValue == null) {
				object created = new protocol.GCDeviceTokenChangeAck();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
					((protocol.GCDeviceTokenChangeAck)pValue).err_code = source.ReadUInt32();
					break;
				default:
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		if (pValue == null) {
			object created = new protocol.GCDeviceTokenChangeAck();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCEquipSlotsAddEquipNtf. It writes warrior as varint field 1, then the equip
	/// sub-message as field 2, then extension data.
	/// </summary>
	protected static void WriteGCEquipSlotsAddEquipNtf(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCEquipSlotsAddEquipNtf))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCEquipSlotsAddEquipNtf), pValue.GetType());
		}
		protocol.GCEquipSlotsAddEquipNtf target = (protocol.GCEquipSlotsAddEquipNtf)pValue;
		uint warrior = target.warrior;
		if (warrior != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(warrior, dest);
		}
		data.PBEquip equip = target.equip;
		if (equip != null) {
			// Wire type String here means length-delimited, so the header byte is (2 << 3) | 2 =
			// 0x12. A non-null but empty equip still costs two bytes, 0x12 0x00, and reads back as
			// a default instance rather than null.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			// StartSubItem and EndSubItem bracket the nested body so the writer can emit its
			// length prefix. WritePBEquip must run strictly between them and must write only the
			// inner fields.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(equip, dest);
			WritePBEquip(equip, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCEquipSlotsAddEquipNtf. It handles varint field 1 directly and delegates the
	/// nested field 2 to ReadPBEquip inside a sub-item scope.
	/// </summary>
	protected static object ReadGCEquipSlotsAddEquipNtf(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (pValue == null) {
				object created = new protocol.GCEquipSlotsAddEquipNtf();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
					((protocol.GCEquipSlotsAddEquipNtf)pValue).warrior = source.ReadUInt32();
					break;
				case 2:
				{
					protocol.GCEquipSlotsAddEquipNtf message = (protocol.GCEquipSlotsAddEquipNtf)pValue;
					// StartSubItem limits the reader to the declared length of the nested message.
					// This is what lets ReadPBEquip's own header loop stop at 0 at the boundary,
					// and EndSubItem then returns to the outer message.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// The current equip is passed in, so a second occurrence of field 2 in the
					// same stream merges into the object already built, instead of replacing it.
					data.PBEquip equip = (data.PBEquip)ReadPBEquip(message.equip, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					// The check only keeps the existing reference when the nested read returns
					// null. The nested Read methods in this class return a non-null instance even
					// for an empty body.
					if (equip != null) {
						message.equip = equip;
					}
					break;
				}
				default:
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		if (pValue == null) {
			object created = new protocol.GCEquipSlotsAddEquipNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCEquipSlotsDelEquipNtf. It has the same shape as the add notification, but
	/// field 2 carries a PBUniqueId written through WritePBUniqueId.
	/// </summary>
	protected static void WriteGCEquipSlotsDelEquipNtf(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCEquipSlotsDelEquipNtf))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCEquipSlotsDelEquipNtf), pValue.GetType());
		}
		protocol.GCEquipSlotsDelEquipNtf target = (protocol.GCEquipSlotsDelEquipNtf)pValue;
		uint warrior = target.warrior;
		if (warrior != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(warrior, dest);
		}
		data.PBUniqueId id = target.id;
		if (id != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(id, dest);
			WritePBUniqueId(id, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCEquipSlotsDelEquipNtf, mirroring ReadGCEquipSlotsAddEquipNtf with
	/// ReadPBUniqueId for field 2.
	/// </summary>
	protected static object ReadGCEquipSlotsDelEquipNtf(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (pValue == null) {
				object created = new protocol.GCEquipSlotsDelEquipNtf();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
					((protocol.GCEquipSlotsDelEquipNtf)pValue).warrior = source.ReadUInt32();
					break;
				case 2:
				{
					protocol.GCEquipSlotsDelEquipNtf message = (protocol.GCEquipSlotsDelEquipNtf)pValue;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing message.id merges repeated field-2 occurrences into one PBUniqueId,
					// as with equip above.
					data.PBUniqueId id = (data.PBUniqueId)ReadPBUniqueId(message.id, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (id != null) {
						message.id = id;
					}
					break;
				}
				default:
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		if (pValue == null) {
			object created = new protocol.GCEquipSlotsDelEquipNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCEquipSwallowAck, with two independent varint fields. For example, err_code 0
	/// and gain_coin 300 write only field 2: header 0x10, then varint 0xAC 0x02.
	/// </summary>
	protected static void WriteGCEquipSwallowAck(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCEquipSwallowAck))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCEquipSwallowAck), pValue.GetType());
		}
		protocol.GCEquipSwallowAck target = (protocol.GCEquipSwallowAck)pValue;
		uint errCode = target.err_code;
		if (errCode != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(errCode, dest);
		}
		uint gainCoin = target.gain_coin;
		// Each field's zero check is separate, so either field, both or neither may appear. A uint
		// near its maximum takes five varint bytes.
		if (gainCoin != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(gainCoin, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCEquipSwallowAck. Fields may arrive in any order, since each case assigns its
	/// own member.
	/// </summary>
	protected static object ReadGCEquipSwallowAck(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (pValue == null) {
				object created = new protocol.GCEquipSwallowAck();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
					((protocol.GCEquipSwallowAck)pValue).err_code = source.ReadUInt32();
					break;
				case 2:
					((protocol.GCEquipSwallowAck)pValue).gain_coin = source.ReadUInt32();
					break;
				default:
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		if (pValue == null) {
			object created = new protocol.GCEquipSwallowAck();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCExchangeAck. It writes err_code as varint field 1 and the reward as
	/// length-delimited field 2 through WritePBLootReward.
	/// </summary>
	protected static void WriteGCExchangeAck(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCExchangeAck))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCExchangeAck), pValue.GetType());
		}
		protocol.GCExchangeAck target = (protocol.GCExchangeAck)pValue;
		uint errCode = target.err_code;
		if (errCode != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(errCode, dest);
		}
		data.PBLootReward reward = target.reward;
		if (reward != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(reward, dest);
			WritePBLootReward(reward, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCExchangeAck, merging field 2 into any existing reward through
	/// ReadPBLootReward.
	/// </summary>
	protected static object ReadGCExchangeAck(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (pValue == null) {
				object created = new protocol.GCExchangeAck();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
					((protocol.GCExchangeAck)pValue).err_code = source.ReadUInt32();
					break;
				case 2:
				{
					protocol.GCExchangeAck message = (protocol.GCExchangeAck)pValue;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					data.PBLootReward reward = (data.PBLootReward)ReadPBLootReward(message.reward, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (reward != null) {
						message.reward = reward;
					}
					break;
				}
				default:
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		if (pValue == null) {
			object created = new protocol.GCExchangeAck();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCExpertAdviceGiftAck, with three varint fields. For example, id 1, err_code 0
	/// and exp 5 give 0x08 0x01 0x18 0x05, with field 2 skipped because it is zero.
	/// </summary>
	protected static void WriteGCExpertAdviceGiftAck(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCExpertAdviceGiftAck))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCExpertAdviceGiftAck), pValue.GetType());
		}
		protocol.GCExpertAdviceGiftAck target = (protocol.GCExpertAdviceGiftAck)pValue;
		uint id = target.id;
		if (id != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(id, dest);
		}
		uint errCode = target.err_code;
		if (errCode != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(errCode, dest);
		}
		uint exp = target.exp;
		if (exp != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(exp, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCExpertAdviceGiftAck. Its cases map field 1 to id, field 2 to err_code and
	/// field 3 to exp; any other number becomes extension data.
	/// </summary>
	protected static object ReadGCExpertAdviceGiftAck(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (pValue == null) {
				object created = new protocol.GCExpertAdviceGiftAck();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
					((protocol.GCExpertAdviceGiftAck)pValue).id = source.ReadUInt32();
					break;
				case 2:
					((protocol.GCExpertAdviceGiftAck)pValue).err_code = source.ReadUInt32();
					break;
				case 3:
					((protocol.GCExpertAdviceGiftAck)pValue).exp = source.ReadUInt32();
					break;
				default:
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		if (pValue == null) {
			object created = new protocol.GCExpertAdviceGiftAck();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCExpertAdviceGiftNtf. Its only known field is the nested advice as field 1,
	/// so a null advice leaves just the extension data.
	/// </summary>
	protected static void WriteGCExpertAdviceGiftNtf(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCExpertAdviceGiftNtf))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCExpertAdviceGiftNtf), pValue.GetType());
		}
		protocol.GCExpertAdviceGiftNtf target = (protocol.GCExpertAdviceGiftNtf)pValue;
		data.PBExpertAdvice advice = target.advice;
		if (advice != null) {
			// The field-1 length-delimited header byte is (1 << 3) | 2 = 0x0A.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(advice, dest);
			WritePBExpertAdvice(advice, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCExpertAdviceGiftNtf. The only known case is the nested field 1, read through
	/// ReadPBExpertAdvice inside a sub-item scope.
	/// </summary>
	protected static object ReadGCExpertAdviceGiftNtf(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (pValue == null) {
				object created = new protocol.GCExpertAdviceGiftNtf();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
				{
					protocol.GCExpertAdviceGiftNtf message = (protocol.GCExpertAdviceGiftNtf)pValue;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					data.PBExpertAdvice advice = (data.PBExpertAdvice)ReadPBExpertAdvice(message.advice, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (advice != null) {
						message.advice = advice;
					}
					break;
				}
				default:
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		if (pValue == null) {
			object created = new protocol.GCExpertAdviceGiftNtf();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCFastBuyAck. It writes err_code as field 1 and fast_buy_type as field 2, both
	/// varints and both omitted at 0.
	/// </summary>
	protected static void WriteGCFastBuyAck(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCFastBuyAck))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCFastBuyAck), pValue.GetType());
		}
		protocol.GCFastBuyAck target = (protocol.GCFastBuyAck)pValue;
		uint errCode = target.err_code;
		if (errCode != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(errCode, dest);
		}
		uint fastBuyType = target.fast_buy_type;
		if (fastBuyType != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(fastBuyType, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCFastBuyAck, assigning err_code and fast_buy_type from fields 1 and 2.
	/// </summary>
	protected static object ReadGCFastBuyAck(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (pValue == null) {
				object created = new protocol.GCFastBuyAck();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
					((protocol.GCFastBuyAck)pValue).err_code = source.ReadUInt32();
					break;
				case 2:
					((protocol.GCFastBuyAck)pValue).fast_buy_type = source.ReadUInt32();
					break;
				default:
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		if (pValue == null) {
			object created = new protocol.GCFastBuyAck();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCFastUpgradeEquipAck, whose only known field is err_code as field 1.
	/// </summary>
	protected static void WriteGCFastUpgradeEquipAck(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCFastUpgradeEquipAck))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCFastUpgradeEquipAck), pValue.GetType());
		}
		protocol.GCFastUpgradeEquipAck target = (protocol.GCFastUpgradeEquipAck)pValue;
		uint errCode = target.err_code;
		if (errCode != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(errCode, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCFastUpgradeEquipAck. It follows the single-field pattern of ReadGCDespiseAck.
	/// </summary>
	protected static object ReadGCFastUpgradeEquipAck(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (pValue == null) {
				object created = new protocol.GCFastUpgradeEquipAck();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
					((protocol.GCFastUpgradeEquipAck)pValue).err_code = source.ReadUInt32();
					break;
				default:
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		if (pValue == null) {
			object created = new protocol.GCFastUpgradeEquipAck();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCFightInterveneAck. It writes two varints, err_code and camp1_win, then
	/// loot_reward as nested field 3.
	/// </summary>
	protected static void WriteGCFightInterveneAck(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCFightInterveneAck))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCFightInterveneAck), pValue.GetType());
		}
		protocol.GCFightInterveneAck target = (protocol.GCFightInterveneAck)pValue;
		uint errCode = target.err_code;
		if (errCode != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(errCode, dest);
		}
		uint camp1Win = target.camp1_win;
		if (camp1Win != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(camp1Win, dest);
		}
		data.PBLootReward lootReward = target.loot_reward;
		if (lootReward != null) {
			// The field-3 length-delimited header byte is (3 << 3) | 2 = 0x1A, and it is followed
			// by the length prefix and the PBLootReward body.
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(lootReward, dest);
			WritePBLootReward(lootReward, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
	/// <summary>
	/// Read side of GCFightInterveneAck. It combines the varint cases for fields 1 and 2 with a
	/// nested merge into loot_reward for field 3.
	/// </summary>
	protected static object ReadGCFightInterveneAck(object pValue, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			if (pValue == null) {
				object created = new protocol.GCFightInterveneAck();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				pValue = created;
			}
			switch (field) {
				case 1:
					((protocol.GCFightInterveneAck)pValue).err_code = source.ReadUInt32();
					break;
				case 2:
					((protocol.GCFightInterveneAck)pValue).camp1_win = source.ReadUInt32();
					break;
				case 3:
				{
					protocol.GCFightInterveneAck message = (protocol.GCFightInterveneAck)pValue;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// The existing loot_reward is passed in, so repeated field-3 chunks accumulate
					// into one PBLootReward.
					data.PBLootReward lootReward = (data.PBLootReward)ReadPBLootReward(message.loot_reward, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (lootReward != null) {
						message.loot_reward = lootReward;
					}
					break;
				}
				default:
					source.AppendExtensionData((ProtoBuf.IExtensible)pValue);
					break;
			}
		}
		if (pValue == null) {
			object created = new protocol.GCFightInterveneAck();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			pValue = created;
		}
		return pValue;
	}
	/// <summary>
	/// Write side of GCFlogAck, which has a single varint field 1, err_code, omitted when 0. It
	/// follows the same exact-type check and trailing extension data as every Write method above.
	/// </summary>
	protected static void WriteGCFlogAck(object pValue, ProtoBuf.ProtoWriter dest)
	{
		if (!((object)pValue.GetType() == typeof(protocol.GCFlogAck))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCFlogAck), pValue.GetType());
		}
		protocol.GCFlogAck target = (protocol.GCFlogAck)pValue;
		uint errCode = target.err_code;
		if (errCode != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(errCode, dest);
		}
		// Unknown fields kept on the GCFlogAck instance are written after err_code.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)target, dest);
	}
}
