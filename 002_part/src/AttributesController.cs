/*
 * Holds the combat stats of one character (hero, minion, tower or nexus) and runs its life cycle
 * on top of a PlayMaker state machine. Awake resolves layer ids, the HUD skill slots and the
 * anchor pivots. AwakeCharacter must run next: it picks the FSM, builds the ammunition pool, wires
 * the HUD and lane targets, and pushes the stats into the FSM and colliders. FixedUpdate then
 * ticks skill cooldowns, the death and respawn timer and the walk back to the spawn point.
 * DoDamage and ApplyHpCurrent change health and share one death sequence, while level, XP and buff
 * changes reach the FSM, colliders, steering agent and HUD through the Refresh methods.
 */
using UnityEngine;
using HutongGames.PlayMaker;
using System.Collections.Generic;
using System;

/// <summary>
/// Most stats are plain public fields. Changing one has no effect on play until the matching
/// Refresh method copies it into the FSM, a range collider, the steering agent or the health bar.
/// </summary>
public class AttributesController : MonoBehaviour
{
    #region Constants
	/// <summary>
	/// Compared with gameObject.tag to choose the CharacterType and the per-type branches; the
	/// "Tower" and "Nexus" tags are compared as literals in the code below.
	/// </summary>
	private const string TAG_MINION = "Minion";
	private const string TAG_HERO = "Hero";
    #endregion

    #region Public Attributes
    public string sName;
    public Texture2D picture;
    public Texture2D iconSmall;
    public Texture2D iconBig;
    /// <summary>
    /// The effective maximum health is hpMax + hpMaxBuff wherever health is clamped or shown.
    /// IncreaseAttributes raises hpMax by hpMaxIncreasePerLevel for each level.
    /// </summary>
    public int hpMax;
    public int hpMaxIncreasePerLevel;
    public int hpMaxBuff;
    /// <summary>
    /// Kept at zero or above; the death sequence in DoDamage and ApplyHpCurrent sets it to exactly
    /// 0, and FixedUpdate treats 0 or below as dead.
    /// </summary>
    public int hpCurrent;
    /// <summary>
    /// RefreshDamage floors this and adds damageBuff before writing the FSM "damage" variable; for
    /// example, 12.8 with a buff of 3 gives 15.
    /// </summary>
    public float damage;
    public float damageIncreasePerLevel;
    public int damageBuff;
    /// <summary>
    /// DoDamage subtracts floor(armor) + armorBuff from every incoming hit.
    /// </summary>
    public float armor;
    public float armorIncreasePerLevel;
    public int armorBuff;
    /// <summary>
    /// RefreshMovement turns movement + movementBuff into the steering agent's max speed by
    /// dividing by 70.
    /// </summary>
    public float movement;
    public float movementIncreasePerLevel;
    public float movementBuff;
    /// <summary>
    /// cooldown regeneration
    /// </summary>
    public float abilityRegeneration;        //cooldown regeneration 
    public float abilityRegenerationIncreasePerLevel;
    public float abilityRegenerationBuff;
    /// <summary>
    /// FixedUpdate adds abilityRegeneration + abilityRegenerationBuff, per second, to each cooling
    /// skill's progress, so this sum sets how fast cooldowns finish.
    /// </summary>
    public float abilityCurrent;
    /// <summary>
    /// IncreaseAttributes adds this to attackRange, not to damage, each time a level is gained.
    /// </summary>
    public float attackIncreasePerLevel;
    public float attackRangeBuff;
    private SphereCollider myAttackRange;
    private SphereCollider myViewRange;
    public float attackRange;                /*radius of attack bubble, that is how far the hero can attack */
    public float viewRange;                  /*radius of watching bubble, that is how far the hero can see */
    public float chaseRange;
    /// <summary>
    /// SetCurrentXP adds to this; at the level cap it is held one point below xpNextLevel.
    /// </summary>
    public float xpCurrent;
    /// <summary>
    /// Recomputed from levelCurrent and xpPowerPerLevel by IncreaseAttributes and AwakeCharacter,
    /// so any value loaded by LoadHeroStats is replaced once the character is awakened.
    /// </summary>
    public float xpNextLevel;
    public int levelCurrent;
    public float xpPowerPerLevel = 1.6f;

    public bool cannotAttack;
    /// <summary>
    /// DoDamage ignores every hit while this is set, but ApplyHpCurrent still applies positive
    /// values (healing).
    /// </summary>
    public bool isInvincible;
    public bool isInvisible;
    public bool disableSkills;
    public bool isBoss;

    /// <summary>
    /// Different Hero Picture for enemies
    /// </summary>
    public Material darkMaterial;
    /// <summary>
    /// Object where we are pulling out the right sound.
    /// </summary>
    public AudioSource soundEffect;
    /// <summary>
    /// Sound of the hero leveling up
    /// </summary>
    public AudioClip levelUpAudio;
    /// <summary>
    /// Sound when heros respram
    /// </summary>
    public AudioClip respawAudio;
    /// <summary>
    /// Sound of the hero death
    /// </summary>
    public AudioClip deathAudio;
    /// <summary>
    /// AudioSource variable for attack sound 01
    /// </summary>
    public AudioSource attackSound1;
    /// <summary>
    /// AudioSource variable for attack sound 02
    /// </summary>
    public AudioSource attackSound2;
    #endregion

    #region Hidden Public Attributes
    /// <summary>
    /// Index 0 to 3 of these HUD arrays maps to the Skill01Slot to Skill04Slot objects that Awake
    /// finds, and to the skill indexes used by SkillController.
    /// </summary>
    [HideInInspector]
    public UIProgressBar[] cooldownBar = new UIProgressBar[4];
    private GameObject[] levelUpButton = new GameObject[4];
    private UIProgressBar[] skillLevelBar = new UIProgressBar[4];

    public HeroStats heroStats;
    /// <summary>
    /// A value of 1 selects the LaneA waypoints; any other value selects LaneB.
    /// </summary>
    public int LaneNumber;
    public bool isPlayer;

    public GameObject target;

    /// <summary>
    /// Respawn countdown in seconds. It ticks only while the FSM's isDead is true. When it reaches
    /// zero the character respawns and the countdown is reloaded from the FSM's timeToRespawn, so
    /// the starting value of 1 applies only to the first death.
    /// </summary>
    private float respawnHero = 1.0f;

    /// <summary>
    /// Indexed by heroSlot - 1; filled only for blue heroes with a positive heroSlot.
    /// </summary>
    private SpriteText [] respawnTimerText = new SpriteText[3];
    private GameObject [] respawnBlackScreen = new GameObject[3];

    /// <summary>
    /// Parallel to cooldownToCast and to SkillController's per-skill arrays. It holds cooldown
    /// progress, which grows from 0 toward cooldownToCast[i] while that skill is InCooldown.
    /// </summary>
    public float[] cooldownSkills;
    /// <summary>
    /// Cooldown length for each skill, in the same units as cooldownSkills; SetCooldown writes it
    /// when a skill starts cooling.
    /// </summary>
    public float[] cooldownToCast;
    /// <summary>
    /// Layer ids resolved by name in Awake; side checks across the class compare myLayer or
    /// gameObject.layer against these.
    /// </summary>
    private int blueLayer, redLayer, blueStructureLayer, redStructureLayer, mortoLayer;
    /// <summary>
    /// Starts as the object's layer in Awake. SetLayers keeps it in sync, and for minions
    /// AwakeCharacter sets it from minionSide.
    /// </summary>
    public int myLayer;
    /// <summary>
    /// The layer name last given to SetLayers; RespawnHero passes it back to SetLayers to restore
    /// the side layer.
    /// </summary>
    public string myStringLayer;

    /*hidden vars */
    public List<Ammunition> lstAmmunition = new List<Ammunition>();
    public int totalAmmunition = 10;

    /// <summary>
    /// Taken from the same GameObject in AwakeCharacter. Health bar, minimap marker (mapX) and
    /// displayed HP are pushed through it.
    /// </summary>
    [HideInInspector]
    public HealthManager healthManager;
    [HideInInspector]
    public PlayMakerFSM behavior;
    [HideInInspector]
    public PlayMakerFSM behaviorAI;
    [HideInInspector]
    public PlayMakerFSM behaviorPlayer;
    [HideInInspector]
    private SteeringAgentComponent steeringAgent;
    /// <summary>
    /// Bound to the FSM's "isValid" bool in AwakeCharacter; the minion death branches check it
    /// before removing the minion from the AIStats lane lists.
    /// </summary>
    [HideInInspector]
    private FsmBool isValid;
    [HideInInspector]
    public bool readyToSpawn = false;  /* this check is to override default behavior where the minion waits the 
    characters to be positioned and ready to spawn*/
    [HideInInspector]
    public int minionSide;

    private Transform feedbackTransform = null;
    /// <summary>
    /// Local position under feedbackTransform where unused target markers are parked, set to (0,
    /// -5000, 0) at the end of AwakeCharacter.
    /// </summary>
    private Vector3 disableFeedbackPosition;

    /// <summary>
    /// Live reference to the FSM "damage" int, so RefreshDamage writes straight into the state
    /// machine.
    /// </summary>
    [HideInInspector]
    public FsmInt FSMDamage;

    [HideInInspector]
    public Transform PivotTop, PivotHead, PivotRip, PivotFeet, PivotAttack, PivotCamera, cameraTarget;
    [HideInInspector]
    public Transform fxDeath;

    [HideInInspector]
    public CharacterType characterType = CharacterType.Hero;
    /// <summary>
    /// Next pool slot to fire. It advances and wraps only after a successful Shoot, so a refused
    /// shot is retried on the same slot next time.
    /// </summary>
    private int shootIndex = 0;

    private AIStats aiStats;

    /// <summary>
    /// Waypoint index used when returning to the altar: a value above 0 sends the character to
    /// waypoint laneWayPoint - 1 of its lane and side, and 0 sends it to spawnPoint.
    /// </summary>
    public int laneWayPoint;
    
