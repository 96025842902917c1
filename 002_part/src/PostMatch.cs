/*
 * Drives the end-of-match results screen. ShowPostMatch fills the labels from the match statistics
 * and saved map progress, works out the gold, crystal and objective rewards, writes them to the
 * profile and schedules StartUpdate after a fade. StartUpdate freezes game time and turns on a
 * frame-driven counter in Update. That counter counts the tower, hero, minion, victory and two
 * objective rewards up one phase at a time, with FinishCount and NextOrder pausing between phases
 * and stopping at the end. Start caches scene objects and hides the window through Dismiss, so
 * ShowPostMatch has to come after Start. SendLeaderboards and CheckAchievements later push stored
 * totals to GameCenter, reading the win flag and objective strings that ShowPostMatch set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PostMatch : MonoBehaviour {
	public SimpleSprite[] heroIcon;
	public Transform[] emptyFrame;
	public Transform[] filledFrame;
	public SpriteText[] heroName;
	public SpriteText[] receivedXP;
	public SpriteText[] heroLevel;
	public SpriteText[] experienceEarned;
	public SpriteText towersGold;
	public SpriteText heroesGold;
	public SpriteText minionsGold;
	public SpriteText victoryGold;
	public SpriteText objective1Gold;
	public SpriteText objective2Gold;
	public SpriteText crystalBonus;
	public SpriteText totalGold;
	public SpriteText totalCrystals;

	public SpriteText rewardTitle;
	public SpriteText allQuestsText;

	//general
	private Transform PostMatchWindow;
	/// <summary>
	/// Threshold that timer must reach before Update runs one counting step; it switches between
	/// timeToUpdateOriginal while counting and timeBetweenPasses after a phase ends.
	/// </summary>
	private float timeToUpdate = 0.1f;
	/// <summary>
	/// Result string sent to analytics, set to Victory or Defeat in ShowPostMatch.
	/// </summary>
	private string Objective1 = "Defeat";
	/// <summary>
	/// Set to "1" when the map's first secondary objective is stored as done; it is joined with
	/// Objective3 for the analytics subquest value and gates the leaderboard and achievement
	/// checks.
	/// </summary>
	private string Objective2 = "0";
	/// <summary>
	/// Same as Objective2, for the map's second secondary objective.
	/// </summary>
	private string Objective3 = "0";
	private int heroesCount;
	private float delay = 0.2f;
	private AIStats aiStats;

	//post match animations
	public IconAnimation victory;
	public IconAnimation defeat;
	public IconAnimation victory_br;
	public IconAnimation defeat_br;
	public IconAnimation badge0;
	public IconAnimation badge1;
	public IconAnimation badge2;

	//counting animation
	private int maxHeroGold;
	private int maxMinionGold;
	private int maxTowerGold;
	private int maxVictoryBonus;
	private int maxObjGold1;
	private int maxObjGold2;
	private int maxTotalGold;
	/// <summary>
	/// Turns the counting loop in Update on; set by StartUpdate and NextOrder, cleared by
	/// FinishCount(false).
	/// </summary>
	private bool updatePostMatch = false;

	public UIProgressBar objectiveTick0;
	public UIProgressBar objectiveTick1;
	public UIProgressBar objectiveTick2;

	public SpriteText victoryBonus;
	public SpriteText objective1;
	public SpriteText objective2;
	public SpriteText minionsKilled;
	public SpriteText towersDestroyed;
	public SpriteText heroesKilled;

	private SimpleSprite victoryEffect;
	private Transform victoryParent;
	private Transform victoryEffectTransform;
	private GameObject HUDPanel;
	private Analytics analytics;
	private TapJoy tapjoy;
	private Etcetera etcetera;

	public AudioSource coinSource;
	public AudioSource coinSource2;


	/// <summary>
	/// Selects the phase in Update: 0 towers, 1 heroes, 2 minions, 3 victory bonus, 4 and 5 the two
	/// objectives; a value above 5 means every phase has finished.
	/// </summary>
	private int order = 0;
	/// <summary>
	/// goldCounter counts within the current phase and is reset by FinishCount, while
	/// totalGoldCounter runs across all phases.
	/// </summary>
	private int goldCounter = 0;
	private int totalGoldCounter = 0;
	private float timer = 0;
	private float timeToUpdateOriginal = 0.1f;
	private float timeBetweenPasses = 0.2f;
	/// <summary>
	/// Set by FinishCount so that the next step first calls NextOrder, which advances order after
	/// the pause.
	/// </summary>
	private bool isWaiting = false;

	public SpriteText free;
	public SpriteText playAgain;
	public SpriteText moreGames;

	/// <summary>
	/// Destroyed in Start when the build is PREMIUM.
	/// </summary>
	public GameObject[] notInPremium;

	//achievement
	private bool won = false;
	AttributesController heroAtt;
	/// <summary>
	/// Caches the services, the victory effect and the AIStats and HUDPanel objects used by the
	/// later calls, then hides the window.
	/// </summary>
	void Start() {

		if (Constants.VERSION == Constants.VERSIONS.PREMIUM) {
			foreach (GameObject tw in notInPremium) {
				Destroy(tw);
			}
		}


		won = false;

		rewardTitle.Text = Strings.POSTMATCH_REWARDS;
		allQuestsText.Text = Strings.POSTMATCH_ALL_QUESTS;

		if (GameObject.Find("Analytics") != null) {
			analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
		}

		if (GameObject.Find("TapjoyManager") != null) {
			tapjoy = GameObject.Find("TapjoyManager").GetComponent<TapJoy>();
		}

		if (GameObject.Find("Etcetera") != null) {
			etcetera = GameObject.Find("Etcetera").GetComponent<Etcetera>();
		}

		// When both objects exist, this later lookup replaces the Etcetera component found above.
		if (GameObject.Find("EtceteraManager") != null) {
			etcetera = GameObject.Find("EtceteraManager").GetComponent<Etcetera>();
		}


		PostMatchWindow = transform;

		victoryEffect = (SimpleSprite)gameObject.transform.FindChild("PostMatch/RightSide/Victory/FilledIcon/VictoryEffect").GetComponent( "SimpleSprite" );


		victory_br.gameObject.SetActiveRecursively(false);
		defeat_br.gameObject.SetActiveRecursively(false);

		//hightlight for VICTORY line

		victory_br.transform.parent = null;

		//victory effect
		if ( Screen.height < 600 ) {
			// Screens shorter than 600 pixels pass 120 and 110 as the first two Setup values,
			// taller ones 100 and 65; the texture rectangle arguments are the same in both cases.
			victoryEffect.Setup( 120f , 110f , new Vector2( 0f , 1024f ) , new Vector2( 1024f , 1024f ) );
		} else {
			victoryEffect.Setup( 100f , 65f , new Vector2( 0f , 1024f ) , new Vector2( 1024f , 1024f ) );
		}

		// The effect is detached from its parent and the parent is remembered, so ShowPostMatch
		// can reattach it at a fixed local position.
		victoryEffectTransform = victoryEffect.transform;
		victoryParent = victoryEffectTransform.parent;
		victoryEffectTransform.parent = null;

		aiStats = GameObject.Find("AIStats").GetComponent<AIStats>();

		HUDPanel = GameObject.Find("HUDPanel");

		// The window starts pushed back in depth; ShowPostMatch brings it forward by setting z to
		// 0.
		Dismiss();
	}


	/// <summary>
	/// Each frame adds 1 to timer rather than scaled time, so counting keeps going after
	/// StartUpdate sets Time.timeScale to 0; with thresholds of 0.1 and 0.2 a single increment
	/// reaches them, so one step runs every frame.
	/// </summary>
	void Update() {
		if (updatePostMatch) {
			timer++;
			if (timer >= timeToUpdate) {
				timer = 0;

				// After a phase has finished, the first step of the next pass advances order and
				// then runs the new phase's case in the same frame.
				if (isWaiting) {
					NextOrder();
				}

				switch (order) {
				case 0:
					goldCounter++;
					// A phase whose target is 0 ends on its first step, since goldCounter is
					// already 1; for example 3 tower gold shows 1, then 2, then 3, and finishes on
					// the third step.
					if (goldCounter >= maxTowerGold) {
						towersGold.Text = maxTowerGold.ToString();
						FinishCount(true);
					} else {
						towersGold.Text = goldCounter.ToString();
					}
					break;

				case 1:
					goldCounter++;
					if (goldCounter >= maxHeroGold) {
						heroesGold.Text = maxHeroGold.ToString();
						FinishCount(true);
					} else {
						heroesGold.Text = goldCounter.ToString();
					}
					break;
				case 2:
					goldCounter++;
					if (goldCounter >= maxMinionGold) {
						minionsGold.Text = maxMinionGold.ToString();
						FinishCount(true);
					} else {
						minionsGold.Text = goldCounter.ToString();
					}
					break;
				case 3:
					goldCounter++;
					
					// This runs on every step of the phase while the bonus is positive, not only
					// on the first.
					if(maxVictoryBonus > 0)
					{
						objectiveTick0.Value = 1;	
						badge0.StartAnimation();
					}

					if (goldCounter >= maxVictoryBonus) {
						victoryGold.Text = maxVictoryBonus.ToString();
						FinishCount(true);
					} else {
						victoryGold.Text = goldCounter.ToString();
					}
					break;
				case 4:
					goldCounter++;

					if(maxObjGold1 > 0)
					{
						objectiveTick1.Value = 1;
						badge1.StartAnimation();
					}

					if (goldCounter >= maxObjGold1) {
						objective1Gold.Text = maxObjGold1.ToString();
						FinishCount(true);
					} else {
						objective1Gold.Text = goldCounter.ToString();
					}
					break;
				case 5:
					goldCounter++;

					if(maxObjGold2 > 0)
					{
						objectiveTick2.Value = 1;
						badge2.StartAnimation();
					}

					if (goldCounter >= maxObjGold2) {
						objective2Gold.Text = maxObjGold2.ToString();
						FinishCount(true);
					} else {
						objective2Gold.Text = goldCounter.ToString();
					}
					break;
				}

				// The total counts one per step independently of the phases and is clamped at
				// maxTotalGold; the loop stops only once the total is reached and order has passed
				// the last phase.
				totalGoldCounter++;
				if (totalGoldCounter >= maxTotalGold) {
					totalGoldCounter = maxTotalGold;
					if(order>5){
						FinishCount(false);
					}
				}
				totalGold.Text = totalGoldCounter.ToString();
				//end update	
			}
		}
	}

	/// <summary>
	/// Ends a phase: with doNext it waits timeBetweenPasses before NextOrder runs, without it the
	/// counting loop stops. In both cases the looping coin sound stops and the finishing sound
	/// plays.
	/// </summary>
	void FinishCount(bool doNext) {
		if (doNext) {
			timeToUpdate = timeBetweenPasses;
			timer = 0;
		} else {
			updatePostMatch = false;
		}
		isWaiting = true;
		AudioManager.instance.Play(coinSource2, true);
		goldCounter = 0;
		AudioManager.instance.Stop(coinSource, false);

		// Once counting has stopped after a win on a map with id 3 or above, builds other than
		// FREE ask for a review through Etcetera.
		if (Constants.VERSION != Constants.VERSIONS.FREE) {
			if (!updatePostMatch) {
				if(won)
				{
					if (MapInfoLoader.id >= 3) {
						etcetera.AskForReview();
					}
				}
			}
		}
	}

	/// <summary>
	/// Called from Update while isWaiting is set; restores the fast step rate, moves to the next
	/// phase and restarts the coin loop.
	/// </summary>
	void NextOrder() {
		isWaiting = false;
		timeToUpdate = timeToUpdateOriginal;
		timer = 0;
		order++;
		updatePostMatch = true;

		if (coinSource != null) {
    		AudioManager.instance.Play(coinSource, coinSource.clip, true, true);
		}
	}

	/// <summary>
	/// Needs Start to have run, since it uses aiStats, HUDPanel and the cached window and effect
	/// transforms.
	/// </summary>
	public void ShowPostMatch(List<GameObject> HeroList, bool won) {

		if (free != null) { free.Text = Strings.POPUP_FREE_CRYSTAL; }
		if (moreGames != null) { moreGames.Text = Strings.MENU_MORE_GAMES.ToUpper(); }

		if (playAgain != null) { playAgain.Text = Strings.PM_PLAY_AGAIN; }

		this.won = won;
		victoryBonus.Text = Strings.PM_VICTORY_BONUS;
		objective1.Text = MapInfoLoader.secondaryDescription1 + ":";
		objective2.Text = MapInfoLoader.secondaryDescription2 + ":";

		GameObject.Find("MinimapCamera").active = false;

		HUDPanel.SetActiveRecursively(false);
		AudioManager.instance.LoopSounds(false);
		SceneInitializer.instance.HideMessage(true);

		// Each label is the red-side count followed by its text and a colon.
		minionsKilled.Text = aiStats.GetMatchDeadRedMinion() + Strings.PM_MINIONS_KILLED + ":";
		towersDestroyed.Text = aiStats.GetMatchDeadRedTower() + Strings.PM_TOWERS_DESTROYED + ":";
		heroesKilled.Text = aiStats.GetMatchDeadRedHero() + Strings.PM_HEROES_KILLED + ":";

		// Sets z back to 0, undoing the depth offset applied by Dismiss.
		PostMatchWindow.localPosition = new Vector3(PostMatchWindow.localPosition.x, PostMatchWindow.localPosition.y, 0);

		// Slots beyond the number of heroes keep their empty frames, and heroes beyond the number
		// of slots are not shown.
		for (int i = 0; i < heroIcon.Length; i++) {
			heroesCount = HeroList.Count;

			if (i < heroesCount) {
				heroAtt = HeroList[i].GetComponent<AttributesController>();

				// Filled slots move their empty frame 2000 units back in depth.
				emptyFrame[i].localPosition = new Vector3(emptyFrame[i].localPosition.x, emptyFrame[i].localPosition.y, -2000);

				heroIcon[i].renderer.material.SetTexture("_MainTex", heroAtt.iconSmall);

				heroName[i].Text = heroAtt.sName;
				heroLevel[i].Text = Strings.HUD_LV + heroAtt.levelCurrent;

				experienceEarned[i].Text = Strings.POSTMATCH_EXPERIENCE_EARNED;

				if (MapInfoLoader.isQuickMatch) {
					// Quick matches always show 0 experience; otherwise the current XP is
					// truncated to an int.
					receivedXP[i].Text = "0";
				} else {
					receivedXP[i].Text = ((int)heroAtt.xpCurrent).ToString();
				}
			}
		}

		// Per-kill gold times the kill count, truncated to int; for example 12.5 gold per minion
		// and 7 minions gives 87.
		maxHeroGold = (int) (aiStats.goldPerHero * aiStats.GetMatchDeadRedHero());
		maxMinionGold = (int) (aiStats.goldPerMinion * aiStats.GetMatchDeadRedMinion());
		maxTowerGold = (int) (aiStats.goldPerTower * aiStats.GetMatchDeadRedTower());

		if (won)
		{
			maxVictoryBonus = MapInfoLoader.victoryBonus;
			Objective1 = "Victory";

			// A win stores 0 and a loss stores 1 here, and a loss ends the win streak.
			// SendLeaderboards reads these keys later.
			Profile.instance.Save( SaveKey.GAMEFLOW_LOSE_LASTBATTLE , 0 , true );
		}
		else
		{
			maxVictoryBonus = 0;
			Objective1 = "Defeat";

			Profile.instance.Save( SaveKey.GAMEFLOW_LOSE_LASTBATTLE , 1 , true );
			Profile.instance.Save( SaveKey.GAMEFLOW_VICTORIES_IN_A_ROW , 0 , true );
		}

		// Base total before the objective rewards are added.
		maxTotalGold = maxHeroGold + maxMinionGold + maxTowerGold + maxVictoryBonus;

		// Each completed secondary objective is worth 30 percent of the base total, truncated;
		// with a base of 1000 each objective adds 300, and both together make the final total
		// 1600.
		if (Profile.instance.RestoreInt(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_ONE) == 1) {
			Objective2 = "1";
			maxObjGold1 = (int)(maxTotalGold * 0.3f);
		}

		if (Profile.instance.RestoreInt(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_SECONDARY_OBJECTIVE_TWO) == 1) {
			Objective3 = "1";
			maxObjGold2 = (int)(maxTotalGold * 0.3f);
		}

		if (analytics != null) {
			analytics.ClearData();
			analytics.AddData(MapInfoLoader.id.ToString() + MapInfoLoader.stageName, Objective1);
			analytics.SendData(SaveKey.FLURRY_RESULT);

			// The subquest value is the two flags joined, such as "10" when only the first
			// objective is done.
			analytics.AddData(MapInfoLoader.id.ToString() + MapInfoLoader.stageName, Objective2 + Objective3);
			analytics.SendData(SaveKey.FLURRY_SUBQUEST);
		}

		// A crystal bonus needs a positive victory bonus and both objective rewards, and is
		// granted only while this map's received-crystal flag is 0; the flag is saved as 1 below.
		if (Profile.instance.RestoreInt(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_RECEIVED_CRYSTAL) == 0 && maxObjGold1 > 0 && maxObjGold2 > 0 && maxVictoryBonus > 0) {
			// Map 30 is tested first because it would also match the 10-and-above case; for
			// example map 12 gets 15 crystals, map 7 gets 10 and map 3 gets 5.
			if (MapInfoLoader.id == 30) {
				aiStats.crystalBonus = 20;
			} else if (MapInfoLoader.id >= 10) {
				aiStats.crystalBonus = 15;
			} else if (MapInfoLoader.id >= 5) {
				aiStats.crystalBonus = 10;
			} else {
				aiStats.crystalBonus = 5;
			}

			if (totalCrystals != null) {
				totalCrystals.Text = aiStats.crystalBonus.ToString();
			}
			if (crystalBonus != null) {
				crystalBonus.Text = aiStats.crystalBonus.ToString();
			}

			Profile.instance.Save(SaveKey.CRYSTALS, aiStats.crystalBonus, false);
			Profile.instance.Save(SaveKey.MAP_PREFIX + MapInfoLoader.id + SaveKey.MAP_RECEIVED_CRYSTAL, 1, true);
		}

		// The total shown and saved includes the objective rewards, so the counting phases
		// together add up to it.
		maxTotalGold = maxTotalGold + maxObjGold1 + maxObjGold2;

		Profile.instance.Save(SaveKey.GOLD, maxTotalGold, false);
		Profile.instance.Save(SaveKey.ACHIEVEMENT_GOLD_AMOUNT, maxTotalGold, false);

		// The window fades in from alpha 0 over 0.5 seconds, and StartUpdate is scheduled for 0.7
		// seconds, after the fade; the Invoke is set up before StartUpdate sets the time scale to
		// 0.
		iTween.FadeFrom(gameObject, 0f, 0.5f);

		Invoke("StartUpdate", 0.7f);

		// Reattaches the effect that Start detached, at a fixed local offset, and activates it.
		victoryEffectTransform.parent = victoryParent;
		victoryEffectTransform.localPosition = new Vector3(0f, 1f, -1f);
		victoryEffect.SendMessage( "Activate" , SendMessageOptions.DontRequireReceiver );
	}

	/// <summary>
	/// Runs through Invoke from ShowPostMatch; freezes game time, plays the win or loss animation
	/// and resets the counting state so Update begins at the towers phase.
	/// </summary>
	public void StartUpdate() {
		if (Constants.VERSION == Constants.VERSIONS.FREE) {
			if (MapInfoLoader.id >= 2) {
				// The popup calls GoToFullVersionLink on this object by name.
				PopUpManager.instance.ShowConfirmation(new ConfirmationAction(gameObject, "GoToFullVersionLink" , string.Empty , Strings.BUY_FULL_VERSION));
			}
		}

		Time.timeScale = 0;

		HUDPanel.SetActiveRecursively(false);
		AudioManager.instance.LoopSounds(false);
		SceneInitializer.instance.HideMessage(true);

		if (won) {
			victory.StartAnimation();
		} else {
			defeat.StartAnimation();
		}

		if (coinSource != null) {
    		AudioManager.instance.Play(coinSource, coinSource.clip, true, true);
		}
		updatePostMatch = true;
		order = 0;
		goldCounter = 0;
		timeToUpdate = timeToUpdateOriginal;
	}

	/// <summary>
	/// Subtracts 2000 from the current z, so each call moves the window further back; ShowPostMatch
	/// sets z to 0 outright.
	/// </summary>
	public void Dismiss() {
		victoryEffect.SendMessage( "Deactivate" , SendMessageOptions.DontRequireReceiver );
		PostMatchWindow.localPosition = new Vector3(PostMatchWindow.localPosition.x, PostMatchWindow.localPosition.y, PostMatchWindow.localPosition.z - 2000);
	}

	public void PlayVideo() {
		// tapjoy is assigned in Start only when a TapjoyManager object exists.
		tapjoy.ShowOfferWall();
	}

	/// <summary>
	/// Checks achievements, saves this match's kill counts under leaderboard keys and sends the
	/// stored values to GameCenter, relying on won, Objective2 and Objective3 from ShowPostMatch.
	/// </summary>
	public void SendLeaderboards() {

		CheckAchievements();

		bool isVictoriesInARow = false;

		Profile.instance.Save( SaveKey.LEADERBOARD_HEROES_KILLED , aiStats.GetMatchDeadRedHero() , false );
		Profile.instance.Save( SaveKey.LEADERBOARD_MINIONS_KILLED , aiStats.GetMatchDeadRedMinion() , false );
		Profile.instance.Save( SaveKey.LEADERBOARD_TOWERS_DESTROYED , aiStats.GetMatchDeadRedTower() , false );

		if ( won )
		{
			Profile.instance.Save( SaveKey.LEADERBOARD_VICTORIES , 1 , false );

			// The streak update depends on the last-battle flag saved in ShowPostMatch.
			if ( Profile.instance.RestoreInt( SaveKey.GAMEFLOW_LOSE_LASTBATTLE ) == 0 )
			{
				Profile.instance.Save( SaveKey.GAMEFLOW_VICTORIES_IN_A_ROW , 1 , false );
			}
			else
			{
				Profile.instance.Save( SaveKey.GAMEFLOW_VICTORIES_IN_A_ROW , 0 , true );
			}

			// Only a streak above the stored best is saved and flagged, so only then is it sent
			// below.
			if ( Profile.instance.RestoreInt( SaveKey.GAMEFLOW_VICTORIES_IN_A_ROW ) > Profile.instance.RestoreInt( SaveKey.LEADERBOARD_VICTORIES_IN_A_ROW ) )
			{
				isVictoriesInARow = true;
				Profile.instance.Save( SaveKey.LEADERBOARD_VICTORIES_IN_A_ROW , Profile.instance.RestoreInt( SaveKey.GAMEFLOW_VICTORIES_IN_A_ROW ) , true );
			}
		}


		GameCenter.instance.SendScore("lh_heroes_killed", Profile.instance.RestoreInt(SaveKey.LEADERBOARD_HEROES_KILLED));
		GameCenter.instance.SendScore("lh_minions_killed", Profile.instance.RestoreInt(SaveKey.LEADERBOARD_MINIONS_KILLED));
		GameCenter.instance.SendScore("lh_towers_destroyed", Profile.instance.RestoreInt(SaveKey.LEADERBOARD_TOWERS_DESTROYED));

		if (won) {
			GameCenter.instance.SendScore("lh_total_victories", Profile.instance.RestoreInt(SaveKey.LEADERBOARD_VICTORIES));

			if (isVictoriesInARow) {
				GameCenter.instance.SendScore("lh_victories_inarow", Profile.instance.RestoreInt(SaveKey.LEADERBOARD_VICTORIES_IN_A_ROW));
			}
		}

		// A completed objective of type DOMINANCE or INVENCIBILITY bumps its leaderboard key and
		// sends it; other objective types send nothing.
		if (Objective2 == "1") {
			if (MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.DOMINANCE) {
				Profile.instance.Save( SaveKey.LEADERBOARD_DOMINANCE , 1 , false );
				GameCenter.instance.SendScore("lh_dominance_matches", Profile.instance.RestoreInt(SaveKey.LEADERBOARD_DOMINANCE));
			} else if (MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.INVENCIBILITY) {
				Profile.instance.Save( SaveKey.LEADERBOARD_INVENCIBILITY , 1 , false );
				GameCenter.instance.SendScore("lh_invincibility_matches", Profile.instance.RestoreInt(SaveKey.LEADERBOARD_INVENCIBILITY));
			}
		}

		if (Objective3 == "1") {
			if (MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.DOMINANCE) {
				Profile.instance.Save( SaveKey.LEADERBOARD_DOMINANCE , 1 , false );
				GameCenter.instance.SendScore("lh_dominance_matches", Profile.instance.RestoreInt(SaveKey.LEADERBOARD_DOMINANCE));
			} else if (MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.INVENCIBILITY) {
				Profile.instance.Save( SaveKey.LEADERBOARD_INVENCIBILITY , 1 , false );
				GameCenter.instance.SendScore("lh_invincibility_matches", Profile.instance.RestoreInt(SaveKey.LEADERBOARD_INVENCIBILITY));
			}
		}
	}

	/// <summary>
	/// Boss-map achievements need a win on one of the listed map ids, while the gold, objective and
	/// destroy achievements are checked on every call from stored totals.
	/// </summary>
	public void CheckAchievements() {

		//bossmaps
		if (won) {
			if (MapInfoLoader.id == 5) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_completed_1", SaveKey.ACHIEVEMENT_BOSSMAP_1, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_1, false));

				// The all-objectives achievement needs both objective flags set to "1".
				if (Objective2 == "1" && Objective3 == "1")
					GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_all_objectives_1", SaveKey.ACHIEVEMENT_BOSSMAP_ALL_1, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_ALL_1, false));

			} else if (MapInfoLoader.id == 10) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_completed_2", SaveKey.ACHIEVEMENT_BOSSMAP_2, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_2, false));

				if (Objective2 == "1" && Objective3 == "1")
					GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_all_objectives_2", SaveKey.ACHIEVEMENT_BOSSMAP_ALL_2, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_ALL_2, false));

			} else if (MapInfoLoader.id == 15) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_completed_3", SaveKey.ACHIEVEMENT_BOSSMAP_3, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_3, false));

				if (Objective2 == "1" && Objective3 == "1")
					GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_all_objectives_3", SaveKey.ACHIEVEMENT_BOSSMAP_ALL_3, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_ALL_3, false));

			} else if (MapInfoLoader.id == 20) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_completed_4", SaveKey.ACHIEVEMENT_BOSSMAP_4, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_4, false));

				if (Objective2 == "1" && Objective3 == "1")
					GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_all_objectives_4", SaveKey.ACHIEVEMENT_BOSSMAP_ALL_4, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_ALL_4, false));

			} else if (MapInfoLoader.id == 25) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_completed_5", SaveKey.ACHIEVEMENT_BOSSMAP_5, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_5, false));

				if (Objective2 == "1" && Objective3 == "1")
					GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_all_objectives_5", SaveKey.ACHIEVEMENT_BOSSMAP_ALL_5, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_ALL_5, false));

			} else if (MapInfoLoader.id == 30) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_completed_6", SaveKey.ACHIEVEMENT_BOSSMAP_6, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_6, false));

				if (Objective2 == "1" && Objective3 == "1")
					GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_all_objectives_6", SaveKey.ACHIEVEMENT_BOSSMAP_ALL_6, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_ALL_6, false));


			} else if (MapInfoLoader.id == 31) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_completed_7", SaveKey.ACHIEVEMENT_BOSSMAP_7, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_7, false));

				if (Objective2 == "1" && Objective3 == "1")
					GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_all_objectives_7", SaveKey.ACHIEVEMENT_BOSSMAP_ALL_7, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_ALL_7, false));

			} else if (MapInfoLoader.id == 32) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_completed_8", SaveKey.ACHIEVEMENT_BOSSMAP_8, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_8, false));

				if (Objective2 == "1" && Objective3 == "1")
					GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_bossmap_all_objectives_8", SaveKey.ACHIEVEMENT_BOSSMAP_ALL_8, 1, 1, Strings.ACHIEVEMENT_BOSSMAP_ALL_8, false));

			}
		}

		//gold
		float goldAchievement = Profile.instance.RestoreInt(SaveKey.ACHIEVEMENT_GOLD_AMOUNT);
		// goldAchievement is the stored gold total, checked against the thresholds 1 and 25000.
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_gold_1", SaveKey.ACHIEVEMENT_GOLD_1, goldAchievement, 1, Strings.ACHIEVEMENT_GOLD_1, false));
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_gold_2", SaveKey.ACHIEVEMENT_GOLD_2, goldAchievement, 25000, Strings.ACHIEVEMENT_GOLD_2, false));

		//secondary objectives
		if (Objective2 == "1") {
			if (MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.DOMINANCE) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_dominance", SaveKey.ACHIEVEMENT_DOMINANCE, 1, 1, Strings.ACHIEVEMENT_DOMINANCE, false));
			}
			if (MapInfoLoader.secondaryObjectiveOne == MapInfoLoader.SecondaryObjective.INVENCIBILITY) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_invincibility", SaveKey.ACHIEVEMENT_INVINCIBILITY, 1, 1, Strings.ACHIEVEMENT_INVINCIBILITY, false));
			}
		}

		if (Objective3 == "1") {
			if (MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.DOMINANCE) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_dominance", SaveKey.ACHIEVEMENT_DOMINANCE, 1, 1, Strings.ACHIEVEMENT_DOMINANCE, false));
			}
			if (MapInfoLoader.secondaryObjectiveTwo == MapInfoLoader.SecondaryObjective.INVENCIBILITY) {
				GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_invincibility", SaveKey.ACHIEVEMENT_INVINCIBILITY, 1, 1, Strings.ACHIEVEMENT_INVINCIBILITY, false));
			}
		}

		//destroy
		int minions = Profile.instance.RestoreInt(SaveKey.ACHIEVEMENT_MINIONS_QUANTITY);
		int heroes = Profile.instance.RestoreInt(SaveKey.ACHIEVEMENT_HEROES_QUANTITY);
		int towers = Profile.instance.RestoreInt(SaveKey.ACHIEVEMENT_TOWERS_QUANTITY);

		// Each stored kill total is checked against four rising thresholds, for minions 20, 300,
		// 2000 and 10000.
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_minions_1", SaveKey.ACHIEVEMENT_MINIONS_1, minions, 20, Strings.ACHIEVEMENT_MINIONS_1, false));
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_minions_2", SaveKey.ACHIEVEMENT_MINIONS_2, minions, 300, Strings.ACHIEVEMENT_MINIONS_2, false));
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_minions_3", SaveKey.ACHIEVEMENT_MINIONS_3, minions, 2000, Strings.ACHIEVEMENT_MINIONS_3, false));
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_minions_4", SaveKey.ACHIEVEMENT_MINIONS_4, minions, 10000, Strings.ACHIEVEMENT_MINIONS_4, false));

		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_heroes_1", SaveKey.ACHIEVEMENT_HEROES_1, heroes, 1, Strings.ACHIEVEMENT_HEROES_1, false));
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_heroes_2", SaveKey.ACHIEVEMENT_HEROES_2, heroes, 8, Strings.ACHIEVEMENT_HEROES_2, false));
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_heroes_3", SaveKey.ACHIEVEMENT_HEROES_3, heroes, 42, Strings.ACHIEVEMENT_HEROES_3, false));
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_heroes_4", SaveKey.ACHIEVEMENT_HEROES_4, heroes, 300, Strings.ACHIEVEMENT_HEROES_4, false));

		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_towers_1", SaveKey.ACHIEVEMENT_TOWERS_1, towers, 3, Strings.ACHIEVEMENT_TOWERS_1, false));
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_towers_2", SaveKey.ACHIEVEMENT_TOWERS_2, towers, 20, Strings.ACHIEVEMENT_TOWERS_2, false));
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_towers_3", SaveKey.ACHIEVEMENT_TOWERS_3, towers, 100, Strings.ACHIEVEMENT_TOWERS_3, false));
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData("lh_towers_4", SaveKey.ACHIEVEMENT_TOWERS_4, towers, 500, Strings.ACHIEVEMENT_TOWERS_4, false));
	}

	public void MoreGames() {
	}



	/// <summary>
	/// Called by name from the confirmation popup built in StartUpdate.
	/// </summary>
	void GoToFullVersionLink()
	{
		Application.OpenURL("http://www.fullversion.example");
	}

}
