using System.Collections.Generic;
using data;
using protocol;
using UnityEngine;
using Xunit;

// Jobs C1–C12: warriors and formation. The role of the stand-in server holds, among other things,
// the hero 1001 (level 5, position 0), the cards 1003 (level 3) and 1004 (level 1) in the bag, 30
// souls 1102 (they recruit 1002), 10 souls 1104, two form books and two inn pools with a free summon
// each. Each test does below its screen what the screen's button does and reads the state that the
// acks and notices change.
[Collection("Engine")]
public class WarriorTests : GameSession
{
	static Warrior Of(uint templateId)
	{
		WrapWarrior w = HeroData.Instance.GetWarriorById(templateId);
		return w == null ? null : w.warrior;
	}

	[Fact]
	public void C1_WarriorBagOpensOnItsWarriorAndSoulTabsInTheirOrder()
	{
		EnterGameWithMenu();
		// no soul new since the last look (what closing this bag clears)
		ExistInfoManager.Instance.ClearCheckSoulIds();
		BagShowController bag = OpenBag(MainMenu.Instance, "OnClickWarriorBtn");

		Assert.Equal(new[] { LanguageManager.Instance.GetTextById("bag.tab.all"), LanguageManager.Instance.GetTextById("bag.tab.soul") }, TabNames(bag));
		// the soul tab's "new" marker drawn (hidden: no new soul)
		Assert.Equal(Vector3.zero, Tabs(bag)[1].transform.Find("normal/new").localScale);
		// it opens on the warriors: the hero, then by quality: 1003 (3) before 1004 (2)
		List<object> warriors = Rows(bag);
		Assert.Equal(1001u, warriors[0]);
		Assert.True(warriors.IndexOf(1003u) < warriors.IndexOf(1004u));
		// souls that can recruit a warrior not held come first
		Assert.Equal(1102u, ShowTab(bag, 1)[0]);
	}

	[Fact]
	public void C2_C5_DetailStatsAndTheNextStarPreviewFollowTheFormula()
	{
		EnterGame();
		WrapWarrior hero = HeroData.Instance.GetHeroWarrior();

		// hp base 1000, growth 1.5, level 5, quality 1: (1000 + 1.5*4) * (1 + 0.1*stars) * 1.05
		Assert.Equal(1056u, LuaCalcValue.CalcWarriorProp(hero, EWarriorIntProps.EWIP_HP_UP, true));
		Assert.Equal(1161u, LuaCalcValue.CalcWarriorProp(hero, EWarriorIntProps.EWIP_HP_UP));
	}

