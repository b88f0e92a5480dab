/*
 * Holds an ordered list of PBSlaveMsgUnit entries as the only repeated field of a protobuf-net
 * message, written in list order as one tag-1 entry per element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBSlaveMsgDB")]
	public class PBSlaveMsgDB : IExtensible
	{
		public PBSlaveMsgDB() {}
		
		private readonly List<PBSlaveMsgUnit> _info = new List<PBSlaveMsgUnit>();
		[ProtoMember(1, Name=@"info", DataFormat = DataFormat.Default)]
		public List<PBSlaveMsgUnit> info
		{
			get { return _info; }
		}
  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
