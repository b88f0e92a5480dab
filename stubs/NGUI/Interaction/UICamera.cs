// Stand-in for NGUI 3's UICamera: the event camera of a UI hierarchy.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public Camera cachedCamera { get { return GetComponent<Camera>(); } }
}
