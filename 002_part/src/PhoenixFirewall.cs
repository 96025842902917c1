/*
 * A five-shot ground-fire skill. ActivateSkill parks every shot, fireplace and burn floor and
 * plays "firewall". At timeToPass1, SkillPass1 schedules five DoShot calls 0.1 s apart, each
 * launching the next shot at its entry in targets, and Update steers the flying shots. When a shot
 * is within minDistance, DeactiveShot lights the fireplace and burn floor there and schedules
 * RemoveWall after the level's duration. While anything burns, the effect applies once per
 * effectFrequency. RemoveWall reverses the fireplaces; DismissFireplace, after that, fades the
 * floors, and FinishSkill then ResetScript end the cast.
 */
using UnityEngine;
using System.Collections.Generic;

public class PhoenixFirewall : MonoBehaviour {

	
	private GameObject hero;
	private Animation heroAnimation;	
	private Transform heroTransform;
	private AttributesController heroAttributesController;

	private Skill skill;
	
	private const string ACTIVATE = "Activate";
	private const string DEACTIVATE = "Deactivate";
	
	/// <summary>
	/// These are parallel lists: entry i of each belongs to shot i. ActivateSkill and
	/// DismissFireplace index 0 to 4 directly, so each list needs at least five entries.
	/// </summary>
	public List<Transform> 
	
        targets = new List<Transform>(),
        shots = new List<Transform>(),
        fireplace = new List<Transform>(),
        burnFloor = new List<Transform>();

	/// <summary>
	/// Filled in StartMe from a fixed child path under each shot, in the same order as shots.
	/// </summary>
	private List<Transform> trails = new List<Transform>();

	private SkillPosition skillPosition;
	private SkillTargets skillTargets;

	private int skillIndex = -1;
	
	/// <summary>
	/// Both arrays are indexed by skill.indexLevel; duration is the time in seconds from a shot
	/// landing until RemoveWall runs.
	/// </summary>
	public float[] 
        cooldown, 
        duration;
	private Vector3 disposePosition;
	
	private bool didIt, dismissWall, burning;
	
	/// <summary>
	/// shotIndex is the shot the next DoShot fires; it wraps to 0 after the last one.
	/// </summary>
	private int shotIndex;
	public float speed, minDistance;
	
	private Transform myTransform;
	
	private Vector3 target;
	private Transform shot;

	/// <summary>
	/// didShots[i] is true while shot i is flying. Its length of 5 sets the loop bounds in StartMe
	/// and Update.
	/// </summary>
	private bool[] didShots = new bool[5];
	
	private float effectFrequency, effectFrequencyTimer;
	
	public bool bStarted = false;
	
	private bool 
        didPass1, 
        didFinish, 
        isUsed;
	
	/// <summary>
	/// Update calls SkillPass1 after 0.5 s and Finished after 1.3 s.
	/// </summary>
	private float timeToPass1 = .5f, timeToFinish = 1.3f, timeToSkill;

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
		heroTransform = hero.transform;
        heroAttributesController = hero.GetComponent<AttributesController>();
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		
		myTransform = transform;

		didIt = false;
		
		for(int i = 0; i < didShots.Length; i++)
		{
			didShots[i] = false;
			trails.Add(shots[i].FindChild("ShotPivot/phoenix_shot/trail"));
		}
		
