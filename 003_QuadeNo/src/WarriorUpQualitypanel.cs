/*
 * Runs the warrior quality upgrade modal: it shows the material needed, the count owned against
 * the count needed, and where the material drops, then sends the upgrade request. Start calls
 * Init, which first saves the warrior's template id, price and five stat values. Later,
 * OnRecvUpQualityResult is reached through the static Instance. It closes this modal and, on
 * success, opens WarriorUpQualityPropDetail with those saved values so the old and new stats can
 * be compared.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class WarriorUpQualitypanel : MonoBehaviour {
    private static WarriorUpQualitypanel instance;
    private SpriteLink sl;

    private uint lastTemplateId;

    private uint lastPrice;
    /// <summary>
    /// Stat order for the saved values. It matches the row order in WarriorUpQualityPropDetail.
    /// </summary>
    private List<EWarriorIntProps> idx2Props = new List<EWarriorIntProps>();
    /// <summary>
    /// Filled by appending in Init. Init runs only from Start, so it is filled once per panel.
    /// </summary>
    private List<uint> lastPropValues = new List<uint>();

    public static WarriorUpQualitypanel Instance {
        get { return instance; }
    }

    void Awake() {
        instance = this;
        sl = gameObject.GetComponent<SpriteLink>();

        idx2Props.Add(EWarriorIntProps.WARRIOR_INTPROP_HP);
        idx2Props.Add(EWarriorIntProps.WARRIOR_INTPROP_ATTACK);
        idx2Props.Add(EWarriorIntProps.Defence);
        idx2Props.Add(EWarriorIntProps.MagicAttack);
        idx2Props.Add(EWarriorIntProps.MagicDefence);
    }

    void Init() {
        WrapWarrior warrior = HeroData.Instance.GetHeroWarrior();

        lastTemplateId = warrior.warrior.templateId;

        lastPrice = warrior.GetPrice();

        ItemBase warriorItem = ConfigInstance.Instance().GetItem(lastTemplateId);

        uint consumptionItemId = 0;
        uint needNum = 0;
        uint dungeonId = 0;
        // Saved before the quality check, so the values exist even if Init returns early below.
        foreach(EWarriorIntProps prop in idx2Props) {
            uint value = warrior.warrior.GetIntProp(prop);
            lastPropValues.Add(value);
        }
        // Quality 2 and quality 3 each read their own constant ids for the consumption and the
        // drop dungeon. Any other quality logs an error and stops.
        if (warriorItem.Quality == 2) {
            uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(535);
            ConsumptionTemplate upQualityConsumption = ConfigInstance.Instance().GetConsumption(consumptionId);
            if (upQualityConsumption == null) {
                return;
            }
            // The pair's first value is the material item id and its second value is the count
            // needed.
            PBUIntPair pair = upQualityConsumption.GetFirstConsumptionItem();
            if (pair == null) {
                return;
            }
            consumptionItemId = pair.first;
            needNum = pair.second;
            // The dungeon id is read as a float constant and cast to uint. A value of 0 means no
            // drop source is shown.
            dungeonId = (uint)ConfigInstance.Instance().GetConstantFloatValue(500);
        } else if (warriorItem.Quality == 3) {
            uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(536);
            ConsumptionTemplate upQualityConsumption = ConfigInstance.Instance().GetConsumption(consumptionId);
            if (upQualityConsumption == null) {
                return;
            }
            PBUIntPair pair = upQualityConsumption.GetFirstConsumptionItem();
            if (pair == null) {
                return;
            }
            consumptionItemId = pair.first;
            needNum = pair.second;
            dungeonId = (uint)ConfigInstance.Instance().GetConstantFloatValue(501);
        } else {
            Debug.LogError("warrior quality error! quality: " + warriorItem.Quality);
            return;
        }

        ItemBase consumptionItem = ConfigInstance.Instance().GetItem(consumptionItemId);
        if (consumptionItem == null) {
            return;
        }

        IconDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite("icon"), consumptionItem.m_AtlasPath, consumptionItem.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(sl.GetPackedSprite("bg"), consumptionItem.Quality);

        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("itemname"), consumptionItem.m_ItemName);
        uint ownNum = HeroData.Instance.GetItem(consumptionItemId);
        // Colours the owned count green when it is enough and red otherwise. "[-]" ends the colour
        // before "/needNum".
        if (ownNum >= needNum) {
            sl.GetSpriteText("num").text = "[00ff00]" + ownNum + "[-]/" + needNum;
        } else {
            sl.GetSpriteText("num").text = "[ff0000]" + ownNum + "[-]/" + needNum;
        }

        if (dungeonId != 0) {
            DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(dungeonId);
            // Returning here, or at any earlier return, also leaves the close, item and use
            // buttons unwired.
            if (dungeon == null) {
                return;
            }
            DungeonMainTemplate mainTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeon.dungeonMainId);
            if (mainTemplate == null) {
                return;
            }
            // Ids of 2000000 and above leave the text unchanged. Ids from 1000000 to 1999999 add
            // the essence prefix, and lower ids use the plain dungeon name.
            if (dungeonId >= 2000000) {
            } else if (dungeonId >= 1000000) {
                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("desc"), "static.getfrom", LanguageManager.Instance.GetTextById("static.essence") + LanguageManager.Instance.GetTextById(mainTemplate.dungeonNameStringId), dungeon.title);
            } else {
                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("desc"), "static.getfrom", LanguageManager.Instance.GetTextById(mainTemplate.dungeonNameStringId), dungeon.title);
            }
        } else {
            sl.GetSpriteText("desc").text = "";
        }

        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("closeBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickCloseUpQualityModal";

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("item").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickCheckItem";
        // The item button carries the material id, which OnClickCheckItem reads back to show the
        // item.
        btnMsg.data = consumptionItem.ItemID;

        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("useBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickUpQuality";
    }

    void OnClickCloseUpQualityModal() {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    void OnClickCheckItem(GameObject go) {
        uint itemID = (uint)go.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowItem(itemID);
    }

    void OnClickUpQuality() {
        // The request carries no fields.
        protocol.CGUpQualityReq upquality = new protocol.CGUpQualityReq();
        GSNetManager.Instance.SendData("protocol.CGUpQualityReq", upquality);
    }

    /// <summary>
    /// Always closes this modal. On success, it opens the detail view on GS_UI_MODULE_2 with the
    /// values saved in Init.
    /// </summary>
    public void OnRecvUpQualityResult(bool success) {
        OnClickCloseUpQualityModal();
        if (success) {
            GameObject panel = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_WarriorUpQualityPropModal)) as GameObject;
            GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, panel);
            panel.GetComponent<WarriorUpQualityPropDetail>().Init(lastTemplateId, lastPrice, lastPropValues);
        }
    }

    // Use this for initialization
    void Start() {
        Init();
    }

    void OnDestroy() {
        // Clears the static reference so Instance is null once the panel is gone.
        instance = null;
    }

    // Update is called once per frame
    void Update() {

    }
}
