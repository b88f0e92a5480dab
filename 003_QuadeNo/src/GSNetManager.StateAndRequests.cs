/*
 * Builds and sends the game server's client requests, and runs a small state machine for
 * reconnecting. Each Send method fills one protocol message from its arguments and hands it to
 * SendData under the message's full type name. Reconnecting is a chain: SendCGReloginReq moves
 * nowState from GSState_Disconnect to GSState_SentRelogin. Each acknowledgement handler then
 * advances the state one step and sends the next request, going from relogin to role list, role
 * choice and role data load. PreDealPacket reads the same nowState to decide which incoming
 * message names may go on to their handlers, so the order of states and requests must stay in
 * step.
 */
using UnityEngine;
using System.Collections.Generic;

using data;
using protocol;

/// <summary>
/// 发送数据请在这里填加
/// 处理数据请在Do...(**obj)中直接处理或与MainScene联接调用
/// </summary>
public partial class GSNetManager: INetManager
{
	// 状态机
	enum GSState
	{
		GSState_Disconnect,		// 已经断线
		GSState_SentRelogin,	// 已经发送重连请求
		GSState_ReloginSuccess,	// 重连成功
		GSState_GotRoleList,	// 已经拿到角色列表
		GSState_RoleChoosed,	// 已经选择角色列表
		GSState_GotRoleData,	// 已经拿到角色数据
		GSState_SyncTime		// 已经同步时间
	};
	/// <summary>
	/// Starts as GSState_Disconnect, the enum's first member, because an enum field defaults to
	/// zero. SendCGReloginReq and the three acknowledgement handlers below each move it forward
	/// only from the one state they expect.
	/// </summary>
	GSState nowState;
	
	void Start()
	{
		// entering the game scene: the server time first, then the role data
		SendData("protocol.CGSyncTimeReq", new CGSyncTimeReq(), false);
		SendCGLoadRoleDataReq();
	}
	
	void Update()
	{
	}

	/// <summary>
	/// 请求角色列表
	/// </summary>
	public void SendCGGetRoleListReq()
	{
		// Sent by _ProccessGCReloginAck as the second step of the reconnect chain; the reply is
		// handled by _ProccessGCGetRoleListAck.
		protocol.CGGetRoleListReq msgFn = new protocol.CGGetRoleListReq();
		SendData("protocol.CGGetRoleListReq", msgFn, false);
	}

	/// <summary>
	/// 选择角色
	/// </summary>
	public void SendCGChooseRoleReq(uint roleid)
	{
		protocol.CGChooseRoleReq msgFn = new protocol.CGChooseRoleReq();
		msgFn.role_id = roleid;
		// The device field here carries the UDID, while the relogin request fills its own device
		// field from GetDeviceType_Wrapper instead.
		msgFn.device = NativeInterface.GetDeviceUDID_Wrapper();
		SendData("protocol.CGChooseRoleReq", msgFn, false);
	}

	/// <summary>
	/// 加载角色数据开始游戏
	/// </summary>
	public void SendCGLoadRoleDataReq()
	{
		// Sent from Start and again as the last step of the reconnect chain in
		// _ProccessGCChooseRoleAck.
		protocol.CGLoadRoleDataReq msgFn = new protocol.CGLoadRoleDataReq();
		SendData("protocol.CGLoadRoleDataReq", msgFn, false);
	}
	
	public void SendCGReloginReq()
	{
		// A relogin may be sent only from GSState_Disconnect. Any other state logs a warning and
		// sends nothing, so a second call made while the first is still waiting in
		// GSState_SentRelogin is dropped.
		if (nowState == GSState.GSState_Disconnect) nowState = GSState.GSState_SentRelogin;
		else
		{
			Debug.LogWarning("Now state error: " + nowState);
			return;
		}
		
		protocol.CGReloginReq msgFn = new protocol.CGReloginReq();
		msgFn.client = (uint)Consts.CLIENTTYPE;
		// The stored platform type is kept as text and parsed with uint.Parse, which throws if the
		// stored value is not a number. The parsed value chooses which stored account id goes into
		// platform_id.
		msgFn.platform = uint.Parse(StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
		// Each case reads a different stored key for that platform's user id. A platform matching
		// no case falls to default and leaves platform_id unset.
		switch (msgFn.platform) 
		{
			case (uint)EPlatform.Test: 
			{
				msgFn.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_TestPlatformId).ToString();
				break;
			}
			
			case (uint)EPlatform.ND91:
			{
				msgFn.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_91_Uin).ToString();
				break;
			}

			case (uint)EPlatform.PP:
			{
				msgFn.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_PP_Uid).ToString();	
				break;
			}

