/*
 * Defines the protobuf-net contract GCSaleBuyAck with an optional error code at tag 1 and an
 * optional loot reward at tag 2.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSaleBuyAck")]
  public class GCSaleBuyAck : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Varint; 0 is skipped on write and so cannot be told apart from a missing field.
    /// </summary>
    private uint _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    
    /// <summary>
    /// Null unless tag 2 was sent; a null value adds no bytes.
    /// </summary>
    private data.PBLootReward _loot;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBLootReward))]
    public data.PBLootReward loot
    {
      get { return _loot; }
      set { _loot = value; }
    }
    /// <summary>
    /// Retains tags other than 1 and 2 for round trips.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
