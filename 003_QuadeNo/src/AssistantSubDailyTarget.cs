/*
 * Builds and shows the daily target list. GetDailyTargetList copies every target type from the
 * DailyTargetConfig, then drops those with no template, those both completed and rewarded, and
 * those above the hero's level, and sorts the rest with SortDailyTarget. Awake runs that build
 * once and caches the scroll list. OnStart gives the grid a DailyTargetProvider and writes the
 * finished/total label, and RefreshSpec rebuilds the list and resets the grid. FetchGO fills a
 * pooled row's fixed text, rewards and icon, and InitGO sets its progress and picks the reward or
 * goto button, whose clicks come back through UIButtonMessage to OnClickGetReward or OnClickGoto.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class AssistantSubDailyTarget : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null while no panel of this
    /// type exists.
    /// </summary>
    static private AssistantSubDailyTarget instance = null;
    SpriteLink spriteLink;
    ScrollList scrollList;
    /// <summary>
    /// Filtered, sorted target type ids; a row's index in the grid is its index in this list.
    /// </summary>
    List<uint> allDailyTargets=new List<uint>();

    public AssistantSubDailyTarget()
    {

    }
    static public AssistantSubDailyTarget Instance
    {
        get { return instance; }
    }
    /// <summary>
    /// The list is built here, before OnStart, because OnStart needs the scrollList that the build
    /// looks up at its end.
    /// </summary>
    void Awake()
    {
        instance = this;
        spriteLink = this.gameObject.GetComponent<SpriteLink>();

        //初始化所有的任务
        GetDailyTargetList();
    }
    /// <summary>
    /// Rebuilds allDailyTargets in place and also fetches scrollList, so it must run once before
    /// OnStart or the grid is never given a provider.
    /// </summary>
    private void GetDailyTargetList()
    {
        List<uint> list = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DailyTarget) as DailyTargetConfig).GetAllDailyTargetTypes();
        allDailyTargets.Clear();
        // The loop walks the config's list and removes from this copy, so list[i] still names the
        // right element after each removal.
        allDailyTargets.AddRange(list);
        //移除模板ID为空的东西 以及奖励过得 已经做过的
        for (int i = 0; i < list.Count; i++)
        {
            DailyTargetTemplate tempTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DailyTarget) as DailyTargetConfig).GetDailyTargetTemplate(list[i]);
            if (tempTemplate == null)
            {
                allDailyTargets.Remove(list[i]);
                continue;
            }
            data.PBDailyTargetUnit tem = HeroData.Instance.GetDailyTargetUnit((data.EDailyTargetType)list[i]);
            // A target is hidden only when its count is reached and its reward is taken. Done but
            // unclaimed targets stay so the reward button can show, and a type with no progress
            // unit yet (null) passes this check.
            if (tem != null && tem.done_times >= tempTemplate.times && tem.rewarded == true)
            {
                allDailyTargets.Remove(list[i]);
                continue;
            }
            // Targets whose openLevel is above the hero's current level are hidden; an equal level
            // is shown.
            if (HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.EWIP_LEVEL) < tempTemplate.openLevel)
            {
                allDailyTargets.Remove(list[i]);
                continue;
            }

        }
        if (allDailyTargets == null)
            return;
        allDailyTargets.Sort(SortDailyTarget);
        scrollList = spriteLink.GetScroll("list");

    }
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }
    /// <summary>
    /// Comparison for List.Sort, where a negative result puts a first. Targets with the count
    /// reached but unclaimed come first, by type id. Unfinished ones follow, by openLevel, then
    /// level, then type id, and rewarded ones go last, by type id. Example: type 3 done but
    /// unclaimed sorts before type 1 unfinished.
    /// </summary>
    private int SortDailyTarget(uint a, uint b)
    {
        DailyTargetTemplate tempate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DailyTarget) as DailyTargetConfig).GetDailyTargetTemplate(a);
        DailyTargetTemplate tempate1 = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DailyTarget) as DailyTargetConfig).GetDailyTargetTemplate(b);
        data.PBDailyTargetUnit tem0 = HeroData.Instance.GetDailyTargetUnit((data.EDailyTargetType)a);
        data.PBDailyTargetUnit tem1 = HeroData.Instance.GetDailyTargetUnit((data.EDailyTargetType)b);
        //都领取了奖励 按类型大小排序
        if ((tem0 != null && tem0.rewarded == true) && (tem1 != null && tem1.rewarded == true))
        {
            // (int)(a - b) relies on unchecked uint wraparound: a = 3, b = 5 gives 4294967294,
            // which casts to -2, so a sorts first.
            return (int)(a - b);
        }
        if (tem0 != null && tem0.rewarded == true)
            return 1;
        if (tem1 != null && tem1.rewarded == true)
            return -1;
        //都完成次数
        if ((tem0 != null && tem0.done_times >= tempate.times) && (tem1 != null && tem1.done_times >= tempate1.times))
        {
            return (int)(a - b);
        }
        if (tem0 != null && tem0.done_times >= tempate.times)
            return -1;
        if (tem1 != null && tem1.done_times >= tempate1.times)
            return 1;
        //完成等级
        if (tempate.openLevel != tempate1.openLevel)
        {
            return (int)(tempate.openLevel - tempate1.openLevel);
        }

        if (tempate.level != tempate1.level)
        {
            return (int)(tempate.level - tempate1.level);
        }

        return (int)(a - b);

    }
    /// <summary>
    /// The provider is only set when GetDailyTargetList found the scroll; the label shows the
    /// finished count against the number of listed targets.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        if (scrollList == null)
            return;
        scrollList.gridDyn.SetContentProvider(new DailyTargetProvider(this));
        scrollList.panel.ResetPosition ();
        int totalNum = HeroData.Instance.GetFinishedDailyTarget();
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("procedure"), "dailyTarget.total.procedure", new object[] { totalNum, allDailyTargets.Count });
    }

    /// <summary>
    /// Writes the totals label from the list as it stands, then rebuilds and re-sorts the list and
    /// makes the grid query the provider again; the rebuild only happens when the scroll exists.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();

        int totalNum = HeroData.Instance.GetFinishedDailyTarget();
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("procedure"), "dailyTarget.total.procedure", new object[] { totalNum, allDailyTargets.Count });
        if (scrollList != null)
        {
            GetDailyTargetList();
            scrollList.gridDyn.ResetContentProvider();
        }
    }
    public int GetContentCount()
    {
        return allDailyTargets.Count;
    }
    /// <summary>
    /// Creates a row's fixed content from a pooled prefab: title, description, goto label, loot
    /// text joined by line breaks, and icon. Returns null for an index past the list or a missing
    /// template; state-dependent parts are left to InitGO.
    /// </summary>
    public GameObject FetchGO(int index)
    {
        if (index >= allDailyTargets.Count)
        {
            Debug.LogError("Index not found");
            return null;
        }

        uint warriorDataId = allDailyTargets[index];
        DailyTargetTemplate template = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DailyTarget) as DailyTargetConfig).GetDailyTargetTemplate(warriorDataId);
        if (template == null)
        {
            return null;
        }
        GameObject obj = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_02MeiRi_Res);
        SpriteLink link = obj.GetComponent<SpriteLink>();
        UILabel label = link.GetSpriteText("title");
        LanguageManager.Instance.SetSpriteText(label, template.title);
        label = link.GetSpriteText("desc");
        LanguageManager.Instance.SetSpriteText(label, template.desc);

        label = link.GetSpriteText("gotoBtnName");
        LanguageManager.Instance.SetSpriteText(label, template.btnName);

        //奖励展现
        label = link.GetSpriteText("rewards");
        LootBase loot = ConfigInstance.Instance().GetLoot(template.lootID);
        if (loot != null)
        {
            LanguageManager.Instance.SetSpriteText(label, loot.GetLootStr("\n"));
        }
        else
        {
            label.text = string.Empty;
        }
        //图标
        UIHelper.InitSprite(link.GetPackedSprite("icon"), template.atlasPath, template.spriteName);
        return obj;
    }
    /// <summary>
    /// Fills the state of the row the grid already fetched at this index. It returns without
    /// changes when the template or the hero's progress unit is missing, so a target with no
    /// progress yet keeps the prefab's default buttons.
    /// </summary>
    public void InitGO(int index)
    {
        uint id = allDailyTargets[index];
        GameObject obj = scrollList.gridDyn.GetGOByIndex(index);
        SpriteLink link = obj.GetComponent<SpriteLink>();
        DailyTargetTemplate template = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DailyTarget) as DailyTargetConfig).GetDailyTargetTemplate(id);
        data.PBDailyTargetUnit tempate1 = HeroData.Instance.GetDailyTargetUnit((data.EDailyTargetType)id);
        if (template == null || tempate1 == null)
        {
            return;
        }
        // Caps the shown count at the target: done_times 7 against times 5 shows 5/5.
        uint temptimes = tempate1.done_times > template.times ? template.times : tempate1.done_times;
        //生产次数
        LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("procedure"), "dailyTarget.unit.procedure", new object[] { temptimes, template.times });
        //领取按钮还是跳转按钮
        UIButton gotoButton = link.GetButton("goto");
        UIButton rewardButton = link.GetButton("reward");
        UILabel rewardLabel = link.GetSpriteText("rewardBtnName");
        //如果满足了可以领取奖励的情况
        if (tempate1.done_times >= template.times)
        {

            // Count reached: the reward button replaces the goto button and stays enabled only
            // while the reward is unclaimed.
            gotoButton.gameObject.SetActive(false);
            rewardButton.gameObject.SetActive(true);
            if (tempate1.rewarded == true)
            {
                //已经领取
                LanguageManager.Instance.SetSpriteTextWithStringId(rewardLabel, "dailyTarget.rewarded");
                rewardButton.isEnabled = false;


            }
            else
            {
                //未领取
                LanguageManager.Instance.SetSpriteTextWithStringId(rewardLabel, "dailyTarget.reward");
                rewardButton.isEnabled = true;
                // The click reaches OnClickGetReward on this object with the target's type as
                // data.
                UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(rewardButton.gameObject);
                message.functionName = "OnClickGetReward";
                message.target = this.gameObject;
                message.data = tempate1.type;

            }

        }
        else
        {
            // Unfinished: the goto button is hidden when the target has no panel id, except types
            // 12 and 14, which lead to the rob screen instead.
            if (template.openPanelId == 0 && template.type != (uint)data.EDailyTargetType.DAILY_TARGET_12 &&
                template.type != (uint)data.EDailyTargetType.DAILY_TARGET_14 )
                gotoButton.gameObject.SetActive(false);
            else
                gotoButton.gameObject.SetActive(true);

            rewardButton.gameObject.SetActive(false);
            UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(gotoButton.gameObject);
            message.functionName = "OnClickGoto";
            message.target = this.gameObject;
            // The array order must match the casts in OnClickGoto: panel id, required level, type,
            // dungeon id.
            message.data = new object[] { template.openPanelId, template.level, template.type, template.dungeonId };

        }


    }

    /// <summary>
    /// Goes to the target only when the hero's level is at least the required level and
    /// CurrentDungeonId is strictly above the target's dungeon id. Otherwise it shows the level
    /// message whenever the level is nonzero, and the dungeon message only when the level is zero.
    /// </summary>
    private void OnClickGoto(GameObject go)
    {
        UIButtonMessage message = go.GetComponent<UIButtonMessage>();
        object[] args = message.data as object[];
        UInt32 openPanelID = (UInt32)args[0];
        UInt32 level = (UInt32)args[1];
        UInt32 type = (UInt32)args[2];
        uint dungeonId = (uint)args[3];
        //满足条件开启界面前往任务（已领取的任务就无需再打开界面领取啦）
        if (HeroData.Instance.GetHeroIntProp(data.EWarriorIntProps.EWIP_LEVEL) >= level && HeroData.Instance.CurrentDungeonId > dungeonId)
        {
            if (type == (uint)data.EDailyTargetType.DAILY_TARGET_12 || type == (uint)data.EDailyTargetType.DAILY_TARGET_14)
                OnClickRob();
            else
                OpenPanelManager.Instance.OpenPanelByID(openPanelID);
        }
        else
        {
            if (level > 0)
            {
                ISceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.dailytarget.openlevel", new object[] { level }), string.Empty);
            }
            else
            {
                // Builds the dungeon message from the main dungeon's localized name and the
                // dungeon's own name; a missing dungeon or main entry shows nothing.
                DungeonBase dungeonBase = (ConfigInstance.Instance().GetDungeon(dungeonId));
                if (dungeonBase == null)
                    return;
                DungeonMainTemplate dugeonMain = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeonBase.dungeonMainId);
                if (dugeonMain == null)
                    return;
                string mainName = LanguageManager.Instance.GetTextById(dugeonMain.dungeonNameStringId);
                ISceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.dailytarget.opendungeon", new object[] { mainName, dungeonBase.name }), string.Empty);
            }
        }
    }

    /// <summary>
    /// Checks normal card fragments, then gold card fragments, then souls, and stops at the first
    /// type with at least one rob flag. If one is found it shows the rob prefab; otherwise it shows
    /// a no-fragment error.
    /// </summary>
    private void OnClickRob()
    {
        bool hasFragment = false;
        List<uint> flags = null;
        if (!hasFragment)
        {
            flags = HeroData.Instance.GetAllRobFlagByRobType(data.EItemType.Item_NormalCardFragment);
            if (flags.Count >= 1)
                hasFragment = true;
        }
        if (!hasFragment)
        {
            flags = HeroData.Instance.GetAllRobFlagByRobType(data.EItemType.Item_GoldCardFragment);
            if (flags.Count >= 1)
                hasFragment = true;
        }
        if (!hasFragment)
        {
            flags = HeroData.Instance.GetAllRobFlagByRobType(data.EItemType.SOUL);
            if (flags.Count >= 1)
                hasFragment = true;
        }
        if (hasFragment)
            GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
                                            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
                                            Consts.GamePrefabPath + Consts.GM_032Rob);
        else
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("static.nofragment"), string.Empty);
    }

    /// <summary>
    /// Unboxes the type that InitGO stored in the button's message and sends the reward request for
    /// it.
    /// </summary>
    private void OnClickGetReward(GameObject go)
    {
        UIButtonMessage message = go.GetComponent<UIButtonMessage>();
        uint id = (uint)message.data;
        SendCGDailyTargetRewardReq(id);
    }

    /// <summary>
    /// Returns a row made by FetchGO to the pool.
    /// </summary>
    public void ReleaseGO(GameObject go)
    {
        PoolManager.Instance().ReleaseObj(go);
    }
    private void SendCGDailyTargetRewardReq(uint type)
    {
        protocol.CGDailyTargetRewardReq tempVar = new protocol.CGDailyTargetRewardReq();
        tempVar.type = type;
        GSNetManager.Instance.SendData("protocol.CGDailyTargetRewardReq", tempVar, false);
    }

}
