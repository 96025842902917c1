/*
 * Runs a dash skill. ActivateSkill turns the hero toward the chosen location and plays the
 * wind-up, and after 0.4 s Update calls SkillPass1, which starts the SkillPosition wave. While
 * isChasing is set, the hero rides that wave each frame. The chase ends when the hero is within
 * skill.waveMinDistance of the target, when the wave stops, or when this object collides;
 * SkillPass2 then fades the blades out. About 0.3 s later, Update calls Finished, which restores
 * the hero's collider, physics and visibility flag and starts the cooldown.
 */
using UnityEngine;

public class SoultakerRendingDash : MonoBehaviour
{
    private const string ACTIVATE = "Activate";
    private const string DEACTIVATE = "Deactivate";

    private GameObject hero;
    private Animation heroAnimation;
    private Transform heroTransform;
    private AttributesController heroAttributesController;
    private Skill skill;
    private SkillPosition skillPosition;
    private SkillTargets skillTargets;

    public float[] cooldown;

    /// <summary>
    /// Knife animations on the hero's two hands; StartMe overwrites whatever was assigned with the
    /// ones found under the hero's bone paths.
    /// </summary>
    public Animation[] blades = new Animation[2];

    private int skillIndex = -1;
    private Collider heroCollider;
    private Vector3 target;
    private bool isChasing;
    
    private SkillEffectManager skillEffectManager;
    
    public Transform trails;
    public Transform glowingSpikes;

    /// <summary>
    /// Thresholds for fSkillPassDuration: how long the wind-up lasts before the dash, and the delay
    /// after landing before cleanup.
    /// </summary>
    private float timeActivated = 0.25f;
    private float timeSkillPass1 = 0.4f;
    private float timeToFinish = 0.3f;
    
    private bool bStarted;
    private bool isUsed;
    
    private float fSkillPassDuration;
    private SkillPass currentPass;
    
    private bool bActivateSound;
    private Vector3 disposePosition;

    private enum SkillPass
    {
        Activated,
        SkillPass1,
        SkillPass2,
        SkillPass3
    }

    /// <summary>
    /// One-time caching of components and hero parts, guarded by bStarted; ActivateSkill and the
    /// passes depend on the fields filled here.
    /// </summary>
    private void StartMe()
    {
        if (!bStarted)
        {
            disposePosition = new Vector3(0f, -5000f, 0f);

            bStarted = true;

            skillTargets = GetComponentInChildren<SkillTargets>();

            skillPosition = GetComponentInChildren<SkillPosition>();
            // Sound plays at full volume within 3 units and fades out by 22.
            skillPosition.audio.dopplerLevel = 1f;
            skillPosition.audio.minDistance = 3f;
            skillPosition.audio.maxDistance = 22f;

            skill = GetComponent<Skill>();
			
			hero = skill.hero;

            heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
			heroTransform = hero.transform;
            heroAttributesController = hero.GetComponent<AttributesController>();
			heroCollider = hero.GetComponent<Collider>();
            
            isChasing = false;

            skillEffectManager = GetComponentInChildren<SkillEffectManager>();

            blades[0] = hero.transform.FindChild("Graphics/Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage/Base HumanLCollarbone/Base HumanLUpperarm/Base HumanLForearm/Base HumanLPalm/rending leap_knife").GetComponent<Animation>();
            blades[1] = hero.transform.FindChild("Graphics/Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage/Base HumanRCollarbone/Base HumanRUpperarm/Base HumanRForearm/Base HumanRPalm/rending leap_knife").GetComponent<Animation>();

            trails = hero.transform.FindChild("Graphics/rending_dash_trails");

            glowingSpikes = hero.transform.FindChild("Graphics/Base HumanPelvis/Base HumanSpine1/Base HumanSpine2/Base HumanSpine3/Base HumanRibcage/Base HumanTail1/thrower_spikes");
			
			target = new Vector3();
        }
    }

    /// <summary>
    /// Applies the current effect of every SkillEffect under this skill to the given transform's
    /// object, with no check that a cast is running.
    /// </summary>
    public void SetTarget(Transform targ)
    {	
		foreach(SkillEffect eff in skillEffectManager.skillEffects)
        {
            eff.ApplyEffectCurrentAgent(targ.gameObject);
        }
    }

    public void ActivateSkill(int indexSkill)
    {
        if (isUsed)
        {
            return;
        }

        // Rejects activations meant for another skill slot.
        if (indexSkill != skill.indexSkill)
        {
            return;
        }
		
		hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Using;
        
        isUsed = true;
        
        skillTargets.SetCanUseSkill(true);

        skillPosition.SetPositions();
        // Kinematic, so physics does not fight the position writes during the dash.
        skill.hero.rigidbody.isKinematic = true;
        heroTransform.LookAt(skillPosition.tmpLocation);

        // Plays the wind-up 2.5 times faster than authored.
        heroAnimation.gameObject.animation["rending leap_start"].speed = 2.5f;
        heroAnimation.CrossFade("rending leap_start");

        glowingSpikes.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);

