/*
 * Runs a burrow skill: the hero digs into the ground, travels hidden under an armored pile for a
 * level-based time, then comes back out. Update drives a clock whose marks fire SkillPass1,
 * PlaySound and SkillPass2. The rest of the chain is timed with Invoke: BringArmor,
 * StartArmorAnimation, ArmorDown, OpenHoleOut and Finished. While underground, Update also starts
 * or stops the moving-pile effects depending on whether the hero has a chase target. ArmorDown
 * resets the clock so a later mark can bring the hero back up, and iTween fades the hole and hands
 * it back through the UpdateAlpha and AttachHole callbacks.
 */
using UnityEngine;

public class PillbugBurrow : MonoBehaviour 
{
	const string ACTIVATE  = "Activate";
	const string DEACTIVATE  = "Deactivate";

	private GameObject hero;
	private Animation heroAnimation;
	private Transform heroTransform;
	private Renderer heroRenderer;
	private AttributesController heroAttributesController;
	
	private Skill skill;
	private SkillPosition skillPosition;
	private SkillTargets skillTargets;
	
	private int skillIndex = -1;
	
	public float[] cooldown;
	private Transform myTransform;
	
	private Vector3 disposePosition;
	
	private Rigidbody heroRigidbody;
	
	/// <summary>
	/// Seconds spent underground, indexed by skill.indexLevel in StartArmorAnimation.
	/// </summary>
	public float[] duration;
	
	//=====HERO MESH ANIMATION
	private Transform pileParent;
	
	private Animation pile;
	private Animation pileMoving;
	private Renderer stones ;
	private Renderer avalanche;

	//=====HOLE FX 
	private Transform explosion;
	private Animation hole;
	private Renderer holeRenderer;
	private Transform holeParent;
	
	private Interaction_Chase heroChase;
	
	/// <summary>
	/// True from BringArmor to ArmorDown; only then does Update react to the hero's chase target.
	/// </summary>
	private bool isUnder = false;
	
	private bool bStarted = false;
	
	/// <summary>
	/// Marks 1 to 3 count from activation. Mark 4 counts from the clock reset done in ArmorDown.
	/// </summary>
	private float timeToPass1 = 0.01f;
	private float timeToPass2 = 0.9f;
	private float timeToPass3 = 1.2f;
	private float timeToPass4 = 0.7f;
	
	private bool isUsed = false;
	private float timeToSkill = 0;
	private bool didPass1 = false;
	private bool didPass2 = false;
	private bool didPass3 = false;
	private bool didPass4 = false;
	/// <summary>
	/// Set by ArmorDown, so the timeToPass4 check in Update cannot fire during the dig-in phase.
	/// </summary>
	private bool didBurrow = false;
	
	Color newColor;
	
	/// <summary>
	/// Caches references once (the bStarted guard) and configures 3D falloff on the skill's audio
	/// source, from full volume at 3 units to the limit at 22. It also doubles the burrow_in
	/// playback speed and hides the pile until activation.
	/// </summary>
	private void StartMe()
	{
		if(bStarted) return;
		bStarted = true;
		disposePosition = new Vector3(0,-5000,0);
		
		skillTargets = GetComponentInChildren<SkillTargets>();
		skillPosition = GetComponentInChildren<SkillPosition>();
		skillPosition.audio.dopplerLevel = 1.0f;
		skillPosition.audio.minDistance = 3.0f;
		skillPosition.audio.maxDistance = 22.0f;
		
		skill = GetComponent<Skill>();
		hero = skill.hero;
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		heroTransform = hero.transform;
		heroRenderer = heroTransform.FindChild("Graphics/PillBug").renderer; 
		
		heroAttributesController = hero.GetComponent<AttributesController>();
		
		myTransform = transform;
		
		heroChase  = hero.GetComponent<Interaction_Chase>();
		
		heroRigidbody = hero.GetComponent<Rigidbody>();

		pileParent = heroTransform.FindChild("Graphics/burrow_pile_pivot");
			
		pile = pileParent.FindChild("burrow_pile").animation;
		
		pileMoving = pileParent.FindChild("burrow_pile/monte3").animation;
 	
		explosion = heroTransform.FindChild("Graphics/burrow_explosion") ;
		
		hole = heroTransform.FindChild("Graphics/burrow_hole").animation;
		holeParent = hole.transform.parent;
		
		hole["burrow_in"].speed = 2;
		
		holeRenderer = hole.renderer;
 
		avalanche = heroTransform.FindChild("Graphics/burrow_pile_pivot/burrow_pile/avalanche").renderer;
		stones = heroTransform.FindChild("Graphics/burrow_pile_pivot/burrow_pile/pedras").renderer;
		
		pileParent.gameObject.SetActiveRecursively(false);
	}

