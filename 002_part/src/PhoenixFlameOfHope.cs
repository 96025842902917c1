/*
 * An ally buff in timed phases. ActivateSkill crossfades to "flameOfHope" and plays the explosion;
 * Update then calls SkillPass1 at 0.25 s for sound and the self-explosion effect. At 0.5 s
 * SkillPass2 swaps the hero's material and applies the skill's effect, and Debuff follows
 * buffDuration later. While active, SetTarget records allies on the hero's layer and hangs a
 * pooled pair of FX on each one's PivotTop. Debuff clamps recorded allies' and the hero's
 * hpCurrent to hpMax and restores the material. 0.5 s later DeactiveBirds runs ResetScript, which
 * returns the FX, sets the cooldown and resets Skill.
 */
using UnityEngine;
using System.Collections.Generic;

public class PhoenixFlameOfHope : MonoBehaviour {

	
	private GameObject hero;
	private Transform heroTransform;
	private Animation heroAnimation;	
	private AttributesController heroAttributesController;

	private Skill skill;
	
	private Renderer heroRenderer;
	private Material standardMaterial;

	private const string ACTIVATE = "Activate";
	private const string DEACTIVATE = "Deactivate";
	private const string MAIN_TEX = "_MainTex";
	private const string DEBUFF = "Debuff";

	private SkillPosition skillPosition;
	private SkillTargets skillTargets;

	/// <summary>
	/// fxIndex is the next slot in the FX pools. It wraps, so with more allies than entries the
	/// earliest pair is moved to the newest ally.
	/// </summary>
	private int fxIndex;
	private Vector3 disposePosition;
	private Transform myTransform;
	
	public Animation explosion;
	private int skillIndex = -1;
	
	public float[] cooldown;
	/// <summary>
	/// Seconds between SkillPass2 and Debuff, per level. Example: with 5, Debuff runs just after
	/// 5.5 s.
	/// </summary>
	public float[] buffDuration;
	
	private Transform effect;
	public Material effectTexture;
		
	public List<Transform> FXTargets = new List<Transform>();
	public List<Transform> FX2Targets = new List<Transform>();

	/// <summary>
	/// Allies that have already received FX; the Contains check in SetTarget keeps out duplicates.
	/// </summary>
	private List<Transform> lstHeroes = new List<Transform>();
	
	public bool bStarted = false;
	
	private bool 
        didPass1, 
        didPass2, 
        didDebuff, 
        isUsed;
	
	private float timeToPass1 = .25f, timeToPass2 = .5f, timeToSkill;
	
	private AttributesController affectedAtt;
	
	void Update () {
	
		if(isUsed)
		{

			timeToSkill += Time.deltaTime;
			if(timeToSkill > timeToPass1 && !didPass1)
				SkillPass1();
			if(timeToSkill > timeToPass2 && !didPass2)
				SkillPass2();
			// Debuff triggers once timeToSkill passes 0.5 plus this level's buff duration.
			if(timeToSkill > timeToPass2 + buffDuration[skill.indexLevel] && !didDebuff)
				Debuff();
		}
	}
	
	
	void StartMe()
	{
		if (bStarted == true)
			return;
		
		bStarted = true;
		
		foreach (Transform FX2Target in FX2Targets)
			FX2Target.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
		
		skillTargets = GetComponentInChildren<SkillTargets>();	
		skillPosition = GetComponentInChildren<SkillPosition>();
		skill = GetComponent<Skill>();
		
		hero = skill.hero;
		heroTransform = hero.transform;
		heroAttributesController = hero.GetComponent<AttributesController>();
		heroAnimation = hero.transform.FindChild("Graphics").GetComponent<Animation>();
		
		heroRenderer = hero.GetComponentInChildren<SkinnedMeshRenderer>().renderer;
		// Caches the hero's own material so that Debuff and ResetScript can undo the swap made in
		// SkillPass2.
		standardMaterial = heroRenderer.material;
		
		myTransform = transform;
		disposePosition = new Vector3(0, -5000, 0);
		effect = heroTransform.FindChild("Graphics/Rebirth/selfExplosion");
		effect.SendMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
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
        didPass2 = false;
        didDebuff = false;
        timeToSkill = 0;
		
		skillIndex = indexSkill;
		heroAnimation.CrossFade("flameOfHope");
		
		skillIndex = indexSkill;
		skillTargets.SetCanUseSkill(true);
		
		skillPosition.SetPositions();
		explosion.Play();
	
	}
	
