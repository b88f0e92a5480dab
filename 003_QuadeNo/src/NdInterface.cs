/*
 * Receives string callbacks from the native layer, usually JSON text, and turns them into game
 * actions for login, payment, app lifecycle, the Android back key and voice chat. Login handlers
 * decode the text with MiniJSON and save the account id, nickname and platform type in StoredData.
 * Several of them then send a CGLoginReq whose info field is a JSON string, along with device
 * fields from NativeInterface. The platform type saved at login is read back by the payment
 * handlers to decide whether OrderManager is asked for a status check on the order id kept in
 * nowOrderId. Voice clips are uploaded with WWW coroutines. The local temp file is then renamed to
 * the name the server returns, and a chat or signature message is sent. Download and delete use
 * the same voice URL stored in StoredData.
 */
using UnityEngine;
using System.Collections;
using protocol;
using data;
using System;
using System.IO;

/**
 * Receive message from native.
 */
public class NdInterface : MonoBehaviour {
	
    /// <summary>
    /// Order id from the latest payment callback, passed to OrderManager. OnNdPayResult,
    /// OnGFPayResult and OnTBPayResult overwrite it before looking at success, so a failed payment
    /// also replaces it. OnApplePayResult sets it only on success.
    /// </summary>
    string nowOrderId = string.Empty;
    string nowPaymentGetStr = string.Empty;

    /// <summary>
    /// Set by Awake on whichever NdInterface wakes last, and by Instance() when none exists yet.
    /// </summary>
    private static NdInterface instance = null;

    #region Gameobject init and get instance

    /// <summary>
    /// AddComponent runs Awake before it returns, so the object built in Instance() registers
    /// itself here. A component placed in a scene registers itself the same way.
    /// </summary>
    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Creates the component on first use. The GameObject name "NdInterface" is the target object
    /// that Update passes to PopupDialog_Wrapper, so the dialog reply reaches OnCloseDialog on this
    /// object. DontDestroyOnLoad keeps it alive across scene loads, so later callbacks still find
    /// it.
    /// </summary>
    public static NdInterface Instance()
    {
        if (null == instance)
        {
            GameObject go = new GameObject("NdInterface");
            instance = go.AddComponent<NdInterface>();
            DontDestroyOnLoad(go);
        }
        return instance;
    }
	
    // Use this for initialization
    void Start() {
    }

