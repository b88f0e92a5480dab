// Stand-in for Unity's engine: animation and audio as holders of their values (nothing plays).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				return states.TryGetValue(name, out s) ? s : null;
			}
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState(clip);
		}

		public AnimationClip GetClip(string name)
		{
			AnimationState s = this[name];
			return s != null ? s.clip : null;
		}

		public bool Play(string animation)
		{
			return states.ContainsKey(animation);
		}

		public void CrossFade(string animation)
		{
		}

		public void Stop()
		{
		}
	}

	public class AnimationState
	{
		internal readonly AnimationClip clip;

		internal AnimationState(AnimationClip clip)
		{
			this.clip = clip;
			speed = 1f;
		}

		public float speed { get; set; }
	}

	public class AnimationClip : Object
	{
		public float length { get; set; }
		public WrapMode wrapMode { get; set; }
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}

		// Between two keys the value eases in and out (flat tangents); before the first and after the last it holds.
		public float Evaluate(float time)
		{
			if (keys == null || keys.Length == 0)
				return 0f;
			if (time <= keys[0].time)
				return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
			{
				Keyframe a = keys[i - 1], b = keys[i];
				if (time <= b.time)
				{
					float span = b.time - a.time;
					float t = span > 0f ? (time - a.time) / span : 1f;
					return a.value + (b.value - a.value) * t * t * (3f - 2f * t);
				}
			}
			return keys[keys.Length - 1].value;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; }
		public float pitch { get; set; }
		public bool loop { get; set; }
		public bool mute { get; set; }

		public AudioSource()
		{
			volume = 1f;
			pitch = 1f;
		}

		public void Play()
		{
		}

		// Clips hold no sound here, so a played one is over at once.
		public bool isPlaying
		{
			get { return false; }
		}
	}
}
