// Stand-in for NGUI 3's UIImageButton: a button drawn from sprites; the code only keeps references to it.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
}