    /// <summary>
    /// Expects JSON with loggerType, uin, nickName, checkSum and sessionId. An empty message, or
    /// text that decodes to null, returns with nothing stored. All keys are read before the first
    /// store, so a missing key or a non-numeric loggerType throws before any state changes. The uin
    /// and checkSum kept here are what OnNdLeavePlatform compares against later.
    /// </summary>
    public void OnNdLoginSuccess(string message)
    {
        Debug.Log("[NdLogin ret] Converting to json.");

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        int loggerType = int.Parse(res["loggerType"].ToString());
        string uin = res["uin"].ToString();
        string nickName = res["nickName"].ToString();
        string checkSum = res["checkSum"].ToString();
        string sessionId = res["sessionId"].ToString();

        PlayerPrefs.SetString(Consts.ND91_ACCOUNT, nickName);
        StoredData.Instance().StoreKeyValue(Consts.Store_NickName, nickName);
        StoredData.Instance().StoreKeyValue(Consts.Store_91_Uin, uin);
        StoredData.Instance().StoreKeyValue(Consts.Store_91_CheckSum, checkSum);

        // This platform's info JSON carries Uin and Session. Other handlers use Id, Uid or
        // tokenKey instead, so the key set the server receives depends on which handler built it.
        Hashtable data = new Hashtable();
        data["Platform"] = (uint)EPlatform.ND91/*3*/;
        data["Uin"] = uin;
        data["Session"] = sessionId;
        data["ClientType"] = (uint)Consts.CLIENTTYPE;

        // The platform type is stored as decimal text of the enum value. OnNdPayResult and
        // OnTBPayResult parse it back with uint.Parse to choose whether to request an order status
        // check.
        StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.ND91);
        // The request holds the info JSON plus device type, MAC, IMEI, IMSI, tc and network, all
        // read fresh from NativeInterface on each login. The same block appears in the other
        // handlers that send a login.
        CGLoginReq loginReq = new CGLoginReq();
        loginReq.info = MiniJSON.jsonEncode(data);
        loginReq.device = NativeInterface.GetDeviceType_Wrapper();
        loginReq.mac = NativeInterface.GetMacAddr_Wrapper();
        loginReq.imei = NativeInterface.GetIMEI_Wrapper();
        loginReq.imsi = NativeInterface.GetIMSI_Wrapper();
        loginReq.tc = NativeInterface.GetTC_Wrapper();
        loginReq.network = NativeInterface.GetNetWork_Wrapper();
        LSNetManager.Instance.SendData<CGLoginReq>("protocol.CGLoginReq", loginReq, false);
    }

    /// <summary>
    /// The message is only logged. UIHelper.LogOutHandleEvents is run whatever it contains.
    /// </summary>
    public void OnNdLoginFailed(string message)
    {
        Debug.Log("[NdLogin ret failed] message: " + message);
        UIHelper.LogOutHandleEvents();
    }

    /// <summary>
    /// Clears the saved account name before the shared logout handling runs.
    /// </summary>
    public void OnNdLogout(string message)
    {
        Debug.Log("[NdLogout.]");
        PlayerPrefs.SetString(Consts.ND91_ACCOUNT, string.Empty);

        UIHelper.LogOutHandleEvents();
    }

    /// <summary>
    /// The sid is appended as the sessionId query value of the check URL. The method returns at
    /// once, and the result is handled in WaitForRequest_CheckLoginInfo.
    /// </summary>
    public void OnCheckUCLoginBySid(string sid)
    {
        string sessionId = sid;
        string paraInfo = "sessionId=" + sessionId;
        WWW www = new WWW(Consts.LOGIN_SID_CHECK + paraInfo);
        StartCoroutine(WaitForRequest_CheckLoginInfo(www));
    }
	
    /// <summary>
    /// yield return www suspends the coroutine until the request finishes. Four checks must pass
    /// before anything is stored: no transport error, a non-empty body, JSON that decodes, and a
    /// code of 1.
    /// </summary>
    IEnumerator WaitForRequest_CheckLoginInfo(WWW www)
    {
        Debug.Log("WaitForRequest_CheckLoginInfo...");
        yield return www;

        if(www.error == null)
        {
            Debug.Log("www.error == null");

            if (string.IsNullOrEmpty(www.text))
            {
                Debug.LogError("UC_SDK returns nothing.");
                yield break;
            }

            IDictionary res = null;
            try
            {
                res  = (IDictionary)MiniJSON.jsonDecode(www.text);
                Debug.Log("www.text=" + www.text);
                Debug.Log("res=" + res);
            }
            catch(Exception e)
            {
                Debug.LogError("Return some terrible." + e.ToString());
                yield break;
            }

            // The code must be numeric text. Otherwise int.Parse throws and the coroutine ends
            // before any store.
            int ret = int.Parse(res["code"].ToString());
            Debug.Log("ret=" + ret);
            if(1 != ret)
            {
                Debug.LogWarning("UC_SDK returns error: " +ret);
                yield break;
            }

            Debug.Log("success check sid..");

            string ucid = res["ucid"].ToString();
            string nickName = Utility.GetStringFromUnicode(res["nickName"].ToString());
            Debug.Log("nickName=" + nickName);

            // A null nickname is only logged here and passes through unchanged to the store below.
            if(null == nickName)
            {
                Debug.Log("nickName = null");
            }
            // An empty nickname is replaced by the ucid. For example, nickName "" with ucid
            // "12345" stores "12345" as the nickname.
            if(nickName == string.Empty)
            {
                nickName = ucid;
            }
                Debug.Log("ucid:" + ucid);
                Debug.Log("nickName:"+nickName);
            StoredData.Instance().StoreKeyValue(Consts.Store_NickName, nickName);
            StoredData.Instance().StoreKeyValue(Consts.Store_UC_Uin, ucid);

            // The UC info carries the ucid under Id and an empty Session, so the server gets only
            // the id from this check.
            Hashtable data = new Hashtable();
            data["Platform"] = (uint)EPlatform.UC;
            data["Id"] = ucid;
            data["Session"] = string.Empty;
            data["ClientType"] = (uint)Consts.CLIENTTYPE;

            StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.UC);

            CGLoginReq loginReq = new CGLoginReq();
            loginReq.info = MiniJSON.jsonEncode(data);
            loginReq.device = NativeInterface.GetDeviceType_Wrapper();
            loginReq.mac = NativeInterface.GetMacAddr_Wrapper();
            loginReq.imei = NativeInterface.GetIMEI_Wrapper();
            loginReq.imsi = NativeInterface.GetIMSI_Wrapper();
            loginReq.tc = NativeInterface.GetTC_Wrapper();
            loginReq.network = NativeInterface.GetNetWork_Wrapper();
            LSNetManager.Instance.SendData<CGLoginReq>("protocol.CGLoginReq", loginReq, false);
        }
        else if (null != www)
        {
            Debug.LogWarning("WWW url: " + www.url + ". error: " + www.error);
        }
    }

    /// <summary>
    /// Reads uin and nickName, stores them under the nickname and GFan uid keys, and records GFan
    /// as the platform type. A missing key throws before anything is stored.
    /// </summary>
    public void OnGFLoginSuccess(string message)
    {
        Debug.Log("[GFLogin ret] Converting to json: " + message);

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        string uin = res["uin"].ToString();
        string nickName = res["nickName"].ToString();
        StoredData.Instance().StoreKeyValue(Consts.Store_NickName, nickName);
        StoredData.Instance().StoreKeyValue(Consts.Store_GFan_Uid, uin);

        Hashtable data = new Hashtable();
        data["Platform"] = (uint)EPlatform.GFan;
        data["Id"] = uin;
        data["Session"] = string.Empty;
        data["ClientType"] = (uint)Consts.CLIENTTYPE;

        StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.GFan);
    }

    /// <summary>
    /// The account id comes from the "mid" key. A missing mid throws before any store.
    /// </summary>
    public void OnDJLoginSuccess(string message)
    {
        Debug.Log("[NdLogin ret] Converting to json: " + message);

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        Debug.Log("Here i have get res =" + res);

        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        string uin = res["mid"].ToString();
        Debug.Log("uin = " + uin);

        string nickName = string.Empty;
        // nickName is optional. A missing key makes the lookup or ToString throw, and the catch
        // then uses the mid as the nickname.
        try
        {
            nickName = res["nickName"].ToString();
        }
        catch (Exception)
        {
            nickName = uin;
        }

        Debug.Log("nickName = " + nickName);
        StoredData.Instance().StoreKeyValue(Consts.Store_NickName, nickName);
        StoredData.Instance().StoreKeyValue(Consts.Store_DJ_Uin, uin);

        Hashtable data = new Hashtable();
        data["Platform"] = (uint)EPlatform.Dangle;
        data["Id"] = uin;
        data["ClientType"] = (uint)Consts.CLIENTTYPE;
        data["Session"] = string.Empty;

        StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.Dangle);
    }

    /// <summary>
    /// uid and the lowercase "nickname" key are checked with Contains and only log a warning when
    /// absent. "sessionId" is not checked, so a missing one throws before the stores at the end.
    /// </summary>
    public void OnPPLoginSuccess(string message)
    {
        Debug.Log("[PPLogin ret] Converting to json.");

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        if (!res.Contains("uid"))
        {
            Debug.LogWarning("uid not found!");
            return;
        }
        string uid = res["uid"].ToString();

        if (!res.Contains("nickname"))
        {
            Debug.LogWarning("nickname not found!");
            return;
        }
        string nickName = res["nickname"].ToString();

        string sessionId = res["sessionId"].ToString();

        Debug.Log("uid = " + uid + ", nickName = " + nickName);

        StoredData.Instance().StoreKeyValue(Consts.Store_NickName, nickName);
        StoredData.Instance().StoreKeyValue(Consts.Store_PP_Uid, uid);

        Hashtable data = new Hashtable();
        data["Platform"] = (uint)EPlatform.PP;
        data["Id"] = uid;
        data["ClientType"] = (uint)Consts.CLIENTTYPE;
        data["Session"] = sessionId;

        StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.PP);

        CGLoginReq loginReq = new CGLoginReq();
        loginReq.info = MiniJSON.jsonEncode(data);
        loginReq.device = NativeInterface.GetDeviceType_Wrapper();
        loginReq.mac = NativeInterface.GetMacAddr_Wrapper();
        loginReq.imei = NativeInterface.GetIMEI_Wrapper();
        loginReq.imsi = NativeInterface.GetIMSI_Wrapper();
        loginReq.tc = NativeInterface.GetTC_Wrapper();
        loginReq.network = NativeInterface.GetNetWork_Wrapper();
        LSNetManager.Instance.SendData<CGLoginReq>("protocol.CGLoginReq", loginReq, false);
    }

    /// <summary>
    /// Exits the program whatever the message holds.
    /// </summary>
    public void OnPPLoginOff(string message)
    {
        NativeInterface.ExitProgram_Wrapper();
    }

    /// <summary>
    /// Reads uid and the lowercase "nickname" key and stores the uid under the QQ open id key. The
    /// encoded info is only written to the log.
    /// </summary>
    public void OnQQLoginSuccess(string message)
    {
        Debug.Log("[QQLogin ret] Converting to json: " + message);

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        string uid = res["uid"].ToString();
        Debug.Log("uid = " + uid);

        string nickName = res["nickname"].ToString();
        Debug.Log("nickName = " + nickName);

        StoredData.Instance().StoreKeyValue(Consts.Store_NickName, nickName);
        StoredData.Instance().StoreKeyValue(Consts.Store_QQ_OPEN_ID, uid);

        Hashtable data = new Hashtable();
        data["Platform"] = (uint)EPlatform.QQ;
        data["Id"] = uid;
        data["Session"] = string.Empty;
        data["ClientType"] = (uint)Consts.CLIENTTYPE;
        string timeJson = MiniJSON.jsonEncode(data);

        Debug.Log("Json: " + timeJson);

        StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.QQ);
    }

    /// <summary>
    /// Reads uin, token and user, and saves user under the ELMERO_ACCOUNT pref. A missing key
    /// throws before any pref or store is written.
    /// </summary>
    public void OnRKLoginSuccess(string message)
    {
        Debug.Log("[OnRKLoginSuccess ret] Converting to json.");

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        string uin = res["uin"].ToString();
        string token = res["token"].ToString();
        string user = res["user"].ToString();

        PlayerPrefs.SetString(Consts.ELMERO_ACCOUNT, user);

        Hashtable data = new Hashtable();
        // Platform is set only for the AppStore_CH and Rekoo client types. For any other type, info
        // is sent without it.
        if(Consts.CLIENTTYPE == EClientType.ClientType_AppStore_CH)
        {
            data["Platform"] = (uint)EPlatform.AppStore;
            StoredData.Instance().StoreKeyValue(Consts.Store_AppStore_Uid, uin);
            StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.AppStore);
        }
        else if(Consts.CLIENTTYPE == EClientType.ClientType_Rekoo)
        {
            data["Platform"] = (uint)EPlatform.RK;
            StoredData.Instance().StoreKeyValue(Consts.Store_RK_Uid, uin);
            StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.RK);
        }

        // Uid, Session and ClientType are set for every client type after the Platform branch. The
        // token goes to the server as Session.
        data["Uid"] = uin;
        data["Session"] = token;
        data["ClientType"] = (uint)Consts.CLIENTTYPE;

        CGLoginReq loginReq = new CGLoginReq();
        loginReq.info = MiniJSON.jsonEncode(data);
        loginReq.device = NativeInterface.GetDeviceType_Wrapper();
        loginReq.mac = NativeInterface.GetMacAddr_Wrapper();
        loginReq.imei = NativeInterface.GetIMEI_Wrapper();
        loginReq.imsi = NativeInterface.GetIMSI_Wrapper();
        loginReq.tc = NativeInterface.GetTC_Wrapper();
        loginReq.network = NativeInterface.GetNetWork_Wrapper();
        LSNetManager.Instance.SendData<CGLoginReq>("protocol.CGLoginReq", loginReq, false);
    }

    /// <summary>
    /// A cancelled login only resets the login scene's state.
    /// </summary>
    public void OnRKLoginCacel(string message)
    {
        Debug.Log("[RK LoginCancel.]");

        LoginSceneController.Instance.ResetState();
    }

    /// <summary>
    /// Keys are userId, session and nickName. The nickname saved in the TB_ACCOUNT pref here is
    /// what OnTBLogout clears.
    /// </summary>
    public void OnTBLoginSuccess(string message)
    {
        Debug.Log("[OnTBLoginSuccess ret] Converting to json.");

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        string uid = res["userId"].ToString();
        string sessionID = res["session"].ToString();
        string nickName = res["nickName"].ToString();

        Debug.Log("TB--Uid is "+uid);
        Debug.Log("TB--NickName is "+nickName);

        PlayerPrefs.SetString(Consts.TB_ACCOUNT, nickName);

        StoredData.Instance().StoreKeyValue(Consts.Store_TB_Uid, uid);

        Hashtable data = new Hashtable();
        data["Platform"] = (uint)EPlatform.TB;
        data["Uid"] = uid;
        data["Session"] = sessionID;
        data["ClientType"] = (uint)Consts.CLIENTTYPE;

        StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.TB);

        CGLoginReq loginReq = new CGLoginReq();
        loginReq.info = MiniJSON.jsonEncode(data);
        loginReq.device = NativeInterface.GetDeviceType_Wrapper();
        loginReq.mac = NativeInterface.GetMacAddr_Wrapper();
        loginReq.imei = NativeInterface.GetIMEI_Wrapper();
        loginReq.imsi = NativeInterface.GetIMSI_Wrapper();
        loginReq.tc = NativeInterface.GetTC_Wrapper();
        loginReq.network = NativeInterface.GetNetWork_Wrapper();
        LSNetManager.Instance.SendData<CGLoginReq>("protocol.CGLoginReq", loginReq, false);
    }
    public void OnTBLoginCancel(string message)
    {
        Debug.Log("[TB LoginCancel.]");

        LoginSceneController.Instance.ResetState();
    }
    /// <summary>
    /// Empties TB_ACCOUNT before the shared logout handling, matching OnNdLogout.
    /// </summary>
    public void OnTBLogout(string message)
    {
        Debug.Log("[TB LogOut.]");
        PlayerPrefs.SetString(Consts.TB_ACCOUNT, string.Empty);
        UIHelper.LogOutHandleEvents();
    }

    /// <summary>
    /// The info for this platform carries only tokenKey, platform and client type, with no Id, Uid
    /// or Session. No uid or nickname is stored.
    /// </summary>
    public void OnKYLoginSuccess(string message)
    {
        Debug.Log("[OnKYLoginSuccess ret] Converting to json.");

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }


        string tokenKey = res["tokenKey"].ToString();

        Hashtable data = new Hashtable();
        data["Platform"] = (uint)EPlatform.KY;
        data["tokenKey"] = tokenKey;
        data["ClientType"] = (uint)Consts.CLIENTTYPE;
        StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.KY);

        CGLoginReq loginReq = new CGLoginReq();
        loginReq.info = MiniJSON.jsonEncode(data);
        loginReq.device = NativeInterface.GetDeviceType_Wrapper();
        loginReq.mac = NativeInterface.GetMacAddr_Wrapper();
        loginReq.imei = NativeInterface.GetIMEI_Wrapper();
        loginReq.imsi = NativeInterface.GetIMSI_Wrapper();
        loginReq.tc = NativeInterface.GetTC_Wrapper();
        loginReq.network = NativeInterface.GetNetWork_Wrapper();
        LSNetManager.Instance.SendData<CGLoginReq>("protocol.CGLoginReq", loginReq, false);
    }

    /// <summary>
    /// Ignores the message and runs the shared logout handling.
    /// </summary>
    public void OnKYLogout(string message)
    {
        UIHelper.LogOutHandleEvents();
    }

    /// <summary>
    /// uin, timestamp and sign are passed through as strings into the Uin, TimeStamp and Sign keys
    /// of the info JSON. Only the uin is stored locally.
    /// </summary>
    public void OnUMILoginSuccess(string message)
    {
        Debug.Log("[UMILogin ret] Converting to json.");

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        string uin = res["uin"].ToString();
        string timeStamp = res["timestamp"].ToString();
        string sign = res["sign"].ToString();

        StoredData.Instance().StoreKeyValue(Consts.Store_UMI_Uin, uin);

        Hashtable data = new Hashtable();
        data["Platform"] = (uint)EPlatform.UMI;
        data["Uin"] = uin;
        data["Sign"] = sign;
        data["TimeStamp"] = timeStamp;
        data["ClientType"] = (uint)Consts.CLIENTTYPE;

        StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.UMI);

        CGLoginReq loginReq = new CGLoginReq();
        loginReq.info = MiniJSON.jsonEncode(data);
        loginReq.device = NativeInterface.GetDeviceType_Wrapper();
        loginReq.mac = NativeInterface.GetMacAddr_Wrapper();
        loginReq.imei = NativeInterface.GetIMEI_Wrapper();
        loginReq.imsi = NativeInterface.GetIMSI_Wrapper();
        loginReq.tc = NativeInterface.GetTC_Wrapper();
        loginReq.network = NativeInterface.GetNetWork_Wrapper();
        LSNetManager.Instance.SendData<CGLoginReq>("protocol.CGLoginReq", loginReq, false);
    }

    /// <summary>
    /// Ignores the message and asks the native layer for OPPO user info through
    /// GetUserInfoOPPO_Wrapper.
    /// </summary>
    public void OnOPPOLoginCallBack(string message)
    {
        NativeInterface.GetUserInfoOPPO_Wrapper();
    }

    /// <summary>
    /// Keys are tokenKey, tokenSecret and "Uin" with a capital U. The info sent carries the token
    /// pair, not the uin.
    /// </summary>
    public void OnOPPOLoginSuccess(string message)
    {
        Debug.Log("[UMILogin ret] Converting to json.");
        
        if (string.IsNullOrEmpty(message))
            return;
        
        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);

        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        string tokenKey = res["tokenKey"].ToString();

        string tokenSecret = res["tokenSecret"].ToString();

        string uin = res["Uin"].ToString();
        
        // The uin goes under the same Store_UMI_Uin key that OnUMILoginSuccess writes, so the last
        // of the two to run decides the stored value.
        StoredData.Instance().StoreKeyValue(Consts.Store_UMI_Uin, uin);

        Hashtable data = new Hashtable();
        data["Platform"] = (uint)EPlatform.OPPO;
        data["tokenSecret"] = tokenSecret;
        data["tokenKey"] = tokenKey;
        data["ClientType"] = (uint)Consts.CLIENTTYPE;
        
        StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatform.OPPO);
        
        CGLoginReq loginReq = new CGLoginReq();
        loginReq.info = MiniJSON.jsonEncode(data);
        loginReq.device = NativeInterface.GetDeviceType_Wrapper();
        loginReq.mac = NativeInterface.GetMacAddr_Wrapper();
        loginReq.imei = NativeInterface.GetIMEI_Wrapper();
        loginReq.imsi = NativeInterface.GetIMSI_Wrapper();
        loginReq.tc = NativeInterface.GetTC_Wrapper();
        loginReq.network = NativeInterface.GetNetWork_Wrapper();
        LSNetManager.Instance.SendData<CGLoginReq>("protocol.CGLoginReq", loginReq, false);
    }

    /// <summary>
    /// Forwards to the native OnOPPOSwitchAccount_Wrapper and ignores the message.
    /// </summary>
    public void OnOPPOSwitchAccount(string message)
    {
        NativeInterface.OnOPPOSwitchAccount_Wrapper();
    }

    public void OnPPCoinChange(string message)
    {
    }

    /// <summary>
    /// Expects success, errorCode, errorStr, orderId, productId and productCount. All of them are
    /// read before acting, so one missing or non-numeric field throws before the status check.
    /// </summary>
    public void OnNdPayResult(string message)
    {
        Debug.Log("[NdPay result] Converting to json: " + message);

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = null;
        try
        {
            res = (IDictionary)MiniJSON.jsonDecode(message);
        }
        catch (Exception e)
        {
            Debug.LogError("Convert to json obj failed, exception: " + e.ToString());
            return;
        }

        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        // bool.Parse accepts "true" or "True" in any case. Numeric text such as "1" throws.
        bool success = bool.Parse(res["success"].ToString());
        int errorCode = int.Parse(res["errorCode"].ToString());
        string errorStr = res["errorStr"].ToString();
        nowOrderId = res["orderId"].ToString();
        string productId = res["productId"].ToString();
        int productCount = int.Parse(res["productCount"].ToString());

        if (!success)
        {
            Debug.Log("Buy item from 91 failed. errorCode: " + errorCode + ", errorStr: " + errorStr);
        }
        else
        {
            // The status check happens only after a successful payment while the stored platform
            // type is ND91. The receipt argument is an empty string.
            uint platform = uint.Parse(StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
            if (platform == (uint)EPlatform.ND91)
            {
                OrderManager.Instance().SendStatusCheckReq(nowOrderId, string.Empty);
            }
        }
    }

    /// <summary>
    /// Records orderId even on failure. A failed payment is logged with its errorStr.
    /// </summary>
    public void OnGFPayResult(string message)
    {
        Debug.Log("[GFPay result] Converting to json: " + message);

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = null;
        try
        {
            res = (IDictionary)MiniJSON.jsonDecode(message);
        }
        catch (Exception e)
        {
            Debug.LogError("Convert to json obj failed, exception: " + e.ToString());
            return;
        }

        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        bool success = bool.Parse(res["success"].ToString());
        string errorStr = res["errorStr"].ToString();

        nowOrderId = res["orderId"].ToString();

        if (!success)
        {
            Debug.Log("Buy item from GFan failed. ErrorStr: " + errorStr);
        }
        else
        {
        }
    }

    /// <summary>
    /// Stores a boolean object under Store_GotProductInfo. A decode exception or a null result
    /// stores false; otherwise the success flag is stored. A missing or non-boolean success field
    /// throws first and leaves the previous value in place.
    /// </summary>
    public void OnGetProductInfo(string message)
    {
        Debug.Log("[Get product info result] Converting to json: " + message);
        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = null;
        try
        {
            res = (IDictionary)MiniJSON.jsonDecode(message);
        }
        catch (Exception e)
        {
            Debug.Log("Json decode exception: " + e.ToString());
            StoredData.Instance().StoreKeyObjValue(Consts.Store_GotProductInfo, false);
            return;
        }

        if (res == null)
        {
            StoredData.Instance().StoreKeyObjValue(Consts.Store_GotProductInfo, false);
            return;
        }

        bool success = bool.Parse(res["success"].ToString());
        StoredData.Instance().StoreKeyObjValue(Consts.Store_GotProductInfo, success);
    }

    /// <summary>
    /// Decoding is not wrapped in try here, so malformed text throws out of the handler. On failure
    /// nowOrderId keeps its previous value.
    /// </summary>
    public void OnApplePayResult(string message)
    {
        Debug.Log("[ApplePay result] Converting to json.");

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        bool success = bool.Parse(res["success"].ToString());

        if (!success)
        {
            Debug.Log("Buy item from appstore failed.");
        }
        else
        {
            string iapId = res["iapId"].ToString();
            string receipt = res["receipt"].ToString();
            string dealNo = res["pdealno"].ToString();
            // The pid becomes the order id used for the status check.
            string appOrderId = res["pid"].ToString();
            nowOrderId = appOrderId;

            string timeStr = Utility.GetNowUTC().ToString();

            // Unlike the ND91 and TB handlers, this passes the receipt as the second argument.
            OrderManager.Instance().SendStatusCheckReq(nowOrderId, receipt);
        }
    }

    /// <summary>
    /// No success field is read. Every result that decodes with an orderId updates nowOrderId, and
    /// requests a status check when the stored platform type is TB.
    /// </summary>
    public void OnTBPayResult(string message)
    {
        Debug.Log("[OnTBPayResult result] Converting to json: " + message);

        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = null;
        try
        {
            res = (IDictionary)MiniJSON.jsonDecode(message);
        }
        catch (Exception e)
        {
            Debug.LogError("Convert to json obj failed, exception: " + e.ToString());
            return; 
        }

        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        nowOrderId = res["orderId"].ToString();
        Debug.Log("TB--OrderId is "+nowOrderId);

        uint platform = uint.Parse(StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
        if (platform == (uint)EPlatform.TB)
        {
            OrderManager.Instance().SendStatusCheckReq(nowOrderId, string.Empty);
        }
    }

    public void OnElmeRoPayResult(string message)
    {
    }

    public void OnKYPayResult(string message)
    {
        Debug.Log("KY pay result ...");
    }

    #endregion

    #region Pause resume

    /// <summary>
    /// Ends the TalkingData session when the manager exists. GoToHouTai does the same.
    /// </summary>
    public void OnGotoBackground(string message)
    {
        if(null != TalkingDataManager.Instance)
        {
            TalkingDataManager.Instance.CallOnEnd();
        }
    }

    /// <summary>
    /// Closes the shared CSocket each time the app becomes active. The message is ignored.
    /// </summary>
    public void OnDidBecomeActive(string message)
    {
        CSocket.Instance.Close(false);

    }

    /// <summary>
    /// Expects nickName and checkSum and compares them with the values saved at ND91 login. The
    /// stored uin is read for the switch message.
    /// </summary>
    public void OnNdLeavePlatform(string message)
    {
        Debug.Log("[NdLeave platform ret] Converting to json.");
        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        string nickName = res["nickName"].ToString();
        string checkSum = res["checkSum"].ToString();
        string oldNickName = StoredData.Instance().GetValueByKey(Consts.Store_NickName);
        string oldCheckSum = StoredData.Instance().GetValueByKey(Consts.Store_91_CheckSum);
        string uin = StoredData.Instance().GetValueByKey(Consts.Store_91_Uin);

        // string.Compare returns 0 only for equal text, so a change in either value counts as an
        // account switch and both stored values are replaced.
        if (string.Compare(nickName, oldNickName) != 0 || string.Compare(checkSum, oldCheckSum) != 0)
        {
            StoredData.Instance().StoreKeyValue(Consts.Store_NickName, nickName);
            StoredData.Instance().StoreKeyValue(Consts.Store_91_CheckSum, checkSum);

            // The Account_Switch message is built only outside the OSX and Windows editors.
            if (!(Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor))
            {
                Hashtable data = new Hashtable();
                data["type"] = "" + (int)ELogin91PCMsg.Account_Switch;
                data["uin"] = "" + uin;
                data["checkSum"] = "" + checkSum;

                string msg = MiniJSON.jsonEncode(data);
                if (null != GSNetManager.Instance)
                {
                }
            }
        }
    }

    /// <summary>
    /// Expects canPush and, when canPush is non-zero, deviceToken.
    /// </summary>
    public void OnGotDeviceToken(string message)
    {
        if (string.IsNullOrEmpty(message))
            return;

        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }

        string canPush = res["canPush"].ToString();
        // canPush is stored as raw text before it is parsed, so non-numeric text is saved and then
        // int.Parse throws. A value of "0" keeps any previously stored device token.
        StoredData.Instance().StoreKeyValue(Consts.Store_CanPush, canPush);
        string deviceToken = string.Empty;
        if (int.Parse(canPush) != 0)
        {
            deviceToken = res["deviceToken"].ToString();
            StoredData.Instance().StoreKeyValue(Consts.Store_DeviceToken, deviceToken);
        }
    }

    public void OnMemoryWarning(string message)
    {
    }

    #endregion

    #region android&&wp callback event
    /// <summary>
    /// On Android both Escape and Home go through here. XiaoMi and UC Android hand the key to their own
    /// kits and skip the game's own dialog.
    /// </summary>
    public void Update()
    {
        // Runs each frame, but only on Android. GetKeyDown is true only on the frame a key goes
        // down, so each press opens at most one dialog.
        if (Application.platform == RuntimePlatform.Android)
        {
            if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home))
            {
                if(Consts.CLIENTTYPE == EClientType.ClientType_XiaoMi)
                {
                    NativeInterface.OnClickBackKey_Wrapper();
                    return;
                }
                else if(Consts.CLIENTTYPE == EClientType.ClientType_UC_Android)
                {
                    UCInit.Instance().UCExitSDK();
                    return;
                }
                // "NdInterface" and "OnCloseDialog" name the object and method that receive the
                // reply. OnCloseDialog quits only when the reply equals "ok", the text given here
                // for the first button.
                NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("static.android.backTip"),
                                         LanguageManager.Instance.GetTextById("static.android.backInfo"),
                                         1, 
                                         "NdInterface", 
                                         "OnCloseDialog",
                                         "ok",
                                         "cancel"
                                         );
            }
        }
    }

    /// <summary>
    /// Any reply other than "ok", including "cancel", leaves the game running.
    /// </summary>
    public void OnCloseDialog(string message)
    {
        if (message == "ok")
        {
            if(Consts.CLIENTTYPE == EClientType.ClientType_UC_Android)
            {
                // For UC Android the kit is shut down before the application quits.
                UCGameSdk.exitSDK();
            }
            UnityEngine.Application.Quit();
        }
    }

    /// <summary>
    /// Only the RIGHT button quits. The modal dialog at anchorIdx is closed whichever button was
    /// pressed.
    /// </summary>
    private void OnClickBtn(GameSceneController.ANCHOR_LAYER anchorIdx, ENModalButtonIndex btnIdx)
    {
        if (ENModalButtonIndex.RIGHT == btnIdx)
        {
            UnityEngine.Application.Quit();
        }
        GameSceneController.Instance.CloseModalDialog(anchorIdx);
    }
    #endregion

    #region Voice Chat
    /// <summary>
    /// ios End of Sound .
    /// </summary>
    /// <param name="message">Message.</param>
    public void WavToAmrIsOver(string message)
    {
        // Expects wavFile, amrFile, time, roleID (capital ID) and type. time is parsed as a float
        // and truncated, so "3.7" becomes 3 seconds.
        if (string.IsNullOrEmpty(message))
            return;
        
        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        string wavFile = res["wavFile"].ToString();
        string amrFile = res["amrFile"].ToString();      
        uint time = (uint)(float.Parse(res["time"].ToString()));
        uint roleId = uint.Parse (res["roleID"].ToString ());
        uint voiceType = uint.Parse (res["type"].ToString ());
        // The WAV file is deleted before the upload starts, so a failed upload leaves only the AMR
        // file.
        File.Delete(wavFile);
        UploadAmrFileToWeb(amrFile,time, roleId, voiceType);
    }

    /// <summary>
    /// Android message keys are file, roleId, time in milliseconds, and type.
    /// </summary>
    public void AndroidStopRecorder(string message)
    {
        if (string.IsNullOrEmpty(message)){
            return;
        }
        IDictionary res = (IDictionary)MiniJSON.jsonDecode(message);
        if (res == null)
        {
            Debug.LogWarning("Json data returns null. Maybe format error.");
            return;
        }
        
        string amrFile = res["file"].ToString();
        string roleId = res["roleId"].ToString();
        int time = int.Parse(res["time"].ToString());
        uint userid = uint.Parse (roleId);
        // Integer division turns milliseconds into whole seconds: 2500 gives 2, and anything under
        // 1000 gives 0.
        uint intTime = ((uint)time) / 1000;
        uint voiceType = uint.Parse(res["type"].ToString());
        UploadAmrFileToWeb( amrFile, intTime, userid, voiceType);
    }

    /// <summary>
    /// Walks the file frame by frame from a fixed start offset and turns the frame count into whole
    /// seconds.
    /// </summary>
    int GetAMRFileDuration(string fileName)
    {
        long voiceLen = 0;
        // FileShare.ReadWrite lets the file be read while another handle still has it open for
        // writing.
        FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        
        byte[] config = new byte[16] { 
			12, 13, 15, 17, 19, 20, 26, 31, 5, 0, 0, 0, 0, 0, 0, 0
		};
        
        int amrstartpos = 0;
        
        // Scanning begins at byte offset 6.
        amrstartpos += 6;
        long file_len = fs.Length;
        byte[] by = new byte[1];
        int pcounter = 0;
        while (amrstartpos < file_len)
        {
            fs.Seek(amrstartpos, SeekOrigin.Begin);
            if (fs.Read(by, 0, 1) != 1)
            {
                voiceLen = file_len>0? (file_len - 6) / 650 : 0;
                
                // End of file... and thus return the theoretical duration
                fs.Close();
                break;
            }
            
            // Bits 3 to 6 of the frame's first byte give an index from 0 to 15, always within the
            // 16-entry config table. For example, index 7 moves the position by config[7] + 1 = 32
            // bytes.
            byte mode = (byte)((by[0] >> 3) & 0x0F);
            amrstartpos += config[mode] + 1;
            pcounter++;
        }
        // Each frame counts as 20, and integer division by 1000 follows: 250 frames give 5, while
        // 49 frames give 980 / 1000 = 0.
        voiceLen = pcounter * 20/1000;
        fs.Close();
        
        int ret = (int)voiceLen;
        return ret;
    }

    /// <summary>
    /// Builds the upload URL from the stored voice URL, with voiceType as tag and roleId as query
    /// values.
    /// </summary>
    public void UploadAmrFileToWeb(string amrFileName, uint time, uint roleId, uint voiceType)
    {
		string strUploadURL = StoredData.Instance().GetValueByKey(Consts.Store_VoiceUrl) +"/voiceCenter/";
        strUploadURL += string.Format("VoiceOp.php?api={0}&tag={1}&roleId={2}",  "voiceUpload", voiceType, roleId);

        FileInfo fileInfo = null;
        FileStream fileStream = null;

        // A missing file logs a warning and returns with no upload and no message.
        fileInfo = new FileInfo(amrFileName);

        if (null != fileInfo && fileInfo.Exists)
        {
            fileStream = fileInfo.OpenRead();
        }
        else
        {
            Debug.LogWarning("File not got: " + amrFileName);
            return;
        }

        // The whole file is read into memory and the stream is closed before the form is built.
        int length = (int)fileInfo.Length;
        byte[] fileData = new byte[length];
        int bytesRead = fileStream.Read(fileData, 0, length);
        fileStream.Close();

        WWWForm form = new WWWForm();
        // The form field is "file", and the file name is the amrFileName argument as given, which
        // may be a full path.
        form.AddBinaryData("file", fileData, amrFileName);
        WWW www = new WWW(strUploadURL, form);
        // time, roleId and voiceType ride along to the coroutine, which passes them to
        // SendVoiceToServer once the server has named the clip.
        StartCoroutine(UploadFileCo(amrFileName, strUploadURL, time, roleId, voiceType, www));
    }

    /// <summary>
    /// Success requires no transport error, a non-empty body, JSON that decodes, and an ErrCode of
    /// 0. WaitForDeleteAmrFileRequest instead treats 1 as success. A transport error ends the
    /// coroutine with nothing logged.
    /// </summary>
    IEnumerator UploadFileCo(string localFileName, string uploadURL,uint time, uint roleId, uint voiceType, WWW www)
    {
        yield return www;

        Debug.Log("uploadFileCo,"+ localFileName + uploadURL + time);
        string newAmrFile = string.Empty;
        if (www.error == null)
        {
            string wwwStr = www.text;

            if (string.IsNullOrEmpty(wwwStr))
                yield break;

            try
            {
                IDictionary res = (IDictionary)MiniJSON.jsonDecode(wwwStr);
                if (res == null)
                {
                    Debug.LogWarning("Authen failed. Json data returns null. Maybe format error.");
                    yield break;
                }

                int errorCode = int.Parse(res["ErrCode"].ToString());
                string sessionId = string.Empty;
                if (0 != errorCode)
                {
                    Debug.LogWarning("Authen failed. Error code: " + errorCode);
                    yield break;
                }
                // The server's Name replaces the local name for both the file and the message.
                newAmrFile = res["Name"].ToString();
				// The local temp recording is moved to the AV path that DownloadAmrFileFromWeb
				// would write for this name, before the message that announces the name is sent.
				// If the rename throws, the catch below logs it and SendVoiceToServer is skipped.
				ReplaceAmrFileName(newAmrFile);
				SendVoiceToServer(newAmrFile, time, roleId, voiceType);
            }
            catch (Exception e)
            {
                Debug.LogError("Web authenticate failed, exception: " + e.ToString());
            }
        }
    }

    /// <summary>
    /// Sends the voice to server.
    /// </summary>
    /// <param name="voiceName">Voice name.</param>
    /// <param name="time">Time.</param>
    /// <param name="roleId">Role identifier.</param>
    /// <param name="type">Type.</param>
    public void SendVoiceToServer(string voiceName, uint time, uint roleId, uint type)
    {
        // voiceBase carries file, time and type into the Private and Union cases.
        VoiceBase voiceBase = new VoiceBase();
        voiceBase.voiceFile = voiceName;
        voiceBase.voiceTime = time;
        voiceBase.voiceType = type;

        switch (type)
        {
            case (uint)ENChatChannel.Bulliten:
                // A bulletin clip becomes the hero's signature, with the hero name, the clip name
                // and its duration. roleId is not used in this case.
                string name = HeroData.Instance.HeroName;
                GSNetManager.Instance.SendCGChangeSignatureReq(name, voiceName, time);
                break;
            case (uint)ENChatChannel.Private:
                // Asynchronous: voiceBase is passed as the state object, and the chat message is
                // sent later from OnPlayerBaseInfoGotForPrivateChat.
                LocalCacheInfoController.Instance.GetPlayerBaseInfo(roleId, OnPlayerBaseInfoGotForPrivateChat, voiceBase);
                break;
            case (uint)ENChatChannel.Union:
                // The union message is sent at once with empty voiceText and fightType "0",
                // through message type PRIVATE to roleId.
                Hashtable data = new Hashtable();
                data["voiceText"] = string.Empty;
                data["voiceFile"] = string.Empty + voiceBase.voiceFile;
                data["voiceTime"] = string.Empty + voiceBase.voiceTime;
                data["voiceType"] = string.Empty + ((uint)ENChatChannel.Union);
                data["fightType"] = "0";
                string json = MiniJSON.jsonEncode(data);
                ChatDataManager.Instance.SendMsg(protocol.EMessageType.PRIVATE, roleId, string.Empty, null, null, null, json);
                break;
            // Any other channel value sends nothing.
            default:
                break;
        }
    }

    void OnPlayerBaseInfoGotForPrivateChat(PlayerBaseInfo info, object obj)
    {
        // If the role info lookup returns null, nothing is sent and no success animation plays.
        if (null == info)
            return;

        VoiceBase voiceBase = obj as VoiceBase;

        Hashtable data = new Hashtable();
        // voiceText is a language key chosen from the fight type current at the time the callback
        // runs. Fight types not listed fall back to static.voice.pvp.
        FightType fightType = FightController.Instance.fightType;
        switch (fightType)
        {
            case FightType.JoustFight:
                data["voiceText"] = "static.voice.joust";
                break;
            case FightType.Rob:
                data["voiceText"] = "static.voice.rob";
                break;
            case FightType.Revenge:
                data["voiceText"] = "static.voice.revenge";
                break;
            case FightType.WrestSlot:
                data["voiceText"] = "static.voice.wrestSlot";
                break;
            case FightType.CounterAttack:
                data["voiceText"] = "static.voice.counterAttack";
                break;
            case FightType.SwordArena:
                data["voiceText"] = "static.voice.swordArena";
                break;
            default:
                data["voiceText"] = "static.voice.pvp";
                break;
        }

        data["voiceFile"] = string.Empty + voiceBase.voiceFile;
        data["voiceTime"] = string.Empty + voiceBase.voiceTime;
        data["voiceType"] = string.Empty + ((uint)ENChatChannel.Private);
        data["fightType"] = string.Empty + (uint)fightType;
        string json = MiniJSON.jsonEncode(data);
        // The target comes from the looked-up info rather than the roleId passed to
        // SendVoiceToServer. The success animation is played right after the send call.
        ChatDataManager.Instance.SendMsg(protocol.EMessageType.PRIVATE, info.baseInfo.role_id, string.Empty, null, null, null, json);
        GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("static.voice.sendSuccess"));
    }

    /// <summary>
    /// 替换AMR文件名.
    /// </summary>
    /// <param name="voiceName">Voice name.</param>
    void ReplaceAmrFileName(string voiceName)
    {
        // Rejects any server name with separators, "." or "..", so the move target stays directly
        // inside the role's AV folder.
        if (!IsPlainFileName(voiceName))
        {
            Debug.LogWarning("Invalid voice file name: " + voiceName);
            return;
        }

        // The temp recording and its new name share the same per-role AV folder under
        // Utility.GetDataPath().
        string wavPath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) + "/AV/" + Consts.AU_TemporaryFile;
        string amrPath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) + "/AV/"+ voiceName;

        // With no temp file nothing happens. File.Move throws if a file already exists at amrPath.
        if(File.Exists(wavPath))
        {
            File.Move(wavPath, amrPath);
        }
    }
    
    /// <summary>
    /// Downloads the amr file from web.
    /// </summary>
    /// <param name="amrFileName">Amr file name.</param>
    public void DownloadAmrFileFromWeb(string amrFileName, uint type, int retries = 3)
    {
        // The same name check as the upload side. A rejected name requests nothing.
        if (!IsPlainFileName(amrFileName))
        {
            Debug.LogWarning("Invalid voice file name: " + amrFileName);
            return;
        }

        // Creates the per-role AV folder on first download, so the later write has a directory.
        string dataPath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId) + "/AV";
        if (!Directory.Exists(dataPath))
        {
            Directory.CreateDirectory(dataPath);
        }

        string path = dataPath + "/" + amrFileName;
        string strURL = StoredData.Instance().GetValueByKey(Consts.Store_VoiceUrl) + "/voiceCenter/";
        // The query carries the clip name and the channel type as tag.
        strURL += string.Format("VoiceOp.php?api={0}&name={1}&tag={2}", "voiceDownload", amrFileName, type);

        WWW www = new WWW(strURL);
        // The default retries of 3 allows up to four requests: the calls run with 3, 2, 1 and 0,
        // and only the call with 0 stops retrying.
        StartCoroutine(WaitForRequestAmrFile(www, amrFileName, path, type, retries));
    }

    /// <summary>
    /// Accepts only a bare file name. "clip.amr" passes; "../x.amr" fails because Path.GetFileName
    /// returns "x.amr"; "a\b.amr" fails on the explicit backslash check even on runtimes where
    /// backslash is not a separator.
    /// </summary>
    private static bool IsPlainFileName(string name)
    {
        return !string.IsNullOrEmpty(name)
            && name != "." && name != ".."
            && name == Path.GetFileName(name)
            && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
            && name.IndexOf('/') < 0 && name.IndexOf('\\') < 0;
    }
    IEnumerator WaitForRequestAmrFile(WWW www, string amrFile, string path, uint type, int retries)
    {
        yield return www;

        if (null == www)
            yield break;

        if (www.error == null)
        {
            // An HTML page in the reply counts as a failed download, not as clip data. The same
            // request is then started again while retries are left.
            if (www.text.IndexOf("<html>") != -1)
            {
                Debug.LogWarning("Recv html. WWW Text: " + www.text);
                if (retries > 0)
                    DownloadAmrFileFromWeb(amrFile, type, retries - 1);
            }
            else
            {
				WriteAmrFileFromText(www.bytes, path, amrFile, type);
			}

			// This runs after both the HTML branch and a successful write.
			Utility.DebugStr("Receive web file: " + amrFile);
        }
        else if (null != www)
        {
            Debug.LogWarning("WWW url: " + www.url + ". error: " + www.error);
            // A transport error also starts the same download again while retries are left. The
            // voice line or card shown again starts a fresh download.
            if (retries > 0)
                DownloadAmrFileFromWeb(amrFile, type, retries - 1);
        }
    }

    /// <summary>
    /// Writes the amr file from text.
    /// </summary>
    /// <param name="bytes">Bytes.</param>
    /// <param name="file">File.</param>
    public void WriteAmrFileFromText(byte[] bytes, string file, string amrFile, uint voiceType)
    {
        // FileMode.Create truncates any existing file, so the Seek to the end lands at offset 0
        // and the file holds only these bytes.
        FileStream fs = new FileStream(file, FileMode.Create);
        BinaryWriter bw = new BinaryWriter(fs);
        bw.BaseStream.Seek(0, SeekOrigin.End);
        bw.Write(bytes);
        bw.Flush();
        bw.Close();
        fs.Close();

        // Only union clips are deleted from the server after the local copy is written. Clips on
        // other channels stay there.
        if (voiceType == (uint)ENChatChannel.Union)
            DeleteAmrFileFromWeb(amrFile, voiceType);
    }

    /// <summary>
    /// Deletes the amr file from web.
    /// </summary>
    /// <param name="amrFile">Amr file.</param>
    public void DeleteAmrFileFromWeb(string amrFile, uint voiceType)
    {
        // Same base URL and query form as the download, with api voiceDelete.
        string strURL = StoredData.Instance().GetValueByKey(Consts.Store_VoiceUrl) +"/voiceCenter/";
        strURL += string.Format("VoiceOp.php?api={0}&name={1}&tag={2}",  "voiceDelete", amrFile, voiceType);

        WWW www = new WWW(strURL);
        StartCoroutine(WaitForDeleteAmrFileRequest(www));
    }

    /// <summary>
    /// Here an ErrCode of 1 means success, unlike the upload check, which wants 0. Failures are
    /// only logged.
    /// </summary>
    public IEnumerator WaitForDeleteAmrFileRequest(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            string wwwStr = www.text;
            Debug.Log("[Voice web return] Converting to json: " + wwwStr);

            if (string.IsNullOrEmpty(wwwStr))
                yield break;

            try
            {
                IDictionary res = (IDictionary)MiniJSON.jsonDecode(wwwStr);
                if (res == null)
                {
                    Debug.LogWarning("Authen failed. Json data returns null. Maybe format error.");
                    yield break;
                }

                int errorCode = int.Parse(res["ErrCode"].ToString());
                if (1 != errorCode)
                {
                    Debug.LogWarning("Authen failed. Error code: " + errorCode);
                    yield break;
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Web authenticate failed, exception: " + e.ToString());
            }
        }
        else
        {
            Debug.LogWarning("WWW Error: " + www.error);
        }
    }
    #endregion



    /// <summary>
    /// Does the same as OnGotoBackground: ends the TalkingData session when the manager exists.
    /// </summary>
    public void GoToHouTai(string message)
    {
        if (null != TalkingDataManager.Instance)
        {
            TalkingDataManager.Instance.CallOnEnd();
        }
    }

    /// <summary>
    /// Restarts the TalkingData session with CallOnStart, the counterpart of GoToHouTai.
    /// </summary>
    public void ComeBackFormHouTai(string message)
    {
        if (null != TalkingDataManager.Instance)
        {
            TalkingDataManager.Instance.CallOnStart();
        }
    }
}
