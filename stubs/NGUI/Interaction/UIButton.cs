// Stand-in for NGUI 3's UIButton as this project changed it: a button carrying a data payload.
using UnityEngine;

public class UIButton : UIButtonColor
{
	public object data;
}
