/*
 * Runs an ultimate in which the hero turns into a ball, rides a moving wave to a location,
 * explodes there and hops back to its starting point. StartMe caches the hero parts and hides the
 * ball visuals. ActivateSkill records the start position and starts the clock. At 0.5 s SkillPass1
 * swaps the hero mesh for the ball, and Update pins the hero to the wave until it arrives or the
 * wave stops. At that point the blast applies effect 1 and MovePillBugBack tweens the hero home.
 * Its completion calls FinishSkill, which restarts the clock, so Finished and ResetScript are
 * timed from the landing.
 */
using UnityEngine;

public class PillbugDFirebomb : MonoBehaviour {

	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	private int skillIndex = -1;

	//referencia
	private GameObject hero;
	private Animation heroAnimation;
	private Transform heroTransform;
	private Renderer heroRenderer;
	private AttributesController heroAttributesController;
	private Skill skill;
	private SkillPosition skillPosition;
	private SkillTargets skillTargets;
	public float[] cooldown; 
	
	//variaveis
	private Transform myTransform;
	private Vector3 disposePosition;
	private SkillEffectManager skillEffectManager;
	private Collider heroCollider;
	private Transform ultimatePivot;
	/// <summary>
	/// Recorded so FinishSkill can return the pivot to its place after the blast reparents it.
	/// </summary>
	private Vector3 ultimatePivotLocalPosition;
	private Renderer pillbugBall, ballTrail, yellowBall;
	private Animation arcBall;
	private Vector3 arcBallOriginalScale;
	private Vector3 target;
	private bool isChasing = false;
	private Vector3 initialPosition;
	/// <summary>
	/// Arc peak and total duration in seconds of the hop back.
	/// </summary>
	private float height = 1.4f;
	private float time = .6f;
	private Transform explosionSpriteSheet;
	private TrailRenderer trail;
	/// <summary>
	/// Uniform scale given to skillPosition at the blast; ResetScript restores
	/// positionOriginalScale.
	/// </summary>
	public float explosionArea = 4f;
	/// <summary>
	/// Only the x scale is recorded, and ResetScript applies it to all three axes.
	/// </summary>
	private float positionOriginalScale;

	private float timeToPass1 = .5f;
	/// <summary>
	/// Counted from the landing, because FinishSkill resets timeToSkill to zero.
	/// </summary>
	private float timeToPass2 = .4f;

	bool bStarted = false;
	private float timeToSkill = 0f;
	private bool didPass1 = false;
	private bool didPass2 = false;
	private bool didChase = false;
	private bool movedBack = false;
	private bool isUsed = false;
	private bool didFinished = false;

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
		heroRenderer = hero.GetComponentInChildren<SkinnedMeshRenderer>().renderer;
		heroAttributesController = hero.GetComponent<AttributesController>();
		myTransform = transform;
		skillEffectManager = GetComponentInChildren<SkillEffectManager> ();
		heroCollider = hero.GetComponent<Collider> ();
		ultimatePivot = heroTransform.FindChild ("Graphics/ultimate_ball");
		ultimatePivotLocalPosition = ultimatePivot.localPosition;
		pillbugBall = heroTransform.FindChild ("Graphics/Pillbug_UltimatePilBugBall").renderer;
		// The ball takes the hero mesh's material, so both look alike.
		pillbugBall.material = heroRenderer.material;
		yellowBall = heroTransform.FindChild ("Graphics/ultimate_ball/Pillbug_UltimateBall").renderer;
		ballTrail = heroTransform.FindChild ("Graphics/ultimate_ball/Ultimate_BallTrail").renderer;
		arcBall = heroTransform.FindChild ("Graphics/ultimate_ball/Plane001").animation;
		explosionSpriteSheet = heroTransform.FindChild ("Graphics/ultimate_ball/explosion");
		// Plays the ball animation at 1.5 times normal speed.
		pillbugBall.animation ["Ultimate_ball"].speed = 1.5f;
		trail = pillbugBall.GetComponentInChildren<TrailRenderer> ();
		trail.enabled = false;
		arcBallOriginalScale = arcBall.transform.localScale;
		pillbugBall.enabled = false;
		yellowBall.enabled = false;
		ballTrail.enabled = false;
		arcBall.renderer.enabled = false;

