using System.Collections.Generic;
using System.Linq;
using Example;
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

		/// Boots to the menu, saves the line-up and items as SetUpMatch.Next does (heroes by AutoID: Soultaker, Orc,
		/// Paladin; no items), loads the stage and the match behind the loading screen, and lets it start.
		protected static void StartMatch(MapsAttributesController stage = null)
		{
			PlayerPrefs.SetInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1);
			Boot(10f);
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
			StartMatch();

			Assert.Equal(new[] { "LoadingScene", Constants.LEVEL_INITIAL_SCENE, "Map2" }, UnityHost.LoadedScenes.Skip(3));
			Assert.Equal(new[] { "Soultaker", "Orc", "Paladin" }, Scene.Heroes01.Select(h => Att(h).sName));
			Assert.True(Player.isPlayer);
			Assert.Equal(3, Player.levelCurrent);
			Assert.Equal(480, Player.hpMax);
			Assert.Equal(120, Player.xpCurrent);
			Assert.Equal(new[] { 1, 1, 0, 0 }, Player.skillController.skillLevels);
			Assert.Equal(1, Player.skillPoints);
			Assert.Equal(3, Scene.Heroes02.Select(h => Att(h).sName).Distinct().Count());
			Assert.Equal("Paladin", Att(Scene.Heroes02[0]).sName);
			Assert.Equal(new[] { 4, 3, 3 }, Scene.Heroes02.Select(h => Att(h).levelCurrent));
			// The stage's skill levels, and the points left from SetLevel spent as red heroes spend theirs.
			Assert.All(Att(Scene.Heroes02[0]).skillController.skillLevels.Take(3), l => Assert.InRange(l, 1, 2));
			Assert.All(Scene.Heroes01.Concat(Scene.Heroes02), h => Assert.True(h.active && Att(h).bAwakened));
			Assert.Equal(LayerMask.NameToLayer("RedSide"), Scene.Heroes02[1].layer);
			GameObject[] minions = GameObject.FindGameObjectsWithTag("Minion");
			Assert.Equal(16, minions.Length);
			Assert.All(minions, m => Assert.Equal(m.name == "MinionRed" ? 3 : 2, Att(m).levelCurrent));
			Assert.True(InputController.instance.EnableInputs);
			Assert.Same(Scene.Heroes01[0], InputController.instance.hero);
			Assert.Same(Player.cameraTarget, Camera.main.GetComponent<SmoothFollow>().target);
			Assert.Null(TutorialManager.instance);
			Assert.Empty(UnityHost.Errors);
		}
	}
}