	[Fact]
	public void C3_EnoughSoulsRecruitTheirWarrior()
	{
		EnterGameWithScreens();
		SoulBagItem soul = new GameObject("soul").AddComponent<SoulBagItem>();
		SetField(soul, "id", 1102u);

		soul.gameObject.SendMessage("OnClickRecurit", soul.gameObject, SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => Of(1002) != null), "recruited warrior in the bag");
		Assert.Equal(0u, HeroData.Instance.GetItem(1102));
		Assert.NotNull(Shown<DiZiShowController>(GameSceneController.Instance.transform));
	}

	[Fact]
	public void C5_StarUpgradeRaisesTheWarriorsStar()
	{
		EnterGame();

		GSNetManager.Instance.SendCGStarUpgradeReq(1004);

		Assert.True(RunUntil(() => Of(1004).GetIntProp(EWarriorIntProps.EWIP_Star) == 1), "star raised");
	}

	[Fact]
	public void C6_UpQualityTurnsTheHeroIntoTheNextTemplateInPlace()
	{
		EnterGame();
		Assert.Equal(1002u, (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetNextWarriorTemplateId(1001));

		// WarriorUpQualitypanel.OnClickUpQuality
		GSNetManager.Instance.SendData("protocol.CGUpQualityReq", new CGUpQualityReq());

		Assert.True(RunUntil(() => HeroData.Instance.GetHeroWarrior().warrior.templateId == 1002), "hero of the next quality");
		Assert.Null(Of(1001));
		Assert.Equal(1002u, HeroData.Instance.GetFormation().fightWarriors[HeroData.Instance.GetFormation().heroPos]);
	}

	[Fact]
	public void C7_TransferPassesTheExpAndTakesTheSourceWarrior()
	{
		EnterGame();

		// TransferPanel.SendCGWarriorEngulfReq with a pill chosen
		CGWarriorEngulfReq req = new CGWarriorEngulfReq();
		req.template_id = 1004;
		req.src_warrior = 1003;
		req.transmission_type = (uint)ETransmissionType.ETT_PILL;
		GSNetManager.Instance.SendData("protocol.CGWarriorEngulfReq", req, false);

		Assert.True(RunUntil(() => Of(1003) == null), "source warrior gone");
		Assert.True(RunUntil(() => Of(1004).GetIntProp(EWarriorIntProps.EWIP_EXP) == 40), "exp passed on");
	}

	[Fact]
	public void C8_TrainingKeptRaisesTheQualities()
	{
		EnterGame();

		// WarriorSubPeiYang: the develop button, then save
		CGWarriorDevelopReq develop = new CGWarriorDevelopReq();
		develop.warrior = 1004;
		develop.recipe = 1;
		GSNetManager.Instance.SendData("protocol.CGWarriorDevelopReq", develop, false);
		CGSaveWarriorDevelopReq save = new CGSaveWarriorDevelopReq();
		save.warrior = 1004;
		GSNetManager.Instance.SendData("protocol.CGSaveWarriorDevelopReq", save, false);

		Assert.True(RunUntil(() => Of(1004).GetIntProp(EWarriorIntProps.EWIP_ATK_UP) > 10), "trained value kept");
	}

	[Fact]
	public void C9_AcupointDrawnAndSavedThenFed()
	{
		EnterGame();
		Assert.Equal(1u, Of(1004).acupoints[0].id);

		// WarriorSubTelvarelMai.OnClickChange, OnClickSave; AcupointUpgrade.OnClickEngulf
		CGChangeAcupointReq change = new CGChangeAcupointReq();
		change.warrior_template_id = 1004;
		GSNetManager.Instance.SendData("protocol.CGChangeAcupointReq", change, false);
		CGAcupointSaveReq save = new CGAcupointSaveReq();
		save.warrior_template_id = 1004;
		GSNetManager.Instance.SendData("protocol.CGAcupointSaveReq", save, false);
		Assert.True(RunUntil(() => Of(1004).acupoints[0].id == 2), "drawn acupoint saved");

		CGAcupointEngulfReq engulf = new CGAcupointEngulfReq();
		engulf.template_id = 1004;
		ItemAcupointEngulf item = new ItemAcupointEngulf();
		item.item_id = 1104;
		item.num = 1;
		engulf.items.Add(item);
		GSNetManager.Instance.SendData("protocol.CGAcupointEngulfReq", engulf, false);
		Assert.True(RunUntil(() => Of(1004).acupoints[0].level == 2), "acupoint fed");
	}

	[Fact]
	public void C10_WarriorPlacedInAnEmptySlotThenSwappedWithTheHero()
	{
		EnterGame();
		Formation formation = HeroData.Instance.GetFormation();

		// the picker bag's change button (WarriorBagItem.OnClickChange) for the empty slot 1
		GSNetManager.Instance.SendCGSetFightWarriorReq(1, 1003);
		Assert.True(RunUntil(() => Of(1003).GetIntProp(EWarriorIntProps.EWIP_LEVEL) == 3 && HeroData.Instance.GetWarriorById(1003).pos == 1), "placed");
		Assert.Equal(EWhereWarriorGo.EWWG_Fight, HeroData.Instance.GetWarriorById(1003).disposition);

		// dragged onto the hero (FormationFightWarriorPos.OnDragDropRelease)
		GSNetManager.Instance.SendCGSetFightWarriorReq(0, 1003);
		Assert.True(RunUntil(() => formation.heroPos == 1), "hero moved");
		Assert.True(RunUntil(() => HeroData.Instance.GetWarriorById(1003).pos == 0), "fighter moved");
		Assert.Equal(1003u, formation.fightWarriors[0]);
		Assert.Equal(1001u, formation.fightWarriors[1]);
		Assert.Equal(1u, HeroData.Instance.GetHeroWarrior().pos);
	}

	[Fact]
	public void C11_FormBookChosenIsInstalled()
	{
		EnterGame();
		List<object> books = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_FormBooks);
		FormSubFormBook panel = FormBookPanel();

		SetField(panel, "nowSelectedId", books[1]);
		panel.gameObject.SendMessage("OnClickInstallFormBook", SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => books[1].Equals(HeroData.Instance.GetFormation().formBookId)), "book installed");
	}

	[Fact]
	public void C12_FormBookFedAnotherRisesALevel()
	{
		EnterGame();
		List<object> books = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_FormBooks);
		Bag bag = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks);

		// FormUpgradeController.SendCGUpgradeFormReq with the other book selected
		CGUpgradeFormBookReq req = new CGUpgradeFormBookReq();
		req.id = ((WrapPBUniqueId)books[0]).m_uniqueId;
		req.swallow_formbook.Add(((WrapPBUniqueId)books[1]).m_uniqueId);
		GSNetManager.Instance.SendData("protocol.CGUpgradeFormBookReq", req, false);

		// the fed book's delete notice comes before the update of the one fed
		Assert.True(RunUntil(() => bag.formBooks.Count == 1 && bag.GetWrapFormBook((WrapPBUniqueId)books[0]).formBook.level == 2), "fed book gone, the other risen");
	}

	[Fact]
	public void C4_FreeSummonAtTheInnUsesTheFreeTimeAndGivesASoul()
	{
		EnterGameWithScreens();
		// the inn's screen (its prefab is not here): a blank stand-in with the buttons it wires
		GameObject go = new GameObject("inn");
		SpriteLink link = NewLink(go);
		link.buttons = Buttons(go, "closeBtn", "free2", "pay2", "series2", "free3", "pay3", "series3");
		go.AddComponent<InnPanel>();
		UIButton free = link.GetButton("free2");
		Assert.True(RunUntil(() => free.GetComponent<UIButtonMessage>() != null), "buttons wired");
		Assert.True(free.isEnabled, "a free summon today");

		go.SendMessage("OnClickFreeSummon", free.gameObject, SendMessageOptions.RequireReceiver);

		Assert.True(RunUntil(() => !free.isEnabled), "free summon used");
		Assert.True(link.GetButton("free3").isEnabled);
		Assert.Equal(11u, HeroData.Instance.GetItem(1104));
	}

	// The form book tab (prefab GM_009ZhenFa_02ZhenFa, not here): a blank stand-in with the parts
	// its Awake looks up.
	static FormSubFormBook FormBookPanel()
	{
		GameObject go = new GameObject("GM_009ZhenFa_02ZhenFa");
		SpriteLink link = NewLink(go);
		link.buttons = Buttons(go, "use", "upgrade");
		ScrollList scroll = new ScrollList();
		scroll.gridDyn = Node(go, "booklist").gameObject.AddComponent<UIGridDyn>();
		link.scrollLists = new[] { new NameToScrollList { name = "booklist", scroll = scroll } };
		return go.AddComponent<FormSubFormBook>();
	}

	// In the game with what the scenes' content makes (not here: EnterGameWithMenu), and the warrior
	// show window (prefab GM_030DiZiZhanShi) with the parts DiZiShowController looks up.
	void EnterGameWithScreens()
	{
		EnterGameWithMenu();
		GameObject show = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_030DiZiZhanShi);
		SpriteLink link = NewLink(show);
		link.dynamicTexts = new[] { new NameToSpriteText { name = "name", text = Node(show, "name").gameObject.AddComponent<UILabel>() } };
		link.sprites = new[] { new NameToSprite { name = "icon", sprite = Node(show, "icon").gameObject.AddComponent<UISprite>() },
			new NameToSprite { name = "quality", sprite = Node(show, "quality").gameObject.AddComponent<UISprite>() } };
		link.transforms = new[] { new NameToTransform { name = "recruit", trans = Node(show, "recruit") }, new NameToTransform { name = "upgrade", trans = Node(show, "upgrade") } };
	}

	static T Shown<T>(Transform t) where T : Component
	{
		foreach (Transform child in t)
		{
			T found = child.GetComponent<T>() ?? Shown<T>(child);
			if (found != null)
				return found;
		}
		return null;
	}
}
