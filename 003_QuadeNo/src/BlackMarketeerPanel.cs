/*
 * Shows one exchange offer at a time: Init reads the role's next exchange id and closes the panel
 * once that id reaches the configured maximum. Otherwise it chains config lookups (exchange,
 * consumption, loot, dungeon, monster, items) to fill the description text and two item slots. The
 * exchange button checks the stock of the required item and sends an exchange request carrying the
 * template id chosen by Init.
 */
using UnityEngine;
using protocol;
using data;

public class BlackMarketeerPanel : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recently awakened panel and never cleared here.
    /// </summary>
    private static BlackMarketeerPanel instance;
    public static BlackMarketeerPanel Instance
    {
        get { return BlackMarketeerPanel.instance; }
    }

    private SpriteLink spritelink;

    /// <summary>
    /// Exchange template id that OnClickExchange sends; each Init run overwrites it.
    /// </summary>
    private uint targetId;
    /// <summary>
    /// Required item id (first) and count (second), taken from the consumption's first item;
    /// OnClickExchange compares it with the hero's stock.
    /// </summary>
    private PBUIntPair needPair;

    /// <summary>
    /// Runs before Start, which needs spritelink to find the buttons, and makes Instance available
    /// to other code.
    /// </summary>
    void Awake()
    {
        BlackMarketeerPanel.instance = this;
        spritelink = this.gameObject.GetComponent<SpriteLink>();
    }
    
	void Start () {
        // UIButtonMessage calls the method named in functionName on target when the button is
        // clicked.
        UIButtonMessage buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spritelink.GetButton("closeBtn").gameObject);
        buttonMessage.target = this.gameObject;
        buttonMessage.functionName = "OnClickClose";

        buttonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spritelink.GetButton("exchange").gameObject);
        buttonMessage.target = this.gameObject;
        buttonMessage.functionName = "OnClickExchange";

        this.Init();
	}

    public void Init()
    {
        uint nextId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERoleIntVars_ExchangeId);
        uint maxId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig).GetMaxExchangeId();
        // Ids run up to maxId; e.g. nextId 10 with maxId 10 means no offer is left, so the panel
        // closes instead of showing one.
        if (nextId >= maxId)
        {
            this.OnClickClose();
            return;
        }
        ExchangeTemplate exchangeTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Exchange) as ExchangeConfig).GetNextExchangeTemplateById(nextId);
        // Each lookup below returns early on null and leaves the text and slots as they were;
        // targetId and needPair keep whatever was written before the failing step.
        if(exchangeTemplate == null)
        {
            return;
        }
        this.targetId = exchangeTemplate.id;

        ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(exchangeTemplate.composeId);
        if(consumption == null)
        {
            return;
        }

        PBUIntPair n = consumption.GetFirstConsumptionItem();
        if(n == null)
        {
            return;
        }
        this.needPair = n;

        LootBase loot = ConfigInstance.Instance().GetLoot(exchangeTemplate.lootId);
        if(loot == null)
        {
            return;
        }
        PBUIntPair pair = null;
        // Takes the first loot entry with a nonzero count, in dictionary enumeration order; e.g.
        // {5:0, 7:3} gives pair (7, 3). Only the item id is used afterwards.
        foreach (uint key in loot.allItems.Keys)
        {
            if (loot.allItems[key] != 0)
            {
                pair = new PBUIntPair();
                pair.first = key;
                pair.second = loot.allItems[key];
                break;
            }
        }
        if(pair == null)
        {
            return;
        }

        ItemBase oneItem = ConfigInstance.Instance().GetItem(pair.first);
        if (oneItem == null)
        {
            return;
        }

        DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(exchangeTemplate.dungeonId);
        if (dungeon == null)
        {
            return;
        }

        DungeonMainTemplate mainTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeon.dungeonMainId);
        if(mainTemplate == null)
        {
            return;
        }

        MonsterBase monster = ConfigInstance.Instance().GetMonsterById(dungeon.monsterId);
        if(monster == null)
        {
            return;
        }

        // The description names the dungeon's monster through its leader's warrior item.
        ItemBase warriorItem = ConfigInstance.Instance().GetItem(monster.leaderInfo.warriorItemId);
        if(warriorItem == null)
        {
            return;
        }

        ItemBase needItem = ConfigInstance.Instance().GetItem(n.first);
        if(needItem == null)
        {
            return;
        }

        string prefix = string.Empty;
        // Dungeon ids from 1000000 up to 1999999 get the localized essence prefix; ids of 2000000
        // and above, and ids below 1000000, get none.
        if(exchangeTemplate.dungeonId >= 2000000u)
        {
        }
        else if (exchangeTemplate.dungeonId >= 1000000u)
        {
            prefix = LanguageManager.Instance.GetTextById("static.essence");
        }

        LanguageManager.Instance.SetSpriteTextWithStringId(this.spritelink.GetSpriteText("desc"), "static.marketeer.desc",
            prefix + LanguageManager.Instance.GetTextById(mainTemplate.dungeonNameStringId), warriorItem.m_ItemName, needItem.m_ItemName);


        // item1 shows the required item and item2 the loot item; each click handler reads the item
        // id back from its UIButtonMessage data.
        Transform item1Transform = spritelink.GetTransform("item1");
        UIButtonMessage buttonMessage = item1Transform.GetComponent<UIButtonMessage>();
        buttonMessage.target = this.gameObject;
        buttonMessage.data = needItem.ItemID;
        buttonMessage.functionName = "OnClickOneItem";

        Transform item2Transform = spritelink.GetTransform("item2");
        buttonMessage = item2Transform.GetComponent<UIButtonMessage>();
        buttonMessage.target = this.gameObject;
        buttonMessage.data = oneItem.ItemID;
        buttonMessage.functionName = "OnClickOneItem";

        IconDynAtlasManager.Instance.SetSprite(item1Transform.FindChild("Icon/Icon").GetComponent<UISprite>(), needItem.m_AtlasPath, needItem.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(item1Transform.FindChild("Icon/Quality").GetComponent<UISprite>(), needItem.Quality);
        LanguageManager.Instance.SetSpriteText(item1Transform.FindChild("Name").GetComponent<UILabel>(), needItem.m_ItemName);
        // The Sprite child is shown while the hero holds fewer than needed, e.g. 3 held against 5
        // required.
        item1Transform.FindChild("Sprite").gameObject.SetActive(HeroData.Instance.GetItem(n.first) < n.second);

        IconDynAtlasManager.Instance.SetSprite(item2Transform.FindChild("Icon/Icon").GetComponent<UISprite>(), oneItem.m_AtlasPath, oneItem.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(item2Transform.FindChild("Icon/Quality").GetComponent<UISprite>(), oneItem.Quality);
        LanguageManager.Instance.SetSpriteText(item2Transform.FindChild("Name").GetComponent<UILabel>(), oneItem.m_ItemName);
    }

    void OnClickOneItem(GameObject go)
    {
        // data holds the uint ItemID stored by Init, so it is unboxed back to uint.
        uint itemId = (uint)go.GetComponent<UIButtonMessage>().data;
        if(GameSceneController.Instance)
        {
            GameSceneController.Instance.ShowItem(itemId);
        }
    }

    void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }

    void OnClickExchange()
    {
        // Checks the stock locally first; with too few items it shows a warning naming the item
        // and sends nothing.
        if (HeroData.Instance.GetItem(this.needPair.first) < needPair.second)
        {
            ItemBase item = ConfigInstance.Instance().GetItem(this.needPair.first);
            if (item == null)
            {
                return;
            }
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.blackmaketter.warn", item.m_ItemName), string.Empty);
            return;
        }
        // The request carries only the template id chosen by Init.
        CGExchangeReq info = new CGExchangeReq();
        info.id = this.targetId;
        GSNetManager.Instance.SendData<CGExchangeReq>("protocol.CGExchangeReq", info, false);
    }

	void Update () {
	
	}
}
