/*
 * A single-target fire skill. ActivateSkill locks on to the opponent held by SkillPosition, turns
 * the hero toward it and plays "enflame". From then on, Update drives every phase by elapsed time:
 * after timeToPass1 a shot launches and is steered at the target each frame until it is within
 * minDistance. SkillPass2 then attaches the fire effects to the target and starts damage over
 * time, applying the skill's effect once per effectFrequency until overtimeDuration. FinishSkill
 * shrinks the effects, and iTween's oncomplete reaches ResetScript through DismissEffect. StartMe
 * must run before activation because it caches every reference the other methods use.
 */
using UnityEngine;
public class PhoenixEnflame : MonoBehaviour {
	
	
	private GameObject hero;
	private Animation heroAnimation;	
	private Transform heroTransform;
	private AttributesController heroAttributesController;

	private Skill skill;
	
	private const string ACTIVATE = "Activate";
	private const string DEACTIVATE = "Deactivate";

	private SkillPosition skillPosition;
	private SkillTargets skillTargets;

	/// <summary>
	/// Index passed to ActivateSkill, kept so that ResetScript sets the cooldown for that slot.
	/// </summary>
	private int skillIndex = -1;

	/// <summary>
	/// Seconds of cooldown for each skill level; ResetScript reads it at skill.indexLevel, so it
	/// needs an entry for every level.
	/// </summary>
	public float[] cooldown;
	
	private Transform myTransform, target;
	public Transform shot, trail;
	
	/// <summary>
	/// Set in StartMe; shot, trail and effects are moved here while they are not in use.
	/// </summary>
	private Vector3 disposePosition;
	/// <summary>
	/// True while the shot is in flight; Update steers the shot only while this holds.
	/// </summary>
	public bool didShot;
	public float speed, minDistance;
	private float iTweenScaleTimer = .5f;
	
	public Transform fireEffect;
	private Vector3 fireEffectOriginalScale;

	/// <summary>
	/// overtimeDuration is the total length of the damage phase in seconds; timerOvertimeDuration
	/// counts up to it while doingDamage is set.
	/// </summary>
	public float overtimeDuration, timerOvertimeDuration;
	public Transform spinningFire;
	private Vector3 spinningFireOriginalScale;
	public Transform enflameHit;
	private bool doingDamage;
	
	/// <summary>
	/// effectFrequency is the gap in seconds between ApplyEffectCurrent calls during damage (1
	/// after StartMe); effectFrequencyTimer counts toward it.
	/// </summary>
	private float effectFrequency, effectFrequencyTimer;
	
	public bool bStarted = false;
	
	private AttributesController targetAttributes;
	
	/// <summary>
	/// isUsed blocks a second activation, and delayed callbacks such as DismissTrail and
	/// DismissEffect return early once ResetScript has cleared it.
	/// </summary>
	private bool 
        didPass1, 
        didFinish, 
        isUsed;
	
	/// <summary>
	/// Update calls SkillPass1 once timeToSkill passes 0.6 s and Finished once it passes 0.8 s.
	/// </summary>
	private float timeToPass1 = .6f, timeToFinish = .8f, timeToSkill;
	
	/// <summary>
	/// Runs only once because of bStarted. It records the original effect scales so that SkillPass2
	/// can restore them after FinishSkill has tweened them to zero.
	/// </summary>
	void StartMe()
	{
		if (bStarted == true)
			return;

		bStarted = true;
		
		disposePosition = new Vector3(0, -5000, 0);
		skillTargets = GetComponentInChildren<SkillTargets>();
        skillPosition = GetComponentInChildren<SkillPosition>();
        skill = GetComponent<Skill>();
		
		hero = skill.hero;
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		heroTransform = hero.transform;
        heroAttributesController = hero.GetComponent<AttributesController>();
		
		myTransform = transform;
		didShot = false;
		trail.gameObject.active = false;
		
		spinningFireOriginalScale = spinningFire.localScale;
		fireEffectOriginalScale = fireEffect.localScale;
		
		shot.position = disposePosition;
		
		effectFrequency = 1;
		effectFrequencyTimer = 0;
	}
	
