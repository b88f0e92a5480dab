// Stand-in for the PP platform SDK's Unity binding (sign-in, user center, payment): no device and no PP account here, so nobody is ever signed in and no callback comes back.
/// <summary>
/// The PP SDK as PPInit calls it. The login view never signs anybody in, the current user is
/// none (id 0, empty name), and no payment is made.
/// </summary>
public static class Bonjour
{
	public static void initSDK(int appId, string appKey, bool isLog, int orientation, bool closeRecharge, bool isLongComet, bool isNSLog, string closeRechargeMessage, bool isDeviceOrientation, bool isOpenAlert, bool isAutoLogin, bool isUpdate, string callbackObject)
	{
		UnityEngine.Debug.Log("PP sdk: no platform here, nobody can sign in.");
	}

	public static void showLoginView()
	{
		UnityEngine.Debug.Log("PP sdk: not signed in.");
	}

	public static void showCenterView()
	{
	}

	public static void PPlogout()
	{
	}

	public static void exchangeGoods(double price, string billNo, string billTitle, string roleId, int zoneId)
	{
		UnityEngine.Debug.Log("PP sdk: not signed in, bill " + billNo + " stays unpaid.");
	}

	public static int currentUserId()
	{
		return 0;
	}

	public static string currentUserName()
	{
		return string.Empty;
	}
}
