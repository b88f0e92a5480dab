/*
 * Defines the protobuf-net contract GCSlaveDataNtf, which holds a single optional PBSlaveDataDB at
 * tag 1.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSlaveDataNtf")]
  public class GCSlaveDataNtf : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null when tag 1 is absent, so an empty payload decodes to an object with no data.
    /// </summary>
    private data.PBSlaveDataDB _data;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBSlaveDataDB))]
    public data.PBSlaveDataDB data
    {
      get { return _data; }
      set { _data = value; }
    }
    /// <summary>
    /// Keeps tags other than 1 for round trips.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
