/*
 * Shows the exchange treasures in order, one per transform of the "treasures" array, each with the
 * consumed item's quality-coloured name, icon and quality frame. Exchanges past the hero's current
 * exchange id are masked. Each item slot gets a click message carrying its dungeon id and item id.
 * OnSelectOneTreasure moves the "Ani" highlight to the chosen slot and writes a description from
 * that dungeon's main name and its monster leader's item name; Init selects the current exchange
 * this way, and OnClickOneTreasure selects and then shows the item.
 */
using UnityEngine;
using System.Collections.Generic;

public class AssistantSubSevenTreasures:IPanelBase 
{
    SpriteLink spriteLink;
    /// <summary>
    /// Slot whose Ani child is on, so the next selection can turn it off.
    /// </summary>
    Transform lastSelectTrans; 

    /// <summary>
    /// Init runs here on each start, after spriteLink is read.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        spriteLink = this.gameObject.GetComponent<SpriteLink>();
        Init();
    }

    void Init()
    {
        Transform[] trans = spriteLink.GetTransformArr("treasures");

        //获取已兑换的id
        uint curExchangeId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.ERoleIntVars_ExchangeId);
        //根据id获取信息
        List<uint> exchangeIds = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig).GetAllExchangeIds();


        if (exchangeIds == null || exchangeIds.Count == 0) return;

        // Stops at the shorter of the slot array and the exchange list; extra slots keep their
        // prefab look.
        for(int i=0;i<trans.Length && i < exchangeIds.Count;i++)
        {
            Transform tran = trans[i];
            uint id = exchangeIds[i];
            ExchangeTemplate exchangeTemp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig).GetExchangeTemplateById(id);
            // Any missing config returns from Init entirely, leaving this and later slots
            // unfilled.
            if(exchangeTemp == null) return;
    
            ConsumptionTemplate consumptionTemp = ConfigInstance.Instance().GetConsumption(exchangeTemp.composeId);
            if(consumptionTemp == null) return;

            //消耗的物品名称和图标
            data.PBUIntPair pair = consumptionTemp.GetFirstConsumptionItem();
            if(pair == null)  return;

            ItemBase exchangeItem = ConfigInstance.Instance().GetItem(pair.first);
            if(exchangeItem == null) return;

            //名字
            UILabel e_lab = tran.FindChild("Label02").GetComponent<UILabel>();

            //图标
            UISprite e_sp = tran.FindChild("Item/Icon").GetComponent<UISprite>();

            UISprite e_bg = tran.FindChild("Item/bg").GetComponent<UISprite>();

            // The colour prefix is closed with NGUI's [-] tag so only the name is tinted.
            LanguageManager.Instance.SetSpriteText(e_lab, Consts.ItemQualityColorStr[(data.EItemQuality)exchangeItem.Quality] + exchangeItem.m_ItemName + "[-]");
            IconDynAtlasManager.Instance.SetSprite(e_sp, exchangeItem.m_AtlasPath, exchangeItem.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(e_bg, exchangeItem.Quality);
     
            //非当前兑换项都加蒙板
            Transform tran_mo = tran.FindChild("Item/ZheDang");
            // Masks exchanges later than the current one: with a current id of 3, ids 1 to 3 are
            // clear and ids 4 and up are masked.
            tran_mo.gameObject.SetActive(id > curExchangeId);

            //注意事项
            UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(tran.FindChild("Item").gameObject);
            btnMsg.target = this.gameObject;
            btnMsg.functionName = "OnClickOneTreasure";
            btnMsg.data = new object[] { exchangeTemp.dungeonId, pair.first };

            if (id == curExchangeId)
            {
                //默认点击显示当前兑换信息
                OnSelectOneTreasure(tran.FindChild("Item"));
            }
        }

    }
    /// <summary>
    /// Moves the highlight, then rewrites the description. A slot without a button message, or with
    /// missing config, keeps the highlight but leaves the text unchanged.
    /// </summary>
    void OnSelectOneTreasure(Transform trans)
    {
        Transform tran_ani = null;
        if(lastSelectTrans != null)
        {
            tran_ani = lastSelectTrans.FindChild("Ani");
            tran_ani.gameObject.SetActive(false);
        }

        lastSelectTrans = trans;

        tran_ani = trans.FindChild("Ani");
        tran_ani.gameObject.SetActive(true);

        //取出对应的消息
        UIButtonMessage btnMsg = trans.GetComponent<UIButtonMessage>();
        if (btnMsg == null) return;
        object[] args = btnMsg.data as object[];
        uint dungeonId = (uint)args[0];
        DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(dungeonId);
        if (dungeon == null) return;

        //设定说明
        DungeonMainTemplate dungeonMain = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeon.dungeonMainId);
        if (dungeonMain == null) return;

        string mainName = LanguageManager.Instance.GetTextById(dungeonMain.dungeonNameStringId);

        // Dungeon ids from 1000000 up to 1999999 get the localized prefix; ids of 2000000 and
        // above keep the plain name, like lower ones.
        if (dungeonId >= 2000000)
        {
        }
        else if (dungeonId >= 1000000)
        {
            //精英副本
            mainName = LanguageManager.Instance.GetTextById("static.essence") + mainName;
        }

        MonsterBase monster = ConfigInstance.Instance().GetMonsterById(dungeon.monsterId);
        if(monster == null) return;
        ItemBase warrior = ConfigInstance.Instance().GetItem(monster.leaderInfo.warriorItemId);
        if (warrior == null) return;

        UILabel desc = spriteLink.GetSpriteText("desc");
        LanguageManager.Instance.SetSpriteTextWithStringId(desc, "static.seventreasure.dungoendesc", new object[] { mainName,warrior.m_ItemName });
    }
    /// <summary>
    /// Shows the item in the second data entry, which Init set to the first consumed item's id.
    /// </summary>
    void OnClickOneTreasure(GameObject go)
    {
        OnSelectOneTreasure(go.transform);

        //取出对应的消息
        UIButtonMessage btnMsg = go.GetComponent<UIButtonMessage>();
        if (btnMsg == null) return;
        object[] args = btnMsg.data as object[];
        uint warriorItemId = (uint)args[1];
        GameSceneController.Instance.ShowItem(warriorItemId);
    }

}
