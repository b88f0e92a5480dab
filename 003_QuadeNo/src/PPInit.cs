/*
 * Wraps the Bonjour SDK in a Unity singleton that survives scene loads. Start initialises the SDK,
 * and the public methods open its login and center views, start a payment or log out. The U3D_
 * methods take results reported back by name. A successful login turns the SDK user id and session
 * string into a CGLoginReq for the game server, while both logout paths clear the saved account
 * name and run the shared logout handling.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Security.Cryptography;
using protocol;
using UnityEngine.UI;


public class PPInit : MonoBehaviour
{
	private string text = string.Empty;

	private static PPInit instance = null;
	
	/// <summary>
	/// Creates the component on a new GameObject named PPInit on first call and keeps it across
	/// scene loads; that name matches the last string passed to initSDK.
	/// </summary>
	public static PPInit Instance(){
		if (null == instance) {
			
			GameObject gameObj = new GameObject ("PPInit");
			
			instance=gameObj.AddComponent<PPInit>();
			DontDestroyOnLoad (gameObj);
		}
		return instance;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Also keeps a copy placed in a scene, which Instance() did not create, alive across
		// loads.
		DontDestroyOnLoad (this.gameObject);
	 
		Bonjour.initSDK(0,"YOUR_APP_KEY",false,10,true,true,true,"close recharge message",true,true,true,true,"PPInit");
	}
	 

	// Update is called once per frame
	void Update ()
	{
	 
	}	 

	public void ShowLoginPP()
	{
		Bonjour.showLoginView();
	}

	public void ShowPPCenter()
	{
		Bonjour.showCenterView();
	}
	
	public void PPLogout()
	{
		Bonjour.PPlogout();
		// Clearing the saved account here matches U3D_logOffCallBack, so a logout started by the
		// game and one reported by the SDK leave the same stored state.
		PlayerPrefs.SetString (Consts.PP_ACCOUNT, string.Empty);
		UIHelper.LogOutHandleEvents ();
	}

	public void ExchangeGoodsWithPP (double price, string billOrder)
	{
		Bonjour.exchangeGoods (price, billOrder, "pp goods for emprise", "0", 0);
	}
	
	void U3D_payResultCallBack (string paramNoti)
	{
		int.Parse (paramNoti);
	}
	
	void U3D_closePageViewCallBack (string paramNoti)
	{
		Console.WriteLine ("U3D_closePageViewCallBack-" + paramNoti);
		text = "U3D_closePageViewCallBack" + paramNoti;

		Debug.Log ("[PPLogin cancel]");
		// ResetState runs only when a login scene controller instance exists; otherwise closing
		// the page has no further effect.
		if (LoginSceneController.Instance != null) {
			LoginSceneController.Instance.ResetState();
		}
	}


	void U3D_closeWebViewCallBack (string paramNoti)
	{		
		Console.WriteLine ("U3D_closeWebViewCallBack-" + paramNoti);
		text = "U3D_closeWebViewCallBack" + paramNoti;
	}

	
	void U3D_loginCallBack (string paramNoti)
	{
		
		Console.WriteLine ("U3D_loginCallBack-userid:" + Bonjour.currentUserId ());
		Debug.Log ("login pp call back....");
		int uid = Bonjour.currentUserId ();

		Bonjour.currentUserName ();
		
		StoredData.Instance().StoreKeyValue(Consts.Store_PP_Uid, "" + uid);
			
		// The SDK session string becomes the Session field, beside platform 11 and the user id as
		// text, and all of it is JSON-encoded into the request's info field; the same 11 is also
		// stored as the platform type.
		Hashtable info = new Hashtable ();
		info["Platform"] = 11u;
		info["Id"] = "" + uid;
		info ["ClientType"] = (uint)Consts.CLIENTTYPE;
		info["Session"] = paramNoti;
		StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + 11u);

		CGLoginReq cgLoginReq = new CGLoginReq ();
		cgLoginReq.info = MiniJSON.jsonEncode (info);
		cgLoginReq.device = NativeInterface.GetDeviceType_Wrapper ();
		cgLoginReq.mac = NativeInterface.GetMacAddr_Wrapper ();
		cgLoginReq.imei = NativeInterface.GetIMEI_Wrapper ();
		LSNetManager.Instance.SendData ("protocol.CGLoginReq", cgLoginReq, false);
	}


	void U3D_logOffCallBack ()
	{		
		Console.WriteLine ("U3D_logOffCallBack-");
		text = "U3D_logOffCallBack";
		Debug.Log ("Here LogOff PP.......");

		PlayerPrefs.SetString (Consts.PP_ACCOUNT, string.Empty);
		UIHelper.LogOutHandleEvents ();
	}

	void U3D_currentUserName (string paramCurrentUserName)
	{
		// Saved under the same key that both logout paths clear.
		UnityEngine.PlayerPrefs.SetString (Consts.PP_ACCOUNT, paramCurrentUserName);
		Console.WriteLine ("paramCurrentUserName-" + paramCurrentUserName);
		text = "paramCurrentUserName-" + paramCurrentUserName;
	}

	void U3D_ppVerifyingUpdatePassCallBack ()
	{		
		text = "showLoginView-";
	}
}
