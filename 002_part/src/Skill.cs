/*
 * Runs one skill or item from tap to finish for the hero it is bound to. Awake collects the child
 * SkillTargets, SkillPosition and SkillEffect components and works out the range. SetHero must
 * come after Awake, because it passes the hero on to those effects. UseSkill or UseItem raises
 * didStartAnticipation, sets the hero's SkillController.skillState slot, shows the feedback
 * visuals, fires the FSM tap event and hands the targets to SkillPosition and SkillTargets. Update
 * watches that shared slot state and the touch input. FailSKill, SetFinishedSkill and ResetScriptz
 * send FSM events and return everything to idle.
 */
using UnityEngine;
using System.Collections.Generic;

public class Skill : MonoBehaviour {

	
		// Função para senders/receivers de mensagens do FSM
		private const string INDEX_SKILL = "indexSkill";
		private const string TARGET = "target";
		private const string ON_TAP_SKILL = "OnTapSkill";
		private const string EFFECTS = "Effects";
		private const string ON_FAIL_SKILL = "OnFailSkill";
		private const string UPDATE_FEEDBACK = "UpdateFeedback";
		private const string START_FEEDBACK = "StartFeedback";

	/// <summary>
	/// Chooses which feedback visuals UseSkill shows and whether Awake derives skillRange from
	/// SkillPosition or uses the fixed value of 4.
	/// </summary>
	public enum typePosition {Rotation, Opponent, HeroLocal, HeroStay, Local,WaveOpponent, WaveRotation, WaveLocal};
	public GameObject target = null;
	public GameObject hero = null;
	public GameObject opponent = null;
	public Texture2D picture;
	public Texture2D grayPicture;
	public string sName;
	public string sDescription;
	public AudioClip[] sounds;
	/// <summary>
	/// Maximum length of the ray cast from the touch point when Update places the area feedback.
	/// </summary>
	private float rayDistance = 1000f;
	/// <summary>
	/// Raised by UseSkill or UseItem and cleared by ResetScriptz; while it is true, further calls
	/// to UseSkill and UseItem do nothing.
	/// </summary>
	private bool didStartAnticipation = false;
	private bool didFinishAnticipation = false;
	private SkillEffect[] effects;
	public AttributesController heroAttributes;
	private SkillTargets skillTargets;
	private SkillPosition skillPosition;
	public List<GameObject> redTeam;
	public List<GameObject> blueTeam;
	public bool isFrequent;
	public bool isAssassinate;
	public bool isMovement;
	public bool isHealing;
	public bool isDefensive;
	public bool isItem;
	public Transform feedbackArea;
	public Transform feedbackRange;
	public Transform feedbackLine;
	private Transform myTransform;
	private GameObject feedbackEffect;
	private GameObject feedbackEffectLine;
	private GameObject feedbackRangeEffect;
	/// <summary>
	/// Local position the area feedback returns to. For Rotation it is pulled back by half the z
	/// scale: with SkillPosition at z 3 and scale z 4, it sits at z 1.
	/// </summary>
	private Vector3 effectPosition;
	/// <summary>
	/// When true, Update lets the area feedback follow the touch.
	/// </summary>
	private bool showFeedback = false;
	public bool isPlayer;
	private Ray ray;
	private RaycastHit hit;
	private Camera mainCamera;

	public typePosition positionType;
	private typePosition tmpPosType;
	public float waveSpeed = 10f;
	public bool limitedWaveRange;
	/// <summary>
	/// Awake overwrites this inspector value from waveSpeed.
	/// </summary>
	public float waveMinDistance = 1f;
	private float waveTimer;
	public float waveDuration = 2f;

	/// <summary>
	/// Awake overwrites this value unless customRange is set.
	/// </summary>
	public float skillRange = 0f;
	public bool customRange;

	public bool itemDisable;
	public Texture2D itemCardImage;
	public int itemGold;
	public int itemCrystal;
	public int itemPremiumGold;
	public int itemQuantity;
	public ItemTemplate itemCard;
	public int ItemAutoID = 0;
	
	public string itemHint;


