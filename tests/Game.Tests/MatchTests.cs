using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// The match (initialScene and its map) on a campaign stage, reached as the set-up screen leaves for it.
	public abstract class MatchTest : EngineTest
	{
		protected static SceneInitializer Scene { get { return SceneInitializer.instance; } }
		protected static AttributesController Att(GameObject go) { return go.GetComponent<AttributesController>(); }
		protected static AttributesController Player { get { return Att(Scene.Heroes01[0]); } }
		protected static AIStats Stats { get { return GameObject.Find("AIStats").GetComponent<AIStats>(); } }
		protected static void Tap(string path) { GameObject.Find(path).GetComponent<UIButton>().Tap(); UnityHost.Step(); }
		protected static string Text(string path) { return GameObject.Find(path).GetComponent<SpriteText>().Text; }
		protected static int Saved(string key) { return PlayerPrefs.GetInt(key); }
		protected static string MapKey(string key) { return SaveKey.MAP_PREFIX + 4 + key; }

		/// A red minion killed by the player's side.
		protected static void KillRedMinion()
		{
			AttributesController minion = GameObject.FindGameObjectsWithTag("Minion").Select(Att).First(m => m.name == "MinionRed");
			minion.DoDamage(1000);
		}

		/// A nexus brought to 0 HP; its FSM's dead state destroys it, and the match hears of it 1.5 s later.
		protected static void DestroyNexus(string name)
		{
			GameObject nexus = GameObject.Find(name);
			Att(nexus).DoDamage(100000);
			nexus.GetComponent<Nexus>().DestroyNexus();
			UnityHost.Run(2.5f);
		}

		/// A stage as MapsAttributesController.LoadMap sets it (its enemies: a fixed Paladin, then the given ids).
		protected static MapsAttributesController Stage(MapInfoLoader.PrimaryObjective objective, params string[] enemies)
		{
			MapsAttributesController map = new MapsAttributesController
			{
				id = 4, stageName = "Valley", unityMap = "Map2", matchTime = 300, victoryBonus = 50, primaryObjective = objective,
				secondaryObjective1 = MapInfoLoader.SecondaryObjective.INVENCIBILITY, secondaryObjective2 = MapInfoLoader.SecondaryObjective.KEEP_TOWERS,
				objective1 = "Invincible", objective2 = "Keep towers", objective1Big = "No hero lost", objective2Big = "No tower lost", hint = "Push lane A",
				minionMeleeId = "MinionBlue", enemyMinionMeleeId = "MinionRed", minionLevel = 2, enemyMinionLevel = 3, dominanceObjective = 2,
			};
			map.enemyHeroes.Add(new HeroConfig(new[] { 1, 1, 1, 0 }, 4, "02Paladin", "Crusader", false));
			foreach (string id in enemies) map.enemyHeroes.Add(new HeroConfig(new[] { 0, 0, 0, 0 }, 3, id, id, true));
			return map;
		}

		/// Boots to the menu and plays the stage.
		protected static void StartMatch(MapsAttributesController stage = null)
		{
			GameCenterService.Reset();
			PlayerPrefs.SetInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1);
			Boot(10f);
			PlayMatch(stage);
		}

		/// From the menu: saves the line-up and items as SetUpMatch.Next does (heroes by AutoID: Soultaker, Orc,
		/// Paladin; no items), loads the stage and the match behind the loading screen, and lets it start.
		protected static void PlayMatch(MapsAttributesController stage)
		{
			PlayerPrefs.SetInt(SaveKey.PLAYER_HERO_1, 2);
			PlayerPrefs.SetInt(SaveKey.PLAYER_HERO_2, 0);
			PlayerPrefs.SetInt(SaveKey.PLAYER_HERO_3, 1);
			for (int i = 0; i < 5; i++) PlayerPrefs.SetInt(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i, -1);
			(stage ?? Stage(MapInfoLoader.PrimaryObjective.SOURCE, "random", "randomboss")).LoadMap();
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, true, false, true);
			UnityHost.Run(5f);
		}
	}

	public class MatchSetUpTests : MatchTest
	{
		[Fact]
		public void SetUpBuildsBothTeamsWithTheirLevelsWakesEveryoneAndLetsInputIn()
		{
			PlayerPrefs.SetInt("Soultaker" + SaveKey.HERO_CURRENT_LEVEL, 3);
			PlayerPrefs.SetInt("Soultaker" + SaveKey.HERO_CURRENT_EXPERIENCE, 120);
			PlayerPrefs.SetInt("Soultaker" + SaveKey.HERO_SKILL_LEVEL_PREFIX + 0, 1);
			PlayerPrefs.SetInt("Soultaker" + SaveKey.HERO_SKILL_LEVEL_PREFIX + 1, 1);
			MapsAttributesController stage = Stage(MapInfoLoader.PrimaryObjective.SOURCE, "random", "randomboss");
			// A red hero of level 3 with its skills at 0 can put each of its two points into any of them.
			stage.enemyHeroes[1] = new HeroConfig(new[] { 0, 0, 0, 0 }, 3, "random", "random", false);
			StartMatch(stage);

			Assert.Equal(new[] { "LoadingScene", Constants.LEVEL_INITIAL_SCENE, "Map2" }, UnityHost.LoadedScenes.Skip(3));
			Assert.Equal(new[] { "Soultaker", "Ravager", "Crusader" }, Scene.Heroes01.Select(h => Att(h).sName));
			Assert.True(Player.isPlayer);
			Assert.Equal(3, Player.levelCurrent);
			Assert.Equal(480, Player.hpMax);
			Assert.Equal(120, Player.xpCurrent);
			Assert.Equal(new[] { 1, 1, 0, 0 }, Player.skillController.skillLevels);
			Assert.Equal(1, Player.skillPoints);
			Assert.Equal(3, Scene.Heroes02.Select(h => Att(h).sName).Distinct().Count());
			Assert.Equal("Crusader", Att(Scene.Heroes02[0]).sName);
			Assert.Equal(new[] { 4, 3, 3 }, Scene.Heroes02.Select(h => Att(h).levelCurrent));
			// The stage's skill levels, and the points left from SetLevel spent as red heroes spend theirs.
			Assert.All(Att(Scene.Heroes02[0]).skillController.skillLevels.Take(3), l => Assert.InRange(l, 1, 2));
			Assert.Equal(new[] { 0, 2 }, new[] { Att(Scene.Heroes02[1]).skillPoints, Att(Scene.Heroes02[1]).skillController.skillLevels.Sum() });
			Assert.All(Scene.Heroes01.Concat(Scene.Heroes02), h => Assert.True(h.active && Att(h).bAwakened));
			Assert.Equal(LayerMask.NameToLayer("RedSide"), Scene.Heroes02[1].layer);
			GameObject[] minions = GameObject.FindGameObjectsWithTag("Minion");
			Assert.Equal(16, minions.Length);
			Assert.All(minions, m => Assert.Equal(m.name == "MinionRed" ? 3 : 2, Att(m).levelCurrent));
			Assert.True(InputController.instance.EnableInputs);
			Assert.Same(Scene.Heroes01[0], InputController.instance.hero);
			Assert.Same(Player.cameraTarget, Camera.main.GetComponent<SmoothFollow>().target);
			Assert.Same(Player, ItemManager.instance.playerHero);
			Assert.True(Stats.GetMatchTime() > 0);
			Assert.Null(TutorialManager.instance);
			Assert.Empty(UnityHost.Errors);
		}
	}
}

