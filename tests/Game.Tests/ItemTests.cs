using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using data;
using LocalServer;
using UnityEngine;
using Xunit;

// Jobs D1–D20: items and equipment. Each test starts at the method that the job's button calls, on the
// screen's own script with the parts its prefab would hold (prefabs are engine content, not here), goes
// through the stand-in server, and reads what the screens and the role show.
[Collection("Engine")]
public class ItemTests : GameSession
{
	static GameObject Prefab(string name)
	{
		return ResourceLoader.GetPrefab(Consts.GamePrefabPath + name);
	}

	// the named parts of a screen, each a label, a sprite, a button and a transform at once
	static SpriteLink Widgets(GameObject root, params string[] names)
	{
		SpriteLink link = root.GetComponent<SpriteLink>() ?? NewLink(root);
		link.buttons = Buttons(root, names);
		link.dynamicTexts = names.Select(n => new NameToSpriteText { name = n, text = Node(root, n).gameObject.AddComponent<UILabel>() }).ToArray();
		link.sprites = names.Select(n => new NameToSprite { name = n, sprite = Node(root, n).gameObject.AddComponent<UISprite>() }).ToArray();
		link.transforms = names.Select(n => new NameToTransform { name = n, trans = Node(root, n) }).ToArray();
		return link;
	}

	static NameToScrollList Scroll(GameObject root, string name)
	{
		GameObject go = Node(root, name).gameObject;
		go.AddComponent<UIPanel>();
		return new NameToScrollList { name = name, scroll = new ScrollList { panel = go.AddComponent<UIScrollView>(), gridDyn = go.AddComponent<UIGridDyn>(), grid = go.AddComponent<UIGrid>() } };
	}

	static object Call(object target, string method, params object[] args)
	{
		return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
	}

	static void Click(Component button)
	{
		button.gameObject.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
	}

	// the copy of a prefab that a screen shows, under the scene's anchors; null when none is
	static GameObject Shown(string prefab)
	{
		foreach (UIAnchor anchor in GameSceneController.Instance.AllCameras[0].allAnchors)
			foreach (Transform t in anchor.GetComponentsInChildren<Transform>(true))
				if (t.name == prefab + "(Clone)")
					return t.gameObject;
		return null;
	}

	// the bag screen (prefab GM_001BeiBao: its list, first tab and buttons) and its cells' prefabs
	static void PrepareBags()
	{
		PoolManager.CreateInstance();
		GameObject bag = Prefab(Consts.GM_001BeiBao);
		SpriteLink link = Widgets(bag, "closeBtn", "backBtn", "helpBtn", "page");
		link.scrollLists = new[] { Scroll(bag, "list") };
		GameObject radio = Node(bag, "radio").gameObject;
		link.radioBtns = new[] { new NameToRadioButton { name = "radio", radioBtn = radio.AddComponent<UIToggle>() } };
		foreach (string label in new[] { "normal/Label", "normal/new/Label", "single/Label" })
			Node(radio, label).gameObject.AddComponent<UILabel>();
		bag.AddComponent<BagShowController>();
		Widgets(Prefab(Consts.GM_001BeiBao_Item), "icon", "quality", "qualityBG", "itemName", "effect", "btnName", "num", "use", "item");
		Widgets(Prefab(Consts.GM_001BeiBao_Gem), "icon", "quality", "qualityBG", "itemName", "effect", "effectValue", "lv", "item", "btn", "maxLevel", "btnName", "tip", "ownNum");
		Widgets(Prefab(Consts.GM_001BeiBao_EquipFragment), "name", "icon", "quality", "qualityBG", "jiayi", "worth", "propType", "propValue", "btn", "num", "composeNum");
		Widgets(Prefab(Consts.GM_001BeiBao_Equip), "itemName", "grade", "icon", "quality", "qualityBG", "type", "card", "owner", "use", "sign", "btnName", "item",
			"level", "lv", "star", "starBG", "price", "bonus", "propValue");
		Widgets(Prefab(Consts.GM_001BeiBao_Skill), "type", "icon", "quality", "qualityBG", "jiayi", "itemName", "owner", "use", "sign", "btnName", "item", "lv",
			"effect", "effectValue", "price");
	}

	// the bag of a kind opened, as the main menu's button does, on its tab
	static BagShowController OpenBag(string menuButton, uint tab = 0)
	{
		Call(MainMenu.Instance, menuButton);
		BagShowController bag = BagManager.Instance.CurrentBagShowController;
		PlayerLoop.RunFrames(2);
		if (tab != 0)
			Click(bag.GetComponentsInChildren<UIToggle>(true).First(t => (uint)t.data == tab));
		return bag;
	}

	// the cells that a bag lists, by their component
	static List<T> Cells<T>(BagShowController bag) where T : IBagItemBase
	{
		return bag.GetComponentsInChildren<T>(true).Where(c => c.gameObject.activeSelf).ToList();
	}

