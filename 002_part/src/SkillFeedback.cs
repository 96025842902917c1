using UnityEngine;

/// <summary>
/// An aiming indicator of a skill (its area or its line). Skill shows and hides the indicator's
/// effect, its visible part; UpdateFeedback colours it by the side of the hero that owns the skill.
/// </summary>
public class SkillFeedback : MonoBehaviour {

	/// <summary>
	/// The visible part; when not set, the indicator's first child.
	/// </summary>
	public GameObject effect;
	public Color blueSideColor = Color.blue;
	public Color redSideColor = Color.red;

	public GameObject GetEffect() {
		if (effect == null)
			effect = transform.GetChild(0).gameObject;
		return effect;
	}

	/// <summary>
	/// Sent by Skill.SetHero with the hero's layer. Every layer other than BlueSide counts as the
	/// red side.
	/// </summary>
	void UpdateFeedback(int layer) {
		Color color = layer == LayerMask.NameToLayer("BlueSide") ? blueSideColor : redSideColor;
		foreach (Renderer r in GetEffect().GetComponentsInChildren<Renderer>(true)) {
			if (r.sharedMaterial != null)
				r.material.color = color;
		}
	}
}
