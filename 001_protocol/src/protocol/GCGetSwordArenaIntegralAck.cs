/*
 * Holds an error code and a refresh time as a protobuf-net reply; both are optional varints that
 * are left out when they equal 0.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCGetSwordArenaIntegralAck")]
  [Serializable]
  public class GCGetSwordArenaIntegralAck : global::ProtoBuf.IExtensible
  {
    public GCGetSwordArenaIntegralAck() {}

    private uint _err_code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"err_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint err_code
    {
      get { return _err_code; }
      set { _err_code = value; }
    }
    /// <summary>
    /// Tag 3 is used here and no member has tag 2, so a field 2 arriving on the wire is not bound
    /// to a property and is kept as extension data instead. Changing this number would stop it
    /// matching peers that send tag 3.
    /// </summary>
    private uint _refresh_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint refresh_time
    {
      get { return _refresh_time; }
      set { _refresh_time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
