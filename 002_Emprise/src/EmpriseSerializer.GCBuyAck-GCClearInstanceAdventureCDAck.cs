public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a GCBuyAck as protobuf fields in ascending field order: field 1 (err_code) as a
    /// varint, field 2 (loot) as a length-delimited nested message, then any stored extension
    /// fields. For example, err_code 5 with loot null produces the two bytes 0x08 0x05, where 0x08
    /// is (1 &lt;&lt; 3) | 0, meaning field 1 with wire type Variant.
    /// </summary>
    protected static void WriteGCBuyAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCBuyAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBuyAck), obj.GetType());
        // The statement above throws through ThrowUnexpectedSubtype unless the runtime type is
        // exactly GCBuyAck, so a derived type is rejected too. Because of that check, this as-cast
        // cannot yield null, and the code reads fields from dummyCls without a null test.
        global::protocol.GCBuyAck dummyCls = obj as global::protocol.GCBuyAck;
        
    { 
        uint localVali32 = (uint)dummyCls.err_code;
        // A zero err_code is left off the wire entirely. When reading, an absent field 1 leaves
        // err_code at whatever value the instance already holds or its constructor set.
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        global::data.PBLootReward localVal1 = (global::data.PBLootReward)dummyCls.loot;
        // A null loot writes nothing for field 2. There is no marker for "absent", so a reader
        // cannot tell a null loot apart from one that was never sent.
        if(localVal1 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem must stay paired around the nested write, and the same
            // token must be passed back. Together they produce the length prefix for the bytes
            // that WritePBLootReward emits. The header written just before is 0x12, which is (2 <<
            // 3) | 2, meaning field 2 with wire type String.
            global::ProtoBuf.SubItemToken tokenx;
            tokenx = global::ProtoBuf.ProtoWriter.StartSubItem(localVal1, writer);
            WritePBLootReward(localVal1, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tokenx, writer);
        }
        
    }