	public typeSkill skillType;
	public enum typeSkill {Start, Stay};

	/// <summary>
	/// -1 means no slot is in use: FailSKill returns early and Update skips its slot check.
	/// UseSkill sets it to the slot index and UseItem sets it to the item index.
	/// </summary>
	public int indexSkill = -1;
	public bool exitSkillState;
	/// <summary>
	/// When set, the next SetFinishedSkill skips ResetScriptz once and clears this flag.
	/// </summary>
	public bool dontResetOnNextExit = false;
	/// <summary>
	/// Zero-based level, which SkillController sets to the skill level minus one.
	/// </summary>
	public int indexLevel;
	private AudioSource audioSource;
	/// <summary>
	/// Set by the first StartMe, which creates the feedback copies; later calls reuse those copies
	/// and return early.
	/// </summary>
	private bool bStarted = false;
	private bool touchStart = false;

	public void SetDidFinishAnticipation (bool _didFinishAnticipation){
		didFinishAnticipation = _didFinishAnticipation;
	}

	/// <summary>
	/// Undoes a started use. The player path fires OnFailSkill and hides the feedback. The AI path
	/// fires InvalidOpponent. Both paths end in ResetScriptz.
	/// </summary>
	public void FailSKill(){
		if (indexSkill < 0) {
			 return; }
		if (isPlayer) {
			heroAttributes.behavior.Fsm.Event (ON_FAIL_SKILL);
			// A non-item slot that is not in cooldown goes back to Ready so it can be tapped
			// again; every other case is passed to ItemManager.FailedItem with the same index.
			if (!isItem && hero.GetComponent<SkillController>().skillState[indexSkill] != SkillController.state.InCooldown)
				hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Ready;
			else {
				ItemManager.instance.FailedItem(indexSkill);
			}
			HideFeedback ();
			ResetScriptz();
		} else {
			heroAttributes.behavior.Fsm.Event ("InvalidOpponent");
			if (hero.GetComponent<SkillController>().skillState[indexSkill] != SkillController.state.InCooldown)
				hero.GetComponent<SkillController>().skillState[indexSkill] = SkillController.state.Ready;
			ResetScriptz();
		}
	}
	
	private void StopSound(){
	}

	/// <summary>
	/// Returns the skill to idle: clears the AI timer and both anticipation flags, resets position
	/// and targets, forgets the target and team lists, and hides the feedback. It needs Awake to
	/// have run, because it uses skillPosition and skillTargets.
	/// </summary>
	public void ResetScriptz() {
		timeToFail = 0f;
		didStartAnticipation = false;
		didFinishAnticipation = false;
		skillPosition.ResetScript();
		skillTargets.ResetScript();
		target = null;
		redTeam.Clear();
		blueTeam.Clear();
		HideFeedback();
	}


	void Awake(){
		skillTargets = GetComponentInChildren<SkillTargets>();
		if (skillTargets.audio) {
			skillTargets.audio.maxDistance = 15f;
		}
		skillPosition = GetComponentInChildren<SkillPosition>();
		//pra calcular o skillRange.
		effectPosition = skillPosition.transform.localPosition;
		if (positionType == typePosition.Rotation) {
			effectPosition.z -= skillPosition.transform.localScale.z / 2;
		}
		// Sets the distance to a little more than one frame of wave travel: waveSpeed 10 at a
		// smoothDeltaTime of 0.02 gives 1.1 × 10 × 0.02 = 0.22.
		waveMinDistance = 1.1f * waveSpeed * Time.smoothDeltaTime;

		
		skillTargets.SetSkillType (this.skillType);
		// Needs a child named Effects; Transform.Find returns null when there is none, and this
		// line would then throw.
		effects = transform.Find(EFFECTS).GetComponentsInChildren<SkillEffect>();
		if (!customRange) {
			if (positionType != typePosition.Local && positionType != typePosition.Opponent  && positionType != typePosition.WaveOpponent && positionType != typePosition.WaveLocal) {
				skillRange = skillPosition.transform.localScale.z / 2 + skillPosition.transform.localPosition.z; 
			} else {
				skillRange = 4f;
			}
		}

		// Items get their own AudioSource holding the first clip, so sounds needs at least one
		// element here.
		if (isItem) {
			audioSource = gameObject.AddComponent<AudioSource>();
			audioSource.dopplerLevel = 1f;
			audioSource.minDistance = 3f;
			audioSource.maxDistance = 22f;
			if (sounds[0] != null) {
				audioSource.clip = sounds[0];
				}
		}

	}
	
