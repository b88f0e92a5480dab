/*
 * Network handler for the role-selection scene. On connect it sends a relogin request carrying the
 * session saved at login. A successful relogin ack stores the new session and asks for the role
 * list, and the list size decides whether to show the list, choose the single role, or leave
 * creation to the scene. Create and choose acks lead into CGChooseRoleReq and then either the game
 * scene or, for a role made in this scene, a role-data load followed by the first cut-scene. A
 * disconnect clears the relogin guard and reconnects right away.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;
using data;


public class RLSNetManaget : INetManager
{
    private static RLSNetManaget m_instance = null;

    public static RLSNetManaget Instance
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
    /// As in the login handler, only the first instance registers dealers and becomes CSocket's
    /// handler.
    /// </summary>
    void Awake()
    {
        if (m_instance != null)
        {
            return;
        }

        m_instance = this;

        PacketDealer d;

        d = new PacketDealer(_ProccessGCGetRoleListAck);
        Instance.AllDealers.Add("protocol.GCGetRoleListAck", d);

        d = new PacketDealer(_ProccessGCCreateRoleAck);
        Instance.AllDealers.Add("protocol.GCCreateRoleAck", d);

        d = new PacketDealer(_ProccessGCChooseRoleAck);
        Instance.AllDealers.Add("protocol.GCChooseRoleAck", d);

        d = new PacketDealer(_ProccessGCLoadRoleDataAck);
        Instance.AllDealers.Add("protocol.GCLoadRoleDataAck", d);

        d = new PacketDealer(_ProccessGCReloginAck);
        Instance.AllDealers.Add("protocol.GCReloginAck", d);

        d = new PacketDealer(_ProccessGCSyncPropNtf);
        Instance.AllDealers.Add("protocol.GCSyncPropNtf", d);

        d = new PacketDealer(_ProccessGCSyncChangeMapCoordinateNtf);
        Instance.AllDealers.Add("protocol.GCSyncChangeMapCoordinateNtf", d);

        d = new PacketDealer(_ProccessGCSyncInstanceDailyResetNtf);
        Instance.AllDealers.Add("protocol.GCSyncInstanceDailyResetNtf", d);


        d = new PacketDealer(_ProccessGCGCDailyTargetNtf);
        Instance.AllDealers.Add("protocol.GCGCDailyTargetNtf", d);

        // From here CSocket's handler is this object, replacing whichever manager set it before.
        CSocket.Instance.NetHandler = this;
    }

    void Start()
    {
    }

    void Update()
    {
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

    // CreateRole ==============================================send===
    public void SendCGCreateRoleReq(string nick, uint gender, uint role)
    {
        protocol.CGCreateRoleReq _req = new protocol.CGCreateRoleReq();
        _req.nick = nick;
        _req.gender = gender;
        _req.role = role;
        SendData("protocol.CGCreateRoleReq", _req);
    }

    // ChooseRole ==============================================send===
    public void SendCGChooseRoleReq(uint roleid)
    {
        protocol.CGChooseRoleReq _req = new protocol.CGChooseRoleReq();
        _req.role_id = roleid;
        _req.device = NativeInterface.GetDeviceUDID_Wrapper();
        SendData("protocol.CGChooseRoleReq", _req);
    }

    // LoadRoleData ==============================================send===
    public void SendCGLoadRoleDataReq()
    {
        protocol.CGLoadRoleDataReq _req = new protocol.CGLoadRoleDataReq();
        SendData("protocol.CGLoadRoleDataReq", _req);
    }
    
    // RoleReLogin ==============================================send===
    private bool m_IsReLogined = false;
    /// <summary>
    /// Only one relogin is sent until the ack or a disconnect clears m_IsReLogined, so repeated
    /// connects send one request.
    /// </summary>
    public void SendCGReloginReq()
    {
        if (m_IsReLogined)
        {
            return;
        }
        m_IsReLogined = true;

        protocol.CGReloginReq _req = new protocol.CGReloginReq();
        // The client type enum is sent as its numeric value.
        _req.client = (uint)Consts.CLIENTTYPE;
        // UInt32.Parse throws a FormatException if the stored platform type is not a decimal
        // number.
        UInt32 _uint32 = UInt32.Parse(StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
        _req.platform = _uint32;
        _req.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_TestPlatformId).ToString();
        // The session comes from the static field written by the login ack or by the previous
        // relogin ack.
        _req.relogin_session = INetManager.m_ReConnectSessionId;
        SendData("protocol.CGReloginReq", _req);
    }
    
	//GCGCDailyTargetNtf =============================================got===
	private void _ProccessGCGCDailyTargetNtf(object obj)
	{
	}

    //GetRoleListAck =============================================got===
    private List<protocol.PBLoginRoleListItemTransfer> m_rolelist;
    private void _ProccessGCGetRoleListAck(object obj)
    {
        protocol.GCGetRoleListAck ack = (protocol.GCGetRoleListAck)obj;
        // Unlike the login handler, this handler keeps the list in m_rolelist and does not update
        // StoredData.RoleList.
        m_rolelist = ack.valid_roles;
        // Several roles are shown for the player to pick, exactly one is chosen automatically, and
        // an empty list only logs and sends an analytics event, leaving creation to the scene.
        if (ack.valid_roles.Count > 1)
        {
            foreach (protocol.PBLoginRoleListItemTransfer condata in m_rolelist)
            {
                Debug.Log("roleid : " + condata.role_id + " gender : " + condata.gender + " nick : " + condata.nick + " level : " + condata.level + " icon : " + condata.icon+"Job : "+ condata.job);
            }
            if (RoleSceneController.Instance != null)
            {
                RoleSceneController.Instance.ShowRoleList(m_rolelist);
            }
        }
        else if (ack.valid_roles.Count == 1)
        {
            foreach (protocol.PBLoginRoleListItemTransfer condata in m_rolelist)
            {
                Debug.Log("roleid : " + condata.role_id + " gender : " + condata.gender + " nick : " + condata.nick + " level : " + condata.level + " icon : " + condata.icon);
            }

            Debug.Log("Choose role: " + m_rolelist[0].role_id);
            
            SendCGChooseRoleReq(m_rolelist[0].role_id);
        }
        else
        {
            Debug.Log("no role in role list, should create");
            if (RoleSceneController.Instance != null)
            {
                NativeInterface.UMengEvent_Wrapper("event_create_Animation");
            }
        }
    }

    //CreateRoleAck =============================================got===
    private void _ProccessGCCreateRoleAck(object obj)
    {
        protocol.GCCreateRoleAck ack = (protocol.GCCreateRoleAck)obj;
        if (ack.err_code == 0)
        {
            Debug.Log("create role succeed and roleid is :" + ack.role_id);
            // A created role is chosen straight away with its new id.
            SendCGChooseRoleReq(ack.role_id);
        }
        else
        {
            Debug.LogWarning("create role failed and errorid is :" + ack.err_code);
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
    }

    //ChooseRoleAck =============================================got===
    private void _ProccessGCChooseRoleAck(object obj)
    {
        protocol.GCChooseRoleAck ack = (protocol.GCChooseRoleAck)obj;
        // StoredData.RoleList was filled by the login scene's role-list ack, so an empty list
        // means the account had no role before this scene. Example: on a new account the login
        // list has 0 roles, so the role scene loads. The player creates a role, the create ack
        // chooses it, and this branch loads role data instead of entering the game.
        if (ack.err_code == 0 && StoredData.Instance().RoleList.Count == 0)
        {
            // A role created here loads its data here first, for the opening cut-scenes.
            SendCGLoadRoleDataReq();
        }
        else if (ack.err_code == 0)
        {
            BlockManager.Instance().ShowLoading();
            StartCoroutine(EnterGameScene());
        }
        else
        {
            Debug.LogWarning("chose role failed and errorid is :" + ack.err_code);
            ErrorCodeController.Instance.ShowError(ack.err_code);
            // A failed choose goes back to the login scene after the error is shown.
            Application.LoadLevel(Consts.SCENE_LOGIN);
        }
    }
    private AsyncOperation asyncOp;
    IEnumerator EnterGameScene()
    {
        asyncOp = Application.LoadLevelAsync(Consts.SCENE_GAME);
        yield return asyncOp;
    }

    //LoadRoleDataAck =============================================got===
    private void _ProccessGCLoadRoleDataAck(object obj)
    {
        protocol.GCLoadRoleDataAck ack = (protocol.GCLoadRoleDataAck)obj;

        // An ack without a role does nothing, so the cut-scene is not played.
        if (ack.role == null)
        {
            return;
        }

        if (ack.role.formation_positions != null)
        {
            // Formation and properties are each applied only when present, and the cut-scene plays
            // either way.
            HeroData.Instance.SetFormation(ack.role.formation_positions);
        }

        if(ack.role.properties != null)
        {
            HeroData.Instance.SetAllPropersTransfer(ack.role.properties);
        }

        RoleSceneController.Instance.Play1stCG();

    }

    //Relogin =============================================got===
    private void _ProccessGCReloginAck(object obj)
    {
        protocol.GCReloginAck ack = (protocol.GCReloginAck)obj;
        // On failure m_IsReLogined stays set and the scene goes back to login.
        if (ack.err_code != 0)
        {
            Debug.LogError("_ProccessGCReloginAck failed with errorcode : " + ack.err_code.ToString());
            ErrorCodeController.Instance.ShowError(ack.err_code);

            Application.LoadLevel(Consts.SCENE_LOGIN);
            return;
        }

        // The new session replaces the old one before the role list is requested. The guard is
        // cleared last, so a later connect can relogin again.
        INetManager.m_ReConnectSessionId = ack.relogin_session;
        SendCGGetRoleListReq();
        m_IsReLogined = false;
    }

    //GCSkyWarriorCardSlotSizeChangeNtf =============================================got===
    private void _ProccessGCSkyWarriorCardSlotSizeChangeNtf(object obj)
    {
    }

    //PrcessGCSyncPropNtf =============================================got===
    private void _ProccessGCSyncPropNtf(object obj)
    {
    }

    //GCSyncChangeMapCoordinateNtf =============================================got===	 
    private void _ProccessGCSyncChangeMapCoordinateNtf(object obj)
    {
    }

    //GCSyncInstanceDailyResetNtf =============================================got===	 
    private void _ProccessGCSyncInstanceDailyResetNtf(object obj)
    {
    }

    #region State Changed
    /// <summary>
    /// Every message is passed to its dealer without filtering.
    /// </summary>
    public override bool PreDealPacket(string sMsgName, object Data)
    {
        return true;
    }

    public override void OnConnect()
    {
        // Each connect goes through SendCGReloginReq, whose guard drops the call while a relogin
        // is pending.
        SendCGReloginReq();
    }

    public override void OnDisconnect()
    {
        Debug.LogError("disconnect on role select scene");
        // Clearing the guard before reconnecting lets the next OnConnect send a new relogin. No
        // dialog is shown in this scene.
        m_IsReLogined = false;
        CSocket.Instance.Reconnect();
    }

    public override void OnError(int errorCode)
    {
        Debug.LogError("Error occurred: " + errorCode);
    }
    #endregion
}
