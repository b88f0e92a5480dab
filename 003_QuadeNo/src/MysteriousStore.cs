/*
 * Shows one mysterious-shop panel for the shop type set through NowShopType. OnStart asks the
 * server for that shop's goods and fills in the refresh cost and discount from LuaCalcValue.
 * OnRecvNpcShopInfo stores the reply in shopInfoDB and hands the scroll grid a
 * MysteriousStoreProvider built from this panel. GetContentCount, FetchGO, InitGO and ReleaseGO do
 * the per-row work by index from shopInfoDB, setting up pooled rows with name, description, price,
 * icon and buttons. A buy click stores the row index in currentIndex, and the buy ack marks that
 * row bought and re-inits the shown rows. Update checks once per second for the refresh countdown
 * and for the shop's closing time.
 */
using UnityEngine;
using System.Collections.Generic;

public class MysteriousStore : IPanelBase
{
    private const float CHECK_TIME = 1.0f;
    /// <summary>
    /// Assigned in Awake, so it points at whichever panel awoke last.
    /// </summary>
    private static MysteriousStore instance = null;
    //神秘商店类型
    private uint nowShopType = 0;
    //精灵文字链接器
    private SpriteLink spriteLink = null;
    //滚动显示列表
    private ScrollList scrollList = null;
    //刷新还剩时间
    private UILabel refreshText = null;
    //刷新剩余时间
    private UILabel timeText = null;
    //服务器下发的商店信息
    private data.PBNpcShopInfoDB shopInfoDB = null;
    //当前商店折扣率
    private uint nowDiscount = 0;
    /// <summary>
    /// Item id and count needed to refresh the goods, read from LuaCalcValue in OnStart; Refresh
    /// skips the owned-count display while either is zero.
    /// </summary>
    private uint refreshItemId = 0;
    private uint refreshItemNum = 0;
    private SpriteLink buyLink = null;
    /// <summary>
    /// Row index of the latest buy click; OnRecvBuyNpcShopAck marks this row as bought, since the
    /// ack carries no index.
    /// </summary>
    private int currentIndex = 0;
    private int buyNum = 0;
    //当前显示的价格
    private uint nowPrice = 0;
    //当前显示的货币类型
    private uint consumeParam = 0;

    /// <summary>
    /// Seconds gathered since the last once-per-second check in Update.
    /// </summary>
    private float m_fElapse = 0.0f;


    public static MysteriousStore Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Must hold the right type before OnStart, since OnStart and every request in this class send
    /// nowShopType; MysteriousStoreBase sets it right after creating the panel.
    /// </summary>
    public uint NowShopType
    {
        set
        {
            nowShopType = value;
        }
    }

    /// <summary>
    /// True until the first matching shop info arrives; the first reply installs the content
    /// provider, later ones only reset it.
    /// </summary>
    private bool isFirst = true;

    private void Awake()
    {
        instance = this;
        spriteLink = this.gameObject.GetComponent<SpriteLink>();
        refreshText = spriteLink.GetSpriteText("refresh");
        // The refresh label starts hidden until RefreshLastTime finds a refresh time still in the
        // future.
        refreshText.gameObject.SetActive(false);
        timeText = spriteLink.GetSpriteText("time");

        UIButton btn = spriteLink.GetButton("closeBtn");
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickClose";
        btnMsg.target = this.gameObject;

        btn = spriteLink.GetButton("backBtn");
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickBackToCity";
        btnMsg.target = this.gameObject;

        scrollList = spriteLink.GetScroll("itemList");
    }

