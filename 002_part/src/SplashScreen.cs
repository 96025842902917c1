/*
 * Runs the launch splash: Start resets a set of saved flags, applies the saved language and
 * schedules StartGame, while LoadPortuguese, LoadEnglish and LoadRussian set and save a language
 * and start at once. StartGame authenticates the user, records that a language was chosen and, 0.1
 * s later, loads either the tutorial setup or SceneToLoad. The splash object outlives the scene
 * change so the fade can call FadedToBlack, which destroys it.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour {
	public GameObject multilanguageGroup;
	public GameObject blackScreenMultiLanguage;
	public SpriteText loadingText;
	public FontSelector loadingTextFontSelector;
	public GameObject gameCenterPopUp;
	public string SceneToLoad = Constants.LEVEL_MENU;
	
	// Use this for initialization
	void Start () {
		// Without this the scene load in LoadLevel would destroy the object before the fade could
		// call back into FadedToBlack.
		DontDestroyOnLoad(gameObject);
		
		// These flags go back to 0 on every launch, so nothing received in an earlier session
		// counts as received now.
		Profile.instance.Save(SaveKey.GAMEFLOW_FROM_CAMPAIGN, 0, true);
		Profile.instance.Save(SaveKey.GAMEFLOW_FROM_QUICKMATCH, 0, true);
		Profile.instance.Save(SaveKey.CONFIG_GET_CRYSTAL_CURRENCY, 0, true);
		Profile.instance.Save(SaveKey.UNLOCKED_HEROES_DATA_RECEIVED, 0, true);
		Profile.instance.Save(SaveKey.UNLOCKED_SINGLE_HERO_DATA_RECEIVED, 0, true);
		
		Profile.instance.Save(SaveKey.ITEMSPACK_DATA_RECEIVED, 0, true);
		Profile.instance.Save(SaveKey.ITEMSPACK_DATA_RECEIVED_ATTACKER, 0, true);
		Profile.instance.Save(SaveKey.ITEMSPACK_DATA_RECEIVED_HEALER, 0, true);
		Profile.instance.Save(SaveKey.ITEMSPACK_DATA_RECEIVED_REGALIA, 0, true);
		
		Profile.instance.RestoreInt(SaveKey.CONFIG_CHOSEN_LANGUAGE);
		
		LoadLanguage();
		
		// StartGame runs two seconds from now with whatever language LoadLanguage settled on.
		Invoke("StartGame", 2.0f);
		
		multilanguageGroup.SetActiveRecursively(false);
		blackScreenMultiLanguage.active = false;
	}
	
	void LoadPortuguese(){
		// Each language handler stores its own flag so later launches pick it in LoadLanguage,
		// reloads the strings and starts immediately.
		Constants.LANGUAGE = Constants.LANGUAGES.PTBR;
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_PORTUGUESE, 1, true);
		LoadLanguage();
		StartGame();
	}
	
	void LoadEnglish(){
		Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_ENGLISH, 1, true);
		LoadLanguage();
		StartGame();		
	}
	
	void LoadRussian(){
		Constants.LANGUAGE = Constants.LANGUAGES.RUSSIAN;
		Profile.instance.Save(SaveKey.CONFIG_LANGUAGE_RUSSIAN, 1, true);
		LoadLanguage();
		StartGame();
	}
	
	void LoadLanguage(){
		// Saved flags are checked in the order English, Portuguese, Russian, so the first set to 1
		// wins; with none set, Constants.LANGUAGE keeps its current value.
		if(Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_ENGLISH) == 1){
			Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
		}
		else if (Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_PORTUGUESE) == 1){
			Constants.LANGUAGE = Constants.LANGUAGES.PTBR;
		}
		else if (Profile.instance.RestoreInt(SaveKey.CONFIG_LANGUAGE_RUSSIAN) == 1){
			Constants.LANGUAGE = Constants.LANGUAGES.RUSSIAN;
		}		
		
		if(Constants.LANGUAGE == Constants.LANGUAGES.ENGLISH){
			StringsEN.LoadLanguage();
		}
		else if(Constants.LANGUAGE == Constants.LANGUAGES.PTBR){
			StringsPT.LoadLanguage();
		}
		else if (Constants.LANGUAGE == Constants.LANGUAGES.RUSSIAN){
			StringsRU.LoadLanguage();
		}
		
		if (loadingText != null) {
			loadingTextFontSelector.enabled = true;
			// The text is filled 0.05 s later, after the font selector has been enabled.
			Invoke("SetLoadingText", 0.05f);
		}
	}
	
	
	void SetLoadingText(){
		loadingText.Text = Strings.LOADING;
	}
	
	void StartGame(){
		if (gameCenterPopUp != null)
		{
			gameCenterPopUp.SetActiveRecursively(true);
		}
		
		GameCenter.instance.AuthenticateUser();
		Profile.instance.Save(SaveKey.CONFIG_CHOSEN_LANGUAGE, 1, true);
		multilanguageGroup.SetActiveRecursively(false);
		blackScreenMultiLanguage.active = false;
		int firstPlay = Profile.instance.RestoreInt(SaveKey.GAMEFLOW_FIRST_GAMEPLAY);
		// A missing or zero first-gameplay value sends the player to the tutorial; LoadTutorial
		// then stores 1, so later launches load SceneToLoad.
		if(firstPlay < 1)
		{
			Invoke("LoadTutorial", 0.1f);
		}
		else 
		{
			Invoke("LoadLevel", 0.1f);
		}
	}
	
	void LoadLevel(){
		Application.LoadLevel(SceneToLoad);
		// FadeToBlack gets this object and the callback name FadedToBlack, which destroys the
		// splash once the fade ends.
		SceneTransitionEffect.instance.FadeToBlack(gameObject, "FadedToBlack");
	}
	
	void FadedToBlack(){
		Destroy(gameObject);
	}
	
	void LoadTutorial(){
		Profile.instance.Save(SaveKey.GAMEFLOW_FIRST_GAMEPLAY, 1, true);
		Profile.instance.Save(SaveKey.GOLD, Constants.INITIAL_GOLD, true);
		Profile.instance.Save(SaveKey.CRYSTALS, Constants.INITIAL_CRYSTAL, true);
		// Fills the static MapInfoLoader match settings with a fixed tutorial setup before
		// LoadingManager loads the initial scene.
		MapInfoLoader.hint = Strings.PAUSE_TUTORIAL_HINT;
		MapInfoLoader.victoryBonus = 10;
		MapInfoLoader.isQuickMatch = false;
		MapInfoLoader.stageName = "tutorial";
		MapInfoLoader.unityMap = "Map2";
		MapInfoLoader.matchTime = 360;
		MapInfoLoader.id = -1;
		MapInfoLoader.illumination = MapInfoLoader.IluminationKind.DAY;
		MapInfoLoader.primaryObjective = MapInfoLoader.PrimaryObjective.TUTORIAL;
		MapInfoLoader.secondaryObjectiveOne = MapInfoLoader.SecondaryObjective.INVENCIBILITY;
		MapInfoLoader.secondaryObjectiveTwo = MapInfoLoader.SecondaryObjective.DOMINANCE;
		MapInfoLoader.enemyHeroNameObjective = "enemyHeroNameObjective";
		MapInfoLoader.enemyHeroes = new System.Collections.Generic.List<HeroConfig>();
		
		int[] runes = new int[]{0, 1, 0, 0};
		MapInfoLoader.enemyHeroes.Add(new HeroConfig(runes,1,"02Paladin","Crusader",false));
		MapInfoLoader.killsHeroQuantityObjective = 4;
		MapInfoLoader.killsSpreeQuantityObjective = 10;
		MapInfoLoader.dominanceObjective = 4;
		MapInfoLoader.secondaryDescription1 = string.Empty;
		MapInfoLoader.secondaryDescription2 = string.Empty;
		MapInfoLoader.secondaryBigDescription1 = string.Empty;
		MapInfoLoader.secondaryBigDescription2 = string.Empty;
		MapInfoLoader.minionMeleeId = "MinionBlue";
		MapInfoLoader.minionRangedId = string.Empty;
		MapInfoLoader.enemyMinionMeleeId = "MinionRed";
		MapInfoLoader.enemyMinionRangedId = string.Empty;
		MapInfoLoader.sourceLevel = 5;
		MapInfoLoader.towerLevel = 4;
		MapInfoLoader.minionLevel = 3;
		MapInfoLoader.enemySourceLevel = 1;
		MapInfoLoader.enemyTowerLevel = 1;
		MapInfoLoader.enemyMinionLevel = 1;
		MapInfoLoader.enemyLevelUpTimeSource = 0;
		MapInfoLoader.enemyLevelUpTimeTower = 0;
		MapInfoLoader.enemyLevelUpTimeMinion = 0;
		MapInfoLoader.enemyLevelUpTimeHeroes = 0;
		LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_INITIAL_SCENE, false, false, false);
	}
}
