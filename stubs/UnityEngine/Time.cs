// Stand-in for UnityEngine.Time (engine not available here): game time that the host's frames advance, scaled by timeScale.
namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float realtimeSinceStartup;
		public static float unscaledDeltaTime;
		public static int frameCount;
		internal static float levelLoaded;
		public static float smoothDeltaTime { get { return deltaTime; } }

		internal static void Advance(float frameTime)
		{
			frameCount++;
			unscaledDeltaTime = frameTime;
			realtimeSinceStartup += frameTime;
			deltaTime = frameTime * timeScale;
			time += deltaTime;
		}
		internal static void Reset()
		{
			time = deltaTime = realtimeSinceStartup = unscaledDeltaTime = levelLoaded = 0f;
			timeScale = 1f; fixedDeltaTime = 0.02f; frameCount = 0;
		}
	}
}
