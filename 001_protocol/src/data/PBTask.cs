/*
 * Wraps one optional PBQuestTask as a protobuf message under tag 1.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTask")]
    public class PBTask : global::ProtoBuf.IExtensible
    {
        public PBTask() {}

        /// <summary>
        /// Null by default and left null when tag 1 is absent, so code reading a PBTask must check
        /// quest_task before use. A null value writes nothing, giving an empty message.
        /// </summary>
        private data.PBQuestTask _quest_task;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quest_task", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBQuestTask quest_task
        {
            get { return _quest_task; }
            set { _quest_task = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
