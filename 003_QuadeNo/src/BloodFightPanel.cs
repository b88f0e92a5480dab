/*
 * Drives the blood-fight screen: it reads the player's blood-fight state from HeroData role
 * variables and config templates, and shows the matching view. RefreshPointInfo is the hub, run
 * from OnStart and after a sweep ends. It branches on the current template's type: type 1 shows
 * the monster choice, type 2 the buff cards and type 3 the treasure box, and a fresh run with no
 * template shows the opening buff cards. Buttons and tween ends reach the panel's private handlers
 * by method-name strings on UIButtonMessage and TweenPosition, so renaming a handler silently
 * breaks its button. A click on a monster or buff card plays tweens, then starts a fight or sends
 * a request, and the results come back through later refresh calls.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class BloodFightPanel : IPanelBase {

    /// <summary>
    /// Atlas that every buff icon and background sprite on the buff-card views is drawn from.
    /// </summary>
    private const string BuffAtlas = "Texture02/004UI_ErJi04";
    /// <summary>
    /// Added to the step template's point to give the rate shown on the opening buff cards; a step
    /// point of 10 shows "25%".
    /// </summary>
    private const uint BuffInitValue = 15;
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null before the panel wakes
    /// and after it is destroyed.
    /// </summary>
    private static BloodFightPanel instance = null;
    public static BloodFightPanel Instance { get { return instance; } }

    /// <summary>
    /// Link to the panel's named buttons, labels and transforms; most setup methods return early
    /// when it is missing.
    /// </summary>
    private SpriteLink spriteLink;
    private GameObject chooseBuffUI;
    private GameObject chooseInitBuffUI;
    private GameObject treasureUI;
    private GameObject rankUI;
    private GameObject saodangUI;
    private bool isInSaoDang = false;
    /// <summary>
    /// Animated counter for the current point, placed under the "pos" transform; it is destroyed
    /// before the buff, opening-buff and treasure views appear.
    /// </summary>
    private GameObject posAnim;

    /// <summary>
    /// The three maps share the same five stat keys, set in Awake. Key order decides which "buffNN"
    /// label each stat fills on the buff views.
    /// </summary>
    private Dictionary<EFightBuffParams, string> typeBuffIcon = new Dictionary<EFightBuffParams, string>();
    private Dictionary<EFightBuffParams, string> typeBuffBG = new Dictionary<EFightBuffParams, string>();
    private Dictionary<EFightBuffParams, string> typeBuffName = new Dictionary<EFightBuffParams, string>();

    /// <summary>
    /// Opened by SetChooseMonsterInfo and closed by the first accepted click, so one monster pick
    /// runs its tweens at a time.
    /// </summary>
    private bool canChooseMonster = false;
    /// <summary>
    /// One-based slot (1 to 3) of the picked monster, taken from the button's data and sent to the
    /// fight start as is.
    /// </summary>
    private int nowMonsterIndex = 0;
    /// <summary>
    /// One-based card slot (1 to 3) picked on a buff view, kept until its tween ends and the
    /// request is sent.
    /// </summary>
    private int nowChooseBuffIndex = 0;

    /// <summary>
    /// Paired by position with InitBuffValue: the id read from constant 2501 goes with the value
    /// from 2502, and so on.
    /// </summary>
    private List<uint> InitBuffPropId = new List<uint>();
    private List<uint> InitBuffValue = new List<uint>();

    /// <summary>
    /// Lets RefreshPointInfo fill the buff summary on its first call even when no type-1 template
    /// is current.
    /// </summary>
    private bool isFrist = true;

    void Awake()
    {
        // Registers the singleton before any other call can read Instance.
        instance = this;
        spriteLink = GetComponent<SpriteLink>();
        // Icon and background sprite names for each of the five stats; a card whose stat is not
        // one of these keys throws at lookup.
        typeBuffIcon[EFightBuffParams.FBP_OUTER_ATTACK] = "014HuaWen58";
        typeBuffIcon[EFightBuffParams.FBP_INNER_ATTACK] = "014HuaWen58_01";
        typeBuffIcon[EFightBuffParams.FBP_AGILE] = "014HuaWen58_04";
        typeBuffIcon[EFightBuffParams.FBP_VITAL] = "014HuaWen58_02";
        typeBuffIcon[EFightBuffParams.FBP_MAXHP] = "014HuaWen58_03";
        typeBuffBG[EFightBuffParams.FBP_OUTER_ATTACK] = "002BT25";
        typeBuffBG[EFightBuffParams.FBP_INNER_ATTACK] = "002BT26";
        typeBuffBG[EFightBuffParams.FBP_AGILE] = "002BT20";
        typeBuffBG[EFightBuffParams.FBP_VITAL] = "002BT21";
        typeBuffBG[EFightBuffParams.FBP_MAXHP] = "002BT19";
        // Stat names are fetched once here, so they keep the text of the language loaded at wake
        // time.
        typeBuffName[EFightBuffParams.FBP_OUTER_ATTACK] = LanguageManager.Instance.GetTextById("WarriorIntProps_OutterPower");
        typeBuffName[EFightBuffParams.FBP_INNER_ATTACK] = LanguageManager.Instance.GetTextById("WarriorIntProps_InnerPower");
        typeBuffName[EFightBuffParams.FBP_AGILE] = LanguageManager.Instance.GetTextById("WarriorIntProps_AgilityPower");
        typeBuffName[EFightBuffParams.FBP_VITAL] = LanguageManager.Instance.GetTextById("WarriorIntProps_StaminaPower");
        typeBuffName[EFightBuffParams.FBP_MAXHP] = LanguageManager.Instance.GetTextById("WarriorIntProps_Blood");

        // Three id/value pairs read from consecutive constants, ids from the odd constants and
        // values from the even ones.
        InitBuffPropId.Add(ConfigInstance.Instance().SCGetConstantValueById(2501));
        InitBuffPropId.Add(ConfigInstance.Instance().SCGetConstantValueById(2503));
        InitBuffPropId.Add(ConfigInstance.Instance().SCGetConstantValueById(2505));
        InitBuffValue.Add(ConfigInstance.Instance().SCGetConstantValueById(2502));
        InitBuffValue.Add(ConfigInstance.Instance().SCGetConstantValueById(2504));
        InitBuffValue.Add(ConfigInstance.Instance().SCGetConstantValueById(2506));
    }

    /// <summary>
    /// Wires the rank, close and sweep buttons by handler name, then runs the first refresh so the
    /// view matches the stored state.
    /// </summary>
    protected override void OnStart()
    {
        if (spriteLink == null)
            return;

        UIButtonMessage btn = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("rank").gameObject);
        btn.functionName = "OnClickRankBtn";
        btn.target = gameObject;

        btn = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("close").gameObject);
        btn.functionName = "OnClickCloseBtn";
        btn.target = gameObject;

        btn = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("saodang").gameObject);
        btn.functionName = "OnClickSaoDangBtn";
        btn.target = gameObject;

        RefreshPointInfo();
	}

    /// <summary>
    /// Shows the sweep button only when the point of the template stored under LEFTSTAR is at least
    /// the current point; both at 0 counts as shown.
    /// </summary>
    private void SetSaoDangBtnState()
    {
        if (spriteLink == null)
            return;
        // A zero id means no template yet, so the point stays 0 and no config lookup happens.
        uint nowTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID);
        uint nowPoint = 0;
        if (nowTemplateId != 0)
        {
            nowPoint = ConfigInstance.Instance().GetBlootFightBaseById(nowTemplateId).point;
        }
        uint maxTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_LEFTSTAR);
        uint maxPoint = 0;
        if (maxTemplateId != 0)
        {
            maxPoint = ConfigInstance.Instance().GetBlootFightBaseById(maxTemplateId).point;
        }
        if (maxPoint >= nowPoint)
        {
            spriteLink.GetButton("saodang").gameObject.SetActive(true);
            // The handler is attached again each time the button is shown.
            UIButtonMessage btn = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("saodang").gameObject);
            btn.functionName = "OnClickSaoDangBtn";
            btn.target = gameObject;
        }
        else
            spriteLink.GetButton("saodang").gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears the singleton so callers of Instance stop reaching a destroyed panel.
    /// </summary>
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
	}

    public override void Refresh()
    {
        base.Refresh();
    }

    /// <summary>
    /// rankUI is only set here, so while that object still exists further clicks do nothing.
    /// </summary>
    private void OnClickRankBtn(GameObject obj)
    {
        if (rankUI == null)
        {
                rankUI = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_PaiHang)) as GameObject;

            // Shown in slot 8 of group 0, the same slot the close button destroys.
            GameSceneController.Instance.ShowGO(0, 8, rankUI);
        }
    }

    private void OnClickCloseBtn()	
    {
        // Destroys whatever is shown at group 0, slot 8.
        GameSceneController.Instance.DestroyGO(0, 8);
    }
    //六菱经络战斗力：ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID	= 1902,	// 血战模式当前记录
    //当前获得的星数：ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR	= 1903,	// 血战模式当前星数
    //奖励星数：ERoleIntVars.ROLEINTVARS_BLOODFIGHT_REWARD_STAR		= 1906,	// 血战模式奖励总星数
    //余下的星数：ERoleIntVars.ROLEINTVARS_BLOODFIGHT_LEFTSTAR          = 1963,	//余下的星数	
    private void OnClickSaoDangBtn()
    {
        // The sweep view is built once and then reused; its texts and buttons are refilled on
        // every click below.
        if (saodangUI == null)
        {
            saodangUI = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhanSaoDang)) as GameObject;
            GameSceneController.Instance.ShowGO(0, 10, saodangUI);
        }
        SpriteLink sLink = saodangUI.GetComponent<SpriteLink>();
        uint nowTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID);
        uint nowPoint = 0;
        if (nowTemplateId != 0)
        {
            nowPoint = ConfigInstance.Instance().GetBlootFightBaseById(nowTemplateId).point;
        }
        uint maxTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_LEFTSTAR);
        uint maxPoint = 0;
        if (maxTemplateId != 0)
        {
            maxPoint = ConfigInstance.Instance().GetBlootFightBaseById(maxTemplateId).point;
        }
        // The checks run in order, so a zero best point disables the sweep even when the current
        // point is 0 too. With current 30 and best 50 the sweep is enabled and shows 50; with
        // current 60 and best 50 it is disabled.
        if (maxPoint == 0)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(sLink.GetSpriteText("maxPoint"), "static.bloodFight.saodang.text");
            sLink.GetButton("saodang").isEnabled = false;
        }
        else if (maxPoint >= nowPoint)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(sLink.GetSpriteText("maxPoint"), "static.bloodFight.saodang.max", maxPoint);
            sLink.GetButton("saodang").isEnabled = true;
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(sLink.GetSpriteText("maxPoint"), "static.bloodFight.saodang.text01");
            sLink.GetButton("saodang").isEnabled = false;
        }
        LanguageManager.Instance.SetSpriteTextWithStringId(sLink.GetSpriteText("nowPoint"), "static.bloodFight.saodang.now", nowPoint);
        // The "nowStar" label shows the reward-star total and "lastStar" shows the current star
        // count.
        sLink.GetSpriteText("nowStar").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_REWARD_STAR);
        sLink.GetSpriteText("lastStar").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR);
        
        // Both handlers are re-attached on each open because the sweep view can be rebuilt after a
        // close.
        UIButtonMessage btn = UIButtonMessage.AttachUIButtonMessageForGO(sLink.GetButton("close").gameObject);
        btn.functionName = "OnClickCloseSaoDangUI";
        btn.target = gameObject;
        btn = UIButtonMessage.AttachUIButtonMessageForGO(sLink.GetButton("saodang").gameObject);
        btn.functionName = "OnClickBeginSaoDang";
        btn.target = gameObject;
    }

    private void OnClickCloseSaoDangUI()
    {
        // Dropping the reference makes the next sweep click build a fresh view.
        saodangUI = null;
        GameSceneController.Instance.DestroyAllGO(0, 10);
    }

    private void OnClickBeginSaoDang()
    {
        Debug.Log("Begin SaoDang.....");
        // While this is set, BloodFightForceQuit leaves the modal dialogs open; SaoDangIsOver
        // clears it.
        isInSaoDang = true;
        GameSceneController.Instance.DestroyAllGO(0, 10);
        GameObject obj = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDang)) as GameObject;
        // The sweep runs inside BloodFightSaoDangController on the new prefab, shown as a modal
        // dialog on the module layer.
        obj.AddComponent<BloodFightSaoDangController>();
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, obj);
    }

    /// <summary>
    /// Ends the sweep state and redraws the panel from the updated role variables.
    /// </summary>
    public void SaoDangIsOver()
    {
        isInSaoDang = false;
        RefreshPointInfo();
    }

    /// <summary>
    /// 设置当前经络点的信息
    /// </summary>
    private void SetNowPointInfo()
    {
        // Fills the point counter, star counts, points left to the next box and the best point,
        // then the monster row.
        if (spriteLink == null)
            return;
        uint nowTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID);
        uint nowPoint = 0;		//当前战力
        if (nowTemplateId != 0)
        {
            nowPoint = ConfigInstance.Instance().GetBlootFightBaseById(nowTemplateId).point;
        }

        // The old counter is removed first, so at most one is alive after this method.
        if (posAnim != null)
            Destroy(posAnim);
        // During a fight the counter is not built now; SetPosInfo is registered to build it when
        // the fight ends.
        if (FightController.Instance.IsFighting)
            FightController.Instance.SetFightEndDel(SetPosInfo);
        else
        {
            posAnim = UIHelper.AddChild(spriteLink.GetTransform("pos").gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_01_Ani));
            posAnim.GetComponent<SpriteLink>().GetSpriteText("pos").text = "" + nowPoint.ToString();
        }

        spriteLink.GetSpriteText("allStar").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_REWARD_STAR).ToString();
        spriteLink.GetSpriteText("leftStar").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR).ToString();
        // A result of 0 means no more points are needed, and the "can reward" text is shown
        // instead of a count.
        uint leftPoint = ConfigInstance.Instance().GetNextBoxWithId(nowTemplateId);
        // 还需战力12   还有多少战力，就能领最后一个宝箱了
        if (leftPoint == 0)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("leftPoint"), "static.bloodFight.canReward");
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("leftPoint"), "static.bloodFight.leftPoint", leftPoint);
        }
        //最高战力 100
        uint bestPoint;
        uint bestTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_BEST_ID);
        // Zero best id means no best run yet, so 0 is shown without a config lookup.
        if (bestTemplateId == 0)
        {
            bestPoint = 0;
        }
        else
        {
            bestPoint = ConfigInstance.Instance().GetBlootFightBaseById(bestTemplateId).point;
        }
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("bestPoint"), "static.bloodFight.points", bestPoint);
        //最总获得经脉点
        spriteLink.GetSpriteText("bestStar").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_BEST_STAR).ToString();

        //**************************怪物选择*****************************
        SetChooseMonsterInfo();
    }

    /// <summary>
    /// Fight-end callback from SetNowPointInfo: reads the current point again at that moment and
    /// builds the counter.
    /// </summary>
    private void SetPosInfo()
    {
        if (spriteLink == null)
            return;
        uint nowTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID);
        uint nowPoint = 0;		//当前战力
        if (nowTemplateId != 0)
        {
            nowPoint = ConfigInstance.Instance().GetBlootFightBaseById(nowTemplateId).point;
        }

        posAnim = UIHelper.AddChild(spriteLink.GetTransform("pos").gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_01_Ani));
        posAnim.GetComponent<SpriteLink>().GetSpriteText("pos").text = "" + nowPoint.ToString();
    }

    /// <summary>
    /// 设置怪物选择信息
    /// </summary>
    private void SetChooseMonsterInfo()
    {
        if (spriteLink == null)
            return;

        // Re-opens picking; this is the only place that sets the flag back after a click.
        canChooseMonster = true;
        List<uint> monsterIdList = new List<uint>();
        // Slot N on screen uses list entry N-1, so the three enemy vars map to monster01 to
        // monster03.
        monsterIdList.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_0));			//战斗的ID
        monsterIdList.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_1));
        monsterIdList.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ENEMY_2));

        // Win rates are shown as the raw stored numbers, with no scaling.
        spriteLink.GetSpriteText("rate01").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_RATE_0);			// 胜利概率
        spriteLink.GetSpriteText("rate02").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_RATE_1);
        spriteLink.GetSpriteText("rate03").text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_RATE_2);

        uint count = 3;
        for (int i = 1; i <= count; i++)
        {
            // "{0:00}" pads the index, so i = 1 gives "monster01".
            Transform monsterIconTran = spriteLink.GetTransform(string.Format("monster{0:00}", i));
            // Tweens left from an earlier pick are removed and the slot is moved back to its start
            // position, so a new pick starts from the same place. The search also covers the slot
            // object itself.
            TweenPosition[] tps = monsterIconTran.GetComponentsInChildren<TweenPosition>();
            for (int j = 0; j < tps.Length; j++)
                Destroy(tps[j]);
            monsterIconTran.localPosition = Vector3.zero;
            UISprite monsterIcon = spriteLink.GetPackedSprite(string.Format("icon{0:00}", i));
            // The icon comes from a chain: monster, its leader card item, that warrior, then its
            // fight animation. Any missing link returns from the whole method, so later slots keep
            // their old icons and their buttons are not wired again.
            MonsterBase monsterBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Monster) as MonsterConfig).GetMonsterById(monsterIdList[i - 1]);
            if (monsterBase == null)
                return;
            ItemBase monsterCardItemBase = ConfigInstance.Instance().GetItem(monsterBase._fighterCards[monsterBase.leaderPos].warriorItemId);
            if (monsterCardItemBase == null)
                return;
            WarriorBase tmpWarrior = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Warrior) as WarriorConfig).GetWarriorById(monsterCardItemBase.SublistID);
            if (tmpWarrior == null)
                return;

            FightAnimaBase tmpFightAnima = ConfigInstance.Instance().GetFightAnimaById(tmpWarrior.fightAnimId);
            if (tmpFightAnima == null)
                return;

            WarriorDynAtlasManager.Instance.SetSprite(monsterIcon, tmpFightAnima.m_ImageAtlasPath, tmpFightAnima.m_ImageSpriteName);

            UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton(string.Format("fight{0:00}", i)).gameObject);
            btnMessage.target = gameObject;
            btnMessage.functionName = "OnClickChooseMonster";
            // The one-based slot is stored on the button and read back in OnClickChooseMonster.
            btnMessage.data = i;
        }
    }

    /// <summary>
    /// 点击怪物开始战斗
    /// </summary>
    /// <param name="go"></param>
    private void OnClickChooseMonster(GameObject go)
    {
        // The index is read after the guard, so a click that is rejected leaves the pick as it is.
        if (spriteLink == null || !canChooseMonster)
            return;
        canChooseMonster = false;
        // The slot number doubles as the monster index sent when the fight starts.
        nowMonsterIndex = (int)(go.GetComponent<UIButtonMessage>().data);
        Transform trans = spriteLink.GetTransform(string.Format("monster{0:00}", nowMonsterIndex));
        // If the slot transform is missing the flag stays closed, so no monster can be picked
        // until the next SetChooseMonsterInfo.
        if (trans == null)
            return;
        // First tween: raises the slot 20 units over 0.1 s, then SetOtherTween runs.
        TweenPosition tweenP = trans.gameObject.AddComponent<TweenPosition>();
        tweenP.from = trans.localPosition;
        tweenP.to = new Vector3(trans.localPosition.x, trans.localPosition.y + 20, trans.localPosition.z);
        tweenP.eventReceiver = gameObject;
        tweenP.duration = 0.1f;
        tweenP.callWhenFinished = "SetOtherTween";
    }

    /// <summary>
    /// Second tween: brings the raised slot back from +20 to its start over 0.2 s, then
    /// SendBloodFightWithMonster runs. Both tweens stay on the object until SetChooseMonsterInfo
    /// removes them.
    /// </summary>
    private void SetOtherTween(UITweener tweener)
    {
        TweenPosition tweenP = tweener.gameObject.AddComponent<TweenPosition>();
        tweenP.from = tweener.gameObject.transform.localPosition;
        tweenP.to = Vector3.zero;
        tweenP.duration = 0.2f;
        tweenP.callWhenFinished = "SendBloodFightWithMonster";
        tweenP.eventReceiver = gameObject;
        tweenP.data = tweener;
    }

    private void SendBloodFightWithMonster(UITweener tween)
    {
        // Starts the fight with the one-based slot of the picked monster.
        FightController.Instance.StartFight(FightType.BloodFight, (uint)nowMonsterIndex, 0, 0, 0);
    }

    /// <summary>
    /// 设置当前Buff信息
    /// </summary>
    private void SetNowBuffInfo()
    {
        // Builds one line over all five stats. Positive bonuses are shown as a percent of
        // Consts.PERCENT_BASE inside color markup, so a bonus of half the base shows "+50%".
        // Others show a plain "+0%".
        if (spriteLink == null)
            return;
        string strInfo = string.Empty;
        foreach (EFightBuffParams param in typeBuffName.Keys)
        {
            if (HeroData.Instance.GetBloodBuffByType(param) > 0)
            {
                strInfo += typeBuffName[param] + " [640000]+" + (float)HeroData.Instance.GetBloodBuffByType(param) / Consts.PERCENT_BASE * 100 + "%[-]  ";
            }
            else
                strInfo += typeBuffName[param] + " +0%  ";
        }
        spriteLink.GetSpriteText("buff").text = string.Empty + strInfo;
    }

    /// <summary>
    /// Reads the run state and picks the view. Nothing is drawn once the fail count reaches
    /// constant 2500. Without a current template, the opening cards show only when the create time
    /// is also 0.
    /// </summary>
    public void RefreshPointInfo()
    {
        uint nowTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID);
        uint createTime = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CREATETIME);
        uint failCount = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_FAILCNT);
        uint starLimit = ConfigInstance.Instance().SCGetConstantValueById(2500);
        if (isFrist)
        {
            SetNowBuffInfo();
            isFrist = false;
        }
        if (failCount < starLimit)
        {
            if (nowTemplateId == 0)
            {
                if (createTime == 0)
                {
                    ShowInitializeBuff();
                }
            }
            else if (nowTemplateId != 0)
            {
                // A template id that is not found in config leaves the panel as it is.
                BloodFightTemplate t = ConfigInstance.Instance().GetBlootFightBaseById(nowTemplateId);
                if (t != null)
                {
                    // Type 1 also tells the open adventure page's BloodFightBase to refresh, when
                    // that page and component are present.
                    if (t.type == 1)
                    {
                        if(AdventurePanel.Instance.GetNowAdventurePanelGO() != null && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<BloodFightBase>() != null)
                            AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<BloodFightBase>().RefreshBloodFightInfo();
                        SetNowBuffInfo();
                        SetNowPointInfo();
                        SetChooseMonsterInfo();
                    }
                    else if (t.type == 2)
                    {
                        InitChooseBuffUI();
                    }
                    else if (t.type == 3)
                    {
                        InitGetTreasureUI();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Opening buff cards for a new run: it removes the point counter, then returns at once when
    /// the create-award var is 0.
    /// </summary>
    private void ShowInitializeBuff()
    {
        if (posAnim != null)
            Destroy(posAnim);
        uint createAward = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CREATEAWARD);
        if (createAward == 0) // 这个量作用：产生了一个经脉，确认是否从创建经脉点还是选择buff开始
            return;
        if (chooseInitBuffUI == null)
        {
            // Same prefab as the buff-choice view but kept in its own field; both show in slot 12
            // of group 0.
            chooseInitBuffUI = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_02)) as GameObject;
            GameSceneController.Instance.ShowGO(0, 12, chooseInitBuffUI);
        }
        SpriteLink chooseBloodFightBuff = chooseInitBuffUI.GetComponent<SpriteLink>();


        int i = 0;
        // Five stats fill labels buff01 to buff05 in key order; unlike the buff-choice view there
        // is no color markup.
        foreach (EFightBuffParams param in typeBuffName.Keys)
        {
            i++;
            chooseBloodFightBuff.GetSpriteText(string.Format("buff{0:00}", i)).text = typeBuffName[param] + "+" + (float)HeroData.Instance.GetBloodBuffByType(param) / Consts.PERCENT_BASE * 100 + "%";
        }

        uint nowTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID);
        uint nowPoint = 0;
        if (nowTemplateId != 0)
        {
            nowPoint = ConfigInstance.Instance().GetBlootFightBaseById(nowTemplateId).point;
        }
        uint allStar = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_REWARD_STAR);
        uint nowStar = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR);
        LanguageManager.Instance.SetSpriteTextWithStringId(chooseBloodFightBuff.GetSpriteText("pointStar"), "static.bloodFight.pointStar", nowPoint, allStar, nowStar);
        // Here the card vars hold stat types, cast straight to EFightBuffParams for the sprite
        // lookups below.
        List<uint> cardParams = new List<uint>();					// buff类型
        cardParams.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_DESCID_0));
        cardParams.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_DESCID_1));
        cardParams.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_DESCID_2));

        uint stepTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_STEP);
        uint stepPoint = 0;
        if (stepTemplateId != 0)
        {
            stepPoint = ConfigInstance.Instance().GetBlootFightBaseById(stepTemplateId).point;
        }

        // Every opening card costs 0 and shows the same rate: the step template's point plus
        // BuffInitValue.
        uint count = 3;		//现在有三个属性
        UIButtonMessage btnMessage;
        for (int j = 1; j <= count; j++)
        {
            UISprite buffIcon = chooseBloodFightBuff.GetPackedSprite(string.Format("icon{0:00}", j));
            UISprite buffBg = chooseBloodFightBuff.GetPackedSprite(string.Format("bg{0:00}", j));
            UILabel buffCost = chooseBloodFightBuff.GetSpriteText(string.Format("cost{0:00}", j));
            UILabel buffRate = chooseBloodFightBuff.GetSpriteText(string.Format("rate{0:00}", j));
            UIHelper.InitSprite(buffIcon, BuffAtlas, typeBuffIcon[(EFightBuffParams)cardParams[j - 1]]);
            UIHelper.InitSprite(buffBg, BuffAtlas, typeBuffBG[(EFightBuffParams)cardParams[j - 1]]);
            buffCost.text = "0";
            buffRate.text = "" + (stepPoint + BuffInitValue) + "%";
            btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(chooseBloodFightBuff.GetButton(string.Format("btn{0:00}", j)).gameObject);
            btnMessage.target = gameObject;
            btnMessage.functionName = "OnClickChooseOneBuff";
            btnMessage.data = j;
        }
    }

    /// <summary>
    /// Closes the modal dialog on the given layer whatever button index is passed.
    /// </summary>
    private void OnClickModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx)
    {
        GameSceneController.Instance.CloseModalDialog(anchorLayer);
    }

    //选择BUFF的UI创建
    private void InitChooseBuffUI()
    {
        if (posAnim != null)
            Destroy(posAnim);
        if (chooseBuffUI == null)
        {
            chooseBuffUI = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_02)) as GameObject;
            GameSceneController.Instance.ShowGO(0, 12, chooseBuffUI);
        }
        SpriteLink chooseBloodFightBuff = chooseBuffUI.GetComponent<SpriteLink>();

        int i = 0;
       
        foreach (EFightBuffParams param in typeBuffName.Keys)
        {
            i++;
            if (HeroData.Instance.GetBloodBuffByType(param) > 0)
            {
                chooseBloodFightBuff.GetSpriteText(string.Format("buff{0:00}", i)).text = typeBuffName[param] + "[640000]+" + (float)HeroData.Instance.GetBloodBuffByType(param) / Consts.PERCENT_BASE * 100 + "%[-]";
            }
            else
            {
                chooseBloodFightBuff.GetSpriteText(string.Format("buff{0:00}", i)).text = typeBuffName[param] + "+0%";
            }
        }

        uint nowTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID);
        uint nowPoint = 0;
        if (nowTemplateId != 0)
        {
            nowPoint = ConfigInstance.Instance().GetBlootFightBaseById(nowTemplateId).point;
        }
        uint allStar = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_REWARD_STAR);
        uint nowStar = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR);
        LanguageManager.Instance.SetSpriteTextWithStringId(chooseBloodFightBuff.GetSpriteText("pointStar"), "static.bloodFight.pointStar", nowPoint, allStar, nowStar);
        // In this view the card vars are FightBuff ids, not stat types as in the opening view.
        List<uint> cardDescIds = new List<uint>();					// 描述
        cardDescIds.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_DESCID_0));
        cardDescIds.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_DESCID_1));
        cardDescIds.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_DESCID_2));
        List<uint> cardCosts = new List<uint>();						// 消耗
        cardCosts.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_COST_0));
        cardCosts.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_COST_1));
        cardCosts.Add(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_CARD_COST_2));


        uint count = 3;		//现在有三个属性
        UIButtonMessage btnMessage;
        for (int j = 1; j <= count; j++)
        {
            UISprite buffIcon = chooseBloodFightBuff.GetPackedSprite(string.Format("icon{0:00}", j));
            UISprite buffBg = chooseBloodFightBuff.GetPackedSprite(string.Format("bg{0:00}", j));
            UILabel buffCost = chooseBloodFightBuff.GetSpriteText(string.Format("cost{0:00}", j));
            UILabel buffRate = chooseBloodFightBuff.GetSpriteText(string.Format("rate{0:00}", j));
            FightBuffBase buff = ConfigInstance.Instance().GetFightBuffById(cardDescIds[j - 1]);
            // Every positive stat in the buff writes the same icon, cost and rate fields, so when
            // several are positive the last one enumerated is shown.
            foreach (EFightBuffParams param in buff.allFightBuffVals.Keys)
            {
                if (buff.allFightBuffVals[param] > 0)
                {
                    UIHelper.InitSprite(buffIcon, BuffAtlas, typeBuffIcon[param]);
                    UIHelper.InitSprite(buffBg, BuffAtlas, typeBuffBG[param]);
                    buffCost.text = "" + cardCosts[j - 1];
                    buffRate.text = "" + (float)buff.allFightBuffVals[param] / Consts.PERCENT_BASE * 100 + "%";
                }
            }
            
            btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(chooseBloodFightBuff.GetButton(string.Format("btn{0:00}", j)).gameObject);
            btnMessage.target = gameObject;
            btnMessage.functionName = "OnClickChooseOneBuff";
            btnMessage.data = j;
            // With 5 stars and a cost of 8 the card is disabled and its cost turns red. Cards that
            // can be paid for are not changed here.
            if(HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_STAR) < cardCosts[j-1])
            {
                chooseBloodFightBuff.GetButton(string.Format("btn{0:00}", j)).isEnabled = false;
                buffCost.color = Color.red;
            }
        }
    }

    /// <summary>
    /// 选择了一个buff
    /// </summary>
    /// <param name="go"></param>
    private void OnClickChooseOneBuff(GameObject go)
    {
        // Stores the one-based card slot, plays the pick effect and floats the button's "Label"
        // child up 100 units over 1 s before the request is sent.
        nowChooseBuffIndex = (int)go.GetComponent<UIButtonMessage>().data;
        GameObject addObj = UIHelper.AddChild(go, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_02_Ani));
        GameObject label = go.transform.FindChild("Label").gameObject;
        TweenPosition tp = label.AddComponent<TweenPosition>();
        tp.from = label.transform.localPosition;
        tp.to = new Vector3(label.transform.localPosition.x, label.transform.localPosition.y + 100, label.transform.localPosition.z);
        tp.duration = 1f;
        tp.eventReceiver = gameObject;
        tp.callWhenFinished = "SendChooseBuffReq";
    }

    /// <summary>
    /// Closes the card view in slot 12, then sends the chosen slot to the server.
    /// </summary>
    private void SendChooseBuffReq(UITweener tween)
    {
        GameSceneController.Instance.DestroyGO(0, 12);
        GSNetManager.Instance.SendCGBloodFightChooseBuffReq((uint)nowChooseBuffIndex);
    }

    /// <summary>
    /// Treasure view for type-3 templates: shows the point range and total stars, wires the award
    /// button, then lays out the reward slots.
    /// </summary>
    private void InitGetTreasureUI()
    {
        if (posAnim != null)
            Destroy(posAnim);
        if (treasureUI == null)
        {
            treasureUI = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhan_03)) as GameObject;
            GameSceneController.Instance.ShowGO(0, 10, treasureUI);
        }
        SpriteLink sLink = treasureUI.GetComponent<SpriteLink>();
        uint allStar = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_ALL_STAR);		//总共获得经络点数
        uint nowTemplateId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ROLEINTVARS_BLOODFIGHT_NOW_ID);
        uint nowPoint = 0;
        if (nowTemplateId != 0)
        {
            nowPoint = ConfigInstance.Instance().GetBlootFightBaseById(nowTemplateId).point;																					//当前的百分比战力
        }
        // The range spans the five points up to the current one; a current point of 20 shows
        // "16-20".
        string point = (nowPoint - 4) + "-" + nowPoint;																															//战力区间
        LanguageManager.Instance.SetSpriteTextWithStringId(sLink.GetSpriteText("point"), "static.bloodFight.treasure.point", point);
        sLink.GetSpriteText("star").text = "" + allStar;

        UIButtonMessage btn = UIButtonMessage.AttachUIButtonMessageForGO(sLink.GetButton("award").gameObject);
        btn.target = gameObject;
        btn.functionName = "OnClickAwardTreasure";

        InitReward(sLink, allStar);
    }

    /// <summary>
    /// Closes the module-layer dialog and drops the reference only while the view is known, but
    /// sends the treasure request in every case.
    /// </summary>
    private void OnClickAwardTreasure(GameObject go)
    {
        if (treasureUI != null)
        {
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
            treasureUI = null;
        }
        GSNetManager.Instance.SendCGBloodFightChooseTreasureReq();
    }

    /// <summary>
    /// Fills the reward slots in order: parameter awards first, then items merged by template id.
    /// Unused slots out of four are hidden and the used ones are centered. Each reward needs its
    /// own slot in "reward", or the index runs past the array.
    /// </summary>
    private void InitReward(SpriteLink spritelink, uint stars)
    {
        PBLootReward reward = HeroData.Instance.GetBloodFightReward();
        if (reward == null)
            return;
        int awardCount = 0;
        Transform[] rewardTrans = spritelink.GetTransformArr("reward");
        foreach (PBParamLootAward paramAward in reward.param_awards)
        {
            UISprite icon = rewardTrans[awardCount].FindChild("Icon").GetComponent<UISprite>();

            UIHelper.InitRewardParamSprite(icon, (EParamAwardType)paramAward.param_award_type);

            rewardTrans[awardCount].FindChild("num").GetComponent<UILabel>().text = "" + paramAward.value;
            LanguageManager.Instance.SetSpriteText(rewardTrans[awardCount].FindChild("name").GetComponent<UILabel>(), Consts.ItemQualityColorStr[EItemQuality.EIQ_WHITE] + LanguageManager.Instance.GetTextById(((EParamAwardType)paramAward.param_award_type).ToString()) + "[-]");
            // Parameter awards never show the extra child marker.
            rewardTrans[awardCount].FindChild("Child").gameObject.SetActive(false);
            awardCount++;
        }


        // Counts copies per template id across every item list, so two equips with the same
        // template fill one slot showing 2.
        Dictionary<uint, uint> itemIds = new Dictionary<uint, uint>();		// 记录所有的id，进行物品去重
        #region 去重
        for (int i = 0; i < reward.equips.Count; i++)
        {
            uint templateId = reward.equips[i].template_id;
            if (!itemIds.ContainsKey(templateId))
            {
                itemIds[templateId] = 1;
            }
            else
                itemIds[templateId]++;
        }
        for (int i = 0; i < reward.form_book.Count; i++)
        {
            uint templateId = reward.form_book[i].template_id;
            if (!itemIds.ContainsKey(templateId))
            {
                itemIds[templateId] = 1;
            }
            else
                itemIds[templateId]++;
        }
        for (int i = 0; i < reward.org_air.Count; i++)
        {
            uint templateId = reward.org_air[i].template_id;
            if (!itemIds.ContainsKey(templateId))
            {
                itemIds[templateId] = 1;
            }
            else
                itemIds[templateId]++;
        }
        for (int i = 0; i < reward.skill.Count; i++)
        {
            uint templateId = reward.skill[i].template_id;
            if (!itemIds.ContainsKey(templateId))
            {
                itemIds[templateId] = 1;
            }
            else
                itemIds[templateId]++;
        }
        for (int i = 0; i < reward.warrior_cards.Count; i++)
        {
            uint templateId = reward.warrior_cards[i].base_warrior.template_id;
            if (!itemIds.ContainsKey(templateId))
            {
                itemIds[templateId] = 1;
            }
            else
                itemIds[templateId]++;
        }
        for (int i = 0; i < reward.words.Count; i++)
        {
            uint templateId = reward.words[i].template_id;
            if (!itemIds.ContainsKey(templateId))
            {
                itemIds[templateId] = 1;
            }
            else
                itemIds[templateId]++;
        }
        for (int i = 0; i < reward.template_awards.Count; i++)
        {
            uint templateId = reward.template_awards[i].template_id;
            if (!itemIds.ContainsKey(templateId))
            {
                // Template awards start at 0 and add their own num, unlike the other lists that
                // count one per entry.
                itemIds[templateId] = 0;
            }
            itemIds[templateId] += reward.template_awards[i].num;
        }
        #endregion

        foreach (uint key in itemIds.Keys)
        {
            uint num = itemIds[key];
            // Only template awards can leave a count of 0, when their num fields are all 0.
            if (num == 0) // 1个也没有，就遍历下一个
                continue;
            ItemBase item = ConfigInstance.Instance().GetItem(key);
            if (item == null)
                continue;

            // The coin line is set only when the first slot goes to an item, which happens only
            // when there were no parameter awards.
            if (awardCount == 0)
            {
                // The first argument is the item count divided by a third of the total stars,
                // using integer division. With 30 stars and 20 items this gives 20 / 10 = 2. Below
                // three stars the third counts as 1, so the count is shown whole.
                LanguageManager.Instance.SetSpriteTextWithStringId(spritelink.GetSpriteText("coin"), "static.bloodFight.treasure.coin", num / System.Math.Max(1u, stars / 3),
                Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
            }
            // Passes the merged count, which is the same value as num.
            SetOneRewardInfo(item, rewardTrans[awardCount], itemIds[key]);
            awardCount++;
        }

        // Hidden slots are scaled to zero rather than deactivated.
        if (awardCount < 4)		//不足四个的，把剩下的隐藏
        {
            for (int i = awardCount; i < 4; i++)
                rewardTrans[i].transform.localScale = Vector3.zero;
        }

        // Centers the used slots 128 apart. With 4 slots startX is -(2 - 0.5) * 128 = -192, giving
        // -192, -64, 64, 192. With 3, -((3 - 1) / 2) * 128 = -128 gives -128, 0, 128.
        float startX = 0;
        float space = 128;
        if (awardCount % 2 == 0 && awardCount != 0)
        {
            startX = -((awardCount / 2) - 0.5f) * space;
        }
        else
        {
            startX = -((awardCount - 1) / 2) * space;
        }

        for (int i = 0; i < awardCount; i++)
        {
            // Only x is computed; y and z come from the i-th entry of the link's transform list.
            Transform tran = spritelink.transforms[i].trans;
            if (tran != null)
            {
                rewardTrans[i].transform.localPosition = new Vector3(startX + (space * i), tran.localPosition.y, tran.localPosition.z);
            }
        }
    }

    /// <summary>
    /// Draws one item reward: icon, count, quality-colored name and quality frame. The child marker
    /// is hidden unless the item is of SOUL type.
    /// </summary>
    private void SetOneRewardInfo(ItemBase item, Transform rewardTran, uint itemNum = 1)
    {
        if (item == null || rewardTran == null)
            return;
        UISprite icon = rewardTran.FindChild("Icon").GetComponent<UISprite>();
        IconDynAtlasManager.Instance.SetSprite(icon, item.m_AtlasPath, item.m_SpriteName);		// icon

        rewardTran.FindChild("num").GetComponent<UILabel>().text = "" + itemNum;					// 物体个数

        LanguageManager.Instance.SetSpriteText(rewardTran.FindChild("name").GetComponent<UILabel>(), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
        UIHelper.SetQualitySpriteByQuality(rewardTran.FindChild("quality").GetComponent<UISprite>(), item.Quality);
        rewardTran.FindChild("Child").gameObject.SetActive(false);

        if (item.ItemType == (uint)EItemType.SOUL)
        {
            rewardTran.FindChild("Child").gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteTextWithStringId(rewardTran.FindChild("Child/L01").GetComponent<UILabel>(), "acupoint.hun");
        }
    }

    /// <summary>
    /// Public entry that redraws the buff-choice view from the current role variables.
    /// </summary>
    public void ShowChooseBuffUI()
    {
        InitChooseBuffUI();
    }

    /// <summary>
    /// Closes the three modal layers, except during a sweep, which must finish through
    /// SaoDangIsOver.
    /// </summary>
    public void BloodFightForceQuit()
    {
        if (!isInSaoDang)
        {
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
        }
    }
}
