/*
 * Drives the game's real start-up through the test host and checks which scenes load, what gets
 * saved and what the menu shows. The first-play test starts with no saved flags. The later-boot
 * tests set the first-play flag first and reach the menu without the loading screen. The loading
 * test sends a level request after boot and checks the loading screen midway and at the end. The
 * profile test checks that a save either replaces or adds to a value, and that values can be read
 * back from the save path.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class BootTests : EngineTest
	{
		[Fact]
		public void FirstPlayGoesThroughTheLoadingSceneIntoTheTutorialMatch()
		{
			// With no first-play flag saved, boot passes through the loading scene into the
			// tutorial map and writes the starting gold, crystals and the flag itself.
			Boot(12f);
			Assert.Equal(new[] { "Boot", "SplashScene", "LoadingScene", Constants.LEVEL_INITIAL_SCENE, "Map2" }, UnityHost.LoadedScenes);
			Assert.Equal(300, PlayerPrefs.GetInt(SaveKey.GOLD));
			Assert.Equal(50, PlayerPrefs.GetInt(SaveKey.CRYSTALS));
			Assert.Equal(1, PlayerPrefs.GetInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY));
			Assert.Equal("tutorial", MapInfoLoader.stageName);
			Assert.Equal(MapInfoLoader.PrimaryObjective.TUTORIAL, MapInfoLoader.primaryObjective);
			Assert.Contains("authenticate", GameCenterService.Requests);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void LaterBootReachesTheMenuInTheSavedLanguage()
		{
			// The saved flag skips the tutorial; the gold and language flags check that boot reads
			// saved values instead of writing its defaults.
			PlayerPrefs.SetInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1);
			PlayerPrefs.SetInt(SaveKey.GOLD, 1234);
			PlayerPrefs.SetInt(SaveKey.CONFIG_LANGUAGE_PORTUGUESE, 1);
			Boot(10f);
			Assert.Equal(new[] { "Boot", "SplashScene", Constants.LEVEL_MENU }, UnityHost.LoadedScenes);
			Assert.Equal(Constants.LANGUAGES.PTBR, Constants.LANGUAGE);
			Assert.Equal("Carregando...", Strings.LOADING);
			Assert.Equal(1234, PlayerPrefs.GetInt(SaveKey.GOLD));
			// The splash faded out and destroyed itself, and the fader cleared.
			Assert.Null(GameObject.Find("SplashScreen"));
			Assert.Equal(0f, SceneTransitionEffect.instance.fadeMaterial.color.a, 2);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void LoadingManagerBringsALevelInBehindTheLoadingScreenAndDismissesIt()
		{
			PlayerPrefs.SetInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1);
			Boot(10f);
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU, true, false, true);
			// A second request while loading is ignored.
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, true, false, true);
			// At 0.8 simulated seconds only the loading scene is in, and its KeepOnScene instance
			// is alive.
			UnityHost.Run(0.8f);
			Assert.Equal("LoadingScene", Application.loadedLevelName);
			Assert.NotNull(KeepOnScene.instance);
			UnityHost.Run(3f);
			Assert.Equal(Constants.LEVEL_MENU, Application.loadedLevelName);
			// The first three scenes are the boot path to the menu, so only the loads caused by
			// the request are compared.
			Assert.Equal(new[] { "LoadingScene", Constants.LEVEL_MENU }, UnityHost.LoadedScenes.Skip(3));
			Assert.True(KeepOnScene.instance == null);
			Assert.False(SceneTransitionEffect.instance.blockInput.active);
			Assert.Empty(UnityHost.Errors);
		}
	}

	public class ProfileTests : EngineTest
	{
		[Fact]
		public void SaveReplacesOrAddsAndKeepsValuesAcrossRuns()
		{
			Profile profile = new GameObject("Profile").AddComponent<Profile>();
			Assert.Equal(0, profile.RestoreInt(SaveKey.GOLD));
			// The flag true replaces and false adds: gold goes to 300, then 300 + (-120) = 180.
			// Crystals with no flag are replaced, 7 then 9, and AddCrystals brings them to 9 + 5 =
			// 14.
			profile.Save(SaveKey.GOLD, 300, true);
			profile.Save(SaveKey.GOLD, -120, false);
			profile.Save(SaveKey.CRYSTALS, 7);
			profile.Save(SaveKey.CRYSTALS, 9);
			// A message that nothing answers, sent with DontRequireReceiver, must leave the saved
			// values alone.
			new GameObject("Tapjoy").SendMessage("Ignored", SendMessageOptions.DontRequireReceiver);
			GameObject.Find("Profile").SendMessage("AddCrystals", 5);
			Assert.Equal(180, profile.RestoreInt(SaveKey.GOLD));
			Assert.Equal(14, profile.RestoreInt(SaveKey.CRYSTALS));
			// PlayerPrefs now reads from the save path, and gold still reading 180 shows that Save
			// wrote it there.
			PlayerPrefs.FilePath = savePath;
			Assert.Equal(180, profile.RestoreInt(SaveKey.GOLD));
			profile.DeleteSave();
			Assert.Equal(0, profile.RestoreInt(SaveKey.CRYSTALS));
		}
	}
}
