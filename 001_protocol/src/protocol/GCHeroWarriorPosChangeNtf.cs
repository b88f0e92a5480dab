/*
 * One-field protobuf-net notification carrying a pos value under tag 1.
 */
using System;
using ProtoBuf;

namespace protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GCHeroWarriorPosChangeNtf")]
  [Serializable]
  public class GCHeroWarriorPosChangeNtf : global::ProtoBuf.IExtensible
  {
    public GCHeroWarriorPosChangeNtf() {}

    /// <summary>
    /// A pos of 0 equals the default and is not written. A message with pos 0 is therefore empty on
    /// the wire and still decodes to 0.
    /// </summary>
    private uint _pos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
