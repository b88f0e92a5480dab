/*
 * Loads the resources a fight needs and then stages the fight's opening. GetAllResourcesPath fills
 * resPaths from a config range list, a fixed set of prefabs and the skill effects named in
 * primiProcedure. LoadAllResources then loads every path one per frame, or ConstructLoadRange
 * splits the list into totalSteps ranges that StepLoadResources loads one per
 * KeepOnStepLoadResources call. When loading ends, loadEndDel fires and, except for FirstFight,
 * AfterResourcesLoaded rebuilds both camps and enters EFS_NewSequence. Characters slide in through
 * disabled TweenPosition components from AddBirthAnim, and OnBirthAnimEnd counts arrivals before
 * the begin talk or the start animation. When the start animation hides, CheckIfAllOutInJoust sets
 * the end-button policy and StartFightRound rebuilds the compose-skill icons.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using data;

public partial class FightController : MonoBehaviour 
{
	#region Variables
    /// <summary>
    /// Type of loadEndDel. Both loaders clear that field right after calling it, so each callback
    /// runs at most once per load.
    /// </summary>
    public delegate void LoadAllResourceEndDelegate();

	/// <summary>
	/// Type of stepLoadDel. It receives the index of the step that has just finished, so the first
	/// call gets 0.
	/// </summary>
	public delegate void StepLoadEndDelegate(int _NowStep);

    /// <summary>
    /// Half-open range [startIndex, endIndex) into resPaths. Equal indices mean the step loads
    /// nothing but still completes.
    /// </summary>
    private class StepLoadRange
    {
        public int startIndex = 0;
        public int endIndex = 0;
    }
	
	#endregion
	#region Functions
	
	/// <summary>
	/// Rebuilds resPaths from scratch. There is no duplicate check, so a path used by several
	/// attacks is added once per occurrence.
	/// </summary>
	private void GetAllResourcesPath()
	{
		resPaths.Clear();
		// Each entry of constant array 201 is read as a [first, last] pair. It fills
		// warriorType2AudioPath under key i + 1 with the numbers first..last as strings. For
		// example, entry 0 = [5, 7] gives key 1 the list "5", "6", "7", and the same three names
		// go into resPaths.
		ArrayList attackSndArrs = ConfigInstance.Instance().GetConstantArrayById(201);
		if(attackSndArrs != null)
        { 
            // The map is cleared only when the array exists; otherwise it keeps its earlier
            // contents.
            warriorType2AudioPath.Clear();
            for(int i = 0; i < attackSndArrs.Count; ++i)
            {
                ArrayList lst = attackSndArrs[i] as ArrayList;
                // Every entry gets a list, even one with fewer than two elements, which stays
                // empty.
                warriorType2AudioPath[(uint)(i + 1)] = new List<string>();
			    if(lst != null && lst.Count > 1)
                {
				    // Both bounds are parsed with int.Parse on each pass, so a non-numeric value
				    // throws FormatException. If first > last, nothing is added.
				    for(int j = int.Parse(lst[0].ToString()); j <= int.Parse(lst[1].ToString()); ++j)
				    {
					    resPaths.Add(j.ToString());
                        warriorType2AudioPath[(uint)(i + 1)].Add(j.ToString());
				    }
			    }
            }			
		}

		// These prefabs are added whatever the procedure contains.
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_CS_CD);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_StartAnim);
		resPaths.Add(Consts.SkillPrefabPath + Consts.RS_HuiChen);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerStartFightAnim);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerPowerStartAnim);

		resPaths.Add(Consts.SkillPrefabPath + Consts.RS_ComposeSceneAnim);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_CSSkillName);
		resPaths.Add(Consts.SkillPrefabPath + Consts.RS_ComposeSkillAni);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_SkillName);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_SkillNameLeft);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_SkillNameRight);
		resPaths.Add(Consts.SkillPrefabPath + Consts.RS_AttackedAnim);
		resPaths.Add(Consts.SkillPrefabPath + Consts.RS_ComposeHeroAnim);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateWinAnim);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateLoseAnim);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateStar);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03FightValuate);
		resPaths.Add(Consts.GamePrefabPath + Consts.GM_03FightValuate_Res);
		resPaths.Add(Consts.GamePrefabPath + Consts.Ani013_DiZiShengJi);
		
		// Walks every sequence, round and attack in primiProcedure to collect the skill effect
		// paths that will be played.
		for(int i = 0; i < primiProcedure.sequences.Count; ++i)
		{
			PBFightSequence pbSequence = primiProcedure.sequences[i];
			
			for(int k = 0; k < pbSequence.rounds.Count; ++k)
			{
				PBRound pbRound = pbSequence.rounds[k];
				
				for(int l = 0; l < pbRound.attacks.Count; ++l)
				{
					PBAttackPrimitive pbAttack = pbRound.attacks[l];
					// A compose skill adds its clip path, then its skill's attacked and attack
					// effects. Each continue here moves to the next attack, so that attack's
					// attackers and defenders are then not scanned.
					if(pbAttack.compose_skill_id > 0)
					{
						ComposeSkillBase csb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(pbAttack.compose_skill_id);
						if(csb == null)
							continue;

						resPaths.Add(csb.clipPath);
					
						ItemBase skillItem = ConfigInstance.Instance().GetItem(csb.skillId);
						if(skillItem == null)
							continue;

						SkillBase skillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(skillItem.SublistID);
						if(skillBase == null)
							continue;

						resPaths.Add(skillBase.attackedEffect);
						resPaths.Add(skillBase.attackEffect);
					}
					
					// Attackers add only attackEffect and defenders only attackedEffect. A
					// continue inside these loops skips just that attacker or defender.
					for(int m = 0; m < pbAttack.attackers.Count; ++m)
					{
						PBAttacker pbAttacker = pbAttack.attackers[m];
						if(pbAttacker.skill != 0)
						{
							ItemBase skillItem = ConfigInstance.Instance().GetItem(pbAttacker.skill);
							if(skillItem == null)
								continue;
							
							SkillBase skillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(skillItem.SublistID);
							if(skillBase == null)
								continue;
							
							resPaths.Add(skillBase.attackEffect);
						}
					}
					
					for(int j = 0; j < pbAttack.defenders.Count; ++j)
					{
						PBDefender pbDefender = pbAttack.defenders[j];
						if(pbDefender.skill != 0)
						{
							ItemBase skillItem = ConfigInstance.Instance().GetItem(pbDefender.skill);
							if(skillItem == null)
								continue;
			
							SkillBase skillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(skillItem.SublistID);
							if(skillBase == null)
								continue;
								
							resPaths.Add(skillBase.attackedEffect);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Loads each path in resPaths order. yield return 0 waits one frame per resource, plus one
	/// extra frame after the last. Loaded objects are appended to allResourceObj, which is not
	/// cleared here.
	/// </summary>
	private IEnumerator LoadAllResources()
	{
		int i = 0;
		while(i < resPaths.Count)
		{
            allResourceObj.Add(ResourceLoader.LoadResourceByName(resPaths[i]));
			yield return 0;
			++i;
		}
		yield return 0;
		
		if(loadEndDel != null)
		{
			loadEndDel();
			loadEndDel = null;
		}
		
		// For FirstFight the setup in AfterResourcesLoaded is not run here.
		if(fightType != FightType.FirstFight)
            AfterResourcesLoaded();
	}

    /// <summary>
    /// Splits resPaths into totalSteps consecutive ranges and appends them to loadRanges, which is
    /// not cleared here. Each step but the last takes Count / totalSteps + 1 paths, clamped to the
    /// end; the last step takes the rest. Example: 10 paths in 3 steps gives 4 per step: [0,4),
    /// [4,8), [8,10).
    /// </summary>
    private void ConstructLoadRange()
    {
        // With no steps, no ranges are built, and StepLoadResources then only logs a warning.
        if (totalSteps <= 0)
            return;

        int totalResPath = resPaths.Count;
        // With no paths, every step gets an empty [0,0) range, so each step still runs its
        // callback.
        if (totalResPath <= 0)
        {
            for (int i = 0; i < totalSteps; ++i)
            {
                StepLoadRange range = new StepLoadRange();
                range.startIndex = 0;
                range.endIndex = 0;
                loadRanges.Add(range);
            }
            return;
        }

        // Example where the clamp matters: 5 paths in 4 steps gives 2 per step, so [0,2), [2,4),
        // [4,5) after clamping 6 to 5, and the last step is [5,5).
        int countOneStep = resPaths.Count / totalSteps + 1;
        int lastEndIndex = 0;
        for (int i = 0; i < totalSteps; ++i)
        {
            StepLoadRange range = new StepLoadRange();
            range.startIndex = lastEndIndex;
            if (i <= totalSteps - 2)
                lastEndIndex = range.startIndex + countOneStep;
            else
                lastEndIndex = totalResPath;

            if (lastEndIndex > totalResPath)
                lastEndIndex = totalResPath;

            range.endIndex = lastEndIndex;
            loadRanges.Add(range);
        }
    }

    /// <summary>
    /// Loads the range for nowStep one resource per frame, reports the step through stepLoadDel,
    /// then advances nowStep. An out-of-range nowStep logs a warning and ends with no callbacks.
    /// </summary>
    private IEnumerator StepLoadResources()
    {
        if (nowStep >= loadRanges.Count)
        {
            Debug.LogWarning(string.Format("Wrong now step: {0} and total step: {1}", nowStep, loadRanges.Count));
            yield break;
        }

        StepLoadRange range = loadRanges[nowStep];
        for (int i = range.startIndex; i < range.endIndex; ++i)
        {
            allResourceObj.Add(ResourceLoader.LoadResourceByName(resPaths[i]));
            yield return 0;
        }
        yield return 0;

        if (stepLoadDel != null)
        {
            stepLoadDel(nowStep);
        }
        // Incremented after the callback, so stepLoadDel sees the index of the step that just
        // finished.
        ++nowStep;

        // After the final step, loadEndDel fires and the step state is reset. totalSteps becomes
        // 0, so ConstructLoadRange returns early until it is set again. nowStep itself is not
        // reset here.
        if (nowStep >= totalSteps)
        {
            //reset all the loading step relative objects
            if (loadEndDel != null)
            {
                loadEndDel();
            }

            stepLoadDel = null;
            totalSteps = 0;
            loadEndDel = null;

            if (fightType != FightType.FirstFight)
                AfterResourcesLoaded();
        }
    }

    /// <summary>
    /// Starts one StepLoadResources coroutine, which loads exactly one step's range.
    /// </summary>
    public void KeepOnStepLoadResources()
    {
        StartCoroutine(StepLoadResources());
    }

	/// <summary>
	/// Runs once resources are present. InnerInit comes first, then the music and UI setup, then
	/// both camps are rebuilt before sequence 0 starts. A begin talk (_beginTalkId &gt; 0) selects
	/// the talk music; ChangeBGMAndStartPlayFightFrames later switches back to FIGHT_MUSIC_PATH.
	/// </summary>
	public void AfterResourcesLoaded()
	{
		InnerInit();
		RefreshAddSpeedBtn();

		if(_beginTalkId <= 0)
			SoundManager.Instance().PlayMusic(FIGHT_MUSIC_PATH);
		else
			SoundManager.Instance().PlayMusic(FIGHT_TALK_MUSIC_PATH);

		ControlSceneBg(false, 1, false);

		ShowEndFightBtn(false);

		UISprite startAnimSprite = spriteLink.GetPackedSprite("fight");
		startAnimSprite.gameObject.SetActive(true);

		BoxCollider bcd = spriteLink.GetTransform("bottomUI").GetComponent<BoxCollider>() ;
		if( bcd != null ) 
		{
			bcd.enabled = true ;
		}

		InitCampContent (true);
		InitCampContent (false);

		// Sequence playback always restarts from the first sequence.
		nowSequenceIndex = 0;
		BeginPushSequence();
	}

	/// <summary>
	///  帧发射开始
	/// </summary>
	private void BeginPushSequence()
	{
		// isPlaying is set before the state change, so the new-sequence state sees the fight as
		// playing.
		isPlaying = true;
		SetCurrentFightState(EFightState.EFS_NewSequence);
	}
	
	/// <summary>
	/// Replaces one side's OneCampContent. First it destroys the root objects of the previous
	/// content's heroes. Then it builds new content whose formations are a new list holding
	/// _procedure.camp1 for the left side or camp2 for the right. The name, level and VIP nodes are
	/// looked up under top/left or top/right.
	/// </summary>
	private void InitCampContent(bool isLeftCamp)
	{
		OneCampContent campContent = new OneCampContent();
		if(isLeftCamp)
		{
			if(leftCampContent != null)
			{
				for(int i = 0; i < leftCampContent.campHeros.Count; ++i)
				{
					OneCampHero oneCampHero = leftCampContent.campHeros[i];
					if(oneCampHero.rootObj != null)
					{
						UnityEngine.Object.Destroy(oneCampHero.rootObj);
					}
				}
			}
			
			campContent.formations = new List<PBFightFormation>(_procedure.camp1);
            Transform topUI = spriteLink.GetTransform("top");
            topUI = topUI.FindChild("left");
            campContent.nowCampHeroNameLabel = topUI.FindChild("namelabel").GetComponent<UILabel>();
            campContent.nowCampHeroLevelLabel = topUI.FindChild("LV/Label").GetComponent<UILabel>();
			campContent.nowCampHeroVipLevelTrans = topUI.FindChild("VIP_LV");
			
			leftCampContent = campContent;
		}
		else
		{
			if(rightCampContent != null)
			{
				for(int i = 0; i < rightCampContent.campHeros.Count; ++i)
				{
					OneCampHero oneCampHero = rightCampContent.campHeros[i];
					if(oneCampHero.rootObj != null)
					{
						UnityEngine.Object.Destroy(oneCampHero.rootObj);
					}
				}
			}
			
			campContent.formations = new List<PBFightFormation>(_procedure.camp2);
			Transform topUI = spriteLink.GetTransform("top");
            topUI = topUI.FindChild("right");
            campContent.nowCampHeroNameLabel = topUI.FindChild("nameLabel").GetComponent<UILabel>();
            campContent.nowCampHeroLevelLabel = topUI.FindChild("LV/Label").GetComponent<UILabel>();
			campContent.nowCampHeroVipLevelTrans = topUI.FindChild("VIP_LV");
			
			rightCampContent = campContent;
		}
	}
	
	/// <summary>
	/// Delegates to InitFighterContent for the chosen side.
	/// </summary>
	private void RefreshCampShow(bool isSelf)
	{
		OneCampContent campContent = null;
		if(isSelf)
		{
			campContent = leftCampContent;
		}
		else
		{
			campContent = rightCampContent;
		}

		InitFighterContent(isSelf);
	}
	
	/// <summary>
	/// Attaches a OneFighter for the formation at nowCampHeroIdx to the "self" or "other" anchor,
	/// then fills in the name, level and VIP labels. Each character is placed in its slot with
	/// GetCharPos, added to the anchor's parent panel and set to loop idle. AddBirthAnim runs last
	/// because it uses each character's final localPosition as the tween target.
	/// </summary>
	private void InitFighterContent(bool isSelf)
	{
		OneFighter oneFighter = null;
		OneCampContent campContent = null;
		if(isSelf)
		{
			campContent = leftCampContent;
			leftNowFighter = OneFighter.AttachToGO(spriteLink.GetTransform("self").gameObject, leftCampContent.formations[leftCampContent.nowCampHeroIdx], isSelf);
			oneFighter = leftNowFighter;
		}
		else
		{
			campContent = rightCampContent;
			rightNowFighter = OneFighter.AttachToGO(spriteLink.GetTransform("other").gameObject, rightCampContent.formations[rightCampContent.nowCampHeroIdx], isSelf);
			oneFighter = rightNowFighter;
		}
		
		LanguageManager.Instance.SetSpriteText(campContent.nowCampHeroNameLabel, oneFighter.fighterNick);
		campContent.nowCampHeroLevelLabel.text = string.Empty + oneFighter.fighterLevel;
		// The VIP node is shown only for a positive VIP level. Its label is a child also named
		// VIP_LV.
		if(oneFighter.fighterVipLevel > 0)
		{
			campContent.nowCampHeroVipLevelTrans.gameObject.SetActive(true);
			
			UILabel vipLabel = campContent.nowCampHeroVipLevelTrans.FindChild("VIP_LV").GetComponent<UILabel>();
			vipLabel.text = string.Empty + oneFighter.fighterVipLevel;
		}
		else
		{
			campContent.nowCampHeroVipLevelTrans.gameObject.SetActive(false);
		}
		
		foreach(uint key in oneFighter.fightCharactors.Keys)
		{
			Vector3 pos = GetCharPos((uint)key, oneFighter.isLeft);
			OneCharactor ocr = oneFighter.fightCharactors[key];
			ocr.pos = pos;
			if(oneFighter.isLeft)
				UIHelper.AddGO2ExistPanel(spriteLink.GetTransform("self").parent.gameObject, ocr.gameObject);
			else
				UIHelper.AddGO2ExistPanel(spriteLink.GetTransform("other").parent.gameObject, ocr.gameObject);
			ocr.PlayAnim(OneCharactor.CharactorAnim.Anim_Idle, true);
			ocr.transform.localPosition = pos;
		}
		
		AddBirthAnim(oneFighter);
	}
	
	/// <summary>
	/// Per-side state for one compose skill: its config, the icon object created for it, a
	/// lackWarrior flag starting false and an anger counter starting at 0.
	/// </summary>
	class ComposeSkillInfo
	{
		public ComposeSkillBase csb;
		public GameObject CSGO;
		public bool lackWarrior = false;
		public uint nowAnger = 0;
	}
	
	/// <summary>
	/// Rebuilds one side's compose skills. It collects distinct compose ids from the fighter's
	/// warrior template ids and keeps only those whose required warriors all pass
	/// CheckFightWarrior. It then recreates the icons under csParent, spaced X_DIS apart: the third
	/// icon sits at x = -280 on the left and +280 on the right. The side's existing dictionary is
	/// cleared in place, so the fresh dictionary made first is replaced at once.
	/// </summary>
	private void InitComposeSkillInfo(bool isSelf)
	{
		OneFighter oneFighter = null;
		
		Transform csParent = null;
		float X_DIS = 0;
		
		Dictionary<uint, ComposeSkillInfo> curr = new Dictionary<uint, ComposeSkillInfo>();
		if(isSelf)
		{
			oneFighter = leftNowFighter;
			curr = leftComposeSkills;
			csParent = leftCSParent;
			X_DIS = -140f;
		}
		else
		{
			oneFighter = rightNowFighter;
			curr = rightComposeSkills;
			csParent = rightCSParent;
			X_DIS = 140f;
		}
		
		curr.Clear();
		
		List<uint> totalComposeIds = new List<uint>();
		foreach(uint key in oneFighter.GetWarriorIds())
		{
			uint composeId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(key);
			// composeId is unsigned, so this check passes only for 0, meaning no compose skill.
			if(composeId <= 0)
				continue;
			
			// Two warriors sharing a compose skill produce a single entry.
			if(totalComposeIds.Contains(composeId))
				continue;
			
			totalComposeIds.Add(composeId);
		}
		
		for(int i = 0; i < totalComposeIds.Count; ++i)
		{
			ComposeSkillBase csb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(totalComposeIds[i]);
			if(csb == null)
				continue;
			
			bool match = true;
			// Every required warrior must be present; an empty warriors list counts as a match.
			for(int j = 0; j < csb.warriors.Count; ++j)
			{
				if(!oneFighter.CheckFightWarrior(csb.warriors[j]))
				{
					match = false;
					break;
				}
			}
			
			if(match)
			{
				ComposeSkillInfo csi = new ComposeSkillInfo();
				csi.csb = csb;
				curr.Add(totalComposeIds[i], csi);
			}
		}
		
		// Destroy takes effect only at the end of the frame, so DetachChildren removes the old
		// icons from csParent right away.
		foreach(Transform go in csParent)
		{
			UnityEngine.Object.Destroy(go.gameObject);
		}
		csParent.DetachChildren();
		
		int oneCount = 0;
		foreach(ComposeSkillInfo csi in curr.Values)
		{
			ItemBase ib = ConfigInstance.Instance().GetItem(csi.csb.skillId);
			// A missing skill item is logged and skipped without incrementing oneCount, so the
			// remaining icons leave no gap.
			if(ib == null)
			{
				UnityEngine.Debug.LogError("Invalid Skill, ID:" + csi.csb.skillId);
				continue;
			}
			
			GameObject go = UIHelper.AddChild(csParent.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_CS_CD));
			go.transform.localPosition = new Vector3(X_DIS * oneCount, 0, 0);
			
			UILabel skillName = go.transform.FindChild("name").GetComponent<UILabel>();
			if(skillName != null)
			{
				LanguageManager.Instance.SetSpriteText(skillName, ib.m_ItemName);
			}
			
			UILabel skillAnger = go.transform.FindChild("anger").GetComponent<UILabel>();
			if(skillAnger != null)
			{
				// The anger counter starts at 0 out of the skill's angerPower.
				skillAnger.text = "0/" + csi.csb.angerPower;
			}
			
			// init effect
			IconDynAtlasManager.Instance.SetSprite(
				go.transform.FindChild("Background").GetComponent<UISprite>(),
				ib.m_AtlasPath,
				ib.m_SpriteName);
			UISprite cover = go.transform.FindChild("cover").GetComponent<UISprite>();
			// The icon cover gets a fill effect that starts empty (fill 0) and moves at speed 0.8.
			SpriteFillDynmicEffect skillProgressBar = cover.gameObject.AddComponent<SpriteFillDynmicEffect>();
			skillProgressBar.Init(SpriteFillDynmicEffect.SpriteShapeType.Square, 39, cover.transform.parent, go.transform.FindChild("begin").GetComponent<UISprite>());
			skillProgressBar.moveSpeed = 0.8f;
			skillProgressBar.SetFillAmount(0.0f);
			
			csi.CSGO = go;
			
			++oneCount;
		}
	}
	
	/// <summary>
	/// Moves each character off screen by Screen.width, leftward for the left side and rightward
	/// for the right. It then adds a disabled 0.2 s TweenPosition back to the original spot, with a
	/// 0.1 s delay on the right side. Nothing moves until CallBirthAnim enables the tween. On
	/// finishing, the tween calls OnBirthAnimEnd with the character as data.
	/// </summary>
	private void AddBirthAnim(OneFighter oneFighter)
	{
		if(oneFighter.isLeft)
		{
			foreach(OneCharactor oneCharactor in oneFighter.fightCharactors.Values)
			{
				TweenPosition tPos = oneCharactor.gameObject.AddComponent<TweenPosition>();
				Vector3 endPos = oneCharactor.transform.localPosition;
				oneCharactor.transform.localPosition = new Vector3(endPos.x - Screen.width, endPos.y, endPos.z);
				tPos.enabled = false;
				tPos.duration = 0.2f;
				tPos.from = oneCharactor.transform.localPosition;
				tPos.to = endPos;
				tPos.callWhenFinished = "OnBirthAnimEnd";
				tPos.eventReceiver = this.gameObject;
				tPos.data = oneCharactor;
			}
		}
		else
		{
			foreach(OneCharactor oneCharactor in oneFighter.fightCharactors.Values)
			{
				TweenPosition tPos = oneCharactor.gameObject.AddComponent<TweenPosition>();
				Vector3 endPos = oneCharactor.transform.localPosition;
				oneCharactor.transform.localPosition = new Vector3(endPos.x + Screen.width, endPos.y, endPos.z);
				tPos.enabled = false;
				tPos.delay = 0.1f;
				tPos.duration = 0.2f;
				tPos.from = oneCharactor.transform.localPosition;
				tPos.to = endPos;
				tPos.callWhenFinished = "OnBirthAnimEnd";
				tPos.eventReceiver = this.gameObject;
				tPos.data = oneCharactor;
			}
		}
	}
	
	/// <summary>
	/// Only moves the state machine to EFS_FighterEntry.
	/// </summary>
	private void DestroyLoadFightAnim()
	{
		SetCurrentFightState(EFightState.EFS_FighterEntry);
	}
	
	/// <summary>
	/// Takes the leading entries of the begin talk with actionType 2 and stops at the first other
	/// type; for types [2, 2, 1, 2] only the first two are used. fighterId 1 entries match left
	/// slots and fighterId 2 entries match right slots through actionPos. A matched character is
	/// counted as born at once and its tween stays disabled; every other character's tween starts.
	/// </summary>
	private void CallBirthAnim(object obj)
	{
		List<FightTalkBase> birthTalks = new List<FightTalkBase>();
		if(_beginTalkId > 0)
		{
			List<FightTalkBase> fightTalks = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FightTalk) as FightTalkConfig).GetFightTalkById(_beginTalkId);
			for(int i = 0; i < fightTalks.Count; ++i)
			{
				if(fightTalks[i].actionType != 2)
					break;
				
				birthTalks.Add(fightTalks[i]);
			}
		}
		
		foreach(uint key in leftNowFighter.fightCharactors.Keys)
		{
			bool thisCharIsTalker = false;
			for(int i = 0; i < birthTalks.Count; ++i)
			{
				if(birthTalks[i].fighterId != 1)
					continue;
				
				if(!birthTalks[i].actionPos.Contains(key))
					continue;
				
				++leftNowFighter.birthCharsNum;
				thisCharIsTalker = true;
				break;
			}
			
			if(thisCharIsTalker)
				continue;
			
			OneCharactor oc = leftNowFighter.fightCharactors[key];
			TweenPosition tween = oc.GetComponent<TweenPosition>();
			if(tween != null)
				tween.enabled = true;
		}
		
		foreach(uint key in rightNowFighter.fightCharactors.Keys)
		{
			bool thisCharIsTalker = false;
			for(int i = 0; i < birthTalks.Count; ++i)
			{
				if(birthTalks[i].fighterId != 2)
					continue;
				
				if(!birthTalks[i].actionPos.Contains(key))
					continue;
				
				++rightNowFighter.birthCharsNum;
				thisCharIsTalker = true;
				break;
			}
			
			if(thisCharIsTalker)
				continue;
			
			OneCharactor oc = rightNowFighter.fightCharactors[key];
			TweenPosition tween = oc.GetComponent<TweenPosition>();
			if(tween != null)
				tween.enabled = true;
		}
	}
	
	/// <summary>
	/// Removes the finished tween and counts the character as born for its fighter. Destroy is
	/// deferred to the end of the frame, so tweener.data can still be read after it. Once both
	/// sides reach their character counts, OnBeginShakeOver runs after 0.5 s.
	/// </summary>
	private void OnBirthAnimEnd(UITweener tweener)
	{
		object sender = tweener.gameObject;
		UnityEngine.Object.Destroy(tweener);
		OneCharactor oneCharactor = tweener.data as OneCharactor;
		oneCharactor.belongToFighter.birthCharsNum += 1;
		if(leftNowFighter.birthCharsNum >= leftNowFighter.fightCharactors.Count &&
			rightNowFighter.birthCharsNum >= rightNowFighter.fightCharactors.Count)
		{
			Invoke("OnBeginShakeOver", 0.5f);
		}
	}

	/// <summary>
	/// Without a begin talk the fight frames start directly; otherwise the state moves to
	/// EFS_BeginTalk.
	/// </summary>
	void OnBeginShakeOver()
	{
		if(_beginTalkId <= 0)
			StartPlayingFightFrames();
		else
			SetCurrentFightState(EFightState.EFS_BeginTalk);
	}

	/// <summary>
	/// Acts only while nowFightSenceGO exists. It sets the end button's isEnabled and its
	/// UIButtonMessage to show.
	/// </summary>
	void ShowEndFightBtn(bool show = true)
	{
		if(nowFightSenceGO != null)
		{
			
			spriteLink.GetButton("endFightBtn").isEnabled = show;
			UIButtonMessage message = spriteLink.GetButton("endFightBtn").GetComponent<UIButtonMessage>();
			message.enabled = show;
			BoxCollider bc = spriteLink.GetButton("endFightBtn").GetComponent<BoxCollider>();
			bc.enabled = true;
		}

	}
	
	/// <summary>
	/// Parameterless wrapper so Invoke can call ShowEndFightBtn(true) by name after a delay.
	/// </summary>
	private void ShowEndFightBtnDelayed()
	{
		ShowEndFightBtn(true);
	}
	
	/// <summary>
	/// Switches back to the normal fight track, used after the talk music, before starting.
	/// </summary>
	private void ChangeBGMAndStartPlayFightFrames()
	{
		SoundManager.Instance().PlayMusic(FIGHT_MUSIC_PATH);
		StartPlayingFightFrames();
	}
	
	/// <summary>
	/// Spawns the start animation. Its hide delegate calls CheckIfAllOutInJoust, so the round
	/// begins only once that animation hides. HP sliders are shown now for both sides.
	/// </summary>
	private void StartPlayingFightFrames()
	{
		GameObject goStartFightAnim = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_StartAnim));
		HideDestroyGameObject hdgo = goStartFightAnim.GetComponent<HideDestroyGameObject>();
		hdgo.SetHideDelegate(new HideDestroyGameObject.OnGameObjectHide(CheckIfAllOutInJoust));

		foreach(OneCharactor oc in leftNowFighter.fightCharactors.Values)
		{
			oc.ShowHpSlider(true);
		}
		
		foreach(OneCharactor oc in rightNowFighter.fightCharactors.Values)
		{
			oc.ShowHpSlider(true);
		}
	}
	
	/// <summary>
	/// Restores the top and bottom UI, chooses the end-button policy for the fight type, and then
	/// starts the round either directly or through the joust buff animation. The fight speed is
	/// applied last.
	/// </summary>
	private void CheckIfAllOutInJoust()
	{
		UIButton endButton = spriteLink.GetButton ("endFightBtn");
		fightUI.FindChild("TopUI").gameObject.SetActive(true);
		spriteLink.GetTransform("bottomUI").localScale = Vector3.one;

		// Reset first, so only the branches below that set it leave the button to appear after the
		// first round.
		showEndButtonAfterFirstRound = false;

		// A review shows the button whatever the fight type.
		if(reviewNow)
		{
			ShowEndFightBtn(true);
		}
		else if(_fightType == FightType.Test || _fightType == FightType.Rob)
		{
			ShowEndFightBtn(true);
		}
		else if (_fightType == FightType.SwordArena || _fightType == FightType.FirstFight || 
			_fightType == FightType.JoustFight || _fightType == FightType.WrestSlot)
        {
			showEndButtonAfterFirstRound = true;
        }
		else if(_fightType == FightType.Common)
		{
			// Common fights: more than 2 stars shows the button now, 1 or 2 stars after the first
			// round, and 0 stars never from this method. For example, 3 stars shows it at once.
			uint currStar = monsterStarBeforeThisFight;
			if(currStar > 2)
			{
				ShowEndFightBtn(true);
			}
			else if(currStar > 0)
			{
				showEndButtonAfterFirstRound = true;
			}
		}
		else if(_fightType == FightType.WorldBoss)
		{
			// Invoke calls ShowEndFightBtnDelayed, so the button turns on after
			// ShowEndFightBtnTime seconds.
			Invoke("ShowEndFightBtnDelayed", ShowEndFightBtnTime);
			showEndButtonAfterFirstRound = true;
		}
		else if(_fightType == FightType.BloodFight)
		{
			// BloodFight shows the button at once if the player's VIP level meets the level
			// returned for fast blood fights; otherwise it waits ShowEndFightBtnTime.
			uint myVIPLevel = ConfigInstance.Instance().GetMyVIPLV();
			uint vipNeedLevel = 0;
			ConfigInstance.Instance().GetOpenFuncVIPLevel(EVIPControlType.EVIPControlType_FastBloodFight, ref vipNeedLevel);
			if (myVIPLevel >= vipNeedLevel)
			{
				ShowEndFightBtn(true);
			}
			else
			{
				Invoke("ShowEndFightBtnDelayed", ShowEndFightBtnTime);
			}
		}

		// Adds the buff animation to every left character. Only the first one loses its
		// HideDestroyGameObject and gets a finish callback, so the round starts from
		// AddPropUpStatu instead of here.
		if(allOutInJoust)
		{
			int i = 0;
			foreach(OneCharactor oc in leftNowFighter.fightCharactors.Values)
			{
				GameObject go = UIHelper.AddChild(oc.numAnchor, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_JoustPropUp));
				HideDestroyGameObject hdgo = go.GetComponent<HideDestroyGameObject>();
				if(i == 0)
				{
					UnityEngine.Object.Destroy(hdgo);
					TweenPosition tp = go.GetComponent<TweenPosition>();
					tp.eventReceiver = this.gameObject;
					tp.callWhenFinished = "AddPropUpStatu";
				}
				i = 1;
			}
		}
		else
		{
			StartFightRound();
		}
		
		RefreshFightSpeedAndBtn();
	}
	
	/// <summary>
	/// Destroys the finished buff animation, adds the status prefab to each left character's front
	/// anchor and then starts the round.
	/// </summary>
	void AddPropUpStatu(UITweener tween)
	{
		if (tween!=null && tween.gameObject!=null)
		{
			UnityEngine.Object.Destroy(tween.gameObject);
		}
		foreach(OneCharactor oc in leftNowFighter.fightCharactors.Values)
		{
			if (oc!=null)
			{
				UIHelper.AddChild(oc.statusAnchorFront, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_Ani17));
			}
		}
		
		StartFightRound();
	}
	
	/// <summary>
	/// Both sides' compose-skill icons are rebuilt before entering EFS_NewRound, so the round logic
	/// sees current ComposeSkillInfo entries.
	/// </summary>
	private void StartFightRound()
	{
		InitComposeSkillInfo(true);
		InitComposeSkillInfo(false);

		SetCurrentFightState(EFightState.EFS_NewRound);
	}

	/// <summary>
	/// Gets the position of the char.
	/// </summary>
	/// <returns>The char position.</returns>
	/// <param name="pos">Position, value 0-8.</param>
	/// <param name="isSelf">If set to <c>true</c> is self.</param>
	private Vector3 GetCharPos(uint pos, bool isSelf)
	{
		// Slots form three columns of three: 0–2, 3–5 and 6–8. Each column index (pos / 3) moves x
		// by 2 * CHAR_HORIZONTAL_DIS. Each row index (pos % 3) adds CHAR_HORIZONTAL_DIS_DIFF to x,
		// lowers y by CHAR_VERTICAL_DIS and z by CHAR_Z_DIS. The right side adds the x offsets and
		// the self side subtracts them. Slot 5 on the right is base + (2H + 2D, -2V, -2Z); a slot
		// outside 0–8 returns the base position.
		if(!isSelf)
		{
			Vector3 basePos = spriteLink.GetTransform("other").localPosition;
			
			switch((uint)pos)
			{
			case 0:
				basePos += Vector3.zero;
				break;
			case 1:
				basePos += new Vector3(0 + CHAR_HORIZONTAL_DIS_DIFF,  -CHAR_VERTICAL_DIS,  -CHAR_Z_DIS);
				break;
			case 2:
				basePos += new Vector3(0 + 2 * CHAR_HORIZONTAL_DIS_DIFF,  0 - 2 * CHAR_VERTICAL_DIS,  0 - CHAR_Z_DIS * 2);
				break;
			case 3:
				basePos += new Vector3(0 + 2 *CHAR_HORIZONTAL_DIS,  0,  0);
				break;
			case 4:
				basePos += new Vector3(0 + 2 * CHAR_HORIZONTAL_DIS + CHAR_HORIZONTAL_DIS_DIFF,  -CHAR_VERTICAL_DIS,  -CHAR_Z_DIS);
				break;
			case 5:
				basePos += new Vector3(0 + 2 * CHAR_HORIZONTAL_DIS + 2 * CHAR_HORIZONTAL_DIS_DIFF,  0 - 2 * CHAR_VERTICAL_DIS,  0 - CHAR_Z_DIS * 2);
				break;
			case 6:
				basePos += new Vector3(0 + 4 * CHAR_HORIZONTAL_DIS,  0,  0);
				break;
			case 7:
				basePos += new Vector3(0 + 4 * CHAR_HORIZONTAL_DIS + CHAR_HORIZONTAL_DIS_DIFF,  -CHAR_VERTICAL_DIS,  -CHAR_Z_DIS);
				break;
			case 8:
				basePos += new Vector3(0 + 4 * CHAR_HORIZONTAL_DIS + 2 * CHAR_HORIZONTAL_DIS_DIFF,  0 - 2 * CHAR_VERTICAL_DIS,  0 - CHAR_Z_DIS * 2);
				break;
			}
			
			return basePos;
		}
		else
		{
			Vector3 basePos = spriteLink.GetTransform("self").localPosition;
			
			switch((uint)pos)
			{
			case 0:
				basePos += Vector3.zero;
				break;
			case 1:
				basePos += new Vector3(0 - CHAR_HORIZONTAL_DIS_DIFF,  -CHAR_VERTICAL_DIS,  -CHAR_Z_DIS);
				break;
			case 2:
				basePos += new Vector3(0 - 2 * CHAR_HORIZONTAL_DIS_DIFF,  0 - 2 * CHAR_VERTICAL_DIS,  -CHAR_Z_DIS * 2);
				break;
			case 3:
				basePos += new Vector3(0 - 2 * CHAR_HORIZONTAL_DIS,  0,  0);
				break;
			case 4:
				basePos += new Vector3(0 - 2 * CHAR_HORIZONTAL_DIS - CHAR_HORIZONTAL_DIS_DIFF,  -CHAR_VERTICAL_DIS,  -CHAR_Z_DIS);
				break;
			case 5:
				basePos += new Vector3(0 - 2 * CHAR_HORIZONTAL_DIS - 2 * CHAR_HORIZONTAL_DIS_DIFF,  0 - 2 * CHAR_VERTICAL_DIS,  -CHAR_Z_DIS * 2);
				break;
			case 6:
				basePos += new Vector3(0 - 4 * CHAR_HORIZONTAL_DIS,  0,  0);
				break;
			case 7:
				basePos += new Vector3(0 - 4 * CHAR_HORIZONTAL_DIS - CHAR_HORIZONTAL_DIS_DIFF,  -CHAR_VERTICAL_DIS,  -CHAR_Z_DIS);
				break;
			case 8:
				basePos += new Vector3(0 - 4 * CHAR_HORIZONTAL_DIS - 2 * CHAR_HORIZONTAL_DIS_DIFF,  0 - 2 * CHAR_VERTICAL_DIS,  0 - CHAR_Z_DIS * 2);
				break;
			}
			
			return basePos;
		}
	}
	
	/// <summary>
	/// Picks the speed button sprite for speedSet 1 to 3; any other value leaves the sprite
	/// unchanged.
	/// </summary>
	private void RefreshAddSpeedBtn()
	{
		UISprite sprite = spriteLink.GetPackedSprite("speed");
		switch(speedSet)
		{
		case 1:
			sprite.spriteName = "JiaSu_BT";
			break;
		case 2:
			sprite.spriteName = "JiaSu_BT02";
			break;
		case 3:
			sprite.spriteName = "JiaSu_BT03";
			break;
		}
	}
	
	/// <summary>
	/// speedSet 2 maps to a time scale of 1.5; other values are used directly, so 1 gives 1x and 3
	/// gives 3x. Time.timeScale is global and also scales Invoke delays such as the 0.5 s in
	/// OnBirthAnimEnd.
	/// </summary>
	private void RefreshFightSpeedAndBtn()
	{
		RefreshAddSpeedBtn();
		if(speedSet == 2)
		{
			Time.timeScale = 1.5f;
		}
		else
		{
			Time.timeScale = (float)speedSet;
		}
	}
	#endregion
}
