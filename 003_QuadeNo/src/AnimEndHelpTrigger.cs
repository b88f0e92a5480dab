/*
 * Connects the end of a named animation on actionGO to HelpManager. Awake looks on actionGO for an
 * iTweenEvent, then a UITweener, then a TweenTimer, each by actionName, and points the first one
 * found at OnAnimEnd on this object. When that animation finishes, OnAnimEnd reports an
 * animation-end condition, but only while HelpManager exists and reports being in help.
 */
using UnityEngine;
/// <summary>
/// Help类: 需要检测动画是否播放完毕
/// 挂载到任意物体上,关联actionGO上的iTweenEvent,判断该autionGO的动画是否播放完毕
/// </summary>
public class AnimEndHelpTrigger : MonoBehaviour {

    /// <summary>
    /// 播放动画的游戏物体
    /// </summary>
    public GameObject actionGO;
    /// <summary>
    /// iTweenEvent动画名称
    /// </summary>
    public string actionName;
	// Use this for initialization
	void Awake () {
       
        // Without actionGO no callback is registered, so OnAnimEnd is never reached through an
        // animation.
        if (null == actionGO)
        {
            return;
        }

        iTweenEvent e = iTweenEvent.GetEvent(actionGO, actionName);
        if (null != e)
        {
            // iTweenEvent takes the callback as option entries: the method name plus the object
            // that receives it.
            e.Values.Add("oncomplete", "OnAnimEnd");
            e.Values.Add("oncompletetarget",gameObject);
        }
        else 
        {
            //20335 Animation获取不到动画结束时间
            UITweener tween = UITweener.GetEvent(actionGO,actionName); 
            if (null != tween)
            {
                tween.eventReceiver = gameObject; 
					tween.callWhenFinished = "OnAnimEnd";
           
            }
            else
            {
                TweenTimer tweenTimer = TweenTimer.GetEvent(actionGO, actionName);
                if (null != tweenTimer)
                {
                    tweenTimer.eventReceiver = gameObject;
                    tweenTimer.callWhenFinished = "OnAnimEnd";
                }
                else
                {
                    // Nothing is registered when none of the three animation kinds matches
                    // actionName.
                    Debug.LogError(gameObject.name + ". No iTweenEvent set to this gameobject: " + actionGO);
                }
            }
        }
	}

    public void OnAnimEnd()
    {
        // The same condition object is passed first to OnFinishStepTrigger and then to
        // OnStepTrigger.
        if (null != HelpManager.Instance() && HelpManager.Instance().IsInHelp())
        {
            Debug.Log("Anim end trigger!" + gameObject);
            HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
            cond.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;
            HelpManager.Instance().OnFinishStepTrigger(cond);

            HelpManager.Instance().OnStepTrigger(cond);
        }
    }
	
	
}
