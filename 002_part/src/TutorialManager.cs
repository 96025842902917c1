/*
 * Runs a scripted tutorial match as a scene singleton. AwakeTutorial weakens towers and minions,
 * hides the extra heroes, turns off altar healing and buttons, and only then lets Update run. The
 * lessons form a state machine on currentLesson. ContinueLesson moves it forward on each touch
 * start; Update moves it on walking time, skill raycasts and hero health; and handlers such as
 * OnKilledTutorialMinion, TowerDestroyed and Switch move it on game events. Camera moves tween a
 * proxy transform that the main camera follows, with player input off, and then hand the camera
 * back to the hero's camera target. Pointer arrows and interface highlights are pooled and reused
 * in round-robin order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Public fields are set in the Inspector, but AwakeTutorial overwrites several of them with scene
/// objects: TutorialElementsPrefab, both hero lists, itemSlot and pointerFinger.
/// </summary>
public class TutorialManager : MonoBehaviour 
{
	// -----
	// LESSON EXECUTION
	// -----
	/// <summary>
	/// Particle effects instantiation.
	/// </summary>
	public GameObject TutorialElementsPrefab;	
	/// <summary>
	/// Player instruction popup.
	/// </summary>
	public GameObject instructionsPopUp;

	/// <summary>
	/// Points to objects.
	/// </summary>
	public List<Transform> pointerArrows;
	/// <summary>
	/// Highlights an interface object like icons, text, bars, etc.
	/// </summary>
	public List<Transform> interfaceHighLights;
	/// <summary>
	/// Directional shaped object that will follow the player's hero.
	/// </summary>
	public Transform directionPointer;
	/// <summary>
	/// Off camera finger object. 
	/// Works similar to directional arrow but will go in front of the main camera.
	/// </summary>
	public Transform pointerFinger;
	/// <summary>
	/// Minion to spawn in Attack and Skill lessons.
	/// </summary>
	public GameObject minionPrefab;
	/// <summary>
	/// Control position of tutorial minions that will be spawned in the attack lesson.
	/// </summary>
	public Transform attackLessonPosition;
	/// <summary>
	/// Control position of tutorial minions that will be spawned in the skill lesson.
	/// </summary>
	public Transform skillLessonPosition;
	
	/// <summary>
	/// Seconds of held touch needed in the walking lesson. Time adds up across separate touches, so
	/// with 5 a 3 s hold and then a 2 s hold completes it.
	/// </summary>
	public float walkingLessonTime = 5;
	
	// -----
	// CAMERA
	// -----

	/// <summary>
	/// Gets the lesson target to follow with the main camera.
	/// </summary>
	public Transform animatedCameraTarget;
	/// <summary>
	/// Total path target to follow with the main camera.
	/// </summary>
	public int totalPathPoints;
	
	/// <summary>
	/// Time to move the camera.
	/// </summary>
 	public List<float> cameraAnimationEventTimes = new List<float>();
	/// <summary>
	/// Delay time to move the camera. Time similar to a still frame.
	/// </summary>
	public List<float> cameraAnimationEventDelays = new List<float>();
	/// <summary>
	/// Zoom distance assigned to a specific lesson.
	/// </summary>
	public List<float> cameraAnimationEventZoom = new List<float>();
	/// <summary>
	/// Camera easy type to use in iTween animations.
	/// </summary>
	public iTween.EaseType cameraEasyType;
	
	// -----
	// TUTORIAL HEROES
	// -----
	/// <summary>
	/// List of players hero.
	/// </summary>
	public List<GameObject> TutorialHeroes01 = new List<GameObject>();
	/// <summary>
	/// List of AI heroes.
	/// </summary>
	public List<GameObject> TutorialHeroes02 = new List<GameObject>();
	/// <summary>
	/// Interface button used to increase the skill level.
	/// </summary>
	public UIButton skillLevelUp;
	/// <summary>
	/// Interface button used to cast the skill.
	/// </summary>
	public UIButton useSkill;
	/// <summary>
	/// Interface button used to activate the item.
	/// </summary>
	public UIButton itemSlot;
	/// <summary>
	/// List of buttons used to change the hero.
	/// </summary>
	public List<UIButton> changeHeroButtons = new List<UIButton>();
	/// <summary>
	/// Interface buttons that may be disabled during the tutorial.
	/// </summary>
	public List<GameObject> disabledButtons = new List<GameObject>();
	/// <summary>
	/// Attribute components in the same order as TutorialHeroes01. Indices 0 to 2 are used
	/// directly, so at least three player heroes are required.
	/// </summary>
	private List<AttributesController> HeroAttributes01 = new List<AttributesController>();
	/// <summary>
	/// Holds only the non-null entries of TutorialHeroes02. Index 0 is therefore the first existing
	/// AI hero, not necessarily slot 0.
	/// </summary>
	private List<AttributesController> HeroAttributes02 = new List<AttributesController>();
	
	/// <summary>
	/// Keys for the iTween.Hash argument lists. The two method-name strings are sent to this
	/// GameObject by iTween on each tween step and when a tween completes.
	/// </summary>
	private const string ON_UPDATE = "onupdate";
	private const string ON_COMPLETE = "oncomplete";
	private const string TIME = "time";
	private const string DELAY = "delay";
	private const string EASE_TYPE = "easeType";
	private const string FROM = "from";
	private const string TO = "to";
	private const string UPDATE_CAMERA_POS = "UpdateCameraPosition";
	private const string FINISH_CAMERA_ANIMATION = "FinishCameraAnimation";
	
	/// <summary>
	/// Lessons in order by value.
	/// </summary>
	public enum TutorialLessons
	{
		Welcome,
		SourceLesson,
		ObjectiveLesson,		
		WalkingLesson,
		AttackLesson,
		LevelUpLesson,
		SelectSkillLesson,
		CastSkillLesson, 
		TargetSkillLesson,
		CooldownLesson, 		
		ColorLesson,
		AltarLesson,
		BaseLesson,
		TowerLesson,
		ItemLesson,
		ChangeHeroLesson,
		Match
	}
	/// <summary>
	/// State of the lesson machine. Update checks it every frame and ContinueLesson checks it on
	/// every touch.
	/// </summary>
	public TutorialLessons currentLesson;

	private SmoothFollow mainCamera;
	/// <summary>
	/// Shared index into cameraPath01 and the cameraAnimationEvent lists during the camera tour.
	/// MoveCameraToNextPosition and FinishCameraAnimation both advance it.
	/// </summary>
	private int currentCameraPosition;

	/// <summary>
	/// Waypoints found by name in AwakeTutorial. Index 3 also serves as the first enemy tower.
	/// </summary>
	private List<Transform> cameraPath01 = new List<Transform>();
	/// <summary>
	/// Added to a button's position when placing its highlight sprite, moving the sprite 3 units
	/// along negative z.
	/// </summary>
	private Vector3 offset = new Vector3(0,0,-3);
	
	/// <summary>
	/// Round-robin cursors into pointerArrows and interfaceHighLights. Each wraps to 0 after the
	/// last element.
	/// </summary>
	private int pointerArrowIndex;
	private int interfaceHighlightIndex;
	/// <summary>
	/// Index of the skill minion the finger moves toward, picked at random.
	/// </summary>
	private int pointerFingerIndex;
	
	private bool pointingFinger;
	
	/// <summary>
	/// While set, Update turns directionPointer toward directionTarget. That position is captured
	/// once, in ShowDirection.
	/// </summary>
	private bool showingDirection;
	private Vector3 directionTarget;

	private GameObject baseWall;
	private GameObject enemyBaseWall;
	private Transform outOfBaseTrigger;
	private Transform towerWarningTrigger;
	private Transform firstEnemyTower;
	/// <summary>
	/// Accumulates while the player touches in the walking lesson. Nothing in this class resets it.
	/// </summary>
	private float walkingTime;
	
	// ------ LESSON RELATED VARIABLES ------
	private List<GameObject> attackMinions = new List<GameObject>();
	/// <summary>
	/// AttackLesson appends two waypoints to this list on each call.
	/// </summary>
	private List<Transform> lstTutorialAttackSpawnPoints = new List<Transform>();
	
	/// <summary>
	/// Compared with attackMinions.Count to decide when the attack lesson is cleared.
	/// </summary>
	private int attackLessonKills = 0;

	private List<GameObject> skillMinions = new List<GameObject>();
	private List<Transform> lstSkillLessonSpawnPoints = new List<Transform>();
	
	/// <summary>
	/// Reset to 0 when a cast-skill attempt fails, so the replay counts its kills from zero.
	/// </summary>
	private int skillLessonKills = 0;
	/// <summary>
	/// Counts skill releases over ground that Update detects in CastSkillLesson. A wave cleared
	/// while this is 0 counts as a failed attempt.
	/// </summary>
	private int usedSkill = 0;
	private bool isWalking = false;
	private bool walkingCompleted = false;
	/// <summary>
	/// Set by a skill press in CastSkillLesson. Update clears it on a later release whose raycast
	/// hits something on skillMask.
	/// </summary>
	private bool isSkillSelected = false;
	/// <summary>
	/// Makes the skill minions be created only once. A retried CastSkillLesson reuses them.
	/// </summary>
	private bool castSkillStarted = false;

	private AltarRegeneration[] altar;
	/// <summary>
	/// Once set, Switch passes index 0 on even outside the change-hero and match lessons.
	/// </summary>
	private bool pastAltarLesson = false;
	/// <summary>
	/// Makes OutOfBase act only once, and lets ContinueLesson leave BaseLesson.
	/// </summary>
	private bool outOfBase;
	
	SpawnMinion spawnController;	
	UIButton CloseButton;
	// -----
	
	public static TutorialManager instance;
	/// <summary>
	/// True only on the object that claimed instance. A destroyed duplicate therefore does not
	/// clear the singleton in OnDestroy.
	/// </summary>
	private bool bInstance;
	private bool itemWarn = false;
	/// <summary>
	/// Set at the end of AwakeTutorial. Until then Update returns at once, because it uses
	/// references set there.
	/// </summary>
	private bool bStarted;
	
	public void Awake()
	{
		// The first instance wins. Any later copy destroys its whole GameObject.
		if(instance == null)
		{
			instance = this;
			bInstance = true;
		}
		else
		{
			Destroy(this.gameObject);
		}
	}
	
	/// <summary>
	/// Must run once to start the tutorial. It expects named scene objects: CameraWaypoint1 onward,
	/// Item01Slot, BaseWall, EnemyBaseWall, OutOfBase, TowerWarning and the message popup's OK
	/// button. It also needs at least three player heroes, one non-null AI hero and totalPathPoints
	/// of at least four.
	/// </summary>
	public void AwakeTutorial()
	{
		
        foreach (GameObject tower in GameObject.FindGameObjectsWithTag("Tower"))
        {
            // Red-side towers get fixed weak stats. The continue skips the altar check for them,
            // so only other tagged objects whose name contains Altar are switched off.
            if (tower.layer == LayerMask.NameToLayer("RedStructures"))
            {
                AttributesController newAC = tower.GetComponent<AttributesController>();
                newAC.hpMax = 80;
                newAC.hpCurrent = 80;
                newAC.damage = 5f;
                newAC.armor = 0;
                newAC.attackRange = 9f;
                continue;
            }

            if (tower.name.Contains("Altar"))
                tower.SetActiveRecursively(false);
        }
		
		
        // The prefab field is replaced by the spawned instance. Later uses of
        // TutorialElementsPrefab refer to the scene copy.
        TutorialElementsPrefab = (GameObject)Instantiate(this.TutorialElementsPrefab, Vector3.zero, Quaternion.identity);
        TutorialElementsPrefab.BroadcastMessage("AwakeCharacter", SendMessageOptions.DontRequireReceiver);

		// Hero lists come from SceneInitializer and replace anything set in the Inspector.
		TutorialHeroes01 = SceneInitializer.instance.Heroes01;
		TutorialHeroes02 = SceneInitializer.instance.Heroes02;						

	
		for(int i=0; i < TutorialHeroes01.Count; i++)
		{
			GameObject hero = TutorialHeroes01[i];
			HeroAttributes01.Add(hero.GetComponent<AttributesController>());
		}
		
		for(int i=0; i < TutorialHeroes02.Count; i++)
		{
			GameObject hero = TutorialHeroes02[i];
			
			if(hero != null)
				HeroAttributes02.Add(hero.GetComponent<AttributesController>());
		}
		
		HeroAttributes01[0].DoDamage(5);
		
		mainCamera = Camera.main.GetComponent<SmoothFollow>();
		
		// Reference for things moving on a predetermined path to follow the user
		for(int i=0; i < totalPathPoints; i++)
		{
			// Waypoint names start at 1. With totalPathPoints 4 this finds CameraWaypoint1 to
			// CameraWaypoint4 and stores them at indices 0 to 3.
			cameraPath01.Add(GameObject.Find("CameraWaypoint" + (i+1)).transform);
		}
		
		ShowPopUp(Strings.TUTO_WELCOME);

		spawnController = FindObjectOfType(typeof(SpawnMinion)) as SpawnMinion;
		// Regular minion waves stay off until OutOfBase or ActivateSpawnController turns them on.
		spawnController.EnableSpawn(false);
		
		// Fixed stats for the first existing AI hero, which ActivateEnemyHeroes enables when the
		// match starts.
		HeroAttributes02[0].armor = 1;
		HeroAttributes02[0].damage = 6;
		HeroAttributes02[0].hpCurrent = 100;
		HeroAttributes02[0].hpMax = 100;		
		HeroAttributes02[0].RefreshHpMax();
		HeroAttributes02[0].RefreshDamage();	
		
		
		// Skill points start at zero. ActivateHeroes1 later gives heroes 1 and 2 one point each.
		HeroAttributes01[0].skillPoints = 0;		
		HeroAttributes01[1].skillPoints = 0;
		HeroAttributes01[2].skillPoints = 0;
		
		// Disabling heroes because they will be enabled during the lessons
		TutorialHeroes01[1].SetActiveRecursively(false);
		TutorialHeroes01[2].SetActiveRecursively(false);
		
		foreach(GameObject hero in TutorialHeroes02)
		{
			if(hero != null)
				hero.SetActiveRecursively(false);
		}

		
		itemSlot = GameObject.Find("Item01Slot").GetComponent<UIButton>();
		itemSlot.GetComponent<EZButtonParameters>().Target = this.gameObject;
		skillLevelUp.GetComponent<EZButtonParameters>().Target = this.gameObject;			
		useSkill.GetComponent<EZButtonParameters>().Target = this.gameObject;	
		baseWall = GameObject.Find("BaseWall");		
		enemyBaseWall = GameObject.Find("EnemyBaseWall");
		outOfBaseTrigger = GameObject.Find("OutOfBase").transform;
		towerWarningTrigger = GameObject.Find("TowerWarning").transform;
		// The fourth camera waypoint doubles as the enemy tower that TowerWarning points at.
		firstEnemyTower = cameraPath01[3];
		
		
		foreach(UIButton changeHeroButton in changeHeroButtons)
		{
			changeHeroButton.GetComponent<EZButtonParameters>().Target = this.gameObject;			
		}
		
		// Disabling altars
		altar = ((AltarRegeneration[])FindObjectsOfType(typeof(AltarRegeneration)));
		
		foreach (AltarRegeneration ah in altar)
		{
			// Altars heal nothing until AltarLesson sets effectHP to 10.
			ah.effectHP = 0;			
		}
		
		// Buttons are deactivated 0.5 s later. DisableButtons runs again after the attack and
		// level-up steps.
		Invoke("DisableButtons", 0.5f);

        foreach (GameObject minion in GameObject.FindGameObjectsWithTag("Minion"))
        {
            AttributesController newAC = minion.GetComponent<AttributesController>();
            newAC.hpMax = 15;
            newAC.hpCurrent = 15;
            newAC.RefreshHpMax();
            newAC.damage = 2;
            newAC.RefreshDamage();
            newAC.armor = 0;
        }
		
		
		// The general message popup's OK button now calls EndTutorial. CompletedTutorial shows
		// that popup when the tutorial ends.
		CloseButton = GameObject.Find("MessagePopUp/Pivot/Buttons/01OK").GetComponent<UIButton>();
		CloseButton.scriptWithMethodToInvoke = this;
		CloseButton.methodToInvoke = "EndTutorial";
		
		HideDirection();
		HidePointers();

		// InitHeroes runs 0.3 s later to take 30% of the first player hero's current health.
		Invoke("InitHeroes", 0.3f);

		// Like the elements prefab, the finger reference is swapped for a spawned instance.
		if(pointerFinger != null)
			pointerFinger = (Transform)Instantiate(pointerFinger);
		
		ItemManager.instance.EnableItemUsage(false);
		if (GameObject.Find("loadingCamera") != null)
            Destroy(GameObject.Find("loadingCamera"));

		bStarted = true;
	}
	
	void InitHeroes()
	{
		// Subtracts 30% of current health, rounded: 100 HP loses 30. This leaves the hero below
		// maximum, and AltarLesson later waits for full health.
		HeroAttributes01[0].ApplyHpCurrent(-Mathf.RoundToInt(HeroAttributes01[0].hpCurrent * 0.3f));
	}
	
	/// <summary>
	/// Forwards a skill press only while input is enabled. In CastSkillLesson it also starts the
	/// finger pointer and arms the release check in Update.
	/// </summary>
	void UseSkill(int index)
	{
		if(InputController.instance.EnableInputs)
		{
			InputController.instance.UseSkill(index);				
			
			if(currentLesson == TutorialLessons.CastSkillLesson)
			{
				PointWithFingerSkillLesson();
				isSkillSelected = true;
			}
		}
	}
	
	void DisableButtons()
	{
		foreach(GameObject button in disabledButtons)
		{
			button.active = false;
		}
	}
	
	void ActivateViciousSwingButton()
	{
		skillLevelUp.gameObject.active = true;
	}
	
	bool levelUp;
	
	/// <summary>
	/// Forwards level-up presses while input is enabled. The first such press, guarded by levelUp,
	/// ends the level-up step: it hides the button and highlights, starts CastSkillLesson and parks
	/// the attack minions at x 5000 instead of destroying them.
	/// </summary>
	void IncreaseSkillLevel(int index)
	{
		if(InputController.instance.EnableInputs)
		{
			InputController.instance.IncreaseSkillLevel(index);	
			
			if(!levelUp)
			{			
				skillLevelUp.gameObject.active = false;
				HideHighlights();
				CastSkillLesson();
				levelUp = true;
				DisableButtons();
				
				foreach(GameObject attackMinion in attackMinions)
				{
					attackMinion.transform.position = new Vector3(5000,0,0);
				}
			}
		}
	}	

	/// <summary>
	/// Revives the pooled attack minions where they stand. Each gets full HP, cleared buffs and
	/// physics on, its target object moved onto itself, and then the FSM Spawn event.
	/// </summary>
	void ActivateAttackMinions()
	{
		foreach(GameObject attackMinion in attackMinions)
		{			
			AttributesController ac = attackMinion.GetComponent<AttributesController>();
			ac.hpCurrent = ac.hpMax;
			ac.RefreshHpMax();
			ac.DebuffAll();
			ac.rigidbody.isKinematic = false;
			ac.target.transform.position = ac.transform.position;
			attackMinion.GetComponent<PlayMakerFSM>().Fsm.Event("Spawn");			
			attackMinion.GetComponent<AttributesController>().readyToSpawn = false;			
		}			
	}
	/// <summary>
	/// Moves the attack minions far off to x 5000. They stay in attackMinions.
	/// </summary>
	void RemoveAttackMinions()
	{
		foreach(GameObject attackMinion in attackMinions)
		{			
			attackMinion.transform.position = new Vector3(5000,0,0);
		}		
	}
	
	
	/// <summary>
	/// Puts the two skill minions back on their spawn waypoints before reviving them, so a failed
	/// attempt replays with the same minions. CastSkillLesson must have created them first.
	/// </summary>
	void ActivateSkillMinions()
	{
		for(int i=0;i<2;i++)
			skillMinions[i].transform.position = lstSkillLessonSpawnPoints[i].position;
		
		foreach(GameObject skillMinion in skillMinions)
		{
			AttributesController ac = skillMinion.GetComponent<AttributesController>();
			ac.hpCurrent = ac.hpMax;
			ac.RefreshHpMax();
			ac.DebuffAll();
			ac.rigidbody.isKinematic = false;
			ac.target.transform.position = ac.transform.position;	
			ac.SetLayers("RedSide");
			skillMinion.GetComponent<AttributesController>().readyToSpawn = false;			
			skillMinion.GetComponentInChildren<Animation>().CrossFade("run");			
			skillMinion.GetComponent<PlayMakerFSM>().Fsm.Event("Spawn");
		}
	}
	void RemoveSkillMinions()
	{
		foreach(GameObject skillMinion in skillMinions)
		{			
			skillMinion.transform.position = new Vector3(5000,0,0);
		}		
	}
	
	
	/// <summary>
	/// Counts tutorial minion deaths for the current lesson. Both thresholds use
	/// attackMinions.Count, which is 2 after one AttackLesson. The attack branch switches to
	/// LevelUpLesson before the cast-skill check, so one kill is never counted twice.
	/// </summary>
	void OnKilledTutorialMinion()
	{
		if(currentLesson == TutorialLessons.AttackLesson)
		{
			attackLessonKills++;
			
			if(attackLessonKills >= attackMinions.Count)
			{
				ShowPopUp(Strings.TUTO_LESSON_ATTACK_COMPLETED);					
				HeroAttributes01[0].IncreaseLevel();	

				DisableButtons();
				currentLesson = TutorialLessons.LevelUpLesson;
				Invoke ("RemoveAttackMinions",5f);
			}
		}
		
		if(currentLesson == TutorialLessons.CastSkillLesson)
		{
			skillLessonKills++;
			
			if(skillLessonKills >= attackMinions.Count)
			{
				// A cleared wave passes only if at least one skill release over ground was seen.
				// Otherwise the counter resets and CastSkillLesson reruns 3 s later, reviving the
				// same minions.
				if(usedSkill > 0)
				{
					ShowPopUp(Strings.TUTO_LESSON_CASTSKILL_COMPLETED);
					currentLesson = TutorialLessons.TargetSkillLesson;
					Invoke("RemoveSkillMinions", 5f);
				}
				else
				{
					skillLessonKills = 0;
					Invoke("CastSkillLesson", 3f);
					ShowPopUp(Strings.TUTO_LESSON_CASTSKILL_FAILED);
				}
			}			
		}
		
		HidePointers();
	}
	
	
	/// <summary>
	/// Enables the second and third player heroes, with one skill point each, for the change-hero
	/// lesson.
	/// </summary>
	void ActivateHeroes1()
	{
		if(TutorialHeroes01[1] != null)
		{
			TutorialHeroes01[1].SetActiveRecursively(true);
			HeroAttributes01[1].skillPoints = 1;
		}
		
		if(TutorialHeroes01[2] != null)
		{
			TutorialHeroes01[2].SetActiveRecursively(true);
			HeroAttributes01[2].skillPoints = 1;
		}
	}
	
	void ActivateEnemyHeroes()
	{		
		foreach(GameObject enemyHero in TutorialHeroes02)
		{
			if(enemyHero != null)
				enemyHero.SetActiveRecursively(true);
		}
	}
	
	void ActivateSpawnController()
	{
		spawnController.EnableSpawn(true);
	}
	

	
	/// <summary>
	/// Reached from Welcome by a touch. It pans the camera to waypoint 0 and leaves it there,
	/// because this overload schedules no return.
	/// </summary>
	void SourceLesson()
	{
		currentLesson = TutorialLessons.SourceLesson;
		
		ShowPopUp(Strings.TUTO_LESSON_SOURCE);			
		
		MoveCameraToTarget(cameraPath01[0], cameraAnimationEventTimes[0]);		
	}
	
	/// <summary>
	/// Starts the tour at waypoint 1, continuing from where SourceLesson left the camera.
	/// MoveCameraToNextPosition drives the later steps, and the last one ends in
	/// FinishCameraAnimation, which opens WalkingLesson.
	/// </summary>
	void ObjectiveLesson()
	{
		currentCameraPosition = 1;
		
		StartCameraAnimation();
	
		currentLesson = TutorialLessons.ObjectiveLesson;		
		
		ShowPopUp(Strings.TUTO_LESSON_OBJECTIVE);
	}
	
	/// <summary>
	/// Only sets the state. Update then times held touches, and ContinueLesson moves on once
	/// walkingCompleted is set.
	/// </summary>
	void WalkingLesson()
	{
		currentLesson = TutorialLessons.WalkingLesson;		
		
		ShowPopUp(Strings.TUTO_LESSON_WALK);
		
	}
	
	/// <summary>
	/// Spawns two minions at TutorialAttackMinionWaypoint1 and 2 and points an arrow at each. It
	/// revives them 0.15 s later and shows the first one with a camera pan that returns after 5 s.
	/// </summary>
	void AttackLesson()
	{
		currentLesson = TutorialLessons.AttackLesson;
		
		for(int i=0;i<2;i++)
		{
			lstTutorialAttackSpawnPoints.Add(GameObject.Find("TutorialAttackMinionWaypoint"+(i+1)).transform);
	
			GameObject minion = (GameObject)Instantiate(minionPrefab, lstTutorialAttackSpawnPoints[i].position, Quaternion.identity);	
			attackMinions.Add(minion);
			minion.BroadcastMessage("FindPathManager", SendMessageOptions.DontRequireReceiver);
			minion.GetComponent<AttributesController>().SetLayers("RedSide");
			minion.SendMessage("AwakeCharacter", SendMessageOptions.DontRequireReceiver);
			
			PointToTarget(minion.transform);			
		}
		
		Invoke("ActivateAttackMinions", 0.15f);
		
		ShowPopUp(Strings.TUTO_LESSON_ATTACK);	
		
		MoveCameraToTarget(lstTutorialAttackSpawnPoints[0],1.5f,5);
	}
	
	/// <summary>
	/// Shows the level-up button and highlights it. IncreaseSkillLevel completes this step.
	/// </summary>
	void SelectSkillLesson()
	{
		currentLesson =  TutorialLessons.SelectSkillLesson;
		
		ActivateViciousSwingButton();
		
		HighlightInterfaceObject(skillLevelUp);
		
		ShowPopUp(Strings.TUTO_LESSON_SELECTSKILL);
		
	}
	
	/// <summary>
	/// Entered from IncreaseSkillLevel and again after each failed attempt. Minions, arrows and the
	/// camera pan are set up on the first entry only. Every entry reshows the popup and highlight
	/// and revives the minions 0.15 s later.
	/// </summary>
	void CastSkillLesson()
	{
		currentLesson = TutorialLessons.CastSkillLesson;
		
		ShowPopUp(Strings.TUTO_LESSON_CASTSKILL);	
		
		HighlightInterfaceObject(useSkill);		
		
		if(!castSkillStarted)
		{
			for(int i=0;i<2;i++)
			{
				lstSkillLessonSpawnPoints.Add(GameObject.Find("TutorialSkillMinionWaypoint"+(i+1)).transform);
	
				GameObject minion = (GameObject)Instantiate(minionPrefab, lstSkillLessonSpawnPoints[i].position, Quaternion.identity);	
				skillMinions.Add(minion);
				minion.BroadcastMessage("FindPathManager", SendMessageOptions.DontRequireReceiver);
				minion.GetComponent<AttributesController>().SetLayers("RedSide");
				minion.SendMessage("AwakeCharacter", SendMessageOptions.DontRequireReceiver);
				
				PointToTarget(minion.transform);
			}
			
			MoveCameraToTarget(lstSkillLessonSpawnPoints[0],1.5f,5);
			
			castSkillStarted = true;
		}
				
		Invoke("ActivateSkillMinions", 0.15f);
		
	}
	
	/// <summary>
	/// Input stays off through CooldownLesson and ColorLesson until AltarLesson turns it back on.
	/// </summary>
	void ColorLesson()
	{
		currentLesson = TutorialLessons.ColorLesson;
		
		ShowPopUp(Strings.TUTO_LESSON_SKILL_COLOR);	
		
		InputController.instance.EnableInputs = false;
		
	}
	
	void CooldownLesson()
	{
		currentLesson = TutorialLessons.CooldownLesson;
		
		ShowPopUp(Strings.TUTO_LESSON_COOLDOWN);	
		
		InputController.instance.EnableInputs = false;
		
	}
	
	/// <summary>
	/// Turns input and altar healing on and highlights the first change-hero button. Update moves
	/// to BaseLesson once the first player hero reaches full health.
	/// </summary>
	void AltarLesson()
	{
		currentLesson = TutorialLessons.AltarLesson;
		
		ShowPopUp(Strings.TUTO_LESSON_ALTAR);	
		
		HighlightInterfaceObject(changeHeroButtons[0]);
		
		InputController.instance.EnableInputs = true;
		
		pastAltarLesson = true;
		
		foreach (AltarRegeneration ah in altar)
		{
			ah.effectHP = 10;
			
		}
		
	}
	
	/// <summary>
	/// Opens the player's base wall and points the direction arrow at the OutOfBase trigger.
	/// </summary>
	void BaseLesson()
	{
		currentLesson = TutorialLessons.BaseLesson;
		
		baseWall.active = false;
		
		HidePointers();
		
		ShowPopUp(Strings.TUTO_LESSON_BASE);	
		
		ShowDirection(outOfBaseTrigger);		
	}

	/// <summary>
	/// Acts once, and only during BaseLesson. It starts minion waves and locks input until the next
	/// touch, which ContinueLesson turns into TowerLesson with input restored.
	/// </summary>
	void OutOfBase()
	{
		if(!outOfBase && currentLesson == TutorialLessons.BaseLesson)
		{
			spawnController.EnableSpawn(true);
			
			ShowPopUp(Strings.TUTO_LESSON_BASE_COMPLETED);
		
			outOfBase = true;
			
			InputController.instance.EnableInputs = false;
			
			HideDirection();
		}
	}
	
	/// <summary>
	/// Points the direction arrow at the tower warning trigger. TowerWarning carries the lesson on.
	/// </summary>
	void TowerLesson()
	{
		currentLesson = TutorialLessons.TowerLesson;
		
		ShowDirection(towerWarningTrigger);
			
		ShowPopUp(Strings.TUTO_LESSON_TOWER);
	}

	bool towerWarning;
	/// <summary>
	/// Acts once, during TowerLesson. It swaps the direction arrow for an arrow on the first enemy
	/// tower and pans there in 1 s, returning 1 s after arriving.
	/// </summary>
	void TowerWarning()
	{
		if(!towerWarning && currentLesson == TutorialLessons.TowerLesson)
		{
			
			PointToTarget(firstEnemyTower);
			
			HideDirection();
			
			MoveCameraToTarget(firstEnemyTower, 1f,1f);
			
			ShowPopUp(Strings.TUTO_LESSON_TOWER_WARN);	
			
			towerWarning = true;
		}
	}
	
	bool destroyedTower;
	
	/// <summary>
	/// Closes the popup on every call, whatever the current lesson. Only the first call clears the
	/// arrows and schedules ItemLesson 4 s later.
	/// </summary>
	public void TowerDestroyed()
	{
		ClosePopUp();	
		
		if(!destroyedTower)
		{
			HidePointers();
			
			Invoke("ItemLesson",4f);
			
			destroyedTower = true;
		}
	}
	
	/// <summary>
	/// Allows item use and highlights the item slot. UseItem completes the step.
	/// </summary>
	void ItemLesson()
	{
		currentLesson = TutorialLessons.ItemLesson;
		
		ShowPopUp(Strings.TUTO_LESSON_ITEM);	
		
		ItemManager.instance.EnableItemUsage(true);
		
		HighlightInterfaceObject(itemSlot);
	}

	void ItemWarning()
	{
		itemWarn = true;
		ShowPopUp(Strings.TUTO_LESSON_ITEM_WARN);
	}

	/// <summary>
	/// Always forwards the item use. During ItemLesson it also shows the warning, whose flag lets
	/// the next touch start ChangeHeroLesson.
	/// </summary>
	void UseItem(int index)
	{
		InputController.instance.UseItem(index);
		
		if(currentLesson == TutorialLessons.ItemLesson)
		{
			HideHighlights();
			ItemWarning();
		}
	}
	
	/// <summary>
	/// Highlights every change-hero button. With more buttons than highlight sprites, the
	/// round-robin reuses earlier sprites.
	/// </summary>
	void ChangeHeroLesson()
	{
		currentLesson = TutorialLessons.ChangeHeroLesson;
		
		ActivateHeroes1();		

		ShowPopUp(Strings.TUTO_LESSON_CHANGEHERO);
		
		foreach(UIButton changeHeroBT in changeHeroButtons)
		{
			HighlightInterfaceObject(changeHeroBT);			
		}	
	}

	bool changedHero;
	
	/// <summary>
	/// Index 0 is passed on once the altar lesson has been reached. Any index is passed on in
	/// ChangeHeroLesson and Match. The first switch in ChangeHeroLesson starts the match, which
	/// changes currentLesson, so the completion branch does not run again.
	/// </summary>
	void Switch(int index)
	{
		if(pastAltarLesson && index == 0)
			InputController.instance.Switch(index);

		if(currentLesson == TutorialLessons.ChangeHeroLesson || 
			currentLesson == TutorialLessons.Match)
		{
			InputController.instance.Switch(index);
		}		
		
		if(!changedHero && currentLesson == TutorialLessons.ChangeHeroLesson)
		{
			ShowPopUp(Strings.TUTO_LESSON_CHANGEHERO_COMPLETED);			
			HideHighlights();
			StartMatch();		
		}
	}
	
	/// <summary>
	/// Enables the AI heroes, opens the enemy base wall and closes the popup after 10 s.
	/// </summary>
	void StartMatch()
	{
		currentLesson = TutorialLessons.Match;		
		
		ActivateEnemyHeroes();
		
		enemyBaseWall.active = false;
	
		Invoke("ClosePopUp",10);
	}
	
	/// <summary>
	/// Reports the tutorial achievement, then after 1 s pauses the game with the completion
	/// message.
	/// </summary>
	public void DestroyedNexus()
	{
		GameCenter.instance.CheckAchievement(new GameCenterAchievementData(
				"lh_tutorial_completed", SaveKey.ACHIEVEMENT_TUTORIAL, 1f, 1f, Strings.ACHIEVEMENT_TUTORIAL, false));
		Invoke("CompletedTutorial", 1f);
	}

	
	/// <summary>
	/// Runs from the message popup's OK button. Time scale is restored first, because
	/// CompletedTutorial set it to 0.
	/// </summary>
	void EndTutorial()
	{
		Time.timeScale = 1f;
		LoadingManager.instance.SetLoadingLevel(Constants.LEVEL_MENU, false, false, true);
	}
	
	
	void Update()
	{
		if(!bStarted)
			return;

		if(showingDirection)
		{
			directionPointer.LookAt(directionTarget);			
		}
		
		// The finger moves a Time.smoothDeltaTime share of the remaining distance toward its
		// minion each frame. A touch, or the first player hero's skill 1 cooldown reaching 1,
		// hides it.
		if(pointingFinger)
		{
			if(InputController.instance.TouchStart() || 
				HeroAttributes01[0].cooldownSkills[1] >= 1)
			{
				HidePointerFinger();
			}
			
			pointerFinger.position = Vector3.Lerp(pointerFinger.position, skillMinions[pointerFingerIndex].transform.position, Time.smoothDeltaTime);
		}
		
		// Each new touch gives the lesson a chance to advance. A zero time scale, set by
		// CompletedTutorial, blocks this.
		if(InputController.instance.TouchStart() && Time.timeScale > 0)
		{
			ContinueLesson();
		}
		
		switch(currentLesson)
		{
			case TutorialLessons.WalkingLesson:			
				// Walking time only accumulates while a touch is held.
				if(!walkingCompleted && InputController.instance.TouchStart())
				{
					isWalking = true;
				}
			
				if(isWalking)
				{
					walkingTime += Time.deltaTime;
					
					if(walkingTime >= walkingLessonTime)
					{
						walkingCompleted = true;
						ShowPopUp(Strings.TUTO_LESSON_WALK_COMPLETED);
						isWalking = false;
					}
					
					// Releasing pauses the count without resetting walkingTime.
					if(InputController.instance.TouchEnd())
						isWalking = false;
				}
			break;
			
			case TutorialLessons.CastSkillLesson:
				
				if(isSkillSelected && InputController.instance.TouchEnd())
				{
					// Only releases made while the hero is in a skill state count.
					if(HeroAttributes01[0].behavior.ActiveStateName == "Skill Anticipation" || 
						HeroAttributes01[0].behavior.ActiveStateName == "Skill")
					{
						Ray ray = Camera.main.ScreenPointToRay(InputController.instance.TouchPosition());
						RaycastHit hit;
						 
						// A release over ground counts as a skill use and clears the highlight. A
						// hit on any other layer only disarms the check, and no hit leaves it
						// armed for the next release.
						if (Physics.Raycast(ray, out hit, 1000, InputController.instance.skillMask))
						{	
							if (hit.transform.gameObject.layer == LayerMask.NameToLayer("Ground"))
							{
									isSkillSelected = false;
									usedSkill++;
									HideHighlights();
							}
							else
							{
								isSkillSelected = false;
							}
						}
					}
				}
			break;
			
			case TutorialLessons.AltarLesson:
				// Full health after the altar lesson starts BaseLesson.
				if(HeroAttributes01[0].hpCurrent >= HeroAttributes01[0].hpMax)
				{
					HideHighlights();
					BaseLesson();
				}
			break;
			default: break;
		}
		
	}
	
	/// <summary>
	/// Show Popup with text. Popup is static, meaning there's no button to close it.
	/// </summary>
	/// <param name='instruction'>
	/// Instruction string.
	/// </param>
	public void ShowPopUp(string instruction)
	{
		// Popup width is 85% of screen width, doubled on screens under 360 px tall. A 480x320
		// screen gives 816; 1024x768 gives 870.4.
		PopUpManager.instance.WaitingPopUp(instruction, (Screen.height < 360 ? 2 : 1) * Screen.width * 0.85f, 0.1f);
	}
	
	public void ClosePopUp()
	{
		PopUpManager.instance.DismissWaiting();
	}
	
	/// <summary>
	/// Stops game time and shows the message whose OK button AwakeTutorial wired to EndTutorial.
	/// </summary>
	void CompletedTutorial()
	{
		Time.timeScale = 0;
		PopUpManager.instance.ShowMessage(Strings.TUTO_COMPLETED);
	}
		
	#region Camera
	// Camera Events
	void UpdateCameraPosition(Vector3 newValue)
	{
		// iTween update receiver. Moves the proxy the camera follows to the interpolated position.
		animatedCameraTarget.position = newValue;
	}
	
	
	/// <summary>
	/// Hands the camera to the proxy and tweens it to cameraPath01[currentCameraPosition], using
	/// the delay and duration at the same index. No completion callback is set, and input stays off
	/// until FinishCameraAnimation.
	/// </summary>
	public void StartCameraAnimation()
	{
		InputController.instance.EnableInputs = false;
		
		mainCamera.target = animatedCameraTarget;
	
		CameraZoomOut();
		
		iTween.ValueTo(this.gameObject, iTween.Hash(
			FROM, animatedCameraTarget.position, 
			TO, cameraPath01[currentCameraPosition].position,
			DELAY, cameraAnimationEventDelays[currentCameraPosition],
			TIME, cameraAnimationEventTimes[currentCameraPosition], 
			ON_UPDATE, UPDATE_CAMERA_POS, 
			EASE_TYPE, cameraEasyType));
	}
	
	
	/// <summary>
	/// Acts only during ObjectiveLesson. It applies the zoom for the position just reached, then
	/// tweens to the next waypoint; after the last one it tweens to the hero and ends in
	/// FinishCameraAnimation. That final step reads index cameraPath01.Count, so with 4 waypoints
	/// the delay and time lists need 5 entries.
	/// </summary>
	public void MoveCameraToNextPosition()
	{
		if(currentLesson == TutorialLessons.ObjectiveLesson)
		{
			
			CameraZoom(cameraAnimationEventZoom[currentCameraPosition]);
			
			currentCameraPosition++;
		
			if(currentCameraPosition < cameraPath01.Count)
			{
				iTween.ValueTo(this.gameObject, iTween.Hash(
					FROM, animatedCameraTarget.position, 
					TO, cameraPath01[currentCameraPosition].position,
					DELAY, cameraAnimationEventDelays[currentCameraPosition],
					TIME, cameraAnimationEventTimes[currentCameraPosition], 
					ON_UPDATE, UPDATE_CAMERA_POS, 
					EASE_TYPE, cameraEasyType));			
			}
			else
			{					
				iTween.ValueTo(this.gameObject, iTween.Hash(
					FROM, animatedCameraTarget.position, 
					TO, InputController.instance.hero.transform.position,
					DELAY, cameraAnimationEventDelays[currentCameraPosition],
					TIME, cameraAnimationEventTimes[currentCameraPosition], 
					ON_UPDATE, UPDATE_CAMERA_POS, 
					ON_COMPLETE, FINISH_CAMERA_ANIMATION, 
					EASE_TYPE, cameraEasyType));
			}
		}
	}
	
	
	/// <summary>
	/// Pans from the hero's camera target to target over movingTime, then returns after
	/// delayToReturn more seconds. With 1.5 and 5, the return starts at 6.5 s, takes another 1.5 s
	/// and then calls FinishCameraAnimation.
	/// </summary>
	public void MoveCameraToTarget(Transform target, float movingTime, float delayToReturn)
	{
		InputController.instance.EnableInputs = false;
		// The proxy is placed on the hero's camera target before the camera switches to it, so the
		// pan starts from the current view.
		animatedCameraTarget.position = HeroAttributes01[0].cameraTarget.position;
		mainCamera.target = animatedCameraTarget;
		CameraZoomOut();
		
		iTween.ValueTo(this.gameObject, iTween.Hash(
			FROM, animatedCameraTarget.position, 
			TO, target.position,
			TIME, movingTime, 
			ON_UPDATE, UPDATE_CAMERA_POS,  
			EASE_TYPE, cameraEasyType));	
			
		StartCoroutine(TimeToMoveBack( movingTime+delayToReturn, movingTime));
	}
		
	/// <summary>
	/// Same pan with no return. Camera and input stay on the proxy until another camera move
	/// finishes.
	/// </summary>
	public void MoveCameraToTarget(Transform target, float movingTime)
	{
		InputController.instance.EnableInputs = false;
		animatedCameraTarget.position = HeroAttributes01[0].cameraTarget.position;
		mainCamera.target = animatedCameraTarget;
		CameraZoomOut();
		
		iTween.ValueTo(this.gameObject, iTween.Hash(		
			FROM, animatedCameraTarget.position, 
			TO, target.position,
			TIME, movingTime, 
			ON_UPDATE, UPDATE_CAMERA_POS,  
			EASE_TYPE, cameraEasyType));	
	}
	
	IEnumerator TimeToMoveBack(float delay, float movingTime)
	{
		yield return new WaitForSeconds(delay);
		MoveCameraBackToHero(movingTime);
	}
	
	void MoveCameraBackToHero(float movingTime)
	{
		iTween.ValueTo(this.gameObject, iTween.Hash(		
			FROM, animatedCameraTarget.position, 
			TO, InputController.instance.hero.transform.position,
			TIME, movingTime, 
			ON_UPDATE, UPDATE_CAMERA_POS, 
			ON_COMPLETE, FINISH_CAMERA_ANIMATION,
			EASE_TYPE, cameraEasyType));
	}
	
	/// <summary>
	/// Restores hero follow, zoom and input like FinishCameraAnimation, but leaves
	/// currentCameraPosition and the lesson unchanged.
	/// </summary>
	void FinishMovingToTarget()
	{
		mainCamera.target = HeroAttributes01[0].cameraTarget;
		CameraZoomOut();
		InputController.instance.EnableInputs = true;
	}
	 
	/// <summary>
	/// Completion callback of every return-to-hero tween. It also advances currentCameraPosition.
	/// Ending the tour in ObjectiveLesson starts WalkingLesson.
	/// </summary>
	void FinishCameraAnimation()
	{
		mainCamera.target = HeroAttributes01[0].cameraTarget;		
		currentCameraPosition++;		
		CameraZoomOut();
		
		InputController.instance.EnableInputs = true;

		switch(currentLesson)
		{
			case TutorialLessons.ObjectiveLesson:
				ClosePopUp();
				WalkingLesson();
			break;			
			
			default: break;
		}
	}
	
	// Other Camera Handling
	
	public void CameraZoomIn()
	{
		InputController.instance.currentZoom = 0f;
	}
	
	public void CameraZoomOut()
	{
		InputController.instance.currentZoom = 1f;
	}
	
	public void CameraZoom(float zoom)
	{
		// During the tour this takes the per-waypoint value from cameraAnimationEventZoom.
		InputController.instance.currentZoom = zoom;
	}

	#endregion
	
	#region Pointers

	/// <summary>
	/// Attaches the arrow to the current hero at its origin so it travels with the hero. The target
	/// position is copied now, so a moving target is not tracked.
	/// </summary>
	void ShowDirection(Transform target)
	{
		showingDirection = true;
		directionPointer.gameObject.SetActiveRecursively(true);
		directionTarget = target.position;
		directionPointer.parent = InputController.instance.hero.transform;
		directionPointer.localPosition = Vector3.zero;
	}
	
	/// <summary>
	/// Reparents the arrow back under the manager so it no longer follows the hero.
	/// </summary>
	void HideDirection()
	{
		showingDirection = false;
		directionPointer.gameObject.SetActiveRecursively(false);
		directionPointer.parent = this.transform;
		directionPointer.localPosition = Vector3.zero;
	}
	
	/// <summary>
	/// Round-robin over pointerArrows: with two arrows, a third call moves the first one. Parenting
	/// to target makes the arrow move with it.
	/// </summary>
	public void PointToTarget(Transform target)
	{				
		pointerArrows[pointerArrowIndex].position = target.position;
		pointerArrows[pointerArrowIndex].parent = target;
		
		pointerArrows[pointerArrowIndex].gameObject.SetActiveRecursively(true);
		
		pointerArrowIndex++;
		if(pointerArrowIndex >= pointerArrows.Count)
		{
			pointerArrowIndex = 0;
		}
	}
	
	/// <summary>
	/// Restarts the finger at the first player hero, aims it at a random skill minion and
	/// reschedules itself every 4 s until HidePointerFinger cancels it.
	/// </summary>
	public void PointWithFingerSkillLesson()
	{
		pointerFingerIndex = UnityEngine.Random.Range(0, skillMinions.Count);
		pointerFinger.position = TutorialHeroes01[0].transform.position;		
		pointingFinger = true;
		Invoke("PointWithFingerSkillLesson", 4);
		
	}
	
	void HidePointerFinger()
	{
		CancelInvoke("PointWithFingerSkillLesson");
		pointingFinger = false;				
		// Moved far below the scene instead of being deactivated.
		pointerFinger.position = new Vector3(0, -5000, 0);
	}
	
	/// <summary>
	/// Reparents every arrow under the manager before deactivating it, so no arrow stays attached
	/// to a minion or tower.
	/// </summary>
	public void HidePointers()
	{
		foreach(Transform target in pointerArrows)
		{
			target.parent = this.transform;
			target.gameObject.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// The sprite is sized 1.5 times the button: 80x40 gives 120x60.
	/// </summary>
	public void HighlightInterfaceObject(UIButton target)
	{
		interfaceHighLights[interfaceHighlightIndex].position = target.transform.position + offset;
		interfaceHighLights[interfaceHighlightIndex].GetComponent<SimpleSprite>().SetSize(target.width * 1.5f, target.height * 1.5f);
		interfaceHighLights[interfaceHighlightIndex].SendMessage("Activate");
		interfaceHighlightIndex++;
		if(interfaceHighlightIndex >= interfaceHighLights.Count)
		{
			interfaceHighlightIndex = 0;
		}
		
	}
	
	/// <summary>
	/// Deactivates every highlight sprite, including ones not in use.
	/// </summary>
	public void HideHighlights()
	{
		foreach(Transform sprite in interfaceHighLights)
		{			
			sprite.SendMessage("Deactivate");
		}
	}
	
	#endregion

	/// <summary>
	/// Touch-driven transitions. Lessons not listed here advance through game events instead. The
	/// walking, base and item steps wait on flags set by Update, OutOfBase and ItemWarning.
	/// </summary>
	void ContinueLesson()
	{
		switch(currentLesson)
		{
			case TutorialLessons.Welcome:
				SourceLesson();
			break;
			
			case TutorialLessons.SourceLesson:
				ObjectiveLesson();
			break;			
			
			case TutorialLessons.ColorLesson:
				AltarLesson();
			break;
			
			case TutorialLessons.WalkingLesson:
				if(walkingCompleted)
					AttackLesson();
			break;		
			
			case TutorialLessons.LevelUpLesson:
				SelectSkillLesson();
			break;
			
			case TutorialLessons.TargetSkillLesson:
				CooldownLesson();
			break;
			
			case TutorialLessons.CooldownLesson:
				ColorLesson();
			break;	

			case TutorialLessons.BaseLesson:
				if(outOfBase)
				{
					InputController.instance.EnableInputs = true;
					TowerLesson();
				}
			break;
			
			case TutorialLessons.ItemLesson:
				if(itemWarn)
					ChangeHeroLesson();
			break;

			default: break;
		}
	}


	void OnDestroy()
	{
		// Only the object that claimed the singleton clears it.
		if(bInstance)
		{
			instance = null;
		}
	}
}
