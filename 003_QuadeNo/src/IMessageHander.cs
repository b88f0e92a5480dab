using UnityEngine;

/// <summary>
/// Takes the touches on the map that MapInputManager passes on.
/// </summary>
public interface IMessageHander
{
	void SendEvent(TouchCommand cmd, Vector2 touchPos);
}
