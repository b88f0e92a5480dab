using System.Collections.Generic;
using System.Reflection;
using data;
using UnityEngine;
using Xunit;

// Jobs C1–C12: warriors and formation, each started at the method its button calls, on the
// screen's own script with the parts its prefab would hold, against the stand-in server. The role
// holds the hero 1001 (level 5, quality 2, position 0), the cards 1003 (level 3), 1004 (level 5) and
// 1005 (level 1) in the bag, 30 souls 1102 (they recruit 1002), 10 souls 1101 and 1104, two star
// pills, two of each quality and transfer pill, three form books and two inn pools with a free
// summon each.
[Collection("Engine")]
public class WarriorTests : GameSession
{
	static Warrior Of(uint templateId)
	{
		WrapWarrior w = HeroData.Instance.GetWarriorById(templateId);
		return w == null ? null : w.warrior;
	}

	static void Click(Transform button)
	{
		button.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	// a screen's button clicked once the screen has wired it
	static void Press(Component screen, string button)
	{
		UIButton pressed = screen.GetComponent<SpriteLink>().GetButton(button);
		Assert.True(RunUntil(() => pressed.GetComponent<UIButtonMessage>() != null), button + " wired");
		Click(pressed.transform);
	}

	// The bag opened by the main menu's warrior button, on its tab (0 warriors, 1 souls).
	void OpenWarriorBag(int tab = 0)
	{
		BagPrefabs();
		Call(MainMenu.Instance, "OnClickWarriorBtn");
		Assert.True(RunUntil(() => BagManager.Instance.CurrentBagShowController != null && BagRows().Count > 0), "bag shown");
		if (tab == 1)
			Tabs(BagManager.Instance.CurrentBagShowController)[1].GetComponent<UIToggle>().value = true;
		Assert.True(RunUntil(() => BagRows().Count > 0 && BagRows()[0] is SoulBagItem == (tab == 1)), "tab shown");
	}

	[Fact]
	public void C1_WarriorBagListsTheHeroThenByQualityAndTheSoulTabItsSouls()
	{
		EnterGame();

		OpenWarriorBag();
		List<IBagItemBase> warriors = BagRows();
		// the hero first, then by quality: 1003 (3) before 1004 (2)
		Assert.Equal(1001u, warriors[0].itemInfo);
		Assert.True(warriors.FindIndex(r => 1003u.Equals(r.itemInfo)) < warriors.FindIndex(r => 1004u.Equals(r.itemInfo)));
		Assert.Equal(HeroData.Instance.GetWarriorById(1003).GetPrice().ToString(), warriors[1].GetComponent<SpriteLink>().GetSpriteText("price").text);

		// souls that recruit a warrior not held come first
		OpenWarriorBag(1);
		Assert.Equal(1102u, BagRows()[0].itemInfo);
	}

	// The warrior's page (prefab GM_005DiZi) and its tabs, with the parts the screens look up.
	static void DetailPrefabs()
	{
		Prefab<WarriorDetailPanel>(Consts.GM_005DiZi, "button:closeBtn", "button:backBtn", "scroll:warrior", "toggle:prop", "toggle:relation",
			"toggle:peiyang", "toggle:jingmai", "toggle:shengxing", "label:name", "label:lv", "label:trait", "label:exp", "sprite:jiayi",
			"slider:exp", "nodes:starBG:5", "nodes:star:5", "node:state", "node:combineIcon", "node:upstar");
		Prefab<SpriteLink>(Consts.GM_005DiZi_Res, "sprite:image");
		Prefab<WarriorSubDetail>(Consts.GM_005DiZi_XinXi, "nodes:prop:12=Label01,Label02", "nodes:equip:0", "nodes:skill:0");
	}

	// The page of a warrior of the bag, from its row's check button, on a tab.
	WarriorDetailPanel OpenDetail(uint templateId, string tab = "prop")
	{
		OpenWarriorBag();
		DetailPrefabs();
		Click(BagRow(templateId).GetComponent<SpriteLink>().GetButton("check").transform);
		Assert.True(RunUntil(() => Shown<WarriorSubDetail>() != null), "page shown");
		WarriorDetailPanel page = Shown<WarriorDetailPanel>();
		page.GetComponent<SpriteLink>().GetCheckBox(tab).value = true;
		PlayerLoop.RunFrames(2);
		return page;
	}

	// the value a stat line of the page's first tab shows
	static uint Stat(int line)
	{
		string shown = Shown<WarriorSubDetail>().GetComponent<SpriteLink>().GetTransformArr("prop")[line].Find("Label02").GetComponent<UILabel>().text;
		return uint.Parse(shown.Replace("[148805]", string.Empty).Replace("[-]", string.Empty));
	}

	[Fact]
	public void C2_PageShowsTheStatsThatTheFormulasGiveForTheWarrior()
	{
		EnterGame();

		WarriorDetailPanel page = OpenDetail(1003);

		Assert.Equal(1003u, page.WarriorTemplateId);
		Assert.Equal("3", page.GetComponent<SpriteLink>().GetSpriteText("lv").text);
		// what the client works out for a card of the template at its level and star (the item
		// check of GameSceneController): the base stats by warrior_props, hp by CalcExtendProps
		Warrior expected = Warrior.CreateWarriorFromPBWarrior(new PBBaseWarrior { template_id = 1003 }, false);
		expected.intProps[EWarriorIntProps.EWIP_LEVEL] = 3;
		foreach (EWarriorIntProps prop in new[] { EWarriorIntProps.EWIP_HP_UP, EWarriorIntProps.EWIP_MO_UP, EWarriorIntProps.EWIP_ATK_UP, EWarriorIntProps.EWIP_QUC_UP, EWarriorIntProps.EWIP_STA_UP })
			expected.intProps[prop] = LuaCalcValue.CalcWarriorProp(1003, 3, prop, 0);
		expected.CalcExtendProps();
		Assert.Equal(expected.GetIntProp(EWarriorIntProps.WARRIOR_INTPROP_HP), Stat(0));
		Assert.Equal(expected.GetIntProp(EWarriorIntProps.EWIP_ATK_UP), Stat(1));
		Assert.Equal(expected.GetIntProp(EWarriorIntProps.WARRIOR_INTPROP_ATTACK), Stat(6));
		Assert.NotEqual(0u, Stat(6));
	}

	[Fact]
	public void C3_EnoughSoulsRecruitTheirWarriorAndTheSoulTabDropsThem()
	{
		EnterGame();
		// the warrior show window (prefab GM_030DiZiZhanShi) with the parts DiZiShowController looks up
		Prefab<SpriteLink>(Consts.GM_030DiZiZhanShi, "label:name", "sprite:icon", "sprite:quality", "node:recruit", "node:upgrade");
		OpenWarriorBag(1);

		Click(BagRow(1102).GetComponent<SpriteLink>().GetButton("btn").transform);

		// constants.GetRecuritCost for quality 2: all 30 souls; the tab is drawn again without them
		Assert.True(RunUntil(() => Of(1002) != null), "recruited warrior in the bag");
		Assert.Equal(0u, HeroData.Instance.GetItem(1102));
		Assert.True(RunUntil(() => Shown<DiZiShowController>() != null), "warrior shown");
		Assert.Null(BagRow(1102));
	}

	[Fact]
	public void C4_InnOfNpc2SummonsFreeThenPaidThenTenInARow()
	{
		EnterGame();
		Prefab<InnPanel>("GM_007KeZhan", "button:closeBtn", "button:free2", "button:pay2", "button:series2", "button:free3", "button:pay3", "button:series3");
		Prefab<SpriteLink>(Consts.GM_060HuoDeDaoJu, "nodes:reward:4=Icon,Quality,Num,Child/L01,Name", "button:btn", "button:okBtn");
		// what NPC 2's dialog opens
		OpenPanelManager.Instance.OpenPanelByID(ConfigInstance.Instance().GetNpcTemplateById(2).openPanelId);
		Assert.True(RunUntil(() => Shown<InnPanel>() != null), "inn shown");
		SpriteLink inn = Shown<InnPanel>().GetComponent<SpriteLink>();
		uint gold = HeroData.Instance.GetRoleGold();

		// pool 2 rolls loot row 71 (a soul 1104); its free summon is used
		Press(inn, "free2");
		Assert.True(RunUntil(() => !inn.GetButton("free2").isEnabled), "free summon used");
		// the times notice comes first, then the soul's notice and the ack that shows the rewards
		Assert.True(RunUntil(() => Shown<SpriteLink>(Consts.GM_060HuoDeDaoJu) != null), "rewards shown");
		Assert.Equal(11u, HeroData.Instance.GetItem(1104));
		Assert.EndsWith(ConfigInstance.Instance().GetItem(1104).m_ItemName + "[-]", Shown<SpriteLink>(Consts.GM_060HuoDeDaoJu).GetTransformArr("reward")[0].Find("Name").GetComponent<UILabel>().text);
		Assert.True(inn.GetButton("free3").isEnabled);
		// a paid one costs consumption row 76 (20 gold)
		Click(inn.GetButton("pay2").transform);
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(1104) == 12), "paid summon");
		Assert.Equal(gold - 20, HeroData.Instance.GetRoleGold());
		// ten of pool 3 (row 77, 50 gold each; loot row 72 always gives a soul 1102)
		Click(inn.GetButton("series3").transform);
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(1102) == 40), "ten summons");
		Assert.Equal(gold - 520, HeroData.Instance.GetRoleGold());
		// ten more cost more gold than is left: refused, nothing taken or given
		Click(inn.GetButton("series3").transform);
		Click(inn.GetButton("pay2").transform);
		Assert.True(RunUntil(() => HeroData.Instance.GetItem(1104) > 12 && HeroData.Instance.GetRoleGold() == gold - 540), "later summon answered");
		Assert.Equal(40u, HeroData.Instance.GetItem(1102));
	}

	[Fact]
	public void C5_StarUpgradeTakesTheTablesCostAndRaisesTheStats()
	{
		EnterGame();
		Prefab<WarriorSubShengXing>(Consts.GM_005DiZi_shengxing, "node:before=L01,L02,L03,L04,L05,L01_01,L02_01,L03_01,L04_01,L05_01",
			"node:after=L01,L02,L03,L04,L05,L01_01,L02_01,L03_01,L04_01,L05_01", "label:maxStar", "node:compose", "button:UpgradeBtn",
			"node:compose1=soul,Quality,Icon,cover,Label", "node:compose2=soul,Quality,Icon,cover,Label", "node:compose3=soul,Quality,Icon,cover,Label");
		Prefab<HideDestroyGameObject>(Consts.GM_005DiZi_ShengXin_Ani, "node:star").transform.Find("star").gameObject.AddComponent<TweenPosition>();
		Prefab<SpriteLink>(Consts.Ani002_TiaoShuZi, "label:text");
		WarriorDetailPanel page = OpenDetail(1004);
		uint attack = Of(1004).GetIntProp(EWarriorIntProps.WARRIOR_INTPROP_BASE_ATT);
		uint coin = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin);

		// the page's star mark (1004 is at the star's unlock level and has what the star costs)
		Click(page.GetComponent<SpriteLink>().GetTransform("upstar"));
		Assert.True(RunUntil(() => Shown<WarriorSubShengXing>() != null && Shown<WarriorSubShengXing>().GetComponent<SpriteLink>().GetButton("UpgradeBtn").isEnabled), "star tab");
		Press(Shown<WarriorSubShengXing>(), "UpgradeBtn");

		// quality 2 at star 0 (warriorupgradestar.txt row 0): a star pill, 3 souls 1104, 300 coin
		Assert.True(RunUntil(() => Of(1004).GetIntProp(EWarriorIntProps.EWIP_Star) == 1), "star raised");
		Assert.Equal(1u, HeroData.Instance.GetItem(WarriorStarPill));
		Assert.Equal(7u, HeroData.Instance.GetItem(1104));
		Assert.Equal(coin - 300, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin));
		Assert.True(Of(1004).GetIntProp(EWarriorIntProps.WARRIOR_INTPROP_BASE_ATT) > attack);
		// the star flies in, then the tab shows the new attack
		Label before = () => Shown<WarriorSubShengXing>().GetComponent<SpriteLink>().GetTransform("before").Find("L01_01").GetComponent<UILabel>().text;
		Assert.True(RunUntil(() => before() == Of(1004).GetIntProp(EWarriorIntProps.WARRIOR_INTPROP_BASE_ATT).ToString()), "tab drawn again");
	}

	[Fact]
	public void C5_StarMarkOpensTheStarTabFromTheTrainingTab()
	{
		EnterGame();
		WarriorDetailPanel page = OpenDetail(1004, "peiyang");

		// the training tab is the third, the index DetailType.upgradeStar has
		Click(page.GetComponent<SpriteLink>().GetTransform("upstar"));
		Assert.True(page.GetComponent<SpriteLink>().GetCheckBox("shengxing").value);
	}

	[Fact]
	public void C6_HeroRisesToTheNextTemplateOfItsChainForItsPill()
	{
		EnterGame();
		Prefab<WarriorUpQualitypanel>(Consts.GM_WarriorUpQualityModal, "sprite:icon", "sprite:bg", "label:itemname", "label:num", "label:desc",
			"button:closeBtn", "button:item", "button:useBtn");
		Prefab<WarriorUpQualityPropDetail>(Consts.GM_WarriorUpQualityPropModal, "sprite:lasticon", "sprite:lastbg", "sprite:aftericon", "sprite:afterbg",
			"nodes:props:6=Label01,Label02,Label03", "button:closeBtn");
		Prefab<SpriteLink>(Consts.Ani001_ChengGong, "label:text");
		OpenWarriorBag();
		uint price = HeroData.Instance.GetHeroWarrior().GetPrice();

		// the hero's row raises its quality: the dialog shows the pill that constant 535 names
		Click(BagRow(1001).GetComponent<SpriteLink>().GetButton("btn").transform);
		Assert.True(RunUntil(() => Shown<WarriorUpQualitypanel>() != null), "dialog shown");
		Press(Shown<WarriorUpQualitypanel>(), "useBtn");
		Assert.Equal("[00ff00]2[-]/1", Shown<WarriorUpQualitypanel>().GetComponent<SpriteLink>().GetSpriteText("num").text);

		// 1001 (quality 2) becomes 1006, where it stood; a pill 5008 is taken; the result shows the worth
		Assert.True(RunUntil(() => HeroData.Instance.GetHeroWarrior().warrior.templateId == 1006), "hero of the next quality");
		Assert.Null(Of(1001));
		Assert.Equal(1006u, HeroData.Instance.GetFormation().fightWarriors[HeroData.Instance.GetFormation().heroPos]);
		Assert.Equal(1u, HeroData.Instance.GetItem(5008));
		Assert.True(RunUntil(() => Shown<WarriorUpQualityPropDetail>() != null), "result shown");
		Transform worth = Shown<WarriorUpQualityPropDetail>().GetComponent<SpriteLink>().GetTransformArr("props")[5];
		Assert.Equal(price.ToString(), worth.Find("Label02").GetComponent<UILabel>().text);
		Assert.Equal(HeroData.Instance.GetHeroWarrior().GetPrice().ToString(), worth.Find("Label03").GetComponent<UILabel>().text);
		Assert.True(HeroData.Instance.GetHeroWarrior().GetPrice() > price);

		// quality 3 takes two pills (constant 536): with one left the server refuses
		Press(Shown<WarriorUpQualityPropDetail>(), "closeBtn");
		Assert.True(RunUntil(() => Shown<WarriorUpQualityPropDetail>() == null), "result closed");
		Click(BagRow(1006).GetComponent<SpriteLink>().GetButton("btn").transform);
		Assert.True(RunUntil(() => Shown<WarriorUpQualitypanel>() != null && Shown<WarriorUpQualitypanel>().GetComponent<SpriteLink>().GetSpriteText("num").text == "[ff0000]1[-]/2"), "second dialog");
		Click(Shown<WarriorUpQualitypanel>().GetComponent<SpriteLink>().GetButton("useBtn").transform);
		Assert.True(RunUntil(() => Shown<WarriorUpQualitypanel>() == null), "answered");
		Assert.Equal(1006u, HeroData.Instance.GetHeroWarrior().warrior.templateId);
		Assert.Equal(1u, HeroData.Instance.GetItem(5008));
	}

	[Fact]
	public void C7_TransferPassesTheSourcesExpForThePillChosen()
	{
		EnterGame();
		string[] warrior = { "DiZi/Name", "DiZi/LV/Level", "DiZi/Icon/Icon", "DiZi/Icon/Quality", "DiZi/JiaYi", "BG/QualityBG" };
		Prefab<TransferPanel>(Consts.GM_036ChuanGong, "node:leftNoWarrior", "node:leftItems", "node:leftResult", "node:rightNoWarrior", "node:rightWarriorList",
			"node:successorWarrior=" + string.Join(",", warrior), "node:disappearWarrior=" + string.Join(",", warrior), "node:noSwallowedWarrior",
			"button:closeBtn", "button:backBtn", "button:transferBtn", "labels:beforeLabel:5", "labels:afterLabel:5", "labels:beforeValue:5", "labels:afterValue:5",
			"scroll:warriorList", "scroll:itemList", "label:newLevel", "label:nowExp", "slider:nowExp");
		Prefab<SpriteLink>(Consts.GM_036ChuanGong_Res_Warrior, "label:name", "label:level", "sprite:icon", "sprite:quality", "sprite:jiayi", "toggle:select");
		Prefab<SpriteLink>(Consts.GM_036ChuanGong_Res_Item, "label:name", "label:desc", "label:own", "label:exp", "label:origLevel", "label:destLevel",
			"sprite:icon", "sprite:quality", "toggle:btn");
		Prefab<HideDestroyGameObject>(Consts.GM_036ChuanGong_Ani);
		OpenWarriorBag();

		// 1003 (level 3, below the hero) takes power: the list offers 1004 (level 5; not the hero,
		// who fights, nor 1005 at level 1)
		Click(BagRow(1003).GetComponent<SpriteLink>().GetButton("btn").transform);
		Assert.True(RunUntil(() => Shown<TransferPanel>() != null && Shown<SpriteLink>(Consts.GM_036ChuanGong_Res_Warrior) != null), "transfer shown");
		Shown<SpriteLink>(Consts.GM_036ChuanGong_Res_Warrior).GetCheckBox("select").value = true;
		// the pills of constants 7005-7007 are offered, the dearest one held chosen
		Assert.True(RunUntil(() => Shown<TransferPanel>().GetComponent<SpriteLink>().GetTransform("leftItems").gameObject.activeSelf), "pills shown");
		PlayerLoop.RunFrames(2);
		Widgets((GameObject)LanguageManager.Instance.ResourceLoad(Consts.GamePrefabPath + Consts.GM_008Modal), "desc", "title", "leftLabel", "rightLabel", "closeBtn", "leftBtn", "rightBtn");
		Click(Shown<TransferPanel>().GetComponent<SpriteLink>().GetButton("transferBtn").transform);
		// 1004's exp takes 1003 past the hero's level: the waste is warned of, and confirmed
		Assert.True(RunUntil(() => Shown("rightBtn") != null), "waste warned");
		Click(Shown("rightBtn").transform);

		// the ultra pill (constant 7003: all of it) passes 1004's 850 exp (50 and levels 1-4 at
		// quality 2) to 1003's 30: levels 3 and 4 at quality 3 take 300 and 400, up to the hero's level
		Assert.True(RunUntil(() => Of(1004) == null), "source gone");
		Assert.True(RunUntil(() => Of(1003).GetIntProp(EWarriorIntProps.EWIP_LEVEL) == 5u), "1003 raised to level 5");
		Assert.True(RunUntil(() => Of(1003).GetIntProp(EWarriorIntProps.EWIP_EXP) == 180u), "1003's exp left");
		Assert.Equal(1u, HeroData.Instance.GetItem(5011));
		Assert.True(RunUntil(() => Shown<TransferPanel>().GetComponent<SpriteLink>().GetTransform("leftResult").gameObject.activeSelf), "result shown");
		Assert.Equal(Of(1003).GetIntProp(EWarriorIntProps.EWIP_ATK_UP).ToString(), Shown<TransferPanel>().GetComponent<SpriteLink>().GetLableArr("afterValue")[0].text);
	}

	[Fact]
	public void C8_TrainingRollIsShownThenDroppedOrKept()
	{
		EnterGame();
		Prefab<WarriorSubPeiYang>(Consts.GM_005DiZi_PeiYang, "button:developBtn", "button:saveBtn", "button:cancelBtn", "toggles:recipe:2",
			"label:name", "labels:props:3", "node:saveAnim");
		OpenDetail(1004, "peiyang");
		SpriteLink tab = Shown<WarriorSubPeiYang>().GetComponent<SpriteLink>();
		Label attack = () => tab.GetLableArr("props")[1].text;
		uint kept = Of(1004).GetIntProp(EWarriorIntProps.EWIP_ATK_UP);
		uint coin = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin);
		Assert.Equal(kept.ToString(), attack());

		// the plain recipe (warriordevelop.txt row 1: consumption row 78, 500 coin) rolls 1-5 more
		Press(tab, "developBtn");
		Assert.True(RunUntil(() => attack() != kept.ToString()), "roll shown");
		Assert.InRange(uint.Parse(attack()), kept + 1, kept + 5);
		Assert.Equal(coin - 500, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin));
		Click(tab.GetButton("cancelBtn").transform);
		Assert.True(RunUntil(() => attack() == kept.ToString()), "roll dropped");

		Click(tab.GetButton("developBtn").transform);
		Assert.True(RunUntil(() => attack() != kept.ToString()), "second roll shown");
		string rolled = attack();
		Click(tab.GetButton("saveBtn").transform);
		Assert.True(RunUntil(() => tab.GetTransform("saveAnim").gameObject.activeSelf && Of(1004).GetIntProp(EWarriorIntProps.EWIP_ATK_UP).ToString() == rolled), "roll kept");
		Assert.Equal(coin - 1000, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin));
	}

	[Fact]
	public void C9_AcupointDrawnIsShownAndKeptThenFedToItsLevels()
	{
		EnterGame();
		GameObject meridians = Prefab<WarriorSubTelvarelMai>(Consts.GM_005DiZi_JinMai, "node:nowSelection", "button:changeBtn", "button:saveBtn", "button:upgradeBtn",
			"node:reached", "node:notReached", "node:upgrade", "nodes:acupoints:3=Effect,Name,Lock,Quality", "label:name", "label:level", "label:effect",
			"label:desc", "label:drawn");
		GameObject feeding = meridians.transform.Find("upgrade").gameObject;
		if (feeding.GetComponent<AcupointUpgrade>() == null)
		{
			WidgetsBySpec(feeding, "scroll:warriorList", "scroll:soulList", "node:warriorItem=icon,quality,selected", "node:soulItem=icon,quality,selected", "button:okBtn", "button:closeBtn");
			feeding.AddComponent<AcupointUpgrade>();
		}
		OpenDetail(1001, "jingmai");
		SpriteLink tab = Shown<WarriorSubTelvarelMai>().GetComponent<SpriteLink>();
		// the hero (level 5) has reached its first acupoint (acupoint_unlockLevel of index 0)
		Assert.True(tab.GetTransform("reached").gameObject.activeSelf);

		Click(tab.GetButton("changeBtn").transform);
		Assert.True(RunUntil(() => tab.GetSpriteText("drawn").text != string.Empty), "drawn acupoint shown");
		Click(tab.GetButton("saveBtn").transform);
		Assert.True(RunUntil(() => Of(1001).acupoints[0].id != 1), "drawn acupoint kept");
		uint id = Of(1001).acupoints[0].id;
		Assert.Contains(ConfigInstance.Instance().GetAcupointByID(id).name, tab.GetSpriteText("name").text);
		Assert.Equal(string.Empty, tab.GetSpriteText("drawn").text);

		// a soul 1104 and the card 1004 (level 5) fed, each by item.swallow_exp, against acupoint_level_exp
		Click(tab.GetButton("upgradeBtn").transform);
		AcupointUpgrade upgrade = Shown<AcupointUpgrade>();
		foreach (string list in new[] { "soulList", "warriorList" })
			foreach (UIButtonMessage row in upgrade.GetComponent<SpriteLink>().GetScroll(list).gridDyn.GetComponentsInChildren<UIButtonMessage>())
				if (1104u.Equals(row.data) || 1004u.Equals(row.data))
					Click(row.transform);
		Click(upgrade.GetComponent<SpriteLink>().GetButton("okBtn").transform);
		uint exp = LuaCalcValue.GetItemSwallowExp(1104, 1) + LuaCalcValue.GetItemSwallowExp(1004, 5);
		uint level = 1;
		for (; exp >= LuaCalcValue.GetAcupointLevelUpNeedExp(id, level); level++)
			exp -= LuaCalcValue.GetAcupointLevelUpNeedExp(id, level);
		Assert.True(RunUntil(() => Of(1001).acupoints[0].level == level), "acupoint raised");
		Assert.True(level > 1);
		Assert.Null(Of(1004));
		Assert.Equal(9u, HeroData.Instance.GetItem(1104));
	}

	[Fact]
	public void C10_PickerFillsAnEmptySlotThenADragSwapsWithTheHero()
	{
		EnterGame();
		BagPrefabs();
		OpenFormation();
		SpriteLink formation = Shown<FormSubFormation>().GetComponent<SpriteLink>();

		// the empty slot 1 opens the picker, whose row of 1003 puts it there
		Click(formation.GetTransformArr("allRecvEventTrans")[1]);
		Assert.True(RunUntil(() => BagManager.Instance.CurrentBagShowController != null && BagRow(1003) != null), "picker lists the bag's warriors");
		Assert.Null(BagRow(1001));
		Click(BagRow(1003).GetComponent<SpriteLink>().GetButton("btn").transform);
		Assert.True(RunUntil(() => HeroData.Instance.GetWarriorById(1003).pos == 1), "placed");
		Assert.Equal(EWhereWarriorGo.EWWG_Fight, HeroData.Instance.GetWarriorById(1003).disposition);
		// two of the three fighters that level 5 allows; the worth of both
		Assert.True(RunUntil(() => formation.GetSpriteText("figterNum").text == "2/3"), "formation drawn again");
		Assert.Equal((HeroData.Instance.GetHeroWarrior().GetPrice() + HeroData.Instance.GetWarriorById(1003).GetPrice()).ToString(), formation.GetSpriteText("totalPrice").text);

		// 1003 dragged onto the hero: they change places
		Transform[] slots = formation.GetTransformArr("allWarriorTrans");
		slots[1].GetComponent<FormationFightWarriorPos>().GetType().GetMethod("OnDragDropRelease", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(slots[1].GetComponent<FormationFightWarriorPos>(), new object[] { slots[0].gameObject });
		Formation now = HeroData.Instance.GetFormation();
		Assert.True(RunUntil(() => now.heroPos == 1 && HeroData.Instance.GetWarriorById(1003).pos == 0), "swapped");
		Assert.Equal(1003u, now.fightWarriors[0]);
		Assert.Equal(1001u, now.fightWarriors[1]);
	}

	// The formation screen on its form book tab, with the book rows drawn.
	FormSubFormBook OpenFormBooks()
	{
		OpenFormation().GetComponent<SpriteLink>().GetCheckBox("formBook").value = true;
		Assert.True(RunUntil(() => Shown<FormSubFormBook>() != null && BookRows().Count == 3), "book rows shown");
		return Shown<FormSubFormBook>();
	}

	static List<Transform> BookRows()
	{
		List<Transform> rows = new List<Transform>();
		UIGridDyn grid = Shown<FormSubFormBook>().GetComponent<SpriteLink>().GetScroll("booklist").gridDyn;
		for (int i = 0; grid.GetGOByIndex(i) != null; i++)
			rows.Add(grid.GetGOByIndex(i).transform);
		return rows;
	}

	[Fact]
	public void C11_BookRowChosenIsInstalledWithTheFormation()
	{
		EnterGame();
		FormSubFormBook books = OpenFormBooks();
		WrapPBUniqueId chosen = (WrapPBUniqueId)BookRows()[2].GetComponent<UIButtonMessage>().data;

		Click(BookRows()[2]);
		Click(books.GetComponent<SpriteLink>().GetButton("use").transform);

		Assert.True(RunUntil(() => chosen.Equals(HeroData.Instance.GetFormation().formBookId)), "book installed");
		Assert.True(RunUntil(() => BookRows().Find(r => chosen.Equals(r.GetComponent<UIButtonMessage>().data)).Find("information").gameObject.activeSelf), "row marked");
		Assert.False(books.GetComponent<SpriteLink>().GetButton("use").isEnabled);
		// the formation keeps it: the role data loaded again holds it
		Formation before = HeroData.Instance.GetFormation();
		GSNetManager.Instance.SendCGLoadRoleDataReq();
		Assert.True(RunUntil(() => HeroData.Instance.GetFormation() != before), "role data loaded again");
		Assert.Equal(chosen, HeroData.Instance.GetFormation().formBookId);
	}

	// C11: another row chosen while the install is on its way: the book asked for is the one
	// installed, as the server holds it
	[Fact]
	public void C11_BookAskedForIsInstalledThoughAnotherRowIsChosenBeforeTheAnswer()
	{
		EnterGame();
		FormSubFormBook books = OpenFormBooks();
		WrapPBUniqueId asked = (WrapPBUniqueId)BookRows()[2].GetComponent<UIButtonMessage>().data;

		Click(BookRows()[2]);
		Click(books.GetComponent<SpriteLink>().GetButton("use").transform);
		Click(BookRows()[1]);
		Barrier();

		Assert.Equal(asked, HeroData.Instance.GetFormation().formBookId);
		Formation before = HeroData.Instance.GetFormation();
		GSNetManager.Instance.SendCGLoadRoleDataReq();
		Assert.True(RunUntil(() => HeroData.Instance.GetFormation() != before), "role data loaded again");
		Assert.Equal(asked, HeroData.Instance.GetFormation().formBookId);
	}

	[Fact]
	public void C12_BookFedTheOthersRisesByTheirSwallowExp()
	{
		EnterGame();
		Prefab<FormUpgradeController>(Consts.GM_009ZhenFaZhenJueShengJi, "label:formName", "button:closeBtn", "button:backBtn", "button:okBtn", "button:cancelBtn",
			"scroll:formList", "label:mycoin", "label:mygold", "label:lv", "label:nowPercent", "label:destLevel", "sprite:icon", "node:currentSign", "slider:nowExp",
			"nodes:props:9=prop1/Label01,prop1/Label02,prop1/JT01,prop2/Label03,prop2/Label04,prop2/JT02", "node:tipTrans", "node:afterEffect");
		Prefab<SpriteLink>(Consts.GM_009ZhenFaZhenJueShengJi_Res, "label:formName", "label:formLv", "label:formExp", "sprite:icon", "sprite:quality", "toggle:select");
		Prefab<HideDestroyGameObject>(Consts.Ani005_WuGongShengJi);
		Prefab<SpriteLink>(Consts.Ani001_ChengGong, "label:text");
		FormSubFormBook books = OpenFormBooks();
		WrapPBUniqueId fed = (WrapPBUniqueId)BookRows()[0].GetComponent<UIButtonMessage>().data;

		// the first book (6001, quality 1) takes the other 6001 and the 6002 (quality 3)
		Click(books.GetComponent<SpriteLink>().GetButton("upgrade").transform);
		Assert.True(RunUntil(() => Shown<FormUpgradeController>() != null && Shown<SpriteLink>(Consts.GM_009ZhenFaZhenJueShengJi_Res) != null), "upgrade shown");
		foreach (UIToggle select in Shown<FormUpgradeController>().GetComponent<SpriteLink>().GetScroll("formList").gridDyn.GetComponentsInChildren<UIToggle>())
			select.value = true;
		PlayerLoop.RunFrames(2);
		Click(Shown<FormUpgradeController>().GetComponent<SpriteLink>().GetButton("okBtn").transform);

		// item.swallow_exp 100 + 200 against item.level_up_exp 200 at level 1: level 2, 100 towards 400
		Bag bag = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks);
		Assert.True(RunUntil(() => bag.formBooks.Count == 1 && bag.GetWrapFormBook(fed).formBook.level == 2), "fed books gone, the book risen");
		Assert.Equal(100u, bag.GetWrapFormBook(fed).formBook.exp);
		Assert.True(RunUntil(() => Shown<FormUpgradeController>().GetComponent<SpriteLink>().GetSpriteText("nowPercent").text == "100/400"), "upgrade drawn again");
	}

	// Requests for what the role lacks or the tables refuse change nothing: a star below the
	// star's unlock level (1003 at level 3) or of a warrior not held, a recruit of a warrior held
	// (1104 recruits 1004), a fighter past what the hero's level allows.
	[Fact]
	public void RefusedWarriorRequestsChangeNothing()
	{
		EnterGame();
		uint coin = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin);

		GSNetManager.Instance.SendCGStarUpgradeReq(1003);
		GSNetManager.Instance.SendCGStarUpgradeReq(9999);
		GSNetManager.Instance.SendCGSoulRecuitReq(1104);
		GSNetManager.Instance.SendCGSetFightWarriorReq(1, 1003);
		GSNetManager.Instance.SendCGSetFightWarriorReq(2, 1004);
		GSNetManager.Instance.SendCGSetFightWarriorReq(3, 1005);
		GSNetManager.Instance.SendCGSetFightWarriorReq(4, 9999);
		GSNetManager.Instance.SendCGStarUpgradeReq(1004);

		// the last request is answered after the others
		Assert.True(RunUntil(() => Of(1004).GetIntProp(EWarriorIntProps.EWIP_Star) == 1), "last request answered");
		Assert.Equal(0u, Of(1003).GetIntProp(EWarriorIntProps.EWIP_Star));
		Assert.Equal(10u - 3, HeroData.Instance.GetItem(1104));
		Assert.Equal(coin - 300, HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_Coin));
		Assert.Equal(3, HeroData.Instance.GetFormation().fightWarriors.Count);
		Assert.Equal((int)Consts.INVALID_WARRIORPOSITION, (int)HeroData.Instance.GetWarriorById(1005).pos);
	}

	delegate string Label();
	const uint WarriorStarPill = 30020;
}
