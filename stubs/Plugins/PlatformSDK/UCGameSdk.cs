// Stand-in for the UC platform SDK's Unity binding (sign-in, user center, payment, exit): no device and no UC account here, so nobody is ever signed in and no callback comes back.
/// <summary>
/// The UC SDK as UCInit and NdInterface call it. Login never signs anybody in and no payment is
/// made.
/// </summary>
public static class UCGameSdk
{
	public static void login()
	{
		UnityEngine.Debug.Log("UC sdk: not signed in.");
	}

	public static void logout()
	{
	}

	public static void enterUserCenter()
	{
	}

	public static void pay(float price, string billNo)
	{
		UnityEngine.Debug.Log("UC sdk: not signed in, bill " + billNo + " stays unpaid.");
	}

	public static void submitExtendData(string type, string data)
	{
	}

	public static void exitSDK()
	{
	}
}
