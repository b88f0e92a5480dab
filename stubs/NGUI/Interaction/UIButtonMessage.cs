// Stand-in for NGUI 3's UIButtonMessage as this project changed it: a click sends functionName to the target by name; a long press sends longTimePressFunctionName; data is a payload for the handler.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	/// <summary>
	/// Seconds a press must last to count as a long press.
	/// </summary>
	private const float longPressSeconds = 1f;

	public GameObject target;
	public string functionName;
	public string longTimePressFunctionName;
	public object data;

	private bool mPressed;
	private bool mLongPressSent;
	private float mPressTime;

	/// <summary>
	/// Gives the UIButtonMessage of the object, adding one when it has none.
	/// </summary>
	public static UIButtonMessage AttachUIButtonMessageForGO(GameObject go)
	{
		UIButtonMessage message = go.GetComponent<UIButtonMessage>();
		if (message == null)
			message = go.AddComponent<UIButtonMessage>();
		return message;
	}

	private bool takesTouches
	{
		get
		{
			if (!enabled)
				return false;
			Collider col = collider;
			return col == null || col.enabled;
		}
	}

	void OnPress(bool isPressed)
	{
		if (!takesTouches)
			return;
		mPressed = isPressed;
		if (isPressed)
		{
			mPressTime = 0f;
			mLongPressSent = false;
		}
	}

	void Update()
	{
		if (!mPressed || mLongPressSent || string.IsNullOrEmpty(longTimePressFunctionName))
			return;
		mPressTime += Time.deltaTime;
		if (mPressTime >= longPressSeconds)
		{
			mLongPressSent = true;
			Send(longTimePressFunctionName);
		}
	}

	void OnClick()
	{
		if (!takesTouches)
			return;
		// The release that ends a long press is not also a click.
		if (mLongPressSent)
		{
			mLongPressSent = false;
			return;
		}
		Send(functionName);
	}

	private void Send(string function)
	{
		if (string.IsNullOrEmpty(function))
			return;
		GameObject receiver = target != null ? target : gameObject;
		receiver.SendMessage(function, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
