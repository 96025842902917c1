/*
 * Carries one map's settings as parsed from the maps XML by MapInformation, plus its menu links
 * (card, menuList, listIndex, isLocked) set while the list is built. LoadMap copies the match
 * settings into MapInfoLoader's static fields, making this map the one the match reads. The menu
 * links, gold and crystals are not copied.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapsAttributesController : Object
{
    public string hint;
    public int victoryBonus;
    public bool isQuickMatch;
    public string stageName;
    public string unityMap;
    public int matchTime;
	public int id;
    /// <summary>
    /// Each instance starts with its own empty list, which HEROES parsing fills.
    /// </summary>
    public List<HeroConfig> enemyHeroes = new List<HeroConfig>();
    public MapInfoLoader.IluminationKind illumination;
    public MapInfoLoader.PrimaryObjective primaryObjective;
    /// <summary>
    /// A slot with no parsed objective keeps the enum default, INVENCIBILITY (value 0).
    /// </summary>
    public MapInfoLoader.SecondaryObjective secondaryObjective1;
    public MapInfoLoader.SecondaryObjective secondaryObjective2;
    public string enemyHeroNameObjective;
    public int killsHeroQuantityObjective;
    public int killsSpreeQuantityObjective;
    public int dominanceObjective;
    /// <summary>
    /// objective1 and objective2 are the short texts shown on the card; the Big variants are the
    /// long texts.
    /// </summary>
    public string objective1;
    public string objective2;
    public string objective1Big;
    public string objective2Big;
    public string minionMeleeId;
    public string minionRangedId;
    public string enemyMinionMeleeId;
    public string enemyMinionRangedId;
    public int sourceLevel;
    public int towerLevel;
    public int minionLevel;
    public int enemySourceLevel;
    public int enemyTowerLevel;
    public int enemyMinionLevel;
    public int enemyLevelUpTimeSource;
    public int enemyLevelUpTimeTower;
    public int enemyLevelUpTimeMinion;
    public int enemyLevelUpTimeHeroes;
    public int gold;
    public int crystals;
    public bool isUnlockable;
    public bool isLocked;
    public MapSelectionTemplate card;
    public UIScrollList menuList;
    /// <summary>
    /// Set only for maps shown in the list, as the row index at creation time.
    /// </summary>
    public int listIndex;
    /// <summary>
    /// A plain field-by-field copy in one call. Strings left null by parsing, such as a name
    /// missing for the current language, are copied as null.
    /// </summary>
    public void LoadMap()
    {
        MapInfoLoader.hint = this.hint;
        MapInfoLoader.victoryBonus = this.victoryBonus;
        MapInfoLoader.isQuickMatch = this.isQuickMatch;
        MapInfoLoader.stageName = this.stageName;
        MapInfoLoader.unityMap = this.unityMap;
        MapInfoLoader.matchTime = this.matchTime;
        MapInfoLoader.id = this.id;
        MapInfoLoader.illumination = this.illumination;
        MapInfoLoader.primaryObjective = this.primaryObjective;
        MapInfoLoader.secondaryObjectiveOne = this.secondaryObjective1;
        MapInfoLoader.secondaryObjectiveTwo = this.secondaryObjective2;
        MapInfoLoader.enemyHeroNameObjective = this.enemyHeroNameObjective;
        // Assigns the list reference, so MapInfoLoader and this object then share the same list.
        MapInfoLoader.enemyHeroes = this.enemyHeroes;
        MapInfoLoader.killsHeroQuantityObjective = this.killsHeroQuantityObjective;
        MapInfoLoader.killsSpreeQuantityObjective = this.killsSpreeQuantityObjective;
        MapInfoLoader.dominanceObjective = this.dominanceObjective;
        // The short texts become MapInfoLoader's secondaryDescription fields, and the long texts
        // become the secondaryBig ones.
        MapInfoLoader.secondaryDescription1 = this.objective1;
        MapInfoLoader.secondaryDescription2 = this.objective2;
        MapInfoLoader.secondaryBigDescription1 = this.objective1Big;
        MapInfoLoader.secondaryBigDescription2 = this.objective2Big;
        MapInfoLoader.minionMeleeId = this.minionMeleeId;
        MapInfoLoader.minionRangedId = this.minionRangedId;
        MapInfoLoader.enemyMinionMeleeId = this.enemyMinionMeleeId;
        MapInfoLoader.enemyMinionRangedId = this.enemyMinionRangedId;
        MapInfoLoader.sourceLevel = this.sourceLevel;
        MapInfoLoader.towerLevel = this.towerLevel;
        MapInfoLoader.minionLevel = this.minionLevel;
        MapInfoLoader.enemySourceLevel = this.enemySourceLevel;
        MapInfoLoader.enemyTowerLevel = this.enemyTowerLevel;
        MapInfoLoader.enemyMinionLevel = this.enemyMinionLevel;
        MapInfoLoader.enemyLevelUpTimeSource = this.enemyLevelUpTimeSource;
        MapInfoLoader.enemyLevelUpTimeTower = this.enemyLevelUpTimeTower;
        MapInfoLoader.enemyLevelUpTimeMinion = this.enemyLevelUpTimeMinion;
        MapInfoLoader.enemyLevelUpTimeHeroes = this.enemyLevelUpTimeHeroes;
    }
}
