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

	// The store (prefab GM_022ShangCheng) opened by the main menu's store button, its store tab
	// (GM_022ShangCheng_02ShangCheng) on, with the rows (GM_022ShangCheng_02ShangCheng_Res) of the
	// server's goods; the popups its answers show
	static ScrollList OpenStore()
	{
		PreparePopups();
		Prefab(Consts.GM_022ShangCheng_02ShangCheng_Res, "name", "desc", "sign", "sign/Label", "moneyType01", "moneyType02", "notGoldPrice", "primiPrice", "nowPrice", "price", "icon", "quality", "bg", "hot", "check", "buy", "num", "own");
		Prefab(Consts.GM_067GouMai, "name", "num", "cost", "add", "addTen", "minus", "minusTen", "ok", "cancel", "close");
		GameObject store = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_022ShangCheng);
		if (store.GetComponent<StorePanel>() == null)
		{
			Widgets(store, "gold", "closeBtn", "chargeBtn").radioBtns = Toggles(store, "store");
			store.AddComponent<StorePanel>();
			GameObject tab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_022ShangCheng_02ShangCheng);
			Widgets(tab, "vip").scrollLists = new[] { Scroll(tab, "itemList", true) };
			tab.AddComponent<StoreSubStore>();
		}
		Click(MainMenu.Instance, "OnClickStoreBtn");
		Assert.True(RunUntil(() => StoreSubStore.Instance != null), "store tab");
		ScrollList goods = Link(StoreSubStore.Instance.gameObject).GetScroll("itemList");
		Assert.True(RunUntil(() => goods.gridDyn.GetGOByIndex(0) != null), "goods");
		return goods;
	}

	// the quantity dialog of a row's buy button, set to a number with its buttons and confirmed
	static void Buy(GameObject row, params string[] steps)
	{
		Click(Link(row).GetButton("buy").transform);
		GameObject dialog = FindShown(Consts.GM_067GouMai + "(Clone)");
		foreach (string step in steps)
			Click(Link(dialog).GetButton(step).transform);
		Click(Link(dialog).GetButton("ok").transform);
	}

	// H1: store.txt's goods 1 (a pill for 10 gold) bought 9 times: +10 from the first 1 gives 10,
	// not 11, then -1; 100 more are more than the gold left: refused
	[Fact]
	public void H1_StoreGoodsAreBoughtInTheChosenQuantityForTheirPrice()
	{
		Enter();
		uint pills = HeroData.Instance.GetItem(5006);
		uint gold = Role(ERoleIntVars.ERIV_Gold);
		GameObject row = OpenStore().gridDyn.GetGOByIndex(0);
		Assert.Equal("10", Link(row).GetSpriteText("price").text);

		Buy(row, "addTen", "minus");

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(5006) == pills + 9), "bought");
		Assert.Equal(gold - 90, Role(ERoleIntVars.ERIV_Gold));
		Buy(row, "addTen", "addTen", "addTen", "addTen", "addTen", "addTen", "addTen", "addTen", "addTen", "addTen");
		Assert.False(RunUntil(() => HeroData.Instance.GetItem(5006) != pills + 9, 2));
		Assert.Equal(gold - 90, Role(ERoleIntVars.ERIV_Gold));
	}

	// H2: the gift page's level pack (gift.txt 1, type 1) bought through its cost dialog: its
	// consumption row 1 (10 gold) paid, its loot 4 (500 coin, 20 gold, skill 3001) given, its row's
	// buy button gone
	[Fact]
	public void H2_GiftPackIsBoughtThroughItsCostDialog()
	{
		Enter();
		PreparePopups();
		Prefab(Consts.GM_022ShangCheng_02ShangCheng_Res, "name", "desc", "sign", "sign/Label", "moneyType01", "moneyType02", "notGoldPrice", "primiPrice", "nowPrice", "price", "icon", "quality", "bg", "hot", "check", "buy", "num", "own");
		GameObject cost = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_035ConsumeModal);
		if (cost.GetComponent<SpriteLink>() == null)
			Widgets(cost, "title", "desc", "time", "okBtn", "cancelBtn", "closeBtn").radioBtns = Toggles(cost, "checkbox");
		uint gold = Role(ERoleIntVars.ERIV_Gold);
		uint coin = Role(ERoleIntVars.ERIV_Coin);
		// the gift tab's page (prefab GM_022ShangCheng_03LiBao): the prestige pack first, then the level pack
		GameObject page = new GameObject(Consts.GM_022ShangCheng_03LiBao);
		Widgets(page, "prestige").scrollLists = new[] { Scroll(page, "gifts", true) };
		page.AddComponent<StoreSubLiBao>();
		ScrollList gifts = Link(page).GetScroll("gifts");
		Assert.True(RunUntil(() => gifts.gridDyn.GetGOByIndex(1) != null), "packs");
		UIButton buy = Link(gifts.gridDyn.GetGOByIndex(1)).GetButton("buy");

		Click(buy.transform);
		Click(Link(FindShown(Consts.GM_035ConsumeModal + "(Clone)")).GetButton("okBtn").transform);

		Assert.True(RunUntil(() => HeroData.Instance.HasBoughtGiftID(1)), "bought");
		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_Gold) == gold - 10 + 20 && Role(ERoleIntVars.ERIV_Coin) == coin + 500), "paid and given");
		Assert.True(RunUntil(() => !Link(gifts.gridDyn.GetGOByIndex(1)).GetButton("buy").gameObject.activeSelf), "bought once");
	}

	// H3: the VIP screen from the store's VIP button, at the role's VIP 3 (500 recharged): the
	// gift of level 3 (gift.txt 6) bought for its consumption row 1 (10 gold); level 4's not
	// offered yet
	[Fact]
	public void H3_VipScreenSellsTheGiftsOfTheRoleVipLevel()
	{
		Enter();
		Vip(1, 3);
		VIPLevelConfig vip = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPLevel) as VIPLevelConfig;
		Assert.Equal(0u, vip.GetVIPLevelByRechargeNum(9));
		Assert.Equal(1u, vip.GetVIPLevelByRechargeNum(10));
		Assert.Equal(vip.MaxVIPLevel, vip.GetVIPLevelByRechargeNum(100000));
		Prefab(Consts.GM_043VIP_Res, "descTitle", "desc", "giftBagTitleVIP", "origPrice", "giftBagDesc", "icon", "quality", "nowPrice", "item", "btnLabel", "buy");
		GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043VIP);
		if (prefab.GetComponent<VIPPanel>() == null)
		{
			SpriteLink link = Widgets(prefab, "closeBtn", "rechargeBtn", "nextLevel", "maxLevel", "nowLevel", "upgradeTo", "needGold", "progress");
			link.scrollLists = new[] { Scroll(prefab, "list", true) };
			link.sliders = new[] { new NameToSlider { name = "progress", slider = Node(prefab, "progress").gameObject.AddComponent<UISlider>() } };
			prefab.AddComponent<VIPPanel>();
		}
		OpenStore();
		Click(Link(StoreSubStore.Instance.gameObject).GetButton("vip").transform);
		Assert.True(RunUntil(() => VIPPanel.Instance != null), "VIP screen");
		SpriteLink screen = Link(VIPPanel.Instance.gameObject);
		Assert.Equal("3", screen.GetSpriteText("nowLevel").text);
		ScrollList levels = screen.GetScroll("list");
		Assert.True(RunUntil(() => levels.gridDyn.GetGOByIndex(2) != null && levels.gridDyn.GetGOByIndex(3) != null), "levels 3 and 4");
		Assert.False(Link(levels.gridDyn.GetGOByIndex(3)).GetButton("buy").isEnabled);
		uint gold = Role(ERoleIntVars.ERIV_Gold);

		Click(Link(levels.gridDyn.GetGOByIndex(2)).GetButton("buy").transform);

		Assert.True(RunUntil(() => HeroData.Instance.HasBoughtGiftID(6)), "bought");
		Assert.True(RunUntil(() => !Link(levels.gridDyn.GetGOByIndex(2)).GetButton("buy").isEnabled), "bought once");
		Assert.Equal(gold - 10 + 20, Role(ERoleIntVars.ERIV_Gold));
	}

	// H4: the recharge screen (prefab GM_043ChongZhi) from the main menu lists the server's options;
	// tapping one asks a bill, which the test channel pays through no platform: nothing is given
	// until the platform is paid (the test's own call), then the bill's gold comes once
	[Fact]
	public void H4_RechargeBillGivesItsGoldOnlyOncePaid()
	{
		Enter();
		uint gold = Role(ERoleIntVars.ERIV_Gold);
		AskRecharge(0);
		Assert.False(RunUntil(() => Role(ERoleIntVars.ERIV_Gold) != gold, 2));
		Assert.Equal(0u, Role(ERoleIntVars.ERIV_TotalPayValue));

		System.Collections.Generic.List<string> bills = PayRecharges();

		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_TotalPayValue) == 60), "paid");
		Assert.Equal(gold + 60, Role(ERoleIntVars.ERIV_Gold));
		Assert.Equal(1u, Role(ERoleIntVars.ERIV_VipLevel));
		OrderManager.Instance().SendStatusCheckReq(bills[0], null);
		Assert.False(RunUntil(() => Role(ERoleIntVars.ERIV_Gold) != gold + 60, 2));
	}

	static uint Stamina
	{
		get { return HeroData.Instance.GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars.RV_TIMED_ActionForce); }
	}

	// H5: the quick-buy that a stage's fight button opens on too little stamina: its buy button
	// pays fastbuy.txt's first price (20 gold) for its 20 stamina; opened again, its use button (the
	// role holds two stamina pills) uses one for recover.txt's 20
	[Fact]
	public void H5_StaminaIsBoughtWithGoldOrRestoredByAPill()
	{
		Enter();
		PreparePopups();
		SpriteLink prefab = Prefab(Consts.GM_052KuaiJieGouMai, "closeBtn", "useBtn", "buyBtn", "otheroperation", "useBtnLabel", "desc", "times");
		prefab.radioBtns = new[] { new NameToRadioButton { name = "radioBtn", radioBtn = Node(prefab.gameObject, "radioBtn").gameObject.AddComponent<UIToggle>() } };
		FieldInfo dialog = typeof(FastBuyController).GetField("nowBuyGO", BindingFlags.NonPublic | BindingFlags.Instance);
		uint gold = Role(ERoleIntVars.ERIV_Gold);
		uint stamina = Stamina;

		FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_Online, ERemindTipType.FB_Dungeon_Action, null);
		Click(((GameObject)dialog.GetValue(FastBuyController.Instance)).GetComponent<SpriteLink>().GetButton("buyBtn"));
		Assert.True(RunUntil(() => Stamina == stamina + 20), "stamina bought");
		Assert.Equal(gold - 20, Role(ERoleIntVars.ERIV_Gold));
		Assert.Equal(1u, HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_OnlineForcedanCount));
		FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_Online, ERemindTipType.FB_Dungeon_Action, null);
		SpriteLink shown = ((GameObject)dialog.GetValue(FastBuyController.Instance)).GetComponent<SpriteLink>();
		Assert.True(shown.GetButton("useBtn").gameObject.activeSelf);
		Click(shown.GetButton("useBtn"));

		Assert.True(RunUntil(() => Stamina == stamina + 40), "pill used");
		Assert.Equal(1u, HeroData.Instance.GetItem(Consts.TiLiDan));
	}

	// H6: the open-server gifts in the order of their days; the day-2 gift (the role's second day)
	// is claimed from its preview for its loot row, the day-5 one's preview only closes
	[Fact]
	public void H6_OpenServerGiftOfADayReachedIsClaimed()
	{
		Enter();
		PreparePopups();
		SpriteLink preview = Prefab(Consts.GM_063KaiFuLibao_Res, "btn", "days");
		preview.transArr = new[] { new NameTransformArr { name = "reward", transforms = PvpTests.Rows(preview.gameObject, "reward", 3, "Icon", "Quality", "name", "Num", "Child", "Child/L01") } };
		GameObject screen = new GameObject(Consts.GM_063KaiFuLibao);
		SpriteLink link = Widgets(screen, "desc");
		Transform[] gifts = PvpTests.Rows(screen, "gift", 3, "Label01", "Label02", "Label03", "Ani", "03");
		link.transArr = new[] { new NameTransformArr { name = "gifts", transforms = gifts } };
		screen.AddComponent<SignInGiftController>();
		Assert.True(RunUntil(() => gifts[2].GetComponent<UIButtonMessage>() != null), "gifts shown");
		uint coin = Role(ERoleIntVars.ERIV_Coin);

		Click(gifts[1]);
		FieldInfo shown = typeof(SignInGiftController).GetField("nowRewardGO", BindingFlags.NonPublic | BindingFlags.Instance);
		UIButtonMessage btn = ((GameObject)shown.GetValue(SignInGiftController.Instance)).GetComponent<SpriteLink>().GetButton("btn").GetComponent<UIButtonMessage>();
		Assert.Equal(11u, btn.data);
		Click(btn);

		Assert.True(RunUntil(() => HeroData.Instance.HasBoughtGiftID(11)), "claimed");
		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_Coin) == coin + 2000), "its loot");
		Assert.Equal(1u, HeroData.Instance.GetItem(Consts.biggerTiLiDan));
		Click(gifts[2]);
		btn = ((GameObject)shown.GetValue(SignInGiftController.Instance)).GetComponent<SpriteLink>().GetButton("btn").GetComponent<UIButtonMessage>();
		Assert.Equal("OnClickCloseRewardGO", btn.functionName);
	}

	// H7: the daily targets, the done one first; its reward button gives its loot row, and the target
	// done and rewarded leaves the list
	[Fact]
	public void H7_DoneDailyTargetIsRewardedWithItsLoot()
	{
		Enter();
		PreparePopups();
		Prefab(Consts.GM_048XiaoZhuShou_02MeiRi_Res, "title", "desc", "gotoBtnName", "rewards", "procedure", "rewardBtnName", "icon", "goto", "reward");
		GameObject screen = new GameObject(Consts.GM_048XiaoZhuShou);
		SpriteLink link = Widgets(screen, "procedure");
		link.scrollLists = new[] { Scroll(screen, "list", true) };
		AssistantSubDailyTarget daily = screen.AddComponent<AssistantSubDailyTarget>();
		UIGridDyn list = link.GetScroll("list").gridDyn;
		Assert.True(RunUntil(() => list.GetGOByIndex(1) != null), "targets listed");
		Assert.Equal("1", list.GetGOByIndex(0).GetComponent<SpriteLink>().GetButton("reward").GetComponent<UIButtonMessage>().data.ToString());
		uint coin = Role(ERoleIntVars.ERIV_Coin);

		Click(list.GetGOByIndex(0).GetComponent<SpriteLink>().GetButton("reward"));

		Assert.True(RunUntil(() => daily.GetContentCount() == 1), "rewarded target off the list");
		Assert.Equal(coin + 1000, Role(ERoleIntVars.ERIV_Coin));
		Assert.Equal(0, HeroData.Instance.GetNotRewardedDailyTarget());
	}

	// H8: a wrong code is refused; the right one (trimmed) gives its loot row, once
	[Fact]
	public void H8_CdKeyGivesItsLootOnce()
	{
		Enter();
		PreparePopups();
		uint keys = HeroData.Instance.GetItem(5002);
		uint coin = Role(ERoleIntVars.ERIV_Coin);
		UIInput code = Input("WRONG");
		GameObject modal = new GameObject("GM_010SheZhi_Res02");
		Widgets(modal, "okBtn", "closeBtn").textFields = new[] { new NameToTextField { name = "cdkey", textField = code } };
		modal.AddComponent<CD_KeyModal>();
		UIButton ok = modal.GetComponent<SpriteLink>().GetButton("okBtn");

		Click(ok);
		PvpTests.AssertRefused(LocalServer.GameService.ERR_FAILED);
		code.value = " LOCAL-GIFT-1 ";
		Click(ok);
		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_Coin) == coin + 888), "its loot");
		Assert.Equal(keys + 1, HeroData.Instance.GetItem(5002));
		Click(ok);
		PvpTests.AssertRefused(LocalServer.GameService.ERR_FAILED);
	}
}