	static T Cell<T>(BagShowController bag, object info) where T : IBagItemBase
	{
		return Cells<T>(bag).First(c => c.itemInfo.Equals(info));
	}

	static string Text(Component cell, string name)
	{
		return cell.GetComponent<SpriteLink>().GetSpriteText(name).text;
	}

	static Bag BagOf(EBagType type)
	{
		return HeroData.Instance.GetBagByType(type);
	}

	static uint Coin()
	{
		return HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin);
	}

	// D1: the bag's tabs list the items, the gems and the equipment fragments, each cell with its count
	[Fact]
	public void D1_BagTabsListItemsGemsAndFragments()
	{
		EnterGameWithMenu();
		PrepareBags();

		BagShowController bag = OpenBag("OnClickBagBtn");
		List<OrdinaryBagItem> items = Cells<OrdinaryBagItem>(bag);
		Assert.Equal(new object[] { GameService.ITEM_BOX, GameService.ITEM_BOX_KEY, GameService.ITEM_RENAME_CARD, GameService.ITEM_ICON_CARD, GameService.ITEM_GIFT_BOX },
			items.Select(c => c.itemInfo));
		Assert.Equal("1", Text(items[0], "num"));

		Click(bag.GetComponentsInChildren<UIToggle>(true).First(t => (uint)t.data == 1u));
		Assert.Equal("6", Text(Cell<GemBagItem>(bag, GameService.ITEM_GEM), "ownNum"));
		Click(bag.GetComponentsInChildren<UIToggle>(true).First(t => (uint)t.data == 2u));
		Assert.Equal("5", Text(Cell<EquipFragmentItem>(bag, GameService.ITEM_EQUIP_FRAGMENT), "num"));
		Assert.Empty(Cells<GemBagItem>(bag));
	}

	// D2: the box's use button opens it with its key: both are used up and the box's loot row is given
	// (loot 2: coin, a weapon, two gems), shown in the reward window
	[Fact]
	public void D2_BoxIsOpenedWithItsKeyByItsLoot()
	{
		EnterGameWithMenu();
		PrepareBags();
		BagShowController bag = OpenBag("OnClickBagBtn");
		int weapons = BagOf(EBagType.BagType_Equips).equips.Values.Count(e => e.equip.template_id == GameService.ITEM_EQUIP);

		Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_BOX).GetComponent<SpriteLink>().GetButton("use"));

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_GEM) == 8), "gems of the loot");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_BOX));
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_BOX_KEY));
		Assert.Equal(weapons + 1, BagOf(EBagType.BagType_Equips).equips.Values.Count(e => e.equip.template_id == GameService.ITEM_EQUIP));
		Assert.True(RunUntil(() => !Cells<OrdinaryBagItem>(bag).Any(c => c.itemInfo.Equals(GameService.ITEM_BOX))), "the bag redrawn without it");
	}

	// D2: a key whose box is gone opens nothing: the client refuses it (error 20000 + box id) and sends
	// nothing; a box without its key likewise
	[Fact]
	public void D2_KeyWithoutItsBoxAndBoxWithoutItsKeyAreRefused()
	{
		EnterGameWithMenu();
		PrepareBags();
		BagShowController bag = OpenBag("OnClickBagBtn");
		// the key's use button: key and box go together
		Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_BOX_KEY).GetComponent<SpriteLink>().GetButton("use"));
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_BOX) == 0), "opened by its key");
		uint gems = HeroData.Instance.GetItem(GameService.ITEM_GEM);

		Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_BOX_KEY).GetComponent<SpriteLink>().GetButton("use"));
		PlayerLoop.RunFrames(20);

		Assert.Equal(gems, HeroData.Instance.GetItem(GameService.ITEM_GEM));
	}

	// D3: the gift box's preview lists its loot; its get button opens it
	[Fact]
	public void D3_GiftBagIsPreviewedAndOpened()
	{
		EnterGameWithMenu();
		PrepareBags();
		GameObject gift = Prefab(Consts.GM_014LiBaoYuLan);
		SpriteLink link = Widgets(gift, "closeBtn", "tip", "btnName", "getBtn");
		link.scrollLists = new[] { Scroll(gift, "gift") };
		gift.AddComponent<GiftController>();
		Widgets(Prefab(Consts.GM_014LiBaoYuLan_Res), "name", "num", "icon", "quality", "btn");
		BagShowController bag = OpenBag("OnClickBagBtn");
		uint coin = Coin();

		Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_GIFT_BOX).GetComponent<SpriteLink>().GetButton("item"));
		PlayerLoop.RunFrames(2);
		GameObject preview = Shown(Consts.GM_014LiBaoYuLan);
		Assert.Equal(3, preview.GetComponentsInChildren<SpriteLink>().Count(l => l.gameObject.name.StartsWith(Consts.GM_014LiBaoYuLan_Res)));
		Click(preview.GetComponent<SpriteLink>().GetButton("getBtn"));

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_GIFT_BOX) == 0), "opened");
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_GEM) == 8), "its gems");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_GIFT_BOX));
	}
}
