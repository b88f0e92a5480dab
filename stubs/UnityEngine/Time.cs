// Stand-in for Unity's engine: Time, the clock that the frame loop advances, and Screen, the size of a window that is not there.
namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;

		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }

		public static float realtimeSinceStartup { get; internal set; }

		internal static int frameCount { get; set; }

		public static float timeScale
		{
			get { return scale; }
			set { scale = value; }
		}
	}

	public static class Screen
	{
		// A headless player has no window: the size of the one it stands for.
		public static int width { get; internal set; } = 960;

		public static int height { get; internal set; } = 640;
	}
}
