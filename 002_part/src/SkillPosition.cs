using UnityEngine;

/// <summary>
/// Places a skill. It moves the skill's object (myParent, the object of the Skill above this one)
/// to where the skill acts by the skill's position type, keeps it on the object it follows while
/// updatePosition is set, and runs the wave of the Wave kinds from the hero to tmpLocation at the
/// skill's waveSpeed.
/// </summary>
public class SkillPosition : MonoBehaviour {

	private const string OPPONENT = "Opponent";

	/// <summary>
	/// The ground point the skill aims at. Skill writes it for AI heroes; for the player it is the
	/// hero's target marker (AttributesController.target), placed where the player touched.
	/// </summary>
	public Vector3 tmpLocation;
	public GameObject myOpponent;
	public Transform myParent;
	/// <summary>
	/// What the skill's object follows while updatePosition is set; with isParent it also turns
	/// with it.
	/// </summary>
	public GameObject parent;
	public bool updatePosition;
	public bool isParent;
	public bool isWaveMoving;

	private Skill skill;
	private Skill.typePosition positionType;
	private GameObject hero;
	private GameObject target;
	private bool canUseSkill;
	private float waveTimer;

	void Awake() {
		FindSkill();
	}

	private void FindSkill() {
		if (skill != null)
			return;
		for (Transform t = transform.parent; t != null && skill == null; t = t.parent)
			skill = t.GetComponent<Skill>();
		myParent = skill != null ? skill.transform : transform.parent;
	}

	public void SetPositionType(Skill.typePosition type) {
		positionType = type;
	}

	/// <summary>
	/// newTarget is the opponent the player picked (InputController.targetOpponent); AI heroes aim
	/// at their FSM's Opponent instead. The opponent is known from here on, before the skill is placed.
	/// </summary>
	public void SetTargets(GameObject newTarget, GameObject newHero) {
		target = newTarget;
		hero = newHero;
		myOpponent = hero != null ? Opponent() : null;
	}

	public void SetCanUseSkill(bool canUse) {
		canUseSkill = canUse;
	}

	/// <summary>
	/// Puts the skill's object on the hero, facing the way the hero faces, when a use begins.
	/// </summary>
	public void SetHeroPosition() {
		FindSkill();
		if (hero == null)
			return;
		myParent.position = hero.transform.position;
		myParent.rotation = hero.transform.rotation;
	}

	/// <summary>
	/// Places the skill for the cast. Rotation and HeroLocal stay where the hero stands, turned
	/// as it is turned, so the area lies at this object's local offset; HeroStay also follows the
	/// hero. Opponent goes onto the opponent and follows it (onto the aimed point when there is
	/// none); Local goes onto the aimed point. The Wave kinds start on the hero, facing the end of
	/// the wave: the opponent, the aimed point, or straight ahead for WaveRotation. Does nothing
	/// unless the use was allowed by SetCanUseSkill.
	/// </summary>
	public void SetPositions() {
		FindSkill();
		if (!canUseSkill || hero == null)
			return;
		Transform heroTransform = hero.transform;
		myOpponent = Opponent();
		parent = null;
		updatePosition = false;
		isParent = false;
		isWaveMoving = false;
		myParent.position = heroTransform.position;
		myParent.rotation = heroTransform.rotation;

		switch (positionType) {
		case Skill.typePosition.HeroStay:
			tmpLocation = heroTransform.position;
			parent = hero;
			updatePosition = true;
			isParent = true;
			break;
		case Skill.typePosition.HeroLocal:
			tmpLocation = heroTransform.position;
			break;
		case Skill.typePosition.Rotation:
			tmpLocation = transform.position;
			break;
		case Skill.typePosition.Opponent:
			if (myOpponent != null) {
				tmpLocation = myOpponent.transform.position;
				parent = myOpponent;
				updatePosition = true;
			} else {
				tmpLocation = AimedPoint();
			}
			myParent.position = tmpLocation;
			break;
		case Skill.typePosition.Local:
			tmpLocation = AimedPoint();
			myParent.position = tmpLocation;
			break;
		case Skill.typePosition.WaveOpponent:
			SetWaveEnd(myOpponent != null ? myOpponent.transform.position : AimedPoint());
			break;
		case Skill.typePosition.WaveLocal:
			SetWaveEnd(AimedPoint());
			break;
		case Skill.typePosition.WaveRotation:
			float reach = skill.limitedWaveRange ? skill.skillRange : skill.waveSpeed * skill.waveDuration;
			SetWaveEnd(heroTransform.position + heroTransform.forward * reach);
			break;
		}
	}

	/// <summary>
	/// The wave runs at the hero's height, so the hero can ride it; with limitedWaveRange it ends
	/// no farther than skillRange from the hero.
	/// </summary>
	private void SetWaveEnd(Vector3 end) {
		Vector3 start = myParent.position;
		end.y = start.y;
		if (skill.limitedWaveRange && Vector3.Distance(start, end) > skill.skillRange)
			end = start + (end - start).normalized * skill.skillRange;
		tmpLocation = end;
		myParent.LookAt(end);
	}

	/// <summary>
	/// The point on the ground the hero aims at: the player's target marker, or for an AI hero the
	/// point Skill wrote into tmpLocation.
	/// </summary>
	private Vector3 AimedPoint() {
		AttributesController attributes = hero.GetComponent<AttributesController>();
		if (attributes.isPlayer && attributes.target != null) {
			Vector3 marker = attributes.target.transform.position;
			return new Vector3(marker.x, 0, marker.z);
		}
		return tmpLocation;
	}

	private GameObject Opponent() {
		AttributesController attributes = hero.GetComponent<AttributesController>();
		if (attributes.isPlayer && target != null)
			return target;
		if (attributes.behavior == null)
			return null;
		return attributes.behavior.Fsm.GetFsmGameObject(OPPONENT).Value;
	}

	public void StartWave() {
		waveTimer = 0f;
		isWaveMoving = true;
	}

	public void StopWave() {
		isWaveMoving = false;
	}

	public void ResetScript() {
		canUseSkill = false;
		updatePosition = false;
		isParent = false;
		parent = null;
		isWaveMoving = false;
		myOpponent = null;
		target = null;
	}

	/// <summary>
	/// The wave stops on reaching tmpLocation or once waveDuration has passed, whichever comes
	/// first.
	/// </summary>
	void Update() {
		if (!isWaveMoving)
			return;
		waveTimer += Time.deltaTime;
		myParent.position = Vector3.MoveTowards(myParent.position, tmpLocation, skill.waveSpeed * Time.deltaTime);
		if (myParent.position == tmpLocation || waveTimer >= skill.waveDuration)
			isWaveMoving = false;
	}

	void LateUpdate() {
		if (!updatePosition)
			return;
		if (parent == null) {
			updatePosition = false;
			return;
		}
		myParent.position = parent.transform.position;
		if (isParent)
			myParent.rotation = parent.transform.rotation;
	}
}
