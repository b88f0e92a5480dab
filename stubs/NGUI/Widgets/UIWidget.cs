// Stand-in for NGUI 3's UIWidget: holds colour, size, depth and pivot; no rendering.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot
	{
		Center,
		TopLeft,
		Bottom,
	}

	protected bool mChanged = true;

	private Color mColor = Color.white;
	private Pivot mPivot = Pivot.Center;
	private int mWidth = 100;
	private int mHeight = 100;
	private int mDepth = 0;
	private Material mMat;

	public Color color
	{
		get { return mColor; }
		set { mColor = value; mChanged = true; }
	}

	public override float alpha
	{
		get { return mColor.a; }
		set { mColor.a = value; mChanged = true; }
	}

	public Pivot pivot
	{
		get { return mPivot; }
		set { mPivot = value; mChanged = true; }
	}

	public int width
	{
		get { return mWidth; }
		set { mWidth = value; mChanged = true; }
	}

	public int height
	{
		get { return mHeight; }
		set { mHeight = value; mChanged = true; }
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; mChanged = true; }
	}

	public virtual Material material
	{
		get { return mMat; }
		set { mMat = value; mChanged = true; }
	}

	/// <summary>
	/// Visible while enabled, on an active object and not fully transparent.
	/// </summary>
	public bool isVisible { get { return enabled && gameObject.activeInHierarchy && mColor.a > 0.001f; } }

	/// <summary>
	/// Offset of the pivot inside the widget: (0,0) is the bottom-left corner, (1,1) the top-right.
	/// </summary>
	private Vector2 pivotOffset
	{
		get
		{
			switch (mPivot)
			{
				case Pivot.TopLeft: return new Vector2(0f, 1f);
				case Pivot.Bottom: return new Vector2(0.5f, 0f);
				default: return new Vector2(0.5f, 0.5f);
			}
		}
	}

	/// <summary>
	/// The widget's rectangle in its own space: left, bottom, right, top.
	/// </summary>
	public virtual Vector4 drawingDimensions
	{
		get
		{
			Vector2 offset = pivotOffset;
			float x0 = -offset.x * mWidth;
			float y0 = -offset.y * mHeight;
			return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
		}
	}

	public virtual Vector4 border { get { return Vector4.zero; } }

	/// <summary>
	/// Snaps the local position to whole pixels.
	/// </summary>
	public virtual void MakePixelPerfect()
	{
		Vector3 pos = cachedTransform.localPosition;
		cachedTransform.localPosition = new Vector3(Mathf.RoundToInt(pos.x), Mathf.RoundToInt(pos.y), Mathf.RoundToInt(pos.z));
	}

	/// <summary>
	/// Fills the geometry buffers; a plain widget draws nothing.
	/// </summary>
	public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
	{
	}
}
