/*
 * Declares plain holders for text and a global table of text fields. SkillsHero groups a hero
 * label with an array of SkillStrings, and each SkillStrings pairs a skill name with an array of
 * description lines. ItemStrings holds a name, a description and a hint for one item. Strings is a
 * large set of public static fields with no initializers, so every entry, including the arrays
 * SKILLS_DESCRIPTIONS and ITEM_DESCRIPTION, stays null until other code assigns it. Any reader
 * must therefore run after that assignment.
 */
using UnityEngine;

/// <summary>
/// Mutable record for one hero's skill texts. Nothing here checks its contents, so a null or empty
/// hero label or array is stored as given.
/// </summary>
public class SkillsHero {
	public string Hero;
	/// <summary>
	/// Holds one SkillStrings per skill. No length is fixed here, so the array may be empty, null
	/// or any size, and readers must check bounds themselves.
	/// </summary>
	public SkillStrings[] SkillsDescriptions;

	/// <summary>
	/// Assigns the array reference directly and does not copy it. If a caller passes an array and
	/// later replaces its element 0, SkillsDescriptions[0] sees the new entry, because both names
	/// refer to the same array.
	/// </summary>
	public SkillsHero(string hero,SkillStrings[] strings){
		Hero = hero;
		SkillsDescriptions = strings;
	}
}

/// <summary>
/// One skill's display text: a single name plus any number of description lines.
/// </summary>
public class SkillStrings{
	public string SkillName;
	/// <summary>
	/// No rule here defines what each index means or how many lines there are. Code that indexes
	/// into it must agree on that layout and guard against a null or short array.
	/// </summary>
	public string[] SkillDescription;

	/// <summary>
	/// Like SkillsHero, it keeps the caller's array reference, so later in-place edits to that
	/// array show up here too.
	/// </summary>
	public SkillStrings(string skillName,string[] skillDescription){
		SkillName = skillName;
		SkillDescription = skillDescription;
	}
}


/// <summary>
/// Three independent strings for one item. Unlike the skill classes, it has no nested arrays, so
/// each item carries exactly one description and one hint.
/// </summary>
public class ItemStrings{
	public string ItemName;
	public string ItemDescription;
	public string ItemHint;

	/// <summary>
	/// Stores all three arguments unchanged. Nulls are accepted, and passing the hint in the
	/// description slot would swap them silently, because all three are plain strings.
	/// </summary>
	public ItemStrings(string itemName,string itemDescription,string itemHint){
		ItemName = itemName;
		ItemDescription = itemDescription;
		ItemHint = itemHint;
	}
}


/// <summary>
/// Every member is static, so the values are shared by all code in the application domain and any
/// instance of this class would carry no state of its own. Changing a field here changes what every
/// reader sees on its next access.
/// </summary>
public class Strings
{
	/// <summary>
	/// No field in this class has an initializer, so each starts as null. In C#, concatenating a
	/// null string yields the other operand unchanged, but calling a method such as Length on it
	/// throws NullReferenceException. Code reading these fields before they are filled will
	/// therefore either show missing text or throw.
	/// </summary>
	public static string ABOUT;
    public static string BACK_TO_MENU;

	public static string IAP_WAITING;
	public static string IAP_FAIL; 
	public static string IAP_SUCCESS;
	public static string IAP_CONVERSIONERROR;
	public static string IAP_PACK_GOLD_1;
	public static string IAP_PACK_CRYSTAL_1;
	public static string IAP_CANCEL;
	public static string IAP_PURCHASE_FAIL;
	public static string IAP_RETRIEVING_DATA;
	public static string IAP_RETRIEVING_DATA_ERROR;
	public static string IAP_DISCOUNT;
	public static string IAP_FREE;

	public static string ADCOLONY_CONFIRMATION;
	public static string ADCOLONY_NOTREADY;
	public static string ADCOLONY_NOTAVAILABLE;
	public static string ADCOLONY_RECEIVED;
	public static string ADCOLONY_PLAYVIDEO;

