/*
 * Defines the protobuf-net contract GCRobInfoChangeNtf, pairing a template id at tag 1 with an
 * unsigned timestamp at tag 2; both are optional varints omitted when 0.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRobInfoChangeNtf")]
  public class GCRobInfoChangeNtf : global::ProtoBuf.IExtensible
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
    /// Unsigned 32 bits, so values run from 0 to 4294967295; the unit is not fixed by this class,
    /// and 0 reads back the same as an absent field.
    /// </summary>
    private uint _timestamp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    /// <summary>
    /// Stores tags other than 1 and 2 so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
