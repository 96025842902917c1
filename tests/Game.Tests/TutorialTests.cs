// Job 17: the tutorial match the first boot leads into (TutorialManager's lessons), and InterfaceTutorial's hints in the
// match set-up menu. What the scene's FSMs do (the camera waypoints, the OutOfBase and TowerWarning triggers, a tutorial
// minion's death, the hero's skill states, a structure's death) the host does, as the PlayMaker stand-in asks.
using System.Linq;
using UnityEngine;
using Xunit;
using Lesson = TutorialManager.TutorialLessons;

namespace Game.Tests
{
	public class TutorialTests : EngineTest
	{
		static TutorialManager Tutorial { get { return TutorialManager.instance; } }
		static AttributesController Att(GameObject go) { return go.GetComponent<AttributesController>(); }
		static AttributesController Player { get { return Att(InputController.instance.hero); } }
		static string PopUp { get { return GameObject.Find("WaitingPopUp/Pivot/Text").GetComponent<SpriteText>().Text; } }

		/// A finger on the screen at a point (the screen's centre when none is given) for one frame in that phase.
		static void Touch(TouchPhase phase, Vector3? at = null)
		{
			Input.HostTouches.Clear();
			Input.HostTouches.Add(new Touch { phase = phase, position = at ?? new Vector3(Screen.width / 2, Screen.height / 2) });
			UnityHost.Step();
			if (phase == TouchPhase.Ended) Input.HostTouches.Clear();
		}
		static void Tap(Vector3? at = null) { Touch(TouchPhase.Began, at); Touch(TouchPhase.Ended, at); }
		static void Press(string button) { GameObject.Find(button).GetComponent<UIButton>().Tap(); UnityHost.Step(); }
		static Vector3 OnScreen(GameObject go) { return Camera.main.WorldToScreenPoint(go.transform.position); }

		/// What a tutorial minion's FSM does as it dies: the dead state, and the tutorial hears of the kill.
		static void Kill(GameObject minion)
		{
			Att(minion).DoDamage(10000);
			Att(minion).behavior.Fsm.ActiveStateName = "Dead";
			minion.layer = LayerMask.NameToLayer("Morto");
			Tutorial.SendMessage("OnKilledTutorialMinion");
		}

		/// The minions standing on the two waypoints named waypoint1 and waypoint2.
		static GameObject[] MinionsAt(string waypoint)
		{
			Vector3[] at = { GameObject.Find(waypoint + "1").transform.position, GameObject.Find(waypoint + "2").transform.position };
			return GameObject.FindGameObjectsWithTag("Minion").Where(m => at.Any(p => (m.transform.position - p).magnitude < 0.1f)).ToArray();
		}

		/// A finger held still on the screen's centre for that long.
		static void Hold(float seconds)
		{
			Touch(TouchPhase.Began);
			for (float t = 2f / 30f; t < seconds - 1e-4f; t += 1f / 30f) Touch(TouchPhase.Stationary);
			Touch(TouchPhase.Ended);
		}

		/// Taps through the welcome and the Source; during the objective the camera flies the waypoints (each waypoint's
		/// FSM sends the next leg as the camera reaches it) and back to the hero for the walking lesson.
		static void ToWalkingLesson()
		{
			Tap();
			Assert.Equal(Strings.TUTO_LESSON_SOURCE, PopUp);
			UnityHost.Run(2f);
			Tap();
			Assert.Equal(Lesson.ObjectiveLesson, Tutorial.currentLesson);
			for (int i = 1; i < 5; i++)
			{
				UnityHost.Run(3.1f);
				Assert.Equal(GameObject.Find("CameraWaypoint" + (i + 1)).transform.position, Tutorial.animatedCameraTarget.position);
				Tutorial.MoveCameraToNextPosition();
			}
			UnityHost.Run(3.1f);
			Assert.Equal(Strings.TUTO_LESSON_WALK, PopUp);
		}