	public static string TAPJOY_SHOWOFFERWALL;
	public static string TAPJOY_RECEIVEDPOINTS;
	public static string TAPJOY_NOTRECEIVED; 
	public static string TUTO_WELCOME;
    public static string TUTO_LESSON_SOURCE;
    public static string TUTO_LESSON_OBJECTIVE;
	public static string TUTO_LESSON_WALK;
	public static string TUTO_LESSON_WALK_COMPLETED;  
    public static string TUTO_LESSON_ATTACK;
	public static string TUTO_LESSON_ATTACK_COMPLETED;  
    public static string TUTO_LESSON_SELECTSKILL;
    public static string TUTO_LESSON_CASTSKILL;
    public static string TUTO_LESSON_CASTSKILL_COMPLETED;
    public static string TUTO_LESSON_COOLDOWN;
    public static string TUTO_LESSON_SKILL_COLOR;
    public static string TUTO_LESSON_CASTSKILL_FAILED;
    public static string TUTO_LESSON_ALTAR;
    public static string TUTO_LESSON_BASE;
    public static string TUTO_LESSON_BASE_COMPLETED;
    public static string TUTO_LESSON_TOWER;
    public static string TUTO_LESSON_TOWER_WARN; 
    public static string TUTO_LESSON_ITEM;
	public static string TUTO_LESSON_ITEM_WARN;
	public static string TUTO_LESSON_CHANGEHERO;
	public static string TUTO_LESSON_CHANGEHERO_COMPLETED; 
    public static string TUTO_COMPLETED; 

	public static string TUTO_INTERFACE_MAP1; 
	public static string TUTO_INTERFACE_MAP2; 
	public static string TUTO_INTERFACE_HEROES1; 
	public static string TUTO_INTERFACE_HEROES2; 
	public static string TUTO_INTERFACE_ITEM1; 

	public static string GOLD_NOTENOUGH;
	public static string CRYSTALS_NOTENOUGH;
	public static string BUY_MORE;
	public static string CANT_SWITCH_ITEM;

	// Skill strings

	// Ravager
	public static string SKILL_RAVAGER_VICIOUS_SWING_NAME;
	/// <summary>
	/// Each skill has a _NAME string followed by a string array. That matches the SkillStrings
	/// constructor's (string, string[]) parameters, so a pair can be passed straight in as new
	/// SkillStrings(SKILL_RAVAGER_VICIOUS_SWING_NAME, SKILL_RAVAGER_VICIOUS_SWING).
	/// </summary>
	public static string[] SKILL_RAVAGER_VICIOUS_SWING; 

	public static string SKILL_RAVAGER_LEAP_NAME;
	public static string[] SKILL_RAVAGER_LEAP; 

	public static string SKILL_RAVAGER_REGENERATION_NAME;
	public static string[] SKILL_RAVAGER_REGENERATION; 

	public static string SKILL_RAVAGER_POSSESSION_NAME;
	public static string[] SKILL_RAVAGER_POSSESSION; 

	// Crusader
	public static string SKILL_CRUSADER_SWEEP_NAME;
	/// <summary>
	/// Same name-and-array pattern as the group above. Each hero group in this class declares four
	/// such pairs.
	/// </summary>
	public static string[] SKILL_CRUSADER_SWEEP; 

	public static string SKILL_CRUSADER_BLINDING_LIGHT_NAME;
	public static string[] SKILL_CRUSADER_BLINDING_LIGHT; 

	public static string SKILL_CRUSADER_LAY_ON_HANDS_NAME;
	public static string[] SKILL_CRUSADER_LAY_ON_HANDS;

	public static string SKILL_CRUSADER_EAGLE_FLIGHT_NAME;
	public static string[] SKILL_CRUSADER_EAGLE_FLIGHT;

	// Soul Taker
	public static string SKILL_SOULTAKER_CALLED_SHOT_NAME;
	public static string[] SKILL_SOULTAKER_CALLED_SHOT;

	public static string SKILL_SOULTAKER_HORNET_NEST_NAME;
	public static string[] SKILL_SOULTAKER_HORNET_NEST;

	public static string SKILL_SOULTAKER_RENDING_DASH_NAME;
	public static string[] SKILL_SOULTAKER_RENDING_DASH;

	public static string SKILL_SOULTAKER_SACRIFICIAL_DAGGER_NAME;
	public static string[] SKILL_SOULTAKER_SACRIFICIAL_DAGGER;

