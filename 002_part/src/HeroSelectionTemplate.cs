/*
 * Drives one hero card in the selection list. SetTemplate copies the given prefab stats into a new
 * HeroStats component on the card. It layers saved progress from Profile on top (unlock flag,
 * level, experience, skill levels), fills texts and bars, and computes the level-up price. It must
 * run before GetStats, SetPlayable or LevelUpCharacter, which use the fields it sets. Card parts
 * are hidden by pushing them back along z to -2000 or -3000 and shown again by bringing them near.
 * The static allHeroes list gathers the stats of every card set up, coming-soon heroes excepted.
 */
using UnityEngine;

using System.Collections.Generic;

public class HeroSelectionTemplate : MonoBehaviour
{
	public UIProgressBar movementBar;
	public UIProgressBar armorBar;
	public UIProgressBar hpBar;
	public UIProgressBar damageBar;
	public UIProgressBar rangeBar;
	
	private SetUpMatch setupMatch;
	
	public SpriteText heroName;
	public SpriteText heroLevel;
	
	public SpriteText heroHP;
	public SpriteText heroMovement;
	public SpriteText heroDamage;
	public SpriteText heroArmor;
	public SpriteText heroRange;
	
	public SimpleSprite heroIcon;
	
	public GUIButtonState buttonState;
	
	public Transform gold;
	public Transform crystal;
	public SpriteText price;
	
	public Transform levelUpHeroButton;
	private UIButton levelUpHeroBtn;
	public SpriteText levelUpPrice;
	public SpriteText levelUpText;
	
	public UIButton locked;
	
	public Transform featured;
	public SpriteText featuredText;
	
	/// <summary>
	/// Shared by all cards: any card's OnDestroy clears and nulls it, and the next Awake creates a
	/// fresh list.
	/// </summary>
	public static List<HeroStats> allHeroes = new List<HeroStats>(); // all heroes for multiplayer
	
	public SkillTemplate[] skillsDesc = new SkillTemplate[4]; // local skills 
	
	private HeroStats myHeroStats;
	
	private Transform lockedTransform;
	
	private Analytics analytics;
	
	public HeroStats GetStats ()
	{
		return myHeroStats;
	}
	
	void Awake()
	{
		if(allHeroes == null)
			allHeroes = new List<HeroStats>();
		
		if(GameObject.Find("Analytics") != null)
		{
			analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
		}
	}
	
	#region METHODS
	