			case (uint)EPlatform.TB:
			{
				msgFn.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_TB_Uid).ToString();
				break;
			}
				
			case (uint)EPlatform.RK:
			{
				msgFn.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_RK_Uid).ToString();
				break;
			}
				
			case (uint)EPlatform.AppStore:
			{
				msgFn.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_AppStore_Uid).ToString();
				break;
			}
			
			case (uint)EPlatform.KY:
			{
				msgFn.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_KY_Uid).ToString();
				break;
			}

			case (uint)EPlatform.UC:
			{
				msgFn.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_UC_Uin).ToString();
				break;
			}

			case (uint)EPlatform.UMI:
			{
				msgFn.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_UMI_Uin).ToString();
				break;
			}

			case (uint)EPlatform.OPPO:
			{
				msgFn.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_OPPO_Uin).ToString();
				break;
			}

			default:
				break;
		}
		// Sends the session id held in INetManager.m_ReConnectSessionId; _ProccessGCReloginAck
		// replaces it with the server's new one on each successful reply.
		msgFn.relogin_session = INetManager.m_ReConnectSessionId;
		msgFn.device = NativeInterface.GetDeviceType_Wrapper();
		msgFn.mac = NativeInterface.GetMacAddr_Wrapper();
		msgFn.imei = NativeInterface.GetIMEI_Wrapper();
		msgFn.imsi = NativeInterface.GetIMSI_Wrapper();
		msgFn.tc = NativeInterface.GetTC_Wrapper();
		msgFn.network = NativeInterface.GetNetWork_Wrapper();
		SendData("protocol.CGReloginReq", msgFn, false);
	}
	
	public void SendCGInstallEquipReq(uint warriorId, data.PBUniqueId id)
	{
		protocol.CGInstallEquipReq msgFn = new protocol.CGInstallEquipReq();
		msgFn.warrior = warriorId;
		msgFn.id = id;
		SendData("protocol.CGInstallEquipReq", msgFn, false);
	}
	
	public void SendCGUninstallEquipReq(uint warriodId, data.PBUniqueId id)
	{
		protocol.CGUninstallEquipReq msgFn = new protocol.CGUninstallEquipReq();
		msgFn.warrior = warriodId;
		msgFn.id = id;
		SendData("protocol.CGUninstallEquipReq", msgFn, false);
	}
	
	public void SendCGInstallSkillReq(uint warriorId, uint pos, data.PBUniqueId id)
	{
		protocol.CGInstallSkillReq msgFn = new protocol.CGInstallSkillReq();
		msgFn.warrior = warriorId;
		msgFn.id = id;
		msgFn.pos = pos;
		SendData("protocol.CGInstallSkillReq", msgFn, false);
	}
	
	public void SendCGUninstallSkillReq(uint warriorId, data.PBUniqueId id)
	{
		protocol.CGUninstallSkillReq msgFn = new protocol.CGUninstallSkillReq();
		msgFn.warrior = warriorId;
		msgFn.id = id;
		SendData("protocol.CGUninstallSkillReq", msgFn, false);
	}
	
	public void SendCGUpgradeEquipReq(data.PBUniqueId id)
	{
		protocol.CGUpgradeEquipReq msgFn = new protocol.CGUpgradeEquipReq();
		msgFn.id = id;
		SendData("protocol.CGUpgradeEquipReq", msgFn, false);
	}
	
	public void SendCGUpgradeSkillReq(data.PBUniqueId id, List<data.PBUniqueId> swallows)
	{
		protocol.CGUpgradeSkillReq msgFn = new protocol.CGUpgradeSkillReq();
		msgFn.id = id;
		// Copies each id into swallow_skills in order. An empty list sends no swallowed skills,
		// and a null list throws before anything is sent.
		for (int i = 0; i < swallows.Count; ++i)
		{
			msgFn.swallow_skills.Add(swallows[i]);
		}
		SendData("protocol.CGUpgradeSkillReq", msgFn, false);
	}

	public void SendCGGetDungeonGiftReq(uint dungeonMapId, uint dungeonType, uint idx)
	{
		protocol.CGMapFightStarGiftReq msgFn = new CGMapFightStarGiftReq();
		// Packs three values into one id by decimal place: map 12, type 2, index 3 gives 12*10000
		// + 2*100 + 3 = 120203. The three fields stay apart only while idx and dungeonType are
		// below 100.
		msgFn.gift_id = dungeonMapId * 10000 + dungeonType * 100 + idx;
		SendData("protocol.CGMapFightStarGiftReq", msgFn, true);
	}

	public void SendCGInstanceAdventureReq(uint id)
	{
		protocol.CGInstanceAdventureReq msgFn = new CGInstanceAdventureReq();
		msgFn.id = id;
		SendData("protocol.CGInstanceAdventureReq", msgFn, false);
	}

	public void SendCGInstanceMonsterReq(uint dungeonType, uint id)
	{
		protocol.CGInstanceMonsterReq msgFn = new CGInstanceMonsterReq();
		msgFn.instance_type = dungeonType;
		msgFn.id = id;
		SendData("protocol.CGInstanceMonsterReq", msgFn, true);
	}

	public void SendCGInstanceMonsterMopUpReq(uint id, uint dungeonType)
	{
		protocol.CGInstanceMonsterMopUpReq msgFn = new CGInstanceMonsterMopUpReq();
		msgFn.instance_type = dungeonType;
		msgFn.id = id;
		SendData("protocol.CGInstanceMonsterMopUpReq", msgFn, false);
	}

	public void SendCGClearInstanceAdventureCDReq(uint id)
	{
		protocol.CGClearInstanceAdventureCDReq msgFn = new CGClearInstanceAdventureCDReq();
		msgFn.id = id;
		SendData("protocol.CGClearInstanceAdventureCDReq", msgFn, false);
	}

	public void SendCGRoleJoustReq(bool allOut)
	{
		CGRoleJoustReq req = new CGRoleJoustReq();
		req.add_attack_rate = allOut;
		Instance.SendData("protocol.CGRoleJoustReq", req, false);
	}

	public void SendCGRoleCounterAttackReq(data.PBHero hero)
	{
		CGRoleCounterAttackReq req = new CGRoleCounterAttackReq();
		req.hero = hero;
		Instance.SendData("protocol.CGRoleCounterAttackReq", req, false);
	}

	public void SendCGRobListReq(uint templateId)
	{
		CGRobListReq msgFn = new CGRobListReq();
		msgFn.template_id = templateId;
		SendData("protocol.CGRobListReq", msgFn, true);
	}

	public void SendCGRobReq(uint templateId, data.PBHero hero)
	{
		CGRobReq msgFn = new CGRobReq();
		msgFn.template_id = templateId;
		msgFn.hero = hero;
		SendData("protocol.CGRobReq", msgFn, false);
	}

	public void SendCGFragmentComposeReq(uint flag, uint type)
	{
		CGFragmentComposeReq msgFn = new CGFragmentComposeReq();
		msgFn.equality_id = flag;
		msgFn.type = type;
		SendData("protocol.CGFragmentComposeReq", msgFn, false);
	}

	public void SendCGSetGameSettingReq(uint id, uint int_val, string str_val)
	{
		CGSetGameSettingReq req = new CGSetGameSettingReq();
		req.id = id;
		req.int_val = int_val;
		req.str_val = str_val;	
		SendData("protocol.CGSetGameSettingReq", req, false);
	}

	public void SendCGDelGameSettingReq(uint id)
	{
		CGDelGameSettingReq req = new CGDelGameSettingReq();
		req.id = id;
		SendData("protocol.CGDelGameSettingReq", req, false);
	}

	public void SendCGEquipSwallowReq(data.PBUniqueId id, List<data.PBUniqueId> swallowEquips)
	{
		protocol.CGEquipSwallowReq msgFn = new protocol.CGEquipSwallowReq();
		msgFn.id = id;
		// Same copying as in SendCGUpgradeSkillReq, here into swallow_equips; an empty list sends
		// none.
		for (int i = 0; i < swallowEquips.Count; ++i)
		{
			msgFn.swallow_equips.Add(swallowEquips[i]);
		}
		SendData("protocol.CGEquipSwallowReq", msgFn, false);
	}

	public void SendCGGemInlayReq(data.PBUniqueId id, uint idx, uint gemId)
	{
		protocol.CGGemInlayReq msgFn = new protocol.CGGemInlayReq();
		msgFn.id = id;
		msgFn.index = idx;
		msgFn.gem_id = gemId;
		SendData("protocol.CGGemInlayReq", msgFn, false);
	}

	public void SendCGGemUnInlayReq(data.PBUniqueId id, uint idx)
	{
		protocol.CGGemUnInlayReq msgFn = new protocol.CGGemUnInlayReq();
		msgFn.id = id;
		msgFn.index = idx;
		SendData("protocol.CGGemUnInlayReq", msgFn, false);
	}

	public void SendCGUseItemReq(uint templateId, uint num)
	{
		CGUseItemReq msgFn = new CGUseItemReq();
		msgFn.template_id = templateId;
		msgFn.num = num;
		SendData("protocol.CGUseItemReq", msgFn, false);
	}

	public void SendCGPeekMailGiftReq()
	{
		CGPeekMailGiftReq msgFn = new CGPeekMailGiftReq();
		SendData("protocol.CGPeekMailGiftReq", msgFn, false);
	}
	
	public void SendCGGetMailGiftReq(uint id)
	{
		CGGetMailGiftReq msgFn = new CGGetMailGiftReq();
		msgFn.id = id;
		SendData("protocol.CGGetMailGiftReq", msgFn, false);
	}

	public void SendCGLoadOfflineMessageReq()
	{
		CGLoadOfflineMessageReq msgFn = new CGLoadOfflineMessageReq();
		// Called before LastTimeStamp and LastSequence are read, so the timestamp and sequence
		// sent are the ones in place after that call.
		ChatDataManager.Instance.ReselectLastMsg();
		msgFn.timestamp = ChatDataManager.Instance.LastTimeStamp;
		msgFn.seq = ChatDataManager.Instance.LastSequence;
		SendData("protocol.CGLoadOfflineMessageReq", msgFn, false);
	}

	/// <summary>
	/// 获取游戏对应账号的充值等级配置列表
	/// </summary>
	private void SendCGGetStoreConfigReq()
	{
		protocol.CGGetStoreConfigReq msgFn = new protocol.CGGetStoreConfigReq();
		// Called with two arguments, unlike most senders here, which pass false explicitly as the
		// third.
		Instance.SendData("protocol.CGGetStoreConfigReq", msgFn);
	}

	/// <summary>
	/// 游戏图标发生了变化，通知服务器
	/// </summary>
	private void SendCGSysIconShowReq(ESysIconType type)
	{
		protocol.CGSysIconShowReq msgFn = new protocol.CGSysIconShowReq();
		// The enum value is sent as its underlying number.
		msgFn.id = (uint)type;
		Instance.SendData("protocol.CGSysIconShowReq", msgFn);
	}

	//NPC购物
	public void SendCGNpcShopInfoReq(uint type)
	{
		CGNpcShopInfoReq req = new CGNpcShopInfoReq();
		req.type = type;
		SendData("protocol.CGNpcShopInfoReq", req, false);
	}

	//刷新NPC购物
	public void SendCGRefreshNpcShopReq(uint type)
	{
		CGRefreshNpcShopReq req = new CGRefreshNpcShopReq();
		req.type = type;
		SendData("protocol.CGRefreshNpcShopReq", req, false);
	}


	//购买NPC商店物品
	public void SendCGBuyNpcShopReq(uint type, uint index, uint num)
	{
		CGBuyNpcShopReq req = new CGBuyNpcShopReq();
		req.type = type;
		req.index = index;
		req.num = num;
		SendData("protocol.CGBuyNpcShopReq", req, false);
	}

	//刷新BloodFight地图
	public void SendCGBloodFightInfoRefreshReq()
	{
		CGBloodFightInfoRefreshReq req = new CGBloodFightInfoRefreshReq();
		SendData("protocol.CGBloodFightInfoRefreshReq", req, false);
	}

	//请求挑战路口
	public void SendCGBloodFightChooseMonsterReq(uint id)
	{
		CGBloodFightChooseMonsterReq req = new CGBloodFightChooseMonsterReq();
		req.index = id;
		SendData("protocol.CGBloodFightChooseMonsterReq", req, false);
	}

	//请求开启buff
	public void SendCGBloodFightChooseBuffReq(uint id)
	{
		CGBloodFightChooseBuffReq req = new CGBloodFightChooseBuffReq();
		req.index = id;
		SendData("protocol.CGBloodFightChooseBuffReq", req, false);
	}

	//请求开启宝箱
	public void SendCGBloodFightChooseTreasureReq()
	{
		CGBloodFightChooseTreasureReq req = new CGBloodFightChooseTreasureReq();
		SendData("protocol.CGBloodFightChooseTreasureReq", req, false);
	}

	//获取排行列表
	public void SendCGGetBloodFightRankReq(uint id)
	{
		CGGetBloodFightRankReq req = new CGGetBloodFightRankReq();
		req.type = id;
		SendData("protocol.CGGetBloodFightRankReq", req, false);
	}

	//血战扫荡
	public void SendCGBloodFightMopUpReq()
	{
		CGBloodFightMopUpReq req = new CGBloodFightMopUpReq();
		SendData("protocol.CGBloodFightMopUpReq", req, false);
	}
	
	//武将招募
	public void SendCGSoulRecuitReq(uint id)
	{
		CGSoulRecuitReq req = new CGSoulRecuitReq();
		req.template_id = id;
		SendData("protocol.CGSoulRecuitReq", req, false);
	}
	
	//武将升级
	public void SendCGStarUpgradeReq(uint id)
	{
		CGStarUpgradeReq req = new CGStarUpgradeReq();
		req.template_id = id;
		SendData("protocol.CGStarUpgradeReq", req, false);
	}

	//改变个性签名
	public void SendCGChangeSignatureReq(string signText, string signVoice, uint voiceTime)
	{
		CGChangeSignatureReq req = new CGChangeSignatureReq();
		req.text_signature = signText;
		req.voice_signature = signVoice;
		req.voice_signature_length = voiceTime;
		SendData("protocol.CGChangeSignatureReq", req, false);
	}

	//请求神兵抽奖信息
	public void SendCGGambleRaffleReq()
	{
		CGGambleRaffleReq req = new CGGambleRaffleReq();
		SendData("protocol.CGGambleRaffleReq", req, false);
	}

	//请求神兵抽奖
	public void SendCGGambleRaffleGoReq(uint pos)
	{
		CGGambleRaffleGoReq req = new CGGambleRaffleGoReq();
		req.show_pos = pos;
		SendData("protocol.CGGambleRaffleGoReq", req, false);
	}

	//请求神兵抽奖刷新
	public void SendCGGambleRaffleRefreshReq()
	{
		CGGambleRaffleRefreshReq req = new CGGambleRaffleRefreshReq();
		SendData("protocol.CGGambleRaffleRefreshReq", req, false);
	}

	//请求世界神兵信息
	public void SendCGWorldGambleRaffleInfoReq()
	{
		CGWorldGambleRaffleInfoReq req = new CGWorldGambleRaffleInfoReq();
		SendData("protocol.CGWorldGambleRaffleInfoReq", req, false);
	}

	public void SendCGGetRechargeOptionListReq()
	{
		protocol.CGGetRechargeOptionListReq msgFn = new protocol.CGGetRechargeOptionListReq();
		Instance.SendData("protocol.CGGetRechargeOptionListReq", msgFn, false);
	}

	public void SendCGDeviceTokenChangeReq(string deviceToken)
	{
		protocol.CGDeviceTokenChangeReq msgFn = new protocol.CGDeviceTokenChangeReq();
		msgFn.device_token = deviceToken;
		SendData("protocol.CGDeviceTokenChangeReq", msgFn, false);
	}

	#region 墨子神器，小妖怪

	public void SendCGChangeMapReq(uint mapid, Vector2 pos, uint type = 0)
	{
		CGChangeMapReq req = new CGChangeMapReq();
		req.map = mapid;
		// Positions are sent as whole hundredths: x = 3.456 becomes 345.6 and is truncated to 345
		// by the uint cast.
		req.x = (uint)(pos.x * 100);
		req.y = (uint)(pos.y * 100);
		// A type of 0 reads the stored role variable and sends it unchanged. Any other type is
		// first written to that variable and then sent, so a later call with 0 reuses it.
		if(type == 0)//进入地图不改变上次状态
			type = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERV_Babylon_Insert_HistoryFirstPart);
		else
			HeroData.Instance.ChangeRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERV_Babylon_Insert_HistoryFirstPart, type);
		req.map_param = type;
		SendData("protocol.CGChangeMapReq", req, false);
	}
	
	//小弟
	public void SendCGSlaveDataReq()
	{
		CGSlaveDataReq msgFn = new CGSlaveDataReq();
		Instance.SendData("protocol.CGSlaveDataReq", msgFn);
	}
	
	public void SendCGWorldBossRewardInfoReq(uint id)
	{
		CGWorldBossRewardInfoReq msgFn = new CGWorldBossRewardInfoReq();
		msgFn.id = id;
		SendData("protocol.CGWorldBossRewardInfoReq", msgFn, false);
	}
	
	public void SendCGWorldBossInfosReq()
	{
		CGWorldBossInfosReq msgFn = new CGWorldBossInfosReq();
		SendData("protocol.CGWorldBossInfosReq", msgFn, false);
	}
	
	public void SendCGWorldBossAttakInfosReq()
	{
		CGWorldBossAttakInfosReq msgFn = new CGWorldBossAttakInfosReq();
		SendData("protocol.CGWorldBossAttakInfosReq", msgFn, false);
	}
	
	public void SendCGWorldBossAttackReq()
	{
		CGWorldBossAttackReq msgFn = new CGWorldBossAttackReq();
		SendData("protocol.CGWorldBossAttackReq", msgFn, false);
	}
	
	public void SendCGWorldBossReviveReq()
	{
		CGWorldBossReviveReq msgFn = new CGWorldBossReviveReq();
		SendData("protocol.CGWorldBossReviveReq", msgFn, false);
	}

	public void SendCGWorldBossAddAttackReq()
	{
		CGWorldBossAddAttackReq msgFn = new CGWorldBossAddAttackReq();
		SendData("protocol.CGWorldBossAddAttackReq", msgFn, false);
	}
	
	public void SendCGGetWorldBossRoleInfoReq()
	{
		CGGetWorldBossRoleInfoReq msgFn = new CGGetWorldBossRoleInfoReq();
		SendData("protocol.CGGetWorldBossRoleInfoReq", msgFn, false);
	}
	
	//小妖怪
	public void SendCGUseScapegoatBabyReq()
	{
		CGUseScapegoatBabyReq msgFn = new CGUseScapegoatBabyReq();
		SendData("protocol.CGUseScapegoatBabyReq", msgFn);
	}
	
	public void SendCGUnuseScapegoatBabyReq()
	{
		CGUnuseScapegoatBabyReq msgFn = new CGUnuseScapegoatBabyReq();
		SendData("protocol.CGUnuseScapegoatBabyReq", msgFn);
	}
	
	public void SendCGSetFightWarriorReq(uint newPos, uint templateId)
	{
		CGSetFightWarriorReq msgFn = new CGSetFightWarriorReq();
		msgFn.pos = newPos;
		msgFn.template_id = templateId;
		Instance.SendData("protocol.CGSetFightWarriorReq", msgFn);
	}
	
	public void SendCGSetFiveElementWarriorReq(uint newPos, uint templateId)
	{
		CGSetFiveElementWarriorReq msgFn = new CGSetFiveElementWarriorReq();
		msgFn.pos = newPos;
		msgFn.template_id = templateId;
		Instance.SendData("protocol.CGSetFiveElementWarriorReq", msgFn);
	}

	public void SendCGScapegoatBabyStateChgReq(uint state)
	{
		CGScapegoatBabyStateChgReq msgFn = new CGScapegoatBabyStateChgReq();
		msgFn.state = state;
		Instance.SendData("protocol.CGScapegoatBabyStateChgReq", msgFn);
	}

	public void SendCGWorldBossAttackRolesReq(uint id)
	{
		CGWorldBossAttackRolesReq msgFn = new CGWorldBossAttackRolesReq();
		msgFn.id = id;
		SendData("protocol.CGWorldBossAttackRolesReq", msgFn, false);
	}
	
	#endregion

	#region 每日活动
	//点击以获取相应的整点奖励
	public void SendCGGetTimingRewardReq(uint type)
	{
		protocol.CGGetTimingRewardReq msgFn = new protocol.CGGetTimingRewardReq();
		msgFn.type = type;
		SendData("protocol.CGGetTimingRewardReq", msgFn, false);
	}
	
	//签到
	public void SendCGSignInReq()
	{
		protocol.CGSignInReq msgFn = new protocol.CGSignInReq();
		SendData("protocol.CGSignInReq", msgFn, true);
	}
	
	//领取在线奖励
	public void SendCGOnlineRewardReq()
	{
		protocol.CGOnlineRewardReq msgFn = new protocol.CGOnlineRewardReq();
		SendData("protocol.CGOnlineRewardReq", msgFn, false);
	}
	#endregion
	
	/// <summary>
	/// 如果返回false， 表示主消息处理函数可以拦截接下来的处理
	/// </summary>
	public override bool PreDealPacket(string sMsgName, object Data)
	{
		// Each state admits only the reply that the reconnect chain is waiting for. For example,
		// in GSState_SentRelogin a GCReloginAck passes, while a GCGetRoleListAck falls through to
		// the warning and is refused.
		if (nowState == GSState.GSState_Disconnect) 
		{
			if (sMsgName == "protocol.GCSyncTimeAck") 
			{
				return true;
			}
		}
		else if (nowState == GSState.GSState_SyncTime)
		{
			// GCLoadRoleDataAck is admitted both here and in GSState_RoleChoosed.
			if (sMsgName == "protocol.GCLoadRoleDataAck")
			{
				return true;
			}
		}
		else if (nowState == GSState.GSState_GotRoleData)
		{
			// Once the state is GSState_GotRoleData, no message is filtered at all.
			return true;
		}
		else if (nowState == GSState.GSState_SentRelogin)
		{
			if (sMsgName == "protocol.GCReloginAck") return true;
		}
		else if (nowState == GSState.GSState_ReloginSuccess)
		{
			if (sMsgName == "protocol.GCGetRoleListAck")
			{
				return true;
			}
		}
		else if (nowState == GSState.GSState_GotRoleList)
		{
			if (sMsgName == "protocol.GCChooseRoleAck")
			{
				return true;
			}
		}
		else if (nowState == GSState.GSState_RoleChoosed)
		{
			if (sMsgName == "protocol.GCLoadRoleDataAck")
			{
				return true;
			}
		}

		// Reached by every message that the current state does not admit; returning false lets the
		// caller stop the message here.
		Debug.LogWarning("Receive msg: " + sMsgName + " when state is: " + nowState + ". Ignore!!!");
		return false;
	}

	///
	/// 收到服务器回应
	///
	private void _ProccessGCReloginAck(object obj)
	{
		protocol.GCReloginAck reloginAckFn = (protocol.GCReloginAck)obj;

		// On a nonzero err_code, the state stays GSState_SentRelogin and the session id is not
		// replaced. The dialog names this object and ConfirmLoadLoginScene for its OK button.
		if (reloginAckFn.err_code != 0)
		{
			Debug.LogError("_ProccessGCReloginAck failed with errorcode : " + reloginAckFn.err_code);
			NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("static.reconnectFail.title"), 
				LanguageManager.Instance.GetTextById("static.reconnectFail.content"), 
				NativeInterface.DIALOG_TYPE_OK,
				gameObject.name, "ConfirmLoadLoginScene", string.Empty, string.Empty);
			return;
		}
		
		//保存服务器的最新的sessionid
		INetManager.m_ReConnectSessionId = reloginAckFn.relogin_session;

		// The session id has already been saved above, even when this state check then fails and
		// returns.
		if (nowState == GSState.GSState_SentRelogin) nowState = GSState.GSState_ReloginSuccess;
		else
		{
			Debug.LogWarning("Now state error: " + nowState);
			return;
		}

		// Continues the chain; _ProccessGCGetRoleListAck takes over when the list arrives.
		SendCGGetRoleListReq();

		//一个世界boss的特殊需求，如果自己战斗失败了，如果起来以后继续战斗，要重新拿一次消息才能战斗
		if (FightController.Instance != null)
		{
			FightController.Instance.ResetFightController();
		}

		//如果断线后后面还有发送的这里不能少
		ReSendDataInHelp();
	}

	private void ConfirmLoadLoginScene()
	{
		// Called from the failed-relogin dialog above; it only hands over to
		// UIHelper.LogOutHandleEvents.
		UIHelper.LogOutHandleEvents();
	}

	///
	/// 收到服务器回应
	///
	private void _ProccessGCGetRoleListAck(object obj)
	{
		// Advances only from GSState_ReloginSuccess. The reply's contents are not read, since the
		// role to choose comes from the stored ERIV_RoleId.
		if (nowState == GSState.GSState_ReloginSuccess) nowState = GSState.GSState_GotRoleList;
		else
		{
			Debug.LogWarning("Now state error: " + nowState);
			return;
		}
		
		// 进入选择的角色
		SendCGChooseRoleReq(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_RoleId));
	}

	private void _ProccessGCChangeNameAck(object Data)
	{
		//改变用户
		protocol.GCChangeNameAck msgFn = (protocol.GCChangeNameAck)Data;
		// On success, the new name is stored in HeroData first, then each view that may show it is
		// refreshed. Each view is checked for null, so views that are not open are skipped.
		if (msgFn.err_code != 0)
		{
			ErrorCodeController.Instance.ShowError(msgFn.err_code);
		}
		else
		{
			HeroData.Instance.HeroName = msgFn.name;
			if (PersonalPropertySubProperty.Instance != null)
			{
				PersonalPropertySubProperty.Instance.RefreshSpec();
			}

			if (MainMenu.Instance != null)
			{
				MainMenu.Instance.Refresh();
			}

			if (MapController.Instance != null
				&& MapController.Instance.NowMapHero != null)
			{
				MapController.Instance.NowMapHero.OnRecvNickIsChanged();
			}
			
			if (BagManager.Instance.CurrentBagShowController != null)
			{
				BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
			}
		}
	}
	
	
	private void _ProcessGCChangeIconAck(object Data)
	{
		//改变用户
		protocol.GCChangeIconAck msgFn = (protocol.GCChangeIconAck)Data;
		if (msgFn.err_code != 0)
		{
			ErrorCodeController.Instance.ShowError(msgFn.err_code);
		}
		else
		{
			// Closes the modal dialog on the GS_UI_MODULE layer before storing the new icon.
			GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
			// The new url is stored as not yet checked. HeroIcon itself changes only when
			// GCChangeIconStatusAck is handled in _ProcessGCChangeIconStatusAck below.
			HeroData.Instance.HeroNotCheckedIcon = msgFn.icon_url;
			if (PersonalPropertySubProperty.Instance != null)
			{
				PersonalPropertySubProperty.Instance.RefreshSpec();
			}
			
			if (BagManager.Instance.CurrentBagShowController != null)
			{
				BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
			}
		}
	}
	
	private void _ProcessGCChangeIconStatusAck(object Data)
	{
		//改变用户
		protocol.GCChangeIconStatusAck msgFn = (protocol.GCChangeIconStatusAck)Data;
		if (msgFn.err_code != 0)
		{
			ErrorCodeController.Instance.ShowError(msgFn.err_code);
		}
		else
		{
			// Promotes the url into HeroIcon and clears the pending one set by
			// _ProcessGCChangeIconAck, so only one of the two holds it.
			HeroData.Instance.HeroIcon = msgFn.icon_url;
			HeroData.Instance.HeroNotCheckedIcon = string.Empty;
			if (MainMenu.Instance != null)
			{
				MainMenu.Instance.OnIconChange();
			}
		}
	}
	
	///
	/// 收到服务器回应
	///
	private void _ProccessGCChooseRoleAck(object obj)
	{
		// The state moves to GSState_RoleChoosed before err_code is checked. After an error it
		// stays there, and PreDealPacket then admits only GCLoadRoleDataAck.
		if (nowState == GSState.GSState_GotRoleList) nowState = GSState.GSState_RoleChoosed;
		else
		{
			Debug.LogWarning("Now state error: " + nowState);
			return;
		}
		protocol.GCChooseRoleAck msgFn = (protocol.GCChooseRoleAck)obj;
		if (msgFn.err_code != 0)
		{
			Debug.LogWarning("_ProccessGCChooseRoleAck failed with errorcode : " + msgFn.err_code);
			ErrorCodeController.Instance.ShowError(msgFn.err_code);
			return;
		}
		// 进入主界面
		SendCGLoadRoleDataReq();
		// Unblock runs only on success, because the error path returns before reaching it.
		BlockManager.Instance().Unblock();
	}
}
