/*
 * Runs a timed chakram throw that hops from enemy to enemy. StartMe caches the hero and child
 * references once and must run before any other method. ActivateSkill starts a clock that Update
 * advances: at 0.25 s the chakram shows in the hero's hand, at 1 s it flies toward the first
 * queued target, and at 1.5 s the hero is released. SetTarget and UnsetTarget fill the target
 * queue from outside. Each hit applies the skill effect, places a hit marker and lets NextTarget
 * pick the next target; ResetScript then restores everything and starts the cooldown.
 */
using UnityEngine;
using System.Collections.Generic;

public class PillbugChakram : MonoBehaviour {

	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	/// <summary>
	/// Stays -1 until ActivateSkill stores the index; ResetScript passes it to SetCooldown.
	/// </summary>
	private int skillIndex = -1;

	//referencia
	private GameObject hero;
	private Animation heroAnimation;
	private Transform heroTransform;
	private AttributesController heroAttributesController;
	private Skill skill;
	private SkillPosition skillPosition;
	private SkillTargets skillTargets;
	/// <summary>
	/// Indexed by skill.indexLevel in ResetScript, so it needs one entry per skill level.
	/// </summary>
	public float[] cooldown; 

	//variaveis
	private Transform myTransform;
	private Vector3 disposePosition;
	/// <summary>
	/// Four hit markers used in turn through hitIndex, so a fifth hit reuses the first marker.
	/// </summary>
	private Transform[] chakramHit = new Transform[4];
	private Renderer holdingChakram;
	private Transform chakram;
	private Renderer chakramRenderer;
	private Transform trail;
	private List<Transform> targets = new List<Transform>();
	/// <summary>
	/// These three thresholds are seconds since activation, measured by timeToSkill.
	/// </summary>
	private float timeToPass1 = 0.25f;
	private float timeToPass2 = 1f;
	private float timeToFinish = 1.5f;
	/// <summary>
	/// Longest flight in seconds; reaching it calls ResetScript directly, without the 0.7 s delay
	/// that FinishedSkill uses.
	/// </summary>
	private float chakramTimeout = 3f;
	private int hitIndex = 0;

	private bool chakramMoving = false;
	public float speed; // The speed to shot
	private Transform currTarget;
	public int targetNumbers;
	/// <summary>
	/// Most hits per throw: with 3, the third hit brings targetsCounter to 3, which is not below 3,
	/// so NextTarget finishes the skill.
	/// </summary>
	public int numberOfTargets = 3;
	private int targetsCounter = 0;

	private bool bStarted = false;
	private void StartMe () {
		// Repeated calls return here, so the references are cached only once.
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
		heroAnimation = hero.GetComponentInChildren<Animation>();
		heroTransform = hero.transform;
		heroAttributesController = hero.GetComponent<AttributesController>();
		myTransform = transform;
		holdingChakram = heroTransform.FindChild("Graphics/PillbugPelvis/PillbugSpine1/PillbugSpine2/PillbugSpine3/PillbugRibcage/PillbugRCollarbone/PillbugRUpperarm/PillbugRForearm/PillbugRPalm/pill_rang").renderer;
		chakram = myTransform.FindChild("pill_rang_pivot");
		trail = myTransform.FindChild("pill_rang_pivot/trail");
		chakramHit[0] = myTransform.FindChild("pill_rang_pivot/chakram_hit1");
		chakramHit[1] = myTransform.FindChild("pill_rang_pivot/chakram_hit2");
		chakramHit[2] = myTransform.FindChild("pill_rang_pivot/chakram_hit3");
		chakramHit[3] = myTransform.FindChild("pill_rang_pivot/chakram_hit4");
		chakramMoving = false;
		trail.gameObject.active = false;

		chakramRenderer = myTransform.FindChild("pill_rang_pivot/pill_rangAnimation/pill_Rang").renderer;
		chakramRenderer.enabled = false;

		chakram.position = disposePosition;
		targets.Clear ();
		hitIndex = 0;
	}

