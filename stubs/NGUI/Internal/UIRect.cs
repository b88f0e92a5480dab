// Stand-in for NGUI 3's UIRect: the base of widgets and panels (alpha, cached transform).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }

	public Transform cachedTransform { get { return transform; } }
}