	// Sand Queen
	public static string SKILL_SAND_QUEEN_CLAIM_LIFE_NAME;
	public static string[] SKILL_SAND_QUEEN_CLAIM_LIFE; 

	public static string SKILL_SAND_QUEEN_CURSE_NAME;
	public static string[] SKILL_SAND_QUEEN_CURSE; 

	public static string SKILL_SAND_QUEEN_SUMMON_NAME;
	public static string[] SKILL_SAND_QUEEN_SUMMON; 

	public static string SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_NAME;
	public static string[] SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS; 

	// Sunbird
	public static string SKILL_SUNBIRD_ENFLAME_NAME;
	public static string[] SKILL_SUNBIRD_ENFLAME;

	public static string SKILL_SUNBIRD_FIREWALL_NAME;
	public static string[] SKILL_SUNBIRD_FIREWALL;

	public static string SKILL_SUNBIRD_FLAME_OF_HOPE_NAME;
	public static string[] SKILL_SUNBIRD_FLAME_OF_HOPE;

	public static string SKILL_SUNBIRD_REBIRTH_NAME;
	public static string[] SKILL_SUNBIRD_REBIRTH;

	// Pill Bug
	public static string SKILL_PILL_BUG_CHAKRAM_NAME;
	public static string[] SKILL_PILL_BUG_CHAKRAM;

	public static string SKILL_PILL_BUG_FLASH_BOMB_NAME;
	public static string[] SKILL_PILL_BUG_FLASH_BOMB;

	public static string SKILL_PILL_BUG_BURROW_NAME;
	public static string[] SKILL_PILL_BUG_BURROW;

	public static string SKILL_PILL_BUG_DWARVEN_FIREBOMB_NAME;
	public static string[] SKILL_PILL_BUG_DWARVEN_FIREBOMB;

	// Red Storm
	public static string SKILL_RED_STORM_CHARGE_NAME;
	public static string[] SKILL_RED_STORM_CHARGE; 

	public static string SKILL_RED_STORM_CALADBOLG_NAME;
	public static string[] SKILL_RED_STORM_CALADBOLG; 

	public static string SKILL_RED_STORM_PUSH_THROUGH_NAME;
	public static string[] SKILL_RED_STORM_PUSH_THROUGH; 

	public static string SKILL_RED_STORM_SHATTER_BLOW_NAME;
	public static string[] SKILL_RED_STORM_SHATTER_BLOW; 

	// Mind Eater
	public static string SKILL_MIND_EATER_PARASITE_NAME;
	public static string[] SKILL_MIND_EATER_PARASITE;

	public static string SKILL_MIND_EATER_BLACK_HOLE_NAME;
	public static string[] SKILL_MIND_EATER_BLACK_HOLE;

	public static string SKILL_MIND_EATER_HIVE_MIND_NAME;
	public static string[] SKILL_MIND_EATER_HIVE_MIND;

	public static string SKILL_MIND_EATER_DEVOUR_MIND_NAME;
	public static string[] SKILL_MIND_EATER_DEVOUR_MIND;

	// Emperor
	public static string SKILL_EMPEROR_CHI_BLAST_NAME;
	public static string[] SKILL_EMPEROR_CHI_BLAST;

	public static string SKILL_EMPEROR_SPIRITFORM_NAME;
	public static string[] SKILL_EMPEROR_SPIRITFORM;

	public static string SKILL_EMPEROR_INSPIRE_NAME;
	public static string[] SKILL_EMPEROR_INSPIRE;

	public static string SKILL_EMPEROR_ETERNAL_ARMY_NAME;
	public static string[] SKILL_EMPEROR_ETERNAL_ARMY;

	// Dark Elf
	public static string SKILL_DARK_ELF_POISON_BOLT_NAME;
	public static string[] SKILL_DARK_ELF_POISON_BOLT;

	public static string SKILL_DARK_ELF_HAIL_OF_ARROWS_NAME;
	public static string[] SKILL_DARK_ELF_HAIL_OF_ARROWS;

	public static string SKILL_DARK_ELF_GHOST_STEP_NAME;
	public static string[] SKILL_DARK_ELF_GHOST_STEP;

