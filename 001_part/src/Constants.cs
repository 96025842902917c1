/*
 * Gathers game-wide settings as class members read through the type name: const prices, starting
 * amounts, stat bounds, caps, and product, leaderboard and achievement ids, plus static fields
 * such as the active version, language, scene names, store price text and item lists. Const values
 * are inlined into each compiled caller and need a rebuild to change, while the static fields are
 * shared mutable state.
 */
using UnityEngine;

public class Constants
{
    /// <summary>
    /// VERSION_BR, NO_IAP, MULTILANGUAGE_ON and CHEATS_ON are const bools, so an if on any of them
    /// is settled at compile time and its other branch is unreachable.
    /// </summary>
    public const bool VERSION_BR = false;
    public const int HERO_PRICE_CRYSTAL = 150;
    public const bool NO_IAP = true;
    public const bool MULTILANGUAGE_ON = false;
    /// <summary>
    /// No product id below contains this prefix; IAP_BR_PREFIX + IAP_NO_ADS, for example, yields
    /// "br_lh_no_ads".
    /// </summary>
    public const string IAP_BR_PREFIX = "br_";
    public const string IAP_NO_ADS = "lh_no_ads";
    /// <summary>
    /// Holds the same string as IN_GAME_STORE_IAP_PACKAGE_CRYSTAL, but the two are separate
    /// literals, so changing the product id means editing both.
    /// </summary>
    public const string IAP_FIRST_PACKAGE = "lh_cristal_pack01";
    public const string IAP_UNLOCK_HEROES = "lh_unlock_heroes";
    /// <summary>
    /// Same string as ACHIEVEMENT_UNLOCK_PILLBUG, so a lookup keyed by the raw string cannot tell
    /// the purchase id from the achievement id.
    /// </summary>
    public const string IAP_UNLOCK_HERO_PILLBUG = "lh_unlock_pillbug";
    public const string IAP_ITEMPACK_ATTACKER = "lh_pack_attacker";
    public const string IAP_ITEMPACK_HEALER = "lh_pack_healer";
    public const string IAP_ITEMPACK_REGALIA = "lh_pack_leader_regalia";
    public const int IAP_BONUS_CRYSTAL_ALL_HEROES = 300;
    public const int IAP_BONUS_CRYSTAL_SINGLE_HERO = 100;
    public const int IAP_FREE_RANGE_PRICE = 30;

