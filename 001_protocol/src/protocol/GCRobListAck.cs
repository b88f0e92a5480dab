/*
 * Defines the protobuf-net contract GCRobListAck: an optional template id at tag 1 and a repeated
 * list of heroes at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRobListAck")]
  public class GCRobListAck : global::ProtoBuf.IExtensible
  {
    
    private uint _template_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"template_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint template_id
    {
      get { return _template_id; }
      set { _template_id = value; }
    }
    /// <summary>
    /// Readonly and created with the object, so the list is never null; deserialization adds items
    /// to it, and an empty list writes nothing for tag 2. Callers fill it through the getter
    /// because there is no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<data.PBHero> _heros = new global::System.Collections.Generic.List<data.PBHero>();
    [global::ProtoBuf.ProtoMember(2, Name=@"heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<data.PBHero> heros
    {
      get { return _heros; }
    }
  
    /// <summary>
    /// Keeps unrecognized tags so they are written back out on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
