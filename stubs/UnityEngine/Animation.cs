// Stand-in for Unity's engine: animation and audio as holders of their values (nothing plays).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		// the clips by name; Instantiate keeps them, as the engine serialises an Animation's clips
		List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name]
		{
			get { return states.Find(s => s.name == name); }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState(clip, newName));
		}

		public AnimationClip GetClip(string name)
		{
			AnimationState s = this[name];
			return s != null ? s.clip : null;
		}

		public bool Play(string animation)
		{
			return this[animation] != null;
		}

		public void CrossFade(string animation)
		{
		}

		public void Stop()
		{
		}
	}

	[System.Serializable]
	public class AnimationState
	{
		[SerializeField] internal AnimationClip clip;
		[SerializeField] internal string name;
		public float speed = 1f;

		internal AnimationState()
		{
		}

		internal AnimationState(AnimationClip clip, string name)
		{
			this.clip = clip;
			this.name = name;
		}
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