	public static string SKILL_DARK_ELF_VOID_PORTAL_NAME;
	public static string[] SKILL_DARK_ELF_VOID_PORTAL;

	/// <summary>
	/// Aggregated table of hero skill texts, null until assigned. Because SkillStrings keeps array
	/// references, an entry built from a field like SKILL_RAVAGER_LEAP shares that array. Editing
	/// its elements in place changes the entry, but later assigning a new array to the static field
	/// does not, since the entry still points at the old one.
	/// </summary>
	public static SkillsHero[] SKILLS_DESCRIPTIONS;


	// Post match
	
	public static string PM_MINIONS_KILLED;
	/// <summary>
	/// Each post-match label is an independent string with no numeric slot of its own. Any count
	/// shown beside it has to be joined in by the reader.
	/// </summary>
	public static string PM_TOWERS_DESTROYED;
	public static string PM_HEROES_KILLED;
	public static string PM_VICTORY_BONUS;
	public static string PM_PLAY_AGAIN;

	//Events
	public static string EVENT_FEEDBACK_ENEMY_HERO_KILLED;
	/// <summary>
	/// Event feedback texts are separate fields, one per event kind, so adding an event kind means
	/// adding a field here and assigning it wherever the others are assigned.
	/// </summary>
	public static string EVENT_FEEDBACK_ALLY_HERO_KILLED;
	public static string EVENT_FEEDBACK_SELECTED_HERO_KILLED;
	public static string EVENT_FEEDBACK_ENEMY_TOWER_DESTROYED;
	public static string EVENT_FEEDBACK_ALLY_TOWER_DESTROYED;
	public static string EVENT_FEEDBACK_ALLY_TOWER_UNDER_ATTACK;
	public static string EVENT_FEEDBACK_ALLY_SOURCE_UNDER_ATTACK;
	public static string EVENT_FEEDBACK_ALLY_HERO_LEVEL_UP;
	public static string EVENT_FEEDBACK_SELECTED_HERO_LEVEL_UP;
	public static string EVENT_FEEDBACK_TIME_RUNNING_OUT;
	public static string EVENT_FEEDBACK_TIME_RUNNING_OUT_60;
	public static string EVENT_FEEDBACK_RETURN_TO_ALTAR;
	public static string EVENT_FEEDBACK_RETURN_TO_ALTAR_PLAYER;
    public static string EVENT_FEEDBACK_INCREASE_SKILL_LEVEL;

    // Loading

    public static string LOADING;
    /// <summary>
    /// The loading-screen mission and submission fields are flat strings. Nothing ties a mission to
    /// its submissions, so any grouping lives in the code that reads them.
    /// </summary>
    public static string LOADING_MISSION_TUTORIAL;
    public static string LOADING_MISSION_SURVIVAL;
    public static string LOADING_MISSION_SOURCE;
    public static string LOADING_MISSION_TIMEATTACK;
    public static string LOADING_SUBMISSION_SOURCENODAMAGE;
    public static string LOADING_SUBMISSION_INVENCIBILITY;
    public static string LOADING_SUBMISSION_DOMINANCE;
    public static string LOADING_SUBMISSION_KEEPTOWERS;
    public static string LOADING_SUBMISSION_ONETOWERNODAMAGE;
    public static string LOADING_SUBMISSION_ALLTOWERSNODAMAGE;
    public static string LOADING_SUBMISSION_KILLHERO1;
    public static string LOADING_SUBMISSION_KILLHERO2;
    public static string LOADING_SUBMISSION_KILLINGSPREE1;
    public static string LOADING_SUBMISSION_KILLINGSPREE2;
    public static string LOADING_ITEMS_TITLE;

    /// <summary>
    /// Item text table, null until assigned. Each element is one ItemStrings, and this class
    /// defines no mapping from an item to its index.
    /// </summary>
    public static ItemStrings[] ITEM_DESCRIPTION;

