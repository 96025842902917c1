// Stand-in for EZGUI's SpriteText (library not available here): holds its text, colour, font, size and camera; nothing is drawn.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	public enum Anchor_Pos { Upper_Left, Upper_Center, Upper_Right, Middle_Left, Middle_Center, Middle_Right, Lower_Left, Lower_Center, Lower_Right }
	public enum Alignment_Type { Left, Center, Right }

	[SerializeField] protected string text = "";
	public Color color = Color.white;
	public TextAsset font;
	public Material fontMaterial;
	public bool pixelPerfect;
	public float characterSize = 1f;
	public float maxWidth;
	public Anchor_Pos anchor;
	public Alignment_Type alignment;
	public bool hidden;
	public Camera renderCamera;

	public string Text { get { return text; } set { text = value ?? ""; } }
	public void SetColor(Color c) { color = c; }
	public void SetFont(TextAsset fontDef, Material fontMat) { font = fontDef; fontMaterial = fontMat; }
	public void SetCharacterSize(float size) { characterSize = size; }
	public void SetCamera(Camera c) { renderCamera = c; }
	public void Hide(bool hide) { hidden = hide; }
	public bool IsHidden() { return hidden; }
	public float TextHeight { get { return characterSize * (1 + text.Split('\n').Length - 1); } }
	public float TotalWidth { get { return characterSize * text.Length * 0.5f; } }
}
