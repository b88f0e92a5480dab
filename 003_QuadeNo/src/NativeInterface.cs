/*
 * Bridges game code to SDK and device features, mostly by calling named Java methods on the
 * current Unity Android activity. On Android a wrapper passes its arguments in order to the shared
 * activity handle jo, then returns nothing, the Java string result or a fixed status int. Off
 * Android most wrappers skip the call and return 0 or an empty string, and many wrappers do no
 * work on any platform. The handle is built once by static initializers, so the wrappers that use
 * it share one object. Dialog and picker wrappers pass a GameObject name and a method name to the
 * Java side instead of returning a result.
 */
using System.Timers;
using System.Globalization;
using System.Runtime.InteropServices;
using UnityEngine;
using data;

using System.Net.Sockets;
using System.Security.Cryptography;


public class NativeInterface
{
    /// <summary>
    /// The "__Internal" library name binds to functions linked into the app binary itself, which is
    /// how Unity reaches native plugins on iOS.
    /// </summary>
    [DllImport("__Internal")]
    static private extern void LoginUMI();

    [DllImport("__Internal")]
    static private extern void LogOutUMI();

    [DllImport("__Internal")]
    static private extern void EnterUMIUserCenter();

    [DllImport("__Internal")]
    static private extern void PayWithUMI(string billno, int price, string billname);

    //开始录音
    [DllImport("__Internal")]
    static public extern void AVAudioRecorderIphone(string fileUrl);   //录音保存

    [DllImport("__Internal")]
    static public extern void AVAudioRecorderStop(int roleId);   //关闭

    [DllImport("__Internal")]
    static public extern void AVAudioRecorderSend(int roleId, int type);   //发送

    [DllImport("__Internal", EntryPoint = "AVAudioPlayOneWavFile")]
    static public extern void AVAudioPlayOneWavFile(string fileUrl);

    public const int DIALOG_TYPE_OK = 0;
    public const int DIALOG_TYPE_OK_CANCEL = 1;

    /// <summary>
    /// Resolved once when the class is first touched; on Android the first use of any member
    /// creates the Java class handle, elsewhere it stays null.
    /// </summary>
    static private AndroidJavaClass jc = Application.platform == RuntimePlatform.Android ? new AndroidJavaClass("com.unity3d.player.UnityPlayer") : null;
    /// <summary>
    /// This relies on jc being set first; static initializers run in textual order, so jc must stay
    /// declared above it. It is null whenever jc is null, so any wrapper that uses it without a
    /// platform check works only on Android.
    /// </summary>
    public static AndroidJavaObject jo = jc != null ? jc.GetStatic<AndroidJavaObject>("currentActivity") : null;

    public static string BTN_OK = "1";
    public static string BTN_CANCEL = "0";

    public static void GetPortrait_Wrapper(string uin, string checkSum)
    {
    }

    /// <summary>
    /// Calls jo with no platform check, so it needs Android. It returns 1 whatever the Java side
    /// does, so the result does not report a login outcome.
    /// </summary>
    public static int Login91_Wrapper()
    {
        jo.Call("login");
        return 1;
    }

    public static int Logout91_Wrapper()
    {
        jo.Call("loginout");
        return 1;
    }

    public static int SwitchAccount91_Wrapper()
    {
        return 0;
    }

