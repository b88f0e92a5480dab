/*
 * Reply carrying server_time as a uint under tag 1 and a signed time_zone as an int under tag 2,
 * both varints and skipped when zero.
 */
using System;
using ProtoBuf;

namespace protocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GCSyncTimeAck")]
    public class GCSyncTimeAck : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// server_time is unsigned, so it cannot hold values below 0 or above 4294967295.
        /// </summary>
        private uint _server_time;
        private int _time_zone;
        private global::ProtoBuf.IExtension extensionObject;

        public GCSyncTimeAck()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"server_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint server_time
        {
            get { return _server_time; }
            set { _server_time = value; }
        }
        /// <summary>
        /// With TwosComplement a negative time_zone such as -5 is sign-extended and written as a
        /// ten-byte varint, whereas 8 takes one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"time_zone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time_zone
        {
            get { return _time_zone; }
            set { _time_zone = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