    // MENU
    public static string ERROR;
    /// <summary>
    /// Menu labels are ordinary mutable statics. Overwriting one at runtime changes every later
    /// read, with no notification to code that already copied the old value.
    /// </summary>
    public static string MENU_LEVEL;
    public static string MENU_LEVELUP;
    public static string MENU_SELECT_CHARACTER;
    public static string MENU_SELECT_ITEM;
    public static string MENU_SELECT_ITEM_SHORT;
    public static string MENU_SELECT_MAP;
    public static string MENU_UNLOCK;
    public static string MENU_LOCKED;
    public static string MENU_COMING_SOON;
    public static string MENU_BUY;
    public static string MENU_SELECTED;
    public static string MENU_BUY_NOW;
    public static string MENU_SUBMISSIONS;
    public static string MENU_CHANGE_LANGUAGE;
    public static string MENU_UNLOCK_ALL_HEROES;
    public static string MENU_UNLOCK_HERO_PILLBUG;
    public static string MENU_MORE_GAMES;
    public static string MENU_CAMPAIGN;
    public static string MENU_QUICKMATCH;
    public static string MENU_OPTIONS;
    public static string MENU_WEBSITE;
    public static string MENU_QUIT;
    public static string MENU_ABOUT;
    public static string MENU_BACK;
    public static string MENU_LANGUAGE;
    public static string MENU_SOUND;
    public static string MENU_MUSIC;
	public static string MENU_NOTIFICATION;
    public static string MENU_ABOUT_THIS_GAME;
    public static string MENU_PLAY_NOW;
    public static string MENU_NEXT_AUTO;
    public static string MENU_FEATURED;
    public static string MENU_NO_ADS;
    public static string MENU_GET_MORE;
    public static string MENU_GET_MORE_PREMIUM;
    public static string MENU_RESUME;
    public static string MENU_MENU;
    public static string MENU_FREE_CRYSTALS;

    // Match
    public static string HUD_LV;

    // Tool tips 
    public static string STAGES_SUBMISSION_SOURCENODAMAGE;
    /// <summary>
    /// These fields parallel the LOADING_SUBMISSION_ set, with one difference: the killing-spree
    /// text here is a single field, whereas the loading set has KILLINGSPREE1 and KILLINGSPREE2.
    /// </summary>
    public static string STAGES_SUBMISSION_INVENCIBILITY;
    public static string STAGES_SUBMISSION_DOMINANCE;
    public static string STAGES_SUBMISSION_KEEPTOWERS;
    public static string STAGES_SUBMISSION_ONETOWERNODAMAGE;
    public static string STAGES_SUBMISSION_ALLTOWERSNODAMAGE;
    public static string STAGES_SUBMISSION_KILLHERO1;
    public static string STAGES_SUBMISSION_KILLHERO2;
    public static string STAGES_SUBMISSION_KILLINGSPREE; 

    /// <summary>
    /// The pause-screen texts are separate fields from the tutorial hint below, so each must be
    /// assigned on its own.
    /// </summary>
    public static string PAUSE_YOUR_MISSION;
    public static string PAUSE_HINT;
    public static string PAUSE_STATS;

    public static string PAUSE_TUTORIAL_HINT;

    // Post Match

    public static string POSTMATCH_REWARDS;
    /// <summary>
    /// Three post-match reward labels, independent of the PM_ fields above, even though both groups
    /// are listed under post match.
    /// </summary>
    public static string POSTMATCH_ALL_QUESTS;
    public static string POSTMATCH_EXPERIENCE_EARNED;

	// Etcetera

	public static string ETCETERA_ASK_REVIEW_TITLE;
	/// <summary>
	/// The review prompt comes in two title/message pairs, one pair with the _ANDROID suffix.
	/// Identifiers must be referenced exactly as declared here.
	/// </summary>
	public static string ETECETERA_ASK_REVIEW_MESSAGE;
	public static string ETCETERA_ASK_REVIEW_TITLE_ANDROID;
	public static string ETECETERA_ASK_REVIEW_MESSAGE_ANDROID;

