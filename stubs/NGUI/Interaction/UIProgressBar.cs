// Stand-in for NGUI 3's UIProgressBar: a value from 0 to 1 that calls onChange with the new value.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();

	private float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float val = value < 0f ? 0f : (value > 1f ? 1f : value);
			if (mValue == val)
				return;
			mValue = val;
			EventDelegate.Execute(onChange, mValue);
		}
	}
}
