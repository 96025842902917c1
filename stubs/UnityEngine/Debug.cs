// Stand-in for UnityEngine.Debug (engine not available here): messages kept in a list, and printed to standard error when Echo is set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static readonly List<string> Messages = new List<string>();
		public static bool Echo;
		public static bool isDebugBuild = true;

		static void Write(string kind, object message)
		{
			string line = kind + (message == null ? "Null" : message.ToString());
			if (Messages.Count > 10000) Messages.RemoveAt(0);
			Messages.Add(line);
			if (Echo || kind == "Error: ") Console.Error.WriteLine(line);
		}
		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
	}
}
