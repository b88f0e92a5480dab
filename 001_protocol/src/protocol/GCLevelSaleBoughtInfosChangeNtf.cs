/*
 * Notification carrying one PBLevelSaleBoughtInfos nested message under tag 1, serialized with
 * protobuf-net.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCLevelSaleBoughtInfosChangeNtf")]
  [Serializable]
  public class GCLevelSaleBoughtInfosChangeNtf : global::ProtoBuf.IExtensible
  {
    public GCLevelSaleBoughtInfosChangeNtf() {}

    /// <summary>
    /// Null by default. When set, it is written as a length-prefixed sub-message; when null,
    /// nothing is written and the receiver's infos stays null.
    /// </summary>
    private global::data.PBLevelSaleBoughtInfos _infos = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::data.PBLevelSaleBoughtInfos infos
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
