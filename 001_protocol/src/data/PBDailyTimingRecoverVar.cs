/*
 * A three-field protobuf-net message made of an id, a value and a timestamp, all unsigned and
 * optional under tags 1 to 3. Each field left at 0 is skipped on write and reads back as 0.
 * Nothing here relates val to recover_timestamp; the two are stored as given.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBDailyTimingRecoverVar")]
  [Serializable]
  public class PBDailyTimingRecoverVar : global::ProtoBuf.IExtensible
  {
    private uint _id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _val = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint val
    {
      get { return _val; }
      set { _val = value; }
    }
    private uint _recover_timestamp = default(uint);
    /// <summary>
    /// Stored and sent as a raw uint under tag 3. This class applies no unit, zone or range check,
    /// so 0 means both unset and a real value of 0.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"recover_timestamp", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recover_timestamp
    {
      get { return _recover_timestamp; }
      set { _recover_timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps fields with unknown tags so that re-serializing an instance read from newer data still
    /// emits them; the store is allocated lazily on the first request with createIfMissing set.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
