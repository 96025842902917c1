/*
 * Loads the English text for the game's menus, tutorial, store prompts, match feedback,
 * achievements and hero skills into the shared static text members that Strings exposes. A single
 * static method does all the work by assigning literals and freshly built arrays in one straight
 * pass, with no branching and nothing read from outside. Skill text is held as string arrays with
 * one element per skill level: eight for the three regular skills of a hero and six for the
 * ultimate. The method then groups those arrays, together with their _NAME strings, into
 * SKILLS_DESCRIPTIONS. That grouping reads the skill fields, so it must stay below all of their
 * assignments.
 */
using System;
using UnityEngine;

/// <summary>
/// StringsEN declares no fields of its own; every unqualified name assigned in LoadLanguage is a
/// static member reached through the base class Strings. Loading English therefore writes into the
/// same storage another language table would use, and whichever loader runs last decides the text
/// the rest of the game sees.
/// </summary>
public class StringsEN : Strings
{
	/// <summary>
	/// Each statement stores one new string or array into one shared member, and the only values
	/// read back are the skill name and level arrays gathered into SKILLS_DESCRIPTIONS near the
	/// end. Calling it again rebuilds all the arrays and assigns them anew, so callers holding a
	/// reference to an older array keep the old object rather than seeing the replacement. The
	/// figures inside the skill and item text are plain literals; nothing here computes them, so a
	/// changed value must be edited by hand in every string that mentions it.
	/// </summary>
	public static void LoadLanguage()
	{
		// About screeen
		ABOUT = "[#FFA500]Legendary Heroes FREE[#FFFFFF] \nVersion 1.2.0\n(c) 2012 Example Studio\nhttp://www.game-site.example\nEmail: contact@studio.example\n\n[#FFA500]CREDITS[#FFFFFF]\n\n[#FFA500]Producer[#FFFFFF] \nAlex Carter\n\n[#FFA500]Game Designer[#FFFFFF] \nSam Porter\n\n[#FFA500]Lead Programmer[#FFFFFF] \nChris Walden\n\n[#FFA500]Programmers[#FFFFFF] \nDana Hollis \nEvan Marsh\n\n[#FFA500]Art Direction and 2d Art[#FFFFFF] \nJordan Reyes\n\n[#FFA500]Concept Art[#FFFFFF] \nJordan Reyes \nTaylor Brooks\n\n[#FFA500]3d Artists[#FFFFFF] \nMorgan Blake \nCasey Lund \nRiley Stone\n\n[#FFA500]Animation and VFX[#FFFFFF] \nMorgan Blake \nCasey Lund\n\n[#FFA500]UI Art[#FFFFFF] \nJordan Reyes \nJamie Frost\n\n[#FFA500]QA[#FFFFFF] \nPat Quinn \nLee Harper \nRobin Hale \nDrew Ellis\n\n[#FFA500]Audio[#FFFFFF] \nEcho Sound Studio\n\n[#FFA500]Russian Translation[#FFFFFF] \nMax Ivers\n\n[#FFA500]Special Thanks to[#FFFFFF] \nOur families for supporting us!\nSky Warren \nStudio team \nAsh Bennett for Android Installer\n\n\n[#FFA500]Thank you for playing![#FFFFFF]\n\n\nRevision 3285 - 06/07/2012 14:00 \n\n\n";
		
		// Back to menu yes/no
		BACK_TO_MENU = "Do you want to go back to the menu?";
		
		// The embedded \n followed by a space starts the second line of this message with one
		// leading space; the same pattern appears in IAP_FAIL.
		IAP_WAITING  = "Please wait...\n Your request is being processed.";
		// Worded around lost connectivity, unlike the shorter IAP_PURCHASE_FAIL and
		// IAP_RETRIEVING_DATA_ERROR further down; these are separate members, so the wording a
		// player sees depends on which member the calling code reads.
		IAP_FAIL     = "We were unable to complete your store request.\n Please make sure you have Internet connectivity and try again later.";
		// A plain confirmation with no placeholder, so it reads the same whichever product was
		// bought.
		IAP_SUCCESS  = "Your product was purchased successfully";
		
		// Shown when a crystal-to-gold conversion cannot go ahead; the sentence names crystals as
		// the source and gold as the target, so a conversion running the other way would need its
		// own string.
		IAP_CONVERSIONERROR = "You do not have enough crystals to convert into gold.";
		
		// The pack size of 10,000 gold is written into the sentence itself; a pack of a different
		// size would need this text changed as well.
		IAP_PACK_GOLD_1      = "Do you want to purchase a pack of 10,000 gold?";
		// As with the gold pack, the 300 crystal amount is fixed text, not a value filled in at
		// run time.
		IAP_PACK_CRYSTAL_1   = "Do you want to purchase a pack of 300 crystals?";
		
		// Short status for a purchase the player backed out of, kept apart from the failure
		// messages so the two outcomes read differently.
		IAP_CANCEL           = "Purchase cancelled.";
		// Generic failure text that names no cause, unlike IAP_FAIL above, which points at
		// connectivity.
		IAP_PURCHASE_FAIL         = "Your purchase could not be processed.";
		// Progress message with no trailing ellipsis or count; it stays the same however long the
		// request takes.
		IAP_RETRIEVING_DATA  = "Retrieving data from the server.";
		// Counterpart to IAP_RETRIEVING_DATA for when the request does not succeed.
		IAP_RETRIEVING_DATA_ERROR   = "Data could not be retrieved.";
		// Begins with the percent sign and carries no number, so it only reads correctly once a
		// figure is placed in front of it: 30 followed by this text gives "30% off".
		IAP_DISCOUNT         = "% off";
		// Upper-case label, in contrast to the lower-case button labels used elsewhere in this
		// table.
		IAP_FREE             = "FREE";
		
		// Question text for offering a video in exchange for crystals; the crystal amount is not
		// part of the sentence.
		ADCOLONY_CONFIRMATION = "Would you like to watch a video to receive free crystals?"; 
		// Identical wording to ADCOLONY_NOTAVAILABLE on the next line, so from the text alone a
		// player cannot tell the not-ready case from the not-available case.
		ADCOLONY_NOTREADY     = "Sorry, this feature is not available at the moment. Try again later.";
		// Same sentence as ADCOLONY_NOTREADY; changing one does not change the other, since they
		// are separate literals.
		ADCOLONY_NOTAVAILABLE = "Sorry, this feature is not available at the moment. Try again later.";
		// Starts with a space and no number, so a count goes in front: 15 followed by this text
		// gives "15 crystals received for watching this video."
		ADCOLONY_RECEIVED     = " crystals received for watching this video."; 
		// Lower-case button caption, matching the style of TAPJOY_SHOWOFFERWALL below.
		ADCOLONY_PLAYVIDEO    = "play video";
		
		// Lower-case caption like ADCOLONY_PLAYVIDEO; no placeholder.
		TAPJOY_SHOWOFFERWALL  = "show actions";
		// Built like ADCOLONY_RECEIVED: the leading space expects a count in front, so 40 followed
		// by this text gives "40 crystals received from a previous action."
		TAPJOY_RECEIVEDPOINTS = " crystals received from a previous action.";
		// Begins in lower case and has no leading space, unlike the two strings above it.
		TAPJOY_NOTRECEIVED    = "you might receive your crystals the next time you launch the game.";
		
		//Tutorial
		TUTO_WELCOME                                   = "Welcome to the [#00FF00]Tutorial[#FFFFFF]!";

		// The bracketed [#RRGGBB] tags switch the text colour using hex RGB values; colored words
		// here use [#00FF00] and switch back to plain text with [#FFFFFF]. The tags must stay in
		// square brackets with the hash sign, and translations need the same pairs around the same
		// words, or highlighting spills onto the following text.
		TUTO_LESSON_SOURCE                             = "In Legendary Heroes, you [#00FF00]control the Heroes[#FFFFFF] who are leading a team. You must [#00FF00]defend your Source[#FFFFFF] - This large Building - while trying to [#00FF00]destroy the enemy's.";
		
		// Continues the opening lessons; as in the line above, highlighted runs sit between
		// [#00FF00] and [#FFFFFF].
		TUTO_LESSON_OBJECTIVE                          = "You [#00FF00]win[#FFFFFF] by defending your towers, attacking the enemy's, and eventually [#00FF00]making your way to their Source[#FFFFFF].";

		//Walking
		TUTO_LESSON_WALK                               = "[#00FF00]Click/tap and drag[#FFFFFF] to move your Hero.";
		// A short acknowledgement with no colour tags, shown after the walking step.
		TUTO_LESSON_WALK_COMPLETED                     = "That's it!";
		
		//Attacking
		TUTO_LESSON_ATTACK                             = "Two enemy [#00FF00]Minions[#FFFFFF] have shown up. Minions are [#00FF00]weaker and dumber[#FFFFFF] than Heroes. [#00FF00]Tap[#FFFFFF] any enemy [#00FF00]to attack[#FFFFFF] them. Try it now against these two.";
		// Follows the attack step and explains experience; the highlighted phrases are bracketed
		// by the green and white tags in the same way as the lesson text above.
		TUTO_LESSON_ATTACK_COMPLETED                   = "Your character has [#00FF00]leveled up[#FFFFFF], becoming [#00FF00]more powerful[#FFFFFF]. Defeating enemy minions and heroes and destroying enemy structures earns you [#00FF00]Experience[#FFFFFF].";
		
		//Using skills
		TUTO_LESSON_SELECTSKILL                        = "Every level, you can [#00FF00]choose[#FFFFFF] one of your hero's [#00FF00]skills to improve[#FFFFFF]. Improve your Leap now, by clicking/tapping the [#00FF00]Plus Sign[#FFFFFF] beside the skill's icon, on the lower-right corner.";
		// Refers to the Leap skill by name, the same name stored in SKILL_RAVAGER_LEAP_NAME
		// further down; renaming the skill does not update this sentence.
		TUTO_LESSON_CASTSKILL                          = "Good! Now use your Leap to defeat these new enemies. [#00FF00]Click/tap the skill, then drag along the ground[#FFFFFF] to choose where to Leap to. Try to hit them both.";
		// Explains the drag-to-target input in general terms rather than for one skill, so it
		// stays valid whichever skill the player used.
		TUTO_LESSON_CASTSKILL_COMPLETED                = "Great work! Remember that you can [#00FF00]drag[#FFFFFF], rather than clicking/tapping, to carefully [#00FF00]choose the targets[#FFFFFF] of most skills. [#00FF00]Some skills[#FFFFFF] don't need targets, and [#00FF00]are activated immediatelly[#FFFFFF].";
		// States that cooldowns are per skill: one skill cooling down does not block the others.
		TUTO_LESSON_COOLDOWN                           = "After [#00FF00]using a skill[#FFFFFF] you have to [#00FF00]wait a cooldown[#FFFFFF] period before you can use it again. [#00FF00]Other skills[#FFFFFF] can be [#00FF00]used normally[#FFFFFF] while one is in cooldown.";
		// Each color name in the sentence is wrapped in a tag of that color: [#FF0000] for red,
		// [#1e90FF] for blue and [#00FF00] for green, each switched back to white with [#FFFFFF].
		// Changing the skill icon colors would need these tags and words changed together.
		TUTO_LESSON_SKILL_COLOR                        = "[#00FF00]Skill icons are color-coded[#FFFFFF]. [#FF0000]Offensive[#FFFFFF] skills are Red, [#1e90FF]Defensive[#FFFFFF] skills are Blue, [#00FF00]Utility or Adaptable[#FFFFFF] skills are Green.";
		// Retry prompt naming Leap again; it is a separate literal from TUTO_LESSON_CASTSKILL, so
		// the two must be kept in step by hand.
		TUTO_LESSON_CASTSKILL_FAILED                   = "Use your [#00FF00]Leap[#FFFFFF] to kill your opponents.";
		
		//Altar
		TUTO_LESSON_ALTAR                              = "Your hero has been [#00FF00]injured[#FFFFFF]. You can [#00FF00]return to the Altar[#FFFFFF] where you started to recover. [#00FF00]Press [#FFFFFF]and [#00FF00]Hold [#FFFFFF]your [#00FF00]Character's Icon [#FFFFFF]to [#00FF00]Return to Altar[#FFFFFF].";
		
		//The Base
		TUTO_LESSON_BASE                               = "This area you have been in is called [#00FF00]your Base[#FFFFFF]. You are now ready to leave it. [#00FF00]Move[#FFFFFF] in this direction";
		// Mentions Towers and the Source as the goals of Source War matches, the same mode named
		// by LOADING_MISSION_SOURCE further down.
		TUTO_LESSON_BASE_COMPLETED                     = "In Source War matches, you [#00FF00]win by following waves of minions to destroy[#FFFFFF] the enemy structures, starting with [#00FF00]Towers[#FFFFFF], and eventually the enemy [#00FF00]Source[#FFFFFF]. You can [#00FF00]never control Minions[#FFFFFF].";
		// Advises staying behind the spawning minions; the warning in TUTO_LESSON_TOWER_WARN on
		// the next line repeats the same tactic in stronger words.
		TUTO_LESSON_TOWER                              = "Your [#00FF00]minions[#FFFFFF] are now [#00FF00]spawning[#FFFFFF]. [#00FF00]Follow[#FFFFFF] them to the enemy Tower. Remember to [#00FF00]stay behind them[#FFFFFF], to avoid getting attacked.";
		// Uses "most heroes", so the tutorial text makes no claim about every hero.
		TUTO_LESSON_TOWER_WARN                         = "[#00FF00]Towers[#FFFFFF] can [#00FF00]kill[#FFFFFF] most heroes very [#00FF00]quickly[#FFFFFF]. Let your [#00FF00]minions advance toward it in front of you[#FFFFFF], then move in to attack it.";
	
		//Power ups
		TUTO_LESSON_ITEM                               = "You have been given a Power-Up. [#00FF00]Activate a[#FFFFFF] Power-Up by [#00FF00]clicking/tapping its Icon[#FFFFFF] on the slots along the base of the screen. Activating the power-up will consume it.";
		// Explains that power-ups are shared across characters and are normally bought between
		// matches, which ties this lesson to the item texts in ITEM_DESCRIPTION below.
		TUTO_LESSON_ITEM_WARN                          = "[#00FF00]Power-Ups[#FFFFFF] are normally [#00FF00]acquired between matches[#FFFFFF], and can be activated at any time. [#00FF00]They are powers that all your characters can use.[#FFFFFF]";
		
		//Switching heroes
		TUTO_LESSON_CHANGEHERO                         = "Your other heroes are now at your Base. You can [#00FF00]switch[#FFFFFF] which [#00FF00]hero[#FFFFFF] you are controlling by [#00FF00]clicking/tapping their icons[#FFFFFF] on the lower left. Do so now.";
		// The embedded \n splits the message into a short headline and a longer explanation.
		TUTO_LESSON_CHANGEHERO_COMPLETED               = "You are now ready to play!\nUse your heroes to [#00FF00]destroy the enemy Source[#FFFFFF] and win the match. Remember, [#00FF00]two heroes are handled for you[#FFFFFF] while you control one.";
		
		// The whole sentence is green, switched back to white at the very end.
		TUTO_COMPLETED                                 = "[#00FF00]Congratulations, you have completed the tutorial![#FFFFFF]";


		// First of two map-screen hints; TUTO_INTERFACE_MAP2 continues this sentence, starting
		// with "And".
		TUTO_INTERFACE_MAP1                            = "This is where you choose which [#00FF00]match to play[#FFFFFF]. Every match has a [#00FF00]primary objective[#FFFFFF] - which you do in order to win.";
		// Reads as the second half of TUTO_INTERFACE_MAP1, so the two are meant to be shown in
		// that order.
		TUTO_INTERFACE_MAP2                            = "And [#00FF00]secondary objetives[#FFFFFF] that earn you [#00FF00]badges and rewards[#FFFFFF].";
		// The number of characters per match, three, is written into the text.
		TUTO_INTERFACE_HEROES1                         = "[#00FF00]You have to choose three characters for every match[#FFFFFF]. To change a choice you've made, click/tap on the character's icon, on the lower-left";
		// Single-step hint for the hero screen with one green highlight.
		TUTO_INTERFACE_HEROES2                         = "Click/tap on a [#00FF00]skill's icon[#FFFFFF] to check its effects.";
		//InGameStore
		TUTO_INTERFACE_ITEM1                           = "You can [#00FF00]buy power-ups[#FFFFFF] and take up to five different ones into the match. Power-Ups let you [#00FF00]temporarily[#FFFFFF] make your characters [#00FF00]more powerful[#FFFFFF].";
			
		// IN GAME 
		GOLD_NOTENOUGH			= "You do not have enough gold.";
		// Ends with a period and no trailing space, so BUY_MORE can follow it directly.
		CRYSTALS_NOTENOUGH      = "You do not have enough crystals.";
		// Starts with a space, so it can follow either GOLD_NOTENOUGH or CRYSTALS_NOTENOUGH:
		// joining GOLD_NOTENOUGH and this gives "You do not have enough gold. Would you like to
		// buy more now?"
		BUY_MORE                = " Would you like to buy more now?";
		
		// Tells the player to pick another slot or wait for the cooldown, so it covers both ways
		// out of the blocked swap.
		CANT_SWITCH_ITEM   		= "You can't switch an item that is in use. Select another slot or wait for it's cooldown to finish.";
		
		// SKILL DESCRIPTIONS
		// Ravager 1 Buff: Vicious Swing
		SKILL_RAVAGER_VICIOUS_SWING_NAME                = "Vicious Swing";
		// Eight elements, one per skill level; the trailing //1 to //8 comments mark the level
		// each element describes, so element 0 is level 1. The size in new string[8] must match
		// the number of initializers or the code will not compile, so adding a level means
		// changing both. Only cooldown and damage change: cooldown falls 1s per level from 15s to
		// 8s and damage rises by 9, so level 8 shows 25 + 7 × 9 = 88.
		SKILL_RAVAGER_VICIOUS_SWING      	            = new string[8]{"Cooldown: 15s \n Area: Rectangle - 3x4 ahead \n Damage: 25 \n \n The Ravager swings his axes in a vicious arc, cutting a swathe through whatever enemies are in front of him." ,//1
																			"Cooldown: 14s \n Area: Rectangle - 3x4 ahead \n Damage: 34 \n \n The Ravager swings his axes in a vicious arc, cutting a swathe through whatever enemies are in front of him.",//2
																			"Cooldown: 13s \n Area: Rectangle - 3x4 ahead \n Damage: 43 \n \n The Ravager swings his axes in a vicious arc, cutting a swathe through whatever enemies are in front of him.",//3
																			"Cooldown: 12s \n Area: Rectangle - 3x4 ahead \n Damage: 52 \n \n The Ravager swings his axes in a vicious arc, cutting a swathe through whatever enemies are in front of him.",//4
																			"Cooldown: 11s \n Area: Rectangle - 3x4 ahead \n Damage: 61 \n \n The Ravager swings his axes in a vicious arc, cutting a swathe through whatever enemies are in front of him.",//5
																			"Cooldown: 10s \n Area: Rectangle - 3x4 ahead \n Damage: 70 \n \n The Ravager swings his axes in a vicious arc, cutting a swathe through whatever enemies are in front of him.",//6
																			"Cooldown: 9s \n Area: Rectangle - 3x4 ahead \n Damage: 79 \n \n The Ravager swings his axes in a vicious arc, cutting a swathe through whatever enemies are in front of him.",//7
																			"Cooldown: 8s \n Area: Rectangle - 3x4 ahead \n Damage: 88 \n \n The Ravager swings his axes in a vicious arc, cutting a swathe through whatever enemies are in front of him."};//8
		
		// Ravager 2 Buff: Leap
		SKILL_RAVAGER_LEAP_NAME                         = "Leap";
		// Range 12 and the radius-4 circle stay fixed; the other figures step unevenly. Cooldown
		// falls by 1 then 2 in turn (18, 17, 15, 14, 12, 11, 9, 8), damage rises by 6 then 5 (15,
		// 21, 26 … 54) and stun by 0.2 then 0.1 seconds, ending at 2.4s.
		SKILL_RAVAGER_LEAP               		        = new string[8]{"Cooldown: 18s \nRange: 12 \nMove: Jump to target location \nArea: Circle, 4 \nDamage: 15 \nStun: 1.3s \n \nWith a mighty bound, the Ravager crosses great distances to land in a vicious attack against his enemies.",  //1
																			"Cooldown: 17s \nRange: 12 \nMove: Jump to target location \nArea: Circle, 4 \nDamage: 21 \nStun: 1.5s \n \nWith a mighty bound, the Ravager crosses great distances to land in a vicious attack against his enemies.",  //2
																			"Cooldown: 15s \nRange: 12 \nMove: Jump to target location \nArea: Circle, 4 \nDamage: 26 \nStun: 1.6s \n \nWith a mighty bound, the Ravager crosses great distances to land in a vicious attack against his enemies.",		//3
																			"Cooldown: 14s \nRange: 12 \nMove: Jump to target location \nArea: Circle, 4 \nDamage: 32 \nStun: 1.8s \n \nWith a mighty bound, the Ravager crosses great distances to land in a vicious attack against his enemies.",		//4
																			"Cooldown: 12s \nRange: 12 \nMove: Jump to target location \nArea: Circle, 4 \nDamage: 37 \nStun: 1.9s \n \nWith a mighty bound, the Ravager crosses great distances to land in a vicious attack against his enemies.",		//5
																			"Cooldown: 11s \nRange: 12 \nMove: Jump to target location \nArea: Circle, 4 \nDamage: 43 \nStun: 2.1s \n \nWith a mighty bound, the Ravager crosses great distances to land in a vicious attack against his enemies.",		//6
																			"Cooldown: 9s \nRange: 12 \nMove: Jump to target location \nArea: Circle, 4 \nDamage: 48 \nStun: 2.2s \n \nWith a mighty bound, the Ravager crosses great distances to land in a vicious attack against his enemies.",		//7
																			"Cooldown: 8s \nRange: 12 \nMove: Jump to target location \nArea: Circle, 4 \nDamage: 54 \nStun: 2.4s \n \nWith a mighty bound, the Ravager crosses great distances to land in a vicious attack against his enemies."};		//8
		
		// Ravager 3 Buff: Regeneration
		SKILL_RAVAGER_REGENERATION_NAME                 = "Regeneration";
		// Duration stays at 8s while healing rises by 2 HP per second each level, so the total
		// healed over one use is 5 × 8 = 40 HP at level 1 and 19 × 8 = 152 HP at level 8. Cooldown
		// falls 1s per level from 14s to 7s.
		SKILL_RAVAGER_REGENERATION                      = new string[8]{"Cooldown: 14s \nDuration: 8s \n HP: 5 per second \n \nWith a mere moment of concentration, the Ravager triggers his body's power to regenerate even the most grievous injuries.",//1
																			"Cooldown: 13s \nDuration: 8s \n HP: 7 per second \n \nWith a mere moment of concentration, the Ravager triggers his body's power to regenerate even the most grievous injuries.",//2
																			"Cooldown: 12s \nDuration: 8s \n HP: 9 per second \n \nWith a mere moment of concentration, the Ravager triggers his body's power to regenerate even the most grievous injuries.",//3
																			"Cooldown: 11s \nDuration: 8s \n HP: 11 per second \n \nWith a mere moment of concentration, the Ravager triggers his body's power to regenerate even the most grievous injuries.",//4
																			"Cooldown: 10s \nDuration: 8s \n HP: 13 per second \n \nWith a mere moment of concentration, the Ravager triggers his body's power to regenerate even the most grievous injuries.",//5
																			"Cooldown: 9s \nDuration: 8s \n HP: 15 per second \n \nWith a mere moment of concentration, the Ravager triggers his body's power to regenerate even the most grievous injuries.",//6
																			"Cooldown: 8s \nDuration: 8s \n HP: 17 per second \n \nWith a mere moment of concentration, the Ravager triggers his body's power to regenerate even the most grievous injuries.",//7
																			"Cooldown: 7s \nDuration: 8s \n HP: 19 per second \n \nWith a mere moment of concentration, the Ravager triggers his body's power to regenerate even the most grievous injuries."};//8
			
	    // Ravager 4 Ultimate: Possesion
		SKILL_RAVAGER_POSSESSION_NAME                   = "Possession";
		// Ultimate skills have six levels, so this array is sized 6. Each level is split across
		// two literals joined with +, and the first piece ends in "to " so the join keeps its
		// space. Per level cooldown drops 5s (65 to 40), duration gains 1s (6 to 11), movement
		// gains 5, attack 4 and armor 1, reaching +45, +32 and +7 at level 6.
		SKILL_RAVAGER_POSSESSION        		        = new string[6]{"Cooldown: 65s \nDuration: 6s \nMovement: +20 \nAttack: +12\nArmor: +2 \n \nThe Ravager opens himself to "+
																		"the dangerous Spirits of Wrath, becoming an engine of destruction.",//1
																   "Cooldown: 60s \nDuration: 7s \nMovement: +25 \nAttack: +16\nArmor: +3 \n \nThe Ravager opens himself to "+
																   	"the dangerous Spirits of Wrath, becoming an engine of destruction.",//2
																	"Cooldown: 55s \nDuration: 8s \nMovement: +30 \nAttack: +20\nArmor: +4 \n \nThe Ravager opens himself to "+
																	"the dangerous Spirits of Wrath, becoming an engine of destruction.",//3
																	"Cooldown: 50s \nDuration: 9s \nMovement: +35 \nAttack: +24\nArmor: +5 \n \nThe Ravager opens himself to "+
																	"the dangerous Spirits of Wrath, becoming an engine of destruction.",//4
																	"Cooldown: 45s \nDuration: 10s \nMovement: +40 \nAttack: +28\nArmor: +6 \n \nThe Ravager opens himself to "+
																	"the dangerous Spirits of Wrath, becoming an engine of destruction.",//5
																	"Cooldown: 40s \nDuration: 11s \nMovement: +45 \nAttack: +32\nArmor: +7 \n \nThe Ravager opens himself to "+
																	"the dangerous Spirits of Wrath, becoming an engine of destruction."};//6

																	

		
		// Crusader 1 Buff: Sweep
		SKILL_CRUSADER_SWEEP_NAME                       = "Sweep";
		// Each level is built from three literals joined with +, and the spaces sit at the piece
		// boundaries ("channels " then "power …, then" then " sweeps"); removing one of those
		// spaces runs two words together. Damage rises by 8 from 24 to 80 and stun by 0.1s from
		// 0.4s to 1.1s.
		SKILL_CRUSADER_SWEEP                  	        = new string[8]{"Cooldown: 18s \nArea: Circle, 4 \nDamage: 24\nStun: 0.4s \n \nThe Crusader channels "+
																		"power through his blade, then"+
																		" sweeps it in a wide arc around him, gravelly injuring all enemies.",  //1
																	"Cooldown: 17s \nArea: Circle, 4 \nDamage: 32\nStun: 0.5s \n \nThe Crusader channels "+
																	"power through his blade, then"+
																	" sweeps it in a wide arc around him, gravelly injuring all enemies.",  //2
																	"Cooldown: 16s \nArea: Circle, 4 \nDamage: 40\nStun: 0.6s \n \nThe Crusader channels "+
																	"power through his blade, then"+
																	" sweeps it in a wide arc around him, gravelly injuring all enemies.",  //3
																	"Cooldown: 14s \nArea: Circle, 4 \nDamage: 48\nStun: 0.7s \n \nThe Crusader channels "+
																	"power through his blade, then"+
																	" sweeps it in a wide arc around him, gravelly injuring all enemies.",  //4
																	"Cooldown: 13s \nArea: Circle, 4 \nDamage: 56\nStun: 0.8s \n \nThe Crusader channels "+
																	"power through his blade, then"+
																	" sweeps it in a wide arc around him, gravelly injuring all enemies.",  //5
																	"Cooldown: 12s \nArea: Circle, 4 \nDamage: 64\nStun: 0.9s \n \nThe Crusader channels "+
																	"power through his blade, then"+
																	" sweeps it in a wide arc around him, gravelly injuring all enemies.",  //6
																	"Cooldown: 11s \nArea: Circle, 4 \nDamage: 72\nStun: 1s \n \nThe Crusader channels "+
																	"power through his blade, then"+
																	" sweeps it in a wide arc around him, gravelly injuring all enemies.",  //7
																	"Cooldown: 9s \nArea: Circle, 4 \nDamage: 80\nStun: 1.1s \n \nThe Crusader channels "+
																	"power through his blade, then"+
																	" sweeps it in a wide arc around him, gravelly injuring all enemies."}; //8

		
		// Crusader 2 Buff: Blinding Light
		SKILL_CRUSADER_BLINDING_LIGHT_NAME              = "Blinding Light";
		// The debuff lasts a fixed 10s, so the burn over one use is the per-second damage times
		// 10: 2 × 10 = 20 at level 1 and 7 × 10 = 70 at level 8. The attack penalty deepens
		// unevenly from -2 to -7 and cooldown falls from 14s to 4s.
		SKILL_CRUSADER_BLINDING_LIGHT          	        = new string[8]{"Cooldown: 14s \nDuration: 10s \nArea: Circle, 6 \nAttack: -2 \nDamage: 2 per second \n \nChanneling holy light through the gems on his sword, the Crusader blinds and burns his enemies.", //1
																	"Cooldown: 13s \nDuration: 10s \nArea: Circle, 6 \nAttack: -3 \nDamage: 3 per second \n \nChanneling holy light through the gems on his sword, the Crusader blinds and burns his enemies.",//2
																	"Cooldown: 11s \nDuration: 10s \nArea: Circle, 6 \nAttack: -3 \nDamage: 4 per second \n \nChanneling holy light through the gems on his sword, the Crusader blinds and burns his enemies.", //3
																	"Cooldown: 10s \nDuration: 10s \nArea: Circle, 6 \nAttack: -4 \nDamage: 4 per second \n \nChanneling holy light through the gems on his sword, the Crusader blinds and burns his enemies.", //4
																	"Cooldown: 8s \nDuration: 10s \nArea: Circle, 6 \nAttack: -5 \nDamage: 5 per second \n \nChanneling holy light through the gems on his sword, the Crusader blinds and burns his enemies.", //5
																	"Cooldown: 7s \nDuration: 10s \nArea: Circle, 6 \nAttack: -6 \nDamage: 6 per second \n \nChanneling holy light through the gems on his sword, the Crusader blinds and burns his enemies.", //6
																	"Cooldown: 5s \nDuration: 10s \nArea: Circle, 6 \nAttack: -6 \nDamage: 7 per second \n \nChanneling holy light through the gems on his sword, the Crusader blinds and burns his enemies.", //7
																	"Cooldown: 4s \nDuration: 10s \nArea: Circle, 6 \nAttack: -7 \nDamage: 7 per second \n \nChanneling holy light through the gems on his sword, the Crusader blinds and burns his enemies." }; //8
		
		// Crusader 3 Buff: Lay On Hands
		SKILL_CRUSADER_LAY_ON_HANDS_NAME                = "Lay On Hands";
		// Self and ally healing rise at different rates: self healing gains 10 per level (30 to
		// 100), while ally healing goes 25, 33, 41, 50, 58, 66, 75, 83. At level 8 one cast heals
		// the caster 100 and each ally in the radius-6 circle 83.
		SKILL_CRUSADER_LAY_ON_HANDS   		            = new string[8]{"Cooldown: 18s \nArea: Circle, 6 \nHP, self: 30 \nHP, allies: 25 \n \nDrawing on holy power, the Crusader heals himself and all his allies.", //1
																	"Cooldown: 17s \nArea: Circle, 6 \nHP, self: 40 \nHP, allies: 33 \n \nDrawing on holy power, the Crusader heals himself and all his allies.", //2
																	"Cooldown: 16s \nArea: Circle, 6 \nHP, self: 50 \nHP, allies: 41 \n \nDrawing on holy power, the Crusader heals himself and all his allies.", //3
																	"Cooldown: 15s \nArea: Circle, 6 \nHP, self: 60 \nHP, allies: 50 \n \nDrawing on holy power, the Crusader heals himself and all his allies.", //4
																	"Cooldown: 14s \nArea: Circle, 6 \nHP, self: 70 \nHP, allies: 58 \n \nDrawing on holy power, the Crusader heals himself and all his allies.", //5
																	"Cooldown: 13s \nArea: Circle, 6 \nHP, self: 80 \nHP, allies: 66 \n \nDrawing on holy power, the Crusader heals himself and all his allies.", //6
																	"Cooldown: 12s \nArea: Circle, 6 \nHP, self: 90 \nHP, allies: 75 \n \nDrawing on holy power, the Crusader heals himself and all his allies.", //7
																	"Cooldown: 11s \nArea: Circle, 6 \nHP, self: 100 \nHP, allies: 83 \n \nDrawing on holy power, the Crusader heals himself and all his allies." }; //8

		// Crusader 4 Ultimate: Eagle Flight
		SKILL_CRUSADER_EAGLE_FLIGHT_NAME                = "Eagle Flight";
		// Six-level ultimate. The 2.5s stun and range 18 stay fixed while damage rises by 26 per
		// level (56, 82 … 186) and cooldown falls by 3s (63 to 48). The description is four
		// literals joined with +, each ending in a space so the words stay apart.
		SKILL_CRUSADER_EAGLE_FLIGHT        		        = new string[6]{"Cooldown: 63s \nRange: 18 \nMove: Teleport to target \nStun: 2.5s \nDamage: 56 \n \nEmpowered by his devotion, "+
																		"the Crusader leaps into the air "+
																		"and lands wherever his foe is, "+
																		"landing with a terrible, earth-shaking impact.",//1 
																		"Cooldown: 60s \nRange: 18 \nMove: Teleport to target \nStun: 2.5s \nDamage: 82 \n \nEmpowered by his devotion, "+
																		"the Crusader leaps into the air "+
																		"and lands wherever his foe is, "+ 
																		"landing with a terrible, earth-shaking impact.",//2
																		"Cooldown: 57s \nRange: 18 \nMove: Teleport to target \nStun: 2.5s \nDamage: 108 \n \nEmpowered by his devotion, "+
																		"the Crusader leaps into the air "+
																		"and lands wherever his foe is, "+ 
																		"landing with a terrible, earth-shaking impact.",//3
																		"Cooldown: 54s \nRange: 18 \nMove: Teleport to target \nStun: 2.5s \nDamage: 134 \n \nEmpowered by his devotion, "+
																		"the Crusader leaps into the air "+
																		"and lands wherever his foe is, "+ 
																		"landing with a terrible, earth-shaking impact.",//4
																		"Cooldown: 51s \nRange: 18 \nMove: Teleport to target \nStun: 2.5s \nDamage: 160 \n \nEmpowered by his devotion, "+
																		"the Crusader leaps into the air "+
																		"and lands wherever his foe is, "+ 
																		"landing with a terrible, earth-shaking impact.",//5
																		"Cooldown: 48s \nRange: 18 \nMove: Teleport to target \nStun: 2.5s \nDamage: 186 \n \nEmpowered by his devotion, "+
																		"the Crusader leaps into the air "+
																		"and lands wherever his foe is, "+ 
																		"landing with a terrible, earth-shaking impact."};//6
		
		// Soultaker 1 Buff
		SKILL_SOULTAKER_CALLED_SHOT_NAME     		    = "Called Shot";
		// The root time grows 0.3s per level, from 2.1s to 4.2s, while damage follows the same 15
		// to 54 steps as Leap. "Movement: Reduced to 0" is the same on every level, so only
		// duration, cooldown and damage change.
		SKILL_SOULTAKER_CALLED_SHOT     		        = new string[8]{"Cooldown: 12s \nDuration: 2.1s \nRange: 9 \nDamage: 15 \nMovement: Reduced to 0 \n \nThe Soultaker aims a "+
																		"dagger for the target's limbs, " +
																		"rooting him on the spot for some time and dealing damage.", //1
																	"Cooldown: 11s \nDuration: 2.4s \nRange: 9 \nDamage: 21 \nMovement: Reduced to 0 \n \nThe Soultaker aims a "+
																	"dagger for the target's limbs, " +
																	"rooting him on the spot for some time and dealing damage.", //2
																	"Cooldown: 10s \nDuration: 2.7s \nRange: 9 \nDamage: 26 \nMovement: Reduced to 0 \n \nThe Soultaker aims a "+
																	"dagger for the target's limbs, " +
																	"rooting him on the spot for some time and dealing damage.", //3
																	"Cooldown: 9s \nDuration: 3s \nRange: 9 \nDamage: 32 \nMovement: Reduced to 0 \n \nThe Soultaker aims a "+
																	"dagger for the target's limbs, " +
																	"rooting him on the spot for some time and dealing damage.", //4
																	"Cooldown: 8s \nDuration: 3.3s \nRange: 9 \nDamage: 37 \nMovement: Reduced to 0 \n \nThe Soultaker aims a "+
																	"dagger for the target's limbs, " +
																	"rooting him on the spot for some time and dealing damage.", //5
																	"Cooldown: 7s \nDuration: 3.6s \nRange: 9 \nDamage: 43 \nMovement: Reduced to 0 \n \nThe Soultaker aims a "+
																	"dagger for the target's limbs, " +
																	"rooting him on the spot for some time and dealing damage.",  //6
																	"Cooldown: 6s \nDuration: 3.9s \nRange: 9 \nDamage: 48 \nMovement: Reduced to 0 \n \nThe Soultaker aims a "+
																	"dagger for the target's limbs, " +
																	"rooting him on the spot for some time and dealing damage.", //7
																	"Cooldown: 5s \nDuration: 4.2s \nRange: 9 \nDamage: 54 \nMovement: Reduced to 0 \n \nThe Soultaker aims a "+
																	"dagger for the target's limbs, " +
																	"rooting him on the spot for some time and dealing damage."}; //8
		
		// Soultaker 2 Buff
		SKILL_SOULTAKER_HORNET_NEST_NAME                = "Hornet Nest";
		// Duration is a fixed 5s, so total damage per cast is the per-second figure times 5: 6 × 5
		// = 30 at level 1 and 20 × 5 = 100 at level 8. The slow grows by 2 per level, from -15 to
		// -29.
		SKILL_SOULTAKER_HORNET_NEST                     = new string[8]{"Cooldown: 20s \nDuration: 5s \nRange: 9m \nArea: Sphere, 4 \nDamage: 6 per second \nMovement: -15 \n \nHurling a nest of hornets, the Soultaker injures and distracts all enemies in a large area.", //1
																			"Cooldown: 18s \nDuration: 5s \nRange: 9m \nArea: Sphere, 4 \nDamage: 8 per second \nMovement: -17 \n \nHurling a nest of hornets, the Soultaker injures and distracts all enemies in a large area.", //2
																			"Cooldown: 17s \nDuration: 5s \nRange: 9m \nArea: Sphere, 4 \nDamage: 10 per second \nMovement: -19 \n \nHurling a nest of hornets, the Soultaker injures and distracts all enemies in a large area.", //3
																			"Cooldown: 15s \nDuration: 5s \nRange: 9m \nArea: Sphere, 4 \nDamage: 12 per second \nMovement: -21 \n \nHurling a nest of hornets, the Soultaker injures and distracts all enemies in a large area.", //4 
																			"Cooldown: 14s \nDuration: 5s \nRange: 9m \nArea: Sphere, 4 \nDamage: 14 per second \nMovement: -23 \n \nHurling a nest of hornets, the Soultaker injures and distracts all enemies in a large area.", //5
																			"Cooldown: 12s \nDuration: 5s \nRange: 9m \nArea: Sphere, 4 \nDamage: 16 per second \nMovement: -25 \n \nHurling a nest of hornets, the Soultaker injures and distracts all enemies in a large area.", //6
																			"Cooldown: 11s \nDuration: 5s \nRange: 9m \nArea: Sphere, 4 \nDamage: 18 per second \nMovement: -27 \n \nHurling a nest of hornets, the Soultaker injures and distracts all enemies in a large area.", //7
																			"Cooldown: 9s \nDuration: 5s \nRange: 9m \nArea: Sphere, 4 \nDamage: 20 per second \nMovement: -29 \n \nHurling a nest of hornets, the Soultaker injures and distracts all enemies in a large area."}; //8
		
		// Soultaker 3 Buff
		SKILL_SOULTAKER_RENDING_DASH_NAME               = "Rending Dash";
		// Damage alternates steps of 8 and 7 (20, 28, 35, 43, 50, 58, 65, 73) while the 12m range
		// and the width-2 rectangle stay fixed. Each level is two literals, and the first ends in
		// "Soultaker " so the join keeps its space.
		SKILL_SOULTAKER_RENDING_DASH              	    = new string[8]{"Cooldown: 18s \nRange: 12m \nArea: Rectangle to target, 2 \nDamage: 20 \n \nTwo daggers charged with power, the Soultaker "+
																		"dashes forward, covering ground quickly and damaging all enemies on her path.", //1
																	"Cooldown: 16s \nRange: 12m \nArea: Rectangle to target, 2 \nDamage: 28 \n \nTwo daggers charged with power, the Soultaker "+
																	"dashes forward, covering ground quickly and damaging all enemies on her path.", //2
																	"Cooldown: 15s \nRange: 12m \nArea: Rectangle to target, 2 \nDamage: 35 \n \nTwo daggers charged with power, the Soultaker "+
																	"dashes forward, covering ground quickly and damaging all enemies on her path.", //3
																	"Cooldown: 14s \nRange: 12m \nArea: Rectangle to target, 2 \nDamage: 43 \n \nTwo daggers charged with power, the Soultaker "+
																	"dashes forward, covering ground quickly and damaging all enemies on her path.", //4
																	"Cooldown: 12s \nRange: 12m \nArea: Rectangle to target, 2 \nDamage: 50 \n \nTwo daggers charged with power, the Soultaker "+
																	"dashes forward, covering ground quickly and damaging all enemies on her path.", //5
																	"Cooldown: 11s \nRange: 12m \nArea: Rectangle to target, 2 \nDamage: 58 \n \nTwo daggers charged with power, the Soultaker "+
																	"dashes forward, covering ground quickly and damaging all enemies on her path.", //6
																	"Cooldown: 10s \nRange: 12m \nArea: Rectangle to target, 2 \nDamage: 65 \n \nTwo daggers charged with power, the Soultaker "+
																	"dashes forward, covering ground quickly and damaging all enemies on her path.", //7
																	"Cooldown: 8s \nRange: 12m \nArea: Rectangle to target, 2 \nDamage: 73 \n \nTwo daggers charged with power, the Soultaker "+
																	"dashes forward, covering ground quickly and damaging all enemies on her path."}; //8
		
		// Soultaker 4 Ultimate
		SKILL_SOULTAKER_SACRIFICIAL_DAGGER_NAME    		= "Sacrificial Dagger";
		// Ultimate with six levels. Both the length and the drain rate grow, so the HP drained per
		// use is rate times duration: 2 × 10 = 20 at level 1 and 7 × 15 = 105 at level 6. Cooldown
		// falls 3s per level, from 37s to 22s.
		SKILL_SOULTAKER_SACRIFICIAL_DAGGER		        = new string[6]{"Cooldown: 37s \nDuration: 10s \nRange: 9 \nAttack drained: 5 \nHP drained: 2 per second \n \nImbuing one of her "+
																		"daggers with dark magic, the Soultaker takes the enemy's strength for herself.",//1
																		"Cooldown: 34s \nDuration: 11s \nRange: 9 \nAttack drained: 7 \nHP drained: 3 per second \n \nImbuing one of her "+
																		"daggers with dark magic, the Soultaker takes the enemy's strength for herself.",//2
																		"Cooldown: 31s \nDuration: 12s \nRange: 9 \nAttack drained: 8 \nHP drained: 4 per second \n \nImbuing one of her "+
																		"daggers with dark magic, the Soultaker takes the enemy's strength for herself.",//3
																		"Cooldown: 28s \nDuration: 13s \nRange: 9 \nAttack drained: 10 \nHP drained: 5 per second \n \nImbuing one of her "+
																		"daggers with dark magic, the Soultaker takes the enemy's strength for herself.",//4
																		"Cooldown: 25s \nDuration: 14s \nRange: 9 \nAttack drained: 11 \nHP drained: 6 per second \n \nImbuing one of her "+
																		"daggers with dark magic, the Soultaker takes the enemy's strength for herself.",//5
																		"Cooldown: 22s \nDuration: 15s \nRange: 9 \nAttack drained: 13 \nHP drained: 7 per second \n \nImbuing one of her "+
																		"daggers with dark magic, the Soultaker takes the enemy's strength for herself."};//6
		
		// Sand Queen 1 Buff
		SKILL_SAND_QUEEN_CLAIM_LIFE_NAME          		= "Claim Life";
		// The self heal has a base plus a per-enemy part, both equal to 6 × level: at level 1 with
		// three enemies hit it totals 6 + 3 × 6 = 24, and at level 8 with two enemies 20 + 2 × 20
		// = 60. Damage rises by 5 from 15 to 50.
		SKILL_SAND_QUEEN_CLAIM_LIFE         	        = new string[8]{"Cooldown: 17s \nArea: Circle, 4 \nDamage: 15 \nHP, self: 6, +6 per enemy affected \n \nUsing the ancient "+
																		"magic of her people, the Sand Queen draws "+
																		"life from all around her, healing her injuries.",//1 
																	"Cooldown: 16s \nArea: Circle, 4 \nDamage: 20 \nHP, self: 8, +8 per enemy affected \n \nUsing the ancient "+
																	"magic of her people, the Sand Queen draws "+
																	"life from all around her, healing her injuries.",//2
																	"Cooldown: 15s \nArea: Circle, 4 \nDamage: 25 \nHP, self: 10, +10 per enemy affected \n \nUsing the ancient "+
																	"magic of her people, the Sand Queen draws "+
																	"life from all around her, healing her injuries.",//3
																	"Cooldown: 14s \nArea: Circle, 4 \nDamage: 30 \nHP, self: 12, +12 per enemy affected \n \nUsing the ancient "+
																	"magic of her people, the Sand Queen draws "+
																	"life from all around her, healing her injuries.",//4
																	"Cooldown: 13s \nArea: Circle, 4 \nDamage: 35 \nHP, self: 14, +14 per enemy affected \n \nUsing the ancient "+
																	"magic of her people, the Sand Queen draws "+
																	"life from all around her, healing her injuries.",//5
																	"Cooldown: 12s \nArea: Circle, 4 \nDamage: 40 \nHP, self: 16, +16 per enemy affected \n \nUsing the ancient "+
																	"magic of her people, the Sand Queen draws "+
																	"life from all around her, healing her injuries.",//6
																	"Cooldown: 11s \nArea: Circle, 4 \nDamage: 45 \nHP, self: 18, +18 per enemy affected \n \nUsing the ancient "+
																	"magic of her people, the Sand Queen draws "+
																	"life from all around her, healing her injuries.",//7
																	"Cooldown: 10s \nArea: Circle, 4 \nDamage: 50 \nHP, self: 20, +20 per enemy affected \n \nUsing the ancient "+
																	"magic of her people, the Sand Queen draws "+
																	"life from all around her, healing her injuries."}; //8
		
		// Sand Queen 2 Buff
		SKILL_SAND_QUEEN_CURSE_NAME          		    = "Curse";
		// Duration grows 0.5s per level (7s to 10.5s) and the skill cooldown penalty 5 per level
		// (-30 to -65). Total damage per cast is rate times duration, for example 4 × 7 = 28 at
		// level 1 and 14 × 10.5 = 147 at level 8. A blank line sits inside the initializer between
		// levels 2 and 3; it does not add an element.
		SKILL_SAND_QUEEN_CURSE                          = new string[8]{"Cooldown: 26s \nDuration: 7s \nRange: 12 \nArmor: -2 \nSkill Cooldown: -30 \nDamage: 4 per second \n \n" +
																		"The Sand Queen can fashion terrible curses that " +
																		"impair the ability of enemies to fight against her.", //1
																	"Cooldown: 23s \nDuration: 7.5s \nRange: 12 \nArmor: -3 \nSkill Cooldown: -35 \nDamage: 6 per second \n \n" +
																	"The Sand Queen can fashion terrible curses that " +
																	"impair the ability of enemies to fight against her.", //2
																	
																	"Cooldown: 20s \nDuration: 8s \nRange: 12 \nArmor: -3 \nSkill Cooldown: -40 \nDamage: 7 per second \n \n" +
																	"The Sand Queen can fashion terrible curses that " +
																	"impair the ability of enemies to fight against her.", //3
																	"Cooldown: 18s \nDuration: 8.5s \nRange: 12 \nArmor: -4 \nSkill Cooldown: -45 \nDamage: 8 per second \n \n" +
																	"The Sand Queen can fashion terrible curses that " +
																	"impair the ability of enemies to fight against her.", //4
																	"Cooldown: 15s \nDuration: 9s \nRange: 12 \nArmor: -5 \nSkill Cooldown: -50 \nDamage: 10 per second \n \n" +
																	"The Sand Queen can fashion terrible curses that " +
																	"impair the ability of enemies to fight against her.", //5
																	"Cooldown: 12s \nDuration: 9.5s \nRange: 12 \nArmor: -5 \nSkill Cooldown: -55 \nDamage: 11 per second \n \n" +
																	"The Sand Queen can fashion terrible curses that " +
																	"impair the ability of enemies to fight against her.", //6
																	"Cooldown: 10s \nDuration: 10s \nRange: 12 \nArmor: -6 \nSkill Cooldown: -60 \nDamage: 12 per second \n \n" +
																	"The Sand Queen can fashion terrible curses that " +
																	"impair the ability of enemies to fight against her.", //7
																	"Cooldown: 7s \nDuration: 10.5s \nRange: 12 \nArmor: -7 \nSkill Cooldown: -65 \nDamage: 14 per second \n \n" +
																	"The Sand Queen can fashion terrible curses that " +
																	"impair the ability of enemies to fight against her."}; //8
		
		// Sand Queen 3 Buff
		SKILL_SAND_QUEEN_SUMMON_NAME               		= "Summon";
		// The 0.8s stun and range 12 are the same on all eight levels; damage rises by 14 and 12
		// in turn, from 36 to 128, while cooldown falls from 22s to 13s.
		SKILL_SAND_QUEEN_SUMMON	                        = new string[8]{"Cooldown: 22s \nRange: 12 \nMove: Target pulled to user \nDamage: 36 \nStun: 0.8s\n \nImposing the power of her mind, the Sand Queen pulls an enemy "+
																		"towards her and delivers a brutal blow.", //1
																	"Cooldown: 21s \nRange: 12 \nMove: Target pulled to user \nDamage: 50 \nStun: 0.8s\n \nImposing the power of her mind, the Sand Queen pulls an enemy "+
																	"towards her and delivers a brutal blow.", //2
																	"Cooldown: 20s \nRange: 12 \nMove: Target pulled to user \nDamage: 62 \nStun: 0.8s\n \nImposing the power of her mind, the Sand Queen pulls an enemy "+
																	"towards her and delivers a brutal blow.", //3
																	"Cooldown: 18s \nRange: 12 \nMove: Target pulled to user \nDamage: 76 \nStun: 0.8s\n \nImposing the power of her mind, the Sand Queen pulls an enemy "+
																	"towards her and delivers a brutal blow.", //4
																	"Cooldown: 17s \nRange: 12 \nMove: Target pulled to user \nDamage: 88 \nStun: 0.8s\n \nImposing the power of her mind, the Sand Queen pulls an enemy "+
																	"towards her and delivers a brutal blow.", //5
																	"Cooldown: 16s \nRange: 12 \nMove: Target pulled to user \nDamage: 102 \nStun: 0.8s\n \nImposing the power of her mind, the Sand Queen pulls an enemy "+
																	"towards her and delivers a brutal blow.", //6
																	"Cooldown: 14s \nRange: 12 \nMove: Target pulled to user \nDamage: 114 \nStun: 0.8s\n \nImposing the power of her mind, the Sand Queen pulls an enemy "+
																	"towards her and delivers a brutal blow.", //7
																	"Cooldown: 13s \nRange: 12 \nMove: Target pulled to user \nDamage: 128 \nStun: 0.8s\n \nImposing the power of her mind, the Sand Queen pulls an enemy "+
																	"towards her and delivers a brutal blow."}; //8
		
		// Sand Queen 4 Ultimate
		SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_NAME    	= "Breath Of The Sands";
		// Six-level ultimate whose first line is split mid-list, so the second piece begins with
		// "\nMovement" to keep the line break. Enemy movement stays at -25 while the rest scales:
		// self healing 4 to 11 HP per second over 13s to 18s, self cooldown bonus +12 to +32 in
		// steps of 4, and cooldown 68s down to 38s in steps of 6.
		SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS   		    = new string[6]{"Cooldown: 68s \nDuration: 13s \nRange: 12 \nArea: Circle, 6 \nHP, self: +4 per second \nSkill Cooldown, self: +12 "+
																		"\nMovement, enemy: -25 \nAttack, enemy: -4 \n \nUsing forbidden magic, the Sand Queen calls the desert "+
																		"to her, creating a sandstorm within which she is the top predator.", //1
																        "Cooldown: 62s \nDuration: 14s \nRange: 12 \nArea: Circle, 6 \nHP, self: +5 per second \nSkill Cooldown, self: +16 "+
																        "\nMovement, enemy: -25 \nAttack, enemy: -6 \n \nUsing forbidden magic, the Sand Queen calls the desert "+
																		"to her, creating a sandstorm within which she is the top predator.", //2
																        "Cooldown: 56s \nDuration: 15s \nRange: 12 \nArea: Circle, 6 \nHP, self: +7 per second \nSkill Cooldown, self: +20 "+
																        "\nMovement, enemy: -25 \nAttack, enemy: -7 \n \nUsing forbidden magic, the Sand Queen calls the desert "+
																		"to her, creating a sandstorm within which she is the top predator.", //3
																        "Cooldown: 50s \nDuration: 16s \nRange: 12 \nArea: Circle, 6 \nHP, self: +8 per second \nSkill Cooldown, self: +24 "+
																        "\nMovement, enemy: -25 \nAttack, enemy: -9 \n \nUsing forbidden magic, the Sand Queen calls the desert "+
																		"to her, creating a sandstorm within which she is the top predator.", //4
																       	"Cooldown: 44s \nDuration: 17s \nRange: 12 \nArea: Circle, 6 \nHP, self: +9 per second \nSkill Cooldown, self: +28 "+
																       	"\nMovement, enemy: -25 \nAttack, enemy: -10 \n \nUsing forbidden magic, the Sand Queen calls the desert "+
																		"to her, creating a sandstorm within which she is the top predator.", //5
																       	"Cooldown: 38s \nDuration: 18s \nRange: 12 \nArea: Circle, 6 \nHP, self: +11 per second \nSkill Cooldown, self: +32 "+
																       	"\nMovement, enemy: -25 \nAttack, enemy: -12 \n \nUsing forbidden magic, the Sand Queen calls the desert "+
																		"to her, creating a sandstorm within which she is the top predator."};//6

		
		// Sunbird 1 Buff
		SKILL_SUNBIRD_ENFLAME_NAME               		= "Enflame";
		// The burn lasts a fixed 4s and the area follows the target, so total damage to each enemy
		// caught is rate × 4: 7 × 4 = 28 at level 1 and 25 × 4 = 100 at level 8. Damage per second
		// rises by 3 and 2 in turn.
		SKILL_SUNBIRD_ENFLAME		                    = new string[8]{"Cooldown: 12s \nDuration: 4s \nRange: 12 \nArea: Circle, 4. Follows target \nDamage: 7 per second \n \nCalling upon elemental fire, The Sunbird blasts " +
																		"the enemy, burning them and any " +
																		"other enemies nearby.", //1
																		"Cooldown: 11s \nDuration: 4s \nRange: 12 \nArea: Circle, 4. Follows target \nDamage: 10 per second \n \nCalling upon elemental fire, The Sunbird blasts " +
																		"the enemy, burning them and any " +
																		"other enemies nearby.", //2
																		"Cooldown: 10s \nDuration: 4s \nRange: 12 \nArea: Circle, 4. Follows target \nDamage: 12 per second \n \nCalling upon elemental fire, The Sunbird blasts " +
																		"the enemy, burning them and any " +
																		"other enemies nearby.", //3
																		"Cooldown: 9s \nDuration: 4s \nRange: 12 \nArea: Circle, 4. Follows target \nDamage: 15 per second \n \nCalling upon elemental fire, The Sunbird blasts " +
																		"the enemy, burning them and any " +
																		"other enemies nearby.", //4
																		"Cooldown: 8s \nDuration: 4s \nRange: 12 \nArea: Circle, 4. Follows target \nDamage: 17 per second \n \nCalling upon elemental fire, The Sunbird blasts " +
																		"the enemy, burning them and any " +
																		"other enemies nearby.", //5
																		"Cooldown: 7s \nDuration: 4s \nRange: 12 \nArea: Circle, 4. Follows target \nDamage: 20 per second \n \nCalling upon elemental fire, The Sunbird blasts " +
																		"the enemy, burning them and any " +
																		"other enemies nearby.", //6
																		"Cooldown: 6s \nDuration: 4s \nRange: 12 \nArea: Circle, 4. Follows target \nDamage: 22 per second \n \nCalling upon elemental fire, The Sunbird blasts " +
																		"the enemy, burning them and any " +
																		"other enemies nearby.", //7
																		"Cooldown: 5s \nDuration: 4s \nRange: 12 \nArea: Circle, 4. Follows target \nDamage: 25 per second \n \nCalling upon elemental fire, The Sunbird blasts " +
																		"the enemy, burning them and any " +
																		"other enemies nearby."}; //8
		
		// Sunbird 2 Buff
		SKILL_SUNBIRD_FIREWALL_NAME    		 		    = "Firewall";
		// Duration grows 0.4s per level, from 5.2s to 8s, while the -35 slow stays fixed. Damage
		// to an enemy standing in the wall for its whole life is rate times duration: 5 × 5.2 = 26
		// at level 1 and 18 × 8 = 144 at level 8.
		SKILL_SUNBIRD_FIREWALL                         	= new string[8]{"Cooldown: 25s \nDuration: 5.2s \nRange: 12 \nArea: Wall, 2x5 \nMovement: -35 \n Damage: 5 per second " +
																		"\n \nThe Sunbird raises a wall of flames that slow and burn any " +
																		"enemy who comes too close.", //1
																		"Cooldown: 23s \nDuration: 5.6s \nRange: 12 \nArea: Wall, 2x5 \nMovement: -35 \n Damage: 7 per second " +
																		"\n \nThe Sunbird raises a wall of flames that slow and burn any " +
																		"enemy who comes too close.", //2
																		"Cooldown: 22s \nDuration: 6s \nRange: 12 \nArea: Wall, 2x5 \nMovement: -35 \n Damage: 9 per second " +
																		"\n \nThe Sunbird raises a wall of flames that slow and burn any " +
																		"enemy who comes too close.", //3
																		"Cooldown: 20s \nDuration: 6.4s \nRange: 12 \nArea: Wall, 2x5 \nMovement: -35 \n Damage: 11 per second " +
																		"\n \nThe Sunbird raises a wall of flames that slow and burn any " +
																		"enemy who comes too close.", //4
																		"Cooldown: 19s \nDuration: 6.8s \nRange: 12 \nArea: Wall, 2x5 \nMovement: -35 \n Damage: 12 per second " +
																		"\n \nThe Sunbird raises a wall of flames that slow and burn any " +
																		"enemy who comes too close.", //5
																		"Cooldown: 17s \nDuration: 7.2s \nRange: 12 \nArea: Wall, 2x5 \nMovement: -35 \n Damage: 14 per second " +
																		"\n \nThe Sunbird raises a wall of flames that slow and burn any " +
																		"enemy who comes too close.", //6
																		"Cooldown: 16s \nDuration: 7.6s \nRange: 12 \nArea: Wall, 2x5 \nMovement: -35 \n Damage: 16 per second " +
																		"\n \nThe Sunbird raises a wall of flames that slow and burn any " +
																		"enemy who comes too close.", //7
																		"Cooldown: 14s \nDuration: 8s \nRange: 12 \nArea: Wall, 2x5 \nMovement: -35 \n Damage: 18 per second " +
																		"\n \nThe Sunbird raises a wall of flames that slow and burn any " +
																		"enemy who comes too close."}; //8
		
		// Sunbird 3 Buff
		SKILL_SUNBIRD_FLAME_OF_HOPE_NAME          		= "Flame Of Hope";
		// Duration (12s) and area (circle, 6) are fixed; attack rises 4, 5, 7, 8, 10, 11, 13, 14
		// and movement climbs in pairs of equal values, 10 then 15, 15, 20, 20, 25, 25, 30.
		SKILL_SUNBIRD_FLAME_OF_HOPE            			= new string[8]{"Cooldown: 14s \nDuration: 12s\nArea: Circle, 6 \nMovement: +10 \nAttack: +4 \n \nThe Sunbird inspires all nearby allies, inspiring them to greater speed and strength.", //1
																			"Cooldown: 13s \nDuration: 12s\nArea: Circle, 6 \nMovement: +15 \nAttack: +5 \n \nThe Sunbird inspires all nearby allies, inspiring them to greater speed and strength.", //2
																			"Cooldown: 12s \nDuration: 12s\nArea: Circle, 6 \nMovement: +15 \nAttack: +7 \n \nThe Sunbird inspires all nearby allies, inspiring them to greater speed and strength.", //3
																			"Cooldown: 11s \nDuration: 12s\nArea: Circle, 6 \nMovement: +20 \nAttack: +8 \n \nThe Sunbird inspires all nearby allies, inspiring them to greater speed and strength.", //4
																			"Cooldown: 10s \nDuration: 12s\nArea: Circle, 6 \nMovement: +20 \nAttack: +10 \n \nThe Sunbird inspires all nearby allies, inspiring them to greater speed and strength.", //5
																			"Cooldown: 9s \nDuration: 12s\nArea: Circle, 6 \nMovement: +25 \nAttack: +11 \n \nThe Sunbird inspires all nearby allies, inspiring them to greater speed and strength.", //6
																			"Cooldown: 8s \nDuration: 12s\nArea: Circle, 6 \nMovement: +25 \nAttack: +13 \n \nThe Sunbird inspires all nearby allies, inspiring them to greater speed and strength.", //7
																			"Cooldown: 7s \nDuration: 12s\nArea: Circle, 6 \nMovement: +30 \nAttack: +14 \n \nThe Sunbird inspires all nearby allies, inspiring them to greater speed and strength."}; //8
		
		// Sunbird 4 Ultimate
		SKILL_SUNBIRD_REBIRTH_NAME                   	= "Rebirth";
		// Six-level ultimate. Healing lasts a fixed 4s, so the HP restored per use is 35 × 4 = 140
		// at level 1 and 70 × 4 = 280 at level 6, with 7 more per second each level. The closing
		// blast rises by 15, from 45 to 120, and cooldown falls by 10s, from 110s to 60s.
		SKILL_SUNBIRD_REBIRTH                         	= new string[6]{"Cooldown: 110s \nDuration: 4s \nSkill Cooldown: Stopped for duration \nDamage: Invulnerable for duration \n" +
																		"HP: +35 per second \nDamage, at end, in a large circle: 45 \n" +
																		" \nSealing herself within an egg, the sunbird restores herself, and then emerges " +
																		"in an explosion of pure magical fire.", //1
																			"Cooldown: 100s \nDuration: 4s \nSkill Cooldown: Stopped for duration \nDamage: Invulnerable for duration \n" +
																		"HP: +42 per second \nDamage, at end, in a large circle: 60 \n" +
																		" \nSealing herself within an egg, the sunbird restores herself, and then emerges " +
																		"in an explosion of pure magical fire.", //2
																			"Cooldown: 90s \nDuration: 4s \nSkill Cooldown: Stopped for duration \nDamage: Invulnerable for duration \n" +
																		"HP: +49 per second \nDamage, at end, in a large circle: 75 \n" +
																		" \nSealing herself within an egg, the sunbird restores herself, and then emerges " +
																		"in an explosion of pure magical fire.", //3
																			"Cooldown: 80s \nDuration: 4s \nSkill Cooldown: Stopped for duration \nDamage: Invulnerable for duration \n" +
																		"HP: +56 per second \nDamage, at end, in a large circle: 90 \n" +
																		" \nSealing herself within an egg, the sunbird restores herself, and then emerges " +
																		"in an explosion of pure magical fire.", //4
																			"Cooldown: 70s \nDuration: 4s \nSkill Cooldown: Stopped for duration \nDamage: Invulnerable for duration \n" +
																		"HP: +63 per second \nDamage, at end, in a large circle: 105 \n" +
																		" \nSealing herself within an egg, the sunbird restores herself, and then emerges " +
																		"in an explosion of pure magical fire.", //5
																			"Cooldown: 60s \nDuration: 4s \nSkill Cooldown: Stopped for duration \nDamage: Invulnerable for duration \n" +
																		"HP: +70 per second \nDamage, at end, in a large circle: 120 \n" +
																		" \nSealing herself within an egg, the sunbird restores herself, and then emerges " +
																		"in an explosion of pure magical fire."};//6
		
		// Pill Bug 1 Buff
		SKILL_PILL_BUG_CHAKRAM_NAME          	        = "Chakram";
		// Damage applies to up to three targets, so a level-1 throw that reaches all three deals 3
		// × 16 = 48 in total and a level-8 throw 3 × 58 = 174. Damage rises by 6 per level and the
		// 0.1s stun stays fixed.
		SKILL_PILL_BUG_CHAKRAM            	            = new string[8]{"Cooldown: 14s \nRange: 12 \nDamage, to three targets: 16\nStun: 0.1s \n \nThe Pill Bug throws a boomerang-like flying blade that can ricochet from one enemy to another.", //1
																			"Cooldown: 13s \nRange: 12 \nDamage, to three targets: 22\nStun: 0.1s \n \nThe Pill Bug throws a boomerang-like flying blade that can ricochet from one enemy to another.", //2
																			"Cooldown: 12s \nRange: 12 \nDamage, to three targets: 28\nStun: 0.1s \n \nThe Pill Bug throws a boomerang-like flying blade that can ricochet from one enemy to another.", //3
																			"Cooldown: 11s \nRange: 12 \nDamage, to three targets: 34\nStun: 0.1s \n \nThe Pill Bug throws a boomerang-like flying blade that can ricochet from one enemy to another.", //4
																			"Cooldown: 10s \nRange: 12 \nDamage, to three targets: 40\nStun: 0.1s \n \nThe Pill Bug throws a boomerang-like flying blade that can ricochet from one enemy to another.", //5
																			"Cooldown: 9s \nRange: 12 \nDamage, to three targets:: 46\nStun: 0.1s \n \nThe Pill Bug throws a boomerang-like flying blade that can ricochet from one enemy to another.", //6
																			"Cooldown: 8s \nRange: 12 \nDamage, to three targets: 52\nStun: 0.1s \n \nThe Pill Bug throws a boomerang-like flying blade that can ricochet from one enemy to another.", //7
																			"Cooldown: 7s \nRange: 12 \nDamage, to three targets: 58\nStun: 0.1s \n \nThe Pill Bug throws a boomerang-like flying blade that can ricochet from one enemy to another."}; //8
		
		// Pill Bug 2 Buff
		SKILL_PILL_BUG_FLASH_BOMB_NAME          	    = "Flash Bomb";
		// The only per-level changes are cooldown (21s down to 10s) and stun, which grows 0.3s per
		// level from 2.9s to 5s; range 12 and area circle 6 stay fixed.
		SKILL_PILL_BUG_FLASH_BOMB                       = new string[8]{"Cooldown: 21s \nRange: 12 \nArea: Circle, 6 \nStun: 2.9s \n \nThe Flash Bomb allows the Pill Bug to " +
																		"stun a large number of enemies, " +
																		"for a long time.", //1
																		"Cooldown: 19s \nRange: 12 \nArea: Circle, 6 \nStun: 3.2s \n \nThe Flash Bomb allows the Pill Bug to " +
																		"stun a large number of enemies, " +
																		"for a long time.", //2
																		"Cooldown: 18s \nRange: 12 \nArea: Circle, 6 \nStun: 3.5s \n \nThe Flash Bomb allows the Pill Bug to " +
																		"stun a large number of enemies, " +
																		"for a long time.", //3
																		"Cooldown: 16s \nRange: 12 \nArea: Circle, 6 \nStun: 3.8s \n \nThe Flash Bomb allows the Pill Bug to " +
																		"stun a large number of enemies, " +
																		"for a long time.", //4
																		"Cooldown: 15s \nRange: 12 \nArea: Circle, 6 \nStun: 4.1s \n \nThe Flash Bomb allows the Pill Bug to " +
																		"stun a large number of enemies, " +
																		"for a long time.", //5
																		"Cooldown: 13s \nRange: 12 \nArea: Circle, 6 \nStun: 4.4s \n \nThe Flash Bomb allows the Pill Bug to " +
																		"stun a large number of enemies, " +
																		"for a long time.", //6
																		"Cooldown: 12s \nRange: 12 \nArea: Circle, 6 \nStun: 4.7s \n \nThe Flash Bomb allows the Pill Bug to " +
																		"stun a large number of enemies, " +
																		"for a long time.", //7
																		"Cooldown: 10s \nRange: 12 \nArea: Circle, 6 \nStun: 5s \n \nThe Flash Bomb allows the Pill Bug to " +
																		"stun a large number of enemies, " +
																		"for a long time."}; //8
		
		// Pill Bug 3 Buff
		SKILL_PILL_BUG_BURROW_NAME           	        = "Burrow";
		// Duration grows 0.25s per level (3s to 4.75s) and movement 5 per level (+25 to +60),
		// while cooldown falls from 12s to 2s in steps of 1 and 2. The "Special" line listing what
		// the hero cannot do is the same on all levels.
		SKILL_PILL_BUG_BURROW                      	    = new string[8]{"Cooldown: 12s \nDuration: 3s \nMovement: +25 \nSpecial: Can't use skills, Base Attack or be attacked " +
																		"\n \nDigging under the battlefield, the Pill Bug can move " +
																		"rapidly and safely for a short time.",//1
																		"Cooldown: 11s \nDuration: 3.25s \nMovement: +30 \nSpecial: Can't use skills, Base Attack or be attacked " +
																		"\n \nDigging under the battlefield, the Pill Bug can move " +
																		"rapidly and safely for a short time.",//2
																		"Cooldown: 9s \nDuration: 3.5s \nMovement: +35 \nSpecial: Can't use skills, Base Attack or be attacked " +
																		"\n \nDigging under the battlefield, the Pill Bug can move " +
																		"rapidly and safely for a short time.",//3
																		"Cooldown: 8s \nDuration: 3.75s \nMovement: +40 \nSpecial: Can't use skills, Base Attack or be attacked " +
																		"\n \nDigging under the battlefield, the Pill Bug can move " +
																		"rapidly and safely for a short time.",//4
																		"Cooldown: 6s \nDuration: 4s \nMovement: +45 \nSpecial: Can't use skills, Base Attack or be attacked " +
																		"\n \nDigging under the battlefield, the Pill Bug can move " +
																		"rapidly and safely for a short time.",//5
																		"Cooldown: 5s \nDuration: 4.25s \nMovement: +50 \nSpecial: Can't use skills, Base Attack or be attacked " +
																		"\n \nDigging under the battlefield, the Pill Bug can move " +
																		"rapidly and safely for a short time.",//6
																		"Cooldown: 3s \nDuration: 4.5s \nMovement: +55 \nSpecial: Can't use skills, Base Attack or be attacked " +
																		"\n \nDigging under the battlefield, the Pill Bug can move " +
																		"rapidly and safely for a short time.",//7
																		"Cooldown: 2s \nDuration: 4.75s \nMovement: +60 \nSpecial: Can't use skills, Base Attack or be attacked " +
																		"\n \nDigging under the battlefield, the Pill Bug can move " +
																		"rapidly and safely for a short time."}; //8
		
	    // Pill Bug 4 Ultimate
		SKILL_PILL_BUG_DWARVEN_FIREBOMB_NAME              = "Dwarven Firebomb";
		// Six-level ultimate with two Area lines: a width-3 rectangle to the target followed by a
		// radius-4 circle. Damage goes 42, 56, 72, 86, 102, 116 and cooldown falls 3s per level,
		// from 65s to 50s.
		SKILL_PILL_BUG_DWARVEN_FIREBOMB                   = new string[6]{"Cooldown: 65s \nRange: 12 \nArea: Rectangle to target, 3 \nArea: Circle, 4 \nDamage: 42 \n" +
																		" \nUsing some of his most potent devices, "+
																		"the Pill Bug turns himself into "+
																		"a living, barreling firebomb that "+
																		"can cause massive damage.", //1
																		"Cooldown: 62s \nRange: 12 \nArea: Rectangle to target, 3 \nArea: Circle, 4 \nDamage: 56 \n" +
																		" \nUsing some of his most potent devices, "+
																		"the Pill Bug turns himself into "+
																		"a living, barreling firebomb that "+
																		"can cause massive damage.", //2
																		"Cooldown: 59s \nRange: 12 \nArea: Rectangle to target, 3 \nArea: Circle, 4 \nDamage: 72 \n" +
																		" \nUsing some of his most potent devices, "+
																		"the Pill Bug turns himself into "+
																		"a living, barreling firebomb that "+
																		"can cause massive damage.", //3
																		"Cooldown: 56s \nRange: 12 \nArea: Rectangle to target, 3 \nArea: Circle, 4 \nDamage: 86 \n" +
																		" \nUsing some of his most potent devices, "+
																		"the Pill Bug turns himself into "+
																		"a living, barreling firebomb that "+
																		"can cause massive damage.", //4
																		"Cooldown: 53s \nRange: 12 \nArea: Rectangle to target, 3 \nArea: Circle, 4 \nDamage: 102 \n" +
																		" \nUsing some of his most potent devices, "+
																		"the Pill Bug turns himself into "+
																		"a living, barreling firebomb that "+
																		"can cause massive damage.", //5
																		"Cooldown: 50s \nRange: 12 \nArea: Rectangle to target, 3 \nArea: Circle, 4 \nDamage: 116 \n" +
																		" \nUsing some of his most potent devices, "+
																		"the Pill Bug turns himself into "+
																		"a living, barreling firebomb that "+
																		"can cause massive damage."}; //6
		
		// Red Storm 1 Buff
		SKILL_RED_STORM_CHARGE_NAME              		= "Charge";
		// The chosen target takes double damage, so at level 1 enemies along the path take 16 and
		// the target takes 32; at level 8 the figures are 55 and 110. Damage rises by 6 and 5 in
		// turn, and cooldown falls 1s per level from 15s to 8s.
		SKILL_RED_STORM_CHARGE                          = new string[8]{"Cooldown: 15s \nRange: 9\nArea: Rectangle to target, 2 \nArea: Circle, 3 \nMove: To chosen target \nDamage: 16, and double to target " +
																		"\n \nLeaping forward into the fray, the Red Storm damages all " +
																		"enemies in her path, and ends the charge with a powerful blow.", //1
																		"Cooldown: 14s \nRange: 9\nArea: Rectangle to target, 2 \nArea: Circle, 3 \nMove: To chosen target \nDamage: 22, and double to target " +
																		"\n \nLeaping forward into the fray, the Red Storm damages all " +
																		"enemies in her path, and ends the charge with a powerful blow.", //2
																		"Cooldown: 13s \nRange: 9\nArea: Rectangle to target, 2 \nArea: Circle, 3 \nMove: To chosen target \nDamage: 27, and double to target " +
																		"\n \nLeaping forward into the fray, the Red Storm damages all " +
																		"enemies in her path, and ends the charge with a powerful blow.", //3
																		"Cooldown: 12s \nRange: 9\nArea: Rectangle to target, 2 \nArea: Circle, 3 \nMove: To chosen target \nDamage: 33, and double to target " +
																		"\n \nLeaping forward into the fray, the Red Storm damages all " +
																		"enemies in her path, and ends the charge with a powerful blow.", //4
																		"Cooldown: 11s \nRange: 9\nArea: Rectangle to target, 2 \nArea: Circle, 3 \nMove: To chosen target \nDamage: 38, and double to target " +
																		"\n \nLeaping forward into the fray, the Red Storm damages all " +
																		"enemies in her path, and ends the charge with a powerful blow.", //5
																		"Cooldown: 10s \nRange: 9\nArea: Rectangle to target, 2 \nArea: Circle, 3 \nMove: To chosen target \nDamage: 44, and double to target " +
																		"\n \nLeaping forward into the fray, the Red Storm damages all " +
																		"enemies in her path, and ends the charge with a powerful blow.", //6
																		"Cooldown: 9s \nRange: 9\nArea: Rectangle to target, 2 \nArea: Circle, 3 \nMove: To chosen target \nDamage: 49, and double to target " +
																		"\n \nLeaping forward into the fray, the Red Storm damages all " +
																		"enemies in her path, and ends the charge with a powerful blow.", //7
																		"Cooldown: 8s \nRange: 9\nArea: Rectangle to target, 2 \nArea: Circle, 3 \nMove: To chosen target \nDamage: 55, and double to target " +
																		"\n \nLeaping forward into the fray, the Red Storm damages all " +
																		"enemies in her path, and ends the charge with a powerful blow."}; //8
		
		// Red Storm 2 Buff
		SKILL_RED_STORM_CALADBOLG_NAME           		= "Caladbolg";
		// Damage is given only as a maximum tied to wave speed; the listed maximum rises by 9 per
		// level to 78 at level 7, then to 88. Stun grows by 0.2s and 0.1s in turn (1.2s to 2.3s)
		// and cooldown falls from 22s to 11s.
		SKILL_RED_STORM_CALADBOLG                  		= new string[8]{"Cooldown: 22s \nArea: Expanding wave that slows down \nDamage: Based on wave speed (Max 24) \nStun: 1.2s \n \nCalling upon the ancient power of the " +
																		"Caladbolg blade, the Red Storm unleashes " +
																		"a wave of power that harms and paralyzes " +
																		"enemies.", //1
																		"Cooldown: 20s \nArea: Expanding wave that slows down \nDamage: Based on wave speed (Max 33) \nStun: 1.4s \n \nCalling upon the ancient power of the " +
																		"Caladbolg blade, the Red Storm unleashes " +
																		"a wave of power that harms and paralyzes " +
																		"enemies.", //2
																		"Cooldown: 19s \nArea: Expanding wave that slows down \nDamage: Based on wave speed (Max 42) \nStun: 1.5s \n \nCalling upon the ancient power of the " +
																		"Caladbolg blade, the Red Storm unleashes " +
																		"a wave of power that harms and paralyzes " +
																		"enemies.", //3 
																		"Cooldown: 17s \nArea: Expanding wave that slows down \nDamage: Based on wave speed (Max 51) \nStun: 1.7s \n \nCalling upon the ancient power of the " +
																		"Caladbolg blade, the Red Storm unleashes " +
																		"a wave of power that harms and paralyzes " +
																		"enemies.", //4
																		"Cooldown: 16s \nArea: Expanding wave that slows down \nDamage: Based on wave speed (Max 60) \nStun: 1.8s \n \nCalling upon the ancient power of the " +
																		"Caladbolg blade, the Red Storm unleashes " +
																		"a wave of power that harms and paralyzes " +
																		"enemies.", //5
																		"Cooldown: 14s \nArea: Expanding wave that slows down \nDamage: Based on wave speed (Max 69) \nStun: 2.0s \n \nCalling upon the ancient power of the " +
																		"Caladbolg blade, the Red Storm unleashes " +
																		"a wave of power that harms and paralyzes " +
																		"enemies.", //6
																		"Cooldown: 13s \nArea: Expanding wave that slows down \nDamage: Based on wave speed (Max 78) \nStun: 2.1s \n \nCalling upon the ancient power of the " +
																		"Caladbolg blade, the Red Storm unleashes " +
																		"a wave of power that harms and paralyzes " +
																		"enemies.", //7
																		"Cooldown: 11s \nArea: Expanding wave that slows down \nDamage: Based on wave speed (Max 88) \nStun: 2.3s \n \nCalling upon the ancient power of the " +
																		"Caladbolg blade, the Red Storm unleashes " +
																		"a wave of power that harms and paralyzes " +
																		"enemies."}; //8
		
		// Red Storm 3 Buff
		SKILL_RED_STORM_PUSH_THROUGH_NAME         		= "Push Through";
		// Duration grows by 0.25s per level, from 4.75s to 6.5s; the cooldown steps (22, 20, 19,
		// 17, 16, 14, 13, 11) are the same as Caladbolg's above.
		SKILL_RED_STORM_PUSH_THROUGH               	    = new string[8]{"Cooldown: 22s \nDuration: 4.75s \nSpecial: Invulnerable for duration \n \nIgnoring pain, the Red Storm can push through " +
																		"any injury she suffers for a short time.", //1
																		"Cooldown: 20s \nDuration: 5s \nSpecial: Invulnerable for duration \n \nIgnoring pain, the Red Storm can push through " +
																		"any injury she suffers for a short time.", //2
																		"Cooldown: 19s \nDuration: 5.25s \nSpecial: Invulnerable for duration \n \nIgnoring pain, the Red Storm can push through " +
																		"any injury she suffers for a short time.", //3
																		"Cooldown: 17s \nDuration: 5.5s \nSpecial: Invulnerable for duration \n \nIgnoring pain, the Red Storm can push through " +
																		"any injury she suffers for a short time.", //4
																		"Cooldown: 16s \nDuration: 5.75s \nSpecial: Invulnerable for duration \n \nIgnoring pain, the Red Storm can push through " +
																		"any injury she suffers for a short time.", //5
																		"Cooldown: 14s \nDuration: 6s \nSpecial: Invulnerable for duration \n \nIgnoring pain, the Red Storm can push through " +
																		"any injury she suffers for a short time.", //6
																		"Cooldown: 13s \nDuration: 6.25s \nSpecial: Invulnerable for duration \n \nIgnoring pain, the Red Storm can push through " +
																		"any injury she suffers for a short time.", //7
																		"Cooldown: 11s \nDuration: 6.5s \nSpecial: Invulnerable for duration \n \nIgnoring pain, the Red Storm can push through " +
																		"any injury she suffers for a short time."}; //8
		
		// Red Storm 4 Ultimate
		SKILL_RED_STORM_SHATTER_BLOW_NAME    			= "Shatter Blow";
		// Six-level ultimate. The self cost is a share of maximum HP, not a fixed amount: a hero
		// with 400 maximum HP loses 0.15 × 400 = 60 per cast. Enemy damage rises by 32 per level,
		// from 70 to 230, while the 1.6s stun stays fixed.
		SKILL_RED_STORM_SHATTER_BLOW         			= new string[6]{"Cooldown: 50s \nArea: Circle, 4 \nDamage, self: 15% of Maximum HP \nDamage, enemies: 70 \nStun: 1.6s \n \nThe Red Storm "+
																		"channels her power - both magical and physical - into "+
																		"a single, massive blow that shatters the ground around "+
																		"her and stuns enemies. "+
																		"It drains her lifeforce as well, however.", //1
																		"Cooldown: 48s \nArea: Circle, 4 \nDamage, self: 15% of Maximum HP \nDamage, enemies: 102 \nStun: 1.6s \n \nThe Red Storm "+
																		"channels her power - both magical and physical - into "+
																		"a single, massive blow that shatters the ground around "+
																		"her and stuns enemies. "+
																		"It drains her lifeforce as well, however.", //2
																		"Cooldown: 45s \nArea: Circle, 4 \nDamage, self: 15% of Maximum HP \nDamage, enemies: 134 \nStun: 1.6s \n \nThe Red Storm "+
																		"channels her power - both magical and physical - into "+
																		"a single, massive blow that shatters the ground around "+
																		"her and stuns enemies. "+
																		"It drains her lifeforce as well, however.", //3
																		"Cooldown: 43s \nArea: Circle, 4 \nDamage, self: 15% of Maximum HP \nDamage, enemies: 166 \nStun: 1.6s \n \nThe Red Storm "+
																		"channels her power - both magical and physical - into "+
																		"a single, massive blow that shatters the ground around "+
																		"her and stuns enemies. "+
																		"It drains her lifeforce as well, however.", //4
																		"Cooldown: 41s \nArea: Circle, 4 \nDamage, self: 15% of Maximum HP \nDamage, enemies: 198 \nStun: 1.6s \n \nThe Red Storm "+
																		"channels her power - both magical and physical - into "+
																		"a single, massive blow that shatters the ground around "+
																		"her and stuns enemies. "+
																		"It drains her lifeforce as well, however.", //5
																		"Cooldown: 38s \nArea: Circle, 4 \nDamage, self: 15% of Maximum HP \nDamage, enemies: 230 \nStun: 1.6s \n \nThe Red Storm "+
																		"channels her power - both magical and physical - into "+
																		"a single, massive blow that shatters the ground around "+
																		"her and stuns enemies. "+
																		"It drains her lifeforce as well, however."}; //6
		
		// Mind Eater 1 Buff
		SKILL_MIND_EATER_PARASITE_NAME               	= "Parasite";
		// Duration is fixed at 5s, so total damage per cast is rate × 5: 4 × 5 = 20 at level 1 and
		// 15 × 5 = 75 at level 8. The -25 slow stays fixed while the attack penalty deepens from
		// -2 to -7 and cooldown falls 1s per level from 9s to 2s.
		SKILL_MIND_EATER_PARASITE                      	= new string[8]{"Cooldown: 9s \nDuration: 5s \nRange: 12 \nDamage: 4 per second \nMovement: -25 \nAttack: -2 \n \nFlinging another creature from its home "+
																		"dimension, the Mind Eater blinds and harms an enemy.", //1
																		"Cooldown: 8s \nDuration: 5s \nRange: 12 \nDamage: 6 per second \nMovement: -25 \nAttack: -3 \n \nFlinging another creature from its home "+
																		"dimension, the Mind Eater blinds and harms an enemy.", //2
																		"Cooldown: 7s \nDuration: 5s \nRange: 12 \nDamage: 7 per second \nMovement: -25 \nAttack: -4 \n \nFlinging another creature from its home "+
																		"dimension, the Mind Eater blinds and harms an enemy.", //3
																		"Cooldown: 6s \nDuration: 5s \nRange: 12 \nDamage: 9 per second \nMovement: -25 \nAttack: -4 \n \nFlinging another creature from its home "+
																		"dimension, the Mind Eater blinds and harms an enemy.", //4
																		"Cooldown: 5s \nDuration: 5s \nRange: 12 \nDamage: 10 per second \nMovement: -25 \nAttack: -5 \n \nFlinging another creature from its home "+
																		"dimension, the Mind Eater blinds and harms an enemy.", //5
																		"Cooldown: 4s \nDuration: 5s \nRange: 12 \nDamage: 12 per second \nMovement: -25 \nAttack: -6 \n \nFlinging another creature from its home "+
																		"dimension, the Mind Eater blinds and harms an enemy.", //6
																		"Cooldown: 3s \nDuration: 5s \nRange: 12 \nDamage: 13 per second \nMovement: -25 \nAttack: -6 \n \nFlinging another creature from its home "+
																		"dimension, the Mind Eater blinds and harms an enemy.", //7
																		"Cooldown: 2s \nDuration: 5s \nRange: 12 \nDamage: 15 per second \nMovement: -25 \nAttack: -7 \n \nFlinging another creature from its home "+
																		"dimension, the Mind Eater blinds and harms an enemy."}; //8
		
		// Mind Eater 2 Buff
		SKILL_MIND_EATER_BLACK_HOLE_NAME         		= "Black Hole";
		// Damage goes 18, 25, 31, 38, 42, 49, 55, 62 and stun 1.6s to 2.7s in uneven steps;
		// cooldown falls 1s per level from 21s to 14s. The text is four literals joined with +,
		// each ending in a space.
		SKILL_MIND_EATER_BLACK_HOLE                    	= new string[8]{"Cooldown: 21s \nStun: 1.6s \nArea: Rectangle - 2x5 ahead \nDamage: 18 \n \nThrough manipulation of space and "+
																		"time, the Mind-Eater draws enemies in "+
																		"and paralyzes them in a brief "+
																		"temporal distortion.", //1
																		"Cooldown: 20s \nStun: 1.8s \nArea: Rectangle - 2x5 ahead \nDamage: 25 \n \nThrough manipulation of space and "+
																		"time, the Mind-Eater draws enemies in "+
																		"and paralyzes them in a brief "+
																		"temporal distortion.", //2
																		"Cooldown: 19s \nStun: 1.9s \nArea: Rectangle - 2x5 ahead \nDamage: 31 \n \nThrough manipulation of space and "+
																		"time, the Mind-Eater draws enemies in "+
																		"and paralyzes them in a brief "+
																		"temporal distortion.", //3
																		"Cooldown: 18s \nStun: 2.1s \nArea: Rectangle - 2x5 ahead \nDamage: 38 \n \nThrough manipulation of space and "+
																		"time, the Mind-Eater draws enemies in "+
																		"and paralyzes them in a brief "+
																		"temporal distortion.", //4
																		"Cooldown: 17s \nStun: 2.3s \nArea: Rectangle - 2x5 ahead \nDamage: 42 \n \nThrough manipulation of space and "+
																		"time, the Mind-Eater draws enemies in "+
																		"and paralyzes them in a brief "+
																		"temporal distortion.", //5
																		"Cooldown: 16s \nStun: 2.4s \nArea: Rectangle - 2x5 ahead \nDamage: 49 \n \nThrough manipulation of space and "+
																		"time, the Mind-Eater draws enemies in "+
																		"and paralyzes them in a brief "+
																		"temporal distortion.", //6
																		"Cooldown: 15s \nStun: 2.5s \nArea: Rectangle - 2x5 ahead \nDamage: 55 \n \nThrough manipulation of space and "+
																		"time, the Mind-Eater draws enemies in "+
																		"and paralyzes them in a brief "+
																		"temporal distortion.", //7
																		"Cooldown: 14s \nStun: 2.7s \nArea: Rectangle - 2x5 ahead \nDamage: 62 \n \nThrough manipulation of space and "+
																		"time, the Mind-Eater draws enemies in "+
																		"and paralyzes them in a brief "+
																		"temporal distortion."};	//8
		
		// Mind Eater 3 Buff
		SKILL_MIND_EATER_HIVE_MIND_NAME               	= "Hive Mind";
		// A buff on allies inside a radius-9 circle lasting a fixed 12s. Attack gains 1 per level
		// (+3 to +10), the skill cooldown bonus gains 5 (+30 to +65) and the skill's own cooldown
		// falls 2s per level, from 17s to 3s.
		SKILL_MIND_EATER_HIVE_MIND               		= new string[8]{"Cooldown: 17s \nDuration: 12s \nArea: Circle, 9 \nAttack: +3 \nSkill Cooldowns: +30 \n \nUniting all allied minds into a"+
																		" single hive-mind, the Mind-Eater greatly empowers all "+
																		"allies.", //1
																		"Cooldown: 15s \nDuration: 12s \nArea: Circle, 9 \nAttack: +4 \nSkill Cooldowns: +35 \n \nUniting all allied minds into a"+
																		" single hive-mind, the Mind-Eater greatly empowers all "+
																		"allies.", //2
																		"Cooldown: 13s \nDuration: 12s \nArea: Circle, 9 \nAttack: +5 \nSkill Cooldowns: +40 \n \nUniting all allied minds into a"+
																		" single hive-mind, the Mind-Eater greatly empowers all "+
																		"allies.", //3
																		"Cooldown: 11s \nDuration: 12s \nArea: Circle, 9 \nAttack: +6 \nSkill Cooldowns: +45 \n \nUniting all allied minds into a"+
																		" single hive-mind, the Mind-Eater greatly empowers all "+
																		"allies.", //4
																		"Cooldown: 9s \nDuration: 12s \nArea: Circle, 9 \nAttack: +7 \nSkill Cooldowns: +50 \n \nUniting all allied minds into a"+
																		" single hive-mind, the Mind-Eater greatly empowers all "+
																		"allies.", //5
																		"Cooldown: 7s \nDuration: 12s \nArea: Circle, 9 \nAttack: +8 \nSkill Cooldowns: +55 \n \nUniting all allied minds into a"+
																		" single hive-mind, the Mind-Eater greatly empowers all "+
																		"allies.", //6
																		"Cooldown: 5s \nDuration: 12s \nArea: Circle, 9 \nAttack: +9 \nSkill Cooldowns: +60 \n \nUniting all allied minds into a"+
																		" single hive-mind, the Mind-Eater greatly empowers all "+
																		"allies.", //7
																		"Cooldown: 3s \nDuration: 12s \nArea: Circle, 9 \nAttack: +10 \nSkill Cooldowns: +65 \n \nUniting all allied minds into a"+
																		" single hive-mind, the Mind-Eater greatly empowers all "+
																		"allies."}; //8
		
		// Mind Eater 4 Ultimate
		SKILL_MIND_EATER_DEVOUR_MIND_NAME         		= "Devour Mind";
		// Six-level ultimate. Duration grows unevenly (12, 14, 15, 17, 18, 20), the movement
		// penalty deepens by 5 per level (-25 to -50) and the attack penalty by 3 (-6 to -21);
		// cooldown goes 78, 70, 61, 53, 44, 36.
		SKILL_MIND_EATER_DEVOUR_MIND                   	= new string[6]{"Cooldown: 78s \nDuration: 12s \n Area: Circle, 9 \nMovement: -25 \nArmor: -4 \nAttack: -6 \n \nThe Mind-Eater draws the minds of his "+
																		"victims in, devouring their thoughts so that putting up any resistance "+
																		"becomes a colossal effort.", //1
																		"Cooldown: 70s \nDuration: 14s \n Area: Circle, 9 \nMovement: -30 \nArmor: -6 \nAttack: -9 \n \nThe Mind-Eater draws the minds of his "+
																		"victims in, devouring their thoughts so that putting up any resistance "+
																		"becomes a colossal effort.", //2
																		"Cooldown: 61s \nDuration: 15s \n Area: Circle, 9 \nMovement: -35 \nArmor: -7 \nAttack: -12 \n \nThe Mind-Eater draws the minds of his "+
																		"victims in, devouring their thoughts so that putting up any resistance "+
																		"becomes a colossal effort.", //3
																		"Cooldown: 53s \nDuration: 17s \n Area: Circle, 9 \nMovement: -40 \nArmor: -9 \nAttack: -15 \n \nThe Mind-Eater draws the minds of his "+
																		"victims in, devouring their thoughts so that putting up any resistance "+
																		"becomes a colossal effort.", //4
																		"Cooldown: 44s \nDuration: 18s \n Area: Circle, 9 \nMovement: -45 \nArmor: -10 \nAttack: -18 \n \nThe Mind-Eater draws the minds of his "+
																		"victims in, devouring their thoughts so that putting up any resistance "+
																		"becomes a colossal effort.", //5
																		"Cooldown: 36s \nDuration: 20s \n Area: Circle, 9 \nMovement: -50 \nArmor: -12 \nAttack: -21 \n \nThe Mind-Eater draws the minds of his "+
																		"victims in, devouring their thoughts so that putting up any resistance "+
																		"becomes a colossal effort."};//6
		
		// Emperor 1 Buff
		SKILL_EMPEROR_CHI_BLAST_NAME              		= "Chi Blast";
		// The figure is a total dealt gradually rather than per second, rising by 12 per level
		// from 36 to 120 while cooldown falls 1s per level from 16s to 9s. The level-1 string has
		// two spaces before \nTotal, where the other levels have one.
		SKILL_EMPEROR_CHI_BLAST                      	= new string[8]{"Cooldown: 16s \n Area: Rectangle - 3x9 ahead  \nTotal Damage: 36 \nSpecial: Damage dealt gradually \n \n Channeling his "+
																		"spiritual power, the Ghost Emperor unleashes "+
																		"a wave of destruction on his enemies.", //1
																		"Cooldown: 15s \n Area: Rectangle - 3x9 ahead \nTotal Damage: 48 \nSpecial: Damage dealt gradually\n \n Channeling his "+
																		"spiritual power, the Ghost Emperor unleashes "+
																		"a wave of destruction on his enemies.", //2
																		"Cooldown: 14s \n Area: Rectangle - 3x9 ahead \nTotal Damage: 60 \nSpecial: Damage dealt gradually\n \n Channeling his "+
																		"spiritual power, the Ghost Emperor unleashes "+
																		"a wave of destruction on his enemies.", //3
																		"Cooldown: 13s \n Area: Rectangle - 3x9 ahead \nTotal Damage: 72 \nSpecial: Damage dealt gradually\n \n Channeling his "+
																		"spiritual power, the Ghost Emperor unleashes "+
																		"a wave of destruction on his enemies.", //4
																		"Cooldown: 12s \n Area: Rectangle - 3x9 ahead \nTotal Damage: 84 \nSpecial: Damage dealt gradually\n \n Channeling his "+
																		"spiritual power, the Ghost Emperor unleashes "+
																		"a wave of destruction on his enemies.", //5
																		"Cooldown: 11s \n Area: Rectangle - 3x9 ahead \nTotal Damage: 96 \nSpecial: Damage dealt gradually\n \n Channeling his "+
																		"spiritual power, the Ghost Emperor unleashes "+
																		"a wave of destruction on his enemies.", //6
																		"Cooldown: 10s \n Area: Rectangle - 3x9 ahead \nTotal Damage: 108 \nSpecial: Damage dealt gradually\n \n Channeling his "+
																		"spiritual power, the Ghost Emperor unleashes "+
																		"a wave of destruction on his enemies.", //7
																		"Cooldown: 9s \n Area: Rectangle - 3x9 ahead \nTotal Damage: 120 \nSpecial: Damage dealt gradually\n \n Channeling his "+
																		"spiritual power, the Ghost Emperor unleashes "+
																		"a wave of destruction on his enemies."}; //8
		
		// Emperor 2 Buff
		SKILL_EMPEROR_SPIRITFORM_NAME         			= "Spirit Form";
		// Duration steps up unevenly from 6s to 8.1s and the attack bonus from +4 to +15; the two
		// Special lines (immune, no skills) are the same on every level. The description is four
		// literals joined with +, each ending in a space.
		SKILL_EMPEROR_SPIRITFORM                     	= new string[8]{"Cooldown: 18s \nDuration: 6s \nSpecial: Immune for duration \nSpecial: Can't use skills for duration \n Attack: +4\n \nThe Ghost Emperor can let go of his "+
																		"corporeal form to attack his enemies "+
																		"as a spirit. The tenuous link to the physical "+
																		"world prevents him from using his skills, however.", //1
																		"Cooldown: 16s \nDuration: 6.3s \nSpecial: Immune for duration \nSpecial: Can't use skills for duration \n Attack: +6\n \nThe Ghost Emperor can let go of his "+
																		"corporeal form to attack his enemies "+
																		"as a spirit. The tenuous link to the physical "+
																		"world prevents him from using his skills, however.", //2
																		"Cooldown: 15s \nDuration: 6.65s \nSpecial: Immune for duration \nSpecial: Can't use skills for duration \n Attack: +7\n \nThe Ghost Emperor can let go of his "+
																		"corporeal form to attack his enemies "+
																		"as a spirit. The tenuous link to the physical "+
																		"world prevents him from using his skills, however.", //3
																		"Cooldown: 13s \nDuration: 6.9s \nSpecial: Immune for duration \nSpecial: Can't use skills for duration \n Attack: +9\n \nThe Ghost Emperor can let go of his "+
																		"corporeal form to attack his enemies "+
																		"as a spirit. The tenuous link to the physical "+
																		"world prevents him from using his skills, however.", //4
																		"Cooldown: 12s \nDuration: 7.2s \nSpecial: Immune for duration \nSpecial: Can't use skills for duration \n Attack: +10\n \nThe Ghost Emperor can let go of his "+
																		"corporeal form to attack his enemies "+
																		"as a spirit. The tenuous link to the physical "+
																		"world prevents him from using his skills, however.", //5
																		"Cooldown: 10s \nDuration: 7.5s \nSpecial: Immune for duration \nSpecial: Can't use skills for duration \n Attack: +12\n \nThe Ghost Emperor can let go of his "+
																		"corporeal form to attack his enemies "+
																		"as a spirit. The tenuous link to the physical "+
																		"world prevents him from using his skills, however.", //6
																		"Cooldown: 9s \nDuration: 7.8s \nSpecial: Immune for duration \nSpecial: Can't use skills for duration \n Attack: +13\n \nThe Ghost Emperor can let go of his "+
																		"corporeal form to attack his enemies "+
																		"as a spirit. The tenuous link to the physical "+
																		"world prevents him from using his skills, however.", //7
																		"Cooldown: 7s \nDuration: 8.1s \nSpecial: Immune for duration \nSpecial: Can't use skills for duration \n Attack: +15\n \nThe Ghost Emperor can let go of his "+
																		"corporeal form to attack his enemies "+
																		"as a spirit. The tenuous link to the physical "+
																		"world prevents him from using his skills, however."}; //8
		
		// Emperor 3 Buff
		SKILL_EMPEROR_INSPIRE_NAME         				= "Inspire";
		// Duration (10s) and area (circle, 6) are fixed, so the healing per ally over one cast is
		// rate × 10: 2 × 10 = 20 at level 1 and 7 × 10 = 70 at level 8. Armor and HP each rise
		// unevenly from 2 to 7.
		SKILL_EMPEROR_INSPIRE             				= new string[8]{"Cooldown: 11s \nDuration: 10s\nArea: Circle, 6 \nArmor: +2 \nHP: +2 per second \n \nThe Emperor is an inspirational force on the battlefield, " +
																		"and when he exposes his power fully, armies can do the impossible.", //1
																		"Cooldown: 10s \nDuration: 10s\nArea: Circle, 6 \nArmor: +3 \nHP: +3 per second\n \nThe Emperor is an inspirational force on the battlefield, " +
																		"and when he exposes his power fully, armies can do the impossible.", //2
																		"Cooldown: 9s \nDuration: 10s\nArea: Circle, 6 \nArmor: +3 \nHP: +4 per second\n \nThe Emperor is an inspirational force on the battlefield, " +
																		"and when he exposes his power fully, armies can do the impossible.", //3
																		"Cooldown: 8s \nDuration: 10s\nArea: Circle, 6 \nArmor: +4 \nHP: +4 per second\n \nThe Emperor is an inspirational force on the battlefield, " +
																		"and when he exposes his power fully, armies can do the impossible.", //4
																		"Cooldown: 7s \nDuration: 10s\nArea: Circle, 6 \nArmor: +5 \nHP: +5 per second\n \nThe Emperor is an inspirational force on the battlefield, " +
																		"and when he exposes his power fully, armies can do the impossible.", //5
																		"Cooldown: 6s \nDuration: 10s\nArea: Circle, 6 \nArmor: +5 \nHP: +6 per second\n \nThe Emperor is an inspirational force on the battlefield, " +
																		"and when he exposes his power fully, armies can do the impossible.", //6
																		"Cooldown: 5s \nDuration: 10s\nArea: Circle, 6 \nArmor: +6 \nHP: +7 per second\n \nThe Emperor is an inspirational force on the battlefield, " +
																		"and when he exposes his power fully, armies can do the impossible.", //7
																		"Cooldown: 4s \nDuration: 10s\nArea: Circle, 6 \nArmor: +7 \nHP: +7 per second\n \nThe Emperor is an inspirational force on the battlefield, " +
																		"and when he exposes his power fully, armies can do the impossible."}; //8
		
		// Emperor 4 Ultimate
		SKILL_EMPEROR_ETERNAL_ARMY_NAME     			= "Eternal Army";
		// Six-level ultimate lasting a fixed 6s, so damage per enemy over a full cast is rate × 6:
		// 15 × 6 = 90 at level 1 and 40 × 6 = 240 at level 6. Cooldown falls 6s per level, from
		// 80s to 50s.
		SKILL_EMPEROR_ETERNAL_ARMY                      = new string[6]{"Cooldown: 80s \nDuration: 6s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 15 per second \n \nThe Emperor calls upon his ancient army, bringing " +
																		"them back to fight one more time.", //1
																		"Cooldown: 74s \nDuration: 6s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 20 per second \n \nThe Emperor calls upon his ancient army, bringing " +
																		"them back to fight one more time.", //2
																		"Cooldown: 68s \nDuration: 6s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 25 per second \n \nThe Emperor calls upon his ancient army, bringing " +
																		"them back to fight one more time.", //3
																		"Cooldown: 62s \nDuration: 6s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 30 per second \n \nThe Emperor calls upon his ancient army, bringing " +
																		"them back to fight one more time.", //4
																		"Cooldown: 56s \nDuration: 6s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 35 per second \n \nThe Emperor calls upon his ancient army, bringing " +
																		"them back to fight one more time.", //5
																		"Cooldown: 50s \nDuration: 6s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 40 per second \n \nThe Emperor calls upon his ancient army, bringing " +
																		"them back to fight one more time."}; //6
		
		// Dark Elf 1 Buff
		SKILL_DARK_ELF_POISON_BOLT_NAME          		= "Poison Bolt";
		// Total damage over a fixed 6s rises by 11 per level, from 33 to 110, which spreads to 33
		// / 6 = 5.5 per second at level 1. The three literals of each level join with +, so the
		// spaces at their ends carry over into the joined text.
		SKILL_DARK_ELF_POISON_BOLT                		= new string[8]{"Cooldown: 12s\nDuration: 6s \nTotal Damage: 33 \n \n Channeling fell magic through her bow, the "+
																		"Shade Countess fires a poisonous bolt that "+
																		"continuously harms enemies.", //1
																		"Cooldown: 11s\nDuration: 6s \nTotal Damage: 44 \n \n Channeling fell magic through her bow, the "+
																		"Shade Countess fires a poisonous bolt that "+
																		"continuously harms enemies.", //2
																		"Cooldown: 10s\nDuration: 6s \nTotal Damage: 55 \n \n Channeling fell magic through her bow, "+
																		"Shade Countess fires a poisonous bolt "+ 
																		"that continuously harms enemies.", //3
																		"Cooldown: 9s\nDuration: 6s \nTotal Damage: 66 \n \n Channeling fell magic through her bow, the "+
																		"Shade Countess fires a poisonous bolt that "+
																		"continuously harms enemies.", //4
																		"Cooldown: 8s\nDuration: 6s \nTotal Damage: 77 \n \n Channeling fell magic through her bow, the "+
																		"Shade Countess fires a poisonous bolt that "+
																		"continuously harms enemies.", //5
																		"Cooldown: 7s\nDuration: 6s \nTotal Damage: 88 \n \n Channeling fell magic through her bow, the "+
																		"Shade Countess fires a poisonous bolt that "+
																		"continuously harms enemies.", //6
																		"Cooldown: 6s\nDuration: 6s \nTotal Damage: 99 \n \n Channeling fell magic through her bow, the "+
																		"Shade Countess fires a poisonous bolt that "+
																		"continuously harms enemies.", //7
																		"Cooldown: 5s\nDuration: 6s \nTotal Damage: 110 \n \n Channeling fell magic through her bow, the "+
																		"Shade Countess fires a poisonous bolt that "+
																		"continuously harms enemies."}; //8
		
		// Dark Elf 2 Buff
		SKILL_DARK_ELF_HAIL_OF_ARROWS_NAME     			= "Hail of Arrows";
		// Damage rises by 12 per level, from 36 to 120, inside a radius-4 circle at range 12;
		// cooldown goes 25, 23, 22, 21, 19, 18, 17, 15.
		SKILL_DARK_ELF_HAIL_OF_ARROWS         			= new string[8]{"Cooldown: 25s\nRange: 12\nArea: Circle, 4 \nDamage: 36\n \nThe Shade Countess fires a volley of "+
																		"enchanted arrows, harming all enemies "+
																		"in an area.", //1
																		"Cooldown: 23s\nRange: 12\nArea: Circle, 4 \nDamage: 48\n \nThe Shade Countess fires a volley of "+
																		"enchanted arrows, harming all enemies "+
																		"in an area.", //2
																		"Cooldown: 22s\nRange: 12\nArea: Circle, 4 \nDamage: 60\n \nThe Shade Countess fires a volley of "+
																		"enchanted arrows, harming all enemies "+
																		"in an area.", //3
																		"Cooldown: 21s\nRange: 12\nArea: Circle, 4 \nDamage: 72\n \nThe Shade Countess fires a volley of "+
																		"enchanted arrows, harming all enemies "+
																		"in an area.", //4
																		"Cooldown: 19s\nRange: 12\nArea: Circle, 4 \nDamage: 84\n \nThe Shade Countess fires a volley of "+
																		"enchanted arrows, harming all enemies "+
																		"in an area.", //5
																		"Cooldown: 18s\nRange: 12\nArea: Circle, 4 \nDamage: 96\n \nThe Shade Countess fires a volley of "+
																		"enchanted arrows, harming all enemies "+
																		"in an area.", //6
																		"Cooldown: 17s\nRange: 12\nArea: Circle, 4 \nDamage: 108\n \nThe Shade Countess fires a volley of "+
																		"enchanted arrows, harming all enemies "+
																		"in an area.", //7
																		"Cooldown: 15s\nRange: 12\nArea: Circle, 4 \nDamage: 120\n \nThe Shade Countess fires a volley of "+
																		"enchanted arrows, harming all enemies "+
																		"in an area."}; //8
		
		// Dark Elf 3 Buff
		SKILL_DARK_ELF_GHOST_STEP_NAME         			= "Ghost Step";
		// The attack bonus gains 2 per level, from +6 to +20, and lasts a fixed 5s after the
		// teleport; range 18 matches Eagle Flight's. Cooldown goes 16, 14, 13, 11, 10, 8, 7, 5.
		SKILL_DARK_ELF_GHOST_STEP                     	= new string[8]{"Cooldown: 16s \nDuration: 5s\nRange: 18 \nMove: Teleport to target \nAttack: +6 \n \nWrapping herself with darkness, the Shade "+
																		"Countess disappears only to return somewhere "+
																		"else, temporarily empowered.", //1
																		"Cooldown: 14s \nDuration: 5s\nRange: 18 \nMove: Teleport to target \nAttack: +8\n \nWrapping herself with darkness, the Shade "+
																		"Countess disappears only to return somewhere "+
																		"else, temporarily empowered.", //2
																		"Cooldown: 13s \nDuration: 5s\nRange: 18 \nMove: Teleport to target \nAttack: +10\n \nWrapping herself with darkness, the Shade "+
																		"Countess disappears only to return somewhere "+
																		"else, temporarily empowered.", //3
																		"Cooldown: 11s \nDuration: 5s\nRange: 18 \nMove: Teleport to target \nAttack: +12\n \nWrapping herself with darkness, the Shade "+
																		"Countess disappears only to return somewhere "+
																		"else, temporarily empowered.", //4
																		"Cooldown: 10s \nDuration: 5s\nRange: 18 \nMove: Teleport to target \nAttack: +14\n \nWrapping herself with darkness, the Shade "+
																		"Countess disappears only to return somewhere "+
																		"else, temporarily empowered.", //5
																		"Cooldown: 8s \nDuration: 5s\nRange: 18 \nMove: Teleport to target \nAttack: +16\n \nWrapping herself with darkness, the Shade "+
																		"Countess disappears only to return somewhere "+
																		"else, temporarily empowered.", //6
																		"Cooldown: 7s \nDuration: 5s\nRange: 18 \nMove: Teleport to target \nAttack: +18\n \nWrapping herself with darkness, the Shade "+
																		"Countess disappears only to return somewhere "+
																		"else, temporarily empowered.", //7
																		"Cooldown: 5s \nDuration: 5s\nRange: 18 \nMove: Teleport to target \nAttack: +20\n \nWrapping herself with darkness, the Shade "+
																		"Countess disappears only to return somewhere "+
																		"else, temporarily empowered."}; //8
		
		// Dark Elf 4 Ultimate
		SKILL_DARK_ELF_VOID_PORTAL_NAME    			    = "Void Portal";
		// Six-level ultimate with the same cooldowns (80s down to 50s), area and Special line as
		// Eternal Army, but a fixed 5s duration. Damage per enemy over a full cast is rate × 5: 12
		// × 5 = 60 at level 1 and 40 × 5 = 200 at level 6.
		SKILL_DARK_ELF_VOID_PORTAL                      = new string[6]{"Cooldown: 80s \nDuration: 5s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 12 per second \n \nThe Shade Countess can open a portal into the Void, " +
																		"allowing the hungry creatures that dwell within " +
																		"to feast on her enemy.", //1
																		"Cooldown: 74s \nDuration: 5s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 18 per second \n \nThe Shade Countess can open a portal into the Void, " +
																		"allowing the hungry creatures that dwell within " +
																		"to feast on her enemy.", //2
																		"Cooldown: 68s \nDuration: 5s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 24 per second \n \nThe Shade Countess can open a portal into the Void, " +
																		"allowing the hungry creatures that dwell within " +
																		"to feast on her enemy.", //3
																		"Cooldown: 62s \nDuration: 5s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 29 per second \n \nThe Shade Countess can open a portal into the Void, " +
																		"allowing the hungry creatures that dwell within " +
																		"to feast on her enemy.", //4
																		"Cooldown: 56s \nDuration: 5s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 34 per second \n \nThe Shade Countess can open a portal into the Void, " +
																		"allowing the hungry creatures that dwell within " +
																		"to feast on her enemy.", //5
																		"Cooldown: 50s \nDuration: 5s\nArea: Circle, 3 \nSpecial: Army homes in on enemies\nDamage: 40 per second \n \nThe Shade Countess can open a portal into the Void, " +
																		"allowing the hungry creatures that dwell within " +
																		"to feast on her enemy."}; //6

		// FIXED SKILLS DESCRIPTIONS
		SKILLS_DESCRIPTIONS = new SkillsHero[]{
			new SkillsHero("Ravager", new SkillStrings[]{
				new SkillStrings(SKILL_RAVAGER_VICIOUS_SWING_NAME, SKILL_RAVAGER_VICIOUS_SWING),
				new SkillStrings(SKILL_RAVAGER_LEAP_NAME, SKILL_RAVAGER_LEAP),
				new SkillStrings(SKILL_RAVAGER_REGENERATION_NAME, SKILL_RAVAGER_REGENERATION),
				new SkillStrings(SKILL_RAVAGER_POSSESSION_NAME, SKILL_RAVAGER_POSSESSION)
			}),
			
			new SkillsHero("Crusader", new SkillStrings[]{
				new SkillStrings(SKILL_CRUSADER_SWEEP_NAME, SKILL_CRUSADER_SWEEP),
				new SkillStrings(SKILL_CRUSADER_BLINDING_LIGHT_NAME, SKILL_CRUSADER_BLINDING_LIGHT),
				new SkillStrings(SKILL_CRUSADER_LAY_ON_HANDS_NAME, SKILL_CRUSADER_LAY_ON_HANDS),
				new SkillStrings(SKILL_CRUSADER_EAGLE_FLIGHT_NAME, SKILL_CRUSADER_EAGLE_FLIGHT)
			}),
			
			new SkillsHero("Soultaker", new SkillStrings[]{
				new SkillStrings(SKILL_SOULTAKER_CALLED_SHOT_NAME, SKILL_SOULTAKER_CALLED_SHOT),
				new SkillStrings(SKILL_SOULTAKER_HORNET_NEST_NAME, SKILL_SOULTAKER_HORNET_NEST),
				new SkillStrings(SKILL_SOULTAKER_RENDING_DASH_NAME, SKILL_SOULTAKER_RENDING_DASH),
				new SkillStrings(SKILL_SOULTAKER_SACRIFICIAL_DAGGER_NAME, SKILL_SOULTAKER_SACRIFICIAL_DAGGER)
			}),
		
			new SkillsHero("Sand Queen", new SkillStrings[]{
				new SkillStrings(SKILL_SAND_QUEEN_CLAIM_LIFE_NAME, SKILL_SAND_QUEEN_CLAIM_LIFE),
				new SkillStrings(SKILL_SAND_QUEEN_CURSE_NAME, SKILL_SAND_QUEEN_CURSE),
				new SkillStrings(SKILL_SAND_QUEEN_SUMMON_NAME, SKILL_SAND_QUEEN_SUMMON),
				new SkillStrings(SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS_NAME, SKILL_SAND_QUEEN_BREATH_OF_THE_SANDS)
			}),
			
			new SkillsHero("Sunbird", new SkillStrings[]{
				new SkillStrings(SKILL_SUNBIRD_ENFLAME_NAME, SKILL_SUNBIRD_ENFLAME),
				new SkillStrings(SKILL_SUNBIRD_FIREWALL_NAME, SKILL_SUNBIRD_FIREWALL),
				new SkillStrings(SKILL_SUNBIRD_FLAME_OF_HOPE_NAME, SKILL_SUNBIRD_FLAME_OF_HOPE),
				new SkillStrings(SKILL_SUNBIRD_REBIRTH_NAME, SKILL_SUNBIRD_REBIRTH)
			}),
			
			new SkillsHero("Pill Bug", new SkillStrings[]{
				new SkillStrings(SKILL_PILL_BUG_CHAKRAM_NAME, SKILL_PILL_BUG_CHAKRAM),
				new SkillStrings(SKILL_PILL_BUG_FLASH_BOMB_NAME, SKILL_PILL_BUG_FLASH_BOMB),
				new SkillStrings(SKILL_PILL_BUG_BURROW_NAME, SKILL_PILL_BUG_BURROW),
				new SkillStrings(SKILL_PILL_BUG_DWARVEN_FIREBOMB_NAME, SKILL_PILL_BUG_DWARVEN_FIREBOMB)
			}),
			
			new SkillsHero("Red Storm", new SkillStrings[]{
				new SkillStrings(SKILL_RED_STORM_CHARGE_NAME, SKILL_RED_STORM_CHARGE),
				new SkillStrings(SKILL_RED_STORM_CALADBOLG_NAME, SKILL_RED_STORM_CALADBOLG),
				new SkillStrings(SKILL_RED_STORM_PUSH_THROUGH_NAME, SKILL_RED_STORM_PUSH_THROUGH),
				new SkillStrings(SKILL_RED_STORM_SHATTER_BLOW_NAME, SKILL_RED_STORM_SHATTER_BLOW)
			}),
			
			new SkillsHero("Mind-Eater", new SkillStrings[]{
				new SkillStrings(SKILL_MIND_EATER_PARASITE_NAME, SKILL_MIND_EATER_PARASITE),
				new SkillStrings(SKILL_MIND_EATER_BLACK_HOLE_NAME, SKILL_MIND_EATER_BLACK_HOLE),
				new SkillStrings(SKILL_MIND_EATER_HIVE_MIND_NAME, SKILL_MIND_EATER_HIVE_MIND),
				new SkillStrings(SKILL_MIND_EATER_DEVOUR_MIND_NAME, SKILL_MIND_EATER_DEVOUR_MIND)
			}),
			
			new SkillsHero("Ghost Emperor", new SkillStrings[]{
				new SkillStrings(SKILL_EMPEROR_CHI_BLAST_NAME, SKILL_EMPEROR_CHI_BLAST),
				new SkillStrings(SKILL_EMPEROR_SPIRITFORM_NAME, SKILL_EMPEROR_SPIRITFORM),
				new SkillStrings(SKILL_EMPEROR_INSPIRE_NAME, SKILL_EMPEROR_INSPIRE),
				new SkillStrings(SKILL_EMPEROR_ETERNAL_ARMY_NAME, SKILL_EMPEROR_ETERNAL_ARMY)
			}),
			
			new SkillsHero("Shade Countess", new SkillStrings[]{
				new SkillStrings(SKILL_DARK_ELF_POISON_BOLT_NAME, SKILL_DARK_ELF_POISON_BOLT),
				new SkillStrings(SKILL_DARK_ELF_HAIL_OF_ARROWS_NAME, SKILL_DARK_ELF_HAIL_OF_ARROWS),
				new SkillStrings(SKILL_DARK_ELF_GHOST_STEP_NAME, SKILL_DARK_ELF_GHOST_STEP),
				new SkillStrings(SKILL_DARK_ELF_VOID_PORTAL_NAME, SKILL_DARK_ELF_VOID_PORTAL)
			})};
		
		// SKILLS_DESCRIPTIONS, built just above, gathers ten heroes with four SkillStrings each,
		// in the order of the skill arrays, with the ultimate last. It passes the skill fields'
		// current values, so it has to stay below every skill assignment; moved higher, it would
		// hold whatever those fields held before this method ran. The hero labels differ from the
		// field prefixes: the EMPEROR_ fields go under "Ghost Emperor" and the DARK_ELF_ fields
		// under "Shade Countess". The post-match labels here start with a space so a count can go
		// in front: 12 followed by this text gives "12 Minions Killed".
		PM_MINIONS_KILLED			= " Minions Killed";
		// Same leading-space pattern as PM_MINIONS_KILLED, for the tower count.
		PM_TOWERS_DESTROYED			= " Towers Destroyed";
		// Same leading-space pattern, for the hero count.
		PM_HEROES_KILLED			= " Heroes Killed";
		// Ends with a colon and no trailing space, so any amount placed after it needs its own
		// separator.
		PM_VICTORY_BONUS            = "Victory bonus:";
		// Button caption with no placeholder.
		PM_PLAY_AGAIN               = "Play Again";


		// Ends with ": " so a hero name can follow directly, giving for example "Enemy hero slain:
		// Crusader".
		EVENT_FEEDBACK_ENEMY_HERO_KILLED			= "Enemy hero slain: ";
		// Built like the line above, with the trailing colon and space ready for a name.
		EVENT_FEEDBACK_ALLY_HERO_KILLED				= "Allied hero has fallen: ";
		// Complete sentence with no slot; used when the player's own hero is the one that fell.
		EVENT_FEEDBACK_SELECTED_HERO_KILLED			= "You died."; 
		// Complete sentences like this one take no name or count.
		EVENT_FEEDBACK_ENEMY_TOWER_DESTROYED		= "Enemy Tower destroyed.";
		// Mirror of the enemy-tower message for the player's own side.
		EVENT_FEEDBACK_ALLY_TOWER_DESTROYED			= "Allied Tower destroyed.";
		// Warning text rather than a result, phrased in the present tense.
		EVENT_FEEDBACK_ALLY_TOWER_UNDER_ATTACK		= "Your Tower is under attack.";
		// Ends with an exclamation mark, unlike the tower warning above it.
		EVENT_FEEDBACK_ALLY_SOURCE_UNDER_ATTACK		= "Your Source is under attack!";
		// Starts with a space and has no subject, so a hero name goes in front: "Crusader"
		// followed by this text gives "Crusader has gained a Level."
		EVENT_FEEDBACK_ALLY_HERO_LEVEL_UP		    = " has gained a Level.";
		// Upper-case banner used for the player's own hero, in place of the sentence above.
		EVENT_FEEDBACK_SELECTED_HERO_LEVEL_UP		= "LEVEL UP";
		// The 30-second figure is part of the text, not filled in at run time.
		EVENT_FEEDBACK_TIME_RUNNING_OUT				= "30 seconds left!";
		// Separate literal for the 60-second mark; the numbers live only in these two strings.
		EVENT_FEEDBACK_TIME_RUNNING_OUT_60			= "60 seconds left!";
		// Has no leading space, unlike EVENT_FEEDBACK_ALLY_HERO_LEVEL_UP, so any name put before
		// it needs its own separator.
		EVENT_FEEDBACK_RETURN_TO_ALTAR				= "is returning to Altar";
		// Player-facing form of the message above, with no subject needed.
		EVENT_FEEDBACK_RETURN_TO_ALTAR_PLAYER		= "Returning to Altar";
		// Leading space expects a count in front: 2 followed by this text gives "2 Skill Points
		// Left".
		EVENT_FEEDBACK_INCREASE_SKILL_LEVEL			= " Skill Points Left";
		
		//GUI

		LOADING							= "Loading...";
		// Bare title, without the "Mode: description" form of the three mission strings below.
		LOADING_MISSION_TUTORIAL		= "Tutorial";
		// Written as a mode name, a colon and a one-line goal; the next two strings follow the
		// same shape.
		LOADING_MISSION_SURVIVAL		= "Survival: Defend your Source from the enemy";
		// Names the mode taught by TUTO_LESSON_BASE_COMPLETED.
		LOADING_MISSION_SOURCE			= "Source War: Destroy the enemy's Source";
		// Same shape as the two lines above.
		LOADING_MISSION_TIMEATTACK		= "Time Attack: Rush to destroy the enemy's source";

		// The secondary objective strings start with "- " so they read as a list when shown one
		// under another.
		LOADING_SUBMISSION_SOURCENODAMAGE       = "- Undamaged Source: Suffer no damage to your Source.";
		// The condition is that at least one hero survives, not that all do.
		LOADING_SUBMISSION_INVENCIBILITY        = "- Invincibility: At least one hero must not die during the match.";	
		// The ratio is written in the text: a player defeated 3 times must defeat 4 × 3 = 12
		// enemies.
		LOADING_SUBMISSION_DOMINANCE            = "- Dominance: Defeat 4x more enemies than you are defeated.";
		// Requires every allied tower to stand at the end; towers may still take damage on the
		// way.
		LOADING_SUBMISSION_KEEPTOWERS           = "- Lose no towers: All allied towers must still stand at the end.";
		// Stricter than KEEPTOWERS for one tower, looser for the rest.
		LOADING_SUBMISSION_ONETOWERNODAMAGE     = "- One Undamaged Tower: At least one tower must suffer no damage.";
		// The strictest tower objective: no tower may take any damage at all.
		LOADING_SUBMISSION_ALLTOWERSNODAMAGE    = "- Undamaged Towers: Suffer no damage to any towers.";
		// First half of a split sentence: it ends with a space and KILLHERO2 begins with one, so
		// something is inserted between them; inserting "3" gives "- Defeat Boss: Defeat 3 times."
		LOADING_SUBMISSION_KILLHERO1            = "- Defeat Boss: Defeat ";
		// Closing piece of the sentence started by LOADING_SUBMISSION_KILLHERO1.
		LOADING_SUBMISSION_KILLHERO2            = " times.";
		// First half of another split sentence; the trailing space after the dash leaves room for
		// the count.
		LOADING_SUBMISSION_KILLINGSPREE1        = "- Killing Spree - ";
		// With KILLINGSPREE1 and a count of 5 between them, the pieces read "- Killing Spree - 5
		// enemies defeated in a row."
		LOADING_SUBMISSION_KILLINGSPREE2        = " enemies defeated in a row.";

		// Lower-case heading with no placeholder; the ITEM_DESCRIPTION table that follows holds
		// the power-up texts themselves.
		LOADING_ITEMS_TITLE             = "you could improve your performance with these power-ups";


		//ITEM_DESCRIPTIONs
		ITEM_DESCRIPTION = new ItemStrings[20]
		{
			new ItemStrings("Fine Armor", "Duration: 45s\nArmor: +2 user", "Make your character tougher with some thicker armor! Grants you +2 armor"),
			new ItemStrings("Superior Armor", "Duration: 80s\nArmor: +4 user", "Make your character tougher with some thicker armor! Grants you +4 armor"),
			new ItemStrings("Minor Healing", "Duration: 5s\nHP Current: 10 per second", "No need for the Altar when you can recover 50 HP with a single potion!"),
			new ItemStrings("Healing", "Duration: 5s\nHP Current: 20 per second", "No need for the Altar when you can recover 100 HP with a single potion!"),
			new ItemStrings("Fine Weapon", "Duration: 45s\nAttack: +3 user", "Hit harder with a better weapon. Grants you +3 Attack"),
			new ItemStrings("Perfect Weapon", "Duration: 80s\nAttack: +12 user", "Hit harder with a better weapon. Grants you +12 Attack"),
			new ItemStrings("Fine Boots", "Duration: 45s\nMovement: +20 user", "Better footwear gets you there faster! Grants +20 Movement"),
			new ItemStrings("Perfect Boots", "Duration: 80s\nMovement: +50 user", "Better footwear gets you there faster! Grants +50 Movement"),
			new ItemStrings("Minor Focus Potion", "Duration: 45s\nSkill Cooldowns: +30", "Use all your skills a lot more often with +30 to Skill Cooldowns"),
			new ItemStrings("Focus Potion", "Duration: 80s\nSkill Cooldowns: +55", "Use all your skills a lot more often with +55 to Skill Cooldowns"),
			new ItemStrings("Towngate", "Cast Time: 5s\nTeleports your hero to your base.", "Don't waste your time heading back to base. With a Towngate, it's a step away"),
			new ItemStrings("Teleport Engine", "Cast Time: 5s\nTeleports your hero anywhere in range", "Every spot in the battlefield is a step away when you have a Teleport Engine"),
			new ItemStrings("Symbol of Caution", "Duration: 30s\nArea: Circle, 6\nArmor: +2 all allies", "Push your team forward with some extra toughness! Grants +2 Armor to all nearby"),
			new ItemStrings("Symbol of Life", "Duration: 5s\nArea: Circle, 6\nHP Current: +10 per seconds all allies", "Keep your team in the fight with some fast 50 HP!"),
			new ItemStrings("Symbol of Wrath", "Duration: 30s\nArea: Circle, 6\nAttack: +3 all allies", "Ruin your enemy's day with +3 Attack to all nearby allies"),
			new ItemStrings("Symbol of Speed", "Duration: 30s\nArea: Circle, 6\nMovement: +20 all allies", "Bring the whole team with you by granting +20 Movement to all nearby allies"),
			new ItemStrings("Symbol of Focus", "Duration: 30s\nArea: Circle, 6\nSkill Cooldowns: +30 all allies", "Keep your allies focused on the fight with +30 to Skill Cooldowns"),
			new ItemStrings("Corrosive Potion", "Duration: 8s\nArea: Circle, 6\nDamage: 8 per second\nArmor: -2", "Melt your enemies with an acid potion! 64 total damage and -2 armor"),
			new ItemStrings("Orb of Tremor", "Duration: 6s\nArea: Entire Arena\nTotal Damage: 30 \nSpecial: Affects Structures", "Topple the enemy with 25 damage to all enemy heroes, minions and structures"),
			new ItemStrings("Dwarven Bomb", "Damage: 50\nSpecial: Pushes enemies away", "Blast the opposition with 50 damage and a knockback!")
		};
		
		
		// ITEM_DESCRIPTION, filled just above, holds twenty ItemStrings, each built from a name, a
		// stats block and a sales line, and the size in new ItemStrings[20] must match that count.
		// Several sales lines restate a total derived from the stats: Minor Healing's 10 per
		// second for 5s is 50 HP, Healing's 20 × 5 is 100, Symbol of Life's 10 × 5 is 50, and
		// Corrosive Potion's 8 per second for 8s is 64. A generic fallback message with no
		// details.
		ERROR						= "Something went wrong.";
		// Trailing space so a number can follow: with 5 it reads "Level 5".
		MENU_LEVEL                  = "Level ";
		// Short form of the level-up label, with no space after the period.
		MENU_LEVELUP				= "Lv.up";
		// The menu captions from here on are lower case, unlike the title-case labels under Menu
		// Text further down.
		MENU_SELECT_CHARACTER		= "select character";
		// Longer form of MENU_SELECT_ITEM_SHORT on the next line.
		MENU_SELECT_ITEM			= "select item";
		// Short form for tight spaces; the two are separate literals.
		MENU_SELECT_ITEM_SHORT		= "select";
		// Same lower-case style as the other select captions.
		MENU_SELECT_MAP				= "select map";
		// Action label, kept apart from MENU_LOCKED, which describes a state.
		MENU_UNLOCK					= "unlock";
		// State label that pairs with the action in MENU_UNLOCK.
		MENU_LOCKED 				= "locked";
		// Placeholder label for content not yet offered.
		MENU_COMING_SOON 			= "coming soon";
		// Lower-case form; POPUP_BUY further down holds a capitalized "Buy" for popups.
		MENU_BUY					= "buy";
		// State label for the item or hero already chosen.
		MENU_SELECTED 				= "selected";
		// Longer call to action than MENU_BUY.
		MENU_BUY_NOW                = "buy now";
		// Title-case heading for the secondary objectives listed by the LOADING_SUBMISSION
		// strings.
		MENU_SUBMISSIONS            = "Sub Missions";
		
		// The embedded \n puts the reinitialization warning on its own line under the instruction.
		MENU_CHANGE_LANGUAGE        = "Select a language and press OK to change.\n(The game will be reinitialized to change the language)";
		// The \n keeps the bonus-crystal line under the main offer.
		MENU_UNLOCK_ALL_HEROES      = "Unlock all heroes\n+ bonus crystals!";
		// Same two-line layout as the offer above, for a single hero.
		MENU_UNLOCK_HERO_PILLBUG    = "Unlock Pill Bug\n+ bonus crystals!";
		// Upper-case caption with no placeholder.
		MENU_MORE_GAMES           	= "MORE GAMES";
		
		// Menu Text
		MENU_CAMPAIGN               = "Campaign";
		// Title-case menu labels start here; none of them contains a placeholder.
		MENU_QUICKMATCH             = "Quick Match";
		// Main-menu label with no placeholder.
		MENU_OPTIONS                = "Options";
		// Main-menu label; the address itself is not part of this string.
		MENU_WEBSITE                = "Website";
		// Main-menu label with no placeholder.
		MENU_QUIT                   = "Quit";
		// Short label; MENU_ABOUT_THIS_GAME below is the longer form.
		MENU_ABOUT                  = "About";
		// Navigation label reused wherever a back step is needed.
		MENU_BACK                   = "Back";
		// Caption for the screen whose instruction text is MENU_CHANGE_LANGUAGE.
		MENU_LANGUAGE               = "Language";
		// Options label; MENU_MUSIC on the next line is separate.
		MENU_SOUND                  = "Sound";
		// Options label next to MENU_SOUND.
		MENU_MUSIC                  = "Music";   	
		// Options label with no placeholder.
		MENU_NOTIFICATION           = "Notification";   
		// Longer form of MENU_ABOUT.
		MENU_ABOUT_THIS_GAME        = "About this Game";
		// Title-case call to action.
		MENU_PLAY_NOW               = "Play Now";
		// The slash separates two choices in one caption.
		MENU_NEXT_AUTO              = "Next / Auto";
		// Upper-case banner caption.
		MENU_FEATURED               = "FEATURED";
		// Upper-case caption matching MENU_FEATURED.
		MENU_NO_ADS                 = "NO ADS";
		// Holds a \n plus the characters # and @, kept literally in the text; POPUP_FREE_CRYSTAL
		// also uses @, so the two share that mark.
		MENU_GET_MORE               = "Get\n# @";	
		// Same as MENU_GET_MORE but without the @ character.
		MENU_GET_MORE_PREMIUM       = "Get\n#";
		// Pause-menu action label.
		MENU_RESUME                 = "Resume";
		// Returns to the menu; BACK_TO_MENU holds the matching yes/no question.
		MENU_MENU                 	= "Menu";
		// Title-case caption for the crystal reward offers.
		MENU_FREE_CRYSTALS			= "Free Crystals";

		// In Game GUI
		HUD_LV                      = "Lv.";

		
		// These stage labels are short forms of the LOADING_SUBMISSION texts: no leading dash and
		// no explanation after the name.
		STAGES_SUBMISSION_SOURCENODAMAGE        = "Undamaged Source";
		// Short form of LOADING_SUBMISSION_INVENCIBILITY.
		STAGES_SUBMISSION_INVENCIBILITY         = "Invincibility";
		// Short form of LOADING_SUBMISSION_DOMINANCE, without the 4x rule.
		STAGES_SUBMISSION_DOMINANCE             = "Dominance";
		// Short form of LOADING_SUBMISSION_KEEPTOWERS.
		STAGES_SUBMISSION_KEEPTOWERS            = "Lose no towers";
		// Short form of LOADING_SUBMISSION_ONETOWERNODAMAGE.
		STAGES_SUBMISSION_ONETOWERNODAMAGE      = "One Undamaged Tower";
		// Short form of LOADING_SUBMISSION_ALLTOWERSNODAMAGE.
		STAGES_SUBMISSION_ALLTOWERSNODAMAGE     = "Undamaged Towers";
		// Split like the loading version: it ends with ": " and KILLHERO2 starts with a space, so
		// inserting "2" gives "Defeat Boss: 2 times".
		STAGES_SUBMISSION_KILLHERO1             = "Defeat Boss: ";
		// Closing piece for STAGES_SUBMISSION_KILLHERO1, with no final period.
		STAGES_SUBMISSION_KILLHERO2             = " times";
		// Ends with ": " so a count can follow, as in "Killing Spree: 5".
		STAGES_SUBMISSION_KILLINGSPREE          = "Killing Spree: ";
			
		// In game pause menu
		PAUSE_YOUR_MISSION					= "your mission";
		// Lower-case tab caption like PAUSE_YOUR_MISSION above.
		PAUSE_HINT							= "hint";
		// Lower-case tab caption.
		PAUSE_STATS							= "stats";
		// Full sentence, unlike the tab captions above it.
		PAUSE_TUTORIAL_HINT					= "Learn how to play the game with the Tutorial.";

		
		// Heading for the reward list, ending in a colon.
		POSTMATCH_REWARDS					= "These are your rewards:";
		// Ends in a colon with no trailing space, like PM_VICTORY_BONUS.
		POSTMATCH_ALL_QUESTS				= "All Quests Completed Bonus:";
		// Label with no colon or placeholder.
		POSTMATCH_EXPERIENCE_EARNED			= "Experience Earned";
		
		// Uses \n to split the title into two lines; the Android title on the line after next is a
		// separate, longer literal.
		ETCETERA_ASK_REVIEW_TITLE			= "Enjoying LH?\nPlease rate the game!";
		ETECETERA_ASK_REVIEW_MESSAGE		= "";
		// Android title; the separate non-Android strings above allow different wording per
		// platform.
		ETCETERA_ASK_REVIEW_TITLE_ANDROID	= "Enjoying Legendary Heroes?";
		// Two sentences split by \n, the thanks on its own line.
		ETECETERA_ASK_REVIEW_MESSAGE_ANDROID= "If so, please take a moment to rate it so we can keep adding new heroes and features for you!\nThanks for your support!";
		
		// Prefix ending in ": ", so an achievement name can follow: with ACHIEVEMENT_BLITZKRIEG it
		// reads "Achievement: Blitzkrieg".
		ACHIEVEMENT							= "Achievement: ";
		// Achievement names are fixed titles with no numbers or placeholders.
		ACHIEVEMENT_BLITZKRIEG				= "Blitzkrieg";
		// Title for the tutorial achievement.
		ACHIEVEMENT_TUTORIAL				= "Apprentice";
		// The eight boss-map titles pair with the eight Master titles below by their number:
		// BOSSMAP_1 with BOSSMAP_ALL_1 and so on, with the same map name after "Victor: " and
		// "Master: ".
		ACHIEVEMENT_BOSSMAP_1				= "Victor: Time Trial";
		// Second map of the Victor set; its name matches ACHIEVEMENT_BOSSMAP_ALL_2.
		ACHIEVEMENT_BOSSMAP_2				= "Victor: Onslaught";
		// Third map of the Victor set.
		ACHIEVEMENT_BOSSMAP_3				= "Victor: Revolution";
		// Fourth map of the Victor set.
		ACHIEVEMENT_BOSSMAP_4				= "Victor: Lone Huntress";
		// Fifth map of the Victor set.
		ACHIEVEMENT_BOSSMAP_5				= "Victor: Red Dusk";
		// Sixth map of the Victor set.
		ACHIEVEMENT_BOSSMAP_6				= "Victor: No Defense";
		// Seventh map of the Victor set.
		ACHIEVEMENT_BOSSMAP_7				= "Victor: Emperor's Challenge";
		// Eighth and last map of the Victor set.
		ACHIEVEMENT_BOSSMAP_8				= "Victor: The Countess";
		// Master titles reuse the map names from the Victor set with a different prefix; renaming
		// a map means changing both strings.
		ACHIEVEMENT_BOSSMAP_ALL_1			= "Master: Time Trial";
		// Master title for the second map.
		ACHIEVEMENT_BOSSMAP_ALL_2			= "Master: Onslaught";
		// Master title for the third map.
		ACHIEVEMENT_BOSSMAP_ALL_3			= "Master: Revolution";
		// Master title for the fourth map.
		ACHIEVEMENT_BOSSMAP_ALL_4			= "Master: Lone Huntress";
		// Master title for the fifth map.
		ACHIEVEMENT_BOSSMAP_ALL_5			= "Master: Red Dusk";
		// Master title for the sixth map.
		ACHIEVEMENT_BOSSMAP_ALL_6			= "Master: No Defense";
		// Master title for the seventh map.
		ACHIEVEMENT_BOSSMAP_ALL_7			= "Master: Emperor's Challenge";
		// Master title for the eighth map.
		ACHIEVEMENT_BOSSMAP_ALL_8			= "Master: The Countess";
		// First of four ranked minion titles, numbered 1 to 4 in rising rank.
		ACHIEVEMENT_MINIONS_1				= "Legionary";
		// Second minion rank.
		ACHIEVEMENT_MINIONS_2				= "Centurion";
		// Third minion rank.
		ACHIEVEMENT_MINIONS_3				= "Legate";
		// Fourth and highest minion rank.
		ACHIEVEMENT_MINIONS_4				= "General";
		// First of four hero titles, numbered 1 to 4.
		ACHIEVEMENT_HEROES_1				= "First Blood";
		// Second hero title.
		ACHIEVEMENT_HEROES_2				= "Perfection";
		// Third hero title.
		ACHIEVEMENT_HEROES_3				= "Death, The Multiverse and Everything";
		// Fourth hero title.
		ACHIEVEMENT_HEROES_4				= "The 300";
		// First of four tower titles, numbered 1 to 4.
		ACHIEVEMENT_TOWERS_1				= "Luddite";
		// Second tower title.
		ACHIEVEMENT_TOWERS_2				= "Demolisher";
		// Third tower title.
		ACHIEVEMENT_TOWERS_3				= "Ruiner";
		// Fourth tower title.
		ACHIEVEMENT_TOWERS_4				= "Destroyer";
		// First of two gold titles.
		ACHIEVEMENT_GOLD_1					= "Rich";
		// Second gold title.
		ACHIEVEMENT_GOLD_2					= "Millionaire";
		// Title tied by name to the Invincibility objective.
		ACHIEVEMENT_INVINCIBILITY			= "Can't Touch This";
		// Title tied by name to the Dominance objective.
		ACHIEVEMENT_DOMINANCE				= "The Art of War";
		// The five unlock titles name Sunbird, Red Storm, Pill Bug, Ghost Emperor and Shade
		// Countess, five of the ten heroes in SKILLS_DESCRIPTIONS.
		ACHIEVEMENT_UNLOCK_SUNBIRD			= "The Primal Flame";
		// Unlock title for Red Storm.
		ACHIEVEMENT_UNLOCK_REDSTORM			= "The Barbarian Queen";
		// Unlock title for Pill Bug.
		ACHIEVEMENT_UNLOCK_PILLBUG			= "The Master Engineer";
		// Unlock title for Ghost Emperor.
		ACHIEVEMENT_UNLOCK_GHOSTEMPEROR		= "The Great Leader";
		// Unlock title for Shade Countess.
		ACHIEVEMENT_UNLOCK_SHADECOUNTESS	= "The Corrupt Countess";

        // Package names are plain titles with no contents listed; the items themselves are
        // described in ITEM_DESCRIPTION.
        ITEMPACKAGE_HEALERS_KIT             = "Healer's Kit";
        // Package title, no placeholder.
        ITEMPACKAGE_ATTACKERS_PACK          = "Attacker's Pack";
        // Package title, no placeholder.
        ITEMPACKAGE_LEADER_REGALIA          = "Leader's Regalia";

		// Sharing
		MAIL_SUBJECT						= "Check out Legendary Heroes on your phone";
		// Same text as FACEBOOK_MESSAGE on the next line; the two are separate literals, so an
		// edit to one must be copied to the other.
		MAIL_MESSAGE						= "I'm having fun with Legendary Heroes! Try out the game, it is free!\n\nAvailable for iOS and Android: http://www.game-site.example";
		// Duplicate of MAIL_MESSAGE, held as its own literal.
		FACEBOOK_MESSAGE					= "I'm having fun with Legendary Heroes! Try out the game, it is free!\n\nAvailable for iOS and Android: http://www.game-site.example";
		// Sign-in prompt shown in place of achievements and leaderboards.
		GAMECENTER_ASK_LOGIN				= "Sign in with the Game Center application to view Achievements and Leaderboards.";

		// Popups
		POPUP_FREE_CRYSTAL					= "Free @";
		// Popup button captions start here; the capitalized "Ok" is what appears on screen.
		POPUP_OK							= "Ok";
		// Popup button caption.
		POPUP_CANCEL						= "Cancel";
		// Capitalized popup form; MENU_BUY holds the lower-case menu form.
		POPUP_BUY							= "Buy";
		// Lower-case caption for the in-match store.
		INGAME_STORE						= "shop";

		// Full version
		BUY_FULL_VERSION					= "You've completed the demo!\nWould you like to get the full version?";
		// Platform list shown as the title above the full-version offer.
		BUY_FULL_VERSION_TITLE				= "iOS, Android and Mac";
		// Button caption for the full-version offer, paired with BUY_FULL_VERSION.
		BUY_FULL_VERSION_BUTTON				= "Full Version";
	}
}
