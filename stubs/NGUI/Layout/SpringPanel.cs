// Stand-in for NGUI 3's SpringPanel: carries a scroll panel to a local position, fast at first and slower near it.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public Vector3 target = Vector3.zero;
	public float strength = 10f;

	/// <summary>
	/// Starts (or retargets) the spring of the panel's object.
	/// </summary>
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null)
			sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 pos = transform.localPosition;
		float t = 1f - (float)System.Math.Exp(-strength * Time.deltaTime);
		Vector3 next = new Vector3(pos.x + (target.x - pos.x) * t, pos.y + (target.y - pos.y) * t, pos.z + (target.z - pos.z) * t);
		Vector3 left = new Vector3(target.x - next.x, target.y - next.y, target.z - next.z);
		bool arrived = left.x * left.x + left.y * left.y + left.z * left.z < 0.0001f;
		if (arrived)
			next = target;

		// The clip area keeps its place on screen: the panel's clip offset moves against the transform.
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null)
		{
			Vector2 offset = panel.clipOffset;
			panel.clipOffset = new Vector2(offset.x - (next.x - pos.x), offset.y - (next.y - pos.y));
		}
		transform.localPosition = next;

		UIScrollView scroll = GetComponent<UIScrollView>();
		if (scroll != null)
			scroll.UpdatePage();

		if (arrived)
			enabled = false;
	}
}
