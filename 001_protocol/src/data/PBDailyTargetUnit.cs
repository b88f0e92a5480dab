/*
 * A protobuf-net message with three optional fields under tags 1 to 3: two unsigned counters and
 * one flag. Reading starts from a fresh instance, so any field absent from the input keeps its
 * initializer value of 0 or false. A field still holding that default is not written out at all.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBDailyTargetUnit")]
  [Serializable]
  public class PBDailyTargetUnit : global::ProtoBuf.IExtensible
  {
    private uint _type = default(uint);
    /// <summary>
    /// The number 1 alone identifies this value on the wire, so a rename is harmless but a new tag
    /// breaks older readers. TwosComplement writes the uint as a plain varint; for example, 300
    /// takes two bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _done_times = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"done_times", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint done_times
    {
      get { return _done_times; }
      set { _done_times = value; }
    }
    private bool _rewarded = default(bool);
    /// <summary>
    /// A bool is written as a varint of 0 or 1, and false matches the DefaultValue, so it is never
    /// sent.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"rewarded", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool rewarded
    {
      get { return _rewarded; }
      set { _rewarded = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this to keep fields whose tags it does not know, creating the store only
    /// when createIfMissing is true. Those fields then survive a read followed by a write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
