/*
 * Runs one menu panel in two modes: the main-menu options screen, or the in-match pause overlay
 * when isPause is set. Start fills the labels from Strings, finds the service components by scene
 * object name, and matches each On/Off renderer pair to AudioManager and the saved profile flags.
 * It then either queues the about text into its list or hides the overlay and caches the match
 * objects. The toggle handlers save through Profile and swap renderers, and Pause relies on fields
 * that only Start's pause branch sets.
 */
using UnityEngine;
using System;

public class Options : MonoBehaviour {
		
	
	public AudioClip audioClick;
	public AudioClip audioBack;
	
	public Renderer spriteSoundFXOn;
	public Renderer spriteSoundFXOff;

	public Renderer spriteMusicOn;
	public Renderer spriteMusicOff;
	
	public Renderer notificationOn;
	public Renderer notificationOff;
	
	public SpriteText aboutText;
	public UIScrollList aboutList;
	public GameObject resetDataButton;
	
	public GameObject btnBackFrame;
	public UIBtnChangePanel backButton;

	/// <summary>
	/// Chooses the mode: Start, Pause and AskToMainMenu branch on it, and the pause-only labels and
	/// objects are touched only when it is true.
	/// </summary>
	public bool isPause;

	/// <summary>
	/// Set only in Start's pause branch, so Dismiss and Pause need that branch to have run first.
	/// </summary>
	Transform myTransform;
	GameObject HUDPanel;
	
	public GameObject switchQualityBtn;
	
	public SpriteText minionsKilled;
	public SpriteText towersDestroyed;
	public SpriteText heroesKilled;
	public SpriteText objective0;
	public SpriteText objective1;
	
	public SpriteText yourMissionTitle;
	public SpriteText subMissionsTitle;
	public SpriteText statsTitle;
	public SpriteText hintTitle;
	public SpriteText hint;
	
	AIStats aiStats;
	
	/// <summary>
	/// Whether the pause overlay is currently showing, as opposed to isPause, which says this panel
	/// is a pause panel; Pause flips it on each press.
	/// </summary>
	bool paused;
	
	GameObject miniMapCam;
	
	ItemManager itemManager;
	
	TapJoy tapjoy;
	IAP iap;
	
	Etcetera etcetera;
	
	SocialNetworking socialNetworking;
	
	public GameObject disableAds;
	public GameObject moreGames;

	public GameObject languageButton;
	
	// Option Strings
	public SpriteText campaignText;
	public SpriteText quickMatchText;
	public SpriteText tutorialText;
	public SpriteText optionsText;
	public SpriteText websiteQuitText;
	public SpriteText aboutSpriteText;
	public SpriteText languageText;
	public SpriteText musicText;
	public SpriteText soundText;
	public SpriteText notificationText;
	public SpriteText optionsBackText;

	public SpriteText[] backText;

	public SpriteText aboutThisGameText;
	
	public SpriteText noAdsText;
	public SpriteText moreGamesWebsiteText;
	
	public SpriteText resumeText;
	public SpriteText mainMenuText;

	public Transform languagePopUp;
	public UIScrollList languagePopUpScrollList;
	
	public void PlayClickSound() {
		AudioManager.instance.Play(audioClick);
	}
	public void PlayBackSound() {
		AudioManager.instance.Play(audioBack);
	}
	
