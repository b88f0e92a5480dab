/*
 * Holds the hand-written protobuf-net read and write routines for a set of server-to-client
 * message types, added as part of the EmpriseSerializer TypeModel. Each Write method checks the
 * runtime type and emits only non-zero uint fields as varints and non-null nested messages as
 * length-prefixed sub-items. It then appends any stored unknown fields. Each Read method loops
 * over field headers and creates the target instance lazily. It sends unrecognised fields into the
 * instance's extension data and hands nested messages to the matching ReadPB… routine between
 * StartSubItem and EndSubItem. Every Read returns a non-null instance, even for empty input.
 */
#pragma warning disable 1591

using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;



public sealed partial class EmpriseSerializer : TypeModel{
/// <summary>
/// Decodes a message whose only known field is number 1, error_code. If the caller passes an
/// existing instance, fields are written into it instead of into a new object, so decoding merges
/// into prior state.
/// </summary>
protected static object ReadGCClearInstanceAdventureCDAck(object value, ProtoReader source) {
  int num;
  // ReadFieldHeader returns the next field number and 0 once the current message or sub-item is
  // used up. The loop therefore stops at the message boundary, not only at end of stream.
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        // The instance is created only when the first field arrives, inside each case. A
        // caller-supplied value is kept and filled in. A null value becomes a fresh object before
        // any field is stored.
        if (value == null) {
          object __newInstance5 = new global::protocol.GCClearInstanceAdventureCDAck();
          // Registering the new object with the reader right after construction, before any field
          // is filled, lets the reader track it as the object being built for this message.
          ProtoReader.NoteObject(__newInstance5, source);
          value = __newInstance5;
        }
        (( global::protocol.GCClearInstanceAdventureCDAck)value).error_code = (uint)source.ReadUInt32();
        break;
      }
      // Any field number other than 1 ends up here. The bytes are not discarded, so a newer sender
      // can add fields without breaking this reader.
      default: {
        if (value == null) {
          object __newInstance6 = new global::protocol.GCClearInstanceAdventureCDAck();
          ProtoReader.NoteObject(__newInstance6, source);
          value = __newInstance6;
        }
        // AppendExtensionData copies the unread field into the IExtensible store of the message. A
        // later write of the same object emits it again through ProtoWriter.AppendExtensionData.
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // Reached when the input held no fields at all, for example a zero-length message. A default
  // instance is returned so callers never get null back.
  if (value == null) {
    object __newInstance7 = new global::protocol.GCClearInstanceAdventureCDAck();
    ProtoReader.NoteObject(__newInstance7, source);
    value = __newInstance7;
  }
  return value;
}

/// <summary>
/// Encodes a response carrying err_code (field 1) and an optional nested loot message (field 2).
/// Fields go out in ascending number order, followed by any preserved unknown fields.
/// </summary>
protected static void WriteGCCollectAck(object value, ProtoWriter dest) {
  // The comparison is on the exact runtime type, so even a subclass of the message is rejected via
  // ThrowUnexpectedSubtype rather than written with the base layout.
  if (value.GetType()!=typeof( global::protocol.GCCollectAck)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCCollectAck), value.GetType());
  }
  global::protocol.GCCollectAck group = value as global::protocol.GCCollectAck;
  { uint __value = (uint)(group.err_code);
// Zero is treated as the default and not written. A non-zero value is encoded, for example
// err_code 5 becomes header byte 0x08 (field 1 << 3 | varint type 0) then 0x05. A reader of a zero
// value simply never sees field 1.
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}
  { global::data.PBLootReward __value = (global::data.PBLootReward)(group.loot);
// Wire type String means length-delimited. StartSubItem opens a length-prefixed block that
// WritePBLootReward fills and EndSubItem closes, giving header 0x12 for field 2. A null loot
// writes nothing. Extension data is appended last, after all known fields.
if (__value != null) {ProtoWriter.WriteFieldHeader(2, WireType.String, dest);SubItemToken __token = ProtoWriter.StartSubItem(__value, dest);WritePBLootReward(__value, dest);ProtoWriter.EndSubItem(__token, dest);} }ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Decodes the same layout that WriteGCCollectAck produces. A repeated field 1 overwrites err_code,
/// so the last occurrence wins.
/// </summary>
protected static object ReadGCCollectAck(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance243 = new global::protocol.GCCollectAck();
          ProtoReader.NoteObject(__newInstance243, source);
          value = __newInstance243;
        }
        (( global::protocol.GCCollectAck)value).err_code = (uint)source.ReadUInt32();
        break;
      }
      // Field 2 is a nested length-delimited message, so its bytes are read inside a sub-item
      // window rather than directly.
      case 2: {
        if (value == null) {
          object __newInstance246 = new global::protocol.GCCollectAck();
          ProtoReader.NoteObject(__newInstance246, source);
          value = __newInstance246;
        }
        // Keeps a reference to the outer message so the decoded loot can be stored back on it
        // after the nested read completes.
        object __mvbTemp29 = value;
        { global::data.PBLootReward __subvalue = (( global::protocol.GCCollectAck)value).loot;
// The current loot, possibly already set by an earlier field 2 or by the caller, is passed in.
// ReadPBLootReward therefore merges into it instead of replacing it. EndSubItem then returns the
// reader to the outer message's bytes.
SubItemToken __stoken = ProtoReader.StartSubItem(source);__subvalue = (global::data.PBLootReward)ReadPBLootReward(__subvalue, source);
// Only a non-null result is assigned, so an existing loot is never cleared by the nested read.
ProtoReader.EndSubItem(__stoken, source);if (__subvalue != null) {(( global::protocol.GCCollectAck)__mvbTemp29).loot = (global::data.PBLootReward)__subvalue;} }
break;
      }
      // Unknown field numbers, including anything above 2, are kept as extension data on the
      // instance.
      default: {
        if (value == null) {
          object __newInstance248 = new global::protocol.GCCollectAck();
          ProtoReader.NoteObject(__newInstance248, source);
          value = __newInstance248;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // An empty message still yields a GCCollectAck, so the caller can read err_code without a null
  // check.
  if (value == null) {
    object __newInstance249 = new global::protocol.GCCollectAck();
    ProtoReader.NoteObject(__newInstance249, source);
    value = __newInstance249;
  }
  return value;
}

/// <summary>
/// Encodes two plain uint fields, err_code as field 1 and role_id as field 2, each skipped when
/// zero.
/// </summary>
protected static void WriteGCCreateRoleAck(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCCreateRoleAck)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCCreateRoleAck), value.GetType());
  }
  global::protocol.GCCreateRoleAck group = value as global::protocol.GCCreateRoleAck;
  { uint __value = (uint)(group.err_code);
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}
  { uint __value = (uint)(group.role_id);
// For example role_id 300 is written as header 0x10 then the varint bytes 0xAC 0x02, since values
// of 128 or more need extra 7-bit groups. A role_id of 0 leaves field 2 absent.
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Reads err_code and role_id in whatever order they appear in the stream. Both are plain
/// assignments, so duplicates keep the last value seen.
/// </summary>
protected static object ReadGCCreateRoleAck(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance104 = new global::protocol.GCCreateRoleAck();
          ProtoReader.NoteObject(__newInstance104, source);
          value = __newInstance104;
        }
        (( global::protocol.GCCreateRoleAck)value).err_code = (uint)source.ReadUInt32();
        break;
      }
      // Field 2 maps to role_id and is read as an unsigned 32-bit varint, matching how
      // WriteGCCreateRoleAck emits it.
      case 2: {
        if (value == null) {
          object __newInstance107 = new global::protocol.GCCreateRoleAck();
          ProtoReader.NoteObject(__newInstance107, source);
          value = __newInstance107;
        }
        (( global::protocol.GCCreateRoleAck)value).role_id = (uint)source.ReadUInt32();
        break;
      }
      default: {
        if (value == null) {
          object __newInstance108 = new global::protocol.GCCreateRoleAck();
          ProtoReader.NoteObject(__newInstance108, source);
          value = __newInstance108;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // With no fields present, both err_code and role_id keep whatever a newly constructed
  // GCCreateRoleAck holds.
  if (value == null) {
    object __newInstance109 = new global::protocol.GCCreateRoleAck();
    ProtoReader.NoteObject(__newInstance109, source);
    value = __newInstance109;
  }
  return value;
}

/// <summary>
/// Encodes one nested infos message as field 1, delegating its body to WritePBDailySaleBoughtInfos.
/// When infos is null the output holds only preserved extension data.
/// </summary>
protected static void WriteGCDailySaleBoughtInfosChangeNtf(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCDailySaleBoughtInfosChangeNtf)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCDailySaleBoughtInfosChangeNtf), value.GetType());
  }
  global::protocol.GCDailySaleBoughtInfosChangeNtf group = value as global::protocol.GCDailySaleBoughtInfosChangeNtf;
  { global::data.PBDailySaleBoughtInfos __value = (global::data.PBDailySaleBoughtInfos)(group.infos);
// StartSubItem receives the nested value and EndSubItem takes the token it returned. The two must
// pair up for the length prefix of this block to be written correctly.
if (__value != null) {ProtoWriter.WriteFieldHeader(1, WireType.String, dest);SubItemToken __token = ProtoWriter.StartSubItem(__value, dest);WritePBDailySaleBoughtInfos(__value, dest);ProtoWriter.EndSubItem(__token, dest);} }ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Decodes field 1 into infos by delegating to ReadPBDailySaleBoughtInfos. Any existing infos
/// object is handed in so its contents are merged.
/// </summary>
protected static object ReadGCDailySaleBoughtInfosChangeNtf(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance35 = new global::protocol.GCDailySaleBoughtInfosChangeNtf();
          ProtoReader.NoteObject(__newInstance35, source);
          value = __newInstance35;
        }
        object __mvbTemp5 = value;
        { global::data.PBDailySaleBoughtInfos __subvalue = (( global::protocol.GCDailySaleBoughtInfosChangeNtf)value).infos;
SubItemToken __stoken = ProtoReader.StartSubItem(source);__subvalue = (global::data.PBDailySaleBoughtInfos)ReadPBDailySaleBoughtInfos(__subvalue, source);
// The infos field is replaced only when the nested read produced an object, so a previously set
// value is never nulled out here.
ProtoReader.EndSubItem(__stoken, source);if (__subvalue != null) {(( global::protocol.GCDailySaleBoughtInfosChangeNtf)__mvbTemp5).infos = (global::data.PBDailySaleBoughtInfos)__subvalue;} }
break;
      }
      default: {
        if (value == null) {
          object __newInstance37 = new global::protocol.GCDailySaleBoughtInfosChangeNtf();
          ProtoReader.NoteObject(__newInstance37, source);
          value = __newInstance37;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // Zero-length input gives a new GCDailySaleBoughtInfosChangeNtf with infos left as the
  // constructor set it.
  if (value == null) {
    object __newInstance38 = new global::protocol.GCDailySaleBoughtInfosChangeNtf();
    ProtoReader.NoteObject(__newInstance38, source);
    value = __newInstance38;
  }
  return value;
}

/// <summary>
/// Same wire layout as WriteGCCollectAck: err_code as field 1 varint when non-zero, then loot as a
/// length-prefixed field 2 when non-null.
/// </summary>
protected static void WriteGCDailySaleBuyAck(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCDailySaleBuyAck)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCDailySaleBuyAck), value.GetType());
  }
  global::protocol.GCDailySaleBuyAck group = value as global::protocol.GCDailySaleBuyAck;
  { uint __value = (uint)(group.err_code);
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}
  { global::data.PBLootReward __value = (global::data.PBLootReward)(group.loot);
if (__value != null) {ProtoWriter.WriteFieldHeader(2, WireType.String, dest);SubItemToken __token = ProtoWriter.StartSubItem(__value, dest);WritePBLootReward(__value, dest);ProtoWriter.EndSubItem(__token, dest);} }ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Mirrors ReadGCCollectAck. err_code is overwritten by each field 1, while field 2 merges into the
/// current loot through ReadPBLootReward.
/// </summary>
protected static object ReadGCDailySaleBuyAck(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance149 = new global::protocol.GCDailySaleBuyAck();
          ProtoReader.NoteObject(__newInstance149, source);
          value = __newInstance149;
        }
        (( global::protocol.GCDailySaleBuyAck)value).err_code = (uint)source.ReadUInt32();
        break;
      }
      case 2: {
        if (value == null) {
          object __newInstance152 = new global::protocol.GCDailySaleBuyAck();
          ProtoReader.NoteObject(__newInstance152, source);
          value = __newInstance152;
        }
        // Holds the outer message so the nested result can be assigned back to it after the
        // sub-item has been consumed.
        object __mvbTemp44 = value;
        { global::data.PBLootReward __subvalue = (( global::protocol.GCDailySaleBuyAck)value).loot;
SubItemToken __stoken = ProtoReader.StartSubItem(source);__subvalue = (global::data.PBLootReward)ReadPBLootReward(__subvalue, source);
ProtoReader.EndSubItem(__stoken, source);if (__subvalue != null) {(( global::protocol.GCDailySaleBuyAck)__mvbTemp44).loot = (global::data.PBLootReward)__subvalue;} }
break;
      }
      default: {
        if (value == null) {
          object __newInstance154 = new global::protocol.GCDailySaleBuyAck();
          ProtoReader.NoteObject(__newInstance154, source);
          value = __newInstance154;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // An empty stream still returns a GCDailySaleBuyAck instance rather than null.
  if (value == null) {
    object __newInstance155 = new global::protocol.GCDailySaleBuyAck();
    ProtoReader.NoteObject(__newInstance155, source);
    value = __newInstance155;
  }
  return value;
}

/// <summary>
/// Encodes one nested unit as field 1 through WritePBDailyTargetUnit. A null unit produces no
/// field.
/// </summary>
protected static void WriteGCDailyTargetNtf(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCDailyTargetNtf)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCDailyTargetNtf), value.GetType());
  }
  global::protocol.GCDailyTargetNtf group = value as global::protocol.GCDailyTargetNtf;
  { global::data.PBDailyTargetUnit __value = (global::data.PBDailyTargetUnit)(group.unit);
if (__value != null) {ProtoWriter.WriteFieldHeader(1, WireType.String, dest);SubItemToken __token = ProtoWriter.StartSubItem(__value, dest);WritePBDailyTargetUnit(__value, dest);ProtoWriter.EndSubItem(__token, dest);} }ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Reads field 1 as a nested PBDailyTargetUnit, passing the current unit in so repeated occurrences
/// merge into one object.
/// </summary>
protected static object ReadGCDailyTargetNtf(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance140 = new global::protocol.GCDailyTargetNtf();
          ProtoReader.NoteObject(__newInstance140, source);
          value = __newInstance140;
        }
        object __mvbTemp41 = value;
        { global::data.PBDailyTargetUnit __subvalue = (( global::protocol.GCDailyTargetNtf)value).unit;
SubItemToken __stoken = ProtoReader.StartSubItem(source);__subvalue = (global::data.PBDailyTargetUnit)ReadPBDailyTargetUnit(__subvalue, source);
// Assignment is guarded by the null check, so an existing unit is kept unless the nested reader
// returns an object.
ProtoReader.EndSubItem(__stoken, source);if (__subvalue != null) {(( global::protocol.GCDailyTargetNtf)__mvbTemp41).unit = (global::data.PBDailyTargetUnit)__subvalue;} }
break;
      }
      default: {
        if (value == null) {
          object __newInstance142 = new global::protocol.GCDailyTargetNtf();
          ProtoReader.NoteObject(__newInstance142, source);
          value = __newInstance142;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // Returns a fresh GCDailyTargetNtf when no field header was found.
  if (value == null) {
    object __newInstance143 = new global::protocol.GCDailyTargetNtf();
    ProtoReader.NoteObject(__newInstance143, source);
    value = __newInstance143;
  }
  return value;
}

/// <summary>
/// Encodes err_code (field 1), type (field 2) and a nested rewards message (field 3). The header
/// bytes are 0x08, 0x10 and 0x1A respectively; zero uints and a null rewards are omitted.
/// </summary>
protected static void WriteGCDailyTargetRewardAck(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCDailyTargetRewardAck)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCDailyTargetRewardAck), value.GetType());
  }
  global::protocol.GCDailyTargetRewardAck group = value as global::protocol.GCDailyTargetRewardAck;
  { uint __value = (uint)(group.err_code);
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}
  { uint __value = (uint)(group.type);
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}
  { global::data.PBLootReward __value = (global::data.PBLootReward)(group.rewards);
// rewards shares the PBLootReward layout with loot in the other acks, so the same
// WritePBLootReward routine writes its body.
if (__value != null) {ProtoWriter.WriteFieldHeader(3, WireType.String, dest);SubItemToken __token = ProtoWriter.StartSubItem(__value, dest);WritePBLootReward(__value, dest);ProtoWriter.EndSubItem(__token, dest);} }ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Decodes the three fields of a daily target reward response. The uints overwrite on repeats, and
/// field 3 merges into the existing rewards object.
/// </summary>
protected static object ReadGCDailyTargetRewardAck(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance132 = new global::protocol.GCDailyTargetRewardAck();
          ProtoReader.NoteObject(__newInstance132, source);
          value = __newInstance132;
        }
        (( global::protocol.GCDailyTargetRewardAck)value).err_code = (uint)source.ReadUInt32();
        break;
      }
      // Field 2 fills the property named type, read as an unsigned 32-bit varint.
      case 2: {
        if (value == null) {
          object __newInstance135 = new global::protocol.GCDailyTargetRewardAck();
          ProtoReader.NoteObject(__newInstance135, source);
          value = __newInstance135;
        }
        (( global::protocol.GCDailyTargetRewardAck)value).type = (uint)source.ReadUInt32();
        break;
      }
      case 3: {
        if (value == null) {
          object __newInstance136 = new global::protocol.GCDailyTargetRewardAck();
          ProtoReader.NoteObject(__newInstance136, source);
          value = __newInstance136;
        }
        // Reference to the outer message, used to store the decoded rewards once EndSubItem has
        // restored the reader position.
        object __mvbTemp38 = value;
        { global::data.PBLootReward __subvalue = (( global::protocol.GCDailyTargetRewardAck)value).rewards;
SubItemToken __stoken = ProtoReader.StartSubItem(source);__subvalue = (global::data.PBLootReward)ReadPBLootReward(__subvalue, source);
ProtoReader.EndSubItem(__stoken, source);if (__subvalue != null) {(( global::protocol.GCDailyTargetRewardAck)__mvbTemp38).rewards = (global::data.PBLootReward)__subvalue;} }
break;
      }
      default: {
        if (value == null) {
          object __newInstance138 = new global::protocol.GCDailyTargetRewardAck();
          ProtoReader.NoteObject(__newInstance138, source);
          value = __newInstance138;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // Empty input yields a default GCDailyTargetRewardAck, so callers can test err_code directly.
  if (value == null) {
    object __newInstance139 = new global::protocol.GCDailyTargetRewardAck();
    ProtoReader.NoteObject(__newInstance139, source);
    value = __newInstance139;
  }
  return value;
}

/// <summary>
/// Encodes a response whose only known field is err_code. A zero code writes no field, so the
/// message may consist of extension data only, or be empty.
/// </summary>
protected static void WriteGCDelEnemyAck(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCDelEnemyAck)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCDelEnemyAck), value.GetType());
  }
  global::protocol.GCDelEnemyAck group = value as global::protocol.GCDelEnemyAck;
  { uint __value = (uint)(group.err_code);
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Reads err_code from field 1 and keeps every other field as extension data.
/// </summary>
protected static object ReadGCDelEnemyAck(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance226 = new global::protocol.GCDelEnemyAck();
          ProtoReader.NoteObject(__newInstance226, source);
          value = __newInstance226;
        }
        (( global::protocol.GCDelEnemyAck)value).err_code = (uint)source.ReadUInt32();
        break;
      }
      default: {
        if (value == null) {
          object __newInstance227 = new global::protocol.GCDelEnemyAck();
          ProtoReader.NoteObject(__newInstance227, source);
          value = __newInstance227;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // Guarantees a non-null result when the message carried no fields, such as a success code of 0
  // that the writer skipped.
  if (value == null) {
    object __newInstance228 = new global::protocol.GCDelEnemyAck();
    ProtoReader.NoteObject(__newInstance228, source);
    value = __newInstance228;
  }
  return value;
}

/// <summary>
/// Encodes one role_id as field 1, omitted when zero.
/// </summary>
protected static void WriteGCDelEnemyNtf(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCDelEnemyNtf)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCDelEnemyNtf), value.GetType());
  }
  global::protocol.GCDelEnemyNtf group = value as global::protocol.GCDelEnemyNtf;
  { uint __value = (uint)(group.role_id);
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Reads role_id from field 1. Repeated occurrences leave the last value.
/// </summary>
protected static object ReadGCDelEnemyNtf(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance230 = new global::protocol.GCDelEnemyNtf();
          ProtoReader.NoteObject(__newInstance230, source);
          value = __newInstance230;
        }
        (( global::protocol.GCDelEnemyNtf)value).role_id = (uint)source.ReadUInt32();
        break;
      }
      default: {
        if (value == null) {
          object __newInstance231 = new global::protocol.GCDelEnemyNtf();
          ProtoReader.NoteObject(__newInstance231, source);
          value = __newInstance231;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // A GCDelEnemyNtf with no role_id on the wire still comes back as an instance.
  if (value == null) {
    object __newInstance232 = new global::protocol.GCDelEnemyNtf();
    ProtoReader.NoteObject(__newInstance232, source);
    value = __newInstance232;
  }
  return value;
}

/// <summary>
/// Same single-field layout as WriteGCDelEnemyNtf: role_id as a field 1 varint when non-zero, then
/// extension data.
/// </summary>
protected static void WriteGCDelFanNtf(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCDelFanNtf)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCDelFanNtf), value.GetType());
  }
  global::protocol.GCDelFanNtf group = value as global::protocol.GCDelFanNtf;
  { uint __value = (uint)(group.role_id);
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Reads role_id from field 1 into a lazily created GCDelFanNtf.
/// </summary>
protected static object ReadGCDelFanNtf(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance187 = new global::protocol.GCDelFanNtf();
          ProtoReader.NoteObject(__newInstance187, source);
          value = __newInstance187;
        }
        (( global::protocol.GCDelFanNtf)value).role_id = (uint)source.ReadUInt32();
        break;
      }
      default: {
        if (value == null) {
          object __newInstance188 = new global::protocol.GCDelFanNtf();
          ProtoReader.NoteObject(__newInstance188, source);
          value = __newInstance188;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // Empty input yields a fresh GCDelFanNtf rather than null.
  if (value == null) {
    object __newInstance189 = new global::protocol.GCDelFanNtf();
    ProtoReader.NoteObject(__newInstance189, source);
    value = __newInstance189;
  }
  return value;
}

/// <summary>
/// Encodes template_id as field 1 and skips it when zero.
/// </summary>
protected static void WriteGCDelFightCardWarriorNtf(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCDelFightCardWarriorNtf)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCDelFightCardWarriorNtf), value.GetType());
  }
  global::protocol.GCDelFightCardWarriorNtf group = value as global::protocol.GCDelFightCardWarriorNtf;
  { uint __value = (uint)(group.template_id);
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Reads template_id from field 1 and preserves any other field as extension data.
/// </summary>
protected static object ReadGCDelFightCardWarriorNtf(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance55 = new global::protocol.GCDelFightCardWarriorNtf();
          ProtoReader.NoteObject(__newInstance55, source);
          value = __newInstance55;
        }
        (( global::protocol.GCDelFightCardWarriorNtf)value).template_id = (uint)source.ReadUInt32();
        break;
      }
      default: {
        if (value == null) {
          object __newInstance56 = new global::protocol.GCDelFightCardWarriorNtf();
          ProtoReader.NoteObject(__newInstance56, source);
          value = __newInstance56;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // Returns a default GCDelFightCardWarriorNtf if the stream had no fields.
  if (value == null) {
    object __newInstance57 = new global::protocol.GCDelFightCardWarriorNtf();
    ProtoReader.NoteObject(__newInstance57, source);
    value = __newInstance57;
  }
  return value;
}

/// <summary>
/// Encodes template_id as field 1, the same shape as WriteGCDelFightCardWarriorNtf but for a
/// distinct message type checked by exact type.
/// </summary>
protected static void WriteGCDelFiveElementWarriorNtf(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCDelFiveElementWarriorNtf)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCDelFiveElementWarriorNtf), value.GetType());
  }
  global::protocol.GCDelFiveElementWarriorNtf group = value as global::protocol.GCDelFiveElementWarriorNtf;
  { uint __value = (uint)(group.template_id);
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Reads template_id from field 1. The cast in each case requires that any caller-supplied value is
/// a GCDelFiveElementWarriorNtf.
/// </summary>
protected static object ReadGCDelFiveElementWarriorNtf(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance207 = new global::protocol.GCDelFiveElementWarriorNtf();
          ProtoReader.NoteObject(__newInstance207, source);
          value = __newInstance207;
        }
        (( global::protocol.GCDelFiveElementWarriorNtf)value).template_id = (uint)source.ReadUInt32();
        break;
      }
      default: {
        if (value == null) {
          object __newInstance208 = new global::protocol.GCDelFiveElementWarriorNtf();
          ProtoReader.NoteObject(__newInstance208, source);
          value = __newInstance208;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // No fields on the wire still yields an instance.
  if (value == null) {
    object __newInstance209 = new global::protocol.GCDelFiveElementWarriorNtf();
    ProtoReader.NoteObject(__newInstance209, source);
    value = __newInstance209;
  }
  return value;
}

/// <summary>
/// Encodes err_code as field 1 when non-zero, followed by any preserved unknown fields.
/// </summary>
protected static void WriteGCDelGameSettingAck(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCDelGameSettingAck)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCDelGameSettingAck), value.GetType());
  }
  global::protocol.GCDelGameSettingAck group = value as global::protocol.GCDelGameSettingAck;
  { uint __value = (uint)(group.err_code);
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Reads err_code from field 1 into a new or caller-supplied GCDelGameSettingAck.
/// </summary>
protected static object ReadGCDelGameSettingAck(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance257 = new global::protocol.GCDelGameSettingAck();
          ProtoReader.NoteObject(__newInstance257, source);
          value = __newInstance257;
        }
        (( global::protocol.GCDelGameSettingAck)value).err_code = (uint)source.ReadUInt32();
        break;
      }
      default: {
        if (value == null) {
          object __newInstance258 = new global::protocol.GCDelGameSettingAck();
          ProtoReader.NoteObject(__newInstance258, source);
          value = __newInstance258;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // Returns a fresh instance for empty input, so a zero err_code that was never written still
  // reads back as an object.
  if (value == null) {
    object __newInstance259 = new global::protocol.GCDelGameSettingAck();
    ProtoReader.NoteObject(__newInstance259, source);
    value = __newInstance259;
  }
  return value;
}

/// <summary>
/// Encodes the id property as field 1, skipped when zero.
/// </summary>
protected static void WriteGCDelGameSettingNtf(object value, ProtoWriter dest) {
  if (value.GetType()!=typeof( global::protocol.GCDelGameSettingNtf)) {
    TypeModel.ThrowUnexpectedSubtype(typeof( global::protocol.GCDelGameSettingNtf), value.GetType());
  }
  global::protocol.GCDelGameSettingNtf group = value as global::protocol.GCDelGameSettingNtf;
  { uint __value = (uint)(group.id);
if (__value!= 0U) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);ProtoWriter.WriteUInt32(__value, dest); }}ProtoWriter.AppendExtensionData((IExtensible)group, dest);

}

