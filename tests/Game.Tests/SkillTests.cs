using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// A match with a chosen line-up, its heroes' skills learnt, against a Paladin; what the hero's FSM would do (the
	/// skill's ActivateSkill after "OnTapSkill") the test does.
	public abstract class SkillTest : MatchTest
	{
		protected const int Soultaker = 2, Phoenix = 3, Pillbug = 4;
		protected static AttributesController Paladin { get { return Att(Scene.Heroes02[0]); } }
		protected static AttributesController Ally { get { return Att(Scene.Heroes01[1]); } }

		/// Saves the line-up (heroes by AutoID, the items by ItemAutoID, two of each) as SetUpMatch.Next does, each
		/// hero at level 5 with every skill at level 1, and starts the match.
		protected static void Play(int[] heroes, params int[] items)
		{
			string[] names = { "Orc", "Paladin", "Soultaker", "Phoenix", "Pillbug" };
			foreach (string name in names)
			{
				PlayerPrefs.SetInt(name + SaveKey.HERO_CURRENT_LEVEL, 5);
				for (int i = 0; i < 4; i++) PlayerPrefs.SetInt(name + SaveKey.HERO_SKILL_LEVEL_PREFIX + i, 1);
			}
			PlayerPrefs.SetInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1);
			Boot(10f);
			PlayerPrefs.SetInt(SaveKey.PLAYER_HERO_1, heroes[0]);
			PlayerPrefs.SetInt(SaveKey.PLAYER_HERO_2, heroes[1]);
			PlayerPrefs.SetInt(SaveKey.PLAYER_HERO_3, heroes[2]);
			for (int i = 0; i < 5; i++)
			{
				PlayerPrefs.SetInt(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i, i < items.Length ? items[i] : -1);
				if (i < items.Length) PlayerPrefs.SetInt(SaveKey.ITEM_QUANTITY_PREFIX + Example.SkillsScene.Items[items[i]].name, 2);
			}
			Stage(MapInfoLoader.PrimaryObjective.SOURCE).LoadMap();
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, true, false, true);
			UnityHost.Run(5f);
			Paladin.transform.position = Player.transform.position + new Vector3(0, 0, 4);
		}

		/// A touch of the screen where the ground point (or unit) at is seen, beginning or lifting this frame.
		protected static void Touch(Vector3 at, TouchPhase phase)
		{
			Input.HostTouches.Add(new Touch { position = Camera.main.WorldToScreenPoint(at), phase = phase });
			UnityHost.Step();
			Input.HostTouches.Clear();
		}

		/// The player taps the skill's slot (the FSM goes to its anticipation) and, if where is given, lifts a touch
		/// there; the FSM then goes to its Skill state and activates the skill.
		protected static GameObject Cast(int index, Vector3? where = null)
		{
			Tap("Skill0" + (index + 1) + "Slot");
			Player.behavior.Fsm.ActiveStateName = "Skill Anticipation";
			if (where != null) Touch(where.Value, TouchPhase.Ended);
			return Activate(index);
		}
		protected static GameObject Activate(int index)
		{
			Player.behavior.Fsm.ActiveStateName = "Skill";
			GameObject skill = Player.skillController.skill[index];
			skill.SendMessage("ActivateSkill", index);
			return skill;
		}

		/// Runs frames; the player's FSM leaves its Skill state when the skill says it has finished.
		protected static void Run(float seconds)
		{
			for (float t = 0f; t < seconds - 1e-4f; t += 1f / 30f)
			{
				int finished = Player.behavior.Fsm.EventsSent.Count(e => e == "OnFinishedSkill");
				UnityHost.Step();
				if (Player.behavior.Fsm.EventsSent.Count(e => e == "OnFinishedSkill") > finished) Player.behavior.Fsm.ActiveStateName = "Idle";
			}
		}

		/// A unit comes into the skill's area.
		protected static void Enter(GameObject skill, AttributesController unit)
		{
			Assert.True(UnityHost.Trigger(skill.transform.Find("TargetsPosition").collider, unit.collider, ContactPhase.Enter));
		}

		protected static SkillController.state State(int index) { return Player.skillController.skillState[index]; }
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
			Assert.Equal(SkillController.state.Anticipation, State(1));
			Assert.Contains("OnTapSkill", Player.behavior.Fsm.EventsSent);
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
			Assert.Equal(hp - 30, Paladin.hpCurrent);
			Assert.Contains("ToStun", Paladin.behavior.Fsm.EventsSent);
			Assert.Equal(2f, Paladin.behavior.FsmVariables.GetFsmFloat("stunTime").Value);

			Run(1f);
			Assert.Equal("Idle", Player.behavior.ActiveStateName);
			Assert.Equal(SkillController.state.InCooldown, State(1));
			Assert.Equal(Player.heroStats.sepiaSkillPicture[1], Icon(1));
			Assert.InRange(GameObject.Find("Skill02Slot/Cooldown").GetComponent<UIProgressBar>().Value, 0.01f, 0.99f);
			Run(3f);
			Assert.Equal(SkillController.state.Ready, State(1));
			Assert.Equal(Player.heroStats.skillPicture[1], Icon(1));
			Assert.Empty(UnityHost.Errors);
		}
	}
}
