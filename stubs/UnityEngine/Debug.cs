// Stand-in for Unity's engine: Debug, writing to the console and to the log callback.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		[ThreadStatic]
		private static bool inCallback;

		public static void Log(object message)
		{
			Write(LogType.Log, message);
		}

		public static void LogWarning(object message)
		{
			Write(LogType.Warning, message);
		}

		public static void LogError(object message)
		{
			Write(LogType.Error, message);
		}

		internal static void LogException(Exception exception)
		{
			Write(LogType.Exception, exception);
		}

		/// <summary>
		/// Draws nothing in this stub, unlike Unity, which shows the line in the editor's Scene
		/// view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end)
		{
		}

		internal static void Write(LogType type, object message)
		{
			string text = message != null ? message.ToString() : "Null";
			string trace = string.Empty;
			Exception e = message as Exception;
			if (e != null)
			{
				text = e.GetType().Name + ": " + e.Message;
				trace = e.StackTrace ?? string.Empty;
			}
			if (type == LogType.Log || type == LogType.Exception)
				Console.WriteLine(text + (trace.Length > 0 ? Environment.NewLine + trace : string.Empty));
			else
				Console.WriteLine(type + ": " + text + (trace.Length > 0 ? Environment.NewLine + trace : string.Empty));
			Application.LogCallback callback = Application.logCallback;
			if (callback != null && !inCallback)
			{
				// as in Unity, what the callback itself logs is not handed back to it
				inCallback = true;
				try { callback(text, trace, type); }
				finally { inCallback = false; }
			}
		}
	}

	public enum LogType
	{
		Error,
		Assert,
		Warning,
		Log,
		Exception
	}
}
