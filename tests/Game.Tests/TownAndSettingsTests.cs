using System;
using System.Collections.Generic;
using System.Reflection;
using data;
using LocalServer;
using protocol;
using UnityEngine;
using Xunit;

// Jobs B (town and main menu) and I (settings and misc), run below their screens against the
// stand-in server: each test does what the job's button does and reads the state the acks change.
// Where a screen keeps the state itself, the test gives it the few widgets its prefab would have.
[Collection("Engine")]
public class TownAndSettingsTests : GameSession
{
	[Fact]
	public void B1_OtherRoleInTownIsPlacedAndLookedUp()
	{
		EnterGame();
		// what the map asks once it is up (StartInitMap, which stops here at the NPCs' missing prefab)
		GSNetManager.Instance.SendData(typeof(CGGetMapRolesCoordinateReq).FullName, new CGGetMapRolesCoordinateReq());

		Assert.True(RunUntil(() => Positions().ContainsKey(GameService.TOWN_ROLE_ID)), "position synced");
		// the fixed point position, negative x kept through the uint
		Assert.Equal(new Vector3(-1.5f, 0f, 2.25f), Positions()[GameService.TOWN_ROLE_ID]);
		Assert.True(RunUntil(() => LocalCacheInfoController.Instance.GetPlayerBaseInfo(GameService.TOWN_ROLE_ID) != null), "role looked up");
		Assert.Equal("Wanderer", LocalCacheInfoController.Instance.GetPlayerBaseInfo(GameService.TOWN_ROLE_ID).baseInfo.nick);
	}

	[Fact]
	public void I2_OtherPlayersShownFollowTheChosenCount()
	{
		EnterGame();
		// the count modal's choice: nobody else
		SystemConfigSave.Instance().OtherPlayersNum = 0;
		GSNetManager.Instance.SendData(typeof(CGGetMapRolesCoordinateReq).FullName, new CGGetMapRolesCoordinateReq());
		Assert.True(RunUntil(() => Positions().ContainsKey(GameService.TOWN_ROLE_ID)), "position synced");
		Assert.False(Players().ContainsKey(GameService.TOWN_ROLE_ID));

		SystemConfigSave.Instance().OtherPlayersNum = 1;
		MapController.Instance.RefreshPlayersWhenChangeSetting();
		// back to the default count (constant 32) for the other tests
		PlayerPrefs.SetInt("systemConfig.OtherPlayersNum", -1);

		Assert.True(Players().ContainsKey(GameService.TOWN_ROLE_ID));
	}

	[Fact]
	public void B5_LoginNoticeShowsTheRunningActivity()
	{
		EnterGame();
		GameObject panel = new GameObject("GM_065DengLuGongGao");
		SpriteLink link = NewLink(panel);
		GameObject row = Child(panel, "activity");
		Child(row, "title").AddComponent<UILabel>();
		link.transArr = new[] { new NameTransformArr { name = "activity", transforms = new[] { row.transform } } };
		UILabel title = Child(panel, "title").AddComponent<UILabel>();
		link.dynamicTexts = new[] { new NameToSpriteText { name = "title", text = title } };
		link.buttons = new[] { new NameToButton { name = "closeBtn", btn = Child(panel, "closeBtn").AddComponent<UIButton>() } };
		panel.AddComponent<LoginNoticePanel>();

		// the activities asked at start, the first one's info asked and shown under its title
		Assert.True(RunUntil(() => title.text == "notice.7001"), "activity shown");
		Assert.Equal("notice.7001", row.transform.FindChild("title").GetComponent<UILabel>().text);
	}

