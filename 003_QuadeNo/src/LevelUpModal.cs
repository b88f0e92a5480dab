/*
 * Fills a level-up panel when it starts: the new level, tips from the level-up tip config, and the
 * level's loot reward. It adds a dimmed full-screen blocker behind the panel. The OK button, wired
 * by method name, destroys the panel, fires the level-based help trigger, and opens a new-play
 * dialog for this level if there is one and no help is running.
 */
using UnityEngine;
using data;
using System.Collections.Generic;

public class LevelUpModal : MonoBehaviour {

    private SpriteLink lvUpSpriteLink;
	// Use this for initialization
	void Start () 
    {
        lvUpSpriteLink = gameObject.GetComponent<SpriteLink>();

        uint nowLevel = HeroData.Instance.HeroLevel;
        UILabel nowLevelLabel = lvUpSpriteLink.GetSpriteText("nowLevel");
        nowLevelLabel.text = "" + nowLevel;

        LevelUpTipBase levelUpConfig = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_LevelUpTip) as LevelUpTipConfig).GetLevelUpTipByLevel(nowLevel);

        List<UILabel> mTips = new List<UILabel>();
        UILabel tipObj01 = lvUpSpriteLink.GetSpriteText("tip01");
        mTips.Add(tipObj01);
        tipObj01.text = string.Empty;

        // Only one tip label exists, so at most the first current tip is shown.
        for(int i = 0; i < levelUpConfig.currentTips.Count && i < 1; i++)
        {
            string labelStr = LanguageManager.Instance.GetTextById(levelUpConfig.currentTips[i].ToString());
            LanguageManager.Instance.SetSpriteText(mTips[i], labelStr);
        }

        Transform nextGO = lvUpSpriteLink.GetTransform("nextTip");

        // No next tip hides the whole next-tip group.
        if(levelUpConfig.nextTips.Count <= 0)
        {
            nextGO.gameObject.SetActive(false);
        }
        else if(levelUpConfig.nextTips.Count >= 1)
        {
            nextGO.gameObject.SetActive(true);
            string labelStr = LanguageManager.Instance.GetTextById(levelUpConfig.nextTips[0].ToString());
            if (levelUpConfig.nextTipLevel != 0)
            {
                // Shows levels left until the next tip, e.g. nextTipLevel 20 at level 17 shows 3.
                lvUpSpriteLink.GetSpriteText("lv").text = "" + (levelUpConfig.nextTipLevel - nowLevel);
                LanguageManager.Instance.SetSpriteText(lvUpSpriteLink.GetSpriteText("nextTip"), labelStr);
            }
            else
            {
                // A next tip with no target level hides the countdown group and puts the text in
                // the "other" label.
                nextGO.gameObject.SetActive(false);
                LanguageManager.Instance.SetSpriteText(lvUpSpriteLink.GetSpriteText("other"), labelStr);
            }
        }

        // The level template is used directly, so a level without one fails here.
        uint lootid = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig).GetLevelTemplateByLevel(nowLevel).lootID;
        LootBase lootRewardTemp = ConfigInstance.Instance().GetLoot(lootid);
        if(lootRewardTemp != null)
        {
            SetRewardInfo(lootRewardTemp);
        }
        else
        {
            lvUpSpriteLink.GetTransform("reward").gameObject.SetActive(false);
        }
        UIButton okBtn = lvUpSpriteLink.GetButton("okBtn");
        UIButtonMessage btnMsg = okBtn.gameObject.AddComponent<UIButtonMessage>();
        btnMsg.target = gameObject;
        // The button calls the method by name, so OnLevelUpGOHide must keep this name.
        btnMsg.functionName = "OnLevelUpGOHide";

        // Semi-transparent black sprite at depth -1, drawn behind the panel, with a collider that
        // takes clicks meant for the UI beneath.
        GameObject blackBloker = new GameObject("blackBloker");
        blackBloker.transform.parent = this.transform;
        blackBloker.transform.localPosition = Vector3.zero;
        UISprite blackspr = blackBloker.AddComponent<UISprite>();
        blackspr.depth = -1;
        blackspr.atlas = ResourceLoader.GetAtlas(Consts.UI01_AtlasPath);
        blackspr.spriteName = "HeiKuai";
        blackspr.alpha = 0.6f;

        // The rect spans from minus to plus the screen size, so the sprite is scaled to twice the
        // screen, e.g. 2560 by 1440 on a 1280 by 720 screen.
        Rect rect = new Rect();
        rect.xMin = -Screen.width;
        rect.yMin = -Screen.height;
        rect.xMax = -rect.xMin;
        rect.yMax = -rect.yMin;

        blackspr.transform.localScale = new Vector3(rect.width, rect.height, 1.0f);
        GameSceneController.Instance.AddColliderToGO(blackBloker);
        (blackBloker.collider as BoxCollider).size = Vector3.one;
	}

    void OnLevelUpGOHide()
    {
        HelpModuleTriggerCondition cond = new HelpModuleTriggerCondition();
        cond.condType = HelpModuleTriggerConditionType.Cond_Level;
        cond.condValue = (int)HeroData.Instance.HeroLevel;
        // The trigger fires before IsInHelp is checked, so a help run started by this trigger
        // keeps the new-play dialog from opening.
        HelpManager.Instance().OnModuleTrigger(cond);

        Destroy(this.gameObject);
        if(!HelpManager.Instance().IsInHelp())
        {
            NewPlayTemplate newPlay = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_NewPlay) as NewPlayConfig).GetNewPlayTemplateByLevel(HeroData.Instance.HeroLevel);
            if(newPlay != null)
            {
                GameObject GM_052 = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_026XinWanFa)) as GameObject;
                GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, GM_052);
            }
        }
    }

    /// <summary>
    /// The panel has one icon and one label, so each non-zero entry overwrites them; parameter
    /// rewards are written after items, so the last one handled is what stays visible.
    /// </summary>
    private void SetRewardInfo(LootBase reward)
    {
        Dictionary<uint, uint> allItem = new Dictionary<uint, uint>();
        if(null != reward)
        {
            foreach(uint key in reward.allItems.Keys)
            {
                allItem[key] = reward.allItems[key];
            }
        }

        Transform lootParent = lvUpSpriteLink.GetTransform("reward");
        lootParent.gameObject.SetActive(true);
        foreach (uint key in allItem.Keys)
        {
            lootParent.Find("Items").gameObject.SetActive(true);
            uint itemNum = allItem[key];
            if (itemNum == 0)
                continue;

            ItemBase itemBaseTemplate = ConfigInstance.Instance().GetItem(key);
            if (itemBaseTemplate == null)
                continue;

            IconDynAtlasManager.Instance.SetSprite(lootParent.FindChild("Icon").GetComponent<UISprite>(), itemBaseTemplate.m_AtlasPath, itemBaseTemplate.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(lootParent.FindChild("Quality").GetComponent<UISprite>(), itemBaseTemplate.Quality);

            lootParent.FindChild("Child").gameObject.SetActive(false);
            // The "Child" marker is shown with the soul text only for soul-type items and is
            // hidden for all others.
            if (itemBaseTemplate.ItemType == (uint)EItemType.SOUL)
            {
                lootParent.FindChild("Child").gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(lootParent.FindChild("Child/L01").GetComponent<UILabel>(), "static.hun");
            }

            // The name is wrapped in the quality's color code and closed with "[-]", which ends
            // the color in the label.
            string name = Consts.ItemQualityColorStr[(EItemQuality)(int)itemBaseTemplate.Quality] + itemBaseTemplate.m_ItemName + "[-]";
            LanguageManager.Instance.SetSpriteTextWithStringId(lootParent.Find("Items/reward").GetComponent<UILabel>(), "static.upgrade.rewardStr", name, itemNum);
        }

        foreach (uint key in reward.allPrograms.Keys)
        {
            lootParent.Find("Items").gameObject.SetActive(true);
            // The JiFen parameter reward is never displayed.
            if (key == (uint)EParamAwardType.EBA_JiFen)
                continue;

            UIHelper.InitRewardParamSprite(lootParent.FindChild("Icon").GetComponent<UISprite>(), (EParamAwardType)((int)key));
            // Parameter rewards always use quality 1 for the frame.
            UIHelper.SetQualitySpriteByQuality(lootParent.FindChild("Quality").GetComponent<UISprite>(), 1);

            lootParent.FindChild("Child").gameObject.SetActive(false);
            LanguageManager.Instance.SetSpriteTextWithStringId(lootParent.Find("Items/reward").GetComponent<UILabel>(), "static.upgrade.rewardStr", LanguageManager.Instance.GetTextById(((EParamAwardType)((int)key)).ToString()), reward.allPrograms[key]);
        }
    }
}