	public void ActivateSkill(int indexSkill)
	{
		if(isUsed) return;
		if(indexSkill != skill.indexSkill) return;
		
		
		hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Using;
		
		isUsed = true;
		timeToSkill = 0.0f;
		didPass1 = false;
		didPass2 = false;
		didPass3 = false;
		didPass4 = false;
		didBurrow = false;
		// The pile is switched on only while the skill runs and switched off again in ResetScript.
		pileParent.gameObject.SetActiveRecursively(true);
		
		skillIndex = indexSkill;
		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();
		
		heroAnimation.animation["burrowin"].speed = 1.5f;
		heroAnimation.CrossFade("burrowin");

		// Blocking other skills and granting invincibility here keep the hero untouchable through
		// the whole dig; ResetScript clears both.
		heroAttributesController.disableSkills = true;
		heroAttributesController.isInvincible= true;
	}

	private void SkillPass1()
	{
		explosion.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		heroAttributesController.isInvisible = true;
		heroAttributesController.cannotAttack = true;
		
		holeRenderer.enabled = true;
		hole.Play("burrow_in");
	}
	
	private void PlaySound()
	{
		if(skill.sounds[0] != null) AudioManager.instance.Play(skillPosition.audio, skill.sounds[0], false);
	}
	
	private void SkillPass2()
	{
		// Unparenting leaves the hole where it is while the hero travels. The tween fades its tint
		// alpha from 0.5 to 0 over 2 s and then calls AttachHole.
		hole.transform.parent = null;
		iTween.ValueTo(gameObject, iTween.Hash("from", 0.5f, "to", 0, "time", 2f, "onupdate", "UpdateAlpha", "oncomplete", "AttachHole", "easeType", iTween.EaseType.linear));
		
		heroRenderer.enabled = false;

		Invoke("BringArmor", 0.1f);
				
		explosion.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
	}
	
	private void BringArmor()
	{
		isUnder = true;

		pile.Play("armorOut");
		
		Invoke("StartArmorAnimation", 0.2f);
		
		// Movement sound for the underground phase; ArmorDown stops it.
		if(skill.sounds[1] != null) AudioManager.instance.Play(heroAttributesController.soundEffect, skill.sounds[1],true);
	}
	
	private void Update()
	{
		if(isUsed)
		{
			timeToSkill += Time.deltaTime;
			if(timeToSkill >= timeToPass1 && !didPass1) {didPass1 = true; SkillPass1();}
			if(timeToSkill >= timeToPass2 && !didPass2) {didPass2 = true; PlaySound();}
			if(timeToSkill >= timeToPass3 && !didPass3) {didPass3 = true; SkillPass2();}
			
			
			if(isUnder)
			{
				// While there is a chase target, the moving-pile animation and its avalanche and
				// stones effects start once, and the sound restarts. They stop as soon as the
				// target is cleared.
				if(heroChase.m_chaseObject != null)
				{
					if(!pileMoving.isPlaying)
					{
						avalanche.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
						stones.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
						
						pileMoving.CrossFade("pile_moving");
						
						if(skill.sounds[1] != null) AudioManager.instance.Play(heroAttributesController.soundEffect, skill.sounds[1],true);
					}
				}
				else
				{
					if(pileMoving.isPlaying)
					{
						avalanche.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
						avalanche.enabled = true;
												
						stones.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
						
						pileMoving.Stop();
						if(skill.sounds[1] != null) AudioManager.instance.Stop(heroAttributesController.soundEffect, false);
					}
					
					
				}
			}
			
			// Example: with duration 4, ArmorDown runs about 5.5 s after activation (1.2 + 0.1 +
			// 0.2 + 4). The hero comes back 0.7 s later, and Finished follows 2 s after ArmorDown.
			if(didBurrow && timeToSkill >= timeToPass4 && !didPass4) {didPass4 = true;  BringPillbugBack ();}
			
		}
	}
	
	void StartArmorAnimation()
	{
		skill.ApplyEffectBuff();
		
		// Setting exitSkillState right after the buff lets the Skill leave its using state while
		// the hero is still underground.
		Invoke("ArmorDown", duration[skill.indexLevel]);
		
		skill.exitSkillState = true;
	}
	