		/// Walks five seconds and taps on: two red minions come to their waypoints while the camera shows them.
		static void ToAttackLesson()
		{
			Hold(5.1f);
			Assert.Equal(Strings.TUTO_LESSON_WALK_COMPLETED, PopUp);
			Tap();
			Assert.Equal(Strings.TUTO_LESSON_ATTACK, PopUp);
			UnityHost.Run(8.5f);
			Assert.Equal(2, MinionsAt("TutorialAttackMinionWaypoint").Length);
		}

		[Fact]
		public void TheFirstBootsTutorialTeachesEachLessonAsThePlayerDoesItAndEndsBackInTheMenu()
		{
			Boot(12f);
			Assert.Equal(Lesson.Welcome, Tutorial.currentLesson);
			Assert.Equal(Strings.TUTO_WELCOME, PopUp);
			// One hero to start with, hurt (5 less armour, then 30%) for the altar lesson; a weak red tower and enemy;
			// no skill points, and the one item slot holds the tutorial's potion, not yet usable.
			Assert.False(SceneInitializer.instance.Heroes01[1].active);
			Assert.False(SceneInitializer.instance.Heroes02[0].active);
			Assert.Equal(279, Player.hpCurrent);
			Assert.Equal(new[] { 80f, 5f, 0f }, new[] { Att(GameObject.Find("TowerRedA")).hpMax, Att(GameObject.Find("TowerRedA")).damage, Att(GameObject.Find("TowerRedA")).armor });
			Assert.Equal(100, Att(SceneInitializer.instance.Heroes02[0]).hpMax);
			Assert.Equal(0, Player.skillPoints);
			Assert.Equal("Minor Healing Potion", ItemManager.instance.lstItens.Single().GetComponent<Skill>().sName);
			Assert.Null(GameObject.Find("Item02Slot"));
			Press("Item01Slot");
			Assert.False(ItemManager.instance.bSelectedItem);
			Assert.All(Tutorial.disabledButtons, b => Assert.False(b.active));
			ToWalkingLesson();

			// Attack: tapping a minion sets it as the hero's opponent; its FSM strikes.
			ToAttackLesson();
			GameObject[] minions = MinionsAt("TutorialAttackMinionWaypoint");
			Assert.Contains("Spawn", Att(minions[0]).behavior.Fsm.EventsSent);
			Tap(OnScreen(minions[0]));
			Assert.Same(minions[0], Player.behavior.FsmVariables.GetFsmGameObject("Opponent").Value);
			foreach (GameObject m in minions) Kill(m);
			Assert.Equal(Strings.TUTO_LESSON_ATTACK_COMPLETED, PopUp);
			Assert.Equal(2, Player.levelCurrent);

			// Skills: the level-up button shows, raises the second skill, and the cast must land on the ground.
			Tap();
			Assert.True(Tutorial.skillLevelUp.gameObject.active);
			Press("Skill02Slot/LevelUp");
			Assert.Equal(1, Player.skillController.skillLevels[1]);
			Assert.Equal(Strings.TUTO_LESSON_CASTSKILL, PopUp);
			UnityHost.Run(8.5f);
			minions = MinionsAt("TutorialSkillMinionWaypoint");
			Assert.Equal(2, minions.Length);
			Press("Skill02Slot");
			Player.behavior.Fsm.ActiveStateName = "Skill Anticipation";
			Tap(OnScreen(minions[0]));
			foreach (GameObject m in minions) Kill(m);
			Assert.Equal(Strings.TUTO_LESSON_CASTSKILL_COMPLETED, PopUp);
			Player.behavior.Fsm.ActiveStateName = "Idle";

			// Cooldown, colours, then the altar heals the hurt hero.
			Tap();
			Tap();
			Tap();
			Assert.Equal(Strings.TUTO_LESSON_ALTAR, PopUp);
			Collider altar = GameObject.Find("AltarRegenerationBlue").collider;
			Player.transform.position = altar.transform.position;
			UnityHost.Trigger(altar, Player.collider, ContactPhase.Enter);
			UnityHost.Run(6f);
			Assert.Equal(Lesson.BaseLesson, Tutorial.currentLesson);
			Assert.False(GameObject.Find("TutorialManager").transform.Find("BaseWall").gameObject.active);

			// Out of the base (the trigger's FSM), to the tower, which falls.
			Tutorial.SendMessage("OutOfBase");
			Assert.Equal(Strings.TUTO_LESSON_BASE_COMPLETED, PopUp);
			Tap();
			Assert.Equal(Strings.TUTO_LESSON_TOWER, PopUp);
			Tutorial.SendMessage("TowerWarning");
			Assert.Equal(Strings.TUTO_LESSON_TOWER_WARN, PopUp);
			Att(GameObject.Find("TowerRedA")).DoDamage(1000);
			GameObject.Find("TowerRedA/Radar").SendMessage("DestroyTower");
			UnityHost.Run(4.1f);

			// The item: its slot is the tutorial's potion; using it, then a tap, brings the other heroes in to switch to.
			Assert.Equal(Strings.TUTO_LESSON_ITEM, PopUp);
			Press("Item01Slot");
			Assert.Equal(Strings.TUTO_LESSON_ITEM_WARN, PopUp);
			Tap();
			Assert.Equal(Strings.TUTO_LESSON_CHANGEHERO, PopUp);
			Press("_PlayerSlot2/HeroIcon");
			Assert.Same(SceneInitializer.instance.Heroes01[1], InputController.instance.hero);
			Assert.Equal(Lesson.Match, Tutorial.currentLesson);
			Assert.True(SceneInitializer.instance.Heroes02[0].active);

			// The red Source falls: the achievement is saved, the last message shows, and its OK returns to the menu.
			GameObject nexus = GameObject.Find("NexusRed");
			Att(nexus).DoDamage(100000);
			nexus.GetComponent<Nexus>().DestroyNexus();
			UnityHost.Run(3f);
			Assert.Equal(1, PlayerPrefs.GetInt(SaveKey.ACHIEVEMENT_TUTORIAL));
			Assert.Contains("achievement:lh_tutorial_completed:100", GameCenterService.Requests);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(Strings.TUTO_COMPLETED, GameObject.Find("MessagePopUp/Pivot/Text").GetComponent<SpriteText>().Text);
			Press("MessagePopUp/Pivot/Buttons/01OK");
			UnityHost.Run(4f);
			Assert.Equal(Constants.LEVEL_MENU, Application.loadedLevelName);
			Assert.Equal(1f, Time.timeScale);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void WalkingCountsOnlyWhileTheFingerIsDownAndATapMovesOnOnlyOnceTheLessonIsDone()
		{
			Boot(12f);
			ToWalkingLesson();
			Hold(3f);
			UnityHost.Run(5f);
			Tap();
			Assert.Equal(Lesson.WalkingLesson, Tutorial.currentLesson);
			Assert.Equal(Strings.TUTO_LESSON_WALK, PopUp);
			Hold(2f);
			Assert.Equal(Strings.TUTO_LESSON_WALK_COMPLETED, PopUp);
			Tap();
			Assert.Equal(Lesson.AttackLesson, Tutorial.currentLesson);
		}

		[Fact]
		public void SkillMinionsKilledWithoutACastOnTheGroundComeBackForAnotherTry()
		{
			Boot(12f);
			ToWalkingLesson();
			ToAttackLesson();
			foreach (GameObject m in MinionsAt("TutorialAttackMinionWaypoint")) Kill(m);
			Tap();
			Press("Skill02Slot/LevelUp");
			UnityHost.Run(8.5f);
			GameObject[] minions = MinionsAt("TutorialSkillMinionWaypoint");
			int all = GameObject.FindGameObjectsWithTag("Minion").Length;
			foreach (GameObject m in minions) Kill(m);
			Assert.Equal(Strings.TUTO_LESSON_CASTSKILL_FAILED, PopUp);
			UnityHost.Run(3.2f);
			// The same two, whole again at their waypoints; the kills count from zero.
			Assert.Equal(Strings.TUTO_LESSON_CASTSKILL, PopUp);
			Assert.Equal(minions, MinionsAt("TutorialSkillMinionWaypoint"));
			Assert.All(minions, m => Assert.Equal(Att(m).hpMax, Att(m).hpCurrent));
			Assert.Equal(all, GameObject.FindGameObjectsWithTag("Minion").Length);
			Kill(minions[0]);
			Assert.Equal(Lesson.CastSkillLesson, Tutorial.currentLesson);
			Assert.Equal(Strings.TUTO_LESSON_CASTSKILL, PopUp);
			Assert.Empty(UnityHost.Errors);
		}
	}

