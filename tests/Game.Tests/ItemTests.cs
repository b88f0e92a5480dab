using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using data;
using LocalServer;
using protocol;
using UnityEngine;
using Xunit;

// Jobs D1–D20: items and equipment, against the stand-in server with a role in the game scene.
// Screens are prefabs that are not here, so each test does below its screen what its button does
// and reads the state that the acks and notices change.
[Collection("Engine")]
public class ItemTests : GameSession
{
	static Bag BagOf(EBagType type)
	{
		return HeroData.Instance.GetBagByType(type);
	}

	static WrapWarrior Card()
	{
		return HeroData.Instance.GetWarriorById(GameService.ITEM_CARD);
	}

	static List<WrapEquip> Equips(uint templateId)
	{
		return BagOf(EBagType.BagType_Equips).equips.Values.Where(e => e.equip.template_id == templateId).ToList();
	}

	static List<WrapSkill> Skills()
	{
		return BagOf(EBagType.BagType_Skills).skills.Values.ToList();
	}

	static WrapEquip EquipOf(PBUniqueId id)
	{
		return BagOf(EBagType.BagType_Equips).GetWrapEquip(new WrapPBUniqueId(id));
	}

	static object Call(object target, string method, params object[] args)
	{
		return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
	}

	// a button of a screen, with the data its handler reads
	static GameObject Button(object data)
	{
		GameObject go = new GameObject("btn");
		UIButtonMessage.AttachUIButtonMessageForGO(go).data = data;
		return go;
	}

	// an item row of the bag (OrdinaryBagItem) for the template
	static OrdinaryBagItem BagRow(uint templateId)
	{
		OrdinaryBagItem row = new GameObject("row").AddComponent<OrdinaryBagItem>();
		SetField(row, "item", ConfigInstance.Instance().GetItem(templateId));
		return row;
	}

