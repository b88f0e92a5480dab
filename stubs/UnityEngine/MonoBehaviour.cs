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
			invokes.Add(new InvokeTimer(methodName, Time.time + time, -1f));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new InvokeTimer(methodName, Time.time + time, repeatRate));
		}

		public void CancelInvoke()
		{
			invokes.Clear();
		}
	}

	internal sealed class InvokeTimer
	{
		internal readonly string method;
		internal float due;
		internal readonly float repeat;

		internal InvokeTimer(string method, float due, float repeat)
		{
			this.method = method;
			this.due = due;
			this.repeat = repeat;
		}
	}
}
