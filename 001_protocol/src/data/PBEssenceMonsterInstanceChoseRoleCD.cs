/*
 * A protobuf-net message pairing a role id with a next_time value under tags 1 and 2, both
 * optional unsigned varints. A field equal to 0 is not written.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBEssenceMonsterInstanceChoseRoleCD")]
  [Serializable]
  public class PBEssenceMonsterInstanceChoseRoleCD : global::ProtoBuf.IExtensible
  {
    private uint _role_id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private uint _next_time = default(uint);
    /// <summary>
    /// A raw uint with no unit or clock check in this class; 0 is the default and is not sent, so a
    /// value of 0 and a missing value read back the same.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"next_time", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint next_time
    {
      get { return _next_time; }
      set { _next_time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// A lazily created store for unrecognised tags, keeping them across a read and write of this
    /// record.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