    /// <summary>
    /// Set when a level is gained after awakening. IncreaseSkillLevel recomputes it as "some skill
    /// can still be levelled up".
    /// </summary>
    [HideInInspector]
    public bool bLeveledUp = false;
    /// <summary>
    /// Guards the one-time setup in AwakeCharacter and gates FixedUpdate, the minimap marker and
    /// level-up feedback.
    /// </summary>
    [HideInInspector]
    public bool bAwakened = false;

    [HideInInspector]
    public int totalDead = 0;

    /// <summary>
    /// Raised once per level by IncreaseStats. Red heroes spend their starting points automatically
    /// in AwakeCharacter.
    /// </summary>
    public int skillPoints = 0;
    
    LaneWaypointController laneA;
    LaneWaypointController laneB;
    
    private Transform myTransform;

    private int randomSkill;

    [HideInInspector]
    public SkillController skillController;

    /// <summary>
    /// A value above 0 marks a hero with a HUD slot, and slot arrays are read at heroSlot - 1, so 1
    /// to 3 map to _PlayerSlot1 to _PlayerSlot3. A red hero with a value below 0 that is not a boss
    /// gets darkMaterial.
    /// </summary>
    public int heroSlot = 0;
	public int tmpHeroSlot = 0;
    /// <summary>
    /// While true, FixedUpdate clears the opponent and re-aims the movement target every physics
    /// step. OnSteeringRequestSucceeded clears it near the spawn point, and the death sequence
    /// clears it too.
    /// </summary>
    public bool returningToAltar = false;

    public Material minimapAlertMaterial;
    /// <summary>
    /// Captured in AwakeCharacter so MinimapAttackedFeedback can swap the marker material back and
    /// forth and restore it.
    /// </summary>
    private Material minimapOriginalMaterial;

    private Transform[] skillSlots = new Transform[4];
    private Transform selectedSprite;

    private SpriteText nameSprite;
    private SpriteText hpText;

    private SpriteText xpText;

    private UIProgressBar hpBar;
    private UIProgressBar xpBar;

    private Transform[] heroIcons = new Transform[3];
    private Material[] heroIconsMaterial = new Material[3];

    private SpriteText[] levelSprite = new SpriteText[3];
    private GameObject[] levelSpriteParent = new GameObject[3];

    [HideInInspector]
    public GameObject characterModel;
    
    public Renderer heroRenderer;
    public bool mantainOpponent = false;
    public GameObject myLastOpponent;
    public Transform ancora1;
    private Transform stunEffect;

    public int nextUltimateSkill = 5 ;

    private GameObject targetOpponent;
    private Transform enemyFeedback;
    private Transform sourceFeedback;
    private Transform towerFeedback;
    public Transform spawnPoint;
    /// <summary>
    /// Seconds left before another "under attack" message may be shown. CheckDamagedMessages sets
    /// it to feedbackTowerSourceAttackedInterval and FixedUpdate counts it down.
    /// </summary>
    private float lastTowerSourceAttackedTime = 0;
    [HideInInspector]
    public bool[] resetSkill = new bool[4];

    public Renderer shadow;
    private bool hasShot = false;

    private float feedbackTowerSourceAttackedInterval = 15;

    /// <summary>
    /// Number of MinimapAttackedFeedback calls before the flashing stops. At the 0.3 second repeat
    /// rate, 12 calls last about 3.6 seconds and swap the material 12 times.
    /// </summary>
    private int minimapFeedbackTimes = 12;
    private int minimapFeedbackRepeated = 0;
    #endregion
	
    /// <summary>
    /// Set variable to spawn minion
    /// </summary>
    public void SetReadyToSpawn()
    {
        // Spawning may be flagged before AwakeCharacter runs; the minimap marker is only shown
        // here once awakening has set up healthManager.
        readyToSpawn = true;

        if (bAwakened)
        {
            healthManager.mapX.renderer.enabled = true;
        }
    }

    /// <summary>
    /// Refresh current level of hero
    /// </summary>
    private void RefreshLevelLabel()
    {
        // Characters without a HealthManager simply have no level label to update.
        if (healthManager == null) return;

        healthManager.UpdateLevel(levelCurrent);
    }

    public void RefreshXPLabel()
    {
        // Both values are truncated to whole numbers for the label while the bar uses the exact
        // ratio; for example, 45.7 of 300 shows "45/300" with the bar at about 0.152. It needs
        // xpText and xpBar, which AwakeCharacter finds only for blue heroes with a HUD slot.
        xpText.Text = ((int)xpCurrent).ToString() + "/" + ((int)xpNextLevel).ToString();
        xpBar.Value = (xpCurrent / xpNextLevel);
    }

    /// <summary>
    /// Refresh current health of hero
    /// </summary>
    public void RefreshHPLabel()
    {
        // Only the player's hero owns the HUD HP label and bar; for example, 45 HP with hpMax 50
        // and a buff of 10 shows "45/60" and a bar of 0.75.
        if (isPlayer)
        {
            hpText.Text = hpCurrent.ToString() + "/" + (hpMax + hpMaxBuff);
            hpBar.Value = (float)hpCurrent / (float)(hpMax + hpMaxBuff) ;
        }
    }

    /// <summary>
    /// Set a current level to a specified value
    /// </summary>
    /// <param name="level">New hero level</param>
    public void SetLevel(int level)
    {
        // The loop bound comes from the starting level, so IncreaseLevel is called level -
        // levelCurrent times. For example, going from 2 to 5 makes three calls, and any call
        // stopped by the level cap simply leaves the level lower.
        if (levelCurrent >= level) return;
        for (int i = levelCurrent; i < level; i++)
        {
            IncreaseLevel();
        }
    }

    public void IncreaseLevel()
    {
        // Only heroes with a HUD slot are capped at Constants.MAX_LEVEL; other characters keep
        // levelling.
        if (heroSlot > 0 && levelCurrent >= Constants.MAX_LEVEL)
        {
            //Hard cap at level 5
            return;
        }
        
        // Stats must rise before the HUD and save calls below so that they read the new
        // levelCurrent, hpCurrent and xpNextLevel.
        IncreaseStats();
        
        if(gameObject.tag == TAG_HERO)
        {
            // Every hero needs a Graphics/levelup child here, because FindChild's result is used
            // without a null check. Only components with an Activate method react.
            transform.FindChild("Graphics/levelup").BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
            
            RefreshLevelLabel();
            if (heroSlot > 0)
            {
                levelSprite[heroSlot - 1].Text = Strings.HUD_LV + levelCurrent;
            }

            if (isPlayer)
            {
                RefreshXPLabel();
                RefreshHPLabel();

                // Buttons are only switched on here for skills that can now level; switching them
                // off is left to IncreaseSkillLevel and ChangeUI.
                for (int i = 0; i < levelUpButton.Length; i++)
                {
                    if (skillController.CheckLevelUp(i))
                    {
                        levelUpButton[i].active = true;
                    }
                }

                if (levelUpAudio != null)
                {
                    AudioManager.instance.Play(soundEffect, levelUpAudio, false);
                }
            }

            // Outside the tutorial, a level-up stores the new level and resets the saved
            // experience to 0 under keys prefixed by the hero's sName.
            if (heroSlot > 0 && MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL)
            {
                Profile.instance.Save(sName + SaveKey.HERO_CURRENT_EXPERIENCE, 0, true);
                Profile.instance.Save(sName + SaveKey.HERO_CURRENT_LEVEL, levelCurrent, true);
            }

            CheckLevelUpMessages();
        }

        // Level-ups that happen before awakening, such as through SetLevel during setup, skip the
        // level-up feedback.
        if (bAwakened)
        {
            bLeveledUp = true;

            InputController.instance.FeedbackLevelUp();
        }
    }

    public void IncreaseStats()
    {
        // levelCurrent must be raised before IncreaseAttributes, because the next-level XP
        // threshold is computed from the new level.
        levelCurrent++;
        skillPoints++;
        IncreaseAttributes();
        
        //Heal the hero by the amount of the hpMaxIncrease per level
        hpCurrent += hpMaxIncreasePerLevel;

        // The health bar is reset to hpMax without hpMaxBuff and then set to the healed hpCurrent.
        if (healthManager != null)
        {
            healthManager.MaxHealth = hpMax;
            healthManager.StartHealth(hpMax);

            healthManager.SetHp(hpCurrent);
        }
    }

    /// <summary>
    /// Zeroes every buff and re-applies the base values. RefreshBuffs does not include
    /// RefreshHpMax, so RespawnHero calls that separately afterwards.
    /// </summary>
    public void DebuffAll()
    {
        hpMaxBuff = 0;
        abilityRegenerationBuff = 0;
        damageBuff = 0;
        movementBuff = 0;
        armorBuff = 0;
        attackRangeBuff = 0;

        RefreshBuffs();
    }

    public void IncreaseAttributes()
    {
        // Adds one level's worth of every per-level increment, then recomputes the XP threshold
        // for the current levelCurrent.
        hpMax += hpMaxIncreasePerLevel;
        abilityRegeneration += abilityRegenerationIncreasePerLevel;
        damage += damageIncreasePerLevel;
        movement += movementIncreasePerLevel;
        armor += armorIncreasePerLevel;
        attackRange += attackIncreasePerLevel;

        // The threshold is level^xpPowerPerLevel × 10, rounded to an integer by Convert.ToInt32
        // and then multiplied by 10. With the default power of 1.6, level 1 gives 100, level 2
        // gives 2^1.6 ≈ 3.03 → 30 → 300, and level 3 gives 3^1.6 ≈ 5.80 → 58 → 580.
        var tempXpNextLevel = Mathf.Pow(levelCurrent, xpPowerPerLevel) * 100 / 10;
        xpNextLevel = System.Convert.ToInt32(tempXpNextLevel) * 10;
    }

