/*
 * Gathers every SkillEffect on this object and its children into skillEffects once, when Start
 * runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillEffectManager : MonoBehaviour
{
  public List<SkillEffect> skillEffects = new List<SkillEffect>();

  private void Start()
  {
    foreach (SkillEffect skillEffect in this.GetComponentsInChildren<SkillEffect>())
      this.skillEffects.Add(skillEffect);
  }
}
