// Stand-in for NGUI 3's UIScrollView as this project changed it: moves its content under the panel's clip area, reports the page it shows (onPageChanged).
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement
	{
		Horizontal,
		Vertical,
	}

	public delegate void OnDragFinished();

	public delegate void OnPageChanged(int page);

	public Movement movement = Movement.Horizontal;

	public OnDragFinished onDragFinished;

	/// <summary>
	/// Called with the new page when the view comes to show another page (a page is one clip area long).
	/// </summary>
	public OnPageChanged onPageChanged;

	/// <summary>
	/// Strength of the spring that carries the view to a page.
	/// </summary>
	public float pageMoveSpeed = 8f;

	private int mPage = 0;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	/// <summary>
	/// Back to the start: the top-left of the content.
	/// </summary>
	public void ResetPosition()
	{
		SetDragAmount(0f, 0f, false);
	}

	/// <summary>
	/// To the end of the content: the right end when it scrolls sideways, the bottom otherwise.
	/// </summary>
	public void SetPositionToEnd()
	{
		if (movement == Movement.Horizontal)
			SetDragAmount(1f, 0f, false);
		else
			SetDragAmount(0f, 1f, false);
	}

	/// <summary>
	/// Shows the content at x from left (0) to right (1) and y from top (0) to bottom (1).
	/// Content smaller than the clip area stays at its top-left.
	/// </summary>
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		UIPanel p = panel;
		if (p == null)
			return;

		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
		Vector4 clip = p.baseClipRegion;
		float spanX = b.size.x - clip.z;
		float spanY = b.size.y - clip.w;
		if (spanX < 0f) spanX = 0f;
		if (spanY < 0f) spanY = 0f;

		// The clip area's left and top edges, in the content's space.
		float left = b.min.x + spanX * x;
		float top = b.max.y - spanY * y;
		Vector2 offset = new Vector2(left + clip.z * 0.5f - clip.x, top - clip.w * 0.5f - clip.y);

		MoveClipTo(offset);
	}

	/// <summary>
	/// Moves the content by relative; the clip area moves the other way, so it stays where it is on screen.
	/// </summary>
	public void MoveRelative(Vector3 relative)
	{
		Vector2 old = panel.clipOffset;
		MoveClipTo(new Vector2(old.x - relative.x, old.y - relative.y));
	}

	/// <summary>
	/// Moves the content so that the clip area sits at offset; the panel's transform moves the other way,
	/// so the clip area stays where it is on screen.
	/// </summary>
	internal void MoveClipTo(Vector2 offset)
	{
		UIPanel p = panel;
		Vector2 old = p.clipOffset;
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(pos.x - (offset.x - old.x), pos.y - (offset.y - old.y), pos.z);
		p.clipOffset = offset;
		UpdatePage();
	}

	/// <summary>
	/// Works out the page the clip area shows and reports a change.
	/// </summary>
	internal void UpdatePage()
	{
		UIPanel p = panel;
		Vector4 clip = p.baseClipRegion;
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform);
		float moved;
		float pageSize;
		if (movement == Movement.Horizontal)
		{
			moved = (clip.x + p.clipOffset.x - clip.z * 0.5f) - b.min.x;
			pageSize = clip.z;
		}
		else
		{
			moved = b.max.y - (clip.y + p.clipOffset.y + clip.w * 0.5f);
			pageSize = clip.w;
		}
		int page = pageSize > 0f ? Mathf.RoundToInt(moved / pageSize) : 0;
		if (page < 0)
			page = 0;
		if (page != mPage)
		{
			mPage = page;
			if (onPageChanged != null)
				onPageChanged(page);
		}
	}

	/// <summary>
	/// A drag of the content ended.
	/// </summary>
	void OnDragEnd()
	{
		if (onDragFinished != null)
			onDragFinished();
	}
}