    public static void Open91_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            jo.Call("enterPlatform");
        }
    }

    public static void Faq91_Wrapper()
    {
    }

    /// <summary>
    /// Uses the invariant culture so a price of 6.5f always reaches Java as "6.5", never as a
    /// comma-decimal string from the device locale.
    /// </summary>
    public static int BuyAsync_Wrapper(string orderId, string productId, string productName, float productPrice, float productOriginalPrice, int count)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Prices travel as strings formatted with the invariant culture, while count stays an
            // int.
            jo.Call("buyCommodity", new object[] { orderId, productId, productName, productPrice.ToString(CultureInfo.InvariantCulture), productOriginalPrice.ToString(CultureInfo.InvariantCulture), count });
            // 1 means the request was handed to Java; 0 means no call was made.
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Like the login wrapper, this has no platform check and needs the Android activity handle.
    /// </summary>
    public static int OnClickBackKey_Wrapper()
    {
        jo.Call("OnClickBackKey");
        return 1;
    }

    /// <summary>
    /// The Android branch is empty, so this does nothing on any platform.
    /// </summary>
    public static void Charge_25PP_Wrapper(string chargeType, string account, string orderId, string amount)
    {
        if (Application.platform == RuntimePlatform.Android)
        {

        }
    }

    /// <summary>
    /// The wrappers from here to the UMI section do no work and return 0, the same value the
    /// Android wrappers return when they skip the call.
    /// </summary>
    public static int LoginRK_Wrapper()
    {
        return 0;
    }

    public static int LogoutRK_Wrapper()
    {
        return 0;
    }

    public static int PayWithRK_Wrapper(string billno, float price, string billname)
    {
        return 0;
    }

    public static int LoginTB_Wrapper()
    {
        return 0;
    }

    public static int LogOutTB_Wrapper()
    {
        return 0;
    }

    public static int SwitchAccountTB_Wrapper()
    {
        return 0;
    }

    public static int EnterUserCenter_Wrapper()
    {
        return 0;
    }

    public static int EnterAppCenter_Wrapper()
    {
        return 0;
    }

    public static int EnterBBS_Wrapper()
    {
        return 0;
    }

    public static int BuyGoodsWithTBCoins_Wrapper(string orderId, int amount)
    {
        return 0;
    }

    public static void LoginKY_Wrapper()
    {

    }

    public static void LogOutKY_Wrapper()
    {

    }

    public static int EnterKYUserCenter_Wrapper()
    {
        return 0;
    }

    public static void BuyGoodsWithKY_Wrapper(string billno, string money, string goodName)
    {

    }

    /// <summary>
    /// Unlike the other UMI wrappers, this uses the shared static jo, and it logs before calling
    /// Java.
    /// </summary>
    public static void LoginUMI_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Debug.Log("LoginUMI");
            jo.Call("LoginUMI");
        }
    }

    public static void LogOutUMI_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Fetches the activity again into locals that hide the static jc and jo, so this call
            // does not use the shared handle.
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("LogOutUMI");
        }
    }

    public static void EnterUMIUserCenter_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("EnterUMIUserCenter");
        }
    }

    public static void PayWithUMI_Wrapper(string billno, int price, string billname)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            // Java receives the arguments in a different order from the parameters: price, bill
            // name, hero level, VIP level, hero name, server ID, then billno last. The Java method
            // therefore sees this order, not the parameter list.
            object[] _args = { price, billname, HeroData.Instance.HeroLevel, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_VipLevel),
                               HeroData.Instance.GetHeroStringProp(data.EWarriorStringProps.EWSP_Name), ServerManager.Instance().NowServerInfo.serverID, billno };
            jo.Call("PayWithUMI", _args);
        }
    }

    public static void LoginOPPO_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            jo.Call("LoginOPPO");
        }
    }

    public static void GetUserInfoOPPO_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            jo.Call("SDK_doGetUserInfo");
        }
    }

    /// <summary>
    /// Calls no Java method and only runs the game's own logout handling.
    /// </summary>
    public static void OnOPPOSwitchAccount_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            UIHelper.LogOutHandleEvents();
        }
    }

    public static int ExitProgram_Wrapper()
    {
        return 0;
    }

    public static string GetLang_Wrapper()
    {
        return string.Empty;
    }

    /// <summary>
    /// On Android this returns whatever string the Java method gives, and elsewhere an empty
    /// string. The IMEI, IMSI, TC, network, MAC and model getters below work the same way.
    /// </summary>
    public static string GetDeviceUDID_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return jo.Call<string>("GetDeviceId");
        }

        return string.Empty;
    }

    /// <summary>
    /// The Android branch is empty, so this returns an empty string on every platform.
    /// </summary>
    public static string GetDeviceOwnerName_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {

        }

        return string.Empty;
    }

    public static string GetMacAddr_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return jo.Call<string>("GetMacAddr");
        }

        return string.Empty;
    }

    public static string GetAppID_Wrapper()
    {
        return string.Empty;
    }

    public static string GetIMEI_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return jo.Call<string>("GetIMEI");
        }

        return string.Empty;
    }

    public static string GetIMSI_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return jo.Call<string>("GetIMSI");
        }

        return string.Empty;
    }

    public static string GetTC_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return jo.Call<string>("GetTC");
        }

        return string.Empty;
    }

    public static string GetNetWork_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return jo.Call<string>("GetNetWork");
        }

        return string.Empty;
    }

    public static string GetDeviceType_Wrapper()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return jo.Call<string>("GetModel");
        }

        return string.Empty;
    }

    /// <summary>
    /// No platform check; off Android there is no activity handle and nothing is shown. The chosen
    /// button result is sent back to sendObj.sendMethod.
    /// </summary>
    public static void PopupDialog_Wrapper(string title, string tip, int type, string sendObj, string sendMethod, string sendMsgOK, string sendMsgCancel)
    {
        // Java receives these values in the order shown, so reordering the array changes which
        // value the Java method gets for each slot.
        object[] send_args = { title, tip, type, sendObj, sendMethod, sendMsgOK, sendMsgCancel };
        if (jo != null)
        {
            // Guarded by a null check rather than a platform check, so off Android the call is
            // skipped without error.
            jo.Call("showDialog", send_args);
        }
    }

    public static void LaunchLocalPush_Wrapper(int tag, int afterTime, string alertMessage)
    {

    }

    public static void CancelLocalPush_Wrapper(int tag)
    {

    }

    public static void CancelAllLocalPush_Wrapper()
    {

    }

    /// <summary>
    /// Has no platform check, so it needs the Android activity handle. It logs before asking Java
    /// for the string.
    /// </summary>
    public static string GetNowVersion_Wrapper()
    {
        Debug.Log("GetNowVersion....");
        return jo.Call<string>("GetNowVersion");
    }

    public static void OpenURL_Wrapper(string url)
    {
    }

    /// <summary>
    /// Returns true without checking any network state.
    /// </summary>
    public static bool IsReachForLocalWiFi_Wrapper()
    {
        return true;
    }

    /// <summary>
    /// Java receives the path, photo name, GameObject name and method name in that order. Nothing
    /// comes back to the caller here.
    /// </summary>
    public static void OpenPhotoPickerView_Wrapper(string path, string photoName, string goName, string method)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            jo.Call("OpenPhotoPickerView", new object[] { path, photoName, goName, method });
        }
    }

    public static void OpenCameraPickerView_Wrapper(string path, string photoName, string goName, string method)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            jo.Call("OpenCameraPickerView", new object[] { path, photoName, goName, method });
        }
    }

    public static void GetScreenShot_Wrapper(string path, string goName, string method)
    { }

    public static void AppStoreBuy_Wrapper(string appleIAPId, string orderId)
    { }

    public static void InsertIAPId_Wrapper(string iapId)
    { }

    public static void FetchProductInfo_Wrapper()
    { }

    public static string GetPriceLocale_Wrapper(string iapId)
    {
        return string.Empty;
    }

    public static void LoginPP_Wrapper()
    { }

    public static void ppCenterPressDown_Wrapper()
    { }

    public static void LogoutPP_Wrapper()
    { }

    public static void PPRecharge_Wrapper(float money)
    { }

    public static double GetPPCoin_Wrapper()
    { return 0; }

    public static void ChangePasswdPP_Wrapper()
    { }

    public static void PasswdSecurePP_Wrapper()
    { }

    public static void ViewBillRecordPP_Wrapper()
    { }

    public static void UMengEvent_Wrapper(string eventId)
    { }

    public static void UMengEventWithAttr_Wrapper(string eventId, string attr)
    { }

    public static void UMengBeginEvent_Wrapper(string eventId)
    { }

    public static void UMengEndEvent_Wrapper(string eventId)
    { }

    public static void UMengBeginPage_Wrapper(string pageName)
    { }

    public static void UMengEndPage_Wrapper(string pageName)
    { }

    /// <summary>
    /// Only the folder and the name with ".amr" appended reach Java. For example, ("rec", "msg1")
    /// sends "rec" and "msg1.amr".
    /// </summary>
    public static void AVAudioRecorderIphone_Wrapper(string fileFolder, string audiofileName)
    {
        string fileUrl = fileFolder + "/" + audiofileName;
        string fileAmrName = audiofileName + ".amr";

        if (Application.platform == RuntimePlatform.Android)
        {
            object[] _args =
            {
                fileFolder, fileAmrName
            };
            jo.Call("AVAudioRecorderAndroid", _args);
        }
    }
    /// <summary>
    /// roleId is boxed into a one-element array, so the Java call receives a single int argument.
    /// </summary>
    public static void AVAudioRecorderStop_Wrapper(int roleId)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            object[] _args =
            {
                roleId
            };
            jo.Call("AVAudioRecorderStop", _args);
        }
    }
    /// <summary>
    /// Java receives roleId first and type second.
    /// </summary>
    public static void AVAudioRecorderSend_Wrapper(int roleId, int type)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            object[] _args =
            {
                roleId,type
            };
            jo.Call("AVAudioRecorderSend", _args);
        }
    }

    /// <summary>
    /// Hands the path unchanged to the Java AMR player on Android and does nothing elsewhere.
    /// </summary>
    public static void AVAudioRecorderPlay_Wrapper(string fileUrl)
    {
        string playFileName = fileUrl;
        if (Application.platform == RuntimePlatform.Android)
        {
            object[] _args =
            {
                playFileName
            };
            jo.Call("AVAudioPlayOneAmrFile", _args);
        }
    }
}
