using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EmpriseSerializer : TypeModel {
    /// <summary>
    /// Reads a GCLoadRoleDataAck. The message instance is created lazily, on the first field seen,
    /// so that a caller-supplied instance in a is merged into rather than replaced.
    /// </summary>
    protected static object ReadGCLoadRoleDataAck(object a, ProtoReader b) {
        var c = default(int);
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                // Field numbers this reader does not know are kept in the message's extension
                // data. The matching writer puts them back out through AppendExtensionData, so
                // unknown fields survive a read and write round trip.
                default:
                    if (a == null) {
                        a = new protocol.GCLoadRoleDataAck();
                        // NoteObject registers the new instance with the reader before any nested
                        // data is read. Every branch that creates the instance repeats this, so
                        // registration happens whichever field arrives first.
                        ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
                case 1:
                    if (a == null) {
                        a = new protocol.GCLoadRoleDataAck();
                        ProtoReader.NoteObject(a, b);
                    }       
                    var e = ((protocol.GCLoadRoleDataAck)a).role;
                    SubItemToken d = ProtoReader.StartSubItem(b);
                    // The existing role is passed in, so a second field 1 merges into the same
                    // PBRole instead of starting a fresh one. The result is assigned only when it
                    // is non-null, which leaves an existing value in place otherwise.
                    var f = ReadPBRole(e, b);
                    ProtoReader.EndSubItem(d, b);
                    if (f != null) {
                        ((protocol.GCLoadRoleDataAck)a).role = (data.PBRole)f;
                    }
                    break;
            }
        }
        // An empty payload, or one that ends before any field, still yields a new default
        // instance. A read never returns null.
        if (a == null) {
            a = new protocol.GCLoadRoleDataAck();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    protected static void WriteGCLockEnemyAck(object a, ProtoWriter b) {
        // Only the exact type is accepted. A subclass is rejected here even though the as cast
        // below would accept it.
        if ((object)a.GetType() != typeof(protocol.GCLockEnemyAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLockEnemyAck), a.GetType());
        }
        var c = a as protocol.GCLockEnemyAck;
        var d = c.err_code;
        // A zero err_code is not written at all. On reading, an absent field leaves the property
        // at its default, so zero and missing come back the same.
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(d, b);
        }
        // Extension data is appended after the known fields, so preserved unknown fields follow
        // fields 1 and up in the output.
        ProtoWriter.AppendExtensionData(c, b);
    }
    protected static object ReadGCLockEnemyAck(object a, ProtoReader b) {
        var c = default(int);
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (a == null) {
                        a = new protocol.GCLockEnemyAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
                case 1:
                    if (a == null) {
                        a = new protocol.GCLockEnemyAck();
                        ProtoReader.NoteObject(a, b);
                    }               
                    ((protocol.GCLockEnemyAck)a).err_code = b.ReadUInt32();
                    break;
            }
        }
        if (a == null) {
            a = new protocol.GCLockEnemyAck();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    protected static void WriteGCLoginAck(object a, ProtoWriter b) {
        if ((object)a.GetType() != typeof(protocol.GCLoginAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLoginAck), a.GetType());
        }
        var c = a as protocol.GCLoginAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(d, b);
        }
        var e = c.relogin_session;
        // A null session and an empty session are both left out of the output. After a round trip
        // an empty string cannot be told apart from the reader's default.
        if (e == null) {
        } else if (!(e == string.Empty)) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(e, b);
        }
        var f = c.data;
        if (f == null) {
        } else if (!(f == string.Empty)) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, b);
            ProtoWriter.WriteString(f, b);
        }
        ProtoWriter.AppendExtensionData(c, b);
    }
    protected static object ReadGCLoginAck(object a, ProtoReader b) {
        var c = default(int);
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (a == null) {
                        a = new protocol.GCLoginAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
                case 1:
                    if (a == null) {
                        a = new protocol.GCLoginAck();
                        ProtoReader.NoteObject(a, b);
                    }               
                    ((protocol.GCLoginAck)a).err_code = b.ReadUInt32();
                    break;
                case 2: {
                    if (a == null) {
                        a = new protocol.GCLoginAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    var e = ((protocol.GCLoginAck)a);
                    string relogin_session = b.ReadString();
                    // The value is assigned only when ReadString returns non-null, so the current
                    // value is never overwritten with null.
                    if(relogin_session != null) {
                        e.relogin_session = relogin_session;
                    }
                    break; 
                }
                case 3: {
                    if (a == null) {
                        a = new protocol.GCLoginAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    var f = ((protocol.GCLoginAck)a);
                    string data = b.ReadString();
                    if(data != null) {
                        f.data = data;
                    }
                    break;
                }
            }
        }
        if (a == null) {
            a = new protocol.GCLoginAck();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    protected static void WriteGCLoginRaffleInfoAck(object a, ProtoWriter b) {
        if ((object)a.GetType() != typeof(protocol.GCLoginRaffleInfoAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCLoginRaffleInfoAck), a.GetType());
        }
        var c = a as protocol.GCLoginRaffleInfoAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(d, b);
        }
        var e = c.pos;
        if (e == null) {
        } else {
            // Each element is written with its own field header, in unpacked form. Zero elements
            // are written too, because the zero-skip applies only to single fields. A null list
            // writes nothing.
            var f = (IList<uint>)e;
            using (var g = f.GetEnumerator()) {
                while (g.MoveNext()) {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                    ProtoWriter.WriteUInt32(g.Current, b);
                }
            }
        }
        var h = c.reward;
        if (h == null) {
        } else {
            // Each reward gets a field-3 header plus a length-prefixed sub-message. StartSubItem
            // and EndSubItem must bracket the nested write so the length can be filled in.
            var i = (IList<data.PBLootReward>)h;
            using (var j = i.GetEnumerator()) {
                while (j.MoveNext()) {
                    var k = j.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                    SubItemToken l = ProtoWriter.StartSubItem(k, b);
                    WritePBLootReward(k, b);
                    ProtoWriter.EndSubItem(l, b);
                }
            }
        }
        ProtoWriter.AppendExtensionData(c, b);
    }
    /// <summary>
    /// Reads a GCLoginRaffleInfoAck. Field 2 is a repeated uint and field 3 is a repeated
    /// PBLootReward.
    /// </summary>
    protected static object ReadGCLoginRaffleInfoAck(object a, ProtoReader b) {
        var c = default(int);
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (a == null) {
                        a = new protocol.GCLoginRaffleInfoAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
                case 1:
                    if (a == null) {
                        a = new protocol.GCLoginRaffleInfoAck();
                        ProtoReader.NoteObject(a, b);
                    }               
                    ((protocol.GCLoginRaffleInfoAck)a).err_code = b.ReadUInt32();
                    break;
                case 2: {
                    if (a == null) {
                        a = new protocol.GCLoginRaffleInfoAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    var e = ((protocol.GCLoginRaffleInfoAck)a).pos;
                    if (e == null) {
                        e = new List<uint>();
                    }
                    // Both encodings of the repeated uint are accepted. A non-String wire type
                    // means unpacked values, one per header. A String wire type means one packed,
                    // length-delimited block holding several varints.
                    if (b.WireType != WireType.String) {
                        var g = b.FieldNumber;
                        do { 
                            e.Add(b.ReadUInt32());
                        } while(b.TryReadFieldHeader(g));
                    } else {
                        SubItemToken h = ProtoReader.StartSubItem(b);
                        // Varints are read until the packed block's length is used up. An empty
                        // block adds nothing.
                        while(ProtoReader.HasSubValue(WireType.Variant, b)){
                            e.Add(b.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(h, b);
                    }
                    break;
                }
                case 3: {
                    if (a == null) {
                        a = new protocol.GCLoginRaffleInfoAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    var i = ((protocol.GCLoginRaffleInfoAck)a).reward;
                    if (i == null) {
                        i = new List<data.PBLootReward>();
                    }
                    // Rewards are only read in unpacked form. Every element carries its own
                    // field-3 header and length prefix.
                    var g = b.FieldNumber;
                    do {
                        var j = i;
                        SubItemToken k = ProtoReader.StartSubItem(b);
                        // Passing null makes each repeated entry a separate new PBLootReward.
                        // Entries are never merged into an existing one.
                        var l = ReadPBLootReward(null, b);
                        ProtoReader.EndSubItem(k, b);
                        j.Add((data.PBLootReward)l);
                    } while(b.TryReadFieldHeader(g));
                    break;
                }
            }
        }
        if (a == null) {
            a = new protocol.GCLoginRaffleInfoAck();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// Writes a GCMapFightStarGiftAck. Field 1 is err_code, field 2 is gift_id and field 3 is an
    /// optional nested loot_reward.
    /// </summary>
    protected static void WriteGCMapFightStarGiftAck(object a, ProtoWriter b) {
        if ((object)a.GetType() != typeof(protocol.GCMapFightStarGiftAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCMapFightStarGiftAck), a.GetType());
        }
        var c = a as protocol.GCMapFightStarGiftAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(d, b);
        }
        var e = c.gift_id;
        if (e != default(uint)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(e, b);
        }
        var f = c.loot_reward;
        // A null loot_reward is omitted entirely. A non-null one is written even if all its fields
        // are default, so an empty sub-message of length zero can appear on the wire.
        if (f == null) {
        } else {
            ProtoWriter.WriteFieldHeader(3, WireType.String, b);
            SubItemToken h = ProtoWriter.StartSubItem(f, b);
            WritePBLootReward(f, b);
            ProtoWriter.EndSubItem(h, b);
        }
        ProtoWriter.AppendExtensionData(c, b);
    }
    protected static object ReadGCMapFightStarGiftAck(object a, ProtoReader b) {
        var c = default(int);
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (a == null) {
                        a = new protocol.GCMapFightStarGiftAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
                case 1:
                    if (a == null) {
                        a = new protocol.GCMapFightStarGiftAck();
                        ProtoReader.NoteObject(a, b);
                    }               
                    ((protocol.GCMapFightStarGiftAck)a).err_code = b.ReadUInt32();
                    break;
                case 2:
                    if (a == null) {
                        a = new protocol.GCMapFightStarGiftAck();
                        ProtoReader.NoteObject(a, b);
                    }               
                    ((protocol.GCMapFightStarGiftAck)a).gift_id = b.ReadUInt32();
                    break;
                case 3:
                    if (a == null) {
                        a = new protocol.GCMapFightStarGiftAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    var e = ((protocol.GCMapFightStarGiftAck)a);
                    var f = ((protocol.GCMapFightStarGiftAck)a).loot_reward;
                    SubItemToken g = ProtoReader.StartSubItem(b);
                    // The existing loot_reward is merged into, so repeated field-3 occurrences
                    // combine instead of the last one replacing the rest.
                    var h = ReadPBLootReward(f, b);
                    ProtoReader.EndSubItem(g, b);
                    if (h != null) {
                        e.loot_reward = (data.PBLootReward)h;
                    }
                    break;
            }
        }
        if (a == null) {
            a = new protocol.GCMapFightStarGiftAck();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    protected static void WriteGCMapFightStarGiftNtf(object a, ProtoWriter b) {
        if ((object)a.GetType() != typeof(protocol.GCMapFightStarGiftNtf)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCMapFightStarGiftNtf), a.GetType());
        }
        var c = a as protocol.GCMapFightStarGiftNtf;
        var d = c.gift_id;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(d, b);
        }
        ProtoWriter.AppendExtensionData(c, b);
    }
    protected static object ReadGCMapFightStarGiftNtf(object a, ProtoReader b) {
        var c = default(int);
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (a == null) {
                        a = new protocol.GCMapFightStarGiftNtf();
                        ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
                case 1:
                    if (a == null) {
                        a = new protocol.GCMapFightStarGiftNtf();
                        ProtoReader.NoteObject(a, b);
                    }               
                    ((protocol.GCMapFightStarGiftNtf)a).gift_id = b.ReadUInt32();
                    break;
            }
        }
        if (a == null) {
            a = new protocol.GCMapFightStarGiftNtf();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// Writes a GCMeridiansChangeNtf. The nested meridians message is written before
    /// warrior_template_id, following field-number order.
    /// </summary>
    protected static void WriteGCMeridiansChangeNtf(object a, ProtoWriter b) {
        if ((object)a.GetType() != typeof(protocol.GCMeridiansChangeNtf)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCMeridiansChangeNtf), a.GetType());
        }
        var c = a as protocol.GCMeridiansChangeNtf;
        var d = c.meridians;
        if (d == null) {
        } else {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            SubItemToken h = ProtoWriter.StartSubItem(d, b);
            WritePBMeridians(d, b);
            ProtoWriter.EndSubItem(h, b);
        }
        var e = c.warrior_template_id;
        if (e != default(uint)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32(e, b);
        }
        ProtoWriter.AppendExtensionData(c, b);
    }
    protected static object ReadGCMeridiansChangeNtf(object a, ProtoReader b) {
        var c = default(int);
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (a == null) {
                        a = new protocol.GCMeridiansChangeNtf();
                        ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
                case 1:
                    if (a == null) {
                        a = new protocol.GCMeridiansChangeNtf();
                        ProtoReader.NoteObject(a, b);
                    }
                    var h = ((protocol.GCMeridiansChangeNtf)a);
                    var i = ((protocol.GCMeridiansChangeNtf)a).meridians;
                    SubItemToken j = ProtoReader.StartSubItem(b);
                    // Merges into the current meridians instance when one is already set.
                    var k = ReadPBMeridians(i, b);
                    ProtoReader.EndSubItem(j, b);
                    if (k != null) {
                        h.meridians = (data.PBMeridians)k;
                    }
                    break;
                case 2:
                    if (a == null) {
                        a = new protocol.GCMeridiansChangeNtf();
                        ProtoReader.NoteObject(a, b);
                    }               
                    ((protocol.GCMeridiansChangeNtf)a).warrior_template_id = b.ReadUInt32();
                    break;
            }
        }
        if (a == null) {
            a = new protocol.GCMeridiansChangeNtf();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// Writes a GCModEnemyNtf. Its only known field is the nested enemy, and a null enemy produces
    /// a message holding nothing but extension data.
    /// </summary>
    protected static void WriteGCModEnemyNtf(object a, ProtoWriter b) {
        if ((object)a.GetType() != typeof(protocol.GCModEnemyNtf)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCModEnemyNtf), a.GetType());
        }
        var c = a as protocol.GCModEnemyNtf;
        var d = c.enemy;
        if (d == null) {
        } else {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            SubItemToken h = ProtoWriter.StartSubItem(d, b);
            WritePBEnemyInfo(d, b);
            ProtoWriter.EndSubItem(h, b);
        }
        ProtoWriter.AppendExtensionData(c, b);
    }
    protected static object ReadGCModEnemyNtf(object a, ProtoReader b) {
        var c = default(int);
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (a == null) {
                        a = new protocol.GCModEnemyNtf();
                        ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
                case 1:
                    if (a == null) {
                        a = new protocol.GCModEnemyNtf();
                        ProtoReader.NoteObject(a, b);
                    }
                    var h = ((protocol.GCModEnemyNtf)a);
                    var i = ((protocol.GCModEnemyNtf)a).enemy;
                    SubItemToken j = ProtoReader.StartSubItem(b);
                    // Same merge rule as the other nested fields. The enemy is replaced only by a
                    // non-null result.
                    var k = ReadPBEnemyInfo(i, b);
                    ProtoReader.EndSubItem(j, b);
                    if (k != null) {
                        h.enemy = (data.PBEnemyInfo)k;
                    }
                    break;
            }
        }
        if (a == null) {
            a = new protocol.GCModEnemyNtf();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// Writes a GCNewConsecrateAck. Field 2 holds a single PBLootReward under the name rewards, not
    /// a list.
    /// </summary>
    protected static void WriteGCNewConsecrateAck(object a, ProtoWriter b) {
        if ((object)a.GetType() != typeof(protocol.GCNewConsecrateAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCNewConsecrateAck), a.GetType());
        }
        var c = a as protocol.GCNewConsecrateAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(d, b);
        }
        var e = c.rewards;
        if (e == null) {
        } else {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            SubItemToken h = ProtoWriter.StartSubItem(e, b);
            WritePBLootReward(e, b);
            ProtoWriter.EndSubItem(h, b);
        }
        ProtoWriter.AppendExtensionData(c, b);
    }
    protected static object ReadGCNewConsecrateAck(object a, ProtoReader b) {
        var c = default(int);
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (a == null) {
                        a = new protocol.GCNewConsecrateAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
                case 1:
                    if (a == null) {
                        a = new protocol.GCNewConsecrateAck();
                        ProtoReader.NoteObject(a, b);
                    }               
                    ((protocol.GCNewConsecrateAck)a).err_code = b.ReadUInt32();
                    break;
                case 2:
                    if (a == null) {
                        a = new protocol.GCNewConsecrateAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    var e = ((protocol.GCNewConsecrateAck)a);
                    var f = ((protocol.GCNewConsecrateAck)a).rewards;
                    SubItemToken g = ProtoReader.StartSubItem(b);
                    var h = ReadPBLootReward(f, b);
                    ProtoReader.EndSubItem(g, b);
                    if (h != null) {
                        e.rewards = (data.PBLootReward)h;
                    }
                    break;
            }
        }
        if (a == null) {
            a = new protocol.GCNewConsecrateAck();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// Writes a GCNewConsecrateInfoAck. Only err_code is known, so a zero code with no extension
    /// data produces an empty message.
    /// </summary>
    protected static void WriteGCNewConsecrateInfoAck(object a, ProtoWriter b) {
        if ((object)a.GetType() != typeof(protocol.GCNewConsecrateInfoAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCNewConsecrateInfoAck), a.GetType());
        }
        var c = a as protocol.GCNewConsecrateInfoAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(d, b);
        }
        ProtoWriter.AppendExtensionData(c, b);
    }
    protected static object ReadGCNewConsecrateInfoAck(object a, ProtoReader b) {
        var c = default(int);
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (a == null) {
                        a = new protocol.GCNewConsecrateInfoAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
                case 1:
                    if (a == null) {
                        a = new protocol.GCNewConsecrateInfoAck();
                        ProtoReader.NoteObject(a, b);
                    }               
                    ((protocol.GCNewConsecrateInfoAck)a).err_code = b.ReadUInt32();
                    break;
            }
        }
        if (a == null) {
            a = new protocol.GCNewConsecrateInfoAck();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// Writes a GCNpcShopInfoAck. A type of zero is omitted, just like err_code elsewhere.
    /// </summary>
    protected static void WriteGCNpcShopInfoAck(object a, ProtoWriter b) {
        if ((object)a.GetType() != typeof(protocol.GCNpcShopInfoAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCNpcShopInfoAck), a.GetType());
        }
        var c = a as protocol.GCNpcShopInfoAck;
        var d = c.type;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(d, b);
        }
        var e = c.info;
        if (e == null) {
        } else {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            SubItemToken h = ProtoWriter.StartSubItem(e, b);
            WritePBNpcShopInfoDB(e, b);
            ProtoWriter.EndSubItem(h, b);
        }
        ProtoWriter.AppendExtensionData(c, b);
    }
    protected static object ReadGCNpcShopInfoAck(object a, ProtoReader b) {
        var c = default(int);
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                default:
                    if (a == null) {
                        a = new protocol.GCNpcShopInfoAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
                case 1:
                    if (a == null) {
                        a = new protocol.GCNpcShopInfoAck();
                        ProtoReader.NoteObject(a, b);
                    }               
                    ((protocol.GCNpcShopInfoAck)a).type = b.ReadUInt32();
                    break;
                case 2:
                    if (a == null) {
                        a = new protocol.GCNpcShopInfoAck();
                        ProtoReader.NoteObject(a, b);
                    }
                    var e = ((protocol.GCNpcShopInfoAck)a);
                    var f = ((protocol.GCNpcShopInfoAck)a).info;
                    SubItemToken g = ProtoReader.StartSubItem(b);
                    // Merges into the existing info object. The result is assigned only when it is
                    // non-null.
                    var h = ReadPBNpcShopInfoDB(f, b);
                    ProtoReader.EndSubItem(g, b);
                    if (h != null) {
                        e.info = (data.PBNpcShopInfoDB)h;
                    }
                    break;
            }
        }
        if (a == null) {
            a = new protocol.GCNpcShopInfoAck();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }
    /// <summary>
    /// Writes a GCOnlineRewardAck. The fields are the code, then the nested consecrate, then
    /// loot_reward.
    /// </summary>
    protected static void WriteGCOnlineRewardAck(object a, ProtoWriter b) {
        if ((object)a.GetType() != typeof(protocol.GCOnlineRewardAck)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.GCOnlineRewardAck), a.GetType());
        }
        var c = a as protocol.GCOnlineRewardAck;
        var d = c.err_code;
        if (d != default(uint)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(d, b);
        }
        var e = c.consecrate;
        // One token variable is reused for both nested writes. That works only because each
        // StartSubItem is closed by its EndSubItem before the next one opens.
        SubItemToken h;
        if (e == null) {
        } else {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            h = ProtoWriter.StartSubItem(e, b);
            WritePBConsecrate(e, b);
            ProtoWriter.EndSubItem(h, b);
        }
        // A null loot_reward is skipped, independently of whether consecrate was written.
        var f = c.loot_reward;
        if (f == null) {
        } else {
            ProtoWriter.WriteFieldHeader(3, WireType.String, b);
            h = ProtoWriter.StartSubItem(f, b);
            WritePBLootReward(f, b);
            ProtoWriter.EndSubItem(h, b);
        }
        ProtoWriter.AppendExtensionData(c, b);
    }
}
