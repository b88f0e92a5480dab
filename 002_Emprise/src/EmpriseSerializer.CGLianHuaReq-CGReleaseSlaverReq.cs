/*
 * Reads and writes a group of request messages in the protobuf wire format, as static helpers on a
 * partial `TypeModel`. Each writer first requires the object's runtime type to match exactly. It
 * then emits each field that holds a non-default value, using that field's number and wire type,
 * and finishes by appending any extension data the object kept. Each reader loops over field
 * headers until `ReadFieldHeader` returns zero or less. It creates and registers the target object
 * on the first header, sends known field numbers to typed reads, and keeps unknown ones as
 * extension data. Even when the stream has no fields at all, a reader returns a fresh instance
 * rather than null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;
using data;
public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Reads a `CGLianHuaReq`, merging into `m_object` when one is passed in. Fields 1 and 2 are
    /// repeated nested messages. They are added to whatever lists the object already holds, so
    /// reading into a populated object extends its lists instead of replacing them. Any other field
    /// number is kept as extension data.
    /// </summary>
    protected static object ReadCGLianHuaReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					// The object is created lazily inside each case, so it exists no matter which
					// field number arrives first.
					if (m_object == null)
					{
						m_object = new CGLianHuaReq();
						// Registers the new instance with the reader right after creating it and
						// before any field is read into it. Every case and the fallback after the
						// loop repeat this pairing.
						ProtoReader.NoteObject(m_object, source);
					}
					// An existing list is reused and a new one is made only when the field is
					// null. The list is then assigned back after the loop, which is what attaches
					// a newly created list to the object.
					System.Collections.Generic.List<PBUniqueIdPair> ids = ((CGLianHuaReq)m_object).ids;
					if (ids == null)
					{
						ids = new System.Collections.Generic.List<PBUniqueIdPair>();
					}
					// The do/while keeps reading elements only while the next header carries this
					// same field number. Any other header stays in the stream for the outer loop.
					// Example: the headers 1, 1, 2, 1 give one pass of this loop with two items,
					// then case 2, then case 1 again. The last pass appends to the same list,
					// leaving three `ids` entries.
					int fieldNum = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<PBUniqueIdPair> idList = ids;
						// Each element is a length-prefixed sub-message. The token from
						// `StartSubItem` must be handed back to `EndSubItem` so the reader leaves
						// the nested bounds at the element's end before the next header is tried.
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Passing null makes the nested reader build a new `PBUniqueIdPair` for
						// every element, so no two list entries share an instance.
						PBUniqueIdPair item = (PBUniqueIdPair)ReadPBUniqueIdPair(null, source);
						ProtoReader.EndSubItem(token, source);
						idList.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNum));
					((CGLianHuaReq)m_object).ids = ids;
					break;
				}
				// Mirrors case 1 for the `item_ids` list, decoding each element with
				// `ReadPBUIntPair`.
				case 2:
				{
					if (m_object == null)
					{
						m_object = new CGLianHuaReq();
						ProtoReader.NoteObject(m_object, source);
					}
					System.Collections.Generic.List<PBUIntPair> item_ids = ((CGLianHuaReq)m_object).item_ids;
					if (item_ids == null)
					{
						item_ids = new System.Collections.Generic.List<PBUIntPair>();
					}
					int fieldNum = source.FieldNumber;
					do
					{
						System.Collections.Generic.List<PBUIntPair> itemIdList = item_ids;
						SubItemToken token = ProtoReader.StartSubItem(source);
						// As in case 1, the null argument gives each element its own `PBUIntPair`
						// object.
						PBUIntPair item = (PBUIntPair)ReadPBUIntPair(null, source);
						ProtoReader.EndSubItem(token, source);
						itemIdList.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNum));
					((CGLianHuaReq)m_object).item_ids = item_ids;
					break;
				}
				// Unknown field numbers are preserved rather than dropped. The cast assumes the
				// message type implements `IExtensible`, which `AppendExtensionData` needs in
				// order to store the raw field.
				default:
					if (m_object == null)
					{
						m_object = new CGLianHuaReq();
						ProtoReader.NoteObject(m_object, source);
					}
					source.AppendExtensionData((IExtensible)m_object);
					break;
				}
			}
			// Reached when the stream held no fields and `m_object` was null. The caller still
			// gets an empty `CGLianHuaReq` with its lists left as the constructor sets them.
			if (m_object == null)
			{
				m_object = new CGLianHuaReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// Writes `timestamp` as field 1 and `seq` as field 2, both as varint `uint32`. A zero value is
    /// skipped. Example: with `timestamp` 0 and `seq` 5, only the header for field 2 and the varint
    /// 5 are emitted. The reader then never touches `timestamp`, so it keeps its constructed value.
    /// </summary>
    protected static void WriteCGLoadOfflineMessageReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGLoadOfflineMessageReq))
			{
				// The exact-type check rejects subclasses as well as unrelated types before any
				// bytes are written.
				ThrowUnexpectedSubtype(typeof(CGLoadOfflineMessageReq), model.GetType());
			}
			// After the exact-type check, this `as` cast cannot produce null for a non-null
			// `model`.
			CGLoadOfflineMessageReq cGLoadOfflineMessageReq = model as CGLoadOfflineMessageReq;
			uint timestamp = cGLoadOfflineMessageReq.timestamp;
			if (timestamp != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(timestamp, dest);
			}
			uint seq = cGLoadOfflineMessageReq.seq;
			if (seq != 0u)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(seq, dest);
			}
			// Extension data is appended after the known fields, so unknown fields captured by an
			// earlier read are written out again.
			ProtoWriter.AppendExtensionData(cGLoadOfflineMessageReq, dest);
		}
    /// <summary>
    /// Each known field overwrites the property, so if a field number appears more than once, the
    /// last value read wins.
    /// </summary>
    protected static object ReadCGLoadOfflineMessageReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (m_object == null)
					{
						m_object = new CGLoadOfflineMessageReq();
						ProtoReader.NoteObject(m_object, source);
					}
					((CGLoadOfflineMessageReq)m_object).timestamp = source.ReadUInt32();
					break;
				case 2:
					if (m_object == null)
					{
						m_object = new CGLoadOfflineMessageReq();
						ProtoReader.NoteObject(m_object, source);
					}
					((CGLoadOfflineMessageReq)m_object).seq = source.ReadUInt32();
					break;
				default:
					if (m_object == null)
					{
						m_object = new CGLoadOfflineMessageReq();
						ProtoReader.NoteObject(m_object, source);
					}
					source.AppendExtensionData((IExtensible)m_object);
					break;
				}
			}
			if (m_object == null)
			{
				m_object = new CGLoadOfflineMessageReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// The message has no declared fields, so the only output is its extension data. An instance
    /// with none produces zero bytes.
    /// </summary>
    protected static void WriteCGLoadRoleDataReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGLoadRoleDataReq))
			{
				ThrowUnexpectedSubtype(typeof(CGLoadRoleDataReq), model.GetType());
			}
			CGLoadRoleDataReq cGLoadRoleDataReq = model as CGLoadRoleDataReq;
			ProtoWriter.AppendExtensionData(cGLoadRoleDataReq, dest);
		}
    /// <summary>
    /// With no known fields there is no switch. Every header, whatever its number, goes into
    /// extension data.
    /// </summary>
    protected static object ReadCGLoadRoleDataReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				if (m_object == null)
				{
					m_object = new CGLoadRoleDataReq();
					ProtoReader.NoteObject(m_object, source);
				}
				source.AppendExtensionData((IExtensible)m_object);
			}
			if (m_object == null)
			{
				m_object = new CGLoadRoleDataReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// Writes only `role_id`, as varint field 1, and skips it when it is 0.
    /// </summary>
    protected static void WriteCGLockEnemyReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGLockEnemyReq))
			{
				ThrowUnexpectedSubtype(typeof(CGLockEnemyReq), model.GetType());
			}
			CGLockEnemyReq cGLockEnemyReq = model as CGLockEnemyReq;
			uint role_id = cGLockEnemyReq.role_id;
			if (role_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(role_id, dest);
			}
			ProtoWriter.AppendExtensionData(cGLockEnemyReq, dest);
		}
    /// <summary>
    /// Field 1 fills `role_id`. A repeated field 1 overwrites the earlier value, and any other
    /// number becomes extension data.
    /// </summary>
    protected static object ReadCGLockEnemyReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (m_object == null)
					{
						m_object = new CGLockEnemyReq();
						ProtoReader.NoteObject(m_object, source);
					}
					((CGLockEnemyReq)m_object).role_id = source.ReadUInt32();
					break;
				default:
					if (m_object == null)
					{
						m_object = new CGLockEnemyReq();
						ProtoReader.NoteObject(m_object, source);
					}
					source.AppendExtensionData((IExtensible)m_object);
					break;
				}
			}
			if (m_object == null)
			{
				m_object = new CGLockEnemyReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// Writes no fields of its own, only the extension data the object carries.
    /// </summary>
    protected static void WriteCGLoginRaffleInfoReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGLoginRaffleInfoReq))
			{
				ThrowUnexpectedSubtype(typeof(CGLoginRaffleInfoReq), model.GetType());
			}
			CGLoginRaffleInfoReq cGLoginRaffleInfoReq = model as CGLoginRaffleInfoReq;
			ProtoWriter.AppendExtensionData(cGLoginRaffleInfoReq, dest);
		}
    /// <summary>
    /// Every incoming field is stored as extension data, and an empty stream still yields a new
    /// instance.
    /// </summary>
    protected static object ReadCGLoginRaffleInfoReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				if (m_object == null)
				{
					m_object = new CGLoginRaffleInfoReq();
					ProtoReader.NoteObject(m_object, source);
				}
				source.AppendExtensionData((IExtensible)m_object);
			}
			if (m_object == null)
			{
				m_object = new CGLoginRaffleInfoReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// Writes seven string fields, numbered 1 and 10 through 15, in ascending order. A field is
    /// skipped when it is null and also when it is empty, so after a round trip the reader cannot
    /// tell "" from an unset value.
    /// </summary>
    protected static void WriteCGLoginReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGLoginReq))
			{
				ThrowUnexpectedSubtype(typeof(CGLoginReq), model.GetType());
			}
			CGLoginReq cGLoginReq = model as CGLoginReq;
			string info = cGLoginReq.info;
			// The `!(info == "")` test uses string value equality, so any zero-length string is
			// skipped here and in each check below.
			if (info != null && !(info == ""))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(info, dest);
			}
			string mac = cGLoginReq.mac;
			if (mac != null && !(mac == ""))
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
				ProtoWriter.WriteString(mac, dest);
			}
			string imei = cGLoginReq.imei;
			if (imei != null && !(imei == ""))
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
				ProtoWriter.WriteString(imei, dest);
			}
			string device = cGLoginReq.device;
			if (device != null && !(device == ""))
			{
				ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
				ProtoWriter.WriteString(device, dest);
			}
			string network = cGLoginReq.network;
			if (network != null && !(network == ""))
			{
				ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
				ProtoWriter.WriteString(network, dest);
			}
			string imsi = cGLoginReq.imsi;
			if (imsi != null && !(imsi == ""))
			{
				ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
				ProtoWriter.WriteString(imsi, dest);
			}
			string tc = cGLoginReq.tc;
			if (tc != null && !(tc == ""))
			{
				ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
				ProtoWriter.WriteString(tc, dest);
			}
			ProtoWriter.AppendExtensionData(cGLoginReq, dest);
		}
    /// <summary>
    /// The string cases assign only a non-null result from `ReadString`, so a property already set
    /// on a passed-in object is never cleared to null. An empty string sent by some other writer is
    /// still assigned as "".
    /// </summary>
    protected static object ReadCGLoginReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (m_object == null)
					{
						m_object = new CGLoginReq();
						ProtoReader.NoteObject(m_object, source);
					}
					string value = source.ReadString();
					if (value != null)
					{
						((CGLoginReq)m_object).info = value;
					}
					break;
				}
				// Field numbers 2 through 9 have no case here. If they appear, they fall through
				// to `default` and are kept as extension data.
				case 10:
				{
					if (m_object == null)
					{
						m_object = new CGLoginReq();
						ProtoReader.NoteObject(m_object, source);
					}
					string value = source.ReadString();
					if (value != null)
					{
						((CGLoginReq)m_object).mac = value;
					}
					break;
				}
				case 11:
				{
					if (m_object == null)
					{
						m_object = new CGLoginReq();
						ProtoReader.NoteObject(m_object, source);
					}
					string value = source.ReadString();
					if (value != null)
					{
						((CGLoginReq)m_object).imei = value;
					}
					break;
				}
				case 12:
				{
					if (m_object == null)
					{
						m_object = new CGLoginReq();
						ProtoReader.NoteObject(m_object, source);
					}
					string value = source.ReadString();
					if (value != null)
					{
						((CGLoginReq)m_object).device = value;
					}
					break;
				}
				case 13:
				{
					if (m_object == null)
					{
						m_object = new CGLoginReq();
						ProtoReader.NoteObject(m_object, source);
					}
					string value = source.ReadString();
					if (value != null)
					{
						((CGLoginReq)m_object).network = value;
					}

					break;
				}
				case 14:
				{
					if (m_object == null)
					{
						m_object = new CGLoginReq();
						ProtoReader.NoteObject(m_object, source);
					}
					string value = source.ReadString();
					if (value != null)
					{
						((CGLoginReq)m_object).imsi = value;
					}
					break;
				}
				case 15:
				{
					if (m_object == null)
					{
						m_object = new CGLoginReq();
						ProtoReader.NoteObject(m_object, source);
					}
					string value = source.ReadString();
					if (value != null)
					{
						((CGLoginReq)m_object).tc = value;
					}

					break;
				}
				// Unknown numbers, including the unused 2 through 9, are appended to the object's
				// extension data so a later write emits them again.
				default:
					if (m_object == null)
					{
						m_object = new CGLoginReq();
						ProtoReader.NoteObject(m_object, source);
					}
					source.AppendExtensionData((IExtensible)m_object);
					break;
				}
			}
			// An empty login payload gives an instance whose string fields keep their constructed
			// values.
			if (m_object == null)
			{
				m_object = new CGLoginReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// Writes `gift_id` as varint field 1, skipping 0, then appends the extension data.
    /// </summary>
    protected static void WriteCGMapFightStarGiftReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGMapFightStarGiftReq))
			{
				ThrowUnexpectedSubtype(typeof(CGMapFightStarGiftReq), model.GetType());
			}
			CGMapFightStarGiftReq cGMapFightStarGiftReq = model as CGMapFightStarGiftReq;
			uint gift_id = cGMapFightStarGiftReq.gift_id;
			if (gift_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(gift_id, dest);
			}
			ProtoWriter.AppendExtensionData(cGMapFightStarGiftReq, dest);
		}
    /// <summary>
    /// Field 1 sets `gift_id`, and every other field number is retained as extension data.
    /// </summary>
    protected static object ReadCGMapFightStarGiftReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (m_object == null)
					{
						m_object = new CGMapFightStarGiftReq();
						ProtoReader.NoteObject(m_object, source);
					}
					((CGMapFightStarGiftReq)m_object).gift_id = source.ReadUInt32();
					break;
				default:
					if (m_object == null)
					{
						m_object = new CGMapFightStarGiftReq();
						ProtoReader.NoteObject(m_object, source);
					}
					source.AppendExtensionData((IExtensible)m_object);
					break;
				}
			}
			if (m_object == null)
			{
				m_object = new CGMapFightStarGiftReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// A message with no declared fields. The writer emits only extension data.
    /// </summary>
    protected static void WriteCGNewConsecrateInfoReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGNewConsecrateInfoReq))
			{
				ThrowUnexpectedSubtype(typeof(CGNewConsecrateInfoReq), model.GetType());
			}
			CGNewConsecrateInfoReq cGNewConsecrateInfoReq = model as CGNewConsecrateInfoReq;
			ProtoWriter.AppendExtensionData(cGNewConsecrateInfoReq, dest);
		}
    /// <summary>
    /// Reads every field into extension data and returns a new instance even for an empty stream.
    /// </summary>
    protected static object ReadCGNewConsecrateInfoReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				if (m_object == null)
				{
					m_object = new CGNewConsecrateInfoReq();
					ProtoReader.NoteObject(m_object, source);
				}
				source.AppendExtensionData((IExtensible)m_object);
			}
			if (m_object == null)
			{
				m_object = new CGNewConsecrateInfoReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// No declared fields, so the bytes written are exactly the stored extension data, if any.
    /// </summary>
    protected static void WriteCGNewConsecrateReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGNewConsecrateReq))
			{
				ThrowUnexpectedSubtype(typeof(CGNewConsecrateReq), model.GetType());
			}
			CGNewConsecrateReq cGNewConsecrateReq = model as CGNewConsecrateReq;
			ProtoWriter.AppendExtensionData(cGNewConsecrateReq, dest);
		}
    /// <summary>
    /// Same pattern as the other field-less readers: no switch, and every header is kept as an
    /// extension.
    /// </summary>
    protected static object ReadCGNewConsecrateReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				if (m_object == null)
				{
					m_object = new CGNewConsecrateReq();
					ProtoReader.NoteObject(m_object, source);
				}
				source.AppendExtensionData((IExtensible)m_object);
			}
			if (m_object == null)
			{
				m_object = new CGNewConsecrateReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// Writes `type` as varint field 1 when it is nonzero, so a `type` of 0 cannot be told apart
    /// from an absent field.
    /// </summary>
    protected static void WriteCGNpcShopInfoReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGNpcShopInfoReq))
			{
				ThrowUnexpectedSubtype(typeof(CGNpcShopInfoReq), model.GetType());
			}
			CGNpcShopInfoReq cGNpcShopInfoReq = model as CGNpcShopInfoReq;
			uint type = cGNpcShopInfoReq.type;
			if (type != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(type, dest);
			}
			ProtoWriter.AppendExtensionData(cGNpcShopInfoReq, dest);
		}
    /// <summary>
    /// Field 1 fills `type`, and the last occurrence wins if it repeats.
    /// </summary>
    protected static object ReadCGNpcShopInfoReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (m_object == null)
					{
						m_object = new CGNpcShopInfoReq();
						ProtoReader.NoteObject(m_object, source);
					}
					((CGNpcShopInfoReq)m_object).type = source.ReadUInt32();
					break;
				default:
					if (m_object == null)
					{
						m_object = new CGNpcShopInfoReq();
						ProtoReader.NoteObject(m_object, source);
					}
					source.AppendExtensionData((IExtensible)m_object);
					break;
				}
			}
			if (m_object == null)
			{
				m_object = new CGNpcShopInfoReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// Emits only the extension data of this field-less message.
    /// </summary>
    protected static void WriteCGOnlineRewardReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGOnlineRewardReq))
			{
				ThrowUnexpectedSubtype(typeof(CGOnlineRewardReq), model.GetType());
			}
			CGOnlineRewardReq cGOnlineRewardReq = model as CGOnlineRewardReq;
			ProtoWriter.AppendExtensionData(cGOnlineRewardReq, dest);
		}
    /// <summary>
    /// All fields are kept as extension data, and the fallback after the loop ensures a non-null
    /// result.
    /// </summary>
    protected static object ReadCGOnlineRewardReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				if (m_object == null)
				{
					m_object = new CGOnlineRewardReq();
					ProtoReader.NoteObject(m_object, source);
				}
				source.AppendExtensionData((IExtensible)m_object);
			}
			if (m_object == null)
			{
				m_object = new CGOnlineRewardReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// Writes `id` as varint field 1, omitted when 0.
    /// </summary>
    protected static void WriteCGPayInnSummonReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGPayInnSummonReq))
			{
				ThrowUnexpectedSubtype(typeof(CGPayInnSummonReq), model.GetType());
			}
			CGPayInnSummonReq cGPayInnSummonReq = model as CGPayInnSummonReq;
			uint id = cGPayInnSummonReq.id;
			if (id != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(id, dest);
			}
			ProtoWriter.AppendExtensionData(cGPayInnSummonReq, dest);
		}
    /// <summary>
    /// Field 1 fills `id`, and unknown numbers go to extension data.
    /// </summary>
    protected static object ReadCGPayInnSummonReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (m_object == null)
					{
						m_object = new CGPayInnSummonReq();
						ProtoReader.NoteObject(m_object, source);
					}
					((CGPayInnSummonReq)m_object).id = source.ReadUInt32();
					break;
				default:
					if (m_object == null)
					{
						m_object = new CGPayInnSummonReq();
						ProtoReader.NoteObject(m_object, source);
					}
					source.AppendExtensionData((IExtensible)m_object);
					break;
				}
			}
			if (m_object == null)
			{
				m_object = new CGPayInnSummonReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// A field-less message whose serialized form is only its extension data.
    /// </summary>
    protected static void WriteCGPeekMailGiftReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGPeekMailGiftReq))
			{
				ThrowUnexpectedSubtype(typeof(CGPeekMailGiftReq), model.GetType());
			}
			CGPeekMailGiftReq cGPeekMailGiftReq = model as CGPeekMailGiftReq;
			ProtoWriter.AppendExtensionData(cGPeekMailGiftReq, dest);
		}
    /// <summary>
    /// Reads every header into extension data, creating the instance on the first one or after the
    /// loop.
    /// </summary>
    protected static object ReadCGPeekMailGiftReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				if (m_object == null)
				{
					m_object = new CGPeekMailGiftReq();
					ProtoReader.NoteObject(m_object, source);
				}
				source.AppendExtensionData((IExtensible)m_object);
			}
			if (m_object == null)
			{
				m_object = new CGPeekMailGiftReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// Writes `type` as varint field 1, the same layout as the `CGNpcShopInfoReq` writer, skipping
    /// 0.
    /// </summary>
    protected static void WriteCGRefreshNpcShopReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGRefreshNpcShopReq))
			{
				ThrowUnexpectedSubtype(typeof(CGRefreshNpcShopReq), model.GetType());
			}
			CGRefreshNpcShopReq cGRefreshNpcShopReq = model as CGRefreshNpcShopReq;
			uint type = cGRefreshNpcShopReq.type;
			if (type != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(type, dest);
			}
			ProtoWriter.AppendExtensionData(cGRefreshNpcShopReq, dest);
		}
    /// <summary>
    /// Field 1 fills `type`, and any other number is retained as an extension.
    /// </summary>
    protected static object ReadCGRefreshNpcShopReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (m_object == null)
					{
						m_object = new CGRefreshNpcShopReq();
						ProtoReader.NoteObject(m_object, source);
					}
					((CGRefreshNpcShopReq)m_object).type = source.ReadUInt32();
					break;
				default:
					if (m_object == null)
					{
						m_object = new CGRefreshNpcShopReq();
						ProtoReader.NoteObject(m_object, source);
					}
					source.AppendExtensionData((IExtensible)m_object);
					break;
				}
			}
			if (m_object == null)
			{
				m_object = new CGRefreshNpcShopReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// No declared fields, so only extension data is written.
    /// </summary>
    protected static void WriteCGRefreshSlaverListReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGRefreshSlaverListReq))
			{
				ThrowUnexpectedSubtype(typeof(CGRefreshSlaverListReq), model.GetType());
			}
			CGRefreshSlaverListReq cGRefreshSlaverListReq = model as CGRefreshSlaverListReq;
			ProtoWriter.AppendExtensionData(cGRefreshSlaverListReq, dest);
		}
    /// <summary>
    /// Every field goes into extension data, and an empty stream returns a new instance.
    /// </summary>
    protected static object ReadCGRefreshSlaverListReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				if (m_object == null)
				{
					m_object = new CGRefreshSlaverListReq();
					ProtoReader.NoteObject(m_object, source);
				}
				source.AppendExtensionData((IExtensible)m_object);
			}
			if (m_object == null)
			{
				m_object = new CGRefreshSlaverListReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}
    /// <summary>
    /// Writes `role_id` as varint field 1 when nonzero, the same layout as the `CGLockEnemyReq`
    /// writer.
    /// </summary>
    protected static void WriteCGReleaseSlaverReq(object model, ProtoWriter dest){if (model.GetType() != typeof(CGReleaseSlaverReq))
			{
				ThrowUnexpectedSubtype(typeof(CGReleaseSlaverReq), model.GetType());
			}
			CGReleaseSlaverReq cGReleaseSlaverReq = model as CGReleaseSlaverReq;
			uint role_id = cGReleaseSlaverReq.role_id;
			if (role_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(role_id, dest);
			}
			ProtoWriter.AppendExtensionData(cGReleaseSlaverReq, dest);
		}
    /// <summary>
    /// Field 1 fills `role_id`, and unknown numbers are kept so a later write of the same object
    /// emits them again.
    /// </summary>
    protected static object ReadCGReleaseSlaverReq(object m_object, ProtoReader source){int num; while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (m_object == null)
					{
						m_object = new CGReleaseSlaverReq();
						ProtoReader.NoteObject(m_object, source);
					}
					((CGReleaseSlaverReq)m_object).role_id = source.ReadUInt32();
					break;
				default:
					if (m_object == null)
					{
						m_object = new CGReleaseSlaverReq();
						ProtoReader.NoteObject(m_object, source);
					}
					source.AppendExtensionData((IExtensible)m_object);
					break;
				}
			}
			// An empty stream yields a `CGReleaseSlaverReq` whose `role_id` keeps its constructed
			// value.
			if (m_object == null)
			{
				m_object = new CGReleaseSlaverReq();
				ProtoReader.NoteObject(m_object, source);
			}
			return m_object;
		}

}