/// <summary>
/// Reads id from field 1. Later occurrences replace earlier ones, and other field numbers are
/// stored as extension data.
/// </summary>
protected static object ReadGCDelGameSettingNtf(object value, ProtoReader source) {
  int num;
  while ((num = source.ReadFieldHeader())>0) {
    switch(num) {
      case 1: {
        if (value == null) {
          object __newInstance261 = new global::protocol.GCDelGameSettingNtf();
          ProtoReader.NoteObject(__newInstance261, source);
          value = __newInstance261;
        }
        (( global::protocol.GCDelGameSettingNtf)value).id = (uint)source.ReadUInt32();
        break;
      }
      default: {
        if (value == null) {
          object __newInstance262 = new global::protocol.GCDelGameSettingNtf();
          ProtoReader.NoteObject(__newInstance262, source);
          value = __newInstance262;
        }
        source.AppendExtensionData((IExtensible)value);
        break;
      }
    }
  }
  // Empty input gives a new GCDelGameSettingNtf, keeping the rule shared by every Read routine
  // here that the result is never null.
  if (value == null) {
    object __newInstance263 = new global::protocol.GCDelGameSettingNtf();
    ProtoReader.NoteObject(__newInstance263, source);
    value = __newInstance263;
  }
  return value;
}

}

#pragma warning restore 1591
