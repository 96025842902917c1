// Stand-in for EZGUI's EZScreenPlacement (library not available here): places its object at a screen position (pixels, y up, from a screen edge, the centre or an object; z the distance from the camera) through its camera.
using System;
using UnityEngine;

public class EZScreenPlacement : MonoBehaviour
{
	public enum HORIZONTAL_ALIGN { NONE, LEFT, CENTER, RIGHT, OBJECT }
	public enum VERTICAL_ALIGN { NONE, TOP, CENTER, BOTTOM, OBJECT }

	[Serializable]
	public class RelativeTo
	{
		public HORIZONTAL_ALIGN horizontal = HORIZONTAL_ALIGN.LEFT;
		public VERTICAL_ALIGN vertical = VERTICAL_ALIGN.TOP;
	}

	public Vector3 screenPos = Vector3.forward;
	public RelativeTo relativeTo = new RelativeTo();
	public Transform relativeObject;
	public bool ignoreZ;
	public bool alwaysRecursive = true;
	[SerializeField] Camera renderCamera;

	// Without a camera of its own the placement uses the main camera.
	public Camera RenderCamera { get { if (renderCamera == null) renderCamera = Camera.main; return renderCamera; } set { renderCamera = value; } }

	void Start() { Position(); }

	public void SetCamera(Camera c)
	{
		renderCamera = c;
		Position();
	}

	void Position()
	{
		if (alwaysRecursive) PositionOnScreenRecursively(); else PositionOnScreen();
	}

	// NONE takes the coordinate as pixels from the screen's lower left corner.
	public void PositionOnScreen()
	{
		Camera cam = RenderCamera;
		Vector3 anchor = relativeObject != null ? EZScreen.WorldToScreen(cam, relativeObject.position) : Vector3.zero;
		Vector3 p = screenPos;
		switch (relativeTo.horizontal)
		{
			case HORIZONTAL_ALIGN.CENTER: p.x += Screen.width * 0.5f; break;
			case HORIZONTAL_ALIGN.RIGHT: p.x += Screen.width; break;
			case HORIZONTAL_ALIGN.OBJECT: p.x += anchor.x; break;
		}
		switch (relativeTo.vertical)
		{
			case VERTICAL_ALIGN.TOP: p.y += Screen.height; break;
			case VERTICAL_ALIGN.CENTER: p.y += Screen.height * 0.5f; break;
			case VERTICAL_ALIGN.OBJECT: p.y += anchor.y; break;
		}
		Vector3 world = EZScreen.ScreenToWorld(cam, p);
		if (ignoreZ) world.z = transform.position.z;
		transform.position = world;
	}

	// This object first, then every placement below it, parents before their children.
	public void PositionOnScreenRecursively()
	{
		foreach (EZScreenPlacement p in GetComponentsInChildren<EZScreenPlacement>()) p.PositionOnScreen();
	}
}
