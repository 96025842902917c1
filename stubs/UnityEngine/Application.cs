// Stand-in for UnityEngine.Application (engine not available here): level loading through the host's scene builders;
// URLs opened and the quit request are recorded.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public static class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel;
		public static RuntimePlatform platform = RuntimePlatform.IPhonePlayer;
		public static bool isLoadingLevel;
		public static bool internetReachable = true;
		/// Addresses given to OpenURL, in order.
		public static readonly List<string> OpenedUrls = new List<string>();
		/// Set by Quit.
		public static bool QuitRequested;

		public static void LoadLevel(string name) { UnityHost.RequestLoad(name, false); }
		public static void LoadLevel(int index) { UnityHost.RequestLoad(UnityHost.SceneName(index), false); }
		public static void LoadLevelAdditive(string name) { UnityHost.RequestLoad(name, true); }
		public static void OpenURL(string url) { OpenedUrls.Add(url); }
		public static void Quit() { QuitRequested = true; }

		internal static void Reset()
		{
			loadedLevelName = ""; loadedLevel = 0; OpenedUrls.Clear(); QuitRequested = false;
		}
	}
}
