using UnityEngine;

/// <summary>
/// Viewport camera sets the attached camera's rectangle so it matches whatever area of the screen
/// lies between the UIViewport's top left and bottom right anchors, as seen by the source camera.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{  
		mCam = camera;
		// With no source camera assigned, it falls back to the camera tagged MainCamera.
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Normalised viewport rect. Example: on a 1000x500 screen, with tl at (100,400) and br
			// at (600,100), the rect is (0.1, 0.2, 0.5, 0.6).
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

			// Scaling the size by the height fraction keeps world units per pixel equal to a
			// camera of fullSize.
			float size = fullSize * rect.height;

			// Only set these values if they actually changed. Setting camera values causes
			// Unity's rendering code to be triggered, even if the change is the same.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
