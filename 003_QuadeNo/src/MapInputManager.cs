/*
 * Feeds touches to the MapController on the same GameObject and follows one finger at a time. Each
 * frame, Update passes every mock touch from InputHelp to HandleInput. A Began touch within the
 * screen bounds claims its finger. Moved and Stationary touches of that finger send Touching, and
 * its Ended touch releases it.
 */
using UnityEngine;

public class MapInputManager : MonoBehaviour
{
	protected int m_FingerId;
	protected Vector2 m_TouchPosition;
	IMessageHander m_handler = null;
	
	void Start()
	{
        m_handler = gameObject.GetComponent<MapController>();
		if (m_handler == null)
		{
			Debug.LogError("Map controller not found!");
		}
	}
	
	bool PtInRect(Vector2 pt)
	{
		if (pt.y < Screen.height && pt.x < Screen.width)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	void HandleInput(UITouchInner touch)
	{
		//
		// 处理触摸事件
		//
		if (touch.phase == TouchPhase.Began)
		{
			if ( PtInRect(touch.position) )
			{
				// A new Began inside the bounds replaces whatever finger was being tracked.
				m_FingerId = touch.fingerId;
				m_TouchPosition = touch.position;
				SendEvent(TouchCommand.TouchBegin, m_TouchPosition);
			}
			else
			{
				// 不处理， 相机会负责按键触摸
			}
		}
		else if (touch.phase == TouchPhase.Moved)
		{
			if (m_FingerId == touch.fingerId)
			{
				m_TouchPosition = touch.position;
				SendEvent(TouchCommand.Touching, m_TouchPosition);
			}
		}
        // 处理 Stationary 事件
        else if (touch.phase == TouchPhase.Stationary)
		{
			if (m_FingerId == touch.fingerId)
			{

                // Stationary resends the last stored position.
                SendEvent(TouchCommand.Touching, m_TouchPosition);
			}
        }
		else if (touch.phase == TouchPhase.Ended)
		{
			if (m_FingerId == touch.fingerId)
			{
				m_FingerId = -1;
				m_TouchPosition = new Vector2(0, 0);

				// TouchEnd carries (0, 0), not the point where the finger lifted.
				SendEvent(TouchCommand.TouchEnd, m_TouchPosition);
			}
		}
	}
	
	void SendEvent(TouchCommand cmd, Vector2 touchPos)
	{
		if (m_handler != null)
		{
			m_handler.SendEvent(cmd, touchPos);
		}
	}
	
	void Update()
	{
		foreach (UITouchInner touch in InputHelp.MockTouches())
		{
			HandleInput(touch);
		}
	}
}
