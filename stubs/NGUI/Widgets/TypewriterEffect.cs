// Stand-in for NGUI 3's TypewriterEffect: shows its label's text a few characters at a time.
using UnityEngine;

public class TypewriterEffect : MonoBehaviour
{
	public int charsPerSecond = 40;

	private UILabel mLabel;
	private string mFullText;
	private int mOffset = 0;
	private float mDelta = 0f;

	void Update()
	{
		if (mLabel == null)
		{
			mLabel = GetComponent<UILabel>();
			if (mLabel == null)
			{
				enabled = false;
				return;
			}
			mFullText = mLabel.text;
			mLabel.text = string.Empty;
		}

		if (charsPerSecond <= 0)
			charsPerSecond = 1;
		mDelta += Time.deltaTime * charsPerSecond;
		int add = (int)mDelta;
		mDelta -= add;
		mOffset += add;
		if (mOffset >= mFullText.Length)
		{
			mLabel.text = mFullText;
			enabled = false;
			return;
		}
		mLabel.text = mFullText.Substring(0, mOffset);
	}
}