    public void OnRecvNpcShopInfo(uint shopType, data.PBNpcShopInfoDB info)
    {
        // Replies for other shop types are ignored, so a panel only takes the shop it was opened
        // for.
        if (shopType == nowShopType)
        {
            //刷新显示
            shopInfoDB = info;
            if (scrollList != null)
            {
                if (isFirst)
                {
                    isFirst = false;
                    // shopInfoDB is assigned just before this, so GetContentCount and FetchGO,
                    // which dereference it without a null check, have data from this point on.
                    scrollList.gridDyn.SetContentProvider(new MysteriousStoreProvider(this));
                    scrollList.panel.ResetPosition();
                }
                else
                {
                    // Later replies reuse the installed provider and reset it rather than creating
                    // a new one.
                    scrollList.gridDyn.ResetContentProvider();
                }
            }
        }
    }

    protected override void OnStart()
    {
        base.OnStart();

        UIButton btn = spriteLink.GetButton("refreshBtn");
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        btnMsg.functionName = "OnClickRefreshBtn";
        btnMsg.target = this.gameObject;

        // The grid stays empty until a matching OnRecvNpcShopInfo follows this request.
        if (GSNetManager.Instance)
        {
            GSNetManager.Instance.SendCGNpcShopInfoReq(nowShopType);
        }

        // The Lua table must hold item_id, item_num, param_id and param_num, since the Dictionary
        // indexer throws on a missing key; the float values are truncated to uint.
        Dictionary<string, float> refreshPay = LuaCalcValue.GetRefreshConsumption(nowShopType);
        refreshItemId = (uint)refreshPay["item_id"];
        refreshItemNum = (uint)refreshPay["item_num"];
        UISprite refreshIcon = spriteLink.GetPackedSprite("item");
        ItemBase refreshItem = ConfigInstance.Instance().GetItem(refreshItemId);
        if (refreshItem != null)
        {
            IconDynAtlasManager.Instance.SetSprite(refreshIcon, refreshItem.m_AtlasPath, refreshItem.m_SpriteName);
            uint num = HeroData.Instance.GetItem(refreshItemId);
            // Owning fewer refresh items than needed shows the coin object and a not-enough text;
            // otherwise the text shows the required count and the owned count inside an NGUI color
            // tag, e.g. needing 2 and owning 5 shows 2 with a colored 5.
            if (num < refreshItemNum)
            {
                spriteLink.GetTransform("coin").gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("item"),
                    "static.mysteriousStore.noEnough");
            }
            else
            {
                spriteLink.GetTransform("coin").gameObject.SetActive(false);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("item"),
                    "static.mysteriousStore.item", refreshItemNum, "[00ff00]" + num + "[-]");
            }
        }

        uint param = (uint)refreshPay["param_id"];
        uint paramNum = (uint)refreshPay["param_num"];
        //设置货币类型
        UIHelper.InitConsumeSprite(spriteLink.GetPackedSprite("param"), (data.EConsumptionParams)param, false);
        //设置货币value
        spriteLink.GetSpriteText("param").text = "" + paramNum;
        // nowDiscount is a rate out of 10000 that FetchGO applies to discounted rows; 0 turns
        // discounting off.
        nowDiscount = LuaCalcValue.GetDiscount(nowShopType);

        // Refresh fills the currency labels and repeats the refresh-item check.
        Refresh();
    }

    public override void Refresh()
    {
        base.Refresh();
        // Returns early while Awake has not yet cached spriteLink.
        if (spriteLink == null)
        {
            return;
        }
        spriteLink.GetSpriteText("gold").text = "" + HeroData.Instance.GetRoleGold();
        spriteLink.GetSpriteText("coin").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERIV_Coin);
        spriteLink.GetSpriteText("hun").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ROLE_VAR_WILL);

        //刷新刷新所需物品的数量
        if (refreshItemId != 0 && refreshItemNum != 0)
        {
            // Same display rule as in OnStart, run again so the owned count follows the hero's
            // current items whenever Refresh is called.
            uint num = HeroData.Instance.GetItem(refreshItemId);
            if (num < refreshItemNum)
            {
                spriteLink.GetTransform("coin").gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("item"),
                    "static.mysteriousStore.noEnough");
            }
            else
            {
                spriteLink.GetTransform("coin").gameObject.SetActive(false);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("item"),
                    "static.mysteriousStore.item", refreshItemNum, "[00ff00]" + num + "[-]");
            }
        }
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
            (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    /// <summary>
    /// Uses DestroyAllGO on the same camera and anchor layers that OnClickClose passes to
    /// DestroyGO.
    /// </summary>
    private void OnClickBackToCity()
    {
        GameSceneController.Instance.DestroyAllGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
            (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();
        if (scrollList!=null)
        {
            // Re-inits only the rows already shown instead of resetting the provider, as
            // OnRecvBuyNpcShopAck also does.
            scrollList.gridDyn.ReInitAllShowedItems();
        }
    }

    public void OnRecvBuyNpcShopAck()
    {
        // Sets buy_flag on the row from the latest buy click and skips an index beyond the list;
        // InitGO disables the buy button for rows whose buy_flag is nonzero.
        if (shopInfoDB!=null
            && shopInfoDB.shop_item.Count > currentIndex)
        {
            shopInfoDB.shop_item[currentIndex].buy_flag = 1;
        }
        if (scrollList!=null)
        {
            scrollList.gridDyn.ReInitAllShowedItems();
        }
    }

    private void OnClickRefreshBtn()
    {
        if (GSNetManager.Instance != null)
        {
            // Sends the refresh request for nowShopType without checking the refresh cost locally.
            GSNetManager.Instance.SendCGRefreshNpcShopReq(nowShopType);
        }
    }

    private void ConfirmRefreshShopInfo(object obj)
    {
        if (GSNetManager.Instance != null)
        {
            GSNetManager.Instance.SendCGRefreshNpcShopReq(nowShopType);
        }
    }

    public int GetContentCount()
    {
        // Dereferences shopInfoDB without a null check, so a shop info must have arrived first.
        return shopInfoDB.shop_item.Count;
    }

    public GameObject FetchGO(int index)
    {
        // Only the upper bound is checked; an index at or past the count logs an error and returns
        // null.
        if (index >= shopInfoDB.shop_item.Count)
        {
            Debug.LogError("Index out of count!");
            return null;
        }
        data.PBNpcShopUnitDB unit = shopInfoDB.shop_item[index];
        data.PBLootReward lootReward = unit.loot;
		int hasCount = 0;
        uint itemId = 0;
		// The item shown is the first entry of the first non-empty loot list, in the order equips,
		// form_book, org_air, skill, warrior_cards, words, template_awards. hasCount is that
		// list's length, except for template_awards where it is the first award's num; e.g. no
		// equips or form_book but 3 org_air entries gives org_air[0]'s template_id and a count of
		// 3.
		if (lootReward.equips.Count > 0)
		{
			itemId = lootReward.equips[0].template_id;
			hasCount = lootReward.equips.Count;
		}
		else if (lootReward.form_book.Count > 0)
		{
			itemId = lootReward.form_book[0].template_id;
			hasCount = lootReward.form_book.Count;
		}
		else if (lootReward.org_air.Count > 0)
		{
			itemId = lootReward.org_air[0].template_id;
			hasCount = lootReward.org_air.Count;
		}
		else if (lootReward.skill.Count > 0)
		{
			itemId = lootReward.skill[0].template_id;
			hasCount = lootReward.skill.Count;
		}
		else if (lootReward.warrior_cards.Count > 0)
		{
			itemId = lootReward.warrior_cards[0].base_warrior.template_id;
			hasCount = lootReward.warrior_cards.Count;
		}
		else if (lootReward.words.Count > 0)
		{
			itemId = lootReward.words[0].template_id;
			hasCount = lootReward.words.Count;
		}
		else if (lootReward.template_awards.Count > 0)
		{
			itemId = lootReward.template_awards[0].template_id;
			hasCount = (int)lootReward.template_awards[0].num;
		}
        // With every list empty itemId stays 0 and is looked up as is; a missing item returns null
        // before any pooled object is fetched.
        ItemBase itemInfo = ConfigInstance.Instance().GetItem(itemId);
        if (itemInfo == null)
        {
            Debug.LogError("Item not found in lootReward!");
            return null;
        }

        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath+Consts.GM_022ShangCheng_02ShangCheng_Res);
        SpriteLink spriteLink = go.GetComponent<SpriteLink>();
        // The name is prefixed with the color string for the item's quality.
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(data.EItemQuality)itemInfo.Quality] + itemInfo.m_ItemName);
        Transform signLabel = spriteLink.GetTransform("sign");
        // Hidden first, then turned on only for item types 11, 21, 31, 41, 51 and 71 below.
        signLabel.gameObject.SetActive(false);
        switch (itemInfo.ItemType)
		{
			// These types show their explain text and a sign labelled with the static.notfull
			// string.
			case 11:
			case 21:
			case 41:
			case 51:
			case 71:
				LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("desc"), itemInfo.explain);
                signLabel.gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetTransform("sign").FindChild("Label").GetComponent<UILabel>(),
                    "static.notfull");
				break;
			// Shows a sign with the acupoint.hun string and sets no description.
			case 31:
				//战魂
                signLabel.gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetTransform("sign").FindChild("Label").GetComponent<UILabel>(),
                    "acupoint.hun");
				break;
			case 10:
				//装备
				WrapEquip wrapEquip = new WrapEquip(null);
				wrapEquip.equip = new data.PBEquip();
				wrapEquip.equip.template_id = itemId;
				wrapEquip.equip.level = 1;
				wrapEquip.equip.id = null;
				wrapEquip.equip.stars = 0;
				EquipTemplate equip = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(itemInfo.SublistID);
				if (equip == null)
				{
					return null;
				}
				string propDescription = LanguageManager.Instance.GetTextById(((data.EWarriorIntProps)equip.propType1).ToString()) + ": +" + LuaCalcValue.CalcEquipProp(wrapEquip);
				LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("desc"), propDescription);
				break;
			case 30:
                WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(itemInfo.SublistID);
                if (warrior == null)
                {
					return null;
                }
				// The growth trait's enum name is passed as a string id to be localized.
				LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("desc"), "" + ((data.EWarriorTraits)warrior.growthTrait).ToString());
                break;
            case 60:
                GemBase gem = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem) as GemConfig).GetGemById(itemInfo.SublistID);
                if (gem != null)
                {
                    // Property types 821 and 823 show as a percentage, propValue /
                    // Consts.PERCENT_BASE * 100 with two decimals, so a propValue equal to
                    // PERCENT_BASE reads +100.00%; other types show the raw value.
                    if (gem.propType == 821 || gem.propType == 823)
                    {
						LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("desc"), LanguageManager.Instance.GetTextById(((data.EWarriorIntProps)gem.propType).ToString()) + "+" + ((float)gem.propValue / Consts.PERCENT_BASE * 100).ToString("f2") + "%");
                    }
                    else
                    {
						LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("desc"), LanguageManager.Instance.GetTextById(((data.EWarriorIntProps)gem.propType).ToString()) + "+" + gem.propValue);
                    }
                }
                break;
			default:
                //默认说明
                LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("desc"), itemInfo.effect);
                break;
        }
        UISprite noGoldMoney = spriteLink.GetPackedSprite("moneyType01");
        UISprite goldMoney = spriteLink.GetPackedSprite("moneyType02");
        // Both price sprites get the row's currency type.
        UIHelper.InitConsumeSprite(noGoldMoney, (data.EConsumptionParams)unit.consume_param, false);
        UIHelper.InitConsumeSprite(goldMoney, (data.EConsumptionParams)unit.consume_param, false);
        uint price = 0;
        spriteLink.GetSpriteText("notGoldPrice").text = string.Empty;
        // A discount applies only when the row has discount == 1 and the shop rate is nonzero;
        // e.g. consume_value 500 at nowDiscount 8000 gives 500 * 0.8 = 400, truncated to uint,
        // with 500 shown as the old price and the new price moved down 18.5 units.
        if (unit.discount == 1 && nowDiscount != 0)
        {
            //折后价
            price = (uint)(unit.consume_value * (nowDiscount / 10000f));
            spriteLink.GetTransform("primiPrice").gameObject.SetActive(true);
            spriteLink.GetTransform("nowPrice").gameObject.SetActive(true);
            spriteLink.GetTransform("nowPrice").localPosition = new Vector3(0, -18.5f, 0);
            spriteLink.GetSpriteText("primiPrice").text = "" + unit.consume_value;
            spriteLink.GetSpriteText("price").text = "" + price;
        }
        else
        {
            //原价
            price = unit.consume_value;
            spriteLink.GetSpriteText("price").text = "" + price;
            // Without a discount the old price is hidden and the price returns to its origin.
            spriteLink.GetTransform("primiPrice").gameObject.SetActive(false);
            spriteLink.GetTransform("nowPrice").gameObject.SetActive(true);
            spriteLink.GetTransform("nowPrice").localPosition = Vector3.zero;
        }

        //设置装备图标
        UISprite icon = spriteLink.GetPackedSprite("icon");
        IconDynAtlasManager.Instance.SetSprite(icon, itemInfo.m_AtlasPath, itemInfo.m_SpriteName);


        //设置品质
        UISprite quality = spriteLink.GetPackedSprite("quality");
        UIHelper.SetQualitySpriteByQuality(quality, itemInfo.Quality);

        //设置背景颜色
        UISprite bg = spriteLink.GetPackedSprite("bg");
        UIHelper.SetQualityBGByQuality(bg, itemInfo.Quality);

        //是否热销
        Transform hot = spriteLink.GetTransform("hot");
        hot.gameObject.SetActive(false);


        //绑定查看按钮
        UIButtonMessage button = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("check").gameObject);
        button.functionName = "OnClickCheck";
        button.target = this.gameObject;
        // OnClickCheck unboxes data as uint, so the stored value must be a boxed uint. Type 11
        // uses the rob info found by the item's EqualityFlag among equip items, and returns null
        // when none exists; type 31 uses SublistID, and other types use ItemID.
        if (itemInfo.ItemType == 11)
        {
            RobInfoBase robInfo = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(data.EItemType.ITEM_TYPE_EQUIP, itemInfo.EqualityFlag); ;
            if (robInfo == null)
            {
                return null;
            }
            button.data = robInfo.templateId;
        }
        else if (itemInfo.ItemType == 31)
        {
            button.data = itemInfo.SublistID;
        }
        else
        {
            button.data = itemInfo.ItemID;
        }

        //绑定购买按钮
        button = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("buy").gameObject);
        button.functionName = "OnClickBuyBtn";
        button.target = this.gameObject;
        // The row index is stored boxed as int, which OnClickBuyBtn unboxes into currentIndex.
        button.data = index;

        // The count badge stays blank when hasCount is 0, as when every loot list was empty.
        if (hasCount>0)
        {
            spriteLink.GetSpriteText("num").text = "" + hasCount;
        }
        else
        {
            spriteLink.GetSpriteText("num").text = string.Empty;
        }

        return go;
    }

    private void OnClickCheck(GameObject go)
    {
        UIButtonMessage button = go.GetComponent<UIButtonMessage>();
        uint itemId = (uint)button.data;
        GameSceneController.Instance.ShowItem(itemId);
    }

    private void OnClickBuyBtn(GameObject go)
    {
        UIButtonMessage button = go.GetComponent<UIButtonMessage>();
        // Buys one unit of the row; currentIndex is overwritten on each click, so the next ack
        // marks the latest clicked row.
        currentIndex = (int)button.data;

        if (GSNetManager.Instance)
        {
            GSNetManager.Instance.SendCGBuyNpcShopReq(nowShopType, (uint)currentIndex, 1);
        }
    }

    public void InitGO(int index)
    {
        // Takes the grid's object for this index, so the row must already exist in the grid.
        GameObject go = scrollList.gridDyn.GetGOByIndex(index);
        SpriteLink spriteLink = go.GetComponent<SpriteLink>();
        data.PBLootReward lootReward = shopInfoDB.shop_item[index].loot;
        uint itemId = 0;
        // The owned count is shown only for template_awards loot, from the first award's template;
        // other loot leaves it blank.
        if (lootReward.template_awards.Count > 0)
        {
            itemId = lootReward.template_awards[0].template_id;
        }
        if (itemId == 0)
        {
            spriteLink.GetSpriteText("own").text = string.Empty;
        }
        else
        {
            uint itemNum = HeroData.Instance.GetItem(itemId);
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("own"), "store.own", itemNum);
        }
        
        // Buying is enabled only while buy_flag is 0; OnRecvBuyNpcShopAck sets it to 1.
        if (shopInfoDB.shop_item[index].buy_flag == 0)
        {
            spriteLink.GetButton("buy").isEnabled = true;
        }
        else
        {
            spriteLink.GetButton("buy").isEnabled = false;
        }

    }

    public void ReleaseGO(GameObject go)
    {
        // Hands the row back to PoolManager, where FetchGO takes rows from.
        PoolManager.Instance().ReleaseObj(go);
    }

    /// <summary>
    /// 取出白色奖励
    /// </summary>
    /// <param name="reward"></param>
    /// <returns></returns>
    private data.PBTemplateItemLootAward GetTemplateByLootReward(data.PBLootReward reward)
    {
        // Returns the first template award with a nonzero num; null when the list is empty or
        // every num is 0.
        for (int i = 0; i < reward.template_awards.Count; ++i)
        {
            data.PBTemplateItemLootAward award = reward.template_awards[i];
            if (award.num != 0)
            {
                return award;
            }
        }
        return null;
    }

    private void RefreshLastTime()
    {
        if (shopInfoDB != null)
        {
            // While refresh_end_time is in the future, the label shows the remaining seconds
            // formatted by Utility.IntToTime.
            if (shopInfoDB.refresh_end_time > Utility.GetNowUTC())
            {
                if (refreshText != null && timeText != null)
                {
                    refreshText.gameObject.SetActive(true);
                    timeText.text = "" + Utility.IntToTime((int)(shopInfoDB.refresh_end_time - Utility.GetNowUTC()));
                }
            }
            else
            {
                // Once that time has passed the countdown is hidden and the shop info is asked for
                // again; while the stored time stays in the past this repeats on every one-second
                // check until a reply with a later time arrives.
                refreshText.gameObject.SetActive(false);
                timeText.text = "";
                if (GSNetManager.Instance)
                {
                    GSNetManager.Instance.SendCGNpcShopInfoReq(nowShopType);
                }
            }
        }
    
    }

    private void RefreshEndTime()
    {
        // When the shop's end_time has passed, for any type other than NPC_SHOP_TYPE_INVALID, the
        // panel removes itself from the module layer and closes that layer's modal dialog.
        if (shopInfoDB !=null && shopInfoDB.end_time <= Utility.GetNowUTC() && nowShopType != (uint)data.ENpcShopType.NPC_SHOP_TYPE_INVALID)
        { 
            GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
            (int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        }
    }

    void Update()
    {
        m_fElapse += Time.deltaTime;
        if (m_fElapse >= CHECK_TIME)
        {
            RefreshLastTime();
            RefreshEndTime();
            // Subtracting one second instead of zeroing keeps the leftover time; a 2.5-second
            // frame runs one check and leaves 1.5, which triggers again on the next frame.
            --m_fElapse;
        }
    }
}
