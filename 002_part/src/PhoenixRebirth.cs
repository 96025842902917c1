/*
 * Runs a timed self-sacrifice and rebirth skill on the hero. ActivateSkill arms a clock that
 * Update advances. Past fixed marks the clock fires SkillPass1, SkillPass3 and SkillPass4 once
 * each: the hero burns, gains a buff, then hides inside an egg. While in the egg, the hero takes
 * repeated self fire damage until buffDuration runs out. SkillPass5 then hatches the hero, and an
 * Invoke chains on to SkillPass6, Finished and ResetScript. StartMe must have cached its
 * references before ActivateSkill or Update touch them.
 */
using UnityEngine;

public class PhoenixRebirth : MonoBehaviour 
{
	const string ACTIVATE  = "Activate";
	const string DEACTIVATE  = "Deactivate";
	const string DEBUFF = "Debuff";

	//hero
	private GameObject hero;
	private Transform heroTransform;
	private Animation heroAnimation;
	private AttributesController heroAttributesController; 
	private Renderer heroRenderer; 
	private Material standardMaterial;
	
	private SkillPosition skillPosition;
	private SkillTargets skillTargets;

	/// <summary>
	/// Set true on activation and false in ResetScript; Update only runs the egg phase while this
	/// and isEgg are both true.
	/// </summary>
	private bool didIt = false;
	private Skill skill;
	private Transform myTransform;
	
	/// <summary>
	/// Kept so ResetScript can put the cooldown on the slot that was actually used.
	/// </summary>
	private int skillIndex = -1;
	
	private Transform yellowPhoenix;
	
	/// <summary>
	/// True only between SkillPass4 and the end of the buff (or a reset); gates the egg timers in
	/// Update.
	/// </summary>
	private bool isEgg = false;
	
	/// <summary>
	/// Indexed by skill.indexLevel in ResetScript, so it needs one entry for every level the skill
	/// can reach.
	/// </summary>
	public float[] cooldown;
	
	//====THE EFFECT
	private Transform effect;
	public Material effectMaterial;
	
	private Animation fireUp;
	
	private Animation explosion1;
	private Animation explosion2;
	private Animation explosion3;
	
	private Transform rebirthFireBall;
	
	private Animation rebirthEggHit;
	private GameObject rebirthEgg;
	
	/// <summary>
	/// Time spent in the egg, compared against buffDuration; zeroed when the egg appears and when
	/// it hatches.
	/// </summary>
	private float timerCounter;
	
	public float buffDuration = 5f;
	
	private SkillEffectManager effectManager;
	
	private Vector3 disposePosition;	
	
	private float effectFrequency;
	private float effectFrequencyTimer;	
	
	
	
	private bool bStarted = false;
	
	/// <summary>
	/// Captured once in StartMe so each pass can undo any scale or position change on the hero
	/// mesh's parent.
	/// </summary>
	Vector3 originalScale;
	Vector3 originalPosition;
	
	
	/// <summary>
	/// Seconds after activation at which each pass fires. Pass numbering skips 2 because no second
	/// mark exists.
	/// </summary>
	private float timeToPass1 = 0.4f;
	private float timeToPass3 = 1.1f;
	private float timeToPass4 = 2.5f;
	
	private bool didPass1 = false;
	private bool didPass3 = false;
	private bool didPass4 = false;
	
	private bool isUsed = false;
	private float timeToSkill = 0;

	/// <summary>
	/// Caches every component and child transform the passes use, then hides the effects and the
	/// egg. The bStarted guard makes later calls do nothing. The child paths are fixed strings, so
	/// renaming an object in the hierarchy breaks the lookup here.
	/// </summary>
	private void StartMe()
	{
		if(bStarted) return;
		myTransform = transform;
		bStarted = true;
		
		disposePosition = new Vector3(0,-5000,0);
		
		skillTargets = GetComponentInChildren<SkillTargets>();
		skillPosition = GetComponentInChildren<SkillPosition>();
		
		effectManager = GetComponentInChildren<SkillEffectManager>();
		
		skill  = GetComponent<Skill>();
		hero = skill.hero;
		heroTransform = hero.transform;
		effect = heroTransform.FindChild("Graphics/Rebirth/selfExplosion") ;
		effect.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver); 
				
		fireUp    = myTransform.FindChild("rebirth_egg/fireeffect").animation;
		
