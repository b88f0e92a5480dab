/*
 * Records per-entry numbers keyed by camp and pos: a status value plus hurt and recover amounts,
 * all unsigned varints. PBStatusBalances carries a list of these. The tags 1, 2, 10, 20 and 21
 * leave gaps, and a reader matches fields by these numbers, not by declaration order.
 */
using System;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBStatusBalance")]
	public class PBStatusBalance : IExtensible
	{
		public PBStatusBalance() {}
		
		private uint _camp = default(uint);
		[ProtoMember(1, IsRequired = false, Name=@"camp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint camp
		{
			get { return _camp; }
			set { _camp = value; }
		}
		private uint _pos = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private uint _status = default(uint);
		[ProtoMember(10, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint status
		{
			get { return _status; }
			set { _status = value; }
		}
		private uint _hurt = default(uint);
		/// <summary>
		/// Tag 20 needs a two-byte key, (20 &lt;&lt; 3) = 160, encoded as 0xA0 0x01. So hurt = 1
		/// takes three bytes, while status at tag 10 takes two.
		/// </summary>
		[ProtoMember(20, IsRequired = false, Name=@"hurt", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hurt
		{
			get { return _hurt; }
			set { _hurt = value; }
		}
		private uint _recover = default(uint);
		[ProtoMember(21, IsRequired = false, Name=@"recover", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint recover
		{
			get { return _recover; }
			set { _recover = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
