/// <summary>
/// Constants shared by the scripts: scene names, prefab paths, stored-data keys.
/// </summary>
public class Consts
{
	/// <summary>
	/// The scene names are const strings, so each caller gets a copy of the value when it compiles.
	/// A changed value takes effect only in code rebuilt against this class.
	/// </summary>
	public const string SCENE_LOGIN = "Login";							//登录场景
	public const string SCENE_ROLE = "Role";							//选角色场景
	public const string SCENE_GAME = "Game";							//游戏场景

	// build
	public const data.EClientType CLIENTTYPE = data.EClientType.ClientType_Test;			//渠道
	/// <summary>
	/// The version is plain text, so comparing two versions compares characters, not numbers. Under
	/// ordinal comparison "1.10.0" sorts before "1.9.0".
	/// </summary>
	public const string CURRENT_VERSION = "1.0.0";						//编辑器里显示的版本号

	// files under the data path
	public const string ConfigPath = "Config/";							//配置目录
	/// <summary>
	/// Folder constants end in a slash and file constants have none, so plain concatenation joins
	/// them: ConfigPath + ServerFile gives "Config/serverlist.txt".
	/// </summary>
	public const string ServerFile = "serverlist.txt";					//服务器列表缓存
	/// <summary>
	/// This is one fixed file name, so only one temporary recording can exist under it at a time.
	/// </summary>
	public const string AU_TemporaryFile = "temp.amr";					//录音临时文件

	// prefab folders and prefabs
	public const string LoginPrefabPath = "Prefabs/Login/";
	/// <summary>
	/// Each folder constant ends in a slash for the same reason: RolePrefabPath + RL_02RoleList
	/// gives "Prefabs/Role/RL_02RoleList".
	/// </summary>
	public const string RolePrefabPath = "Prefabs/Role/";
	public const string GamePrefabPath = "Prefabs/Game/";
	/// <summary>
	/// Each prefab constant holds a bare name whose value repeats its identifier, and one of the
	/// three folder constants goes in front of it. That is why none of these values contains a
	/// slash, and a typo in the value, not in the name, is what makes a lookup miss.
	/// </summary>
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
	/// <summary>
	/// Animation state values drop the AnimName_ prefix and start with a two-digit number:
	/// AnimName_04JueJi is just "04JueJi", and it must match the state name exactly.
	/// </summary>
	public const string AnimName_04JueJi = "04JueJi";					//绝技
	/// <summary>
	/// AudioPath and Audio_Ani both end in a slash, so AudioPath + Audio_Ani gives "Audio/Ani/",
	/// ready for a clip name. AudioPath + Audio_Login gives the whole path "Audio/Login".
	/// </summary>
	public const string AudioPath = "Audio/";
	public const string Audio_Login = "Login";
	public const string Audio_Ani = "Ani/";

	// PlayerPrefs keys of the platform accounts
	public const string ND91_ACCOUNT = "ND91_ACCOUNT";
	/// <summary>
	/// Each account key's value is the same text as its name. If two keys shared one value, two
	/// platforms would read and write the same PlayerPrefs entry.
	/// </summary>
	public const string PP_ACCOUNT = "PP_ACCOUNT";
	public const string TB_ACCOUNT = "TB_ACCOUNT";
	public const string KY_ACCOUNT = "KY_ACCOUNT";
	public const string UC_ACCOUNT = "UC_ACCOUNT";
	public const string UMI_ACCOUNT = "UMI_ACCOUNT";
	public const string OPPO_ACCOUNT = "OPPO_ACCOUNT";
	public const string ELMERO_ACCOUNT = "ELMERO_ACCOUNT";

	// StoredData keys
	public const string Store_PlatformType = "Store_PlatformType";
	/// <summary>
	/// The StoredData keys follow the same rule: each value is unique and equal to its name.
	/// Changing a value leaves whatever was saved under the old text unread.
	/// </summary>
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
	/// <summary>
	/// These keys only name where an address is kept. The addresses themselves are not held in this
	/// class.
	/// </summary>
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
	/// <summary>
	/// The offline reminder's sub tags are 1, 3 and 7, and with PUSH_TAG_OFFLINE they become 1001,
	/// 1003 and 1007 through GetTruePushTag. readonly fixes only the array reference; its three
	/// elements are one shared array that any reader could overwrite.
	/// </summary>
	public static readonly int[] PUSH_SUBTAG_OFFLINE_DAYS = { 1, 3, 7 };