	bool didPass1 = false;
	bool didPass2 = false;
	bool didFinish = false;
	bool isUsed = false;
	float timeToSkill = 0f;
	float chakramTimerTimeout = 0f;
	
	public void ActivateSkill (int indexSkill) {
		if (isUsed)
			return;

		if (indexSkill != skill.indexSkill)
			return;

		// Marks the skill as in use on the hero's SkillController while the throw runs.
		hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Using;

		isUsed = true;
		didPass1 = false;
		didPass2 = false;
		didFinish = false;
		timeToSkill = 0f;
		chakramTimerTimeout = 0f;
		chakramMoving = false;
		// The hero's physics stays kinematic from here until Finished at 1.5 s.
		hero.rigidbody.isKinematic = true;

		skillIndex = indexSkill;

		skillTargets.SetCanUseSkill (true);		
		skillPosition.SetPositions ();

		heroAnimation.Play ("chakram");

		// Detaching the markers keeps each one at its hit spot while the chakram flies on;
		// FinishedSkill and ResetScript parent them back.
		for (int i = 0; i < chakramHit.Length; i++) {
			chakramHit[i].parent = null;
		}
	}

	public void SetTarget (Transform targ) {
		// Rejects the hero's own layer, the "Morto" layer and transforms that are already queued,
		// so each target is queued only once.
		if ((targ.gameObject.layer != hero.layer) && (targ.gameObject.layer != LayerMask.NameToLayer("Morto")) && (!targets.Contains(targ))) {
			targets.Add(targ);
		}
	}

	public void UnsetTarget (Transform targ) {
		// Removes a queued transform unless it is on the hero's layer.
		if ((targ.gameObject.layer != hero.layer) && (targets.Contains(targ))) {
			targets.Remove(targ);
		}
	}

	public void SkillPass1 () {
		didPass1 = true;
		// Shows the chakram in the hand; SkillPass2 hides it again when the thrown copy is
		// launched.
		holdingChakram.enabled = true;
	}

	void SkillPass2 () {
		didPass2 = true;
		
		if (skill.sounds[0] != null) {
			AudioManager.instance.Play (heroAttributesController.soundEffect, skill.sounds[0], false);
		}
		if (skill.sounds[1] != null) {
			AudioManager.instance.Play (skillPosition.audio, skill.sounds[1], true);
		}
		
		holdingChakram.enabled = false;
		// Unparenting the chakram lets it move in world space, away from the skill object.
		chakram.parent = null;
		chakram.position = heroTransform.position;
		// The opponent is moved to the end of the queue (once, even if it was queued in the area)
		// and then the first queued entry is taken; with an empty queue the opponent becomes the
		// first target. With neither there is nothing to throw at, and the skill finishes.
		if (skillPosition.myOpponent != null) {
			targets.Remove(skillPosition.myOpponent.transform);
			targets.Add(skillPosition.myOpponent.transform);
		}
		if (targets.Count == 0) {
			FinishedSkill();
			return;
		}
		currTarget = targets[0];
		targets.RemoveAt(0);
		// Turns the chakram toward the first target before it starts moving.
		chakram.LookAt(currTarget);
		chakramMoving = true;
		chakramRenderer.enabled = true;
		trail.gameObject.active = true;
	}

	void Finished () {
		didFinish = true;		
		hero.rigidbody.isKinematic = false;
		// Ends the hero's skill state at 1.5 s, whether or not the chakram is still flying.
		skill.exitSkillState = true;
	}

