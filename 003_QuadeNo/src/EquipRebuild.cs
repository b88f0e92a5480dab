/*
 * Lets the player feed other unworn equipment into the selected equip to raise its half-star rank,
 * and previews the result before the request goes to the server. EquipRebuildSwallowEquipProvider
 * passes the dynamic grid's fetch, init and release calls to EquipRebuild, which keeps the
 * candidates in swallowEquips and the player's picks in selectEquips. Each selection change runs
 * RefreshSwallowInfo. It adds the picks' exp to the equip's stored exp, walks the cached
 * per-half-star cost table to find the reachable rank, and feeds that rank to the after-rebuild
 * preview. OnClickRebuild sends the picked ids and empties the selection, and RefreshProvider and
 * RefreshSpec redraw the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using data;

/// <summary>
/// Forwards each grid callback to EquipRebuild; the index passed to ReleaseGameObject is not used.
/// </summary>
public class EquipRebuildSwallowEquipProvider : IUIGridDynContentProvider
{
	private EquipRebuild _content;

	public EquipRebuildSwallowEquipProvider(EquipRebuild content)
	{
		_content = content;
	}

	public override UnityEngine.GameObject FetchGameObject(int index)
	{
		return _content.FetchObj(index);
	}

	public override int GetContentCount()
	{
		return _content.GetContentCount();
	}

	public override void InitGameObject(int index)
	{
		_content.InitObj(index);
	}

	public override void ReleaseGameObject(int index, UnityEngine.GameObject go)
	{
		_content.ReleaseObj(go);
	}
}

public class EquipRebuild : IPanelBase
{
	private static EquipRebuild instance;
	SpriteLink spriteLink;
	// equipid
	private WrapPBUniqueId m_Id;
	private ItemBase item;
	private EquipTemplate et;
	private ScrollList scroll;

	private List<WrapEquip> swallowEquips = new List<WrapEquip>();
	private List<WrapEquip> selectEquips = new List<WrapEquip>();

	private uint lastValue = 0;

	private bool fullStar = false;
	private uint afterHalfStar;

	private bool hasRebuild = false;

	/// <summary>
	/// Built in Awake: entry 0 is 0, and entry k for k of 1 or more is GetEquipAddStarDemandExp(k -
	/// 1), up to index maxStarCount * 2 + 1. RefreshSwallowInfo reads entry n as the cost of
	/// reaching half-star n.
	/// </summary>
	private List<uint> allLevelEquipAddStarsExp = new List<uint>();
	public static EquipRebuild Instance
	{
		get { return instance; }
	}

	void Awake()
	{
		instance = this;
		spriteLink = this.gameObject.GetComponent<SpriteLink>();
		scroll = spriteLink.GetScroll("equiplist");

		m_Id = EquipStrengthenPanel.Instance.GetGlobeUniqueId();
		if (m_Id == null)
		{
			return;
		}

		WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);
		if (equip == null)
		{
			return;
		}

		item = ConfigInstance.Instance().GetItem(equip.equip.template_id);
		if (item == null)
		{
			return;
		}

		et = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);

		// 缓存各个星级需要的星级经验
		allLevelEquipAddStarsExp.Add(0);
		// With maxStarCount 5 the loop runs for i = 0 to 10, so with the leading 0 the table holds
		// 12 entries and index 10, the top half-star, is in range.
		for (int i = 0; i <= (int)(et.maxStarCount * 2); ++i)
		{
			allLevelEquipAddStarsExp.Add(LuaCalcValue.GetEquipAddStarDemandExp((uint)i, item.Quality));
		}
	}


	/// <summary>
	/// Draws the fixed labels and wires the rebuild button to OnClickRebuild. It then computes the
	/// preview before the candidate list is built and handed to the grid.
	/// </summary>
	protected override void OnStart()
	{
		base.OnStart();

		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("selectequip"), "static.rebuild.selectequip");

		WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);
		//	品质
		string qualityStr = LanguageManager.Instance.GetTextById("static.quality" + (int)item.Quality);
		qualityStr = LanguageManager.Instance.GetTextById("static.quality") + " " + qualityStr;
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("quality"), qualityStr);
		// 主属性
		string primitypeStr = LanguageManager.Instance.GetTextById(((EWarriorIntProps)(int)et.propType1).ToString());
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("primitype"), "static.rebuild.primi", primitypeStr);

		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("strengthentype"), "static.rebuild.growth", primitypeStr);
		LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(spriteLink.GetButton("rebuild").gameObject), "static.equipstrengthen.rebuild");

		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("totaltype"), primitypeStr);
		UIButtonMessage uiButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("rebuild").gameObject);
		uiButtonMessage.target = this.gameObject;
		uiButtonMessage.functionName = "OnClickRebuild";

		InitPrimiProp();


		// 材料信息统计
		RefreshSwallowInfo();

		GetSwallowEquips();
		scroll.gridDyn.SetContentProvider(new EquipRebuildSwallowEquipProvider(this));
		scroll.gridDyn.transform.localPosition += new UnityEngine.Vector3(0, -1, 0);
	}





	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}


	private void InitPrimiProp()
	{
		WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);

		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"), "lv", " " + equip.equip.level);

		// 主属性
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("primivalue"), et.primiVal1.ToString());
		// lastValue keeps the current growth value; the shown number is that value over
		// Consts.PERCENT_BASE, times 100.
		lastValue = LuaCalcValue.GetEquipGrowthValue(equip);
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("strengthenvalue"), ((float)lastValue / Consts.PERCENT_BASE * 100).ToString());
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("totalvalue"), LuaCalcValue.CalcEquipProp(equip).ToString());

		float star = ((float)equip.equip.stars / 2);
		uint maxStar = et.maxStarCount;
		// Once stars reach maxStarCount * 2, the rebuild button is disabled and relabelled with
		// the max-level text.
		if (equip.equip.stars >= et.maxStarCount * 2)
		{
			UIButton btn = spriteLink.GetButton("rebuild");
			btn.isEnabled = false;
			LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(btn.gameObject), "static.strengthen.maxlv");
		}
	}

	/// <summary>
	/// Fills the after-rebuild labels from afterHalfStar, so RefreshSwallowInfo must have set it.
	/// The returned-coin row is visible only when returnCoin is above 0, and the default 0 hides
	/// it.
	/// </summary>
	private void InitAfterStrengthenProp(uint returnCoin = 0)
	{
		WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);

		// 主属性
		string primiStr = "";
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("afterprimivalue"), et.primiVal1.ToString());
		uint afterValue = LuaCalcValue.GetEquipGrowthValue(equip.equip.template_id, afterHalfStar);
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("afterstrengthenvalue"), primiStr + ((float)afterValue / Consts.PERCENT_BASE * 100));
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("aftertotalvalue"), LuaCalcValue.CalcEquipProp(equip.equip.template_id, equip.equip.level, afterHalfStar).ToString());

		float star = ((float)equip.equip.stars / 2);
		uint maxStar = et.maxStarCount;

		if (returnCoin > 0)
		{
			spriteLink.GetTransform("returnCoin").gameObject.SetActive(true);
			LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("returnvalue"), returnCoin.ToString());
		}
		else
		{
			spriteLink.GetTransform("returnCoin").gameObject.SetActive(false);
		}
	}

	private void RefreshSwallowInfo()
	{
		WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(m_Id);

		float star = ((float)equip.equip.stars / 2);
		uint maxStar = et.maxStarCount;

		Transform starbg = spriteLink.GetTransform("star");
		starbg.gameObject.SetActive(true);

		for (int i = 0; i < starbg.childCount; ++i)
		{
			float val = star - i;
			if (val > 0)
			{
				starbg.FindChild("0" + i).gameObject.SetActive(true);

				if (val < 1)
				{
					starbg.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.HalfStar;
				}
				else
				{
					starbg.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.Star;
				}
			}
			else
			{
				starbg.FindChild("0" + i).gameObject.SetActive(false);
			}

		}

		// totalNeedExp starts as the exp already stored on the equip plus the swallow exp of every
		// picked equip; after the loop below it holds what is left over.
		uint totalNeedExp = equip.equip.stars_exp;
		for (int i = 0; i < selectEquips.Count; ++i)
		{
			totalNeedExp += LuaCalcValue.GetSwallowEquipAddExp(selectEquips[i]);
		}

		afterHalfStar = equip.equip.stars;
		// Climbs one half-star at a time while the pool can pay the table entry for the next one,
		// never past maxStarCount * 2. Example: stars 3, stored exp 10, picks worth 50, table[4]
		// 40, table[5] 60. The pool of 60 pays 40, reaching 4 with 20 left, and stops before 5.
		while (totalNeedExp > 0)
		{
			uint val = afterHalfStar + 1;
			if (val > maxStar * 2)
			{
				break;
			}

			uint needExp = allLevelEquipAddStarsExp[(int)val];
			if (totalNeedExp >= needExp)
			{
				totalNeedExp -= needExp;
			}
			else
			{
				break;
			}
			afterHalfStar = val;
		}

		bool needAddOne = false;
		// When the picks reach no new half-star, the preview still shows one half-star above the
		// current rank; needAddOne lets the exp bar below step back to the real rank.
		if (afterHalfStar == equip.equip.stars)
		{
			afterHalfStar++;
			needAddOne = true;
		}

		star = ((float)afterHalfStar / 2);
		Transform addstarbg = spriteLink.GetTransform("addstar");
		addstarbg.gameObject.SetActive(true);

		for (int i = 0; i < addstarbg.childCount; ++i)
		{
			float val = star - i;
			if (val > 0)
			{
				addstarbg.FindChild("0" + i).gameObject.SetActive(true);

				if (val < 1)
				{
					addstarbg.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.HalfStar;
				}
				else
				{
					addstarbg.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.Star;
				}
			}
			else
			{
				addstarbg.FindChild("0" + i).gameObject.SetActive(false);
			}

		}

		uint needExpForNext = 0;
		uint upStarIdx = afterHalfStar;
		if (needAddOne)
		{
			upStarIdx = afterHalfStar - 1;
		}

		// Below the cap the bar shows the leftover over the cost of the next half-star, such as
		// 20/60 in the example above. At the cap the bar is pinned full, and fullStar makes
		// OnClickOneEquip refuse new picks.
		if (upStarIdx < maxStar * 2)
		{
			needExpForNext = allLevelEquipAddStarsExp[(int)upStarIdx + 1];
			fullStar = false;
		}
		else
		{
			needExpForNext = allLevelEquipAddStarsExp[(int)maxStar * 2];
			totalNeedExp = needExpForNext;
			fullStar = true;
		}
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("exp"), "" + totalNeedExp + "/" + needExpForNext);

		UISlider uiSlider = spriteLink.GetSlider("exp");
		// value is the remainder fraction towards the next half-star.
		uiSlider.value = (float)((float)totalNeedExp / needExpForNext);

		// Called with returnCoin 0, which hides the returned-coin row.
		InitAfterStrengthenProp();
	}

	public void RefreshProvider(uint returnCoin)
	{

		// RefreshSwallowInfo hides the coin row through its own preview call, so the call that
		// shows returnCoin has to come after it.
		RefreshSwallowInfo();
		InitAfterStrengthenProp(returnCoin);
		GetSwallowEquips();
		// The candidate list is rebuilt from the bag, and ResetContentProvider makes the grid
		// fetch its rows again.
		scroll.gridDyn.ResetContentProvider();
		LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(spriteLink.GetButton("rebuild").gameObject), "static.sure");

		GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.Ani011_HeCheng);
		LanguageManager.Instance.SetSpriteTextWithStringId(go.transform.FindChild("Label").GetComponent<UILabel>(), "static.rebuild.success");
	}

	/// <summary>
	/// The preview runs once before RefreshSwallowInfo recomputes afterHalfStar and once more
	/// inside it, so the last drawn preview uses the new value. The button label is reset to the
	/// rebuild text.
	/// </summary>
	public override void RefreshSpec()
	{
		// 刷新属性
		InitPrimiProp();
		InitAfterStrengthenProp();

		RefreshSwallowInfo();

		hasRebuild = false;
		LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(spriteLink.GetButton("rebuild").gameObject), "static.equipstrengthen.rebuild");

		EquipStrengthenPanel.Instance.SetGoldTranState(true);
	}

	// 获取全部可用来吞噬的装备
	private void GetSwallowEquips()
	{
		//滚动列表信息(可以吞噬的信息)
		swallowEquips.Clear();

		List<object> equips = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_Equips);
		for (int i = 0; i < equips.Count; ++i)
		{
			// Bag entries are read as unique ids; worn equips (non-zero cardId) and the target
			// equip itself are left out.
			WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip((WrapPBUniqueId)equips[i]);

			// 判断是否穿戴 
			if (equip.cardId != 0)
			{
				continue;
			}

			// 判断是否是自己
			if (m_Id.Equals(new WrapPBUniqueId(equip.equip.id)))
			{
				continue;
			}
			swallowEquips.Add(equip);
		}

		// 进行排序
		swallowEquips.Sort(SortEquipByQualityAndStar);
	}

	/// <summary>
	/// Ascending by quality, then stars, then stars_exp, so lower equips come first. Differences
	/// are uint subtraction cast to int; this gives the sign correctly only while the difference
	/// fits in an int. Ties return 0.
	/// </summary>
	private int SortEquipByQualityAndStar(WrapEquip a, WrapEquip b)
	{
		// 优先比较 品质 然后比较 星级
		ItemBase itemA = ConfigInstance.Instance().GetItem(a.equip.template_id);
		ItemBase itemB = ConfigInstance.Instance().GetItem(b.equip.template_id);

		if (itemA.Quality != itemB.Quality)
		{
			return (int)(itemA.Quality - itemB.Quality);
		}

		if (a.equip.stars != b.equip.stars)
		{
			return (int)(a.equip.stars - b.equip.stars);
		}

		if (a.equip.stars_exp != b.equip.stars_exp)
		{
			return (int)(a.equip.stars_exp - b.equip.stars_exp);
		}

		return 0;
	}

	// 装备分解滚动列表
	// 返回有多少统条
	public int GetContentCount()
	{
		return swallowEquips.Count;
	}

	// 获取一条
	public UnityEngine.GameObject FetchObj(int idx)
	{
		// Returns null for an index past the list; otherwise returns a pooled row prefab, which
		// ReleaseObj gives back to the pool.
		if (idx >= swallowEquips.Count)
		{
			return null;
		}

		GameObject obj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_013Equip_Rebuild_Res);

		return obj;
	}

	// 初始化 只在显示为首次显示 或这发生改变的时候 初始化一次 比如星级等发生改变
	public void InitObj(int idx)
	{
		if (idx >= swallowEquips.Count)
		{
			return;
		}

		WrapEquip equip = swallowEquips[idx];
		if (equip == null)
		{
			return;
		}

		float star = ((float)equip.equip.stars / 2);

		GameObject go = scroll.gridDyn.GetGOByIndex(idx);
		if (go == null)
		{
			return;
		}

		ItemBase item = ConfigInstance.Instance().GetItem(equip.equip.template_id);
		if (item == null)
		{
			return;
		}

		EquipTemplate et = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);

		SpriteLink spriteLink = go.GetComponent<SpriteLink>();
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(EItemQuality)(int)item.Quality] + item.m_ItemName + "[-]");
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"), "lvAppend", equip.equip.level.ToString());
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("prop"), "exp", LuaCalcValue.GetSwallowEquipAddExp(equip));
		IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("bg"), item.Quality);
		UIHelper.InitSprite(spriteLink.GetPackedSprite("quality"), Consts.BagTypeItemPath, Consts.ItemQualityPrefab[(EItemQuality)(int)item.Quality]);
		// The mark follows selectEquips, so a row drawn again after scrolling keeps its selected
		// state.
		spriteLink.GetTransform("mark").gameObject.SetActive(selectEquips.Contains(equip));

		UIButtonMessage uiButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(go);
		uiButtonMessage.target = this.gameObject;
		uiButtonMessage.functionName = "OnClickOneEquip";
		// The equip object itself travels in data and is read back by OnClickOneEquip.
		uiButtonMessage.data = equip;

		// The row stars use the same half-star rule as the panel's star rows.
		Transform[] stars = spriteLink.GetTransformArr("star");
		for (int i = 0; i < stars.Length; ++i)
		{
			float val = star - i;
			if (val > 0)
			{
				stars[i].gameObject.SetActive(true);

				if (val < 1)
				{
					stars[i].GetComponent<UISprite>().spriteName = Consts.HalfStar;
				}
				else
				{
					stars[i].GetComponent<UISprite>().spriteName = Consts.Star;
				}
			}
			else
			{
				stars[i].gameObject.SetActive(false);
			}
		}
	}

	public void ReleaseObj(GameObject go)
	{
		PoolManager.Instance().ReleaseObj(go);
	}

	#region 客户端交互
	private void OnClickOneEquip(GameObject go)
	{
		WrapEquip equip = (WrapEquip)go.GetComponent<UIButtonMessage>().data;

		SpriteLink spriteLink = go.GetComponent<SpriteLink>();
		GameObject mark = spriteLink.GetTransform("mark").gameObject;

		// Adding is refused while fullStar, set by the last RefreshSwallowInfo, reports the cap;
		// removing always works. Either way the preview is recomputed.
		if (!selectEquips.Contains(equip))
		{
			if (fullStar)
			{
				GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("static.rebuild.fullstar"), string.Empty);
				return;
			}

			selectEquips.Add(equip);
			mark.gameObject.SetActive(true);
		}
		else
		{
			selectEquips.Remove(equip);
			mark.gameObject.SetActive(false);
		}

		RefreshSwallowInfo();
	}

	private void OnClickRebuild()
	{
		// Does nothing when no equip is picked.
		if (selectEquips.Count == 0)
		{
			return;
		}

		// 向服务器发送吞噬请求
		List<PBUniqueId> selectEquipID = new List<PBUniqueId>();
		for (int i = 0; i < selectEquips.Count; ++i)
		{
			selectEquipID.Add(selectEquips[i].equip.id);
		}
		GSNetManager.Instance.SendCGEquipSwallowReq(m_Id.m_uniqueId, selectEquipID);
		// The selection is emptied as soon as the request is sent, without waiting for a reply.
		selectEquips.Clear();
	}
	#endregion
}