	private void ArmorDown()
	{
		
		if(skill.sounds[1] != null) AudioManager.instance.Stop(heroAttributesController.soundEffect, true);
		
		isUnder = false;
		didBurrow = true;
		// Freezes the hero's physics for the emerge sequence; Finished makes it dynamic again.
		heroRigidbody.isKinematic = true;
		hero.SendMessage("ClearChaseTarget", SendMessageOptions.DontRequireReceiver);
		
		pile.Play("armorIn");
		Invoke("OpenHoleOut", 0.3f);
		
		// Restarting the clock makes the timeToPass4 mark in Update measure time from here; passes
		// 1 to 3 keep their done flags, so they do not repeat.
		timeToSkill = 0;
		Invoke("Finished", 2f);
	}
	
	private void OpenHoleOut()
	{
		explosion.SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		holeRenderer.enabled = true;
		hole.Play("burrow_out");
	}
	
	private void BringPillbugBack()
	{
		if(skill.sounds[2] != null) AudioManager.instance.Play(skillPosition.audio, skill.sounds[2], false);
		
		heroRenderer.enabled = true;
		heroAnimation.animation["burrowout"].speed = 1.7f;
		heroAnimation.Play("burrowout");
		
		skill.ApplyEffectDebuff();
		
		hole.transform.parent = null;
		iTween.ValueTo(gameObject, iTween.Hash("from", 0.5f, "to", 0, "time", 2f, "onupdate", "UpdateAlpha", "oncomplete", "AttachHole", "easeType", iTween.EaseType.linear));
	}
	
	/// <summary>
	/// Restores the hole to its pivot at zero scale with full tint alpha and hides it, ready for
	/// the next use; names for iTween and Invoke callbacks are matched as strings.
	/// </summary>
	private void AttachHole()
	{
		hole.transform.localScale = Vector3.zero;
		hole.transform.parent = holeParent;
		hole.transform.localPosition = new Vector3(0,0.01f,0);
		
		holeRenderer.material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, 1) );
		holeRenderer.enabled = false;
	}
	
	private void UpdateAlpha(float newAlpha)
	{
		// Keeps the grey tint fixed and changes only the alpha the tween passes in.
		newColor = new Color(0.5f, 0.5f, 0.5f, newAlpha);
		holeRenderer.material.SetColor("_TintColor", newColor);}
	
	/// <summary>
	/// Releases physics and clears the chase target. A player hero goes back to idle animation; an
	/// AI hero gets the AIIdle event on its state machine.
	/// </summary>
	private void Finished()
	{
		heroRigidbody.isKinematic = false;
		skill.heroAttributes.behavior.Fsm.Event("OnNavigationRequestFailed");
		hero.SendMessage("ClearChaseTarget", SendMessageOptions.DontRequireReceiver);
		
		if(heroAttributesController.isPlayer)
		{
			heroAnimation.CrossFade("idle");
		}
		else
		{
			skill.heroAttributes.behavior.Fsm.Event("AIIdle");
		}
		
		ResetScript ();
	}
	
	/// <summary>
	/// On a real use this puts the hole back, hides the pile, clears every status flag set during
	/// the skill, parks the object at disposePosition and starts the level's cooldown. If the skill
	/// was never used it reports failure to the Skill instead.
	/// </summary>
	private void ResetScript ()
	{
		if(isUsed)
		{		
		didPass1 = false;
		didPass2 = false;
		timeToSkill = 0;
		
		hole.transform.localScale = Vector3.zero;
		hole.transform.parent = holeParent;
		hole.transform.localPosition = new Vector3(0,0.01f,0);
		
		holeRenderer.material.SetColor("_TintColor", new Color(0.5f, 0.5f, 0.5f, 1) );
		
				
		pileParent.gameObject.SetActiveRecursively(false);
			
		heroAttributesController.disableSkills = false;
		heroAttributesController.isInvincible= false;
		heroAttributesController.isInvisible = false;
		heroAttributesController.cannotAttack = false;
			
		explosion.SendMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
			
		myTransform.position = disposePosition;
				
		heroAttributesController.SetCooldown(skillIndex, cooldown[skill.indexLevel]);		
		
		
		isUsed = false;
		skill.ResetScriptz();
		}
		else
		{
			skill.FailSKill();
		}	
	}
}
