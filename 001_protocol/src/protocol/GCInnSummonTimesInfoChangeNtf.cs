/*
 * Notification wrapping a single PBInnInfos nested message under tag 1 for protobuf-net.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCInnSummonTimesInfoChangeNtf")]
  [Serializable]
  public class GCInnSummonTimesInfoChangeNtf : global::ProtoBuf.IExtensible
  {
    public GCInnSummonTimesInfoChangeNtf() {}

    /// <summary>
    /// Starts null. If the sender leaves it unset, the encoded message has no bytes for this field
    /// and the receiver also sees null, so handlers should check it before reading into it.
    /// </summary>
    private global::data.PBInnInfos _infos = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::data.PBInnInfos infos
    {
      get { return _infos; }
      set { _infos = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
