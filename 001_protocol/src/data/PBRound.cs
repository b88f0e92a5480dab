/*
 * Protobuf-net record with two PBStatusBalances messages in tags 1 and 2 and a repeated list of
 * attack primitives in tag 10.
 */
using System.Collections.Generic;
namespace data
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBRound")]
    public class PBRound : global::ProtoBuf.IExtensible
    {
        public PBRound() {}

        /// <summary>
        /// Null when absent. The two balance fields are independent, and either may be missing.
        /// </summary>
        private data.PBStatusBalances _status_balances1;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status_balances1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBStatusBalances status_balances1
        {
            get { return _status_balances1; }
            set { _status_balances1 = value; }
        }

        private data.PBStatusBalances _status_balances2;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status_balances2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public data.PBStatusBalances status_balances2
        {
            get { return _status_balances2; }
            set { _status_balances2 = value; }
        }

        /// <summary>
        /// Tags 3 to 9 are unused. Attacks go under tag 10 as one length-delimited item each, and
        /// their order on the wire follows the order they were added to the list.
        /// </summary>
        private readonly List<data.PBAttackPrimitive> _attacks = new List<data.PBAttackPrimitive>();
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"attacks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<data.PBAttackPrimitive> attacks
        {
            get { return _attacks; }
        }

        /// <summary>
        /// Keeps unknown tags from incoming data, including any use of tags 3 to 9 by other
        /// writers.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
