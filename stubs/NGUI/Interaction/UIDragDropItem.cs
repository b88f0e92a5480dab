// Stand-in for NGUI 3's UIDragDropItem: an item that follows a drag and is told when the drag starts and where it is dropped.
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
	private bool mDragging;

	void OnDragStart()
	{
		if (enabled && !mDragging)
			OnDragDropStart();
	}

	void OnDrag(Vector2 delta)
	{
		if (mDragging)
			transform.localPosition = transform.localPosition + new Vector3(delta.x, delta.y, 0f);
	}

	protected virtual void OnDragDropStart()
	{
		mDragging = true;
	}

	/// <summary>
	/// The drag ended over surface (null when over nothing).
	/// </summary>
	protected virtual void OnDragDropRelease(GameObject surface)
	{
		mDragging = false;
	}
}
