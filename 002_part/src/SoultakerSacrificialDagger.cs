/*
 * Runs a homing-dagger drain skill. ActivateSkill picks skillPosition.myOpponent as the target and
 * cancels at once if there is none or it is on the "Morto" layer. After 0.55 s, SkillPass1
 * launches the shot from the hero's attack pivot, and Update steers it toward the target until it
 * is within minDistance. SkillPass2 then attaches one effect to the target and one to the hero and
 * starts ApplyDamage, which reschedules itself once a second for effectDuration[level]
 * applications. After that it removes the buffs and fades the target effect out, and Finished runs
 * ResetScript to park the effects and start the cooldown.
 */
using UnityEngine;

public class SoultakerSacrificialDagger : MonoBehaviour
{
    private const string ACTIVATE = "Activate";
    private const string DEACTIVATE = "Deactivate";
    private const string ON_UPDATE = "onupdate";
    private const string ON_COMPLETE = "oncomplete";
    private const string UPDATE_POSITION = "UpdatePosition";
    private const string TIME = "time";
    private const string DELAY = "delay";
    private const string EASE_TYPE = "easeType";
    private const string FROM = "from";
    private const string TO = "to";
	
	private GameObject hero;
    private Animation heroAnimation;
    private Transform heroTransform;
    private Skill skill;
    private SkillTargets skillTargets;
    private SkillEffectManager skillEffectManager;
    private SkillPosition skillPosition;

    public float[] cooldown;
    private int skillIndex = -1;
    private Vector3 disposePosition;
    private Transform target;
    public Transform shot;
    public bool didShot;
    public float minDistance;
    /// <summary>
    /// Number of one-second applications per skill level, compared against effectTimes in
    /// ApplyDamage.
    /// </summary>
    public float[] effectDuration;
    /// <summary>
    /// Applications done in the current cast; Update zeroes it each frame the shot is in flight, so
    /// counting starts fresh at the hit.
    /// </summary>
    public float effectTimes;
    public Transform hitEffect;
    /// <summary>
    /// Shot speed in world units per second.
    /// </summary>
    private float speed = 6f;
    public Transform attackPivot;
    public Transform glowingSpikes;

    public Transform enemyEffect;
    public Renderer enemyEffectRenderer;
    private ParticleEmitter enemyEffectParticles;

    public Transform casterEffect;
    private ParticleEmitter casterEffectParticles;

    private bool affecting;
    /// <summary>
    /// Last alpha written by the pulse, so the closing fade starts from where the pulse left off.
    /// </summary>
    private float fxAlpha;

    private float timeActivated = 0.35f;
    private float timeSkillPass1 = 0.55f;
    
    private bool bStarted;
    private bool isUsed;
    /// <summary>
    /// Pulse sets this once the fade-in ends; ApplyDamage clears it before the closing fade so
    /// Update stops overwriting the alpha.
    /// </summary>
    private bool pulse;
    
    private float fSkillPassDuration;
    private SkillPass currentPass;
    
    private bool bActivateSound;

    private enum SkillPass
    {
        Activated,
        SkillPass1,
        SkillPass2
    }

    /// <summary>
    /// One-time setup guarded by bStarted: instantiates both effect prefabs at the parking spot
    /// with emission off and caches the hero parts the passes use.
    /// </summary>
    private void StartMe()
    {
        if (!bStarted)
        {
            // Parking spot far off on all three axes.
            disposePosition = new Vector3(-5000f, -5000f, -5000f);

            enemyEffect = Instantiate(enemyEffect, disposePosition, Quaternion.identity) as Transform;
            enemyEffectRenderer = enemyEffect.GetComponentInChildren<MeshRenderer>();
            enemyEffectParticles = enemyEffect.GetComponentInChildren<ParticleEmitter>();
            enemyEffectParticles.emit = false;

            casterEffect = Instantiate(casterEffect, disposePosition, Quaternion.identity) as Transform;
            casterEffectParticles = casterEffect.GetComponentInChildren<ParticleEmitter>();
            casterEffectParticles.emit = false;

            skillTargets = GetComponentInChildren<SkillTargets>();

            skillPosition = GetComponentInChildren<SkillPosition>();
            skillPosition.audio.dopplerLevel = 1f;
            skillPosition.audio.minDistance = 3f;
            skillPosition.audio.maxDistance = 22f;

            skill = GetComponent<Skill>();
            
            // Taken from this object itself, not from its children; skillEffects needs at least
            // four entries, since indexes 0 to 3 are used.
            skillEffectManager = GetComponent<SkillEffectManager>();

			hero = skill.hero;
            heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
			heroTransform = hero.transform;
            attackPivot = heroTransform.FindChild("Graphics/AttackPivot");

            hitEffect = transform.FindChild("Hit_Effect");

            glowingSpikes = hero.transform.FindChild("Graphics/Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage/Base HumanTail1/thrower_spikes");

            didShot = false;
            bStarted = true;
        }
    }