	// Use this for initialization
	public void Start () {

		// Setando Strings
		if(campaignText != null)
			campaignText.Text = Strings.MENU_CAMPAIGN;
		if(quickMatchText != null)
			quickMatchText.Text = Strings.MENU_QUICKMATCH;
		if(tutorialText != null)
			tutorialText.Text = Strings.LOADING_MISSION_TUTORIAL;
		if(optionsText != null)
			optionsText.Text = Strings.MENU_OPTIONS;		
		if(websiteQuitText != null)
			websiteQuitText.Text = Strings.MENU_QUIT;
		if(aboutSpriteText != null)
			aboutSpriteText.Text = Strings.MENU_ABOUT;
		if(languageText != null)
			languageText.Text = Strings.MENU_LANGUAGE;
		if(musicText != null)
			musicText.Text = Strings.MENU_MUSIC;
		if(soundText != null)
			soundText.Text = Strings.MENU_SOUND;
		if(notificationText != null)
			notificationText.Text = "";
		if(optionsBackText != null)
			optionsBackText.Text = Strings.MENU_BACK;

		if (backText != null) {
			// Only the array itself is null-checked, so every element must be assigned.
			foreach (SpriteText b in backText) {
				b.Text = Strings.MENU_BACK;
			}
		}

		if (aboutThisGameText != null) {
			aboutThisGameText.Text = Strings.MENU_ABOUT_THIS_GAME;
		}

		if(noAdsText != null)
			noAdsText.Text = Strings.MENU_NO_ADS.ToUpper();
		if(moreGamesWebsiteText != null)
			moreGamesWebsiteText.Text = Strings.MENU_WEBSITE.ToUpper();
		
		if(resumeText != null)
			resumeText.Text = Strings.MENU_RESUME;
		if(mainMenuText != null)
			mainMenuText.Text = Strings.MENU_MENU;



		// Each lookup tries a first object name, then a fallback name; if neither object exists
		// the field stays null.
		if(GameObject.Find("SocialNetworking") != null){
			socialNetworking = GameObject.Find("SocialNetworking").GetComponent<SocialNetworking>();
		}else if(GameObject.Find("SocialNetworkingManager") != null){
			socialNetworking = GameObject.Find("SocialNetworkingManager").GetComponent<SocialNetworking>();
		}		

		// Achando o TapJoy
		if(GameObject.Find("Tapjoy") != null){
			tapjoy = GameObject.Find("Tapjoy").GetComponent<TapJoy>();
		}else if(GameObject.Find("TapjoyManager") != null){
			tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
		}
		
		// Achando o IAP
		if(GameObject.Find("StoreKitManager") !=null){
			iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
		}
		
		// Tirando o NoAds se nao for basic
		if(Constants.VERSION != Constants.VERSIONS.BASIC){
			BannerDisabled();
		}
		
		Destroy(languageButton);
		
		// A saved flag re-applies the removal on every start; when both conditions hold,
		// BannerDisabled runs twice and rewrites the same value.
		if (Profile.instance.RestoreInt(SaveKey.TAPJOY_BANNER_DISABLED) == 1) {
			BannerDisabled();
		}

		if(GameObject.Find("Etcetera") != null){
			etcetera = GameObject.Find("Etcetera").GetComponent<Etcetera>();
		}else if(GameObject.Find("EtceteraManager") != null){
			etcetera = GameObject.Find("EtceteraManager").GetComponent<Etcetera>();
		}
		
		if (resetDataButton != null) {
			// Setting the field to null makes later checks see the button as gone right away,
			// because Destroy only takes effect at the end of the frame.
			Destroy(resetDataButton);
			resetDataButton = null;
		}
		
		if(!isPause) {
			
			// Any stored value other than 1 counts as a first run: notifications default to on,
			// and the marker stops this default from being applied again.
			if(Profile.instance.RestoreInt(SaveKey.CONFIG_NOTIFICATION_FIRSTCHECK) != 1){
				Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_FIRSTCHECK, 1, true);
				Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_ON, 1, true);	// Default = Notificacao Ligada
			}
			
