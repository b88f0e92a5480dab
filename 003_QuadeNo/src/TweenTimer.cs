/*
 * Counts elapsed time from a reset and sends callWhenFinished to eventReceiver via SendMessage,
 * passing itself. With no multiDurations it fires once, when duration is reached, and then
 * disables itself. Otherwise it fires once for each entry of a sorted copy of multiDurations as
 * the elapsed time passes it, and stops once every entry has been used. GetEvent finds a timer by
 * tweenName.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class TweenTimer : MonoBehaviour {
	private bool isFinished;

	private bool useMultiDurations;
	/// <summary>
	/// 多步时长
	/// 每步看做一个完整的计时动作
	/// 每步到达后，向 eventReceiver 发送 callWhenFinished 消息
	/// </summary>
	public float[] multiDurations;

	/// <summary>
	/// 总时长
	/// </summary>
	public float duration = 1f;
	/// <summary>
	/// 总时长达到后，回调绑定的事件
	/// </summary>
	[HideInInspector]
	public GameObject eventReceiver;
	[HideInInspector]
	public string callWhenFinished;
	[HideInInspector]
	public GameObject startEventReceiver;
	
	[HideInInspector]
	public string callWhenStarted;

	private float deltaTime;

	/// <summary>
	/// 计时器名称，可以现通过名称，找到对应的计数器，然后动态修改其配置属性，慎用
	/// </summary>
	public string tweenName = string.Empty;

	private List<float> _durations;
	
	// Use this for initialization
	void Start () {
		ReSetToBegin ();
	}

	int SortDurations(float a, float b) {
		// Scaling by 10000 before the int cast sorts in ascending order; gaps under 0.0001 cast to
		// 0 and count as equal.
		return (int)((a - b) * 10000);
	}

	public void ReSetToBegin() {
		isFinished = false;
		deltaTime = 0f;

		if (multiDurations != null && multiDurations.Length > 0) {
			useMultiDurations = true;
			// Works on a copy, so removing steps leaves the inspector array intact.
			_durations = new List<float> (multiDurations);
			_durations.Sort(SortDurations);
		}
	}


	//慎用的方法
	public static TweenTimer GetEvent(GameObject obj, string name){
		TweenTimer[] _timers = obj.GetComponents<TweenTimer> ();

		if (_timers.Length > 0) {
			// Returns the first timer whose tweenName matches, or null.
			TweenTimer timer = _timers.FirstOrDefault(tween => tween.tweenName == name);
			if(timer != null)
				return timer;
		}

		return null;
	}
	
	// Update is called once per frame
	void Update () {
		if (isFinished)
			return;

		deltaTime += RealTime.deltaTime;

		if (!useMultiDurations) {
			if (deltaTime >= duration) {
				isFinished = true;
				enabled = false;
				
				if (eventReceiver != null && !string.IsNullOrEmpty (callWhenFinished)){
					eventReceiver.SendMessage (callWhenFinished, this, SendMessageOptions.DontRequireReceiver);	
				}
			}
		} else {
			// Finishing happens one frame after the last step has fired.
			if (_durations.Count == 0) {
				isFinished = true;
				enabled = false;
				return;
			}

			// Steps are measured from the reset, not from the previous step: {1,3} fires at 1s and
			// then at 3s. At most one step fires per frame.
			if(deltaTime >= _durations[0]){
				_durations.RemoveAt(0);
				if (eventReceiver != null && !string.IsNullOrEmpty (callWhenFinished)){
					eventReceiver.SendMessage (callWhenFinished, this, SendMessageOptions.DontRequireReceiver);	
				}
			}
		}
	}
}
