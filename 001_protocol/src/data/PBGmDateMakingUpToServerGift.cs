/*
 * Attaches start_time and end_time uints to one nested data.PBGmMakingUpToServerGift in a ProtoBuf
 * message.
 */
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGmDateMakingUpToServerGift")]
    public class PBGmDateMakingUpToServerGift : global::ProtoBuf.IExtensible
    {
        public PBGmDateMakingUpToServerGift() {}

        /// <summary>
        /// gift is null until assigned and is left out of the encoding while null.
        /// </summary>
        private data.PBGmMakingUpToServerGift _gift;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBGmMakingUpToServerGift gift
        {
            get { return _gift; }
            set { _gift = value; }
        }

        /// <summary>
        /// Zero is the default, so a start_time of 0 is not sent and decodes as 0. Nothing here
        /// checks that start_time is not after end_time.
        /// </summary>
        private uint _start_time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint start_time
        {
            get { return _start_time; }
            set { _start_time = value; }
        }

        /// <summary>
        /// end_time is stored as given, and the uint range of 0 to 4294967295 is its only limit. On
        /// the wire, 0 is treated the same as unset.
        /// </summary>
        private uint _end_time;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
