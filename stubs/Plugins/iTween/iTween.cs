// Stand-in for the iTween script: one running tween of its object, by Time.deltaTime, with its start and completion callbacks; it removes itself at the end.
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// The values it runs with: "time" (seconds, 1 when not given), "delay", "position"/"scale"/"rotation" to reach
	/// ("islocal" for the local position), "onstart"/"oncomplete" method names with their "...target" and "...params".
	/// </summary>
	internal Dictionary<string, object> args = new Dictionary<string, object>();

	private float mWaited = 0f;
	private float mElapsed = 0f;
	private bool mRunning = false;
	private Vector3 mFromPosition;
	private Vector3 mFromScale;
	private Vector3 mFromRotation;

	void Update()
	{
		float delay = GetFloat("delay", 0f);
		float time = GetFloat("time", 1f);
		float delta = Time.deltaTime;

		if (!mRunning)
		{
			mWaited += delta;
			if (mWaited < delay)
				return;
			delta = mWaited - delay;
			mRunning = true;
			mFromPosition = IsLocal() ? transform.localPosition : transform.position;
			mFromScale = transform.localScale;
			mFromRotation = transform.localEulerAngles;
			Callback("onstart");
		}

		mElapsed += delta;
		float t = time > 0f ? mElapsed / time : 1f;
		if (t > 1f)
			t = 1f;
		Apply(t);

		if (t >= 1f)
		{
			Callback("oncomplete");
			Destroy(this);
			enabled = false;
		}
	}

	private void Apply(float t)
	{
		object value;
		if (args.TryGetValue("position", out value) && value is Vector3)
		{
			Vector3 pos = Lerp(mFromPosition, (Vector3)value, t);
			if (IsLocal())
				transform.localPosition = pos;
			else
				transform.position = pos;
		}
		if (args.TryGetValue("scale", out value) && value is Vector3)
			transform.localScale = Lerp(mFromScale, (Vector3)value, t);
		if (args.TryGetValue("rotation", out value) && value is Vector3)
			transform.localEulerAngles = Lerp(mFromRotation, (Vector3)value, t);
	}

	private static Vector3 Lerp(Vector3 a, Vector3 b, float t)
	{
		return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}

	private bool IsLocal()
	{
		object value;
		return args.TryGetValue("islocal", out value) && value is bool && (bool)value;
	}

	private float GetFloat(string key, float defaultValue)
	{
		object value;
		if (!args.TryGetValue(key, out value) || value == null)
			return defaultValue;
		return System.Convert.ToSingle(value);
	}

	/// <summary>
	/// Sends the method named under key to key+"target" (this object when not given) with key+"params".
	/// </summary>
	private void Callback(string key)
	{
		object function;
		if (!args.TryGetValue(key, out function) || !(function is string) || string.IsNullOrEmpty((string)function))
			return;
		object target;
		GameObject receiver = args.TryGetValue(key + "target", out target) && target is GameObject ? (GameObject)target : gameObject;
		object parameters;
		args.TryGetValue(key + "params", out parameters);
		if (receiver != null)
			receiver.SendMessage((string)function, parameters, SendMessageOptions.DontRequireReceiver);
	}
}
