/*
 * Runs a timed hornet-nest skill. ActivateSkill locks the hero in place and starts the cast, and
 * Update moves the pass timer on into SkillPass1. SkillPass1 bounces the nest model while an
 * iTween value tween carries its pivot from the hero's attack pivot to the chosen location, then
 * calls SkillPass2. SkillPass2 pins one pooled hornet on each enemy target, up to the pool size,
 * and turns on applyDamage; Update then applies the skill's current effect once per tick until
 * effectDuration runs out. ResetScript stops sounds and tweens, parks the pooled objects at
 * disposePosition and starts the cooldown, and isUsed ignores any new activation until it has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoultakerHornetNest : MonoBehaviour
{
    /// <summary>
    /// Message and iTween hash keys: SendMessage and iTween look up methods and options by these
    /// exact strings, so renaming UpdatePosition or SkillPass2 breaks the tween callbacks.
    /// </summary>
    private const string ACTIVATE = "Activate";
    private const string DEACTIVATE = "Deactivate";
    private const string ON_UPDATE = "onupdate";
    private const string ON_COMPLETE = "oncomplete";
    private const string UPDATE_POSITION = "UpdatePosition";
    private const string SKILL_PASS_2 = "SkillPass2";
    private const string TIME = "time";
    private const string DELAY = "delay";
    private const string EASE_TYPE = "easeType";
    private const string FROM = "from";
    private const string TO = "to";
	
	private GameObject hero;
    private Animation heroAnimation;
    private Transform heroTransform;
    private Skill skill;
    private SkillPosition skillPosition;
    private SkillTargets skillTargets;

    /// <summary>
    /// Cooldown per skill level, read with skill.indexLevel in ResetScript, so it needs an entry
    /// for every level the skill can reach.
    /// </summary>
    public float[] cooldown;

	private int skillIndex = -1;
    private Transform attackPivot;
    private Vector3 disposePosition;
    private Vector3 target;

    /// <summary>
    /// Expected to hold the hornet prefab in slot 0 before StartMe, which swaps it for a live
    /// instance and clones that instance to fill the pool.
    /// </summary>
    public List<Transform> hornets = new List<Transform>();
    public int maximumHornets = 8;

    public Transform hornetNestPivot;
    public Transform hornetNest;

    public Transform glowingSpikes;

    public Transform explosionFX;

    /// <summary>
    /// Seconds of damage after the hornets land; durationTimer counts toward it while timerEffect
    /// counts toward each timerTick.
    /// </summary>
    public float effectDuration;
    private float durationTimer;

    /// <summary>
    /// Peak height of the nest's bounce in world units, and the total seconds of its flight;
    /// SkillPass1 splits movementTime into a 0.3 s rise and a 0.3 s fall.
    /// </summary>
    private float hornetHeight = 1.4f;
    private float movementTime = 0.6f;
    
    private List<GameObject> affectedTargets = new List<GameObject>();

    /// <summary>
    /// Seconds after activation at which Update plays the cast sound (0.35) and starts SkillPass1
    /// (0.5).
    /// </summary>
    private float timeActivated = 0.35f;
    private float timeSkillPass1 = 0.5f;
    private float timeSkillPass2 = 0.5f;
    private float timerTick = 1f;
    
    private bool bStarted;
    private bool isUsed;
    
    private float fSkillPassDuration;
    private SkillPass currentPass;
    
    private bool bActivateSound;
    public bool applyDamage;
    private float timerEffect;

    private enum SkillPass
    {
        Activated,
        SkillPass1,
        SkillPass2
    }

    /// <summary>
    /// Caches components and builds the hornet pool on first use; bStarted turns later calls into
    /// no-ops, and ActivateSkill relies on the fields filled here.
    /// </summary>
    private void StartMe()
    {
        if (!bStarted)
        {
            bStarted = true;

            // Far below the scene; used as a parking spot for pooled objects between casts.
            disposePosition = new Vector3(0f, -5000f, 0f);

            skillTargets = GetComponentInChildren<SkillTargets>();

            skillPosition = GetComponentInChildren<SkillPosition>();
            // 3D rolloff for the cast sounds: full volume within 3 units, fading out by 22.
            skillPosition.audio.dopplerLevel = 1f;
            skillPosition.audio.minDistance = 3f;
            skillPosition.audio.maxDistance = 22f;

            skill = GetComponent<Skill>();
			
			hero = skill.hero;
            heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
			heroTransform = hero.transform;
            
            attackPivot = heroTransform.FindChild("Graphics/AttackPivot");

            glowingSpikes = heroTransform.FindChild("Graphics/Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage/Base HumanTail1/thrower_spikes");

            //Hornets
            hornets[0] = Instantiate(hornets[0], disposePosition, Quaternion.identity) as Transform;
            hornets[0].BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
            for (int i = 1; i < maximumHornets; i++)
            {
                hornets.Add(Instantiate(hornets[0], disposePosition, Quaternion.identity) as Transform);
            }
        }
    }

    /// <summary>
    /// Ignored while a cast runs. The hero is made kinematic so physics cannot push it during the
    /// animation, and it is turned toward skillPosition.tmpLocation, which SetPositions fills just
    /// before.
    /// </summary>
    private void ActivateSkill(int indexSkill)
    {
        if (isUsed)
        {
            return;
        }
        
        fSkillPassDuration = 0f;
        currentPass = SkillPass.Activated;
        
		hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Using;
        
        isUsed = true;
        
        skillPosition.SetPositions();

        skillTargets.SetCanUseSkill(true);
        
        heroTransform.rigidbody.isKinematic = true;
        
        heroTransform.LookAt(skillPosition.tmpLocation);

        glowingSpikes.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
        
        heroAnimation.CrossFade("hornet nest");
    }

    private void Update()
    {
        if (isUsed)
        {
            // Each pass change resets this timer to 0, so the Activated thresholds below are
            // measured from activation.
            fSkillPassDuration += Time.deltaTime;

            //Passe 1
            if (currentPass == SkillPass.Activated)
            {
                // bActivateSound limits the cast sound to one play per cast; ResetScript clears
                // it.
                if (fSkillPassDuration >= timeActivated && !bActivateSound)
                {
                    bActivateSound = true;
                    PlaySound();
                }
        
                // SkillPass1 changes currentPass, so this branch fires only once.
                if (fSkillPassDuration >= timeSkillPass1)
                {
                    SkillPass1();
                }
            }
			
			if(applyDamage)
			{
				durationTimer += Time.deltaTime;
				timerEffect += Time.deltaTime;
				
	            // Resetting to zero instead of subtracting drops each frame's overshoot, so ticks
	            // land slightly later than every whole timerTick.
	            if(timerEffect >= timerTick)
	            {
	                timerEffect = 0f;
					skill.ApplyEffectCurrent();
	            }
				
				// Only loops still playing this skill's clip are faded, so a source since taken
				// over by another sound is left alone.
				if(durationTimer >= effectDuration)
				{
					for(int i = 0; i < affectedTargets.Count; i++)
					{
						if(skill.sounds[2] != null && affectedTargets[i].GetComponent<AttributesController>().soundEffect != null && affectedTargets[i].GetComponent<AttributesController>().soundEffect.clip == skill.sounds[2])
						{
							AudioManager.instance.FadeOutSource(affectedTargets[i].GetComponent<AttributesController>().soundEffect);
						}
					}
					
					skill.ApplyEffectDebuff();

					applyDamage = false;
					ResetScript();
				}
			}
        }
    }

    private void PlaySound()
    {
        if (skill.sounds[0] != null)
        {
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[0], false);
        }
    }

	/// <summary>
	/// Puts the nest back on its pivot and starts three tweens at the same moment.
	/// </summary>
	private void SkillPass1()
    {
        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass1;

		hornetNest.localPosition = Vector3.zero;
        target = skillPosition.tmpLocation;
        // Rise and fall of the bounce: the fall starts 0.27 s in, 0.03 s before the rise ends, so
        // the nest does not hang at the top.
        iTween.MoveBy(hornetNest.gameObject, iTween.Hash("y", hornetHeight, TIME, movementTime / 2f, EASE_TYPE, iTween.EaseType.easeOutCubic));
        iTween.MoveBy(hornetNest.gameObject, iTween.Hash("y", -hornetHeight, TIME, movementTime / 2f, DELAY, movementTime / 2f - 0.03f, EASE_TYPE, iTween.EaseType.easeInCubic));
        // Drives the pivot from the attack pivot to the target over 0.6 s through UpdatePosition
        // each frame; when it completes, iTween calls SkillPass2 by name.
        iTween.ValueTo(gameObject, iTween.Hash(FROM, attackPivot.position, TO, target, TIME, movementTime, ON_UPDATE, UPDATE_POSITION, ON_COMPLETE, SKILL_PASS_2, EASE_TYPE, iTween.EaseType.linear));
    }

    private void SkillPass2()
    {	
		// Drops a SkillPass2 call that arrives after the cast has already been reset.
		if(!isUsed)
		{
			return;
		}
        
        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass2;
        skill.exitSkillState = true;
        // The hornets sting on after the skill state; this script's own ResetScript cleans up.
        skill.dontResetOnNextExit = true;
        
        if (skill.sounds[1] != null)
        {
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], false);
        }

        // Targets beyond the pool get no hornet: with 10 enemies and 8 hornets, only the first 8
        // are affected. affectedTargets[i] is the entry just added because ResetScript empties the
        // list after every cast.
        for (int i = 0; i < skillTargets.GetEnemyTargets(hero.layer).Count; i++)
        {
            if (i < hornets.Count)
            {
                affectedTargets.Add(skillTargets.GetEnemyTargets(hero.layer)[i]);
                
                if (skill.sounds[2] != null)
                {
                    // Loops the buzz on the target's own sound source; Update and ResetScript stop
                    // it later only if this clip is still the one on that source.
                    AudioManager.instance.Play(affectedTargets[i].GetComponent<AttributesController>().soundEffect, skill.sounds[2], true);
                }

                // Parenting makes the hornet follow the target until ResetScript unparents it.
                hornets[i].parent = affectedTargets[i].transform;
                hornets[i].localPosition = Vector3.zero;
                hornets[i].eulerAngles = Vector3.zero;
            }
        }

        // Hands control to the damage branch of Update.
        applyDamage = true;
		skill.ApplyEffectBuff();

        explosionFX.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);

        // The nest is parked once the hornets are out.
        hornetNestPivot.position = disposePosition;
        hornetNest.position = disposePosition;
    }

    private void UpdatePosition(Vector3 newPosition)
    {
        hornetNestPivot.position = newPosition;
    }

	/// <summary>
	/// Does the full cleanup only for an active cast; otherwise it reports a failure to Skill
	/// instead.
	/// </summary>
	private void ResetScript()
    {
		if(isUsed) 
		{
			bActivateSound = false;
			
			// The cooldown starts at cleanup and uses the value for the current skill level.
			hero.GetComponent<AttributesController>().SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
			
			durationTimer = 0f;
			timerEffect = 0f;
			
			for(int i = 0; i < affectedTargets.Count; i++)
			{
				if(skill.sounds[2] != null && affectedTargets[i].GetComponent<AttributesController>().soundEffect != null && affectedTargets[i].GetComponent<AttributesController>().soundEffect.clip == skill.sounds[2])
				{
					AudioManager.instance.Stop(affectedTargets[i].GetComponent<AttributesController>().soundEffect, true);
				}
			}
			affectedTargets.Clear();
			
			foreach(Transform hornet in hornets)
            {
                // Unparenting before moving places the hornet at the parking spot in world space,
                // not relative to its last target.
                hornet.parent = null;
                hornet.position = disposePosition;
            }
					
	        // Stops running tweens on both objects, including a pending SkillPass2 callback.
	        iTween.Stop(gameObject);
	        iTween.Stop(hornetNest.gameObject);
	
	        hornetNestPivot.position = disposePosition;
	
	        glowingSpikes.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
	        
	        skill.ResetScriptz();
			isUsed = false;
		}
        else
		{
			skill.FailSKill();
		}
    }
}
