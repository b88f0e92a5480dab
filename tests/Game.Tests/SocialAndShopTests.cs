using System;
using System.IO;
using System.Reflection;
using data;
using protocol;
using UnityEngine;
using Xunit;

// Jobs G1–G9 (chat, friends, enemies, other players, signature, own profile) and H1–H8 (store,
// gift packs, VIP, recharge, quick-buy, open-server gifts, daily targets, CD-keys), run against the
// stand-in server. The screens' prefabs are not here: each test builds the named parts that the
// screen's code looks up, as its prefab holds them.
[Collection("Engine")]
public class SocialAndShopTests : GameSession
{
	// In the game, with the success animation (prefab Ani001_ChengGong) with its label.
	void Enter()
	{
		EnterGame();
		GameObject anim = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani001_ChengGong);
		if (anim.GetComponent<SpriteLink>() == null)
			NewLink(anim).dynamicTexts = new[] { new NameToSpriteText { name = "text", text = Node(anim, "text").gameObject.AddComponent<UILabel>() } };
	}

	static uint MyId
	{
		get { return HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId); }
	}

	static UIInput Input(string text)
	{
		UIInput input = new GameObject("input").AddComponent<UIInput>();
		input.value = text;
		return input;
	}

	// G1: the world page's send button says the line typed, bad words masked, to everyone in the
	// game; the line shows in the world list and a speaker is gone from the bag.
	[Fact]
	public void G1_WorldLineIsSaidWithASpeaker()
	{
		Enter();
		// the speakers, from the mail that brings them
		OpenMail();
		MailRows()[2].FindChild("getBtn").gameObject.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => HeroData.Instance.GetBagByType(EBagType.BagType_TemplateItems).GetTemplateItemNum(5003) == 3), "speakers");
		GameObject page = new GameObject("worldPage");
		SpriteLink link = Widgets(page, "emotion", "send");
		link.textFields = new[] { new NameToTextField { name = "input", textField = Node(page, "input").gameObject.AddComponent<UIInput>() } };
		GameObject list = Node(page, "list").gameObject;
		link.scrollLists = new[] { new NameToScrollList { name = "list", scroll = new ScrollList { panel = list.AddComponent<UIScrollView>(), gridDyn = list.AddComponent<UIGridDyn>() } } };
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_Chat_Res), "infoBtn", "content", "name", "time", "lv", "icon");
		page.AddComponent<MessageSubWorld>();
		PlayerLoop.RunFrames(2);

		link.GetTextField("input").value = "hi badword";
		Click(link.GetButton("send"));

		UIGridDyn lines = link.GetScroll("list").gridDyn;
		Assert.True(RunUntil(() => lines.GetGOByIndex(0) != null), "line shown");
		Assert.Equal("hi **", TextOf(lines.GetGOByIndex(0).GetComponent<SpriteLink>(), "content"));
		// named from the role's own card
		Assert.True(RunUntil(() => TextOf(lines.GetGOByIndex(0).GetComponent<SpriteLink>(), "name") == "Tester :"), "line named");
		Assert.Equal(string.Empty, link.GetTextField("input").value);
		Assert.True(RunUntil(() => HeroData.Instance.GetBagByType(EBagType.BagType_TemplateItems).GetTemplateItemNum(5003) == 2), "speaker taken");
	}

	// G2: the system page lists what happened while the role was away: a player who follows it,
	// whom its button follows back, and a player who robbed it, whom its button makes an enemy;
	// each button then shows it done.
	[Fact]
	public void G2_FollowerIsFollowedBackAndRobberMadeAnEnemyFromTheSystemPage()
	{
		Enter();
		UIGridDyn rows = SystemPage();
		Assert.True(RunUntil(() => rows.GetGOByIndex(1) != null && TextOf(rows.GetGOByIndex(1).GetComponent<SpriteLink>(), "roleName") == "Bandit"), "messages listed");
		SpriteLink follower = rows.GetGOByIndex(0).GetComponent<SpriteLink>();
		Assert.Equal("Follower", TextOf(follower, "roleName"));
		Click(follower.GetButton("btn2"));
		Assert.True(RunUntil(() => TextOf(rows.GetGOByIndex(0).GetComponent<SpriteLink>(), "btn2") == LanguageManager.Instance.GetTextById("msg.sys.hasRespect")), "followed back");
		Assert.Contains(3u, HeroData.Instance.GetFriends());
		Click(rows.GetGOByIndex(1).GetComponent<SpriteLink>().GetButton("btn2"));
		Assert.True(RunUntil(() => TextOf(rows.GetGOByIndex(1).GetComponent<SpriteLink>(), "btn2") == LanguageManager.Instance.GetTextById("msg.sys.isEnemy")), "made an enemy");
		Assert.True(HeroData.Instance.HasEnemy(5));
	}

	// G2: a sword arena report that comes in while the system page is open names the player who
	// fought the role and shows the fight's result.
	[Fact]
	public void G2_SwordArenaReportNamesItsPlayer()
	{
		Enter();
		UIGridDyn rows = SystemPage();
		Assert.True(RunUntil(() => rows.GetGOByIndex(2) != null), "messages listed");
		GCRecvMessageNtf report = new GCRecvMessageNtf();
		report.type = (uint)EMessageType.Email_Recive;
		report.sub_type = (uint)MessageData.SubType.MST_SWORD_LOSE;
		report.sender = 4;
		report.timestamp = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		report.seq = 9;
		report.message = new PBMessageDB();
		report.message.message = "Raider took your rank.";
		Call(GSNetManager.Instance, "_ProccessGCRecvMessageNtf", report);

		Assert.True(RunUntil(() => rows.GetGOByIndex(3) != null && TextOf(rows.GetGOByIndex(3).GetComponent<SpriteLink>(), "roleName") == "Raider"), "report names its player");
		Assert.Equal("044Bai", rows.GetGOByIndex(3).GetComponent<SpriteLink>().GetPackedSprite("fightResult").spriteName);
	}

	// The private chat (prefab GM_021XiaoXi_SiLiao and its line GM_021XiaoXi_SiLiao_Res) opened by
	// the fans tab's chat button with the player who follows the role.
	static SpriteLink OpenChat()
	{
		GameObject chat = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao);
		SpriteLink link = Widgets(chat, "sendBtn", "voiceBtn", "changeBtn", "text", "voice", "voiceText", "closeBtn", "emotion", "backBtn", "title");
		link.textFields = new[] { new NameToTextField { name = "input", textField = Node(chat, "input").gameObject.AddComponent<UIInput>() } };
		GameObject list = Node(chat, "list").gameObject;
		link.scrollLists = new[] { new NameToScrollList { name = "list", scroll = new ScrollList { panel = list.AddComponent<UIScrollView>(), gridDyn = list.AddComponent<UIGridDyn>() } } };
		chat.AddComponent<SingleChatPanel>();
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao_Res), "voice", "timestamp", "name", "lv", "icon", "content", "tip", "time", "anim").GetTransform("anim").gameObject.AddComponent<UISpriteAnimation>();
		OpenFriends();
		ShowTab("fans");
		Assert.True(RunUntil(() => Name(0) == "Follower"), "fan listed");

		Click(Row(0).GetButton("btn"));
		Assert.True(RunUntil(() => SingleChatPanel.Instance != null && SingleChatPanel.Instance.RoleId == 3), "chat open");
		return SingleChatPanel.Instance.GetComponent<SpriteLink>();
	}

	// G3: a friend row's chat button opens the private chat with that player; a line typed and sent
	// shows in it with its bad words masked; in voice mode, what the device records goes up to the
	// voice centre and shows in the chat as a voice line of its seconds, kept under the centre's name.
	[Fact]
	public void G3_PrivateChatSendsATextLineAndAVoiceLine()
	{
		Enter();
		SpriteLink open = OpenChat();
		open.GetTextField("input").value = "hi badword";
		Click(open.GetButton("sendBtn"));
		UIGridDyn lines = open.GetScroll("list").gridDyn;
		Assert.True(RunUntil(() => lines.GetGOByIndex(0) != null), "line shown");
		Assert.Equal("hi **", TextOf(lines.GetGOByIndex(0).GetComponent<SpriteLink>(), "content"));

		Click(open.GetButton("changeBtn"));
		Assert.True(open.GetButton("voiceBtn").gameObject.activeSelf);
		string voices = Utility.GetDataPath() + MyId + "/AV/";
		Directory.CreateDirectory(voices);
		File.WriteAllText(voices + Consts.AU_TemporaryFile, "voice");
		// the device's recorder, done with the chat's recording (channel 3): its file and length
		NdInterface.Instance().AndroidStopRecorder("{\"file\":\"" + voices + Consts.AU_TemporaryFile + "\",\"roleId\":\"3\",\"time\":\"3000\",\"type\":\"3\"}");

		Assert.True(RunUntil(() => lines.GetGOByIndex(1) != null), "voice line shown");
		SpriteLink voiceLine = lines.GetGOByIndex(1).GetComponent<SpriteLink>();
		Assert.True(voiceLine.GetButton("voice").gameObject.activeSelf);
		Assert.Equal("3\"", TextOf(voiceLine, "time"));
		object[] played = (object[])voiceLine.GetButton("voice").GetComponent<UIButtonMessage>().data;
		Assert.Equal("voice", File.ReadAllText(voices + played[0]));
		Assert.False(File.Exists(voices + Consts.AU_TemporaryFile));
	}

	// G3: a voice line of the player chatted with whose clip the voice centre does not hold (404)
	// is asked for a few times (the first ask and three more), not again and again.
	[Fact]
	public void G3_VoiceLineWithoutItsClipIsAskedForAFewTimesOnly()
	{
		Enter();
		UIGridDyn lines = OpenChat().GetScroll("list").gridDyn;
		PlayerLoop.RunFrames(2);
		int asked = 0;
		Application.RegisterLogCallback((text, trace, type) => asked += text.Contains("api=voiceDownload&name=3_gone.amr") ? 1 : 0);
		GCRecvMessageNtf line = new GCRecvMessageNtf();
		line.type = (uint)EMessageType.PRIVATE;
		line.sender = 3;
		line.target = MyId;
		line.timestamp = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		line.seq = 9;
		line.message = new PBMessageDB();
		line.message.add_info = "{\"voiceText\":\"\",\"voiceFile\":\"3_gone.amr\",\"voiceTime\":\"2\",\"voiceType\":\"2\"}";
		Call(GSNetManager.Instance, "_ProccessGCRecvMessageNtf", line);

		Assert.True(RunUntil(() => lines.GetGOByIndex(0) != null && asked > 0), "voice line shown, its clip asked for");
		Assert.False(RunUntil(() => asked > 4, 3), "asked again and again");
		Assert.Equal(4, asked);
	}

	// G5: the friend screen's fans tab lists the player who follows the role; his card (the row's
	// look button) follows him back, so he is a friend; his card again unfollows him, and he is a
	// fan again.
	[Fact]
	public void G5_FanIsFollowedBackFromHisCardThenUnfollowed()
	{
		Enter();
		OpenFriends();
		ShowTab("fans");
		Assert.True(RunUntil(() => Name(0) == "Follower"), "fan listed");

		Click(Row(0).GetButton("detect"));
		Assert.True(RunUntil(() => CheckPlayerInfoController.Instance != null && TextOf(CheckPlayerInfoController.Instance.GetComponent<SpriteLink>(), "btn") == LanguageManager.Instance.GetTextById("chat.world.add")), "card shown");
		Click(CheckPlayerInfoController.Instance.GetComponent<SpriteLink>().GetButton("friend"));
		Assert.True(RunUntil(() => HeroData.Instance.GetFriends().Contains(3u)), "followed back");
		Click(CheckPlayerInfoController.Instance.GetComponent<SpriteLink>().GetButton("close"));
		Assert.True(RunUntil(() => CheckPlayerInfoController.Instance == null), "card closed");
		ShowTab("friend");
		Assert.True(RunUntil(() => Name(0) == "Follower"), "friend listed");

		Click(Row(0).GetButton("detect"));
		Assert.True(RunUntil(() => CheckPlayerInfoController.Instance != null && TextOf(CheckPlayerInfoController.Instance.GetComponent<SpriteLink>(), "btn") == LanguageManager.Instance.GetTextById("chat.world.del")), "card shown again");
		Click(CheckPlayerInfoController.Instance.GetComponent<SpriteLink>().GetButton("friend"));
		Assert.True(RunUntil(() => Name(0) == null), "no friend left");
		Assert.Equal(new[] { 3u }, HeroData.Instance.GetUnidirectionalFans().ToArray());
	}

	// G6: the enemy tab lists the player who robbed the role with a lock button; locked, the row
	// offers delete instead; deleted, he leaves the list.
	[Fact]
	public void G6_EnemyIsLockedThenDeleted()
	{
		Enter();
		OpenFriends();
		ShowTab("enemy");
		Assert.True(RunUntil(() => Name(0) == "Raider"), "enemy listed");
		Assert.True(Row(0).GetButton("lock").gameObject.activeSelf);

		Click(Row(0).GetButton("lock"));
		Assert.True(RunUntil(() => Row(0).GetButton("delete").gameObject.activeSelf), "locked");
		Assert.True(HeroData.Instance.GetEnemy(4).locked);
		Assert.False(Row(0).GetButton("lock").gameObject.activeSelf);
		Click(Row(0).GetButton("delete"));

		Assert.True(RunUntil(() => !HeroData.Instance.HasEnemy(4) && Name(0) == null), "deleted");
	}

	// G7: a player tapped in the town shows his card: his name, level, worth and signature, and a card for
	// each warrior that fights beside his hero.
	[Fact]
	public void G7_TappedPlayersCardShowsHisLevelFightersAndSignature()
	{
		Enter();
		PlayerCard();

		Press(MapController.Instance, "OnClickCheckPlayerInfo", 4u);

		Assert.True(RunUntil(() => CheckPlayerInfoController.Instance != null && TextOf(CheckPlayerInfoController.Instance.GetComponent<SpriteLink>(), "name") == "Raider"), "card shown");
		SpriteLink card = CheckPlayerInfoController.Instance.GetComponent<SpriteLink>();
		Assert.Equal(LanguageManager.Instance.GetTextByIdWithArgs("lvAppend", 15u), TextOf(card, "lv"));
		Assert.Equal(LanguageManager.Instance.GetTextByIdWithArgs("static.sign", "Mine is mine."), TextOf(card, "sign"));
		Assert.Equal(new[] { true, true, false, false }, Array.ConvertAll(card.GetTransformArr("card"), t => t.gameObject.activeSelf));
		Assert.Equal(ConfigInstance.Instance().GetItem(1003).m_AtlasPath + ConfigInstance.Instance().GetItem(1003).m_SpriteName, card.GetTransformArr("card")[0].FindChild("Icon").GetComponent<UISprite>().spriteName);
		Assert.False(card.GetTransform("without").gameObject.activeSelf);
		// his worth: what the client sums over the warriors of his formation that the card got
		Assert.NotEqual(0u, Worth(4));
		Assert.Equal(Worth(4).ToString(), TextOf(card, "price"));

		// the card closed, another player tapped, his hero alone: another worth
		Click(card.GetButton("close"));
		Assert.True(RunUntil(() => CheckPlayerInfoController.Instance == null), "card closed");
		Press(MapController.Instance, "OnClickCheckPlayerInfo", 2u);
		Assert.True(RunUntil(() => CheckPlayerInfoController.Instance != null && TextOf(CheckPlayerInfoController.Instance.GetComponent<SpriteLink>(), "name") == "Wanderer"), "second card shown");
		Assert.NotEqual(Worth(4), Worth(2));
		Assert.Equal(Worth(2).ToString(), TextOf(CheckPlayerInfoController.Instance.GetComponent<SpriteLink>(), "price"));
	}

	// a player's worth as the client sums his formation's (the full info his card asked for)
	static uint Worth(uint roleId)
	{
		uint worth = 0;
		LocalCacheInfoController.Instance.GetAllPlayerInfo(roleId, (info, data) => worth = info.allInfo.GetFormation().GetPrice(), null);
		return worth;
	}

	// G8: a voice signature recorded (the device's recorder done with channel 1) goes up to the
	// voice centre and becomes the role's signature, the server keeping it; a new one replaces it,
	// and the old voice file goes from here and from the centre.
	[Fact]
	public void G8_RecordedVoiceSignatureReplacesTheOldOne()
	{
		Enter();
		string voices = Utility.GetDataPath() + MyId + "/AV/";
		Directory.CreateDirectory(voices);

		Record(voices, "first", 2000);
		Assert.True(RunUntil(() => Signature() != string.Empty), "signature set");
		string first = Signature();
		Assert.Equal("first", File.ReadAllText(voices + first));
		Assert.Equal(2u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_VoiceTime));
		Record(voices, "second", 4000);

		Assert.True(RunUntil(() => Signature() != first && !File.Exists(voices + first)), "old signature replaced");
		Assert.Equal("second", File.ReadAllText(voices + Signature()));
		Assert.Equal(4u, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_VoiceTime));
	}

	// G8: a signature change that the server refuses leaves the old voice file in place
	[Fact]
	public void G8_RefusedSignatureKeepsTheOldVoice()
	{
		Enter();
		string voices = Utility.GetDataPath() + MyId + "/AV/";
		Directory.CreateDirectory(voices);
		Record(voices, "first", 2000);
		Assert.True(RunUntil(() => Signature() != string.Empty), "signature set");

		GSNetManager.Instance.DealPacket("protocol.GCChangeSignatureAck", new GCChangeSignatureAck { err_code = 1, old_voice_name = Signature() });
		Assert.Equal("first", File.ReadAllText(voices + Signature()));
	}

	// what the device's recorder hands back once it stops: its file, the role, the milliseconds, the channel
	static void Record(string voices, string content, int ms)
	{
		File.WriteAllText(voices + Consts.AU_TemporaryFile, content);
		NdInterface.Instance().AndroidStopRecorder("{\"file\":\"" + voices + Consts.AU_TemporaryFile + "\",\"roleId\":\"" + MyId + "\",\"time\":\"" + ms + "\",\"type\":\"" + (uint)ENChatChannel.Bulliten + "\"}");
	}

	static string Signature()
	{
		return HeroData.Instance.GetRoleStringVarsInRolePropertiesTransfer(ERoleStringVars.RV_STR_VoiceSignature);
	}

	// G9: the main menu's portrait opens the profile on its property tab, with the role's name,
	// level and the title its level earned; the title tab shows its page in place.
	[Fact]
	public void G9_ProfileShowsTheRolesNameLevelAndTitle()
	{
		Enter();
		GameObject profile = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_031GeRenShuXin);
		SpriteLink link = Widgets(profile, "closeBtn");
		link.radioBtns = new[] { new NameToRadioButton { name = "property", radioBtn = Node(profile, "property").gameObject.AddComponent<UIToggle>() }, new NameToRadioButton { name = "title", radioBtn = Node(profile, "title").gameObject.AddComponent<UIToggle>() } };
		profile.AddComponent<PersonalPropertyPanel>();
		Widgets(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_031GeRenShuXing_01ShuXing), "changeNameBtn", "changeIconBtn", "name", "level", "title", "checking", "icon").gameObject.AddComponent<PersonalPropertySubProperty>();

		Press(MainMenu.Instance, "OnClickImageBtn", null);

		Assert.True(RunUntil(() => PersonalPropertySubProperty.Instance != null && TextOf(PersonalPropertySubProperty.Instance.GetComponent<SpriteLink>(), "name") != string.Empty), "property tab shown");
		SpriteLink property = PersonalPropertySubProperty.Instance.GetComponent<SpriteLink>();
		Assert.Equal("Tester", TextOf(property, "name"));
		Assert.Equal("5", TextOf(property, "level"));
		Assert.Equal(LanguageManager.Instance.GetTextById("title.2"), TextOf(property, "title"));
		PersonalPropertyPanel.Instance.GetComponent<SpriteLink>().GetCheckBox("title").value = true;
		Assert.False(property.gameObject.activeSelf);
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
		Call(MainMenu.Instance, "OnClickStoreBtn");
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

	// H3: the VIP screen's new functions read after one control's limits were looked up (as the
	// stamina quick-buy looks up control 1 on a config not read yet): level 4 still lists the
	// seven controls' raised limits of vipcontrol.txt
	[Fact]
	public void H3_NewFunctionsAreListedAfterOneControlWasLookedUp()
	{
		Enter();
		VIPControlConfig config = new VIPControlConfig("vipcontrol");
		uint times = 0;
		Assert.True(config.GetParamFuncParam(EVIPControlType.EVC_OnlineRecovery, 4, ref times));

		Assert.Equal(7, config.GetVIPNewFunction(4).Count);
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
		Assert.True(RunUntil(() => Role(ERoleIntVars.ERIV_VipLevel) == 1u), "VIP 1");
		OrderManager.Instance().SendStatusCheckReq(bills[0], null);
		Assert.False(RunUntil(() => Role(ERoleIntVars.ERIV_Gold) != gold + 60, 2));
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
		uint stamina = Stamina();

		FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_Online, ERemindTipType.FB_Dungeon_Action, null);
		Click(((GameObject)dialog.GetValue(FastBuyController.Instance)).GetComponent<SpriteLink>().GetButton("buyBtn"));
		Assert.True(RunUntil(() => Stamina() == stamina + 20), "stamina bought");
		Assert.Equal(gold - 20, Role(ERoleIntVars.ERIV_Gold));
		Assert.True(RunUntil(() => HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.ERDV_OnlineForcedanCount) == 1u), "today's buy counted");
		FastBuyController.Instance.SetInitParam(EFastBuyType.EBT_Online, ERemindTipType.FB_Dungeon_Action, null);
		SpriteLink shown = ((GameObject)dialog.GetValue(FastBuyController.Instance)).GetComponent<SpriteLink>();
		Assert.True(shown.GetButton("useBtn").gameObject.activeSelf);
		Click(shown.GetButton("useBtn"));

		Assert.True(RunUntil(() => Stamina() == stamina + 40), "pill used");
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
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(Consts.biggerTiLiDan) == 1u), "its pill");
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

	// H7: a target that the role has no progress on yet (target 12 not among the role's) is listed
	[Fact]
	public void H7_DailyTargetWithoutProgressIsListed()
	{
		Enter();
		PBDailyTargetInfos infos = new PBDailyTargetInfos();
		infos.units.Add(HeroData.Instance.GetDailyTargetUnit((EDailyTargetType)1));
		HeroData.Instance.SetDailyTargetInfos(infos);
		Prefab(Consts.GM_048XiaoZhuShou_02MeiRi_Res, "title", "desc", "gotoBtnName", "rewards", "procedure", "rewardBtnName", "icon", "goto", "reward");
		GameObject screen = new GameObject(Consts.GM_048XiaoZhuShou);
		SpriteLink link = Widgets(screen, "procedure");
		link.scrollLists = new[] { Scroll(screen, "list", true) };
		screen.AddComponent<AssistantSubDailyTarget>();

		Assert.True(RunUntil(() => link.GetScroll("list").gridDyn.GetGOByIndex(1) != null), "targets listed");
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
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(5002) == keys + 1), "its key");
		Click(ok);
		PvpTests.AssertRefused(LocalServer.GameService.ERR_FAILED);
	}
}