		effectFrequency = 1;
		// The timer starts full, so the first burning frame applies the effect at once.
		effectFrequencyTimer = effectFrequency;
	}
	
	public void ActivateSkill(int indexSkill)
	{
		if(isUsed)
			return;
			
		if(indexSkill != skill.indexSkill)
			return;
			
        hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Using;
        isUsed = true;
        
        didPass1 = false;
		didFinish = false;
        timeToSkill = 0;
		
		hero.rigidbody.isKinematic = true;
		
		if(skill.sounds[0] != null)
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[0], false);
        effectFrequencyTimer = effectFrequency;
		
		skillIndex = indexSkill;
		skillPosition.SetPositions();
		skillTargets.SetCanUseSkill(true);
		
		skillPosition.transform.rotation = heroTransform.rotation;
		
		heroAnimation.Play("firewall");
		
		shotIndex = 0;
		dismissWall = false;
		burning = false;
		
		// Activate is broadcast to all children before the pieces are parked below.
		this.gameObject.BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);
		for(int i = 0; i < 5; i++)
		{
			fireplace[i].position = disposePosition;
			burnFloor[i].position = disposePosition;
			shots[i].position = disposePosition;
		}
	}
	
	/// <summary>
	/// DoShot returns if the cast has ended before a delayed call arrives. Example: with shotIndex
	/// 4 it fires shot 4, then 5 reaches shots.Count and wraps to 0.
	/// </summary>
	public void DoShot()
	{
		if(!isUsed)
			return;
		
		didShots[shotIndex] = true;
		shots[shotIndex].parent = skillPosition.transform;
		// Each shot starts at the hero's x and z at height 0.7 and is nudged 0.3 units toward its
		// target.
		shots[shotIndex].position = new Vector3(heroTransform.position.x, .7f, heroTransform.position.z);
		shots[shotIndex].LookAt(targets[shotIndex]);
		shots[shotIndex].Translate(shots[shotIndex].forward * .3f, Space.World);
		trails[shotIndex].gameObject.active = true;
		shotIndex++;
		if(shotIndex >= shots.Count)
			shotIndex = 0;
	}

	public void SkillPass1()
	{
		if(skill.sounds[1] != null)
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[1], false);

        // Since each DoShot advances shotIndex, these calls fire shots 0 to 4 in order over 0.4 s.
        Invoke("DoShot", 0);
        Invoke("DoShot", 0.1f);
        Invoke("DoShot", 0.2f);
        Invoke("DoShot", 0.3f);
        Invoke("DoShot", 0.4f);
		
		didIt = true;
		didPass1 = true;
	}
	
	/// <summary>
	/// Each landing schedules its own RemoveWall, so RemoveWall can run once per shot, and each run
	/// restarts every fireplace's reverse animation.
	/// </summary>
	public void DeactiveShot(int index)
	{
		if(skill.sounds[2] != null)
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[2], true);
		fireplace[index].position = targets[index].position;
		burnFloor[index].position = targets[index].position;
		iTween.FadeTo(burnFloor[index].gameObject, iTween.Hash("alpha", 1, "time", 2));
		
		burning = true;
		
		// The clip plays forward from its start; RemoveWall plays the same clip backward from its
		// end.
		fireplace[index].animation["firewall_fireplace"].speed = 1;
		fireplace[index].animation["firewall_fireplace"].time = 0;
		fireplace[index].animation.Play();
		
		didShots[index] = false;
		trails[index].position = shots[index].position;
		shots[index].position = disposePosition;
		shots[index].parent = myTransform;
		shots[index].localScale = Vector3.one;
		
		Invoke("RemoveWall", duration[skill.indexLevel]);
	}

	/// <summary>
	/// This always clears burning, but the floors fade only after RemoveWall has set dismissWall.
	/// Only burnFloor[0]'s fade carries oncomplete, so FinishSkill runs once: 1 s delay plus 2 s
	/// fade, 3 s in all.
	/// </summary>
	public void DismissFireplace()
	{
		if(skill.sounds[3] != null)
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[3], false);
		burning = false;
		
		if(dismissWall)
		{
			if(skillTargets.audio.clip != null)
				AudioManager.instance.FadeOutSource(skillTargets.audio);
			foreach (Transform place in fireplace)
			{
				place.position = disposePosition;
			}
			
			iTween.FadeTo(burnFloor[0].gameObject, iTween.Hash("alpha", 0, "time", 2, "delay", 1f, "oncomplete", "FinishSkill", "oncompletetarget", gameObject));
			iTween.FadeTo(burnFloor[1].gameObject, iTween.Hash("alpha", 0, "time", 2, "delay", 1f));
			iTween.FadeTo(burnFloor[2].gameObject, iTween.Hash("alpha", 0, "time", 2, "delay", 1f));
			iTween.FadeTo(burnFloor[3].gameObject, iTween.Hash("alpha", 0, "time", 2, "delay", 1f));
			iTween.FadeTo(burnFloor[4].gameObject, iTween.Hash("alpha", 0, "time", 2, "delay", 1f));
		}
	}
	
	public void FinishSkill()
	{
		if(!isUsed)
			return;
		foreach (Transform floor in burnFloor)
		{
			floor.position = disposePosition;
		}
			
		ResetScript();
	}

	public void Update () 
	{
		if(isUsed)
		{
			timeToSkill += Time.deltaTime;
			if(timeToSkill > timeToPass1 && !didPass1)
				SkillPass1();
			if(timeToSkill > timeToFinish && !didFinish)
				Finished();
		}
		
		if(didIt)
		{
			// While the game is paused, shots stay put. Movement here is scaled: with speed 10 and
			// smoothDeltaTime 0.02, a shot moves 0.2 units per frame.
			if(Time.timeScale <= 0)
				return;
			
			for(int i = 0; i < didShots.Length; i++)
			{
				if(didShots[i])
				{
					target = targets[i].position;

					shot = shots[i];
						
					shot.LookAt(target);
					shot.Translate(shot.forward * (speed * Time.smoothDeltaTime), Space.World);
					
					if(Vector3.Distance(shots[i].position, target) <= minDistance)
						DeactiveShot(i);
				}
			}
			
			if(burning)
			{
				effectFrequencyTimer += Time.deltaTime;
				if(effectFrequencyTimer >= effectFrequency)
				{
					effectFrequencyTimer = 0;
					skill.ApplyEffectCurrent();
				}
			}
		}
	}

	/// <summary>
	/// IndexOf maps each trail to the fireplace with the same index; the animation is set to speed
	/// -1 and starts from its end, so it plays in reverse.
	/// </summary>
	public void RemoveWall()
	{
		if(!isUsed)
			return;
		
		foreach (Transform trail in trails)
		{
			trail.gameObject.active = false;
            trail.position = disposePosition;
			fireplace[trails.IndexOf(trail)].animation["firewall_fireplace"].speed = -1;
			fireplace[trails.IndexOf(trail)].animation["firewall_fireplace"].time = fireplace[trails.IndexOf(trail)].animation["firewall_fireplace"].length;
			fireplace[trails.IndexOf(trail)].animation.Play();
			dismissWall = true;
		}
			
		
	}
	
	public void Finished()
	{
		hero.rigidbody.isKinematic = false;
		skill.exitSkillState = true;
		// The wall burns on after the skill state; its own ResetScript cleans up.
		skill.dontResetOnNextExit = true;
		didFinish = true;
	}
	
	/// <summary>
	/// With a cast active, the sound is stopped, children are deactivated, the cooldown is set and
	/// Skill is reset; without one, Skill is told the cast failed.
	/// </summary>
	private void ResetScript()
	{
		if(isUsed)
		{
			
			if(skill.sounds[2] != null)
				AudioManager.instance.Stop(skillTargets.audio, true);
			
			gameObject.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
			myTransform.position = disposePosition;
            dismissWall = false;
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
