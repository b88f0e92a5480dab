// Stand-in for NGUI 3's UIToggle as this project changed it: toggle groups, onChange with the new bool, UIToggle.current while callbacks run, data payload, eventReceiver/functionName messages and fresh group ids.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	/// <summary>
	/// Every toggle alive; a group's members are found here.
	/// </summary>
	private static readonly List<UIToggle> list = new List<UIToggle>();

	private static int mLastToggleGroup = 0;

	/// <summary>
	/// The toggle whose callbacks are running.
	/// </summary>
	public static UIToggle current;

	/// <summary>
	/// Hands out a toggle group id that no caller got before.
	/// </summary>
	public static int NowToggleGroup { get { return ++mLastToggleGroup; } }

	/// <summary>
	/// Toggles of the same non-zero group are exclusive: one checked at most.
	/// </summary>
	public int group = 0;

	public bool startsActive = false;

	public List<EventDelegate> onChange = new List<EventDelegate>();

	public object data;

	public GameObject eventReceiver;
	public string functionName;

	private bool mIsActive;
	private bool mStarted;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			// Before Start the value is what the toggle starts with.
			if (!mStarted)
				startsActive = value;
			else
				Set(value);
		}
	}

	public bool isChecked
	{
		get { return value; }
		set { this.value = value; }
	}

	void Awake()
	{
		list.Add(this);
	}

	void OnDestroy()
	{
		list.Remove(this);
	}

	void Start()
	{
		mStarted = true;
		mIsActive = false;
		Set(startsActive);
	}

	void OnClick()
	{
		if (!enabled)
			return;
		Collider col = collider;
		if (col != null && !col.enabled)
			return;
		// A checked toggle of a group stays checked when clicked again.
		if (group != 0 && mIsActive)
			return;
		value = !value;
	}

	private void Set(bool state)
	{
		if (mIsActive == state)
			return;

		if (state && group != 0)
		{
			UIToggle[] all = list.ToArray();
			for (int i = 0; i < all.Length; ++i)
			{
				UIToggle other = all[i];
				if (other == this || other == null || other.group != group)
					continue;
				// one not started yet starts unchecked
				if (!other.mStarted)
					other.startsActive = false;
				else if (other.mIsActive)
					other.Set(false);
			}
		}

		mIsActive = state;

		UIToggle previous = current;
		current = this;
		EventDelegate.Execute(onChange, state);
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
		current = previous;
	}
}
