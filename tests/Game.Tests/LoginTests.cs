using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using LocalServer;
using UnityEngine;
using Xunit;

// Jobs A1–A9: the start and login path, from Entrance to the game scene, against the stand-in
// servers started in process on free ports. Screens are prefabs that are not here, so each test
// does below its screen what the screen's button does and reads the state that the acks change.
[Collection("Engine")]
public class LoginTests : GameSession
{
	[Fact]
	public void A1_A2_ServerListIsParsedAndAServerChosen()
	{
		BootToServerList(true);

		// the start button: the last server, else the recommended one
		DistrictSetting setting = ServerManager.Instance().GetRecommendedDistrictSetting();
		ServerManager.Instance().ConnectOneServer(setting.index);

		Assert.Equal("127.0.0.1", ServerManager.Instance().ServerIP);
		Assert.Equal(tcpPort, ServerManager.Instance().ServerPort);
		Assert.Equal(Http("/auth/"), StoredData.Instance().GetValueByKey(Consts.Store_WebAuthenUrl));
		Assert.Equal(setting.serverID.ToString(), PlayerPrefs.GetString("lastLoginID"));
	}

	[Fact]
	public void A3_WebLoginThenCGLoginReqGetsTheSessionAndTheRoleList()
	{
		BootToServerList(true);
		ConnectAndLogin();

		Assert.False(string.IsNullOrEmpty(INetManager.m_ReConnectSessionId));
		Assert.Equal("Tester", StoredData.Instance().RoleList[0].nick);
	}

	[Fact]
	public void A3_RefusedPlatformSignInResetsTheLogin()
	{
		BootToServerList(true);
		Connect();

		// the 91 platform's sign-in callback; platform sign-in is refused here
		NdInterface.Instance().OnNdLoginSuccess("{\"loggerType\":1,\"uin\":\"91\",\"nickName\":\"n\",\"checkSum\":\"c\",\"sessionId\":\"s\"}");

		Assert.True(RunUntil(() => !CSocket.Instance.IsConnect()), "connection reset");
		Assert.Equal(string.Empty, INetManager.m_ReConnectSessionId);
	}

	[Fact]
	public void A7_RoleCreatedInTheRoleSceneIsChosenAndLoaded()
	{
		BootToServerList(false);
		ConnectAndLogin();
		Assert.True(RunUntil(() => RLSNetManaget.Instance != null), "no role: the role scene opens");

		// the create button of the role scene: nick, gender and job of the portrait
		RLSNetManaget.Instance.SendCGCreateRoleReq("Newcomer", 2, 3);
		EnterGameScene();

		Assert.Equal(1u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId));
	}

	[Fact]
	public void A6_A8_ChosenRoleEntersTheGameSceneWithTimeAndRoleData()
	{
		BootToServerList(true);
		ConnectAndLogin();
		EnterGameScene();

		Assert.Equal(1u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId));
		Assert.InRange((long)LocalServerTimeManager.Instance.GetNowTime(), DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60);
	}

	[Fact]
	public void A9_DroppedConnectionReconnectsWithTheReloginSession()
	{
		BootToServerList(true);
		ConnectAndLogin();
		EnterGameScene();
		string session = INetManager.m_ReConnectSessionId;
		HeroData loaded = HeroData.Instance;

		server.DropClients();
		Assert.True(RunUntil(() => !CSocket.Instance.IsConnect()), "drop seen");
		PlayerLoop.RunFrames(5);
		// the reconnect dialog's button, once the drop has reached the game scene
		GSNetManager.Instance.gameObject.SendMessage("ManualReconnect", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => INetManager.m_ReConnectSessionId != session && CSocket.Instance.IsConnect()), "relogin answered");
		Assert.True(RunUntil(() => HeroData.Instance != loaded && HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId) == 1u), "role data loaded again");
	}
}