	[Fact]
	public void B6_MailGiftIsCollected()
	{
		EnterGame();
		Assert.NotNull(HeroData.Instance.GetMailGift(GameService.MAIL_GIFT_ID));
		GameObject panel = new GameObject("GM_037Mail");
		SpriteLink link = NewLink(panel);
		ScrollList list = new ScrollList();
		list.grid = Child(panel, "list").AddComponent<UIGrid>();
		link.scrollLists = new[] { new NameToScrollList { name = "list", scroll = list } };
		GameObject item = Child(panel, "item");
		Child(item, "name").AddComponent<UILabel>();
		Child(item, "content").AddComponent<UILabel>();
		Child(item, "getBtn");
		link.transforms = new[] { new NameToTransform { name = "item", trans = item.transform } };
		link.buttons = new[] { new NameToButton { name = "closeBtn", btn = Child(panel, "closeBtn").AddComponent<UIButton>() } };
		panel.AddComponent<MailController>();
		Assert.True(RunUntil(() => list.grid.transform.childCount == 1), "the mail listed");

		// the row's "get" button
		panel.SendMessage("OnClickGet", list.grid.transform.GetChild(0).FindChild("getBtn").gameObject, SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => HeroData.Instance.GetMailGift(GameService.MAIL_GIFT_ID) == null), "gift taken");
	}

	[Fact]
	public void B7_MysteriousStoreLeavesTheBoardOnceOpened()
	{
		EnterGame();
		AdventureDataManager.ClearInstance();
		List<IAdventureDataBase> board = AdventureDataManager.Instance.GetAllAdventureData();
		IAdventureDataBase store = board.Find(a => a.type == EAdventureType.MysteriousStore);
		uint open = AdventureDataManager.Instance.GetNowOpenAdventureCount();
		// open from the level of constant 32000
		Assert.Equal(HeroData.Instance.HeroLevel >= ConfigInstance.Instance().SCGetConstantValueById(32000), store.IsOpen());

		bool wasOpen = store.IsOpen();
		AdventureDataManager.Instance.hasOpenMysteriousStorePanel = true;

		Assert.False(store.IsOpen());
		Assert.Equal(wasOpen ? open - 1 : open, AdventureDataManager.Instance.GetNowOpenAdventureCount());
		AdventureDataManager.ClearInstance();
	}

	[Fact]
	public void I4_LogOutReturnsToTheLoginSceneThenLogsInAgain()
	{
		EnterGame();
		for (int round = 0; round < 2; round++)
		{
			if (round > 0)
			{
				ToServerList();
				StoredData.Instance().RoleList = null;
				ConnectAndLogin();
				EnterGameScene();
			}
			SystemConfigPanel settings = new GameObject("GM_010SheZhi").AddComponent<SystemConfigPanel>();

			settings.gameObject.SendMessage("OnClickLogOut", SendMessageOptions.RequireReceiver);

			// no manager of the game scene is left to take the close for a drop and reconnect, nor
			// the login scene's to take it for a reset of its steps
			Assert.Null(CSocket.Instance.NetHandler);
			Assert.True(RunUntil(() => ISceneController.Instance is LoginSceneController), "login scene");
			PlayerLoop.RunFrames(30);
			Assert.False(CSocket.Instance.IsConnect());
			Assert.Same(LSNetManager.Instance, CSocket.Instance.NetHandler);
		}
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

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	[Fact]
	public void I8_FeedbackSentShowsInTheList()
	{
		EnterGame();
		// the screen's send button, below its prefab: the feedback goes to the web service, then the list is read back
		FeedBackController feedback = new GameObject("feedback").AddComponent<FeedBackController>();
		feedback.StartCoroutine((System.Collections.IEnumerator)typeof(FeedBackController).GetMethod("SendFeedback", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(feedback, new object[] { "hello" }));

		Assert.True(RunUntil(() => feedback.GetContentCount() == 1), "feedback listed");
	}
}

// The settings jobs that keep to the device (PlayerPrefs, stored data, config), with no server.
[Collection("Engine")]
public class TownAndSettingsLocalTests : IDisposable
{
	public void Dispose()
	{
		PlayerLoop.Reset();
	}

	[Fact]
	public void B3_InteractionSwitchTogglesTappingOtherPlayers()
	{
		MapController map = new GameObject("MapController").AddComponent<MapController>();
		MapPlayer other = new GameObject("Walker").AddComponent<MapPlayer>();
		BoxCollider tap = other.gameObject.AddComponent<BoxCollider>();
		map.AddExistMapCharatorToList(other);

		Assert.False(map.SwitchCheckRoleInfo());
		Assert.False(tap.enabled);
		Assert.True(map.SwitchCheckRoleInfo());
		Assert.True(tap.enabled);
	}

	[Fact]
	public void I1_MusicAndSoundAreSwitchedAndSaved()
	{
		SoundManager.CreateInstance();
		SystemConfigPanel settings = new GameObject("GM_010SheZhi").AddComponent<SystemConfigPanel>();
		bool music = SystemConfigSave.Instance().IsMusicOn;
		bool sound = SystemConfigSave.Instance().IsSoundOn;

		settings.gameObject.SendMessage("OnMusicActivate", SendMessageOptions.RequireReceiver);
		settings.gameObject.SendMessage("OnSoundActivate", SendMessageOptions.RequireReceiver);

		Assert.Equal(music ? 0 : 1, PlayerPrefs.GetInt("systemConfig.music"));
		Assert.Equal(sound ? 0 : 1, PlayerPrefs.GetInt("systemConfig.sound"));
		Assert.Equal(sound ? 0f : 1f, SoundManager.Instance().EffectVolume);
		settings.gameObject.SendMessage("OnMusicActivate", SendMessageOptions.RequireReceiver);
		settings.gameObject.SendMessage("OnSoundActivate", SendMessageOptions.RequireReceiver);
	}

	[Fact]
	public void I3_ResetTurnsEverySpendingReminderBackOn()
	{
		SoundManager.CreateInstance();
		SystemConfigSave save = SystemConfigSave.Instance();
		// "don't remind me again" on a spending prompt
		save.CloseRemindTip(ERemindTipType.FB_Dungeon_Action);
		Assert.False(save.CheckShouldRemind(ERemindTipType.FB_Dungeon_Action));
		Assert.Equal(0, PlayerPrefs.GetInt("systemConfig.FB_Dungeon_Action"));

		// the settings' reset, confirmed
		save.ResetRemindConfig();

		Assert.True(save.CheckShouldRemind(ERemindTipType.FB_Dungeon_Action));
		Assert.Equal(1, PlayerPrefs.GetInt("systemConfig.FB_Dungeon_Action"));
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
}
