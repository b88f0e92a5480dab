/// <summary>
/// Account platform a player signs in through. Its number is sent as "Platform" in the login info,
/// stored under Consts.Store_PlatformType and sent again as the relogin's platform.
/// ND91 is 3 and PP 11 as the code sends them; the others follow.
/// </summary>
public enum EPlatform
{
	Test = 1,		// 测试平台(帐号密码登录)
	ND91 = 3,
	AppStore = 10,
	PP = 11,
	UC = 12,
	TB = 13,
	RK = 14,
	KY = 15,
	UMI = 16,
	OPPO = 17,
	GFan = 18,
	Dangle = 19,
	QQ = 20,
}