    /// <summary>
    /// Set up the character components, HUD references and FSM variables
    /// </summary>
    public void AwakeCharacter()
    {
        // Everything up to the matching closing brace runs once per character. The broadcast, HUD
        // start-up and feedback lookups after it run on every call.
        if (!bAwakened)
        {
            // A minion uses its SoundEffect child when one exists; otherwise soundEffect must
            // already be assigned, because the settings below are applied without a check.
            if (gameObject.tag == TAG_MINION)
            {
                characterType = CharacterType.Minion;

                if(transform.Find("SoundEffect") != null)
                {
                    soundEffect = transform.Find("SoundEffect").GetComponent<AudioSource>();
                }
                
                soundEffect.dopplerLevel = 1.0f;
                soundEffect.minDistance = 3.0f;
                soundEffect.maxDistance = 22.0f;
            }
            else if (gameObject.tag == TAG_HERO)
            {
                characterType = CharacterType.Hero;

                //Set variable to load the right sound effect
                soundEffect = transform.Find("SoundEffect").GetComponent<AudioSource>();

                //Set the right parameters for the sound
                soundEffect.dopplerLevel = 1.0f;
                // Heroes and minions get the same doppler and distance settings for their sound
                // source.
                soundEffect.minDistance = 3.0f;
                soundEffect.maxDistance = 22.0f;
            }
            else if (gameObject.tag == "Tower")
            {
                characterType = CharacterType.Tower;
            }
            else if (gameObject.tag == "Nexus")
            {
                characterType = CharacterType.Source;
            }

            ancora1 = transform.Find("ancora1");
            stunEffect = transform.FindChild("Graphics/stun");

            // The pool grows only when one projectile was assigned. That first entry is the
            // template for all clones.
            if (lstAmmunition.Count > 0)
            {
                //instancia as bolas que faltam
                for (int i = 1; i < totalAmmunition; i++)
                {
                    // Clones are made from entry 0 before it is replaced, so with totalAmmunition
                    // 10 the loop adds 9 clones parked inactive at (5000, 5000, 5000).
                    GameObject instBullet = (GameObject)Instantiate(lstAmmunition[0].gameObject, new Vector3(5000, 5000, 5000), Quaternion.identity);
                    instBullet.active = false;
                    lstAmmunition.Add(instBullet.GetComponent<Ammunition>());
                }

                //Clone a ball
                GameObject instAmmunition = (GameObject)Instantiate(lstAmmunition[0].gameObject, new Vector3(5000, 5000, 5000), Quaternion.identity);
                instAmmunition.active = false;
                // Entry 0 is swapped for one more clone, so all totalAmmunition entries are scene
                // instances and the assigned template is left out of the list.
                lstAmmunition[0] = instAmmunition.GetComponent<Ammunition>();
            }

            healthManager = GetComponent<HealthManager>();
            steeringAgent = GetComponent<SteeringAgentComponent>();

            // With a single FSM, that FSM is used for both player and AI control. With several,
            // they are told apart by FsmName "AI" and "Player", and the one that is not used is
            // disabled on heroes.
            PlayMakerFSM[] scriptArray = GetComponentsInChildren<PlayMakerFSM>();
            if (scriptArray.Length == 1)
            {
                behavior = scriptArray[0];
            }
            else
            {
                foreach (PlayMakerFSM script in scriptArray)
                {
                    if (script.FsmName == "AI")
                    {
                        behaviorAI = script;
                    }
                    else if (script.FsmName == "Player")
                    {
                        behaviorPlayer = script;
                    }
                }
                // A hero needs a Brain component in both branches: it is turned off for the
                // player's hero and on for AI heroes.
                if (isPlayer)
                {
                    behavior = behaviorPlayer;
                    if(gameObject.tag == TAG_HERO)
                    {
                        behaviorAI.enabled = false;
                        GetComponent<Brain>().enabled = false;
                    }
                }
                else
                {
                    behavior = behaviorAI;
                    if(gameObject.tag == TAG_HERO)
                    {
                        behaviorPlayer.enabled = false;
                        GetComponent<Brain>().enabled = true;
                    }
                }
            }

			// These bindings and the FsmGameObject lookups below need behavior to be set, which
			// requires an FSM named "AI" or "Player", or a single FSM.
			isValid = behavior.FsmVariables.GetFsmBool("isValid");
            FSMDamage = behavior.FsmVariables.GetFsmInt("damage");

            behavior.FsmVariables.GetFsmGameObject("statistics").Value = GameObject.Find("AIStats");
            
            myTransform = transform;

            if (transform.Find("AttackRange") != null)
            {
                myAttackRange = transform.Find("AttackRange").GetComponent<SphereCollider>();
            }
            if (transform.Find("ViewRange") != null)
            {
                myViewRange = transform.Find("ViewRange").GetComponent<SphereCollider>();
            }

            // Looks up the child with an Animation component and hands it to the FSM. FixedUpdate
            // later clamps that model's local height.
            StartCharacterModel();
            // Computes the XP threshold for the starting level with the same formula as
            // IncreaseAttributes.
            var tempXpNextLevel = Mathf.Pow(levelCurrent, xpPowerPerLevel) * 100 / 10;
            xpNextLevel = System.Convert.ToInt32(tempXpNextLevel) * 10;


            // The scene must contain objects named AIStats, LaneA and LaneB with these components;
            // the results are used without null checks.
            aiStats = GameObject.Find("AIStats").GetComponent<AIStats>();
            laneA = GameObject.Find("LaneA").GetComponent<LaneWaypointController>();
            laneB = GameObject.Find("LaneB").GetComponent<LaneWaypointController>();

            totalDead = 0;

            // SkillController setup runs before StartHP and before the red hero code that levels
            // skills with it.
            if(gameObject.GetComponent<SkillController>() != null)
            {
                skillController = gameObject.GetComponent<SkillController>();
                skillController.StartSkillController();
            }

            StartHP();

            // The target child is moved under the scene's Targets object, so moving the character
            // no longer moves the target. The player and AI branches do the same thing.
            if (isPlayer)
            {
                GameObject targets = GameObject.Find("Targets");
                if (transform.Find("target") != null)
                {
                    target = transform.Find("target").gameObject;
                    behavior.FsmVariables.GetFsmGameObject("target").Value = target;
                    target.transform.parent = targets.transform;
                }
            }
            else
            {
                GameObject targets = GameObject.Find("Targets");
                if (transform.Find("target") != null)
                {
                    target = transform.Find("target").gameObject;
                    behavior.FsmVariables.GetFsmGameObject("target").Value = target;
                    target.transform.parent = targets.transform;
                }
            }

			if (gameObject.tag == TAG_HERO)
			{
                // Every hero gets its AISensor child scaled to 25 on each axis.
                if (transform.FindChild("AISensor") != null)
                {
                    transform.FindChild("AISensor").localScale = new Vector3(25, 25, 25);
                }

                // A blue hero's movement target starts at the first waypoint of its lane (LaneA
                // when LaneNumber is 1, otherwise LaneB). A red hero, below, uses the red
                // waypoints the same way.
                if (myLayer == blueLayer)
				{
					if (LaneNumber == 1)
					{
						target.transform.position = laneA.blueWaypoints[0].transform.position;
					}
					else
					{
						target.transform.position = laneB.blueWaypoints[0].transform.position;
					}

                    // Only heroes with a HUD slot look up the shared HUD objects: slot icons,
                    // level labels, name, HP and XP texts and bars, and respawn timers and black
                    // screens.
                    if(heroSlot > 0)
                    {
                        selectedSprite = GameObject.Find("HeroSlots/Selected").transform;
                        if(selectedSprite.collider != null && selectedSprite.collider.enabled)
                        {
                            selectedSprite.collider.isTrigger = false;
                            selectedSprite.collider.enabled = false;
                        }

                        heroIcons[0] = GameObject.Find("_PlayerSlot1/HeroIcon").transform;
                        heroIcons[1] = GameObject.Find("_PlayerSlot2/HeroIcon").transform;
                        heroIcons[2] = GameObject.Find("_PlayerSlot3/HeroIcon").transform;

                        heroIconsMaterial[0] = heroIcons[0].GetComponent<Renderer>().material;
                        heroIconsMaterial[1] = heroIcons[1].gameObject.GetComponent<Renderer>().material;
                        heroIconsMaterial[2] = heroIcons[2].gameObject.GetComponent<Renderer>().material;

                        levelSprite[0] = GameObject.Find("_PlayerSlot1/BackgroundLevel/HeroLevel").GetComponent<SpriteText>();
                        levelSprite[1] = GameObject.Find("_PlayerSlot2/BackgroundLevel/HeroLevel").GetComponent<SpriteText>();
                        levelSprite[2] = GameObject.Find("_PlayerSlot3/BackgroundLevel/HeroLevel").GetComponent<SpriteText>();

                        for (int i = 0; i < levelSprite.Length; i++)
                        {
                            levelSpriteParent[i] = levelSprite[i].gameObject.transform.parent.gameObject;
                        }

                        nameSprite = GameObject.Find("HeroHUDName").GetComponent<SpriteText>();
                        hpText = GameObject.Find("HeroHUDHP").GetComponent<SpriteText>();

                        xpText = GameObject.Find("HeroHUDXP").GetComponent<SpriteText>();

                        hpBar = GameObject.Find("HPBar").GetComponent<UIProgressBar>();
                        xpBar = GameObject.Find("XPBar").GetComponent<UIProgressBar>();

                        respawnTimerText[0] = GameObject.Find("_PlayerSlot1/RespawnHero").GetComponent<SpriteText>();
                        respawnTimerText[1] = GameObject.Find("_PlayerSlot2/RespawnHero").GetComponent<SpriteText>();
                        respawnTimerText[2] = GameObject.Find("_PlayerSlot3/RespawnHero").GetComponent<SpriteText>();

                        respawnBlackScreen[0] = GameObject.Find("_PlayerSlot1/RespawnBlackScreen");
                        respawnBlackScreen[1] = GameObject.Find("_PlayerSlot2/RespawnBlackScreen");
                        respawnBlackScreen[2] = GameObject.Find("_PlayerSlot3/RespawnBlackScreen");
                    }
                	// Puts this hero's small icon and level on its own HUD slot.
                	heroIconsMaterial[heroSlot - 1].SetTexture("_MainTex", iconSmall);
                    levelSprite[heroSlot - 1].Text = Strings.HUD_LV + levelCurrent;
				}
				else
				{
					if (LaneNumber == 1)
					{
						target.transform.position = laneA.redWaypoints[0].transform.position;
					}
					else
					{
						target.transform.position = laneB.redWaypoints[0].transform.position;
					}

					// Red heroes with a negative heroSlot that are not bosses use the alternate
					// darkMaterial on their renderer.
					if (heroSlot < 0 && !isBoss)
					{
						heroRenderer.material = darkMaterial;
					}
				}
			}
            // Red heroes spend their starting skill points automatically, one try for each point
            // they began with: the skill at index 3 first whenever it can level, otherwise a random
            // one from 0 to 2; the try is lost if the random pick cannot level.
            if (gameObject.tag == TAG_HERO && gameObject.layer == redLayer)
            {
                // The loop count is copied into startingPoints before any skill is levelled, so it
                // runs for the points held on entry.
                if (skillPoints > 0)
                {
                    for (int i = 0, startingPoints = skillPoints; i < startingPoints; i++)
                    {
                        if (skillController.CheckLevelUp(3))
                        {
                            skillController.LevelUpSkill(3);
                        }
                        else
                        {
                            randomSkill = UnityEngine.Random.Range(0, 3);
                            if (skillController.CheckLevelUp(randomSkill))
                            {
                                skillController.LevelUpSkill(randomSkill);
                            }
                        }
                    }
                }
            }
            // Pushes the current stats into the colliders, health bar, FSM damage, steering speed
            // and level label now that every reference is resolved.
            RefreshViewAndChaseRange();
            RefreshAttackRange();
            RefreshHpMax();
            RefreshDamage();
            RefreshMovement();
            RefreshLevelLabel();




            // A minion's side comes from minionSide rather than its prefab layer, and it is
            // mirrored into both myLayer and the FSM's myLayer. Other characters send the layer
            // they already have.
            if (gameObject.tag == TAG_MINION)
            {
                if (minionSide == (int)AIStats.MinionSide.RED)
                {
                    behavior.FsmVariables.GetFsmInt("myLayer").Value = redLayer;
                    myLayer = redLayer;
                }
                else
                {
                    behavior.FsmVariables.GetFsmInt("myLayer").Value = blueLayer;
                    myLayer = blueLayer;
                }
            }
            else
            {
                behavior.FsmVariables.GetFsmInt("myLayer").Value = myLayer;
            }

            // The original minimap material is kept only when an alert material exists, because
            // only then does MinimapAttackedFeedback swap materials.
            if (minimapAlertMaterial != null && healthManager != null)
            {
                minimapOriginalMaterial = healthManager.mapX.renderer.material;
            }

            // Set last, so a failure earlier in setup leaves the character unawakened and
            // FixedUpdate idle.
            bAwakened = true;
        }

        // Runs on every call, including repeat calls after setup. Child components with a StartMe
        // method are (re)started.
        this.BroadcastMessage("StartMe", SendMessageOptions.DontRequireReceiver);
        
        if (isPlayer)
        {
            InputController.instance.startHero();
            RefreshXPLabel();
        }

        // The target markers show the opposing side's colors: a blue character uses the Red
        // selection children and a red one uses the Blue ones.
        if (transform.FindChild("Feedback") != null)
        {
            feedbackTransform = transform.FindChild("Feedback");

            if (myLayer == blueLayer)
            {
                enemyFeedback = feedbackTransform.FindChild("SelectionRed");
                towerFeedback = feedbackTransform.FindChild("SelectionRedTower");
                sourceFeedback = feedbackTransform.FindChild("SelectionRedSource");
            }
            else
            {
                enemyFeedback = feedbackTransform.FindChild("SelectionBlue");
                towerFeedback = feedbackTransform.FindChild("SelectionBlueTower");
                sourceFeedback = feedbackTransform.FindChild("SelectionBlueSource");
            }
        }

        disableFeedbackPosition = new Vector3(0, -5000, 0);
    }