	public void ActivateSkill(int indexSkill)
	{
		if(isUsed)
			return;
			
		// Only the script whose Skill owns this index reacts to the call.
		if(indexSkill != skill.indexSkill)
			return;
			
        hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Using;
        isUsed = true;
        skillIndex = indexSkill;
        
        didPass1 = false;
		didFinish = false;
        timeToSkill = 0;
        
        timerOvertimeDuration = 0;
        effectFrequencyTimer = 0;
		
		target = null;
		if(skillPosition.myOpponent != null)
		{
			target = skillPosition.myOpponent.transform;
		}
		
		// With no opponent the cast ends at once; isUsed is already true, so ResetScript takes its
		// full path, which parks the effects and sets the cooldown.
		if(target == null)
		{
			ResetScript();
			return;
		}
		targetAttributes = target.GetComponent<AttributesController>();
		
		// The hero stays kinematic while casting, and Finished turns this back off.
		hero.rigidbody.isKinematic = true;
		heroTransform.LookAt(target);
		
		effectFrequencyTimer = 0;
		
		skillTargets.SetCanUseSkill(true);
		
		skillPosition.SetPositions();
		
		heroAnimation.Play("enflame");
		
		// The effects start parked; SkillPass2 moves them onto the target.
		fireEffect.position = disposePosition;
		spinningFire.position = disposePosition;
	}
	
