/*
 * Carries per-school challenge counters as a protobuf-net message: four optional unsigned varint
 * fields tagged 1 to 4, plus a store for fields this class does not declare. Each property is a
 * plain get/set over its backing field. Callers fill the object and pass it to the protobuf-net
 * Serializer, which uses the ProtoMember tags to encode and decode it.
 */
using System;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBSingleSchoolChallengeInfo")]
	public class PBSingleSchoolChallengeInfo : IExtensible
	{
		public PBSingleSchoolChallengeInfo() {}
		
		private uint _school = default(uint);
		/// <summary>
		/// Tag 1 is encoded as a varint. A value equal to the DefaultValue of 0 is not written, so
		/// a reader cannot tell a stored 0 from an absent field.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"school", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint school
		{
			get { return _school; }
			set { _school = value; }
		}
		private uint _challenge_times = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"challenge_times", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint challenge_times
		{
			get { return _challenge_times; }
			set { _challenge_times = value; }
		}
		private uint _additional_challenge_times = default(uint);
		[ProtoMember(3, IsRequired = false, Name=@"additional_challenge_times", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint additional_challenge_times
		{
			get { return _additional_challenge_times; }
			set { _additional_challenge_times = value; }
		}
		private uint _additional_challenge_times_buy_times = default(uint);
		[ProtoMember(4, IsRequired = false, Name=@"additional_challenge_times_buy_times", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint additional_challenge_times_buy_times
		{
			get { return _additional_challenge_times_buy_times; }
			set { _additional_challenge_times_buy_times = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
