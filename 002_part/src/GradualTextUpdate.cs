using UnityEngine;

/// <summary>
/// Makes the SpriteText on this object count from one value to another over duration seconds of
/// real time, so it also counts on the post-match screen, where the game is paused. Values show as
/// whole numbers.
/// </summary>
public class GradualTextUpdate : MonoBehaviour {

	public float duration = 1f;

	private SpriteText label;
	private float fromValue;
	private float toValue;
	private float startTime;
	private bool counting;

	/// <summary>
	/// Shows from at once and reaches to after duration.
	/// </summary>
	public void SetValues(float from, float to) {
		if (label == null)
			label = GetComponent<SpriteText>();
		fromValue = from;
		toValue = to;
		startTime = Time.realtimeSinceStartup;
		counting = true;
		label.Text = ((int)from).ToString();
	}

	void Update() {
		if (!counting)
			return;
		float t = duration > 0 ? (Time.realtimeSinceStartup - startTime) / duration : 1f;
		if (t >= 1f) {
			counting = false;
			t = 1f;
		}
		label.Text = ((int)Mathf.Lerp(fromValue, toValue, t)).ToString();
	}
}