    /// <summary>
    /// Re-applies everything buffs can touch, except maximum health.
    /// </summary>
    public void RefreshBuffs()
    {
        RefreshViewAndChaseRange();
        RefreshAttackRange();
        RefreshDamage();
        RefreshMovement();
        RefreshLevelLabel();
    }

    /// <summary>
    /// Redraws the shared HUD for this hero; only the player's hero updates anything.
    /// </summary>
    public void ChangeUI()
    {
        if (isPlayer)
        {
            // Slides the selection highlight horizontally onto this hero's slot icon and keeps its
            // height and depth.
            selectedSprite.position = new Vector3(heroIcons[heroSlot - 1].position.x, selectedSprite.position.y, selectedSprite.position.z);

            nameSprite.Text = sName.ToUpper();
            RefreshHPLabel();
            hpBar.Value = (float)hpCurrent / (float)(hpMax + hpMaxBuff);
            RefreshXPLabel();

            // For each of the four skills, the level-up button is shown only when CheckLevelUp
            // allows it. Unlearned skills get empty bars, while learned skills are grayed unless
            // Ready and show a full cooldown bar only when Ready.
            for (int i = 0; i < 4; i++)
            {
                if (skillController.skillState[i] == SkillController.state.Ready)
                {
                    skillController.Grayscale(i, false);
                }
                else
                {
                    skillController.Grayscale(i, true);
                }

                if (skillController.CheckLevelUp(i))
                {
                    levelUpButton[i].active = true;
                }
                else
                {
                    levelUpButton[i].active = false;
                }

                if (skillController.skillLevels[i] <= 0)
                {
                    skillController.Grayscale(i, true);
                    cooldownBar[i].Value = 0;
                    skillLevelBar[i].Value = 0;
                }
                else
                {
                    if (skillController.skillState[i] == SkillController.state.Ready)
                    {
                        skillController.Grayscale(i, false);
                    }
                    else
                    {
                        skillController.Grayscale(i, true);
                    }

                    // Shows skill progress as a fraction of its maximum level; for example, level
                    // 2 of 4 gives 0.5.
                    skillLevelBar[i].Value = (float)skillController.skillLevels[i] / (float)skillController.maxSkillLevels[i];

                    if (skillController.skillState[i] == SkillController.state.Ready)
                    {
                        cooldownBar[i].Value = 1;
                    }
                    else
                    {
                        cooldownBar[i].Value = 0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs only after AwakeCharacter. In order it clears dead opponents, refreshes stats, corrects
    /// positions, ticks skill cooldowns, runs the death timer and respawn, and steers the return to
    /// the altar.
    /// </summary>
    void FixedUpdate()
    {
        if (bAwakened)
        {
            // A dead character drops its own opponent, and for the player's hero the input target
            // as well.
            if (hpCurrent <= 0)
            {
                if (isPlayer)
                {
                    InputController.instance.targetOpponent = null;
                }
                targetOpponent = null;
            }

            // An opponent that has died is dropped: the FSM gets InvalidOpponent, and the player's
            // hero also clears its input target and target marker.
            if (targetOpponent != null && targetOpponent.GetComponent<AttributesController>().hpCurrent <= 0)
            {
                if (isPlayer)
                {
                    GameObject.Find("InputManager").GetComponent<InputController>().targetOpponent = null;
                    DisableOpponentFeedback();
                }            
                behavior.Fsm.Event("InvalidOpponent");
                targetOpponent = null;
            }
            
            // Movement and damage are refreshed every physics step, so buff changes reach the
            // steering agent and FSM within one step without an explicit refresh.
            RefreshMovement();
            RefreshDamage();
            
            // A living character that sinks below ground is snapped back to height 0, and its
            // model's local position is reset when the model sinks to or below its local origin.
            if (myTransform.position.y < 0 && gameObject.layer != mortoLayer)
            {
                myTransform.position = new Vector3(transform.position.x, 0, transform.position.z);
            }
            if (characterModel.transform.localPosition.y <= 0 && gameObject.layer != mortoLayer)
            {
                characterModel.transform.localPosition = new Vector3(0, 0, 0);
            }

            // A character on the Morto layer that rises above height 1 is sent to a fixed far-off
            // position.
            if (myTransform.position.y > 1 && gameObject.layer == mortoLayer)
            {
                myTransform.position = new Vector3(500000.0f, 500000.0f, 50000.0f);
            }
            
            // Loops over cooldownSkills.Length, so SkillController's skillLevels, skillState and
            // inGray arrays must be at least that long.
            if (gameObject.tag == TAG_HERO && cooldownSkills.Length > 0)
            {
                for (int i = 0; i < cooldownSkills.Length; i++)
                {
                    // Skills with no levels are kept gray regardless of state.
                    if (skillController.skillLevels[i] <= 0 && !skillController.inGray[i])
                    {
                        skillController.Grayscale(i, true);
                    }

                    //Se os heróis estão executando uma skill ou estão mortos
                    if (behavior.ActiveStateName == "Skill" || behavior.ActiveStateName == "Skill Anticipation" 
                        || behavior.ActiveStateName == "Dead" || behavior.ActiveStateName == "ZeroHP" 
                        || behavior.ActiveStateName == "Stun")
                    {
                        //E tem alguma skill que não está em cinza
                        if (!skillController.inGray[i])
                        {
                            //Então coloca em cinza
                            skillController.Grayscale(i, true);
                        }
                    }
                    else if (behavior.ActiveStateName != "Skill" && behavior.ActiveStateName != "Skill Anticipation" 
                        && behavior.ActiveStateName != "Dead" && behavior.ActiveStateName != "ZeroHP" 
                        && behavior.ActiveStateName != "Stun"
                        && skillController.skillLevels[i] > 0 && skillController.skillState[i] == SkillController.state.Ready 
                        && skillController.inGray[i] == true)
                    {
                        // A skill turns back to color only when the FSM is in none of the blocking
                        // states, the skill is learned and Ready, and it is currently gray.
                        skillController.Grayscale(i, false);
                    }
                    
                    // Only the player's hero shows the cancel icon, and only while that skill is
                    // in Anticipation.
                    if (isPlayer)
                    {
                        if (skillController.skillState[i] == SkillController.state.Anticipation)
                        {
                            if (!skillController.cancelIcon[i].renderer.enabled)
                            {
                                skillController.cancelIcon[i].renderer.enabled = true;
                            }
                        }
                        else
                        {
                            if (skillController.cancelIcon[i].renderer.enabled)
                            {
                                skillController.cancelIcon[i].renderer.enabled = false;
                            }
                        }
                    }

                    if (skillController.skillState[i] == SkillController.state.InCooldown)
                    {
                        if (cooldownSkills[i] < cooldownToCast[i])
                        {
                            // Progress grows by elapsed time times the regeneration sum. For
                            // example, with cooldownToCast 10, a sum of 1 takes 10 seconds and a
                            // sum of 2 takes 5. A sum of zero or below freezes the cooldown.
                            if( ( this.abilityRegeneration + this.abilityRegenerationBuff ) > 0 )
                            {
                                cooldownSkills[i] += Time.fixedDeltaTime * ( this.abilityRegeneration + this.abilityRegenerationBuff );
                                if(isPlayer)
                                {
                                    cooldownBar[i].Value = cooldownSkills[i] / cooldownToCast[i];
                                }
                            }
                        }
                        else
                        {
                            // Once progress reaches the target, it resets to 0 for the next cast
                            // and the skill becomes Ready, with a full bar for the player.
                            cooldownSkills[i] = 0;
                            skillController.skillState[i] = SkillController.state.Ready;
                            if (isPlayer)
                            {
                                cooldownBar[i].Value = 1;
                            }
                        }
                    }
                }
            }

            // The FSM's isDead flag drives the countdown, and for a hero with a HUD slot it also
            // hides the level badge and shows the respawn overlay.
            if (behavior.Fsm.GetFsmBool("isDead").Value == true)
            {
                if (respawnHero > 0)
                {
                    respawnHero -= Time.fixedDeltaTime;
                }

                if (heroSlot > 0)
                {
					if (levelSpriteParent[heroSlot - 1].active)
					{
						levelSpriteParent[heroSlot - 1].SetActiveRecursively(false);
					}

					// The timer label rounds to the nearest second by adding 0.5 before
					// truncating; for example, 3.4 shows 3 and 3.6 shows 4.
					respawnTimerText[heroSlot - 1].Text = ((int)(respawnHero + 0.5f)).ToString();

                    if (heroIcons[heroSlot - 1].gameObject.active && !respawnBlackScreen[heroSlot - 1].active)
                    {
                        respawnBlackScreen[heroSlot - 1].active = true;
                    }
                }
            }

            // Hides the respawn overlay again as soon as the hero has health.
            if (heroSlot > 0 && hpCurrent > 0 && respawnBlackScreen[heroSlot - 1].active)
            {
                respawnBlackScreen[heroSlot - 1].active = false;
            }
            
            // This check does not depend on isDead, so it fires as soon as the countdown reaches
            // zero or below.
            if (respawnHero <= 0)
            {
                if (behavior.ActiveStateName == "Dead")
                {
                    behavior.Fsm.Event("EndDead");
                }

                behavior.Fsm.GetFsmBool("isDead").Value = false;
                behavior.Fsm.GetFsmBool("isValid").Value = true;
                // Every respawn adds 5 seconds to the FSM's timeToRespawn before RespawnHero reads
                // it back. A first value of 10 becomes 15 for the next death, then 20, and so on.
                behavior.Fsm.GetFsmFloat("timeToRespawn").Value += 5;
                behavior.Fsm.GetFsmGameObject("Opponent").Value = null;

                RespawnHero();
            }

            // Counts down the throttle used by CheckDamagedMessages.
            if (lastTowerSourceAttackedTime > 0)
            {
                lastTowerSourceAttackedTime -= Time.fixedDeltaTime;
            }

            // While returning, the opponent is cleared and "Target Set" is fired every physics
            // step, with the target placed on the previous waypoint of the lane and side, or on
            // spawnPoint once laneWayPoint is 0.
            if (returningToAltar)
            {
                behavior.Fsm.Variables.GetFsmGameObject("Opponent").Value = null;

                if (laneWayPoint > 0)
                {
                    if (LaneNumber == 1)
                    {
                        if (myLayer == blueLayer)
                        {
                            target.transform.position = laneA.blueWaypoints[laneWayPoint - 1].transform.position;
                            behavior.Fsm.Event("Target Set");
                        }
                        else if (myLayer == redLayer)
                        {
                            target.transform.position = laneA.redWaypoints[laneWayPoint - 1].transform.position;
                            behavior.Fsm.Event("Target Set");
                        }
                    }
                    else
                    {
                        if (myLayer == blueLayer)
                        {
                            target.transform.position = laneB.blueWaypoints[laneWayPoint - 1].transform.position;
                            behavior.Fsm.Event("Target Set");
                        }
                        else if (myLayer == redLayer)
                        {
                            target.transform.position = laneB.redWaypoints[laneWayPoint - 1].transform.position;
                            behavior.Fsm.Event("Target Set");
                        }
                    }
                }
                else
                {
                    target.transform.position = spawnPoint.position;
                    behavior.Fsm.Event("Target Set");
                }
            }

            // While a minion is in the FSM's Attack state, its rigidbody flips between kinematic
            // and non-kinematic on each physics step.
            if (gameObject.tag == TAG_MINION && behavior.ActiveStateName == "Attack")
            {
                rigidbody.isKinematic = !rigidbody.isKinematic;
            }
        }
    }

    /// <summary>
    /// Applies a hit reduced by armor. A hit that brings health to zero runs the death sequence; a
    /// hit that does not triggers the bot reaction and the under-attack messages.
    /// </summary>
    public void DoDamage(int opponentTotalDamage)
    {
        if (isInvincible)
        {
            return;
        }

        if (hpCurrent > 0)
        {
            // Armor is floored and added to armorBuff, and every landed hit costs at least 1. For
            // example, 20 damage against armor 5.7 and buff 2 deals 13, while 6 damage against
            // armor 10 deals 1.
            int myDamage = opponentTotalDamage - (Mathf.FloorToInt(armor) + armorBuff);
			if (myDamage <= 0)
			{
				myDamage = 1;
			}
            
            hpCurrent -= myDamage;
            if (hpCurrent <= 0)
            {
                // A dying minion leaves the AIStats lane list for its side and lane, the same
                // lists the AI reads for minion counts.
                if (gameObject.tag == TAG_MINION)
                {
                    if (myLayer == redLayer)
                    {
                        if (LaneNumber == 1)
                        {
                            aiStats.redMinionsInLaneA.Remove(this);
                        }
                        else
                        {
                            aiStats.redMinionsInLaneB.Remove(this);
                        }
                    }
                    else if (myLayer == blueLayer && isValid.Value)
                    {
                        if (LaneNumber == 1)
                        {
                            aiStats.blueMinionsInLaneA.Remove(this);
                        }
                        else
                        {
                            aiStats.blueMinionsInLaneB.Remove(this);
                        }
                    }
                }
                
                hpCurrent = 0;

                // A death during a skill sends ResetScript to the skill selected by the FSM's
                // indexSkill.
                if (behavior.ActiveStateName == "Skill")
                {
                    gameObject.GetComponent<SkillController>().skill[behavior.Fsm.GetFsmInt("indexSkill").Value].SendMessage("ResetScript");
                }

                if (stunEffect != null)
                {
                    stunEffect.SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
                }

                // ZeroHP moves the FSM into its death handling. The flags below stop any opponent
                // tracking or altar return that was in progress.
                behavior.Fsm.Event("ZeroHP");

                mantainOpponent = false;
                returningToAltar = false;
                myLastOpponent = null;

                SendMessage("Death", SendMessageOptions.DontRequireReceiver);

                // Minions are moved away after 2 seconds and heroes after 4. RespawnHero's
                // CancelInvoke drops these if respawn comes first.
                if (gameObject.tag == TAG_MINION)
                {
                    Invoke("MoveFarAway", 2.0f);
                }
                else if (gameObject.tag == TAG_HERO)
                {
                    Invoke("MoveFarAway", 4.0f);
                }

                healthManager.SetHp(0);
                healthManager.mapX.renderer.enabled = false;

                // The death effect is triggered 1 second after death through the delayed DeathFX
                // call.
                Invoke("DeathFX", 1.0f);

                if (gameObject.tag == TAG_HERO)
                {
                    ItemManager.instance.CheckDeadHeros();
                }
                //Play death audio, stop the previous audio;
                if (soundEffect != null)
                {
                    // Any playing sound is stopped before the hero's death clip is played below.
                    AudioManager.instance.Stop(soundEffect, true);
                }
                //Play the death audio clip
                if(heroSlot > 0)
                {
                    // The respawn overlay is shown right away and the level badge hidden, before
                    // FixedUpdate's countdown starts.
                    respawnBlackScreen[heroSlot - 1].active = true;
                    levelSpriteParent[heroSlot - 1].SetActiveRecursively(false);
                    
                    if(isPlayer && deathAudio != null)
                    {
                        AudioManager.instance.Play(soundEffect, deathAudio, false);
                    }
                }
                
                if (shadow != null)
                {
                    shadow.enabled = false;
                }
                
                DisableOpponentFeedback();
                
                // cameraTarget is moved to the death spot unless the character is already on the
                // Morto layer.
                if (cameraTarget != null && gameObject.layer != LayerMask.NameToLayer("Morto"))
                {
                    cameraTarget.transform.position = transform.position;
                }

                // totalDead counts deaths since AwakeCharacter reset it to 0.
                totalDead++;

                CheckDeathMessages();
            }
            else
            {
                //Reacao dos bots qd eles são atacados pelos players...
                if (!isPlayer && gameObject.tag == TAG_HERO)
                {
                    gameObject.SendMessage("CheckAttackedReaction", SendMessageOptions.DontRequireReceiver);
                }

                // Tower and nexus messages are throttled inside CheckDamagedMessages.
                CheckDamagedMessages();
            }

            // The health manager receives the armor-reduced amount, including the minimum of 1.
            healthManager.SetDamage(myDamage);
            if (isPlayer)
            {
                RefreshHPLabel();
            }

            // Every health change on a blue hero calls InputController's NearDeath.
            if (gameObject.tag == TAG_HERO && myLayer == blueLayer)
            {
                CheckNearDeath();
            }
        }
    }

    /// <summary>
    /// Adds hpValue to health without armor: positive values heal and negative ones hurt. Nothing
    /// changes for dead characters or ones on the Morto layer, and invincibility blocks only
    /// negative values.
    /// </summary>
    public void ApplyHpCurrent(int hpValue)
    {
        if (hpValue < 0 && isInvincible)
        {
            return;
        }
        if (hpCurrent > 0 && gameObject.layer != mortoLayer)
        {
            hpCurrent += hpValue;
            // Healing is capped at hpMax + hpMaxBuff; for example, 90 + 25 with hpMax 100 and no
            // buff gives 100.
            if (hpCurrent > hpMax + hpMaxBuff)
            {
                hpCurrent = hpMax + hpMaxBuff;
            }
            if (hpCurrent <= 0)
            {
                if (gameObject.tag == TAG_MINION)
                {
                    if (myLayer == redLayer && isValid.Value)
                    {
                        if (LaneNumber == 1)
                        {
                            aiStats.redMinionsInLaneA.Remove(this);
                        }
                        else
                        {
                            aiStats.redMinionsInLaneB.Remove(this);
                        }
                    }
                    else if (myLayer == blueLayer && isValid.Value)
                    {
                        if (LaneNumber == 1)
                        {
                            aiStats.blueMinionsInLaneA.Remove(this);
                        }
                        else
                        {
                            aiStats.blueMinionsInLaneB.Remove(this);
                        }
                    }
                }
                
                hpCurrent = 0;

                if (behavior.ActiveStateName == "Skill")
                {
                    gameObject.GetComponent<SkillController>().skill[behavior.Fsm.GetFsmInt("indexSkill").Value].SendMessage("ResetScript");
                }

                if (stunEffect != null)
                {
                    stunEffect.SendMessage("Deactivate", SendMessageOptions.DontRequireReceiver);
                }

                 // Unlike DoDamage, this death path also stops steering when a
                 // SteeringAgentComponent is present.
                 if (GetComponent<SteeringAgentComponent>() != null)
                 {
                     GetComponent<SteeringAgentComponent>().StopSteering();    
                 }

                behavior.Fsm.Event("ZeroHP");

                mantainOpponent = false;
                returningToAltar = false;
                myLastOpponent = null;

                SendMessage("Death", SendMessageOptions.DontRequireReceiver);

                if (gameObject.tag == TAG_MINION)
                {
                    Invoke("MoveFarAway", 2.0f);
                }
                else if (gameObject.tag == TAG_HERO)
                {
                    Invoke("MoveFarAway", 4.0f);
                }

                healthManager.SetHp(0);
                healthManager.mapX.renderer.enabled = false;

                if (soundEffect != null)
                {
                    AudioManager.instance.Stop(soundEffect, true);
                }

                Invoke("DeathFX", 1.0f);

                if (gameObject.tag == TAG_HERO)
                {
                    ItemManager.instance.CheckDeadHeros();
                }
                
                DisableOpponentFeedback();
                
                if (cameraTarget != null && gameObject.layer != LayerMask.NameToLayer("Morto"))
                {
                    cameraTarget.transform.position = transform.position;
                }

                totalDead++;

                CheckDeathMessages();
            }

            // Runs after both outcomes, so the bar shows 0 after a death and the new value
            // otherwise.
            healthManager.SetHp(hpCurrent);

            if (isPlayer)
            {
                RefreshHPLabel();
            }

            if (gameObject.tag == TAG_HERO && myLayer == blueLayer)
            {
                CheckNearDeath();
            }
        }
    }

    /// <summary>
    /// Compared with hpMax alone, without hpMaxBuff; for example, 45 of 60 gives 75, and buffed
    /// health can exceed 100.
    /// </summary>
    public float GetPercentualHP()
    {
        return (hpCurrent / Convert.ToSingle(hpMax)) * 100.0f;
    }

	/// <summary>
	/// Points an AI character's target at the first waypoint of its side on the given lane. The
	/// player's hero and characters on neither side are left unchanged.
	/// </summary>
	public void StartLane(GameObject lane)
	{
		if (myLayer == blueLayer && !isPlayer)
		{
			target.transform.position = lane.GetComponent<LaneWaypointController>().blueWaypoints[0].transform.position;
		}
		if (myLayer == redLayer && !isPlayer)
		{
			target.transform.position = lane.GetComponent<LaneWaypointController>().redWaypoints[0].transform.position;
		}
	}

    /// <summary>
    /// Set up variables about character model
    /// </summary>
    private void StartCharacterModel()
    {
        // Uses the first Animation component found on this object or its children.
        characterModel = GetComponentInChildren<Animation>().gameObject;
        behavior.Fsm.GetFsmGameObject("characterModel").Value = characterModel;
    }

    /// <summary>
    /// Set up current hp
    /// </summary>
    private void StartHP()
    {
        // Health starts full, including any current hpMaxBuff.
        hpCurrent = hpMax + hpMaxBuff;
    }

    /// <summary>
    /// Reset variables to respawn hero
    /// </summary>
    private void RespawnHero()
    {
        // Restores a dead character. SetLayers reapplies its side layer and range colliders,
        // pending Invokes are cancelled, buffs are cleared, health is refilled, and the character
        // is placed at the spawn point.
        if (bAwakened)
        {
            if(healthManager != null)
            {
                healthManager.ShowHealthBar();
            }
            
            SetLayers(myStringLayer);
            
            // Cancels every pending Invoke on this component, including MoveFarAway, DeathFX and
            // the minimap flashing, so none of them fire after respawn.
            CancelInvoke();
            DebuffAll();
            StartHP();
            
            RefreshHpMax();
            RefreshMovement();
            RefreshAttackRange();
            RefreshViewAndChaseRange();
            
            // The countdown for the next death uses timeToRespawn, which FixedUpdate has just
            // raised by 5.
            respawnHero = behavior.FsmVariables.GetFsmFloat("timeToRespawn").Value;
            
            //Define que o sprite vai respawnar na sua posição inicial
            if (spawnPoint == null)
            {
                spawnPoint = behavior.Fsm.GetFsmGameObject("SpawnPoint").Value.transform;
            }
            // When spawnPoint is unset, it falls back to the FSM's "SpawnPoint" object and is then
            // cached.
            transform.position = spawnPoint.position;

            healthManager.mapX.renderer.enabled = true;

            if (gameObject.tag == TAG_HERO)
            {
                heroRenderer.enabled = true;
                if (heroSlot > 0)
                {
                    respawnBlackScreen[heroSlot - 1].active = false;
                    respawnTimerText[heroSlot - 1].Text = string.Empty;

					levelSpriteParent[heroSlot - 1].SetActiveRecursively(true);
				
					if (isPlayer)
					{
						if (respawAudio != null)
						{
							AudioManager.instance.Play(soundEffect, respawAudio, false);
						}

                        RefreshHPLabel();
                        CheckNearDeath();
                    }
                }

                SendMessage("Respawn", SendMessageOptions.DontRequireReceiver);
            }

            // Turns physics back on in case the minion Attack toggle in FixedUpdate left the body
            // kinematic.
            rigidbody.isKinematic = false;

            if (shadow != null)
            {
                shadow.enabled = true;
            }
        }
    }
    /// <summary>
    /// Sets the health bar's maximum to the buffed value hpMax + hpMaxBuff.
    /// </summary>
    public void RefreshHpMax()
    {
        if (healthManager != null)
        {
            healthManager.StartHealth(hpMax + hpMaxBuff);
        }
    }
    public void RefreshDamage()
    {
        FSMDamage.Value = Mathf.FloorToInt(damage) + damageBuff;
    }
    public void RefreshMovement()
    {
        if (steeringAgent != null)
        {
            if (movement + movementBuff > 0)
            {
                // For example, movement 300 with a buff of 50 gives a max speed of 5. A total of
                // zero or below stops the agent.
                steeringAgent.m_maxSpeed = (movement + movementBuff) / 70;
            }
            else
            {
                steeringAgent.m_maxSpeed = 0;
            }
        }
    }
    public void RefreshAttackRange()
    {
        if (myAttackRange != null)
        {
            // The collider radius is the base range plus buff; for example, 4 + 1.5 gives 5.5.
            myAttackRange.radius = attackRange + attackRangeBuff;
        }
    }
    public void RefreshViewAndChaseRange()
    {
        if (myViewRange != null)
        {
            // View range takes no buff and chaseRange is not applied here.
            myViewRange.radius = viewRange;
        }
    }

    /// <summary>
    /// Set cooldown to an ability
    /// </summary>
    /// <param name="indexSkill">Index of skill</param>
    /// <param name="coolingTime">Cooling time</param>
    public void SetCooldown(int indexSkill, float coolingTime)
    {
        // A negative index is ignored. Progress restarts at 0 and the skill turns InCooldown,
        // which FixedUpdate advances until it is Ready.
        if (indexSkill >= 0)
        {
            cooldownSkills[indexSkill] = 0;
            cooldownToCast[indexSkill] = coolingTime;
            skillController.skillState[indexSkill] = SkillController.state.InCooldown;
        }
    }

    /// <summary>
    /// Runs before AwakeCharacter and caches the references that do not depend on side or tag.
    /// </summary>
    private void Awake()
    {
        skillController = GetComponent<SkillController>();

        redLayer = LayerMask.NameToLayer("RedSide");
        blueLayer = LayerMask.NameToLayer("BlueSide");
        redStructureLayer = LayerMask.NameToLayer("RedStructures");
        blueStructureLayer = LayerMask.NameToLayer("BlueStructures");
        mortoLayer = LayerMask.NameToLayer("Morto");
        
        myLayer = gameObject.layer;
        
        for (int i = 0; i < skillSlots.Length; i++)
        {
            // Runs for every character, so the scene must contain Skill01Slot to Skill04Slot, each
            // with Cooldown, LevelUp and SkillLevelBar children.
            skillSlots[i] = GameObject.Find("Skill0" + (i + 1).ToString() + "Slot").transform;
            cooldownBar[i] = skillSlots[i].FindChild("Cooldown").GetComponent<UIProgressBar>();
            levelUpButton[i] = skillSlots[i].FindChild("LevelUp").gameObject;
            skillLevelBar[i] = skillSlots[i].FindChild("SkillLevelBar").GetComponent<UIProgressBar>();
        }
        
        // Each AnchorPivot child fills the pivot field for its position; a second pivot with the
        // same position replaces the first.
        foreach (AnchorPivot pivot in GetComponentsInChildren<AnchorPivot>())
        {
            switch (pivot.pivotPosition)
            {
                case AnchorPivot.PivotPosition.head:
                    PivotHead = pivot.transform; break;
                case AnchorPivot.PivotPosition.top:
                    PivotTop = pivot.transform; break;
                case AnchorPivot.PivotPosition.rip:
                    PivotRip = pivot.transform; break;
                case AnchorPivot.PivotPosition.feet:
                    PivotFeet = pivot.transform; break;
                case AnchorPivot.PivotPosition.cameraTarget:
                    cameraTarget = pivot.transform; break;
                case AnchorPivot.PivotPosition.cameraPivot:
                    PivotCamera = pivot.transform; break;
                case AnchorPivot.PivotPosition.attackPivot:
                    PivotAttack = pivot.transform; break;
                default: break;
            }
        }
        
        // The assigned death effect is instantiated and the field then points to that instance,
        // attached at the head pivot or at the root with zero offset.
        if (fxDeath != null)
        {
            fxDeath = (Transform)Instantiate(fxDeath);
            if (PivotHead != null)
            {
                fxDeath.parent = PivotHead;
            }
            else
            {
                fxDeath.parent = transform;
            }
            fxDeath.localPosition = Vector3.zero;
        }
    }
    
    /// <summary>
    /// Adjust the layer of hero
    /// </summary>
    /// <param name="sLayer">Text of layer</param>
    public void SetLayers(string sLayer)
    {
        // Re-finds the AttackRange and ViewRange children on every call, so both must exist.
        myStringLayer = sLayer;

        myAttackRange = transform.Find("AttackRange").GetComponent<SphereCollider>();
        myViewRange = transform.Find("ViewRange").GetComponent<SphereCollider>();

        // The name is matched against the BlueSide and RedSide layer names. For example,
        // SetLayers("RedSide") puts the body on RedSide and both range colliders on TriggerRed and
        // activates them. Any other name leaves the layers as they are.
        if (sLayer == LayerMask.LayerToName(blueLayer))
        {
            gameObject.layer = blueLayer;
        
            if( myViewRange != null )
            {
                myViewRange.gameObject.layer = LayerMask.NameToLayer("TriggerBlue");
                myViewRange.gameObject.active = true;
            }

            if( myAttackRange != null )
            {
                myAttackRange.gameObject.layer = LayerMask.NameToLayer("TriggerBlue");
                myAttackRange.gameObject.active = true;
            }
        }
        else if (sLayer == LayerMask.LayerToName(redLayer))
        {
            gameObject.layer = redLayer;
        
            if( myViewRange != null )
            {
                myViewRange.gameObject.layer = LayerMask.NameToLayer("TriggerRed");
                myViewRange.gameObject.active = true;
            }
        
            if( myAttackRange != null )
            {
                myAttackRange.gameObject.layer = LayerMask.NameToLayer("TriggerRed");
                myAttackRange.gameObject.active = true;
            }
        }
        
        myLayer = gameObject.layer;
    }

    /// <summary>
    /// Return a bool value indicating whether or not a skill can be used
    /// </summary>
    /// <returns>True if the skill can be used</returns>
    public bool GetCanUseSkill(int skill)
    {
        //Checa pela skill selecionada (player)
        if (isPlayer)
        {
            // The player may use a skill only when that skill is Ready and the FSM is not already
            // in Skill or Skill Anticipation.
            return skillController.skillState[skill] == SkillController.state.Ready && behavior.ActiveStateName != "Skill" && behavior.ActiveStateName != "Skill Anticipation";
        }
        else //Checa pela skill selecionada (IA)
        {
            // For AI the skill argument is not read: use is refused while any skill is Using or in
            // Anticipation, or while the FSM is in Skill, Attack or Skill Anticipation.
            bool canUse = true;
            foreach (SkillController.state state in GetComponent<SkillController>().skillState)
            {
                if (state == SkillController.state.Using || state == SkillController.state.Anticipation)
                {
                    canUse = false;
                }
            }

            if (behavior.ActiveStateName == "Skill" || behavior.ActiveStateName == "Attack" || behavior.ActiveStateName == "Skill Anticipation")
            {
                canUse = false;
            }

            return canUse;
        }
    }

    /// <summary>
    /// Update the opponent feedback FX to whatever is the opponent currently
    /// </summary>
    /// <param name="opponent">The transform of the current opponent</param>
    public void SetOpponentFeedback(Transform opponent)
    {
        // Only the player's hero shows target markers; other characters park all of them.
        if(!isPlayer)
        {
            DisableOpponentFeedback();
            return;
        }

        // The marker matching the opponent's tag is attached to it at zero offset with neutral
        // rotation, and the other two are parked under feedbackTransform. Other tags change
        // nothing.
        if(opponent.tag == TAG_HERO || opponent.tag == TAG_MINION)
        {
            enemyFeedback.parent = opponent;
            enemyFeedback.rotation = Quaternion.identity;
            enemyFeedback.localPosition = Vector3.zero;

            towerFeedback.parent = feedbackTransform;
            towerFeedback.localPosition = disableFeedbackPosition;
            sourceFeedback.parent = feedbackTransform;
            sourceFeedback.localPosition = disableFeedbackPosition;
        }
        else if(opponent.tag == "Tower")
        {
            towerFeedback.parent = opponent;
            towerFeedback.rotation = Quaternion.identity;
            towerFeedback.localPosition = Vector3.zero;
            enemyFeedback.parent = feedbackTransform;
            enemyFeedback.localPosition = disableFeedbackPosition;
            sourceFeedback.parent = feedbackTransform;
            sourceFeedback.localPosition = disableFeedbackPosition;
        }
        else if(opponent.tag == "Nexus")
        {
            sourceFeedback.parent = opponent;
            sourceFeedback.rotation = Quaternion.identity;
            sourceFeedback.localPosition = Vector3.zero;
            enemyFeedback.parent = feedbackTransform;
            enemyFeedback.localPosition = disableFeedbackPosition;
            towerFeedback.parent = feedbackTransform;
            towerFeedback.localPosition = disableFeedbackPosition;
        }
    }

    public void DisableOpponentFeedback()
    {
        // enemyFeedback stays null when there is no Feedback child or before AwakeCharacter has
        // run, and then nothing is moved.
        if (enemyFeedback == null)
        {
            return;
        }

        enemyFeedback.parent = feedbackTransform;
        enemyFeedback.localPosition = disableFeedbackPosition;
        towerFeedback.parent = feedbackTransform;
        towerFeedback.localPosition = disableFeedbackPosition;
        sourceFeedback.parent = feedbackTransform;
        sourceFeedback.localPosition = disableFeedbackPosition;
    }

    public void IncreaseSkillLevel(int index)
    {
        // Learning a skill's first level removes the gray and shows a full cooldown bar, so a
        // newly learned skill is shown as ready.
        if(skillController.skillLevels[index] == 0)
        {
            skillController.Grayscale(index, false);
            cooldownBar[index].Value = 1;
        }

        skillController.LevelUpSkill(index);
        skillLevelBar[index].Value = (float)skillController.skillLevels[index] / (float)skillController.maxSkillLevels[index];

        if(MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL)
        {
            Profile.instance.Save(sName + SaveKey.HERO_SKILL_LEVEL_PREFIX + index, skillController.skillLevels[index], true);
        }

        bLeveledUp = false;

        // bLeveledUp ends up true only if some skill can still level, and each button's visibility
        // is synced to CheckLevelUp.
        for (int i = 0; i < 4; i++)
        {
            if(skillController.CheckLevelUp(i))
            {
                levelUpButton[i].active = true;
                bLeveledUp = true;
            }
            else
            {
                levelUpButton[i].active = false;
            }
        }

        InputController.instance.FeedbackLevelUp();
    }

    private void CheckNearDeath()
    {
        InputController.instance.NearDeath();
    }
    
    /// <summary>
    /// Calls the Attack method inside Ammunition fire a bullet with defined parameters
    /// </summary>
    public void Attack(int idxSound, bool isRanged)
    {
        //Play attack sound effect.
        if (idxSound == 1)
        {
            if(attackSound1 != null)
            {
                // attackSound1 plays for idxSound 1 and attackSound2 for any other value; a
                // missing source plays nothing.
                AudioManager.instance.Play(attackSound1);
            }
        }
        else
        {
            if(attackSound2 != null)
            {
                AudioManager.instance.Play(attackSound2);
            }
        }

        //Get target
        if (isRanged)
        {
            // A ranged attack fires the current pool projectile from PivotAttack, or from the body
            // when there is no PivotAttack, at the FSM opponent and carries the FSM damage value.
            targetOpponent = behavior.Fsm.GetFsmGameObject("Opponent").Value;
            if (targetOpponent == null)
            {
                return;
            }

            // The projectile is activated before Shoot and deactivated again when Shoot returns
            // false.
            lstAmmunition[shootIndex].gameObject.SetActiveRecursively(true);
            //O hasShot verifica se a bala foi requisitada, caso contrário tenta outra no próximo update.
            
            if (PivotAttack == null)
            {
                hasShot = lstAmmunition[shootIndex].Shoot(myTransform.position, targetOpponent.transform, behavior.Fsm.Variables.GetFsmInt("damage").Value);
            }
            else
            {
                hasShot = lstAmmunition[shootIndex].Shoot(PivotAttack.position, targetOpponent.transform, behavior.Fsm.Variables.GetFsmInt("damage").Value);
            }
            
            // Round-robin example: with 10 entries, index 9 wraps to 0 after a successful shot.
            if (hasShot)
            {
                shootIndex++;
                if (shootIndex >= lstAmmunition.Count)
                {
                    shootIndex = 0;
                }
            }
            else
            {
                lstAmmunition[shootIndex].gameObject.SetActiveRecursively(false);
            }
        }
        else
        {
            // A melee hit goes straight to the opponent's DoDamage, but only while the opponent's
            // FSM isValid is true.
            targetOpponent = behavior.Fsm.GetFsmGameObject("Opponent").Value;
            if (targetOpponent != null)
            {
                bool isOpponentValid = targetOpponent.GetComponent<AttributesController>().behavior.FsmVariables.GetFsmBool("isValid").Value;
                if (isOpponentValid)
                {
                    //passa para o oponente o dano que o ataque deu a ele... 
                    targetOpponent.GetComponent<AttributesController>().DoDamage(behavior.Fsm.Variables.GetFsmInt("damage").Value);
                }
            }
        }
    }

    /// <summary>
    /// Ranged attack to goblin minion/hero
    /// </summary>
    public void RangedAttack()
    {
        // Same pool handling as the ranged path of Attack, but it always fires from the body
        // position.
        targetOpponent = behavior.Fsm.GetFsmGameObject("Opponent").Value;
        if (targetOpponent == null)
        {
            return;
        }

        lstAmmunition[shootIndex].gameObject.SetActiveRecursively(true);
        //O hasShot verifica se a bala foi requisitada, caso contrário tenta outra no próximo update.
        hasShot = lstAmmunition[shootIndex].Shoot(transform.position, targetOpponent.transform, behavior.Fsm.Variables.GetFsmInt("damage").Value);
        
        if (hasShot)
        {
            shootIndex++;
            if (shootIndex >= lstAmmunition.Count)
            {
                shootIndex = 0;
            }
        }
        else
        {
            lstAmmunition[shootIndex].gameObject.SetActiveRecursively(false);
        }
    }

    private void CheckDeathMessages()
    {
        // Towers on RedStructures announce an enemy tower lost; any other tower announces an ally
        // tower lost. A nexus (Source) shows no death message.
        if (characterType == CharacterType.Tower)
        {
            if (myLayer == redStructureLayer)
            {
                SceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ENEMY_TOWER_DESTROYED);
            }
            else
            {
                SceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ALLY_TOWER_DESTROYED);
            }
        }
        if (characterType == CharacterType.Hero)
        {
            if (myLayer == redLayer)
            {
                SceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ENEMY_HERO_KILLED + this.sName);
            }
            else
            {
                // A blue hero's death names the hero, unless it is InputController's current hero,
                // which gets its own message.
                if (this.gameObject != InputController.instance.hero)
                {
                    SceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ALLY_HERO_KILLED + this.sName);
                }
                else
                {
                    SceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_SELECTED_HERO_KILLED);
                }
            }
        }
    }

