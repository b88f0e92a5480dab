// Stand-in for Unity's engine: colliders, physics and input as holders of their values (no simulation, no device), and navigation over flat ground.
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

	// A flat navigation mesh: the agent walks straight over the ground (its height kept) to its destination at its
	// speed, frame by frame, and stops within its stopping distance.
	public class NavMeshAgent : MonoBehaviour
	{
		Vector3 destination;
		bool havePath;
		// within its stopping distance, where it stays
		bool arrived;

		public float speed { get; set; }
		public float stoppingDistance { get; set; }
		public bool pathPending { get { return false; } }
		public bool hasPath { get { return havePath; } }
		public Vector3 pathEndPosition { get { return havePath ? destination : transform.position; } }
		public Vector3 steeringTarget { get { return pathEndPosition; } }

		// the way left over the ground
		Vector3 Way
		{
			get { return new Vector3(destination.x - transform.position.x, 0f, destination.z - transform.position.z); }
		}

		public float remainingDistance
		{
			get { return !havePath ? 0f : arrived ? System.Math.Min(stoppingDistance, Way.magnitude) : Way.magnitude; }
		}

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			havePath = true;
			arrived = false;
			return true;
		}

		public void Stop()
		{
			havePath = false;
		}

		public void Resume()
		{
			havePath = true;
		}

		void Update()
		{
			if (!havePath || arrived)
				return;
			float left = Way.magnitude - stoppingDistance;
			float step = speed * Time.deltaTime;
			arrived = left <= step;
			if (left > 0f)
				transform.position += Way.normalized * System.Math.Min(left, step);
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
