/*
 * Holds one hero's stats, prices, art and unlock flags; IncreaseStats raises the hero one level,
 * adding each per-level gain and recomputing the experience needed next.
 */
using UnityEngine;


public class HeroStats : MonoBehaviour
{
	public string sName;
	
	public int hpMax;
	public int hpMaxIncreasePerLevel;
	public int hpCurrent;
	
	public float xpCurrent;
	public float xpNextLevel;
	public float xpPowerPerLevel = 1.6f;
	
	public float abilityRegeneration;
	public float abilityRegenerationIncreasePerLevel;
	
	public float damage;
	public float damageIncreasePerLevel;
	
	public float movement;
	public float movementIncreasePerLevel;
	
	public float armor;
	public float armorIncreasePerLevel;
	
	public float attackRange;
	
	public float viewRange;
	public float chaseRange;
	
	public float attackIncreasePerLevel;
	
	public int levelCurrent = 0;
	
	public bool playable = false;
	
	public int crystals;
	public int gold;
	public int premiumGold;
	public int crystalLevelUp;
	
	public int skillPoints = 0;
	
	public Texture2D picture;
	public Texture2D iconSmall;
	public Texture2D iconBig;
	
	public bool alreadySelected;
	public HeroSelectionTemplate card;
	
	public int AutoID;
	
	public Texture2D[] skillPicture = new Texture2D[4];
	public Texture2D[] sepiaSkillPicture = new Texture2D[4];
	
	public SkillsHero skillsHero;
	
	public bool comingSoon = false;
	
	public bool locked = false;
	
	#region METHODS
	
	// increase hero stats 
	public void IncreaseStats()
	{
		// At MAX_LEVEL the call returns without changing anything.
		if(levelCurrent >= Constants.MAX_LEVEL)
			return;
		
		levelCurrent++;
		skillPoints++;
				
		hpMax = hpMax + hpMaxIncreasePerLevel;
		abilityRegeneration = abilityRegeneration + abilityRegenerationIncreasePerLevel;
		damage = damage + damageIncreasePerLevel;
		movement = movement + movementIncreasePerLevel;
		armor = armor + armorIncreasePerLevel;
		attackRange = attackRange + attackIncreasePerLevel;
		
		// xpNextLevel is level^xpPowerPerLevel × 10, rounded, × 10: at level 3 with the default
		// 1.6, 3^1.6 ≈ 5.80, 58.0 rounds to 58, giving 580.
		float Xp = Mathf.Pow (levelCurrent, xpPowerPerLevel) * 100/10;
		xpNextLevel = System.Convert.ToInt32(Xp) * 10;
		
		// Current HP rises by the same amount as max HP, keeping the gap between them.
		hpCurrent = hpCurrent + hpMaxIncreasePerLevel;
	}
	
	#endregion
}
