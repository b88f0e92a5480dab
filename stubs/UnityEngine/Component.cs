// Stand-in for Unity's engine: Component and Behaviour, the parts a GameObject holds.

namespace UnityEngine
{
	public class Component : Object
	{
		GameObject owner;

		internal void Attach(GameObject go)
		{
			owner = go;
		}

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner != null ? owner.transform : null; }
		}

		public override string name
		{
			get { return owner != null ? owner.name : base.name; }
			set
			{
				if (owner != null)
					owner.name = value;
				else
					base.name = value;
			}
		}

		public string tag
		{
			// Read-only here; in Unity a component's tag can also be set.
			get { return owner.tag; }
		}

		public Animation animation
		{
			get { return owner.GetComponent<Animation>(); }
		}

		public Camera camera
		{
			get { return owner.GetComponent<Camera>(); }
		}

		public Collider collider
		{
			get { return owner.GetComponent<Collider>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return owner.GetComponents<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return owner.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return owner.GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return owner.GetComponentsInChildren<T>(includeInactive);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null)
					PlayerLoop.EnabledChanged(mb);
			}
		}

		internal void SetEnabledRaw(bool value)
		{
			isEnabled = value;
		}

		internal bool isActiveAndEnabled
		{
			get { return isEnabled && !destroyed && gameObject != null && gameObject.activeInHierarchy; }
		}
	}
}