	public class InterfaceTutorialTests : EngineTest
	{
		static void Press(string button) { GameObject.Find(button).GetComponent<UIButton>().Tap(); UnityHost.Step(); }
		static void Press(Component button) { button.GetComponent<UIButton>().Tap(); UnityHost.Step(); }

		/// The hint pop-up's Next: NextPass marks the step, which the next physics tick takes.
		static void NextHint() { Press("TutorialPopUp/Buttons/Next"); UnityHost.Step(); }

		[Fact]
		public void TheSetUpMenuShowsEachHintOnceAndNextStepsThroughThem()
		{
			PlayerPrefs.SetInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1);
			Boot(10f);
			InterfaceTutorial hints = InterfaceTutorial.instance;
			PopUpFrame popUp = hints.tutorialPopUp;
			SpriteText text = popUp.transform.Find("Text").GetComponent<SpriteText>();
			MapSelectionTemplate map = hints.mapScrollList.GetItem(1).gameObject.GetComponent<MapSelectionTemplate>();

			// The maps: two passes, the card's picture and then its secondary objectives, and Next closes it.
			Press("CampaignButton");
			Assert.True(popUp.gameObject.active);
			Assert.Equal(Strings.TUTO_INTERFACE_MAP1, text.Text);
			Assert.Same(map.image.transform, hints.interfaceHighLights.parent);
			NextHint();
			Assert.Equal(Strings.TUTO_INTERFACE_MAP2, text.Text);
			Assert.Same(map.secondaryObjectives.transform, hints.interfaceHighLights.parent);
			NextHint();
			Assert.False(popUp.gameObject.active);
			Assert.Null(hints.interfaceHighLights.parent);

