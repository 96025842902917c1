// Stand-in for UnityEngine.Screen (engine not available here): the size and orientation the host sets.
namespace UnityEngine
{
	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = LandscapeLeft }

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
		internal static void Reset() { width = 960; height = 640; orientation = ScreenOrientation.LandscapeLeft; }
	}
}
