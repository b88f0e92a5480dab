// Stand-in for Unity's engine: the frame loop (script messages, coroutines, Invoke, deferred Destroy, scene loads).
// The player program and the tests drive it: Reset(), LoadScene(name), RunFrame().
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly List<AsyncOperation> sceneOps = new List<AsyncOperation>();
		static string pendingScene;
		internal static bool quitRequested;

		// The player's scene table: builds the root objects of the named scene.
		public static Action<string> SceneLoader;

		// Seconds of game time that one frame lasts.
		public static float FrameTime = 1f / 30f;

		public static bool QuitRequested
		{
			get { return quitRequested; }
		}

		// Destroys every object and clears the clock, the queues and the hooks.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null)
					DestroyNow(go);
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			sceneOps.Clear();
			pendingScene = null;
			quitRequested = false;
			SceneLoader = null;
			Application.logCallback = null;
			Application.loadedLevelName = null;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.realtimeSinceStartup = 0f;
			Time.frameCount = 0;
			Time.timeScale = 1f;
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count && !quitRequested; i++)
				RunFrame();
		}

		public static void RunFrame()
		{
			Time.frameCount++;
			// Time.deltaTime here is the fixed FrameTime times timeScale, not a measured frame
			// length as in Unity; with the default 1/30 s and a timeScale of 0.5, each frame adds
			// about 0.0167 s to Time.time.
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			// Unlike Unity, which reads the wall clock, realtimeSinceStartup advances by the
			// unscaled FrameTime, so after Reset it equals frameCount × FrameTime for as long as
			// FrameTime is left unchanged.
			Time.realtimeSinceStartup += FrameTime;
			behaviours.RemoveAll(b => b.destroyed);

			MonoBehaviour[] all = behaviours.ToArray();
			foreach (MonoBehaviour mb in all)
			{
				if (mb.started || !mb.awoken || !mb.isActiveAndEnabled)
					continue;
				mb.started = true;
				IEnumerator routine = Messages.Call(mb, "Start", null) as IEnumerator;
				if (routine != null)
					StartCoroutine(mb, routine);
			}
			foreach (MonoBehaviour mb in all)
				if (mb.started && mb.isActiveAndEnabled)
					Messages.Call(mb, "Update", null);
			RunInvokes(all);
			RunCoroutines();
			foreach (MonoBehaviour mb in all)
				if (mb.started && mb.isActiveAndEnabled)
					Messages.Call(mb, "LateUpdate", null);
			RunDestroyQueue();
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				LoadScene(name);
			}
		}

		// Destroys every root object not kept by DontDestroyOnLoad, then has the scene table build the scene.
		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && !go.isAsset && !go.keepOnLoad && go.transform.parent == null)
					DestroyNow(go);
			Application.loadedLevelName = name;
			Debug.Log("Loading scene " + name);
			if (SceneLoader == null)
				Debug.LogError("Scene '" + name + "' couldn't be loaded: no scene table is set");
			else
			{
				try
				{
					SceneLoader(name);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
			foreach (AsyncOperation op in sceneOps)
				op.isDone = true;
			sceneOps.Clear();
		}

		internal static AsyncOperation RequestScene(string name)
		{
			pendingScene = name;
			AsyncOperation op = new AsyncOperation();
			sceneOps.Add(op);
			return op;
		}

		internal static List<T> FindAll<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject go in objects)
				if (!go.destroyed && go.transform.root.gameObject.isAsset == false)
					foreach (Component c in go.components)
						if (c is T && !c.destroyed)
							found.Add((T)c);
			return found;
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null)
				return;
			behaviours.Add(mb);
			if (c.gameObject.activeInHierarchy)
				Activate(mb);
		}

		// Sends Awake/OnEnable or OnDisable to the scripts below go whose active state has changed.
		internal static void RefreshActive(GameObject go)
		{
			bool now = go.activeInHierarchy;
			if (now != go.wasActive)
			{
				go.wasActive = now;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.destroyed || go.activeInHierarchy != now)
						continue;
					if (now)
						Activate(mb);
					else
						Deactivate(mb);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				RefreshActive(child.gameObject);
		}

		static void Activate(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				Messages.Call(mb, "Awake", null);
			}
			if (mb.enabled && !mb.enableSent && !mb.destroyed && mb.gameObject.activeInHierarchy)
			{
				mb.enableSent = true;
				Messages.Call(mb, "OnEnable", null);
			}
		}

		static void Deactivate(MonoBehaviour mb)
		{
			StopCoroutines(mb);
			if (mb.enableSent)
			{
				mb.enableSent = false;
				Messages.Call(mb, "OnDisable", null);
			}
		}

		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (!mb.awoken || mb.destroyed || !mb.gameObject.activeInHierarchy)
				return;
			if (mb.enabled && !mb.enableSent)
			{
				mb.enableSent = true;
				Messages.Call(mb, "OnEnable", null);
			}
			else if (!mb.enabled && mb.enableSent)
			{
				mb.enableSent = false;
				Messages.Call(mb, "OnDisable", null);
			}
		}

		// ---- coroutines ----

		// Runs the routine to its first yield at once, then once a frame when what it waits for is done.
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(owner, routine);
			Step(co);
			if (!co.done)
				coroutines.Add(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)owner)
					co.done = true;
		}

		static void Step(Coroutine co)
		{
			co.steppedFrame = Time.frameCount;
			try
			{
				if (!co.routine.MoveNext())
				{
					co.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				co.done = true;
				return;
			}
			object y = co.routine.Current;
			co.current = y;
			WaitForSeconds wait = y as WaitForSeconds;
			if (wait != null)
				co.resumeAt = Time.time + wait.seconds;
			IEnumerator nested = y as IEnumerator;
			if (nested != null)
				co.current = StartCoroutine(co.owner, nested);
		}

		static bool Ready(Coroutine co)
		{
			object y = co.current;
			if (y is WaitForSeconds)
				return Time.time >= co.resumeAt;
			if (y is Coroutine)
				return ((Coroutine)y).done;
			if (y is AsyncOperation)
				return ((AsyncOperation)y).isDone;
			if (y is WWW)
				return ((WWW)y).isDone;
			// Any other yielded value, null included, resumes the routine one frame later, whereas
			// Unity resumes a WaitForEndOfFrame at the end of the same frame.
			return true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || co.owner.destroyed)
				{
					co.done = true;
					continue;
				}
				if (co.steppedFrame < Time.frameCount && Ready(co))
					Step(co);
			}
			coroutines.RemoveAll(co => co.done);
		}

		// ---- Invoke ----

		static void RunInvokes(MonoBehaviour[] all)
		{
			foreach (MonoBehaviour mb in all)
			{
				if (mb.invokes.Count == 0 || mb.destroyed || !mb.gameObject.activeInHierarchy)
					continue;
				foreach (InvokeTimer timer in mb.invokes.ToArray())
				{
					if (timer.due > Time.time || !mb.invokes.Contains(timer))
						continue;
					mb.invokes.Remove(timer);
					if (Messages.Has(mb, timer.method))
						Messages.Call(mb, timer.method, null);
					else
						Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + timer.method + " couldn't be called.");
				}
			}
		}

		// ---- Destroy ----

		internal static void QueueDestroy(Object obj)
		{
			QueueDestroy(obj, 0f);
		}

		internal static void QueueDestroy(Object obj, float delay)
		{
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void RunDestroyQueue()
		{
			foreach (KeyValuePair<Object, float> entry in destroyQueue.ToArray())
			{
				if (entry.Value > Time.time)
					continue;
				destroyQueue.Remove(entry);
				if (entry.Key)
					DestroyNow(entry.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				DestroyTree(go);
				go.transform.SetParentRaw(null);
				return;
			}
			Component c = obj as Component;
			if (c is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
				return;
			}
			if (c != null)
			{
				DestroyComponent(c);
				c.gameObject.RemoveComponent(c);
				return;
			}
			obj.destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				DestroyComponent(c);
			foreach (Transform child in go.transform.children.ToArray())
				DestroyTree(child.gameObject);
			go.destroyed = true;
			objects.Remove(go);
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !mb.destroyed)
			{
				Deactivate(mb);
				if (mb.awoken)
					Messages.Call(mb, "OnDestroy", null);
				mb.invokes.Clear();
			}
			c.destroyed = true;
		}
	}
}
