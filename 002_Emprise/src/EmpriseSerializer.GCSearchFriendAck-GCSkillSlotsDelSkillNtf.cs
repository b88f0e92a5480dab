using System;
using ProtoBuf;
public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
	protected static object ReadGCSearchFriendAck(object a, ProtoBuf.ProtoReader b) {
		int num;
		while (0 < (num = b.ReadFieldHeader())) {
			if (num != 1) {
			} else {
				if (a == null) {
					protocol.GCSearchFriendAck instance = new protocol.GCSearchFriendAck();
					// NoteObject registers the new instance with the reader before any field is
					// read, so reference tracking in the reader can resolve to it.
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				// If roles is null, the new list built below is filled but never stored back on
				// the message, so the values read are dropped. When roles is already set, the
				// values are appended to the existing list, so decoding onto a reused instance
				// accumulates entries.
				System.Collections.Generic.List<uint> list = ((protocol.GCSearchFriendAck)a).roles;
				if (list == null) {
					list = new System.Collections.Generic.List<uint>();
				}
				// A non-string wire type means the values arrive unpacked, one field header per
				// value. The loop keeps consuming repeats of the same field number, so consecutive
				// entries land in one pass. The else branch handles the packed form: one
				// length-delimited block of varints. Readers must accept both forms for a repeated
				// scalar.
				if (ProtoBuf.WireType.String != b.WireType) {
					int fieldNumber = b.FieldNumber;
					do {
						list.Add(b.ReadUInt32());
					} while (b.TryReadFieldHeader(fieldNumber));
				} else {
					ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(b);
					// HasSubValue stops at the end of the packed block. An empty block (length 0)
					// adds nothing and still leaves the list present.
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b)) {
						list.Add(b.ReadUInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(value, b);
				}
				continue;
			}
			if (a == null) {
				protocol.GCSearchFriendAck instance = new protocol.GCSearchFriendAck();
				ProtoBuf.ProtoReader.NoteObject(instance, b);
				a = instance;
			}
			// Unknown field numbers are kept as extension data rather than skipped. Writers append
			// them back through AppendExtensionData, so fields this build does not know survive a
			// read-then-write round trip.
			b.AppendExtensionData((ProtoBuf.IExtensible)a);
		}
		// An empty payload (no field headers) still yields a default instance, never null. Callers
		// can rely on a non-null result with all fields at their defaults.
		if (a == null) {
			protocol.GCSearchFriendAck instance = new protocol.GCSearchFriendAck();
			ProtoBuf.ProtoReader.NoteObject(instance, b);
			a = instance;
		}
		return a;
	}
	protected static void WriteGCSelltemAck(object a, ProtoBuf.ProtoWriter b) {
		// The exact type is required, not just assignability. A subclass instance throws here
		// instead of being written with only the base fields.
		if (a.GetType() != typeof(protocol.GCSelltemAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSelltemAck), a.GetType());
		}
		// The type check above guarantees this cast succeeds, so message is never null past this
		// point.
		protocol.GCSelltemAck message = a as protocol.GCSelltemAck;
		uint err_code = message.err_code;
		// Zero is the default for uint fields, so a zero value is omitted from the wire entirely.
		// A reader that sees no field 1 leaves err_code at 0, which makes "absent" and "0"
		// indistinguishable by design.
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, b);
		}
		uint coin = message.coin;
		if (coin != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(coin, b);
		}
		// Extension data is written after all known fields, so unknown fields from an earlier read
		// come out at the end of the message.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, b);
	}
	protected static object ReadGCSelltemAck(object a, ProtoBuf.ProtoReader b) {
		int num;
		while (0 < (num = b.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (a == null) {
						protocol.GCSelltemAck instance = new protocol.GCSelltemAck();
						ProtoBuf.ProtoReader.NoteObject(instance, b);
						a = instance;
					}
					b.AppendExtensionData((ProtoBuf.IExtensible)a);
					continue;
				}
				if (a == null) {
					protocol.GCSelltemAck instance = new protocol.GCSelltemAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSelltemAck)a).coin = b.ReadUInt32();
			} else {
				if (a == null) {
					protocol.GCSelltemAck instance = new protocol.GCSelltemAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSelltemAck)a).err_code = b.ReadUInt32();
			}
		}
		if (a == null) {
			protocol.GCSelltemAck instance = new protocol.GCSelltemAck();
			ProtoBuf.ProtoReader.NoteObject(instance, b);
			a = instance;
		}
		return a;
	}
	protected static void WriteGCSendMessageAck(object a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(protocol.GCSendMessageAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSendMessageAck), a.GetType());
		}
		protocol.GCSendMessageAck message = a as protocol.GCSendMessageAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, b);
	}
	protected static object ReadGCSendMessageAck(object a, ProtoBuf.ProtoReader b) {
		int num;
		while (0 < (num = b.ReadFieldHeader())) {
			if (num != 1) {
			} else {
				if (a == null) {
					protocol.GCSendMessageAck instance = new protocol.GCSendMessageAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSendMessageAck)a).err_code = b.ReadUInt32();
				continue;
			}
			if (a == null) {
				protocol.GCSendMessageAck instance = new protocol.GCSendMessageAck();
				ProtoBuf.ProtoReader.NoteObject(instance, b);
				a = instance;
			}
			b.AppendExtensionData((ProtoBuf.IExtensible)a);
		}
		if (a == null) {
			protocol.GCSendMessageAck instance = new protocol.GCSendMessageAck();
			ProtoBuf.ProtoReader.NoteObject(instance, b);
			a = instance;
		}
		return a;
	}
	protected static void WriteGCSeriesInnsummonAck(object a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(protocol.GCSeriesInnsummonAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSeriesInnsummonAck), a.GetType());
		}
		protocol.GCSeriesInnsummonAck message = a as protocol.GCSeriesInnsummonAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, b);
		}
		uint id = message.id;
		if (id != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(id, b);
		}
		if (message.reward != null) {
			// Each reward is written as its own length-delimited field 3 entry, never packed,
			// because messages cannot use packed encoding. If reward is null, or an empty list,
			// nothing is written, and a reader then sees no rewards.
			foreach (data.PBLootReward current in message.reward) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, b);
				EmpriseSerializer.WritePBLootReward(current, b);
				ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, b);
	}
	protected static object ReadGCSeriesInnsummonAck(object a, ProtoBuf.ProtoReader b) {
		int num;
		while (0 < (num = b.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (a == null) {
							protocol.GCSeriesInnsummonAck instance = new protocol.GCSeriesInnsummonAck();
							ProtoBuf.ProtoReader.NoteObject(instance, b);
							a = instance;
						}
						b.AppendExtensionData((ProtoBuf.IExtensible)a);
						continue;
					}
					if (a == null) {
						protocol.GCSeriesInnsummonAck instance = new protocol.GCSeriesInnsummonAck();
						ProtoBuf.ProtoReader.NoteObject(instance, b);
						a = instance;
					}
					// If reward is null, the built list is filled but never assigned back to the
					// message, so the decoded rewards are discarded. When reward already holds a
					// list, the new entries are appended to it.
					System.Collections.Generic.List<data.PBLootReward> list = ((protocol.GCSeriesInnsummonAck)a).reward;
					if (list == null) {
						list = new System.Collections.Generic.List<data.PBLootReward>();
					}
					// Repeated message entries for field 3 are consumed in one loop as long as the
					// next header has the same field number. Entries separated by other fields are
					// handled on later passes of the outer loop.
					int fieldNumber = b.FieldNumber;
					do {
						System.Collections.Generic.List<data.PBLootReward> target = list;
						ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(b);
						// Each entry is read into a fresh object (null target), so every field 3
						// occurrence becomes a separate list element rather than merging into the
						// previous one.
						data.PBLootReward pBLootReward = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(null, b);
						ProtoBuf.ProtoReader.EndSubItem(value, b);
						target.Add(pBLootReward);
					} while (b.TryReadFieldHeader(fieldNumber));
				} else {
					if (a == null) {
						protocol.GCSeriesInnsummonAck instance = new protocol.GCSeriesInnsummonAck();
						ProtoBuf.ProtoReader.NoteObject(instance, b);
						a = instance;
					}
					((protocol.GCSeriesInnsummonAck)a).id = b.ReadUInt32();
				}
			} else {
				if (a == null) {
					protocol.GCSeriesInnsummonAck instance = new protocol.GCSeriesInnsummonAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSeriesInnsummonAck)a).err_code = b.ReadUInt32();
			}
		}
		if (a == null) {
			protocol.GCSeriesInnsummonAck instance = new protocol.GCSeriesInnsummonAck();
			ProtoBuf.ProtoReader.NoteObject(instance, b);
			a = instance;
		}
		return a;
	}
	protected static void WriteGCSetFightWarriorAck(object a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(protocol.GCSetFightWarriorAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetFightWarriorAck), a.GetType());
		}
		protocol.GCSetFightWarriorAck message = a as protocol.GCSetFightWarriorAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, b);
	}
	protected static object ReadGCSetFightWarriorAck(object a, ProtoBuf.ProtoReader b) {
		int num;
		while (0 < (num = b.ReadFieldHeader())) {
			if (num != 1) {
			} else {
				if (a == null) {
					protocol.GCSetFightWarriorAck instance = new protocol.GCSetFightWarriorAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSetFightWarriorAck)a).err_code = b.ReadUInt32();
				continue;
			}
			if (a == null) {
				protocol.GCSetFightWarriorAck instance = new protocol.GCSetFightWarriorAck();
				ProtoBuf.ProtoReader.NoteObject(instance, b);
				a = instance;
			}
			b.AppendExtensionData((ProtoBuf.IExtensible)a);
		}
		if (a == null) {
			protocol.GCSetFightWarriorAck instance = new protocol.GCSetFightWarriorAck();
			ProtoBuf.ProtoReader.NoteObject(instance, b);
			a = instance;
		}
		return a;
	}
	protected static void WriteGCSetFiveElementWarriorAck(object a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(protocol.GCSetFiveElementWarriorAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetFiveElementWarriorAck), a.GetType());
		}
		protocol.GCSetFiveElementWarriorAck message = a as protocol.GCSetFiveElementWarriorAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, b);
	}
	protected static object ReadGCSetFiveElementWarriorAck(object a, ProtoBuf.ProtoReader b) {
		int num;
		while (0 < (num = b.ReadFieldHeader())) {
			if (num != 1) {
			} else {
				if (a == null) {
					protocol.GCSetFiveElementWarriorAck instance = new protocol.GCSetFiveElementWarriorAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSetFiveElementWarriorAck)a).err_code = b.ReadUInt32();
				continue;
			}
			if (a == null) {
				protocol.GCSetFiveElementWarriorAck instance = new protocol.GCSetFiveElementWarriorAck();
				ProtoBuf.ProtoReader.NoteObject(instance, b);
				a = instance;
			}
			b.AppendExtensionData((ProtoBuf.IExtensible)a);
		}
		if (a == null) {
			protocol.GCSetFiveElementWarriorAck instance = new protocol.GCSetFiveElementWarriorAck();
			ProtoBuf.ProtoReader.NoteObject(instance, b);
			a = instance;
		}
		return a;
	}
	protected static void WriteGCSetGameSettingAck(object a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(protocol.GCSetGameSettingAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetGameSettingAck), a.GetType());
		}
		protocol.GCSetGameSettingAck message = a as protocol.GCSetGameSettingAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, b);
	}
	protected static object ReadGCSetGameSettingAck(object a, ProtoBuf.ProtoReader b) {
		int num;
		while (0 < (num = b.ReadFieldHeader())) {
			if (num != 1) {
			} else {
				if (a == null) {
					protocol.GCSetGameSettingAck instance = new protocol.GCSetGameSettingAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSetGameSettingAck)a).err_code = b.ReadUInt32();
				continue;
			}
			if (a == null) {
				protocol.GCSetGameSettingAck instance = new protocol.GCSetGameSettingAck();
				ProtoBuf.ProtoReader.NoteObject(instance, b);
				a = instance;
			}
			b.AppendExtensionData((ProtoBuf.IExtensible)a);
		}
		if (a == null) {
			protocol.GCSetGameSettingAck instance = new protocol.GCSetGameSettingAck();
			ProtoBuf.ProtoReader.NoteObject(instance, b);
			a = instance;
		}
		return a;
	}
	protected static void WriteGCSetRelyOnCardAck(object a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(protocol.GCSetRelyOnCardAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSetRelyOnCardAck), a.GetType());
		}
		protocol.GCSetRelyOnCardAck message = a as protocol.GCSetRelyOnCardAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, b);
		}
		uint pos = message.pos;
		if (pos != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(pos, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, b);
	}
	protected static object ReadGCSetRelyOnCardAck(object a, ProtoBuf.ProtoReader b) {
		int num;
		while (0 < (num = b.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (a == null) {
						protocol.GCSetRelyOnCardAck instance = new protocol.GCSetRelyOnCardAck();
						ProtoBuf.ProtoReader.NoteObject(instance, b);
						a = instance;
					}
					b.AppendExtensionData((ProtoBuf.IExtensible)a);
					continue;
				}
				if (a == null) {
					protocol.GCSetRelyOnCardAck instance = new protocol.GCSetRelyOnCardAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSetRelyOnCardAck)a).pos = b.ReadUInt32();
			} else {
				if (a == null) {
					protocol.GCSetRelyOnCardAck instance = new protocol.GCSetRelyOnCardAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSetRelyOnCardAck)a).err_code = b.ReadUInt32();
			}
		}
		if (a == null) {
			protocol.GCSetRelyOnCardAck instance = new protocol.GCSetRelyOnCardAck();
			ProtoBuf.ProtoReader.NoteObject(instance, b);
			a = instance;
		}
		return a;
	}
	protected static void WriteGCSignInAck(object a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(protocol.GCSignInAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSignInAck), a.GetType());
		}
		protocol.GCSignInAck message = a as protocol.GCSignInAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, b);
		}
		data.PBConsecrate consecrate = message.consecrate;
		// Singular sub-messages are written only when present. A null consecrate produces no field
		// 2, and on read the property stays null rather than becoming an empty object.
		if (consecrate != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			// StartSubItem/EndSubItem bracket the nested write so its length prefix can be emitted
			// for the length-delimited wire type declared in the header.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(consecrate, b);
			EmpriseSerializer.WritePBConsecrate(consecrate, b);
			ProtoBuf.ProtoWriter.EndSubItem(token, b);
		}
		data.PBLootReward loot_reward = message.loot_reward;
		if (loot_reward != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(loot_reward, b);
			EmpriseSerializer.WritePBLootReward(loot_reward, b);
			ProtoBuf.ProtoWriter.EndSubItem(token, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, b);
	}
	protected static object ReadGCSignInAck(object a, ProtoBuf.ProtoReader b) {
		int num;
		while (0 < (num = b.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (a == null) {
							protocol.GCSignInAck instance = new protocol.GCSignInAck();
							ProtoBuf.ProtoReader.NoteObject(instance, b);
							a = instance;
						}
						b.AppendExtensionData((ProtoBuf.IExtensible)a);
						continue;
					}
					if (a == null) {
						protocol.GCSignInAck instance = new protocol.GCSignInAck();
						ProtoBuf.ProtoReader.NoteObject(instance, b);
						a = instance;
					}
					// owner captures the instance before the nested read, and that captured
					// reference is what the result is stored onto.
					object owner = a;
					// The existing sub-message is passed as the merge target. A second field 3
					// occurrence in the same payload therefore merges into the earlier loot_reward
					// instead of replacing it, following protobuf merge rules for singular message
					// fields.
					data.PBLootReward loot_reward = ((protocol.GCSignInAck)a).loot_reward;
					ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(b);
					data.PBLootReward pBLootReward = (data.PBLootReward)EmpriseSerializer.ReadPBLootReward(loot_reward, b);
					ProtoBuf.ProtoReader.EndSubItem(value, b);
					// The result is assigned only when non-null, so an existing value is never
					// cleared by a read.
					if (pBLootReward != null) {
						((protocol.GCSignInAck)owner).loot_reward = pBLootReward;
					}
				} else {
					if (a == null) {
						protocol.GCSignInAck instance = new protocol.GCSignInAck();
						ProtoBuf.ProtoReader.NoteObject(instance, b);
						a = instance;
					}
					object owner = a;
					data.PBConsecrate consecrate = ((protocol.GCSignInAck)a).consecrate;
					ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(b);
					data.PBConsecrate pBConsecrate = (data.PBConsecrate)EmpriseSerializer.ReadPBConsecrate(consecrate, b);
					ProtoBuf.ProtoReader.EndSubItem(value, b);
					if (pBConsecrate != null) {
						((protocol.GCSignInAck)owner).consecrate = pBConsecrate;
					}
				}
			} else {
				if (a == null) {
					protocol.GCSignInAck instance = new protocol.GCSignInAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSignInAck)a).err_code = b.ReadUInt32();
			}
		}
		if (a == null) {
			protocol.GCSignInAck instance = new protocol.GCSignInAck();
			ProtoBuf.ProtoReader.NoteObject(instance, b);
			a = instance;
		}
		return a;
	}
	protected static void WriteGCSignInRefreshAck(object a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(protocol.GCSignInRefreshAck)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSignInRefreshAck), a.GetType());
		}
		protocol.GCSignInRefreshAck message = a as protocol.GCSignInRefreshAck;
		uint err_code = message.err_code;
		if (err_code != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(err_code, b);
		}
		data.PBConsecrate consecrate = message.consecrate;
		if (consecrate != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(consecrate, b);
			EmpriseSerializer.WritePBConsecrate(consecrate, b);
			ProtoBuf.ProtoWriter.EndSubItem(token, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, b);
	}
	protected static object ReadGCSignInRefreshAck(object a, ProtoBuf.ProtoReader b) {
		int num;
		while (0 < (num = b.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (a == null) {
						protocol.GCSignInRefreshAck instance = new protocol.GCSignInRefreshAck();
						ProtoBuf.ProtoReader.NoteObject(instance, b);
						a = instance;
					}
					b.AppendExtensionData((ProtoBuf.IExtensible)a);
					continue;
				}
				if (a == null) {
					protocol.GCSignInRefreshAck instance = new protocol.GCSignInRefreshAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				object owner = a;
				// As with GCSignInAck, a repeated field 2 merges into the consecrate already read
				// rather than replacing it.
				data.PBConsecrate consecrate = ((protocol.GCSignInRefreshAck)a).consecrate;
				ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(b);
				data.PBConsecrate pBConsecrate = (data.PBConsecrate)EmpriseSerializer.ReadPBConsecrate(consecrate, b);
				ProtoBuf.ProtoReader.EndSubItem(value, b);
				if (pBConsecrate != null) {
					((protocol.GCSignInRefreshAck)owner).consecrate = pBConsecrate;
				}
			} else {
				if (a == null) {
					protocol.GCSignInRefreshAck instance = new protocol.GCSignInRefreshAck();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSignInRefreshAck)a).err_code = b.ReadUInt32();
			}
		}
		if (a == null) {
			protocol.GCSignInRefreshAck instance = new protocol.GCSignInRefreshAck();
			ProtoBuf.ProtoReader.NoteObject(instance, b);
			a = instance;
		}
		return a;
	}
	protected static void WriteGCSkillSlotsAddSkillNtf(object a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(protocol.GCSkillSlotsAddSkillNtf)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSkillSlotsAddSkillNtf), a.GetType());
		}
		protocol.GCSkillSlotsAddSkillNtf message = a as protocol.GCSkillSlotsAddSkillNtf;
		// The wire field is named by number only. The local is named warriorID, but it is the
		// warrior property written as field 1, and it is omitted when 0.
		uint warriorID = message.warrior;
		if (warriorID != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(warriorID, b);
		}
		data.PBSkill skill = message.skill;
		if (skill != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(skill, b);
			EmpriseSerializer.WritePBSkill(skill, b);
			ProtoBuf.ProtoWriter.EndSubItem(token, b);
		}
		// pos is written as field 3 after the skill sub-message. The order here matches
		// field-number order, but readers accept any order.
		uint pos = message.pos;
		if (pos != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(pos, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, b);
	}
	protected static object ReadGCSkillSlotsAddSkillNtf(object a, ProtoBuf.ProtoReader b) {
		int num;
		while (0 < (num = b.ReadFieldHeader())) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (a == null) {
							protocol.GCSkillSlotsAddSkillNtf instance = new protocol.GCSkillSlotsAddSkillNtf();
							ProtoBuf.ProtoReader.NoteObject(instance, b);
							a = instance;
						}
						b.AppendExtensionData((ProtoBuf.IExtensible)a);
						continue;
					}
					if (a == null) {
						protocol.GCSkillSlotsAddSkillNtf instance = new protocol.GCSkillSlotsAddSkillNtf();
						ProtoBuf.ProtoReader.NoteObject(instance, b);
						a = instance;
					}
					((protocol.GCSkillSlotsAddSkillNtf)a).pos = b.ReadUInt32();
				} else {
					if (a == null) {
						protocol.GCSkillSlotsAddSkillNtf instance = new protocol.GCSkillSlotsAddSkillNtf();
						ProtoBuf.ProtoReader.NoteObject(instance, b);
						a = instance;
					}
					object owner = a;
					// Passing the current skill lets repeated field 2 occurrences merge into one
					// PBSkill. A null existing skill makes the reader create a fresh one.
					data.PBSkill skill = ((protocol.GCSkillSlotsAddSkillNtf)a).skill;
					ProtoBuf.SubItemToken value = ProtoBuf.ProtoReader.StartSubItem(b);
					data.PBSkill pBSkill = (data.PBSkill)EmpriseSerializer.ReadPBSkill(skill, b);
					ProtoBuf.ProtoReader.EndSubItem(value, b);
					if (pBSkill != null) {
						((protocol.GCSkillSlotsAddSkillNtf)owner).skill = pBSkill;
					}
				}
			} else {
				if (a == null) {
					protocol.GCSkillSlotsAddSkillNtf instance = new protocol.GCSkillSlotsAddSkillNtf();
					ProtoBuf.ProtoReader.NoteObject(instance, b);
					a = instance;
				}
				((protocol.GCSkillSlotsAddSkillNtf)a).warrior = b.ReadUInt32();
			}
		}
		if (a == null) {
			protocol.GCSkillSlotsAddSkillNtf instance = new protocol.GCSkillSlotsAddSkillNtf();
			ProtoBuf.ProtoReader.NoteObject(instance, b);
			a = instance;
		}
		return a;
	}
	protected static void WriteGCSkillSlotsDelSkillNtf(object a, ProtoBuf.ProtoWriter b) {
		if (a.GetType() != typeof(protocol.GCSkillSlotsDelSkillNtf)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCSkillSlotsDelSkillNtf), a.GetType());
		}
		protocol.GCSkillSlotsDelSkillNtf message = a as protocol.GCSkillSlotsDelSkillNtf;
		uint warriorID = message.warrior;
		if (warriorID != 0u) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(warriorID, b);
		}
		// id is a sub-message here (PBUniqueId, field 2), not a uint as in GCSeriesInnsummonAck. A
		// null id is simply not written.
		data.PBUniqueId id = message.id;
		if (id != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(id, b);
			EmpriseSerializer.WritePBUniqueId(id, b);
			ProtoBuf.ProtoWriter.EndSubItem(token, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, b);
	}
}
