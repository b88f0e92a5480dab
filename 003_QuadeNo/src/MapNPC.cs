/*
 * Builds an NPC on the map from the NPCTemplate given to Init and keeps it cycling through idle
 * animations. Init names the object and its label, creates the bone animation under the character
 * anchor, and mirrors it when the template's flip is set. It shows the icon only if the template's
 * openPanelId resolves to a panel template. PlayAnim and OnUpdate share lastAnim, nowClipLength
 * and ildeOrRandomElapse. Idle waits three idle loops, then a coin flip either waits again or
 * plays one random idle clip, after which Idle resumes.
 */
using System;
using UnityEngine;

public class MapNPC : MapCharactorBase 
{
	private NPCTemplate npcTemplate;
	private SpriteLink spriteLink;
	private BoneAnimationElvato2	 charAnim;
	private Transform 				charAnchor;
	public static Vector3 			ICON_GO_POS = new Vector3(0, 275, 0);
	
	private EMapCharAnim 	lastAnim;
	private float 			nowClipLength;
	private float 			ildeOrRandomElapse;
    private string			idleAnimName = Consts.AnimName_09DaiJi;
    private string[] 		randomAnimName = new string[]{Consts.AnimName_10DaiJi, Consts.AnimName_11DaiJi};
    private int				IDLE_ANIM_RUN_TIMES = 3;
    
    public NPCTemplate GetNPCTemplate()
    {
    	return npcTemplate;
    }

    public override void OnAwake()
    {
    	type = EMapCharType.NPC;
    }
	
    public override void Init(object param)
    {
    	// param must be an NPCTemplate; any other type leaves npcTemplate null.
    	npcTemplate = param as NPCTemplate;
		
        gameObject.name = Utility.GetStringFromUnicode(npcTemplate.showName);
		spriteLink = gameObject.GetComponent<SpriteLink>();
	    UILabel nameLabel = spriteLink.GetSpriteText("npcName");
		LanguageManager.Instance.SetSpriteText(nameLabel,npcTemplate.showName);
		
        charAnchor = spriteLink.GetTransform("charAnchor");
		
        GameObject go = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(npcTemplate.showResourceName);
		
		if (go == null)
		{
			Debug.LogError("Anim not found: " + npcTemplate.showResourceName);
			// Returning here leaves charAnim null and skips the icon setup, so later PlayAnim
			// calls only log.
			return;
		}

		charAnim = go.GetComponent<BoneAnimationElvato2>();
		go = NGUITools.AddGO2Parent(this.charAnchor.gameObject,go);
		
		// flip turns the anchor 180 degrees about Y to mirror the character.
		this.charAnchor.transform.localEulerAngles = new Vector3(0, npcTemplate.flip? 180 : 0, 0);

		UISprite panelIcon = spriteLink.GetPackedSprite("icon");
		Transform iconGO = spriteLink.GetTransform("iconGO");
		
		OpenPanelConfig cfg = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_OpenPanel) as OpenPanelConfig;
		OpenPanelTemplate panelTemp = cfg.GetOpenPanelTempalteById(npcTemplate.openPanelId);
		if (panelTemp == null)
		{
			iconGO.gameObject.SetActive(false);
		}
		else
		{
			iconGO.gameObject.SetActive(true);	
			panelIcon.spriteName = npcTemplate.iconSpriteName;
			panelIcon.MakePixelPerfect();
		}
		
		TweenPosition tp = iconGO.GetComponent<TweenPosition>();
		// Stopping the tween and resetting the position makes every NPC icon start at ICON_GO_POS.
		tp.enabled = false;
		iconGO.localPosition = ICON_GO_POS;
		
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
            // Idle lasts three clip lengths scaled by speed: a 2-second clip at speed 1 gives 6
            // seconds, and at speed 0.5 it gives 12.
            this.nowClipLength = (clip.length/playSpeed) *IDLE_ANIM_RUN_TIMES;
			this.ildeOrRandomElapse = 0;
        }
        else if (anim == EMapCharAnim.RandomIdle)
        {
			// The int overload of Range excludes its upper bound, so this picks index 0 or 1.
			int randomNum = UnityEngine.Random.Range(0, randomAnimName.Length);
			string name = this.randomAnimName[randomNum];
			charAnim.Play(name);

			AnimationClip clip = charAnim.animation.GetClip(name);
			float playSpeed = charAnim.animation[name].speed;
            this.nowClipLength = (clip.length / playSpeed);
			this.ildeOrRandomElapse = 0;
        }
		// Any other anim value plays nothing but still becomes lastAnim, which stops the timing in
		// OnUpdate.
		lastAnim = anim;
    }
    
    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        
        if (this.lastAnim == EMapCharAnim.Idle)
        {
			this.ildeOrRandomElapse += delta; 
            if ( this.ildeOrRandomElapse >= this.nowClipLength )
            {
                // 0 restarts the same idle span; 1 switches to a random clip.
                int seed = UnityEngine.Random.Range(0,2);
                if ( seed == 0)
                {
                    this.ildeOrRandomElapse = 0;
                    return ;
                }
                else
                {
                    PlayAnim(EMapCharAnim.RandomIdle);
                }
            }
        }
        else if (this.lastAnim == EMapCharAnim.RandomIdle)
        {
            this.ildeOrRandomElapse += delta; 
            if ( this.ildeOrRandomElapse >= this.nowClipLength )
            {
                PlayAnim(EMapCharAnim.Idle);
            }
        }
    }
}
