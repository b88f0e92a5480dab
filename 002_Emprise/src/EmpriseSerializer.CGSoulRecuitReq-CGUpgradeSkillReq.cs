public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    protected static object ReadCGSoulRecuitReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) if (fieldNumber == 1 /* template_id */) 
                {
                    
    if (value == null)
    {
        protocol.CGSoulRecuitReq tmp = new protocol.CGSoulRecuitReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
((protocol.CGSoulRecuitReq)value).template_id = source.ReadUInt32();
                } else {
                    
    if (value == null)
    {
        protocol.CGSoulRecuitReq __pbn__extensible = new protocol.CGSoulRecuitReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
            
    if (value == null)
    {
        protocol.CGSoulRecuitReq __pbn__extensible = new protocol.CGSoulRecuitReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// Serializes a CGStarUpgradeReq. Its layout is one optional varint field followed by any
    /// preserved unknown fields. ReadCGStarUpgradeReq reads the same layout back.
    /// </summary>
    protected static void WriteCGStarUpgradeReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    // Only the exact runtime type passes. An instance of a derived class makes
    // ThrowUnexpectedSubtype throw instead of being written with the wrong layout. The value must
    // also be non-null, because GetType on a null reference throws before the check runs.
    if (value.GetType() != typeof(protocol.CGStarUpgradeReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGStarUpgradeReq), value.GetType());
protocol.CGStarUpgradeReq obj = value as protocol.CGStarUpgradeReq;
uint val = obj.template_id;
// Zero is the default, so it is not written at all, and the reader leaves template_id at 0 when
// field 1 is absent. Example: template_id 0 emits no bytes, while 300 emits header 0x08 and then
// varint bytes 0xAC 0x02.
if (val != 0u)
{
    // The header byte is (field number << 3) | wire type. Field 1 with Variant gives (1 << 3) | 0
    // = 0x08.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
}
// Unknown fields kept on the object by an earlier read are written after the known fields. This
// lets a message pass through this model without losing fields the model does not declare.
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// Reads field 1 as template_id and sends every other field to extension storage. If field 1
    /// appears more than once, each read overwrites the last, so the final occurrence wins.
    /// </summary>
    protected static object ReadCGStarUpgradeReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // Field numbers are positive, so a result of 0 ends the loop. It means the reader hit
            // the end of the message, or the end of the enclosing sub-item's length.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) if (fieldNumber == 1 /* template_id */) 
                {
                    
    // The object is created only when the first field arrives and the caller passed null. A
    // caller-supplied instance is filled in place instead, which lets this reader merge into an
    // existing object.
    if (value == null)
    {
        protocol.CGStarUpgradeReq tmp = new protocol.CGStarUpgradeReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
((protocol.CGStarUpgradeReq)value).template_id = source.ReadUInt32();
                } else {
                    
    if (value == null)
    {
        protocol.CGStarUpgradeReq __pbn__extensible = new protocol.CGStarUpgradeReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
// Stores the raw bytes of the unrecognised field on the IExtensible instance. The writer's
// AppendExtensionData call can then emit them unchanged.
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
            
    // Covers input with no fields at all. The loop body never runs, yet the caller still gets a
    // fresh, registered instance rather than null.
    if (value == null)
    {
        protocol.CGStarUpgradeReq __pbn__extensible = new protocol.CGStarUpgradeReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// Serializes a CGSwordArenaChallengeReq, whose single field holds a nested PBHero message.
    /// WritePBHero produces the nested bytes inside a length-delimited wrapper.
    /// </summary>
    protected static void WriteCGSwordArenaChallengeReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGSwordArenaChallengeReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSwordArenaChallengeReq), value.GetType());
protocol.CGSwordArenaChallengeReq obj = value as protocol.CGSwordArenaChallengeReq;
data.PBHero subValue = obj.hero;
// A null hero produces no bytes. On read, hero then keeps whatever value the object already had.
if (subValue != null)
{
    // WireType.String means length-delimited. For field 1 the header byte is (1 << 3) | 2 = 0x0A,
    // and it is followed by the length of the nested PBHero bytes.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
    // StartSubItem returns a token that marks where the nested length belongs. Every StartSubItem
    // must be paired with EndSubItem on the same writer, or the length prefix is never completed.
    ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(subValue, dest);
    WritePBHero(subValue, dest);
    // Closes the nested item and fills in its length. It has to run after WritePBHero and before
    // anything else is written to dest.
    ProtoBuf.ProtoWriter.EndSubItem(st, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// Rebuilds a CGSwordArenaChallengeReq. Field 1 is decoded by ReadPBHero within the sub-item's
    /// bounds, and every other field goes to extension storage.
    /// </summary>
    protected static object ReadCGSwordArenaChallengeReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        
    if (value == null)
    {
        protocol.CGSwordArenaChallengeReq tmp = new protocol.CGSwordArenaChallengeReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
// Keeps a reference to the target object so the decoded hero can be assigned back after the nested
// read.
object newSubValue1 = value;
// The current hero is passed into ReadPBHero, so a repeated field 1 merges into the existing
// PBHero instead of replacing it. When the property is null, ReadPBHero receives null.
data.PBHero currentSubVal1 = ((protocol.CGSwordArenaChallengeReq)value).hero;
// StartSubItem limits the reader to the nested message's declared length. ReadPBHero's own
// ReadFieldHeader loop therefore stops at the nested message's end and not at the outer message's
// end.
ProtoBuf.SubItemToken stoken1 = ProtoBuf.ProtoReader.StartSubItem(source);
data.PBHero newVal1 = (data.PBHero)EmpriseSerializer.ReadPBHero(currentSubVal1, source);
// Restores the outer message's bounds using the token from StartSubItem. The token must come from
// the matching StartSubItem call.
ProtoBuf.ProtoReader.EndSubItem(stoken1, source);
// Assigns hero only when ReadPBHero returned an object, so an existing hero is never overwritten
// with null.
if (newVal1 != null)
{
    ((protocol.CGSwordArenaChallengeReq)newSubValue1).hero = newVal1;
}
                        break;
                    // Any field number other than 1 lands here and is kept as raw extension data.
                    default:
                        
    if (value == null)
    {
        protocol.CGSwordArenaChallengeReq __pbn__extensible = new protocol.CGSwordArenaChallengeReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                        break;
                }
            
    // When the stream carries no fields, this still yields an empty, registered instance rather
    // than null.
    if (value == null)
    {
        protocol.CGSwordArenaChallengeReq __pbn__extensible = new protocol.CGSwordArenaChallengeReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// CGSwordExchangeInfosReq declares no fields. Its encoding consists only of the extension data
    /// held on the object, which is empty when nothing was preserved.
    /// </summary>
    protected static void WriteCGSwordExchangeInfosReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGSwordExchangeInfosReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSwordExchangeInfosReq), value.GetType());
protocol.CGSwordExchangeInfosReq obj = value as protocol.CGSwordExchangeInfosReq;
// This is the only output, so an object with no preserved extension data serializes to zero bytes.
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// With no declared fields, every field read here is stored as extension data. An empty stream
    /// still returns a new instance through the check after the loop.
    /// </summary>
    protected static object ReadCGSwordExchangeInfosReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // There is no field-number test here, so every header, whatever its number, goes
            // through the extension path.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                    
    if (value == null)
    {
        protocol.CGSwordExchangeInfosReq __pbn__extensible = new protocol.CGSwordExchangeInfosReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
            
    if (value == null)
    {
        protocol.CGSwordExchangeInfosReq __pbn__extensible = new protocol.CGSwordExchangeInfosReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// Writes CGSwordExchangeReq's id as varint field 1, skipped when it is 0, and then any
    /// preserved unknown fields.
    /// </summary>
    protected static void WriteCGSwordExchangeReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGSwordExchangeReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSwordExchangeReq), value.GetType());
protocol.CGSwordExchangeReq obj = value as protocol.CGSwordExchangeReq;
uint val = obj.id;
// An id of 0 is omitted, and reading an omitted field leaves id at 0, so the round trip keeps the
// value.
if (val != 0u)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// Reads field 1 into id, where the last occurrence wins, and keeps every other field as
    /// extension data.
    /// </summary>
    protected static object ReadCGSwordExchangeReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // Both branches create the object lazily. Whichever field comes first, the instance
            // exists before any data is stored on it.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) if (fieldNumber == 1 /* id */) 
                {
                    
    if (value == null)
    {
        protocol.CGSwordExchangeReq tmp = new protocol.CGSwordExchangeReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
((protocol.CGSwordExchangeReq)value).id = source.ReadUInt32();
                } else {
                    
    if (value == null)
    {
        protocol.CGSwordExchangeReq __pbn__extensible = new protocol.CGSwordExchangeReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
            
    if (value == null)
    {
        protocol.CGSwordExchangeReq __pbn__extensible = new protocol.CGSwordExchangeReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// CGSyncTimeReq has no declared fields. Writing it emits only the preserved extension data.
    /// </summary>
    protected static void WriteCGSyncTimeReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGSyncTimeReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSyncTimeReq), value.GetType());
protocol.CGSyncTimeReq obj = value as protocol.CGSyncTimeReq;
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// Every incoming field becomes extension data. The check after the loop guarantees a non-null
    /// result even for zero bytes of input.
    /// </summary>
    protected static object ReadCGSyncTimeReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                    
    if (value == null)
    {
        protocol.CGSyncTimeReq __pbn__extensible = new protocol.CGSyncTimeReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
            
    if (value == null)
    {
        protocol.CGSyncTimeReq __pbn__extensible = new protocol.CGSyncTimeReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// Writes CGSysIconShowReq's id as varint field 1 when it is non-zero, followed by extension
    /// data.
    /// </summary>
    protected static void WriteCGSysIconShowReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGSysIconShowReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGSysIconShowReq), value.GetType());
protocol.CGSysIconShowReq obj = value as protocol.CGSysIconShowReq;
uint val = obj.id;
// Example: an id of 5 produces the two bytes 0x08 0x05, and an id of 0 produces nothing.
if (val != 0u)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// Reads field 1 into id and keeps every other field as extension data for a later write.
    /// </summary>
    protected static object ReadCGSysIconShowReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // Only field number 1 takes the id path. A value for field 1 sent under a different
            // wire type still reaches ReadUInt32 here.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) if (fieldNumber == 1 /* id */) 
                {
                    
    if (value == null)
    {
        protocol.CGSysIconShowReq tmp = new protocol.CGSysIconShowReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
((protocol.CGSysIconShowReq)value).id = source.ReadUInt32();
                } else {
                    
    if (value == null)
    {
        protocol.CGSysIconShowReq __pbn__extensible = new protocol.CGSysIconShowReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
            
    if (value == null)
    {
        protocol.CGSysIconShowReq __pbn__extensible = new protocol.CGSysIconShowReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// Writes CGTestMonsterFightReq's monster_id as varint field 1 when it is non-zero, then any
    /// preserved unknown fields.
    /// </summary>
    protected static void WriteCGTestMonsterFightReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGTestMonsterFightReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGTestMonsterFightReq), value.GetType());
protocol.CGTestMonsterFightReq obj = value as protocol.CGTestMonsterFightReq;
uint val = obj.monster_id;
// Because a zero monster_id is omitted, a reader cannot tell an explicit 0 from an absent field.
// Both decode to 0.
if (val != 0u)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// Reads field 1 into monster_id, with the last occurrence winning, and routes other fields to
    /// extension data.
    /// </summary>
    protected static object ReadCGTestMonsterFightReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) if (fieldNumber == 1 /* monster_id */) 
                {
                    
    if (value == null)
    {
        protocol.CGTestMonsterFightReq tmp = new protocol.CGTestMonsterFightReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
((protocol.CGTestMonsterFightReq)value).monster_id = source.ReadUInt32();
                } else {
                    
    if (value == null)
    {
        protocol.CGTestMonsterFightReq __pbn__extensible = new protocol.CGTestMonsterFightReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
            
    if (value == null)
    {
        protocol.CGTestMonsterFightReq __pbn__extensible = new protocol.CGTestMonsterFightReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// Writes CGTimingSaleBuyReq's goods_id as varint field 1 when it is non-zero, then extension
    /// data.
    /// </summary>
    protected static void WriteCGTimingSaleBuyReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGTimingSaleBuyReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGTimingSaleBuyReq), value.GetType());
protocol.CGTimingSaleBuyReq obj = value as protocol.CGTimingSaleBuyReq;
uint val = obj.goods_id;
// Values of 128 or more take more than one varint byte. For example, 200 is written as 0xC8 0x01
// after header 0x08.
if (val != 0u)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// Reads field 1 into goods_id and keeps unknown fields so they survive a write back.
    /// </summary>
    protected static object ReadCGTimingSaleBuyReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) if (fieldNumber == 1 /* goods_id */) 
                {
                    
    if (value == null)
    {
        protocol.CGTimingSaleBuyReq tmp = new protocol.CGTimingSaleBuyReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
((protocol.CGTimingSaleBuyReq)value).goods_id = source.ReadUInt32();
                } else {
                    
    if (value == null)
    {
        protocol.CGTimingSaleBuyReq __pbn__extensible = new protocol.CGTimingSaleBuyReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
            
    if (value == null)
    {
        protocol.CGTimingSaleBuyReq __pbn__extensible = new protocol.CGTimingSaleBuyReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// Writes CGUninstallEquipReq's two fields in ascending field order: warrior as a varint, then
    /// id as a nested PBUniqueId. Extension data comes last.
    /// </summary>
    protected static void WriteCGUninstallEquipReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGUninstallEquipReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUninstallEquipReq), value.GetType());
protocol.CGUninstallEquipReq obj = value as protocol.CGUninstallEquipReq;
// A zero warrior is skipped, the same zero-default rule as the single-field writers.
uint val1 = obj.warrior;
if (val1 != 0u)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
}
// id is a nested message. A null id emits nothing for field 2.
data.PBUniqueId subValue2 = obj.id;
if (subValue2 != null)
{
    // Field 2 as length-delimited gives header byte (2 << 3) | 2 = 0x12, followed by the nested
    // length and the PBUniqueId bytes.
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
    ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(subValue2, dest);
    WritePBUniqueId(subValue2, dest);
    ProtoBuf.ProtoWriter.EndSubItem(st, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// Reads warrior from field 1 and id from field 2 in whatever order they arrive. Any other
    /// field goes to extension data.
    /// </summary>
    protected static object ReadCGUninstallEquipReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // The switch handles fields independently, so a stream with field 2 before field 1
            // decodes to the same object.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        
    if (value == null)
    {
        protocol.CGUninstallEquipReq tmp = new protocol.CGUninstallEquipReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
((protocol.CGUninstallEquipReq)value).warrior = source.ReadUInt32();
                        // Ends case 1. A repeated field 1 simply overwrites warrior on its next
                        // occurrence.
                        break;
                    // Each case repeats the lazy creation, because either field may be the first
                    // one in the stream.
                    case 2:
                        
    if (value == null)
    {
        protocol.CGUninstallEquipReq tmp = new protocol.CGUninstallEquipReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
// Keeps a reference to the target so the decoded id can be assigned back after the nested read.
object newSubValue2 = value;
data.PBUniqueId currentSubVal2 = ((protocol.CGUninstallEquipReq)value).id;
ProtoBuf.SubItemToken stoken2 = ProtoBuf.ProtoReader.StartSubItem(source);
// The existing id is passed in, so repeated field 2 occurrences merge into one PBUniqueId. This
// stays within the bounds set by StartSubItem.
data.PBUniqueId newVal2 = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(currentSubVal2, source);
ProtoBuf.ProtoReader.EndSubItem(stoken2, source);
// A null result leaves the current id untouched.
if (newVal2 != null)
{
    ((protocol.CGUninstallEquipReq)newSubValue2).id = newVal2;
}
                        break;
                    default:
                        
    if (value == null)
    {
        protocol.CGUninstallEquipReq __pbn__extensible = new protocol.CGUninstallEquipReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                        break;
                }
            
    if (value == null)
    {
        protocol.CGUninstallEquipReq __pbn__extensible = new protocol.CGUninstallEquipReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// Writes CGUninstallSkillReq with the same layout as CGUninstallEquipReq: varint warrior as
    /// field 1, nested PBUniqueId id as field 2, then extension data.
    /// </summary>
    protected static void WriteCGUninstallSkillReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGUninstallSkillReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUninstallSkillReq), value.GetType());
protocol.CGUninstallSkillReq obj = value as protocol.CGUninstallSkillReq;
uint val1 = obj.warrior;
if (val1 != 0u)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
}
data.PBUniqueId subValue2 = obj.id;
if (subValue2 != null)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
    ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(subValue2, dest);
    WritePBUniqueId(subValue2, dest);
    ProtoBuf.ProtoWriter.EndSubItem(st, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// Reads CGUninstallSkillReq field by field. warrior comes from field 1, id is merged from
    /// field 2, and any other field is preserved as extension data.
    /// </summary>
    protected static object ReadCGUninstallSkillReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        
    if (value == null)
    {
        protocol.CGUninstallSkillReq tmp = new protocol.CGUninstallSkillReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
((protocol.CGUninstallSkillReq)value).warrior = source.ReadUInt32();
                        break;
                    case 2:
                        
    if (value == null)
    {
        protocol.CGUninstallSkillReq tmp = new protocol.CGUninstallSkillReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
object newSubValue2 = value;
data.PBUniqueId currentSubVal2 = ((protocol.CGUninstallSkillReq)value).id;
ProtoBuf.SubItemToken stoken2 = ProtoBuf.ProtoReader.StartSubItem(source);
data.PBUniqueId newVal2 = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(currentSubVal2, source);
ProtoBuf.ProtoReader.EndSubItem(stoken2, source);
if (newVal2 != null)
{
    ((protocol.CGUninstallSkillReq)newSubValue2).id = newVal2;
}
                        break;
                    default:
                        
    if (value == null)
    {
        protocol.CGUninstallSkillReq __pbn__extensible = new protocol.CGUninstallSkillReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                        break;
                }
            
    if (value == null)
    {
        protocol.CGUninstallSkillReq __pbn__extensible = new protocol.CGUninstallSkillReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// CGUnuseScapegoatBabyReq has no declared fields, so only preserved extension data is written.
    /// </summary>
    protected static void WriteCGUnuseScapegoatBabyReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGUnuseScapegoatBabyReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUnuseScapegoatBabyReq), value.GetType());
protocol.CGUnuseScapegoatBabyReq obj = value as protocol.CGUnuseScapegoatBabyReq;
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// All fields in the stream are unknown to this model and are kept as extension data. An empty
    /// stream yields a new instance.
    /// </summary>
    protected static object ReadCGUnuseScapegoatBabyReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                    
    if (value == null)
    {
        protocol.CGUnuseScapegoatBabyReq __pbn__extensible = new protocol.CGUnuseScapegoatBabyReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                }
            
    if (value == null)
    {
        protocol.CGUnuseScapegoatBabyReq __pbn__extensible = new protocol.CGUnuseScapegoatBabyReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// Writes CGUpgradeEquipReq's one nested field, id as field 1 length-delimited, followed by
    /// extension data.
    /// </summary>
    protected static void WriteCGUpgradeEquipReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGUpgradeEquipReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUpgradeEquipReq), value.GetType());
protocol.CGUpgradeEquipReq obj = value as protocol.CGUpgradeEquipReq;
// A null id emits nothing, leaving the encoded message empty apart from extension data.
data.PBUniqueId subValue1 = obj.id;
if (subValue1 != null)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
    ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(subValue1, dest);
    WritePBUniqueId(subValue1, dest);
    ProtoBuf.ProtoWriter.EndSubItem(st, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// Reads field 1 as a nested PBUniqueId merged into the current id, and keeps every other field
    /// as extension data.
    /// </summary>
    protected static object ReadCGUpgradeEquipReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        
    if (value == null)
    {
        protocol.CGUpgradeEquipReq tmp = new protocol.CGUpgradeEquipReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
// Keeps a reference to the target so the decoded id can be assigned back after the nested read.
object newSubValue1 = value;
data.PBUniqueId currentSubVal1 = ((protocol.CGUpgradeEquipReq)value).id;
ProtoBuf.SubItemToken stoken1 = ProtoBuf.ProtoReader.StartSubItem(source);
data.PBUniqueId newVal1 = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(currentSubVal1, source);
ProtoBuf.ProtoReader.EndSubItem(stoken1, source);
if (newVal1 != null)
{
    ((protocol.CGUpgradeEquipReq)newSubValue1).id = newVal1;
}
                        break;
                    default:
                        
    if (value == null)
    {
        protocol.CGUpgradeEquipReq __pbn__extensible = new protocol.CGUpgradeEquipReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                        break;
                }
            
    if (value == null)
    {
        protocol.CGUpgradeEquipReq __pbn__extensible = new protocol.CGUpgradeEquipReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// Writes CGUpgradeFormBookReq. The single id goes out as field 1, and each entry of
    /// swallow_formbook goes out as its own field 2 record. Extension data comes last.
    /// </summary>
    protected static void WriteCGUpgradeFormBookReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGUpgradeFormBookReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUpgradeFormBookReq), value.GetType());
protocol.CGUpgradeFormBookReq obj = value as protocol.CGUpgradeFormBookReq;
data.PBUniqueId subValue1 = obj.id;
if (subValue1 != null)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
    ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(subValue1, dest);
    WritePBUniqueId(subValue1, dest);
    ProtoBuf.ProtoWriter.EndSubItem(st, dest);
}
// A null list writes nothing for field 2. An empty list also writes nothing, because the loop body
// never runs.
System.Collections.Generic.List<data.PBUniqueId> subValue2 = obj.swallow_formbook;
if (subValue2 != null)
{
    // Elements are written unpacked. Each one gets its own header, length prefix and nested body,
    // and list order is preserved in the stream.
    foreach (data.PBUniqueId subValue3 in subValue2)
    {
        // The header is repeated per element. Example: a list of three ids produces three separate
        // 0x12-prefixed records.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(subValue3, dest);
        WritePBUniqueId(subValue3, dest);
        ProtoBuf.ProtoWriter.EndSubItem(st, dest);
    }
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
    
    /// <summary>
    /// Reads CGUpgradeFormBookReq. Field 1 merges into id, and each run of field 2 records is
    /// decoded into PBUniqueId elements. Other fields are preserved as extension data.
    /// </summary>
    protected static object ReadCGUpgradeFormBookReq(object value, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
                {
                    case 1:
                        
    if (value == null)
    {
        protocol.CGUpgradeFormBookReq tmp = new protocol.CGUpgradeFormBookReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
object newSubValue1 = value;
data.PBUniqueId currentSubVal1 = ((protocol.CGUpgradeFormBookReq)value).id;
ProtoBuf.SubItemToken stoken1 = ProtoBuf.ProtoReader.StartSubItem(source);
data.PBUniqueId newVal1 = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(currentSubVal1, source);
ProtoBuf.ProtoReader.EndSubItem(stoken1, source);
if (newVal1 != null)
{
    ((protocol.CGUpgradeFormBookReq)newSubValue1).id = newVal1;
}
                        break;
                    case 2:
                        
    if (value == null)
    {
        protocol.CGUpgradeFormBookReq tmp = new protocol.CGUpgradeFormBookReq();
        ProtoBuf.ProtoReader.NoteObject(tmp, source);
        value = tmp;
    }
// Field 2 elements are added to the list already on the object, so existing entries are kept and
// new ones follow them.
System.Collections.Generic.List<data.PBUniqueId> newSubValue2 = ((protocol.CGUpgradeFormBookReq)value).swallow_formbook;
// When the property is null, the elements go into a newly created list instead.
if (newSubValue2 == null)
{
    newSubValue2 = new System.Collections.Generic.List<data.PBUniqueId>();
}
// Remembers the field number of the record just read. TryReadFieldHeader uses it to recognise the
// next element of the same repeated field.
int fieldNumber1 = source.FieldNumber;
// The do-while runs at least once, because the current header already announced one element.
do {
    ProtoBuf.SubItemToken stoken2 = ProtoBuf.ProtoReader.StartSubItem(source);
    // Each element is read with null as the existing value, so every record becomes a new
    // PBUniqueId rather than merging into a previous one.
    data.PBUniqueId newVal5 = (data.PBUniqueId)EmpriseSerializer.ReadPBUniqueId(null, source);
    ProtoBuf.ProtoReader.EndSubItem(stoken2, source);
    // Elements are appended in stream order. Two records for field 2 therefore give two list
    // entries in the order they were sent.
    newSubValue2.Add(newVal5);
} while (source.TryReadFieldHeader(fieldNumber1));
                        break;
                    default:
                        
    if (value == null)
    {
        protocol.CGUpgradeFormBookReq __pbn__extensible = new protocol.CGUpgradeFormBookReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
source.AppendExtensionData((ProtoBuf.IExtensible)value);
                        break;
                }
            
    if (value == null)
    {
        protocol.CGUpgradeFormBookReq __pbn__extensible = new protocol.CGUpgradeFormBookReq();
        ProtoBuf.ProtoReader.NoteObject(__pbn__extensible, source);
        value = __pbn__extensible;
    }
return value;
        }
    
    /// <summary>
    /// Writes CGUpgradeSkillReq with the same layout as CGUpgradeFormBookReq. id is field 1, each
    /// swallow_skills entry is a separate field 2 record, and extension data comes last.
    /// </summary>
    protected static void WriteCGUpgradeSkillReq(object value, ProtoBuf.ProtoWriter dest)
        {
            
    if (value.GetType() != typeof(protocol.CGUpgradeSkillReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.CGUpgradeSkillReq), value.GetType());
protocol.CGUpgradeSkillReq obj = value as protocol.CGUpgradeSkillReq;
data.PBUniqueId subValue1 = obj.id;
if (subValue1 != null)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
    ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(subValue1, dest);
    WritePBUniqueId(subValue1, dest);
    ProtoBuf.ProtoWriter.EndSubItem(st, dest);
}
// A null or empty swallow_skills list produces no field 2 bytes.
System.Collections.Generic.List<data.PBUniqueId> subValue2 = obj.swallow_skills;
if (subValue2 != null)
{
    // Each element is written as its own length-delimited record under field 2, in list order.
    foreach (data.PBUniqueId subValue3 in subValue2)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(subValue3, dest);
        WritePBUniqueId(subValue3, dest);
        ProtoBuf.ProtoWriter.EndSubItem(st, dest);
    }
}
// Preserved unknown fields follow every declared field, matching the ordering used by the other
// writers here.
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
        }
}