	/// <summary>
	/// Binds this skill to a hero, passes that hero to every effect, and sends the hero's layer to
	/// the area feedback.
	/// </summary>
	public void SetHero(GameObject newHero) {
		hero = newHero;
		heroAttributes = hero.GetComponent<AttributesController>();
		isPlayer = hero.GetComponent<AttributesController>().isPlayer;
		foreach (SkillEffect se in effects) {
			se.SetHero(newHero);
		}
		if (feedbackArea != null)
			feedbackArea.SendMessage(UPDATE_FEEDBACK, hero.layer, SendMessageOptions.DontRequireReceiver);

	}

	// Use this for initialization
	void Start () {
		// No slot is active until UseSkill or UseItem sets the index.
		indexSkill = -1;
	}



	/// <summary>
	/// Reached through the StartMe broadcast in SkillController. It refreshes the hero data and the
	/// camera, then prepares the range, area and line feedback, which start hidden.
	/// </summary>
	private void StartMe(){
		// esse sugere que o comportamento de spawmar é dependente da posição no mundo pq quando tu spawma o skill no meio do mundo por agora funciona certinho
		didStartAnticipation = false;
		didFinishAnticipation = false;
		if (hero != null) {
			heroAttributes = hero.GetComponent<AttributesController>();
			isPlayer = hero.GetComponent<AttributesController>().isPlayer;
		}
		mainCamera = Camera.main;
		myTransform = transform;
		if (feedbackRange != null) {
			if(!bStarted)
				feedbackRange = (Transform)Instantiate(feedbackRange);

			feedbackRangeEffect = feedbackRange.GetChild(0).gameObject;
			feedbackRangeEffect.active = false;
			// The range indicator is scaled to a diameter: a skillRange of 5 gives a scale of 10.
			feedbackRange.localScale = new Vector3(skillRange*2, skillRange*2, skillRange*2);
		}
		
		if (feedbackArea != null) {
			if(!bStarted)
			feedbackArea = (Transform)Instantiate(feedbackArea);
			feedbackArea.parent = myTransform;
			// Opponent areas keep their own scale; every other type matches SkillPosition's scale.
			if (positionType != typePosition.Opponent)
				feedbackArea.localScale = skillPosition.transform.localScale;	
			feedbackArea.localPosition = effectPosition;
			feedbackEffect = feedbackArea.GetComponent<SkillFeedback>().GetEffect();
			feedbackEffect.active = false;
			feedbackArea.SendMessage("StartFeedback",SendMessageOptions.DontRequireReceiver);
		}
		
		if (feedbackLine != null) {
			if(!bStarted)
			feedbackLine = ((Transform)Instantiate(feedbackLine));
			feedbackLine.parent = myTransform;
			feedbackLine.localPosition = Vector3.zero;	
			feedbackEffectLine = feedbackLine.GetComponent<SkillFeedback>().GetEffect();
			feedbackEffectLine.active = false;
			feedbackLine.SendMessage("StartFeedback",SendMessageOptions.DontRequireReceiver);
		}

		if(!bStarted){
			bStarted = true;
		}else{
			return;	// timer itens bugou, skillprocessing nunca era false. tava sendo chamado dupla vez no start.
		}

		if (didStartAnticipation || didFinishAnticipation) {
			skillPosition.ResetScript();
			skillTargets.ResetScript();
			target = null;
			redTeam.Clear();
			blueTeam.Clear();
			didStartAnticipation = false;
			didFinishAnticipation = false;
			HideFeedback();		
		}
	}
	
