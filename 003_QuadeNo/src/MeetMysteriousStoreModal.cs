/*
 * Popup shown when a mysterious shop appears, describing its tier and counting down until it
 * closes. Awake caches the localized description and name texts for each shop type, plus the three
 * labels. Init then stores the appearance notification and writes the tier description. Update
 * redraws the remaining time every frame until end_time passes, then clears the labels and
 * disables the jump button. The jump button closes this dialog and opens the adventure panel on
 * the mysterious store entry.
 */
using UnityEngine;
using data;
using System.Collections.Generic;

public class MeetMysteriousStoreModal : MonoBehaviour
{
    private SpriteLink spriteLink;
    private UILabel descLabel;
    private UILabel leftLabel;
    private UILabel timeLabel;

    /// <summary>
    /// Both dictionaries are keyed by shop type and read with the indexer, so meetData.type must be
    /// one of the three types added in Awake.
    /// </summary>
    Dictionary<ENpcShopType, string> descList = new Dictionary<ENpcShopType, string>();
    Dictionary<ENpcShopType, string> nameList = new Dictionary<ENpcShopType, string>();

    /// <summary>
    /// Stays null until Init receives a non-null notification, which keeps Update idle until then.
    /// </summary>
    private protocol.GCAppearNpcShopNtf meetData;

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        descList[ENpcShopType.ENST_LOW] = LanguageManager.Instance.GetTextById("static.mysteriousStore.desc01"); ;
        descList[ENpcShopType.ENST_HIGH] = LanguageManager.Instance.GetTextById("static.mysteriousStore.desc02"); ;
        descList[ENpcShopType.ENST_SUPER] = LanguageManager.Instance.GetTextById("static.mysteriousStore.desc03"); ;

        nameList[ENpcShopType.ENST_LOW] = LanguageManager.Instance.GetTextById("static.mysteriousStore.low"); ;
        nameList[ENpcShopType.ENST_HIGH] = LanguageManager.Instance.GetTextById("static.mysteriousStore.high"); ;
        nameList[ENpcShopType.ENST_SUPER] = LanguageManager.Instance.GetTextById("static.mysteriousStore.super"); ;
        
        descLabel = spriteLink.GetSpriteText("desc");
        leftLabel = spriteLink.GetSpriteText("left");
        timeLabel = spriteLink.GetSpriteText("time");

    }

    public void Init(protocol.GCAppearNpcShopNtf data)
    {
        if (data == null)
        {
            return;
        }

        // descLabel is fetched in Awake, so the description is written only when Awake has already
        // run.
        meetData = data;

        if (descLabel != null)
        {
            descLabel.text = "" + descList[(ENpcShopType)meetData.type];
        }
    }

    //更新情缘武将形象;
    private void SetImageWithWarriorId(UISprite sprite, uint warriorId)
    {
        // Item, then warrior, then fight animation lookups, returning early at any missing step;
        // the warrior name label is set before the portrait lookups.
        ItemBase item = ConfigInstance.Instance().GetItem(warriorId);
        if (item == null)
            return;

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("warriorName"), item.m_ItemName);

        WarriorBase warrior = ConfigInstance.Instance().GetWarriorById(item.SublistID);
        if (warrior == null)
            return;

        FightAnimaBase fightBase = ConfigInstance.Instance().GetFightAnimaById(warrior.fightAnimId);
        if (fightBase == null)
            return;

        if (sprite != null)
            WarriorDynAtlasManager.Instance.SetSprite(sprite, fightBase.m_ImageAtlasPath, fightBase.m_ImageSpriteName);
    }


    void Start()
    {
        // Click handlers are bound by method name string, so these strings must match OnClickClose
        // and OnClickJump.
        UIButtonMessage Msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("close").gameObject);
        Msg.target = gameObject;
        Msg.functionName = "OnClickClose";

        Msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("jump").gameObject);
        Msg.target = gameObject;
        Msg.functionName = "OnClickJump";
    }
    void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    void OnClickJump()
    {
        // The modal is closed before the adventure panel is shown; the panel is then told to start
        // on the mysterious store type.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);

        GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_011QiYu);
        AdventurePanel panel = go.GetComponent<AdventurePanel>();
        panel.SetStartAdventureType((uint)EAdventureType.MysteriousStore);
    }

    void Update()
    {
        if (spriteLink != null && meetData != null)
        {
            // Remaining time is end_time minus the current UTC value, widened to long before
            // subtracting. For example, end_time 5000 and now 4700 shows IntToTime(300).
            if (meetData.end_time > Utility.GetNowUTC())
            {
                if (leftLabel != null && timeLabel != null)
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(leftLabel, "static.mysteriousStore.leftText",
                        nameList[(ENpcShopType)meetData.type]);
                    timeLabel.text =  ""  + Utility.IntToTime(
                        (int)((long)meetData.end_time - Utility.GetNowUTC()));
                }
            }
            else if (leftLabel != null && timeLabel != null)
            {
                // Once expired, the labels are emptied and jump is disabled, repeated on every
                // frame while meetData stays expired.
                leftLabel.text = "";
                timeLabel.text = "";
                spriteLink.GetButton("jump").isEnabled = false; 
            }
        }
        
    }
}