	public void SkillPass1()
	{
		didPass1 = true;
				if(skill.sounds[0] != null)
			AudioManager.instance.Play(skillTargets.audio, skill.sounds[0], false);
		effect.BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);
		
	}
	
	private void SkillPass2()
	{
		didPass2 = true;
		// The hero shows effectTexture until Debuff or ResetScript restores standardMaterial.
		heroRenderer.material = effectTexture;
		skill.ApplyEffectCurrent();
		// The skill state ends here, while the buff runs on until Debuff.
		skill.exitSkillState = true;
	}
	
	public void SetTarget(Transform targ)
	{
		if(!isUsed)
			return;
			
		// The ally must be neither the hero itself nor already recorded, and must share the hero's
		// layer. With an empty FXTargets the ally is still recorded but gets no FX. FX2Targets
		// shares fxIndex, so it needs at least as many entries as FXTargets.
		if(targ != heroTransform && skill.hero.layer == targ.gameObject.layer && !lstHeroes.Contains(targ))
		{
			lstHeroes.Add(targ);

			if(FXTargets.Count > 0)
			{
				Transform pivot = targ.GetComponent<AttributesController>().PivotTop;
				FXTargets[fxIndex].parent = pivot;
				FXTargets[fxIndex].localPosition = Vector3.zero;
				// The FX turns toward the main camera once, when it is attached.
				FXTargets[fxIndex].LookAt(Camera.main.transform);
				FXTargets[fxIndex].animation.Play();
				
				FX2Targets[fxIndex].parent = pivot;
				FX2Targets[fxIndex].localPosition = Vector3.zero;
				FX2Targets[fxIndex].BroadcastMessage(ACTIVATE,SendMessageOptions.DontRequireReceiver);
				FX2Targets[fxIndex].animation.Play();

				fxIndex++;
				if(fxIndex >= FXTargets.Count)
					fxIndex = 0;
			}
		}
		
	}
	
	/// <summary>
	/// Frees any FX hanging from this ally's PivotTop and clamps its HP. Example: with hpCurrent
	/// 130 and hpMax 100, HP becomes 100 and the health bar restarts at 100.
	/// </summary>
	private void UnsetTarget(Transform targ)
	{
		Transform pivot = targ.GetComponent<AttributesController>().PivotTop;
		
		foreach (Transform FX2Target in FX2Targets)
		{
			if(FX2Target.parent == pivot)
			{
				FX2Target.parent = myTransform;
				FX2Target.localPosition = Vector3.zero;
				FX2Target.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
			}
		}
	
		foreach (Transform FXTarget in FXTargets)
		{
			if(FXTarget.parent == pivot)
			{
				FXTarget.parent = myTransform;
				FXTarget.localPosition = Vector3.zero;
				FXTarget.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
			}
		}
		
		affectedAtt = targ.GetComponent<AttributesController>();
		
		if(affectedAtt.hpCurrent > affectedAtt.hpMax)
		{
			affectedAtt.hpCurrent = affectedAtt.hpMax;
			affectedAtt.healthManager.StartHealth(affectedAtt.hpMax);
			affectedAtt.healthManager.SetHp(affectedAtt.hpCurrent);
		}
		
		lstHeroes.Remove(targ);
	}
	
	public void Debuff()
	{

		if(!isUsed)
			return;

		didDebuff = true;
		// FX2 pieces still on allies play their closing clip; ResetScript detaches them 0.5 s
		// later through DeactiveBirds.
		foreach (Transform FX2Target in FX2Targets)
		{
			if(FX2Target.parent != myTransform)
			{
				FX2Target.animation.Play("flame_of_hope_deactive1");
			}
		}
			
		foreach (Transform ally in lstHeroes)
		{
			affectedAtt = ally.GetComponent<AttributesController>();
			if(affectedAtt.hpCurrent > affectedAtt.hpMax)
			{
				affectedAtt.hpCurrent = affectedAtt.hpMax;
				affectedAtt.healthManager.StartHealth(affectedAtt.hpMax);
				affectedAtt.healthManager.SetHp(affectedAtt.hpCurrent);
			}
		}
		
		lstHeroes.Clear();
		
		Invoke("DeactiveBirds", 0.5f);
		
		// For the hero only hpCurrent is clamped and the label refreshed; the healthManager is not
		// touched.
		if(heroAttributesController.hpCurrent > heroAttributesController.hpMax)
			heroAttributesController.hpCurrent = heroAttributesController.hpMax;
		
		heroAttributesController.RefreshHPLabel();
		heroRenderer.material = standardMaterial;
	}
	
	public void DeactiveBirds()
	{
		if(!isUsed)
			return;

		ResetScript();
	}
	
	
	/// <summary>
	/// Only pieces not already parented here are moved back and deactivated. Without an active
	/// cast, it parks this object and reports the failure to Skill.
	/// </summary>
	void ResetScript()
	{
		if(isUsed)
		{
			foreach (Transform FX2Target in FX2Targets)
			{
				if(FX2Target.parent != myTransform)
				{
					FX2Target.parent = myTransform;
					FX2Target.localPosition = Vector3.zero;
					FX2Target.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
				}
			}
		
			foreach (Transform FXTarget in FXTargets)
			{
				if(FXTarget.parent != myTransform)
				{
					FXTarget.parent = myTransform;
					FXTarget.localPosition = Vector3.zero;
					FXTarget.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);
				}
			}
			
			
			this.transform.localPosition = disposePosition;
			
			heroAttributesController.RefreshHPLabel();
			lstHeroes.Clear();
			
			skillPosition.updatePosition = false;
			myTransform.position = disposePosition;
			heroRenderer.material = standardMaterial;
			effect.BroadcastMessage(DEACTIVATE,SendMessageOptions.DontRequireReceiver);

			heroAttributesController.SetCooldown(skillIndex,cooldown[skill.indexLevel]);
			
            skill.ResetScriptz();
            isUsed = false;
		}
		else
		{
			skillPosition.updatePosition = false;
			myTransform.position = disposePosition;
			skill.FailSKill();
		}
	}
}
