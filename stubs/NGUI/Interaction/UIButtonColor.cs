// Stand-in for NGUI 3's UIButtonColor: whether the button takes touches (its collider on or off).
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	/// <summary>
	/// A button takes touches while it is enabled and its collider (when it has one) is on.
	/// </summary>
	public virtual bool isEnabled
	{
		get
		{
			if (!enabled)
				return false;
			Collider col = collider;
			return col == null || col.enabled;
		}
		set
		{
			Collider col = collider;
			if (col != null)
				col.enabled = value;
			else
				enabled = value;
		}
	}
}