    public const bool CHEATS_ON = false;
    public static string LEVEL_MENU = "MainMenu_02";
    public static string LEVEL_INITIAL_SCENE = "initialScene";
    public const int INITIAL_GOLD = 300;
    public const int INITIAL_CRYSTAL = 50;
    public const int HEIGHT_HVGA = 400;
    public const int HEIGHT_WVGA = 500;
    public const int HEIGHT_DOUBLE_HVGA = 700;
    public const int HEIGHT_XGA = 750;
    /// <summary>
    /// Float reference size of 960 by 640, ratio 1.5; dividing by 640.0f keeps a fractional scale,
    /// e.g. 480 / 640.0f = 0.75 rather than the integer result 0.
    /// </summary>
    public const float INTERFACE_RESOLUTION_HEIGHT = 640.0f;
    public const float INTERFACE_RESOLUTION_WIDTH = 960.0f;
    /// <summary>
    /// Pairs by suffix with the MIN_ values below, giving ranges HP 80 to 510, movement 75 to 160,
    /// damage 7 to 52, armor 0 to 22 and range 2.5 to 15; each minimum is below its maximum.
    /// </summary>
    public const float MAX_HP = 510.0f;
    public const float MAX_MOVEMENT = 160.0f;
    public const float MAX_DAMAGE = 52.0f;
    public const float MAX_ARMOR = 22.0f;
    public const float MAX_RANGE = 15.0f;
    public const float MIN_HP = 80.0f;
    public const float MIN_MOVEMENT = 75.0f;
    public const float MIN_DAMAGE = 7.0f;
    public const float MIN_ARMOR = 0.0f;
    public const float MIN_RANGE = 2.5f;
    public const int MAX_LEVEL = 5;
    public const int MAX_SKILL_LEVEL = 8;
    public const int MAX_SKILL_ULTIMATE_LEVEL = 6;
    public const int MAX_ITEM_AMOUNT = 5;
    /// <summary>
    /// Only FREEMIUM, PREMIUM and DEMO get distinct values, 0, 1 and 2; FREE, FULL, GOLD, BASIC and
    /// NO_PREMIUM equal DEMO, PREMIUM_DOWNLOADED and LITE equal PREMIUM, and GO equals FREEMIUM. So
    /// VERSION == VERSIONS.FULL is true when VERSION is DEMO, and two aliases cannot both be case
    /// labels in one switch.
    /// </summary>
    public enum VERSIONS { FREEMIUM, PREMIUM, DEMO, FREE = DEMO, FULL = DEMO, GOLD = DEMO, BASIC = DEMO, NO_PREMIUM = DEMO, PREMIUM_DOWNLOADED = PREMIUM, LITE = PREMIUM, GO = FREEMIUM };
    /// <summary>
    /// Static and reassignable at runtime, unlike the const flags; starts as DEMO.
    /// </summary>
    public static VERSIONS VERSION = VERSIONS.DEMO;
    /// <summary>
    /// REGULAR is 0 and MOVEND is 1; GAMEKEEPER equals REGULAR, and INAPPPURCHASE and V1_2 equal
    /// MOVEND.
    /// </summary>
    public enum IAP_VERSIONS { REGULAR, MOVEND, GAMEKEEPER = REGULAR, INAPPPURCHASE = MOVEND, V1_2 = MOVEND };
    public static IAP_VERSIONS IAP_VERSION = IAP_VERSIONS.REGULAR;
    public const string IN_GAME_STORE_IAP_PACKAGE_CRYSTAL = "lh_cristal_pack01";
    public const string IN_GAME_STORE_IAP_PACKAGE_GOLD = "lh_gold_pack01";
    public const string IN_GAME_STORE_IAP_PACKAGE_GOLD_MOVEND = "1040163";
    /// <summary>
    /// These price fields start as 0.00f or empty strings and are static, so runtime writes are
    /// seen by every reader.
    /// </summary>
    public static float crystalCurrency = 0.00f;
    /// <summary>
    /// Both item-pack arrays have three slots, indexes 0 to 2, and their elements can be
    /// overwritten at runtime.
    /// </summary>
    public static string[] itemPackCrystalCurrency = { string.Empty, string.Empty, string.Empty };
    public static string[] itemPackDiscountString = { string.Empty, string.Empty, string.Empty };
    public static string unlockHeroesPriceText = string.Empty;
    public static string unlockSingleHero = string.Empty;
    /// <summary>
    /// Both reward lists hold 10 names, indexes 0 to 9, and match except at index 2 (Focus vs
    /// Wrath), 4 (Fine Armor vs Symbol of Caution) and 5 (Superior Armor vs Superior Weapon).
    /// </summary>
    public static string[] WIN_RANDOM_ITEMS = { "Teleport Engine", "Towngate", "Symbol of Focus", "Symbol of Life", "Fine Armor", "Superior Armor", "Healing Potion", "Corrosive Potion", "Orb of Tremor", "Dwarven Bomb" };
    public static string[] LOSE_RANDOM_ITEMS = { "Teleport Engine", "Towngate", "Symbol of Wrath", "Symbol of Life", "Symbol of Caution", "Superior Weapon", "Healing Potion", "Corrosive Potion", "Orb of Tremor", "Dwarven Bomb" };
    /// <summary>
    /// Seven entries written in a different form from the reward lists, with a leading number and
    /// no spaces, so no reward name equals any entry here.
    /// </summary>
    public static string[] IN_GAME_STORE_ITEMS = { "05HealingPotion", "16Towngate", "35EarthquakeLevel1", "33AcidLevel1", "37ConcussionBomb1", "11SuperiorBoots", "14FocusPotion" };

    public const int ADCOLONY_POINTS = 1;
    public const string PLAYHAVEN_MORE_GAMES = "more_games";
    public const string PLAYHAVEN_MAIN_MENU = "main_menu";
    public const string PLAYHAVEN_END_GAME_WIN = "level_complete";
    public const string PLAYHAVEN_END_GAME_LOSE = "level_failed";

    /// <summary>
    /// ENGLISH is 0, PTBR 1 and RUSSIAN 2; LANGUAGE starts at ENGLISH and can change at runtime
    /// regardless of the const MULTILANGUAGE_ON.
    /// </summary>
    public enum LANGUAGES { ENGLISH, PTBR, RUSSIAN };
    public static LANGUAGES LANGUAGE = LANGUAGES.ENGLISH;