	public void SetTemplate (HeroStats heroStats, int index, bool isFeatured)
	{
		levelUpText.Text = Strings.MENU_LEVELUP;
		
		// A separate component per card, so leveling changes this copy and not the stats passed
		// in.
		myHeroStats = gameObject.AddComponent<HeroStats>();
		
		// set specific hero stats
		myHeroStats.sName = heroStats.sName;
		myHeroStats.levelCurrent = heroStats.levelCurrent;
		myHeroStats.hpCurrent = heroStats.hpCurrent;
		myHeroStats.hpMax = heroStats.hpMax;
		myHeroStats.hpMaxIncreasePerLevel = heroStats.hpMaxIncreasePerLevel;
		myHeroStats.xpCurrent = Profile.instance.RestoreInt(myHeroStats.sName + SaveKey.HERO_CURRENT_EXPERIENCE);
		
		// The hero's own exponent, e.g. 1.6 at level 2: 2^1.6 ≈ 3.03, ×10 = 30.3, rounded to 30,
		// ×10 = 300.
		float Xp = Mathf.Pow (myHeroStats.levelCurrent, heroStats.xpPowerPerLevel) * 100/10;
		myHeroStats.xpNextLevel = System.Convert.ToInt32(Xp) * 10;
		
		myHeroStats.xpPowerPerLevel = heroStats.xpPowerPerLevel;
		myHeroStats.damage = heroStats.damage;
		myHeroStats.damageIncreasePerLevel = heroStats.damageIncreasePerLevel;
		myHeroStats.movement = heroStats.movement;
		myHeroStats.movementIncreasePerLevel = heroStats.movementIncreasePerLevel;
        // Range is tripled on the copy, so 2 becomes 6; per-level gains from IncreaseStats are
        // added to the tripled value unscaled.
        myHeroStats.attackRange = heroStats.attackRange * 3;
		myHeroStats.attackIncreasePerLevel = heroStats.attackIncreasePerLevel;
		myHeroStats.armor = heroStats.armor;
		myHeroStats.armorIncreasePerLevel = heroStats.armorIncreasePerLevel;
		
		myHeroStats.gold = heroStats.gold;
		myHeroStats.premiumGold = heroStats.premiumGold;
		myHeroStats.crystals = heroStats.crystals;
		myHeroStats.picture = heroStats.picture;
		myHeroStats.playable = heroStats.playable;
		myHeroStats.card = heroStats.card;
		myHeroStats.iconBig = heroStats.iconBig;
		myHeroStats.iconSmall = heroStats.iconSmall;
		myHeroStats.AutoID = index;
		myHeroStats.skillPicture = heroStats.skillPicture;
		myHeroStats.comingSoon = heroStats.comingSoon;
		myHeroStats.locked = heroStats.locked;
		
		//get hero's skill description
		for(int i = 0; i < Strings.SKILLS_DESCRIPTIONS.Length; i++)
		{
			// Takes the first entry whose Hero equals the name; with no match skillsHero is left
			// unset, and the skill loop below still reads from it.
			if(myHeroStats.sName == Strings.SKILLS_DESCRIPTIONS[i].Hero)
			{
				myHeroStats.skillsHero = Strings.SKILLS_DESCRIPTIONS[i];
				break;
			}
		}
		
		if(!myHeroStats.playable)
		{
			// Only heroes not playable in the prefab consult the saved unlock flag, and only an
			// unlock found there reports the achievement.
			myHeroStats.playable = (Profile.instance.RestoreInt(myHeroStats.sName + SaveKey.HERO_UNLOCKED) == 1) ? true : false;
			
			if(myHeroStats.playable)
			{
				CheckAchievement();
			}
		}
		
		// calculate increase level up stats
		int loadCurrentLevel = Profile.instance.RestoreInt(myHeroStats.sName + SaveKey.HERO_CURRENT_LEVEL);
		
		// Replays IncreaseStats once per saved level above the prefab's, so stats, xpNextLevel and
		// skill points match the save: prefab level 1 with saved level 4 gives three calls.
		if(loadCurrentLevel > myHeroStats.levelCurrent)
		{
			for(int i=0, levelsGained = loadCurrentLevel - myHeroStats.levelCurrent; i < levelsGained; i++)
			{
				myHeroStats.IncreaseStats();
			}	
		}
		
		// Requires a SetUpMatchManager object carrying SetUpMatch in the scene; LevelUpCharacter
		// depends on it.
		setupMatch = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();
		
		// set GUI
		gameObject.SetActiveRecursively(true);
		
		heroIcon.renderer.material.SetTexture ("_MainTex", myHeroStats.picture);
		heroName.Text = myHeroStats.sName;
		heroHP.Text = myHeroStats.hpMax.ToString();
		heroMovement.Text = ((int)myHeroStats.movement).ToString();
		heroDamage.Text = ((int)myHeroStats.damage).ToString();
		heroArmor.Text = ((int)myHeroStats.armor).ToString();
		heroRange.Text = ((int)myHeroStats.attackRange).ToString();
		
		// Each bar maps its stat linearly between the Constants minimum and maximum, giving 0 at
		// the minimum and 1 at the maximum; armor is measured from 0.
		movementBar.Value = (myHeroStats.movement - Constants.MIN_MOVEMENT) / (Constants.MAX_MOVEMENT - Constants.MIN_MOVEMENT);
		armorBar.Value = myHeroStats.armor / Constants.MAX_ARMOR;
		damageBar.Value = (myHeroStats.damage - Constants.MIN_DAMAGE) / (Constants.MAX_DAMAGE - Constants.MIN_DAMAGE);
		rangeBar.Value = (myHeroStats.attackRange - Constants.MIN_RANGE) / (Constants.MAX_RANGE - Constants.MIN_RANGE);
		hpBar.Value = (myHeroStats.hpMax - Constants.MIN_HP) / (Constants.MAX_HP - Constants.MIN_HP);
		
		price.Text = string.Empty;
		
		// Price is xpNextLevel / 100, divided by (level / 5 + 1) × 0.8, rounded, times 5. At level
		// 2 with xpNextLevel 300: 3 / 1.12 ≈ 2.68, rounds to 3, price 15 crystals.
		myHeroStats.crystalLevelUp = (int)System.Math.Round((myHeroStats.xpNextLevel / 100.0f / ((myHeroStats.levelCurrent / 5.0f + 1) * 0.8f)),0) * 5;
		
		heroLevel.Text = "";
		
		if(!isFeatured)
			featured.localPosition = new Vector3 (featured.localPosition.x, featured.localPosition.y, -3000);
		else
			featuredText.Text = Strings.MENU_FEATURED;
		
		lockedTransform = locked.gameObject.transform;
		
		// SetPlayable runs before the check below, so the level-up button it shows is hidden again
		// for premium versions, locked heroes or level 5 and up.
		if(myHeroStats.playable)
		{
			SetPlayable();
		}
		
		if(Constants.VERSION == Constants.VERSIONS.PREMIUM || Constants.VERSION == Constants.VERSIONS.PREMIUM_DOWNLOADED || !myHeroStats.playable || myHeroStats.levelCurrent >= 5)
		{
			levelUpHeroButton.localPosition = new Vector3(levelUpHeroButton.localPosition.x, levelUpHeroButton.localPosition.y, -3000);
			levelUpPrice.Text = string.Empty;
			levelUpText.Text = string.Empty;
		}
		
		if(myHeroStats.comingSoon)
		{
			crystal.localPosition = new Vector3(crystal.localPosition.x, crystal.localPosition.y, -2000);
			gold.localPosition = new Vector3(gold.localPosition.x, gold.localPosition.y, -2000);
			price.Text = "";
		}
		
		// isGold is set in the free version only when the hero has a gold price, and always in
		// premium; downloaded premium leaves it untouched.
		if(Constants.VERSION == Constants.VERSIONS.FREE)
		{
			if(myHeroStats.gold > 0)
				buttonState.isGold = true;
		}
		else if(Constants.VERSION == Constants.VERSIONS.PREMIUM)
		{
			buttonState.isGold = true;
		}
		
		levelUpHeroBtn = levelUpHeroButton.GetComponent<UIButton>();
		// The button calls LevelUpCharacter by name on this script, so renaming that method breaks
		// it.
		levelUpHeroBtn.methodToInvoke = "LevelUpCharacter";
		levelUpHeroBtn.scriptWithMethodToInvoke = this;
		
		if(!myHeroStats.comingSoon)
		{
			// get skills
			for(int i = 0; i < skillsDesc.Length; i++)
			{
				skillsDesc[i] = new SkillTemplate();
				skillsDesc[i].sLevel = Profile.instance.RestoreInt(myHeroStats.sName + SaveKey.HERO_SKILL_LEVEL_PREFIX + i);
				skillsDesc[i].sName = myHeroStats.skillsHero.SkillsDescriptions[i].SkillName;
				
				// Descriptions are indexed by level minus one, with level 0 sharing index 0: level
				// 3 reads entry 2.
				int tempLevel = skillsDesc[i].sLevel;
				
				if(tempLevel > 0)
					tempLevel--;
				
				skillsDesc[i].sDescription = myHeroStats.skillsHero.SkillsDescriptions[i].SkillDescription[tempLevel];
				skillsDesc[i].sPicture = myHeroStats.skillPicture[i];
			}
			
			// Coming-soon heroes never enter allHeroes.
			allHeroes.Add(myHeroStats);
		}
		
		myHeroStats.card = this;
	}
	