    // Achievements
    public static string ACHIEVEMENT;
    /// <summary>
    /// The achievement names are flat fields. The numbered suffixes run 1 to 8 for BOSSMAP and
    /// BOSSMAP_ALL, 1 to 4 for MINIONS, HEROES and TOWERS, and 1 to 2 for GOLD, so code that builds
    /// a name from a number must stay inside these ranges.
    /// </summary>
    public static string ACHIEVEMENT_BLITZKRIEG;
	public static string ACHIEVEMENT_TUTORIAL;
    public static string ACHIEVEMENT_BOSSMAP_1;
    public static string ACHIEVEMENT_BOSSMAP_2;
    public static string ACHIEVEMENT_BOSSMAP_3;
    public static string ACHIEVEMENT_BOSSMAP_4;
    public static string ACHIEVEMENT_BOSSMAP_5;
    public static string ACHIEVEMENT_BOSSMAP_6;
    public static string ACHIEVEMENT_BOSSMAP_7;
    public static string ACHIEVEMENT_BOSSMAP_8;
	/// <summary>
	/// Eight BOSSMAP_ALL fields mirror the eight BOSSMAP fields one-to-one by suffix.
	/// </summary>
	public static string ACHIEVEMENT_BOSSMAP_ALL_1;
	public static string ACHIEVEMENT_BOSSMAP_ALL_2;
	public static string ACHIEVEMENT_BOSSMAP_ALL_3;
	public static string ACHIEVEMENT_BOSSMAP_ALL_4;
	public static string ACHIEVEMENT_BOSSMAP_ALL_5;
	public static string ACHIEVEMENT_BOSSMAP_ALL_6;
	public static string ACHIEVEMENT_BOSSMAP_ALL_7;
	public static string ACHIEVEMENT_BOSSMAP_ALL_8;
    public static string ACHIEVEMENT_MINIONS_1;
    public static string ACHIEVEMENT_MINIONS_2;
    public static string ACHIEVEMENT_MINIONS_3;
    public static string ACHIEVEMENT_MINIONS_4;
    public static string ACHIEVEMENT_HEROES_1;
    public static string ACHIEVEMENT_HEROES_2;
    public static string ACHIEVEMENT_HEROES_3;
    public static string ACHIEVEMENT_HEROES_4;
    public static string ACHIEVEMENT_TOWERS_1;
    public static string ACHIEVEMENT_TOWERS_2;
    public static string ACHIEVEMENT_TOWERS_3;
    public static string ACHIEVEMENT_TOWERS_4;
    public static string ACHIEVEMENT_GOLD_1;
    public static string ACHIEVEMENT_GOLD_2;
    public static string ACHIEVEMENT_INVINCIBILITY;
    public static string ACHIEVEMENT_DOMINANCE;
    public static string ACHIEVEMENT_UNLOCK_SUNBIRD;
    public static string ACHIEVEMENT_UNLOCK_REDSTORM;
    public static string ACHIEVEMENT_UNLOCK_PILLBUG;
    public static string ACHIEVEMENT_UNLOCK_GHOSTEMPEROR;
    public static string ACHIEVEMENT_UNLOCK_SHADECOUNTESS;

    /// <summary>
    /// Three package names, each a single string with no description or hint, unlike ItemStrings.
    /// </summary>
    public static string ITEMPACKAGE_HEALERS_KIT;
    public static string ITEMPACKAGE_ATTACKERS_PACK;
    public static string ITEMPACKAGE_LEADER_REGALIA;



    // Mail strings
    public static string MAIL_SUBJECT;
    /// <summary>
    /// Mail subject and body are separate fields, so a sender must read both after they have been
    /// assigned.
    /// </summary>
    public static string MAIL_MESSAGE;

    public static string FACEBOOK_MESSAGE;
  
    public static string GAMECENTER_ASK_LOGIN;

    // POPUPS

    public static string POPUP_FREE_CRYSTAL;

    /// <summary>
    /// Generic popup button captions. Several dialogs may share them, so changing one changes every
    /// dialog that reads it.
    /// </summary>
    public static string POPUP_OK;
    public static string POPUP_CANCEL;

    public static string POPUP_BUY;

    // SHOP 

    public static string INGAME_STORE;

    /// <summary>
    /// The last group follows the same rule as every other field in this class: it is null until
    /// assigned, and it is shared by every reader.
    /// </summary>
    public static string BUY_FULL_VERSION;
    public static string BUY_FULL_VERSION_TITLE;
    public static string BUY_FULL_VERSION_BUTTON;
}
