/*
 * Applies a skill's per-level values to the AttributesController of the casting hero, its own team
 * or the opposing team. The Skill is found two parents up in Start, and it supplies the hero, the
 * team lists and indexLevel, which picks the entry read from effectValue. The buff and debuff
 * methods add or subtract the same amount on a buff field and then call RefreshBuffs, so a debuff
 * at the same level cancels a matching buff. The current methods change hp or ability at once, or
 * start a stun. Sides are decided by comparing the hero's layer with the BlueSide and RedSide
 * layers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SkillEffect : MonoBehaviour
{
  private const string TAG_HERO = "Hero";
  private Skill skill;
  public SkillEffect.typeTarget targetType;
  public SkillEffect.typeAttribute attributeType;
  /// <summary>
  /// Values per skill level, read at skill.indexLevel; the array needs more entries than the
  /// highest level index used, e.g. indexLevel 2 needs at least 3 entries.
  /// </summary>
  public float[] effectValue;
  private AttributesController skillHeroAttributes;
  private GameObject skillHero;
  private int redSideLayer;
  private int blueSideLayer;
  /// <summary>
  /// Scratch layer shared by ApplyEffectDebuffAgent and ApplyEffectCurrentAgent, rewritten at the
  /// start of each call.
  /// </summary>
  private int layer;
  private AttributesController agentAttributes;
  /// <summary>
  /// Last team list chosen by a team-wide method; it is kept between calls and reassigned before
  /// each use.
  /// </summary>
  private List<GameObject> team;

  private void Start()
  {
    // The Skill is expected on this object's grandparent; its hero is copied only when set,
    // otherwise SetHero must supply skillHero before ApplyEffectCurrent runs.
    this.skill = this.transform.parent.parent.GetComponent<Skill>();
    this.blueSideLayer = LayerMask.NameToLayer("BlueSide");
    this.redSideLayer = LayerMask.NameToLayer("RedSide");
    if (!(this.skill.hero != null))
      return;
    this.skillHero = this.skill.hero;
    this.skillHeroAttributes = this.skill.hero.GetComponent<AttributesController>();
  }

  /// <summary>
  /// Replaces only skillHero and skillHeroAttributes; the other Apply methods still read
  /// skill.hero.
  /// </summary>
  public void SetHero(GameObject hero)
  {
    this.skillHero = hero;
    this.skillHeroAttributes = hero.GetComponent<AttributesController>();
  }

  public void ApplyEffectBuffAgent(GameObject agent)
  {
    // AllyTeam targets the hero's own layer; EnemyTeam and Hero take the other side, e.g. a hero
    // on BlueSide gives RedSide, and any layer other than BlueSide gives BlueSide. For Hero the
    // layer is not checked below.
    int targetLayer = 0;
    if (this.targetType == SkillEffect.typeTarget.AllyTeam)
      targetLayer = this.skill.hero.layer;
    else if (this.skill.hero.layer == this.blueSideLayer)
      targetLayer = this.redSideLayer;
    else
      targetLayer = this.blueSideLayer;
    this.agentAttributes = agent.GetComponent<AttributesController>();
    if (this.targetType == SkillEffect.typeTarget.AllyTeam || this.targetType == SkillEffect.typeTarget.EnemyTeam)
    {
      // The hero itself is left out of team buffs, even for AllyTeam where its layer matches.
      if (agent != this.skill.hero && agent.layer == targetLayer)
      {
        // Integer buffs go through Convert.ToInt32, which rounds to nearest with halves to even:
        // 2.5 adds 2, 3.5 adds 4, 2.6 adds 3.
        if (this.attributeType == SkillEffect.typeAttribute.hpMaxBuff)
          this.agentAttributes.hpMaxBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]);
        else if (this.attributeType == SkillEffect.typeAttribute.damageBuff)
          this.agentAttributes.damageBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]);
        else if (this.attributeType == SkillEffect.typeAttribute.movementBuff)
          this.agentAttributes.movementBuff += this.effectValue[this.skill.indexLevel];
        else if (this.attributeType == SkillEffect.typeAttribute.armorBuff)
          this.agentAttributes.armorBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]);
        else if (this.attributeType == SkillEffect.typeAttribute.attackRangeBuff)
          this.agentAttributes.attackRangeBuff += this.effectValue[this.skill.indexLevel];
        else if (this.attributeType == SkillEffect.typeAttribute.abilityRegenerationBuff)
          this.agentAttributes.abilityRegenerationBuff += this.effectValue[this.skill.indexLevel];
      }
    }
    else if (this.targetType == SkillEffect.typeTarget.Hero && agent == this.skill.hero)
    {
      if (this.attributeType == SkillEffect.typeAttribute.hpMaxBuff)
        this.agentAttributes.hpMaxBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]);
      else if (this.attributeType == SkillEffect.typeAttribute.damageBuff)
        this.agentAttributes.damageBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]);
      else if (this.attributeType == SkillEffect.typeAttribute.movementBuff)
        this.agentAttributes.movementBuff += this.effectValue[this.skill.indexLevel];
      else if (this.attributeType == SkillEffect.typeAttribute.armorBuff)
        this.agentAttributes.armorBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]);
      else if (this.attributeType == SkillEffect.typeAttribute.attackRangeBuff)
        this.agentAttributes.attackRangeBuff += this.effectValue[this.skill.indexLevel];
      else if (this.attributeType == SkillEffect.typeAttribute.abilityRegenerationBuff)
        this.agentAttributes.abilityRegenerationBuff += this.effectValue[this.skill.indexLevel];
    }
    // Reached for every agent, matched or not, so each call refreshes that agent's buffs.
    this.agentAttributes.RefreshBuffs();
  }

  public void ApplyEffectDebuffAgent(GameObject agent)
  {
    // Same target rules as ApplyEffectBuffAgent, but each value is negated, so calling this after
    // a buff at the same indexLevel removes exactly what was added: hpMaxBuff 10 plus 25 (from
    // 25.4) goes back to 10. If indexLevel changes in between, the amounts differ.
    this.layer = 0;
    if (this.targetType == SkillEffect.typeTarget.AllyTeam)
      this.layer = this.skill.hero.layer;
    else if (this.skill.hero.layer == this.blueSideLayer)
      this.layer = this.redSideLayer;
    else
      this.layer = this.blueSideLayer;
    this.agentAttributes = agent.GetComponent<AttributesController>();
    if (this.targetType == SkillEffect.typeTarget.AllyTeam || this.targetType == SkillEffect.typeTarget.EnemyTeam)
    {
      if (agent != this.skill.hero && agent.layer == this.layer)
      {
        if (this.attributeType == SkillEffect.typeAttribute.hpMaxBuff)
          this.agentAttributes.hpMaxBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]) * -1;
        else if (this.attributeType == SkillEffect.typeAttribute.damageBuff)
          this.agentAttributes.damageBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]) * -1;
        else if (this.attributeType == SkillEffect.typeAttribute.movementBuff)
          this.agentAttributes.movementBuff += this.effectValue[this.skill.indexLevel] * -1f;
        else if (this.attributeType == SkillEffect.typeAttribute.armorBuff)
          this.agentAttributes.armorBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]) * -1;
        else if (this.attributeType == SkillEffect.typeAttribute.attackRangeBuff)
          this.agentAttributes.attackRangeBuff += this.effectValue[this.skill.indexLevel] * -1f;
        else if (this.attributeType == SkillEffect.typeAttribute.abilityRegenerationBuff)
          this.agentAttributes.abilityRegenerationBuff += this.effectValue[this.skill.indexLevel] * -1f;
      }
    }
    else if (this.targetType == SkillEffect.typeTarget.Hero && agent == this.skill.hero)
    {
      if (this.attributeType == SkillEffect.typeAttribute.hpMaxBuff)
        this.agentAttributes.hpMaxBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]) * -1;
      else if (this.attributeType == SkillEffect.typeAttribute.damageBuff)
        this.agentAttributes.damageBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]) * -1;
      else if (this.attributeType == SkillEffect.typeAttribute.movementBuff)
      {
        // In the hero branch, the movement debuff also calls RefreshMovement before RefreshBuffs.
        this.agentAttributes.movementBuff += this.effectValue[this.skill.indexLevel] * -1f;
        this.agentAttributes.RefreshMovement();
      }
      else if (this.attributeType == SkillEffect.typeAttribute.armorBuff)
        this.agentAttributes.armorBuff += Convert.ToInt32(this.effectValue[this.skill.indexLevel]) * -1;
      else if (this.attributeType == SkillEffect.typeAttribute.attackRangeBuff)
        this.agentAttributes.attackRangeBuff += this.effectValue[this.skill.indexLevel] * -1f;
      else if (this.attributeType == SkillEffect.typeAttribute.abilityRegenerationBuff)
        this.agentAttributes.abilityRegenerationBuff += this.effectValue[this.skill.indexLevel] * -1f;
    }
    this.agentAttributes.RefreshBuffs();
  }

  /// <summary>
  /// Picks the allied or opposing team list from the Skill by the hero's side and buffs each
  /// member; ApplyEffectBuffAgent then skips the hero and members on the wrong layer. A null list
  /// ends the call with nothing applied.
  /// </summary>
  public void ApplyEffectBuff()
  {
    if (this.targetType == SkillEffect.typeTarget.AllyTeam || this.targetType == SkillEffect.typeTarget.EnemyTeam)
    {
      if (this.targetType == SkillEffect.typeTarget.AllyTeam)
      {
        if (this.skill.hero.layer == this.blueSideLayer)
          this.team = this.skill.blueTeam;
        else
          this.team = this.skill.redTeam;
      }
      else if (this.targetType == SkillEffect.typeTarget.EnemyTeam)
      {
        if (this.skill.hero.layer == this.blueSideLayer)
          this.team = this.skill.redTeam;
        else
          this.team = this.skill.blueTeam;
      }
      if (this.team == null)
        return;
      foreach (GameObject agent in this.team)
        this.ApplyEffectBuffAgent(agent);
    }
    else
    {
      if (this.targetType != SkillEffect.typeTarget.Hero)
        return;
      // Passing the hero directly means the layer check does not apply for the Hero target.
      this.ApplyEffectBuffAgent(this.skill.hero);
    }
  }

  /// <summary>
  /// Mirror of ApplyEffectBuff that runs ApplyEffectDebuffAgent over the same team choice.
  /// </summary>
  public void ApplyEffectDebuff()
  {
    if (this.targetType == SkillEffect.typeTarget.AllyTeam || this.targetType == SkillEffect.typeTarget.EnemyTeam)
    {
      if (this.targetType == SkillEffect.typeTarget.AllyTeam)
      {
        if (this.skill.hero.layer == this.blueSideLayer)
          this.team = this.skill.blueTeam;
        else
          this.team = this.skill.redTeam;
      }
      else if (this.targetType == SkillEffect.typeTarget.EnemyTeam)
      {
        if (this.skill.hero.layer == this.blueSideLayer)
          this.team = this.skill.redTeam;
        else
          this.team = this.skill.blueTeam;
      }
      if (this.team == null)
        return;
      foreach (GameObject agent in this.team)
        this.ApplyEffectDebuffAgent(agent);
    }
    else
    {
      if (this.targetType != SkillEffect.typeTarget.Hero)
        return;
      this.ApplyEffectDebuffAgent(this.skill.hero);
    }
  }

  /// <summary>
  /// Applies an immediate change to one agent. Unlike ApplyEffectCurrent, the team branch does not
  /// skip the hero, so with AllyTeam the hero, whose layer matches, is also affected. The team
  /// branch returns afterwards, so the Hero branch never runs for it.
  /// </summary>
  public void ApplyEffectCurrentAgent(GameObject agent)
  {
    this.layer = 0;
    if (this.targetType == SkillEffect.typeTarget.AllyTeam)
      this.layer = this.skill.hero.layer;
    else if (this.skill.hero.layer == this.blueSideLayer)
      this.layer = this.redSideLayer;
    else
      this.layer = this.blueSideLayer;
    this.agentAttributes = agent.GetComponent<AttributesController>();
    if ((this.targetType == SkillEffect.typeTarget.AllyTeam || this.targetType == SkillEffect.typeTarget.EnemyTeam) && agent.layer == this.layer)
    {
      // hpCurrent passes the rounded value to ApplyHpCurrent, abilityCurrent adds the raw float,
      // and stun hands off to StunEffect; buff attribute types match no branch and change nothing.
      if (this.attributeType == SkillEffect.typeAttribute.hpCurrent)
        agent.GetComponent<AttributesController>().ApplyHpCurrent(Convert.ToInt32(this.effectValue[this.skill.indexLevel]));
      else if (this.attributeType == SkillEffect.typeAttribute.abilityCurrent)
        agent.GetComponent<AttributesController>().abilityCurrent += this.effectValue[this.skill.indexLevel];
      else if (this.attributeType == SkillEffect.typeAttribute.stun)
        this.StunEffect(agent.GetComponent<AttributesController>());
      return;
    }
    if (this.targetType != SkillEffect.typeTarget.Hero || !(agent == this.skill.hero))
      return;
    if (this.attributeType == SkillEffect.typeAttribute.hpCurrent)
      agent.GetComponent<AttributesController>().ApplyHpCurrent(Convert.ToInt32(this.effectValue[this.skill.indexLevel]));
    else if (this.attributeType == SkillEffect.typeAttribute.abilityCurrent)
      agent.GetComponent<AttributesController>().abilityCurrent += this.effectValue[this.skill.indexLevel];
    else if (this.attributeType == SkillEffect.typeAttribute.stun)
      this.StunEffect(agent.GetComponent<AttributesController>());
  }

  /// <summary>
  /// Uses skillHero from Start or SetHero, not skill.hero, to choose sides and to skip the caster.
  /// A null or empty team list ends the call.
  /// </summary>
  public void ApplyEffectCurrent()
  {
    if (this.targetType == SkillEffect.typeTarget.AllyTeam || this.targetType == SkillEffect.typeTarget.EnemyTeam)
    {
      if (this.targetType == SkillEffect.typeTarget.AllyTeam)
      {
        if (this.skillHero.layer == this.blueSideLayer)
          this.team = this.skill.blueTeam;
        else
          this.team = this.skill.redTeam;
      }
      else if (this.targetType == SkillEffect.typeTarget.EnemyTeam)
      {
        if (this.skillHero.layer == this.blueSideLayer)
          this.team = this.skill.redTeam;
        else
          this.team = this.skill.blueTeam;
      }
      if (this.team == null || this.team.Count <= 0)
        return;
      foreach (GameObject agent in this.team)
      {
        if (!(agent == this.skillHero))
        {
          if (this.attributeType == SkillEffect.typeAttribute.hpCurrent)
            agent.GetComponent<AttributesController>().ApplyHpCurrent(Convert.ToInt32(this.effectValue[this.skill.indexLevel]));
          else if (this.attributeType == SkillEffect.typeAttribute.abilityCurrent)
            agent.GetComponent<AttributesController>().abilityCurrent += this.effectValue[this.skill.indexLevel];
          else if (this.attributeType == SkillEffect.typeAttribute.stun)
            this.StunEffect(agent.GetComponent<AttributesController>());
        }
      }
    }
    else
    {
      if (this.targetType != SkillEffect.typeTarget.Hero)
        return;
      // Re-reads the component on each call, so a hero set by SetHero after Start is used.
      this.skillHeroAttributes = this.skillHero.GetComponent<AttributesController>();
      if (this.attributeType == SkillEffect.typeAttribute.hpCurrent)
        this.skillHeroAttributes.ApplyHpCurrent(Convert.ToInt32(this.effectValue[this.skill.indexLevel]));
      else if (this.attributeType == SkillEffect.typeAttribute.abilityCurrent)
        this.skillHeroAttributes.abilityCurrent += this.effectValue[this.skill.indexLevel];
      else if (this.attributeType == SkillEffect.typeAttribute.stun)
        this.StunEffect(this.skillHeroAttributes);
    }
  }

  private void StunEffect(AttributesController agent)
  {
    // No stun on the "Morto" layer, on invincible or invisible agents, or while the behavior FSM
    // is in any listed state; the names must match the FSM's state names exactly.
    if (agent.gameObject.layer == LayerMask.NameToLayer("Morto") || agent.isInvincible || (agent.behavior.ActiveStateName == "Waiting Respawn" || agent.behavior.ActiveStateName == "Dead" || agent.behavior.ActiveStateName == "Zero HP") || (agent.behavior.ActiveStateName == "Spawn" || agent.behavior.ActiveStateName == "Check Idle" || agent.behavior.ActiveStateName == "start" || agent.isInvisible))
      return;
    // An agent mid-skill first has its running skill reset: the FSM int indexSkill picks it from
    // the agent's SkillController list, and that skill is sent ResetScript.
    if (agent.behavior.ActiveStateName == "Skill")
      agent.GetComponent<SkillController>().skill[agent.behavior.Fsm.GetFsmInt("indexSkill").Value].SendMessage("ResetScript");
    // stunTime gets the per-level value before ToStun is sent, so the duration is already in place
    // when the event is handled.
    agent.behavior.Fsm.GetFsmFloat("stunTime").Value = this.effectValue[this.skill.indexLevel];
    agent.behavior.Fsm.Event("ToStun");
  }

  /// <summary>
  /// The numbers are explicit because Unity stores enum fields as integers; renumbering would
  /// change what existing serialized attributeType values mean. The buff methods handle the Buff
  /// members, and the current methods handle hpCurrent, abilityCurrent and stun.
  /// </summary>
  public enum typeAttribute
  {
    hpMaxBuff = 0,
    hpCurrent = 1,
    damageBuff = 2,
    movementBuff = 3,
    armorBuff = 4,
    attackRangeBuff = 5,
    abilityRegenerationBuff = 6,
    abilityCurrent = 7,
    stun = 8,
  }

  /// <summary>
  /// Hero affects only the caster; AllyTeam and EnemyTeam pick a team list by the caster's layer.
  /// </summary>
  public enum typeTarget
  {
    Hero,
    AllyTeam,
    EnemyTeam,
  }
}
