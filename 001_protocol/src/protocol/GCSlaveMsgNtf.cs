/*
 * Defines the protobuf-net contract GCSlaveMsgNtf, which holds a single optional PBSlaveMsgDB at
 * tag 1.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSlaveMsgNtf")]
  public class GCSlaveMsgNtf : global::ProtoBuf.IExtensible
  {    
    /// <summary>
    /// Null when tag 1 is absent; a null value adds no bytes on write.
    /// </summary>
    private data.PBSlaveMsgDB _msg;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBSlaveMsgDB))]
    public data.PBSlaveMsgDB msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    /// <summary>
    /// Keeps tags other than 1 for round trips.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
