/*
 * Names the string-valued variables kept for a role as a protobuf-net enum, so a variable can be
 * sent as a number instead of a name. The numbers on the wire are set twice for each member: once
 * as the C# value and once as Value in its ProtoEnumAttribute. Both must stay equal, and neither
 * may change once data has been stored or sent. Otherwise existing numbers would decode to a
 * different member.
 */
namespace data {
    /// <summary>
    /// The Name given here fixes the contract name protobuf-net uses for this enum.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="ERoleStringVars")]
    public enum ERoleStringVars {
        
        /// <summary>
        /// Zero is the default value of a protobuf enum field, so an unset field reads back as
        /// RV_STR_None.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=0, Name="RV_STR_None")]
        RV_STR_None = 0,
        
        /// <summary>
        /// No member has value 1, and none has a value from 3 to 99, so those numbers match no
        /// name.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=2, Name="RV_STR_Icon")]
        RV_STR_Icon = 2,
        
        /// <summary>
        /// 平台ID，user_id|user_type
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=100, Name="RV_STR_PlatformId")]
        RV_STR_PlatformId = 100,
        
        /// <summary>
        /// 省自治区
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=101, Name="RV_STR_Province")]
        RV_STR_Province = 101,
        
        /// <summary>
        /// 创建ip
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=102, Name="RV_STR_CreateIP")]
        RV_STR_CreateIP = 102,
        
        /// <summary>
        /// 邀请者openid
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=103, Name="RV_STR_InviterPlatformId")]
        RV_STR_InviterPlatformId = 103,
        
        /// <summary>
        /// 上一组服
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=104, Name="RV_STR_LastServer")]
        RV_STR_LastServer = 104,
        
        /// <summary>
        /// 上一个mac地址
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=105, Name="RV_STR_LastMac")]
        RV_STR_LastMac = 105,
        
        /// <summary>
        /// 手机imei
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=106, Name="RV_STR_Imei")]
        RV_STR_Imei = 106,
        
        /// <summary>
        /// 设备型号
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=107, Name="RV_STR_Device")]
        RV_STR_Device = 107,
        
        /// <summary>
        /// 上一次登录
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=108, Name="RV_STR_LastLoginIP")]
        RV_STR_LastLoginIP = 108,
        
        /// <summary>
        /// Members from 100 to 111 are contiguous. A new member needs a value that is not already
        /// taken, repeated in its attribute.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=109, Name="RV_STR_CreateServer")]
        RV_STR_CreateServer = 109,
        
        /// <summary>
        /// 开启vip5后的文字个性签名
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=110, Name="RV_STR_TextSignature")]
        RV_STR_TextSignature = 110,
        
        /// <summary>
        /// 开启vip5后的语音个性签名
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Value=111, Name="RV_STR_VoiceSignature")]
        RV_STR_VoiceSignature = 111,
    }
}
