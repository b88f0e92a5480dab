/*
 * Holds a type code and a last-reward value as a two-field protobuf-net message; both are unsigned
 * varints and are left off the wire while they stay 0.
 */
using System;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBSingleTimingRewardInfo")]
	public class PBSingleTimingRewardInfo : IExtensible
	{
		public PBSingleTimingRewardInfo() {}
		
		private uint _type = default(uint);
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private uint _last_reward_timestamp = default(uint);
		/// <summary>
		/// The value is written as a varint, so any uint up to 4294967295 takes at most five bytes,
		/// plus the one-byte key for tag 2.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"last_reward_timestamp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint last_reward_timestamp
		{
			get { return _last_reward_timestamp; }
			set { _last_reward_timestamp = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
