/*
 * Builds a player character on the map from the PlayerBaseInfo given to Init and drives its
 * animations. Init looks up the role config from job, gender and level, then fills in the title
 * and creates the bone animation from a fight-animation config. It also sets the VIP label and
 * move speed, writes the name (with a marked variant when gm_type is 100), and collapses the
 * collider for the player's own role. PlayAnim and OnUpdate share lastAnim and the idle timer,
 * alternating idle and random idle. Walk switches to the run clip only when coming from an idle
 * state, and at a high enough VIP level it adds a run effect once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using data;

public class MapPlayer : MapCharactorBase 
{
	private PlayerBaseInfo 			playerBaseInfo;
	private RoleBase				roleConfig;

    private float                   nowClipLength;
    private float					ildeOrRandomElapse;
	private Transform 				charAnchor;
	
    private string                  idleAnimName = Consts.AnimName_09DaiJi;
    private string                  runAnimName = Consts.AnimName_02PaoBu;
    private string[]                randomAnimName = new string[]{Consts.AnimName_10DaiJi, Consts.AnimName_11DaiJi};
	private Dictionary<string,int> 	animFrameRate = new Dictionary<string,int>();
	private string 					playerAnimPref = String.Empty;
	private EMapCharAnim 			lastAnim;
	private BoneAnimationElvato2	charAnim;
	private int						IDLE_ANIM_RUN_TIMES = 3;
    /// <summary>
    /// Filled in Init from the VIP speed-control level; compared with vip_level both for move speed
    /// and for the run effect.
    /// </summary>
    private uint                    addSpeedLevel;

    protected SpriteLink spriteLink;
	
    /// <summary>
    /// Created on the first qualifying Walk update and kept afterwards, since it is only created
    /// while null.
    /// </summary>
    private GameObject runEffect;
	
	public uint RoleId
	{
		get { return playerBaseInfo==null ? 0 : playerBaseInfo.baseInfo.role_id; }
	}
    
    public override void OnAwake()
    {
        type = EMapCharType.OtherPlayer;
    }
    
	public override void Init (object param)
	{
		playerBaseInfo = param as PlayerBaseInfo;
		roleConfig = ConfigInstance.Instance().GetRole (  ConfigInstance.Instance().GetRoleImageId((uint)playerBaseInfo.baseInfo.job, (uint)playerBaseInfo.baseInfo.gender, (uint)playerBaseInfo.baseInfo.level)) ;
		if (roleConfig == null)
		{
			Debug.LogError("Roleconfig not got! roleId: " + playerBaseInfo.baseInfo.role_id);
			// Returning here leaves spriteLink and charAnim unset, so the rest of the setup is
			// skipped and PlayAnim only logs.
			return;
		}

        gameObject.name = Utility.GetStringFromUnicode(playerBaseInfo.baseInfo.nick);
		spriteLink = gameObject.GetComponent<SpriteLink>();
		
		UILabel titleLabel = spriteLink.GetSpriteText("playerTitle");
		// Title id 0, or an id with no template, clears the label; a known id shows its name in
		// magenta.
		if (playerBaseInfo.baseInfo.title_id == 0)
		{
			titleLabel.text = String.Empty;
		}
		else
		{
			TitleConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Title) as TitleConfig;
			TitleTemplate empty = config.GetTitleById(playerBaseInfo.baseInfo.title_id);
			if (empty != null)
			{
				titleLabel.color = Color.magenta;
				LanguageManager.Instance.SetSpriteTextWithStringId(titleLabel, empty.nameStrId);
			}
			else
			{
				titleLabel.text = String.Empty;
			}
		}
		
        // 初始化动画
        this.charAnchor = spriteLink.GetTransform("charAnchor");
		
        GameObject go = null;
		// The id is the decimal text of m_Job followed by that of m_Gender: numeric job 3 and
		// gender 1 give the text "31" and the id 31.
		FightAnimaBase fightAnimConfig = ConfigInstance.Instance().GetFightAnimaById(uint.Parse(roleConfig.m_Job.ToString() + roleConfig.m_Gender.ToString()));
		go = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(fightAnimConfig.m_PrefabPath);
        charAnim = go.GetComponent<BoneAnimationElvato2>();
        this.charAnchor = spriteLink.GetTransform("charAnchor");
        // AddGO2Parent's return value replaces go and is the object scaled in the gm_type 100 case
        // below.
        go = NGUITools.AddGO2Parent(this.charAnchor.gameObject,go);
			
			

        
        UILabel nameLabel = spriteLink.GetSpriteText("playerName");

        ConfigInstance.Instance().GetOpenFuncVIPLevel(EVIPControlType.EVCT_SPEED, ref addSpeedLevel);
        if (playerBaseInfo.baseInfo.vip_level > 0)
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("viplv"), "" + playerBaseInfo.baseInfo.vip_level);
            // At or above addSpeedLevel, nowMoveSpeed is set to 16; below it the speed is left
            // untouched.
            if (playerBaseInfo.baseInfo.vip_level >= addSpeedLevel)
            {
                nowMoveSpeed = 16;
            }
        }
        else
        {
            // Level 0 clears and hides the badge; a positive level only sets its text here.
            spriteLink.GetSpriteText("viplv").text = String.Empty;
            spriteLink.GetPackedSprite("viplv").gameObject.SetActive(false);
        }
        
        
        if (playerBaseInfo.baseInfo.gm_type != 100)
        {
            LanguageManager.Instance.SetSpriteText(nameLabel, Utility.GetStringFromUnicode(playerBaseInfo.baseInfo.nick));
        }
        else
        {
            // For the player's own role, a nonempty stored nowServerName overwrites the title set
            // above.
            if ((playerBaseInfo.baseInfo.role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId))
					&& !(String.IsNullOrEmpty(PlayerPrefs.GetString("nowServerName"))))
            {
                titleLabel.text = "" + PlayerPrefs.GetString("nowServerName");
            }
            go.transform.localScale = new Vector3(1.2f, 1.2f,1.0f);
            LanguageManager.Instance.SetSpriteText(nameLabel, "(GM)" + Utility.GetStringFromUnicode(playerBaseInfo.baseInfo.nick));
            GameObject effect = ResourceLoader.GetPrefab(Consts.SkillPrefabPath + Consts.RS_GMAnim);
            NGUITools.AddChild(spriteLink.GetTransform("playerInfo").gameObject, effect);
        }

		// The player's own role gets a zero-size box collider, so it offers no area to hit.
		if (playerBaseInfo.baseInfo.role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.ERIV_RoleId))
		{
			((BoxCollider)collider).size = Vector3.zero;
		}
		
        PlayAnim(EMapCharAnim.Idle);
	}
    
    public override void PlayAnim(EMapCharAnim anim)
    {
		if (charAnim == null)
		{
			Debug.LogError("Char anim is null!");
			return;
		}
		
		string animName = String.Empty;
		if (anim == EMapCharAnim.Idle)
        {
			charAnim.CrossFade(idleAnimName);
			
			AnimationClip clip = charAnim.animation.GetClip(idleAnimName);
			float playSpeed = charAnim.animation[idleAnimName].speed;
            // A 2-second clip at speed 1 gives 6 seconds of idle before the coin flip in OnUpdate.
            nowClipLength = (clip.length/playSpeed) * IDLE_ANIM_RUN_TIMES;
            ildeOrRandomElapse = 0;
        }
        else if (anim == EMapCharAnim.RandomIdle)
        {
			int randomNum = UnityEngine.Random.Range(0, randomAnimName.Length);
			string name = this.randomAnimName[randomNum];
			charAnim.Play(name);
			
			AnimationClip clip = charAnim.animation.GetClip(name);
			float playSpeed = charAnim.animation[name].speed;
            this.nowClipLength = (clip.length/playSpeed);
			this.ildeOrRandomElapse = 0;
        }
        else if (anim == EMapCharAnim.Walk)
        {
            // 只从idle跳过来
			if (lastAnim == EMapCharAnim.Idle || lastAnim == EMapCharAnim.RandomIdle)
			{
				charAnim.Play(runAnimName);
			}
        }
		lastAnim = anim;
    }
    
    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        
        if (lastAnim == EMapCharAnim.Idle)
        {
            ildeOrRandomElapse += delta; 
            if ( ildeOrRandomElapse >= nowClipLength )
            {
                // Range(0, 2) returns 0 or 1: 0 waits another idle span, and 1 plays a random idle
                // clip.
                int seed = UnityEngine.Random.Range(0,2);
                if (seed == 0)
                {
                    ildeOrRandomElapse = 0;
                    return ;
                }
                else
                {
                    PlayAnim(EMapCharAnim.RandomIdle);
                }
            }
        }
        else if (lastAnim == EMapCharAnim.RandomIdle)
        {
            ildeOrRandomElapse += delta; 
            if ( ildeOrRandomElapse >= nowClipLength )
            {
                PlayAnim(EMapCharAnim.Idle);
            }
        }
        else if (lastAnim == EMapCharAnim.Walk)
        {
            // The effect is never removed here, so it stays attached after walking stops.
            if (playerBaseInfo.baseInfo.vip_level >= addSpeedLevel && runEffect == null)
            {
                runEffect = NGUITools.AddChild(charAnchor.gameObject, ResourceLoader.GetPrefab(Consts.SkillPrefabPath + Consts.RS_HuiChen));
                runEffect.transform.localScale = new Vector3(-1, 1, 1);
            }
        }
    }
    
    public override void AdjustDir(bool right)
    {
        if (charAnchor == null)
        {
            return;
        }
        // right gives 0 degrees of yaw and left gives 180; before Init sets charAnchor this does
        // nothing.
        charAnchor.transform.localEulerAngles = new Vector3(0, right ? 0 : 180, 0);
    }
}
