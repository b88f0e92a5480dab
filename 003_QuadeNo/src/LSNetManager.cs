/*
 * Network handler for the login scene. Awake makes this object the singleton and CSocket's
 * handler, starts platform SDKs by client type along with the NetDriver that pumps the socket, and
 * maps login, role-list and choose-role acks to handlers. A successful login stores the relogin
 * session and asks for the role list. A single role is chosen automatically, otherwise the role
 * scene loads, and a successful choose loads the game scene asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;
using data;

public class LSNetManager : INetManager
{
    private static LSNetManager m_instance = null;

    private string account = string.Empty;
    private string password = string.Empty;

    public static LSNetManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                UnityEngine.Debug.LogError("LSNetManager has not init");
            }
            return m_instance;
        }
    }

    /// <summary>
    /// A second instance returns early, so it registers no dealers and does not take over CSocket's
    /// handler. OnDestroy clears m_instance so a later login scene can register again.
    /// </summary>
    void Awake()
    {
        if (m_instance != null)
        {
            return;
        }

        m_instance = this;

        if(Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS)
        {
            PPInit.Instance();
        }
        if(Consts.CLIENTTYPE == EClientType.ClientType_UC_Android )
        {
            UCInit.Instance();
        }
        // Creating NetDriver starts its Update loop, which calls CSocket.Run every few frames.
        NetDriver.Instance();
        //Initialize net managers
        NdInterface.Instance();

        //register protocol processers
        PacketDealer d;

        d = new PacketDealer(_ProccessGCLoginAck);
        Instance.AllDealers.Add("protocol.GCLoginAck", d);

        d = new PacketDealer(_ProccessGCGetRoleListAck);
        Instance.AllDealers.Add("protocol.GCGetRoleListAck", d);

        d = new PacketDealer(_ProccessGCChooseRoleAck);
        Instance.AllDealers.Add("protocol.GCChooseRoleAck", d);

        // The empty handlers below are registered so these notifications are recognized, because
        // DealPacket logs an error for any name missing from AllDealers.
        d = new PacketDealer(_ProccessGCSyncInstanceDailyResetNtf);
        Instance.AllDealers.Add("protocol.GCSyncInstanceDailyResetNtf", d);


        d = new PacketDealer(_ProccessGCSyncPropNtf);
        Instance.AllDealers.Add("protocol.GCSyncPropNtf", d);

        d = new PacketDealer(_ProccessGCGCDailyTargetNtf);
        Instance.AllDealers.Add("protocol.GCGCDailyTargetNtf", d);

        d = new PacketDealer(_ProccessGCDailyTargetNtf);
        Instance.AllDealers.Add("protocol.GCDailyTargetNtf", d);

        // Becoming CSocket's handler is the last step, after every dealer is registered.
        CSocket.Instance.NetHandler = this;
    }

    void Start()
    {
        Debug.Log("Start login scene.");
        TalkingDataManager.Instance.Init();
    }

    void OnDestroy()
    {
        m_instance = null;
    }

    // GetRoleList =============================================send===
    public void SendCGGetRoleListReq()
    {
        protocol.CGGetRoleListReq _req = new protocol.CGGetRoleListReq();
        SendData("protocol.CGGetRoleListReq", _req);
    }

    // ChooseRole ==============================================send===
    public void SendCGChooseRoleReq(uint roleid)
    {
        protocol.CGChooseRoleReq _req = new protocol.CGChooseRoleReq();
        _req.role_id = roleid;
     	  _req.device = NativeInterface.GetDeviceUDID_Wrapper();
     
        SendData("protocol.CGChooseRoleReq", _req);
    }

    //GCLoginAck ==============================================got===
    private void _ProccessGCLoginAck(object data)
    {
        protocol.GCLoginAck ack = (protocol.GCLoginAck)data;

        if (ack.err_code == 0)
        {
            // The session id goes into the static field shared with the role scene's handler,
            // which sends it in its relogin request.
            INetManager.m_ReConnectSessionId = ack.relogin_session;
            ChatDataManager.ClearInstance();

            // For this client type, ack.data is decoded as JSON and its guid field is stored under
            // Store_KY_Uid.
            if (Consts.CLIENTTYPE == EClientType.ClientType_I4)
            {
                System.Collections.IDictionary data_node = (System.Collections.IDictionary)MiniJSON.jsonDecode(ack.data);
                StoredData.Instance().StoreKeyValue(Consts.Store_KY_Uid, data_node["guid"].ToString());
            }
            SendCGGetRoleListReq();
            if (LoginSceneController.Instance)
            {
                LoginSceneController.Instance.ResetStateToInitState();
            }
        }
        else
        {
            Debug.Log("login failed and errorid is : " + ack.err_code.ToString());
            ErrorCodeController.Instance.ShowError(ack.err_code);
            LoginSceneController.Instance.ResetState();
        }

    }

    //GetRoleListAck =============================================got===
    private void _ProccessGCGetRoleListAck(object obj)
    {
        protocol.GCGetRoleListAck ack = (protocol.GCGetRoleListAck)obj;
        // StoredData.RoleList keeps this list for the role scene, where an empty list marks a role
        // created in that scene.
        StoredData.Instance().RoleList = ack.valid_roles;
        // Exactly one role is chosen without showing the role scene. Zero or several roles load
        // the role scene, where a role is created or picked.
        if (ack.valid_roles.Count == 1)
        {
            foreach (protocol.PBLoginRoleListItemTransfer condata in ack.valid_roles)
            {
                Debug.Log("roleid : " + condata.role_id + " gender : " + condata.gender + " nick : " + condata.nick + " level : " + condata.level + " icon : " + condata.icon);
            }
            Debug.Log("Choose role: " + ack.valid_roles[0].role_id);
            
            SendCGChooseRoleReq(ack.valid_roles[0].role_id);
        }
        else
        {
            Application.LoadLevel(Consts.SCENE_ROLE);
        }

    }

    //ChooseRoleAck =============================================got===
    private void _ProccessGCChooseRoleAck(object obj)
    {
        GCChooseRoleAck ack = (GCChooseRoleAck)obj;
        if (ack.err_code == 0)
        {
            // Loading is shown before the scene starts loading, and asyncOp keeps the operation in
            // a field.
            BlockManager.Instance().ShowLoading();
            StartCoroutine(EnterGameScene());
        }
        else
        {
            Debug.LogWarning("chose role failed and errorid is :" + ack.err_code);
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }

    }
    private AsyncOperation asyncOp;
    IEnumerator EnterGameScene()
    {
        asyncOp = Application.LoadLevelAsync(Consts.SCENE_GAME);
        yield return asyncOp;
    }

    //PrcessGCGCDailyTargetNtf =============================================got===
    private void _ProccessGCGCDailyTargetNtf(object obj)
    {
    }


    //PrcessGCSyncPropNtf =============================================got===
    private void _ProccessGCSyncPropNtf(object obj)
    {
    }


    //GCDailyTargetNtf =============================================got===
    private void _ProccessGCDailyTargetNtf(object obj)
    {
    }
   
    //GCSyncInstanceDailyResetNtf =============================================got===	 
    private void _ProccessGCSyncInstanceDailyResetNtf(object obj)
    {
    }

    public override bool PreDealPacket(string sMsgName, object Data)
    {
        return true;
    }

    #region State Changed
    public override void OnConnect()
    {
        Debug.Log("Connect server successfully.");
        BlockManager.Instance().Unblock();
        // A connection moves the login scene's state machine on through SwitchState.
        LoginSceneController.Instance.SwitchState();
    }
    public override void OnDisconnect()
    {
        Debug.LogWarning("Connection closed");
        BlockManager.Instance().Unblock();
        // Unblocks and lets the login scene handle the drop for its current state. No reconnect is
        // tried here.
        LoginSceneController.Instance.DealWithNowStateOnReset();
    }
    public override void OnError(int errorCode)
    {
        Debug.LogWarning("Connection error: " + errorCode);
        BlockManager.Instance().Unblock();

        // The OK button calls ConnectFailded on this object by name, which unblocks again. The
        // login scene state is reset right away, without waiting for the button.
        NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("static.connectFail.title"), LanguageManager.Instance.GetTextById("static.connectFail.content"), NativeInterface.DIALOG_TYPE_OK, gameObject.name, "ConnectFailded", string.Empty, string.Empty);

        LoginSceneController.Instance.ResetState();
    }

    private void ConnectFailded()
    {
        BlockManager.Instance().Unblock();
    }
    #endregion
}
