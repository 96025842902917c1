// Stand-in for UnityEngine.Input (engine not available here): touches, mouse and device state that the host sets.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public int tapCount;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static readonly List<Touch> HostTouches = new List<Touch>();
		public static Vector3 mousePosition;
		public static readonly bool[] HostMouseButtons = new bool[3];
		public static readonly bool[] HostMouseDown = new bool[3];
		public static readonly bool[] HostMouseUp = new bool[3];
		public static DeviceOrientation deviceOrientation = DeviceOrientation.LandscapeLeft;
		public static bool multiTouchEnabled = true;
		public static Vector3 acceleration;

		public static int touchCount { get { return HostTouches.Count; } }
		public static Touch[] touches { get { return HostTouches.ToArray(); } }
		public static Touch GetTouch(int index) { return HostTouches[index]; }
		public static bool GetMouseButton(int button) { return HostMouseButtons[button]; }
		public static bool GetMouseButtonDown(int button) { return HostMouseDown[button]; }
		public static bool GetMouseButtonUp(int button) { return HostMouseUp[button]; }
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyDown(KeyCode key) { return false; }
		public static bool GetKeyUp(KeyCode key) { return false; }
		public static bool GetKeyDown(string key) { return false; }
		public static float GetAxis(string axis) { return 0f; }

		internal static void Reset()
		{
			HostTouches.Clear(); mousePosition = Vector3.zero;
			for (int i = 0; i < 3; i++) HostMouseButtons[i] = HostMouseDown[i] = HostMouseUp[i] = false;
			deviceOrientation = DeviceOrientation.LandscapeLeft;
		}
	}

	public enum KeyCode { None, Escape, Space, Return, Mouse0, Mouse1, Menu }
}
