using UnityEngine;

/// <summary>
/// Item skill that teleports the hero. ActivateSkill works once until ResetScript runs. It plays
/// the effect, registers activation and cooldown with ItemManager, and makes the hero kinematic and
/// invincible. After timeToActivate, SkillPass1 hides the hero, picks the destination and starts an
/// iTween whose callbacks move the hero and then call CompleteTeleport. CompleteTeleport restores
/// visibility, physics and invincibility. SetUserHero must run before activation, because only it
/// sets heroTransform and heroRenderer.
/// </summary>
public class ItemTeleport : MonoBehaviour 
{
	private const string PLAY = "Play";
	private const string ACTIVATE = "Activate";
	private const string DEACTIVATE = "Deactivate";
	private const string SKILL_PASS_1 = "SkillPass1";
	private const string ON_UPDATE = "onupdate";
	private const string ON_COMPLETE = "oncomplete";
	private const string UPDATE_POSITION = "UpdatePosition";
	private const string COMPLETE_TELEPORT = "CompleteTeleport";
	private const string TIME = "time";
	private const string DELAY = "delay";
	private const string EASE_TYPE = "easeType";
	private const string FROM = "from";
	private const string TO = "to";
	
	public float timeToActivate 	= 1f;
	public float movementTime 		= 0.25f;
			
	//HERO
	private GameObject hero;
	private Transform heroTransform;

	private Skill skill;
	private SkillPosition skillPosition;
	
	//LOOK
	public Color FXColor;

	public Transform FX1;
	public Transform FX2;
	public Animation animatedFX;
	
	public float timeToFinish;
	
	//CONTROLLER
	private int skillIndex; 
	private int team;

	//POSITION FX
	private Transform myTransform;
	private Vector3 disposePosition;
	
	private Vector3 teleportTarget;
	
	public bool isTowngate;
	
	/// <summary>
	/// True when the hero was already invincible, so CompleteTeleport clears only the invincibility
	/// this skill added.
	/// </summary>
	public bool alreadyInvi;

	private AttributesController heroAtt;
	private SkinnedMeshRenderer heroRenderer;
	/// <summary>
	/// Blocks reactivation until ResetScript clears it.
	/// </summary>
	private bool isUsed;
	
