// Stand-in for NGUI 3's UIInput: holds the typed text, calls onChange with the new text and onSubmit on submit.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	/// <summary>
	/// Longest text taken, in characters; 0 for no limit.
	/// </summary>
	public int characterLimit = 0;

	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	private string mValue = string.Empty;

	public string value
	{
		get { return mValue; }
		set
		{
			string text = value ?? string.Empty;
			if (characterLimit > 0 && text.Length > characterLimit)
				text = text.Substring(0, characterLimit);
			if (mValue == text)
				return;
			mValue = text;
			EventDelegate.Execute(onChange, mValue);
		}
	}

	public string text
	{
		get { return value; }
		set { this.value = value; }
	}

	/// <summary>
	/// The player pressed Enter: the listeners get the text.
	/// </summary>
	void OnSubmit()
	{
		EventDelegate.Execute(onSubmit, mValue);
	}
}