    private void MinimapAttackedFeedback()
    {
        // Each call swaps between the alert and original material and counts the call; after
        // minimapFeedbackTimes calls the repeat stops and the original material is restored.
        minimapFeedbackRepeated++;
		if (healthManager.mapX.renderer.material == minimapOriginalMaterial)
		{
            healthManager.mapX.renderer.material = minimapAlertMaterial;            
		}
		else
		{
            healthManager.mapX.renderer.material = minimapOriginalMaterial;            
		}

        if(minimapFeedbackRepeated >= minimapFeedbackTimes)
        {
            CancelInvoke("MinimapAttackedFeedback");
            minimapFeedbackRepeated = 0;
            healthManager.mapX.renderer.material = minimapOriginalMaterial;            
        }
    }

    private void CheckDamagedMessages()
    {
        // Only blue structures announce attacks, at most once per 15-second window. When an alert
        // material exists, the minimap marker also flashes every 0.3 seconds.
        if (lastTowerSourceAttackedTime <= 0)
        {
            if (characterType == CharacterType.Tower)
            {
                if (myLayer == blueStructureLayer)
                {
                    SceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ALLY_TOWER_UNDER_ATTACK);
                    lastTowerSourceAttackedTime = feedbackTowerSourceAttackedInterval;
                    if(minimapAlertMaterial != null)
                    {
                        InvokeRepeating("MinimapAttackedFeedback", 0.3f, 0.3f);
                    }
                }
            }
            else if (characterType == CharacterType.Source)
            {
                if (myLayer == blueStructureLayer)
                {
                    SceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_ALLY_SOURCE_UNDER_ATTACK);
                    lastTowerSourceAttackedTime = feedbackTowerSourceAttackedInterval;

                    if(minimapAlertMaterial != null)
                    {
                        InvokeRepeating("MinimapAttackedFeedback", 0.3f, 0.3f);
                    }
                }
            }
        }
    }

    private void CheckLevelUpMessages()
    {
        // InputController's current hero gets the selected-hero message and other blue heroes get
        // one with their name; red heroes show nothing.
        if (this.gameObject == InputController.instance.hero)
        {
            SceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_SELECTED_HERO_LEVEL_UP);
        }
        else if (gameObject.layer == blueLayer)
        {
            SceneInitializer.instance.ShowMessage(sName + Strings.EVENT_FEEDBACK_ALLY_HERO_LEVEL_UP);
        }
    }

    private void DeathFX()
    {
        if (fxDeath != null)
        {
            fxDeath.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Load the hero stats
    /// </summary>
    public void LoadHeroStats()
    {
        // The error is only logged; the copy below still reads heroStats.
        if (heroStats == null)
        {
            Debug.LogError("Missing HeroStats Prefab");
        }

        // Copies base stats, growth rates, icons and level from the HeroStats asset. Buffs are
        // left unchanged, and nothing is pushed to the FSM or colliders until the Refresh methods
        // run.
        this.sName = heroStats.sName;
        this.hpMax = heroStats.hpMax;
        this.hpMaxIncreasePerLevel = heroStats.hpMaxIncreasePerLevel;
        this.hpCurrent = heroStats.hpCurrent;
        this.xpCurrent = heroStats.xpCurrent;
        this.xpNextLevel = heroStats.xpNextLevel;
        this.xpPowerPerLevel = heroStats.xpPowerPerLevel;
        this.abilityRegeneration = heroStats.abilityRegeneration;
        this.abilityRegenerationIncreasePerLevel = heroStats.abilityRegenerationIncreasePerLevel;
        this.damage = heroStats.damage;
        this.damageIncreasePerLevel = heroStats.damageIncreasePerLevel;
        this.movement = heroStats.movement;
        this.movementIncreasePerLevel = heroStats.movementIncreasePerLevel;
        this.armor = heroStats.armor;
        this.armorIncreasePerLevel = heroStats.armorIncreasePerLevel;
        this.attackRange = heroStats.attackRange;
        this.viewRange = heroStats.viewRange;
        this.chaseRange = heroStats.chaseRange;
        this.attackIncreasePerLevel = heroStats.attackIncreasePerLevel;

        this.picture = heroStats.picture;
        this.iconSmall = heroStats.iconSmall;
        this.iconBig = heroStats.iconBig;

        this.levelCurrent = heroStats.levelCurrent;
    }

    private void OnSteeringRequestSucceeded() 
    {
        // Plays idle on AI heroes following minions when a steering request succeeds;
        // OnPathRequestSucceeded below switches them to run.
        if (gameObject.tag == TAG_HERO && !isPlayer && behavior.ActiveStateName == "Follow Minions")
        {
            transform.FindChild("Graphics").GetComponent<Animation>().CrossFade("idle");            
        }

        if (returningToAltar)
        {
            behavior.Fsm.Event("OnNavigationRequestSucceeded");

            // The altar return ends within 1.5 units of spawnPoint; until then the FSM keeps
            // receiving OnNavigationRequestSucceeded.
            if (Vector3.Distance(myTransform.position, spawnPoint.position) < 1.5f)
            {
                returningToAltar = false;
            }
        }
    }

    private void OnPathRequestSucceeded() 
    {
        if (gameObject.tag == TAG_HERO && !isPlayer && behavior.ActiveStateName == "Follow Minions")
        {
            transform.FindChild("Graphics").GetComponent<Animation>().CrossFade("run");
        } 
    }

    public void SetCurrentXP( float bonusXP )
    {
        // At the level cap, experience is held just below the threshold; for example, xpNextLevel
        // 300 with 250 + 80 gives 299. Below the cap the bonus is added and no level-up happens
        // here.
        if(levelCurrent >= Constants.MAX_LEVEL && xpCurrent + bonusXP > xpNextLevel)
        {
            xpCurrent = xpNextLevel - 1;
        }
        else
        {
            xpCurrent += bonusXP;
        }
    }
    
    public void ReturnToAltar(bool showMessage)
    {
        // Only the player's hero can be sent back, and not while on the Morto layer.
        if(isPlayer)
        {
            if(gameObject.layer == mortoLayer)
            {
                return;
            }

            if (showMessage)
            {
                SceneInitializer.instance.ShowMessage(Strings.EVENT_FEEDBACK_RETURN_TO_ALTAR_PLAYER);
            }

            returningToAltar = true;
            GetComponent<Interaction_Chase>().ClearChaseTarget();
            behavior.Fsm.Variables.GetFsmGameObject("Opponent").Value = null;

            // The chase target and FSM target are pointed at spawnPoint, but FixedUpdate re-aims
            // at the previous lane waypoint while laneWayPoint is above 0.
            target.transform.position = spawnPoint.position;
            
            GetComponent<Interaction_Chase>().SetChaseTarget(target);
            behavior.Fsm.Event("Target Set");
        }
    }

    private void MoveFarAway()
    {
        // Parks the body at a fixed far-off position and hides its health bar.
        myTransform.position = new Vector3(-6000.0f, 100001.0f, -60001.0f);
        if(healthManager != null)
        {
            healthManager.HideHealthBar();
        }
    }

    /// <summary>
    /// Chosen from the GameObject tag in AwakeCharacter: Hero, Minion, Tower, and Source for the
    /// Nexus tag.
    /// </summary>
    public enum CharacterType
    {
        Hero, Minion, Tower, Source
    }
}