	// one push tag from a push kind and its sub tag
	public static int GetTruePushTag(int tag, int subTag)
	{
		// The kind goes into the thousands and the sub tag into the units. For example, (1, 7)
		// gives 1007. Tags stay distinct only while subTag is 0 to 999: (1, 1000) gives 2000, the
		// same as (2, 0). A tag above 2147482 overflows int and, unchecked, wraps to a negative
		// value.
		return tag * 1000 + subTag;
	}

	// sprite of the server list's icon for a ServerType name
	public static string GetServerIconName(string serverType)
	{
		// The type name is appended as given, so "A" becomes "icon_A". C# concatenation treats
		// null as empty, so a null serverType yields just "icon_".
		return "icon_" + serverType;
	}

	// config and texts
	public const string Language = "ch";								//当前语言, a name in Resources/language
	/// <summary>
	/// Rates are integers over this base. A rate of 2500 is 25%, and value * rate / PERCENT_BASE
	/// turns 800 into 200. Because the base is uint, an int operand mixed with it is promoted to
	/// long in C#.
	/// </summary>
	public const uint PERCENT_BASE = 10000;							//百分比基数: 10000 = 100%
	public const int MAX_SKILL_SLOT_NUM = 4;							//侠客技能槽上限
	public const string WULIN_ANECDOTES = "WULIN_ANECDOTES";			//PlayerPrefs: anecdotes read
	/// <summary>
	/// Each color is a six-digit hex RGB value in square brackets. Some are reused: GoldColor has
	/// the same value as the gold quality color, AuthenticAirColor the green one, ActionForceColor
	/// the blue one, and CoinColor the white one.
	/// </summary>
	public const string ActionForceColor = "[00c0ff]";					//体力
	public const string AuthenticAirColor = "[40ff40]";				//真气
	public const string GoldColor = "[ffd700]";							//元宝
	public const string CoinColor = "[ffffff]";							//银两

	// fights and dungeons
	public const string SkillPrefabPath = "Prefabs/Skill/";
	/// <summary>
	/// These fight animation states use the same number-first naming as 01DaiJi and 04JueJi, and
	/// each value must match its state name exactly.
	/// </summary>
	public const string AnimName_02PaoBu = "02PaoBu";					//跑步
	public const string AnimName_07SiWang = "07SiWang";					//死亡
	/// <summary>
	/// GM_03Fight and the constants that start with its name are separate prefab names. The shared
	/// prefix is only naming, and nothing in this class links them.
	/// </summary>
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
	/// <summary>
	/// Atlas constants are whole resource paths without a trailing slash, unlike the folder
	/// constants, so nothing is appended to them.
	/// </summary>
	public const string TreasureBoxAtlasPath = "Atlas/TreasureBox";
	public const string LockedMonsterSpriteName = "LockedMonster";
	public const string GM_011QiYu = "GM_011QiYu";						//奇遇
	public const string GM_054Record_Ani = "GM_054Record_Ani";			//录音
	public const string GM_063KaiFuLibao_Res = "GM_063KaiFuLibao_Res";
	/// <summary>
	/// The marker is unsigned and lies well outside 0 to 8, so it can never be mistaken for a real
	/// formation position.
	/// </summary>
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

