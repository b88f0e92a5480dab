/*
 * Defines the protobuf-net contract GCRevengeAck, a message with an unsigned error code at tag 1
 * and a fight procedure at tag 2. Both are optional, so a serializer writes only the ones that
 * differ from their defaults.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GCRevengeAck")]
  public class GCRevengeAck : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The code is written as a plain varint and skipped at 0, so an explicit 0 and an absent field
    /// read back identically.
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
    /// Stays null when tag 2 is absent; readers must check for null before use.
    /// </summary>
    private data.PBFightProcedure _fight_procedure;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fight_procedure", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(data.PBFightProcedure))]
    public data.PBFightProcedure fight_procedure
    {
      get { return _fight_procedure; }
      set { _fight_procedure = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so they survive a read-then-write round
    /// trip; it is created lazily through GetExtensionObject when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