	/// <summary>
	/// Needs lockedTransform, which SetTemplate assigns; brings the level-up button forward to z -2
	/// while below MAX_LEVEL.
	/// </summary>
	public void SetPlayable()
	{
		myHeroStats.playable = true;
		
		lockedTransform.localPosition = new Vector3 (lockedTransform.localPosition.x, lockedTransform.localPosition.y, -3000);
		crystal.localPosition = new Vector3(crystal.localPosition.x, crystal.localPosition.y, -2000);
		gold.localPosition = new Vector3(gold.localPosition.x, gold.localPosition.y, -2000);
		price.Text = string.Empty;
		levelUpPrice.Text = myHeroStats.crystalLevelUp.ToString();
		heroLevel.Text = Strings.HUD_LV + myHeroStats.levelCurrent;
		featured.localPosition = new Vector3(featured.localPosition.x, featured.localPosition.y, -3000);
		
		if(myHeroStats.levelCurrent < Constants.MAX_LEVEL)
		{
			levelUpHeroButton.localPosition = new Vector3(levelUpHeroButton.localPosition.x, levelUpHeroButton.localPosition.y, -2);
			levelUpPrice.Text = myHeroStats.crystalLevelUp.ToString();
			levelUpText.Text = Strings.MENU_LEVELUP;
		}
	}
	
