using UnityEngine;

/// <summary>
/// Marks an anchor of the game scene whose children are the screens shown on that layer.
/// </summary>
public class AnchorDepth : MonoBehaviour
{
}
