using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using data;
using protocol;
using UnityEngine;
using Xunit;

// Jobs G1–G9 (chat, friends, enemies, other players, signature, own profile) and H1–H8 (store,
// gift packs, VIP, recharge, quick-buy, open-server gifts, daily targets, CD-keys), run below their
// screens against the stand-in server. The screens' prefabs are not here: a button's method runs on
// its panel made without the prefab (no Awake), with the values the prefab's row would carry.
[Collection("Engine")]
public class SocialAndShopTests : GameSession
{
	// In the game with what the screens that are not here would have made (EnterGameWithMenu), and
	// the success animation (prefab Ani001_ChengGong) with its label.
	void Enter()
	{
		EnterGameWithMenu();
		GameObject anim = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani001_ChengGong);
		if (anim.GetComponent<SpriteLink>() == null)
			NewLink(anim).dynamicTexts = new[] { new NameToSpriteText { name = "text", text = Node(anim, "text").gameObject.AddComponent<UILabel>() } };
	}

	static uint MyId
	{
		get { return HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId); }
	}

	static T Panel<T>()
	{
		return (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
	}

	static void Click(object panel, string method, params object[] args)
	{
		panel.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, args);
	}

	// a list row's button carrying its data
	static GameObject Button(object data)
	{
		GameObject go = new GameObject("btn");
		go.AddComponent<UIButtonMessage>().data = data;
		return go;
	}

	static UIInput Input(string text)
	{
		UIInput input = new GameObject("input").AddComponent<UIInput>();
		input.value = text;
		return input;
	}

	[Fact]
	public void G1_WorldLineIsFilteredAndSent()
	{
		Enter();
		MessageSubWorld world = Panel<MessageSubWorld>();
		UIInput input = Input("a badword here");
		SetField(world, "inputField", input);

		Click(world, "OnClickPublicSend");

		GCRecvMessageNtf sent = ChatDataManager.Instance.SelectMessageDesc(EMessageType.EMESSAGETYPE_WORLD, 1, 0)[0].msg;
		Assert.Equal("a ** here", sent.message.message);
		Assert.Equal(MyId, sent.sender);
		Assert.Equal(string.Empty, input.value);
	}

	[Fact]
	public void G2_FanIsRespectedBackAndAttackerAddedAsEnemy()
	{
		Enter();
		MessageSubSystem system = Panel<MessageSubSystem>();

		Click(system, "OnClickRespect", Button(3u));
		Assert.True(RunUntil(() => HeroData.Instance.GetFriends().Contains(3u)), "fan 3 is a friend");
		Click(system, "OnClickAddEnemy", Button(5u));
		Assert.True(RunUntil(() => HeroData.Instance.HasEnemy(5)), "attacker 5 is an enemy");
	}

	// the chat with player 2 is open (its list empty): the line sent and player 2's answer are
	// added to it, the server's echo of the line is not kept again; then a voice line (the chat's
	// recorder sends channel 3)
	[Fact]
	public void G3_PrivateLineGoesToTheChosenPlayer()
	{
		Enter();
		PlayerBaseInfo other = null;
		LocalCacheInfoController.Instance.GetPlayerBaseInfo(2, (info, data) => other = info);
		Assert.True(RunUntil(() => other != null), "player 2's card");
		SingleChatPanel chat = Panel<SingleChatPanel>();
		SetField(chat, "roleInfo", other);
		SetField(chat, "inputField", Input("hi badword"));
		System.Collections.Generic.List<MessageData> shown = new System.Collections.Generic.List<MessageData>();
		SetField(chat, "memoryStoredList", shown);
		UIGridDyn grid = new GameObject("list").AddComponent<UIGridDyn>();
		grid.SetContentProvider(new NoRows());
		SetField(chat, "chatList", new ScrollList { gridDyn = grid });
		FieldInfo open = typeof(SingleChatPanel).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
		open.SetValue(null, chat);
		int kept = ChatDataManager.Instance.GetMessageCount(EMessageType.PRIVATE, 2);
		try
		{
			Click(chat, "OnClickPrivateSend", new object[] { null });

			GCRecvMessageNtf sent = ChatDataManager.Instance.SelectMessageDesc(EMessageType.PRIVATE, 1, 2)[0].msg;
			Assert.Equal("hi **", sent.message.message);
			Assert.Equal(2u, sent.target);
			GCRecvMessageNtf answer = new GCRecvMessageNtf { type = (uint)EMessageType.PRIVATE, sender = 2, target = MyId, message = new PBMessageDB { message = "yo" } };
			GSNetManager.Instance.DealPacket("protocol.GCRecvMessageNtf", sent);
			GSNetManager.Instance.DealPacket("protocol.GCRecvMessageNtf", answer);
			Assert.Equal(kept + 2, ChatDataManager.Instance.GetMessageCount(EMessageType.PRIVATE, 2));
			Assert.Equal(new[] { sent, answer }, shown.ConvertAll(md => md.msg));
		}
		finally
		{
			open.SetValue(null, null);
		}

		NdInterface.Instance().SendVoiceToServer("voice.amr", 3, 2, 3);

		Assert.Contains("voice.amr", ChatDataManager.Instance.SelectMessageDesc(EMessageType.PRIVATE, 1, 2)[0].msg.message.add_info);
	}

	class NoRows : IUIGridDynContentProvider
	{
		public override GameObject FetchGameObject(int index) { return null; }
		public override int GetContentCount() { return 0; }
		public override void InitGameObject(int index) { }
		public override void ReleaseGameObject(int index, GameObject go) { }
	}

	// the alert on the main screen reads these counts (its own GameObject needs its prefab)
	[Fact]
	public void G4_UnreadPrivateLineCountsUntilItsChatIsOpened()
	{
		Enter();
		// what the role load sends after its main menu (it stops at the menu's missing screen)
		GSNetManager.Instance.SendCGLoadOfflineMessageReq();
		Assert.True(RunUntil(() => ChatDataManager.Instance.GetNotViewedMsgCount(EMessageType.PRIVATE) > 0), "player 2's offline line");
		Assert.True(ChatDataManager.Instance.HasNotViewedMsg());
		// player 2 also says a world line, player 5 a private one
		GSNetManager.Instance.DealPacket("protocol.GCRecvMessageNtf", new GCRecvMessageNtf { type = (uint)EMessageType.EMESSAGETYPE_WORLD, sender = 2, message = new PBMessageDB { message = "all" } });
		GSNetManager.Instance.DealPacket("protocol.GCRecvMessageNtf", new GCRecvMessageNtf { type = (uint)EMessageType.PRIVATE, sender = 5, target = MyId, message = new PBMessageDB { message = "hey" } });

		// what opening the private chat with player 2 does
		ChatDataManager.Instance.ResetNotViewedPrivateChat(2);

		Assert.Equal(1, ChatDataManager.Instance.GetNotViewedMsgCount(EMessageType.PRIVATE));
		ChatDataManager.Instance.ResetNotViewedPrivateChat(5);
		Assert.Equal(0, ChatDataManager.Instance.GetNotViewedMsgCount(EMessageType.PRIVATE));
		// the unread world line alone shows no new-message banner
		Assert.False(ChatDataManager.Instance.HasNotViewedMsg());
	}

	[Fact]
	public void G5_PlayerIsFollowedThenUnfollowed()
	{
		Enter();
		Assert.Contains(3u, HeroData.Instance.GetUnidirectionalFans());

		// the player card's follow button, then the friend list's delete confirmed
		Click(Panel<CheckPlayerInfoController>(), "OnClickAddFriend", Button(2u));
		Assert.True(RunUntil(() => HeroData.Instance.HasRespect(2)), "followed");
		Assert.Contains(2u, HeroData.Instance.GetUnidirectionalRespects());
		FriendPanel friends = Panel<FriendPanel>();
		SetField(friends, "tobeDeletedRespect", 2u);
		Click(friends, "OnClickDeleteModalBtn", GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, ENModalButtonIndex.RIGHT);
		Assert.True(RunUntil(() => !HeroData.Instance.HasRespect(2)), "unfollowed");
	}

	[Fact]
	public void G6_EnemyIsLockedThenDeleted()
	{
		Enter();
		FriendPanel friends = Panel<FriendPanel>();
		Assert.False(HeroData.Instance.GetEnemy(4).locked);

		Click(friends, "OnClickLockEnemyBtn", Button(4u));
		Assert.True(RunUntil(() => HeroData.Instance.GetEnemy(4).locked), "locked");
		Click(friends, "OnClickDeleteEnemyBtn", Button(4u));
		Assert.True(RunUntil(() => !HeroData.Instance.HasEnemy(4)), "deleted");
	}

	[Fact]
	public void G7_AnotherPlayersCardAndFullInfoAreFetched()
	{
		Enter();
		PlayerBaseInfo card = null;
		PlayerAllInfo all = null;

		LocalCacheInfoController.Instance.GetPlayerBaseInfo(4, (info, data) => card = info);
		LocalCacheInfoController.Instance.GetAllPlayerInfo(4, (info, data) => all = info, null);

		Assert.True(RunUntil(() => card != null && all != null));
		Assert.Equal("Raider", card.baseInfo.nick);
		Assert.Equal(4u, all.allInfo.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId));
		Assert.Same(card, LocalCacheInfoController.Instance.GetPlayerBaseInfo(4));
	}

	// the replaced voice file is deleted, but only inside the role's own voice folder
	[Fact]
	public void G8_NewVoiceSignatureDeletesTheOldVoiceFileInsideItsFolder()
	{
		Enter();
		string dir = Utility.GetDataPath() + MyId + "/AV/";
		Directory.CreateDirectory(dir);
		File.WriteAllText(dir + "inside.amr", "voice");
		File.WriteAllText(dir + "../outside.amr", "voice");

		uint channel = (uint)ENChatChannel.Bulliten;
		NdInterface.Instance().SendVoiceToServer("../outside.amr", 3, 0, channel);
		NdInterface.Instance().SendVoiceToServer("inside.amr", 3, 0, channel);
		NdInterface.Instance().SendVoiceToServer("new.amr", 3, 0, channel);

		Assert.True(RunUntil(() => !File.Exists(dir + "inside.amr")), "old voice deleted");
		Assert.True(File.Exists(dir + "../outside.amr"));
		File.Delete(dir + "../outside.amr");
	}

	[Fact]
	public void G9_OwnProfileShowsTheRoleAndItsTitle()
	{
		Enter();
		// the title the server grants comes as a role property
		HeroData.Instance.ChangeRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_TITLE_ID, 1);

		PBRoleBaseInfo me = LocalCacheInfoController.Instance.GetHeroBaseInfo().baseInfo;

		Assert.Equal(MyId, me.role_id);
		Assert.Equal(HeroData.Instance.HeroLevel, me.level);
		TitleConfig titles = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Title) as TitleConfig;
		Assert.Equal("title.1", titles.GetTitleById(me.title_id).nameStrId);
	}

	// the quantity dialog: +10 from the first 1 gives 10, not 11; then -1
	[Fact]
	public void H1_StoreGoodsBoughtInTheChosenQuantityGoIntoTheBag()
	{
		Enter();
		uint had = HeroData.Instance.GetItem(1001);
		StoreSubStore store = Panel<StoreSubStore>();
		// the store's list as the server's store config gives it, its first row chosen
		PBStoreSetting goods = new PBStoreSetting { goods_id = 1, money = 10 };
		SetField(store, "allSettings", new System.Collections.Generic.List<PBStoreSetting> { goods });
		SetField(store, "currentIndex", 0);
		SetField(store, "buyNum", 1);
		SpriteLink dialog = NewLink(new GameObject(Consts.GM_067GouMai));
		dialog.dynamicTexts = new[] { new NameToSpriteText { name = "num", text = Node(dialog.gameObject, "num").gameObject.AddComponent<UILabel>() },
			new NameToSpriteText { name = "cost", text = Node(dialog.gameObject, "cost").gameObject.AddComponent<UILabel>() } };
		SetField(store, "buyLink", dialog);

		Click(store, "OnClickChangeBuyNum", Button(10));
		Click(store, "OnClickChangeBuyNum", Button(-1));
		Assert.Equal("90", dialog.GetSpriteText("cost").text);
		Click(store, "OnClickBuyOneItem", new object[] { null });

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(1001) == had + 9));
	}

	[Fact]
	public void H2_GiftPackBoughtIsMarkedBought()
	{
		Enter();
		Assert.False(HeroData.Instance.HasBoughtGiftID(2));

		// a type 2 pack's row: type, gift id, consumption id
		Click(Panel<StoreSubLiBao>(), "OnClickBuy", Button(new object[] { 2u, 2u, 2u }));

		Assert.True(RunUntil(() => HeroData.Instance.HasBoughtGiftID(2)));
	}

	[Fact]
	public void H3_VipLevelFollowsTheRechargeTotalAndItsGiftIsBought()
	{
		Enter();
		VIPLevelConfig vip = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPLevel) as VIPLevelConfig;
		Assert.Equal(0u, vip.GetVIPLevelByRechargeNum(9));
		Assert.Equal(1u, vip.GetVIPLevelByRechargeNum(10));
		Assert.Equal(vip.MaxVIPLevel, vip.GetVIPLevelByRechargeNum(100000));

		Click(Panel<VIPPanel>(), "OnClickBuy", Button(3u));

		Assert.True(RunUntil(() => HeroData.Instance.HasBoughtGiftID(3)));
	}

	// the platform's pay callback asks the server for the bill; no bill is paid here
	[Fact]
	public void H4_UnpaidRechargeBillGrantsNothing()
	{
		Enter();
		uint gold = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Gold);
		uint total = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_VipLevel);
		ConfigInstance.Instance().SetRechargeSettings(new System.Collections.Generic.List<PBRechargeSetting>());

		OrderManager.Instance().SendStatusCheckReq("bill-h4", string.Empty);
		GSNetManager.Instance.SendCGGetRechargeOptionListReq();

		Assert.True(RunUntil(() => ConfigInstance.Instance().GetRechargeByID(1) != null), "answered after the bill");
		Assert.Equal(gold, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Gold));
		Assert.Equal(total, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_VipLevel));
	}

	[Fact]
	public void H5_QuickBuyOfDungeonAttemptsIsCounted()
	{
		Enter();
		// "don't remind me again": the buy goes through without its dialog
		SystemConfigSave.Instance().CloseRemindTip(ERemindTipType.FB_Dungeon_Action);
		try
		{
			FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_Dungeon, ERemindTipType.FB_Dungeon_Action, null);

			Assert.True(RunUntil(() => HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_DungeonForcedanCount) == 1));
		}
		finally
		{
			SystemConfigSave.Instance().ResetRemindConfig();
		}
	}

	[Fact]
	public void H6_OpenServerGiftIsClaimed()
	{
		Enter();

		Click(Panel<SignInGiftController>(), "OnClickGetReward", Button(5u));

		Assert.True(RunUntil(() => HeroData.Instance.HasBoughtGiftID(5)));
	}

	[Fact]
	public void H7_DoneDailyTargetIsRewarded()
	{
		Enter();
		AssistantSubDailyTarget daily = Panel<AssistantSubDailyTarget>();
		System.Collections.Generic.List<uint> shown = new System.Collections.Generic.List<uint>();
		SetField(daily, "allDailyTargets", shown);
		SetField(daily, "spriteLink", NewLink(new GameObject(Consts.GM_048XiaoZhuShou)));
		Click(daily, "GetDailyTargetList");
		// the done one first
		Assert.Equal(new uint[] { 1, 12 }, shown);

		Click(daily, "SendCGDailyTargetRewardReq", 1u);

		Assert.True(RunUntil(() => HeroData.Instance.GetNotRewardedDailyTarget() == 0));
		Click(daily, "GetDailyTargetList");
		// done and rewarded: off the list
		Assert.Equal(new uint[] { 12 }, shown);
	}

	// a wrong code gives nothing; the right one (trimmed) gives its gift
	[Fact]
	public void H8_CdKeyGivesItsGift()
	{
		Enter();
		uint had = HeroData.Instance.GetItem(1001);
		CD_KeyModal modal = Panel<CD_KeyModal>();
		UIInput code = Input("WRONG");
		SetField(modal, "spriteLink", CodeField(code));

		Click(modal, "OnClickOk", new object[] { null });
		code.value = " LOCAL-GIFT-1 ";
		Click(modal, "OnClickOk", new object[] { null });

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(1001) != had));
		Assert.Equal(had + 1, HeroData.Instance.GetItem(1001));
	}

	// the dialog's link with its one text field, "cdkey"
	static SpriteLink CodeField(UIInput input)
	{
		SpriteLink link = NewLink(new GameObject("GM_010SheZhi_Res02"));
		NameToTextField field = new NameToTextField();
		field.name = "cdkey";
		field.textField = input;
		link.textFields = new[] { field };
		return link;
	}
}
