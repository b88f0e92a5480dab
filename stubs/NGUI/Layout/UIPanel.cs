// Stand-in for NGUI 3's UIPanel: holds the clip region (centre and size) and the clip offset that scrolling moves.
using UnityEngine;

public class UIPanel : UIRect
{
	private float mAlpha = 1f;
	private Vector4 mClipRegion = new Vector4(0f, 0f, 300f, 200f);
	private Vector2 mClipOffset = Vector2.zero;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = value; }
	}

	/// <summary>
	/// Clip centre (x, y) and size (z, w), before the clip offset.
	/// </summary>
	public Vector4 baseClipRegion
	{
		get { return mClipRegion; }
		set { mClipRegion = value; }
	}

	/// <summary>
	/// How far scrolling has moved the clip area from the base region.
	/// </summary>
	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set { mClipOffset = value; }
	}

	/// <summary>
	/// The clip area in use: the base region moved by the clip offset.
	/// </summary>
	public Vector4 clipRange
	{
		get { return new Vector4(mClipRegion.x + mClipOffset.x, mClipRegion.y + mClipOffset.y, mClipRegion.z, mClipRegion.w); }
	}
}
