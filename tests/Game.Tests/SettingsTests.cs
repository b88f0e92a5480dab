using System.Collections.Generic;
using System.Reflection;
using data;
using LocalServer;
using UnityEngine;
using Xunit;

// Jobs I1–I9 (settings and misc): the settings screen (prefab GM_010SheZhi) and the screens and
// dialogs it opens are their prefabs' parts, shown the way the program shows them; each test
// presses their buttons and reads what the screen, the saved settings or the role show.
[Collection("Engine")]
public class SettingsTests : GameSession
{
	[Fact]
	public void I1_MusicAndSoundAreSwitchedAndSaved()
	{
		EnterGame();
		OpenSettings();
		bool music = SystemConfigSave.Instance().IsMusicOn;
		bool sound = SystemConfigSave.Instance().IsSoundOn;
		Assert.Equal(sound, Shown("ChkSound").GetComponent<UIToggle>().value);

		Shown("ChkMusic").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Shown("ChkSound").SendMessage("OnClick", SendMessageOptions.RequireReceiver);

		Assert.Equal(music ? 0 : 1, PlayerPrefs.GetInt("systemConfig.music"));
		Assert.Equal(sound ? 0 : 1, PlayerPrefs.GetInt("systemConfig.sound"));
		Assert.Equal(sound ? 0f : 1f, SoundManager.Instance().EffectVolume);
		Shown("ChkMusic").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Shown("ChkSound").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
	}

	[Fact]
	public void I2_OtherPlayersShownFollowTheCountChosenInTheDialog()
	{
		EnterGame();
		OpenSettings();
		GameObject dialog = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_010SheZhi_Res);
		SpriteLink link = NewLink(dialog);
		link.sliders = new[] { new NameToSlider { name = "slider", slider = Node(dialog, "slider").gameObject.AddComponent<UISlider>() } };
		link.dynamicTexts = Labels(dialog, "num");
		link.buttons = Buttons(dialog, "okBtn", "closeBtn");
		dialog.AddComponent<OtherPlayersNumModal>();