    /// <summary>
    /// Development and live pairs, each with a _BR counterpart, make four ID and key pairs in all;
    /// this class has no logic that selects one.
    /// </summary>
    public const string ETCETERA_DEV_ID = "YOUR_ETCETERA_DEV_ID";
    public const string ETCETERA_DEV_SECRET_KEY = "YOUR_ETCETERA_DEV_SECRET_KEY";
    public const string ETCETERA_DEV_ID_BR = "YOUR_ETCETERA_DEV_ID_BR";
    public const string ETCETERA_DEV_SECRET_KEY_BR = "YOUR_ETCETERA_DEV_SECRET_KEY_BR";

    public const string ETCETERA_LIVE_ID = "YOUR_ETCETERA_LIVE_ID";
    public const string ETCETERA_LIVE_SECRET_KEY = "YOUR_ETCETERA_LIVE_SECRET_KEY";
    public const string ETCETERA_LIVE_ID_BR = "YOUR_ETCETERA_LIVE_ID_BR";
    public const string ETCETERA_LIVE_SECRET_KEY_BR = "YOUR_ETCETERA_LIVE_SECRET_KEY_BR";

    public const string ETCETERA_ITUNES_URL = "https://userpub.itunes.apple.com/WebObjects/MZUserPublishing.woa/wa/addUserReview?id=YOUR_ITUNES_APP_ID&type=Purple+Software";
    public const string ETCETERA_ITUNES_URL_BR = "https://userpub.itunes.apple.com/WebObjects/MZUserPublishing.woa/wa/addUserReview?id=YOUR_ITUNES_APP_ID_BR&type=Purple+Software";
    public const string ETCETERA_ANDROID_MARKET = "YOUR_ANDROID_PACKAGE_NAME";

    public const string LEADERBOARD_HEROES_KILLED = "lh_heroes_killed";
    public const string LEADERBOARD_MINIONS_KILLED = "lh_minions_killed";
    public const string LEADERBOARD_TOWERS_DESTROYED = "lh_towers_destroyed";
    public const string LEADERBOARD_VICTORIES = "lh_total_victories";
    public const string LEADERBOARD_VICTORIES_IN_A_ROW = "lh_victories_inarow";
    public const string LEADERBOARD_DOMINANCE = "lh_dominance_matches";
    public const string LEADERBOARD_INVENCIBILITY = "lh_invincibility_matches";

