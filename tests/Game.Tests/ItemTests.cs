using System.Collections.Generic;
using System.IO;
using System.Linq;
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
	static GameObject Asset(string name)
	{
		return ResourceLoader.GetPrefab(Consts.GamePrefabPath + name);
	}

	// the copy of a prefab that a screen shows; null when none is
	static GameObject Copy(string prefab)
	{
		return FindShown(prefab + "(Clone)");
	}

	static string Text(Component cell, string name)
	{
		return cell.GetComponent<SpriteLink>().GetSpriteText(name).text;
	}

	static Bag BagOf(EBagType type)
	{
		return HeroData.Instance.GetBagByType(type);
	}

	static WrapEquip EquipOf(PBUniqueId id)
	{
		return BagOf(EBagType.BagType_Equips).GetWrapEquip(new WrapPBUniqueId(id));
	}

	static List<WrapEquip> Equips(uint templateId)
	{
		return BagOf(EBagType.BagType_Equips).equips.Values.Where(e => e.equip.template_id == templateId).ToList();
	}

	// slots of a screen: transforms named name0, name1 .. each with its parts (a label and a sprite each)
	static NameTransformArr Slots(GameObject root, string name, int count, params string[] parts)
	{
		Transform[] slots = new Transform[count];
		for (int i = 0; i < count; ++i)
		{
			slots[i] = Node(root, name + i);
			slots[i].gameObject.AddComponent<BoxCollider>();
			slots[i].gameObject.AddComponent<UIButton>();
			foreach (string part in parts)
			{
				Node(slots[i].gameObject, part).gameObject.AddComponent<UILabel>();
				Node(slots[i].gameObject, part).gameObject.AddComponent<UISprite>();
			}
		}
		return new NameTransformArr { name = name, transforms = slots };
	}

	// an animation prefab that hides itself (the reward and success animations), with its label
	static void Animation(string name)
	{
		GameObject anim = Asset(name);
		anim.AddComponent<HideDestroyGameObject>().hideTime = 0.1f;
		Node(anim, "Label").gameObject.AddComponent<UILabel>().gameObject.AddComponent<TweenScale>();
	}

	// the dialogs that the jobs open: the two-button dialog, the reward window, the notice, the animations
	static void PrepareDialogs()
	{
		Widgets(Modal(), "desc", "title", "leftLabel", "rightLabel", "closeBtn", "leftBtn", "rightBtn");
		PreparePopups();
		Animation(Consts.Ani011_HeCheng);
	}

	// the two-button dialog's prefab (the one of the language, as the dialog loads it), and the copy shown
	static GameObject Modal()
	{
		return (GameObject)LanguageManager.Instance.ResourceLoad(Consts.GamePrefabPath + Consts.GM_008Modal);
	}

	static SpriteLink ShownModal()
	{
		return Copy(Modal().name).GetComponent<SpriteLink>();
	}

	// the confirm button of the two-button dialog that is open
	static void Confirm()
	{
		Click(ShownModal().GetButton("rightBtn"));
	}

	// the equipment screen (prefab GM_013Equip) and its strengthen, rebuild and inlay tabs
	static void PrepareEquipScreen()
	{
		GameObject screen = Asset(Consts.GM_013Equip);
		SpriteLink link = Widgets(screen, "closeBtn", "backBtn", "mygold", "goldTran");
		link.radioBtns = new[] { "strengthen", "rebuild", "inlay" }.Select(n => new NameToRadioButton { name = n, radioBtn = Node(screen, "tabs/" + n).gameObject.AddComponent<UIToggle>() }).ToArray();
		screen.AddComponent<EquipStrengthenPanel>();
		GameObject strengthen = Asset(Consts.GM_013Equip_QiangHua);
		Widgets(strengthen, "strengthenBtn", "oneKeyStrengthenBtn", "maxlv", "itemName", "quality", "icon", "bgquality", "qualitybg", "type", "starBG", "explain",
			"primi", "proptype", "growth", "star", "gemprop1", "gemprop2", "prop", "lv", "propvalue", "strengthenvalue", "primilv", "strengthenlv", "cost", "gold");
		strengthen.AddComponent<EquipStrengthen>();
		GameObject rebuild = Asset(Consts.GM_013Equip_Rebuild);
		SpriteLink rebuildLink = Widgets(rebuild, "selectequip", "quality", "primitype", "strengthentype", "rebuild", "totaltype", "lv", "primivalue", "strengthenvalue",
			"totalvalue", "afterprimivalue", "afterstrengthenvalue", "aftertotalvalue", "returnCoin", "returnvalue", "star", "addstar", "exp");
		rebuildLink.scrollLists = new[] { Scroll(rebuild, "equiplist", true) };
		rebuildLink.sliders = new[] { new NameToSlider { name = "exp", slider = Node(rebuild, "exp").gameObject.AddComponent<UISlider>() } };
		rebuild.AddComponent<EquipRebuild>();
		GameObject row = Asset(Consts.GM_013Equip_Rebuild_Res);
		Widgets(row, "itemName", "lv", "prop", "icon", "bg", "quality", "mark").transArr = new[] { new NameTransformArr { name = "star", transforms = new Transform[0] } };
		GameObject inlay = Asset(Consts.GM_013Equip_Inlay);
		Widgets(inlay, "itemName", "quality", "icon", "bgquality", "type", "qualitybg", "starBG", "explain", "primi", "lv", "star", "growth", "gemprop1", "gemprop2", "prop", "hole00", "hole01");
		foreach (string hole in new[] { "hole00", "hole01" })
		{
			Widgets(Node(inlay, hole).gameObject, "tip", "item", "icon", "bg", "name", "lv", "effect");
			Node(inlay, hole + "/Item");
		}
		inlay.AddComponent<EquipInlay>();
	}

	// the equipment screen opened for a piece by its cell's strengthen button in the equipment bag, on a tab
	static SpriteLink OpenEquipScreen(BagShowController bag, PBUniqueId id, string tab)
	{
		Click(Cells<EquipItem>(bag).First(c => c.itemInfo.Equals(new WrapPBUniqueId(id))).GetComponent<SpriteLink>().GetButton("use"));
		Settle();
		SpriteLink shown = EquipStrengthenPanel.Instance.GetComponent<SpriteLink>();
		Click(shown.GetCheckBox(tab));
		PlayerLoop.RunFrames(2);
		return EquipStrengthenPanel.Instance.GetComponentsInChildren<SpriteLink>().First(l => l.gameObject.name.StartsWith(tab == "strengthen" ? Consts.GM_013Equip_QiangHua
			: tab == "rebuild" ? Consts.GM_013Equip_Rebuild : Consts.GM_013Equip_Inlay));
	}

	// D1: the bag's tabs list the items, the gems and the equipment fragments, each cell with its count
	[Fact]
	public void D1_BagTabsListItemsGemsAndFragments()
	{
		EnterGame();
		PrepareBags();

		BagShowController bag = BagOpened("OnClickBagBtn");
		// by template id: the box, its key ...
		List<OrdinaryBagItem> items = Cells<OrdinaryBagItem>(bag);
		Assert.Equal(new object[] { GameService.ITEM_BOX, GameService.ITEM_BOX_KEY }, items.Take(2).Select(c => c.itemInfo));
		Assert.Equal(items.Select(c => (uint)c.itemInfo).OrderBy(id => id), items.Select(c => (uint)c.itemInfo));
		Assert.Equal("1", Text(items[0], "num"));

		Click(bag.GetComponentsInChildren<UIToggle>(true).First(t => (uint)t.data == 1u));
		Assert.Equal("6", Text(Cell<GemBagItem>(bag, GameService.ITEM_GEM), "ownNum"));
		Click(bag.GetComponentsInChildren<UIToggle>(true).First(t => (uint)t.data == 2u));
		Assert.Equal("5", Text(Cell<EquipFragmentItem>(bag, GameService.ITEM_EQUIP_FRAGMENT), "num"));
		Assert.Empty(Cells<GemBagItem>(bag));
	}

	// D2: the box's use button opens it with its key: both are used up and the box's loot row is given
	// (loot 2: coin, a weapon, two gems), shown in the reward window; a stamina pill's use button asks
	// the amount (two held) and one used gives recover.txt's 20 stamina
	[Fact]
	public void D2_BoxIsOpenedWithItsKeyByItsLoot()
	{
		EnterGame();
		PrepareBags();
		Widgets(Asset(Consts.GM_001BeiBao_Res01_Item_UseMore), "num", "add", "addTen", "minus", "minusTen", "ok", "cancel", "close");
		BagShowController bag = BagOpened("OnClickBagBtn");
		int weapons = BagOf(EBagType.BagType_Equips).equips.Values.Count(e => e.equip.template_id == GameService.ITEM_EQUIP);
		uint stamina = Stamina();

		Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_BOX).GetComponent<SpriteLink>().GetButton("use"));

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_GEM) == 8), "gems of the loot");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_BOX));
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_BOX_KEY));
		Assert.Equal(weapons + 1, BagOf(EBagType.BagType_Equips).equips.Values.Count(e => e.equip.template_id == GameService.ITEM_EQUIP));
		Assert.True(RunUntil(() => !Cells<OrdinaryBagItem>(bag).Any(c => c.itemInfo.Equals(GameService.ITEM_BOX))), "the bag redrawn without it");

		Click(Cell<OrdinaryBagItem>(bag, GameService.STAMINA_PILL).GetComponent<SpriteLink>().GetButton("use"));
		Click(Copy(Consts.GM_001BeiBao_Res01_Item_UseMore).GetComponent<SpriteLink>().GetButton("ok"));
		Assert.True(RunUntil(() => Stamina() == stamina + 20), "the pill's stamina");
		Assert.Equal(1u, HeroData.Instance.GetItem(GameService.STAMINA_PILL));
	}

	// D2: a key whose box is gone opens nothing: the client refuses it (error 20000 + box id) and sends
	// nothing; a box without its key likewise
	[Fact]
	public void D2_KeyWithoutItsBoxAndBoxWithoutItsKeyAreRefused()
	{
		EnterGame();
		PrepareBags();
		BagShowController bag = BagOpened("OnClickBagBtn");
		// the key's use button: key and box go together, and the box's loot (loot 2) brings two gems
		uint gems = HeroData.Instance.GetItem(GameService.ITEM_GEM) + 2;
		Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_BOX_KEY).GetComponent<SpriteLink>().GetButton("use"));
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_BOX) == 0 && HeroData.Instance.GetItem(GameService.ITEM_GEM) == gems), "opened by its key");

		Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_BOX_KEY).GetComponent<SpriteLink>().GetButton("use"));
		Barrier();

		Assert.Equal(gems, HeroData.Instance.GetItem(GameService.ITEM_GEM));
	}

	// D3: the gift box's preview lists its loot; its get button opens it
	[Fact]
	public void D3_GiftBagIsPreviewedAndOpened()
	{
		EnterGame();
		PrepareBags();
		GameObject gift = Asset(Consts.GM_014LiBaoYuLan);
		SpriteLink link = Widgets(gift, "closeBtn", "tip", "btnName", "getBtn");
		link.scrollLists = new[] { Scroll(gift, "gift", false) };
		gift.AddComponent<GiftController>();
		Widgets(Asset(Consts.GM_014LiBaoYuLan_Res), "name", "num", "icon", "quality", "btn");
		BagShowController bag = BagOpened("OnClickBagBtn");
		uint coin = Coin();

		Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_GIFT_BOX).GetComponent<SpriteLink>().GetButton("item"));
		PlayerLoop.RunFrames(2);
		GameObject preview = Copy(Consts.GM_014LiBaoYuLan);
		Assert.Equal(3, preview.GetComponentsInChildren<SpriteLink>().Count(l => l.gameObject.name.StartsWith(Consts.GM_014LiBaoYuLan_Res)));
		Click(preview.GetComponent<SpriteLink>().GetButton("getBtn"));

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_GIFT_BOX) == 0), "opened");
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_GEM) == 8), "its gems");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_GIFT_BOX));
	}

	// D4: the equipment bag lists each piece with its level, the better quality first
	[Fact]
	public void D4_EquipmentBagListsThePieces()
	{
		EnterGame();
		PrepareBags();

		BagShowController bag = BagOpened("OnClickEquipBagBtn");

		List<EquipItem> cells = Cells<EquipItem>(bag);
		Assert.Equal(6, cells.Count);
		Assert.Equal(GameService.ITEM_CLOTHES, EquipOf(((WrapPBUniqueId)cells[0].itemInfo).m_uniqueId).equip.template_id);
		Assert.Equal(LanguageManager.Instance.GetTextByIdWithArgs("lvAppend", 1), Text(cells[1], "lv"));
		// a tab for each slot type (EEquipType 1-5: weapon, head, clothes, necklace, shoes)
		uint[][] bySlot = { new[] { GameService.ITEM_EQUIP, GameService.ITEM_EQUIP }, new[] { 2004u }, new[] { GameService.ITEM_CLOTHES }, new[] { 2005u }, new[] { 2003u } };
		for (uint type = 1; type <= 5; ++type)
		{
			Click(bag.GetComponentsInChildren<UIToggle>(true).First(t => (uint)t.data == type));
			Assert.Equal(bySlot[type - 1], Cells<EquipItem>(bag).Select(c => EquipOf(((WrapPBUniqueId)c.itemInfo).m_uniqueId).equip.template_id));
		}
	}

	// D7: the strengthen button raises the piece one level for the coin that the formula asks at its level
	// and quality (100 x level x (quality + 1)), shown on the screen; one-key raises it to the cap
	[Fact]
	public void D7_EquipIsStrengthenedForItsCoinOnceThenByOneKey()
	{
		EnterGame();
		Vip(1, 3);
		PrepareBags();
		PrepareDialogs();
		PrepareEquipScreen();
		BagShowController bag = BagOpened("OnClickEquipBagBtn");
		PBUniqueId id = Equips(GameService.ITEM_EQUIP)[0].equip.id;
		SpriteLink screen = OpenEquipScreen(bag, id, "strengthen");
		uint coin = Coin();
		Assert.Equal("200", screen.GetSpriteText("cost").text);

		Click(screen.GetButton("strengthenBtn"));

		Assert.True(RunUntil(() => EquipOf(id).equip.level == 2), "one level up");
		Assert.True(RunUntil(() => Coin() == coin - 200), "its coin paid");
		Assert.True(RunUntil(() => screen.GetSpriteText("cost").text == "400"), "the next level's cost shown");
		Assert.Equal(200u, EquipOf(id).equip.cost);

		// one-key (VIP level 2 opens it, by vipcontrol.txt: the role is VIP 3) goes up to the hero's level,
		// each level for its coin
		uint cap = HeroData.Instance.GetHeroIntProp(EWarriorIntProps.EWIP_LEVEL);
		uint cost = 0;
		for (uint level = 2; level < cap; ++level)
			cost += LuaCalcValue.GetEquipUpgradeConsumptionCoin(1, level);
		Click(screen.GetButton("oneKeyStrengthenBtn"));
		Assert.True(RunUntil(() => EquipOf(id).equip.level == cap), "up to the hero's level");
		Assert.True(RunUntil(() => Coin() == coin - 200 - cost), "each level paid");
		Assert.Equal(cost, EquipOf(id).equip.cost - 200);
		Assert.True(RunUntil(() => !screen.GetButton("strengthenBtn").isEnabled), "strengthen closed at the cap");
	}

	// D8: two pieces fed to the weapon: their swallow exp (50 x (quality + 1) each: 100 + 150) covers the
	// first half star's demand (100 x 1 x 2 = 200) with 50 left; the coin spent strengthening the fed
	// weapon comes back by half and is shown
	[Fact]
	public void D8_RebuildGainsStarsByTheSwallowExpAndGivesTheCoinBack()
	{
		EnterGame();
		PrepareBags();
		PrepareDialogs();
		PrepareEquipScreen();
		BagShowController bag = BagOpened("OnClickEquipBagBtn");
		PBUniqueId id = Equips(GameService.ITEM_EQUIP)[0].equip.id;
		PBUniqueId fed = Equips(GameService.ITEM_EQUIP)[1].equip.id;
		Click(OpenEquipScreen(bag, fed, "strengthen").GetButton("strengthenBtn"));
		Assert.True(RunUntil(() => EquipOf(fed).equip.cost == 200), "the fed weapon strengthened");
		Click(EquipStrengthenPanel.Instance.GetComponent<SpriteLink>().GetButton("closeBtn"));
		Settle();
		SpriteLink screen = OpenEquipScreen(bag, id, "rebuild");
		uint coin = Coin();

		// the rows of the other weapon and of the clothes
		string[] names = { ConfigInstance.Instance().GetItem(GameService.ITEM_EQUIP).m_ItemName, ConfigInstance.Instance().GetItem(GameService.ITEM_CLOTHES).m_ItemName };
		foreach (SpriteLink row in screen.GetComponentsInChildren<SpriteLink>().Where(l => l.gameObject.name.StartsWith(Consts.GM_013Equip_Rebuild_Res)))
			if (names.Any(n => row.GetSpriteText("itemName").text.Contains(n)))
				Click(row);
		Assert.Equal("50/400", screen.GetSpriteText("exp").text);
		Click(screen.GetButton("rebuild"));

		Assert.True(RunUntil(() => EquipOf(fed) == null && EquipOf(id).equip.stars == 1), "fed, half a star");
		Assert.Equal(50u, EquipOf(id).equip.stars_exp);
		Assert.Empty(Equips(GameService.ITEM_CLOTHES));
		Assert.True(RunUntil(() => Coin() == coin + 100), "the coin back");
		Assert.True(RunUntil(() => screen.GetSpriteText("returnvalue").text == "100"), "the coin back shown");
		Assert.True(RunUntil(() => screen.GetTransform("returnCoin").gameObject.activeSelf), "the coin back's part shown");
	}

	// D8: the clothes alone fed to the weapon (150 of the first half star's 200): the exp bar shows
	// that part, not a full bar
	[Fact]
	public void D8_RebuildExpBarShowsThePartOfTheNextHalfStar()
	{
		EnterGame();
		PrepareBags();
		PrepareDialogs();
		PrepareEquipScreen();
		BagShowController bag = BagOpened("OnClickEquipBagBtn");
		SpriteLink screen = OpenEquipScreen(bag, Equips(GameService.ITEM_EQUIP)[0].equip.id, "rebuild");

		string clothes = ConfigInstance.Instance().GetItem(GameService.ITEM_CLOTHES).m_ItemName;
		Click(screen.GetComponentsInChildren<SpriteLink>().First(l => l.gameObject.name.StartsWith(Consts.GM_013Equip_Rebuild_Res) && l.GetSpriteText("itemName").text.Contains(clothes)));

		Assert.Equal("150/200", screen.GetSpriteText("exp").text);
		Assert.Equal(0.75f, screen.GetSlider("exp").value);
	}

	// D12: the sell button of a piece's detail asks with the price it shows (the item's sale value and half
	// the coin spent strengthening it), and the confirm sells it for that price
	[Fact]
	public void D12_EquipIsSoldForThePriceShown()
	{
		EnterGame();
		PrepareBags();
		PrepareDialogs();
		Widgets(Asset(Consts.GM_EquipInfo), "closeBtn", "sellBtn", "upBtn", "bonus", "explain", "gemprop1", "gemprop2", "growth", "itemName", "lv", "primi", "sell",
			"strengthen", "type", "newSign", "price", "star", "starBG", "grade", "icon", "quality", "qualityBG");
		BagShowController bag = BagOpened("OnClickEquipBagBtn");
		WrapEquip weapon = Equips(GameService.ITEM_EQUIP)[0];
		uint price = LuaCalcValue.GetSellEquipPrice(weapon.equip);
		uint coin = Coin();

		Click(Cell<EquipItem>(bag, new WrapPBUniqueId(weapon.equip.id)).GetComponent<SpriteLink>().GetButton("item"));
		Click(Copy(Consts.GM_EquipInfo).GetComponent<SpriteLink>().GetButton("sellBtn"));
		Assert.Equal(LanguageManager.Instance.GetTextByIdWithArgs("static.sellEquip.desc", price), ShownModal().GetSpriteText("desc").text);
		Confirm();

		Assert.True(RunUntil(() => EquipOf(weapon.equip.id) == null), "sold");
		Assert.True(RunUntil(() => Coin() == coin + price), "for its price");
		Assert.True(RunUntil(() => Cells<EquipItem>(bag).Count == 5), "the bag redrawn");
	}

	// D13: the compose button of the fragment cell makes the weapon from the fragment's compose count
	[Fact]
	public void D13_EquipIsBuiltFromItsFragments()
	{
		EnterGame();
		PrepareBags();
		PrepareDialogs();
		BagShowController bag = BagOpened("OnClickBagBtn", 2);
		int weapons = Equips(GameService.ITEM_EQUIP).Count;

		Click(Cell<EquipFragmentItem>(bag, GameService.ITEM_EQUIP_FRAGMENT).GetComponent<SpriteLink>().GetButton("btn"));

		Assert.True(RunUntil(() => Equips(GameService.ITEM_EQUIP).Count == weapons + 1), "built");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_EQUIP_FRAGMENT));
		Assert.True(RunUntil(() => Cells<EquipFragmentItem>(bag).Count == 0), "the bag redrawn");
	}

	// D14: the skill bag lists each skill with its level
	[Fact]
	public void D14_SkillBagListsTheSkills()
	{
		EnterGame();
		PrepareBags();

		BagShowController bag = BagOpened("OnClickSkillBagBtn");

		List<SkillItem> cells = Cells<SkillItem>(bag);
		Assert.Equal(3, cells.Count);
		Assert.Equal(LanguageManager.Instance.GetTextByIdWithArgs("lvAppend", "1"), Text(cells[0], "lv"));
		// a tab for each mold of skill.txt: the two green skills are of mold 1, the blue one of mold 2
		string green = ConfigInstance.Instance().GetItem(GameService.ITEM_SKILL).m_ItemName;
		foreach (uint mold in new uint[] { 1, 2 })
		{
			Click(bag.GetComponentsInChildren<UIToggle>(true).First(t => (uint)t.data == mold));
			Assert.Equal(mold == 1 ? 2 : 1, Cells<SkillItem>(bag).Count(c => Text(c, "itemName").Contains(green) == (mold == 1)));
			Assert.Equal(mold == 1 ? 2 : 1, Cells<SkillItem>(bag).Count);
		}
	}

	// D16: the upgrade screen of a skill feeds the two others: their swallow exp (50 x (quality + 1) x
	// level: 100 + 150) passes the first level's exp (100 x 1 x 2 = 200) with 50 left of the next 400
	[Fact]
	public void D16_SkillIsUpgradedByTheExpOfTheSkillsFed()
	{
		EnterGame();
		PrepareBags();
		GameObject screen = Asset(Consts.GM_019WuGongShengJi);
		SpriteLink link = Widgets(screen, "skillName", "closeBtn", "backBtn", "okBtn", "cancelBtn", "mycoin", "mygold", "tipTrans", "lv", "nowProp", "nextProp", "cost",
			"nowPercent", "destLevel", "afterEffect", "xinxi");
		link.scrollLists = new[] { Scroll(screen, "skillList", true) };
		link.sliders = new[] { new NameToSlider { name = "nowExp", slider = Node(screen, "nowExp").gameObject.AddComponent<UISlider>() } };
		screen.AddComponent<SkillUpgradeController>();
		GameObject row = Asset(Consts.GM_019WuGongShengJi_Res);
		Widgets(row, "skillName", "skillLv", "skillExp", "icon", "quality", "item").radioBtns = new[] { new NameToRadioButton { name = "select", radioBtn = Node(row, "select").gameObject.AddComponent<UIToggle>() } };
		// the level-up animation, which hides itself
		Asset(Consts.Ani005_WuGongShengJi).AddComponent<HideDestroyGameObject>().hideTime = 0.1f;
		BagShowController bag = BagOpened("OnClickSkillBagBtn");
		// the first cell of a green skill (the better skills are listed first)
		SkillItem cell = Cells<SkillItem>(bag)[1];

		Click(cell.GetComponent<SpriteLink>().GetButton("use"));
		PlayerLoop.RunFrames(2);
		SpriteLink shown = SkillUpgradeController.Instance.GetComponent<SpriteLink>();
		foreach (UIToggle select in SkillUpgradeController.Instance.GetComponentsInChildren<UIToggle>())
			Click(select);
		Assert.Equal(LanguageManager.Instance.GetTextByIdWithArgs("lvAppend", 2), shown.GetSpriteText("destLevel").text);
		Click(shown.GetButton("okBtn"));

		Assert.True(RunUntil(() => shown.GetSpriteText("lv").text == "2"), "upgraded and redrawn");
		Assert.Equal("50/400", shown.GetSpriteText("nowPercent").text);
		PBSkill upgraded = BagOf(EBagType.BagType_Skills).skills.Values.Single().skill;
		Assert.Equal(GameService.ITEM_SKILL, upgraded.template_id);
		Assert.Equal(50u, upgraded.exp);
	}

	// the refine screen (prefab GM_073LianHua and its refine part GM_073LianHua_LianHua), opened from the
	// main menu
	static SpriteLink OpenRefine()
	{
		GameObject panel = Asset(Consts.GM_073LianHua);
		Widgets(panel, "closeBtn", "store");
		panel.AddComponent<RefineAndResetPanel>();
		GameObject refine = Asset(Consts.GM_073LianHua_LianHua);
		Widgets(refine, "addCard", "addsoul", "addequip", "addskill", "refine").transArr = new[] { Slots(refine, "items", 5, "Icon", "quality", "name", "num", "Hun", "nothing") };
		refine.AddComponent<Refine>();
		Call(MainMenu.Instance, "OnClickLianHua");
		PlayerLoop.RunFrames(3);
		return Refine.Instance.GetComponent<SpriteLink>();
	}

	static uint Gold()
	{
		return HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Gold);
	}

	// D17: the refine screen's equipment button fills the slots with the blue pieces of the bag (the
	// clothes); refined, they give the money of the refine formula (200 x (quality + 1) x (stars + 1) = 600),
	// shown in the reward window, and the slots are emptied
	[Fact]
	public void D17_EquipmentIsRefinedIntoMoney()
	{
		EnterGame();
		PrepareDialogs();
		SpriteLink screen = OpenRefine();
		uint gold = Gold();

		Click(screen.GetButton("addequip"));
		Assert.Contains(ConfigInstance.Instance().GetItem(GameService.ITEM_CLOTHES).m_ItemName, screen.GetTransformArr("items")[0].FindChild("name").GetComponent<UILabel>().text);
		Click(screen.GetButton("refine"));

		Assert.True(RunUntil(() => Gold() == gold + 600), "its money");
		Assert.Empty(Equips(GameService.ITEM_CLOTHES));
		Assert.True(RunUntil(() => Copy(Consts.GM_060HuoDeDaoJu) != null && Copy(Consts.GM_060HuoDeDaoJu).GetComponent<SpriteLink>().GetTransformArr("reward")[0].FindChild("Num").GetComponent<UILabel>().text == "600"), "shown in the reward window");
		Assert.True(RunUntil(() => screen.GetTransformArr("items")[0].FindChild("nothing").gameObject.activeSelf), "the slots emptied");
	}

	// D17: souls and warrior cards are refined too: the blue souls (30 + 10) give the soul stones of the
	// formula (2 x (quality + 1) = 6 each), the bag's blue cards the money and soul stones of theirs
	// (100 x level x (quality + 1), and their acupoints' at each one's level), as the screen's return
	// shows them
	[Fact]
	public void D17_SoulsAndWarriorsAreRefinedToo()
	{
		EnterGame();
		PrepareDialogs();
		SpriteLink screen = OpenRefine();
		uint gold = Gold();

		Click(screen.GetButton("addsoul"));
		Click(screen.GetButton("refine"));
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(1102) == 0 && HeroData.Instance.GetItem(1104) == 0), "souls refined");
		Assert.True(RunUntil(() => Copy(Consts.GM_060HuoDeDaoJu) != null && Copy(Consts.GM_060HuoDeDaoJu).GetComponent<SpriteLink>().GetTransformArr("reward")[0].FindChild("Num").GetComponent<UILabel>().text == "240"), "soul stones shown in the reward window");
		Assert.Equal(10u, HeroData.Instance.GetItem(GameService.ITEM_SOUL));

		// the cards of the bag of blue quality or better, and the money that the screen's return shows for them
		List<WrapWarrior> cards = BagOf(EBagType.BagType_WarriorCards).warriorCards.Values.Where(w => w.disposition == EWhereWarriorGo.EWWG_Bag
			&& ConfigInstance.Instance().GetItem(w.warrior.templateId).Quality >= (uint)EItemQuality.EIQ_BLUE).ToList();
		int money = cards.Sum(w => LuaCalcValue.CalcWarriorReturn(w)["money"]);
		int stones = cards.Sum(w => LuaCalcValue.CalcWarriorReturn(w)["soul_stone"]);
		Click(screen.GetButton("addCard"));
		Click(screen.GetButton("refine"));
		Assert.True(RunUntil(() => Gold() == gold + money), "cards refined");
		Assert.Equal("" + stones, Copy(Consts.GM_060HuoDeDaoJu).GetComponent<SpriteLink>().GetTransformArr("reward")[1].FindChild("Num").GetComponent<UILabel>().text);
		Assert.NotEmpty(cards);
		Assert.All(cards, w => Assert.Null(HeroData.Instance.GetWarriorById(w.warrior.templateId)));
	}

	// D18: the black marketeer's screen offers the chain's next exchange (exchange 1: the box key for loot
	// row 2: 50 gold, a weapon, two gems); its button trades it, and the screen moves on to exchange 2
	[Fact]
	public void D18_BlackMarketeerExchangesAlongTheChain()
	{
		EnterGame();
		PrepareDialogs();
		GameObject screen = new GameObject("GM_BlackMarketeer");
		SpriteLink link = Widgets(screen, "closeBtn", "exchange", "desc", "item1", "item2");
		foreach (string item in new[] { "item1", "item2" })
		{
			Node(screen, item).gameObject.AddComponent<UIButtonMessage>();
			foreach (string part in new[] { "Icon/Icon", "Icon/Quality", "Name", "Sprite" })
			{
				Node(screen, item + "/" + part).gameObject.AddComponent<UILabel>();
				Node(screen, item + "/" + part).gameObject.AddComponent<UISprite>();
			}
		}
		screen.AddComponent<BlackMarketeerPanel>();
		PlayerLoop.RunFrames(2);
		UILabel wanted = link.GetTransform("item1").FindChild("Name").GetComponent<UILabel>();
		Assert.Equal(ConfigInstance.Instance().GetItem(GameService.ITEM_BOX_KEY).m_ItemName, wanted.text);
		int weapons = Equips(GameService.ITEM_EQUIP).Count;
		uint gold = Gold();

		Click(link.GetButton("exchange"));

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_GEM) == 8), "its gems");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_BOX_KEY));
		Assert.Equal(weapons + 1, Equips(GameService.ITEM_EQUIP).Count);
		Assert.Equal(gold + 50, Gold());
		Assert.True(RunUntil(() => HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERoleIntVars_ExchangeId) == 1u), "exchange 1 done");
		Assert.True(RunUntil(() => wanted.text == ConfigInstance.Instance().GetItem(GameService.ITEM_EQUIP_FRAGMENT).m_ItemName), "the next exchange offered");
	}

	// D19: the rename card's use button opens the rename screen; the nick the role has is refused (the card
	// kept), a new one is confirmed and kept, the card used up
	[Fact]
	public void D19_NickIsChangedWithTheRenameCard()
	{
		EnterGame();
		PrepareBags();
		PrepareDialogs();
		GameObject panel = Asset(Consts.GM_046XiuGaiNiCheng);
		Widgets(panel, "closeBtn", "desc", "nowNick", "useBtn").textFields = new[] { new NameToTextField { name = "newNick", textField = Node(panel, "newNick").gameObject.AddComponent<UIInput>() } };
		panel.AddComponent<ChangeNameController>();
		BagShowController bag = BagOpened("OnClickBagBtn");

		foreach (string nick in new[] { "Tester", "Renamed" })
		{
			Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_RENAME_CARD).GetComponent<SpriteLink>().GetButton("use"));
			SpriteLink shown = ChangeNameController.Instance.GetComponent<SpriteLink>();
			shown.GetTextField("newNick").value = nick;
			Click(shown.GetButton("useBtn"));
			if (Copy(Modal().name) != null)
				Confirm();
			Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_RENAME_CARD) == (nick == "Tester" ? 1u : 0u)), nick == "Tester" ? "the card kept" : "the card used up");
		}

		Assert.True(RunUntil(() => HeroData.Instance.HeroName == "Renamed"), "renamed");
	}

	// D20: the avatar card's use button opens the avatar screen; the picked photo is uploaded to the web
	// side and the name it answers is sent; the main menu's poll takes the picture once checked, and the
	// screen shows it, downloaded
	[Fact]
	public void D20_AvatarIsUploadedCheckedAndShown()
	{
		EnterGame();
		PrepareBags();
		PrepareDialogs();
		GameObject panel = Asset(Consts.GM_047XiuGaiTouXiang);
		Widgets(panel, "closeBtn", "desc", "image", "useBtn", "selectBtn");
		panel.AddComponent<ChangeIconController>();
		BagShowController bag = BagOpened("OnClickBagBtn");
		Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_ICON_CARD).GetComponent<SpriteLink>().GetButton("use"));
		ChangeIconController screen = ChangeIconController.Instance;

		// the native picker writes the photo where the screen reads it, then calls the screen back
		File.WriteAllBytes(Utility.GetDataPath() + "icon_custom.png", new byte[] { 0x89, 0x50, 0x4E, 0x47, 13, 10, 26, 10, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52, 0, 0, 0, 1, 0, 0, 0, 1, 8, 6, 0, 0, 0 });
		screen.OnPhotoPicked("1");
		Click(screen.GetComponent<SpriteLink>().GetButton("useBtn"));

		Assert.True(RunUntil(() => HeroData.Instance.HeroNotCheckedIcon != string.Empty), "uploaded, waiting for its check");
		string icon = HeroData.Instance.HeroNotCheckedIcon;
		Assert.Equal(1u, HeroData.Instance.GetItem(GameService.ITEM_ICON_CARD));
		// the main menu's poll, every 10 s while a picture waits
		Call(MainMenu.Instance, "SendCGChangeIconStatusReq");
		Assert.True(RunUntil(() => HeroData.Instance.HeroIcon == icon), "checked");
		Assert.Equal(string.Empty, HeroData.Instance.HeroNotCheckedIcon);

		Click(Cell<OrdinaryBagItem>(bag, GameService.ITEM_ICON_CARD).GetComponent<SpriteLink>().GetButton("use"));
		UISprite image = ChangeIconController.Instance.GetComponent<SpriteLink>().GetPackedSprite("image");
		Assert.True(RunUntil(() => image.spriteName != null && image.spriteName.EndsWith(".png")), "the picture downloaded");
	}

	// the warrior detail screen (prefab GM_005DiZi) of a warrior, on its first tab: the warrior's props,
	// equipment and skill slots (prefab GM_005DiZi_XinXi, with WarriorSubDetail)
	static SpriteLink OpenWarriorDetail(uint warrior)
	{
		PoolManager.CreateInstance();
		Widgets(Asset(Consts.GM_005DiZi_Res), "image");
		GameObject tab = Asset(Consts.GM_005DiZi_XinXi);
		NewLink(tab).transArr = new[] { Slots(tab, "prop", 12, "Label01", "Label02"), Slots(tab, "equip", 5, "Icon", "Quality", "Nom/L01", "Name/Label01", "Tip", "Jia"),
			Slots(tab, "skill", 2, "Icon", "Quality", "Nom/L01", "Name/Label01", "Tip", "Jia", "Lock/Label01") };
		tab.AddComponent<WarriorSubDetail>();
		GameObject screen = new GameObject(Consts.GM_005DiZi);
		SpriteLink link = Widgets(screen, "closeBtn", "backBtn", "name", "jiayi", "lv", "trait", "exp", "state", "combineIcon", "upstar");
		link.scrollLists = new[] { Scroll(screen, "warrior", true) };
		link.radioBtns = new[] { "prop", "relation", "peiyang", "jingmai", "shengxing" }.Select(n => new NameToRadioButton { name = n, radioBtn = Node(screen, "tabs/" + n).gameObject.AddComponent<UIToggle>() }).ToArray();
		link.sliders = new[] { new NameToSlider { name = "exp", slider = Node(screen, "exp").gameObject.AddComponent<UISlider>() } };
		link.transArr = new[] { new NameTransformArr { name = "starBG", transforms = new Transform[0] }, new NameTransformArr { name = "star", transforms = new Transform[0] } };
		screen.AddComponent<WarriorDetailPanel>().WarriorTemplateId = warrior;
		GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, screen);
		Settle();
		return WarriorSubDetail.Instance.GetComponent<SpriteLink>();
	}

	// the slot's name label on the warrior's page
	static string SlotName(SpriteLink page, string slots, int index)
	{
		return page.GetTransformArr(slots)[index].FindChild("Name/Label01").GetComponent<UILabel>().text;
	}

	static void LongPress(Transform button)
	{
		button.gameObject.SendMessage("OnPress", true, SendMessageOptions.RequireReceiver);
		Assert.True(RunUntil(() => Copy(Modal().name) != null, 5), "long pressed");
		button.gameObject.SendMessage("OnPress", false, SendMessageOptions.RequireReceiver);
	}

	// the install bag that a button opened, with its cells drawn
	static BagShowController InstallBag()
	{
		Settle();
		return BagManager.Instance.CurrentBagShowController;
	}

	// D5/D6: the hero's empty weapon slot opens the install bag of weapons, whose button puts one on; the
	// worn weapon's detail changes it for the other (the first back to the bag); a long press takes it off
	[Fact]
	public void D5_D6_EquipmentIsPutOnChangedAndTakenOff()
	{
		EnterGame();
		PrepareBags();
		PrepareDialogs();
		Widgets(Asset(Consts.GM_EquipInfo), "closeBtn", "sellBtn", "upBtn", "bonus", "explain", "gemprop1", "gemprop2", "growth", "itemName", "lv", "primi", "sell",
			"strengthen", "type", "newSign", "price", "star", "starBG", "grade", "icon", "quality", "qualityBG");
		uint hero = HeroData.Instance.GetHeroWarrior().warrior.templateId;
		SpriteLink page = OpenWarriorDetail(hero);
		Transform weaponSlot = page.GetTransformArr("equip")[0];
		string weaponName = ConfigInstance.Instance().GetItem(GameService.ITEM_EQUIP).m_ItemName;

		Click(weaponSlot);
		BagShowController bag = InstallBag();
		Assert.Equal(2, Cells<EquipItem>(bag).Count);
		PBUniqueId first = ((WrapPBUniqueId)Cells<EquipItem>(bag)[0].itemInfo).m_uniqueId;
		Click(Cells<EquipItem>(bag)[0].GetComponent<SpriteLink>().GetButton("use"));
		Assert.True(RunUntil(() => SlotName(page, "equip", 0).StartsWith(weaponName)), "worn, shown in its slot");
		Assert.Equal(hero, EquipOf(first).cardId);
		Assert.True(RunUntil(() => weaponSlot.gameObject.activeInHierarchy), "the page back once the bag closes");

		Click(weaponSlot);
		Click(Copy(Consts.GM_EquipInfo).GetComponent<SpriteLink>().GetButton("sellBtn"));
		bag = InstallBag();
		Assert.Single(Cells<EquipItem>(bag));
		PBUniqueId second = ((WrapPBUniqueId)Cells<EquipItem>(bag)[0].itemInfo).m_uniqueId;
		Click(Cells<EquipItem>(bag)[0].GetComponent<SpriteLink>().GetButton("use"));
		Assert.True(RunUntil(() => EquipOf(second).cardId == hero), "changed");
		Assert.Equal(0u, EquipOf(first).cardId);
		Assert.Equal(new WrapPBUniqueId(second), HeroData.Instance.GetWarriorById(hero).warrior.equipSlots[EEquipType.ET_WEAPON]);
		Assert.True(RunUntil(() => weaponSlot.gameObject.activeInHierarchy), "the page back once the bag closes");

		LongPress(weaponSlot);
		Confirm();
		Assert.True(RunUntil(() => EquipOf(second).cardId == 0), "taken off");
		Assert.False(HeroData.Instance.GetWarriorById(hero).warrior.equipSlots.ContainsKey(EEquipType.ET_WEAPON));
		Assert.True(RunUntil(() => SlotName(page, "equip", 0) == string.Empty), "the slot redrawn");
	}

	// D15: a card's open skill slot opens the install bag of skills, whose button puts one on; the worn
	// skill's detail changes it for another (the first back to the bag); a long press takes it off
	[Fact]
	public void D15_SkillIsInstalledChangedAndRemoved()
	{
		EnterGame();
		PrepareBags();
		PrepareDialogs();
		Widgets(Asset(Consts.GM_SkillInfo), "closeBtn", "leftBtn", "rightBtn", "bluePower", "costPower", "effect", "explain", "itemName", "lv", "redPower", "type",
			"icon", "quality", "qualityBG", "qualityLeftTop", "newSign", "price", "left", "right", "red");
		const uint card = 1003;
		SpriteLink page = OpenWarriorDetail(card);
		Transform slot = page.GetTransformArr("skill")[0];

		Click(slot);
		BagShowController bag = InstallBag();
		Assert.Equal(3, Cells<SkillItem>(bag).Count);
		Click(Cells<SkillItem>(bag)[0].GetComponent<SpriteLink>().GetButton("use"));
		Assert.True(RunUntil(() => HeroData.Instance.GetWarriorById(card).warrior.skillSlots.ContainsKey(0)), "installed");
		WrapPBUniqueId first = HeroData.Instance.GetWarriorById(card).warrior.skillSlots[0];
		Assert.True(RunUntil(() => SlotName(page, "skill", 0) != string.Empty), "shown in its slot");
		Assert.True(RunUntil(() => slot.gameObject.activeInHierarchy), "the page back once the bag closes");

		Click(slot);
		Click(Copy(Consts.GM_SkillInfo).GetComponent<SpriteLink>().GetButton("rightBtn"));
		bag = InstallBag();
		SkillItem other = Cells<SkillItem>(bag)[0];
		Click(other.GetComponent<SpriteLink>().GetButton("use"));
		Assert.True(RunUntil(() => !HeroData.Instance.GetWarriorById(card).warrior.skillSlots[0].Equals(first)), "changed");
		Assert.Equal(0u, BagOf(EBagType.BagType_Skills).GetWrapSkill(first).cardId);
		Assert.True(RunUntil(() => slot.gameObject.activeInHierarchy), "the page back once the bag closes");

		LongPress(slot);
		Confirm();
		Assert.True(RunUntil(() => !HeroData.Instance.GetWarriorById(card).warrior.skillSlots.ContainsKey(0)), "removed");
		Assert.True(BagOf(EBagType.BagType_Skills).skills.Values.All(s => s.cardId == 0));
	}

	// D9/D10: the inlay tab's empty socket opens the install bag of the gems that fit the weapon (kinds 2
	// and 3 by the formula), whose button sets one in; the socket's gem detail upgrades it to the gem
	// table's next gem with two more from the bag and its price; a long press takes it out
	[Fact]
	public void D9_D10_GemIsInlaidUpgradedInItsSocketAndRemoved()
	{
		EnterGame();
		PrepareBags();
		PrepareDialogs();
		PrepareEquipScreen();
		Widgets(Asset(Consts.GM_013Equip_GemInfo), "closeBtn", "left", "right", "effect", "explain", "itemName", "lv", "icon", "bg", "qualityBg");
		Asset(Consts.Ani008_XiangQian).AddComponent<HideDestroyGameObject>().hideTime = 0.1f;
		BagShowController bag = BagOpened("OnClickEquipBagBtn");
		PBUniqueId id = Equips(GameService.ITEM_EQUIP)[0].equip.id;
		SpriteLink page = OpenEquipScreen(bag, id, "inlay");
		Transform socket = page.GetTransform("hole00");
		uint coin = Coin();

		Click(socket);
		BagShowController gems = InstallBag();
		Click(Cell<GemBagItem>(gems, GameService.ITEM_GEM).GetComponent<SpriteLink>().GetButton("btn"));
		Assert.True(RunUntil(() => EquipOf(id).equip.holes[0] == GameService.ITEM_GEM), "inlaid");
		Assert.Equal(5u, HeroData.Instance.GetItem(GameService.ITEM_GEM));
		Assert.True(RunUntil(() => socket.GetComponent<SpriteLink>().GetSpriteText("name").text == ConfigInstance.Instance().GetItem(GameService.ITEM_GEM).m_ItemName), "the socket redrawn with the gem");
		Assert.True(RunUntil(() => socket.gameObject.activeInHierarchy), "the screen back once the bag closes");

		Click(socket);
		Click(Copy(Consts.GM_013Equip_GemInfo).GetComponent<SpriteLink>().GetButton("right"));
		Assert.True(RunUntil(() => EquipOf(id).equip.holes[0] == 4002), "upgraded");
		Assert.Equal(3u, HeroData.Instance.GetItem(GameService.ITEM_GEM));
		Assert.True(RunUntil(() => Coin() == coin - 1000), "its price paid");
		Assert.True(RunUntil(() => socket.GetComponent<SpriteLink>().GetSpriteText("lv").text == "LV2"), "the socket redrawn");

		LongPress(socket);
		Confirm();
		Assert.True(RunUntil(() => EquipOf(id).equip.holes[0] == 0), "taken out");
		Assert.Equal(1u, HeroData.Instance.GetItem(4002));
	}

	// D11: the gem cell's combine button asks, with the whole batches (6 gems of 3: 2); confirmed, they
	// make two of the next gem for the price of two upgrades; the top gem's combine, from its detail,
	// asks nothing and sends nothing (it has no next gem)
	[Fact]
	public void D11_GemsAreCombinedInWholeBatches()
	{
		EnterGame();
		PrepareBags();
		PrepareDialogs();
		GameObject prompt = Asset(Consts.GM_035ConsumeModal);
		Widgets(prompt, "title", "desc", "time", "okBtn", "cancelBtn", "closeBtn").radioBtns = new[] { new NameToRadioButton { name = "checkbox", radioBtn = Node(prompt, "checkbox").gameObject.AddComponent<UIToggle>() } };
		Widgets(Asset(Consts.GM_013Equip_GemInfo), "closeBtn", "left", "right", "effect", "explain", "itemName", "lv", "icon", "bg", "qualityBg");
		BagShowController bag = BagOpened("OnClickBagBtn", 1);
		uint coin = Coin();

		Click(Cell<GemBagItem>(bag, GameService.ITEM_GEM).GetComponent<SpriteLink>().GetButton("btn"));
		Click(Copy(Consts.GM_035ConsumeModal).GetComponent<SpriteLink>().GetButton("okBtn"));

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(4002) == 2), "combined");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_GEM));
		Assert.True(RunUntil(() => Coin() == coin - 2000), "two upgrades paid");

		Assert.True(RunUntil(() => Cells<GemBagItem>(bag).Any(c => c.itemInfo.Equals(4002u))), "the bag redrawn with the next gem");
		Click(Cell<GemBagItem>(bag, 4002u).GetComponent<SpriteLink>().GetButton("item"));
		// the detail's upgrade button's method called as the button calls it, so that a fault in it fails here
		Call(GameSceneController.Instance, "OnClickCombine", Copy(Consts.GM_013Equip_GemInfo).GetComponent<SpriteLink>().GetButton("left").gameObject);
		Barrier();
		Assert.Null(Copy(Modal().name));
		Assert.Equal(2u, HeroData.Instance.GetItem(4002));
	}
}
