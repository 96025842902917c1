// Part of the EZGUI stand-in: screen pixels to world points and back through a camera (no camera: one unit a pixel, origin at the screen's centre).
using UnityEngine;

internal static class EZScreen
{
	internal static Vector3 ScreenToWorld(Camera cam, Vector3 p)
	{
		return cam != null ? cam.ScreenToWorldPoint(p) : new Vector3(p.x - Screen.width * 0.5f, p.y - Screen.height * 0.5f, p.z);
	}

	internal static Vector3 WorldToScreen(Camera cam, Vector3 w)
	{
		return cam != null ? cam.WorldToScreenPoint(w) : new Vector3(w.x + Screen.width * 0.5f, w.y + Screen.height * 0.5f, w.z);
	}

	// World units one screen pixel covers at the depth of the given point.
	internal static float UnitsPerPixel(Camera cam, Vector3 at)
	{
		if (cam == null) return 1f;
		float depth = Vector3.Dot(at - cam.transform.position, cam.transform.forward);
		return Vector3.Distance(cam.ScreenToWorldPoint(new Vector3(0f, 1f, depth)), cam.ScreenToWorldPoint(new Vector3(0f, 0f, depth)));
	}
}
