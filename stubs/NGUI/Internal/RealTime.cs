// Stand-in for NGUI 3's RealTime: time and frame time that Time.timeScale does not slow down.
using UnityEngine;

public class RealTime : MonoBehaviour
{
	private static RealTime mInst;

	private float mRealTime = 0f;
	private float mRealDelta = 0f;

	/// <summary>
	/// Seconds since the clock started, not scaled.
	/// </summary>
	public static float time
	{
		get
		{
			Spawn();
			return mInst.mRealTime;
		}
	}

	/// <summary>
	/// Seconds of the last frame, not scaled.
	/// </summary>
	public static float deltaTime
	{
		get
		{
			Spawn();
			return mInst.mRealDelta;
		}
	}

	private static void Spawn()
	{
		if (mInst != null)
			return;
		GameObject go = new GameObject("_RealTime");
		DontDestroyOnLoad(go);
		mInst = go.AddComponent<RealTime>();
		mInst.mRealTime = Time.realtimeSinceStartup;
	}

	void Update()
	{
		float now = Time.realtimeSinceStartup;
		mRealDelta = now - mRealTime;
		if (mRealDelta < 0f)
			mRealDelta = 0f;
		mRealTime = now;
	}
}
