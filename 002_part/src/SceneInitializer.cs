/*
 * Sets up and runs the bookkeeping for one match scene, keeping a single live instance. Start
 * builds the enemy roster from MapInfoLoader and rerolls random picks so no hero repeats.
 * InitializeScene then loads the player's three heroes from the profile, loads the map additively,
 * and instantiates both teams inactive along with the minion pool. A coroutine runs UpdateScene on
 * a later frame to activate the heroes at named spawn points and hand control to input, items, the
 * tutorial and AIStats. Nexus, timer and survival callbacks end the match through OnMatchOver, and
 * QuitMatch writes lifetime stats to Profile before returning to the menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SceneInitializer : MonoBehaviour {
	
	/// <summary>
	/// Points to the one live instance. Awake sets it and OnDestroy clears it, but only from the
	/// object that claimed it.
	/// </summary>
	public static SceneInitializer instance = null;
	/// <summary>
	/// True only on the object that won the singleton check, so a duplicate destroyed in Awake
	/// cannot null out the live instance.
	/// </summary>
	private bool bInstance = false;
	/// <summary>
	/// These cached match results are filled by PopulateObjectives on victory and read by
	/// SetSecundaryObjectivesBonus.
	/// </summary>
	private int KillingSpree;
	private int deadRedMinions;
	private int deadTowers;
	private bool dominance;
	private bool specificHero;
	private bool intactNexus;
	private bool intactTower;
	private bool intactAllTowers;
	
	public GameObject hudCamera;
	
	private AIStats aiStats;
	
	/// <summary>
	/// Holds the player team. Before InitializeScene its entries are prefabs, and afterwards they
	/// are the spawned instances. Slot 0 is the controlled hero.
	/// </summary>
	public List<GameObject> Heroes01 = new List<GameObject>();
	
	/// <summary>
	/// Resource names under "Heroes/" that a "random" enemy entry may resolve to. bossNames serves
	/// "randomboss" entries the same way.
	/// </summary>
	private string[] heroNames = { "01Orc", "02Paladin", "03Soultaker"};
	private string[] bossNames = { "01Orc", "02Paladin", "03Soultaker"};
	/// <summary>
	/// Holds the enemy team, built in Start from MapInfoLoader.enemyHeroes in the same order. Its
	/// index i lines up with enemyHeroes[i] and with player slot i.
	/// </summary>
	public List<GameObject> Heroes02 = new List<GameObject>();
	
	/// <summary>
	/// Holds 0 or 1, rolled in InitializeScene, and decides which of slots 1 and 2 goes to lane 1.
	/// </summary>
	private int blueLane;
	private int redLane;
	/// <summary>
	/// Holds 1 or 2, written to the first enemy hero's laneWayPoint.
	/// </summary>
	private int firstRedLane;
	
	public int TotalMinionsPerTeam = 12;
	private GameObject minionRed;
	private GameObject minionBlue;
	
	/// <summary>
	/// Index 0 is the minimap marker texture for player heroes and index 1 is the one for enemy
	/// heroes.
	/// </summary>
	public Texture2D[] xMap;
	
	private GameObject CameraBuffer;
	private int blueSideLayer;
	public bool matchOver = false;
	
	public float totalHeroesLevel = 0;
	
	public SpriteText feedbackMessagesLabel;
	private float messageAlpha;
	private bool hideMessage = false;
	private Color messageColor;
	
	public PostMatch postMatch;
	private Analytics analytics;
	
	public float cash;
	
	/// <summary>
	/// Stores the sName of each enemy already chosen, by enemy position, so random picks can skip
	/// heroes already on the team. Empty slots never match a real name.
	/// </summary>
	string[] tmpEnemyTeam = {"", "", ""};
	private int tmpEnemyTeamIndex = 0;
	
	int random;
	
	private bool enemyInvalid = false;
	
	private float lastTimeSaved = 0;
	
	/// <summary>
	/// Caches the BlueSide layer before the singleton check, because OnMatchOver later passes it to
	/// AIStats.SetMatchWin.
	/// </summary>
	void Awake(){
		
		blueSideLayer = LayerMask.NameToLayer("BlueSide");
		if(instance == null){
			
			instance = this;
			bInstance = true;
			
			// Outside the tutorial, the screen-placement component is removed from the waiting
			// pop-up's pivot.
			if(MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL)
				if(GameObject.Find("WaitingPopUp/Pivot") != null)
					Destroy(GameObject.Find("WaitingPopUp/Pivot").GetComponent<AbstractScreenPlacement>());
		}
		else
			Destroy(this.gameObject);
	}
	
	/// <summary>
	/// Start disables input and fills Heroes02 before InitializeScene runs, because InitializeScene
	/// indexes Heroes02 by the player's slot number.
	/// </summary>
	void Start () {
	
		for(int i = 0; i < MapInfoLoader.enemyHeroes.Count; i++){
			// A concrete id is loaded and recorded as is, without the duplicate check that random
			// entries get.
			if(MapInfoLoader.enemyHeroes[i].id != "random" && MapInfoLoader.enemyHeroes[i].id != "randomboss"){
				Debug.Log (MapInfoLoader.enemyHeroes[i].id);
				
				GameObject newHero = (GameObject)Resources.Load("Heroes/"+MapInfoLoader.enemyHeroes[i].id);
				tmpEnemyTeam[tmpEnemyTeamIndex] = newHero.GetComponent<AttributesController>().sName;
				Heroes02.Add(newHero);
			}else if(MapInfoLoader.enemyHeroes[i].id == "randomboss"){
				GameObject newHero;
				// Rerolls until the drawn hero's sName is not in tmpEnemyTeam. For example, if
				// slot 0 already holds a Paladin, drawing 02Paladin again for slot 1 loops once
				// more.
				do {
					enemyInvalid = false;
					random = UnityEngine.Random.Range(0, bossNames.Length);

					newHero = (GameObject)Resources.Load("Heroes/"+bossNames[random]);
					for (int j = 0; j < tmpEnemyTeam.Length; j++) {
						if (tmpEnemyTeam[j] == newHero.GetComponent<AttributesController>().sName) {
							enemyInvalid = true;
							break;
						}
					}
				} while (enemyInvalid);
				
				tmpEnemyTeam[tmpEnemyTeamIndex] = newHero.GetComponent<AttributesController>().sName;
				Heroes02.Add(newHero);
			}
			else if(MapInfoLoader.enemyHeroes[i].id == "random"){
				GameObject newHero;
				do {
					enemyInvalid = false;
					random = UnityEngine.Random.Range(0, heroNames.Length);
			
					newHero = (GameObject)Resources.Load("Heroes/"+heroNames[random]);
					for (int j = 0; j < tmpEnemyTeam.Length; j++) {
						if (tmpEnemyTeam[j] == newHero.GetComponent<AttributesController>().sName ) {
							enemyInvalid = true;
							break;
						}
					}
				} while (enemyInvalid);
				
				tmpEnemyTeam[tmpEnemyTeamIndex] = newHero.GetComponent<AttributesController>().sName;
				Heroes02.Add(newHero);
			}
			
			// Advances on every enemy entry, including a concrete id, so tmpEnemyTeam stays
			// aligned with enemy positions.
			tmpEnemyTeamIndex++;
		}
		
		if(feedbackMessagesLabel != null)
			feedbackMessagesLabel.SetColor(new Color(1,1,1,0));
		
		// Input stays off until UpdateScene turns it back on after the map and characters are
		// live.
		InputController.instance.EnableInputs = false;
		
		InitializeScene();
	}
	
	/// <summary>
	/// Heroes01 must already hold at least three entries, because slots 0 to 2 are assigned by
	/// index and List indexing never adds elements.
	/// </summary>
	public void InitializeScene(){
		
		if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TUTORIAL){
			Object[] heroPrefabs = Resources.LoadAll("Heroes", typeof(GameObject));
			// In the tutorial, slot 0 takes the first prefab returned by LoadAll, and slots 1 and
			// 2 are matched by name. All three start at level 1.
			Heroes01[0] = heroPrefabs[0] as GameObject;
			foreach(Object go in heroPrefabs)
				if(go.name == "02Paladin")
					Heroes01[1] = go as GameObject;
				else if(go.name == "03Soultaker")
					Heroes01[2] = go as GameObject;
			foreach(GameObject go in Heroes01)
				go.GetComponent<AttributesController>().levelCurrent = 1;
			
			aiStats = GameObject.Find("AIStats").GetComponent<AIStats>();
		}else{
		
			// Outside the tutorial, the saved ints are positions in the array returned by
			// Resources.LoadAll("Heroes"), not hero ids.
			int heroPosOne = Profile.instance.RestoreInt(SaveKey.PLAYER_HERO_1);
			int heroPosTwo = Profile.instance.RestoreInt(SaveKey.PLAYER_HERO_2);
			int heroPosThree = Profile.instance.RestoreInt(SaveKey.PLAYER_HERO_3);
			
			Object[] heroPrefabs = Resources.LoadAll("Heroes", typeof(GameObject));
			Heroes01[0] = heroPrefabs[heroPosOne] as GameObject;
			Heroes01[1] = heroPrefabs[heroPosTwo] as GameObject;
			Heroes01[2] = heroPrefabs[heroPosThree] as GameObject;
			
			aiStats = GameObject.Find("AIStats").GetComponent<AIStats>();
		}		
		
		
		// Map1 pools 12 minions per team and any other map pools 8. UpdateScene later caps live
		// spawns at half of that.
		if (MapInfoLoader.unityMap == "Map1") {
			TotalMinionsPerTeam = 12;
		} else {
			TotalMinionsPerTeam = 8;
		}
		
		Application.LoadLevelAdditive(MapInfoLoader.unityMap);
		
		// Random.Range with int arguments excludes the maximum, so both lanes are 0 or 1.
		blueLane = UnityEngine.Random.Range(0, 2);
		redLane = UnityEngine.Random.Range(0, 2);
		
		for(int i = 0; i < Heroes01.Count; i++){
			
			// Replaces each prefab with its instance, spawned far back at z -80 and left inactive
			// until UpdateScene.
			Heroes01[i] = (GameObject)Instantiate(Heroes01[i], new Vector3(0,0,-80), Quaternion.identity);
			Heroes01[i].GetComponent<AttributesController>().SetLayers("BlueSide");		
			Heroes01[i].GetComponent<AttributesController>().heroSlot = i+1;
			Heroes01[i].transform.Find("x_minimap").renderer.material.mainTexture = xMap[0];
			Heroes01[i].active = false;
			Heroes01[i].GetComponent<AttributesController>().LoadHeroStats();
			
			if(MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL){
				
				int heroLevel = Profile.instance.RestoreInt(Heroes01[i].GetComponent<AttributesController>().sName + SaveKey.HERO_CURRENT_LEVEL);
				// Catches the instance up to its saved level, one IncreaseStats call per missing
				// level. A saved level of 5 on a level-1 hero makes four calls, and a lower saved
				// level changes nothing.
				if(heroLevel > Heroes01[i].GetComponent<AttributesController>().levelCurrent){
					int levelUps = heroLevel - Heroes01[i].GetComponent<AttributesController>().levelCurrent;
					for(int j = 0; j < levelUps; j++){
						Heroes01[i].GetComponent<AttributesController>().IncreaseStats();
					}
				}
				
				Heroes01[i].GetComponent<AttributesController>().xpCurrent = Profile.instance.RestoreInt(Heroes01[i].GetComponent<AttributesController>().sName + SaveKey.HERO_CURRENT_EXPERIENCE);
				// Free skill points equal levelCurrent minus the saved levels of all four skills.
				// A level-5 hero with skills 2, 1, 1 and 0 is left with 1 point.
				Heroes01[i].GetComponent<AttributesController>().skillPoints = Heroes01[i].GetComponent<AttributesController>().levelCurrent;
				for(int j = 0; j < 4; j++) {	
					Heroes01[i].GetComponent<SkillController>().skillLevels[j] = Profile.instance.RestoreInt(Heroes01[i].GetComponent<AttributesController>().sName + SaveKey.HERO_SKILL_LEVEL_PREFIX + j);
					
					Heroes01[i].GetComponent<AttributesController>().skillPoints-=Profile.instance.RestoreInt(Heroes01[i].GetComponent<AttributesController>().sName + SaveKey.HERO_SKILL_LEVEL_PREFIX + j);
				}
			}
			
			totalHeroesLevel += Heroes01[i].GetComponent<AttributesController>().levelCurrent;
			
			// Slots 1 and 2 always get opposite lanes: blueLane 0 gives lanes 1 and 2, and
			// blueLane 1 gives lanes 2 and 1. Slot 0 keeps whatever LaneNumber it already has.
			if(i == 1){
				if (blueLane == 0) {
					Heroes01[i].GetComponent<AttributesController>().LaneNumber = 1;
				} else {
					Heroes01[i].GetComponent<AttributesController>().LaneNumber = 2;
				}
			} else if(i == 2) {
				if (blueLane == 1) {
					Heroes01[i].GetComponent<AttributesController>().LaneNumber = 1;
				} else {
					Heroes01[i].GetComponent<AttributesController>().LaneNumber = 2;
				}
			}
			
			// Enemies are paired to the player slot of the same index. When the enemy team is
			// smaller than three, the extra slots get no opponent.
			if(i < Heroes02.Count && Heroes02[i] != null){
				
				if (i == 0) {
					// Random.Range(1, 3) yields 1 or 2.
					firstRedLane = UnityEngine.Random.Range(1, 3);
					Heroes02[i].GetComponent<AttributesController>().laneWayPoint = firstRedLane;
				}
				
				// Enemy lanes are written to the loaded prefab before Instantiate, unlike the
				// player heroes, which are set up after their instances exist.
				if(i == 1){
					if (redLane == 0) {
						Heroes02[i].GetComponent<AttributesController>().LaneNumber = 1;
					} else {
						Heroes02[i].GetComponent<AttributesController>().LaneNumber = 2;
					}
				} else if(i == 2) {
					if (redLane == 1) {
						Heroes02[i].GetComponent<AttributesController>().LaneNumber = 1;
					} else {
						Heroes02[i].GetComponent<AttributesController>().LaneNumber = 2;
					}
				}
				
				Heroes02[i] = (GameObject)Instantiate(Heroes02[i], new Vector3(0,0,-20), Quaternion.identity);
				Heroes02[i].GetComponent<AttributesController>().SetLayers("RedSide");	
				// Enemy slots are numbered -1 to -3, and player slots are numbered 1 to 3.
				Heroes02[i].GetComponent<AttributesController>().heroSlot = -(i+1);
				
				if(!MapInfoLoader.isQuickMatch){
					// In campaign mode, an enemy either gets fixed skill levels from the map data
					// or gets only a level, with skill points equal to that level to spend.
					if(!MapInfoLoader.enemyHeroes[i].isRandomSkill){
						Heroes02[i].GetComponent<AttributesController>().SetLevel(MapInfoLoader.enemyHeroes[i].level);
						for(int j = 0; j < 4; j++) {	
							Heroes02[i].GetComponent<SkillController>().skillLevels[j] = MapInfoLoader.enemyHeroes[i].skillsLevel[j];
						}
					}else{
						Heroes02[i].GetComponent<AttributesController>().SetLevel(MapInfoLoader.enemyHeroes[i].level);
						Heroes02[i].GetComponent<AttributesController>().skillPoints = Heroes02[i].GetComponent<AttributesController>().levelCurrent;
					}
				}
				
				Heroes02[i].transform.Find("x_minimap").renderer.material.mainTexture = xMap[1];
				Heroes02[i].active = false;
			}
		}
				
		// Divides by 3 to average the player's hero levels. Levels 4, 4 and 5 give 13/3 ≈ 4.33,
		// which the int casts below truncate to 4.
		totalHeroesLevel = totalHeroesLevel /3;
		// In a quick match, every enemy hero is set to the truncated average level of the player
		// team, overriding campaign levels.
		if(MapInfoLoader.isQuickMatch){
			for(int i = 0; i < Heroes02.Count; i++){
				Heroes02[i].GetComponent<AttributesController>().SetLevel((int)totalHeroesLevel);
				Heroes02[i].GetComponent<AttributesController>().skillPoints = Heroes02[i].GetComponent<AttributesController>().levelCurrent;
			}
		}
		
		Heroes01[0].GetComponent<AttributesController>().isPlayer = true;
		
		/* adjust enemy go cash */
		if(MapInfoLoader.isQuickMatch){
			// The victory bonus scales with the unrounded average level. An average of 4.33 gives
			// (int)(21.67) = 21.
			MapInfoLoader.victoryBonus = (int)(5f * totalHeroesLevel);
		}
		
		/* instanciate minions */
		GameObject _minionRedPrefab = (GameObject)Resources.Load("Minions/" + MapInfoLoader.enemyMinionMeleeId);
		GameObject _minionBluePrefab = (GameObject)Resources.Load("Minions/" + MapInfoLoader.minionMeleeId);
		for (int i = 0; i < TotalMinionsPerTeam; i++) {
			
			minionRed = (GameObject)Instantiate(_minionRedPrefab, new Vector3(10000,-10000,10000), Quaternion.identity);
			minionRed.name = "MinionRed";
			
			// Campaign minions use the map's configured levels, and quick-match minions use the
			// truncated player average.
			if(!MapInfoLoader.isQuickMatch){
				minionRed.GetComponent<AttributesController>().SetLevel(MapInfoLoader.enemyMinionLevel);
			}else{
				minionRed.GetComponent<AttributesController>().SetLevel((int)totalHeroesLevel);
			}
			
			minionBlue = (GameObject)Instantiate(_minionBluePrefab, new Vector3(10000,-10000,10000), Quaternion.identity);
			minionBlue.name = "MinionBlue";
			
			if(!MapInfoLoader.isQuickMatch){
				minionBlue.GetComponent<AttributesController>().SetLevel(MapInfoLoader.minionLevel);
			}else{
				minionBlue.GetComponent<AttributesController>().SetLevel((int)totalHeroesLevel);
			}
			
		}
		
		InputController.instance.AwakeButtons();
		ItemManager.instance.AwakeMe();
		// The coroutine is started by name, and it leads to UpdateScene, which finishes the setup.
		StartCoroutine("LoadingLevel");
	}
	
	IEnumerator LoadingLevel(){
		
		// Yielding a plain value resumes the coroutine on the next frame, so UpdateScene runs a
		// frame after LoadLevelAdditive was called.
		yield return !Application.isLoadingLevel;
		
		UpdateScene();
	}
	
	void Update(){
		
		// While a hide is pending, the label's alpha eases toward zero each frame, keeping the
		// color the message was shown with.
		if(hideMessage){
			messageAlpha = Mathf.Lerp(messageAlpha, 0.0f, 2*Time.smoothDeltaTime);
			feedbackMessagesLabel.SetColor(new Color(messageColor.r, messageColor.g, messageColor.b, messageAlpha));
			if(messageAlpha == 0)
				hideMessage = false;
		}
	}
	
	/// <summary>
	/// Running out of time is always treated as a loss.
	/// </summary>
	public void OnTimeOver(){
		
		OnMatchOver(false);
	}
	
	/// <summary>
	/// Surviving counts as a win and marks the map's main objective as achieved.
	/// </summary>
	public void OnSurvive(){
		OnMatchOver(true);
		/* save objective achieved */
		Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_MAIN_OBJECTIVE, 1, true);
	}
	
	/// <summary>
	/// The layer tells which side's structure fell. The matchOver guard stops a second destruction
	/// from ending the match again.
	/// </summary>
	public void OnDestroyNexus(int layer){
		
		// In the tutorial, only the TutorialManager is notified, and no win, loss or save happens.
		if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TUTORIAL){
			TutorialManager.instance.DestroyedNexus();
			return;
		}
		
		if(layer == LayerMask.NameToLayer("RedStructures") && !matchOver) {
			if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.DESTROY_NEXUS){
				OnMatchOver(true);
				/* save objective achieved */
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_MAIN_OBJECTIVE, 1, true);
			}else if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TIME_ATTACK){
				// Time Attack is won only if the enemy nexus falls while AIStats' timer is still
				// above zero. Its invoked routines are cancelled first.
				if(aiStats.matchTimer > 0){
					aiStats.CancelInvoke();
					OnMatchOver(true);
					/* save objective achieved */
					Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_MAIN_OBJECTIVE, 1, true);
				}
			}
		} else if (layer == LayerMask.NameToLayer("BlueStructures") && !matchOver) {
			// Losing the player's nexus is a loss in Nexus and Time Attack modes. In Survival mode
			// it is a loss only while the timer is zero or more.
			if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.DESTROY_NEXUS || MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TIME_ATTACK){
				OnMatchOver(false);
			}else if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.SURVIVAL){
				if(aiStats.matchTimer >= 0)
					OnMatchOver(false);
			}
			
		}
	}
	
	/// <summary>
	/// Copies match results from AIStats into fields, so SetSecundaryObjectivesBonus must run after
	/// this.
	/// </summary>
	private void PopulateObjectives(){
		KillingSpree = aiStats.GetKillingSpreeBonus();
		deadRedMinions = aiStats.GetMatchDeadRedMinion();
		deadTowers = aiStats.GetMatchDeadRedTower();
		dominance = aiStats.GetDominance();
		specificHero = aiStats.GetSpecificHero();
		intactNexus = aiStats.GetIntactNexus();
		intactTower = aiStats.GetIntactTower();
		intactAllTowers = aiStats.GetAllTowersIntact();
	}
	
	/// <summary>
	/// Adds up gold per killed enemy minion and per destroyed enemy tower. Three minions at
	/// goldPerMinion 10 give minionGold 30.
	/// </summary>
	private void SetGoldBonus(){
		float minionGold = 0;
		float towerGold = 0;
		
		for(int i = 0; i < deadRedMinions ; i++){
			minionGold += aiStats.goldPerMinion;
		}
		
		for(int i = 0; i < deadTowers ; i++){
			towerGold += aiStats.goldPerTower;
		}
	}
	
	/// <summary>
	/// Each objective type is checked separately for slot one and slot two, so a map can use the
	/// same type in both. A met condition saves a 1 under the slot's map key, and an unmet one
	/// saves nothing.
	/// </summary>
	private void SetSecundaryObjectivesBonus(){
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.KILLING_SPREE){
			if(KillingSpree >= MapInfoLoader.killsSpreeQuantityObjective){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}
		}
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.KILLING_SPREE){
			if(KillingSpree >= MapInfoLoader.killsSpreeQuantityObjective){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.DOMINANCE){
			if(dominance){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}
		}
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.DOMINANCE){
			if(dominance){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}
		}
		
		// ONE_ALIVE counts as met when AIStats reports a positive invincibility bonus.
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.ONE_ALIVE){
			if(aiStats.GetBonusInvincibility() > 0){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}
		}
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.ONE_ALIVE){
			if(aiStats.GetBonusInvincibility() > 0){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.KILL_HERO){
			if(specificHero){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}
		}
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.KILL_HERO){
			if(specificHero){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}
		}
		
		// KEEP_TOWERS is read live from AIStats rather than from the cached fields, and it needs
		// zero player towers lost.
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.KEEP_TOWERS){
			if(aiStats.GetMatchDeadBlueTower() == 0){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}
		}
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.KEEP_TOWERS){
			if(aiStats.GetMatchDeadBlueTower() == 0){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.SOURCE_NO_DAMAGE){
			if(intactNexus){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}
		}
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.SOURCE_NO_DAMAGE){
			if(intactNexus){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.ONE_TOWER_NO_DAMAGE){
			if(intactTower){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}
		}
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.ONE_TOWER_NO_DAMAGE){
			if(intactTower){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}
		}
		
		if(MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.ALL_TOWERS_NO_DAMAGE){
			if(intactAllTowers){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE, 1, true);
			}
		}
		if(MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.ALL_TOWERS_NO_DAMAGE){
			if(intactAllTowers){
				Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO, 1, true);
			}
		}
		
	}
	
	/// <summary>
	/// Sets matchOver first so nexus callbacks arriving later are ignored. Both outcomes hand the
	/// player's heroes to the post-match screen.
	/// </summary>
	public void OnMatchOver(bool Victorious){
		matchOver = true;
		if(Victorious){
			
			// On victory, results are cached, then the win is recorded for the BlueSide layer
			// before the secondary objectives are judged.
			PopulateObjectives();
			SetGoldBonus();
			
			aiStats.SetMatchWin(blueSideLayer);
			
			/* set player objectives */
			SetSecundaryObjectivesBonus();
			
			
			
			postMatch.ShowPostMatch(Heroes01, Victorious);
			
			
		}else{
			postMatch.ShowPostMatch(Heroes01, Victorious);
		}
	}
	
	private void UpdateScene(){
		
		// Runs after the map has loaded, so spawn points and the SpawnController can be found by
		// name.
		HealthBar.deactiveBar = false;
		
		for(int i = 0; i < Heroes01.Count; i++){
			// Each hero's state machines take their spawn point from the map objects named
			// BlueSpawn1 to BlueSpawn3 for the player and RedSpawn1 to RedSpawn3 for the enemy,
			// matched by slot.
			Heroes01[i].active = true;	
			PlayMakerFSM[] playMakerComponents = Heroes01[i].GetComponentsInChildren<PlayMakerFSM>();
			foreach ( PlayMakerFSM pmComponent in playMakerComponents ) 
			{     	
					pmComponent.Fsm.GetFsmGameObject("SpawnPoint").Value = GameObject.Find("BlueSpawn" + (i+1));
			}
			
			Heroes01[i].GetComponent<AttributesController>().AwakeCharacter();
			if(Heroes02.Count > i && Heroes02[i] != null){
				Heroes02[i].active = true;
				PlayMakerFSM[] playMakerComponents02 = Heroes02[i].GetComponentsInChildren<PlayMakerFSM>();
				foreach ( PlayMakerFSM pmComponent in playMakerComponents02 ) 
				{     	
						pmComponent.Fsm.GetFsmGameObject("SpawnPoint").Value = GameObject.Find("RedSpawn" + (i+1));
				}
				
				Heroes02[i].GetComponent<AttributesController>().AwakeCharacter();
			}
		}
		
		SpawnMinion spawnMinion = GameObject.Find("SpawnController").GetComponent<SpawnMinion>();
		// The spawner's cap is half the pool, which is 6 on Map1 and 4 elsewhere.
		spawnMinion.maxMinions = (Mathf.FloorToInt(TotalMinionsPerTeam/2));
		
		// Every character in the scene, including pooled minions, gets its path manager and awake
		// calls. Objects without those handlers are skipped without error.
		AttributesController[] charactersWithAIScript = FindSceneObjectsOfType(typeof(AttributesController)) as AttributesController[];
		
		for (int i = 0; i < charactersWithAIScript.Length; i++) {
			charactersWithAIScript[i].BroadcastMessage("FindPathManager", SendMessageOptions.DontRequireReceiver);
			charactersWithAIScript[i].BroadcastMessage("AwakeCharacter", SendMessageOptions.DontRequireReceiver);
		}
		
		ItemManager.instance.Initialize();
		InputController.instance.EnableInputs = true;
		
		// In the tutorial, the store button is removed and the waiting pop-up moves to the top
		// without a black screen. Otherwise, the TutorialManager object is destroyed.
		if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TUTORIAL){
			ItemManager.instance.SetTutorial(true);
			
			if(GameObject.Find("BtnStore") != null){
				Destroy(GameObject.Find("BtnStore"));
			}
			
			if(GameObject.Find("WaitingPopUp") != null){
				PopUpFrame waitingPopUp = GameObject.Find("WaitingPopUp").GetComponent<PopUpFrame>();
				waitingPopUp.anchor = PopUpFrame.PopUpAnchor.UPPER_CENTER;
				waitingPopUp.useBlackScreen = false;
			}
			TutorialManager.instance.AwakeTutorial();
		}else{
			ItemManager.instance.StartMe();
			
			Destroy(TutorialManager.instance.gameObject);
		}
		
		// AIStats is told the match has started only after characters, items and input are ready.
		aiStats.OnStartMatch();
		
		// The loading screen is dismissed and music started one second later.
		Invoke("DismissLoading", 1);
	}
	
	private void DismissLoading() {
		LoadingManager.instance.DismissLoading();
		AudioManager.instance.PlayMusic();
	}
	
	/// <summary>
	/// These helpers fill or empty both team lists before a match, and InitializeScene reads those
	/// lists by slot.
	/// </summary>
	public void AddToHeroes01(GameObject hero){
		Heroes01.Add(hero);
	}
	
	public void AddToHeroes02(GameObject hero){
		Heroes02.Add(hero);
	}
	
	public void ClearSelections(){
		Heroes01.Clear();
		Heroes02.Clear();
	}
	
	/// <summary>
	/// Tears down the input controller, the HUD camera and this object, and OnDestroy then frees
	/// the singleton.
	/// </summary>
	public void CleanScene(){
		Destroy(InputController.instance.gameObject);			
		Destroy(hudCamera);
		Destroy(this.gameObject);
	}
	
	/// <summary>
	/// Records this match's outcome in the profile, then loads the menu.
	/// </summary>
	public void QuitMatch(){
		
		/* save match stats */
		lastTimeSaved = Profile.instance.RestoreFloat(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_BEST_TIME);
		if(aiStats.GetMatchWin()){
			Profile.instance.Save(SaveKey.WINS, 1, false);
			// The best time is overwritten when none is stored (zero or less) or when this match
			// was faster. A stored 300 and a match of 250 save 250.
			if(lastTimeSaved <= 0 || lastTimeSaved > aiStats.GetMatchTime()) Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_BEST_TIME, aiStats.GetMatchTime(), true);
		}else{
			Profile.instance.Save(SaveKey.DEFEATS, 1, false);
		}
		
		Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_MATCHS_PLAYED, 1, false);
		Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_GAMEMODE, MapInfoLoader.isQuickMatch ? "quickmatch" : "campaign", true);
		
		Profile.instance.Save(SaveKey.TOTAL_DESTROYED_HEROES, aiStats.GetMatchDeadRedHero(), false);
		Profile.instance.Save(SaveKey.TOTAL_DESTROYED_MINIONS, aiStats.GetGlobalDeadRedMinion(), false);
		Profile.instance.Save(SaveKey.TOTAL_DESTROYED_TOWERS, aiStats.GetMatchDeadRedTower(), false);
		
		/* save flow control */
		if(MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL){
			if(MapInfoLoader.isQuickMatch){
				
				Profile.instance.Save(SaveKey.GAMEFLOW_FROM_QUICKMATCH, 1, true);
			}else{
				
				Profile.instance.Save(SaveKey.GAMEFLOW_FROM_CAMPAIGN, 1, true);
			}
			
			postMatch.SendLeaderboards();
		}
		
		AudioManager.instance.StopMusic();
		
		// Mutes all audio globally before the menu loads.
		AudioListener.volume = 0;
		
		// A quit before the results start counting must not let them pause the game mid-fade.
		postMatch.CancelInvoke("StartUpdate");
		LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU, false, true, true);
	}

	/// <summary>
	/// Only the object that set the singleton clears it.
	/// </summary>
	void OnDestroy() {
		if (bInstance) {
			instance = null;
		}
	}
	
	/// <summary>
	/// Shows the text in uppercase at full opacity and starts the fade three seconds later.
	/// </summary>
	public void ShowMessage(string Message){
		hideMessage = false;
		messageColor = Color.white;
		feedbackMessagesLabel.SetColor(messageColor);
		messageAlpha = 1;
		feedbackMessagesLabel.Text = Message.ToUpper();
		Invoke("HideMessage", 3);
	}
	
	public void ShowMessage(string Message, Color MessageColor){
		hideMessage = false;
		messageColor = MessageColor;
		feedbackMessagesLabel.SetColor(messageColor);
		messageAlpha = 1;
		feedbackMessagesLabel.Text = Message.ToUpper();
		Invoke("HideMessage", 3);
	}
	
	public void HideMessage(){
		hideMessage = true;
	}
	
	/// <summary>
	/// The immediate path also zeroes alpha and clears the text, so nothing stays visible while
	/// Update keeps easing from zero.
	/// </summary>
	public void HideMessage(bool HideImmediatly){
		if(!HideImmediatly)
			hideMessage = true;
		else{
			hideMessage = true;
			messageAlpha = 0;
			feedbackMessagesLabel.Text = string.Empty;
		}
	}
}
