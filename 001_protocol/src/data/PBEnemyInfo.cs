/*
 * A protobuf-net message with an enemy id, a timestamp and a locked flag under tags 1 to 3, all
 * optional. Values left at 0 or false are omitted on write and restored as those defaults on read,
 * so an unset record and an all-zero record look the same.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace data
{
  [ProtoContract(Name=@"PBEnemyInfo")]
  [Serializable]
  public class PBEnemyInfo : global::ProtoBuf.IExtensible
  {
    private uint _enemy = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"enemy", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint enemy
    {
      get { return _enemy; }
      set { _enemy = value; }
    }
    private uint _timestamp = default(uint);
    /// <summary>
    /// A raw unsigned value with no unit or clock check here. Since 0 is the default, a timestamp
    /// of 0 cannot be told apart from one that was never set.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private bool _locked = default(bool);
    /// <summary>
    /// A bool varint under tag 3; false is not sent.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"locked", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool locked
    {
      get { return _locked; }
      set { _locked = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown tags in an incoming enemy record are held here, with the store created only on
    /// demand, and are written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
