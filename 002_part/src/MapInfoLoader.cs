/*
 * Holds the settings of the match about to be played as static fields, so any scene can read them
 * without a reference. MapsAttributesController.LoadMap overwrites them with one map's values,
 * which MapInformation parsed from the maps XML. Until LoadMap runs, the initializers below are
 * the values in effect.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapInfoLoader : MonoBehaviour
{
    /// <summary>
    /// DESTROY_NEXUS is given the same value as SOURCE (0), so both names match the same maps, and
    /// a switch cannot list both as separate cases.
    /// </summary>
    public enum PrimaryObjective
    {
        SOURCE,
        SURVIVAL,
        TIME_ATTACK,
        TUTORIAL,
        DESTROY_NEXUS = SOURCE
    }

    /// <summary>
    /// ONE_ALIVE shares value 0 with INVENCIBILITY. This is also the value a
    /// MapsAttributesController slot keeps when its XML gives no secondary objective.
    /// </summary>
    public enum SecondaryObjective
    {
        INVENCIBILITY,
        DOMINANCE,
        KEEP_TOWERS,
        ONE_TOWER_NO_DAMAGE,
        ALL_TOWERS_NO_DAMAGE,
        KILL_HERO,
        KILLING_SPREE,
        SOURCE_NO_DAMAGE,
        ONE_ALIVE = INVENCIBILITY
    }

    public enum IluminationKind
    {
        DAY,
        NIGHT
    }

    public static string hint = "Snarf"; // text used in hint label
	public static int victoryBonus = 1;
	public static string enemyHeroNameObjective = "02Paladin";
    
	public static int killsHeroQuantityObjective = 10;
    
	public static int killsSpreeQuantityObjective = 10;

    /// <summary>
    /// Has no initializer, so it reads DAY (value 0) until LoadMap assigns it.
    /// </summary>
    public static IluminationKind illumination;
    
	public static bool isQuickMatch = true;
    public static string stageName = "Map1"; // text used in loading screen
    public static string unityMap = "Map1";
    /// <summary>
    /// LoadMap replaces this reference with the map's own list, so after loading it is the same
    /// list object that the MapsAttributesController holds.
    /// </summary>
    public static List<HeroConfig> enemyHeroes = new List<HeroConfig>();
    public static int matchTime = 1000;
	public static int id = -1;
    public static int dominanceObjective = 10;
    public static string secondaryDescription1 = "QUALQUER COISA";
    public static string secondaryDescription2 = "QUALQUER COISA PARTE 2";
    /// <summary>
    /// Null until LoadMap copies the long texts built by MapInformation.
    /// </summary>
    public static string secondaryBigDescription1;
    public static string secondaryBigDescription2;
    public static string minionMeleeId = "MinionBlue";
    public static string minionRangedId = "MinionBlue";
    public static string enemyMinionMeleeId = "MinionRed";
    public static string enemyMinionRangedId = "MinionRed";
    public static int sourceLevel = 5;
    public static int towerLevel = 5;
    public static int minionLevel = 5;
    public static int enemySourceLevel = 5;
    public static int enemyTowerLevel = 5;
    public static int enemyMinionLevel = 5;
    /// <summary>
    /// These four times default to 0 and are only given values by LoadMap.
    /// </summary>
    public static int enemyLevelUpTimeSource;
    public static int enemyLevelUpTimeTower;
    public static int enemyLevelUpTimeMinion;
    public static int enemyLevelUpTimeHeroes;

    public static Texture2D itemWinIcon1;
    public static Texture2D itemWinIcon2;
    public static string itemWinName1;
    public static string itemWinName2;
  	public static string itemWinDesc1;
  	public static string itemWinDesc2;
  	public static Texture2D itemLoseIcon1;
	public static Texture2D itemLoseIcon2;
    public static string itemLoseName1;
	public static string itemLoseName2;
	public static string itemLoseDesc1;
	public static string itemLoseDesc2;
	public static PrimaryObjective primaryObjective = PrimaryObjective.SOURCE;
    public static SecondaryObjective secondaryObjectiveOne = SecondaryObjective.ALL_TOWERS_NO_DAMAGE;
    public static SecondaryObjective secondaryObjectiveTwo = SecondaryObjective.DOMINANCE;
}