	[Fact]
	public void D1_BagTabsListItemsGemsAndFragmentsInTheirOrder()
	{
		EnterGameWithMenu();

		// what the bag screen's tabs list (BagShowController.GetShowItems, Package)
		List<object> items = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_TemplateItems);
		items.Sort(Sorter.SortItemsByTemplateId);
		List<object> gems = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_Gem);
		gems.Sort(Sorter.SortGemList);
		List<object> fragments = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_EquipFragment);

		Assert.Equal(items.OrderBy(i => (uint)i), items);
		Assert.Contains((object)GameService.ITEM_BOX, items);
		Assert.Equal(new object[] { GameService.ITEM_GEM }, gems);
		Assert.Equal(new object[] { GameService.ITEM_EQUIP_FRAGMENT }, fragments);
		Assert.Equal(6u, HeroData.Instance.GetItem(GameService.ITEM_GEM));
	}

	[Fact]
	public void D2_BoxIsOpenedWithItsKey()
	{
		EnterGameWithMenu();

		// one box owned: the use button sends at once, after the key check
		Call(BagRow(GameService.ITEM_BOX), "ShowChangeNumModal");

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_BOX) == 0), "box used");
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.BOX_REWARD) == 7), "content in the bag");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_BOX_KEY));
	}

	[Fact]
	public void D2_QuantityIsClampedToTheOwnedCountThenUsed()
	{
		EnterGameWithMenu();
		// the amount dialog as ShowChangeNumModal opens it for several owned (its label is in the prefab)
		OrdinaryBagItem row = BagRow(GameService.ITEM_GEM);
		SetField(row, "maxNum", HeroData.Instance.GetItem(GameService.ITEM_GEM));
		SetField(row, "nowNum", 1);
		UILabel num = new GameObject("num").AddComponent<UILabel>();
		SetField(row, "numLabel", num);

		// +10 is capped by the 6 owned (before the per-use cap of 10)
		Call(row, "OnClickChangePlayerNum", Button(10));
		Assert.Equal("6", num.text);
		Call(row, "OnClickChangePlayerNum", Button(-10));
		Call(row, "OnClickChangePlayerNum", Button(1));
		Call(row, "OnClickSureToChangeNum");

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_GEM) == 4), "two used");
	}

	[Fact]
	public void D2_BoxWithoutItsKeyIsNotUsed()
	{
		EnterGameWithMenu();
		// the key goes to the black marketeer first
		GSNetManager.Instance.SendData("protocol.CGExchangeReq", new CGExchangeReq { id = 1 }, false);
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_BOX_KEY) == 0), "key gone");

		Call(BagRow(GameService.ITEM_BOX), "ShowChangeNumModal");
		// a later request's answer comes after any answer to a use of the box
		GSNetManager.Instance.SendCGUseItemReq(GameService.ITEM_GIFT_BOX, 1);
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_GIFT_BOX) == 0), "later request answered");

		Assert.Equal(1u, HeroData.Instance.GetItem(GameService.ITEM_BOX));
	}

	[Fact]
	public void D3_GiftBagIsOpened()
	{
		EnterGameWithMenu();

		// the gift preview's get button (GiftController.OnClickGetGift)
		GSNetManager.Instance.SendCGUseItemReq(GameService.ITEM_GIFT_BOX, 1);

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.BOX_REWARD) == 7), "content in the bag");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_GIFT_BOX));
	}

	[Fact]
	public void D4_EquipBagListsBetterEquipFirstAndEachSlotTypeOnItsTab()
	{
		EnterGameWithMenu();
		BagShowController bag = OpenBag(MainMenu.Instance, "OnClickEquipBagBtn");

		// it opens on all the equips
		List<object> all = Rows(bag);
		Assert.Equal(6, all.Count);
		// quality 2 before quality 1
		Assert.Equal(2002u, EquipOf(((WrapPBUniqueId)all[0]).m_uniqueId).equip.template_id);
		// a tab for each slot type (EEquipType 1-5: weapon, head, clothes, necklace, shoes)
		uint[][] bySlot = { new[] { GameService.ITEM_EQUIP, GameService.ITEM_EQUIP }, new[] { 2004u }, new[] { 2002u }, new[] { 2005u }, new[] { 2003u } };
		for (int type = 1; type <= 5; ++type)
			Assert.Equal(bySlot[type - 1], ShowTab(bag, type).Select(id => EquipOf(((WrapPBUniqueId)id).m_uniqueId).equip.template_id));
	}

	[Fact]
	public void D5_D6_EquipIsPutOnAndTakenOff()
	{
		EnterGameWithMenu();
		EEquipType slot = (EEquipType)1;
		// the empty weapon slot's button (GameSceneController.OnClickGoToBag): the picker lists the weapons
		BagShowController picker = OpenBag(GameSceneController.Instance, "OnClickGoToBag", Button(new object[] { GameService.ITEM_CARD, 1u }));
		List<object> weapons = Rows(picker);
		Assert.Equal(2, weapons.Count);
		PBUniqueId id = ((WrapPBUniqueId)weapons[0]).m_uniqueId;
		Assert.Equal(GameService.ITEM_EQUIP, EquipOf(id).equip.template_id);

		GSNetManager.Instance.SendCGInstallEquipReq(GameService.ITEM_CARD, id);
		Assert.True(RunUntil(() => Card().warrior.equipSlots.ContainsKey(slot)), "worn");
		Assert.Equal(new WrapPBUniqueId(id), Card().warrior.equipSlots[slot]);
		Assert.Equal(GameService.ITEM_CARD, EquipOf(id).cardId);
		// the picker no longer lists the weapon worn
		Assert.Equal(new[] { weapons[1] }, Rows(picker));

		// the long press's confirm (WarriorSubDetail.OnClickUninstallEquipModalBtn)
		GSNetManager.Instance.SendCGUninstallEquipReq(GameService.ITEM_CARD, id);
		Assert.True(RunUntil(() => EquipOf(id) != null && EquipOf(id).cardId == 0), "back in the bag");
		Assert.False(Card().warrior.equipSlots.ContainsKey(slot));
	}

	[Fact]
	public void D7_EquipIsStrengthenedOnceThenByOneKey()
	{
		EnterGameWithMenu();
		PBUniqueId id = Equips(GameService.ITEM_EQUIP)[0].equip.id;

		GSNetManager.Instance.SendCGUpgradeEquipReq(id);
		Assert.True(RunUntil(() => EquipOf(id).equip.level == 2), "one level");

		GSNetManager.Instance.SendData("protocol.CGFastUpgradeEquipReq", new CGFastUpgradeEquipReq { id = id }, false);
		Assert.True(RunUntil(() => EquipOf(id).equip.level == 7), "one key");
	}

	[Fact]
	public void D8_RebuildSwallowsTheFedEquip()
	{
		EnterGameWithMenu();
		List<WrapEquip> weapons = Equips(GameService.ITEM_EQUIP);
		PBUniqueId id = weapons[0].equip.id;
		PBUniqueId fed = weapons[1].equip.id;

		GSNetManager.Instance.SendCGEquipSwallowReq(id, new List<PBUniqueId> { fed });

		Assert.True(RunUntil(() => EquipOf(fed) == null), "fed equip gone");
		Assert.True(RunUntil(() => EquipOf(id).equip.stars_exp > 0), "exp gained");
	}

	[Fact]
	public void D9_D10_GemIsInlaidUpgradedInItsSocketAndRemoved()
	{
		EnterGameWithMenu();
		PBUniqueId id = Equips(GameService.ITEM_EQUIP)[0].equip.id;

		GSNetManager.Instance.SendCGGemInlayReq(id, 0, GameService.ITEM_GEM);
		Assert.True(RunUntil(() => EquipOf(id).equip.holes[0] == GameService.ITEM_GEM), "inlaid");
		Assert.Equal(5u, HeroData.Instance.GetItem(GameService.ITEM_GEM));

		// the socket's upgrade button: needs needNum - 1 gems of the bag
		Call(GameSceneController.Instance, "OnClickUpgrade", Button(new object[] { new WrapPBUniqueId(id), 0 }));
		Assert.True(RunUntil(() => EquipOf(id).equip.holes[0] == GameService.ITEM_GEM_NEXT), "upgraded");
		Assert.Equal(3u, HeroData.Instance.GetItem(GameService.ITEM_GEM));

		Call(GameSceneController.Instance, "OnClickUnInstallGem", Button(new object[] { new WrapPBUniqueId(id), 0 }));
		Assert.True(RunUntil(() => EquipOf(id).equip.holes[0] == 0), "removed");
		Assert.Equal(1u, HeroData.Instance.GetItem(GameService.ITEM_GEM_NEXT));
	}

	[Fact]
	public void D11_GemsAreCombinedInWholeBatches()
	{
		EnterGameWithMenu();

		// the combine prompt's agree button
		Call(GameSceneController.Instance, "OnAgreeGemCombine", (object)GameService.ITEM_GEM);

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_GEM_NEXT) == 2), "combined");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_GEM));
	}

	[Fact]
	public void D12_EquipIsSold()
	{
		EnterGameWithMenu();
		PBEquip equip = Equips(GameService.ITEM_EQUIP)[0].equip;

		// the sell button keeps the equip's id for the confirm dialog (prefab), whose right button sells
		SetField(GameSceneController.Instance, "sellId", equip.id);
		Call(GameSceneController.Instance, "SellModalDel", GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, ENModalButtonIndex.RIGHT);

		Assert.True(RunUntil(() => EquipOf(equip.id) == null), "sold");
	}

	[Fact]
	public void D13_EquipIsBuiltFromFragments()
	{
		EnterGameWithMenu();

		// the fragment row's compose button carries the fragment's equality id
		uint equality = ConfigInstance.Instance().GetItem(GameService.ITEM_EQUIP_FRAGMENT).EqualityFlag;
		Call(new GameObject("row").AddComponent<EquipFragmentItem>(), "OnClickCompose", Button(equality));

		Assert.True(RunUntil(() => Equips(GameService.ITEM_EQUIP).Count == 3), "equip built");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_EQUIP_FRAGMENT));
	}

	[Fact]
	public void D14_SkillBagListsTheSkillsOfEachMoldOnItsTab()
	{
		EnterGameWithMenu();
		BagShowController bag = OpenBag(MainMenu.Instance, "OnClickSkillBagBtn");

		Assert.Equal(3, Rows(bag).Count);
		// mold 1 (skill.txt): the two ITEM_SKILL; mold 2: 3002
		Assert.Equal(new[] { GameService.ITEM_SKILL, GameService.ITEM_SKILL }, ShowTab(bag, 1).Select(id => BagOf(EBagType.BagType_Skills).GetWrapSkill((WrapPBUniqueId)id).skill.template_id));
		Assert.Equal(new[] { 3002u }, ShowTab(bag, 2).Select(id => BagOf(EBagType.BagType_Skills).GetWrapSkill((WrapPBUniqueId)id).skill.template_id));
	}

	[Fact]
	public void D15_SkillIsInstalledAndRemoved()
	{
		EnterGameWithMenu();
		PBUniqueId id = Skills()[0].skill.id;

		GSNetManager.Instance.SendCGInstallSkillReq(GameService.ITEM_CARD, 1, id);
		Assert.True(RunUntil(() => Card().warrior.skillSlots.ContainsKey(1)), "installed");
		Assert.Equal(GameService.ITEM_CARD, BagOf(EBagType.BagType_Skills).GetWrapSkill(new WrapPBUniqueId(id)).cardId);

		GSNetManager.Instance.SendData("protocol.CGUninstallSkillReq", new CGUninstallSkillReq { warrior = GameService.ITEM_CARD, id = id }, false);
		Assert.True(RunUntil(() => !Card().warrior.skillSlots.ContainsKey(1)), "removed");
		Assert.True(RunUntil(() => BagOf(EBagType.BagType_Skills).GetWrapSkill(new WrapPBUniqueId(id)) != null), "back in the bag");
		Assert.Equal(0u, BagOf(EBagType.BagType_Skills).GetWrapSkill(new WrapPBUniqueId(id)).cardId);
	}

	[Fact]
	public void D16_SkillIsUpgradedByFeedingAnother()
	{
		EnterGameWithMenu();
		PBUniqueId id = Skills()[0].skill.id;
		PBUniqueId fed = Skills()[1].skill.id;

		GSNetManager.Instance.SendCGUpgradeSkillReq(id, new List<PBUniqueId> { fed });

		Assert.True(RunUntil(() => BagOf(EBagType.BagType_Skills).GetWrapSkill(new WrapPBUniqueId(id)).skill.level == 2), "upgraded");
		Assert.Null(BagOf(EBagType.BagType_Skills).GetWrapSkill(new WrapPBUniqueId(fed)));
	}

	[Fact]
	public void D17_EquipAndSoulsAreRefined()
	{
		EnterGameWithMenu();
		PBUniqueId id = Equips(GameService.ITEM_EQUIP)[0].equip.id;

		// what Refine.OnClickRefine sends for the chosen equip, and for souls with their count
		CGLianHuaReq req = new CGLianHuaReq();
		req.ids.Add(new PBUniqueIdPair { type = (uint)EItemType.EQUIP, id = id });
		req.item_ids.Add(new PBUIntPair { first = GameService.ITEM_SOUL, second = HeroData.Instance.GetItem(GameService.ITEM_SOUL) });
		GSNetManager.Instance.SendData("protocol.CGLianHuaReq", req, false);

		Assert.True(RunUntil(() => EquipOf(id) == null && HeroData.Instance.GetItem(GameService.ITEM_SOUL) == 0), "equip and souls refined");
	}

	[Fact]
	public void D18_BlackMarketeerExchangesAndTheChainMovesOn()
	{
		EnterGameWithMenu();
		ExchangeConfig config = (ExchangeConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange);

		// the next exchange of the chain (BlackMarketeerPanel.Init) and its exchange button
		uint done = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERoleIntVars_ExchangeId);
		ExchangeTemplate next = config.GetNextExchangeTemplateById(done);
		GSNetManager.Instance.SendData("protocol.CGExchangeReq", new CGExchangeReq { id = next.id }, false);

		Assert.True(RunUntil(() => HeroData.Instance.GetItem(GameService.ITEM_GEM) == 8), "gems given");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_BOX_KEY));
		Assert.Equal(2u, config.GetNextExchangeTemplateById(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERoleIntVars_ExchangeId)).id);
	}

	[Fact]
	public void D19_NicknameIsChangedWithTheRenameCard()
	{
		EnterGameWithMenu();

		// ChangeNameController.SendChangeNameReq after the confirm
		GSNetManager.Instance.SendData("protocol.CGChangeNameReq", new CGChangeNameReq { name = "Renamed" }, false);

		Assert.True(RunUntil(() => HeroData.Instance.HeroName == "Renamed"), "renamed");
		Assert.Equal(0u, HeroData.Instance.GetItem(GameService.ITEM_RENAME_CARD));
	}

	[Fact]
	public void D20_AvatarIsChangedAndTakenOnceChecked()
	{
		EnterGameWithMenu();

		// ChangeIconController.SendCGChangeIconReq with the uploaded file's name
		GSNetManager.Instance.SendData("protocol.CGChangeIconReq", new CGChangeIconReq { icon_url = "icon1.png" }, false);
		Assert.True(RunUntil(() => HeroData.Instance.HeroNotCheckedIcon == "icon1.png"), "waiting for its check");

		// the main menu's status poll
		Call(MainMenu.Instance, "SendCGChangeIconStatusReq");
		Assert.True(RunUntil(() => HeroData.Instance.HeroIcon == "icon1.png"), "checked");
		Assert.Equal(string.Empty, HeroData.Instance.HeroNotCheckedIcon);
	}
}
