// Stand-in for Unity's engine: colliders, physics, navigation and input as holders of their values (no simulation, no device).
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center = Vector3.zero;
	}

	public static class Physics
	{
		// There is no physics scene: a ray hits nothing.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			return false;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			return Raycast(ray, out hitInfo, distance);
		}
	}

	// No navigation mesh: the agent keeps the destination it is given and does not move.
	public class NavMeshAgent : Behaviour
	{
		Vector3 destination;
		bool havePath;

		public float speed { get; set; }
		public float stoppingDistance { get; set; }
		public bool pathPending { get { return false; } }
		public bool hasPath { get { return havePath; } }
		public Vector3 pathEndPosition { get { return havePath ? destination : transform.position; } }
		public Vector3 steeringTarget { get { return pathEndPosition; } }

		public float remainingDistance
		{
			get { return havePath ? Vector3.Distance(transform.position, destination) : 0f; }
		}

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			havePath = true;
			return true;
		}

		public void Stop()
		{
			havePath = false;
		}
	}

	// No keyboard, mouse or screen here: nothing is ever pressed.
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return false;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return false;
		}

		public static bool GetMouseButton(int button)
		{
			return false;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return false;
		}

		public static Vector3 mousePosition
		{
			get { return Vector3.zero; }
		}
	}
}
