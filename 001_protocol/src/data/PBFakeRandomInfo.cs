/*
 * A protobuf-net message of two optional unsigned fields, type and credits, under tags 1 and 2.
 * Zeros are not written, so an all-zero entry encodes to zero bytes.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBFakeRandomInfo")]
  [Serializable]
  public class PBFakeRandomInfo : global::ProtoBuf.IExtensible
  {
    private uint _type = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _credits = default(uint);
    /// <summary>
    /// Stored as a uint, so it cannot hold a negative value; this class does no arithmetic on it.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"credits", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint credits
    {
      get { return _credits; }
      set { _credits = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
