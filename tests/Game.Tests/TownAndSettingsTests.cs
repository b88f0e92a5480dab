using System;
using System.Collections.Generic;
using System.Reflection;
using data;
using LocalServer;
using protocol;
using UnityEngine;
using Xunit;

// Jobs B (town and main menu), run below their screens against the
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
}

// The town jobs that keep to the device, with no server.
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
}
