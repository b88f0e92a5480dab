// Stand-in for the iTweenEvent script (iTween Visual Editor): a named set of iTween values on an object, played on Start or on Play().
using System.Collections.Generic;
using UnityEngine;

public class iTweenEvent : MonoBehaviour
{
	/// <summary>
	/// Name that GetEvent finds the event by.
	/// </summary>
	public string tweenName = string.Empty;

	public bool playAutomatically = true;

	private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();

	/// <summary>
	/// The iTween values ("time", "delay", "position", "oncomplete", "oncompletetarget" ...).
	/// </summary>
	public Dictionary<string, object> Values { get { return mValues; } }

	/// <summary>
	/// The event of obj named name, or null.
	/// </summary>
	public static iTweenEvent GetEvent(GameObject obj, string name)
	{
		iTweenEvent[] events = obj.GetComponents<iTweenEvent>();
		for (int i = 0; i < events.Length; ++i)
		{
			if (events[i].tweenName == name)
				return events[i];
		}
		return null;
	}

	void Start()
	{
		if (playAutomatically)
			Play();
	}

	/// <summary>
	/// Starts an iTween on this object with the values as they are now.
	/// </summary>
	public void Play()
	{
		iTween tween = gameObject.AddComponent<iTween>();
		tween.args = new Dictionary<string, object>(mValues);
	}
}
