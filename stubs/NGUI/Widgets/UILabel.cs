// Stand-in for NGUI 3's UILabel: holds its text, font size and gradient colours.
using UnityEngine;

public class UILabel : UIWidget
{
	private string mText = string.Empty;
	private int mFontSize = 16;
	private Color mGradientTop = Color.white;
	private Color mGradientBottom = new Color(0.7f, 0.7f, 0.7f);

	public string text
	{
		get { return mText; }
		// Marks the label changed even when the text is unchanged, unlike NGUI, which returns
		// early then.
		set { mText = value ?? string.Empty; mChanged = true; }
	}

	public int fontSize
	{
		get { return mFontSize; }
		set { mFontSize = value; mChanged = true; }
	}

	public Color gradientTop
	{
		get { return mGradientTop; }
		set { mGradientTop = value; mChanged = true; }
	}

	public Color gradientBottom
	{
		get { return mGradientBottom; }
		set { mGradientBottom = value; mChanged = true; }
	}
}