			Press("NextButton");
			Assert.Equal(Strings.TUTO_INTERFACE_HEROES1, text.Text);
			Assert.Same(hints.heroesHud.transform, hints.interfaceHighLights.parent);
			NextHint();
			Assert.False(popUp.gameObject.active);
			// Picking a hero: its skills.
			UIScrollList heroes = Object.FindObjectOfType<ListsReferences>().heroScrollList.GetComponent<UIScrollList>();
			HeroSelectionTemplate hero = Enumerable.Range(0, heroes.Count).Select(i => heroes.GetItem(i).gameObject.GetComponent<HeroSelectionTemplate>()).First(h => h != null && h.GetStats().sName == "Soultaker");
			Press(hero.buttonState);
			Assert.Equal(Strings.TUTO_INTERFACE_HEROES2, text.Text);
			Assert.Same(hints.skillHud.transform, hints.interfaceHighLights.parent);
			NextHint();
			Assert.False(popUp.gameObject.active);
			Press("NextButton");
			Assert.Equal(Strings.TUTO_INTERFACE_ITEM1, text.Text);
			Assert.Same(hints.itemHud.transform, hints.interfaceHighLights.parent);
			NextHint();
			Assert.False(popUp.gameObject.active);
			Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { SaveKey.TUTORIAL_MENU_MAP, SaveKey.TUTORIAL_MENU_CHARACTER, SaveKey.TUTORIAL_MENU_SKILLS, SaveKey.TUTORIAL_MENU_ITEMS }.Select(k => PlayerPrefs.GetInt(k)));

			// Seen once, never again.
			Press("BackButton");
			Press("BackButton");
			Press("BackButton");
			Press("CampaignButton");
			Press("NextButton");
			Press("NextButton");
			Assert.False(popUp.gameObject.active);
			Assert.Empty(UnityHost.Errors);
		}
	}
}
