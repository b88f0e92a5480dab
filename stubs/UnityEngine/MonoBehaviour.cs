// Stand-in for Unity's engine: MonoBehaviour, the base of scripts (coroutines, Invoke); the frame loop calls its messages.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		// Lifecycle state kept by the frame loop.
		internal bool awoken;
		internal bool started;
		internal bool enableSent;
		internal readonly List<InvokeTimer> invokes = new List<InvokeTimer>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return PlayerLoop.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			PlayerLoop.StopCoroutines(this);
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add(new InvokeTimer(methodName, Time.time + time));
		}

		public void CancelInvoke()
		{
			invokes.Clear();
		}
	}

	internal sealed class InvokeTimer
	{
		internal readonly string method;
		internal readonly float due;

		internal InvokeTimer(string method, float due)
		{
			this.method = method;
			this.due = due;
		}
	}
}
