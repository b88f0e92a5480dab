/*
 * A protobuf-net message with three unsigned optional fields: id, type and left_time, under tags 1
 * to 3. It is the element type of the PBExpertAdvices list. Fields equal to 0 are omitted on
 * write.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBExpertAdvice")]
  [Serializable]
  public class PBExpertAdvice : global::ProtoBuf.IExtensible
  {
    private uint _id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _type = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _left_time = default(uint);
    /// <summary>
    /// A plain uint with no unit or countdown logic here. A left_time of 0 matches the default, so
    /// it is not sent and reads back as 0.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"left_time", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint left_time
    {
      get { return _left_time; }
      set { _left_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net uses this to keep fields with unknown tags, creating the store only when asked
    /// to, so they round-trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
