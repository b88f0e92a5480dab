/*
 * Converts a set of protocol acknowledgement and notification messages to and from the protobuf
 * wire format, as static reader and writer methods on a partial protobuf-net TypeModel. Each Write
 * method first checks the exact runtime type. It then writes its non-zero integers and non-null
 * sub-messages in ascending field-number order, and ends with the message's stored extension data.
 * Each Read method loops over field headers until the reader returns 0, creates the target
 * instance only when a field arrives or the input is empty, and hands unknown field numbers to
 * extension data. Nested messages are framed by StartSubItem/EndSubItem around a call to the
 * matching Write or Read method for that type, such as WritePBLootReward or ReadPBConsecrate, so
 * these methods call one another recursively.
 */
using System;
using ProtoBuf;
public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Reads field 1 as a list of unsigned integers and accepts both repeated and packed encodings,
	/// so a sender using either form can be read. When obj is non-null, fields are read into that
	/// existing instance instead of a new one.
	/// </summary>
	protected static object ReadGCSearchFriendAck(object obj, ProtoBuf.ProtoReader reader) {
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; a header with a positive number is fully consumed except for its value.
		while (0 < (num = reader.ReadFieldHeader())) {
			// An inverted test: field 1 takes the else branch and jumps back with continue, and
			// every other field number falls through to the extension-data path below.
			if (num != 1) {
			} else {
				// The instance is created on the first field that needs it and is registered with
				// the reader through NoteObject before any value is stored in it.
				if (obj == null) {
					protocol.GCSearchFriendAck instance = new protocol.GCSearchFriendAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				System.Collections.Generic.List<uint> list = ((protocol.GCSearchFriendAck)obj).roles;
				if (list == null) {
					list = new System.Collections.Generic.List<uint>();
				}
				// The wire type tells which encoding arrived. For values 1, 2 and 300 in field 1,
				// the unpacked form is header 0x08 before each varint, 01, 02, AC 02; the packed
				// form is one header 0x0A, a length of 4, then 01 02 AC 02.
				if (ProtoBuf.WireType.String != reader.WireType) {
					int fieldNumber = reader.FieldNumber;
					// The field number is captured so that TryReadFieldHeader reads the next
					// header only when it repeats this field. Any other header is left in place
					// for the outer ReadFieldHeader.
					do {
						list.Add(reader.ReadUInt32());
					} while (reader.TryReadFieldHeader(fieldNumber));
				} else {
					// The packed branch reads one length-prefixed block. HasSubValue stays true
					// while bytes remain inside it, and each varint is read as a uint.
					ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
						list.Add(reader.ReadUInt32());
					}
					// EndSubItem must receive the token from this StartSubItem, and it returns the
					// reader to the enclosing message before the loop continues.
					ProtoBuf.ProtoReader.EndSubItem(value, reader);
				}
				continue;
			}
			if (obj == null) {
				protocol.GCSearchFriendAck instance = new protocol.GCSearchFriendAck();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			// Unknown fields are kept in the instance's extension data instead of being dropped.
			// This needs the message type to implement IExtensible, or the cast throws.
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		// An empty input produces no headers, so this fallback still returns a new instance
		// instead of null.
		if (obj == null) {
			protocol.GCSearchFriendAck instance = new protocol.GCSearchFriendAck();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// The exact-type test also rejects subclasses of GCSelltemAck, since derived types cannot be
	/// written with this fixed field layout.
	/// </summary>
	protected static void WriteGCSelltemAck(object obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(protocol.GCSelltemAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSelltemAck), obj.GetType());
		}
		protocol.GCSelltemAck message = obj as protocol.GCSelltemAck;
		uint err_code = message.err_code;
		// A zero err_code writes no bytes. On reading, field 1 is then absent and err_code keeps
		// whatever value the new instance starts with.
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, writer);
		}
		uint coin = message.coin;
		if (coin != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(coin, writer);
		}
		// Extension data comes after the known fields, so unknown fields captured when the message
		// was read go out again when it is written.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field 1 goes to err_code and field 2 to coin, and anything else goes to extension data. If a
	/// field number repeats, the later value overwrites the earlier one.
	/// </summary>
	protected static object ReadGCSelltemAck(object obj, ProtoBuf.ProtoReader reader) {
		int num;
		while (0 < (num = reader.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (obj == null) {
						protocol.GCSelltemAck instance = new protocol.GCSelltemAck();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					continue;
				}
				if (obj == null) {
					protocol.GCSelltemAck instance = new protocol.GCSelltemAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSelltemAck)obj).coin = reader.ReadUInt32();
			} else {
				if (obj == null) {
					protocol.GCSelltemAck instance = new protocol.GCSelltemAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSelltemAck)obj).err_code = reader.ReadUInt32();
			}
		}
		// Reached when the input held no fields, so the caller always gets an instance back.
		if (obj == null) {
			protocol.GCSelltemAck instance = new protocol.GCSelltemAck();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes only err_code as varint field 1; a zero value gives an output holding nothing but
	/// extension data.
	/// </summary>
	protected static void WriteGCSendMessageAck(object obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(protocol.GCSendMessageAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSendMessageAck), obj.GetType());
		}
		protocol.GCSendMessageAck message = obj as protocol.GCSendMessageAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Same loop shape as ReadGCSearchFriendAck: field 1 is read as a uint into err_code and
	/// continues, and all other numbers fall through to extension data.
	/// </summary>
	protected static object ReadGCSendMessageAck(object obj, ProtoBuf.ProtoReader reader) {
		int num;
		while (0 < (num = reader.ReadFieldHeader())) {
			if (num != 1) {
			} else {
				if (obj == null) {
					protocol.GCSendMessageAck instance = new protocol.GCSendMessageAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSendMessageAck)obj).err_code = reader.ReadUInt32();
				continue;
			}
			if (obj == null) {
				protocol.GCSendMessageAck instance = new protocol.GCSendMessageAck();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null) {
			protocol.GCSendMessageAck instance = new protocol.GCSendMessageAck();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes two scalar fields followed by the repeated reward list. A null list and an empty list
	/// both add nothing to the output.
	/// </summary>
	protected static void WriteGCSeriesInnsummonAck(object obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(protocol.GCSeriesInnsummonAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSeriesInnsummonAck), obj.GetType());
		}
		protocol.GCSeriesInnsummonAck message = obj as protocol.GCSeriesInnsummonAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, writer);
		}
		uint id = message.id;
		if (id != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
		}
		if (message.reward != null) {
			// Each list element gets its own field-3 header and length prefix (header byte 0x1A),
			// so three rewards produce three separate sub-items, in list order.
			foreach (data.PBLootReward current in message.reward) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				// StartSubItem prepares the length prefix for the nested reward, and EndSubItem
				// completes it once WritePBLootReward has written the body.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				EmpriseSerializer.WritePBLootReward(current, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// The nested ifs test field numbers 1, 2, 3 in turn. Field 3 is read as a run of
	/// length-prefixed PBLootReward sub-messages, and unknown numbers go to extension data.
	/// </summary>
	protected static object ReadGCSeriesInnsummonAck(object obj, ProtoBuf.ProtoReader reader) {
		int num;
		while (0 < (num = reader.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (obj == null) {
							protocol.GCSeriesInnsummonAck instance = new protocol.GCSeriesInnsummonAck();
							ProtoBuf.ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
						continue;
					}
					if (obj == null) {
						protocol.GCSeriesInnsummonAck instance = new protocol.GCSeriesInnsummonAck();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					System.Collections.Generic.List<data.PBLootReward> list = ((protocol.GCSeriesInnsummonAck)obj).reward;
					if (list == null) {
						list = new System.Collections.Generic.List<data.PBLootReward>();
					}
					// Captured so the do-while keeps reading adjacent field-3 entries. A field-3
					// entry that arrives after some other field starts a new run through the outer
					// loop.
					int fieldNumber = reader.FieldNumber;
					do {
						System.Collections.Generic.List<data.PBLootReward> target = list;
						ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing null makes ReadPBLootReward build a new reward for each element
						// rather than merging into an earlier one.
						data.PBLootReward pBLootReward = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(null, reader);
						// Each element's sub-item must be closed before TryReadFieldHeader looks
						// for the next header, or the reader would still be inside the nested
						// reward.
						ProtoBuf.ProtoReader.EndSubItem(value, reader);
						target.Add(pBLootReward);
					} while (reader.TryReadFieldHeader(fieldNumber));
				} else {
					if (obj == null) {
						protocol.GCSeriesInnsummonAck instance = new protocol.GCSeriesInnsummonAck();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					((protocol.GCSeriesInnsummonAck)obj).id = reader.ReadUInt32();
				}
			} else {
				if (obj == null) {
					protocol.GCSeriesInnsummonAck instance = new protocol.GCSeriesInnsummonAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSeriesInnsummonAck)obj).err_code = reader.ReadUInt32();
			}
		}
		if (obj == null) {
			protocol.GCSeriesInnsummonAck instance = new protocol.GCSeriesInnsummonAck();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Same single-field layout as WriteGCSendMessageAck: err_code as varint field 1 when non-zero,
	/// then extension data.
	/// </summary>
	protected static void WriteGCSetFightWarriorAck(object obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(protocol.GCSetFightWarriorAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetFightWarriorAck), obj.GetType());
		}
		protocol.GCSetFightWarriorAck message = obj as protocol.GCSetFightWarriorAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field 1 fills err_code and continues; every other field number reaches AppendExtensionData
	/// at the bottom of the loop.
	/// </summary>
	protected static object ReadGCSetFightWarriorAck(object obj, ProtoBuf.ProtoReader reader) {
		int num;
		while (0 < (num = reader.ReadFieldHeader())) {
			if (num != 1) {
			} else {
				if (obj == null) {
					protocol.GCSetFightWarriorAck instance = new protocol.GCSetFightWarriorAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSetFightWarriorAck)obj).err_code = reader.ReadUInt32();
				continue;
			}
			if (obj == null) {
				protocol.GCSetFightWarriorAck instance = new protocol.GCSetFightWarriorAck();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null) {
			protocol.GCSetFightWarriorAck instance = new protocol.GCSetFightWarriorAck();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes err_code as field 1 only when it is non-zero, then appends any stored extension data.
	/// </summary>
	protected static void WriteGCSetFiveElementWarriorAck(object obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(protocol.GCSetFiveElementWarriorAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetFiveElementWarriorAck), obj.GetType());
		}
		protocol.GCSetFiveElementWarriorAck message = obj as protocol.GCSetFiveElementWarriorAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Follows the same lazy-creation and extension-data rules as the other single-field readers in
	/// this class.
	/// </summary>
	protected static object ReadGCSetFiveElementWarriorAck(object obj, ProtoBuf.ProtoReader reader) {
		int num;
		while (0 < (num = reader.ReadFieldHeader())) {
			if (num != 1) {
			} else {
				if (obj == null) {
					protocol.GCSetFiveElementWarriorAck instance = new protocol.GCSetFiveElementWarriorAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSetFiveElementWarriorAck)obj).err_code = reader.ReadUInt32();
				continue;
			}
			if (obj == null) {
				protocol.GCSetFiveElementWarriorAck instance = new protocol.GCSetFiveElementWarriorAck();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null) {
			protocol.GCSetFiveElementWarriorAck instance = new protocol.GCSetFiveElementWarriorAck();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Type check, optional err_code in field 1, then extension data; a message with err_code 0 and
	/// no extensions writes zero bytes.
	/// </summary>
	protected static void WriteGCSetGameSettingAck(object obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(protocol.GCSetGameSettingAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetGameSettingAck), obj.GetType());
		}
		protocol.GCSetGameSettingAck message = obj as protocol.GCSetGameSettingAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Empty input skips the loop and returns a new GCSetGameSettingAck from the fallback at the
	/// end.
	/// </summary>
	protected static object ReadGCSetGameSettingAck(object obj, ProtoBuf.ProtoReader reader) {
		int num;
		while (0 < (num = reader.ReadFieldHeader())) {
			if (num != 1) {
			} else {
				if (obj == null) {
					protocol.GCSetGameSettingAck instance = new protocol.GCSetGameSettingAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSetGameSettingAck)obj).err_code = reader.ReadUInt32();
				continue;
			}
			if (obj == null) {
				protocol.GCSetGameSettingAck instance = new protocol.GCSetGameSettingAck();
				ProtoBuf.ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null) {
			protocol.GCSetGameSettingAck instance = new protocol.GCSetGameSettingAck();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Field 1 is err_code and field 2 is pos, and each is written only when non-zero. For err_code
	/// 0 and pos 5 the output is just header 0x10 followed by 05.
	/// </summary>
	protected static void WriteGCSetRelyOnCardAck(object obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(protocol.GCSetRelyOnCardAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetRelyOnCardAck), obj.GetType());
		}
		protocol.GCSetRelyOnCardAck message = obj as protocol.GCSetRelyOnCardAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, writer);
		}
		uint pos = message.pos;
		if (pos != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(pos, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field 2 goes to pos and field 1 to err_code; the two nested tests send other numbers to
	/// extension data.
	/// </summary>
	protected static object ReadGCSetRelyOnCardAck(object obj, ProtoBuf.ProtoReader reader) {
		int num;
		while (0 < (num = reader.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (obj == null) {
						protocol.GCSetRelyOnCardAck instance = new protocol.GCSetRelyOnCardAck();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					continue;
				}
				if (obj == null) {
					protocol.GCSetRelyOnCardAck instance = new protocol.GCSetRelyOnCardAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSetRelyOnCardAck)obj).pos = reader.ReadUInt32();
			} else {
				if (obj == null) {
					protocol.GCSetRelyOnCardAck instance = new protocol.GCSetRelyOnCardAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSetRelyOnCardAck)obj).err_code = reader.ReadUInt32();
			}
		}
		if (obj == null) {
			protocol.GCSetRelyOnCardAck instance = new protocol.GCSetRelyOnCardAck();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes err_code and then two optional nested messages, consecrate as field 2 and loot_reward
	/// as field 3, each framed as its own length-prefixed sub-item.
	/// </summary>
	protected static void WriteGCSignInAck(object obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(protocol.GCSignInAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSignInAck), obj.GetType());
		}
		protocol.GCSignInAck message = obj as protocol.GCSignInAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, writer);
		}
		// A null consecrate is left out entirely, while a non-null but empty one still writes a
		// field-2 header with a zero length.
		data.PBConsecrate consecrate = message.consecrate;
		if (consecrate != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(consecrate, writer);
			EmpriseSerializer.WritePBConsecrate(consecrate, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		data.PBLootReward loot_reward = message.loot_reward;
		if (loot_reward != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(loot_reward, writer);
			EmpriseSerializer.WritePBLootReward(loot_reward, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Reads err_code as a varint and merges the two nested messages into any instances that the
	/// target object already holds.
	/// </summary>
	protected static object ReadGCSignInAck(object obj, ProtoBuf.ProtoReader reader) {
		int num;
		while (0 < (num = reader.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (obj == null) {
							protocol.GCSignInAck instance = new protocol.GCSignInAck();
							ProtoBuf.ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
						continue;
					}
					if (obj == null) {
						protocol.GCSignInAck instance = new protocol.GCSignInAck();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					// owner keeps the target object so the merged sub-message can be stored back
					// on it after the nested read.
					object owner = obj;
					data.PBLootReward loot_reward = ((protocol.GCSignInAck)obj).loot_reward;
					ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The current loot_reward is passed in, so a second field-3 sub-item merges
					// into the reward read from the first instead of replacing it.
					data.PBLootReward pBLootReward = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(loot_reward, reader);
					ProtoBuf.ProtoReader.EndSubItem(value, reader);
					// The field is only assigned when the nested read returns an instance, so an
					// existing value is never overwritten with null.
					if (pBLootReward != null) {
						((protocol.GCSignInAck)owner).loot_reward = pBLootReward;
					}
				} else {
					if (obj == null) {
						protocol.GCSignInAck instance = new protocol.GCSignInAck();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					object owner = obj;
					data.PBConsecrate consecrate = ((protocol.GCSignInAck)obj).consecrate;
					ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(reader);
					// As with loot_reward, the existing consecrate is passed in so repeated
					// field-2 occurrences merge into a single object.
					data.PBConsecrate pBConsecrate = (data.PBConsecrate)EmpriseSerializer.ReadPBConsecrate(consecrate, reader);
					ProtoBuf.ProtoReader.EndSubItem(value, reader);
					if (pBConsecrate != null) {
						((protocol.GCSignInAck)owner).consecrate = pBConsecrate;
					}
				}
			} else {
				if (obj == null) {
					protocol.GCSignInAck instance = new protocol.GCSignInAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSignInAck)obj).err_code = reader.ReadUInt32();
			}
		}
		if (obj == null) {
			protocol.GCSignInAck instance = new protocol.GCSignInAck();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Same as WriteGCSignInAck without the loot reward: err_code as field 1 and the optional
	/// consecrate sub-message as field 2.
	/// </summary>
	protected static void WriteGCSignInRefreshAck(object obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(protocol.GCSignInRefreshAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSignInRefreshAck), obj.GetType());
		}
		protocol.GCSignInRefreshAck message = obj as protocol.GCSignInRefreshAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, writer);
		}
		data.PBConsecrate consecrate = message.consecrate;
		if (consecrate != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(consecrate, writer);
			EmpriseSerializer.WritePBConsecrate(consecrate, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field 1 sets err_code and field 2 merges into consecrate, and all other numbers are kept as
	/// extension data.
	/// </summary>
	protected static object ReadGCSignInRefreshAck(object obj, ProtoBuf.ProtoReader reader) {
		int num;
		while (0 < (num = reader.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (obj == null) {
						protocol.GCSignInRefreshAck instance = new protocol.GCSignInRefreshAck();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					continue;
				}
				if (obj == null) {
					protocol.GCSignInRefreshAck instance = new protocol.GCSignInRefreshAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				object owner = obj;
				// The existing consecrate is read first so ReadPBConsecrate can merge the incoming
				// sub-item into it.
				data.PBConsecrate consecrate = ((protocol.GCSignInRefreshAck)obj).consecrate;
				ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(reader);
				data.PBConsecrate pBConsecrate = (data.PBConsecrate)EmpriseSerializer.ReadPBConsecrate(consecrate, reader);
				ProtoBuf.ProtoReader.EndSubItem(value, reader);
				// An assignment only happens on a non-null result, which keeps the earlier
				// consecrate when the nested read returns none.
				if (pBConsecrate != null) {
					((protocol.GCSignInRefreshAck)owner).consecrate = pBConsecrate;
				}
			} else {
				if (obj == null) {
					protocol.GCSignInRefreshAck instance = new protocol.GCSignInRefreshAck();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSignInRefreshAck)obj).err_code = reader.ReadUInt32();
			}
		}
		if (obj == null) {
			protocol.GCSignInRefreshAck instance = new protocol.GCSignInRefreshAck();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes warrior as field 1, the skill sub-message as field 2 and pos as field 3, in
	/// field-number order, with zero integers and a null skill left out.
	/// </summary>
	protected static void WriteGCSkillSlotsAddSkillNtf(object obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(protocol.GCSkillSlotsAddSkillNtf)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSkillSlotsAddSkillNtf), obj.GetType());
		}
		protocol.GCSkillSlotsAddSkillNtf message = obj as protocol.GCSkillSlotsAddSkillNtf;
		// The local warriorID holds message.warrior; a zero value writes nothing for field 1.
		uint warriorID = message.warrior;
		if (warriorID != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(warriorID, writer);
		}
		data.PBSkill skill = message.skill;
		if (skill != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(skill, writer);
			EmpriseSerializer.WritePBSkill(skill, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// pos is written after the nested skill because fields go out in ascending number order. A
		// pos of 0 is left out, so a reader cannot tell it apart from an absent field.
		uint pos = message.pos;
		if (pos != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(pos, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
	/// <summary>
	/// Field 1 goes to warrior, field 2 merges into skill through ReadPBSkill, field 3 goes to pos,
	/// and any other number goes to extension data.
	/// </summary>
	protected static object ReadGCSkillSlotsAddSkillNtf(object obj, ProtoBuf.ProtoReader reader) {
		int num;
		while (0 < (num = reader.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (obj == null) {
							protocol.GCSkillSlotsAddSkillNtf instance = new protocol.GCSkillSlotsAddSkillNtf();
							ProtoBuf.ProtoReader.NoteObject(instance, reader);
							obj = instance;
						}
						reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
						continue;
					}
					if (obj == null) {
						protocol.GCSkillSlotsAddSkillNtf instance = new protocol.GCSkillSlotsAddSkillNtf();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					((protocol.GCSkillSlotsAddSkillNtf)obj).pos = reader.ReadUInt32();
				} else {
					if (obj == null) {
						protocol.GCSkillSlotsAddSkillNtf instance = new protocol.GCSkillSlotsAddSkillNtf();
						ProtoBuf.ProtoReader.NoteObject(instance, reader);
						obj = instance;
					}
					object owner = obj;
					data.PBSkill skill = ((protocol.GCSkillSlotsAddSkillNtf)obj).skill;
					ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The current skill is passed so repeated field-2 sub-items merge into it, and
					// the result is stored through owner only when it is not null.
					data.PBSkill pBSkill = (data.PBSkill)EmpriseSerializer.ReadPBSkill(skill, reader);
					ProtoBuf.ProtoReader.EndSubItem(value, reader);
					if (pBSkill != null) {
						((protocol.GCSkillSlotsAddSkillNtf)owner).skill = pBSkill;
					}
				}
			} else {
				if (obj == null) {
					protocol.GCSkillSlotsAddSkillNtf instance = new protocol.GCSkillSlotsAddSkillNtf();
					ProtoBuf.ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((protocol.GCSkillSlotsAddSkillNtf)obj).warrior = reader.ReadUInt32();
			}
		}
		// An empty message still yields a new GCSkillSlotsAddSkillNtf, so the caller never
		// receives null.
		if (obj == null) {
			protocol.GCSkillSlotsAddSkillNtf instance = new protocol.GCSkillSlotsAddSkillNtf();
			ProtoBuf.ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes warrior as varint field 1 and the optional id as a nested PBUniqueId in field 2, then
	/// any stored extension data.
	/// </summary>
	protected static void WriteGCSkillSlotsDelSkillNtf(object obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(protocol.GCSkillSlotsDelSkillNtf)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSkillSlotsDelSkillNtf), obj.GetType());
		}
		protocol.GCSkillSlotsDelSkillNtf message = obj as protocol.GCSkillSlotsDelSkillNtf;
		uint warriorID = message.warrior;
		if (warriorID != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(warriorID, writer);
		}
		// A null id writes no field-2 header at all, while a non-null id is always framed as a
		// length-prefixed sub-item, even when WritePBUniqueId writes no bytes for it.
		data.PBUniqueId id = message.id;
		if (id != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(id, writer);
			EmpriseSerializer.WritePBUniqueId(id, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}
}
