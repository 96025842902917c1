using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The trigger area of a skill. While the skill may act (SetCanUseSkill), every unit (an object
/// with an AttributesController) that enters the area is told to the skill object as SetTarget and
/// every one that leaves as UnsetTarget, and units on the BlueSide and RedSide layers are kept in
/// the skill's blueTeam and redTeam lists while they are inside. A Stay skill also takes in units
/// whose contact goes on from before the area became active; a Start skill only those that enter.
/// </summary>
public class SkillTargets : MonoBehaviour {

	private const string SET_TARGET = "SetTarget";
	private const string UNSET_TARGET = "UnsetTarget";

	private Skill skill;
	private Skill.typeSkill skillType;
	private bool canUseSkill;
	private int blueSideLayer;
	private int redSideLayer;
	private List<GameObject> inside = new List<GameObject>();

	/// <summary>
	/// The Skill sits on this object or above it. Looked up on first use, as Skill's Awake may run
	/// before this one's.
	/// </summary>
	private Skill MySkill() {
		if (skill == null) {
			for (Transform t = transform; t != null && skill == null; t = t.parent)
				skill = t.GetComponent<Skill>();
			blueSideLayer = LayerMask.NameToLayer("BlueSide");
			redSideLayer = LayerMask.NameToLayer("RedSide");
		}
		return skill;
	}

	public void SetSkillType(Skill.typeSkill type) {
		skillType = type;
	}

	// Skill hands the area the opponent and the hero too; the area needs neither.
	public void SetTargets(GameObject newTarget, GameObject newHero) {
	}

	public void SetCanUseSkill(bool canUse) {
		canUseSkill = canUse;
	}

	/// <summary>
	/// The area stops acting and forgets who was inside. Skill empties its team lists itself.
	/// </summary>
	public void ResetScript() {
		canUseSkill = false;
		inside.Clear();
	}

	/// <summary>
	/// The units inside that are on the side opposing the given layer now; units that died inside
	/// (layer "Morto") are left out. Every layer other than BlueSide counts as the red side.
	/// </summary>
	public List<GameObject> GetEnemyTargets(int layer) {
		MySkill();
		int enemyLayer = layer == blueSideLayer ? redSideLayer : blueSideLayer;
		List<GameObject> team = enemyLayer == blueSideLayer ? skill.blueTeam : skill.redTeam;
		List<GameObject> enemies = new List<GameObject>();
		if (team != null) {
			foreach (GameObject go in team) {
				if (go != null && go.layer == enemyLayer)
					enemies.Add(go);
			}
		}
		return enemies;
	}

	private List<GameObject> TeamOf(GameObject unit) {
		if (unit.layer == blueSideLayer) {
			if (skill.blueTeam == null)
				skill.blueTeam = new List<GameObject>();
			return skill.blueTeam;
		}
		if (unit.layer == redSideLayer) {
			if (skill.redTeam == null)
				skill.redTeam = new List<GameObject>();
			return skill.redTeam;
		}
		return null;
	}

	private void Enter(Collider other) {
		if (!canUseSkill || MySkill() == null)
			return;
		GameObject unit = other.gameObject;
		if (unit.GetComponent<AttributesController>() == null || inside.Contains(unit))
			return;
		inside.Add(unit);
		List<GameObject> team = TeamOf(unit);
		if (team != null && !team.Contains(unit))
			team.Add(unit);
		skill.SendMessage(SET_TARGET, unit.transform, SendMessageOptions.DontRequireReceiver);
	}

	void OnTriggerEnter(Collider other) {
		Enter(other);
	}

	void OnTriggerStay(Collider other) {
		if (skillType == Skill.typeSkill.Stay)
			Enter(other);
	}

	void OnTriggerExit(Collider other) {
		if (!canUseSkill || MySkill() == null)
			return;
		GameObject unit = other.gameObject;
		if (!inside.Remove(unit))
			return;
		if (skill.blueTeam != null)
			skill.blueTeam.Remove(unit);
		if (skill.redTeam != null)
			skill.redTeam.Remove(unit);
		skill.SendMessage(UNSET_TARGET, unit.transform, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// A unit destroyed inside the area sends no exit, so it is dropped from the lists here.
	/// </summary>
	void Update() {
		if (inside.Count == 0 || skill == null)
			return;
		inside.RemoveAll(go => go == null);
		if (skill.blueTeam != null)
			skill.blueTeam.RemoveAll(go => go == null);
		if (skill.redTeam != null)
			skill.redTeam.RemoveAll(go => go == null);
	}
}
