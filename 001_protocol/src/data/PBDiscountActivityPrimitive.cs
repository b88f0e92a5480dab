/*
 * A flat protobuf-net message of three unsigned optional fields (a behaviour id, a rate and a
 * parameter id), used as the elements of the discount activity's primitives list. Fields equal to
 * 0 are not written, so a primitive with all zeros serializes to zero bytes.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBDiscountActivityPrimitive")]
  [Serializable]
  public class PBDiscountActivityPrimitive : global::ProtoBuf.IExtensible
  {
    private uint _play_behavior = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"play_behavior", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint play_behavior
    {
      get { return _play_behavior; }
      set { _play_behavior = value; }
    }
    private uint _rate = default(uint);
    /// <summary>
    /// The rate is stored as a bare uint, with no scale or bound applied here; how it is read as a
    /// fraction is left to whoever consumes it.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"rate", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rate
    {
      get { return _rate; }
      set { _rate = value; }
    }
    private uint _param_id = default(uint);
    [ProtoMember(3, IsRequired = false, Name=@"param_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint param_id
    {
      get { return _param_id; }
      set { _param_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The lazily created extension store lets unknown tags in a primitive round-trip unchanged
    /// through this class.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
