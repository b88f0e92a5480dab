/// <summary>
/// The build's distribution channel (Consts.CLIENTTYPE). It picks the platform sign-in, payment and
/// account center, and is sent to the server list and in the login and relogin requests.
/// CT_TEST is the build that signs in with the test account through the web login; it has the
/// number of the protocol's ClientType_Test.
/// </summary>
public enum EClientType
{
	CT_TEST = 1,
	// login channels
	CT_91PDK,
	CT_91WAN,
	CT_ELMERO,
	CT_IOS_ELMERO,
	CT_IOS_KY,
	CT_MM,
	CT_OPPO,
	CT_PP,
	CT_TB,
	CT_UC,
	CT_UMI,
	// account center channels
	ECT_91,
	ECT_ANZHI,
	ECT_HUAWEI,
	ECT_KUAIYONG,
	ECT_PP,
	ECT_TB,
	ECT_UC,
	// payment channels
	EClientType_91,
	EClientType_91_Assistant,
	EClientType_PP_pp91,
	EClientType_UC,
	EClientType_anzhi,
	EClientType_appstore_test,
	EClientType_i4,
	EClientType_ios,
	EClientType_ky,
	EClientType_pp,
	EClientType_rk,
	EClientType_tb,
	EClientType_uc,
	EClientType_umipay,
	// sdk channels
	ELMERO,
	GF_UC,
	LENOVO,
	PP,
	REKOOMM,
	UC_ANDROID,
	UC_KY,
	UC_TB,
	UMI_ANDROID,
	XIAOMI,
}