	private void LevelUpCharacter()
	{
		// At MAX_LEVEL nothing happens, not even the click sound.
		if(myHeroStats.levelCurrent >= Constants.MAX_LEVEL)
			return;
		
		setupMatch.PlayClickSound();
		
		// Spends only when the saved crystals cover the price; otherwise the shortage popup shows
		// and nothing changes.
		if(Profile.instance.RestoreInt(SaveKey.CRYSTALS) >= myHeroStats.crystalLevelUp)
		{	
			if(analytics != null)
			{
				analytics.ClearData();
				analytics.AddData(SaveKey.FLURRY_HERO_UPGRADE, heroName.Text);
				analytics.SendData(SaveKey.FLURRY_PURCHASE);
			}
			
			// Stats rise and the new level is saved before texts, bars and the crystal deduction.
			myHeroStats.IncreaseStats();
			
			Profile.instance.Save(myHeroStats.sName + SaveKey.HERO_CURRENT_LEVEL, myHeroStats.levelCurrent);
			
			heroLevel.Text = Strings.HUD_LV + myHeroStats.levelCurrent;
			heroHP.Text = myHeroStats.hpMax.ToString();
			heroMovement.Text = ((int)myHeroStats.movement).ToString();
			heroDamage.Text = ((int)myHeroStats.damage).ToString();
			heroArmor.Text = ((int)myHeroStats.armor).ToString();
			heroRange.Text = ((int)myHeroStats.attackRange).ToString();
			
			movementBar.Value = (myHeroStats.movement - Constants.MIN_MOVEMENT) / (Constants.MAX_MOVEMENT - Constants.MIN_MOVEMENT);
			armorBar.Value = myHeroStats.armor / Constants.MAX_ARMOR;
			damageBar.Value = (myHeroStats.damage - Constants.MIN_DAMAGE) / (Constants.MAX_DAMAGE - Constants.MIN_DAMAGE);
			rangeBar.Value = (myHeroStats.attackRange - Constants.MIN_RANGE) / (Constants.MAX_RANGE - Constants.MIN_RANGE);
			hpBar.Value = (myHeroStats.hpMax - Constants.MIN_HP) / (Constants.MAX_HP - Constants.MIN_HP);
			
			Profile.instance.Save(SaveKey.CRYSTALS, -myHeroStats.crystalLevelUp, false);
			
			// The account level follows the highest hero level reached, and quick match is
			// rechecked when it rises.
			if(myHeroStats.levelCurrent > setupMatch.accountLevel)
			{
				setupMatch.accountLevel = myHeroStats.levelCurrent;
				setupMatch.CheckEnableQuickMatch();
			}
			
			setupMatch.UpdateGold();
			
			// The next price uses the new level and the xpNextLevel IncreaseStats just set;
			// reaching MAX_LEVEL hides the button instead.
			myHeroStats.crystalLevelUp = (int)System.Math.Round((myHeroStats.xpNextLevel / 100.0f / ((myHeroStats.levelCurrent / 5.0f + 1) * 0.8f)),0) * 5;
			
			levelUpPrice.Text = myHeroStats.crystalLevelUp.ToString();	
			
			if(myHeroStats.levelCurrent >= Constants.MAX_LEVEL)
			{
				levelUpHeroButton.localPosition = new Vector3(levelUpHeroButton.localPosition.x, levelUpHeroButton.localPosition.y, -3000);
				levelUpPrice.Text = string.Empty;
				levelUpText.Text = string.Empty;
			}
			
			Profile.instance.Save(SaveKey.HERO_LEVELUP_PURCHASED, 1, false);
			
			setupMatch.UpdatePlayerSlots();
		}
		else
		{
			setupMatch.NotEnoughCrystalsPopUp();
		}
	}
	
	private void CheckAchievement()
	{
		if(myHeroStats == null)
			return;
		
		// Only these five names report an unlock achievement; any other name does nothing.
		switch(myHeroStats.sName)
		{
			case "Sunbird":
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_unlock_sunbird", SaveKey.ACHIEVEMENT_UNLOCK_SUNBIRD, 1, 1, Strings.ACHIEVEMENT_UNLOCK_SUNBIRD, false));
				break;
			case "Red Storm":
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_unlock_redstorm", SaveKey.ACHIEVEMENT_UNLOCK_REDSTORM, 1, 1, Strings.ACHIEVEMENT_UNLOCK_REDSTORM, false));
				break;
			case "Pill Bug":
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_unlock_pillbug", SaveKey.ACHIEVEMENT_UNLOCK_PILLBUG, 1, 1, Strings.ACHIEVEMENT_UNLOCK_PILLBUG, false));
				break;
			case "Ghost Emperor":
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_unlock_ghostemperor", SaveKey.ACHIEVEMENT_UNLOCK_GHOSTEMPEROR, 1, 1, Strings.ACHIEVEMENT_UNLOCK_GHOSTEMPEROR, false));
				break;
			case "Shade Countess":
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_unlock_shadecountess", SaveKey.ACHIEVEMENT_UNLOCK_SHADECOUNTESS, 1, 1, Strings.ACHIEVEMENT_UNLOCK_SHADECOUNTESS, false));
				break;
		}
	}
	
	#endregion
	
	/// <summary>
	/// Destroying any one card empties and nulls the list for every card.
	/// </summary>
	void OnDestroy()
	{
		if(allHeroes != null)
		{
			allHeroes.Clear();
			allHeroes.TrimExcess();
			allHeroes = null;
		}
	}
}
