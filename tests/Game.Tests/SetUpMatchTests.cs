using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Scenes = Example.Scenes;

namespace Game.Tests
{
	/// Jobs 6 to 10: the main menu's match set-up, reached by booting as the engine does and driven by taps.
	public class SetUpMatchTests : EngineTest
	{
		public SetUpMatchTests()
		{
			AppStoreService.Reset();
			TapjoyService.Reset();
			UnityHost.RegisterScene(Constants.LEVEL_MENU, () => { Scenes.Menu(); StandIns(); });
		}

		/// The menu's pop-up manager while MenuScene does not build it.
		static void StandIns()
		{
			if (GameObject.Find("PopUpManager") == null)
			{
				PopUpManager popUps = Scenes.Make<PopUpManager>("PopUpManager");
				UIPanelManager frames = popUps.gameObject.AddComponent<UIPanelManager>();
				Scenes.PopUp("WaitingPopUp", popUps.transform, frames);
				Scenes.PopUp("ConfirmationPopUp", popUps.transform, frames, "01Cancel", "02OK");
				Scenes.PopUp("MessagePopUp", popUps.transform, frames, "OK");
			}
		}

		/// Boots into the main menu of a player past the tutorial with this much gold and crystals.
		static SetUpMatch Menu(int gold = 0, int crystals = 0)
		{
			PlayerPrefs.SetInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1);
			PlayerPrefs.SetInt(SaveKey.GOLD, gold);
			PlayerPrefs.SetInt(SaveKey.CRYSTALS, crystals);
			Boot(10f);
			return GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();
		}

		static void Tap(Component c)
		{
			c.GetComponent<UIButton>().Tap();
			UnityHost.Step();
		}
		static void Tap(string name) { Tap(GameObject.Find(name).transform); }

		static T Card<T>(UIScrollList list, Func<T, bool> pick) where T : Component
		{
			for (int i = 0; i < list.Count; i++)
			{
				T card = list.GetItem(i).gameObject.GetComponent<T>();
				if (card != null && pick(card)) return card;
			}
			return null;
		}
		static MapSelectionTemplate Map(int id) { return Card<MapSelectionTemplate>(InterfaceTutorial.instance.mapScrollList, m => m.GetAttributes().id == id); }
		static ListsReferences Lists { get { return UnityEngine.Object.FindObjectOfType<ListsReferences>(); } }
		static HeroSelectionTemplate Hero(string name) { return Card<HeroSelectionTemplate>(Lists.heroScrollList.GetComponent<UIScrollList>(), h => h.GetStats().sName == name); }
		static ItemTemplate Item(string name) { return Card<ItemTemplate>(Lists.itemScrollList.GetComponent<UIScrollList>(), i => i.GetAttributes().sName == name); }

		static string Panel(SetUpMatch setUp) { return setUp.panelManager.CurrentPanel.name; }
		static bool Shows(string message)
		{
			PopUpFrame frame = PopUpManager.instance.messagePopUp;
			return frame.gameObject.active && frame.GetComponentsInChildren<SpriteText>().Any(t => t.Text == message);
		}

		[Fact]
		public void MapCardsComeFromTheXmlAndABoughtMapIsPlayed()
		{
			SetUpMatch setUp = Menu(gold: 600);
			Assert.Equal(new[] { "Green Valley", "Night Siege", "Red Canyon" }, new[] { 1, 2, 3 }.Select(id => Map(id).mapName.Text));
			Assert.Contains(Strings.STAGES_SUBMISSION_KILLHERO1 + 3, Map(2).objective1.Text);
			Assert.False(Map(1).isLocked);
			Assert.True(Map(2).isLocked);
			Tap("CampaignButton");
			Assert.Equal("MapsPanel", Panel(setUp));

			Tap(Map(2).selectButton);
			Assert.Equal(100, PlayerPrefs.GetInt(SaveKey.GOLD));
			Assert.False(Map(2).isLocked);
			Assert.Equal("HeroesPanel", Panel(setUp));
			Tap("NextButton");
			Tap("NextButton");
			Assert.Equal("Night Siege", MapInfoLoader.stageName);
			Assert.Equal(2, MapInfoLoader.id);
			Assert.Equal("Map2", MapInfoLoader.unityMap);
			Assert.Equal(MapInfoLoader.PrimaryObjective.SURVIVAL, MapInfoLoader.primaryObjective);
			Assert.Equal(MapInfoLoader.IluminationKind.NIGHT, MapInfoLoader.illumination);
			Assert.Equal(MapInfoLoader.SecondaryObjective.KILL_HERO, MapInfoLoader.secondaryObjectiveOne);
			Assert.Equal(MapInfoLoader.SecondaryObjective.KEEP_TOWERS, MapInfoLoader.secondaryObjectiveTwo);
			Assert.Equal(new[] { "02Paladin", "random" }, MapInfoLoader.enemyHeroes.Select(h => h.id));
			Assert.Equal(150, MapInfoLoader.enemyLevelUpTimeHeroes);
			Assert.Empty(UnityHost.Errors);
		}
	}
}
