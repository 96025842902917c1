/*
 * Plays real matches with a chosen line-up against a Paladin and checks each hero's skills through
 * hp, buffs, flags and slot states over time. SkillTest's Play seeds levels and the line-up in
 * PlayerPrefs and boots straight into the map. Cast and Activate stand in for the hero's FSM: they
 * set its state names by hand and send ActivateSkill. Run steps frames at 30 a second and puts the
 * FSM back to Idle once a new OnFinishedSkill event appears. Enter fires a trigger between a
 * skill's TargetsPosition collider and a unit, which is how units come into a skill's area.
 * Elapsed times below are cumulative since the cast.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// A match with a chosen line-up, its heroes' skills learnt, against a Paladin; what the hero's FSM would do (the
	/// skill's ActivateSkill after "OnTapSkill") the test does.
	public abstract class SkillTest : MatchTest
	{
		/// <summary>
		/// Hero AutoIDs used in the line-ups. The other two slots are filled with 0 and 1.
		/// </summary>
		protected const int Soultaker = 2, Phoenix = 3, Pillbug = 4;
		/// <summary>
		/// The opponent is the first hero of the enemy team, and Ally is the second hero of the
		/// player's team.
		/// </summary>
		protected static AttributesController Paladin { get { return Att(Scene.Heroes02[0]); } }
		protected static AttributesController Ally { get { return Att(Scene.Heroes01[1]); } }

		/// Saves the line-up (heroes by AutoID, the items by ItemAutoID, two of each) as SetUpMatch.Next does, each
		/// hero at the level with every skill at the skill level, and starts the match.
		protected static void Play(int[] heroes, int[] items = null, int level = 5, int skills = 1)
		{
			// A null item list becomes empty, so all five taken-item slots are saved as -1.
			items = items ?? new int[0];
			foreach (var hero in Example.Scenes.SetUpHeroes)
			{
				PlayerPrefs.SetInt(hero.name + SaveKey.HERO_CURRENT_LEVEL, level);
				// Skill indices 0 to 3 are written, and index 3 is the ultimate.
				for (int i = 0; i < 4; i++) PlayerPrefs.SetInt(hero.name + SaveKey.HERO_SKILL_LEVEL_PREFIX + i, skills);
			}
			PlayerPrefs.SetInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1);
			Boot(10f);
			PlayerPrefs.SetInt(SaveKey.PLAYER_HERO_1, heroes[0]);
			PlayerPrefs.SetInt(SaveKey.PLAYER_HERO_2, heroes[1]);
			PlayerPrefs.SetInt(SaveKey.PLAYER_HERO_3, heroes[2]);
			for (int i = 0; i < 5; i++)
			{
				PlayerPrefs.SetInt(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i, i < items.Length ? items[i] : -1);
				// Each taken item is looked up by ItemAutoID in SetUpItems, and two of it are
				// marked as owned under its name.
				if (i < items.Length) PlayerPrefs.SetInt(SaveKey.ITEM_QUANTITY_PREFIX + Example.Scenes.SetUpItems[items[i]].name, 2);
			}
			// The source stage is loaded and the initial scene is then entered directly. Run(5f)
			// gives the load time to finish before the Paladin is placed.
			Stage(MapInfoLoader.PrimaryObjective.SOURCE).LoadMap();
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, true, false, true);
			UnityHost.Run(5f);
			// The Paladin is set 4 units ahead of the player in z, so the aiming and area tests
			// have a fixed distance.
			Paladin.transform.position = Player.transform.position + new Vector3(0, 0, 4);
		}

		/// A touch of the screen where the ground point (or unit) at is seen, beginning or lifting this frame.
		protected static void Touch(Vector3 at, TouchPhase phase)
		{
			// The touch's screen position comes from the main camera. The touch exists for exactly
			// one step and is then cleared, so later frames see no touch.
			Input.HostTouches.Add(new Touch { position = Camera.main.WorldToScreenPoint(at), phase = phase });
			UnityHost.Step();
			Input.HostTouches.Clear();
		}

		/// The player taps the skill's slot (the FSM goes to its anticipation) and, if where is given, lifts a touch
		/// there; the FSM then goes to its Skill state and activates the skill.
		protected static GameObject Cast(int index, Vector3? where = null)
		{
			// Slot names are one-based, so index 0 taps "Skill01Slot".
			Tap("Skill0" + (index + 1) + "Slot");
			Player.behavior.Fsm.ActiveStateName = "Skill Anticipation";
			if (where != null) Touch(where.Value, TouchPhase.Ended);
			return Activate(index);
		}
		protected static GameObject Activate(int index)
		{
			Player.behavior.Fsm.ActiveStateName = "Skill";
			GameObject skill = Player.skillController.skill[index];
			// The skill object receives its own slot index with the message.
			skill.SendMessage("ActivateSkill", index);
			return skill;
		}

		/// Runs frames; the player's FSM leaves its Skill state when the skill says it has finished.
		protected static void Run(float seconds)
		{
			// Steps at 1/30 s. The 1e-4 margin absorbs float drift, so Run(1f) makes 30 steps and
			// Run(1.2f) makes 36, never one more.
			for (float t = 0f; t < seconds - 1e-4f; t += 1f / 30f)
			{
				// The OnFinishedSkill count is compared before and after the step. A new event
				// puts the FSM into Idle as the real FSM's transition would.
				int finished = Player.behavior.Fsm.EventsSent.Count(e => e == "OnFinishedSkill");
				UnityHost.Step();
				if (Player.behavior.Fsm.EventsSent.Count(e => e == "OnFinishedSkill") > finished) Player.behavior.Fsm.ActiveStateName = "Idle";
			}
		}

		/// A unit comes into the skill's area.
		protected static void Enter(GameObject skill, AttributesController unit)
		{
			// Fails if the trigger is not delivered, for example when either collider is missing.
			Assert.True(UnityHost.Trigger(skill.transform.Find("TargetsPosition").collider, unit.collider, ContactPhase.Enter));
		}

		protected static AttributesController[] RedMinions()
		{
			// Red minions are told apart by name among every object tagged "Minion".
			return GameObject.FindGameObjectsWithTag("Minion").Where(m => m.name == "MinionRed").Select(Att).ToArray();
		}
		protected static SkillController.state State(int index) { return Player.skillController.skillState[index]; }
		/// <summary>
		/// The slot's icon texture shows whether the skill uses its normal or sepia picture.
		/// </summary>
		protected static Texture Icon(int index) { return GameObject.Find("Skill0" + (index + 1) + "Slot/Icon").renderer.material.mainTexture; }
	}

	public class SkillTests : SkillTest
	{
		[Fact]
		public void ATappedSkillIsAimedCastAndCoolsDownGreyingItsSlot()
		{
			Play(new[] { Pillbug, 0, 1 });
			Vector3 aim = Paladin.transform.position;
			Tap("Skill02Slot");
			Player.behavior.Fsm.ActiveStateName = "Skill Anticipation";
			// The tap alone puts the skill into Anticipation and sends OnTapSkill to the FSM.
			Assert.Equal(SkillController.state.Anticipation, State(1));
			Assert.Contains("OnTapSkill", Player.behavior.Fsm.EventsSent);
			// The cancel mark shows only after a further frame.
			UnityHost.Step();
			Assert.True(GameObject.Find("Skill02Slot/Cancel").renderer.enabled);

			// The touch lifted on the ground places the hero's target marker there: the skill lands on it.
			Touch(aim, TouchPhase.Ended);
			Assert.Equal(aim.x, Player.target.transform.position.x, 2);
			Assert.Contains("Target Set", Player.behavior.Fsm.EventsSent);
			GameObject bomb = Activate(1);
			Assert.Equal(SkillController.state.Using, State(1));
			Assert.Equal(aim.z, bomb.transform.position.z, 2);
			Enter(bomb, Paladin);
			int hp = Paladin.hpCurrent;
			Run(1.2f);
			// At skill level 1 the bomb deals 30 damage and stuns for 2 seconds.
			Assert.Equal(hp - 30, Paladin.hpCurrent);
			Assert.Contains("ToStun", Paladin.behavior.Fsm.EventsSent);
			Assert.Equal(2f, Paladin.behavior.FsmVariables.GetFsmFloat("stunTime").Value);

			Run(1f);
			Assert.Equal("Idle", Player.behavior.ActiveStateName);
			Assert.Equal(SkillController.state.InCooldown, State(1));
			Assert.Equal(Player.heroStats.sepiaSkillPicture[1], Icon(1));
			// Partway through the cooldown the bar is neither empty nor full.
			Assert.InRange(GameObject.Find("Skill02Slot/Cooldown").GetComponent<UIProgressBar>().Value, 0.01f, 0.99f);
			// About 5.2 seconds after the cast the skill is Ready again and its icon is back in
			// colour.
			Run(3f);
			Assert.Equal(SkillController.state.Ready, State(1));
			Assert.Equal(Player.heroStats.skillPicture[1], Icon(1));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void SkillPointsRaiseSkillsAsTheHeroLevelAllowsUpToTheirMaximum()
		{
			Play(new[] { Pillbug, 0, 1 }, level: 3, skills: 0);
			// Level 3 with no skills learnt gives 3 points, one for each hero level.
			Assert.Equal(3, Player.skillPoints);
			Tap("Skill01Slot/LevelUp");
			Tap("Skill01Slot/LevelUp");
			Assert.Equal(2, Player.skillController.skillLevels[0]);
			Assert.Equal(1, Player.skillPoints);
			Assert.Equal(2, Saved("Pill Bug" + SaveKey.HERO_SKILL_LEVEL_PREFIX + 0));
			Assert.Equal(Player.heroStats.skillPicture[0], Icon(0));
			// A third level needs hero level 5, the ultimate's first too; the level-up button is hidden.
			Assert.Null(GameObject.Find("Skill01Slot/LevelUp"));
			InputController.instance.IncreaseSkillLevel(0);
			InputController.instance.IncreaseSkillLevel(3);
			// Both refused raises spend no point and change no level.
			Assert.Equal(new[] { 2, 0, 0, 0 }, Player.skillController.skillLevels);

			// However high the hero, a skill stops at 8 and the ultimate at 6.
			Player.levelCurrent = 40;
			// At the maximum, further raises are refused even with points left.
			Player.skillController.skillLevels[0] = Constants.MAX_SKILL_LEVEL;
			Player.skillController.skillLevels[3] = Constants.MAX_SKILL_ULTIMATE_LEVEL;
			InputController.instance.IncreaseSkillLevel(0);
			InputController.instance.IncreaseSkillLevel(3);
			Assert.Equal(new[] { 8, 0, 0, 6 }, Player.skillController.skillLevels);
			InputController.instance.IncreaseSkillLevel(1);
			// The last point raises skill 1 to 1, which leaves none.
			Assert.Equal(1, Player.skillController.skillLevels[1]);
			Assert.Equal(0, Player.skillPoints);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void TappingAnAimedSkillAgainCancelsItAndNoneIsCastWhileDead()
		{
			Play(new[] { Pillbug, 0, 1 });
			Tap("Skill02Slot");
			Tap("Skill02Slot");
			// Tapping the aimed slot again puts the skill back to Ready and sends OnFailSkill.
			Assert.Equal(SkillController.state.Ready, State(1));
			Assert.Contains("OnFailSkill", Player.behavior.Fsm.EventsSent);
			Player.behavior.Fsm.ActiveStateName = "Dead";
			Tap("Skill02Slot");
			// While dead, a tap does not move the skill out of Ready.
			Assert.Equal(SkillController.state.Ready, State(1));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void EffectsTakeTheSkillLevelsValueAndStunSparesTheInvincible()
		{
			// At skill level 2 the bomb's damage and stun become 45 and 3 seconds, against 30 and
			// 2 at level 1.
			Play(new[] { Pillbug, 0, 1 }, skills: 2);
			AttributesController minion = RedMinions()[0];
			// The minion stands on the Paladin, so both are in the blast.
			minion.transform.position = Paladin.transform.position;
			Paladin.isInvincible = true;
			int paladinHp = Paladin.hpCurrent, minionHp = minion.hpCurrent;
			GameObject bomb = Cast(1, Paladin.transform.position);
			Enter(bomb, Paladin);
			Enter(bomb, minion);
			Run(1.2f);
			Assert.Equal(minionHp - 45, minion.hpCurrent);
			Assert.Equal(3f, minion.behavior.FsmVariables.GetFsmFloat("stunTime").Value);
			Assert.Contains("ToStun", minion.behavior.Fsm.EventsSent);
			// The invincible Paladin takes no damage and gets no stun event.
			Assert.Equal(paladinHp, Paladin.hpCurrent);
			Assert.DoesNotContain("ToStun", Paladin.behavior.Fsm.EventsSent);
			Assert.Empty(UnityHost.Errors);
		}
	}
}

namespace Game.Tests
{
	public class PhoenixTests : SkillTest
	{
		[Fact]
		public void EnflameShootsTheTouchedEnemyAndBurnsItEachSecond()
		{
			Play(new[] { Phoenix, 0, 1 });
			// A touch beginning on an enemy makes it the target opponent, which the enflame then
			// shoots.
			Touch(Paladin.transform.position, TouchPhase.Began);
			Assert.Same(Paladin.gameObject, InputController.instance.targetOpponent);
			GameObject enflame = Cast(0);
			Enter(enflame, Paladin);
			int hp = Paladin.hpCurrent;
			Run(1f);
			// For the first second the shot is still on its way and the Paladin is unhurt.
			Assert.Equal(hp, Paladin.hpCurrent);
			Assert.Same(Paladin.transform, enflame.GetComponent<PhoenixEnflame>().fireEffect.parent);
			Run(1.5f);
			// By 2.5 s one burn of 20 has landed, and by 3.5 s a second has.
			Assert.Equal(hp - 20, Paladin.hpCurrent);
			Run(1f);
			Assert.Equal(hp - 40, Paladin.hpCurrent);
			Run(1.5f);
			Assert.Equal(SkillController.state.InCooldown, State(0));
			// When the skill ends, the fire effect moves back under the skill object and the burns
			// stop.
			Assert.Equal(enflame.transform, enflame.GetComponent<PhoenixEnflame>().fireEffect.parent);
			int burnt = Paladin.hpCurrent;
			Run(2f);
			Assert.Equal(burnt, Paladin.hpCurrent);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void EnflameCastWithNoOpponentCoolsDownItsOwnSlot()
		{
			Play(new[] { Phoenix, 0, 1 });
			// No enemy touched: nothing is fired, and the enflame's own slot goes to cooldown.
			Assert.Null(InputController.instance.targetOpponent);
			Cast(0);
			Run(0.1f);
			Assert.Equal(SkillController.state.InCooldown, State(0));
			// Only the cast slot goes to cooldown; the other three stay Ready.
			Assert.Equal(new[] { SkillController.state.Ready, SkillController.state.Ready, SkillController.state.Ready }, new[] { State(1), State(2), State(3) });
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void EnflameWhoseOpponentIsDestroyedMidFlightDropsTheShotAndCoolsDown()
		{
			Play(new[] { Phoenix, 0, 1 });
			AttributesController paladin = Paladin;
			Touch(paladin.transform.position, TouchPhase.Began);
			GameObject enflame = Cast(0);
			Run(0.6f);
			// didShot is true while the shot is in flight.
			Assert.True(enflame.GetComponent<PhoenixEnflame>().didShot);
			// The opponent is gone while the shot flies: the shot is dropped and the slot cools down at once.
			Object.Destroy(paladin.gameObject);
			Run(1f);
			// Destroying the opponent clears didShot, and the skill finishes straight into Idle
			// and cooldown.
			Assert.False(enflame.GetComponent<PhoenixEnflame>().didShot);
			Assert.Equal("Idle", Player.behavior.ActiveStateName);
			Assert.Equal(SkillController.state.InCooldown, State(0));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void FirewallBurnsWhatStandsInItsLineEachSecondUntilItDies()
		{
			Play(new[] { Phoenix, 0, 1 });
			GameObject wall = Cast(1);
			Enter(wall, Paladin);
			int hp = Paladin.hpCurrent;
			Run(1.1f);
			// The wall burns 15 a second: 15 by 1.1 s and 30 by 2.1 s.
			Assert.Equal(hp - 15, Paladin.hpCurrent);
			Run(1f);
			Assert.Equal(hp - 30, Paladin.hpCurrent);
			// After its duration the fireplaces fold; their animation's end puts the fire out.
			Run(3f);
			wall.SendMessage("DismissFireplace");
			int burnt = Paladin.hpCurrent;
			Run(3.2f);
			Assert.Equal(burnt, Paladin.hpCurrent);
			Assert.Equal(SkillController.state.InCooldown, State(1));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void FlameOfHopeHealsAlliesInItsAreaButNotItsCasterThenBringsThemBackToTheirMaximum()
		{
			Play(new[] { Phoenix, 0, 1 });
			// The 100 max-hp buff is part of hpMax, so the ally's hpMax rises by 100.
			Ally.hpMaxBuff = 100;
			Ally.hpCurrent = Ally.hpMax - 20;
			Player.hpCurrent = Player.hpMax - 20;
			GameObject flame = Cast(2);
			Enter(flame, Ally);
			Enter(flame, Player);
			Run(0.6f);
			// By 0.6 s the ally has gone from 20 below hpMax to 40 above, a rise of 60. The
			// caster's hp is unchanged although it entered the area.
			Assert.Equal(Ally.hpMax + 40, Ally.hpCurrent);
			Assert.Equal(Player.hpMax - 20, Player.hpCurrent);
			Run(3f);
			// About 3.6 seconds in, the ally's hp is back at hpMax.
			Assert.Equal(Ally.hpMax, Ally.hpCurrent);
			Run(0.6f);
			Assert.Equal(SkillController.state.InCooldown, State(2));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void RebirthTurnsThePhoenixIntoAnInvincibleEggThatBurstsOnItsEnemies()
		{
			Play(new[] { Phoenix, 0, 1 });
			GameObject rebirth = Cast(3);
			Enter(rebirth, Paladin);
			// The Phoenix turns invincible as soon as the skill is activated.
			Assert.True(Player.isInvincible);
			Run(1.2f);
			// Armor is +5 at 1.2 s and back to 0 by 2.6 s, when the egg is shown and the hero's
			// renderer is off.
			Assert.Equal(5, Player.armorBuff);
			Run(1.4f);
			Assert.Equal(0, Player.armorBuff);
			Assert.True(rebirth.transform.Find("rebirth_egg").gameObject.active);
			Assert.False(Player.heroRenderer.enabled);
			int hp = Player.hpCurrent, paladinHp = Paladin.hpCurrent;
			Player.DoDamage(100);
			Run(2.8f);
			// Inside the egg, 100 damage leaves the Phoenix's hp unchanged, and the Paladin is not
			// hit before about 5.4 s.
			Assert.Equal(hp, Player.hpCurrent);
			Assert.Equal(paladinHp, Paladin.hpCurrent);
			Run(0.3f);
			// By 5.7 s the egg has burst for 80, invincibility is gone and the hero is visible
			// again.
			Assert.Equal(paladinHp - 80, Paladin.hpCurrent);
			Assert.False(Player.isInvincible);
			Assert.True(Player.heroRenderer.enabled);
			Run(2.1f);
			Assert.Equal(SkillController.state.InCooldown, State(3));
			Assert.Empty(UnityHost.Errors);
		}
	}
}

namespace Game.Tests
{
	public class PillbugTests : SkillTest
	{
		[Fact]
		public void BurrowHidesThePillbugInvincibleAndFasterUnderGroundThenBringsItBack()
		{
			Play(new[] { Pillbug, 0, 1 });
			Renderer body = Player.transform.Find("Graphics/PillBug").renderer;
			float movement = Player.movement;
			Cast(2);
			Run(0.1f);
			// By 0.1 s the Pill Bug is invincible, invisible and barred from attacking and using
			// skills.
			Assert.True(Player.isInvincible && Player.isInvisible && Player.cannotAttack && Player.disableSkills);
			Run(1.7f);
			Assert.False(body.enabled);
			// By 1.8 s it is underground: body hidden and +50 movement, and 100 damage changes
			// nothing.
			Assert.Equal(50f, Player.movementBuff);
			int hp = Player.hpCurrent;
			Player.DoDamage(100);
			Assert.Equal(hp, Player.hpCurrent);
			Run(3.6f);
			// By 5.4 s the body is back and the movement buff is 0. The four flags clear by 6.7 s,
			// together with a navigation-failed event.
			Assert.True(body.enabled);
			Assert.Equal(0f, Player.movementBuff);
			Run(1.3f);
			Assert.False(Player.isInvincible || Player.isInvisible || Player.cannotAttack || Player.disableSkills);
			Assert.Contains("OnNavigationRequestFailed", Player.behavior.Fsm.EventsSent);
			Assert.Equal(SkillController.state.InCooldown, State(2));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void ChakramBouncesBetweenTheEnemiesInItsAreaEndingOnTheOpponent()
		{
			Play(new[] { Pillbug, 0, 1 });
			AttributesController[] minions = RedMinions();
			// Minions 0 and 1 are entered into the area below; minion 2 stands nearby but is never
			// entered.
			minions[0].transform.position = Player.transform.position + new Vector3(2, 0, 2);
			minions[1].transform.position = Player.transform.position + new Vector3(-2, 0, 4);
			minions[2].transform.position = Player.transform.position + new Vector3(2, 0, 6);
			int[] hp = { minions[0].hpCurrent, minions[1].hpCurrent, minions[2].hpCurrent, Paladin.hpCurrent };
			Touch(Paladin.transform.position, TouchPhase.Began);
			GameObject chakram = Cast(0);
			Enter(chakram, minions[0]);
			Enter(chakram, minions[1]);
			Run(2f);
			// The enemies in its area first, in the order they came, then the opponent; the minion outside is spared.
			Assert.Equal(new[] { hp[0] - 25, hp[1] - 25, hp[2], hp[3] - 25 }, new[] { minions[0].hpCurrent, minions[1].hpCurrent, minions[2].hpCurrent, Paladin.hpCurrent });
			Run(1f);
			Assert.Equal(SkillController.state.InCooldown, State(0));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void ChakramHitsItsOpponentOnceThoughItCameIntoTheAreaToo()
		{
			Play(new[] { Pillbug, 0, 1 });
			AttributesController minion = RedMinions()[0];
			minion.transform.position = Player.transform.position + new Vector3(4, 0, 0);
			int[] hp = { minion.hpCurrent, Paladin.hpCurrent };
			Touch(Paladin.transform.position, TouchPhase.Began);
			GameObject chakram = Cast(0);
			// The Paladin is entered into the area first, as well as being the touched opponent.
			Enter(chakram, Paladin);
			Enter(chakram, minion);
			// The minion first, then the opponent last, once.
			Run(1.3f);
			// By 1.3 s only the minion has been hit. The Paladin's single 25 comes by 2 s, so it
			// is hit last and only once.
			Assert.Equal(new[] { hp[0] - 25, hp[1] }, new[] { minion.hpCurrent, Paladin.hpCurrent });
			Run(0.7f);
			Assert.Equal(new[] { hp[0] - 25, hp[1] - 25 }, new[] { minion.hpCurrent, Paladin.hpCurrent });
			Run(1f);
			Assert.Equal(SkillController.state.InCooldown, State(0));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void ChakramWithNoOpponentNorEnemyInItsAreaFinishesAndCoolsDown()
		{
			Play(new[] { Pillbug, 0, 1 });
			Assert.Null(InputController.instance.targetOpponent);
			Cast(0);
			Run(2f);
			Assert.Equal("Idle", Player.behavior.ActiveStateName);
			Assert.Equal(SkillController.state.InCooldown, State(0));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void DFirebombRollsToThePointHittingWhatItTouchesThenExplodesAndHopsBack()
		{
			Play(new[] { Pillbug, 0, 1 });
			// The ball rolls 6 units ahead in z. The minion stands halfway along, and the Paladin
			// waits at the end point.
			Vector3 start = Player.transform.position, aim = start + new Vector3(0, 0, 6);
			AttributesController minion = RedMinions()[0];
			minion.transform.position = start + new Vector3(0, 0, 3);
			Paladin.transform.position = aim;
			int minionHp = minion.hpCurrent, paladinHp = Paladin.hpCurrent;
			// The ball's local position is recorded to compare after the skill ends.
			Vector3 pivot = Player.transform.Find("Graphics/ultimate_ball").localPosition;
			GameObject ball = Cast(3, aim);
			Enter(ball, Paladin);
			Run(0.7f);
			Assert.False(Player.collider.enabled);
			// At 0.7 s the hero rolls with its collider off, somewhere between 1 unit past the
			// start and 1 unit short of the aim.
			Assert.InRange(Player.transform.position.z, start.z + 1, aim.z - 1);
			Enter(ball, minion);
			// Touching the minion mid-roll deals 20 at once. The Paladin, entered at the start,
			// has taken nothing yet.
			Assert.Equal(minionHp - 20, minion.hpCurrent);
			Assert.Equal(paladinHp, Paladin.hpCurrent);
			Run(0.5f);
			Assert.Equal(minionHp - 80, minion.hpCurrent);
			// The blast at the point adds 60 to each: the minion is down 80 in all (20 + 60) and
			// the Paladin 60.
			Assert.Equal(paladinHp - 60, Paladin.hpCurrent);
			Run(1f);
			// By 2.2 s the hero has hopped back to its starting z, and its collider is on again.
			Assert.Equal(start.z, Player.transform.position.z, 3);
			Assert.True(Player.collider.enabled);
			Run(1.5f);
			Assert.Equal(SkillController.state.InCooldown, State(3));
			// The ball's pivot, left at the blast, is back in its place on the hero for the next use.
			Assert.Equal(pivot, Player.transform.Find("Graphics/ultimate_ball").localPosition);
			Assert.Empty(UnityHost.Errors);
		}
	}

	public class SoultakerTests : SkillTest
	{
		[Fact]
		public void HornetNestLandsOnThePointAndStingsTheEnemiesThereEachSecond()
		{
			Play(new[] { Soultaker, 0, 1 });
			int hp = Paladin.hpCurrent;
			GameObject nest = Cast(0, Paladin.transform.position);
			Enter(nest, Paladin);
			Run(1.2f);
			// At 1.2 s the nest has taken 2 armor from the Paladin and attached a hornet to it.
			Assert.Equal(-2, Paladin.armorBuff);
			Assert.Contains(Paladin.transform.GetComponentsInChildren<Transform>(), t => t.name.StartsWith("Hornet"));
			Run(1.5f);
			// Stings deal 10 a second: 10 by 2.7 s and 20 by 3.7 s. By 5.7 s the armor is
			// restored.
			Assert.Equal(hp - 10, Paladin.hpCurrent);
			Run(1f);
			Assert.Equal(hp - 20, Paladin.hpCurrent);
			Run(2f);
			Assert.Equal(0, Paladin.armorBuff);
			Assert.Equal(SkillController.state.InCooldown, State(0));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void RendingDashCarriesTheSoultakerToThePointCuttingWhatItPasses()
		{
			Play(new[] { Soultaker, 0, 1 });
			Vector3 aim = Player.transform.position + new Vector3(0, 0, 6);
			int hp = Paladin.hpCurrent;
			GameObject dash = Cast(1, aim);
			Run(0.5f);
			// The Soultaker is invisible during the dash.
			Assert.True(Player.isInvisible);
			Enter(dash, Paladin);
			// Passing through the Paladin cuts it for 40 at once.
			Assert.Equal(hp - 40, Paladin.hpCurrent);
			Run(0.7f);
			// By 1.2 s the Soultaker stands at the aimed z, and by 1.6 s it is visible again.
			Assert.Equal(aim.z, Player.transform.position.z, 3);
			Run(0.4f);
			Assert.False(Player.isInvisible);
			Assert.Equal(SkillController.state.InCooldown, State(1));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void SacrificialDaggerDrainsTheOpponentIntoTheSoultakerEachSecond()
		{
			Play(new[] { Soultaker, 0, 1 });
			// Lowering the Soultaker's hp by 100 gives the drained hp room to show up as gains.
			Player.hpCurrent -= 100;
			int hp = Player.hpCurrent, paladinHp = Paladin.hpCurrent;
			Touch(Paladin.transform.position, TouchPhase.Began);
			Cast(2);
			Run(1.4f);
			// By 1.4 s, 10 has moved from the Paladin to the Soultaker. The Paladin is slowed by
			// 50, and the Soultaker deals 5 more damage.
			Assert.Equal(new[] { paladinHp - 10, hp + 10 }, new[] { Paladin.hpCurrent, Player.hpCurrent });
			Assert.Equal(-50f, Paladin.movementBuff);
			Assert.Equal(5, Player.damageBuff);
			Run(2.2f);
			// By 3.6 s three drains (30) have moved, and both buffs are gone.
			Assert.Equal(new[] { paladinHp - 30, hp + 30 }, new[] { Paladin.hpCurrent, Player.hpCurrent });
			Assert.Equal(0f, Paladin.movementBuff);
			Assert.Equal(0, Player.damageBuff);
			Run(1f);
			Assert.Equal(SkillController.state.InCooldown, State(2));
			Assert.Empty(UnityHost.Errors);
		}
	}
}
