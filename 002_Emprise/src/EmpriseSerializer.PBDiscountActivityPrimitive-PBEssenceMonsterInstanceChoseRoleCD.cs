/*
 * Reads and writes protocol buffer messages for several data types through protobuf-net's
 * low-level ProtoReader and ProtoWriter, with one static method per type and direction. Each
 * writer first checks that the object is exactly the expected type. It then emits only non-zero
 * scalars, non-null nested objects and list elements under fixed field numbers, and finally
 * appends any stored unknown fields. Each reader loops over field headers until none are left,
 * creates and registers its target object on first use, and routes unrecognised field numbers into
 * extension data. Nested messages go through the matching Read or Write method between
 * StartSubItem and EndSubItem, so PBEquipsSlots reaches PBEquipSlot, PBEquip and PBUniqueId in
 * turn.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// Fills obj, or a new PBDiscountActivityPrimitive when obj is null, from the current message.
	/// Field 1 sets play_behavior, 2 sets rate and 3 sets param_id, each read as an unsigned 32-bit
	/// varint. A repeated field simply overwrites the earlier value.
	/// </summary>
	protected static object ReadPBDiscountActivityPrimitive(object obj, ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader yields 0 at the end of the message or sub-item, which ends the loop.
		// Field numbers are then tested from 1 upward in nested ifs.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						// Unknown field numbers land here. The object must exist before
						// AppendExtensionData so the raw field can be kept on it and later
						// re-emitted by a writer's AppendExtensionData.
						if (obj == null)
						{
							obj = new global::data.PBDiscountActivityPrimitive();
							// NoteObject registers the new instance with the reader straight after
							// creation, for protobuf-net's object tracking; every creation site in
							// these readers repeats this pair.
							ProtoReader.NoteObject(obj, reader);
						}
						reader.AppendExtensionData((IExtensible)obj);
					}
					else
					{
						if (obj == null)
						{
							obj = new global::data.PBDiscountActivityPrimitive();
							ProtoReader.NoteObject(obj, reader);
						}
						((global::data.PBDiscountActivityPrimitive)obj).param_id = reader.ReadUInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new global::data.PBDiscountActivityPrimitive();
						ProtoReader.NoteObject(obj, reader);
					}
					((global::data.PBDiscountActivityPrimitive)obj).rate = reader.ReadUInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::data.PBDiscountActivityPrimitive();
					ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBDiscountActivityPrimitive)obj).play_behavior = reader.ReadUInt32();
			}
		}
		// An input with no fields still produces an instance, so this method never returns null.
		if (obj == null)
		{
			obj = new global::data.PBDiscountActivityPrimitive();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes PBEnemyInfo as up to three varint fields: enemy (1), timestamp (2) and locked (3).
	/// Zero and false count as defaults and are skipped, so an instance with enemy 0, timestamp 0
	/// and locked false emits only its extension data.
	/// </summary>
	protected static void WritePBEnemyInfo(object obj, ProtoWriter writer)
	{
		// Only the exact type passes; a derived class of PBEnemyInfo throws here rather than being
		// written with the base layout.
		if (obj.GetType() != typeof(global::data.PBEnemyInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBEnemyInfo), obj.GetType());
		}
		global::data.PBEnemyInfo pbenemyInfo = obj as global::data.PBEnemyInfo;
		uint enemy = pbenemyInfo.enemy;
		if (enemy != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(enemy, writer);
		}
		uint timestamp = pbenemyInfo.timestamp;
		if (timestamp != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(timestamp, writer);
		}
		bool locked = pbenemyInfo.locked;
		if (locked)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(locked, writer);
		}
		// Unknown fields captured by ReadPBEnemyInfo are re-emitted after the known ones, so they
		// survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData(pbenemyInfo, writer);
	}

	/// <summary>
	/// Mirrors WritePBEnemyInfo: field 1 goes to enemy, 2 to timestamp and 3 to locked via
	/// ReadBoolean. Absent fields keep whatever obj already held, or the defaults of a new
	/// instance.
	/// </summary>
	protected static object ReadPBEnemyInfo(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (obj == null)
						{
							obj = new global::data.PBEnemyInfo();
							ProtoReader.NoteObject(obj, reader);
						}
						reader.AppendExtensionData((IExtensible)obj);
					}
					else
					{
						if (obj == null)
						{
							obj = new global::data.PBEnemyInfo();
							ProtoReader.NoteObject(obj, reader);
						}
						((global::data.PBEnemyInfo)obj).locked = reader.ReadBoolean();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new global::data.PBEnemyInfo();
						ProtoReader.NoteObject(obj, reader);
					}
					((global::data.PBEnemyInfo)obj).timestamp = reader.ReadUInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::data.PBEnemyInfo();
					ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBEnemyInfo)obj).enemy = reader.ReadUInt32();
			}
		}
		if (obj == null)
		{
			obj = new global::data.PBEnemyInfo();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes PBEquip fields 1 to 10 in number order. The id is a length-delimited nested
	/// PBUniqueId, holes are repeated varints, and the other uint values are varints written only
	/// when non-zero.
	/// </summary>
	protected static void WritePBEquip(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::data.PBEquip))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBEquip), obj.GetType());
		}
		global::data.PBEquip pbequip = obj as global::data.PBEquip;
		global::data.PBUniqueId id = pbequip.id;
		if (id != null)
		{
			// WireType.String marks a length-delimited field. StartSubItem and EndSubItem bracket
			// the nested write so the writer can record the sub-message's length.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(id, writer);
			WritePBUniqueId(id, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		uint template_id = pbequip.template_id;
		if (template_id != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(template_id, writer);
		}
		uint minor_prop_id = pbequip.minor_prop_id;
		if (minor_prop_id != 0U)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(minor_prop_id, writer);
		}
		uint minor_prop_value = pbequip.minor_prop_value;
		if (minor_prop_value != 0U)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(minor_prop_value, writer);
		}
		// Each hole gets its own field-5 header, the unpacked form. Elements are not filtered like
		// scalars, so holes [4, 0] writes two field-5 entries, zero included. A null list and an
		// empty list both write nothing.
		List<uint> holes = pbequip.holes;
		if (holes != null)
		{
			foreach (uint value in holes)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(value, writer);
			}
		}
		uint level = pbequip.level;
		if (level != 0U)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(level, writer);
		}
		uint stars = pbequip.stars;
		if (stars != 0U)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(stars, writer);
		}
		uint stars_exp = pbequip.stars_exp;
		if (stars_exp != 0U)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(stars_exp, writer);
		}
		uint cost = pbequip.cost;
		if (cost != 0U)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(cost, writer);
		}
		uint social_status = pbequip.social_status;
		if (social_status != 0U)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(social_status, writer);
		}
		// Extension data is written after field 10, the last known field.
		ProtoWriter.AppendExtensionData(pbequip, writer);
	}

	/// <summary>
	/// Reads a PBEquip, routing field numbers 1 through 10 through a nested if chain. Scalar fields
	/// are assigned directly, field 1 is a nested PBUniqueId and field 5 is the repeated holes
	/// list.
	/// </summary>
	protected static object ReadPBEquip(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (fieldNumber != 6)
								{
									if (fieldNumber != 7)
									{
										if (fieldNumber != 8)
										{
											if (fieldNumber != 9)
											{
												if (fieldNumber != 10)
												{
													if (obj == null)
													{
														obj = new global::data.PBEquip();
														ProtoReader.NoteObject(obj, reader);
													}
													reader.AppendExtensionData((IExtensible)obj);
												}
												else
												{
													if (obj == null)
													{
														obj = new global::data.PBEquip();
														ProtoReader.NoteObject(obj, reader);
													}
													((global::data.PBEquip)obj).social_status = reader.ReadUInt32();
												}
											}
											else
											{
												if (obj == null)
												{
													obj = new global::data.PBEquip();
													ProtoReader.NoteObject(obj, reader);
												}
												((global::data.PBEquip)obj).cost = reader.ReadUInt32();
											}
										}
										else
										{
											if (obj == null)
											{
												obj = new global::data.PBEquip();
												ProtoReader.NoteObject(obj, reader);
											}
											((global::data.PBEquip)obj).stars_exp = reader.ReadUInt32();
										}
									}
									else
									{
										if (obj == null)
										{
											obj = new global::data.PBEquip();
											ProtoReader.NoteObject(obj, reader);
										}
										((global::data.PBEquip)obj).stars = reader.ReadUInt32();
									}
								}
								else
								{
									if (obj == null)
									{
										obj = new global::data.PBEquip();
										ProtoReader.NoteObject(obj, reader);
									}
									((global::data.PBEquip)obj).level = reader.ReadUInt32();
								}
							}
							else
							{
								if (obj == null)
								{
									obj = new global::data.PBEquip();
									ProtoReader.NoteObject(obj, reader);
								}
								// When the object already has a holes list, that list is reused,
								// so values read here follow any earlier entries.
								List<uint> list = ((global::data.PBEquip)obj).holes;
								if (list == null)
								{
									list = new List<uint>();
								}
								// Both encodings of a repeated uint are accepted: unpacked
								// varints, each with its own field-5 header, or a packed block
								// sent as one length-delimited field.
								if (reader.WireType != WireType.String)
								{
									// TryReadFieldHeader consumes the next header only if it is
									// field 5 again, so a run of consecutive unpacked entries is
									// gathered in one pass. Any other header is left for the outer
									// loop.
									do
									{
										list.Add(reader.ReadUInt32());
									}
									while (reader.TryReadFieldHeader(fieldNumber));
								}
								else
								{
									// In the packed form, HasSubValue stays true until the
									// length-prefixed block is used up. For example, a block
									// holding the varints 3, 7 and 9 adds three values before
									// EndSubItem closes it.
									SubItemToken token = ProtoReader.StartSubItem(reader);
									while (ProtoReader.HasSubValue(WireType.Variant, reader))
									{
										list.Add(reader.ReadUInt32());
									}
									ProtoReader.EndSubItem(token, reader);
								}
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new global::data.PBEquip();
								ProtoReader.NoteObject(obj, reader);
							}
							((global::data.PBEquip)obj).minor_prop_value = reader.ReadUInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new global::data.PBEquip();
							ProtoReader.NoteObject(obj, reader);
						}
						((global::data.PBEquip)obj).minor_prop_id = reader.ReadUInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new global::data.PBEquip();
						ProtoReader.NoteObject(obj, reader);
					}
					((global::data.PBEquip)obj).template_id = reader.ReadUInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::data.PBEquip();
					ProtoReader.NoteObject(obj, reader);
				}
				// For field 1, the current id is passed to ReadPBUniqueId as its target object.
				// The returned reference is stored only when it is non-null, so an existing id is
				// never replaced by null.
				global::data.PBEquip pbequip = (global::data.PBEquip)obj;
				global::data.PBUniqueId id = pbequip.id;
				// StartSubItem must come before the nested read and EndSubItem after it, so the
				// reader stays within the id's length prefix.
				SubItemToken token = ProtoReader.StartSubItem(reader);
				global::data.PBUniqueId pbuniqueId = (global::data.PBUniqueId)ReadPBUniqueId(id, reader);
				ProtoReader.EndSubItem(token, reader);
				if (pbuniqueId != null)
				{
					pbequip.id = pbuniqueId;
				}
			}
		}
		if (obj == null)
		{
			obj = new global::data.PBEquip();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes the slot's type as varint field 1 when non-zero, and its equip as nested field 2
	/// through WritePBEquip when non-null.
	/// </summary>
	protected static void WritePBEquipSlot(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::data.PBEquipSlot))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBEquipSlot), obj.GetType());
		}
		global::data.PBEquipSlot pbequipSlot = obj as global::data.PBEquipSlot;
		uint type = pbequipSlot.type;
		if (type != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(type, writer);
		}
		global::data.PBEquip equip = pbequipSlot.equip;
		if (equip != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(equip, writer);
			WritePBEquip(equip, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(pbequipSlot, writer);
	}

	/// <summary>
	/// Field 1 sets type. Field 2 reads the nested PBEquip into the slot's existing equip and keeps
	/// the result when non-null; ReadPBEquip always returns an instance, because it creates one
	/// when given null.
	/// </summary>
	protected static object ReadPBEquipSlot(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (obj == null)
					{
						obj = new global::data.PBEquipSlot();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((IExtensible)obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new global::data.PBEquipSlot();
						ProtoReader.NoteObject(obj, reader);
					}
					global::data.PBEquipSlot pbequipSlot = (global::data.PBEquipSlot)obj;
					global::data.PBEquip equip = pbequipSlot.equip;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::data.PBEquip pbequip = (global::data.PBEquip)ReadPBEquip(equip, reader);
					ProtoReader.EndSubItem(token, reader);
					if (pbequip != null)
					{
						pbequipSlot.equip = pbequip;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::data.PBEquipSlot();
					ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBEquipSlot)obj).type = reader.ReadUInt32();
			}
		}
		if (obj == null)
		{
			obj = new global::data.PBEquipSlot();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes every slot as its own length-delimited field-1 entry, in list order, calling the
	/// nested writer inside each sub-item's brackets.
	/// </summary>
	protected static void WritePBEquipsSlots(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::data.PBEquipsSlots))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBEquipsSlots), obj.GetType());
		}
		global::data.PBEquipsSlots pbequipsSlots = obj as global::data.PBEquipsSlots;
		List<global::data.PBEquipSlot> slots = pbequipsSlots.slots;
		if (slots != null)
		{
			foreach (global::data.PBEquipSlot instance in slots)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(instance, writer);
				WritePBEquipSlot(instance, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(pbequipsSlots, writer);
	}

	/// <summary>
	/// Collects repeated field-1 sub-messages as PBEquipSlot instances; any other field number goes
	/// to extension data.
	/// </summary>
	protected static object ReadPBEquipsSlots(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					obj = new global::data.PBEquipsSlots();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData((IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new global::data.PBEquipsSlots();
					ProtoReader.NoteObject(obj, reader);
				}
				List<global::data.PBEquipSlot> list = ((global::data.PBEquipsSlots)obj).slots;
				if (list == null)
				{
					list = new List<global::data.PBEquipSlot>();
				}
				// Each slot is read into a new instance (null target), so elements are never
				// merged with existing ones. TryReadFieldHeader keeps the loop going while the
				// next header is field 1 again.
				do
				{
					List<global::data.PBEquipSlot> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::data.PBEquipSlot instance = (global::data.PBEquipSlot)ReadPBEquipSlot(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(instance);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			obj = new global::data.PBEquipsSlots();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes monster_id as repeated unpacked varints under field 1, then kill_time (2),
	/// kill_timestamp (3) and template_id (4) when each is non-zero.
	/// </summary>
	protected static void WritePBEssenceMonster(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::data.PBEssenceMonster))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBEssenceMonster), obj.GetType());
		}
		global::data.PBEssenceMonster pbessenceMonster = obj as global::data.PBEssenceMonster;
		List<uint> monster_id = pbessenceMonster.monster_id;
		if (monster_id != null)
		{
			foreach (uint value in monster_id)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(value, writer);
			}
		}
		uint kill_time = pbessenceMonster.kill_time;
		if (kill_time != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(kill_time, writer);
		}
		uint kill_timestamp = pbessenceMonster.kill_timestamp;
		if (kill_timestamp != 0U)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(kill_timestamp, writer);
		}
		uint template_id = pbessenceMonster.template_id;
		if (template_id != 0U)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(template_id, writer);
		}
		ProtoWriter.AppendExtensionData(pbessenceMonster, writer);
	}

	/// <summary>
	/// Field 1 fills the monster_id list in either packed or unpacked form, as holes does in
	/// ReadPBEquip. Fields 2 to 4 are plain uint assignments.
	/// </summary>
	protected static object ReadPBEssenceMonster(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (obj == null)
							{
								obj = new global::data.PBEssenceMonster();
								ProtoReader.NoteObject(obj, reader);
							}
							reader.AppendExtensionData((IExtensible)obj);
						}
						else
						{
							if (obj == null)
							{
								obj = new global::data.PBEssenceMonster();
								ProtoReader.NoteObject(obj, reader);
							}
							((global::data.PBEssenceMonster)obj).template_id = reader.ReadUInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new global::data.PBEssenceMonster();
							ProtoReader.NoteObject(obj, reader);
						}
						((global::data.PBEssenceMonster)obj).kill_timestamp = reader.ReadUInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new global::data.PBEssenceMonster();
						ProtoReader.NoteObject(obj, reader);
					}
					((global::data.PBEssenceMonster)obj).kill_time = reader.ReadUInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::data.PBEssenceMonster();
					ProtoReader.NoteObject(obj, reader);
				}
				// When monster_id is already present, its entries are kept and new ids are added
				// after them.
				List<uint> list = ((global::data.PBEssenceMonster)obj).monster_id;
				if (list == null)
				{
					list = new List<uint>();
				}
				if (reader.WireType != WireType.String)
				{
					do
					{
						list.Add(reader.ReadUInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list.Add(reader.ReadUInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
			}
		}
		if (obj == null)
		{
			obj = new global::data.PBEssenceMonster();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes two repeated message fields, each element inside its own sub-item. Each
	/// PBEssenceMonsterMap in essence_monsters goes under field 1, then each
	/// PBEssenceMonsterInstanceChoseRoleCD in role_cd goes under field 2.
	/// </summary>
	protected static void WritePBEssenceMonsterInstance(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::data.PBEssenceMonsterInstance))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBEssenceMonsterInstance), obj.GetType());
		}
		global::data.PBEssenceMonsterInstance pbessenceMonsterInstance = obj as global::data.PBEssenceMonsterInstance;
		List<global::data.PBEssenceMonsterMap> essence_monsters = pbessenceMonsterInstance.essence_monsters;
		if (essence_monsters != null)
		{
			foreach (global::data.PBEssenceMonsterMap instance in essence_monsters)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(instance, writer);
				WritePBEssenceMonsterMap(instance, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<global::data.PBEssenceMonsterInstanceChoseRoleCD> role_cd = pbessenceMonsterInstance.role_cd;
		if (role_cd != null)
		{
			foreach (global::data.PBEssenceMonsterInstanceChoseRoleCD instance2 in role_cd)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(instance2, writer);
				WritePBEssenceMonsterInstanceChoseRoleCD(instance2, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		ProtoWriter.AppendExtensionData(pbessenceMonsterInstance, writer);
	}

	/// <summary>
	/// Reads the two repeated message lists. The outer loop dispatches again on every header, so
	/// runs of fields 1 and 2 may arrive interleaved, and each run is gathered by its own
	/// TryReadFieldHeader loop.
	/// </summary>
	protected static object ReadPBEssenceMonsterInstance(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (obj == null)
					{
						obj = new global::data.PBEssenceMonsterInstance();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((IExtensible)obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new global::data.PBEssenceMonsterInstance();
						ProtoReader.NoteObject(obj, reader);
					}
					List<global::data.PBEssenceMonsterInstanceChoseRoleCD> list = ((global::data.PBEssenceMonsterInstance)obj).role_cd;
					if (list == null)
					{
						list = new List<global::data.PBEssenceMonsterInstanceChoseRoleCD>();
					}
					do
					{
						List<global::data.PBEssenceMonsterInstanceChoseRoleCD> list2 = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// The element reader is given null, so every role_cd element is a new
						// object that ReadPBEssenceMonsterInstanceChoseRoleCD creates and
						// registers.
						global::data.PBEssenceMonsterInstanceChoseRoleCD instance = (global::data.PBEssenceMonsterInstanceChoseRoleCD)ReadPBEssenceMonsterInstanceChoseRoleCD(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list2.Add(instance);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::data.PBEssenceMonsterInstance();
					ProtoReader.NoteObject(obj, reader);
				}
				List<global::data.PBEssenceMonsterMap> list3 = ((global::data.PBEssenceMonsterInstance)obj).essence_monsters;
				if (list3 == null)
				{
					list3 = new List<global::data.PBEssenceMonsterMap>();
				}
				do
				{
					List<global::data.PBEssenceMonsterMap> list4 = list3;
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					// ReadPBEssenceMonsterMap is also called with a null target, so map elements
					// are read into new objects rather than merged with existing ones.
					global::data.PBEssenceMonsterMap instance2 = (global::data.PBEssenceMonsterMap)ReadPBEssenceMonsterMap(null, reader);
					ProtoReader.EndSubItem(token2, reader);
					list4.Add(instance2);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			obj = new global::data.PBEssenceMonsterInstance();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes role_id (1) and next_time (2) as varints, skipping zeros. For role_id 5 and next_time
	/// 0, only field 1 is emitted, and reading it back leaves next_time at 0.
	/// </summary>
	protected static void WritePBEssenceMonsterInstanceChoseRoleCD(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::data.PBEssenceMonsterInstanceChoseRoleCD))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBEssenceMonsterInstanceChoseRoleCD), obj.GetType());
		}
		global::data.PBEssenceMonsterInstanceChoseRoleCD pbessenceMonsterInstanceChoseRoleCD = obj as global::data.PBEssenceMonsterInstanceChoseRoleCD;
		uint role_id = pbessenceMonsterInstanceChoseRoleCD.role_id;
		if (role_id != 0U)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(role_id, writer);
		}
		uint next_time = pbessenceMonsterInstanceChoseRoleCD.next_time;
		if (next_time != 0U)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(next_time, writer);
		}
		ProtoWriter.AppendExtensionData(pbessenceMonsterInstanceChoseRoleCD, writer);
	}

	/// <summary>
	/// Reads role_id from field 1 and next_time from field 2. If a field appears twice, the later
	/// value wins, since each read overwrites the property.
	/// </summary>
	protected static object ReadPBEssenceMonsterInstanceChoseRoleCD(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (obj == null)
					{
						obj = new global::data.PBEssenceMonsterInstanceChoseRoleCD();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((IExtensible)obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new global::data.PBEssenceMonsterInstanceChoseRoleCD();
						ProtoReader.NoteObject(obj, reader);
					}
					((global::data.PBEssenceMonsterInstanceChoseRoleCD)obj).next_time = reader.ReadUInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new global::data.PBEssenceMonsterInstanceChoseRoleCD();
					ProtoReader.NoteObject(obj, reader);
				}
				((global::data.PBEssenceMonsterInstanceChoseRoleCD)obj).role_id = reader.ReadUInt32();
			}
		}
		// An empty sub-message still yields an instance, so the list reader in
		// ReadPBEssenceMonsterInstance adds a non-null element for every entry.
		if (obj == null)
		{
			obj = new global::data.PBEssenceMonsterInstanceChoseRoleCD();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
}