		// nobody else: the town's other role, drawn when the town opened, is gone once back in town
		Assert.True(Players().ContainsKey(GameService.TOWN_ROLE_ID));
		ChooseOtherPlayersNum(0);
		Assert.Equal(0, PlayerPrefs.GetInt("systemConfig.OtherPlayersNum"));
		Shown("btnClose").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => !Players().ContainsKey(GameService.TOWN_ROLE_ID)), "other role gone");
		Assert.True(Positions().ContainsKey(GameService.TOWN_ROLE_ID));

		// one other player: shown at once
		OpenSettings();
		ChooseOtherPlayersNum(1);
		// back to the default count (constant 32) for the other tests
		PlayerPrefs.SetInt("systemConfig.OtherPlayersNum", -1);

		Assert.True(Players().ContainsKey(GameService.TOWN_ROLE_ID));
	}

	// the settings' "players shown" button, the dialog's slider moved to that count, and its OK
	void ChooseOtherPlayersNum(int num)
	{
		Shown("tongping").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		GameObject dialog = Shown(Consts.GM_010SheZhi_Res + "(Clone)");
		SpriteLink link = dialog.GetComponent<SpriteLink>();
		link.GetSlider("slider").value = num / ConfigInstance.Instance().GetConstantFloatValue(32);
		Assert.Equal(num.ToString(), link.GetSpriteText("num").text);
		Shown("okBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => Shown(Consts.GM_010SheZhi_Res + "(Clone)") == null), "dialog closed");
	}

	[Fact]
	public void I3_ResetConfirmedTurnsEverySpendingReminderBackOn()
	{
		EnterGame();
		OpenSettings();
		GameObject modal = (GameObject)LanguageManager.Instance.ResourceLoad(Consts.GamePrefabPath + Consts.GM_008Modal);
		SpriteLink link = NewLink(modal);
		link.dynamicTexts = Labels(modal, "desc", "title", "leftLabel", "rightLabel");
		link.buttons = Buttons(modal, "closeBtn", "leftBtn", "rightBtn");
		// "don't remind me again" on a spending prompt
		SystemConfigSave save = SystemConfigSave.Instance();
		save.CloseRemindTip(ERemindTipType.FB_Dungeon_Action);

		// the reset, cancelled: nothing changes
		Shown("resetConsumePrompt").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Shown("leftBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => Shown("leftBtn") == null), "dialog closed");
		Assert.False(save.CheckShouldRemind(ERemindTipType.FB_Dungeon_Action));

		// the reset, confirmed
		Shown("resetConsumePrompt").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		Shown("rightBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);

		Assert.True(save.CheckShouldRemind(ERemindTipType.FB_Dungeon_Action));
		Assert.Equal(1, PlayerPrefs.GetInt("systemConfig.FB_Dungeon_Action"));
	}

	[Fact]
	public void I4_LogOutTwiceReturnsToTheLoginSceneEachTime()
	{
		EnterGame();
		for (int round = 0; round < 2; round++)
		{
			if (round == 1)
			{
				Assert.True(RunUntil(() => Shown("startBtn") != null && Shown("startBtn").activeSelf), "login screen again");
				ConnectAndLogin();
				EnterGameScene();
			}
			OpenSettings();
			Shown("logOutBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);

			// no manager of the game scene is left to take the close for a drop and reconnect
			Assert.Null(CSocket.Instance.NetHandler);
			Assert.True(RunUntil(() => LoginSceneController.Instance != null), "login scene");
			PlayerLoop.RunFrames(30);
			Assert.False(CSocket.Instance.IsConnect());
			Assert.Same(LSNetManager.Instance, CSocket.Instance.NetHandler);
		}
		Assert.Single(ServerManager.Instance().ServerList);
	}

	[Fact]
	public void I5_DeviceTokenIsKeptOnlyWhenPushesAreAllowed()
	{
		NdInterface.Instance().OnGotDeviceToken("{\"canPush\":\"1\",\"deviceToken\":\"token-7001\"}");
		Assert.Equal("token-7001", StoredData.Instance().GetValueByKey(Consts.Store_DeviceToken));

		NdInterface.Instance().OnGotDeviceToken("{\"canPush\":\"0\",\"deviceToken\":\"token-7002\"}");

		Assert.Equal("0", StoredData.Instance().GetValueByKey(Consts.Store_CanPush));
		Assert.Equal("token-7001", StoredData.Instance().GetValueByKey(Consts.Store_DeviceToken));
	}

	[Fact]
	public void I6_HelpListsItsTopicsAndEachTopicItsEntries()
	{
		EnterGame();
		OpenSettings();
		GameObject help = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_01BangZhu);
		SpriteLink link = NewLink(help);
		link.scrollLists = new[] { Scroll(help, "btns", true), Scroll(help, "details", true) };
		link.buttons = Buttons(help, "closeBtn");
		link.dynamicTexts = Labels(help, "title");
		help.AddComponent<HelpPanel>();
		GameObject topic = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_01BangZhu_BtnRes);
		Node(topic, "Label").gameObject.AddComponent<UILabel>();
		Node(topic, "Child/Sprite");
		topic.AddComponent<BoxCollider>();
		GameObject entry = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_01BangZhu_DetailRes);
		Labels(entry, "detail", "title");

		Shown("btnHelp").SendMessage("OnClick", SendMessageOptions.RequireReceiver);
		PlayerLoop.RunFrames(2);
		HelpPanel panel = Shown(Consts.GM_048XiaoZhuShou_01BangZhu + "(Clone)").GetComponent<HelpPanel>();
		List<HelpTemplate> topics = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Help) as HelpConfig).GetAllHelpConfig();
		Assert.Equal(topics.Count, panel.GetBtnCount());
		// the first topic opens with the screen; then the second is pressed
		Assert.Equal(topics[0].contentList.Count, panel.GetDetailCount());

		link = panel.GetComponent<SpriteLink>();
		link.GetScroll("btns").gridDyn.GetGOByIndex(1).SendMessage("OnClick", SendMessageOptions.RequireReceiver);

		Assert.Equal(topics[1].contentList.Count, panel.GetDetailCount());
		Assert.Equal(topics[1].title, link.GetSpriteText("title").text);
	}

	[Fact]
	public void I7_GuideInProgressIsKeptOnTheServerUntilItsLastStep()
	{
		EnterGame();
		// a guide module (the guide's modules are content not in the commit): it starts when the
		// companion screen first opens, then waits for a screen shown and a screen closed
		HelpModule module = new HelpModule();
		module.id = 7;
		module.moduleCond = new HelpModuleTriggerCondition();
		module.moduleCond.condType = HelpModuleTriggerConditionType.Cond_FirstOpenUI;
		module.moduleCond.condValue = EUIPanelTypeForHelp.XiangZhu;
		foreach (HelpStepTriggerConditionType type in new[] { HelpStepTriggerConditionType.Cond_PanelSwitchOn, HelpStepTriggerConditionType.Cond_PanelSwitchOff })
		{
			HelpStep step = new HelpStep();
			step.nextStepCond = new HelpStepTriggerCondition();
			step.nextStepCond.condType = type;
			module.steps.Add(step);
		}
		StartHelpManagerWith(module);
		// what CompanionController sends when it opens
		HelpModuleTriggerCondition opened = new HelpModuleTriggerCondition();
		opened.condType = HelpModuleTriggerConditionType.Cond_FirstOpenUI;
		opened.condValue = EUIPanelTypeForHelp.XiangZhu;
		Assert.True(HelpManager.Instance().OnModuleTrigger(opened));
		Assert.True(RunUntil(() => SavedGuide() != null && SavedGuide().int_val == module.id), "guide saved");

		// the player started again: the role data brings the guide back, and the map continues it
		StartHelpManagerWith(module);
		GSNetManager.Instance.SendCGLoadRoleDataReq();
		Assert.True(RunUntil(() => HelpManager.Instance().HasBrokenHelp()), "broken guide found");
		HelpManager.Instance().ContinueStoredHelp();
		Assert.Same(module, HelpManager.Instance().GetNowModule());

		// its steps, as GameSceneController reports a screen shown and closed
		foreach (HelpStepTriggerConditionType type in new[] { HelpStepTriggerConditionType.Cond_PanelSwitchOn, HelpStepTriggerConditionType.Cond_PanelSwitchOff })
		{
			HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
			cond.condType = type;
			HelpManager.Instance().OnFinishStepTrigger(cond);
			HelpManager.Instance().OnStepTrigger(cond);
		}
		Assert.False(HelpManager.Instance().IsInHelp());
		Assert.True(RunUntil(() => SavedGuide() == null), "saved guide dropped");
	}

	static PBGameSetting SavedGuide()
	{
		return HeroData.Instance.GameSettingGetValue(EClientSaveData.HelpModule);
	}

	// a new start of the player's guide, with the one module
	static void StartHelpManagerWith(HelpModule module)
	{
		typeof(HelpManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		((List<HelpModule>)Field(HelpManager.Instance(), "allModules")).Add(module);
	}

	[Fact]
	public void I8_FeedbackSentShowsInTheList()
	{
		EnterGame();
		GameObject screen = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_038Feedback);
		SpriteLink link = NewLink(screen);
		link.scrollLists = new[] { Scroll(screen, "list", true) };
		link.transforms = new[] { new NameToTransform { name = "item", trans = Node(screen, "item") } };
		Labels(Node(screen, "item").gameObject, "content", "reply");
		link.buttons = Buttons(screen, "closeBtn", "sendBtn");
		link.textFields = new[] { new NameToTextField { name = "content", textField = Node(screen, "input").gameObject.AddComponent<UIInput>() } };
		screen.AddComponent<FeedBackController>();
		// the main menu's feedback button
		GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_038Feedback);
		PlayerLoop.RunFrames(1);

		Shown("input").GetComponent<UIInput>().text = "hello";
		Shown("sendBtn").SendMessage("OnClick", SendMessageOptions.RequireReceiver);

		FeedBackController feedback = Shown(Consts.GM_038Feedback + "(Clone)").GetComponent<FeedBackController>();
		Assert.True(RunUntil(() => feedback.GetContentCount() == 1), "feedback listed");
		GameObject row = feedback.GetComponent<SpriteLink>().GetScroll("list").gridDyn.GetGOByIndex(0);
		Assert.Equal("hello", row.transform.FindChild("content").GetComponent<UILabel>().text);
	}

	// I9: the user centre is the platform's own screen; with the test channel there is none, and
	// the main menu hides its button.
	[Fact]
	public void I9_TestChannelHidesTheUserCentreButton()
	{
		EnterGame();

		GameObject account = Shown("accountBtn");
		Assert.Equal(EClientType.ClientType_Test, Consts.CLIENTTYPE);
		Assert.False(account.activeSelf);
		Assert.Equal(Vector3.zero, account.transform.localScale);
	}

	// The settings screen (prefab GM_010SheZhi) with its buttons, its two pages and their tabs, the
	// sound and music boxes (the prefab sends their clicks to the screen), shown as the main menu's
	// settings button shows it.
	static void OpenSettings()
	{
		GameObject screen = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_010SheZhi);
		if (screen.GetComponent<SystemConfigPanel>() == null)
		{
			SpriteLink link = NewLink(screen);
			link.buttons = Buttons(screen, "btnClose", "btnHelp", "resetConsumePrompt", "tongping", "logOutBtn", "cdKey");
			link.transforms = new[] { new NameToTransform { name = "set", trans = Node(screen, "setPage") }, new NameToTransform { name = "account", trans = Node(screen, "accountPage") } };
			link.radioBtns = System.Array.ConvertAll(new[] { "set", "account", "ChkSound", "ChkMusic" }, n => new NameToRadioButton { name = n, radioBtn = Node(screen, n).gameObject.AddComponent<UIToggle>() });
			SystemConfigPanel panel = screen.AddComponent<SystemConfigPanel>();
			foreach (string box in new[] { "ChkSound", "ChkMusic" })
			{
				UIButtonMessage msg = Node(screen, box).gameObject.AddComponent<UIButtonMessage>();
				msg.target = screen;
				msg.functionName = box == "ChkSound" ? "OnSoundActivate" : "OnMusicActivate";
			}
		}
		GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_010SheZhi);
		PlayerLoop.RunFrames(1);
	}

	static Dictionary<uint, Vector3> Positions()
	{
		return (Dictionary<uint, Vector3>)Field(MapController.Instance, "otherRolesPos");
	}

	static Dictionary<uint, MapPlayer> Players()
	{
		return (Dictionary<uint, MapPlayer>)Field(MapController.Instance, "otherPlayers");
	}

	static object Field(object target, string name)
	{
		return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
	}
}
