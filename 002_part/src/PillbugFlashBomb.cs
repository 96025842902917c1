/*
 * Throws a flash bomb on a timed sequence. At 0.25 s the bomb shows in the hero's hand and the
 * target location is recorded. At 0.5 s a thrown copy arcs to that location through iTween. On
 * arrival Explode applies the skill effect, plays the explosion and schedules ResetScript one
 * second later. Finished releases the hero at 1.25 s, whether or not the bomb has landed.
 */
using UnityEngine;

public class PillbugFlashBomb : MonoBehaviour {

	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	private int skillIndex = -1;

	//referencia
	private GameObject hero;
	private Animation heroAnimation;
	private Transform heroTransform;
	private AttributesController heroAttributesController;
	private Skill skill;
	private SkillPosition skillPosition;
	private SkillTargets skillTargets;
	public float[] cooldown; 
	
	//variaveis
	private Transform myTransform;
	private Vector3 disposePosition;
	private Renderer holdingBomb;
	private Transform flashBomb;
	private Animation explosion;

	private Vector3 targetPosition;

	private bool bStarted = false;

	/// <summary>
	/// Arc peak and flight duration in seconds of the throw.
	/// </summary>
	private float height = 1.4f;
	private float time = .6f;

	/// <summary>
	/// Seconds since activation, measured by timeToSkill in Update.
	/// </summary>
	private float timeToPass1 = .25f;
	private float timeToPass2 = .5f;
	private float timeToFinish = 1.25f;

	private bool didPass1 = false;
	private bool didPass2 = false;
	private bool didFinish = false;
	private bool isUsed = false;
	private float timeToSkill = 0f;
	
	// Update is called once per frame
	public void Update () {
		if (isUsed) {
			timeToSkill += Time.deltaTime;
			
			if ((timeToSkill > timeToPass1) && (!didPass1)) {
				SkillPass1();
			}
			
			if ((timeToSkill > timeToPass2) && (!didPass2)) {
				SkillPass2();
			}
			
			if ((timeToSkill > timeToFinish) && (!didFinish)) {
				Finished();
			}
		}
	}

	void StartMe () {
		if (bStarted)
						return;
		bStarted = true;
		disposePosition = new Vector3 (0f, -5000f, 0f);

		skillTargets = GetComponentInChildren<SkillTargets> ();
		skillPosition = GetComponentInChildren<SkillPosition> ();
		skillPosition.audio.dopplerLevel = 1;
		skillPosition.audio.minDistance = 3f;
		skillPosition.audio.maxDistance = 22f;

		skill = GetComponent<Skill> ();
		hero = skill.hero;
		heroAnimation = hero.transform.FindChild ("Graphics").GetComponent<Animation> ();
		heroTransform = hero.transform;
		heroAttributesController = hero.GetComponent<AttributesController>();
		myTransform = transform;
		holdingBomb = heroTransform.FindChild("Graphics/PillbugPelvis/PillbugSpine1/PillbugSpine2/PillbugSpine3/PillbugRibcage/PillbugRCollarbone/PillbugRUpperarm/PillbugRForearm/PillbugRPalm/Flash_bomb").renderer;
		flashBomb = myTransform.FindChild ("FlashBomb_pivot");
		explosion = myTransform.FindChild ("TargetsPosition/explosion_pivot/FlashBomb_explosion").animation;
		// The thrown bomb stays inactive until SkillPass2 launches it.
		flashBomb.gameObject.SetActiveRecursively (false);
	}

	public void ActivateSkill (int indexSkill) {
		if (isUsed)
			return;

		if (indexSkill != skill.indexSkill)
			return;

		hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Using;

		isUsed = true;
		didPass1 = false;
		didPass2 = false;
		didFinish = false;
		timeToSkill = 0f;
		hero.rigidbody.isKinematic = true;

		skillIndex = indexSkill;

		skillTargets.SetCanUseSkill (true);		
		skillPosition.SetPositions ();

		// The throw animation plays at 1.8 times normal speed.
		heroAnimation.gameObject.animation ["flashbomb"].speed = 1.8f;
		heroAnimation.CrossFade ("flashbomb");
	}

	void SkillPass1 () {
		didPass1 = true;
		holdingBomb.enabled = true;
		// The landing spot is fixed here, so later changes to tmpLocation do not redirect the
		// throw.
		targetPosition = skillPosition.tmpLocation;
	}

	void SkillPass2 () {
		didPass2 = true;
		
		if (skill.sounds[0] != null) {
			AudioManager.instance.Play (skillPosition.audio, skill.sounds[0], false);
		}
		
		holdingBomb.enabled = false;
		flashBomb.rotation = heroTransform.rotation;
		flashBomb.gameObject.SetActiveRecursively (true);
		// The height comes from two MoveBy tweens: up over 0.3 s, then down starting at 0.27 s.
		iTween.MoveBy(flashBomb.gameObject, iTween.Hash("y", height, "time", time/2, "easeType", iTween.EaseType.easeOutCubic));
		iTween.MoveBy(flashBomb.gameObject, iTween.Hash("y", -height, "time", time/2, "delay", time/2 - .03f, "easeType", iTween.EaseType.easeInCubic));
		// Interpolates from the hand to the target over 0.6 s; callbacks go to this object, and
		// Explode runs on completion.
		iTween.ValueTo(flashBomb.gameObject, iTween.Hash("from", holdingBomb.transform.position, "to", targetPosition, "time", time, "onupdate", "UpdatePosition", "onupdatetarget", gameObject, "oncomplete", "Explode", "oncompletetarget", gameObject, "easeType", iTween.EaseType.linear));
	}

	void UpdatePosition (Vector3 newPosition) {
		// Takes only x and z, keeping the height that the MoveBy tweens produce.
		flashBomb.position = new Vector3 (newPosition.x, flashBomb.position.y, newPosition.z);
	}

	void Explode () {
		
		if (skill.sounds[1] != null) {
			AudioManager.instance.Play (skillPosition.audio, skill.sounds[1], false);
		}

		flashBomb.gameObject.SetActiveRecursively (false);
		explosion.Play();
		// Sends Activate to every child of the explosion; children without the method are ignored.
		explosion.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		skill.ApplyEffectCurrent ();
		// One second later ResetScript stops the explosion and starts the cooldown.
		Invoke ("ResetScript", 1f);
	}

	void Finished () {
		didFinish = true;		
		hero.rigidbody.isKinematic = false;
		skill.exitSkillState = true;
	}

	void ResetScript () {
		// When the skill is not in use, the call reports through skill.FailSKill and restores
		// nothing.
		if (isUsed) {
			explosion.Stop();
			explosion.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			myTransform.position = disposePosition;
			holdingBomb.enabled = false;

			heroAttributesController.SetCooldown(skillIndex, cooldown[skill.indexLevel]);

			skill.ResetScriptz();
			// Clearing isUsed last lets ActivateSkill accept the next activation.
			isUsed = false;
		} else {
			skill.FailSKill();
		}
	}
}
