/*
 * Drives the main menu's match set-up with taps, as a player would, and checks what ends up in
 * PlayerPrefs, on the cards and in MapInfoLoader. Each test seeds PlayerPrefs, and sometimes the
 * fake store services or a scene-load hook, before Menu boots the game, so the menu reads that
 * state as it loads. The helpers find cards by their data (map id, hero name, item name) instead
 * of by position. Tap advances one host frame after each press, so the menu's reaction is in place
 * for the next assertion. Shows tells which refusal or result message the pop-up is displaying.
 */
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
		/// <summary>
		/// xUnit builds a new instance for every test, so this runs before each one. It clears the
		/// shared fakes and the Constants fields, so purchases, prices or requests from one test do
		/// not carry into the next.
		/// </summary>
		public SetUpMatchTests()
		{
			AppStoreService.Reset();
			TapjoyService.Reset();
			// The chained assignment sets both the unlock-all price text and the single-hero price
			// text to empty.
			Constants.unlockHeroesPriceText = Constants.unlockSingleHero = "";
			Constants.crystalCurrency = 0f;
		}

		/// Boots into the main menu of a player past the tutorial with this much gold and crystals.
		static SetUpMatch Menu(int gold = 0, int crystals = 0)
		{
			// These keys are written before Boot, so they are already in place when the menu scene
			// loads and builds its cards and currency labels.
			PlayerPrefs.SetInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1);
			PlayerPrefs.SetInt(SaveKey.GOLD, gold);
			PlayerPrefs.SetInt(SaveKey.CRYSTALS, crystals);
			Boot(10f);
			// GameObject.Find only returns active objects. If the set-up manager is inactive after
			// the boot, this line throws rather than returning a menu.
			return GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();
		}

		/// <summary>
		/// Presses the component's UIButton and steps one frame. Assertions made right after a Tap
		/// therefore see the state after the press has been handled.
		/// </summary>
		static void Tap(Component c)
		{
			c.GetComponent<UIButton>().Tap();
			UnityHost.Step();
		}
		/// <summary>
		/// Looks the button up by name, so it must be active on the panel being shown when the tap
		/// is made.
		/// </summary>
		static void Tap(string name) { Tap(GameObject.Find(name).transform); }

		/// <summary>
		/// Scans the list from index 0 and returns the first item whose T component passes pick.
		/// Items without a T are skipped, which lets UnlockHeroesTemplate and HeroSelectionTemplate
		/// cards share the hero list. Returns null when nothing matches.
		/// </summary>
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
		/// <summary>
		/// Looked up on every use instead of being cached, so after the menu scene is reloaded it
		/// refers to the new scene's object.
		/// </summary>
		static ListsReferences Lists { get { return UnityEngine.Object.FindObjectOfType<ListsReferences>(); } }
		static HeroSelectionTemplate Hero(string name) { return Card<HeroSelectionTemplate>(Lists.heroScrollList.GetComponent<UIScrollList>(), h => h.GetStats().sName == name); }
		static ItemTemplate Item(string name) { return Card<ItemTemplate>(Lists.itemScrollList.GetComponent<UIScrollList>(), i => i.GetAttributes().sName == name); }

		static string Panel(SetUpMatch setUp) { return setUp.panelManager.CurrentPanel.name; }
		/// <summary>
		/// True only while the message pop-up is active and one of its SpriteTexts equals the
		/// message exactly. A pop-up showing some other text counts as false.
		/// </summary>
		static bool Shows(string message)
		{
			PopUpFrame frame = PopUpManager.instance.messagePopUp;
			return frame.gameObject.active && frame.GetComponentsInChildren<SpriteText>().Any(t => t.Text == message);
		}

		[Fact]
		public void MapCardsComeFromTheXmlAndABoughtMapIsPlayed()
		{
			SetUpMatch setUp = Menu(gold: 600);
			// Cards are fetched by id 1, 2 and 3, so the names are checked in id order whatever
			// their order in the list.
			Assert.Equal(new[] { "Green Valley", "Night Siege", "Red Canyon" }, new[] { 1, 2, 3 }.Select(id => Map(id).mapName.Text));
			// The objective text must contain the kill-hero string followed directly by 3.
			Assert.Contains(Strings.STAGES_SUBMISSION_KILLHERO1 + 3, Map(2).objective1.Text);
			Assert.False(Map(1).isLocked);
			Assert.True(Map(2).isLocked);
			Tap("CampaignButton");
			Assert.Equal("MapsPanel", Panel(setUp));

			// Buying map 2 from 600 gold leaves 100, so the map costs 500. The purchase also
			// unlocks the card and moves straight on to the heroes panel.
			Tap(Map(2).selectButton);
			Assert.Equal(100, PlayerPrefs.GetInt(SaveKey.GOLD));
			Assert.False(Map(2).isLocked);
			Assert.Equal("HeroesPanel", Panel(setUp));
			// From the heroes panel, the first Next goes to the items panel and the second starts
			// the match with map 2's data loaded.
			Tap("NextButton");
			Tap("NextButton");
			Assert.Equal("Night Siege", MapInfoLoader.stageName);
			Assert.Equal(2, MapInfoLoader.id);
			Assert.Equal("Map2", MapInfoLoader.unityMap);
			Assert.Equal(MapInfoLoader.PrimaryObjective.SURVIVAL, MapInfoLoader.primaryObjective);
			Assert.Equal(MapInfoLoader.IluminationKind.NIGHT, MapInfoLoader.illumination);
			Assert.Equal(MapInfoLoader.SecondaryObjective.KILL_HERO, MapInfoLoader.secondaryObjectiveOne);
			Assert.Equal(MapInfoLoader.SecondaryObjective.KEEP_TOWERS, MapInfoLoader.secondaryObjectiveTwo);
			// The enemies are the Paladin and one left as "random".
			Assert.Equal(new[] { "02Paladin", "random" }, MapInfoLoader.enemyHeroes.Select(h => h.id));
			Assert.Equal(150, MapInfoLoader.enemyLevelUpTimeHeroes);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void WithoutItsFullVersionCardTheMapsListIsBuiltWithoutAnError()
		{
			// The menu as built, with the maps list's full-version card left unassigned.
			UnityHost.RegisterScene(Constants.LEVEL_MENU, () => { Scenes.Menu(); UnityEngine.Object.FindObjectOfType<MapInformation>().buyFullVersionListObject = null; });
			// Messages are cleared first, so only messages logged during this boot are checked for
			// the "Error: " prefix.
			Debug.Messages.Clear();
			Menu();
			Assert.Equal(new[] { "Green Valley", "Night Siege", "Red Canyon" }, new[] { 1, 2, 3 }.Select(id => Map(id).mapName.Text));
			Assert.DoesNotContain(Debug.Messages, m => m.StartsWith("Error: "));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void LockedMapsRefuseWhenShortAndTheDemoKeepsMapsPastTwoLocked()
		{
			// Map 3's main objective is saved as won, yet tapping map 3 below still leaves it
			// locked.
			PlayerPrefs.SetInt(SaveKey.MAP_PREFIX + 3 + SaveKey.MAP_MAIN_OBJECTIVE, 1);
			// 499 gold is one short of map 2's 500.
			SetUpMatch setUp = Menu(gold: 499, crystals: 100);
			Tap("CampaignButton");
			Tap(Map(2).selectButton);
			Assert.True(Shows(Strings.GOLD_NOTENOUGH));
			Assert.True(Map(2).isLocked);
			Tap(Map(3).selectButton);
			Assert.True(Map(3).isLocked);
			// Neither refused tap takes gold or crystals.
			Assert.Equal(new[] { 499, 100 }, new[] { PlayerPrefs.GetInt(SaveKey.GOLD), PlayerPrefs.GetInt(SaveKey.CRYSTALS) });
			Assert.Equal("MapsPanel", Panel(setUp));
			// Map 1's main objective is still unwon, so no refused tap records a win.
			Assert.Equal(0, PlayerPrefs.GetInt(SaveKey.MAP_PREFIX + 1 + SaveKey.MAP_MAIN_OBJECTIVE));
		}

		[Fact]
		public void AWonMapShowsItsBadgesAndTheNextMapIsTheAutomaticPick()
		{
			// Map 1 has its main objective and second secondary objective won, and its first
			// secondary objective unwon.
			PlayerPrefs.SetInt(SaveKey.MAP_PREFIX + 1 + SaveKey.MAP_MAIN_OBJECTIVE, 1);
			PlayerPrefs.SetInt(SaveKey.MAP_PREFIX + 1 + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1);
			Menu();
			// The badges mirror the saved flags: badge0 for the main objective, badge1 still 0 for
			// the unwon first secondary, and badge2 and objectiveTick2 for the second secondary.
			Assert.Equal(new[] { 1f, 0f, 1f, 1f }, new[] { Map(1).badge0.Value, Map(1).badge1.Value, Map(1).badge2.Value, Map(1).objectiveTick2.Value });
			Assert.False(Map(2).isLocked);
			Assert.Equal(GUIButtonState.State.Selected, Map(2).selectButton.state);
			Tap("CampaignButton");
			// With no map tapped, three Nexts go through maps, heroes and items, and the
			// preselected map 2 is the one played.
			Tap("NextButton");
			Tap("NextButton");
			Tap("NextButton");
			Assert.Equal(2, MapInfoLoader.id);
		}

		[Fact]
		public void BuyingAHeroWithGoldUnlocksItForGood()
		{
			SetUpMatch setUp = Menu(gold: 2000);
			Tap("CampaignButton");
			Tap("NextButton");
			Assert.Equal(GUIButtonState.State.Buyable, Hero("Sunbird").buttonState.state);
			// Sunbird costs 1500, so 2000 gold leaves 500 after the purchase.
			Assert.Equal("1500", Hero("Sunbird").price.Text);
			Tap(Hero("Sunbird").buttonState);
			Assert.Equal(500, PlayerPrefs.GetInt(SaveKey.GOLD));
			Assert.Equal("500", setUp.gold.Text);
			Assert.Equal(1, PlayerPrefs.GetInt("Sunbird" + SaveKey.HERO_UNLOCKED));
			// The HUD shows the hero's name in capitals, so the bought hero is the one now on
			// show.
			Assert.Equal("SUNBIRD", GameObject.Find("HeroHUDName").GetComponent<SpriteText>().Text);
			Tap("NextButton");
			Tap("NextButton");
			UnityHost.Run(5f);
			// The bought hero takes the first slot of the player's team.
			Assert.Equal("Sunbird", SceneInitializer.instance.Heroes01[0].GetComponent<AttributesController>().sName);
			// Reloading the menu shows the purchase is read back from PlayerPrefs: Sunbird is
			// still playable and selected.
			UnityHost.LoadScene(Constants.LEVEL_MENU);
			UnityHost.Run(2f);
			Assert.True(Hero("Sunbird").GetStats().playable);
			Assert.Equal(GUIButtonState.State.Selected, Hero("Sunbird").buttonState.state);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void HeroesBuyWithCrystalsRefuseWhenShortAndLevelUpWithCrystals()
		{
			// A game without the Analytics object.
			UnityHost.SceneLoaded += scene => UnityEngine.Object.DestroyImmediate(GameObject.Find("Analytics"));
			// 1499 gold is one short of Sunbird's 1500. The 160 crystals cover Pill Bug's crystal
			// price.
			Menu(gold: 1499, crystals: 160);
			Tap("CampaignButton");
			Tap("NextButton");
			Tap(Hero("Sunbird").buttonState);
			Assert.True(Shows(Strings.GOLD_NOTENOUGH));
			Assert.False(Hero("Sunbird").GetStats().playable);
			Tap(Hero("Pill Bug").buttonState);
			// 160 minus 150 for Pill Bug leaves 10 crystals.
			Assert.Equal(10, PlayerPrefs.GetInt(SaveKey.CRYSTALS));
			Assert.Equal(1, PlayerPrefs.GetInt("Pill Bug" + SaveKey.HERO_UNLOCKED));
			Tap(Hero("Ravager").levelUpHeroButton);
			// Ravager's level-up costs 5 crystals (10 down to 5), and the next level's price is
			// shown as 15.
			Assert.Equal(5, PlayerPrefs.GetInt(SaveKey.CRYSTALS));
			Assert.Equal(2, PlayerPrefs.GetInt("Ravager" + SaveKey.HERO_CURRENT_LEVEL));
			Assert.Equal("15", Hero("Ravager").levelUpPrice.Text);
			Tap(Hero("Ravager").levelUpHeroButton);
			// 5 crystals are short of the 15 needed, so the level stays at 2.
			Assert.True(Shows(Strings.CRYSTALS_NOTENOUGH));
			Assert.Equal(2, Hero("Ravager").GetStats().levelCurrent);
			Assert.Equal(1499, PlayerPrefs.GetInt(SaveKey.GOLD));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void TheFeaturedHeroRotatesDownAndSkipsOwnedHeroes()
		{
			Menu();
			Assert.Equal(Strings.MENU_FEATURED, Hero("Pill Bug").featuredText.Text);
			// The first boot features hero index 4, Pill Bug, and saves that index.
			Assert.Equal(4, PlayerPrefs.GetInt(SaveKey.LAST_FEATURED_HERO));
			UnityHost.LoadScene(Constants.LEVEL_MENU);
			UnityHost.Run(1f);
			// Each menu load moves the featured index down by one: 4, then 3 (Sunbird).
			Assert.Equal(3, PlayerPrefs.GetInt(SaveKey.LAST_FEATURED_HERO));
			Assert.Equal(Strings.MENU_FEATURED, Hero("Sunbird").featuredText.Text);
			PlayerPrefs.SetInt("Pill Bug" + SaveKey.HERO_UNLOCKED, 1);
			UnityHost.LoadScene(Constants.LEVEL_MENU);
			UnityHost.Run(1f);
			// Once Pill Bug is owned as well, the next load still leaves 3 saved: the rotation
			// passes over owned heroes.
			Assert.Equal(3, PlayerPrefs.GetInt(SaveKey.LAST_FEATURED_HERO));
		}

		[Fact]
		public void BuyingAnItemTakesItsPriceAddsOneAndFillsASlot()
		{
			Menu(gold: 1000, crystals: 20);
			Tap("CampaignButton");
			Tap("NextButton");
			Tap("NextButton");
			Tap(Item("Fine Armor").buttonState);
			Tap(Item("Fine Armor").buttonState);
			Tap(Item("Healing Potion").buttonState);
			// Two Fine Armors cost 200 gold (1000 down to 800) and one Healing Potion costs 3
			// crystals (20 down to 17). Each buy adds one to the owned count.
			Assert.Equal(new[] { 800, 17 }, new[] { PlayerPrefs.GetInt(SaveKey.GOLD), PlayerPrefs.GetInt(SaveKey.CRYSTALS) });
			Assert.Equal(2, PlayerPrefs.GetInt(SaveKey.ITEM_QUANTITY_PREFIX + "Fine Armor"));
			Assert.Equal(1, PlayerPrefs.GetInt(SaveKey.ITEM_QUANTITY_PREFIX + "Healing Potion"));
			// Slots fill in the order items were first bought. The third slot's quantity text
			// stays empty.
			Assert.Equal(new[] { "2", "1", "" }, new[] { 1, 2, 3 }.Select(i => GameObject.Find("Item0" + i + "Slot/QuantityText").GetComponent<SpriteText>().Text));
			Tap("NextButton");
			// Next saves the item AutoIDs of the taken slots (Fine Armor 0, Healing Potion 3). The
			// unused slots are saved as -1.
			Assert.Equal(new[] { 0, 3, -1, -1, -1 }, Enumerable.Range(0, 5).Select(i => PlayerPrefs.GetInt(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i)));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void ItemsRefuseWhenShortAndOwnedItemsFillTheEmptySlots()
		{
			PlayerPrefs.SetInt(SaveKey.ITEM_QUANTITY_PREFIX + "Symbol of Life", 1);
			PlayerPrefs.SetInt(SaveKey.ITEM_QUANTITY_PREFIX + "Towngate", 2);
			// 99 gold is one short of Fine Armor's 100, and 2 crystals are one short of Healing
			// Potion's 3.
			Menu(gold: 99, crystals: 2);
			Tap("CampaignButton");
			Tap("NextButton");
			Tap("NextButton");
			Tap(Item("Fine Armor").buttonState);
			Assert.True(Shows(Strings.GOLD_NOTENOUGH));
			Tap(Item("Healing Potion").buttonState);
			Assert.True(Shows(Strings.CRYSTALS_NOTENOUGH));
			Assert.Equal(0, PlayerPrefs.GetInt(SaveKey.ITEM_QUANTITY_PREFIX + "Healing Potion"));
			Tap("NextButton");
			// Items owned before the boot fill the empty slots on their own and are saved by
			// AutoID (10 and 13). The remaining three slots are -1.
			Assert.Equal(new[] { 10, 13, -1, -1, -1 }, Enumerable.Range(0, 5).Select(i => PlayerPrefs.GetInt(SaveKey.PLAYER_TAKEN_ITEM_PREFIX + i)));
			Assert.Equal(new[] { 99, 2 }, new[] { PlayerPrefs.GetInt(SaveKey.GOLD), PlayerPrefs.GetInt(SaveKey.CRYSTALS) });
		}

		[Fact]
		public void TheStoreListsTheXmlOffersConvertsCrystalsAndOpensTheOfferWall()
		{
			SetUpMatch setUp = Menu(gold: 5, crystals: 15);
			Tap("ShopButton");
			Assert.Equal("StorePanel", setUp.storePanelManager.CurrentPanel.name);
			IAPItemTemplate[] rows = GameObject.Find("IAPScrollList").GetComponentsInChildren<IAPItemTemplate>();
			// Each row has two offers, one per description. SelectMany flattens them row by row,
			// giving four texts.
			Assert.Equal(new[] { "300 crystals", "10000 gold", "10 crystals for 1000 gold", "Free crystals from offers" },
				rows.SelectMany(r => new[] { r.iDescription1.Text, r.iDescription2.Text }));
			Assert.Equal(Strings.MENU_FREE_CRYSTALS, rows[1].freeText2.Text);
			// Converting 10 crystals to 1000 gold takes 15 down to 5 and 5 up to 1005.
			Tap(rows[1].button1);
			Assert.Equal(new[] { 1005, 5 }, new[] { PlayerPrefs.GetInt(SaveKey.GOLD), PlayerPrefs.GetInt(SaveKey.CRYSTALS) });
			Assert.Equal("1005", setUp.gold.Text);
			// A second conversion with only 5 crystals is refused with the conversion error and
			// leaves the crystals at 5.
			Tap(rows[1].button1);
			Assert.True(Shows(Strings.IAP_CONVERSIONERROR));
			Assert.Equal(5, PlayerPrefs.GetInt(SaveKey.CRYSTALS));
			Tap(rows[1].button2);
			// The second button of that row opens the offer wall through the Tapjoy fake and makes
			// exactly one request.
			Assert.Equal(new[] { "offerwall" }, TapjoyService.Requests);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void EveryRealMoneyPurchaseIsAnsweredUnpaidAndGrantsNothing()
		{
			foreach (string id in new[] { Constants.IAP_UNLOCK_HEROES, Constants.IAP_UNLOCK_HERO_PILLBUG, Constants.IAP_ITEMPACK_HEALER, Constants.IAP_FIRST_PACKAGE })
				AppStoreService.Products[id] = new AppStoreProduct(id, 1.99f, "$");
			Menu(crystals: 10);
			UIScrollList heroes = Lists.heroScrollList.GetComponent<UIScrollList>();
			// The hero list holds two unlock cards; singleHero tells the Pill Bug card apart from
			// the unlock-all card.
			UnlockHeroesTemplate all = Card<UnlockHeroesTemplate>(heroes, u => !u.singleHero), pillbug = Card<UnlockHeroesTemplate>(heroes, u => u.singleHero);
			Assert.Equal("$1.99", all.price.Text);
			Tap("CampaignButton");
			Tap("NextButton");
			Tap(all.transform.Find("BuyButton"));
			Tap(pillbug.transform.Find("BuyButton"));
			Assert.True(Shows(Strings.IAP_CANCEL));
			Tap("NextButton");
			Tap(Card<ItemPackage>(Lists.itemScrollList.GetComponent<UIScrollList>(), p => p.packKind == ItemPackage.Kind.HEALER).transform.Find("BuyButton"));
			Tap("ShopButton");
			Tap(GameObject.Find("IAPScrollList").GetComponentInChildren<IAPItemTemplate>().button1);
			Assert.Equal(new[] { "lh_unlock_heroes", "lh_unlock_pillbug", "lh_pack_healer", "lh_cristal_pack01" },
				AppStoreService.Requests.Where(r => r.StartsWith("purchase:")).Select(r => r.Substring(9)));
			Assert.True(Shows(Strings.IAP_CANCEL));
			Assert.False(Hero("Pill Bug").GetStats().playable || Hero("Sunbird").GetStats().playable);
			Assert.Equal(0, PlayerPrefs.GetInt(SaveKey.UNLOCKED_IAP_ALL_HEROES) + PlayerPrefs.GetInt(SaveKey.ITEM_QUANTITY_PREFIX + "Healing Potion"));
			// No unpaid purchase grants heroes or items or changes the 10 crystals.
			Assert.Equal(10, PlayerPrefs.GetInt(SaveKey.CRYSTALS));
		}

		[Fact]
		public void WithoutTheStoreObjectAPacksBuyAsksNothing()
		{
			// A game without the StoreKitManager object.
			UnityHost.SceneLoaded += scene => UnityEngine.Object.DestroyImmediate(GameObject.Find("StoreKitManager"));
			Menu();
			Tap("CampaignButton");
			Tap("NextButton");
			Tap("NextButton");
			Tap(Card<ItemPackage>(Lists.itemScrollList.GetComponent<UIScrollList>(), p => p.packKind == ItemPackage.Kind.HEALER).transform.Find("BuyButton"));
			// With no store object, the pack's buy shows no waiting pop-up.
			Assert.False(PopUpManager.instance.waitingPopUp.gameObject.active);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void APaidStorePurchaseGivesTheAmountItsXmlNames()
		{
			AppStoreService.Products[Constants.IN_GAME_STORE_IAP_PACKAGE_GOLD] = new AppStoreProduct(Constants.IN_GAME_STORE_IAP_PACKAGE_GOLD, 0.99f, "$");
			// Purchases answer paid from here on, so the gold package is granted.
			AppStoreService.AnswerPaid = true;
			SetUpMatch setUp = Menu(gold: 1);
			Tap("ShopButton");
			Tap(GameObject.Find("IAPScrollList").GetComponentInChildren<IAPItemTemplate>().button2);
			// The package adds the 10000 gold named in the store's XML row to the 1 already held:
			// 10001.
			Assert.Equal(10001, PlayerPrefs.GetInt(SaveKey.GOLD));
			Assert.Equal("10001", setUp.gold.Text);
			Assert.True(Shows(Strings.IAP_SUCCESS));
		}

		[Fact]
		public void NextSavesTheLineUpAndLoadsTheMatch()
		{
			SetUpMatch setUp = Menu();
			// A GUI camera at two world units a pixel.
			GameObject.Find("GUICamera").GetComponent<Camera>().orthographicSize *= 2f;
			Tap("CampaignButton");
			Tap("NextButton");
			Assert.Equal("HeroesPanel", Panel(setUp));
			Tap(Hero("Soultaker").buttonState);
			// The first skill's frame: its title, 7 text lines and 7 spaces of 40 pixels (80 units), doubled, at 2 units a pixel.
			Assert.Equal(2f * 2f * (1f + 7f + 7f * 80f), PopUpManager.instance.transform.Find("SetUpPopUps/SkillPopUp0/Card/Background").GetComponent<SimpleSprite>().height);
			Tap("NextButton");
			Assert.Equal("ItemsPanel", Panel(setUp));
			Assert.Equal(Strings.MENU_PLAY_NOW, setUp.playNowTex.Text);
			// Back from items returns to heroes without losing the line-up.
			Tap("BackButton");
			Assert.Equal("HeroesPanel", Panel(setUp));
			Tap("NextButton");
			Tap("NextButton");
			// Tapping Soultaker (AutoID 2) puts it in the first slot, with 0 and 1 behind it.
			Assert.Equal(new[] { 2, 0, 1 }, new[] { SaveKey.PLAYER_HERO_1, SaveKey.PLAYER_HERO_2, SaveKey.PLAYER_HERO_3 }.Select(k => PlayerPrefs.GetInt(k)));
			Assert.Equal("Green Valley", PlayerPrefs.GetString(SaveKey.MAP_SELECTED));
			UnityHost.Run(5f);
			// The first three scene loads come from the boot. After them, the match goes through
			// the loading scene and the initial scene into Map1.
			Assert.Equal(new[] { "LoadingScene", Constants.LEVEL_INITIAL_SCENE, "Map1" }, UnityHost.LoadedScenes.Skip(3));
			Assert.Equal(new[] { "Soultaker", "Ravager", "Crusader" }, SceneInitializer.instance.Heroes01.Select(h => h.GetComponent<AttributesController>().sName));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void QuickMatchStaysLockedBelowLevelSixBackLeavesAndTheTutorialButtonStartsTheTutorial()
		{
			SetUpMatch setUp = Menu();
			// Below level 6 the quick match button is disabled and shows the lock with the
			// required level.
			Assert.Equal(UIButton.CONTROL_STATE.DISABLED, setUp.quickMatchButton.controlState);
			Assert.True(setUp.quickMatchLocker.enabled);
			Assert.Equal(Strings.HUD_LV + 6, setUp.quickMatchLockText.Text);
			Tap(setUp.quickMatchButton);
			Assert.Equal("MainMenu", setUp.mainMenuPanelManager.CurrentPanel.name);
			Tap("CampaignButton");
			Tap("BackButton");
			Assert.Equal("MainMenu", setUp.mainMenuPanelManager.CurrentPanel.name);
			// Back from the campaign returns to the main menu and deactivates the set-up object.
			Assert.False(setUp.gameObject.active);
			Tap("TutorialButton");
			// The tutorial button fills MapInfoLoader with the tutorial stage before loading the
			// initial scene.
			Assert.Equal(MapInfoLoader.PrimaryObjective.TUTORIAL, MapInfoLoader.primaryObjective);
			Assert.Equal("Tutorial", MapInfoLoader.stageName);
			UnityHost.Run(5f);
			Assert.Contains(Constants.LEVEL_INITIAL_SCENE, UnityHost.LoadedScenes);
		}

		[Fact]
		public void AtLevelSixQuickMatchSkipsTheMapsAndPlaysTheQuickMatchStage()
		{
			Scenes.SetUpAssets();
			((GameObject)Resources.Load("HeroesStats/02Paladin")).GetComponent<HeroStats>().levelCurrent = 6;
			SetUpMatch setUp = Menu();
			Assert.False(setUp.quickMatchLocker.enabled);
			Tap(setUp.quickMatchButton);
			// Quick match goes straight to the heroes panel and skips the maps panel.
			Assert.Equal("HeroesPanel", Panel(setUp));
			Tap("BackButton");
			Assert.Equal("MainMenu", setUp.mainMenuPanelManager.CurrentPanel.name);
			Tap(setUp.quickMatchButton);
			Tap("NextButton");
			Tap("NextButton");
			Assert.True(MapInfoLoader.isQuickMatch);
			Assert.Equal("Quick Match", MapInfoLoader.stageName);
			Assert.Equal(1, PlayerPrefs.GetInt(SaveKey.PLAYER_HERO_1));
		}
	}
}
