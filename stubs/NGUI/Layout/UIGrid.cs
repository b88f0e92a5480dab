// Stand-in for NGUI 3's UIGrid: lays its active children out in cells, in child order.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public Arrangement arrangement = Arrangement.Horizontal;

	/// <summary>
	/// Cells in a line before the next line starts; 0 for one line.
	/// </summary>
	public int maxPerLine = 0;

	public float cellWidth = 200f;
	public float cellHeight = 200f;

	private bool mReposition = false;

	/// <summary>
	/// Set to lay the children out on the next Update.
	/// </summary>
	public bool repositionNow
	{
		set { if (value) { mReposition = true; enabled = true; } }
	}

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (mReposition)
			Reposition();
	}

	/// <summary>
	/// Places each active child at its cell: x grows to the right, y downwards.
	/// </summary>
	public void Reposition()
	{
		mReposition = false;
		Transform myTrans = transform;
		int x = 0;
		int y = 0;

		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (!t.gameObject.activeSelf)
				continue;

			float depth = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, depth)
				: new Vector3(cellWidth * y, -cellHeight * x, depth);

			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}
}