// Extension fields are appended after the known fields. These are fields that a reader method
// stored through AppendExtensionData in its default case, so fields this code does not know about
// survive a read-then-write round trip.
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
    /// <summary>
    /// Deserializes a GCBuyAck into obj, or into a new instance when obj is null, and returns it.
    /// Each case calls ReadFieldHeader, which returns 0 at the end of the message or current
    /// sub-item and so ends the loop. Fields are handled in whatever order they arrive, and a field
    /// number seen twice is simply assigned again, so the last value wins.
    /// </summary>
    protected static object ReadGCBuyAck(object obj, global::ProtoBuf.ProtoReader reader)
    { int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0)
{
switch(fieldNumber)
{
// Every case, including default, repeats the lazy creation. That way the instance exists no matter
// which field arrives first, and NoteObject registers it with the reader once, at the point of
// creation.
case 1:
{ if((obj) == null){global::protocol.GCBuyAck newObj= new global::protocol.GCBuyAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCBuyAck)obj).err_code= reader.ReadUInt32();
break;}
case 2:
{ if((obj) == null){global::protocol.GCBuyAck newObj= new global::protocol.GCBuyAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
// The current loot is handed to ReadPBLootReward, so an existing nested object is merged into
// rather than replaced. When obj was just created, loot holds whatever the constructor set, and
// the as-cast passes null if that is not a PBLootReward.
object currVal = (object)((global::protocol.GCBuyAck)obj).loot;
 global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);object s1 = (global::data.PBLootReward)ReadPBLootReward(currVal as global::data.PBLootReward, reader);
// EndSubItem closes the length-limited region opened by StartSubItem. This lets the while loop go
// on reading the outer message's remaining fields instead of stopping at the nested message's end.
global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
// The null guard means a null result never overwrites an existing loot value.
if (s1 != null) ((global::protocol.GCBuyAck)obj).loot=(global::data.PBLootReward)s1;
break;}

// Any field number other than 1 or 2 is kept as extension data. This step needs the message type
// to implement IExtensible, because otherwise the explicit cast throws InvalidCastException.
default:
{if((obj) == null){global::protocol.GCBuyAck newObj= new global::protocol.GCBuyAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
break;}
}// switch
}// while
// If the input has no fields at all, the loop never runs and obj can still be null here. This
// final creation makes sure the method never returns null. For example, an ack written with
// err_code 0 and loot null is zero bytes long, yet reading it still returns a new GCBuyAck.
if((obj) == null){global::protocol.GCBuyAck newObj= new global::protocol.GCBuyAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}return (object)obj;
    }
    /// <summary>
    /// Serializes a GCBuyNpcShopAck with the same layout as GCBuyAck: field 1 err_code as a varint
    /// and field 2 loot as a nested PBLootReward. Because the layouts match, the bytes of one
    /// message decode field-for-field as the other.
    /// </summary>
    protected static void WriteGCBuyNpcShopAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCBuyNpcShopAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCBuyNpcShopAck), obj.GetType());
        global::protocol.GCBuyNpcShopAck dummyCls = obj as global::protocol.GCBuyNpcShopAck;
        
    { 
        uint localVali32 = (uint)dummyCls.err_code;
        // As in the other acks, an err_code of 0 is skipped. A value of 300 encodes as 0x08 0xAC
        // 0x02, because a varint stores 7 bits per byte with the high bit set on every byte except
        // the last.
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        global::data.PBLootReward localVal1 = (global::data.PBLootReward)dummyCls.loot;
        if(localVal1 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken tokenx;
            // The nested loot is written between a paired StartSubItem and EndSubItem, so it gets
            // a length prefix under header 0x12. If either call is dropped, the outer message can
            // no longer be parsed.
            tokenx = global::ProtoBuf.ProtoWriter.StartSubItem(localVal1, writer);
            WritePBLootReward(localVal1, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tokenx, writer);
        }
        
    }
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
    /// <summary>
    /// Reads a GCBuyNpcShopAck field by field until ReadFieldHeader returns 0. The method creates
    /// the instance lazily and always returns a non-null object.
    /// </summary>
    protected static object ReadGCBuyNpcShopAck(object obj, global::ProtoBuf.ProtoReader reader)
    { int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0)
{
switch(fieldNumber)
{
case 1:
{ if((obj) == null){global::protocol.GCBuyNpcShopAck newObj= new global::protocol.GCBuyNpcShopAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCBuyNpcShopAck)obj).err_code= reader.ReadUInt32();
break;}
case 2:
{ if((obj) == null){global::protocol.GCBuyNpcShopAck newObj= new global::protocol.GCBuyNpcShopAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
// Passing the existing loot lets ReadPBLootReward merge new nested fields into it. When the same
// field 2 appears twice in the stream, the second occurrence is therefore merged on top of the
// first rather than discarding it.
object currVal = (object)((global::protocol.GCBuyNpcShopAck)obj).loot;
 global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);object s1 = (global::data.PBLootReward)ReadPBLootReward(currVal as global::data.PBLootReward, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
if (s1 != null) ((global::protocol.GCBuyNpcShopAck)obj).loot=(global::data.PBLootReward)s1;
break;}

default:
{if((obj) == null){global::protocol.GCBuyNpcShopAck newObj= new global::protocol.GCBuyNpcShopAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
// Unrecognised fields are stored as extension data on the instance, and WriteGCBuyNpcShopAck
// re-emits them after the known fields.
reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
break;}
}// switch
}// while
// Guarantees a non-null result even when the message body is empty.
if((obj) == null){global::protocol.GCBuyNpcShopAck newObj= new global::protocol.GCBuyNpcShopAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}return (object)obj;
    }
    /// <summary>
    /// Serializes a GCCancleWarriorDevelopAck, whose only known field is err_code as field 1. With
    /// err_code 0 and no stored extensions, the encoded message is zero bytes long.
    /// </summary>
    protected static void WriteGCCancleWarriorDevelopAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCCancleWarriorDevelopAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCCancleWarriorDevelopAck), obj.GetType());
        global::protocol.GCCancleWarriorDevelopAck dummyCls = obj as global::protocol.GCCancleWarriorDevelopAck;
        
    { 
        uint localVali32 = (uint)dummyCls.err_code;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
    /// <summary>
    /// Reads a GCCancleWarriorDevelopAck. Field 1 sets err_code, and every other field number goes
    /// to extension data. The method always returns an instance, even for empty input.
    /// </summary>
    protected static object ReadGCCancleWarriorDevelopAck(object obj, global::ProtoBuf.ProtoReader reader)
    { int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0)
{
switch(fieldNumber)
{
case 1:
{ if((obj) == null){global::protocol.GCCancleWarriorDevelopAck newObj= new global::protocol.GCCancleWarriorDevelopAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCCancleWarriorDevelopAck)obj).err_code= reader.ReadUInt32();
break;}

default:
{if((obj) == null){global::protocol.GCCancleWarriorDevelopAck newObj= new global::protocol.GCCancleWarriorDevelopAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
break;}
}// switch
}// while
if((obj) == null){global::protocol.GCCancleWarriorDevelopAck newObj= new global::protocol.GCCancleWarriorDevelopAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}return (object)obj;
    }
    /// <summary>
    /// Serializes a GCChangeAcupointAck as three varint fields: err_code as field 1, index as field
    /// 2 and id as field 3. For example, err_code 0, index 2 and id 300 produce 0x10 0x02 0x18 0xAC
    /// 0x02, with field 1 skipped because it is zero.
    /// </summary>
    protected static void WriteGCChangeAcupointAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCChangeAcupointAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCChangeAcupointAck), obj.GetType());
        global::protocol.GCChangeAcupointAck dummyCls = obj as global::protocol.GCChangeAcupointAck;
        
    { 
        uint localVali32 = (uint)dummyCls.err_code;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        // Each field sits in its own brace block, so the local name localVali32 can be reused per
        // field. Zero values are skipped here just as they are for err_code.
        uint localVali32 = (uint)dummyCls.index;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        // The header for field 3 is 0x18, which is (3 << 3) | 0. An id of 0 is omitted, so a
        // reader keeps its existing id.
        uint localVali32 = (uint)dummyCls.id;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
    /// <summary>
    /// Reads a GCChangeAcupointAck. Fields 1 to 3 are assigned directly from ReadUInt32, so
    /// whichever value comes later in the stream for the same field number wins.
    /// </summary>
    protected static object ReadGCChangeAcupointAck(object obj, global::ProtoBuf.ProtoReader reader)
    { int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0)
{
switch(fieldNumber)
{
case 1:
{ if((obj) == null){global::protocol.GCChangeAcupointAck newObj= new global::protocol.GCChangeAcupointAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeAcupointAck)obj).err_code= reader.ReadUInt32();
break;}
case 2:
{ if((obj) == null){global::protocol.GCChangeAcupointAck newObj= new global::protocol.GCChangeAcupointAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeAcupointAck)obj).index= reader.ReadUInt32();
break;}
case 3:
{ if((obj) == null){global::protocol.GCChangeAcupointAck newObj= new global::protocol.GCChangeAcupointAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeAcupointAck)obj).id= reader.ReadUInt32();
break;}

