using UnityEngine;

/// <summary>
/// The bar over a character, tower or source: an EZGUI progress bar for the health and a label for
/// the level. While deactiveBar is set (the pause menu is open) every bar is hidden.
/// </summary>
public class HealthBar : MonoBehaviour
{
	public static bool deactiveBar = false;

	public UIProgressBar progressBar;
	public SpriteText levelText;

	private bool visible = true;
	private bool shown = true;

	void Awake()
	{
		if (progressBar == null)
		{
			progressBar = GetComponentInChildren<UIProgressBar>();
		}
		if (levelText == null)
		{
			levelText = GetComponentInChildren<SpriteText>();
		}
	}

	/// <summary>
	/// Health as a share of the maximum, 0 to 1.
	/// </summary>
	public void SetValue(float value)
	{
		if (progressBar != null)
		{
			progressBar.Value = value;
		}
	}

	public void SetLevel(int level)
	{
		if (levelText != null)
		{
			levelText.Text = level.ToString();
		}
	}

	public void SetVisible(bool isVisible)
	{
		visible = isVisible;
		Apply();
	}

	void LateUpdate()
	{
		Apply();
	}

	// Renderers are switched only when the wanted state changes, so one hidden by its owner (a
	// destroyed source) stays hidden.
	private void Apply()
	{
		bool show = visible && !deactiveBar;
		if (show == shown)
		{
			return;
		}
		shown = show;

		foreach (Renderer r in GetComponentsInChildren<Renderer>())
		{
			r.enabled = show;
		}
	}
}
