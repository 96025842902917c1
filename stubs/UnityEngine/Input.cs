// Stand-in for UnityEngine.Input (engine not available here): touches, mouse and device state that the host sets.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// Unity fills input from devices each frame, but here every value comes only from these public
	/// fields, which the host writes.
	/// </summary>
	public static class Input
	{
		public static readonly List<Touch> HostTouches = new List<Touch>();
		public static Vector3 mousePosition;
		public static readonly bool[] HostMouseButtons = new bool[3];
		public static readonly bool[] HostMouseDown = new bool[3];
		public static readonly bool[] HostMouseUp = new bool[3];
		public static DeviceOrientation deviceOrientation = DeviceOrientation.LandscapeLeft;

		public static int touchCount { get { return HostTouches.Count; } }
		public static Touch GetTouch(int index) { return HostTouches[index]; }
		public static bool GetMouseButton(int button) { return HostMouseButtons[button]; }
		public static bool GetMouseButtonDown(int button) { return HostMouseDown[button]; }
		public static bool GetMouseButtonUp(int button) { return HostMouseUp[button]; }

		internal static void Reset()
		{
			HostTouches.Clear(); mousePosition = Vector3.zero;
			for (int i = 0; i < 3; i++) HostMouseButtons[i] = HostMouseDown[i] = HostMouseUp[i] = false;
			deviceOrientation = DeviceOrientation.LandscapeLeft;
		}
	}
}
