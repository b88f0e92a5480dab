/*
 * Drives one attack step of a fight as a chain of tween, animation and hide callbacks: the skill
 * name and an optional camera zoom, the attacker's scale-up and attack effect, the dash toward the
 * target, the hit effects, the damage numbers and HP changes, and finally the attackers' return.
 * Each Proccess method first sets the fight state to Waiting, and callbacks named by string
 * (callWhenFinished, callWhenStarted, Invoke) or hide delegates move the state on again. Every
 * step reads the shared nowAttackPrimitive, whose attackers and defenders lists describe the
 * current action. The flags nowEffectPlayOver and BulanceOver let the hit effect and the rebound
 * step finish in either order before EFS_AttackPrimitiveOver is set. The last region keeps
 * per-side compose-skill charge counts and their gauges.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public partial class FightController : MonoBehaviour 
{
    #region Process function before attack

    //播放英雄对话动画后的处理
    private void AfterHeroAnim()
    {
		// Every attacker goes back to its looping idle animation; the first attacker decides how
		// ShowCSGO is reached, either by a 0.5 s Invoke or by the hide callback of its CSHEROANIM
		// object.
		for(int i = 0; i < nowAttackPrimitive.attackers.Count; ++i)
		{
			OneCharactor c = GetCharactor(nowAttackPrimitive.attackers[i].camp, nowAttackPrimitive.attackers[i].pos);
			c.PlayAnim(OneCharactor.CharactorAnim.Anim_Idle, true, null, true, 1f);
			Transform csAnimT = c.statusAnchorBack.transform.FindChild("CSHEROANIM");
			// Only the first attacker is tested for a missing CSHEROANIM child; in that case
			// ShowCSGO runs after 0.5 s and the remaining attackers are not visited.
			if (null == csAnimT && i == 0)    //无组合技出现
            {
                Invoke("ShowCSGO", 0.5f);
                return;
            }
            if (i == 0)
            {
                HideDestroyGameObject hdgo = csAnimT.GetComponent<HideDestroyGameObject>();
                // ShowCSGO is tied to the first attacker's object being hidden, so it runs once
                // for the whole group rather than once per attacker.
                hdgo.SetHideDelegate(ShowCSGO);
            }
            // Removing any iTween on the nested 01/01 node leaves only the NGUI tweens acting on
            // it: the tween found as "ta" is switched off, and the scale tween and the "animEnd"
            // alpha tween are switched on.
            Transform csHeroAni = csAnimT.FindChild("01").FindChild("01");
            iTween icf = csHeroAni.GetComponent<iTween>();
            if (null != icf)
            {
                GameObject.Destroy(icf);
            }
            TweenAlpha taf = UITweener.GetEvent(csHeroAni.gameObject, "ta") as TweenAlpha;
            taf.enabled = false;
            TweenScale tsf = csHeroAni.GetComponent<TweenScale>();
            tsf.enabled = true;
            taf = UITweener.GetEvent(csHeroAni.gameObject, "animEnd") as TweenAlpha;
            taf.enabled = true;
		}
    }

    private void ShakeScreen()
    {
        // The Animation component and its Jitter clip are created on the first shake only and
        // reused afterwards; each later call just restarts the clip on fightRoot.
        if (null == jitterAnim)
        {
            jitterAnim = fightRoot.gameObject.AddComponent<Animation>();
            AnimationClip jitterClip = ResourceLoader.LoadResourceByName("PlayerAni/Jitter") as AnimationClip;
            jitterAnim.AddClip(jitterClip, "Jitter");
        }
        jitterAnim.Play("Jitter");
    }

    
    //镜头推进
    private void ZoomIn(Vector3 zoomToPos, string zoomInFunc)
    {
        // Each call adds a new TweenPosition and TweenScale to fightRoot; ZoomBack later finds
        // them with GetComponent and depends on ZoomIn having run first.
        TweenPosition tpf = fightRoot.gameObject.AddComponent<TweenPosition>();
        tpf.from = Vector3.zero;
        float dValue = 60f;
        // The root moves opposite to the character, scaled by 1.2 to match the zoom, with dValue
        // taking the sign of x and pulling the shift 60 back toward the centre, plus 60 down. For
        // a character at (200, 50) the target is (-240 + 60, -110) = (-180, -110); at (-200, 50)
        // it is (180, -110).
        if (zoomToPos.x < 0)
        {
            dValue = -dValue;
        }
        tpf.to = new Vector3(-zoomToPos.x * 1.2f + dValue, -zoomToPos.y - 60);
        tpf.duration = 0.1f;
        TweenScale tsf = fightRoot.gameObject.AddComponent<TweenScale>();
        tsf.from = Vector3.one;
        tsf.to = new Vector3(1.2f, 1.2f, 1);
        tsf.duration = 0.1f;
        tsf.method = UITweener.Method.Linear;
        // When the 0.1 s scale tween finishes, the method named by zoomInFunc is called on this
        // object by name; ProccessShowSkillNameAndAttackEffect passes ShowSkillName.
        tsf.eventReceiver = gameObject;
        tsf.callWhenFinished = zoomInFunc;
        // The background is enlarged at once, not tweened, and stays enlarged until
        // CallChangeSceneBGScale resets it after ZoomBack.
        sceneBG.localScale = new Vector3(2.1f, 2.0f, 1.0f);
    }

    //镜头回返
    private void ZoomBack(string function)
    {
        // Both tweens start from wherever the root currently is and return it to the origin and
        // unit scale in 0.05 s.
        TweenPosition tpf = fightRoot.gameObject.GetComponent<TweenPosition>();
        tpf.from = fightRoot.localPosition;
        tpf.to = Vector3.zero;
        tpf.duration = 0.05f;
        tpf.method = UITweener.Method.Linear;
        // ResetToBeginning restarts each tween from its new from value, since both already ran
        // once in ZoomIn.
        tpf.ResetToBeginning();
        tpf.enabled = true;

        TweenScale tsf = fightRoot.gameObject.GetComponent<TweenScale>();
        tsf.from = fightRoot.localScale;
        tsf.to = Vector3.one;
        tsf.duration = 0.05f;
        tsf.method = UITweener.Method.Linear;
        tsf.eventReceiver = gameObject;
        // The caller's method name runs when the scale tween ends; CallZoomBack passes
        // ShowJuQiAnim.
        tsf.callWhenFinished = function;
        tsf.ResetToBeginning();
        tsf.enabled = true;
        // 0.06 s is just after the 0.05 s tweens, so the background shrinks back only once the
        // root is back at unit scale.
        Invoke("CallChangeSceneBGScale", 0.06f);
    }
    
    //调整SceneBG大小回调
    private void CallChangeSceneBGScale()
    {
        sceneBG.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }

    //显示技能名
    private void ShowSkillName()
    {
        // A missing character returns without changing the fight state.
        PBAttacker at = nowAttackPrimitive.attackers[0];    //先只处理attackers中第一个
        OneCharactor c = GetCharactor(at.camp, at.pos);
        if (null == c)
        {
            return;
        }
        uint skillId = at.skill;
        ItemBase skillItem = ConfigInstance.Instance().GetItem(skillId);
        bool isLeft = c.belongToFighter.isLeft;
        // A dead attacker logs an error and returns without calling SetPlayAttackAnimState, so
        // this path does not move the fight state on by itself.
        if (c.isDead)       //如果英雄死亡则进入到下一回合
        {
            UnityEngine.Debug.LogError("Death Charactor, Camp:" + at.camp + ", Pos:" + at.pos);
            return;
        }
        if (null != skillItem)
        {
            // Skills at or below EIQ_PINK get a small floating name over the character; higher
            // ones get a full-screen left or right banner that continues the chain through tween
            // callbacks.
            if (skillItem.Quality <= (uint)data.EItemQuality.EIQ_PINK)        //白绿蓝紫金 0123 4
            {
                // numAnchor's local position is taken to world space through its parent and then
                // into fightUI's local space, so the name prefab appears over the character's
                // number anchor.
                Vector3 vtPos = c.numAnchor.transform.parent.TransformPoint(c.numAnchor.transform.localPosition);
                Vector3 vtUIPos = fightUI.transform.InverseTransformPoint(vtPos);
                nowSkillScreenGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader
                    .GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_SkillName));
                nowSkillScreenGO.transform.localPosition = vtUIPos;
                UILabel skillNameText = NGUITools.GetComponentInChildren<UILabel>(nowSkillScreenGO);
                if (null != skillNameText)
                {
                    // The label text is the quality's colour string from
                    // Consts.ItemQualityColorStr followed by the skill name.
                    LanguageManager.Instance.SetSpriteText(skillNameText,
                                                           Consts.ItemQualityColorStr[(EItemQuality)(int)(skillItem.Quality)] + skillItem.m_ItemName);
                }
                HideDestroyGameObject hdgo = nowSkillScreenGO.GetComponent<HideDestroyGameObject>();
                // When this name object is hidden the fight state is set to
                // EFS_ProccessShowAttackAnim.
                hdgo.SetHideDelegate(SetPlayAttackAnimState);
            }
            else    //特殊技能
            {
                if (isLeft)
                {
                    nowSkillScreenGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader
                        .GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_SkillNameLeft));   //显示技能左边名
                }
                else
                {
                    nowSkillScreenGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader
                        .GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_SkillNameRight));  //显示技能右边名
                }
                // The banner drives two steps when its tweens start: the textparent position tween
                // calls ShowSkillNameText with the skill name carried in its data field, and the
                // root alpha tween calls CallZoomBack, which undoes the zoom from ZoomIn.
                SpriteLink sl = nowSkillScreenGO.GetComponent<SpriteLink>();
                Transform textParentTransform = sl.GetTransform("textparent");
                TweenPosition tp = textParentTransform.GetComponent<TweenPosition>();
                tp.startEventReceiver = gameObject;
                tp.callWhenStarted = ("ShowSkillNameText");
                tp.data = skillItem.m_ItemName;
                // The banner's card sprite is set from the character's own atlas and sprite name.
                WarriorDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite("card"), c.imageAtlas, c.imageSpriteName);
                TweenAlpha ta = nowSkillScreenGO.GetComponent<TweenAlpha>();
                ta.startEventReceiver = gameObject;
                ta.callWhenStarted = ("CallZoomBack");
            }
        }
        else //主角
        {
            // With no skill item there is no name to show, so the attack animation state is set at
            // once.
            SetPlayAttackAnimState();
        }
    }

    //显示技能名的回调
    private void ShowSkillNameText(UITweener tween)
    {
        // Nothing is done if the banner has already been cleared.
        if (null != nowSkillScreenGO)
        {
            SpriteLink sl = nowSkillScreenGO.GetComponent<SpriteLink>();
            UILabel skillNameText = sl.GetSpriteText("skillName");
            string skillName = (string)tween.data;
            int nameLent = skillName.Length;
            float firstTQPos = 0;
            // The first letter's offset is -(length - 1) / 2 * 55 in integer arithmetic, each
            // later letter 55 further right. For a 4-letter name, -3 / 2 truncates to -1, giving
            // offsets -55, 0, 55, 110; for 3 letters the offsets are -55, 0, 55.
            firstTQPos = -(nameLent - 1) / 2 * 55;
            for (int i = 0; i < skillName.Length; ++i)
            {
                string subStr = skillName[i].ToString();
                GameObject skillNameItemGO = null;
                // The template label is reused for the first letter and cloned under the same
                // parent for each later letter, so an n-letter name ends with n labels.
                if (i == 0)
                {
                    skillNameItemGO = skillNameText.gameObject;
                }
                else
                {
                    skillNameItemGO = UIHelper.AddChild(skillNameText.transform.parent.gameObject,
                        skillNameText.gameObject);
                }
                LanguageManager.Instance.SetSpriteText(skillNameItemGO.GetComponent<UILabel>(), subStr);
                TweenScale tfs = skillNameItemGO.GetComponent<TweenScale>();
                // Letters pop in one by one: scale starts at zero and each tween waits 0.6 s plus
                // 0.06 s per index, so the fourth letter starts at 0.78 s.
                tfs.delay = i * 0.06f + 0.6f;
                tfs.ResetToBeginning();
                skillNameItemGO.transform.localScale = Vector3.zero;
                skillNameItemGO.transform.localPosition
                    += new Vector3(firstTQPos + 55 * i, 0, 0);
                tfs.enabled = true;
            }
        }
    }

    //回调进行镜头后退
    private void CallZoomBack()
    {
        // ShowJuQiAnim is called by name once the 0.05 s return tween has finished.
        ZoomBack("ShowJuQiAnim");
    }

    //显示剧气动画
    private void ShowJuQiAnim()
    {
        // Continues the banner chain for the first attacker only: plays its use animation, scales
        // it up and spawns the skill's attack effect.
        PBAttacker at = nowAttackPrimitive.attackers[0];    //先只处理attackers中第一个
        OneCharactor c = GetCharactor(at.camp, at.pos);
        if (null == c)
        {
            return;
        }
        // ShowSkillName builds the banner only when GetItem returned an item for this skill, which
        // this lookup relies on.
        ItemBase skillItem = ConfigInstance.Instance().GetItem(at.skill);
        c.PlayAnim(OneCharactor.CharactorAnim.Anim_Use, false, null, false, 1f);
        SkillBase skillBase = ((SkillConfig)ConfigInstance.Instance()
            .GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill)).GetSkillById(skillItem.SublistID);

        GameObject attackEffect = null;
        if (null != skillBase)
        {
            attackEffect = ResourceLoader.GetPrefab(skillBase.attackEffect);
        }
        //放大角色(攻击序列)
        TweenScale htsf = null == c.GetComponent<TweenScale>() ? c.gameObject.AddComponent<TweenScale>()
                        : c.GetComponent<TweenScale>();
        htsf.from = c.transform.localScale;
        htsf.to = new Vector3(1.2f, 1.2f, 1);
        htsf.duration = 0.05f;
        htsf.ResetToBeginning();
        htsf.enabled = true;

        if (null != attackEffect)
        {
            attackEffect = UIHelper.AddChild(c.effectAnchor, attackEffect);

            // The attack state is set when the effect hides, or after a fixed 0.5 s when the
            // effect has no HideDestroyGameObject or the skill has no attack effect.
            HideDestroyGameObject hdgo = attackEffect.GetComponent<HideDestroyGameObject>();
            if (null != hdgo)
            {
                hdgo.SetHideDelegate(SetPlayAttackAnimState);
            }
            else
            {
                Invoke("SetPlayAttackAnimState", 0.5f);
            }
        }
        else
        {
            Invoke("SetPlayAttackAnimState", 0.5f);
        }
    }

    #endregion 

    #region Process message

    //!处理显示技能名和攻击特效消息
    private void ProccessShowSkillNameAndAttackEffect()
    {
        // Waiting is set first; the state is moved on later by SetPlayAttackAnimState from a hide
        // callback, a timer or the zoom-and-banner chain.
        SetCurrentFightState(EFightState.EFS_Waiting);
        List<PBAttacker> attackers = nowAttackPrimitive.attackers;
        for (int i = 0; i < attackers.Count; ++i)
        {
            PBAttacker at = attackers[i];
            OneCharactor c = GetCharactor(at.camp, at.pos);
            ItemBase skillItem = ConfigInstance.Instance().GetItem(at.skill);
            SkillBase skillBase = null;
            if (null != skillItem)
            {
                if (skillItem.Quality <= (uint)data.EItemQuality.EIQ_PINK)        //白绿蓝紫金 0123 4
                {
                    // ShowSkillName always works on attackers[0], so with several low-quality
                    // attackers it runs only on the first pass.
                    if (0 == i)
                    {
                        ShowSkillName();
                    }
                    // Each low-quality attacker plays its use animation and, if its skill has an
                    // attack effect prefab, is scaled to 1.2 and gets the effect under its
                    // effectAnchor; attackers without a prefab skip the scale-up through continue.
                    c.PlayAnim(OneCharactor.CharactorAnim.Anim_Use, false, null, false, 1f);
                    skillBase = ((SkillConfig)ConfigInstance.Instance()
                        .GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill)).GetSkillById(skillItem.SublistID);
                    GameObject attackEffect = null;
                    if (null != skillBase)
                    {
                        attackEffect = ResourceLoader.GetPrefab(skillBase.attackEffect);
                    }
                    if (null == attackEffect)
                    {
                        continue;
                    }
                    //放大角色(攻击序列)
                    TweenScale htsf = null == c.GetComponent<TweenScale>() ? c.gameObject.AddComponent<TweenScale>()
                                    : c.GetComponent<TweenScale>();
                    htsf.from = c.transform.localScale;
                    htsf.to = new Vector3(1.2f, 1.2f, 1);
                    htsf.duration = 0.05f;
                    htsf.ResetToBeginning();
                    htsf.enabled = true;
                    attackEffect = UIHelper.AddChild(c.effectAnchor, attackEffect);
                }
                else
                {
                    // A higher-quality skill zooms toward this character and, when the zoom ends,
                    // calls ShowSkillName, which reads attackers[0]; with several such attackers
                    // ZoomIn runs once per attacker.
                    ZoomIn(c.transform.localPosition, "ShowSkillName");
                }
            }
            else //主角
            {
                // For an attacker with no skill item ShowSkillName is called directly; it reads
                // attackers[0] whatever i is.
                ShowSkillName();
            }
        }
    }

    //设置播放攻击动画
    private void SetPlayAttackAnimState()
    {
        // Used as a hide delegate, an Invoke target and a direct call by the skill-name and effect
        // steps, so whichever of them finishes last starts the attack animation.
        SetCurrentFightState(EFightState.EFS_ProccessShowAttackAnim);
    }

    //!处理显示攻击动画消息
    private void ProccessShowAttackAnim()
    {
        SetCurrentFightState(EFightState.EFS_Waiting);
        ControlSceneBg(false, 1f, false);
        for (int i = 0; i < nowAttackPrimitive.attackers.Count; ++i)
        {
            PBAttacker at = nowAttackPrimitive.attackers[i];
            OneCharactor c = GetCharactor(at.camp, at.pos);
            OneCharactor c2 = GetCharactor(at.major_target_camp, at.major_target_pos);
            // If either the attacker or its major target cannot be found the method returns,
            // skipping any remaining attackers and leaving the state at Waiting.
            if (null == c || null == c2)
            {
                UnityEngine.Debug.LogError("Input param is incorrect");
                return;
            }

            //恢复角色原大小
            TweenScale htsf = null == c.GetComponent<TweenScale>() ? c.gameObject.AddComponent<TweenScale>()
                            : c.GetComponent<TweenScale>();
            // The 1.2 scale applied earlier for the attack sequence is tweened back to one over
            // 0.05 s.
            htsf.from = c.transform.localScale;
            htsf.to = Vector3.one;
            htsf.duration = 0.05f;
            htsf.ResetToBeginning();
            htsf.enabled = true;

            bool isPlayAnim = true;
            ItemBase skillItem = ConfigInstance.Instance().GetItem(at.skill);
            SkillBase skillBase = null;
            if (null != skillItem)
            {
                skillBase = ((SkillConfig)ConfigInstance.Instance()
                    .GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill)).GetSkillById(skillItem.SublistID);
            }
            // Distance-type skills play their attack animation in place through PlayAttackAnim;
            // every other case, including attacks with no skill, dashes toward the target below.
            if (null != skillBase && skillBase.attackType == (uint)EAttackType.AttackType_Distance)  //魔法攻击
            {
                PlayAttackAnim(c, EAttackType.AttackType_Distance);
                isPlayAnim = false;
            }
            if (isPlayAnim)        //物理攻击
            {
                // Any earlier TweenPosition is destroyed and a fresh one added, so no from, to,
                // delay or callback from a previous move carries over.
                TweenPosition heroTweenPos = c.GetComponent<TweenPosition>();
                if (null != heroTweenPos)
                {
                    Destroy(heroTweenPos);
                }
                // The curve eases out: the character covers 78.3% of the path in the first 20.2%
                // of the time, then slows into the target.
                Keyframe[] kfs = new Keyframe[3];
                kfs[0] = new Keyframe(0f, 0f);
                kfs[1] = new Keyframe(0.202f, 0.783f);
                kfs[2] = new Keyframe(1f, 1f);
                AnimationCurve aniCurve = new AnimationCurve(kfs);
                heroTweenPos = c.gameObject.AddComponent<TweenPosition>();
                heroTweenPos.animationCurve = aniCurve;
                Vector3 from = c.transform.localPosition;
                heroTweenPos.from = from;
                Vector3 toPos = c2.transform.localPosition;
                // The stop point is PHYSIC_ATTACK_DIS short of the target on the attacker's side:
                // a left-side attacker stops to the left of the target, a right-side one to the
                // right.
                if (c.belongToFighter.isLeft)   //处于左边
                {
                    toPos += new Vector3(-PHYSIC_ATTACK_DIS, 0, 0);
                }
                else        //处于右边
                {
                    toPos += new Vector3(PHYSIC_ATTACK_DIS, 0, 0);
                }
                Vector3 direction = (toPos - from).normalized;
                float toDis = Vector3.Distance(from, toPos);

                heroTweenPos.to = toPos;
                // MoveEnd receives the character and the attack type through data: Close for a
                // plain attack with no skill, Distance when a skill exists but is not itself
                // distance-type.
                if (null == skillBase)  //普通攻击
                {
                    heroTweenPos.data = new object[] { c, EAttackType.AttackType_Close };
                }
                else    //技能攻击
                {
                    heroTweenPos.data = new object[] { c, EAttackType.AttackType_Distance };
                }
                // Duration is distance over CHAR_MOVE_SPEED, so every dash runs at the same speed
                // and a target twice as far takes twice as long.
                heroTweenPos.duration = toDis / CHAR_MOVE_SPEED;
                heroTweenPos.eventReceiver = gameObject;
                heroTweenPos.callWhenFinished = ("MoveEnd");

                // A trail effect is attached behind the character for the dash.
                UIHelper.AddChild(c.statusAnchorBack,
                    ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_TuoWei));
            }
        }
    }

    //!处理显示被击动画和攻击者移动消息
    private void ProccessShowAttackedEffectAndLeftAttackeder()
    {
        // Both completion flags are cleared here; OnEffectPlayOver and
        // ProccessReboundAndHemophagia each set one, and whichever sees both set moves the state
        // to EFS_AttackPrimitiveOver.
        SetCurrentFightState(EFightState.EFS_Waiting);
        nowEffectPlayOver = false;
        BulanceOver = false;

        for (int i = 0; i < nowAttackPrimitive.defenders.Count; ++i)
        {
            GameObject effectGO = null;
            ItemBase skillItem = null;
            SkillBase skillBase = null;
            PBDefender de = nowAttackPrimitive.defenders[i];
            OneCharactor c = GetCharactor(de.camp, de.pos);

            // Every defender reached by the loop gets the common hit animation under its
            // effectAnchor before any skill-specific effect.
            GameObject ainAniGUO = UIHelper.AddChild(c.effectAnchor,
                                    ResourceLoader.GetPrefab(Consts.SkillPrefabPath + Consts.RS_AttackedAnim));
            if (nowAttackPrimitive.compose_skill_id == 0U)    //非组合技攻击
            {
                OneCharactor at = GetCharactor(nowAttackPrimitive.attackers[0].camp,
                    nowAttackPrimitive.attackers[0].pos);
                // The hit effect comes from the defender's skill entry when it is non-zero,
                // otherwise from the first attacker's attackedEffect object.
                if (de.skill != 0)
                {
                    skillItem = ConfigInstance.Instance().GetItem(de.skill);
                    if (null != skillItem)
                    {
                        // Skills above EIQ_BLUE also shake the screen.
                        if (skillItem.Quality > (uint)data.EItemQuality.EIQ_BLUE)
                        {
                            ShakeScreen();
                        }
                        skillBase = ((SkillConfig)ConfigInstance.Instance()
                            .GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill))
                            .GetSkillById(skillItem.SublistID);
                        if (null != skillBase)
                        {
                            effectGO = ResourceLoader.GetPrefab(skillBase.attackedEffect);
                        }
                    }
                }
                else
                {
                    if (null != at && null != at.attackedEffect)
                    {
                        effectGO = at.attackedEffect;
                    }
                }
                // With no effect, the effect counts as already over, the hit animation plays now
                // and break leaves the defender loop, so defenders after this one are not
                // processed.
                if (null == effectGO)
                {
                    nowEffectPlayOver = true;
                    PlayAttackedAnim();
                    break;
                }
                effectGO = UIHelper.AddChild(fightRoot.gameObject, effectGO);
                Vector3 charPos = GetCharPos(de.pos, c.belongToFighter.isLeft);
                // The effect sits at the defender's home slot from GetCharPos at z -100, and is
                // turned 180 degrees about y for left-side defenders so it faces the other way.
                effectGO.transform.localPosition = new Vector3(charPos.x, charPos.y, -100f);
                if (c.belongToFighter.isLeft)
                {
                    effectGO.transform.localEulerAngles = new Vector3(0, 180, 0);
                }
            }
            else        //组合技
            {
                // For a compose skill only the first defender's skill drives one shared effect;
                // later defenders leave effectGO null.
                if (0 == i)     //只播放第一个人的组合技
                {
                    if (de.skill != 0)
                    {
                        skillItem = ConfigInstance.Instance().GetItem(de.skill);
                        if (null != skillItem)
                        {
                            if (skillItem.Quality > (uint)data.EItemQuality.EIQ_BLUE)
                            {
                                ShakeScreen();
                            }
                            skillBase = ((SkillConfig)ConfigInstance.Instance()
                                .GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill))
                                .GetSkillById(skillItem.SublistID);
                            if (null != skillBase)
                            {
                                effectGO = ResourceLoader.GetPrefab(skillBase.attackedEffect);
                            }
                        }
                    }
                    if (null == effectGO)
                    {
                        nowEffectPlayOver = true;
                        PlayAttackedAnim();
                        break;
                    }
                    effectGO = UIHelper.AddChild(fightRoot.gameObject, effectGO);
                    // The shared effect is placed relative to slot 4 of the defender's side,
                    // shifted 80 units: +80 for the left side, -80 for the right.
                    Vector3 aFromPos = GetCharPos(4, c.belongToFighter.isLeft);
                    if (c.belongToFighter.isLeft)
                    {
                        effectGO.transform.localEulerAngles = new Vector3(0, 180, 0);
                        //得自己大概计算一下文字效果的显示位置
                        effectGO.transform.localPosition = new Vector3(aFromPos.x + 80f, aFromPos.y, -100f);
                    }
                    else
                    {
                        effectGO.transform.localPosition = new Vector3(aFromPos.x - 80f, aFromPos.y, -100f);
                    }
                }
            }
            // Only the first defender's effect is hooked up: its timeToBeAttackedEvent tween,
            // looked up as an iTweenEvent, then a UITweener, then a TweenTimer, calls
            // PlayAttackedAnim when it completes.
            if (0 == i)     //走完动画后统一调用播放攻击动画
            {
                string eventName = "timeToBeAttackedEvent";
                iTweenEvent aniEvent = null;
                // A throw from GetEvent is logged as the effect having been destroyed too soon;
                // the hit animation then plays at once and the loop ends.
                try
                {
                    aniEvent = iTweenEvent.GetEvent(effectGO, eventName);
                }
                catch (System.Exception e)
                {
                    UnityEngine.Debug.LogError((null != skillBase ? skillBase.attackedEffect : effectGO.name) + "is Destroy too soon!" + e.ToString());
                    nowEffectPlayOver = true;
                    PlayAttackedAnim();
                    break;
                }
                if (null != aniEvent)
                {
                    // The iTween oncomplete and oncompletetarget keys are added to the event's
                    // values so the tween calls PlayAttackedAnim on this object.
                    aniEvent.Values.Add("oncompletetarget", gameObject);
                    aniEvent.Values.Add("oncomplete", "PlayAttackedAnim");
                }
                else
                {
                    UITweener aniEvent2 = UITweener.GetEvent(effectGO, eventName);
                    if (null != aniEvent2)
                    {
                        aniEvent2.callWhenFinished = ("PlayAttackedAnim");
                        aniEvent2.eventReceiver = gameObject;
                    }
                    else if (null != TweenTimer.GetEvent(effectGO, eventName))
                    {
                        TweenTimer aniEvent3 = TweenTimer.GetEvent(effectGO, eventName);
                        aniEvent3.eventReceiver = gameObject;
                        aniEvent3.callWhenFinished = ("PlayAttackedAnim");
                    }
                    else
                    {
                        // With no matching event the hit animation plays immediately and the loop
                        // stops, as for a missing effect.
                        Debug.LogError("No time to be attacked event found.");
                        nowEffectPlayOver = true;
                        PlayAttackedAnim();
                        break;
                    }
                }
                // An effect that reports its own hiding sets nowEffectPlayOver through
                // OnEffectPlayOver; without HideDestroyGameObject the effect counts as over at
                // once.
                HideDestroyGameObject hdgo = effectGO.GetComponent<HideDestroyGameObject>();
                if (null == hdgo)
                {
                    nowEffectPlayOver = true;
                }
                else
                {
                    hdgo.SetHideDelegate(OnEffectPlayOver);
                }
            }
            else
            {
                // Effects for the other defenders keep their visuals but lose every SoundEffect,
                // inactive ones included, so only the first defender's effect keeps its
                // SoundEffect components.
                if (null != effectGO)
                {
                    SoundEffect[] ses = effectGO.GetComponentsInChildren<SoundEffect>(true);
                    for (int j = 0, length = ses.Length; j < length; ++j)
                    {
                        GameObject.Destroy(ses[j]);
                    }
                }
            }
        }
        // Attackers that dashed in walk back to their home slot from GetCharPos after a 0.4 s
        // delay, with the same ease curve and speed; distance-type attackers never moved, so
        // AttackerToPrimiPosCount is called for them at once.
        for (int i = 0; i < nowAttackPrimitive.attackers.Count; ++i)
        {
            PBAttacker at = nowAttackPrimitive.attackers[i];
            ItemBase skillItem = ConfigInstance.Instance().GetItem(at.skill);
            SkillBase skillBase = null;
            if (null != skillItem)
            {
                skillBase = ((SkillConfig)ConfigInstance.Instance()
                .GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill)).GetSkillById(skillItem.SublistID);
            }
            bool isMove = true;
            if (null != skillBase && skillBase.attackType == (uint)EAttackType.AttackType_Distance)
            {
                isMove = false;
            }
            if (isMove)
            {
                OneCharactor c = GetCharactor(at.camp, at.pos);
                TweenPosition heroTweenPos = c.GetComponent<TweenPosition>();
                if (null != heroTweenPos)
                {
                    Destroy(heroTweenPos);
                }
                heroTweenPos = c.gameObject.AddComponent<TweenPosition>();
                Keyframe[] kfs = new Keyframe[3];
                kfs[0] = new Keyframe(0f, 0f);
                kfs[1] = new Keyframe(0.202f, 0.783f);
                kfs[2] = new Keyframe(1f, 1f);
                AnimationCurve aniCurve = new AnimationCurve(kfs);
                heroTweenPos.animationCurve = aniCurve;
                Vector3 from = c.transform.localPosition;
                heroTweenPos.from = from;
                Vector3 toPos = GetCharPos(at.pos, c.belongToFighter.isLeft);
                Vector3 direction = (toPos - from).normalized;
                float toDis = Vector3.Distance(from, toPos);

                heroTweenPos.to = toPos;
                heroTweenPos.delay = 0.4f;
                heroTweenPos.duration = toDis / CHAR_MOVE_SPEED;
            
                heroTweenPos.ResetToBeginning();
                heroTweenPos.eventReceiver = gameObject;
                // AttackerToPrimiPosCount is reached once per attacker, either here when the walk
                // ends or directly below.
                heroTweenPos.callWhenFinished = ("AttackerToPrimiPosCount");
                heroTweenPos.enabled = true;
            }
            else
            {
                AttackerToPrimiPosCount();
            }
        }
        ControlSceneBg(false, 1f, false);
    }
    
    private void OnEffectPlayOver()
    {
        // Sets this side of the handshake; if ProccessReboundAndHemophagia already ran, the attack
        // step ends here.
        nowEffectPlayOver = true;
        if (BulanceOver)
        {
            SetCurrentFightState(EFightState.EFS_AttackPrimitiveOver);
        }
    }
    //!处理扣血消息
    private void ProccessHurtBelance()
    {
        SetCurrentFightState(EFightState.EFS_Waiting);
        // The first attacker's major target is the only defender whose hit sound is played.
        uint majorTargetCamp = nowAttackPrimitive.attackers[0].major_target_camp;
        uint majorTargetPos = nowAttackPrimitive.attackers[0].major_target_pos;
       
        for (int i = 0; i < nowAttackPrimitive.defenders.Count; ++i)
        {
            PBDefender de = nowAttackPrimitive.defenders[i];
            uint camp = de.camp;
            uint pos = de.pos;
            OneCharactor c = GetCharactor(camp, pos);

            // A dodging defender hops 70 units in 0.15 s, to the left for camp 1 and to the right
            // otherwise, and MoveToPrimiPos gets the camp through data; it still shows the SB text
            // with the net value and gets no hit animation.
            if (de.dodge)  //闪避
            {
                TweenPosition tpf = c.GetComponent<TweenPosition>();
                if (null == tpf)
                {
                    tpf = c.gameObject.AddComponent<TweenPosition>();
                }
                tpf.from = c.transform.localPosition;
                if (de.camp == 1)
                {
                    tpf.to = tpf.from + new Vector3(-70, 0, 0);
                }
                else
                {
                    tpf.to = tpf.from + new Vector3(70, 0, 0);
                }
                tpf.duration = 0.15f;
                tpf.delay = 0;
                tpf.callWhenFinished = "MoveToPrimiPos";
                tpf.eventReceiver = gameObject;
                tpf.ResetToBeginning();
                tpf.data = de.camp;
                tpf.enabled = true;
                c.ShowText("SB", (int)(de.recover - de.hurt), 1);
            }
            else if (de.crit)    //暴击
            {
                // A critical hit shows BJ with no number, then the net value, with GD when the hit
                // is also a shove.
                c.ShowText("BJ", 0, 1);
                if (de.shove)
                    c.ShowText("GD", (int)(de.recover - de.hurt), 1);
                else
                {
                    c.ShowText("", (int)(de.recover - de.hurt), 1);
                }
            }
            else if (de.shove)    //击退
            {
                c.ShowText("GD", (int)(de.recover - de.hurt), 1);
            }
            else
            {
                c.ShowText("", (int)(de.recover - de.hurt), 1);
            }
            // The text shows recover minus hurt, while HP subtracts hurt and adds recover
            // separately; with hurt 120 and recover 20 the text shows -100 and NowHP drops by 100.
            c.NowHP -= (int)de.hurt;
            c.NowHP += (int)de.recover;
            // Death is detected only when NowHP is exactly zero; the side passed on is left when
            // the defender's camp is 1.
            if (0 == c.NowHP)  //角色死亡
            {
                CheckComposeSkillWarriorIsDead(nowAttackPrimitive.defenders[i].camp == 1, c.templateId);
            }
            if (!de.dodge)
            {
                // Non-dodging defenders play the hit animation, passing AttackedCount, and
                // PlayBeAttacked.
                c.PlayAnim(OneCharactor.CharactorAnim.Anim_Attacked, false, AttackedCount, true, 0.5f);
                c.PlayBeAttacked();
                if(majorTargetCamp == camp && majorTargetPos == pos)
                	if(null != c.attackedClip)
                		SoundManager.Instance().PlayEffect(c.attackedClip);
            }
            // Every status in the defender's list is attached with the current round index.
            for (int j = 0; j < de.status.Count; ++j)
            {
                c.AttachStatuGO(de.status[j], (uint)nowRoundIdx);
            }
        }
    }

    //!处理弹剑和吸血消息
    private void ProccessReboundAndHemophagia()
    {
        SetCurrentFightState(EFightState.EFS_Waiting);
        for (int i = 0; i < nowAttackPrimitive.attackers.Count; ++i)
        {
            PBAttacker at = nowAttackPrimitive.attackers[i];
            OneCharactor c = GetCharactor(at.camp, at.pos);
            if (null == c)
            {
                continue;
            }
            // Life steal shows as a positive number and rebound damage as a negative one on the
            // attacker; zero values show nothing, and the attacker's HP is not changed here.
            if (at.hemophagia != 0)
            {
                c.ShowText("", (int)at.hemophagia, 1);
            }
            if (at.hurt != 0)
            {
                c.ShowText("", -(int)at.hurt, 1);
            }
        }
        // This is the other half of the handshake with OnEffectPlayOver: the step ends here only
        // if the hit effect has already finished.
        BulanceOver = true;
        if (nowEffectPlayOver)
        {
            SetCurrentFightState(EFightState.EFS_AttackPrimitiveOver);
        }
    }

    #endregion

    #region Compose skill anger show func

    //检查该warrior是否死亡, 死亡的话相应的组合技热能槽无法继续充能
    private void CheckComposeSkillWarriorIsDead(bool isLeft, uint warriorId)
    {
        // Only the first compose skill on the given side that lists this warrior is marked as
        // lacking a warrior and redrawn; break stops the search there.
        if (isLeft)
        {
            foreach (ComposeSkillInfo csi in leftComposeSkills.Values)
            {
                if (csi.csb.warriors.Contains(warriorId))
                {
                    csi.lackWarrior = true;
                    RefreshComposeSkillCDShow(isLeft, csi.csb.Id);
                    break;
                }
            }
        }
        else
        {
            foreach (ComposeSkillInfo csi in rightComposeSkills.Values)
            {
                if (csi.csb.warriors.Contains(warriorId))
                {
                    csi.lackWarrior = true;
                    RefreshComposeSkillCDShow(isLeft, csi.csb.Id);
                    break;
                }
            }
        }
    }

    //正常的热能充能
    private void RefreshComposeSkillInfo(bool isAttacker)
    {
        if (isAttacker)
        {
            // Charging applies only to single-attacker, non-compose attacks; the call does nothing
            // when isAttacker is false.
            if (nowAttackPrimitive.attackers.Count > 1)
            {
                return;
            }
            PBAttacker at = nowAttackPrimitive.attackers[0];
            if (nowAttackPrimitive.compose_skill_id != 0)
            {
                return;
            }
            // Camp 1 is treated as the left side, matching leftNowFighter and leftComposeSkills.
            bool isLeft = at.camp == 1;
            if (isLeft)
            {
                uint warriorId = leftNowFighter.GetWarriorIdByPos(at.pos);
                foreach (ComposeSkillInfo csi in leftComposeSkills.Values)
                {
                    // On the left, skills that list the warrior but lack a warrior are only
                    // redrawn and the search goes on; the first listed skill below its angerPower
                    // gains one point and ends the loop, so at most one skill charges per attack.
                    // With angerPower 3 and nowAnger 2 it reaches 3 and stops charging.
                    if (csi.csb.warriors.Contains(warriorId))
                    {
                        if (csi.lackWarrior)
                        {
                            RefreshComposeSkillCDShow(isLeft, csi.csb.Id);
                        }
                        else if (csi.nowAnger < csi.csb.angerPower)
                        {
                            csi.nowAnger++;
                            RefreshComposeSkillCDShow(isLeft, csi.csb.Id);
                            break;
                        }
                    }
                }
            }
            else
            {
                uint warriorId = rightNowFighter.GetWarriorIdByPos(at.pos);
                foreach (ComposeSkillInfo csi in rightComposeSkills.Values)
                {
                    // On the right the lackWarrior test comes before the warrior test, so any
                    // lacking skill on that side is redrawn whether or not it lists this warrior;
                    // charging follows the same one-point, first-match rule.
                    if (csi.lackWarrior)
                    {
                        RefreshComposeSkillCDShow(isLeft, csi.csb.Id);
                    }
                    else if (csi.csb.warriors.Contains(warriorId) && csi.nowAnger < csi.csb.angerPower)
                    {
                        csi.nowAnger++;
                        RefreshComposeSkillCDShow(isLeft, csi.csb.Id);
                        break;
                    }
                }
            }
        }
    }
    
    private void UseComposeSkill(bool isLeft, uint ComposeSkillId)
    {
        ComposeSkillInfo csi = null;
        if (isLeft)
        {
            if (leftComposeSkills.ContainsKey(ComposeSkillId))
            {
                csi = leftComposeSkills[ComposeSkillId];
            }
        }
        else
        {
            if (rightComposeSkills.ContainsKey(ComposeSkillId))
            {
                csi = rightComposeSkills[ComposeSkillId];
            }
        }
        if (null != csi)
        {
            // Using a compose skill empties its charge and redraws the gauge: the cover fill goes
            // to zero and the label reads 0 over angerPower, for example 0/5.
            csi.nowAnger = 0;
            UISprite cover = csi.CSGO.transform.FindChild("cover").GetComponent<UISprite>();
            cover.GetComponent<SpriteFillDynmicEffect>().SetFillAmount(0);
            UILabel anger = csi.CSGO.transform.FindChild("anger").GetComponent<UILabel>();
            anger.text = string.Empty + csi.nowAnger + "/" + csi.csb.angerPower;
        }
        // ShowAngerFullAnim is called with false even when no skill matched ComposeSkillId.
        ShowAngerFullAnim(isLeft, ComposeSkillId, false);
    }
    #endregion
}
