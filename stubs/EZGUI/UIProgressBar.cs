// Stand-in for EZGUI's UIProgressBar (library not available here): holds its value, kept within 0..1; nothing is drawn.
using UnityEngine;

public class UIProgressBar : AutoSpriteControlBase
{
	[SerializeField] float m_value;

	public float Value { get { return m_value; } set { m_value = Mathf.Clamp01(value); } }
}
