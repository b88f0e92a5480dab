/*
 * Defines the protobuf-net contract GCSetGameSettingAck, which carries one optional unsigned error
 * code at tag 1.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCSetGameSettingAck")]
  public class GCSetGameSettingAck : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Any value up to 4294967295 fits; the largest takes five varint bytes, and 0 takes none
    /// because the default is skipped.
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
    /// Holds undeclared tags for round trips.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
