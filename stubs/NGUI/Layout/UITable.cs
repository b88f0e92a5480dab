// Stand-in for NGUI 3's UITable: lays its active children out one after another by their widget bounds.
using UnityEngine;

public class UITable : MonoBehaviour
{
	/// <summary>
	/// Children in a row before the next row starts; 0 for one row.
	/// </summary>
	public int columns = 1;

	public Vector2 padding = Vector2.zero;

	/// <summary>
	/// Places each active child below (or beside) the one before it, spaced by the child's own size plus padding.
	/// </summary>
	public void Reposition()
	{
		Transform myTrans = transform;
		float x = 0f;
		float y = 0f;
		float rowHeight = 0f;
		int column = 0;

		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (!t.gameObject.activeSelf)
				continue;

			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t);
			Vector3 scale = t.localScale;
			float width = b.size.x * scale.x;
			float height = b.size.y * scale.y;

			// The child's top-left corner goes to (x, y).
			t.localPosition = new Vector3(x + padding.x - b.min.x * scale.x, y - padding.y - b.max.y * scale.y, t.localPosition.z);

			x += width + padding.x * 2f;
			if (height + padding.y * 2f > rowHeight)
				rowHeight = height + padding.y * 2f;

			if (++column >= columns && columns > 0)
			{
				column = 0;
				x = 0f;
				y -= rowHeight;
				rowHeight = 0f;
			}
		}
	}
}
