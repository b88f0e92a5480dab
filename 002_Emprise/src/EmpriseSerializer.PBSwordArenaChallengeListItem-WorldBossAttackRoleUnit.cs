using System;
using ProtoBuf;

	public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Reads one challenge list entry into xout5, or into a new instance when xout5 is null.
		/// Returns a non-null object even for an empty message.
		/// </summary>
		static protected object ReadPBSwordArenaChallengeListItem(object xout5, ProtoBuf.ProtoReader readerout5)
		{
			int fieldNumber;
			// ReadFieldHeader returns zero or less at the end of the message or sub-item, which
			// ends the loop.
			while ((fieldNumber = readerout5.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
					// The instance is created only when the first field arrives, so a
					// caller-supplied object is filled in place. NoteObject registers it with the
					// reader.
					if (xout5 == null) { xout5 = new global::protocol.PBSwordArenaChallengeListItem(); ProtoBuf.ProtoReader.NoteObject(xout5, readerout5); }
					((global::protocol.PBSwordArenaChallengeListItem)xout5).rank = readerout5.ReadUInt32(); break;
				case 2:
					if (xout5 == null) { xout5 = new global::protocol.PBSwordArenaChallengeListItem(); ProtoBuf.ProtoReader.NoteObject(xout5, readerout5); }
					// The target is captured before the nested read so the hero assignment goes to
					// this same entry.
					var oldxout4 = xout5;
					// The existing hero is passed in, so a repeated field 2 merges into it rather
					// than replacing it.
					var oldVarout3 = ((global::protocol.PBSwordArenaChallengeListItem)xout5).hero;
					// StartSubItem and EndSubItem bound the nested hero bytes. EndSubItem must
					// follow the nested read, or the outer loop reads from the wrong position.
					SubItemToken tokenout3 = ProtoBuf.ProtoReader.StartSubItem(readerout5);
					var vout2 = (global::data.PBHero)ReadPBHero(oldVarout3, readerout5);
					ProtoBuf.ProtoReader.EndSubItem(tokenout3, readerout5);
					// A null result leaves the previous hero in place.
					if (vout2 != null)
					{
						((global::protocol.PBSwordArenaChallengeListItem)oldxout4).hero = vout2;
					}
					break;
				// Field numbers not handled here are stored as extension data. A round trip then
				// keeps fields this code does not know.
				default:
					if (xout5 == null)
					{ xout5 = new global::protocol.PBSwordArenaChallengeListItem(); ProtoBuf.ProtoReader.NoteObject(xout5, readerout5); }
					readerout5.AppendExtensionData((IExtensible)xout5);
					break;
				}
			}
			// A message with no fields still yields an instance, with every member at its default.
			if (xout5 == null)
			{
				xout5 = new global::protocol.PBSwordArenaChallengeListItem();
				ProtoBuf.ProtoReader.NoteObject(xout5, readerout5);
			}
			return xout5;
		}



	}


	public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes fields in ascending field-number order. A field is left out when its value is
		/// zero, false or null, so zero and absent read back the same.
		/// </summary>
		static protected void WritePBTimingSaleListItem(object vin10, ProtoBuf.ProtoWriter writerin10)
		{
			// Only the exact type is accepted. A derived type throws, because its extra members
			// would be dropped silently.
			if (vin10.GetType() != typeof(global::protocol.PBTimingSaleListItem)){ ThrowUnexpectedSubtype(typeof(global::protocol.PBTimingSaleListItem), vin10.GetType());}
			global::protocol.PBTimingSaleListItem xin10 = vin10 as global::protocol.PBTimingSaleListItem;
			uint valueout9 = xin10.goods_id;
			if (valueout9 != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writerin10);
				ProtoBuf.ProtoWriter.WriteUInt32(valueout9, writerin10);
			}
			global::data.PBLootReward valuev6 = xin10.goods;
			if (valuev6 != null)
			{
				// Length-delimited wire type. StartSubItem reserves the length prefix and
				// EndSubItem fills it in once the nested reward has been written.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writerin10);
				var tokenout5 = ProtoBuf.ProtoWriter.StartSubItem((object)valuev6, writerin10);
				WritePBLootReward(valuev6, writerin10);
				ProtoBuf.ProtoWriter.EndSubItem(tokenout5, writerin10);
			}
			uint valuev8 = xin10.begin_timestamp;
			if (valuev8 != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writerin10);
				ProtoBuf.ProtoWriter.WriteUInt32(valuev8, writerin10);
			}
			uint valuev7 = xin10.end_timestamp;
			if (valuev7 != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writerin10);
				ProtoBuf.ProtoWriter.WriteUInt32(valuev7, writerin10);
			}
			uint valuev5 = xin10.num_limit;
			if (valuev5 != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writerin10);
				ProtoBuf.ProtoWriter.WriteUInt32(valuev5, writerin10);
			}
			uint valuev4 = xin10.bought_num;
			if (valuev4 != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writerin10);
				ProtoBuf.ProtoWriter.WriteUInt32(valuev4, writerin10);
			}
			bool valuev3 = xin10.bought;
			// A false bought flag is not written. A reader will see it as false because the field
			// is missing.
			if (valuev3 != default(bool))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writerin10);
				ProtoBuf.ProtoWriter.WriteBoolean(valuev3, writerin10);
			}
			uint valuev2 = xin10.fake_price;
			if (valuev2 != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writerin10);
				ProtoBuf.ProtoWriter.WriteUInt32(valuev2, writerin10);
			}
			uint valuev0 = xin10.price;
			if (valuev0 != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writerin10);
				ProtoBuf.ProtoWriter.WriteUInt32(valuev0, writerin10);
			}
			// Unknown fields kept during reading are written back after the known ones.
			ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)xin10, writerin10);
		}
		/// <summary>
		/// Mirrors WritePBTimingSaleListItem field for field. Field numbers 1 to 9 must stay the
		/// same on both sides.
		/// </summary>
		static protected object ReadPBTimingSaleListItem(object xout6, ProtoBuf.ProtoReader readerout6)
		{
			int fieldNumber;
			while ((fieldNumber = readerout6.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
					if (xout6 == null) { xout6 = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(xout6, readerout6); }
					((global::protocol.PBTimingSaleListItem)xout6).goods_id = readerout6.ReadUInt32(); break;
				case 2:
					if (xout6 == null) { xout6 = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(xout6, readerout6); }
					var oldxout8 = xout6;
					// An existing goods reward is merged into when field 2 appears, and it is kept
					// if the nested read returns null.
					var oldVarout7 = ((global::protocol.PBTimingSaleListItem)xout6).goods;
					SubItemToken tokenout7 = ProtoBuf.ProtoReader.StartSubItem(readerout6);
					var vout4 = (global::data.PBLootReward)ReadPBLootReward(oldVarout7, readerout6);
					ProtoBuf.ProtoReader.EndSubItem(tokenout7, readerout6);
					if (vout4 != null)
					{
						((global::protocol.PBTimingSaleListItem)oldxout8).goods = vout4;
					}
					break;
				case 3:
					if (xout6 == null) { xout6 = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(xout6, readerout6); }
					((global::protocol.PBTimingSaleListItem)xout6).begin_timestamp = readerout6.ReadUInt32(); break;
				case 4:
					if (xout6 == null) { xout6 = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(xout6, readerout6); }
					((global::protocol.PBTimingSaleListItem)xout6).end_timestamp = readerout6.ReadUInt32(); break;
				case 5:
					if (xout6 == null) { xout6 = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(xout6, readerout6); }
					((global::protocol.PBTimingSaleListItem)xout6).num_limit = readerout6.ReadUInt32(); break;
				case 6:
					if (xout6 == null) { xout6 = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(xout6, readerout6); }
					((global::protocol.PBTimingSaleListItem)xout6).bought_num = readerout6.ReadUInt32(); break;
				case 7:
					if (xout6 == null) { xout6 = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(xout6, readerout6); }
					((global::protocol.PBTimingSaleListItem)xout6).bought = readerout6.ReadBoolean(); break;
				case 8:
					if (xout6 == null) { xout6 = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(xout6, readerout6); }
					((global::protocol.PBTimingSaleListItem)xout6).fake_price = readerout6.ReadUInt32(); break;
				case 9:
					if (xout6 == null) { xout6 = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(xout6, readerout6); }
					((global::protocol.PBTimingSaleListItem)xout6).price = readerout6.ReadUInt32(); break;
				// Unrecognised fields are kept as extension data so they survive being written
				// again.
				default:
					if (xout6 == null)
					{ xout6 = new global::protocol.PBTimingSaleListItem(); ProtoBuf.ProtoReader.NoteObject(xout6, readerout6); }
					readerout6.AppendExtensionData((IExtensible)xout6);
					break;
				}
			}
			// An empty message still gives a default instance, never null.
			if (xout6 == null)
			{
				xout6 = new global::protocol.PBTimingSaleListItem();
				ProtoBuf.ProtoReader.NoteObject(xout6, readerout6);
			}
			return xout6;
		}



	}


	public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes id as field 1 only when it is non-zero, then info as a nested message when it is
		/// not null.
		/// </summary>
		static protected void WriteWorldBossAttackRoleUnit(object vin18, ProtoBuf.ProtoWriter writerin18)
		{
			// An exact type match is required, and subclasses are rejected.
			if (vin18.GetType() != typeof(global::protocol.WorldBossAttackRoleUnit)){ ThrowUnexpectedSubtype(typeof(global::protocol.WorldBossAttackRoleUnit), vin18.GetType());}
			global::protocol.WorldBossAttackRoleUnit xin18 = vin18 as global::protocol.WorldBossAttackRoleUnit;
			uint valueout17 = xin18.id;
			if (valueout17 != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writerin18);
				ProtoBuf.ProtoWriter.WriteUInt32(valueout17, writerin18);
			}
			global::data.PBRoleAppearInfo valueout16 = xin18.info;
			if (valueout16 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writerin18);
				var tokenout12 = ProtoBuf.ProtoWriter.StartSubItem((object)valueout16, writerin18);
				WritePBRoleAppearInfo(valueout16, writerin18);
				ProtoBuf.ProtoWriter.EndSubItem(tokenout12, writerin18);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)xin18, writerin18);
		}
		/// <summary>
		/// Reads a world-boss attacker entry. A repeated field 2 merges into the existing info.
		/// </summary>
		static protected object ReadWorldBossAttackRoleUnit(object xout13, ProtoBuf.ProtoReader readerout13)
		{
			int fieldNumber;
			while ((fieldNumber = readerout13.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
					if (xout13 == null) { xout13 = new global::protocol.WorldBossAttackRoleUnit(); ProtoBuf.ProtoReader.NoteObject(xout13, readerout13); }
					((global::protocol.WorldBossAttackRoleUnit)xout13).id = readerout13.ReadUInt32(); break;
				case 2:
					if (xout13 == null) { xout13 = new global::protocol.WorldBossAttackRoleUnit(); ProtoBuf.ProtoReader.NoteObject(xout13, readerout13); }
					var oldxout15 = xout13;
					var oldVarout14 = ((global::protocol.WorldBossAttackRoleUnit)xout13).info;
					SubItemToken tokenout14 = ProtoBuf.ProtoReader.StartSubItem(readerout13);
					var vout10 = (global::data.PBRoleAppearInfo)ReadPBRoleAppearInfo(oldVarout14, readerout13);
					ProtoBuf.ProtoReader.EndSubItem(tokenout14, readerout13);
					if (vout10 != null)
					{
						((global::protocol.WorldBossAttackRoleUnit)oldxout15).info = vout10;
					}
					break;
				default:
					if (xout13 == null)
					{ xout13 = new global::protocol.WorldBossAttackRoleUnit(); ProtoBuf.ProtoReader.NoteObject(xout13, readerout13); }
					readerout13.AppendExtensionData((IExtensible)xout13);
					break;
				}
			}
			// A message with no fields returns a fresh default instance.
			if (xout13 == null)
			{
				xout13 = new global::protocol.WorldBossAttackRoleUnit();
				ProtoBuf.ProtoReader.NoteObject(xout13, readerout13);
			}
			return xout13;
		}



		
	}