	void Start () 
	{
		skillPosition = GetComponentInChildren<SkillPosition>();
		skill = GetComponent<Skill>();
		
		hero = skill.hero;
		myTransform = transform;
		
		// Local offset under this object where ResetScript parks both effects.
		disposePosition = new Vector3(0, -6000, 0);
		if (FX1 != null)
		{
			// Tints each effect through the shader's _TintColor property.
			FX1.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);
		}
		if (FX2 != null)
		{
			FX2.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);
		}
		if (animatedFX != null) 
		{
			animatedFX.GetComponentInChildren<Renderer>().material.SetColor("_TintColor", FXColor);
		}
	}
	
	public void SetUserTeam(int userTeam)
	{
		team = userTeam;
	}
	
	public void SetUserHero(GameObject userHero)
	{
		hero = userHero;
		heroTransform = hero.transform;
		heroRenderer = heroTransform.GetComponentInChildren<SkinnedMeshRenderer>();
	}
	
	public void ActivateSkill(int indexSkill)
	{
		if (isUsed)
		{
			return;
		}
		isUsed = true;

		skillIndex = indexSkill;
		skillPosition.SetPositions(); 
		animatedFX.Play();
		Invoke(SKILL_PASS_1, timeToActivate);
				
		ItemManager.instance.ConfirmItemActivation(team, skillIndex);
		
		// With timeToActivate 1, movementTime 0.25 and timeToFinish 2, reset comes at 3.25 s and
		// the cooldown at 3.35 s, so the cooldown outlasts the reset by 0.1 s.
		Invoke("ResetScript", timeToFinish + timeToActivate + movementTime);

		ItemManager.instance.SetCooldown(team, skillIndex, timeToFinish + timeToActivate + movementTime + 0.1f);

		//SET INVENCIBLE
		hero.rigidbody.isKinematic = true;
		heroAtt = hero.GetComponent<AttributesController>();
		alreadyInvi = false;
		if (heroAtt.isInvincible)
		{
			alreadyInvi = true;
		}
		
		if (!alreadyInvi)
		{
			heroAtt.isInvincible = true; 	
		}
	}
	
	
	//TWEENS
	private void UpdatePosition(Vector3 newPosition)
	{
		// iTween onupdate callback; each update it receives the interpolated Vector3.
		heroTransform.position = newPosition;
	}
	
	private void CompleteTeleport()
	{
		if (!alreadyInvi)
		{
			heroAtt.isInvincible = false; 	
		}
		alreadyInvi = false;
		
		FX2.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		if (!isTowngate)
		{
			if (skill.sounds[0] != null)
			{
				// Plays the skill's first sound on this component's own AudioSource.
				AudioManager.instance.Play(audio, skill.sounds[0]);
			}
		}
		else
		{
			if (heroAtt.respawAudio != null)
			{
				AudioManager.instance.Play(heroAtt.soundEffect, heroAtt.respawAudio);
			}
		}
		
		// A hero on the "Morto" layer stays kinematic.
		if (hero.layer != LayerMask.NameToLayer("Morto"))
		{
			hero.rigidbody.isKinematic = false;
		}	
		heroRenderer.enabled = true;
		
		// Snaps the hero to the exact destination after the tween.
		heroTransform.position = teleportTarget;
		
		// Reassigns the chase target and moves that target object onto the hero's new position.
		hero.GetComponent<Interaction_Chase>().SetChaseTarget(hero.GetComponent<AttributesController>().target);
		hero.GetComponent<AttributesController>().target.transform.position = heroTransform.position;
	}
	
	
	public void SkillPass1()
	{
		// Detaching FX1 leaves the departure effect at the starting point.
		FX1.parent = null; 
		FX1.position = heroTransform.position;
		FX1.BroadcastMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
		
		if (hero.layer != LayerMask.NameToLayer("Morto"))
		{
			hero.rigidbody.isKinematic = false;
		}	
		heroRenderer.enabled = false;
		
		if (isTowngate)
		{
			// A towngate goes to the SpawnPoint game object held in the hero behavior's FSM.
			teleportTarget = skill.heroAttributes.behavior.Fsm.GetFsmGameObject("SpawnPoint").Value.transform.position;
		}
		else
		{
			// Otherwise the destination is the skill object's x and z, with y forced to 0.
			teleportTarget = new Vector3(skill.transform.position.x, 0, skill.transform.position.z);
		}
		
		// Linear tween over movementTime from the current position to the destination, on this
		// gameObject, using UpdatePosition and CompleteTeleport as callbacks.
		iTween.ValueTo(gameObject, iTween.Hash(FROM,heroTransform.position, 
											TO, teleportTarget, 
											TIME, movementTime,
											EASE_TYPE, iTween.EaseType.linear,
											ON_UPDATE, UPDATE_POSITION, ON_COMPLETE, COMPLETE_TELEPORT));
		
		FX2.position = teleportTarget;
		
		hero.GetComponent<Interaction_Chase>().SetChaseTarget(hero.GetComponent<AttributesController>().target);
		hero.GetComponent<AttributesController>().target.transform.position = heroTransform.position;
		
		skill.exitSkillState = true;
	}

	private void ResetScript()
	{
		isUsed = false;

		// Moves the skill object out of the way along x.
		myTransform.position = new Vector3(5000, 0, 0);
		skill.exitSkillState = true;
		FX1.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		FX1.parent = myTransform;
		FX1.localPosition = disposePosition;
		FX2.BroadcastMessage(DEACTIVATE, SendMessageOptions.DontRequireReceiver);
		FX2.parent = myTransform;
		FX2.localPosition = disposePosition;
		
		// Cancels every pending Invoke on this component, including a SkillPass1 that has not run
		// yet.
		CancelInvoke();
		
		skill.ResetScriptz();
	}
}