        fSkillPassDuration = 0f;
        currentPass = SkillPass.Activated;
		// Stays set for the whole cast; only ResetScript clears it.
		heroAttributesController.isInvisible = true;
    }

    private void SkillPass1()
    {
        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass1;
		
        if (skill.sounds[0] != null)
        {
            AudioManager.instance.Play(skillPosition.audio, skill.sounds[0], false);
        }

        skillPosition.StartWave();
        // The hero's collider stays off while it rides the wave and comes back on when the chase
        // ends.
        heroCollider.enabled = false;
        target = skillPosition.tmpLocation;
        // The blades start half transparent, and SkillPass2 later fades them from 0.5 to 0.
        UpdateAlpha(0.5f);
        blades[0].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
        blades[0].Play();
        blades[1].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
        blades[1].Play();
        trails.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
        
        isChasing = true;
    }

    private void SkillPass2()
    {
        fSkillPassDuration = 0f;
        currentPass = SkillPass.SkillPass2;
        trails.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
        
        // Fades the blade tint over 0.6 s through UpdateAlpha, which iTween finds by name.
        iTween.ValueTo(gameObject, iTween.Hash("from", 0.5f, "to", 0, "time", 0.6f, "onupdate", "UpdateAlpha", "easetype", iTween.EaseType.linear));
    }

    private void UpdateAlpha(float newAlpha)
    {
        // The grey base color stays fixed and only alpha changes; renderer.material gives each
        // blade its own material instance.
        Color newColor = new Color(0.5f, 0.5f, 0.5f, newAlpha);
        blades[0].renderer.material.SetColor("_TintColor", newColor);
        blades[1].renderer.material.SetColor("_TintColor", newColor);
    }

    /// <summary>
    /// Only the Activated and SkillPass2 passes run on a timer; SkillPass1 ends through the chase
    /// check below or through OnCollisionEnter.
    /// </summary>
    private void Update()
    {
        if (!isUsed)
        {
            return;
        }

        //Passe 1
        if (currentPass == SkillPass.Activated)
        {
            if (fSkillPassDuration >= timeSkillPass1)
            {
                SkillPass1();
            }
        }
        //Passe 2
        else if (currentPass == SkillPass.SkillPass2)
        {
            if (fSkillPassDuration >= timeToFinish)
            {
                Finished();
            }
        }

        if (isChasing)
        {
            // The chase ends on whichever comes first: arriving within waveMinDistance or the wave
            // stopping on its own.
            if (Vector3.Distance(heroTransform.position, target) <= skill.waveMinDistance || !skillPosition.isWaveMoving)
            {
                // Snaps exactly onto the target, so a stop just short of it leaves no gap.
                heroTransform.position = target;
                skillPosition.StopWave();
                
                isChasing = false;
                heroAnimation.CrossFade("rending leap_end");
				heroCollider.enabled = true;
	
                hero.rigidbody.isKinematic = true;
	
				SkillPass2();
            }
            else
            {
                // While chasing, the hero copies the wave carrier's position each frame instead of
                // moving by itself.
                heroTransform.position = skillPosition.myParent.position;
            }
        }

        // Added after the checks, so a pass started in this frame already counts this frame's
        // time.
        fSkillPassDuration += Time.deltaTime;
    }

    private void Finished()
    {
        ResetScript();
    }
	
	private void ResetScript()
	{
		if(isUsed)
		{
			trails.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			glowingSpikes.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			
			blades[1].SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			blades[0].SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			
			heroCollider.enabled = true;
			// Gives the hero back to physics; every earlier step kept it kinematic.
			hero.rigidbody.isKinematic = false;
			skill.exitSkillState = true;
			
			isChasing = false;
			heroAttributesController.isInvisible = false;
			
			skillPosition.isWaveMoving = false;
			// Parks this skill object out of the scene between casts.
			transform.position = disposePosition;
			
			heroAttributesController.SetCooldown(skill.indexSkill, cooldown[skill.indexLevel]);
			
			isUsed = false;
			skill.ResetScriptz();
		}
		else
		{
			skill.FailSKill();
		}
	}
	
	/// <summary>
	/// Any collision reported here ends the dash early. Unlike the Update path, the hero is not
	/// snapped to the target and stays where the wave left it, while this skill object is parked.
	/// </summary>
	private void OnCollisionEnter(Collision collision)
    {
        if (isChasing)
        {
            transform.position = disposePosition;
            skillPosition.StopWave();
            
            isChasing = false;
            heroAnimation.CrossFade("rending leap_end");
			heroCollider.enabled = true;

            hero.rigidbody.isKinematic = true;

			SkillPass2();
        }
    }
}
