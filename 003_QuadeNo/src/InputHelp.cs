using UnityEngine;

/// <summary>
/// Gives the touches of this frame. The mouse's left button stands for the first finger, so the
/// same code runs with a mouse and on a touch screen (Unity passes the first touch on as the
/// mouse).
/// </summary>
public class InputHelp
{
    private static Vector2 lastPosition;

    public static UITouchInner[] MockTouches()
    {
        if (!Input.GetMouseButtonDown(0) && !Input.GetMouseButton(0) && !Input.GetMouseButtonUp(0))
        {
            return new UITouchInner[0];
        }
        UITouchInner touch = new UITouchInner();
        touch.fingerId = 0;
        touch.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        if (Input.GetMouseButtonDown(0))
        {
            touch.phase = TouchPhase.Began;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            touch.phase = TouchPhase.Ended;
        }
        else if (touch.position != lastPosition)
        {
            touch.phase = TouchPhase.Moved;
        }
        else
        {
            touch.phase = TouchPhase.Stationary;
        }
        lastPosition = touch.position;
        return new UITouchInner[] { touch };
    }
}