default:
{if((obj) == null){global::protocol.GCChangeAcupointAck newObj= new global::protocol.GCChangeAcupointAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
break;}
}// switch
}// while
// An empty payload still yields a new GCChangeAcupointAck, which is the case where err_code, index
// and id were all 0 when written.
if((obj) == null){global::protocol.GCChangeAcupointAck newObj= new global::protocol.GCChangeAcupointAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}return (object)obj;
    }
    /// <summary>
    /// Serializes a GCChangeIconAck: err_code as varint field 1 and icon_url as a length-delimited
    /// string in field 2. For example, icon_url "ab" encodes as 0x12 0x02 0x61 0x62, which is the
    /// header, the byte length and then the UTF-8 bytes.
    /// </summary>
    protected static void WriteGCChangeIconAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCChangeIconAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCChangeIconAck), obj.GetType());
        global::protocol.GCChangeIconAck dummyCls = obj as global::protocol.GCChangeIconAck;
        
    { 
        uint localVali32 = (uint)dummyCls.err_code;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        string localValstr = (string)dummyCls.icon_url;
        // Both null and the empty string are skipped. A reader therefore cannot tell them apart,
        // and an empty icon_url does not come back as "" after a round trip.
        if(localValstr != null && localValstr != "")
        {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(localValstr, writer);
                
        }
        
        
    }
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
    /// <summary>
    /// Reads a GCChangeIconAck. Field 1 sets err_code and field 2 sets icon_url, while unknown
    /// fields are kept as extensions.
    /// </summary>
    protected static object ReadGCChangeIconAck(object obj, global::ProtoBuf.ProtoReader reader)
    { int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0)
{
switch(fieldNumber)
{
case 1:
{ if((obj) == null){global::protocol.GCChangeIconAck newObj= new global::protocol.GCChangeIconAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeIconAck)obj).err_code= reader.ReadUInt32();
break;}
case 2:
{ if((obj) == null){global::protocol.GCChangeIconAck newObj= new global::protocol.GCChangeIconAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
object tmp;
// The result of ReadString is assigned only when it is non-null. A field 2 that is present but has
// zero length assigns "".
if ((tmp=reader.ReadString()) != null) ((global::protocol.GCChangeIconAck)obj).icon_url= (string)tmp;
break;}

default:
{if((obj) == null){global::protocol.GCChangeIconAck newObj= new global::protocol.GCChangeIconAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
break;}
}// switch
}// while
if((obj) == null){global::protocol.GCChangeIconAck newObj= new global::protocol.GCChangeIconAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}return (object)obj;
    }
    /// <summary>
    /// Serializes a GCChangeIconStatusAck with three fields: err_code as varint field 1, the bool
    /// suc as varint field 2, and icon_url as string field 3. A true suc writes 0x10 0x01, and a
    /// false one writes nothing. The string field uses header 0x1A, which is (3 &lt;&lt; 3) | 2.
    /// </summary>
    protected static void WriteGCChangeIconStatusAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCChangeIconStatusAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCChangeIconStatusAck), obj.GetType());
        global::protocol.GCChangeIconStatusAck dummyCls = obj as global::protocol.GCChangeIconStatusAck;
        
    { 
        uint localVali32 = (uint)dummyCls.err_code;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        bool localVal = (bool)dummyCls.suc;
        // Like zero integers, a false bool is omitted. On read, an absent field 2 leaves suc
        // unchanged.
        if(localVal != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(localVal, writer);
            
        }
        
        
    }
{ 
        string localValstr = (string)dummyCls.icon_url;
        if(localValstr != null && localValstr != "")
        {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(localValstr, writer);
                
        }
        
        
    }
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
    /// <summary>
    /// Reads a GCChangeIconStatusAck. Field 2 is decoded with ReadBoolean and field 3 with
    /// ReadString, and the instance is created on first use.
    /// </summary>
    protected static object ReadGCChangeIconStatusAck(object obj, global::ProtoBuf.ProtoReader reader)
    { int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0)
{
switch(fieldNumber)
{
case 1:
{ if((obj) == null){global::protocol.GCChangeIconStatusAck newObj= new global::protocol.GCChangeIconStatusAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeIconStatusAck)obj).err_code= reader.ReadUInt32();
break;}
case 2:
{ if((obj) == null){global::protocol.GCChangeIconStatusAck newObj= new global::protocol.GCChangeIconStatusAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeIconStatusAck)obj).suc= reader.ReadBoolean();
break;}
case 3:
{ if((obj) == null){global::protocol.GCChangeIconStatusAck newObj= new global::protocol.GCChangeIconStatusAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
object tmp;
// A null string is never assigned, so an existing icon_url survives if ReadString yields null.
if ((tmp=reader.ReadString()) != null) ((global::protocol.GCChangeIconStatusAck)obj).icon_url= (string)tmp;
break;}

default:
{if((obj) == null){global::protocol.GCChangeIconStatusAck newObj= new global::protocol.GCChangeIconStatusAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
break;}
}// switch
}// while
if((obj) == null){global::protocol.GCChangeIconStatusAck newObj= new global::protocol.GCChangeIconStatusAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}return (object)obj;
    }
    /// <summary>
    /// Serializes a GCChangeMapAck as five varint fields: err_code, map, x, y and map_param,
    /// numbered 1 through 5 in that order. For example, map 3, x 10 and y 20 with the other fields
    /// at 0 give 0x10 0x03 0x18 0x0A 0x20 0x14.
    /// </summary>
    protected static void WriteGCChangeMapAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCChangeMapAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCChangeMapAck), obj.GetType());
        global::protocol.GCChangeMapAck dummyCls = obj as global::protocol.GCChangeMapAck;
        
    { 
        uint localVali32 = (uint)dummyCls.err_code;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        uint localVali32 = (uint)dummyCls.map;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        // Each of x and y is cast to uint before the zero test. A coordinate of 0 is therefore
        // left off the wire just like the other zero fields.
        uint localVali32 = (uint)dummyCls.x;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        uint localVali32 = (uint)dummyCls.y;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        // map_param goes out as field 5, with header 0x28. Like the fields above it, it is written
        // only when it is non-zero.
        uint localVali32 = (uint)dummyCls.map_param;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
    /// <summary>
    /// Reads a GCChangeMapAck. The five known field numbers each map to one property, and any other
    /// field number is kept as extension data for re-writing.
    /// </summary>
    protected static object ReadGCChangeMapAck(object obj, global::ProtoBuf.ProtoReader reader)
    { int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0)
{
switch(fieldNumber)
{
case 1:
{ if((obj) == null){global::protocol.GCChangeMapAck newObj= new global::protocol.GCChangeMapAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeMapAck)obj).err_code= reader.ReadUInt32();
break;}
case 2:
{ if((obj) == null){global::protocol.GCChangeMapAck newObj= new global::protocol.GCChangeMapAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeMapAck)obj).map= reader.ReadUInt32();
break;}
case 3:
{ if((obj) == null){global::protocol.GCChangeMapAck newObj= new global::protocol.GCChangeMapAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeMapAck)obj).x= reader.ReadUInt32();
break;}
case 4:
{ if((obj) == null){global::protocol.GCChangeMapAck newObj= new global::protocol.GCChangeMapAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeMapAck)obj).y= reader.ReadUInt32();
break;}
case 5:
{ if((obj) == null){global::protocol.GCChangeMapAck newObj= new global::protocol.GCChangeMapAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeMapAck)obj).map_param= reader.ReadUInt32();
break;}

