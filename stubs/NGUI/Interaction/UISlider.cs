// Stand-in for NGUI 3's UISlider: a progress bar whose value is also reached as sliderValue.
using UnityEngine;

public class UISlider : UIProgressBar
{
	public float sliderValue
	{
		get { return value; }
		set { this.value = value; }
	}
}
