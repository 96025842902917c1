// Stand-in for EZGUI's SpriteRoot (library not available here): a sprite's size, pixel dimensions, anchor, camera and hidden state; nothing is drawn.
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
	public enum ANCHOR_METHOD { UPPER_LEFT, UPPER_CENTER, UPPER_RIGHT, MIDDLE_LEFT, MIDDLE_CENTER, MIDDLE_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT }

	public float width, height;
	public bool pixelPerfect;
	public Vector2 lowerLeftPixel;
	public Vector2 pixelDimensions;
	public ANCHOR_METHOD anchor = ANCHOR_METHOD.MIDDLE_CENTER;
	[SerializeField] Camera cam;
	[SerializeField] protected bool m_hidden;

	// Without a camera of its own the sprite uses the main camera, as the library does.
	public Camera renderCamera { get { if (cam == null) cam = Camera.main; return cam; } set { cam = value; } }
	public Camera RenderCamera { get { return renderCamera; } set { SetCamera(value); } }

	public void SetCamera(Camera c)
	{
		cam = c;
		if (pixelPerfect) SetSize(width, height);
	}

	// A pixel-perfect sprite takes its size from its pixel dimensions on the screen, whatever size is asked.
	public void SetSize(float w, float h)
	{
		if (pixelPerfect)
		{
			float unit = EZScreen.UnitsPerPixel(renderCamera, transform.position);
			w = pixelDimensions.x * unit;
			h = pixelDimensions.y * unit;
		}
		width = w;
		height = h;
	}

	public void Setup(float w, float h, Vector2 lowerleftPixel, Vector2 pixeldimensions)
	{
		lowerLeftPixel = lowerleftPixel;
		pixelDimensions = pixeldimensions;
		SetSize(w, h);
	}

	public void SetPixelDimensions(Vector2 size)
	{
		pixelDimensions = size;
		if (pixelPerfect) SetSize(width, height);
	}

	public void SetAnchor(ANCHOR_METHOD a) { anchor = a; }

	public bool IsHidden() { return m_hidden; }

	public virtual void Copy(SpriteRoot s)
	{
		width = s.width;
		height = s.height;
		pixelPerfect = s.pixelPerfect;
		lowerLeftPixel = s.lowerLeftPixel;
		pixelDimensions = s.pixelDimensions;
		anchor = s.anchor;
		cam = s.cam;
	}
}
