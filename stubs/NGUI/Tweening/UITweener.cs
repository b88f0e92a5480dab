// Stand-in for NGUI 3's UITweener as this project changed it (GetEvent by name, data, start callback): runs from 0 to 1 over duration by Time.deltaTime in Update, then sends callWhenFinished to eventReceiver with itself.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseIn,
		BounceIn,
		BounceOut,
	}

	public enum Style
	{
		Once,
		PingPong,
	}

	public Method method = Method.Linear;
	public Style style = Style.Once;

	/// <summary>
	/// When set, shapes the eased factor (0 to 1 in, value out).
	/// </summary>
	public AnimationCurve animationCurve;

	public float delay = 0f;
	public float duration = 1f;

	/// <summary>
	/// Name that GetEvent finds the tween by.
	/// </summary>
	public string tweenName = string.Empty;

	public GameObject eventReceiver;
	public string callWhenFinished;
	public GameObject startEventReceiver;
	public string callWhenStarted;

	public object data;

	private bool mStarted = false;
	private bool mStartSent = false;
	private float mWaited = 0f;
	private float mFactor = 0f;
	private float mDirection = 1f;

	/// <summary>
	/// The tween of go named name, or null.
	/// </summary>
	public static UITweener GetEvent(GameObject go, string name)
	{
		UITweener[] tweens = go.GetComponents<UITweener>();
		for (int i = 0; i < tweens.Length; ++i)
		{
			if (tweens[i].tweenName == name)
				return tweens[i];
		}
		return null;
	}

	/// <summary>
	/// Gets or adds the T of go and starts it from the beginning over duration.
	/// </summary>
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null)
			comp = go.AddComponent<T>();
		comp.mStarted = false;
		comp.mStartSent = false;
		comp.mWaited = 0f;
		comp.mFactor = 0f;
		comp.mDirection = 1f;
		comp.duration = duration;
		comp.style = Style.Once;
		comp.eventReceiver = null;
		comp.callWhenFinished = null;
		comp.enabled = true;
		return comp;
	}

	/// <summary>
	/// Plays forward (or backward) from where the tween is.
	/// </summary>
	public void Play(bool forward)
	{
		mDirection = forward ? 1f : -1f;
		enabled = true;
	}

	public void Play()
	{
		Play(true);
	}

	/// <summary>
	/// Back to the start of the direction it plays in, delay included.
	/// </summary>
	public void ResetToBeginning()
	{
		mStarted = false;
		mStartSent = false;
		mWaited = 0f;
		mFactor = mDirection < 0f ? 1f : 0f;
		Sample(mFactor, false);
	}

	void Update()
	{
		float delta = Time.deltaTime;

		if (!mStarted)
		{
			mStarted = true;
			mWaited = 0f;
		}
		if (mWaited < delay)
		{
			mWaited += delta;
			if (mWaited < delay)
				return;
			delta = mWaited - delay;
		}

		if (!mStartSent)
		{
			mStartSent = true;
			if (startEventReceiver != null && !string.IsNullOrEmpty(callWhenStarted))
				startEventReceiver.SendMessage(callWhenStarted, this, SendMessageOptions.DontRequireReceiver);
		}

		float step = duration > 0f ? delta / duration : 1f;
		mFactor += step * mDirection;

		bool finished = false;
		if (style == Style.PingPong)
		{
			if (mFactor > 1f)
			{
				mFactor = 1f - (mFactor - 1f);
				mDirection = -mDirection;
			}
			else if (mFactor < 0f)
			{
				mFactor = -mFactor;
				mDirection = -mDirection;
			}
		}
		else if (mFactor >= 1f || mFactor <= 0f)
		{
			mFactor = mFactor >= 1f ? 1f : 0f;
			finished = true;
		}

		Sample(mFactor, finished);

		if (finished)
		{
			enabled = false;
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Applies the eased value of factor (0 to 1).
	/// </summary>
	private void Sample(float factor, bool isFinished)
	{
		float val = factor < 0f ? 0f : (factor > 1f ? 1f : factor);

		switch (method)
		{
			case Method.EaseIn:
				val = 1f - (float)Math.Sin(0.5f * Math.PI * (1f - val));
				break;
			case Method.BounceIn:
				val = 1f - Bounce(1f - val);
				break;
			case Method.BounceOut:
				val = Bounce(val);
				break;
		}

		if (animationCurve != null)
			val = animationCurve.Evaluate(val);

		OnUpdate(val, isFinished);
	}

	/// <summary>
	/// A ball dropped from 1 that lands at 1 after three shrinking bounces (0 at the start, 1 at the end).
	/// </summary>
	private static float Bounce(float val)
	{
		if (val < 1f / 2.75f)
			return 7.5625f * val * val;
		if (val < 2f / 2.75f)
		{
			val -= 1.5f / 2.75f;
			return 7.5625f * val * val + 0.75f;
		}
		if (val < 2.5f / 2.75f)
		{
			val -= 2.25f / 2.75f;
			return 7.5625f * val * val + 0.9375f;
		}
		val -= 2.625f / 2.75f;
		return 7.5625f * val * val + 0.984375f;
	}

	protected abstract void OnUpdate(float factor, bool isFinished);
}
