using System;
using System.Collections.Generic;

using ProtoBuf;
using data;

public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel {
    protected static void WritePBCDKeyGift121(object a, ProtoBuf.ProtoWriter b) {
        // Only this exact type is accepted. A subclass instance throws here instead of being
        // written with fields that this method does not know about.
        if (a.GetType() != typeof(PBCDKeyGift121)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBCDKeyGift121), a.GetType());
        }
        PBCDKeyGift121 c;
        c = a as PBCDKeyGift121;
        List<string> d;
        d = c.keys;
        if (d != null) {
            List<string> e;
            e = d;
            // A repeated string is written as one header-plus-value pair per element, never
            // packed. A null list writes nothing, and so does an empty list.
            foreach (string key in e) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(key, b);
            }
        }
        List<string> f;
        f = c.reward_keys;
        if (f != null) {
            List<string> g;
            g = f;
            foreach (string h in g) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(h, b);
            }
        }
        List<UInt32> i;
        i = c.roles;
        if (i != null) {
            List<UInt32> j;
            j = i;
            // The roles are written unpacked, with one Variant header per value. The reader
            // further down also accepts the packed form, so both encodings round-trip.
            foreach (UInt32 k in j) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteUInt32(k, b);
            }
        }
        PBLootReward l;
        l = c.loot_reward;
        if (l != null) {
            // Sub-messages are length-delimited. The header must come first, then StartSubItem and
            // EndSubItem must bracket the nested write. EndSubItem fills in the length, so
            // skipping it or nesting it out of order corrupts the stream.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken m;
            m = ProtoBuf.ProtoWriter.StartSubItem(l, b);
            WritePBLootReward(l, b);
            ProtoBuf.ProtoWriter.EndSubItem(m, b);
        }
        List<PBCDKeyCondition> n;
        n = c.condition;
        if (n != null) {
            List<PBCDKeyCondition> o;
            o = n;
            // Each condition becomes its own length-delimited field 5, in list order. A null
            // element in the list would reach WritePBCDKeyCondition, and that method's type check
            // is the first thing to run.
            foreach (PBCDKeyCondition p in o) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken q;
                q = ProtoBuf.ProtoWriter.StartSubItem(p, b);
                WritePBCDKeyCondition(p, b);
                ProtoBuf.ProtoWriter.EndSubItem(q, b);
            }
        }
        // Unknown fields captured during a read are re-emitted after the known fields. This means
        // data from newer schemas survives a read-write cycle.
        ProtoBuf.ProtoWriter.AppendExtensionData(c, b);
    }
    /// <summary>
    /// Reads fields until the end of the current message or sub-item. When a is null, the instance
    /// is created the first time any field is seen. An empty message still returns a new instance
    /// through the fallback at the end.
    /// </summary>
    protected static object ReadPBCDKeyGift121(object a, ProtoBuf.ProtoReader b) {
        int c;
        int d;
        List<string> e;
        SubItemToken f;
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        PBCDKeyGift121 n;
                        n = new PBCDKeyGift121();
                        // The new instance is registered with the reader before its fields are
                        // read, so that reference tracking can resolve it.
                        ProtoBuf.ProtoReader.NoteObject(n, b);
                        a = n;
                    }
                    e = ((PBCDKeyGift121)a).keys;
                    if (e == null) {
                        e = new List<string>();
                    }
                    d = b.FieldNumber;
                    // The first value has already had its header read by the outer loop.
                    // TryReadFieldHeader then pulls in any directly following entries with the
                    // same field number, so a run of repeated fields is handled in one pass.
                    do {
                        e.Add(b.ReadString());
                    } while (b.TryReadFieldHeader(d));
                    break;
                }
                case 2: {
                    if (a == null) {
                        PBCDKeyGift121 o;
                        o = new PBCDKeyGift121();
                        ProtoBuf.ProtoReader.NoteObject(o, b);
                        a = o;
                    }
                    e = ((PBCDKeyGift121)a).reward_keys;
                    if (e == null) {
                        e = new List<string>();
                    }
                    d = b.FieldNumber;
                    do {
                        e.Add(b.ReadString());
                    } while (b.TryReadFieldHeader(d));
                    break;
                }
                case 3: {
                    if (a == null) {
                        PBCDKeyGift121 p;
                        p = new PBCDKeyGift121();
                        ProtoBuf.ProtoReader.NoteObject(p, b);
                        a = p;
                    }
                    List<UInt32> q;
                    q = ((PBCDKeyGift121)a).roles;
                    if (q == null) {
                        q = new List<UInt32>();
                    }
                    // A String wire type on a numeric repeated field means the packed encoding:
                    // one length-delimited block of varints. Any other wire type means one value
                    // per header.
                    if (b.WireType != WireType.String) {
                        d = b.FieldNumber;
                        do {
                            q.Add(b.ReadUInt32());
                        } while (b.TryReadFieldHeader(d));
                    } else {
                        SubItemToken r;
                        r = ProtoBuf.ProtoReader.StartSubItem(b);
                        // HasSubValue stays true until the packed block's length is used up. An
                        // empty packed block adds nothing.
                        while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, b)) {
                            q.Add(b.ReadUInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(r, b);
                    }
                    break;
                }
                case 4: {
                    if (a == null) {
                        PBCDKeyGift121 s;
                        s = new PBCDKeyGift121();
                        ProtoBuf.ProtoReader.NoteObject(s, b);
                        a = s;
                    }
                    object t;
                    t = a;
                    PBLootReward u;
                    u = ((PBCDKeyGift121)a).loot_reward;
                    f = ProtoBuf.ProtoReader.StartSubItem(b);
                    PBLootReward v;
                    // The existing loot_reward is passed in, so a second field 4 merges into the
                    // earlier object rather than replacing it. This matches protobuf's merge rule
                    // for singular messages.
                    v = (PBLootReward)ReadPBLootReward(u, b);
                    ProtoBuf.ProtoReader.EndSubItem(f, b);
                    // The result is written back only when non-null, so an existing value is never
                    // cleared by a read.
                    if (v != null) {
                        ((PBCDKeyGift121)t).loot_reward = v;
                    }
                    break;
                }
                case 5: {
                    if (a == null) {
                        PBCDKeyGift121 w;
                        w = new PBCDKeyGift121();
                        ProtoBuf.ProtoReader.NoteObject(w, b);
                        a = w;
                    }
                    List<PBCDKeyCondition> x;
                    x = ((PBCDKeyGift121)a).condition;
                    if (x == null) {
                        x = new List<PBCDKeyCondition>();
                    }
                    d = b.FieldNumber;
                    do {
                        List<PBCDKeyCondition> y;
                        y = x;
                        f = ProtoBuf.ProtoReader.StartSubItem(b);
                        PBCDKeyCondition ae;
                        // Every repeated condition is read into a fresh object, using default
                        // rather than an existing element. Each occurrence of field 5 therefore
                        // adds one entry and never merges.
                        ae = (PBCDKeyCondition)ReadPBCDKeyCondition(default(PBCDKeyCondition), b);
                        ProtoBuf.ProtoReader.EndSubItem(f, b);
                        y.Add(ae);
                    } while (b.TryReadFieldHeader(d));
                    break;
                }
                default: {
                    if (a == null) {
                        PBCDKeyGift121 af;
                        af = new PBCDKeyGift121();
                        ProtoBuf.ProtoReader.NoteObject(af, b);
                        a = af;
                    }
                    // Any field number not handled above is kept verbatim on the object. This
                    // requires every one of these types to implement IExtensible, or the cast
                    // throws.
                    b.AppendExtensionData((IExtensible)a);
                    break;
                }
            }
        }
        // Reached when the message had no fields at all. The caller still gets a non-null,
        // registered instance with all defaults.
        if (a == null) {
            PBCDKeyGift121 an;
            an = new PBCDKeyGift121();
            ProtoBuf.ProtoReader.NoteObject(an, b);
            a = an;
        }
        return a;
    }
    
    protected static void WritePBCDKeyGift12N(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(PBCDKeyGift12N)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBCDKeyGift12N), a.GetType());
        }
        PBCDKeyGift12N c;
        c = a as PBCDKeyGift12N;
        string d;
        d = c.key;
        // Null and empty keys are both omitted. After a read, an absent key leaves whatever value
        // the object already had, so the two cases cannot be told apart on the wire.
        if ((d != null) && (d != "")) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(d, b);
        }
        UInt32 num;
        num = c.num;
        // A zero scalar is treated as "not set" and is not written. Reading a message where it was
        // omitted leaves the field at its prior value, which is zero for a new object.
        if (num != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(num, b);
        }
        List<UInt32> e;
        e = c.roles;
        if (e != null) {
            List<UInt32> f;
            f = e;
            foreach (UInt32 g in f) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteUInt32(g, b);
            }
        }
        PBLootReward h;
        h = c.loot_reward;
        if (h != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken i;
            i = ProtoBuf.ProtoWriter.StartSubItem(h, b);
            WritePBLootReward(h, b);
            ProtoBuf.ProtoWriter.EndSubItem(i, b);
        }
        List<PBCDKeyCondition> j;
        j = c.condition;
        if (j != null) {
            List<PBCDKeyCondition> k;
            k = j;
            foreach (PBCDKeyCondition l in k) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken m;
                m = ProtoBuf.ProtoWriter.StartSubItem(l, b);
                WritePBCDKeyCondition(l, b);
                ProtoBuf.ProtoWriter.EndSubItem(m, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(c, b);
    }
    protected static object ReadPBCDKeyGift12N(object a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        PBCDKeyGift12N d;
                        d = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(d, b);
                        a = d;
                    }
                    object e;
                    e = a;
                    string f;
                    f = b.ReadString();
                    // The null check keeps an existing key when the reader yields no string.
                    // Otherwise the read value replaces it, and a later field 1 wins over an
                    // earlier one.
                    if (f != null) {
                        ((PBCDKeyGift12N)e).key = f;
                    }
                    break;
                }
                case 2: {
                    if (a == null) {
                        PBCDKeyGift12N g;
                        g = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(g, b);
                        a = g;
                    }
                    ((PBCDKeyGift12N)a).num = b.ReadUInt32();
                    break;
                }
                case 3: {
                    if (a == null) {
                        PBCDKeyGift12N h;
                        h = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    List<UInt32> i;
                    i = ((PBCDKeyGift12N)a).roles;
                    if (i == null) {
                        i = new List<UInt32>();
                    }
                    int j;
                    // Same dual handling as roles in PBCDKeyGift121. Packed and unpacked encodings
                    // are both accepted, and both can appear in one message and append to the same
                    // list.
                    if (b.WireType != WireType.String) {
                        j = b.FieldNumber;
                        do {
                            i.Add(b.ReadUInt32());
                        } while (b.TryReadFieldHeader(j));
                    } else {
                        ProtoBuf.SubItemToken k;
                        k = ProtoBuf.ProtoReader.StartSubItem(b);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b)) {
                            i.Add(b.ReadUInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(k, b);
                    }
                    break;
                }
                case 4: {
                    if (a == null) {
                        PBCDKeyGift12N l;
                        l = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(l, b);
                        a = l;
                    }
                    object m;
                    m = a;
                    PBLootReward n;
                    n = ((PBCDKeyGift12N)a).loot_reward;
                    ProtoBuf.SubItemToken o;
                    o = ProtoBuf.ProtoReader.StartSubItem(b);
                    PBLootReward p;
                    // Merges into the existing loot_reward when one is present, as in
                    // PBCDKeyGift121.
                    p = (PBLootReward)ReadPBLootReward(n, b);
                    ProtoBuf.ProtoReader.EndSubItem(o, b);
                    if (p != null) {
                        ((PBCDKeyGift12N)m).loot_reward = p;
                    }
                    break;
                }
                case 5: {
                    if (a == null) {
                        PBCDKeyGift12N q;
                        q = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(q, b);
                        a = q;
                    }
                    List<PBCDKeyCondition> r;
                    r = ((PBCDKeyGift12N)a).condition;
                    if (r == null) {
                        r = new List<PBCDKeyCondition>();
                    }
                    int s;
                    s = b.FieldNumber;
                    do {
                        List<PBCDKeyCondition> t;
                        t = r;
                        ProtoBuf.SubItemToken u;
                        u = ProtoBuf.ProtoReader.StartSubItem(b);
                        PBCDKeyCondition v;
                        // Each occurrence produces a new condition appended in stream order.
                        v = (PBCDKeyCondition)ReadPBCDKeyCondition(default(PBCDKeyCondition), b);
                        ProtoBuf.ProtoReader.EndSubItem(u, b);
                        t.Add(v);
                    } while (b.TryReadFieldHeader(s));
                    break;
                }
                default: {
                    if (a == null) {
                        PBCDKeyGift12N w;
                        w = new PBCDKeyGift12N();
                        ProtoBuf.ProtoReader.NoteObject(w, b);
                        a = w;
                    }
                    b.AppendExtensionData((IExtensible)a);
                    break;
                }
            }
        }
        if (a == null) {
            PBCDKeyGift12N x;
            x = new PBCDKeyGift12N();
            ProtoBuf.ProtoReader.NoteObject(x, b);
            a = x;
        }
        return a;
    }
    /// <summary>
    /// Writes play_behavior as a varint only when it is non-zero. The nested incom_rate is written
    /// only when it is non-null. For example, play_behavior 3 with no rate encodes as the two bytes
    /// 0x08 0x03, plus any extension data.
    /// </summary>
    protected static void WritePBCommonActiveIncomRate(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(PBCommonActiveIncomRate)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBCommonActiveIncomRate), a.GetType());
        }
        PBCommonActiveIncomRate c;
        c = a as PBCommonActiveIncomRate;
        UInt32 d;
        d = c.play_behavior;
        if (d != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(d, b);
        }
        PBActiveIncomeRate e;
        e = c.incom_rate;
        if (e != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken f;
            f = ProtoBuf.ProtoWriter.StartSubItem(e, b);
            WritePBActiveIncomeRate(e, b);
            ProtoBuf.ProtoWriter.EndSubItem(f, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(c, b);
    }
    protected static object ReadPBCommonActiveIncomRate(object a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        PBCommonActiveIncomRate d;
                        d = new PBCommonActiveIncomRate();
                        ProtoBuf.ProtoReader.NoteObject(d, b);
                        a = d;
                    }
                    ((PBCommonActiveIncomRate)a).play_behavior = b.ReadUInt32();
                    break;
                }
                case 2: {
                    if (a == null) {
                        PBCommonActiveIncomRate e;
                        e = new PBCommonActiveIncomRate();
                        ProtoBuf.ProtoReader.NoteObject(e, b);
                        a = e;
                    }
                    object f;
                    f = a;
                    PBActiveIncomeRate g;
                    g = ((PBCommonActiveIncomRate)a).incom_rate;
                    ProtoBuf.SubItemToken h;
                    h = ProtoBuf.ProtoReader.StartSubItem(b);
                    PBActiveIncomeRate i;
                    // Merges into the existing incom_rate object if the caller supplied one.
                    i = (PBActiveIncomeRate)ReadPBActiveIncomeRate(g, b);
                    ProtoBuf.ProtoReader.EndSubItem(h, b);
                    if (i != null) {
                        ((PBCommonActiveIncomRate)f).incom_rate = i;
                    }
                    break;
                }
                default: {
                    if (a == null) {
                        PBCommonActiveIncomRate j;
                        j = new PBCommonActiveIncomRate();
                        ProtoBuf.ProtoReader.NoteObject(j, b);
                        a = j;
                    }
                    b.AppendExtensionData((IExtensible)a);
                    break;
                }
            }
        }
        if (a == null) {
            PBCommonActiveIncomRate k;
            k = new PBCommonActiveIncomRate();
            ProtoBuf.ProtoReader.NoteObject(k, b);
            a = k;
        }
        return a;
    }
    /// <summary>
    /// The field numbers skip from 2 to 11. The reader's switch must use the same numbers, and any
    /// field 3 to 10 that appears is kept as extension data.
    /// </summary>
    protected static void WritePBCompareInnerPower(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(PBCompareInnerPower)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBCompareInnerPower), a.GetType());
        }
        PBCompareInnerPower c;
        c = a as PBCompareInnerPower;
        UInt32 d;
        d = c.blood1;
        if (d != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(d, b);
        }
        UInt32 e;
        e = c.inner_power1;
        if (e != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(e, b);
        }
        UInt32 f;
        f = c.blood2;
        if (f != default(UInt32)) {
            // Field 11 is above 15, so its header takes... no. Field 11 still fits in a one-byte
            // header (11 << 3 = 88). Only numbers of 16 and above need two bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(f, b);
        }
        UInt32 g;
        g = c.inner_power2;
        if (g != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(g, b);
        }
        UInt32 h;
        h = c.intervene;
        if (h != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(h, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(c, b);
    }
    /// <summary>
    /// Zero-valued fields never appear on the wire, so each property keeps its prior value when its
    /// field is absent.
    /// </summary>
    protected static object ReadPBCompareInnerPower(object a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        PBCompareInnerPower d;
                        d = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(d, b);
                        a = d;
                    }
                    ((PBCompareInnerPower)a).blood1 = b.ReadUInt32();
                    break;
                }
                case 2: {
                    if (a == null) {
                        PBCompareInnerPower e;
                        e = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(e, b);
                        a = e;
                    }
                    ((PBCompareInnerPower)a).inner_power1 = b.ReadUInt32();
                    break;
                }
                case 11: {
                    if (a == null) {
                        PBCompareInnerPower f;
                        f = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(f, b);
                        a = f;
                    }
                    ((PBCompareInnerPower)a).blood2 = b.ReadUInt32();
                    break;
                }
                case 12: {
                    if (a == null) {
                        PBCompareInnerPower g;
                        g = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(g, b);
                        a = g;
                    }
                    ((PBCompareInnerPower)a).inner_power2 = b.ReadUInt32();
                    break;
                }
                case 13: {
                    if (a == null) {
                        PBCompareInnerPower h;
                        h = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    ((PBCompareInnerPower)a).intervene = b.ReadUInt32();
                    break;
                }
                default: {
                    if (a == null) {
                        PBCompareInnerPower i;
                        i = new PBCompareInnerPower();
                        ProtoBuf.ProtoReader.NoteObject(i, b);
                        a = i;
                    }
                    b.AppendExtensionData((IExtensible)a);
                    break;
                }
            }
        }
        if (a == null) {
            PBCompareInnerPower j;
            j = new PBCompareInnerPower();
            ProtoBuf.ProtoReader.NoteObject(j, b);
            a = j;
        }
        return a;
    }
    /// <summary>
    /// Timestamps and counters are plain uint32 varints. A zero time is indistinguishable from
    /// "never set", and nothing is written for it.
    /// </summary>
    protected static void WritePBConsecrate(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(PBConsecrate)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBConsecrate), a.GetType());
        }
        PBConsecrate c;
        c = a as PBConsecrate;
        UInt32 d;
        d = c.consecrate_tmpl_id;
        if (d != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(d, b);
        }
        UInt32 e;
        e = c.consecrate_days;
        if (e != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(e, b);
        }
        UInt32 f;
        f = c.last_consecrate_time;
        if (f != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(f, b);
        }
        UInt32 g;
        g = c.sign_tmpl_index;
        if (g != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(g, b);
        }
        UInt32 h;
        h = c.last_sign_reward_time;
        if (h != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(h, b);
        }
        PBLootReward i;
        i = c.sign_reward;
        // sign_reward is written only when present. On read it merges into any existing reward, as
        // with the other PBLootReward fields.
        if (i != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken j;
            j = ProtoBuf.ProtoWriter.StartSubItem(i, b);
            WritePBLootReward(i, b);
            ProtoBuf.ProtoWriter.EndSubItem(j, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(c, b);
    }
    /// <summary>
    /// Fields may arrive in any order. Each case lazily creates the object, so the first field
    /// seen, whatever its number, allocates the instance.
    /// </summary>
    protected static object ReadPBConsecrate(object a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        PBConsecrate d;
                        d = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(d, b);
                        a = d;
                    }
                    ((PBConsecrate)a).consecrate_tmpl_id = b.ReadUInt32();
                    break;
                }
                case 2: {
                    if (a == null) {
                        PBConsecrate e;
                        e = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(e, b);
                        a = e;
                    }
                    ((PBConsecrate)a).consecrate_days = b.ReadUInt32();
                    break;
                }
                case 3: {
                    if (a == null) {
                        PBConsecrate f;
                        f = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(f, b);
                        a = f;
                    }
                    ((PBConsecrate)a).last_consecrate_time = b.ReadUInt32();
                    break;
                }
                case 4: {
                    if (a == null) {
                        PBConsecrate g;
                        g = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(g, b);
                        a = g;
                    }
                    ((PBConsecrate)a).sign_tmpl_index = b.ReadUInt32();
                    break;
                }
                case 5: {
                    if (a == null) {
                        PBConsecrate h;
                        h = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(h, b);
                        a = h;
                    }
                    ((PBConsecrate)a).last_sign_reward_time = b.ReadUInt32();
                    break;
                }
                case 6: {
                    if (a == null) {
                        PBConsecrate i;
                        i = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(i, b);
                        a = i;
                    }
                    object j;
                    j = a;
                    PBLootReward k;
                    k = ((PBConsecrate)a).sign_reward;
                    ProtoBuf.SubItemToken l;
                    l = ProtoBuf.ProtoReader.StartSubItem(b);
                    PBLootReward m;
                    m = (PBLootReward)ReadPBLootReward(k, b);
                    ProtoBuf.ProtoReader.EndSubItem(l, b);
                    if (m != null) {
                        ((PBConsecrate)j).sign_reward = m;
                    }
                    break;
                }
                default: {
                    if (a == null) {
                        PBConsecrate n;
                        n = new PBConsecrate();
                        ProtoBuf.ProtoReader.NoteObject(n, b);
                        a = n;
                    }
                    b.AppendExtensionData((IExtensible)a);
                    break;
                }
            }
        }
        if (a == null) {
            PBConsecrate o;
            o = new PBConsecrate();
            ProtoBuf.ProtoReader.NoteObject(o, b);
            a = o;
        }
        return a;
    }
    /// <summary>
    /// Three varint fields. When all three are zero, the record encodes to no bytes apart from any
    /// extension data.
    /// </summary>
    protected static void WritePBDailyRoleVar(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(PBDailyRoleVar)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBDailyRoleVar), a.GetType());
        }
        PBDailyRoleVar c;
        c = a as PBDailyRoleVar;
        UInt32 d;
        d = c.id;
        if (d != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(d, b);
        }
        UInt32 e;
        e = c.val;
        if (e != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(e, b);
        }
        UInt32 f;
        f = c.last_reset_timestamp;
        if (f != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(f, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(c, b);
    }
    /// <summary>
    /// A record read from an empty buffer comes back as a new PBDailyRoleVar with id, val and
    /// last_reset_timestamp all zero.
    /// </summary>
    protected static object ReadPBDailyRoleVar(object a, ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            switch (c) {
                case 1: {
                    if (a == null) {
                        PBDailyRoleVar d;
                        d = new PBDailyRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(d, b);
                        a = d;
                    }
                    ((PBDailyRoleVar)a).id = b.ReadUInt32();
                    break;
                }
                case 2: {
                    if (a == null) {
                        PBDailyRoleVar e;
                        e = new PBDailyRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(e, b);
                        a = e;
                    }
                    ((PBDailyRoleVar)a).val = b.ReadUInt32();
                    break;
                }
                case 3: {
                    if (a == null) {
                        PBDailyRoleVar f;
                        f = new PBDailyRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(f, b);
                        a = f;
                    }
                    ((PBDailyRoleVar)a).last_reset_timestamp = b.ReadUInt32();
                    break;
                }
                default: {
                    if (a == null) {
                        PBDailyRoleVar g;
                        g = new PBDailyRoleVar();
                        ProtoBuf.ProtoReader.NoteObject(g, b);
                        a = g;
                    }
                    b.AppendExtensionData((IExtensible)a);
                    break;
                }
            }
        }
        if (a == null) {
            PBDailyRoleVar h;
            h = new PBDailyRoleVar();
            ProtoBuf.ProtoReader.NoteObject(h, b);
            a = h;
        }
        return a;
    }
    /// <summary>
    /// The field order on the wire is 1, 2, 3, 4, 5, with goods nested as a length-delimited
    /// PBLootReward between goods_id and num_limit. Readers must not rely on this order.
    /// </summary>
    protected static void WritePBDailySale(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(PBDailySale)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBDailySale), a.GetType());
        }
        PBDailySale c;
        c = a as PBDailySale;
        UInt32 d;
        d = c.goods_id;
        // A goods_id of 0 is omitted. The reader then leaves goods_id at its default.
        if (d != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(d, b);
        }
        PBLootReward e;
        e = c.goods;
        // A null goods is skipped entirely. An empty PBLootReward is still written, as a header
        // followed by a zero length.
        if (e != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken f;
            f = ProtoBuf.ProtoWriter.StartSubItem(e, b);
            WritePBLootReward(e, b);
            ProtoBuf.ProtoWriter.EndSubItem(f, b);
        }
        UInt32 g;
        g = c.num_limit;
        if (g != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(g, b);
        }
        UInt32 h;
        h = c.fake_price;
        if (h != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(h, b);
        }
        UInt32 i;
        i = c.price;
        // price and fake_price are independent varints. Either one being zero means that field is
        // not written at all.
        if (i != default(UInt32)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteUInt32(i, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(c, b);
    }
}