    public void ActivateSkill(int indexSkill)
    {
        if (isUsed)
        {
            return;
        }

        if(indexSkill != skill.indexSkill)
        {
            return;
        }
		
		// The cast is marked in use before the target checks, so a cancelled cast still takes
		// ResetScript's full branch, which also starts the cooldown.
		hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Using;
        
        isUsed = true;
        
        target = null;

        skillTargets.SetCanUseSkill(true);

        skillPosition.SetPositions();

        heroTransform.rigidbody.isKinematic = true;

        heroTransform.LookAt(skillPosition.tmpLocation);

        glowingSpikes.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);

        heroAnimation.Play("attack4");

        fSkillPassDuration = 0f;
        currentPass = SkillPass.Activated;

        if (skillPosition.myOpponent != null)
        {
            target = skillPosition.myOpponent.transform;
        }
        
        if(target == null)
        {
            ResetScript();
            return;
        }
        // A target already on the Morto layer cancels the cast in the same way as having no
        // target.
        if(target.gameObject.layer == LayerMask.NameToLayer("Morto"))
        {
            ResetScript();
            return;
        }
    }

    private void PlaySound()
    {
        if (skill.sounds[0] != null)
        {
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[0], false);
        }
    }

    private void SkillPass1()
    {
        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass1;

        skillPosition.SetPositions();

        // Without a target no shot is fired, but exitSkillState is still set below.
        if (target != null)
        {
            shot.gameObject.SetActiveRecursively(true);
            shot.position = attackPivot.position;
            shot.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
            glowingSpikes.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);

            didShot = true;
        }

        // The skill state is left at the throw while the drain continues in this script, which
        // cleans up in its own ResetScript.
        skill.exitSkillState = true;
        skill.dontResetOnNextExit = true;
    }

    private void SkillPass2()
    {
        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass2;
        
        shot.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);

        UpdateFXAlpha(0f);
        // Fades the target effect from 0 to 0.5 over 1 s, and then Pulse starts the pulsing in
        // Update.
        iTween.ValueTo(gameObject, iTween.Hash(FROM, 0f, TO, 0.5f, TIME, 1, ON_UPDATE, "UpdateFXAlpha", ON_COMPLETE, "Pulse", EASE_TYPE, iTween.EaseType.linear));

        // Parented at local origin so the effect follows the target; ResetScript unparents and
        // parks both effects.
        enemyEffect.parent = target;
        enemyEffect.localPosition = Vector3.zero;
        enemyEffect.localEulerAngles = Vector3.zero;
        enemyEffectParticles.emit = true;

        casterEffect.parent = heroTransform;
        casterEffect.localPosition = Vector3.zero;
        casterEffectParticles.emit = true;
        
        // Buffs in slots 1 and 3 go to the target and the hero; ApplyDamage removes them once the
        // count is reached.
        skillEffectManager.skillEffects[1].ApplyEffectBuffAgent(target.gameObject);
        skillEffectManager.skillEffects[3].ApplyEffectBuffAgent(hero);
        
        affecting = true;
        // The first application happens at the hit, not a second later.
        ApplyDamage();
    }

    /// <summary>
    /// Example: with effectDuration 4 for the current level, applications happen at 0, 1, 2 and 3
    /// s. The fourth call raises effectTimes to 4, which is no longer below 4, so that call debuffs
    /// and starts the 1 s fade that ends in Finished.
    /// </summary>
    private void ApplyDamage()
    {
		// Invoke can still fire after a reset, so this guard drops late calls.
		if(!isUsed)
		{
			return;
		}
        skillEffectManager.skillEffects[0].ApplyEffectCurrentAgent(target.gameObject);
        skillEffectManager.skillEffects[2].ApplyEffectCurrentAgent(hero);

        effectTimes ++;
        
        if (effectTimes < effectDuration[skill.indexLevel])
        {
            Invoke("ApplyDamage", 1f);
        }
        else
        {
            pulse = false;
            skillEffectManager.skillEffects[1].ApplyEffectDebuffAgent(target.gameObject);
            skillEffectManager.skillEffects[3].ApplyEffectDebuffAgent(hero);

            // Fades from the last pulse value to 0 over 1 s, and then Finished resets the script.
            iTween.ValueTo(gameObject, iTween.Hash(FROM, fxAlpha, TO, 0f, TIME, 1, ON_UPDATE, "UpdateFXAlpha", ON_COMPLETE, "Finished", EASE_TYPE, iTween.EaseType.linear));
        }
    }

    private void Pulse()
    {
        pulse = true;
    }

    private void Finished()
    {
		if(!isUsed)
		{
			return;
		}
		ResetScript();
    }

    public void Update()
    {
        if (!isUsed)
        {
            return;
        }

        //Passe 1
        if (currentPass == SkillPass.Activated)
        {
            if (fSkillPassDuration >= timeActivated && !bActivateSound)
            {
                bActivateSound = true;
                PlaySound();
            }
        
            if(fSkillPassDuration >= timeSkillPass1)
            {
                SkillPass1();
            }
        }
        //Skill duration
        else if (currentPass == SkillPass.SkillPass1)
        {
            if (didShot)
            {
                // Re-aims every frame, so the shot follows a moving target; smoothDeltaTime keeps
                // the step size steady when frame times jitter.
                shot.LookAt(target);
                effectTimes = 0f;
                shot.Translate(shot.forward * speed * Time.smoothDeltaTime, Space.World);

                // Coming within minDistance counts as a hit.
                if (Vector3.Distance(shot.position, target.position) <= minDistance)
                {
                    didShot = false;

                    if(hitEffect != null)
                    {
                        if (skill.sounds[1] != null)
                        {
                            AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], true);
                        }
                        hitEffect.position = target.position;
                        hitEffect.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
                    }
					
                    // Hidden after the hit; SkillPass1 reactivates it on the next cast.
                    shot.gameObject.SetActiveRecursively(false);

                    SkillPass2();
                }
            }
        }

        if (pulse)
        {
            // PingPong over 0.4 at half speed gives an alpha between 0.2 and 0.6 that rises for
            // 0.8 s and falls for 0.8 s.
            fxAlpha = 0.2f + Mathf.PingPong(Time.time * 0.5f, 0.4f);
            UpdateFXAlpha(fxAlpha);
        }

        fSkillPassDuration += Time.deltaTime;
    }

	private void ResetScript()
    {
        // Only an active cast is cleaned up; otherwise Skill is told the cast failed.
        if(isUsed)
        {
		    // Cleared first, so any ApplyDamage or Finished call still scheduled returns at its
		    // guard.
		    isUsed = false;
			
            bActivateSound = false;
			
            glowingSpikes.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
            shot.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
            pulse = false;
            target = null;

			// Stops whatever this skill's source is playing, including the hit sound started in
			// Update.
			AudioManager.instance.Stop(skillPosition.audio, false);

            affecting = false;
            // Unparenting before parking keeps both effects off the target and the hero between
            // casts.
            enemyEffect.parent = null;
            enemyEffect.position = disposePosition;
            enemyEffectParticles.emit = false;
            casterEffect.parent = null;
            casterEffect.position = disposePosition;
            casterEffectParticles.emit = false;
			
		 	hero.GetComponent<AttributesController>().SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
		
			skill.ResetScriptz();
        }
		else
		{
			skill.FailSKill();
		}
    }

    /// <summary>
    /// Only the target effect is tinted; the caster effect is never touched here.
    /// </summary>
    private void UpdateFXAlpha(float newAlpha)
    {
        Color newColor = new Color(0.5f, 0.5f, 0.5f, newAlpha);
        enemyEffectRenderer.material.SetColor("_TintColor", newColor);
    }
}
