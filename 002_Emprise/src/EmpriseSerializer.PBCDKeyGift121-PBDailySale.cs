/*
 * Serializes and deserializes several message classes with protobuf-net's low-level ProtoWriter
 * and ProtoReader, one Write/Read pair per class. Each Write method first checks the exact runtime
 * type, then emits each field in ascending field-number order. It skips scalars equal to their
 * default and skips null references, writes nested messages through the matching Write method
 * inside a length-delimited sub-item, and finally re-emits stored extension data. Each Read method
 * loops over field headers until the current message ends, creates its instance on the first field
 * it sees, and dispatches on field number. Unknown field numbers go to the object's extension
 * data, so they can be written back out by the matching Write method.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using data;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes a PBCDKeyGift121 as fields 1 to 5. Fields 1 and 2 are repeated strings, 3 is repeated
    /// unsigned integers, 4 is one nested loot reward and 5 is a repeated nested condition. The
    /// field numbers must stay equal to the cases in ReadPBCDKeyGift121, or values written here
    /// will land in extension data on read.
    /// </summary>
    protected static void WritePBCDKeyGift121(object obj, ProtoBuf.ProtoWriter writer) {
        // The check compares exact types, so an instance of a class derived from PBCDKeyGift121 is
        // rejected here rather than silently written as the base type.
        if (obj.GetType() != typeof(PBCDKeyGift121)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBCDKeyGift121), obj.GetType());
        }
        PBCDKeyGift121 c;
        c = obj as PBCDKeyGift121;
        List<string> d;
        d = c.keys;
        // A null list and an empty list both produce no bytes, so a reader cannot tell the two
        // apart.
        if (d != null) {
            List<string> e;
            e = d;
            foreach (string key in e) {
                // Each element gets its own field header (unpacked encoding). For example, keys
                // ["a","b"] becomes two separate field-1 entries, each a length-prefixed string.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(key, writer);
            }
        }
        List<string> f;
        f = c.reward_keys;
        if (f != null) {
            List<string> g;
            g = f;
            foreach (string h in g) {
                // Same unpacked layout as keys, but under field 2, so the reader fills reward_keys
                // from these entries independently.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(h, writer);
            }
        }
        List<UInt32> i;
        i = c.roles;
        if (i != null) {
            List<UInt32> j;
            j = i;
            foreach (UInt32 k in j) {
                // Roles are written unpacked, one varint per element, each with a field-3 header.
                // The reader also accepts the packed form, so either encoding from another writer
                // round-trips.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(k, writer);
            }
        }
        PBLootReward l;
        l = c.loot_reward;
        if (l != null) {
            // The field header must be written before StartSubItem so the length prefix that
            // StartSubItem reserves follows the header on the wire.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken m;
            // The token returned here must be passed to EndSubItem after the nested write.
            // EndSubItem is where the nested message's length is settled, so skipping it or
            // mismatching tokens corrupts the output.
            m = ProtoBuf.ProtoWriter.StartSubItem(l, writer);
            WritePBLootReward(l, writer);
            ProtoBuf.ProtoWriter.EndSubItem(m, writer);
        }
        List<PBCDKeyCondition> n;
        n = c.condition;
        if (n != null) {
            List<PBCDKeyCondition> o;
            o = n;
            foreach (PBCDKeyCondition p in o) {
                // Every condition becomes its own length-delimited field-5 entry. The reader
                // rebuilds the list in the same order by appending one element per entry.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken q;
                q = ProtoBuf.ProtoWriter.StartSubItem(p, writer);
                WritePBCDKeyCondition(p, writer);
                ProtoBuf.ProtoWriter.EndSubItem(q, writer);
            }
        }
        // Extension data is appended last, after all known fields, so unknown fields captured on
        // read are re-emitted unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads fields until the end of the current message or sub-item. When obj is null, the instance
    /// is created the first time any field is seen. An empty message still returns a new instance
    /// through the fallback at the end.
    /// </summary>
    protected static object ReadPBCDKeyGift121(object obj, ProtoBuf.ProtoReader reader) {
        int c;
        int d;
        List<string> e;
        SubItemToken f;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing
        // sub-item, which is what stops this loop for nested messages.
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    // The instance is created lazily in every case, so a caller-supplied obj is
                    // reused and its fields are merged into rather than replaced.
                    if (obj == null) {
                        PBCDKeyGift121 n;
                        n = new PBCDKeyGift121();
                        // Each newly created instance is registered with the reader right after
                        // construction, the same way at every creation point in these methods.
                        ProtoBuf.ProtoReader.NoteObject(n, reader);
                        obj = n;
                    }
                    e = ((PBCDKeyGift121)obj).keys;
                    if (e == null) {
                        e = new List<string>();
                    }
                    // The current field number is saved so TryReadFieldHeader only consumes the
                    // next header when it is the same field. Any other header is left for the
                    // outer loop to dispatch.
                    d = reader.FieldNumber;
                    // The do-while reads the first value unconditionally, because its header was
                    // already consumed by ReadFieldHeader in the loop condition.
                    do {
                        e.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(d));
                    break;
                }
                case 2: {
                    if (obj == null) {
                        PBCDKeyGift121 o;
                        o = new PBCDKeyGift121();
                        ProtoBuf.ProtoReader.NoteObject(o, reader);
                        obj = o;
                    }
                    e = ((PBCDKeyGift121)obj).reward_keys;
                    if (e == null) {
                        e = new List<string>();
                    }
                    d = reader.FieldNumber;
                    do {
                        e.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(d));
                    break;
                }
                case 3: {
                    if (obj == null) {
                        PBCDKeyGift121 p;
                        p = new PBCDKeyGift121();
                        ProtoBuf.ProtoReader.NoteObject(p, reader);
                        obj = p;
                    }
                    List<UInt32> q;
                    q = ((PBCDKeyGift121)obj).roles;
                    if (q == null) {
                        q = new List<UInt32>();
                    }
                    // Field 3 may arrive unpacked, as varint entries each with a header, or
                    // packed, as one length-delimited block. The wire type of the header just read
                    // decides which branch parses it.
                    if (reader.WireType != WireType.String) {
                        d = reader.FieldNumber;
                        do {
                            q.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(d));
                    } else {
                        SubItemToken r;
                        // In the packed branch the whole block is one sub-item; StartSubItem
                        // bounds reading to its length and EndSubItem checks that exactly that
                        // length was used.
                        r = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true while bytes remain in the packed block. For
                        // example, a block with three varints adds three roles and then exits.
                        while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader)) {
                            q.Add(reader.ReadUInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(r, reader);
                    }
                    break;
                }
                case 4: {
                    if (obj == null) {
                        PBCDKeyGift121 s;
                        s = new PBCDKeyGift121();
                        ProtoBuf.ProtoReader.NoteObject(s, reader);
                        obj = s;
                    }
                    object t;
                    t = obj;
                    PBLootReward u;
                    // The existing nested value is handed to ReadPBLootReward, so a second field-4
                    // entry in the same message merges into the first rather than replacing it.
                    u = ((PBCDKeyGift121)obj).loot_reward;
                    f = ProtoBuf.ProtoReader.StartSubItem(reader);
                    PBLootReward v;
                    v = (PBLootReward)ReadPBLootReward(u, reader);
                    ProtoBuf.ProtoReader.EndSubItem(f, reader);
                    // The result is stored only when non-null, leaving any previous loot_reward
                    // untouched otherwise.
                    if (v != null) {
                        ((PBCDKeyGift121)t).loot_reward = v;
                    }
                    break;
                }
                case 5: {
                    if (obj == null) {
                        PBCDKeyGift121 w;
                        w = new PBCDKeyGift121();
                        ProtoBuf.ProtoReader.NoteObject(w, reader);
                        obj = w;
                    }
                    List<PBCDKeyCondition> x;
                    x = ((PBCDKeyGift121)obj).condition;
                    if (x == null) {
                        x = new List<PBCDKeyCondition>();
                    }
                    d = reader.FieldNumber;
                    do {
                        List<PBCDKeyCondition> y;
                        y = x;
                        f = ProtoBuf.ProtoReader.StartSubItem(reader);
                        PBCDKeyCondition ae;
                        // Passing default (null) makes ReadPBCDKeyCondition create a fresh
                        // instance for each entry. Without that, list elements would not be
                        // independent.
                        ae = (PBCDKeyCondition)ReadPBCDKeyCondition(default(PBCDKeyCondition), reader);
                        ProtoBuf.ProtoReader.EndSubItem(f, reader);
                        y.Add(ae);
                    } while (reader.TryReadFieldHeader(d));
                    break;
                }
                // Any unrecognised field number is stored as extension data on the instance.
                // WritePBCDKeyGift121 appends this data when the object is written again.
                default: {
                    if (obj == null) {
                        PBCDKeyGift121 af;
                        af = new PBCDKeyGift121();
                        ProtoBuf.ProtoReader.NoteObject(af, reader);
                        obj = af;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
            }
        }
        // An empty message, or a sub-item of zero length, never enters the switch. This fallback
        // still returns an instance instead of null.
        if (obj == null) {
            PBCDKeyGift121 an;
            an = new PBCDKeyGift121();
            ProtoBuf.ProtoReader.NoteObject(an, reader);
            obj = an;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes a PBCDKeyGift12N, which has the same fields 3 to 5 as PBCDKeyGift121. Fields 1 and 2
    /// differ: here they are a single string key and an unsigned count instead of two string lists.
    /// </summary>
    protected static void WritePBCDKeyGift12N(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBCDKeyGift12N)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBCDKeyGift12N), obj.GetType());
        }
        PBCDKeyGift12N c;
        c = obj as PBCDKeyGift12N;
        string d;
        d = c.key;
        // Both null and the empty string are omitted. After a round trip, an empty key therefore
        // comes back as whatever value a new PBCDKeyGift12N starts with, not necessarily "".
        if ((d != null) && (d != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(d, writer);
        }
        UInt32 num;
        num = c.num;
        // Zero is treated as absent. For example, num 5 writes a field-2 varint header byte 0x10
        // followed by 0x05, while num 0 writes nothing.
        if (num != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
        }
        List<UInt32> e;
        e = c.roles;
        if (e != null) {
            List<UInt32> f;
            f = e;
            foreach (UInt32 g in f) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(g, writer);
            }
        }
        PBLootReward h;
        h = c.loot_reward;
        if (h != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken i;
            i = ProtoBuf.ProtoWriter.StartSubItem(h, writer);
            WritePBLootReward(h, writer);
            ProtoBuf.ProtoWriter.EndSubItem(i, writer);
        }
        List<PBCDKeyCondition> j;
        j = c.condition;
        if (j != null) {
            List<PBCDKeyCondition> k;
            k = j;
            foreach (PBCDKeyCondition l in k) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken m;
                m = ProtoBuf.ProtoWriter.StartSubItem(l, writer);
                WritePBCDKeyCondition(l, writer);
                ProtoBuf.ProtoWriter.EndSubItem(m, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads a PBCDKeyGift12N until the current message ends, creating it on the first field when
    /// obj is null. An empty message yields a new instance through the fallback after the loop.
    /// </summary>
    protected static object ReadPBCDKeyGift12N(object obj, ProtoBuf.ProtoReader reader) {
        int c;
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (obj == null) {
                        PBCDKeyGift12N d;
                        d = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(d, reader);
                        obj = d;
                    }
                    object e;
                    e = obj;
                    string f;
                    // The key is assigned only when ReadString returns non-null, so any earlier
                    // value on a reused instance is otherwise kept.
                    f = reader.ReadString();
                    if (f != null) {
                        ((PBCDKeyGift12N)e).key = f;
                    }
                    break;
                }
                case 2: {
                    if (obj == null) {
                        PBCDKeyGift12N g;
                        g = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(g, reader);
                        obj = g;
                    }
                    ((PBCDKeyGift12N)obj).num = reader.ReadUInt32();
                    break;
                }
                case 3: {
                    if (obj == null) {
                        PBCDKeyGift12N h;
                        h = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(h, reader);
                        obj = h;
                    }
                    List<UInt32> i;
                    i = ((PBCDKeyGift12N)obj).roles;
                    if (i == null) {
                        i = new List<UInt32>();
                    }
                    int j;
                    // As in ReadPBCDKeyGift121, the wire type of the current header selects
                    // between the unpacked loop and the packed block for roles.
                    if (reader.WireType != WireType.String) {
                        j = reader.FieldNumber;
                        do {
                            i.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(j));
                    } else {
                        ProtoBuf.SubItemToken k;
                        k = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            i.Add(reader.ReadUInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(k, reader);
                    }
                    break;
                }
                case 4: {
                    if (obj == null) {
                        PBCDKeyGift12N l;
                        l = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(l, reader);
                        obj = l;
                    }
                    object m;
                    m = obj;
                    PBLootReward n;
                    n = ((PBCDKeyGift12N)obj).loot_reward;
                    ProtoBuf.SubItemToken o;
                    o = ProtoBuf.ProtoReader.StartSubItem(reader);
                    PBLootReward p;
                    // The current loot_reward is passed in so repeated field-4 entries merge into
                    // one object instead of the last one replacing the earlier ones.
                    p = (PBLootReward)ReadPBLootReward(n, reader);
                    ProtoBuf.ProtoReader.EndSubItem(o, reader);
                    if (p != null) {
                        ((PBCDKeyGift12N)m).loot_reward = p;
                    }
                    break;
                }
                case 5: {
                    if (obj == null) {
                        PBCDKeyGift12N q;
                        q = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(q, reader);
                        obj = q;
                    }
                    List<PBCDKeyCondition> r;
                    r = ((PBCDKeyGift12N)obj).condition;
                    if (r == null) {
                        r = new List<PBCDKeyCondition>();
                    }
                    int s;
                    s = reader.FieldNumber;
                    do {
                        List<PBCDKeyCondition> t;
                        t = r;
                        ProtoBuf.SubItemToken u;
                        u = ProtoBuf.ProtoReader.StartSubItem(reader);
                        PBCDKeyCondition v;
                        // Each condition entry is read into a newly created instance and appended,
                        // preserving wire order.
                        v = (PBCDKeyCondition)ReadPBCDKeyCondition(default(PBCDKeyCondition), reader);
                        ProtoBuf.ProtoReader.EndSubItem(u, reader);
                        t.Add(v);
                    } while (reader.TryReadFieldHeader(s));
                    break;
                }
                default: {
                    if (obj == null) {
                        PBCDKeyGift12N w;
                        w = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(w, reader);
                        obj = w;
                    }
                    // Unknown fields are kept on the object as extension data so they survive a
                    // read followed by a write.
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
            }
        }
        // Reached when no field header was read at all; a non-null instance is still returned.
        if (obj == null) {
            PBCDKeyGift12N x;
            x = new PBCDKeyGift12N();
            ProtoBuf.ProtoReader.NoteObject(x, reader);
            obj = x;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBCommonActiveIncomRate with two fields: an unsigned value as field 1 and a nested
    /// PBActiveIncomeRate as field 2.
    /// </summary>
    protected static void WritePBCommonActiveIncomRate(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBCommonActiveIncomRate)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBCommonActiveIncomRate), obj.GetType());
        }
        PBCommonActiveIncomRate c;
        c = obj as PBCommonActiveIncomRate;
        UInt32 d;
        d = c.play_behavior;
        // A zero play_behavior writes no bytes, so reading it back leaves the field at the new
        // instance's starting value.
        if (d != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(d, writer);
        }
        PBActiveIncomeRate e;
        e = c.incom_rate;
        if (e != null) {
            // The nested rate is framed as a length-delimited sub-item. WritePBActiveIncomeRate
            // must run between StartSubItem and EndSubItem so its bytes are counted in the prefix.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken f;
            f = ProtoBuf.ProtoWriter.StartSubItem(e, writer);
            WritePBActiveIncomeRate(e, writer);
            ProtoBuf.ProtoWriter.EndSubItem(f, writer);
        }
        // Any unknown fields captured during an earlier read are written after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads a PBCommonActiveIncomRate, dispatching field 1 as a varint and field 2 as a nested
    /// message. Any other field number goes to extension data.
    /// </summary>
    protected static object ReadPBCommonActiveIncomRate(object obj, ProtoBuf.ProtoReader reader) {
        int c;
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (obj == null) {
                        PBCommonActiveIncomRate d;
                        d = new PBCommonActiveIncomRate();
                        ProtoBuf.ProtoReader.NoteObject(d, reader);
                        obj = d;
                    }
                    ((PBCommonActiveIncomRate)obj).play_behavior = reader.ReadUInt32();
                    break;
                }
                case 2: {
                    if (obj == null) {
                        PBCommonActiveIncomRate e;
                        e = new PBCommonActiveIncomRate();
                        ProtoBuf.ProtoReader.NoteObject(e, reader);
                        obj = e;
                    }
                    object f;
                    f = obj;
                    PBActiveIncomeRate g;
                    g = ((PBCommonActiveIncomRate)obj).incom_rate;
                    ProtoBuf.SubItemToken h;
                    h = ProtoBuf.ProtoReader.StartSubItem(reader);
                    PBActiveIncomeRate i;
                    // The existing incom_rate is passed to ReadPBActiveIncomeRate, so repeated
                    // field-2 entries merge into one nested object.
                    i = (PBActiveIncomeRate)ReadPBActiveIncomeRate(g, reader);
                    ProtoBuf.ProtoReader.EndSubItem(h, reader);
                    // A null result leaves the current incom_rate unchanged rather than clearing
                    // it.
                    if (i != null) {
                        ((PBCommonActiveIncomRate)f).incom_rate = i;
                    }
                    break;
                }
                default: {
                    if (obj == null) {
                        PBCommonActiveIncomRate j;
                        j = new PBCommonActiveIncomRate();
                        ProtoBuf.ProtoReader.NoteObject(j, reader);
                        obj = j;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
            }
        }
        // An empty message still produces a new PBCommonActiveIncomRate here.
        if (obj == null) {
            PBCommonActiveIncomRate k;
            k = new PBCommonActiveIncomRate();
            ProtoBuf.ProtoReader.NoteObject(k, reader);
            obj = k;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBCompareInnerPower with field numbers 1, 2, 11, 12 and 13. The gap between 2 and
    /// 11 must match the case labels in ReadPBCompareInnerPower exactly.
    /// </summary>
    protected static void WritePBCompareInnerPower(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBCompareInnerPower)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBCompareInnerPower), obj.GetType());
        }
        PBCompareInnerPower c;
        c = obj as PBCompareInnerPower;
        UInt32 d;
        d = c.blood1;
        // Every field here is an unsigned varint skipped when zero. An instance with all five
        // values at 0 serializes to its extension data alone.
        if (d != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(d, writer);
        }
        UInt32 e;
        e = c.inner_power1;
        if (e != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(e, writer);
        }
        UInt32 f;
        f = c.blood2;
        if (f != default(UInt32)) {
            // Field numbers above 15 would need a two-byte header; 11 still fits in one. Here it
            // is 11 shifted left by 3 with wire type 0, which gives 0x58.
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(f, writer);
        }
        UInt32 g;
        g = c.inner_power2;
        if (g != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(g, writer);
        }
        UInt32 h;
        h = c.intervene;
        if (h != default(UInt32)) {
            // Field 13 with the varint wire type encodes as the single header byte 0x68.
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(h, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads a PBCompareInnerPower, mapping field numbers 1, 2, 11, 12 and 13 back to the same
    /// members WritePBCompareInnerPower takes them from.
    /// </summary>
    protected static object ReadPBCompareInnerPower(object obj, ProtoBuf.ProtoReader reader) {
        int c;
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (obj == null) {
                        PBCompareInnerPower d;
                        d = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(d, reader);
                        obj = d;
                    }
                    ((PBCompareInnerPower)obj).blood1 = reader.ReadUInt32();
                    break;
                }
                case 2: {
                    if (obj == null) {
                        PBCompareInnerPower e;
                        e = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(e, reader);
                        obj = e;
                    }
                    ((PBCompareInnerPower)obj).inner_power1 = reader.ReadUInt32();
                    break;
                }
                // Field 11 maps to blood2. Fields 3 to 10 are not recognised and fall through to
                // the default branch as extension data.
                case 11: {
                    if (obj == null) {
                        PBCompareInnerPower f;
                        f = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(f, reader);
                        obj = f;
                    }
                    ((PBCompareInnerPower)obj).blood2 = reader.ReadUInt32();
                    break;
                }
                case 12: {
                    if (obj == null) {
                        PBCompareInnerPower g;
                        g = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(g, reader);
                        obj = g;
                    }
                    ((PBCompareInnerPower)obj).inner_power2 = reader.ReadUInt32();
                    break;
                }
                case 13: {
                    if (obj == null) {
                        PBCompareInnerPower h;
                        h = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(h, reader);
                        obj = h;
                    }
                    ((PBCompareInnerPower)obj).intervene = reader.ReadUInt32();
                    break;
                }
                default: {
                    if (obj == null) {
                        PBCompareInnerPower i;
                        i = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(i, reader);
                        obj = i;
                    }
                    // Unrecognised fields, including any in the 3 to 10 gap, are preserved on the
                    // instance for later re-writing.
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
            }
        }
        // A zero-length message still yields an instance, with every member at its starting value.
        if (obj == null) {
            PBCompareInnerPower j;
            j = new PBCompareInnerPower();
            ProtoBuf.ProtoReader.NoteObject(j, reader);
            obj = j;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBConsecrate: five unsigned varint fields numbered 1 to 5, then a nested
    /// PBLootReward as field 6.
    /// </summary>
    protected static void WritePBConsecrate(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBConsecrate)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBConsecrate), obj.GetType());
        }
        PBConsecrate c;
        c = obj as PBConsecrate;
        UInt32 d;
        d = c.consecrate_tmpl_id;
        // Each of the five scalars is omitted when zero, so a zero value and an unset value
        // produce identical bytes.
        if (d != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(d, writer);
        }
        UInt32 e;
        e = c.consecrate_days;
        if (e != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(e, writer);
        }
        UInt32 f;
        f = c.last_consecrate_time;
        if (f != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(f, writer);
        }
        UInt32 g;
        g = c.sign_tmpl_index;
        if (g != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(g, writer);
        }
        UInt32 h;
        h = c.last_sign_reward_time;
        if (h != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(h, writer);
        }
        PBLootReward i;
        i = c.sign_reward;
        if (i != null) {
            // The sign reward is written only when non-null, wrapped in a length-prefixed sub-item
            // by the StartSubItem/EndSubItem pair.
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken j;
            j = ProtoBuf.ProtoWriter.StartSubItem(i, writer);
            WritePBLootReward(i, writer);
            ProtoBuf.ProtoWriter.EndSubItem(j, writer);
        }
        // Extension data goes last, after field 6.
        ProtoBuf.ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads a PBConsecrate, assigning the five varint fields directly and merging field 6 into any
    /// existing sign_reward.
    /// </summary>
    protected static object ReadPBConsecrate(object obj, ProtoBuf.ProtoReader reader) {
        int c;
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (obj == null) {
                        PBConsecrate d;
                        d = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(d, reader);
                        obj = d;
                    }
                    ((PBConsecrate)obj).consecrate_tmpl_id = reader.ReadUInt32();
                    break;
                }
                case 2: {
                    if (obj == null) {
                        PBConsecrate e;
                        e = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(e, reader);
                        obj = e;
                    }
                    ((PBConsecrate)obj).consecrate_days = reader.ReadUInt32();
                    break;
                }
                case 3: {
                    if (obj == null) {
                        PBConsecrate f;
                        f = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(f, reader);
                        obj = f;
                    }
                    ((PBConsecrate)obj).last_consecrate_time = reader.ReadUInt32();
                    break;
                }
                case 4: {
                    if (obj == null) {
                        PBConsecrate g;
                        g = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(g, reader);
                        obj = g;
                    }
                    ((PBConsecrate)obj).sign_tmpl_index = reader.ReadUInt32();
                    break;
                }
                case 5: {
                    if (obj == null) {
                        PBConsecrate h;
                        h = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(h, reader);
                        obj = h;
                    }
                    ((PBConsecrate)obj).last_sign_reward_time = reader.ReadUInt32();
                    break;
                }
                case 6: {
                    if (obj == null) {
                        PBConsecrate i;
                        i = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(i, reader);
                        obj = i;
                    }
                    object j;
                    j = obj;
                    PBLootReward k;
                    k = ((PBConsecrate)obj).sign_reward;
                    ProtoBuf.SubItemToken l;
                    l = ProtoBuf.ProtoReader.StartSubItem(reader);
                    PBLootReward m;
                    // Passing the current sign_reward lets repeated field-6 entries merge; when it
                    // is null, ReadPBLootReward creates the nested instance.
                    m = (PBLootReward)ReadPBLootReward(k, reader);
                    ProtoBuf.ProtoReader.EndSubItem(l, reader);
                    // The reward is assigned only for a non-null result, so an existing
                    // sign_reward is never cleared here.
                    if (m != null) {
                        ((PBConsecrate)j).sign_reward = m;
                    }
                    break;
                }
                default: {
                    if (obj == null) {
                        PBConsecrate n;
                        n = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(n, reader);
                        obj = n;
                    }
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
            }
        }
        // An empty message returns a new PBConsecrate instead of null.
        if (obj == null) {
            PBConsecrate o;
            o = new PBConsecrate();
            ProtoBuf.ProtoReader.NoteObject(o, reader);
            obj = o;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBDailyRoleVar as three unsigned varints, fields 1 to 3, each omitted when zero.
    /// </summary>
    protected static void WritePBDailyRoleVar(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBDailyRoleVar)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBDailyRoleVar), obj.GetType());
        }
        PBDailyRoleVar c;
        c = obj as PBDailyRoleVar;
        UInt32 d;
        d = c.id;
        // An id of 0 is not written. For example, id 0 with val 7 serializes as just the field-2
        // header 0x10 and the byte 0x07, plus any extension data.
        if (d != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(d, writer);
        }
        UInt32 e;
        e = c.val;
        if (e != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(e, writer);
        }
        UInt32 f;
        f = c.last_reset_timestamp;
        if (f != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(f, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(c, writer);
    }
    /// <summary>
    /// Reads a PBDailyRoleVar. Each of fields 1 to 3 overwrites its member, so a repeated field
    /// keeps its last value.
    /// </summary>
    protected static object ReadPBDailyRoleVar(object obj, ProtoBuf.ProtoReader reader) {
        int c;
        while ((c = reader.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (obj == null) {
                        PBDailyRoleVar d;
                        d = new PBDailyRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(d, reader);
                        obj = d;
                    }
                    ((PBDailyRoleVar)obj).id = reader.ReadUInt32();
                    break;
                }
                case 2: {
                    if (obj == null) {
                        PBDailyRoleVar e;
                        e = new PBDailyRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(e, reader);
                        obj = e;
                    }
                    ((PBDailyRoleVar)obj).val = reader.ReadUInt32();
                    break;
                }
                case 3: {
                    if (obj == null) {
                        PBDailyRoleVar f;
                        f = new PBDailyRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(f, reader);
                        obj = f;
                    }
                    ((PBDailyRoleVar)obj).last_reset_timestamp = reader.ReadUInt32();
                    break;
                }
                default: {
                    if (obj == null) {
                        PBDailyRoleVar g;
                        g = new PBDailyRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(g, reader);
                        obj = g;
                    }
                    // Any other field number is kept as extension data on the instance.
                    reader.AppendExtensionData((IExtensible)obj);
                    break;
                }
            }
        }
        // An empty message still returns a new PBDailyRoleVar.
        if (obj == null) {
            PBDailyRoleVar h;
            h = new PBDailyRoleVar();
            ProtoBuf.ProtoReader.NoteObject(h, reader);
            obj = h;
        }
        return obj;
    }
    /// <summary>
    /// Writes a PBDailySale: field 1 is an unsigned varint, field 2 a nested PBLootReward, and
    /// fields 3 to 5 unsigned varints. The fields are emitted in numeric order with the nested one
    /// between them.
    /// </summary>
    protected static void WritePBDailySale(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBDailySale)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBDailySale), obj.GetType());
        }
        PBDailySale c;
        c = obj as PBDailySale;
        UInt32 d;
        d = c.goods_id;
        // A zero goods_id is omitted like every other zero scalar in these writers.
        if (d != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(d, writer);
        }
        PBLootReward e;
        e = c.goods;
        // A null goods writes nothing. Otherwise the nested reward is framed by StartSubItem and
        // EndSubItem so its length prefix covers exactly the bytes WritePBLootReward emits.
        if (e != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken f;
            f = ProtoBuf.ProtoWriter.StartSubItem(e, writer);
            WritePBLootReward(e, writer);
            ProtoBuf.ProtoWriter.EndSubItem(f, writer);
        }
        UInt32 g;
        g = c.num_limit;
        if (g != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(g, writer);
        }
        UInt32 h;
        h = c.fake_price;
        // Both price fields are skipped when zero, so a price of 0 cannot be told apart from one
        // that was never set.
        if (h != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(h, writer);
        }
        UInt32 i;
        i = c.price;
        if (i != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(i, writer);
        }
        // Extension data captured when this object was read is written after field 5.
        ProtoBuf.ProtoWriter.AppendExtensionData(c, writer);
    }
}