		explosion1 = myTransform.FindChild("TargetsPosition/Explosions/rebirth_explosion1").animation;
 		explosion2 = myTransform.FindChild("TargetsPosition/Explosions/rebirth_explosion2").animation;
		explosion3 = myTransform.FindChild("TargetsPosition/Explosions/rebirth_explosion3").animation;
		
		rebirthFireBall = heroTransform.FindChild("Graphics/Rebirth/rebirth_fireball") ;
		
		rebirthEggHit    = myTransform.FindChild("HitPivot").animation;
		rebirthEgg = myTransform.FindChild("rebirth_egg").gameObject;
		
		yellowPhoenix = heroTransform.FindChild("Graphics/Rebirth/rebirth_yellowphoenix/phoenix/sparckles");
				 
		heroAttributesController = hero.GetComponent<AttributesController>();
		
		heroAnimation = heroTransform.FindChild("Graphics").animation;
		heroRenderer = hero.GetComponentInChildren<SkinnedMeshRenderer>().renderer;	
		
		originalScale = heroRenderer.transform.parent.localScale;
		originalPosition = heroRenderer.transform.parent.localPosition;
		
		standardMaterial = heroRenderer.material;
		
		rebirthFireBall.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver); 
		rebirthEgg.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver); 
		
		effectFrequency = 1;
		// Priming the timer at the full interval makes the first fire tick land on the first egg
		// frame, not a second later.
		effectFrequencyTimer = effectFrequency;
		
		rebirthEgg.SetActiveRecursively(false);
		rebirthEggHit.gameObject.SetActiveRecursively(false);
	}
	
	
	public void ActivateSkill(int indexSkill)
	{
		// Rejects a second activation while running and any call meant for another skill slot.
		if(isUsed) return;
		if(indexSkill != skill.indexSkill) return;
		
		hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Using;
		
		isUsed = true;
		// Resetting the clock and flags lets each pass fire again on this use.
		timeToSkill = 0.0f;
		didPass1 = false;
		didPass3 = false;
		didPass4 = false;
		
		effectFrequencyTimer = effectFrequency;
		
		skillIndex = indexSkill;
		skillIndex = indexSkill;	

		didIt = true;
		skillTargets.SetCanUseSkill(true);
		heroAnimation.CrossFade("rebirth");
		skillPosition.SetPositions();
		
		isEgg = false;
			
		heroAttributesController.isInvincible = true;
		hero.rigidbody.isKinematic = true;


	}
	
	private void Update()
	{
		if(isUsed)
		{
			// The checks are independent ifs, so a long frame that crosses several marks fires
			// every due pass in that same frame, in order.
			timeToSkill += Time.deltaTime;
			if(timeToSkill > timeToPass1 && !didPass1) {
				SkillPass1();
			}
			if(timeToSkill > timeToPass3 && !didPass3) {
				SkillPass3();
			}
			if(timeToSkill > timeToPass4 && !didPass4) {
				SkillPass4();
			}
			
			
			if(didIt && isEgg)
			{
				timerCounter += Time.deltaTime;
				// With the default buffDuration of 5 the egg hatches once about 5 s of frames have
				// built up after SkillPass4; the zeroing keeps this from firing twice.
				if(timerCounter >= buffDuration)
				{	
					timerCounter = 0;
					SkillPass5();
					isEgg = false;
				}
				
				
				// Fire damage ticks once per effectFrequency second (1 s) for as long as the egg
				// lasts.
				effectFrequencyTimer += Time.deltaTime;
				if(effectFrequencyTimer >= effectFrequency)
				{
					effectFrequencyTimer = 0;
					
					effectManager.skillEffects[1].ApplyEffectCurrent();  //==Apply fire damage to self
				}
						
			}
		}
	}
	
	public void SkillPass1()
	{
		didPass1 = true;
				
		if(skill.sounds[0] != null) AudioManager.instance.Play(skillTargets.audio, skill.sounds[0], false);
		effect.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver); 
		
			effectManager.skillEffects[1].ApplyEffectCurrent(); //==Self kill effect
	}
	
	public void SkillPass3()
	{
		didPass3 = true;
				
		if(skill.sounds[2] != null) AudioManager.instance.Play(skillTargets.audio, skill.sounds[2], false);
		yellowPhoenix.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver); 
		
		// Buff from effect slot 0 is applied here and removed by the debuff in SkillPass4.
		effectManager.skillEffects[0].ApplyEffectBuffAgent(hero);
		heroRenderer.material = effectMaterial;
		heroAnimation.CrossFade("idle");
		
		heroAnimation.Blend("rebirth_to_egg");
	}
	
	public void SkillPass4()
	{
		didPass4 = true;
		
		if(skill.sounds[3] != null) AudioManager.instance.Play(skillTargets.audio, skill.sounds[3], true);
				
		heroRenderer.enabled = false;
		
		effect.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);	
		// Undoes any scale or offset the rebirth animation left on the mesh parent before it is
		// hidden.
		heroRenderer.transform.parent.localScale = originalScale;
		heroRenderer.transform.parent.localPosition = originalPosition;
		
		effectManager.skillEffects[0].ApplyEffectDebuffAgent(hero);
		yellowPhoenix.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		timerCounter = 0;
		// The egg and its hit pivot were switched off in StartMe and are turned on only for this
		// phase.
		rebirthEgg.SetActiveRecursively(true); 
		rebirthEggHit.gameObject.SetActiveRecursively(true);
		rebirthEggHit.Play();
		rebirthEgg.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver); 
		fireUp.transform.localScale = Vector3.one;
		
		isEgg = true;

	}
	
	public void SkillPass5()
	{
		// Stops whatever is still playing on the skill's audio source, including the sound started
		// in SkillPass4, before the hatch sound.
		AudioManager.instance.Stop(skillTargets.audio, true);

		if(skill.sounds[4] != null) AudioManager.instance.Play(skillTargets.audio, skill.sounds[4], false);
						
		fireUp.Play();
		
		explosion1.Play();
 		explosion2.Play();
		explosion3.Play();
		
		rebirthFireBall.localPosition = new Vector3(0,0.6f,0);	
		rebirthFireBall.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver); 
		
		heroAnimation.Play("idle");
		
		effectManager.skillEffects[2].ApplyEffectCurrent();  //==BURN EFFECT
		
		heroRenderer.transform.parent.localScale = originalScale;
		heroRenderer.transform.parent.localPosition = originalPosition;
		
		heroRenderer.material = effectMaterial;
		heroRenderer.enabled = true;
					
		
		// Invincibility, granted on activation, is dropped at the hatch even though the cleanup
		// comes later.
		heroAttributesController.isInvincible = false;
		
		rebirthEgg.SetActiveRecursively(false);
		

		iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("y", 0.5, "time", 0.3, "delay", 0.05f));
		
		// Invoked by name, so renaming SkillPass6 silently stops the skill from ever finishing.
		Invoke("SkillPass6",2f);
	}
	
		
			
	public void SkillPass6()
	{
		if(skill.sounds[5] != null) AudioManager.instance.Play(skillTargets.audio, skill.sounds[5], false);
					
		Finished();
	}
	
	/// <summary>
	/// Puts back the hero's original material and physics, flags the Skill to leave its state, then
	/// runs the full reset.
	/// </summary>
	private void Finished()
	{
		heroRenderer.material = standardMaterial;
		
		hero.rigidbody.isKinematic = false;
		
		if(skill.sounds[6] != null) AudioManager.instance.Play(skillTargets.audio, skill.sounds[6], false);
		
		skill.exitSkillState = true;
		
		ResetScript ();
		
	}
	
	private void DisableHit()
	{
		rebirthEggHit.gameObject.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// On a real use this undoes every change, parks the object at disposePosition (0,-5000,0),
	/// starts the level's cooldown and tells the Skill to reset. If the skill was never used it
	/// reports failure instead.
	/// </summary>
	private void ResetScript ()
	{
		if(isUsed)
		{
			AudioManager.instance.Stop(skillTargets.audio, true);
			
			skillPosition.updatePosition = false;
			transform.position = new Vector3(5000,0,0);
				
			heroAttributesController.isInvincible = false;
			hero.rigidbody.isKinematic = false;
			heroRenderer.transform.parent.localScale = originalScale;
			heroRenderer.transform.parent.localPosition = originalPosition;
			heroRenderer.material = standardMaterial;
			myTransform.position = disposePosition;
			
			timerCounter = 0;
			
			didIt = false;		
			isEgg = false;			
			
			effect.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver); 
			
			rebirthEgg.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver); 

			heroAttributesController.SetCooldown(skillIndex, cooldown[skill.indexLevel]);					
			
			skill.ResetScriptz();
		
			isUsed = false;
		}
		else
		{
			skillPosition.updatePosition = false;
			transform.position = new Vector3(5000,0,0);
			
			skill.FailSKill();
		}
	}
}
