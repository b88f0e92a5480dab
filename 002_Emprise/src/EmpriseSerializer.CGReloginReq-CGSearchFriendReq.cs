/*
 * Serializes and deserializes a set of client request messages with protobuf-net, as static Write
 * and Read methods on a TypeModel. Each Write method first requires the exact runtime type. It
 * then emits each field whose value differs from its default (zero, false, null or empty string)
 * as a tag plus wire type followed by the value. It ends by appending stored extension data. Each
 * Read method loops over field headers until the reader returns zero, creates the message lazily
 * on the first field, assigns known tags and stores unknown tags as extension data for later
 * re-emission. Nested PBHero values travel as length-delimited sub-items bracketed by paired
 * Start/EndSubItem token calls.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class EmpriseSerializer : TypeModel {
	/// <summary>
	/// Writes a relogin request as up to ten optional fields with tags 1 to 4 and 10 to 15, in
	/// ascending tag order. A field left at its default produces no bytes, so an all-default
	/// message with no extension data serializes to an empty payload.
	/// </summary>
	protected static void WriteCGReloginReq(object instance, ProtoWriter writer) {
		// Exact type equality is required, not assignability, so a subclass instance is rejected
		// through ThrowUnexpectedSubtype rather than silently losing its extra members.
		if(instance.GetType() != typeof( protocol.CGReloginReq )) ThrowUnexpectedSubtype(typeof(protocol.CGReloginReq), instance.GetType());
		protocol.CGReloginReq obj = instance as protocol.CGReloginReq;
		
		// Strings are skipped when null or empty, so a reader cannot distinguish "" from an absent
		// field; both read back as whatever the message type holds by default.
		string local_platform_id = obj.platform_id;
		if (local_platform_id != null && local_platform_id != "") {
			// The header byte is (1 << 3) | 2 = 10: field number shifted left three bits, combined
			// with the length-delimited wire type used for strings.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(local_platform_id, writer);
		}
		
		// Unsigned integers go out as varints only when nonzero; for example, platform = 300
		// encodes as header 16 followed by bytes 0xAC 0x02.
		UInt32 local_platform = obj.platform;
		if (local_platform != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(local_platform, writer);
		}
		
		string local_relogin_session = obj.relogin_session;
		if (local_relogin_session != null && local_relogin_session != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(local_relogin_session, writer);
		}
		
		UInt32 local_client = obj.client;
		if (local_client != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(local_client, writer);
		}
		
		string local_mac = obj.mac;
		if (local_mac != null && local_mac != "") {
			// Tags jump from 4 to 10 here; a reader of this message treats tags 5 to 9 as unknown,
			// and they end up in extension data. Header for tag 10 as a string is (10 << 3) | 2 =
			// 82.
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			ProtoWriter.WriteString(local_mac, writer);
		}
		
		string local_imei = obj.imei;
		if (local_imei != null && local_imei != "") {
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			ProtoWriter.WriteString(local_imei, writer);
		}
		
		string local_device = obj.device;
		if (local_device != null && local_device != "") {
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			ProtoWriter.WriteString(local_device, writer);
		}
		
		string local_network = obj.network;
		if (local_network != null && local_network != "") {
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			ProtoWriter.WriteString(local_network, writer);
		}
		
		string local_imsi = obj.imsi;
		if (local_imsi != null && local_imsi != "") {
			ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
			ProtoWriter.WriteString(local_imsi, writer);
		}
		
		string local_tc = obj.tc;
		if (local_tc != null && local_tc != "") {
			ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
			ProtoWriter.WriteString(local_tc, writer);
		}
		// Re-emits any unknown fields captured by a previous read, so a message that passes
		// through this code keeps fields it does not model.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Rebuilds a relogin request from the reader. A non-null instance is filled in place and
	/// returned; a null one is created on first use.
	/// </summary>
	protected static object ReadCGReloginReq( object instance, ProtoReader source) {
		int num;
		// ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
		// the loop; a repeated tag simply overwrites the earlier value.
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			
			case 1 : {
				// Creation is deferred until a field actually arrives, and repeated in every case,
				// so whichever tag comes first allocates the object and registers it with the
				// reader via NoteObject.
				if(instance == null) {
					instance = new protocol.CGReloginReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGReloginReq obj = instance as protocol.CGReloginReq;
				string val = source.ReadString();
				// A null string from the reader leaves the existing property untouched instead of
				// clearing it.
				if (val != null) {
					obj.platform_id = val;
				}
				break;
			}
			
			
			case 2 : {
				if(instance == null) {
					instance = new protocol.CGReloginReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGReloginReq obj = instance as protocol.CGReloginReq;
				// Numeric fields are assigned directly with no null check, since a uint cannot be
				// null; a later occurrence of tag 2 replaces an earlier one.
				obj.platform = source.ReadUInt32();
				break;
			}
			
			
			case 3 : {
				if(instance == null) {
					instance = new protocol.CGReloginReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGReloginReq obj = instance as protocol.CGReloginReq;
				string val = source.ReadString();
				if (val != null) {
					obj.relogin_session = val;
				}
				break;
			}
			
			
			case 4 : {
				if(instance == null) {
					instance = new protocol.CGReloginReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGReloginReq obj = instance as protocol.CGReloginReq;
				obj.client = source.ReadUInt32();
				break;
			}
			
			
			case 10 : {
				if(instance == null) {
					instance = new protocol.CGReloginReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGReloginReq obj = instance as protocol.CGReloginReq;
				string val = source.ReadString();
				if (val != null) {
					obj.mac = val;
				}
				break;
			}
			
			
			case 11 : {
				if(instance == null) {
					instance = new protocol.CGReloginReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGReloginReq obj = instance as protocol.CGReloginReq;
				string val = source.ReadString();
				if (val != null) {
					obj.imei = val;
				}
				break;
			}
			
			
			case 12 : {
				if(instance == null) {
					instance = new protocol.CGReloginReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGReloginReq obj = instance as protocol.CGReloginReq;
				string val = source.ReadString();
				if (val != null) {
					obj.device = val;
				}
				break;
			}
			
			
			case 13 : {
				if(instance == null) {
					instance = new protocol.CGReloginReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGReloginReq obj = instance as protocol.CGReloginReq;
				string val = source.ReadString();
				if (val != null) {
					obj.network = val;
				}
				break;
			}
			
			
			case 14 : {
				if(instance == null) {
					instance = new protocol.CGReloginReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGReloginReq obj = instance as protocol.CGReloginReq;
				string val = source.ReadString();
				if (val != null) {
					obj.imsi = val;
				}
				break;
			}
			
			
			case 15 : {
				if(instance == null) {
					instance = new protocol.CGReloginReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGReloginReq obj = instance as protocol.CGReloginReq;
				string val = source.ReadString();
				if (val != null) {
					obj.tc = val;
				}
				break;
			}
			// Any tag not listed above, including the gaps 5 to 9 and anything above 15, is routed
			// here instead of being skipped.
			default : {
				if(instance == null) {
					instance = new protocol.CGReloginReq();
					ProtoReader.NoteObject(instance, source);
				}
				// Stores the raw field inside the message's extension data. This is why every
				// message type here must implement IExtensible; the cast throws otherwise.
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		// An empty payload never enters the loop body, so the object is created here; callers
		// therefore always get a non-null message back.
		if(instance == null) {
			instance = new protocol.CGReloginReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// This message has no modelled fields, so its encoding is only whatever extension data it
	/// carries, possibly nothing.
	/// </summary>
	protected static void WriteCGRelyOnCardListReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGRelyOnCardListReq )) ThrowUnexpectedSubtype(typeof(protocol.CGRelyOnCardListReq), instance.GetType());
		protocol.CGRelyOnCardListReq obj = instance as protocol.CGRelyOnCardListReq;
		
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Every incoming field is unknown to this type and goes to extension data; the loop still has
	/// to run to consume the bytes.
	/// </summary>
	protected static object ReadCGRelyOnCardListReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			default : {
				if(instance == null) {
					instance = new protocol.CGRelyOnCardListReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGRelyOnCardListReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Writes the two uint fields, tag 1 then tag 2, each omitted when zero; pos = 0 and templateid
	/// = 0 produce only extension data.
	/// </summary>
	protected static void WriteCGRelyOnSetFormationReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGRelyOnSetFormationReq )) ThrowUnexpectedSubtype(typeof(protocol.CGRelyOnSetFormationReq), instance.GetType());
		protocol.CGRelyOnSetFormationReq obj = instance as protocol.CGRelyOnSetFormationReq;
		
		UInt32 local_pos = obj.pos;
		if (local_pos != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(local_pos, writer);
		}
		
		UInt32 local_templateid = obj.templateid;
		if (local_templateid != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(local_templateid, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads tags 1 and 2 as uint varints in whatever order they appear; other tags are kept as
	/// extension data.
	/// </summary>
	protected static object ReadCGRelyOnSetFormationReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			
			case 1 : {
				if(instance == null) {
					instance = new protocol.CGRelyOnSetFormationReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGRelyOnSetFormationReq obj = instance as protocol.CGRelyOnSetFormationReq;
				obj.pos = source.ReadUInt32();
				break;
			}
			
			
			case 2 : {
				if(instance == null) {
					instance = new protocol.CGRelyOnSetFormationReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGRelyOnSetFormationReq obj = instance as protocol.CGRelyOnSetFormationReq;
				obj.templateid = source.ReadUInt32();
				break;
			}
			default : {
				if(instance == null) {
					instance = new protocol.CGRelyOnSetFormationReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGRelyOnSetFormationReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Writes a single uint under tag 1 (header byte 8, varint wire type); a zero value yields no
	/// field at all.
	/// </summary>
	protected static void WriteCGRespectReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGRespectReq )) ThrowUnexpectedSubtype(typeof(protocol.CGRespectReq), instance.GetType());
		protocol.CGRespectReq obj = instance as protocol.CGRespectReq;
		
		UInt32 local_role_id = obj.role_id;
		if (local_role_id != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(local_role_id, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads tag 1 into role_id; when the field is absent, the created object keeps its own default
	/// for role_id.
	/// </summary>
	protected static object ReadCGRespectReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			
			case 1 : {
				if(instance == null) {
					instance = new protocol.CGRespectReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGRespectReq obj = instance as protocol.CGRespectReq;
				obj.role_id = source.ReadUInt32();
				break;
			}
			default : {
				if(instance == null) {
					instance = new protocol.CGRespectReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGRespectReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Same shape as the respect request: one uint under tag 1, omitted when zero, followed by
	/// extension data.
	/// </summary>
	protected static void WriteCGRevengeReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGRevengeReq )) ThrowUnexpectedSubtype(typeof(protocol.CGRevengeReq), instance.GetType());
		protocol.CGRevengeReq obj = instance as protocol.CGRevengeReq;
		
		UInt32 local_role_id = obj.role_id;
		if (local_role_id != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(local_role_id, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Mirrors WriteCGRevengeReq: tag 1 fills role_id, and everything else is preserved as
	/// extension data.
	/// </summary>
	protected static object ReadCGRevengeReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			
			case 1 : {
				if(instance == null) {
					instance = new protocol.CGRevengeReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGRevengeReq obj = instance as protocol.CGRevengeReq;
				obj.role_id = source.ReadUInt32();
				break;
			}
			default : {
				if(instance == null) {
					instance = new protocol.CGRevengeReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGRevengeReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Writes template_id under tag 1 only when nonzero, then any extension data.
	/// </summary>
	protected static void WriteCGRobListReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGRobListReq )) ThrowUnexpectedSubtype(typeof(protocol.CGRobListReq), instance.GetType());
		protocol.CGRobListReq obj = instance as protocol.CGRobListReq;
		
		UInt32 local_template_id = obj.template_id;
		if (local_template_id != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(local_template_id, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads template_id from tag 1; an empty input still returns a fresh CGRobListReq.
	/// </summary>
	protected static object ReadCGRobListReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			
			case 1 : {
				if(instance == null) {
					instance = new protocol.CGRobListReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGRobListReq obj = instance as protocol.CGRobListReq;
				obj.template_id = source.ReadUInt32();
				break;
			}
			default : {
				if(instance == null) {
					instance = new protocol.CGRobListReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGRobListReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Writes a uint under tag 1 and an embedded hero message under tag 2, in that order.
	/// </summary>
	protected static void WriteCGRobReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGRobReq )) ThrowUnexpectedSubtype(typeof(protocol.CGRobReq), instance.GetType());
		protocol.CGRobReq obj = instance as protocol.CGRobReq;
		
		UInt32 local_template_id = obj.template_id;
		if (local_template_id != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(local_template_id, writer);
		}
		
		data.PBHero local_hero = obj.hero;
		// A null hero writes nothing; a non-null hero is written even if all of its own fields are
		// default, producing header 18 followed by a zero length.
		if(local_hero != null) {
			// Embedded messages use the length-delimited wire type, so the header for tag 2 is (2
			// << 3) | 2 = 18.
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			// StartSubItem reserves room for the length prefix, and EndSubItem with the same token
			// fills it in after WritePBHero finishes. The two calls must stay paired around the
			// nested write, or the outer message's framing is corrupted.
			SubItemToken token = ProtoWriter.StartSubItem(local_hero, writer);
			WritePBHero(local_hero, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads template_id from tag 1 and the nested hero from tag 2; unknown tags go to extension
	/// data.
	/// </summary>
	protected static object ReadCGRobReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			
			case 1 : {
				if(instance == null) {
					instance = new protocol.CGRobReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGRobReq obj = instance as protocol.CGRobReq;
				obj.template_id = source.ReadUInt32();
				break;
			}
			
			
			case 2 : {
				if(instance == null) {
					instance = new protocol.CGRobReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGRobReq obj = instance as protocol.CGRobReq;
				// The local alias obj1 refers to the same object as obj; assigning through either
				// one updates the message.
				protocol.CGRobReq obj1 = obj;
				// The current hero is passed as the instance argument. By the convention the Read
				// methods here follow, a non-null instance is filled rather than replaced, so a
				// repeated tag 2 builds on the earlier hero.
				data.PBHero oldVal = obj.hero;
				// StartSubItem limits reading to the embedded length, so the nested reader's
				// header loop stops at the end of the hero rather than running into the outer
				// message. EndSubItem must follow with the same token.
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBHero newVal = (data.PBHero)ReadPBHero(oldVal, source);
				ProtoReader.EndSubItem(token, source);
				// A null result leaves any existing hero in place instead of clearing it.
				if (newVal != null) {
					obj1.hero = newVal;
				}
				break;
			}
			default : {
				if(instance == null) {
					instance = new protocol.CGRobReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGRobReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Writes only the optional hero, here under tag 1 (header byte 10), as a length-delimited
	/// sub-item.
	/// </summary>
	protected static void WriteCGRoleCounterAttackReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGRoleCounterAttackReq )) ThrowUnexpectedSubtype(typeof(protocol.CGRoleCounterAttackReq), instance.GetType());
		protocol.CGRoleCounterAttackReq obj = instance as protocol.CGRoleCounterAttackReq;
		
		data.PBHero local_hero = obj.hero;
		if(local_hero != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(local_hero, writer);
			WritePBHero(local_hero, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads the hero from tag 1 using the same sub-item bracketing and in-place fill as
	/// ReadCGRobReq's tag 2.
	/// </summary>
	protected static object ReadCGRoleCounterAttackReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			
			case 1 : {
				if(instance == null) {
					instance = new protocol.CGRoleCounterAttackReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGRoleCounterAttackReq obj = instance as protocol.CGRoleCounterAttackReq;
				protocol.CGRoleCounterAttackReq obj1 = obj;
				data.PBHero oldVal = obj.hero;
				SubItemToken token = ProtoReader.StartSubItem(source);
				data.PBHero newVal = (data.PBHero)ReadPBHero(oldVal, source);
				ProtoReader.EndSubItem(token, source);
				if (newVal != null) {
					obj1.hero = newVal;
				}
				break;
			}
			default : {
				if(instance == null) {
					instance = new protocol.CGRoleCounterAttackReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGRoleCounterAttackReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Writes a single boolean under tag 1.
	/// </summary>
	protected static void WriteCGRoleJoustReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGRoleJoustReq )) ThrowUnexpectedSubtype(typeof(protocol.CGRoleJoustReq), instance.GetType());
		protocol.CGRoleJoustReq obj = instance as protocol.CGRoleJoustReq;
		
		bool local_add_attack_rate = obj.add_attack_rate;
		// Only true is written, as header 8 followed by the varint 1; false is the default and
		// produces no bytes.
		if (local_add_attack_rate == true) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(local_add_attack_rate, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	protected static object ReadCGRoleJoustReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			
			case 1 : {
				if(instance == null) {
					instance = new protocol.CGRoleJoustReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGRoleJoustReq obj = instance as protocol.CGRoleJoustReq;
				// ReadBoolean interprets the varint; a repeated tag 1 overwrites earlier values,
				// so the last occurrence wins.
				obj.add_attack_rate = source.ReadBoolean();
				break;
			}
			default : {
				if(instance == null) {
					instance = new protocol.CGRoleJoustReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGRoleJoustReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// The message has no modelled fields; only extension data, if any, is written.
	/// </summary>
	protected static void WriteCGRunActivityReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGRunActivityReq )) ThrowUnexpectedSubtype(typeof(protocol.CGRunActivityReq), instance.GetType());
		protocol.CGRunActivityReq obj = instance as protocol.CGRunActivityReq;
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Every field is treated as unknown and kept as extension data; a fresh instance is returned
	/// for empty input.
	/// </summary>
	protected static object ReadCGRunActivityReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			default : {
				if(instance == null) {
					instance = new protocol.CGRunActivityReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGRunActivityReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Writes goods_id under tag 1 when nonzero, then any extension data.
	/// </summary>
	protected static void WriteCGSaleBuyReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGSaleBuyReq )) ThrowUnexpectedSubtype(typeof(protocol.CGSaleBuyReq), instance.GetType());
		protocol.CGSaleBuyReq obj = instance as protocol.CGSaleBuyReq;
		
		UInt32 local_goods_id = obj.goods_id;
		if (local_goods_id != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(local_goods_id, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads goods_id from tag 1; other tags are preserved as extension data.
	/// </summary>
	protected static object ReadCGSaleBuyReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			
			case 1 : {
				if(instance == null) {
					instance = new protocol.CGSaleBuyReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGSaleBuyReq obj = instance as protocol.CGSaleBuyReq;
				obj.goods_id = source.ReadUInt32();
				break;
			}
			default : {
				if(instance == null) {
					instance = new protocol.CGSaleBuyReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGSaleBuyReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Writes the warrior uint under tag 1, omitting it when zero.
	/// </summary>
	protected static void WriteCGSaveWarriorDevelopReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGSaveWarriorDevelopReq )) ThrowUnexpectedSubtype(typeof(protocol.CGSaveWarriorDevelopReq), instance.GetType());
		protocol.CGSaveWarriorDevelopReq obj = instance as protocol.CGSaveWarriorDevelopReq;
		
		UInt32 local_warrior = obj.warrior;
		if (local_warrior != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(local_warrior, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads tag 1 into warrior; unknown tags are kept as extension data.
	/// </summary>
	protected static object ReadCGSaveWarriorDevelopReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			
			case 1 : {
				if(instance == null) {
					instance = new protocol.CGSaveWarriorDevelopReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGSaveWarriorDevelopReq obj = instance as protocol.CGSaveWarriorDevelopReq;
				obj.warrior = source.ReadUInt32();
				break;
			}
			default : {
				if(instance == null) {
					instance = new protocol.CGSaveWarriorDevelopReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGSaveWarriorDevelopReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Writes the state uint under tag 1, omitting it when zero, so a state of 0 cannot be told
	/// apart from an absent field on the wire.
	/// </summary>
	protected static void WriteCGScapegoatBabyStateChgReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGScapegoatBabyStateChgReq )) ThrowUnexpectedSubtype(typeof(protocol.CGScapegoatBabyStateChgReq), instance.GetType());
		protocol.CGScapegoatBabyStateChgReq obj = instance as protocol.CGScapegoatBabyStateChgReq;
		
		UInt32 local_state = obj.state;
		if (local_state != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(local_state, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads tag 1 into state; unknown tags are kept as extension data.
	/// </summary>
	protected static object ReadCGScapegoatBabyStateChgReq( object instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) { switch (num) {
			
			
			case 1 : {
				if(instance == null) {
					instance = new protocol.CGScapegoatBabyStateChgReq();
					ProtoReader.NoteObject(instance, source);
				}
				protocol.CGScapegoatBabyStateChgReq obj = instance as protocol.CGScapegoatBabyStateChgReq;
				obj.state = source.ReadUInt32();
				break;
			}
			default : {
				if(instance == null) {
					instance = new protocol.CGScapegoatBabyStateChgReq();
					ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData((IExtensible)instance);
				break;
			}
		}}
		if(instance == null) {
			instance = new protocol.CGScapegoatBabyStateChgReq();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}
	
	/// <summary>
	/// Writes the condition string under tag 1 (header byte 10) followed by extension data.
	/// </summary>
	protected static void WriteCGSearchFriendReq(object instance, ProtoWriter writer) {
		if(instance.GetType() != typeof( protocol.CGSearchFriendReq )) ThrowUnexpectedSubtype(typeof(protocol.CGSearchFriendReq), instance.GetType());
		protocol.CGSearchFriendReq obj = instance as protocol.CGSearchFriendReq;
		
		string local_condition = obj.condition;
		// A null or empty condition produces no field, so an empty search condition and a missing
		// one encode identically.
		if (local_condition != null && local_condition != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(local_condition, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