	public void SkillPass1()
	{
		didPass1 = true;
		if(skill.sounds[0] != null)
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[0], false);
		shot.parent = null;
		// The shot starts at the hero's x and z at height 0.3 and is pushed ahead by two per-frame
		// steps so that it begins clear of the hero.
		shot.position = new Vector3(heroTransform.position.x, .3f, heroTransform.position.z);
		shot.LookAt(target);
		shot.Translate(shot.forward * speed * 2, Space.World);
		didShot = true;
		trail.gameObject.active = true;
	}
	
	/// <summary>
	/// Runs on impact. It stops the flight and leaves the trail at the hit point, and DismissTrail
	/// hides the trail 0.5 s later.
	/// </summary>
	public void SkillPass2()
	{
		if(skill.sounds[1] != null)
			AudioManager.instance.Play(targetAttributes.soundEffect, skill.sounds[1], true);
		doingDamage = true;
		didShot = false;
		trail.position = shot.position;
		shot.position = disposePosition;
		// Reparenting the shot and resetting its scale readies it for the next cast.
		shot.parent = myTransform;
		shot.localScale = Vector3.one;
		
		fireEffect.localScale = fireEffectOriginalScale;
		fireEffect.parent = target;
		fireEffect.localPosition = Vector3.zero;
		fireEffect.animation.Play();
		fireEffect.BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);
		
		spinningFire.localScale = spinningFireOriginalScale;
		spinningFire.parent = target;
		spinningFire.localPosition = new Vector3(0, .3f, 0);
		spinningFire.BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);
		
		// The spinning fire grows from zero to its restored scale over 0.5 s.
		iTween.ScaleFrom(spinningFire.gameObject, iTween.Hash("scale", Vector3.zero, "time", iTweenScaleTimer));
		
		Invoke("DismissTrail",.5f);
		
	}
	
	public void FinishSkill()
	{
		// Any exception from the audio check is swallowed, so the shrink tweens below still start.
		try
		{
			if(skill.sounds[1] != null && targetAttributes.soundEffect != null && targetAttributes.soundEffect.clip != null && targetAttributes.soundEffect.clip == skill.sounds[1])
				AudioManager.instance.FadeOutSource(targetAttributes.soundEffect);
		}catch(System.Exception)
		{

		}
		timerOvertimeDuration = 0;
		doingDamage = false;
		iTween.ScaleTo(fireEffect.gameObject, iTween.Hash("scale", Vector3.zero, "time", iTweenScaleTimer));
		// Only this tween carries oncomplete, so DismissEffect runs once, 0.5 s later.
		iTween.ScaleTo(spinningFire.gameObject, iTween.Hash("scale", Vector3.zero, "time", iTweenScaleTimer, "oncomplete", "DismissEffect", "oncompletetarget", this.gameObject));
		
	}
	
	public void DismissEffect()
	{
		if(!isUsed)
			return;

		ResetScript();
	}
	
	public void DismissTrail()
	{
		if(!isUsed)
			return;
			
		trail.gameObject.active = false;
		trail.localPosition = Vector3.zero;
	}
	
	/// <summary>
	/// Sets the flags read by Skill and releases the hero at 0.8 s; flight and damage carry on
	/// until FinishSkill and ResetScript.
	/// </summary>
	void Finished()
	{
		didFinish = true;
		hero.rigidbody.isKinematic = false;
		skill.exitSkillState = true;
		skill.dontResetOnNextExit = true;
	}
	
	void Update() 
	{
		if(isUsed)
		{
			timeToSkill += Time.deltaTime;
			if(timeToSkill > timeToPass1 && !didPass1)
				SkillPass1();
			if(timeToSkill > timeToFinish && !didFinish)
				Finished();
			// The opponent may be destroyed while the shot flies: the shot is dropped and the skill
			// finishes and resets as when no opponent was set.
			if(didShot && target == null)
			{
				didShot = false;
				shot.position = disposePosition;
				trail.gameObject.active = false;
				if(!didFinish)
					Finished();
				ResetScript();
			}
			else if(didShot)
			{
				// The step is speed units per frame and is not scaled by Time.deltaTime.
				shot.LookAt(target);
				shot.Translate(shot.forward * speed, Space.World);
				
				if(Vector3.Distance(shot.position, target.position) <= minDistance)
				{
					enflameHit.BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);
					SkillPass2();
				}
			}
			
			if(doingDamage)
			{
				spinningFire.localRotation = Quaternion.Euler(Vector3.zero);
				
				effectFrequencyTimer += Time.deltaTime;
				timerOvertimeDuration += Time.deltaTime;
				
				// Once the duration is reached, FinishSkill clears doingDamage, so this branch
				// runs only once. Example: with overtimeDuration 3.5 and effectFrequency 1, the
				// effect applies at about 1, 2 and 3 s, then finishes.
				if(timerOvertimeDuration >= overtimeDuration)
				{
					FinishSkill();
				}else if(effectFrequencyTimer >= effectFrequency)
				{
					effectFrequencyTimer = 0;
					skill.ApplyEffectCurrent();
				}
			}
		}
		
	}
	
	/// <summary>
	/// A full cleanup when a cast is active; otherwise the failure is reported to Skill. The
	/// target's sound is stopped only if its source still holds this skill's second clip.
	/// </summary>
	private void ResetScript()
	{
		if(isUsed)
		{
			
			
			if(skill.sounds[1] != null && targetAttributes != null  &&  targetAttributes.soundEffect != null && targetAttributes.soundEffect.clip != null && targetAttributes.soundEffect.clip == skill.sounds[1])
			{
				AudioManager.instance.Stop(targetAttributes.soundEffect, true);
			}
			
			myTransform.position = disposePosition;
			
			fireEffect.parent = myTransform;
				fireEffect.position = disposePosition;
				fireEffect.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
				
			spinningFire.parent = myTransform;
				spinningFire.position = disposePosition;
				spinningFire.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
			
			heroAttributesController.SetCooldown(skillIndex,cooldown[skill.indexLevel]);
			
			isUsed = false;
			skill.ResetScriptz();
		}
		else
		{
			skill.FailSKill();
		}
	}
}