    public const string ACHIEVEMENT_BLITZKRIEG = "lh_blitzkrieg";
    public const string ACHIEVEMENT_TUTORIAL = "lh_tutorial_completed";
    public const string ACHIEVEMENT_BOSSMAP_1 = "lh_bossmap_completed_1";
    public const string ACHIEVEMENT_BOSSMAP_2 = "lh_bossmap_completed_2";
    public const string ACHIEVEMENT_BOSSMAP_3 = "lh_bossmap_completed_3";
    public const string ACHIEVEMENT_BOSSMAP_4 = "lh_bossmap_completed_4";
    public const string ACHIEVEMENT_BOSSMAP_5 = "lh_bossmap_completed_5";
    public const string ACHIEVEMENT_BOSSMAP_6 = "lh_bossmap_completed_6";
    public const string ACHIEVEMENT_BOSSMAP_7 = "lh_bossmap_completed_7";
    public const string ACHIEVEMENT_BOSSMAP_8 = "lh_bossmap_completed_8";
    public const string ACHIEVEMENT_BOSSMAP_ALL_1 = "lh_bossmap_all_objectives_1";
    public const string ACHIEVEMENT_BOSSMAP_ALL_2 = "lh_bossmap_all_objectives_2";
    public const string ACHIEVEMENT_BOSSMAP_ALL_3 = "lh_bossmap_all_objectives_3";
    public const string ACHIEVEMENT_BOSSMAP_ALL_4 = "lh_bossmap_all_objectives_4";
    public const string ACHIEVEMENT_BOSSMAP_ALL_5 = "lh_bossmap_all_objectives_5";
    public const string ACHIEVEMENT_BOSSMAP_ALL_6 = "lh_bossmap_all_objectives_6";
    public const string ACHIEVEMENT_BOSSMAP_ALL_7 = "lh_bossmap_all_objectives_7";
    public const string ACHIEVEMENT_BOSSMAP_ALL_8 = "lh_bossmap_all_objectives_8";
    public const string ACHIEVEMENT_MINIONS_1 = "lh_minions_1";
    public const string ACHIEVEMENT_MINIONS_2 = "lh_minions_2";
    public const string ACHIEVEMENT_MINIONS_3 = "lh_minions_3";
    public const string ACHIEVEMENT_MINIONS_4 = "lh_minions_4";
    public const string ACHIEVEMENT_HEROES_1 = "lh_heroes_1";
    public const string ACHIEVEMENT_HEROES_2 = "lh_heroes_2";
    public const string ACHIEVEMENT_HEROES_3 = "lh_heroes_3";
    public const string ACHIEVEMENT_HEROES_4 = "lh_heroes_4";
    public const string ACHIEVEMENT_TOWERS_1 = "lh_towers_1";
    public const string ACHIEVEMENT_TOWERS_2 = "lh_towers_2";
    public const string ACHIEVEMENT_TOWERS_3 = "lh_towers_3";
    public const string ACHIEVEMENT_TOWERS_4 = "lh_towers_4";
    /// <summary>
    /// Thresholds ascend in each category: minions 20, 300, 2000, 10000; heroes 1, 8, 42, 300;
    /// towers 3, 20, 100, 500. They match ids only by name suffix; 350 minions reaches tiers 1 and
    /// 2 but not 3.
    /// </summary>
    public const int ACHIEVEMENT_MINIONS_1_QUANTITY = 20;
    public const int ACHIEVEMENT_MINIONS_2_QUANTITY = 300;
    public const int ACHIEVEMENT_MINIONS_3_QUANTITY = 2000;
    public const int ACHIEVEMENT_MINIONS_4_QUANTITY = 10000;
    public const int ACHIEVEMENT_HEROES_1_QUANTITY = 1;
    public const int ACHIEVEMENT_HEROES_2_QUANTITY = 8;
    public const int ACHIEVEMENT_HEROES_3_QUANTITY = 42;
    public const int ACHIEVEMENT_HEROES_4_QUANTITY = 300;
    public const int ACHIEVEMENT_TOWERS_1_QUANTITY = 3;
    public const int ACHIEVEMENT_TOWERS_2_QUANTITY = 20;
    public const int ACHIEVEMENT_TOWERS_3_QUANTITY = 100;
    public const int ACHIEVEMENT_TOWERS_4_QUANTITY = 500;
    public const string ACHIEVEMENT_GOLD_1 = "lh_gold_1";
    public const string ACHIEVEMENT_GOLD_2 = "lh_gold_2";
    public const int ACHIEVEMENT_GOLD_1_QUANTITY = 1;
    public const int ACHIEVEMENT_GOLD_2_QUANTITY = 25000;
    public const string ACHIEVEMENT_INVINCIBILITY = "lh_invincibility";
    public const string ACHIEVEMENT_DOMINANCE = "lh_dominance";
    public const string ACHIEVEMENT_UNLOCK_SUNBIRD = "lh_unlock_sunbird";
    public const string ACHIEVEMENT_UNLOCK_REDSTORM = "lh_unlock_redstorm";
    public const string ACHIEVEMENT_UNLOCK_PILLBUG = "lh_unlock_pillbug";
    public const string ACHIEVEMENT_UNLOCK_GHOSTEMPEROR = "lh_unlock_ghostemperor";
    public const string ACHIEVEMENT_UNLOCK_SHADECOUNTESS = "lh_unlock_shadecountess";

    public const string TAPJOY_INTERNACIONAL_ID = "YOUR_TAPJOY_INTERNATIONAL_ID";
    public const string TAPJOY_INTERNACIONAL_SECRETKEY = "YOUR_TAPJOY_INTERNATIONAL_SECRET_KEY";
    public const string TAPJOY_BRAZILIAN_ID = "YOUR_TAPJOY_BRAZILIAN_ID";
    public const string TAPJOY_BRAZILIAN_SECRETKEY = "YOUR_TAPJOY_BRAZILIAN_SECRET_KEY";
    public const string TAPJOY_ANDROID_ID = "YOUR_TAPJOY_ANDROID_ID";
    public const string TAPJOY_ANDROID_SECRET_KEY = "YOUR_TAPJOY_ANDROID_SECRET_KEY";

    public const string TWITTER_CONSUMER_KEY = "YOUR_TWITTER_CONSUMER_KEY";
    public const string TWITTER_CONSUMER_SECRET = "YOUR_TWITTER_CONSUMER_SECRET";
    public const string TWITTER_APP_ID = "YOUR_TWITTER_APP_ID";

    public const string URL_FULL_VERSION = "http://www.fullversion.example";
}
