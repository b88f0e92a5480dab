/*
 * Encodes and decodes a group of protobuf request messages, with one Write and one Read method per
 * message type. Each Write method first checks that the object's runtime type is exactly the
 * message class. It then emits only members holding a non-default value (a non-zero uint, or a
 * string that is neither null nor empty), in ascending field-number order, and ends by appending
 * any extension data the object carries. Each Read method loops over field headers until the
 * reader reports none, creates the target object on the first field and registers it with the
 * reader, and copies modelled fields into members. Unmodelled field numbers go into the object's
 * extension data. If the stream holds no fields, Read still returns a new empty object; if the
 * caller passes an existing object, that object is filled in place and returned.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol;

public sealed partial class EmpriseSerializer : TypeModel
{
	/// <summary>
	/// The type comparison is exact, so a subclass of CGChangeIconReq is passed to
	/// ThrowUnexpectedSubtype instead of being written with only its base members. The as cast
	/// below relies on that check.
	/// </summary>
	protected static void WriteCGChangeIconReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGChangeIconReq))
		{
			ThrowUnexpectedSubtype(typeof(CGChangeIconReq), instancedValue.GetType());
		}
		CGChangeIconReq cGChangeIconReq = instancedValue as CGChangeIconReq;
		string iconUrl = cGChangeIconReq.icon_url;
		// A null and an empty icon_url both produce no bytes, so a reader sees the field as
		// absent. A non-empty value goes out as tag byte 0x0A (field 1, length-delimited), then
		// the length, then the UTF-8 bytes.
		if (iconUrl == null)
		{
		}
		else if (!(iconUrl == ""))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(iconUrl, dest);
		}
		// Unknown fields kept when this object was read are written after the modelled ones, so a
		// message that is decoded and then re-encoded still carries fields this class does not
		// model.
		ProtoWriter.AppendExtensionData(cGChangeIconReq, dest);
	}

	/// <summary>
	/// Fills instancedValue when the caller supplies one, and otherwise builds a new
	/// CGChangeIconReq. A non-null argument of another type would fail at one of the casts below
	/// with InvalidCastException.
	/// </summary>
	protected static object ReadCGChangeIconReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns the next field number, or zero or less at the end of the
		// message, which ends the loop. Each header's payload is consumed, either by a Read call
		// or by AppendExtensionData, before the next header is read.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			// Any field number other than 1 is not modelled here. Its payload is consumed into the
			// object's extension data rather than skipped, which keeps the reader positioned
			// correctly and lets the Write method emit it again.
			default:
				if (instancedValue == null)
				{
					CGChangeIconReq cGChangeIconReq2 = new CGChangeIconReq();
					// The new instance is registered with the reader through NoteObject right
					// after construction, before any payload is read into it.
					ProtoReader.NoteObject(cGChangeIconReq2, source);
					instancedValue = cGChangeIconReq2;
				}
				source.AppendExtensionData((IExtensible)instancedValue);
				continue;
			// Field 1 leaves the switch with break and runs the code after it, while the default
			// case ends with continue and skips that code.
			case 1:
				break;
			}
			if (instancedValue == null)
			{
				CGChangeIconReq cGChangeIconReq3 = new CGChangeIconReq();
				ProtoReader.NoteObject(cGChangeIconReq3, source);
				instancedValue = cGChangeIconReq3;
			}
			object obj = instancedValue;
			string iconUrl = source.ReadString();
			// If the string read is null, icon_url keeps its current value. If field 1 appears
			// twice, the later value wins because each read overwrites the member.
			if (iconUrl != null)
			{
				((CGChangeIconReq)obj).icon_url = iconUrl;
			}
		}
		// Reached when the message had no fields at all, for example a zero-length payload. A new
		// object is still created and registered, so this method never returns null.
		if (instancedValue == null)
		{
			CGChangeIconReq cGChangeIconReq = new CGChangeIconReq();
			ProtoReader.NoteObject(cGChangeIconReq, source);
			instancedValue = cGChangeIconReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// CGChangeIconStatusReq has no modelled members, so the only output is whatever extension data
	/// the object carries.
	/// </summary>
	protected static void WriteCGChangeIconStatusReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGChangeIconStatusReq))
		{
			ThrowUnexpectedSubtype(typeof(CGChangeIconStatusReq), instancedValue.GetType());
		}
		CGChangeIconStatusReq cGChangeIconStatusReq = instancedValue as CGChangeIconStatusReq;
		ProtoWriter.AppendExtensionData(cGChangeIconStatusReq, dest);
	}

	/// <summary>
	/// Without a switch, every field number in the stream is treated as unknown and stored as
	/// extension data. The object is created first so that the extension data has an instance to
	/// attach to.
	/// </summary>
	protected static object ReadCGChangeIconStatusReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instancedValue == null)
			{
				CGChangeIconStatusReq cGChangeIconStatusReq2 = new CGChangeIconStatusReq();
				ProtoReader.NoteObject(cGChangeIconStatusReq2, source);
				instancedValue = cGChangeIconStatusReq2;
			}
			source.AppendExtensionData((IExtensible)instancedValue);
		}
		if (instancedValue == null)
		{
			CGChangeIconStatusReq cGChangeIconStatusReq = new CGChangeIconStatusReq();
			ProtoReader.NoteObject(cGChangeIconStatusReq, source);
			instancedValue = cGChangeIconStatusReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// Writes map, x, y and map_param as varints under fields 1 to 4, skipping each one that is
	/// zero. For example, map 3 and y 7, with x and map_param zero, produce the bytes 0x08 0x03
	/// 0x18 0x07.
	/// </summary>
	protected static void WriteCGChangeMapReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGChangeMapReq))
		{
			ThrowUnexpectedSubtype(typeof(CGChangeMapReq), instancedValue.GetType());
		}
		CGChangeMapReq cGChangeMapReq = instancedValue as CGChangeMapReq;
		uint num = cGChangeMapReq.map;
		// Zero is not sent, so to the reader a coordinate of 0 looks the same as an absent
		// coordinate. When reading into an existing object, that member therefore keeps its
		// previous value.
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num, dest);
		}
		uint num2 = cGChangeMapReq.x;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num2, dest);
		}
		uint num3 = cGChangeMapReq.y;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num3, dest);
		}
		uint mapParam = cGChangeMapReq.map_param;
		if (mapParam != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(mapParam, dest);
		}
		ProtoWriter.AppendExtensionData(cGChangeMapReq, dest);
	}

	/// <summary>
	/// Fields may arrive in any order. Each assignment overwrites the member, and members absent
	/// from the stream keep their existing values, which for a newly created object are the
	/// defaults.
	/// </summary>
	protected static object ReadCGChangeMapReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			// The order of the cases (4, 1, 2, then 3) has no effect on decoding. Each case reads
			// one varint into the member matching the writer's numbering, and only field 3 breaks
			// out to the shared code below.
			switch (fieldNumber)
			{
			default:
				if (instancedValue == null)
				{
					CGChangeMapReq cGChangeMapReq5 = new CGChangeMapReq();
					ProtoReader.NoteObject(cGChangeMapReq5, source);
					instancedValue = cGChangeMapReq5;
				}
				source.AppendExtensionData((IExtensible)instancedValue);
				continue;
			case 4:
				if (instancedValue == null)
				{
					CGChangeMapReq cGChangeMapReq4 = new CGChangeMapReq();
					ProtoReader.NoteObject(cGChangeMapReq4, source);
					instancedValue = cGChangeMapReq4;
				}
				((CGChangeMapReq)instancedValue).map_param = source.ReadUInt32();
				continue;
			case 1:
				if (instancedValue == null)
				{
					CGChangeMapReq cGChangeMapReq = new CGChangeMapReq();
					ProtoReader.NoteObject(cGChangeMapReq, source);
					instancedValue = cGChangeMapReq;
				}
				((CGChangeMapReq)instancedValue).map = source.ReadUInt32();
				continue;
			case 2:
				if (instancedValue == null)
				{
					CGChangeMapReq cGChangeMapReq2 = new CGChangeMapReq();
					ProtoReader.NoteObject(cGChangeMapReq2, source);
					instancedValue = cGChangeMapReq2;
				}
				((CGChangeMapReq)instancedValue).x = source.ReadUInt32();
				continue;
			case 3:
				// Field 3 (y) exits the switch and is assigned by the code that follows it.
				break;
			}
			if (instancedValue == null)
			{
				CGChangeMapReq cGChangeMapReq3 = new CGChangeMapReq();
				ProtoReader.NoteObject(cGChangeMapReq3, source);
				instancedValue = cGChangeMapReq3;
			}
			((CGChangeMapReq)instancedValue).y = source.ReadUInt32();
		}
		// A message with none of fields 1 to 4 and no unknown fields yields an object with all
		// four members at zero.
		if (instancedValue == null)
		{
			CGChangeMapReq cGChangeMapReq = new CGChangeMapReq();
			ProtoReader.NoteObject(cGChangeMapReq, source);
			instancedValue = cGChangeMapReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// Emits name as length-delimited field 1 when it is non-empty. An empty name looks on the wire
	/// the same as no name, so the receiving side never sees the empty string explicitly.
	/// </summary>
	protected static void WriteCGChangeNameReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGChangeNameReq))
		{
			ThrowUnexpectedSubtype(typeof(CGChangeNameReq), instancedValue.GetType());
		}
		CGChangeNameReq cGChangeNameReq = instancedValue as CGChangeNameReq;
		string name = cGChangeNameReq.name;
		if (name == null)
		{
		}
		else if (!(name == ""))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		ProtoWriter.AppendExtensionData(cGChangeNameReq, dest);
	}

	/// <summary>
	/// Follows the same pattern as ReadCGChangeIconReq: field 1 sets name, other numbers go to
	/// extension data, and the object is created on the first header, or after the loop if there
	/// were no headers.
	/// </summary>
	protected static object ReadCGChangeNameReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instancedValue == null)
				{
					CGChangeNameReq cGChangeNameReq2 = new CGChangeNameReq();
					ProtoReader.NoteObject(cGChangeNameReq2, source);
					instancedValue = cGChangeNameReq2;
				}
				source.AppendExtensionData((IExtensible)instancedValue);
				continue;
			case 1:
				break;
			}
			if (instancedValue == null)
			{
				CGChangeNameReq cGChangeNameReq3 = new CGChangeNameReq();
				ProtoReader.NoteObject(cGChangeNameReq3, source);
				instancedValue = cGChangeNameReq3;
			}
			object obj = instancedValue;
			string name = source.ReadString();
			// Only a non-null string is stored, so an existing name survives if the reader yields
			// null.
			if (name != null)
			{
				((CGChangeNameReq)obj).name = name;
			}
		}
		if (instancedValue == null)
		{
			CGChangeNameReq cGChangeNameReq = new CGChangeNameReq();
			ProtoReader.NoteObject(cGChangeNameReq, source);
			instancedValue = cGChangeNameReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// text_signature goes out as string field 1, voice_signature as string field 2 and
	/// voice_signature_length as varint field 3, each only when set. The length is tested on its
	/// own, so a zero length with a non-empty voice_signature sends the string alone.
	/// </summary>
	protected static void WriteCGChangeSignatureReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGChangeSignatureReq))
		{
			ThrowUnexpectedSubtype(typeof(CGChangeSignatureReq), instancedValue.GetType());
		}
		CGChangeSignatureReq cGChangeSignatureReq = instancedValue as CGChangeSignatureReq;
		string textSignature = cGChangeSignatureReq.text_signature;
		if (textSignature == null)
		{
		}
		else if (!(textSignature == ""))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(textSignature, dest);
		}
		string voiceSignature = cGChangeSignatureReq.voice_signature;
		if (voiceSignature == null)
		{
		}
		else if (!(voiceSignature == ""))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(voiceSignature, dest);
		}
		// For example, a voice_signature_length of 300 is sent as header 0x18 followed by the
		// varint bytes 0xAC 0x02.
		uint num = cGChangeSignatureReq.voice_signature_length;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData(cGChangeSignatureReq, dest);
	}

	/// <summary>
	/// Fields 1 and 2 are handled inside their cases and end with continue. Field 3 breaks out to
	/// the code after the switch, and each string member is assigned only when the read returns
	/// non-null.
	/// </summary>
	protected static object ReadCGChangeSignatureReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instancedValue == null)
				{
					CGChangeSignatureReq cGChangeSignatureReq4 = new CGChangeSignatureReq();
					ProtoReader.NoteObject(cGChangeSignatureReq4, source);
					instancedValue = cGChangeSignatureReq4;
				}
				source.AppendExtensionData((IExtensible)instancedValue);
				continue;
			case 1:
				if (instancedValue == null)
				{
					CGChangeSignatureReq cGChangeSignatureReq2 = new CGChangeSignatureReq();
					ProtoReader.NoteObject(cGChangeSignatureReq2, source);
					instancedValue = cGChangeSignatureReq2;
				}
				object obj = instancedValue;
				string textSignature = source.ReadString();
				if (textSignature != null)
				{
					((CGChangeSignatureReq)obj).text_signature = textSignature;
				}
				continue;
			case 2:
				if (instancedValue == null)
				{
					CGChangeSignatureReq cGChangeSignatureReq3 = new CGChangeSignatureReq();
					ProtoReader.NoteObject(cGChangeSignatureReq3, source);
					instancedValue = cGChangeSignatureReq3;
				}
				object obj2 = instancedValue;
				string voiceSignature = source.ReadString();
				if (voiceSignature != null)
				{
					((CGChangeSignatureReq)obj2).voice_signature = voiceSignature;
				}
				continue;
			// voice_signature_length arrives as a varint and is read with ReadUInt32 in the code
			// after the switch.
			case 3:
				break;
			}
			if (instancedValue == null)
			{
				CGChangeSignatureReq cGChangeSignatureReq = new CGChangeSignatureReq();
				ProtoReader.NoteObject(cGChangeSignatureReq, source);
				instancedValue = cGChangeSignatureReq;
			}
			((CGChangeSignatureReq)instancedValue).voice_signature_length = source.ReadUInt32();
		}
		if (instancedValue == null)
		{
			CGChangeSignatureReq cGChangeSignatureReq = new CGChangeSignatureReq();
			ProtoReader.NoteObject(cGChangeSignatureReq, source);
			instancedValue = cGChangeSignatureReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// CGCheckCurrentGmMakingUpGiftReq has no modelled members. As with the other memberless
	/// requests, its encoding is only the object's extension data.
	/// </summary>
	protected static void WriteCGCheckCurrentGmMakingUpGiftReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGCheckCurrentGmMakingUpGiftReq))
		{
			ThrowUnexpectedSubtype(typeof(CGCheckCurrentGmMakingUpGiftReq), instancedValue.GetType());
		}
		CGCheckCurrentGmMakingUpGiftReq cGCheckCurrentGmMakingUpGiftReq = instancedValue as CGCheckCurrentGmMakingUpGiftReq;
		ProtoWriter.AppendExtensionData(cGCheckCurrentGmMakingUpGiftReq, dest);
	}

	/// <summary>
	/// Every incoming field is stored as extension data. A message with no fields still yields a
	/// new empty object through the block after the loop.
	/// </summary>
	protected static object ReadCGCheckCurrentGmMakingUpGiftReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instancedValue == null)
			{
				CGCheckCurrentGmMakingUpGiftReq cGCheckCurrentGmMakingUpGiftReq2 = new CGCheckCurrentGmMakingUpGiftReq();
				ProtoReader.NoteObject(cGCheckCurrentGmMakingUpGiftReq2, source);
				instancedValue = cGCheckCurrentGmMakingUpGiftReq2;
			}
			source.AppendExtensionData((IExtensible)instancedValue);
		}
		if (instancedValue == null)
		{
			CGCheckCurrentGmMakingUpGiftReq cGCheckCurrentGmMakingUpGiftReq = new CGCheckCurrentGmMakingUpGiftReq();
			ProtoReader.NoteObject(cGCheckCurrentGmMakingUpGiftReq, source);
			instancedValue = cGCheckCurrentGmMakingUpGiftReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// role_id goes out as varint field 1 and device as string field 2. For example, role_id 300
	/// encodes as tag 0x08 followed by the varint bytes 0xAC 0x02.
	/// </summary>
	protected static void WriteCGChooseRoleReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGChooseRoleReq))
		{
			ThrowUnexpectedSubtype(typeof(CGChooseRoleReq), instancedValue.GetType());
		}
		CGChooseRoleReq cGChooseRoleReq = instancedValue as CGChooseRoleReq;
		uint roleId = cGChooseRoleReq.role_id;
		if (roleId != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(roleId, dest);
		}
		string device = cGChooseRoleReq.device;
		if (device == null)
		{
		}
		else if (!(device == ""))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(device, dest);
		}
		ProtoWriter.AppendExtensionData(cGChooseRoleReq, dest);
	}

	/// <summary>
	/// role_id is read inside its own case. device (field 2) breaks out to the code after the
	/// switch, where a non-null string is stored.
	/// </summary>
	protected static object ReadCGChooseRoleReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instancedValue == null)
				{
					CGChooseRoleReq cGChooseRoleReq4 = new CGChooseRoleReq();
					ProtoReader.NoteObject(cGChooseRoleReq4, source);
					instancedValue = cGChooseRoleReq4;
				}
				source.AppendExtensionData((IExtensible)instancedValue);
				continue;
			case 1:
				if (instancedValue == null)
				{
					CGChooseRoleReq cGChooseRoleReq2 = new CGChooseRoleReq();
					ProtoReader.NoteObject(cGChooseRoleReq2, source);
					instancedValue = cGChooseRoleReq2;
				}
				((CGChooseRoleReq)instancedValue).role_id = source.ReadUInt32();
				continue;
			case 2:
				break;
			}
			if (instancedValue == null)
			{
				CGChooseRoleReq cGChooseRoleReq3 = new CGChooseRoleReq();
				ProtoReader.NoteObject(cGChooseRoleReq3, source);
				instancedValue = cGChooseRoleReq3;
			}
			object obj = instancedValue;
			string device = source.ReadString();
			if (device != null)
			{
				((CGChooseRoleReq)obj).device = device;
			}
		}
		if (instancedValue == null)
		{
			CGChooseRoleReq cGChooseRoleReq = new CGChooseRoleReq();
			ProtoReader.NoteObject(cGChooseRoleReq, source);
			instancedValue = cGChooseRoleReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// Sends id as varint field 1 and omits it when it is zero, so an id of 0 cannot be told apart
	/// from a missing field.
	/// </summary>
	protected static void WriteCGClearInstanceAdventureCDReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGClearInstanceAdventureCDReq))
		{
			ThrowUnexpectedSubtype(typeof(CGClearInstanceAdventureCDReq), instancedValue.GetType());
		}
		CGClearInstanceAdventureCDReq cGClearInstanceAdventureCDReq = instancedValue as CGClearInstanceAdventureCDReq;
		uint id = cGClearInstanceAdventureCDReq.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(id, dest);
		}
		ProtoWriter.AppendExtensionData(cGClearInstanceAdventureCDReq, dest);
	}

	/// <summary>
	/// Only field 1 is modelled. It reaches the code after the switch through break and sets id,
	/// while every other number goes to extension data.
	/// </summary>
	protected static object ReadCGClearInstanceAdventureCDReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instancedValue == null)
				{
					CGClearInstanceAdventureCDReq cGClearInstanceAdventureCDReq3 = new CGClearInstanceAdventureCDReq();
					ProtoReader.NoteObject(cGClearInstanceAdventureCDReq3, source);
					instancedValue = cGClearInstanceAdventureCDReq3;
				}
				source.AppendExtensionData((IExtensible)instancedValue);
				continue;
			case 1:
				break;
			}
			if (instancedValue == null)
			{
				CGClearInstanceAdventureCDReq cGClearInstanceAdventureCDReq2 = new CGClearInstanceAdventureCDReq();
				ProtoReader.NoteObject(cGClearInstanceAdventureCDReq2, source);
				instancedValue = cGClearInstanceAdventureCDReq2;
			}
			((CGClearInstanceAdventureCDReq)instancedValue).id = source.ReadUInt32();
		}
		if (instancedValue == null)
		{
			CGClearInstanceAdventureCDReq cGClearInstanceAdventureCDReq = new CGClearInstanceAdventureCDReq();
			ProtoReader.NoteObject(cGClearInstanceAdventureCDReq, source);
			instancedValue = cGClearInstanceAdventureCDReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// CGCollectReq carries no modelled members, so writing it emits only the object's extension
	/// data.
	/// </summary>
	protected static void WriteCGCollectReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGCollectReq))
		{
			ThrowUnexpectedSubtype(typeof(CGCollectReq), instancedValue.GetType());
		}
		CGCollectReq cGCollectReq = instancedValue as CGCollectReq;
		ProtoWriter.AppendExtensionData(cGCollectReq, dest);
	}

	/// <summary>
	/// With no modelled fields, every header read here is routed to AppendExtensionData. The object
	/// is still created even when the message is empty.
	/// </summary>
	protected static object ReadCGCollectReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (instancedValue == null)
			{
				CGCollectReq cGCollectReq2 = new CGCollectReq();
				ProtoReader.NoteObject(cGCollectReq2, source);
				instancedValue = cGCollectReq2;
			}
			source.AppendExtensionData((IExtensible)instancedValue);
		}
		if (instancedValue == null)
		{
			CGCollectReq cGCollectReq = new CGCollectReq();
			ProtoReader.NoteObject(cGCollectReq, source);
			instancedValue = cGCollectReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// The field numbers jump from 3 to 10: nick is 1, gender 2, role 3, platform_gender 10,
	/// province 11 and inviter_platform_id 12. The header byte is 0x50 for field 10 as a varint and
	/// 0x62 for field 12 as a string, so a reader must match these numbers, not the order of the
	/// members.
	/// </summary>
	protected static void WriteCGCreateRoleReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGCreateRoleReq))
		{
			ThrowUnexpectedSubtype(typeof(CGCreateRoleReq), instancedValue.GetType());
		}
		CGCreateRoleReq cGCreateRoleReq = instancedValue as CGCreateRoleReq;
		string nick = cGCreateRoleReq.nick;
		if (nick == null)
		{
		}
		else if (!(nick == ""))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(nick, dest);
		}
		uint gender = cGCreateRoleReq.gender;
		if (gender != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(gender, dest);
		}
		uint role = cGCreateRoleReq.role;
		if (role != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(role, dest);
		}
		// platform_gender has its own field, separate from gender, and is omitted when zero just
		// as gender is.
		uint platformGender = cGCreateRoleReq.platform_gender;
		if (platformGender != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(platformGender, dest);
		}
		string province = cGCreateRoleReq.province;
		if (province == null)
		{
		}
		else if (!(province == ""))
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
			ProtoWriter.WriteString(province, dest);
		}
		string inviterPlatformId = cGCreateRoleReq.inviter_platform_id;
		if (inviterPlatformId == null)
		{
		}
		else if (!(inviterPlatformId == ""))
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
			ProtoWriter.WriteString(inviterPlatformId, dest);
		}
		ProtoWriter.AppendExtensionData(cGCreateRoleReq, dest);
	}

	/// <summary>
	/// Six cases cover fields 1, 2, 3, 10, 11 and 12. Numbers from 4 to 9, and numbers above 12,
	/// fall into the default case and are kept as extension data.
	/// </summary>
	protected static object ReadCGCreateRoleReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instancedValue == null)
				{
					CGCreateRoleReq cGCreateRoleReq8 = new CGCreateRoleReq();
					ProtoReader.NoteObject(cGCreateRoleReq8, source);
					instancedValue = cGCreateRoleReq8;
				}
				source.AppendExtensionData((IExtensible)instancedValue);
				continue;
			case 1:
				if (instancedValue == null)
				{
					CGCreateRoleReq cGCreateRoleReq2 = new CGCreateRoleReq();
					ProtoReader.NoteObject(cGCreateRoleReq2, source);
					instancedValue = cGCreateRoleReq2;
				}
				object obj = instancedValue;
				string nick = source.ReadString();
				if (nick != null)
				{
					((CGCreateRoleReq)obj).nick = nick;
				}
				continue;
			case 2:
				if (instancedValue == null)
				{
					CGCreateRoleReq cGCreateRoleReq3 = new CGCreateRoleReq();
					ProtoReader.NoteObject(cGCreateRoleReq3, source);
					instancedValue = cGCreateRoleReq3;
				}
				((CGCreateRoleReq)instancedValue).gender = source.ReadUInt32();
				continue;
			case 3:
				if (instancedValue == null)
				{
					CGCreateRoleReq cGCreateRoleReq4 = new CGCreateRoleReq();
					ProtoReader.NoteObject(cGCreateRoleReq4, source);
					instancedValue = cGCreateRoleReq4;
				}
				((CGCreateRoleReq)instancedValue).role = source.ReadUInt32();
				continue;
			case 10:
				if (instancedValue == null)
				{
					CGCreateRoleReq cGCreateRoleReq5 = new CGCreateRoleReq();
					ProtoReader.NoteObject(cGCreateRoleReq5, source);
					instancedValue = cGCreateRoleReq5;
				}
				((CGCreateRoleReq)instancedValue).platform_gender = source.ReadUInt32();
				continue;
			case 11:
				if (instancedValue == null)
				{
					CGCreateRoleReq cGCreateRoleReq6 = new CGCreateRoleReq();
					ProtoReader.NoteObject(cGCreateRoleReq6, source);
					instancedValue = cGCreateRoleReq6;
				}
				// province is copied only when the string read is non-null, the same as nick in
				// field 1.
				object obj2 = instancedValue;
				string province = source.ReadString();
				if (province != null)
				{
					((CGCreateRoleReq)obj2).province = province;
				}
				continue;
			// Field 12 is the only one that breaks out of the switch. The code after it stores
			// inviter_platform_id when the read returns non-null.
			case 12:
				break;
			}
			if (instancedValue == null)
			{
				CGCreateRoleReq cGCreateRoleReq7 = new CGCreateRoleReq();
				ProtoReader.NoteObject(cGCreateRoleReq7, source);
				instancedValue = cGCreateRoleReq7;
			}
			object obj3 = instancedValue;
			string inviterPlatformId = source.ReadString();
			if (inviterPlatformId != null)
			{
				((CGCreateRoleReq)obj3).inviter_platform_id = inviterPlatformId;
			}
		}
		if (instancedValue == null)
		{
			CGCreateRoleReq cGCreateRoleReq = new CGCreateRoleReq();
			ProtoReader.NoteObject(cGCreateRoleReq, source);
			instancedValue = cGCreateRoleReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// Sends goods_id as varint field 1 when it is non-zero. For example, a goods_id of 1 becomes
	/// the bytes 0x08 0x01.
	/// </summary>
	protected static void WriteCGDailySaleBuyReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGDailySaleBuyReq))
		{
			ThrowUnexpectedSubtype(typeof(CGDailySaleBuyReq), instancedValue.GetType());
		}
		CGDailySaleBuyReq cGDailySaleBuyReq = instancedValue as CGDailySaleBuyReq;
		uint goodsId = cGDailySaleBuyReq.goods_id;
		if (goodsId != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(goodsId, dest);
		}
		ProtoWriter.AppendExtensionData(cGDailySaleBuyReq, dest);
	}

	/// <summary>
	/// Field 1 breaks out of the switch to set goods_id. Any other number is kept as extension data
	/// on the same object.
	/// </summary>
	protected static object ReadCGDailySaleBuyReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instancedValue == null)
				{
					CGDailySaleBuyReq cGDailySaleBuyReq3 = new CGDailySaleBuyReq();
					ProtoReader.NoteObject(cGDailySaleBuyReq3, source);
					instancedValue = cGDailySaleBuyReq3;
				}
				source.AppendExtensionData((IExtensible)instancedValue);
				continue;
			case 1:
				break;
			}
			if (instancedValue == null)
			{
				CGDailySaleBuyReq cGDailySaleBuyReq2 = new CGDailySaleBuyReq();
				ProtoReader.NoteObject(cGDailySaleBuyReq2, source);
				instancedValue = cGDailySaleBuyReq2;
			}
			((CGDailySaleBuyReq)instancedValue).goods_id = source.ReadUInt32();
		}
		if (instancedValue == null)
		{
			CGDailySaleBuyReq cGDailySaleBuyReq = new CGDailySaleBuyReq();
			ProtoReader.NoteObject(cGDailySaleBuyReq, source);
			instancedValue = cGDailySaleBuyReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// type is a uint on field 1 and is not sent when it is zero, so a fresh reader leaves it at
	/// its default of 0.
	/// </summary>
	protected static void WriteCGDailyTargetRewardReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGDailyTargetRewardReq))
		{
			ThrowUnexpectedSubtype(typeof(CGDailyTargetRewardReq), instancedValue.GetType());
		}
		CGDailyTargetRewardReq cGDailyTargetRewardReq = instancedValue as CGDailyTargetRewardReq;
		uint type = cGDailyTargetRewardReq.type;
		if (type != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(type, dest);
		}
		ProtoWriter.AppendExtensionData(cGDailyTargetRewardReq, dest);
	}

	/// <summary>
	/// Has the same single-field shape as ReadCGDailySaleBuyReq, with field 1 going to type.
	/// </summary>
	protected static object ReadCGDailyTargetRewardReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instancedValue == null)
				{
					CGDailyTargetRewardReq cGDailyTargetRewardReq3 = new CGDailyTargetRewardReq();
					ProtoReader.NoteObject(cGDailyTargetRewardReq3, source);
					instancedValue = cGDailyTargetRewardReq3;
				}
				source.AppendExtensionData((IExtensible)instancedValue);
				continue;
			case 1:
				break;
			}
			if (instancedValue == null)
			{
				CGDailyTargetRewardReq cGDailyTargetRewardReq2 = new CGDailyTargetRewardReq();
				ProtoReader.NoteObject(cGDailyTargetRewardReq2, source);
				instancedValue = cGDailyTargetRewardReq2;
			}
			((CGDailyTargetRewardReq)instancedValue).type = source.ReadUInt32();
		}
		if (instancedValue == null)
		{
			CGDailyTargetRewardReq cGDailyTargetRewardReq = new CGDailyTargetRewardReq();
			ProtoReader.NoteObject(cGDailyTargetRewardReq, source);
			instancedValue = cGDailyTargetRewardReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// Sends role_id as varint field 1 and omits it when it is zero. The header and value for
	/// role_id 5 are 0x08 0x05.
	/// </summary>
	protected static void WriteCGDelEnemyReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGDelEnemyReq))
		{
			ThrowUnexpectedSubtype(typeof(CGDelEnemyReq), instancedValue.GetType());
		}
		CGDelEnemyReq cGDelEnemyReq = instancedValue as CGDelEnemyReq;
		uint roleId = cGDelEnemyReq.role_id;
		if (roleId != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(roleId, dest);
		}
		ProtoWriter.AppendExtensionData(cGDelEnemyReq, dest);
	}

	/// <summary>
	/// Field 1 sets role_id. Other numbers are preserved in extension data so that
	/// WriteCGDelEnemyReq can emit them again.
	/// </summary>
	protected static object ReadCGDelEnemyReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instancedValue == null)
				{
					CGDelEnemyReq cGDelEnemyReq3 = new CGDelEnemyReq();
					ProtoReader.NoteObject(cGDelEnemyReq3, source);
					instancedValue = cGDelEnemyReq3;
				}
				source.AppendExtensionData((IExtensible)instancedValue);
				continue;
			case 1:
				break;
			}
			if (instancedValue == null)
			{
				CGDelEnemyReq cGDelEnemyReq2 = new CGDelEnemyReq();
				ProtoReader.NoteObject(cGDelEnemyReq2, source);
				instancedValue = cGDelEnemyReq2;
			}
			((CGDelEnemyReq)instancedValue).role_id = source.ReadUInt32();
		}
		if (instancedValue == null)
		{
			CGDelEnemyReq cGDelEnemyReq = new CGDelEnemyReq();
			ProtoReader.NoteObject(cGDelEnemyReq, source);
			instancedValue = cGDelEnemyReq;
		}
		return instancedValue;
	}

	/// <summary>
	/// Sends id as varint field 1 only when it is non-zero, then appends any extension data.
	/// </summary>
	protected static void WriteCGDelGameSettingReq(object instancedValue, ProtoWriter dest)
	{
		if (instancedValue.GetType() != typeof(CGDelGameSettingReq))
		{
			ThrowUnexpectedSubtype(typeof(CGDelGameSettingReq), instancedValue.GetType());
		}
		CGDelGameSettingReq cGDelGameSettingReq = instancedValue as CGDelGameSettingReq;
		uint id = cGDelGameSettingReq.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(id, dest);
		}
		ProtoWriter.AppendExtensionData(cGDelGameSettingReq, dest);
	}

	/// <summary>
	/// Field 1 sets id through the code after the switch. Every other field number is stored as
	/// extension data.
	/// </summary>
	protected static object ReadCGDelGameSettingReq(object instancedValue, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instancedValue == null)
				{
					CGDelGameSettingReq cGDelGameSettingReq3 = new CGDelGameSettingReq();
					ProtoReader.NoteObject(cGDelGameSettingReq3, source);
					instancedValue = cGDelGameSettingReq3;
				}
				source.AppendExtensionData((IExtensible)instancedValue);
				continue;
			case 1:
				break;
			}
			if (instancedValue == null)
			{
				CGDelGameSettingReq cGDelGameSettingReq2 = new CGDelGameSettingReq();
				ProtoReader.NoteObject(cGDelGameSettingReq2, source);
				instancedValue = cGDelGameSettingReq2;
			}
			((CGDelGameSettingReq)instancedValue).id = source.ReadUInt32();
		}
		// This is the empty-message case: a new CGDelGameSettingReq is returned with id still 0.
		if (instancedValue == null)
		{
			CGDelGameSettingReq cGDelGameSettingReq = new CGDelGameSettingReq();
			ProtoReader.NoteObject(cGDelGameSettingReq, source);
			instancedValue = cGDelGameSettingReq;
		}
		return instancedValue;
	}
}