default:
{if((obj) == null){global::protocol.GCChangeMapAck newObj= new global::protocol.GCChangeMapAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
break;}
}// switch
}// while
// Returns a fresh instance when no fields were present, for example when every coordinate and code
// was 0 on the sending side.
if((obj) == null){global::protocol.GCChangeMapAck newObj= new global::protocol.GCChangeMapAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}return (object)obj;
    }
    /// <summary>
    /// Serializes a GCChangeNameAck: err_code as varint field 1, followed by name as string field 2
    /// when name is neither null nor empty.
    /// </summary>
    protected static void WriteGCChangeNameAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCChangeNameAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCChangeNameAck), obj.GetType());
        global::protocol.GCChangeNameAck dummyCls = obj as global::protocol.GCChangeNameAck;
        
    { 
        uint localVali32 = (uint)dummyCls.err_code;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        string localValstr = (string)dummyCls.name;
        if(localValstr != null && localValstr != "")
        {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(localValstr, writer);
                
        }
        
        
    }
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
    /// <summary>
    /// Reads a GCChangeNameAck. Field 2 assigns name only when ReadString returns a non-null value,
    /// and unknown fields become extensions.
    /// </summary>
    protected static object ReadGCChangeNameAck(object obj, global::ProtoBuf.ProtoReader reader)
    { int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0)
{
switch(fieldNumber)
{
case 1:
{ if((obj) == null){global::protocol.GCChangeNameAck newObj= new global::protocol.GCChangeNameAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeNameAck)obj).err_code= reader.ReadUInt32();
break;}
case 2:
{ if((obj) == null){global::protocol.GCChangeNameAck newObj= new global::protocol.GCChangeNameAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
object tmp;
if ((tmp=reader.ReadString()) != null) ((global::protocol.GCChangeNameAck)obj).name= (string)tmp;
break;}

default:
{if((obj) == null){global::protocol.GCChangeNameAck newObj= new global::protocol.GCChangeNameAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
break;}
}// switch
}// while
if((obj) == null){global::protocol.GCChangeNameAck newObj= new global::protocol.GCChangeNameAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}return (object)obj;
    }
    /// <summary>
    /// Serializes a GCChangeSignatureAck. Field 1 holds err_code, and field 2 holds the string
    /// taken from old_voice_name, which is skipped when null or empty.
    /// </summary>
    protected static void WriteGCChangeSignatureAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCChangeSignatureAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCChangeSignatureAck), obj.GetType());
        global::protocol.GCChangeSignatureAck dummyCls = obj as global::protocol.GCChangeSignatureAck;
        
    { 
        uint localVali32 = (uint)dummyCls.err_code;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
{ 
        string localValstr = (string)dummyCls.old_voice_name;
        if(localValstr != null && localValstr != "")
        {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(localValstr, writer);
                
        }
        
        
    }
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
    /// <summary>
    /// Reads a GCChangeSignatureAck, mapping field 2 back to old_voice_name. This mirrors the
    /// writer, so the field numbering stays consistent in both directions.
    /// </summary>
    protected static object ReadGCChangeSignatureAck(object obj, global::ProtoBuf.ProtoReader reader)
    { int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0)
{
switch(fieldNumber)
{
case 1:
{ if((obj) == null){global::protocol.GCChangeSignatureAck newObj= new global::protocol.GCChangeSignatureAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChangeSignatureAck)obj).err_code= reader.ReadUInt32();
break;}
case 2:
{ if((obj) == null){global::protocol.GCChangeSignatureAck newObj= new global::protocol.GCChangeSignatureAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
object tmp;
if ((tmp=reader.ReadString()) != null) ((global::protocol.GCChangeSignatureAck)obj).old_voice_name= (string)tmp;
break;}

default:
{if((obj) == null){global::protocol.GCChangeSignatureAck newObj= new global::protocol.GCChangeSignatureAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
break;}
}// switch
}// while
if((obj) == null){global::protocol.GCChangeSignatureAck newObj= new global::protocol.GCChangeSignatureAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}return (object)obj;
    }
    /// <summary>
    /// Serializes a GCCheckCurrentGmMakingUpGiftAck, which has no error field. Field 1 holds the
    /// bool exist, and field 2 holds gift as a nested PBGmMakingUpToServerGift written by
    /// WritePBGmMakingUpToServerGift between a paired StartSubItem and EndSubItem. With exist false
    /// and gift null, nothing is written except extensions.
    /// </summary>
    protected static void WriteGCCheckCurrentGmMakingUpGiftAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCCheckCurrentGmMakingUpGiftAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCCheckCurrentGmMakingUpGiftAck), obj.GetType());
        global::protocol.GCCheckCurrentGmMakingUpGiftAck dummyCls = obj as global::protocol.GCCheckCurrentGmMakingUpGiftAck;
        
    { 
        bool localVal = (bool)dummyCls.exist;
        if(localVal != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(localVal, writer);
            
        }
        
        
    }
{ 
        global::data.PBGmMakingUpToServerGift localVal1 = (global::data.PBGmMakingUpToServerGift)dummyCls.gift;
        // A null gift is skipped, so only a non-null gift produces the length-delimited field 2
        // with header 0x12.
        if(localVal1 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken tokenx;
            tokenx = global::ProtoBuf.ProtoWriter.StartSubItem(localVal1, writer);
            WritePBGmMakingUpToServerGift(localVal1, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(tokenx, writer);
        }
        
    }
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
    /// <summary>
    /// Reads a GCCheckCurrentGmMakingUpGiftAck. Field 1 sets exist and field 2 merges a nested
    /// gift, and the method returns a non-null instance even for empty input.
    /// </summary>
    protected static object ReadGCCheckCurrentGmMakingUpGiftAck(object obj, global::ProtoBuf.ProtoReader reader)
    { int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0)
{
switch(fieldNumber)
{
case 1:
{ if((obj) == null){global::protocol.GCCheckCurrentGmMakingUpGiftAck newObj= new global::protocol.GCCheckCurrentGmMakingUpGiftAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCCheckCurrentGmMakingUpGiftAck)obj).exist= reader.ReadBoolean();
break;}
case 2:
{ if((obj) == null){global::protocol.GCCheckCurrentGmMakingUpGiftAck newObj= new global::protocol.GCCheckCurrentGmMakingUpGiftAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
// The existing gift is passed into ReadPBGmMakingUpToServerGift so that its fields are merged, and
// the guard after EndSubItem prevents a null result from overwriting it.
object currVal = (object)((global::protocol.GCCheckCurrentGmMakingUpGiftAck)obj).gift;
 global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);object s1 = (global::data.PBGmMakingUpToServerGift)ReadPBGmMakingUpToServerGift(currVal as global::data.PBGmMakingUpToServerGift, reader);
global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
if (s1 != null) ((global::protocol.GCCheckCurrentGmMakingUpGiftAck)obj).gift=(global::data.PBGmMakingUpToServerGift)s1;
break;}

default:
{if((obj) == null){global::protocol.GCCheckCurrentGmMakingUpGiftAck newObj= new global::protocol.GCCheckCurrentGmMakingUpGiftAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
break;}
}// switch
}// while
if((obj) == null){global::protocol.GCCheckCurrentGmMakingUpGiftAck newObj= new global::protocol.GCCheckCurrentGmMakingUpGiftAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}return (object)obj;
    }
    /// <summary>
    /// Serializes a GCChooseRoleAck, whose only known field is err_code as varint field 1, skipped
    /// when zero. Any stored extension data follows it.
    /// </summary>
    protected static void WriteGCChooseRoleAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCChooseRoleAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCChooseRoleAck), obj.GetType());
        global::protocol.GCChooseRoleAck dummyCls = obj as global::protocol.GCChooseRoleAck;
        
    { 
        uint localVali32 = (uint)dummyCls.err_code;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
    /// <summary>
    /// Reads a GCChooseRoleAck. Field 1 sets err_code, and all other field numbers are kept as
    /// extensions on the instance.
    /// </summary>
    protected static object ReadGCChooseRoleAck(object obj, global::ProtoBuf.ProtoReader reader)
    { int fieldNumber;
while ((fieldNumber = reader.ReadFieldHeader()) > 0)
{
switch(fieldNumber)
{
case 1:
{ if((obj) == null){global::protocol.GCChooseRoleAck newObj= new global::protocol.GCChooseRoleAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
((global::protocol.GCChooseRoleAck)obj).err_code= reader.ReadUInt32();
break;}

default:
{if((obj) == null){global::protocol.GCChooseRoleAck newObj= new global::protocol.GCChooseRoleAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}
reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
break;}
}// switch
}// while
if((obj) == null){global::protocol.GCChooseRoleAck newObj= new global::protocol.GCChooseRoleAck();
global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj;}return (object)obj;
    }
    /// <summary>
    /// Serializes a GCClearInstanceAdventureCDAck. Field 1 is taken from the property error_code,
    /// not err_code, encoded as a varint and skipped when zero.
    /// </summary>
    protected static void WriteGCClearInstanceAdventureCDAck(object obj, global::ProtoBuf.ProtoWriter writer)
    { if ((global::System.Object)obj.GetType() != (global::System.Object)typeof(global::protocol.GCClearInstanceAdventureCDAck))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.GCClearInstanceAdventureCDAck), obj.GetType());
        global::protocol.GCClearInstanceAdventureCDAck dummyCls = obj as global::protocol.GCClearInstanceAdventureCDAck;
        
    { 
        uint localVali32 = (uint)dummyCls.error_code;
        if(localVali32 != (uint)0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(localVali32, writer);
            
        }
        
        
    }
// Extension fields stored on the instance are written last, after field 1, in the same way as for
// every other ack in this class.
global::ProtoBuf.ProtoWriter.AppendExtensionData(dummyCls, writer);
    }
}
