// Stand-in for NGUI 3's NGUIMath: bounds of the widgets under a transform, from the widgets' sizes.
using UnityEngine;

public static class NGUIMath
{
	public static Bounds CalculateRelativeWidgetBounds(Transform trans)
	{
		return CalculateRelativeWidgetBounds(trans, false);
	}

	/// <summary>
	/// Bounds, in trans's own space, of every widget on trans and under it (inactive ones too when considerInactive).
	/// Positions and scales of the transforms between are applied; rotations are not.
	/// </summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
	{
		UIWidget[] widgets = trans.gameObject.GetComponentsInChildren<UIWidget>(considerInactive);
		bool any = false;
		Vector3 min = Vector3.zero;
		Vector3 max = Vector3.zero;

		for (int i = 0; i < widgets.Length; ++i)
		{
			UIWidget w = widgets[i];
			if (!considerInactive && !w.enabled)
				continue;
			Vector4 d = w.drawingDimensions;
			Vector3[] corners = { new Vector3(d.x, d.y, 0f), new Vector3(d.z, d.w, 0f) };
			for (int c = 0; c < corners.Length; ++c)
			{
				Vector3 p = corners[c];
				for (Transform t = w.transform; t != null && t != trans; t = t.parent)
				{
					Vector3 s = t.localScale;
					Vector3 lp = t.localPosition;
					p = new Vector3(p.x * s.x + lp.x, p.y * s.y + lp.y, p.z * s.z + lp.z);
				}
				if (!any)
				{
					min = p;
					max = p;
					any = true;
				}
				else
				{
					min = new Vector3(System.Math.Min(min.x, p.x), System.Math.Min(min.y, p.y), System.Math.Min(min.z, p.z));
					max = new Vector3(System.Math.Max(max.x, p.x), System.Math.Max(max.y, p.y), System.Math.Max(max.z, p.z));
				}
			}
		}

		Vector3 center = new Vector3((min.x + max.x) * 0.5f, (min.y + max.y) * 0.5f, (min.z + max.z) * 0.5f);
		Vector3 size = new Vector3(max.x - min.x, max.y - min.y, max.z - min.z);
		return new Bounds(center, size);
	}
}
