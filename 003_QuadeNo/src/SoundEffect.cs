/*
 * Plays a clip, either on its own after a delay or tied to a named animation. In Direct mode,
 * Update records the start time on its first frame, creates a playing AudioSource once the delay
 * has passed, and then disables itself. In Anim mode, Start copies the sound settings onto a new
 * SoundEffect on the animated object and hooks that object's named tween so that it calls
 * StartResponse or EndResponse. Every playback goes through CreateAttachSound, which checks the
 * global sound switch first.
 */
using UnityEngine;

public class SoundEffect : MonoBehaviour
{
	//音效播放控制类型
	public PlaySoundControlType controlType;
	//动画关联物对应状态
	public ItemState itemState;
	//动画关联物中动画名
	public string itweenName;
	//动画关联物
	public GameObject moveGameObject;
	
	//声音播放延迟时间
	public float m_fDelayTime;
	//播放的音频
	public AudioClip m_AudioClip;
	//音频播放音量
	public float m_fVolume = 1.0f;
	//音量改变量
	public float m_fPitch = 1.0f;
	//是否循环播放
	public bool m_bLoop;
	
	/// <summary>
	/// Runtime state set only by Update and CreateAttachSound, and not meant for the inspector.
	/// </summary>
	protected AudioSource m_AudioSource;
	protected float m_fStartTime;
	protected bool m_bStartAttach;
	
	public void Start() 
	{
		// Only Anim mode needs wiring here; Direct mode is handled entirely in Update.
		if(controlType == PlaySoundControlType.Anim)
		{
                       if (moveGameObject != null) {
                               // In Anim mode a second SoundEffect with the clip, volume, pitch and loop set is added
                               // to the animated object; its moveGameObject is null, so its
                               // StartResponse and EndResponse create the sound there.
                               SoundEffect se = moveGameObject.AddComponent<SoundEffect>();
                               se.m_AudioClip = m_AudioClip;
                               se.m_fVolume = m_fVolume;
                               se.m_fPitch = m_fPitch;
                               se.m_bLoop = m_bLoop;
	                       // The named tween is searched as an iTweenEvent first, then a
	                       // UITweener, then a TweenTimer. The first match is hooked, and if none
	                       // matches the copy never plays.
	                       iTweenEvent te = iTweenEvent.GetEvent(moveGameObject, itweenName);
	                       if (null != te) {
		                       if (itemState == ItemState.Start) {
			                       te.Values.Add("onstart","StartResponse");
			                       te.Values.Add("onstarttarget",moveGameObject);
		                       } else if (itemState == ItemState.End) {
			                       te.Values.Add("oncomplete","EndResponse");
			                       te.Values.Add("oncompletetarget",moveGameObject);
		                       }
	                       } else {
		                       UITweener ue = UITweener.GetEvent(moveGameObject, itweenName);
		                       if (null != ue) {
			                       if (itemState == ItemState.Start) {
				                       ue.startEventReceiver = moveGameObject;
				                       ue.callWhenStarted = "StartResponse";
			                       } else if (itemState == ItemState.End) {
				                       ue.eventReceiver = moveGameObject;
				                       ue.callWhenFinished = "EndResponse";
			                       }
		                       } else {
			                       TweenTimer tt = TweenTimer.GetEvent(moveGameObject, itweenName);
			                       if (null != tt) {
				                       if (itemState == ItemState.Start) {
					                       tt.startEventReceiver = moveGameObject;
					                       tt.callWhenStarted = "StartResponse";
				                       } else if (itemState == ItemState.End) {
					                       tt.eventReceiver = moveGameObject;
					                       tt.callWhenFinished = "EndResponse";
				                       }
			                       }
		                       }
	                       }
                       }
		}
	}
	
	//动画开始时调用播放
	public void StartResponse()
	{
		if(moveGameObject == null)
		{
			CreateAttachSound();
		}
	}
	
	//动画结束时调用播放
	public void EndResponse()
		{
				if(moveGameObject == null)
				{
					        CreateAttachSound();
					}
		}
	
	//更新音频状态
	void Update() 
	{
		// With no clip there is nothing to play in either mode, so per-frame work stops for good.
		if(m_AudioClip == null)
		{
			this.enabled = false;
			return;
		}
		if(controlType == PlaySoundControlType.Direct)
		{
			// The start time is taken on the first enabled frame rather than at Start, using
			// RealTime so the delay is measured in real time.
			if(!m_bStartAttach)
			{
				m_fStartTime = RealTime.time;
				m_bStartAttach = true;
			}
			// Example: a first frame at 10.0 with a 2-second delay plays on the first frame at
			// 12.0 or later. A delay of 0 plays on the first frame.
			if(m_fStartTime + m_fDelayTime <= RealTime.time)
			{
					
				CreateAttachSound();
				this.enabled = false;
			}
		}
	}

	//创建播放组件
	private void CreateAttachSound()
	{
        // With sound off nothing is created, so the call does nothing.
        if (!SystemConfigSave.Instance().IsSoundOn)
            return;
		// Each call adds another AudioSource, so repeated tween callbacks give several sources on
		// one object.
		m_AudioSource = this.gameObject.AddComponent<AudioSource>();
		m_AudioSource.clip = m_AudioClip;
		// The effect volume scales the clip volume, for example 0.8 × 0.5 gives 0.5 × 0.8 = 0.4.
		// Without a SoundManager, the clip volume is used as is.
		if(SoundManager.Instance() != null)
			m_AudioSource.volume = m_fVolume * SoundManager.Instance().EffectVolume;
		else
				m_AudioSource.volume = m_fVolume;
		m_AudioSource.pitch = m_fPitch;
		m_AudioSource.loop = m_bLoop;
		m_AudioSource.Play();
	}
}
