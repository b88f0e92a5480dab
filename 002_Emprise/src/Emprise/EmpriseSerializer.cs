namespace Emprise
{
    using global::ProtoBuf;
    using global::ProtoBuf.Meta;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;

    public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// The index of each delegate is the key that the key lookup hands back for a type. Both
		/// arrays must stay in the same order.
		/// </summary>
		private delegate void WriteDelegate(object obj, ProtoBuf.ProtoWriter writer);
		private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>(100);
		/// <summary>
		/// Index 3 repeats the sale-item writer, so keys 2 and 3 write the same way.
		/// </summary>
		static private readonly object[] writerDelegates = new object[] { new WriteDelegate(WriteWorldBossAttackRoleUnit), new WriteDelegate(WritePBSwordArenaChallengeListItem), new WriteDelegate(WritePBTimingSaleListItem), new WriteDelegate(WritePBTimingSaleListItem)};
		private delegate object ReadDelegate(object obj, ProtoBuf.ProtoReader reader);
		static private readonly object[] readerDelegates = new object[] { new ReadDelegate(ReadWorldBossAttackRoleUnit), new ReadDelegate(ReadPBSwordArenaChallengeListItem), new ReadDelegate(ReadPBTimingSaleListItem), new ReadDelegate(ReadPBTimingSaleListItem)};
        /// <summary>
        /// Types missing from knownTypes get -1, which Serialize and Deserialize then ignore.
        /// </summary>
        protected override int GetKeyImpl(Type type)
		{
			int value;
			if(knownTypes.TryGetValue(type, out value)) return value;
			return -1;
		}
		protected internal override void Serialize(int key, object obj, ProtoBuf.ProtoWriter writer)
		{
			// Out-of-range keys write nothing and raise no error.
			if(writerDelegates.Length <= key || key < 0) return;
			((WriteDelegate)writerDelegates[key])(obj, writer);
		}
		protected internal override object Deserialize(int key, object value, ProtoBuf.ProtoReader reader)
		{
			// Out-of-range keys give null instead of throwing.
			if(readerDelegates.Length <= key || key < 0) return null;
			return ((ReadDelegate)readerDelegates[key])(value, reader);
		}
	}
}
