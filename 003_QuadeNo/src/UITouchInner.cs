using UnityEngine;

/// <summary>
/// One touch of a frame, as InputHelp gives it: the finger, where it is on the screen and what it
/// did.
/// </summary>
public class UITouchInner
{
    public int fingerId;
    public Vector2 position;
    public TouchPhase phase;
}
