/*
 * Serialization routines for several game-data message types, written against protobuf-net's
 * ProtoReader and ProtoWriter as part of the EmpriseSerializer type model. Each Write method
 * accepts only its exact message type, emits each set field with its field number and wire type,
 * and calls the matching Write method for nested messages inside a StartSubItem/EndSubItem pair.
 * Each Read method loops over incoming field headers, dispatches on the field number, creates its
 * target object when the first field arrives, and calls the matching Read method for nested
 * messages. Unrecognized fields are kept as extension data on read, and the Write side appends
 * that data after the known fields.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class EmpriseSerializer : TypeModel {
	/// <summary>
	/// Reads a formation message, merging into value when one is passed and creating a new instance
	/// otherwise. Fields 1 and 4 merge into their existing sub-messages, fields 2 and 3 read runs
	/// of card positions, field 20 reads unsigned skill orders, and any other field number is kept
	/// as extension data.
	/// </summary>
	protected static object ReadPBFormation(object value, ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Each branch below ends with continue, so exactly one handler runs per header.
		while ((field = reader.ReadFieldHeader ()) > 0) {
			if (field != 1) {
			} else {
				// The instance is created only once a field actually arrives, and NoteObject
				// registers it with the reader for protobuf-net's reference tracking. The block
				// repeats in every branch because any field number may come first.
				if (value == null) {
					data.PBFormation created = new data.PBFormation ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				object target = value;
				// The current hero is handed to the nested reader, so a second field-1 record
				// merges into the existing sub-message rather than starting from scratch.
				data.PBHeroWarriorFormationPosition hero = ((data.PBFormation)value).hero;
				// StartSubItem reads the length prefix and limits the nested read to that many
				// bytes, and EndSubItem checks that the nested read stopped exactly at that
				// boundary. The two calls must stay paired around the nested read.
				SubItemToken token = ProtoReader.StartSubItem (reader);
				data.PBHeroWarriorFormationPosition result =
					(data.PBHeroWarriorFormationPosition)EmpriseSerializer.ReadPBHeroWarriorFormationPosition (hero, reader);
				ProtoReader.EndSubItem (token, reader);
				// A null result leaves the existing hero in place.
				if ((object)result != null) {
					((data.PBFormation)target).hero = result;
				} else {
				}
				continue;
			}
			if (field != 2) {
			} else {
				if (value == null) {
					data.PBFormation created = new data.PBFormation ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				List<data.PBCardWarriorFormationPosition> list = ((data.PBFormation)value).fight_cards;
				if (list == null) {
					list = new List<data.PBCardWarriorFormationPosition> ();
				}
				// The field number is captured so the do-while can keep consuming consecutive
				// records with the same number. TryReadFieldHeader advances only when the next
				// header matches. For example, three back-to-back field-2 records are added in one
				// pass, while a following field-3 header is left for the outer loop.
				int fieldNumber = reader.FieldNumber;
				do {
					List<data.PBCardWarriorFormationPosition> target = list;
					SubItemToken token = ProtoReader.StartSubItem (reader);
					data.PBCardWarriorFormationPosition item =
						(data.PBCardWarriorFormationPosition)EmpriseSerializer.ReadPBCardWarriorFormationPosition (null, reader);
					ProtoReader.EndSubItem (token, reader);
					target.Add (item);
					continue;
				} while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (field != 3) {
			} else {
				if (value == null) {
					data.PBFormation created = new data.PBFormation ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				// Handled exactly like field 2, except that the positions go into
				// five_element_cards.
				List<data.PBCardWarriorFormationPosition> list = ((data.PBFormation)value).five_element_cards;
				if (list == null) {
					list = new List<data.PBCardWarriorFormationPosition> ();
				}
				int fieldNumber = reader.FieldNumber;
				do {
					List<data.PBCardWarriorFormationPosition> target = list;
					SubItemToken token = ProtoReader.StartSubItem (reader);
					data.PBCardWarriorFormationPosition item =
						(data.PBCardWarriorFormationPosition)EmpriseSerializer.ReadPBCardWarriorFormationPosition (null, reader);
					ProtoReader.EndSubItem (token, reader);
					target.Add (item);
					continue;
				} while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (field != 4) {
			} else {
				if (value == null) {
					data.PBFormation created = new data.PBFormation ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				object target = value;
				// As with field 1, the existing formbook id is passed in to be merged into, and it
				// is replaced only by a non-null result.
				data.PBUniqueId formbookId = ((data.PBFormation)value).formbook_id;
				SubItemToken token = ProtoReader.StartSubItem (reader);
				data.PBUniqueId result =
					(data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId (formbookId, reader);
				ProtoReader.EndSubItem (token, reader);
				if ((object)result != null) {
					((data.PBFormation)target).formbook_id = result;
				} else {
				}
				continue;
			}
			if (field != 20) {
			} else {
				if (value == null) {
					data.PBFormation created = new data.PBFormation ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				List<uint> orders = ((data.PBFormation)value).strategy_skill_orders;
				if (orders == null) {
					orders = new List<uint> ();
				}
				// Repeated uints may arrive packed or unpacked. Wire type 2 means packed: one
				// length-delimited block of varints, read until HasSubValue reports the block is
				// used up. Any other wire type is read as one varint per header. For example, a
				// packed field 20 starts with tag (20 << 3) | 2 = 162, encoded as the varint bytes
				// 0xA2 0x01.
				if (reader.WireType != (ProtoBuf.WireType)2) {
					int fieldNumber = reader.FieldNumber;
					do {
						orders.Add (reader.ReadUInt32 ());
					} while (reader.TryReadFieldHeader(fieldNumber));
				} else {
					SubItemToken token = ProtoReader.StartSubItem (reader);
					while (ProtoReader.HasSubValue ((WireType)0, reader)) {
						orders.Add (reader.ReadUInt32 ());
					}
					ProtoReader.EndSubItem (token, reader);
				}
				continue;
			}
			// Only a field number that matched no branch reaches this point. Its raw bytes are
			// copied into the object's extension data, which requires the message type to
			// implement IExtensible.
			if (value == null) {
				data.PBFormation created = new data.PBFormation ();
				ProtoReader.NoteObject ((object)created, reader);
				value = created;
			}
			reader.AppendExtensionData ((IExtensible)value);
		}
		// An empty message yields no headers, so a default instance is built here. This means the
		// method never returns null.
		if (value == null) {
			data.PBFormation created = new data.PBFormation ();
			ProtoReader.NoteObject ((object)created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Writes an id/level pair. Only the exact type is accepted; a subclass triggers
	/// ThrowUnexpectedSubtype, because this routine writes only this type's fields.
	/// </summary>
	protected static void WritePBFormationInfo(object value, ProtoWriter writer) {
		if ((object)value.GetType () != (object)typeof(data.PBFormationInfo)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(data.PBFormationInfo), value.GetType ());
		}
		data.PBFormationInfo message = value as data.PBFormationInfo;
		uint id = message.id;
		// Zero is the protobuf default and is omitted. For example, id = 5 and level = 0 writes
		// only tag 0x08 ((1 << 3) | 0) followed by varint 0x05, and reading that back leaves level
		// at 0.
		if (id != 0u) {
			ProtoWriter.WriteFieldHeader (1, (WireType)0, writer);
			ProtoWriter.WriteUInt32 (id, writer);
		} else {
		}
		uint level = message.level;
		if (level != 0u) {
			ProtoWriter.WriteFieldHeader (2, (WireType)0, writer);
			ProtoWriter.WriteUInt32 (level, writer);
		} else {
		}
		// Extension data captured by the Read method is written after the known fields, so fields
		// this code does not know about are passed through.
		ProtoWriter.AppendExtensionData ((IExtensible)message, writer);
	}
	/// <summary>
	/// Reads fields 1 and 2 as varint uints. A repeated field number simply overwrites the earlier
	/// value; everything else goes to extension data.
	/// </summary>
	protected static object ReadPBFormationInfo(object value, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader ()) > 0) {
			if (field != 1) {
			} else {
				if (value == null) {
					data.PBFormationInfo created = new data.PBFormationInfo ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				((data.PBFormationInfo)value).id = reader.ReadUInt32 ();
				continue;
			}
			if (field != 2) {
			} else {
				if (value == null) {
					data.PBFormationInfo created = new data.PBFormationInfo ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				((data.PBFormationInfo)value).level = reader.ReadUInt32 ();
				continue;
			}
			if (value == null) {
				data.PBFormationInfo created = new data.PBFormationInfo ();
				ProtoReader.NoteObject ((object)created, reader);
				value = created;
			}
			reader.AppendExtensionData ((IExtensible)value);
		}
		if (value == null) {
			data.PBFormationInfo created = new data.PBFormationInfo ();
			ProtoReader.NoteObject ((object)created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Each info is written as its own field-1 record with wire type 2. StartSubItem opens the
	/// length-prefixed region and EndSubItem closes it once the nested bytes are written, so the
	/// nested Write call must sit between them.
	/// </summary>
	protected static void WritePBFormationInfos(object value, ProtoWriter writer) {
		if ((object)value.GetType () != (object)typeof(data.PBFormationInfos)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(data.PBFormationInfos), value.GetType ());
		}
		data.PBFormationInfos message = value as data.PBFormationInfos;
		List<data.PBFormationInfo> infos = message.infos;
		// A null list writes nothing, the same as an empty one, so a reader cannot tell the two
		// apart.
		if (infos != null) {
			List<data.PBFormationInfo> list = infos;
			foreach (data.PBFormationInfo info in list) {
				ProtoWriter.WriteFieldHeader (1, (WireType)2, writer);
				SubItemToken token = ProtoWriter.StartSubItem ((object)info, writer);
				EmpriseSerializer.WritePBFormationInfo (info, writer);
				ProtoWriter.EndSubItem (token, writer);
			}
		}
		uint selected = message.selected;
		// A selected value of 0 is omitted, like the other zero scalars.
		if (selected != 0u) {
			ProtoWriter.WriteFieldHeader (2, (WireType)0, writer);
			ProtoWriter.WriteUInt32 (selected, writer);
		} else {
		}
		ProtoWriter.AppendExtensionData ((IExtensible)message, writer);
	}
	/// <summary>
	/// Field 1 records become new PBFormationInfo entries, with null passed so each entry is a
	/// fresh object, and field 2 sets selected.
	/// </summary>
	protected static object ReadPBFormationInfos(object value, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader ()) > 0) {
			if (field != 1) {
			} else {
				if (value == null) {
					data.PBFormationInfos created = new data.PBFormationInfos ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				List<data.PBFormationInfo> list = ((data.PBFormationInfos)value).infos;
				if (list == null) {
					list = new List<data.PBFormationInfo> ();
				}
				// Consecutive field-1 records are read in one run; a different header ends the run
				// and is handled by the outer loop.
				int fieldNumber = reader.FieldNumber;
				do {
					List<data.PBFormationInfo> target = list;
					SubItemToken token = ProtoReader.StartSubItem (reader);
					data.PBFormationInfo item =
						(data.PBFormationInfo)EmpriseSerializer.ReadPBFormationInfo (null, reader);
					ProtoReader.EndSubItem (token, reader);
					target.Add (item);
					continue;
				} while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (field != 2) {
			} else {
				if (value == null) {
					data.PBFormationInfos created = new data.PBFormationInfos ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				((data.PBFormationInfos)value).selected = reader.ReadUInt32 ();
				continue;
			}
			if (value == null) {
				data.PBFormationInfos created = new data.PBFormationInfos ();
				ProtoReader.NoteObject ((object)created, reader);
				value = created;
			}
			reader.AppendExtensionData ((IExtensible)value);
		}
		if (value == null) {
			data.PBFormationInfos created = new data.PBFormationInfos ();
			ProtoReader.NoteObject ((object)created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Writes fields in order 1 to 4. The id sub-message is written only when non-null, and
	/// template_id, level and exp are varints skipped at zero.
	/// </summary>
	protected static void WritePBFormBook(object value, ProtoWriter writer) {
		if ((object)value.GetType () != (object)typeof(data.PBFormBook)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(data.PBFormBook), value.GetType ());
		}
		data.PBFormBook message = value as data.PBFormBook;
		data.PBUniqueId id = message.id;
		// Wire type 2 with a sub-item bracket puts the length of the nested PBUniqueId bytes in
		// front of them.
		if (id != null) {
			ProtoWriter.WriteFieldHeader (1, (WireType)2, writer);
			SubItemToken token = ProtoWriter.StartSubItem ((object)id, writer);
			EmpriseSerializer.WritePBUniqueId (id, writer);
			ProtoWriter.EndSubItem (token, writer);
		} else {
		}
		uint templateId = message.template_id;
		if (templateId != 0u) {
			ProtoWriter.WriteFieldHeader (2, (WireType)0, writer);
			ProtoWriter.WriteUInt32 (templateId, writer);
		} else {
		}
		uint level = message.level;
		if (level != 0u) {
			ProtoWriter.WriteFieldHeader (3, (WireType)0, writer);
			ProtoWriter.WriteUInt32 (level, writer);
		} else {
		}
		uint exp = message.exp;
		if (exp != 0u) {
			ProtoWriter.WriteFieldHeader (4, (WireType)0, writer);
			ProtoWriter.WriteUInt32 (exp, writer);
		} else {
		}
		ProtoWriter.AppendExtensionData ((IExtensible)message, writer);
	}
	/// <summary>
	/// The id merges into any existing PBUniqueId, while template_id, level and exp are plain
	/// assignments that a later duplicate overwrites.
	/// </summary>
	protected static object ReadPBFormBook(object value, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader ()) > 0) {
			if (field != 1) {
			} else {
				if (value == null) {
					data.PBFormBook created = new data.PBFormBook ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				object target = value;
				data.PBUniqueId id = ((data.PBFormBook)value).id;
				SubItemToken token = ProtoReader.StartSubItem (reader);
				data.PBUniqueId result =
					(data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId (id, reader);
				ProtoReader.EndSubItem (token, reader);
				if ((object)result != null) {
					((data.PBFormBook)target).id = result;
				} else {
				}
				continue;
			}
			if (field != 2) {
			} else {
				if (value == null) {
					data.PBFormBook created = new data.PBFormBook ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				((data.PBFormBook)value).template_id = reader.ReadUInt32 ();
				continue;
			}
			if (field != 3) {
			} else {
				if (value == null) {
					data.PBFormBook created = new data.PBFormBook ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				((data.PBFormBook)value).level = reader.ReadUInt32 ();
				continue;
			}
			if (field != 4) {
			} else {
				if (value == null) {
					data.PBFormBook created = new data.PBFormBook ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				((data.PBFormBook)value).exp = reader.ReadUInt32 ();
				continue;
			}
			if (value == null) {
				data.PBFormBook created = new data.PBFormBook ();
				ProtoReader.NoteObject ((object)created, reader);
				value = created;
			}
			reader.AppendExtensionData ((IExtensible)value);
		}
		if (value == null) {
			data.PBFormBook created = new data.PBFormBook ();
			ProtoReader.NoteObject ((object)created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Respects and fans are written unpacked, with a header of wire type 0 before each uint. For
	/// example, fans = [7, 9] becomes 0x10 0x07 0x10 0x09, where 0x10 is (2 &lt;&lt; 3) | 0.
	/// ReadPBFriends accepts both this form and the packed form.
	/// </summary>
	protected static void WritePBFriends(object value, ProtoWriter writer) {
		if ((object)value.GetType () != (object)typeof(data.PBFriends)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(data.PBFriends), value.GetType ());
		}
		data.PBFriends message = value as data.PBFriends;
		List<uint> respects = message.respects;
		if (respects != null) {
			List<uint> respectList = respects;
			foreach (uint respect in respectList) {
				ProtoWriter.WriteFieldHeader (1, (WireType)0, writer);
				ProtoWriter.WriteUInt32 (respect, writer);
			}
		}
		List<uint> fans = message.fans;
		if (fans != null) {
			List<uint> fanList = fans;
			foreach (uint fan in fanList) {
				ProtoWriter.WriteFieldHeader (2, (WireType)0, writer);
				ProtoWriter.WriteUInt32 (fan, writer);
			}
		}
		List<data.PBEnemyInfo> enemies = message.enemies;
		if (enemies != null) {
			List<data.PBEnemyInfo> enemyList = enemies;
			// Each enemy is a separate field-3 record with its own length-prefixed body.
			foreach (data.PBEnemyInfo enemy in enemyList) {
				ProtoWriter.WriteFieldHeader (3, (WireType)2, writer);
				SubItemToken token = ProtoWriter.StartSubItem ((object)enemy, writer);
				EmpriseSerializer.WritePBEnemyInfo (enemy, writer);
				ProtoWriter.EndSubItem (token, writer);
			}
		}
		ProtoWriter.AppendExtensionData ((IExtensible)message, writer);
	}
	/// <summary>
	/// Fields 1 and 2 use the same packed-or-unpacked handling as formation skill orders, field 3
	/// reads enemy records, and unknown fields go to extension data.
	/// </summary>
	protected static object ReadPBFriends(object value, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader ()) > 0) {
			if (field != 1) {
			} else {
				if (value == null) {
					data.PBFriends created = new data.PBFriends ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				List<uint> list = ((data.PBFriends)value).respects;
				if (list == null) {
					list = new List<uint> ();
				}
				// Wire type 2 selects the packed block; any other wire type is read as one varint
				// per header.
				if (reader.WireType != (ProtoBuf.WireType)2) {
					int fieldNumber = reader.FieldNumber;
					do {
						list.Add (reader.ReadUInt32 ());
					} while (reader.TryReadFieldHeader(fieldNumber));
				} else {
					SubItemToken token = ProtoReader.StartSubItem (reader);
					while (ProtoReader.HasSubValue ((WireType)0, reader)) {
						list.Add (reader.ReadUInt32 ());
					}
					ProtoReader.EndSubItem (token, reader);
				}
				continue;
			}
			if (field != 2) {
			} else {
				if (value == null) {
					data.PBFriends created = new data.PBFriends ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				List<uint> list = ((data.PBFriends)value).fans;
				if (list == null) {
					list = new List<uint> ();
				}
				if (reader.WireType != (ProtoBuf.WireType)2) {
					int fieldNumber = reader.FieldNumber;
					do {
						list.Add (reader.ReadUInt32 ());
					} while (reader.TryReadFieldHeader(fieldNumber));
				} else {
					SubItemToken token = ProtoReader.StartSubItem (reader);
					while (ProtoReader.HasSubValue ((WireType)0, reader)) {
						list.Add (reader.ReadUInt32 ());
					}
					ProtoReader.EndSubItem (token, reader);
				}
				continue;
			}
			if (field != 3) {
			} else {
				if (value == null) {
					data.PBFriends created = new data.PBFriends ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				List<data.PBEnemyInfo> list = ((data.PBFriends)value).enemies;
				if (list == null) {
					list = new List<data.PBEnemyInfo> ();
				}
				// Enemy records are read fresh, with null passed, and consecutive field-3 headers
				// are consumed together.
				int fieldNumber = reader.FieldNumber;
				do {
					List<data.PBEnemyInfo> target = list;
					SubItemToken token = ProtoReader.StartSubItem (reader);
					data.PBEnemyInfo item =
						(data.PBEnemyInfo)EmpriseSerializer.ReadPBEnemyInfo (null, reader);
					ProtoReader.EndSubItem (token, reader);
					target.Add (item);
					continue;
				} while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (value == null) {
				data.PBFriends created = new data.PBFriends ();
				ProtoReader.NoteObject ((object)created, reader);
				value = created;
			}
			reader.AppendExtensionData ((IExtensible)value);
		}
		if (value == null) {
			data.PBFriends created = new data.PBFriends ();
			ProtoReader.NoteObject ((object)created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Writes base_activity as field 1 and each primitive as its own field-11 record, whose tag
	/// byte is (11 &lt;&lt; 3) | 2 = 0x5A. These numbers must match those used by
	/// ReadPBFunctionLevelActivity.
	/// </summary>
	protected static void WritePBFunctionLevelActivity(object value, ProtoWriter writer) {
		if ((object)value.GetType () != (object)typeof(data.PBFunctionLevelActivity)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(data.PBFunctionLevelActivity), value.GetType ());
		}
		data.PBFunctionLevelActivity message = value as data.PBFunctionLevelActivity;
		data.PBBaseActivity baseActivity = message.base_activity;
		if (baseActivity != null) {
			ProtoWriter.WriteFieldHeader (1, (WireType)2, writer);
			SubItemToken token = ProtoWriter.StartSubItem ((object)baseActivity, writer);
			EmpriseSerializer.WritePBBaseActivity (baseActivity, writer);
			ProtoWriter.EndSubItem (token, writer);
		}
		List<data.PBFunctionLevelActivityPrimitive> primitives = message.primitives;
		if (primitives != null) {
			List<data.PBFunctionLevelActivityPrimitive> list = primitives;
			foreach (data.PBFunctionLevelActivityPrimitive primitive in list) {
				ProtoWriter.WriteFieldHeader (11, (WireType)2, writer);
				SubItemToken token = ProtoWriter.StartSubItem ((object)primitive, writer);
				EmpriseSerializer.WritePBFunctionLevelActivityPrimitive (primitive, writer);
				ProtoWriter.EndSubItem (token, writer);
			}
		}
		ProtoWriter.AppendExtensionData ((IExtensible)message, writer);
	}
	/// <summary>
	/// Reads base_activity by merging into the existing instance, reads field-11 runs as fresh
	/// primitive entries, and keeps any other field as extension data.
	/// </summary>
	protected static object ReadPBFunctionLevelActivity(object value, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader ()) > 0) {
			if (field != 1) {
			} else {
				if (value == null) {
					data.PBFunctionLevelActivity created = new data.PBFunctionLevelActivity ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				object target = value;
				data.PBBaseActivity baseActivity = ((data.PBFunctionLevelActivity)value).base_activity;
				SubItemToken token = ProtoReader.StartSubItem (reader);
				data.PBBaseActivity result =
					(data.PBBaseActivity)EmpriseSerializer.ReadPBBaseActivity (baseActivity, reader);
				ProtoReader.EndSubItem (token, reader);
				if ((object)result != null) {
					((data.PBFunctionLevelActivity)target).base_activity = result;
				} else {
				}
				continue;
			}
			if (field != 11) {
			} else {
				if (value == null) {
					data.PBFunctionLevelActivity created = new data.PBFunctionLevelActivity ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				List<data.PBFunctionLevelActivityPrimitive> list = ((data.PBFunctionLevelActivity)value).primitives;
				if (list == null) {
					list = new List<data.PBFunctionLevelActivityPrimitive> ();
				}
				// A run of field-11 records is consumed here until a header with a different
				// number appears.
				int fieldNumber = reader.FieldNumber;
				do {
					List<data.PBFunctionLevelActivityPrimitive> target = list;
					SubItemToken token = ProtoReader.StartSubItem (reader);
					data.PBFunctionLevelActivityPrimitive item =
						(data.PBFunctionLevelActivityPrimitive)EmpriseSerializer.ReadPBFunctionLevelActivityPrimitive (null, reader);
					ProtoReader.EndSubItem (token, reader);
					target.Add (item);
					continue;
				} while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (value == null) {
				data.PBFunctionLevelActivity created = new data.PBFunctionLevelActivity ();
				ProtoReader.NoteObject ((object)created, reader);
				value = created;
			}
			reader.AppendExtensionData ((IExtensible)value);
		}
		if (value == null) {
			data.PBFunctionLevelActivity created = new data.PBFunctionLevelActivity ();
			ProtoReader.NoteObject ((object)created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Writes function_id, level, reward, reward_desc and statistics as fields 1 to 5. Zero uints,
	/// a null reward and a null statistics list are skipped.
	/// </summary>
	protected static void WritePBFunctionLevelActivityPrimitive(object value, ProtoWriter writer) {
		if ((object)value.GetType () != (object)typeof(data.PBFunctionLevelActivityPrimitive)) {
			TypeModel.ThrowUnexpectedSubtype (typeof(data.PBFunctionLevelActivityPrimitive), value.GetType ());
		}
		data.PBFunctionLevelActivityPrimitive message = value as data.PBFunctionLevelActivityPrimitive;
		uint functionId = message.function_id;
		if (functionId != 0u) {
			ProtoWriter.WriteFieldHeader (1, (WireType)0, writer);
			ProtoWriter.WriteUInt32 (functionId, writer);
		} else {
		}
		uint level = message.level;
		if (level != 0u) {
			ProtoWriter.WriteFieldHeader (2, (WireType)0, writer);
			ProtoWriter.WriteUInt32 (level, writer);
		} else {
		}
		data.PBLootReward reward = message.reward;
		if (reward != null) {
			ProtoWriter.WriteFieldHeader (3, (WireType)2, writer);
			SubItemToken token = ProtoWriter.StartSubItem ((object)reward, writer);
			EmpriseSerializer.WritePBLootReward (reward, writer);
			ProtoWriter.EndSubItem (token, writer);
		}
		string rewardDesc = message.reward_desc;
		// Null and empty strings are both skipped, so reading the output back sees no field 4 and
		// leaves reward_desc as the new instance holds it.
		if (rewardDesc == null) {
		} else if (rewardDesc != "") {
			ProtoWriter.WriteFieldHeader (4, (WireType)2, writer);
			ProtoWriter.WriteString (rewardDesc, writer);
		}
		List<data.PBUIntPair> statistics = message.statistics;
		if (statistics != null) {
			List<data.PBUIntPair> list = statistics;
			// Each statistics pair is its own field-5 record with a length-prefixed body written
			// by WritePBUIntPair.
			foreach (data.PBUIntPair pair in list) {
				ProtoWriter.WriteFieldHeader (5, (WireType)2, writer);
				SubItemToken token = ProtoWriter.StartSubItem ((object)pair, writer);
				EmpriseSerializer.WritePBUIntPair (pair, writer);
				ProtoWriter.EndSubItem (token, writer);
			}
		}
		ProtoWriter.AppendExtensionData ((IExtensible)message, writer);
	}
	/// <summary>
	/// Reads a primitive. Fields 1 and 2 are varint assignments, field 3 merges into the existing
	/// reward, field 4 sets the description, field 5 appends statistics pairs, and others go to
	/// extension data.
	/// </summary>
	protected static object ReadPBFunctionLevelActivityPrimitive(object value, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader ()) > 0) {
			if (field != 1) {
			} else {
				if (value == null) {
					data.PBFunctionLevelActivityPrimitive created;
					created = new data.PBFunctionLevelActivityPrimitive ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				((data.PBFunctionLevelActivityPrimitive)value).function_id = reader.ReadUInt32 ();
				continue;
			}
			if (field != 2) {
			} else {
				if (value == null) {
					data.PBFunctionLevelActivityPrimitive created;
					created = new data.PBFunctionLevelActivityPrimitive ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				((data.PBFunctionLevelActivityPrimitive)value).level = reader.ReadUInt32 ();
				continue;
			}
			if (field != 3) {
			} else {
				if (value == null) {
					data.PBFunctionLevelActivityPrimitive created;
					created = new data.PBFunctionLevelActivityPrimitive ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				object target = value;
				// The existing reward is passed in so repeated field-3 records merge, and the
				// result replaces it only when non-null.
				data.PBLootReward reward = ((data.PBFunctionLevelActivityPrimitive)value).reward;
				SubItemToken token = ProtoReader.StartSubItem (reader);
				data.PBLootReward result = (data.PBLootReward)ReadPBLootReward (reward, reader);
				ProtoReader.EndSubItem (token, reader);
				if ((object)result != null) {
					((data.PBFunctionLevelActivityPrimitive)target).reward = result;
				} else {
				}
				continue;
			}
			if (field != 4) {
			} else {
				if (value == null) {
					data.PBFunctionLevelActivityPrimitive created;
					created = new data.PBFunctionLevelActivityPrimitive ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				object target = value;
				// ReadString consumes the length-prefixed UTF-8 bytes. The value is assigned only
				// when non-null, so a null leaves any earlier description in place.
				string rewardDesc = reader.ReadString ();
				if (rewardDesc != null) {
					((data.PBFunctionLevelActivityPrimitive)target).reward_desc = rewardDesc;
				} else {
				}
				continue;
			}
			if (field != 5) {
			} else {
				if (value == null) {
					data.PBFunctionLevelActivityPrimitive created;
					created = new data.PBFunctionLevelActivityPrimitive ();
					ProtoReader.NoteObject ((object)created, reader);
					value = created;
				}
				List<data.PBUIntPair> list = ((data.PBFunctionLevelActivityPrimitive)value).statistics;
				if (list == null) {
					list = new List<data.PBUIntPair> ();
				}
				// Statistics pairs are read with null passed, so each is a new object, and
				// consecutive field-5 headers are consumed in one run.
				int fieldNumber = reader.FieldNumber;
				do {
					List<data.PBUIntPair> target = list;
					SubItemToken token = ProtoReader.StartSubItem (reader);
					data.PBUIntPair item =
						(data.PBUIntPair)EmpriseSerializer.ReadPBUIntPair (null, reader);
					ProtoReader.EndSubItem (token, reader);
					target.Add (item);
					continue;
				} while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (value == null) {
				data.PBFunctionLevelActivityPrimitive created;
				created = new data.PBFunctionLevelActivityPrimitive ();
				ProtoReader.NoteObject ((object)created, reader);
				value = created;
			}
			// Unmatched field numbers are preserved here, so WritePBFunctionLevelActivityPrimitive
			// can emit them again after the known fields.
			reader.AppendExtensionData ((IExtensible)value);
		}
		// As in the other readers, a message with no fields still yields a new, registered
		// instance rather than null.
		if (value == null) {
			data.PBFunctionLevelActivityPrimitive created;
			created = new data.PBFunctionLevelActivityPrimitive ();
			ProtoReader.NoteObject ((object)created, reader);
			value = created;
		}
		return value;
	}
}