		positionOriginalScale = skillPosition.transform.localScale.x;
	}

	public void ActivateSkill (int indexSkill) {
		if (isUsed)
			return;

		if (indexSkill != skill.indexSkill)
			return;

		hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Using;

		isUsed = true;
		timeToSkill = 0f;
		didPass1 = false;
		didPass2 = false;
		didChase = false;
		movedBack = false;
		didFinished = false;
		hero.rigidbody.isKinematic = true;
		
		// The hop back ends at this position.
		initialPosition = heroTransform.position;

		skillIndex = indexSkill;
		
		skillTargets.SetCanUseSkill (true);		
		skillPosition.SetPositions ();
		
		heroAnimation.CrossFade ("ultimatein");
	}

	void SkillPass1 () {
		if (skill.sounds[0] != null) {
			AudioManager.instance.Play (skillPosition.audio, skill.sounds[0], true);
		}
		skillPosition.StartWave();
		isChasing = true;
		// The hero's collider is off while it travels as the ball; FinishSkill and ResetScript
		// turn it back on.
		heroCollider.enabled = false;
		// The destination is read once here, so later changes to tmpLocation do not redirect the
		// chase.
		target = skillPosition.tmpLocation;
		heroRenderer.enabled = false;
		pillbugBall.enabled = true;
		yellowBall.enabled = true;
		ballTrail.enabled = true;
		arcBall.renderer.enabled = true;
		// Fades the ball visuals from alpha 0 to 0.5 over 0.2 s through UpdateAlpha.
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.5f, "time", 0.2f, "onupdate", "UpdateAlpha", "easetype", iTween.EaseType.linear));
	}

	// Update is called once per frame
	void Update () {
		if (isUsed) {
			timeToSkill += Time.deltaTime;

			if ((timeToSkill >= timeToPass1) && !didPass1) {
				didPass1 = true;
				SkillPass1 ();
			}

			// Both later steps wait for movedBack: Finished runs 0.4 s after landing and
			// ResetScript 1.4 s after.
			if (movedBack && (timeToSkill >= timeToPass2) && !didPass2) {
				didPass2 = true;
				Finished();
			}
			if (movedBack && (timeToSkill >= timeToPass2+1f) && !didFinished) {
				didFinished = true;
				ResetScript();
			}
		
			if (isChasing) {
				// The chase ends when the hero is within waveMinDistance of the target or when the
				// wave has stopped moving.
				if ((Vector3.Distance(heroTransform.position, target) <= skill.waveMinDistance) || !skillPosition.isWaveMoving) {
					// Stops the looping travel sound before the blast sounds play.
					AudioManager.instance.Stop (skillPosition.audio, true);
					if (skill.sounds[1] != null) {
						AudioManager.instance.Play (skillPosition.audio, skill.sounds[1], false);
					}
					if (skill.sounds[2] != null) {
						AudioManager.instance.Play (heroAttributesController.soundEffect, skill.sounds[2], false);
					}					
					skillPosition.transform.localScale = new Vector3(explosionArea,explosionArea,explosionArea);
					skillEffectManager.skillEffects[1].ApplyEffectCurrent();
					// Reparenting the pivot to skillPosition keeps the blast visuals at the blast
					// spot while the hero moves back.
					ultimatePivot.parent = skillPosition.transform;
					trail.enabled = true;
					arcBall.Play();
					explosionSpriteSheet.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
					skillPosition.StopWave();
					isChasing = false;
					MovePillBugBack();
					didChase = true;
				} else {
					heroTransform.LookAt(target);
					// During the chase the hero's position is copied from the wave's parent each
					// frame.
					heroTransform.position = skillPosition.myParent.position;
				}
			}
		}
	}

	public void SetTarget (Transform targ) {
		// Anything reported as a target receives effect 0, but only while the ball is chasing.
		if (isChasing) {
			skillEffectManager.skillEffects[0].ApplyEffectCurrentAgent(targ.gameObject);
		}
	}

	void MovePillBugBack () {
		yellowBall.enabled = false;
		ballTrail.enabled = false;
		// The vertical hop moves the Graphics child up by height over time/2 = 0.3 s, then down
		// starting at 0.27 s; the 0.03 s overlap smooths the turn.
		iTween.MoveBy(heroAnimation.gameObject, iTween.Hash("y", height, "time", time/2, "easeType", iTween.EaseType.easeOutCubic));
		iTween.MoveBy(heroAnimation.gameObject, iTween.Hash("y", -height, "time", time/2, "delay", time/2 - .03f, "easeType", iTween.EaseType.easeInCubic));
		// The root moves in a straight line to initialPosition over 0.6 s through UpdatePosition,
		// and FinishSkill runs on completion.
		iTween.ValueTo(gameObject, iTween.Hash("from", heroTransform.position, "to", initialPosition, "time", time, "onupdate", "UpdatePosition", "onupdatetarget", gameObject, "oncomplete", "FinishSkill", "oncompletetarget", gameObject, "easeType", iTween.EaseType.linear));
		iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("y", .5f, "time", .3f));
	}

	void UpdatePosition (Vector3 newPosition) {
		// Only the root transform moves here; the hop height comes from the MoveBy tweens on the
		// Graphics child.
		heroTransform.position = newPosition;
	}

	void FinishSkill () {

		// If a reset has already cleared isUsed, the completion callback does nothing.
		if (!isUsed)
			return;

		ultimatePivot.parent = heroAnimation.transform;
		ultimatePivot.localPosition = ultimatePivotLocalPosition;
		pillbugBall.enabled = false;
		arcBall.renderer.enabled = false;
		heroCollider.enabled = true;
		heroRenderer.enabled = true;
		movedBack = true;
		// Restarting the clock makes the timeToPass2 checks in Update count from the landing.
		timeToSkill = 0f;
		heroAnimation.Play("ultimateout");
	}

	void UpdateAlpha (float newAlpha) {
		// Keeps a grey tint and changes only alpha on the three ball materials.
		Color tmpColor = new Color(.5f, .5f, .5f, newAlpha);
		ballTrail.renderer.material.SetColor("_TintColor", tmpColor);
		yellowBall.renderer.material.SetColor("_TintColor", tmpColor);
		arcBall.renderer.material.SetColor("_TintColor", tmpColor);
	}
	
	void Finished () {	
		hero.rigidbody.isKinematic = false;
		trail.enabled = false;
		explosionSpriteSheet.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		skill.exitSkillState = true;
	}

	void ResetScript () {
		if (isUsed) {
			didPass1 = false;
			didPass2 = false;
			didChase = false;
			movedBack = false;
			trail.enabled = false;
			timeToSkill = 0f;
			hero.rigidbody.isKinematic = false;
			pillbugBall.enabled = false;
			arcBall.renderer.enabled = false;
			heroCollider.enabled = true;
			heroRenderer.enabled = true;
			yellowBall.enabled = false;
			ballTrail.enabled = false;
			explosionSpriteSheet.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			myTransform.position = disposePosition;
			skillPosition.transform.localScale = new Vector3(positionOriginalScale, positionOriginalScale, positionOriginalScale);
			AudioManager.instance.Stop(skillPosition.audio, true);
			arcBall.transform.localScale = arcBallOriginalScale;
			myTransform.position = disposePosition;

			// Starts the cooldown for this level and then clears isUsed, so the skill can be
			// activated again.
			heroAttributesController.SetCooldown(skillIndex, cooldown[skill.indexLevel]);

			skill.ResetScriptz();
			isUsed = false;
		} else {
			// When the skill is not in use, the call reports through skill.FailSKill.
			skill.FailSKill();
		}
	}
}