	// Update is called once per frame
	public void Update () {

		if (isUsed) {
			timeToSkill += Time.deltaTime;

			if (timeToSkill > timeToPass1 && !didPass1) {
				SkillPass1();
			}
			
			if (timeToSkill > timeToPass2 && !didPass2) {
				SkillPass2();
			}

			if (timeToSkill > timeToFinish && !didFinish) {
				Finished();
			}
		}

		// While the game is paused at time scale 0, both the flight and its timeout freeze.
		if (Time.timeScale > 0) {
			if (chakramMoving) {
				chakramTimerTimeout += Time.deltaTime;
				
				if (chakramTimerTimeout >= chakramTimeout) {
					chakramMoving = false;
					ResetScript();
				} else {
					// A hit counts within two frame steps: with speed 20 and a 0.02 s smooth delta
					// the step is 0.4, so the chakram hits within 0.8 units instead of
					// overshooting and circling the target.
					if (Vector3.Distance(chakram.position, currTarget.position) <= speed * Time.smoothDeltaTime * 2) {
						if (skill.sounds[2] != null) {
							AudioManager.instance.Play(currTarget.GetComponent<AttributesController>().soundEffect, skill.sounds[2], false);
						}
						skill.ApplyEffectCurrentAgent(currTarget.gameObject);
						// The marker drops to a fixed height of 0.3 below the chakram's horizontal
						// position.
						chakramHit[hitIndex].position = new Vector3(chakram.position.x, 0.3f, chakram.position.z);
						chakramHit[hitIndex].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
						NextTarget();
					} else {
						chakram.LookAt(currTarget.position);
						// Re-aims every frame, so the chakram follows a moving target.
						chakram.Translate(chakram.forward * (speed * Time.smoothDeltaTime), Space.World);
					}
				}
			}
		}
	}

	void NextTarget () {
		targetsCounter++;
		hitIndex++;
		// Wraps the marker index within 0 to 3.
		if (hitIndex >= chakramHit.Length)
			hitIndex = 0;

		if ((targets.Count > 0) && (targetsCounter < numberOfTargets)) {
			currTarget = targets[0];
			targets.RemoveAt(0);
			if (currTarget.gameObject.GetComponent<AttributesController>()!=null) {
				// A target with no hit points left or on the "Morto" layer is skipped: the counter
				// is decremented so it does not count as a hit, and the recursive call takes the
				// next queued entry. A target without an AttributesController is taken without
				// updating skillPosition.
				if ((currTarget.gameObject.GetComponent<AttributesController>().hpCurrent <= 0) || (currTarget.gameObject.layer == LayerMask.NameToLayer("Morto"))) {
					targetsCounter--;
					NextTarget();
				} else {	
					// The skill position follows the current target.
					skillPosition.parent = currTarget.gameObject;
				}
			}
		} else {
			chakramMoving = false;
			FinishedSkill();
		}
	}

	void FinishedSkill () {
		for (int i = 0; i < chakramHit.Length; i++) {
			chakramHit[i].parent = myTransform;
		}
		hitIndex = 0;
		targetsCounter = 0;
		// ResetScript runs 0.7 s later, after the marker effects have had time to play.
		Invoke ("ResetScript", .7f);
		chakramRenderer.enabled = false;
		targets.Clear ();

		if (skill.sounds[1] != null) {
			AudioManager.instance.FadeOutSource(skillPosition.audio);
		}
	}

	void ResetScript () {

		// When the skill is not in use, the call reports through skill.FailSKill and restores
		// nothing.
		if (isUsed) {
			for(int i=0; i<chakramHit.Length;i++){
				chakramHit[i].parent = myTransform;
			}
			hitIndex = 0;

			targetsCounter = 0;
			targets.Clear();
			chakramMoving = false;
			chakramTimerTimeout = 0f;
			chakramRenderer.enabled = false;
			trail.gameObject.active = false;

			holdingChakram.enabled = false;
			// Puts the chakram back under the skill object at its local origin for the next throw.
			chakram.parent = myTransform;
			chakram.localPosition = Vector3.zero;
			myTransform.position = disposePosition;

			if (skill.sounds[1] != null) {
				AudioManager.instance.Stop(skillPosition.audio, true);
			}

			heroAttributesController.SetCooldown(skillIndex, cooldown[skill.indexLevel]);

			skill.ResetScriptz();
			// Clearing isUsed last lets ActivateSkill accept the next activation.
			isUsed = false;
		} else {
			skill.FailSKill();
		}
	}
}
