using UnityEngine;

/// <summary>
/// The UC channel's platform: sign-in, user center, payment and exit go through the UC SDK.
/// Created for the UC build only, on first use, and kept across scene loads.
/// </summary>
public class UCInit : MonoBehaviour
{
	private static UCInit instance = null;

	public static UCInit Instance()
	{
		if (null == instance)
		{
			GameObject gameObj = new GameObject("UCInit");
			instance = gameObj.AddComponent<UCInit>();
			DontDestroyOnLoad(gameObj);
		}
		return instance;
	}

	public void ShowLoginUC()
	{
		UCGameSdk.login();
	}

	public void UCLogout()
	{
		UCGameSdk.logout();
	}

	public void ShowUCCenter()
	{
		UCGameSdk.enterUserCenter();
	}

	public void UCPay(float price, string billno)
	{
		UCGameSdk.pay(price, billno);
	}

	// game data the UC platform shows for the player: the role's name and level on the server
	public void UCSubmitGameExtendData()
	{
		UCGameSdk.submitExtendData("loginGameRole", HeroData.Instance.HeroName + "," + HeroData.Instance.HeroLevel + "," + StoredData.Instance().NowServerId);
	}

	public void UCExitSDK()
	{
		UCGameSdk.exitSDK();
	}
}
