// Stand-in for Unity's engine: Application (scene loads through the player's scene table, run folder paths, platform).
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		internal static LogCallback logCallback;

		// Folder of the run's files: $PLAYER_RUN_DIR, else ./run under the current directory.
		internal static string RunFolder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("PLAYER_RUN_DIR");
				if (string.IsNullOrEmpty(dir))
					dir = Path.Combine(Directory.GetCurrentDirectory(), "run");
				return Folder(dir);
			}
		}

		static string Folder(string dir)
		{
			Directory.CreateDirectory(dir);
			return Path.GetFullPath(dir);
		}

		public static string persistentDataPath
		{
			get { return Folder(Path.Combine(RunFolder, "persistent")); }
		}

		public static string dataPath
		{
			get { return Folder(Path.Combine(RunFolder, "data")); }
		}

		public static string temporaryCachePath
		{
			get { return Folder(Path.Combine(RunFolder, "cache")); }
		}

		// A desktop run stands for the editor: the mobile-only branches stay off.
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.WindowsEditor; }
		}

		public static bool isEditor
		{
			get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; }
		}

		public static bool isPlaying
		{
			get { return true; }
		}

		public static int targetFrameRate { get; set; }

		public static string loadedLevelName { get; internal set; }

		public static void RegisterLogCallback(LogCallback handler)
		{
			logCallback = handler;
		}

		// The scene is loaded at the end of the frame, as Unity does.
		public static void LoadLevel(string name)
		{
			PlayerLoop.RequestScene(name);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			return PlayerLoop.RequestScene(name);
		}

		public static void Quit()
		{
			PlayerLoop.quitRequested = true;
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor,
		WindowsEditor,
		IPhonePlayer,
		Android
	}
}