namespace Game.Tests
{
	public class CombatTests : MatchTest
	{
		static AttributesController[] Minions(string name)
		{
			return GameObject.FindGameObjectsWithTag("Minion").Where(m => m.name == name).Select(Att).ToArray();
		}

		static void StepUntil(System.Func<bool> done, float seconds)
		{
			for (float t = 0; t < seconds && !done(); t += 1f / 30f) UnityHost.Step();
		}

		/// What the unit's FSM does on ZeroHP: the Dead state, off the valid targets, on the dead layer.
		static void FsmDies(AttributesController att)
		{
			Assert.Contains("ZeroHP", att.behavior.Fsm.EventsSent);
			att.behavior.Fsm.ActiveStateName = "Dead";
			att.behavior.FsmVariables.GetFsmBool("isDead").Value = true;
			att.behavior.FsmVariables.GetFsmBool("isValid").Value = false;
			att.gameObject.layer = LayerMask.NameToLayer("Morto");
		}

		[Fact]
		public void MeleeHitsShotsAndTowerShotsTakeDamageLessArmourAndAKillIsCounted()
		{
			StartMatch();
			AttributesController orc = Att(Scene.Heroes01[1]), minion = Minions("MinionRed")[0], walker = Minions("MinionBlue")[0];
			// Touching an enemy makes it the opponent (ColliderAttack); the FSM's Attack state strikes: 30 less armour 2.
			Assert.True(UnityHost.Collide(orc.collider, minion.collider, ContactPhase.Stay));
			Assert.Same(minion.gameObject, orc.behavior.FsmVariables.GetFsmGameObject("Opponent").Value);
			Assert.Contains("OnAttackRange", orc.behavior.Fsm.EventsSent);
			orc.Attack(1, false);
			Assert.Equal(80 - 28, minion.hpCurrent);

			// The ranged player's shot flies to the opponent and hits on arrival.
			minion.transform.position = Player.transform.position + new Vector3(3, 0, 4);
			Player.behavior.FsmVariables.GetFsmGameObject("Opponent").Value = minion.gameObject;
			Player.Attack(1, true);
			Assert.Equal(52, minion.hpCurrent);
			UnityHost.Run(0.5f);
			Assert.Equal(24, minion.hpCurrent);
			Player.Attack(2, true);
			UnityHost.Run(0.5f);
			Assert.Equal(0, minion.hpCurrent);
			Assert.Equal(1, minion.totalDead);
			Assert.Equal(1, Stats.GetMatchDeadRedMinion());
			// A shot at a target behind the shooter (world -z) flies back to it as well.
			AttributesController behind = Minions("MinionRed")[1];
			behind.transform.position = Player.transform.position + new Vector3(0, 0, -4);
			Player.behavior.FsmVariables.GetFsmGameObject("Opponent").Value = behind.gameObject;
			Player.Attack(1, true);
			UnityHost.Run(0.5f);
			Assert.Equal(80 - 28, behind.hpCurrent);

			// A red tower shoots the blue minion that walks into its range: 40 less armour 1.
			Collider radar = GameObject.Find("TowerRedA/Radar").collider;
			AttributesController next = Minions("MinionBlue")[1];
			walker.transform.position = new Vector3(-17, 0, 12);
			next.transform.position = new Vector3(-19, 0, 12);
			Assert.True(UnityHost.Trigger(radar, walker.collider, ContactPhase.Enter));
			Assert.True(UnityHost.Trigger(radar, next.collider, ContactPhase.Enter));
			StepUntil(() => walker.hpCurrent < walker.hpMax, 2f);
			Assert.Equal(70 - 39, walker.hpCurrent);
			// It keeps shooting the minion standing in its radius until it dies (the FSM puts it on the dead layer), then the next.
			StepUntil(() => walker.hpCurrent == 0, 5f);
			Assert.Equal(0, walker.hpCurrent);
			walker.gameObject.layer = LayerMask.NameToLayer("Morto");
			StepUntil(() => next.hpCurrent < next.hpMax, 5f);
			Assert.Equal(70 - 39, next.hpCurrent);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void ArmourAndItsBuffComeOffEachHitWhichDealsAtLeastOneAndHealingStopsAtTheMaximum()
		{
			StartMatch();
			Player.armorBuff = 3;
			Player.DoDamage(20);
			Assert.Equal(400 - 12, Player.hpCurrent);
			Player.DoDamage(5);
			Assert.Equal(387, Player.hpCurrent);
			Player.isInvincible = true;
			Player.DoDamage(100);
			Player.ApplyHpCurrent(-100);
			Assert.Equal(387, Player.hpCurrent);
			Player.hpMaxBuff = 10;
			Player.ApplyHpCurrent(100);
			Assert.Equal(410, Player.hpCurrent);
			Assert.Equal("410/410", GameObject.Find("HeroHUDHP").GetComponent<SpriteText>().Text);
		}

		[Fact]
		public void AKilledHeroIsCountedAndRespawnsAtItsSpawnAfterItsTimeWhichGrowsEachDeath()
		{
			StartMatch();
			AttributesController paladin = Att(Scene.Heroes02[0]);
			paladin.behavior.FsmVariables.GetFsmGameObject("Opponent").Value = Player.gameObject;
			while (Player.hpCurrent > 0) paladin.Attack(1, false);
			FsmDies(Player);
			UnityHost.Step();
			Assert.Equal(2, Stats.GetBonusInvincibility());
			Assert.True(GameObject.Find("_PlayerSlot1/RespawnBlackScreen").active);
			UnityHost.Run(1.2f);
			Assert.Equal(Player.hpMax, Player.hpCurrent);
			Assert.Equal(GameObject.Find("BlueSpawn1").transform.position, Player.transform.position);
			Assert.Equal(LayerMask.NameToLayer("BlueSide"), Player.gameObject.layer);
			Assert.Contains("EndDead", Player.behavior.Fsm.EventsSent);
			Assert.False(GameObject.Find("_PlayerSlot1").transform.Find("RespawnBlackScreen").gameObject.active);

			// The second death waits the FSM's time to respawn, 10 s, plus 5.
			Player.behavior.Fsm.ActiveStateName = "Idle";
			while (Player.hpCurrent > 0) paladin.Attack(1, false);
			FsmDies(Player);
			UnityHost.Run(14.5f);
			Assert.Equal(0, Player.hpCurrent);
			UnityHost.Run(1f);
			Assert.Equal(Player.hpMax, Player.hpCurrent);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void TheAltarHealsItsOwnSideWhileTheyStandInIt()
		{
			StartMatch();
			AttributesController paladin = Att(Scene.Heroes02[0]), orc = Att(Scene.Heroes01[1]);
			Collider altar = GameObject.Find("AltarRegenerationBlue").collider;
			Player.transform.position = paladin.transform.position = orc.transform.position = altar.transform.position;
			Player.DoDamage(205);
			paladin.DoDamage(205);
			orc.DoDamage(205);
			UnityHost.Trigger(altar, orc.collider, ContactPhase.Enter);
			UnityHost.Trigger(altar, Player.collider, ContactPhase.Enter);
			UnityHost.Trigger(altar, paladin.collider, ContactPhase.Enter);
			int paladinHp = paladin.hpCurrent;
			// (hpMax / 50) * effectHP each second: 8 * 5.
			StepUntil(() => Player.hpCurrent > 200, 1.1f);
			Assert.Equal(240, Player.hpCurrent);
			// The ally that came in first dies there; the next pass skips it and still heals the player.
			UnityHost.Run(0.5f);
			orc.DoDamage(100000);
			FsmDies(orc);
			UnityHost.Run(0.5f);
			Assert.Equal(280, Player.hpCurrent);
			Assert.Equal(paladinHp, paladin.hpCurrent);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void ExperienceLevelsTheHeroUpAsHeroStatsSaysUpToLevelFive()
		{
			StartMatch();
			Assert.Equal(100, Player.xpNextLevel);
			// A kill's experience reaches the next level: the FSM levels the hero up.
			Player.SetCurrentXP(100);
			Player.IncreaseLevel();
			UnityHost.Step();
			Assert.Equal(2, Player.levelCurrent);
			Assert.Equal(new[] { 440f, 33, 6, 355 }, new[] { Player.hpMax, Player.damage, Player.armor, Player.movement });
			Assert.Equal("440/440", Text("HeroHUDHP"));
			Assert.Equal(33, Player.behavior.FsmVariables.GetFsmInt("damage").Value);
			Assert.Equal(300, Player.xpNextLevel);
			Assert.Equal(2, Player.skillPoints);
			Assert.True(GameObject.Find("Skill01Slot/LevelUp").active);
			Assert.Equal("Lv.2", GameObject.Find("_PlayerSlot1/BackgroundLevel/HeroLevel").GetComponent<SpriteText>().Text);
			Assert.Equal(2, PlayerPrefs.GetInt("Soultaker" + SaveKey.HERO_CURRENT_LEVEL));
			Player.SetLevel(9);
			Assert.Equal(5, Player.levelCurrent);
			Player.SetCurrentXP(5000);
			Assert.Equal(Player.xpNextLevel - 1, Player.xpCurrent);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void MinionWavesSpawnOnTheirLanesAndWalkTheirWaypointsToTheEnemyNexus()
		{
			StartMatch();
			// Each minion's FSM, waiting to spawn, says it is ready.
			foreach (GameObject m in GameObject.FindGameObjectsWithTag("Minion")) Att(m).SetReadyToSpawn();
			UnityHost.Run(14f);
			Assert.Equal(new[] { 2, 2, 2, 2 }, new[] { Stats.blueMinionsInLaneA.Count, Stats.blueMinionsInLaneB.Count, Stats.redMinionsInLaneA.Count, Stats.redMinionsInLaneB.Count });
			AttributesController minion = Stats.blueMinionsInLaneA[0];
			Assert.Contains("Spawn", minion.behavior.Fsm.EventsSent);
			Assert.Equal(LayerMask.NameToLayer("BlueSide"), minion.gameObject.layer);
			Assert.Equal(-36, minion.transform.position.z);
			LaneWaypointController lane = GameObject.Find("LaneA").GetComponent<LaneWaypointController>();
			Assert.Equal(lane.blueWaypoints[0].transform.position, minion.target.transform.position);
			// Its steering walks it to each target in turn; each waypoint it reaches sends it on to the next.
			for (int i = 0; i < 5; i++)
			{
				minion.transform.position = minion.target.transform.position;
				UnityHost.Trigger(lane.blueWaypoints[i].collider, minion.collider, ContactPhase.Stay);
				Assert.Equal(i, minion.laneWayPoint);
			}
			Assert.Equal(GameObject.Find("NexusRed").transform.position, minion.target.transform.position);
			// The four left on each side are still ready; the next count, completed by the last of the list, sends them out.
			UnityHost.Run(16f);
			Assert.Equal(new[] { 4, 4, 4, 4 }, new[] { Stats.blueMinionsInLaneA.Count, Stats.blueMinionsInLaneB.Count, Stats.redMinionsInLaneA.Count, Stats.redMinionsInLaneB.Count });
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void AnAIHeroGoingBackToHealThatReachesTheFirstWaypointOfItsLaneHeadsOnToItsAltar()
		{
			StartMatch();
			LaneWaypointController lane = GameObject.Find("LaneA").GetComponent<LaneWaypointController>();
			// A bot of each side, finding minions on lane A with none of its own ahead, sent back to heal.
			foreach (AttributesController bot in new[] { Att(Scene.Heroes01[1]), Att(Scene.Heroes02[0]) })
			{
				bool blue = bot.gameObject.layer == LayerMask.NameToLayer("BlueSide");
				GameObject first = blue ? lane.blueWaypoints[0] : lane.redWaypoints[0];
				bot.LaneNumber = 1;
				bot.behavior.Fsm.ActiveStateName = "Find Minions";
				bot.GetComponent<Brain>().returningToAltar = true;
				bot.transform.position = first.transform.position;
				UnityHost.Trigger(first.collider, bot.collider, ContactPhase.Stay);
				Assert.Equal(GameObject.Find(blue ? "AltarRegenerationBlue" : "AltarRegenerationRed").transform.position, bot.behavior.FsmVariables.GetFsmGameObject("target").Value.transform.position);
				Assert.Contains("AIFlee", bot.behavior.Fsm.EventsSent);
			}
			Assert.Empty(UnityHost.Errors);
		}
	}
}

namespace Game.Tests
{
	public class PauseTests : MatchTest
	{
		[Fact]
		public void PauseStopsTimeAndShowsStatsObjectivesAndHintResumeRestoresAndMainMenuAsksFirst()
		{
			StartMatch();
			// The match's pop-ups stay hidden until asked for, and a tap on the hidden confirmation does nothing.
			Transform popUps = GameObject.Find("GUICamera/PopUpManager").transform;
			Assert.All(new[] { "WaitingPopUp", "ConfirmationPopUp", "MessagePopUp", "NotEnoughCash" }, n => Assert.False(popUps.Find(n).gameObject.active));
			PopUpFrame confirmation = popUps.Find("ConfirmationPopUp").GetComponent<PopUpFrame>();
			confirmation.transform.Find("Buttons/02OK").GetComponent<UIButton>().Tap();
			Assert.False(confirmation.confirmed);
			KillRedMinion();
			Tap("GUICamera/HUDPanel/BtnPause");
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(Vector3.zero, GameObject.Find("Pause").transform.localPosition);
			Assert.False(GameObject.Find("GUICamera").transform.Find("HUDPanel").gameObject.active);
			Assert.True(HealthBar.deactiveBar);
			Assert.Equal("1 Minions Killed", Text("Pause/MinionsKilled"));
			Assert.Equal("- " + Strings.LOADING_MISSION_SOURCE, Text("Pause/Objective0"));
			Assert.Equal("No hero lost\nNo tower lost", Text("Pause/Objective1"));
			Assert.Equal("- Push lane A", Text("Pause/Hint"));
			float paused = Time.time;
			UnityHost.Run(1f);
			Assert.Equal(paused, Time.time);

			Tap("Pause/BtnResume");
			Assert.Equal(1f, Time.timeScale);
			Assert.True(GameObject.Find("HUDPanel").active);
			Assert.False(HealthBar.deactiveBar);
			Assert.Equal(-20000f, GameObject.Find("Pause").transform.localPosition.z);

			Tap("GUICamera/HUDPanel/BtnPause");
			Tap("Pause/BtnMainMenu");
			Assert.Equal(Strings.BACK_TO_MENU, Text("ConfirmationPopUp/Text"));
			Tap("ConfirmationPopUp/Buttons/01Cancel");
			Assert.False(confirmation.gameObject.active);
			Assert.Equal(0f, Time.timeScale);
			Tap("Pause/BtnMainMenu");
			Assert.True(confirmation.gameObject.active);
			Assert.NotNull(SceneInitializer.instance);
			Tap("ConfirmationPopUp/Buttons/02OK");
			UnityHost.Run(3f);
			Assert.Equal(Constants.LEVEL_MENU, Application.loadedLevelName);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(0, Saved(SaveKey.GAMEFLOW_FROM_CAMPAIGN));
			Assert.Empty(UnityHost.Errors);
		}
	}

	public class MatchEndTests : MatchTest
	{
		[Fact]
		public void DestroyingTheRedNexusWinsSavesObjectivesAndRewardsAndQuittingSavesTheTotals()
		{
			StartMatch();
			KillRedMinion();
			DestroyNexus("NexusRed");
			Assert.True(Scene.matchOver);
			Assert.True(Stats.GetMatchWin());
			Assert.Equal(new[] { 1, 1, 1 }, new[] { MapKey(SaveKey.MAP_MAIN_OBJECTIVE), MapKey(SaveKey.MAP_SECONDARY_OBJECTIVE_ONE), MapKey(SaveKey.MAP_SECONDARY_OBJECTIVE_TWO) }.Select(Saved));
			// Gold: a minion 2, victory 50, each objective met 30% of that; the first win with both objectives gives crystals.
			Assert.Equal(2 + 50 + 15 + 15, Saved(SaveKey.GOLD));
			Assert.Equal(5, Saved(SaveKey.CRYSTALS));
			Assert.Equal(0f, Time.timeScale);
			UnityHost.Run(5f);
			Assert.Equal("82", Text("PostMatchWindow/PostMatch/totalGold"));
			Assert.Equal("Soultaker", Text("PostMatchWindow/PostMatch/LeftSide/Hero0/Name"));

			Tap("PostMatchWindow/BtnQuit");
			Assert.Equal(1, Saved(SaveKey.WINS));
			Assert.Equal(1, Saved(MapKey(SaveKey.MAP_MATCHS_PLAYED)));
			Assert.Equal("campaign", PlayerPrefs.GetString(MapKey(SaveKey.MAP_GAMEMODE)));
			Assert.True(PlayerPrefs.GetFloat(MapKey(SaveKey.MAP_BEST_TIME)) > 0);
			Assert.Equal(1, Saved(SaveKey.TOTAL_DESTROYED_MINIONS));
			Assert.Equal(1, Saved(SaveKey.GAMEFLOW_FROM_CAMPAIGN));
			Assert.Contains("score:lh_total_victories:1", GameCenterService.Requests);
			Assert.Contains("achievement:lh_gold_1:100", GameCenterService.Requests);
			Assert.Contains("score:lh_victories_inarow:1", GameCenterService.Requests);
			UnityHost.Run(3f);
			Assert.Equal(Constants.LEVEL_MENU, Application.loadedLevelName);

			// A second win in a row, on the maps file's Green Valley (dominance its second objective): its red hero
			// killed four times for one death of the player meets dominance.
			UIScrollList maps = InterfaceTutorial.instance.mapScrollList;
			MapsAttributesController valley = Enumerable.Range(0, maps.Count).Select(i => maps.GetItem(i).gameObject.GetComponent<MapSelectionTemplate>())
				.First(m => m != null && m.GetAttributes().id == 1).GetAttributes();
			PlayMatch(valley);
			AttributesController ravager = Att(Scene.Heroes02[0]);
			for (int i = 0; i < 4; i++)
			{
				ravager.hpCurrent = ravager.hpMax;
				ravager.DoDamage(100000);
				UnityHost.Step();
			}
			Player.DoDamage(100000);
			DestroyNexus("NexusRed");
			Assert.Equal(1, Saved(SaveKey.MAP_PREFIX + 1 + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO));
			UnityHost.Run(5f);
			Tap("PostMatchWindow/BtnQuit");
			Assert.Equal(new[] { 2, 2 }, new[] { Saved(SaveKey.GAMEFLOW_VICTORIES_IN_A_ROW), Saved(SaveKey.LEADERBOARD_VICTORIES_IN_A_ROW) });
			Assert.Contains("score:lh_victories_inarow:2", GameCenterService.Requests);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void LosingTheBlueNexusIsADefeatWithoutBonusesThatQuittingCounts()
		{
			PlayerPrefs.SetInt(SaveKey.GAMEFLOW_VICTORIES_IN_A_ROW, 2);
			StartMatch();
			KillRedMinion();
			DestroyNexus("NexusBlue");
			Assert.True(Scene.matchOver);
			Assert.False(Stats.GetMatchWin());
			Assert.Equal(2, Saved(SaveKey.GOLD));
			Assert.Equal(0, Saved(MapKey(SaveKey.MAP_MAIN_OBJECTIVE)));
			Assert.Equal(1, Saved(SaveKey.GAMEFLOW_LOSE_LASTBATTLE));
			// The loss ends the win streak.
			Assert.Equal(0, Saved(SaveKey.GAMEFLOW_VICTORIES_IN_A_ROW));
			DestroyNexus("NexusRed");
			Assert.False(Stats.GetMatchWin());
			Tap("PostMatchWindow/BtnQuit");
			Assert.Equal(new[] { 0, 1 }, new[] { Saved(SaveKey.WINS), Saved(SaveKey.DEFEATS) });

			// The next win, from the menu, starts a new streak; quit as soon as its results show, the menu still loads.
			UnityHost.Run(3f);
			PlayMatch(null);
			GameObject nexus = GameObject.Find("NexusRed");
			Att(nexus).DoDamage(100000);
			nexus.GetComponent<Nexus>().DestroyNexus();
			UnityHost.Run(1.8f);
			Tap("PostMatchWindow/BtnQuit");
			Assert.Equal(1, Saved(SaveKey.GAMEFLOW_VICTORIES_IN_A_ROW));
			UnityHost.Run(3f);
			Assert.Equal(Constants.LEVEL_MENU, Application.loadedLevelName);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void InATimeAttackTheClockRunningOutLoses()
		{
			MapsAttributesController stage = Stage(MapInfoLoader.PrimaryObjective.TIME_ATTACK, "random");
			stage.matchTime = 20;
			StartMatch(stage);
			Assert.False(Scene.matchOver);
			UnityHost.Run(20f);
			Assert.True(Scene.matchOver);
			Assert.False(Stats.GetMatchWin());
			Assert.Equal(1, Saved(SaveKey.GAMEFLOW_LOSE_LASTBATTLE));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void InASurvivalTheRedSourceHoldsAndOutlastingTheClockWins()
		{
			MapsAttributesController stage = Stage(MapInfoLoader.PrimaryObjective.SURVIVAL, "random");
			stage.matchTime = 20;
			StartMatch(stage);
			DestroyNexus("NexusRed");
			Assert.False(Scene.matchOver);
			UnityHost.Run(20f);
			Assert.True(Scene.matchOver);
			Assert.True(Stats.GetMatchWin());
			Assert.Equal(1, Saved(MapKey(SaveKey.MAP_MAIN_OBJECTIVE)));
			Assert.Empty(UnityHost.Errors);
		}
	}
}
