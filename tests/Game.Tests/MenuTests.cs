/*
 * Boots into the real main menu and works its buttons, pop-ups, store purchase, banner and
 * language picker, checking both the game state and the service fakes. BootMenu and ReloadMenu
 * bring up the menu and return its Options component. The Tap helpers press a button and step one
 * frame so that its handler runs. The constructor resets the static service fakes and flags,
 * because these outlive each test instance. A few tests build single components with
 * UnityHost.Build instead of booting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MenuTests : EngineTest
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so this runs before every test and clears
		/// requests, products and connectivity left over from the one before.
		/// </summary>
		public MenuTests()
		{
			AppStoreService.Reset();
			GameCenterService.Reset();
			PushNotificationService.Reset();
			MailComposerService.Reset();
			Application.internetReachable = true;
			LanguageOption.changedLanguage = false;
		}

		/// The real boot of a later play, which reaches the main menu.
		static Options BootMenu()
		{
			// Without the first-play flag, boot would go into the tutorial instead of the menu.
			PlayerPrefs.SetInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1);
			Boot(10f);
			Assert.Equal(Constants.LEVEL_MENU, Application.loadedLevelName);
			return Object.FindObjectOfType<Options>();
		}

		static Options ReloadMenu()
		{
			// The menu is loaded again through the loading screen, and five simulated seconds are
			// enough for it to finish.
			LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU, false, false, true);
			UnityHost.Run(5f);
			Assert.Equal(Constants.LEVEL_MENU, Application.loadedLevelName);
			return Object.FindObjectOfType<Options>();
		}

		static void Tap(string path)
		{
			GameObject.Find(path).GetComponent<UIButton>().Tap();
			UnityHost.Step();
		}

		static void Tap(Component inFrame, string path)
		{
			// Transform.Find, unlike GameObject.Find, also reaches inactive children, so this can
			// press buttons inside a hidden pop-up frame.
			inFrame.transform.Find(path).GetComponent<UIButton>().Tap();
			UnityHost.Step();
		}

		/// <summary>
		/// Reads the label text under a frame, so a test can check what a pop-up is showing.
		/// </summary>
		static string Shown(PopUpFrame frame, string path) { return frame.transform.Find(path).GetComponent<SpriteText>().Text; }

		[Fact]
		public void SoundAndMusicButtonsTurnThemOffAndOnAndTheChoiceSurvivesAReload()
		{
			Options options = BootMenu();
			Tap("Options/SoundFX");
			Tap("Options/Music");
			Assert.False(AudioManager.instance.isSoundFX);
			Assert.False(AudioManager.instance.isMusic);
			Assert.True(options.spriteSoundFXOff.enabled && !options.spriteSoundFXOn.enabled);
			Assert.True(options.spriteMusicOff.enabled && !options.spriteMusicOn.enabled);

			options = ReloadMenu();
			Assert.False(AudioManager.instance.isSoundFX);
			Assert.False(AudioManager.instance.isMusic);
			Assert.True(options.spriteSoundFXOff.enabled && !options.spriteSoundFXOn.enabled);
			Assert.True(options.spriteMusicOff.enabled && !options.spriteMusicOn.enabled);

			Tap("Options/SoundFX");
			Tap("Options/Music");
			Assert.True(AudioManager.instance.isSoundFX && AudioManager.instance.isMusic);
			Assert.True(options.spriteSoundFXOn.enabled && !options.spriteSoundFXOff.enabled);
			Assert.True(options.spriteMusicOn.enabled && !options.spriteMusicOff.enabled);
			// Once sound effects are back on, the buttons' clicks are heard.
			Assert.Equal(new[] { "Click", "Click" }, AudioManager.instance.GetComponent<AudioSource>().OneShots.Select(c => c.name));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void OptionsButtonsReachNotificationsAboutLinksGameCenterAndQuit()
		{
			// Each tap on Notification flips the saved flag between 1 and 0 and registers or
			// unregisters push notifications to match.
			Options options = BootMenu();
			// Notifications start on and registered; the button flips them.
			Assert.Equal(1, PlayerPrefs.GetInt(SaveKey.CONFIG_NOTIFICATION_ON));
			Assert.True(PushNotificationService.isRegistered);
			Tap("Options/Notification");
			Assert.Equal(0, PlayerPrefs.GetInt(SaveKey.CONFIG_NOTIFICATION_ON));
			Assert.False(PushNotificationService.isRegistered);
			Assert.True(options.notificationOff.enabled && !options.notificationOn.enabled);
			Tap("Options/Notification");
			Assert.Equal(1, PlayerPrefs.GetInt(SaveKey.CONFIG_NOTIFICATION_ON));
			Assert.True(PushNotificationService.isRegistered);

			// The About list holds the text, its area fitted to the screen; the About button toggles the panel.
			Assert.Equal(1, options.aboutList.Count);
			Assert.Equal(Strings.ABOUT, options.aboutList.GetItem(0).transform.Find("AboutText").GetComponent<SpriteText>().Text);
			Assert.Equal(new Vector2(480f, 384f), options.aboutList.viewableArea);
			Assert.Equal("english", options.aboutText.font.name);
			Tap("AboutPanel/ScrollBack");
			Assert.Equal(UIManager.RAY_ACTIVE_STATE.Momentary, UIManager.instance.RayActive);
			Assert.Same(options.aboutList.GetItem(0), options.aboutList.SnappedItem);
			Tap("Options/About");
			Assert.False(options.aboutList.gameObject.active);
			Tap("Options/About");
			Assert.True(options.aboutList.gameObject.active);

			// Of these eight buttons, four open web pages, Email starts one mail request,
			// Leaderboards and GetAchievements follow the authenticate request made at boot, and
			// Quit asks the application to quit.
			foreach (string button in new[] { "Website", "Twitter", "Facebook", "MoreGames", "Email", "Leaderboards", "GetAchievements", "Quit" })
				Tap("Options/" + button);
			Assert.Equal(new[] { "http://www.sample-studio.example", "http://twitter.com/sample_studio", "http://www.facebook.com/SampleStudio",
				"http://www.sample-studio.example/games" }, Application.OpenedUrls);
			Assert.Equal(new[] { "mail:" + Strings.MAIL_SUBJECT + ":" + Strings.MAIL_MESSAGE }, MailComposerService.Requests);
			Assert.Equal(new[] { "authenticate", "leaderboards", "achievements" }, GameCenterService.Requests);
			// The Leaderboards button has no GameCenterIcon child in the menu.
			Assert.Null(GameObject.Find("Options/Leaderboards/GameCenterIcon"));
			Assert.True(Application.QuitRequested);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void NoAdsPurchaseAnsweredUnpaidGrantsNothingAndSaysSo()
		{
			// A price for the product is registered here, so the store answers the purchase, but
			// with no payment.
			AppStoreService.Products[Constants.IAP_NO_ADS] = new AppStoreProduct(Constants.IAP_NO_ADS, 0.99f, "$");
			BootMenu();
			Tap("Options/NoAds");
			PopUpManager popUps = PopUpManager.instance;
			Assert.Contains("purchase:lh_no_ads", AppStoreService.Requests);
			Assert.Equal(Strings.IAP_CANCEL, Shown(popUps.messagePopUp, "Pivot/Text"));
			Assert.True(popUps.messagePopUp.gameObject.active);
			Assert.False(popUps.waitingPopUp.gameObject.active);
			// The answered purchase is not turned into a time-out failure later.
			UnityHost.Run(21f);
			Assert.Equal(Strings.IAP_CANCEL, Shown(popUps.messagePopUp, "Pivot/Text"));
			Assert.NotNull(GameObject.Find("Options/NoAds"));
			Assert.Equal(0, PlayerPrefs.GetInt(SaveKey.TAPJOY_BANNER_DISABLED));
			Assert.False(GameObject.Find("TapjoyManager").GetComponent<TapJoy>().bannerDisabled);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void BannerNeedsTheMenuTutorialAndASavedNoAdsPurchaseDropsItAndTheButton()
		{
			BootMenu();
			TapJoy tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
			// Creating the banner does nothing until the menu tutorial flag is saved.
			// DestroyBanner clears createBannerCalled again.
			tapjoy.CreateBanner(0, 3, false);
			Assert.False(tapjoy.createBannerCalled);
			PlayerPrefs.SetInt(SaveKey.TUTORIAL_MENU_ITEMS, 1);
			tapjoy.CreateBanner(0, 3, false);
			Assert.True(tapjoy.createBannerCalled);
			tapjoy.DestroyBanner();
			Assert.False(tapjoy.createBannerCalled);

			// With the banner-disabled flag saved, the reloaded menu drops the NoAds button and
			// marks the component kept in tapjoy as disabled, so later CreateBanner calls are
			// refused.
			PlayerPrefs.SetInt(SaveKey.TAPJOY_BANNER_DISABLED, 1);
			ReloadMenu();
			Assert.True(tapjoy.bannerDisabled);
			Assert.Null(GameObject.Find("Options/NoAds"));
			tapjoy.CreateBanner(0, 3, false);
			Assert.False(tapjoy.createBannerCalled);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void PickingALanguageSavesItsFlagAndReloadsTheMenuInIt()
		{
			BootMenu();
			Tap("Options/ChangeLanguage");
			Transform picker = GameObject.Find("LanguagePopUp").transform;
			// While open, the picker sits at z = -190. When closed it is moved back to -2000, as
			// checked further down.
			Assert.Equal(-190f, picker.position.z);
			Assert.Equal(Strings.MENU_CHANGE_LANGUAGE, picker.Find("Title").GetComponent<SpriteText>().Text);
			Tap("LanguagePopUp/Languages/Portuguese");
			Tap("LanguagePopUp/OK");
			UnityHost.Run(5f);
			Assert.Equal(new[] { "LoadingScene", Constants.LEVEL_MENU }, UnityHost.LoadedScenes.Skip(3));
			// The flags run English, Portuguese, Russian, and only the chosen language's flag is
			// 1.
			Assert.Equal(new[] { 0, 1, 0 }, LanguageFlags());
			Assert.Equal(Constants.LANGUAGES.PTBR, Constants.LANGUAGE);
			Options options = Object.FindObjectOfType<Options>();
			Assert.Equal("Campanha", options.campaignText.Text);
			Assert.Equal("portuguese", options.campaignText.font.name);
			Assert.Equal("portuguese", GameObject.Find("LanguagePopUp/Title").GetComponent<SpriteText>().font.name);
			// In the picker, the chosen language's On marker sits at local z = -1.
			Assert.Equal(-1f, GameObject.Find("LanguagePopUp/Languages/Portuguese/On").transform.localPosition.z);

			// On the reloaded menu, confirming without a new choice only closes the picker.
			Tap("Options/ChangeLanguage");
			Tap("LanguagePopUp/OK");
			UnityHost.Run(5f);
			// Five scenes means boot (Boot, SplashScene, menu) plus the one reload (LoadingScene,
			// menu), so no new load happened.
			Assert.Equal(5, UnityHost.LoadedScenes.Count);
			Assert.Equal(-2000f, GameObject.Find("LanguagePopUp").transform.position.z);

			Tap("LanguagePopUp/Languages/Russian");
			Tap("LanguagePopUp/OK");
			UnityHost.Run(5f);
			Assert.Equal(new[] { 0, 0, 1 }, LanguageFlags());
			Assert.Equal(Constants.LANGUAGES.RUSSIAN, Constants.LANGUAGE);
			Assert.Equal("russian", Object.FindObjectOfType<Options>().campaignText.font.name);
			Assert.Equal(-1f, GameObject.Find("LanguagePopUp/Languages/Russian/On").transform.localPosition.z);
			Assert.Empty(UnityHost.Errors);
		}

		/// <summary>
		/// Saved flag per language in English, Portuguese, Russian order, which is the order the
		/// asserts compare against.
		/// </summary>
		static int[] LanguageFlags()
		{
			return new[] { SaveKey.CONFIG_LANGUAGE_ENGLISH, SaveKey.CONFIG_LANGUAGE_PORTUGUESE, SaveKey.CONFIG_LANGUAGE_RUSSIAN }.Select(k => PlayerPrefs.GetInt(k)).ToArray();
		}

		[Fact]
		public void PopUpsShowMessagesRunConfirmationsAndTurnAStoreTimeOutIntoAFailure()
		{
			Options options = BootMenu();
			PopUpManager popUps = PopUpManager.instance;
			PopUpFrame message = popUps.messagePopUp, confirmation = popUps.confirmationPopUp, waiting = popUps.waitingPopUp;
			// None shows until asked for, and a tap on a hidden frame does nothing.
			Assert.False(message.gameObject.active || confirmation.gameObject.active || waiting.gameObject.active);
			// Tapping OK on a confirmation frame that is not shown must not mark it confirmed.
			Tap(confirmation, "Buttons/02OK");
			Assert.False(confirmation.confirmed);
			popUps.ShowMessage("Saved.");
			Assert.Same(message.PopUpPanel, popUps.GetComponent<UIPanelManager>().CurrentPanel);
			Assert.True(message.gameObject.active);
			Assert.Equal("Saved.", Shown(message, "Pivot/Text"));
			// The frame is 600 pixels wide at least, wider when its buttons need it; the pivot sits before the GUI camera.
			Assert.Equal(600f, message.transform.Find("Pivot/Card/Background").GetComponent<SimpleSprite>().width);
			// A frame is stepped before the pivot is checked at z = -900.
			UnityHost.Step();
			Assert.Equal(new Vector3(0f, 0f, -900f), message.transform.Find("Pivot").position);
			Tap(message, "Pivot/Buttons/OK");
			Assert.False(message.gameObject.active);

			PlayerPrefs.SetInt(SaveKey.GOLD, 500);
			// The action names a target object and a method. OK calls DeleteSave on the Options
			// object, and Cancel leaves the saved gold at 500.
			ConfirmationAction delete = new ConfirmationAction(options.gameObject, "DeleteSave", " ", "Delete?");
			popUps.ShowConfirmation(delete);
			Assert.Equal(800f, confirmation.transform.Find("Card/Background").GetComponent<SimpleSprite>().width);
			Tap(confirmation, "Buttons/01Cancel");
			Assert.False(confirmation.gameObject.active);
			Assert.Equal(500, PlayerPrefs.GetInt(SaveKey.GOLD));
			popUps.ShowConfirmation(delete);
			Tap(confirmation, "Buttons/02OK");
			Assert.True(confirmation.confirmed);
			Assert.False(confirmation.gameObject.active);
			Assert.False(PlayerPrefs.HasKey(SaveKey.GOLD));

			// With no connection the store never answers: the waiting frame becomes the failure message.
			Application.internetReachable = false;
			try
			{
				Tap("Options/NoAds");
				Assert.True(waiting.gameObject.active);
				Assert.Equal(Strings.IAP_WAITING, Shown(waiting, "Pivot/Text"));
				UnityHost.Run(19f);
				Assert.True(waiting.gameObject.active);
				UnityHost.Run(2f);
				Assert.False(waiting.gameObject.active);
				Assert.True(message.gameObject.active);
				Assert.Equal(Strings.IAP_FAIL, Shown(message, "Pivot/Text"));
			}
			finally { Application.internetReachable = true; }
			// Waiting can also be shown and dismissed directly, without going through the store.
			popUps.WaitingPopUp(Strings.IAP_WAITING);
			Assert.True(waiting.gameObject.active);
			popUps.DismissWaiting();
			Assert.False(waiting.gameObject.active);
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void SoundEffectsOffPlaysNothing()
		{
			AudioManager audio = null;
			UnityHost.Build(() => audio = new GameObject("AudioManager").AddComponent<AudioManager>());
			AudioSource source = audio.gameObject.AddComponent<AudioSource>();
			AudioClip clip = new AudioClip("Hit", 1f);
			// With sound effects off, neither the one-shot Play nor the source Play makes any
			// sound. After turning them on, one clip makes exactly one one-shot.
			audio.TurnOffSoundFX();
			audio.Play(clip);
			audio.Play(source, clip, true, true);
			Assert.Empty(audio.GetComponents<AudioSource>().SelectMany(s => s.OneShots));
			Assert.False(source.isPlaying);
			audio.TurnOnSoundFX();
			audio.Play(clip);
			Assert.Single(audio.GetComponents<AudioSource>().SelectMany(s => s.OneShots));
		}

		[Fact]
		public void ButtonParametersSendTheirMethodWithOrWithoutTheParameter()
		{
			UnityHost.Build(() => new GameObject("Profile").AddComponent<Profile>());
			EZButtonParameters send = null;
			UnityHost.Build(() =>
			{
				UIButton button = new GameObject("Button").AddComponent<UIButton>();
				send = button.gameObject.AddComponent<EZButtonParameters>();
				button.scriptWithMethodToInvoke = send;
				button.methodToInvoke = "SendParameters";
			});
			// SendParameters finds the object by this name and calls the method on it. With _int
			// it passes paramInt, so crystals go from 0 to 7.
			send.gameObjectName = "Profile";
			send.methodToInvoke = "AddCrystals";
			send.parameterType = EZButtonParameters.ParameterType._int;
			send.paramInt = 7;
			Tap("Button");
			Assert.Equal(7, PlayerPrefs.GetInt(SaveKey.CRYSTALS));
			send.methodToInvoke = "DeleteSave";
			// With _None the method is called without an argument, and DeleteSave removes the
			// crystals key.
			send.parameterType = EZButtonParameters.ParameterType._None;
			Tap("Button");
			Assert.False(PlayerPrefs.HasKey(SaveKey.CRYSTALS));
			Assert.Empty(UnityHost.Errors);
		}

		[Fact]
		public void FullVersionCardShowsItsLabelsAndOpensTheFullVersion()
		{
			UIScrollList list = null;
			UnityHost.Build(() => list = new GameObject("List").AddComponent<UIScrollList>());
			IUIListObject card = list.CreateItem(Example.Scenes.FullVersionCard());
			// One step lets the new card fill in its title and button labels.
			UnityHost.Step();
			FullVersionTemplate template = card.gameObject.GetComponent<FullVersionTemplate>();
			Assert.Equal(Strings.BUY_FULL_VERSION_TITLE, template.titleText.Text);
			Assert.Equal(Strings.BUY_FULL_VERSION_BUTTON, template.buttonText.Text);
			Tap(template, "Button");
			Assert.Equal(new[] { "http://www.fullversion.example" }, Application.OpenedUrls);
		}
	}
}