	/// <summary>
	/// Fires OnFinishedSkill and resets, unless dontResetOnNextExit asks to skip this one reset. It
	/// does nothing while the hero has no behavior.
	/// </summary>
	public void SetFinishedSkill() {
		if (heroAttributes.behavior != null) {
			heroAttributes.behavior.Fsm.Event ("OnFinishedSkill");
			if (!dontResetOnNextExit)
				ResetScriptz ();
			else
				dontResetOnNextExit = false;
		}
	}

	float timeToFail = 0f;

	// TOMAR CUIDADO COM GAMEOBJECTS DESTRUÍDOS
	// update is called once per frame
	void Update () {

		// For an AI hero whose slot stays in Anticipation, the timer counts up. After more than 1
		// s the skill resets, unless the hero is in the Dead or ZeroHP state. At 60 fps that takes
		// about 61 frames.
		if (didStartAnticipation && !isItem && hero != null) {
			if(hero.GetComponent<SkillController>().skillState[indexSkill] == SkillController.state.Anticipation && !hero.GetComponent<AttributesController>().isPlayer){
                timeToFail += Time.deltaTime;
                if (timeToFail > 1f)
                {
                    if (hero.GetComponent<AttributesController>().behavior.ActiveStateName != "Dead" &&
                        hero.GetComponent<AttributesController>().behavior.ActiveStateName != "ZeroHP")
                    {
                        timeToFail = 0f;
                        ResetScriptz();
                    }
                }
			}else
                timeToFail = 0f;
		}

		// SetFinishedSkill runs every frame while the FSM is still in the Skill state, and the
		// flag is cleared only once the FSM has left that state.
		if (exitSkillState)
			if (heroAttributes.behavior.ActiveStateName == "Skill"){
				SetFinishedSkill();
			}else{
				exitSkillState = false;
			}// workaround hotfix


		// The slot says Anticipation but this skill has not started, so the use is failed and the
		// slot is set back through FailSKill.
		if (bStarted && indexSkill > -1 && !isItem && !didStartAnticipation &&
			hero.GetComponent<SkillController>().skillState[indexSkill] == SkillController.state.Anticipation)
			FailSKill();
		if (showFeedback) {
			
			// A new touch shows the line effect. While the touch is held, the area snaps to the
			// ray hit on skillMask and takes the hero's rotation. When the touch ends, the area
			// stays where it was last placed.
			if (InputController.instance.TouchStart()) {
				touchStart = true;
				if(feedbackLine)
					feedbackEffectLine.active = true;
			}		
			if (touchStart) {
				
				if (feedbackArea != null) {
					ray = mainCamera.ScreenPointToRay(InputController.instance.TouchPosition());
					if (Physics.Raycast(ray, out hit, rayDistance, InputController.instance.skillMask)) {
						feedbackArea.rotation = hero.transform.rotation;
						feedbackArea.position = hit.point;
					}
				}
				
				if (InputController.instance.TouchEnd()) {
					touchStart = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Moves every feedback object back under this skill at its rest pose and turns it off. It
	/// needs StartMe to have run, because the effect objects are fetched there.
	/// </summary>
	public void HideFeedback() {
		
		showFeedback = false;
		if (feedbackArea != null) {
			feedbackArea.parent = myTransform;
			feedbackArea.localPosition = effectPosition;
			feedbackArea.eulerAngles = Vector3.zero;
			feedbackEffect.active = false;
			feedbackArea.SendMessage("DeactivateFeedback",SendMessageOptions.DontRequireReceiver);
		}		
		if (feedbackRange != null) {
			feedbackRange.parent = myTransform;
			feedbackRange.localPosition = Vector3.zero;
			feedbackRange.localEulerAngles = Vector3.zero;
			feedbackRangeEffect.active = false;
		}
		if (feedbackLine != null) {
			feedbackLine.parent = myTransform;
			feedbackLine.localPosition = Vector3.zero;
			feedbackLine.eulerAngles = Vector3.zero;
			feedbackEffectLine.active = false;
			feedbackLine.SendMessage("DeactivateFeedback",SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Parents the area to the hero so that it turns with the hero.
	/// </summary>
	public void SetRotationFeedback() {
		if (feedbackArea != null) {
			feedbackArea.parent = hero.transform;
			feedbackArea.localPosition = effectPosition;
			feedbackArea.localEulerAngles = Vector3.zero;
			feedbackEffect.active = true;
			feedbackArea.SendMessage("ActivateFeedback",SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Leaves the area where it is and turns on touch following. It resets touchStart so that a
	/// touch already in progress is not carried over.
	/// </summary>
	public void SetLocalFeedback() {
		if (feedbackArea != null) {
			showFeedback = true;
			touchStart = false;
			feedbackEffect.active = true;
			feedbackArea.SendMessage("ActivateFeedback",SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Attaches the line to the hero's origin. Its effect only becomes visible when Update sees a
	/// touch start.
	/// </summary>
	public void SetLineFeedback() {
		if (feedbackLine != null) {

			feedbackLine.parent = hero.transform;
			feedbackLine.localPosition = Vector3.zero;
			showFeedback = true;
			feedbackLine.SendMessage("ActivateFeedback",SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Centres the range circle on the hero.
	/// </summary>
	public void SetRangeFeedback() {
		if (feedbackRange != null) {
			feedbackRange.parent = hero.transform;
			feedbackRange.localPosition = Vector3.zero;
			feedbackRange.localEulerAngles = Vector3.zero;
			feedbackRangeEffect.active = true;
		}
	}
	
	/// <summary>
	/// args.Value is the slot index. The player's slot is marked Anticipation here, while for AI
	/// heroes SkillController.UseSkill marks it before calling.
	/// </summary>
	public void UseSkill(KeyValuePair<GameObject,int> args) {
		if (!didStartAnticipation) {
			didStartAnticipation = true;
			indexSkill = args.Value;
			
			if(hero.GetComponent<AttributesController>().isPlayer)
			hero.GetComponent<SkillController>().skillState[args.Value] = SkillController.state.Anticipation;
			
			// Definindo os feedbacks de acordo com o tipo de posição da skill
			if (isPlayer) {
				switch (positionType) {
				case typePosition.HeroLocal:				
					break;
				case typePosition.HeroStay:
					break;
				case typePosition.Local:
					SetLocalFeedback();
					SetRangeFeedback();
					break;
				case typePosition.Opponent:
					SetLocalFeedback();
					SetRangeFeedback();
					break;
				case typePosition.Rotation:
					SetRotationFeedback();
					break;
				case typePosition.WaveRotation:	
					if (!limitedWaveRange)
						SetRotationFeedback();
					else
						SetRangeFeedback();
					SetLineFeedback();
					break;
				case typePosition.WaveOpponent:
					SetLocalFeedback();
					SetRangeFeedback();
					SetLineFeedback();
					break;
				case typePosition.WaveLocal:
					SetLocalFeedback();
					SetRangeFeedback();
					SetLineFeedback();
					break;
				default:
					break;				

				}
			}
			
			// This block only sets didFinishAnticipation early; every AI hero gets it at the end
			// of the method anyway.
			if (!hero.GetComponent<AttributesController>().isPlayer) {
				if (positionType == typePosition.HeroLocal || positionType == typePosition.HeroStay) {
					didFinishAnticipation = true;					
				}
			}

			target = InputController.instance.targetOpponent;
			if (!hero.GetComponent<AttributesController>().isPlayer) {
				// AI heroes aim at Brain.targetPos flattened to y 0, and the FSM target object is
				// moved to that point.
				skillPosition.tmpLocation = new Vector3(hero.GetComponent<Brain>().targetPos.x, 0, hero.GetComponent<Brain>().targetPos.z);
				hero.GetComponent<AttributesController>().behavior.Fsm.GetFsmGameObject(TARGET).Value.transform.position = skillPosition.tmpLocation;
			}
			
			tmpPosType = positionType;
			
			// The index is written to the FSM before the event, so states entered on it read this
			// slot's index.
			hero.GetComponent<AttributesController>().behavior.Fsm.GetFsmInt(Skill.INDEX_SKILL).Value = args.Value;
			hero.GetComponent<AttributesController>().behavior.Fsm.Event(Skill.ON_TAP_SKILL);
			// SkillPosition and SkillTargets are configured after the tap event has fired.
			skillPosition.SetPositionType(tmpPosType);
			skillPosition.SetTargets(target, hero);
			skillTargets.SetTargets(target, hero);
			skillPosition.SetHeroPosition();
			skillPosition.isParent = false;	
			if (!hero.GetComponent<AttributesController>().isPlayer) {
				didFinishAnticipation = true;
			}
			skillPosition.SetCanUseSkill(true);
		}
	}
	
	/// <summary>
	/// Item version of UseSkill. The caller supplies the hero. Wave position types get no feedback
	/// here, and anticipation is always marked finished.
	/// </summary>
	public void UseItem(int team, int itemIndex, GameObject userHero) {
		if (!didStartAnticipation) {
			indexSkill = itemIndex;
			didStartAnticipation = true;
			hero = userHero;
			skillTargets.SetTargets(target,hero);
			if (feedbackArea != null) {
				feedbackArea.SendMessage(START_FEEDBACK,SendMessageOptions.DontRequireReceiver);
			}
			
			// isPlayer, and the heroAttributes used below, still come from the last SetHero or
			// StartMe, not from userHero.
			if (isPlayer) {
				switch (positionType) {
				case typePosition.HeroLocal:				
					break;
				case typePosition.HeroStay:
					break;
				case typePosition.Local:
					SetLocalFeedback();
					SetRangeFeedback();
					break;
				case typePosition.Opponent:
					SetLocalFeedback();
					SetRangeFeedback();
					break;
				case typePosition.Rotation:
					SetRotationFeedback();
					break;
				default:
					break;				
					
				}
			}
			
			if (positionType == typePosition.HeroLocal || positionType == typePosition.HeroStay) {
				didFinishAnticipation = true;				
			}

			target = InputController.instance.targetOpponent;	
			if (!hero.GetComponent<AttributesController>().isPlayer) {
				skillPosition.tmpLocation = new Vector3(hero.GetComponent<Brain>().targetPos.x, 0, hero.GetComponent<Brain>().targetPos.z);
				heroAttributes.behavior.Fsm.GetFsmGameObject(Skill.TARGET).Value.transform.position = skillPosition.tmpLocation;
			}			

			// Passes the user and the team to the other components on this object.
			SendMessage("SetUserHero",hero,SendMessageOptions.DontRequireReceiver);
			SendMessage("SetUserTeam",team,SendMessageOptions.DontRequireReceiver);
			
			tmpPosType = positionType;
			
			heroAttributes.behavior.Fsm.Event(Skill.ON_TAP_SKILL);
			
			skillPosition.SetPositionType(tmpPosType);
			skillPosition.SetTargets(target, hero);
			skillTargets.SetTargets(target,hero);
			skillPosition.isParent = false;	
			didFinishAnticipation = true;
			skillPosition.SetCanUseSkill(true);
			skillPosition.SetHeroPosition();
		}	
	}
	
	/// <summary>
	/// Each ApplyEffect method below forwards the call to every SkillEffect found under Effects, in
	/// the order Awake found them.
	/// </summary>
	public void ApplyEffectCurrent () {
		foreach (SkillEffect se in effects) {
			se.ApplyEffectCurrent();
		}
	}
	
	public void ApplyEffectBuff () {
		foreach (SkillEffect se in effects) {
			se.ApplyEffectBuff();
		}
	}
	
	public void ApplyEffectDebuff () {
		foreach (SkillEffect se in effects) {
			se.ApplyEffectDebuff();
		}
	}

	public void ApplyEffectBuffAgent(GameObject go) {
		foreach (SkillEffect se in effects) {
			se.ApplyEffectBuffAgent(go);
		}
	}
	public void ApplyEffectDebuffAgent(GameObject go) {
		foreach (SkillEffect se in effects) {
			se.ApplyEffectDebuffAgent(go);
		}
	}
	public void ApplyEffectCurrentAgent(GameObject go) {
		foreach (SkillEffect se in effects) {
			se.ApplyEffectCurrentAgent(go);
		}
	}
}
