/// <summary>
/// Constants shared by the scripts: scene names, prefab paths, stored-data keys.
/// </summary>
public class Consts
{
	public const string SCENE_LOGIN = "Login";							//登录场景
	public const string SCENE_ROLE = "Role";							//选角色场景
	public const string SCENE_GAME = "Game";							//游戏场景

	// build
	public const EClientType CLIENTTYPE = EClientType.CT_TEST;			//渠道
	public const string CURRENT_VERSION = "1.0.0";						//编辑器里显示的版本号

	// files under the data path
	public const string ConfigPath = "Config/";							//配置目录
	public const string ServerFile = "serverlist.txt";					//服务器列表缓存
	public const string AU_TemporaryFile = "temp.amr";					//录音临时文件

	// prefab folders and prefabs
	public const string LoginPrefabPath = "Prefabs/Login/";
	public const string RolePrefabPath = "Prefabs/Role/";
	public const string GamePrefabPath = "Prefabs/Game/";
	public const string LG_01Login = "LG_01Login";
	public const string LG_02Servers = "LG_02Servers";
	public const string LG_03ServerBtn = "LG_03ServerBtn";
	public const string LG_04Account = "LG_04Account";
	public const string LG_05LoadMapAni = "LG_05LoadMapAni";
	public const string RL_01CreateRole = "RL_01CreateRole";
	public const string RL_02RoleList = "RL_02RoleList";
	public const string RL_03OneRole = "RL_03OneRole";
	public const string Ani001_ChengGong = "Ani001_ChengGong";
	public const string Ani019_KaiChang_CG01 = "Ani019_KaiChang_CG01";
	public const string Ani019_KaiChang_CG02 = "Ani019_KaiChang_CG02";
	public const string GM_011QiYu_07WrestSlotPanel = "GM_011QiYu_07WrestSlotPanel";
	public const string GM_015lunjian_lszg = "GM_015lunjian_lszg";
	public const string GM_027ChouJiang = "GM_027ChouJiang";
	public const string GM_030DiZiZhanShi = "GM_030DiZiZhanShi";
	public const string GM_041ZuiHouYiJi_Modal = "GM_041ZuiHouYiJi_Modal";
	public const string GM_058DaXiaXiangZhu = "GM_058DaXiaXiangZhu";
	public const string GM_065DengLuGongGao = "GM_065DengLuGongGao";
	public const string GM_Ani018_FB_TiLi = "GM_Ani018_FB_TiLi";

	// animations and audio
	public const string AnimName_01DaiJi = "01DaiJi";					//待机
	public const string AnimName_04JueJi = "04JueJi";					//绝技
	public const string AudioPath = "Audio/";
	public const string Audio_Login = "Login";
	public const string Audio_Ani = "Ani/";

	// PlayerPrefs keys of the platform accounts
	public const string ND91_ACCOUNT = "ND91_ACCOUNT";
	public const string PP_ACCOUNT = "PP_ACCOUNT";
	public const string TB_ACCOUNT = "TB_ACCOUNT";
	public const string KY_ACCOUNT = "KY_ACCOUNT";
	public const string UC_ACCOUNT = "UC_ACCOUNT";
	public const string UMI_ACCOUNT = "UMI_ACCOUNT";
	public const string OPPO_ACCOUNT = "OPPO_ACCOUNT";
	public const string ELMERO_ACCOUNT = "ELMERO_ACCOUNT";

	// StoredData keys
	public const string Store_PlatformType = "Store_PlatformType";
	public const string Store_TestPlatformId = "Store_TestPlatformId";
	public const string Store_91_Uin = "Store_91_Uin";
	public const string Store_91_CheckSum = "Store_91_CheckSum";
	public const string Store_PP_Uid = "Store_PP_Uid";
	public const string Store_TB_Uid = "Store_TB_Uid";
	public const string Store_RK_Uid = "Store_RK_Uid";
	public const string Store_AppStore_Uid = "Store_AppStore_Uid";
	public const string Store_KY_Uid = "Store_KY_Uid";
	public const string Store_UC_Uin = "Store_UC_Uin";
	public const string Store_UMI_Uin = "Store_UMI_Uin";
	public const string Store_OPPO_Uin = "Store_OPPO_Uin";
	public const string Store_GFan_Uid = "Store_GFan_Uid";
	public const string Store_DJ_Uin = "Store_DJ_Uin";
	public const string Store_QQ_OPEN_ID = "Store_QQ_OPEN_ID";
	public const string Store_NickName = "Store_NickName";
	public const string Store_CanPush = "Store_CanPush";
	public const string Store_DeviceToken = "Store_DeviceToken";
	public const string Store_GotProductInfo = "Store_GotProductInfo";
	public const string Store_ClientConfigUrl = "Store_ClientConfigUrl";
	public const string Store_WebAuthenUrl = "Store_WebAuthenUrl";
	public const string Store_UploadImageUrl = "Store_UploadImageUrl";
	public const string Store_CreateOrderUrl = "Store_CreateOrderUrl";
	public const string Store_PayOrderUrl = "Store_PayOrderUrl";
	public const string Store_FeedbackUrl = "Store_FeedbackUrl";
	public const string Store_AssetBundleUrl = "Store_AssetBundleUrl";
	public const string Store_VoiceUrl = "Store_VoiceUrl";

	// UC session check, on this machine
	public const string LOGIN_SID_CHECK = "http://127.0.0.1:18080/uc/check?";

