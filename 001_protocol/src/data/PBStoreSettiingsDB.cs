/*
 * Holds a repeated list of PBStoreSetting entries under tag 1. An empty list writes nothing, and
 * decoding such a message gives an empty, non-null list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace data
{
  
	[Serializable, ProtoContract(Name=@"PBStoreSettiingsDB")]
	public class PBStoreSettiingsDB : IExtensible
	{
		public PBStoreSettiingsDB() {}
		
		private readonly List<PBStoreSetting> _settings = new List<PBStoreSetting>();
		[ProtoMember(1, Name=@"settings", DataFormat = DataFormat.Default)]
		public List<PBStoreSetting> settings
		{
			get { return _settings; }
		}
  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