			// Registration is reasserted with the service on each menu start, not only when
			// toggled; this requires etcetera to have been found above.
			if(Profile.instance.RestoreInt(SaveKey.CONFIG_NOTIFICATION_ON) == 1){
				etcetera.RegisterForNotifications();
				notificationOn.enabled = true;
				notificationOff.enabled = false;
			}else{
				etcetera.UnregisterForNotifications();
				notificationOn.enabled = false;
				notificationOff.enabled = true;
			}
		}
		
		// Mudando a textura no botao Sound FX
		if (AudioManager.instance.isSoundFX) {
			spriteSoundFXOn.enabled = true;
			spriteSoundFXOff.enabled = false;
		} else {
			spriteSoundFXOn.enabled = false;
			spriteSoundFXOff.enabled = true;
		}
		
		// Mudando a textura no botao music
		if (AudioManager.instance.isMusic) {
			spriteMusicOn.enabled = true;
			spriteMusicOff.enabled = false;
		} else {
			spriteMusicOn.enabled = false;
			spriteMusicOff.enabled = true;
		}
		
		if (!isPause) {
			// Setando nome do texto
			aboutText.maxWidth = aboutText.maxWidth / 2;
			aboutText.Text = Strings.ABOUT;
			// Invoke calls the method by name, so renaming AddToList would silently stop the item
			// being added.
			Invoke("AddToList", 0.5f);
		}else {
			yourMissionTitle.Text = Strings.PAUSE_YOUR_MISSION;
			subMissionsTitle.Text = Strings.MENU_SUBMISSIONS;
			statsTitle.Text = Strings.PAUSE_STATS;
			hintTitle.Text = Strings.PAUSE_HINT;
			
			myTransform = transform;
			// After 0.1 s the panel moves to z -20000 and out of view; Pause brings it back to the
			// origin.
			Invoke("Dismiss",.1f);
			
			// Pause mode requires scene objects named AIStats (with that component) and HUDPanel.
			aiStats = GameObject.Find("AIStats").GetComponent<AIStats>();
			HUDPanel = GameObject.Find("HUDPanel");
			
			miniMapCam = GameObject.Find("MinimapCamera");
			
			Destroy(switchQualityBtn);
			
			paused = false;
		}
	}
	
	void AddToList() {

		// Adds the container that is the parent of aboutText, not aboutText itself.
		aboutList.AddItem(aboutText.transform.parent.GetComponent<UIListItemContainer>());
	}
	
	void Dismiss () {
		myTransform.localPosition = new Vector3(0,0,-20000);
	}
	
	/// <summary>
	/// Reads the current state, flips both renderers and the AudioManager setting, and plays the
	/// click after the switch.
	/// </summary>
	public void SetSoundFx() {
		if(AudioManager.instance.isSoundFX) {
			spriteSoundFXOn.enabled = false;
			spriteSoundFXOff.enabled = true;
			
			AudioManager.instance.TurnOffSoundFX();
		}
		else {
			spriteSoundFXOn.enabled = true;
			spriteSoundFXOff.enabled = false;
			
			AudioManager.instance.TurnOnSoundFX();
		}
		
		PlayClickSound();
	}
	
	public void SetMusic() {
		if(AudioManager.instance.isMusic) {
			spriteMusicOn.enabled = false;
			spriteMusicOff.enabled = true;
			
			AudioManager.instance.TurnOffMusic();			
		}else {			
			spriteMusicOn.enabled = true;
			spriteMusicOff.enabled = false;
			
			AudioManager.instance.TurnOnMusic();			
		}
		
		PlayClickSound();
	}
	
	/// <summary>
	/// Acts as a toggle between showing and hiding the overlay; does nothing in menu mode.
	/// </summary>
	public void Pause () {
		
		if(!isPause)
			return;
		
		PlayClickSound();

		if(!paused) {
			
			SceneInitializer.instance.HideMessage(true);
			AudioManager.instance.LoopSounds(false);
			paused = true;
			// A timeScale of 0 freezes scaled time, so FixedUpdate stops and Invoke delays stall
			// until the second press restores 1.
			Time.timeScale = 0;
			myTransform.localPosition = Vector3.zero;
			HideHUD ();
			
						
			// Each stat is its count followed directly by a localized suffix; a count of 12 gives
			// "12" and then the suffix text.
			minionsKilled.Text = aiStats.GetMatchDeadRedMinion() + Strings.PM_MINIONS_KILLED;
			towersDestroyed.Text = aiStats.GetMatchDeadRedTower() + Strings.PM_TOWERS_DESTROYED;
			heroesKilled.Text = aiStats.GetMatchDeadRedHero() + Strings.PM_HEROES_KILLED;
			
			// An objective with no case here leaves objective0 holding whatever it showed before.
			switch(MapInfoLoader.primaryObjective){

			case MapInfoLoader.PrimaryObjective.SOURCE:
				objective0.Text = "- " + Strings.LOADING_MISSION_SOURCE;
			break;

			case MapInfoLoader.PrimaryObjective.SURVIVAL:
				objective0.Text = "- " + Strings.LOADING_MISSION_SURVIVAL;
			break;

			case MapInfoLoader.PrimaryObjective.TIME_ATTACK:
				objective0.Text = "- " + Strings.LOADING_MISSION_TIMEATTACK;
			break;

			case MapInfoLoader.PrimaryObjective.TUTORIAL:
				objective0.Text = "- " + Strings.LOADING_MISSION_TUTORIAL;
			break;
			}

			// The two secondary descriptions go on separate lines.
			objective1.Text = MapInfoLoader.secondaryBigDescription1 + "\n" + MapInfoLoader.secondaryBigDescription2;
			
			hint.Text = "- " + MapInfoLoader.hint;
			
		}
		else{
			// The second press reverses the first: looping sounds and normal time come back, the
			// panel moves off-screen and the HUD returns.
			AudioManager.instance.LoopSounds(true);
			paused = false;
			Time.timeScale = 1;
			Dismiss();
			ShowHUD ();
		}
	}
	
	public void HideHUD() {
		HealthBar.deactiveBar = true;
		// The minimap camera is looked up lazily here, but ShowHUD does not do this, so it relies
		// on Start or HideHUD having found it.
		if(miniMapCam == null) {
			miniMapCam = GameObject.Find("MinimapCamera");
		}
		miniMapCam.active = false;
		HUDPanel.SetActiveRecursively(false);
	}
	
	public void ShowHUD() {
		HealthBar.deactiveBar = false;
		miniMapCam.active = true;
		HUDPanel.SetActiveRecursively(true);
		
		ItemManager.instance.UpdateShowItemSlots();
		
		// Refreshes the UI and the skill cancel state of the currently selected hero.
		InputController.instance.myHeroes[InputController.instance.curIndexHero].ChangeUI();
		
		InputController.instance.myHeroes[InputController.instance.curIndexHero].skillController.ForceHideCancel();
	}
	
	public void AskToMainMenu(){
		if(!isPause)
			return;
		
		PlayClickSound();
		
		// Passes this object and the method name "CallMainMenu"; that string must match the method
		// below.
		PopUpManager.instance.SendMessage("ShowConfirmation", new ConfirmationAction(this.gameObject, "CallMainMenu", " ", Strings.BACK_TO_MENU));
	}
	
	public void CallMainMenu() {
		Profile.instance.Save(SaveKey.GAMEFLOW_FROM_CAMPAIGN, 0, true); // Limpa as missoes da campaign da vez
		Profile.instance.Save(SaveKey.GAMEFLOW_FROM_QUICKMATCH, 0, true); // Limpa as quickmatches da vez
		// timeScale is global and persists across scene loads, so it is restored here in case the
		// game was paused.
		Time.timeScale = 1;
		
		// Da check nas achievements
		if(MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL)
			SceneInitializer.instance.postMatch.CheckAchievements();
		
		// Sets the global listener volume to zero for the transition to the menu.
		AudioListener.volume = 0;
		
		LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU, false, true, true);
	}
	
	public void DeleteSave() {
		
		Profile.instance.DeleteSave();
	}
	
	public void Quit() {
		
		Application.Quit();
	}
	
	public void MoreGames() {
		
	}
	
	public void Website() {
		Application.OpenURL("http://www.sample-studio.example");
	}
	
	public void ScrollBackAbout() {
		PlayClickSound();
		aboutList.ScrollListTo(0);
	}
	
	public void ReactivateAbout() {
		PlayClickSound();
		// Turning the list off and straight back on reruns its disable and enable handling.
		aboutList.gameObject.active = false;
		aboutList.gameObject.active = true;
	}
	
	public void AskChangeLanguage() {
		
		PlayClickSound();
		
		// The popup is shown by moving it to z -190; BackFromLanguage hides it at z -2000.
		languagePopUp.position = new Vector3(0, 0, -190);
		
	}
	
	void ChangeLanguage() {
		
		// If no other language was picked, the popup just closes without saving or reloading.
		if (LanguageOption.changedLanguage == false) {
			BackFromLanguage();
			return;
		}
		
		// All three flags are cleared first, so exactly one is set for indices 0 to 2. For
		// example, index 1 loads StringsPT, leaves only the Portuguese flag at 1 and the others at
		// 0; any other index clears all three and still reloads.
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_ENGLISH, 0, true);
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_PORTUGUESE, 0, true);
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_RUSSIAN, 0, true);
		
		switch (LanguageOption.indexOfActiveLanguage) {
			case 0:
				StringsEN.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_ENGLISH, 1, true);
			break;
			case 1:
				StringsPT.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.PTBR;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_PORTUGUESE, 1, true);
				break;
			
			case 2:
				StringsRU.LoadLanguage();
				Constants.LANGUAGE = Constants.LANGUAGES.RUSSIAN;
				Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_RUSSIAN, 1, true);
				break;
						
		}
		// The chosen language is now the one in use, so the next picker starts without a change.
		LanguageOption.changedLanguage = false;

		// Reloading the menu level lets its labels be rebuilt from the newly loaded strings.
		LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU, false, false, true);
	}
	
	public void BackFromLanguage() {
		languagePopUp.position = new Vector3(0, 0, -2000);
	}
	
	void ChangeNotification() {
		
		// The saved value, not the renderers, decides the new state, and the service registration
		// follows it.
		if(Profile.instance.RestoreInt(SaveKey.CONFIG_NOTIFICATION_ON) == 1){
			Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_ON, 0, true);
			notificationOn.enabled = false;
			notificationOff.enabled = true;

			etcetera.UnregisterForNotifications();
		}else{
			Profile.instance.Save(SaveKey.CONFIG_NOTIFICATION_ON, 1, true);
			notificationOn.enabled = true;
			notificationOff.enabled = false;

			etcetera.RegisterForNotifications();
		}

	}
	
	void ChangeQuality() {
		
	}
	
	void GetLeaderBoards() {
		GameCenter.instance.GetLeaderBoards();
	}
	
	void GetAchievements() {
		GameCenter.instance.GetAchievements();
	}
	
	void DisableBanner() {
		// Without a StoreKitManager (iap null) nothing is asked.
		if(iap == null)
			return;
		PopUpManager.instance.SendMessage("WaitingPopUpIAP", Strings.IAP_WAITING);
		// The waiting popup stays up until the store answers.
		iap.RequestProduct("lh_no_ads");
	}
	
	void BannerDisabled() {
		// Saving the flag lets Start re-apply the removal on later runs; requires tapjoy to have
		// been found in Start.
		Profile.instance.Save(SaveKey.TAPJOY_BANNER_DISABLED, 1, true);
		tapjoy.bannerDisabled = true;
		
		// Desabilita o botao de DesableAds
		if(disableAds != null) {
			Destroy(disableAds);	
		}
	}
	
	void Twitter(){
		Application.OpenURL("http://twitter.com/sample_studio");
	}
	
	void Facebook(){
		// In the menu level the page opens in a browser; in any other level the social networking
		// component's login is used instead.
		if(Application.loadedLevelName == Constants.LEVEL_MENU)
			Application.OpenURL("http://www.facebook.com/SampleStudio");
		else
			socialNetworking.FacebookLogin();
	}
	
	void Email(){
		// Requires etcetera to have been found in Start.
		etcetera.EmailComposer();
	}
	
}