	// local pushes: tag of the offline reminder and the days after which it is sent
	public const int PUSH_TAG_OFFLINE = 1;
	public static readonly int[] PUSH_SUBTAG_OFFLINE_DAYS = { 1, 3, 7 };

	// one push tag from a push kind and its sub tag
	public static int GetTruePushTag(int tag, int subTag)
	{
		return tag * 1000 + subTag;
	}

	// sprite of the server list's icon for a ServerType name
	public static string GetServerIconName(string serverType)
	{
		return "icon_" + serverType;
	}

	// config and texts
	public const string Language = "ch";								//当前语言, a name in Resources/language
	public const uint PERCENT_BASE = 10000;							//百分比基数: 10000 = 100%
	public const int MAX_SKILL_SLOT_NUM = 4;							//侠客技能槽上限
	public const string WULIN_ANECDOTES = "WULIN_ANECDOTES";			//PlayerPrefs: anecdotes read
	public const string ActionForceColor = "[00c0ff]";					//体力
	public const string AuthenticAirColor = "[40ff40]";				//真气
	public const string GoldColor = "[ffd700]";							//元宝
	public const string CoinColor = "[ffffff]";							//银两

	// fights and dungeons
	public const string SkillPrefabPath = "Prefabs/Skill/";
	public const string AnimName_02PaoBu = "02PaoBu";					//跑步
	public const string AnimName_07SiWang = "07SiWang";					//死亡
	public const string GM_03Fight = "GM_03Fight";						//战斗场景
	public const string GM_03Fight_StartAnim = "GM_03Fight_StartAnim";
	public const string GM_03Fight_CS_CD = "GM_03Fight_CS_CD";
	public const string GM_03Fight_CSSkillName = "GM_03Fight_CSSkillName";
	public const string GM_03Fight_ComposeInnerStartFightAnim = "GM_03Fight_ComposeInnerStartFightAnim";
	public const string GM_03Fight_ComposeInnerPowerStartAnim = "GM_03Fight_ComposeInnerPowerStartAnim";
	public const string GM_03Fight_SkillName = "GM_03Fight_SkillName";
	public const string GM_03Fight_SkillNameLeft = "GM_03Fight_SkillNameLeft";
	public const string GM_03Fight_SkillNameRight = "GM_03Fight_SkillNameRight";
	public const string GM_03Fight_TuoWei = "GM_03Fight_TuoWei";
	public const string GM_03Fight_JoustPropUp = "GM_03Fight_JoustPropUp";
	public const string GM_03Fight_Ani17 = "GM_03Fight_Ani17";
	public const string GM_03Fight_ValuateWinAnim = "GM_03Fight_ValuateWinAnim";
	public const string GM_03Fight_ValuateLoseAnim = "GM_03Fight_ValuateLoseAnim";
	public const string GM_03Fight_ValuateStar = "GM_03Fight_ValuateStar";
	public const string GM_03FightValuate = "GM_03FightValuate";		//战斗结算
	public const string GM_03FightValuate_Res = "GM_03FightValuate_Res";
	public const string GM_03Fight_JoustModal = "GM_03Fight_JoustModal";
	public const string GM_03Fight_MeetExpert = "GM_03Fight_MeetExpert";
	public const string GM_03Fight_MeetMysteriousStore = "GM_03Fight_MeetMysteriousStore";
	public const string Ani013_DiZiShengJi = "Ani013_DiZiShengJi";
	public const string RS_HuiChen = "RS_HuiChen";
	public const string RS_AttackedAnim = "RS_AttackedAnim";
	public const string RS_ComposeSceneAnim = "RS_ComposeSceneAnim";
	public const string RS_ComposeSkillAni = "RS_ComposeSkillAni";
	public const string RS_ComposeHeroAnim = "RS_ComposeHeroAnim";
	public const string GM_005DiZi = "GM_005DiZi";						//弟子
	public const string GM_009ZhenFa = "GM_009ZhenFa";					//阵法
	public const string GM_FB_Res = "GM_FB_Res";
	public const string GM_018NextFB = "GM_018NextFB";
	public const string GM_SaoDangSet = "GM_SaoDangSet";				//扫荡设置
	public const string GM_SaoDang = "GM_SaoDang";						//扫荡
	public const string GM_SaoDangRes01 = "GM_SaoDangRes01";
	public const string TreasureBoxAtlasPath = "Atlas/TreasureBox";
	public const string LockedMonsterSpriteName = "LockedMonster";
	public const string GM_011QiYu = "GM_011QiYu";						//奇遇
	public const string GM_054Record_Ani = "GM_054Record_Ani";			//录音
	public const string GM_063KaiFuLibao_Res = "GM_063KaiFuLibao_Res";
	public const uint INVALID_WARRIORPOSITION = 100;					//不在阵上的侠客位置 (阵位 0-8)
	// color of an item name by its quality: white, green, blue, purple, gold
	public static readonly System.Collections.Generic.Dictionary<data.EItemQuality, string> ItemQualityColorStr = new System.Collections.Generic.Dictionary<data.EItemQuality, string>()
	{
		{ data.EItemQuality.EIQ_WHITE, "[ffffff]" },
		{ data.EItemQuality.EIQ_GREEN, "[40ff40]" },
		{ data.EItemQuality.EIQ_BLUE, "[00c0ff]" },
		{ data.EItemQuality.EIQ_PINK, "[ff40ff]" },
		{ (data.EItemQuality)4, "[ffd700]" },
	};
}