	// prefabs, sprites and items of the game scene
	public const string Ani002_TiaoShuZi = "Ani002_TiaoShuZi";
	/// <summary>
	/// From here to the end of the class, members are in ordinal order of their identifiers. Digits
	/// come before uppercase and uppercase before lowercase, which is why GM_009ZhenFa_04ZhenJue
	/// precedes GM_00MainMenu and biggerTiLiDan follows ZhenQiDan. A new member keeps that order.
	/// </summary>
	public const string Ani005_WuGongShengJi = "Ani005_WuGongShengJi";
	public const string Ani007_KaiBaoXiang = "Ani007_KaiBaoXiang";
	public const string Ani008_XiangQian = "Ani008_XiangQian";
	public const string Ani010_WuPinXuanZe = "Ani010_WuPinXuanZe";
	public const string Ani011_HeCheng = "Ani011_HeCheng";
	public const string Ani012_FB_XuanZe = "Ani012_FB_XuanZe";
	public const string Ani015_BuZhen_Ani = "Ani015_BuZhen_Ani";
	public const string Ani016_NewFunc = "Ani016_NewFunc";
	public const string Ani017_ZiDongXunLu = "Ani017_ZiDongXunLu";
	public const string Ani021_FB_JieSuo = "Ani021_FB_JieSuo";
	public const string AnimName_09DaiJi = "09DaiJi";
	public const string AnimName_10DaiJi = "10DaiJi";
	public const string AnimName_11DaiJi = "11DaiJi";
	public const string BagTypeItemPath = "Atlas/BagTypeItem";
	public const int CHAT_LEN_DEFAULT = 40;							//聊天输入默认长度
	/// <summary>
	/// This is a shader name written with its menu path, and the whole string, slash included, is
	/// the name.
	/// </summary>
	public const string CharCutShader2 = "Custom/CharCut2";
	/// <summary>
	/// There are seven sprite names, indexed 0 to 6. Index 7 or a negative index throws
	/// IndexOutOfRangeException, and the elements can be overwritten the same way as the push
	/// array.
	/// </summary>
	public static readonly string[] ComposeSkillSignIconSpriteName = { "ComposeSign0", "ComposeSign1", "ComposeSign2", "ComposeSign3", "ComposeSign4", "ComposeSign5", "ComposeSign6" };
	/// <summary>
	/// The GM_001BeiBao names form a family only by prefix. Each is looked up by its own full
	/// value.
	/// </summary>
	public const string GM_001BeiBao = "GM_001BeiBao";
	public const string GM_001BeiBao_DiZi = "GM_001BeiBao_DiZi";
	public const string GM_001BeiBao_Equip = "GM_001BeiBao_Equip";
	public const string GM_001BeiBao_EquipFragment = "GM_001BeiBao_EquipFragment";
	public const string GM_001BeiBao_Gem = "GM_001BeiBao_Gem";
	public const string GM_001BeiBao_Item = "GM_001BeiBao_Item";
	public const string GM_001BeiBao_Kong = "GM_001BeiBao_Kong";
	public const string GM_001BeiBao_Res01_Item_UseMore = "GM_001BeiBao_Res01_Item_UseMore";
	public const string GM_001BeiBao_Res03_HunPo = "GM_001BeiBao_Res03_HunPo";
	public const string GM_001BeiBao_Skill = "GM_001BeiBao_Skill";
	public const string GM_005DiZi_JinMai = "GM_005DiZi_JinMai";
	public const string GM_005DiZi_JinMai_Other = "GM_005DiZi_JinMai_Other";
	public const string GM_005DiZi_Other = "GM_005DiZi_Other";
	public const string GM_005DiZi_PeiYang = "GM_005DiZi_PeiYang";
	public const string GM_005DiZi_Res = "GM_005DiZi_Res";
	public const string GM_005DiZi_ShengXin_Ani = "GM_005DiZi_ShengXin_Ani";
	public const string GM_005DiZi_XinXi = "GM_005DiZi_XinXi";
	public const string GM_005DiZi_XinXi_Other = "GM_005DiZi_XinXi_Other";
	public const string GM_005DiZi_YuanFen = "GM_005DiZi_YuanFen";
	public const string GM_005DiZi_YuanFen_Other = "GM_005DiZi_YuanFen_Other";
	public const string GM_005DiZi_shengxing = "GM_005DiZi_shengxing";
	public const string GM_008Modal = "GM_008Modal";
	public const string GM_009ZhenFaZhenJueShengJi = "GM_009ZhenFaZhenJueShengJi";
	public const string GM_009ZhenFaZhenJueShengJi_Res = "GM_009ZhenFaZhenJueShengJi_Res";
	public const string GM_009ZhenFa_01BuZhen = "GM_009ZhenFa_01BuZhen";
	public const string GM_009ZhenFa_01BuZhen_HuanRen = "GM_009ZhenFa_01BuZhen_HuanRen";
	public const string GM_009ZhenFa_02ZhenFa = "GM_009ZhenFa_02ZhenFa";
	public const string GM_009ZhenFa_02ZhenFa_Res = "GM_009ZhenFa_02ZhenFa_Res";
	public const string GM_009ZhenFa_03LueZhen = "GM_009ZhenFa_03LueZhen";
	public const string GM_009ZhenFa_04ZhenJue = "GM_009ZhenFa_04ZhenJue";
	public const string GM_00MainMenu = "GM_00MainMenu";
	public const string GM_010SheZhi = "GM_010SheZhi";
	public const string GM_010SheZhi_Res = "GM_010SheZhi_Res";
	public const string GM_010SheZhi_Res02 = "GM_010SheZhi_Res02";
	public const string GM_011QiYu_04WuLinYiShiLu_Res = "GM_011QiYu_04WuLinYiShiLu_Res";
	public const string GM_011QiYu_05ZhanShenShiLian_01 = "GM_011QiYu_05ZhanShenShiLian_01";
	public const string GM_011QiYu_05ZhanShenShiLian_Res = "GM_011QiYu_05ZhanShenShiLian_Res";
	public const string GM_011QiYu_05ZhanShenShiLian_Res02 = "GM_011QiYu_05ZhanShenShiLian_Res02";
	public const string GM_011QiYu_06XueZhanSaoDang = "GM_011QiYu_06XueZhanSaoDang";
	public const string GM_011QiYu_06XueZhan_01 = "GM_011QiYu_06XueZhan_01";
	public const string GM_011QiYu_06XueZhan_01_Ani = "GM_011QiYu_06XueZhan_01_Ani";
	public const string GM_011QiYu_06XueZhan_02 = "GM_011QiYu_06XueZhan_02";
	public const string GM_011QiYu_06XueZhan_02_Ani = "GM_011QiYu_06XueZhan_02_Ani";
	public const string GM_011QiYu_06XueZhan_03 = "GM_011QiYu_06XueZhan_03";
	public const string GM_011QiYu_06XueZhan_PaiHang = "GM_011QiYu_06XueZhan_PaiHang";
	public const string GM_011QiYu_06XueZhan_PaiHang_Res = "GM_011QiYu_06XueZhan_PaiHang_Res";
	public const string GM_011QiYu_08ShenMiShangRen_Res01 = "GM_011QiYu_08ShenMiShangRen_Res01";
	public const string GM_013Equip = "GM_013Equip";
	public const string GM_013Equip_GemInfo = "GM_013Equip_GemInfo";
	public const string GM_013Equip_Inlay = "GM_013Equip_Inlay";
	public const string GM_013Equip_QiangHua = "GM_013Equip_QiangHua";
	public const string GM_013Equip_Rebuild = "GM_013Equip_Rebuild";
	public const string GM_013Equip_Rebuild_Res = "GM_013Equip_Rebuild_Res";
	public const string GM_014LiBaoYuLan = "GM_014LiBaoYuLan";
	public const string GM_014LiBaoYuLan_Res = "GM_014LiBaoYuLan_Res";
	public const string GM_015Sword_Detate = "GM_015Sword_Detate";
	public const string GM_016LVUp = "GM_016LVUp";
	public const string GM_018FB = "GM_018FB";
	public const string GM_018FB_StoryTalkLeft = "GM_018FB_StoryTalkLeft";
	public const string GM_018FB_StoryTalkRight = "GM_018FB_StoryTalkRight";
	public const string GM_019WuGongShengJi = "GM_019WuGongShengJi";
	public const string GM_019WuGongShengJi_Res = "GM_019WuGongShengJi_Res";
	public const string GM_021XiaoXi = "GM_021XiaoXi";
	public const string GM_021XiaoXi_Chat_Res = "GM_021XiaoXi_Chat_Res";
	public const string GM_021XiaoXi_Message_Res = "GM_021XiaoXi_Message_Res";
	public const string GM_021XiaoXi_SiLiao = "GM_021XiaoXi_SiLiao";
	public const string GM_021XiaoXi_SiLiao_Res = "GM_021XiaoXi_SiLiao_Res";
	public const string GM_022ShangCheng = "GM_022ShangCheng";
	public const string GM_022ShangCheng_02ShangCheng = "GM_022ShangCheng_02ShangCheng";
	public const string GM_022ShangCheng_02ShangCheng_Res = "GM_022ShangCheng_02ShangCheng_Res";
	public const string GM_022ShangCheng_03LiBao = "GM_022ShangCheng_03LiBao";
	public const string GM_026XinWanFa = "GM_026XinWanFa";
	public const string GM_031GeRenShuXin = "GM_031GeRenShuXin";
	public const string GM_031GeRenShuXing_01ShuXing = "GM_031GeRenShuXing_01ShuXing";
	public const string GM_031GeRenShuXing_02Title = "GM_031GeRenShuXing_02Title";
	public const string GM_032Rob = "GM_032Rob";
	public const string GM_032Rob_ComposeAni = "GM_032Rob_ComposeAni";
	public const string GM_032Rob_People = "GM_032Rob_People";
	public const string GM_032Rob_Res = "GM_032Rob_Res";
	public const string GM_035ConsumeModal = "GM_035ConsumeModal";
	public const string GM_036ChuanGong = "GM_036ChuanGong";
	public const string GM_036ChuanGong_Ani = "GM_036ChuanGong_Ani";
	public const string GM_036ChuanGong_Res_Item = "GM_036ChuanGong_Res_Item";
	public const string GM_036ChuanGong_Res_Warrior = "GM_036ChuanGong_Res_Warrior";
	public const string GM_037Mail = "GM_037Mail";
	public const string GM_038Feedback = "GM_038Feedback";
	public const string GM_041HaoYou = "GM_041HaoYou";
	public const string GM_041HaoYou_EnemyRes = "GM_041HaoYou_EnemyRes";
	public const string GM_041HaoYou_Res = "GM_041HaoYou_Res";
	public const string GM_043ChongZhi = "GM_043ChongZhi";
	public const string GM_043VIP = "GM_043VIP";
	public const string GM_043VIP_Res = "GM_043VIP_Res";
	public const string GM_046XiuGaiNiCheng = "GM_046XiuGaiNiCheng";
	public const string GM_047XiuGaiTouXiang = "GM_047XiuGaiTouXiang";
	public const string GM_048XiaoZhuShou = "GM_048XiaoZhuShou";
	public const string GM_048XiaoZhuShou_01BangZhu = "GM_048XiaoZhuShou_01BangZhu";
	public const string GM_048XiaoZhuShou_01BangZhu_BtnRes = "GM_048XiaoZhuShou_01BangZhu_BtnRes";
	public const string GM_048XiaoZhuShou_01BangZhu_DetailRes = "GM_048XiaoZhuShou_01BangZhu_DetailRes";
	public const string GM_048XiaoZhuShou_02MeiRi = "GM_048XiaoZhuShou_02MeiRi";
	public const string GM_048XiaoZhuShou_02MeiRi_Res = "GM_048XiaoZhuShou_02MeiRi_Res";
	public const string GM_052KuaiJieGouMai = "GM_052KuaiJieGouMai";
	public const string GM_053ChaKanTaRenXinXi = "GM_053ChaKanTaRenXinXi";
	public const string GM_056DuBo = "GM_056DuBo";
	public const string GM_058DaXiaXiangZhu_BuZhen = "GM_058DaXiaXiangZhu_BuZhen";
	public const string GM_058DaXiaXiangZhu_Res = "GM_058DaXiaXiangZhu_Res";
	public const string GM_060HuoDeDaoJu = "GM_060HuoDeDaoJu";
	public const string GM_060HuoDeDaoJu02 = "GM_060HuoDeDaoJu02";
	public const string GM_060HuoDeDaoJu_Res = "GM_060HuoDeDaoJu_Res";
	public const string GM_061VIP_LVUp = "GM_061VIP_LVUp";
	public const string GM_062NPC_DuiHuaKuang = "GM_062NPC_DuiHuaKuang";
	public const string GM_063KaiFuLibao = "GM_063KaiFuLibao";
	public const string GM_067GouMai = "GM_067GouMai";
	public const string GM_071NuLi = "GM_071NuLi";
	public const string GM_071NuLi_CaiQuan = "GM_071NuLi_CaiQuan";
	public const string GM_071NuLi_CaiQuan02 = "GM_071NuLi_CaiQuan02";
	public const string GM_071NuLi_CaiQuan02_Ani = "GM_071NuLi_CaiQuan02_Ani";
	public const string GM_071NuLi_FreeList = "GM_071NuLi_FreeList";
	public const string GM_071NuLi_FreeList_Res = "GM_071NuLi_FreeList_Res";
	public const string GM_073LianHua = "GM_073LianHua";
	public const string GM_073LianHua01 = "GM_073LianHua01";
	public const string GM_073LianHua_LianHua = "GM_073LianHua_LianHua";
	public const string GM_073LianHua_Res = "GM_073LianHua_Res";
	public const string GM_073LianHua_SoulBag_Res = "GM_073LianHua_SoulBag_Res";
	public const string GM_57YuanBaoBuZu = "GM_57YuanBaoBuZu";
	public const string GM_65MapCharactor = "GM_65MapCharactor";
	public const string GM_65MapCharactor_NPC = "GM_65MapCharactor_NPC";
	public const string GM_Ani05 = "GM_Ani05";
	public const string GM_EquipInfo = "GM_EquipInfo";
	public const string GM_FormBook_Info = "GM_FormBook_Info";
	public const string GM_ItemInfo = "GM_ItemInfo";
	public const string GM_NewMessageGO = "GM_NewMessageGO";
	public const string GM_RewardGO = "GM_RewardGO";
	public const string GM_SaoDangRes = "GM_SaoDangRes";
	public const string GM_SkillInfo = "GM_SkillInfo";
	public const string GM_WarriorUpQualityModal = "GM_WarriorUpQualityModal";
	public const string GM_WarriorUpQualityPropModal = "GM_WarriorUpQualityPropModal";
	public const string HalfStar = "HalfStar";
	// quality frame sprite of an item by its quality
	public static readonly System.Collections.Generic.Dictionary<data.EItemQuality, string> ItemQualityPrefab = new System.Collections.Generic.Dictionary<data.EItemQuality, string>()
	{
		{ data.EItemQuality.EIQ_WHITE, "QualityWhite" },
		{ data.EItemQuality.EIQ_GREEN, "QualityGreen" },
		{ data.EItemQuality.EIQ_BLUE, "QualityBlue" },
		{ data.EItemQuality.EIQ_PINK, "QualityPink" },
		{ (data.EItemQuality)4, "QualityGold" },
	};
	/// <summary>
	/// ItemQualityPrefab and ItemQualityColorStr have the same five keys, one of them the cast
	/// value 4. Reading any other quality through the indexer throws KeyNotFoundException, while
	/// TryGetValue returns false instead. As static readonly dictionaries, they can still gain or
	/// change entries at runtime.
	/// </summary>
	public const string RS_GMAnim = "RS_GMAnim";
	/// <summary>
	/// Like TreasureBoxAtlasPath, this is a full atlas path with no trailing slash.
	/// </summary>
	public const string RechargeAtlasPath = "Atlas/Recharge";
	/// <summary>
	/// The relation icons are bare sprite names with no folder part.
	/// </summary>
	public const string RelationIcon_Friend = "RelationFriend";
	public const string RelationIcon_Stranger = "RelationStranger";
	public const string Star = "Star";
	/// <summary>
	/// This folder ends in a slash, so a name appended to it gives a path such as "Status/" + name.
	/// </summary>
	public const string StatusPath = "Status/";
	/// <summary>
	/// Each strength of a pill is its own id rather than one id with a level. Code that treats all
	/// strengths alike must list all three: 5006, 5101 and 5102 for the TiLiDan kind, and 5103,
	/// 5104 and 5105 for the ZhenQiDan kind.
	/// </summary>
	public const uint TiLiDan = 5006;								//体力丹
	public const string UI01_AtlasPath = "Atlas/UI01";
	public const string UMengPage_System_Config = "System_Config";
	public const uint ZhenQiDan = 5103;								//真气丹
	public const uint biggerTiLiDan = 5101;
	public const uint biggerZhenQiDan = 5104;
	public const uint biggestTiLiDan = 5102;
	/// <summary>
	/// pos2Prop, which follows, maps places 0 through 4 only, one property each. Reading place 5
	/// through the indexer throws KeyNotFoundException.
	/// </summary>
	public const uint biggestZhenQiDan = 5105;
	// warrior property shown at each place of the formation's property list
	public static readonly System.Collections.Generic.Dictionary<int, data.EWarriorIntProps> pos2Prop = new System.Collections.Generic.Dictionary<int, data.EWarriorIntProps>()
	{
		{ 0, data.EWarriorIntProps.WARRIOR_INTPROP_HP },
		{ 1, data.EWarriorIntProps.WARRIOR_INTPROP_ATTACK },
		{ 2, data.EWarriorIntProps.Defence },
		{ 3, data.EWarriorIntProps.MagicAttack },
		{ 4, data.EWarriorIntProps.MagicDefence },
	};
}
