// Stand-in for NGUI 3's UIAnchor: holds the camera its object is placed against.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
	public Camera uiCamera;
}
