// Stand-in for EZGUI's SpriteText (library not available here): holds its text, colour, font, size and camera; nothing is drawn.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	[SerializeField] protected string text = "";
	public Color color = Color.white;
	public TextAsset font;
	public Material fontMaterial;
	public bool pixelPerfect;
	public float characterSize = 1f;
	public float maxWidth;
	public Camera renderCamera;

	public string Text { get { return text; } set { text = value ?? ""; } }
	public void SetColor(Color c) { color = c; }
	public void SetFont(TextAsset fontDef, Material fontMat) { font = fontDef; fontMaterial = fontMat; }
	public void SetCamera(Camera c) { renderCamera = c; }
	public float TextHeight { get { return characterSize * (1 + text.Split('\n').Length - 1); } }
}
