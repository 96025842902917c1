using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's input in a match, on the object "InputManager". The HUD buttons (directly, or
/// through TutorialManager in the tutorial) call UseSkill, UseItem, IncreaseSkillLevel and Switch;
/// a touch on the map walks the selected hero there or sets it on the enemy touched, and while a
/// skill is being aimed the release point places it. Nothing is taken while EnableInputs is off.
/// </summary>
public class InputController : MonoBehaviour
{
	private const string OPPONENT = "Opponent";
	private const string TARGET_SET = "Target Set";

	public static InputController instance;
	private bool bInstance = false;

	public bool EnableInputs = true;

	/// <summary>
	/// The hero the player controls, and the enemy picked for it.
	/// </summary>
	public GameObject hero;
	public GameObject targetOpponent;
	/// <summary>
	/// The player's heroes in HUD slot order; curIndexHero is the controlled one.
	/// </summary>
	public List<AttributesController> myHeroes = new List<AttributesController>();
	public int curIndexHero = 0;

	/// <summary>
	/// 0 is fully zoomed in, 1 fully out. Pinching changes it; the camera's follow distance and
	/// height go from zoomInScale times their own values to their own values.
	/// </summary>
	public float currentZoom = 1f;
	public float zoomInScale = 0.5f;

	/// <summary>
	/// What a touch can aim a skill at (the ground).
	/// </summary>
	public LayerMask skillMask;
	public float rayDistance = 1000f;
	/// <summary>
	/// Health, in percent, at which a hero's slot shows the near-death warning.
	/// </summary>
	public float nearDeathPercent = 25f;

	private int redSide, redStructures, mortoLayer;
	private bool walking = false;
	private bool pinching = false;
	private float pinchDistance;

	private SmoothFollow follow;
	private float followDistance, followHeight;
	private float appliedZoom = -1f;

	private GameObject[] levelUpFeedback = new GameObject[3];
	private GameObject[] nearDeathFeedback = new GameObject[3];

	void Awake()
	{
		if (instance == null)
		{
			instance = this;
			bInstance = true;
		}
		else
		{
			Destroy(gameObject);
		}

		redSide = LayerMask.NameToLayer("RedSide");
		redStructures = LayerMask.NameToLayer("RedStructures");
		mortoLayer = LayerMask.NameToLayer("Morto");

		if (skillMask.value == 0)
		{
			skillMask = 1 << LayerMask.NameToLayer("Ground");
		}
	}

	void OnDestroy()
	{
		if (bInstance)
		{
			instance = null;
		}
	}

	/// <summary>
	/// Called by SceneInitializer while the HUD is still all active: finds each hero slot's
	/// level-up and near-death marks (_PlayerSlotN/LevelUp, _PlayerSlotN/NearDeath) and hides them.
	/// </summary>
	public void AwakeButtons()
	{
		for (int i = 0; i < 3; i++)
		{
			levelUpFeedback[i] = GameObject.Find("_PlayerSlot" + (i + 1) + "/LevelUp");
			nearDeathFeedback[i] = GameObject.Find("_PlayerSlot" + (i + 1) + "/NearDeath");

			if (levelUpFeedback[i] != null)
			{
				levelUpFeedback[i].active = false;
			}
			if (nearDeathFeedback[i] != null)
			{
				nearDeathFeedback[i].active = false;
			}
		}
	}

	/// <summary>
	/// Called by the player's hero as it wakes: takes it as the controlled hero and shows it on the
	/// HUD.
	/// </summary>
	public void startHero()
	{
		FindHeroes();
		for (int i = 0; i < myHeroes.Count; i++)
		{
			if (myHeroes[i] != null && myHeroes[i].isPlayer)
			{
				curIndexHero = i;
			}
		}
		if (curIndexHero >= myHeroes.Count)
		{
			return;
		}

		AttributesController current = myHeroes[curIndexHero];
		hero = current.gameObject;
		targetOpponent = null;
		walking = false;

		if (ItemManager.instance != null)
		{
			ItemManager.instance.playerHero = current;
		}

		Follow(current);
		current.ChangeUI();
		FeedbackLevelUp();
		NearDeath();
	}

	/// <summary>
	/// The player's team as SceneInitializer built it; without one, the heroes the player controls.
	/// </summary>
	private void FindHeroes()
	{
		if (SceneInitializer.instance != null)
		{
			myHeroes.Clear();
			foreach (GameObject go in SceneInitializer.instance.Heroes01)
			{
				if (go != null && go.GetComponent<AttributesController>() != null)
				{
					myHeroes.Add(go.GetComponent<AttributesController>());
				}
			}
		}

		if (myHeroes.Count == 0)
		{
			foreach (AttributesController att in FindObjectsOfType(typeof(AttributesController)))
			{
				if (att.isPlayer && att.gameObject.tag == "Hero")
				{
					myHeroes.Add(att);
				}
			}
		}
	}

	private void Follow(AttributesController att)
	{
		FindFollow();
		if (follow != null && att.cameraTarget != null)
		{
			follow.target = att.cameraTarget;
		}
	}

	private void FindFollow()
	{
		if (follow == null && Camera.main != null)
		{
			follow = Camera.main.GetComponent<SmoothFollow>();
			if (follow != null)
			{
				followDistance = follow.distance;
				followHeight = follow.height;
				appliedZoom = -1f;
			}
		}
	}

	/// <summary>
	/// Shows the level-up mark on the slot of every hero that has a skill to learn.
	/// </summary>
	public void FeedbackLevelUp()
	{
		foreach (AttributesController att in myHeroes)
		{
			if (att == null || att.heroSlot < 1 || att.heroSlot > levelUpFeedback.Length)
			{
				continue;
			}
			GameObject mark = levelUpFeedback[att.heroSlot - 1];
			if (mark != null)
			{
				mark.active = att.bLeveledUp && att.skillPoints > 0;
			}
		}
	}

	/// <summary>
	/// Shows the near-death mark on the slot of every living hero at or under nearDeathPercent.
	/// </summary>
	public void NearDeath()
	{
		foreach (AttributesController att in myHeroes)
		{
			if (att == null || att.heroSlot < 1 || att.heroSlot > nearDeathFeedback.Length)
			{
				continue;
			}
			GameObject mark = nearDeathFeedback[att.heroSlot - 1];
			if (mark != null)
			{
				mark.active = att.hpCurrent > 0 && att.GetPercentualHP() <= nearDeathPercent;
			}
		}
	}

	private AttributesController Current()
	{
		if (hero == null || curIndexHero < 0 || curIndexHero >= myHeroes.Count)
		{
			return null;
		}
		return myHeroes[curIndexHero];
	}

	/// <summary>
	/// A skill button: starts the skill, or cancels it when it is already being aimed; another
	/// skill being aimed is cancelled first.
	/// </summary>
	public void UseSkill(int index)
	{
		AttributesController att = Current();
		if (!EnableInputs || att == null || att.skillController == null || att.skillController.skillState == null)
		{
			return;
		}

		SkillController skills = att.skillController;
		if (skills.skillState[index] == SkillController.state.Anticipation)
		{
			skills.skill[index].GetComponent<Skill>().FailSKill();
			return;
		}
		for (int i = 0; i < skills.skillState.Length; i++)
		{
			if (i != index && skills.skillState[i] == SkillController.state.Anticipation)
			{
				skills.skill[i].GetComponent<Skill>().FailSKill();
			}
		}

		if (att.GetCanUseSkill(index))
		{
			skills.UseSkill(index);
		}
	}

	public void UseItem(int index)
	{
		if (!EnableInputs || hero == null || ItemManager.instance == null)
		{
			return;
		}
		ItemManager.instance.UseItem(index, hero);
	}

	/// <summary>
	/// A skill slot's level-up button.
	/// </summary>
	public void IncreaseSkillLevel(int index)
	{
		AttributesController att = Current();
		if (!EnableInputs || att == null || att.skillController == null)
		{
			return;
		}
		if (att.skillController.CheckLevelUp(index))
		{
			att.IncreaseSkillLevel(index);
		}
	}

	/// <summary>
	/// A hero slot: the player takes over the hero in that slot (0 to 2) and the Brain the one left.
	/// Choosing the controlled hero again brings the camera back to it.
	/// </summary>
	public void Switch(int index)
	{
		if (!EnableInputs || index < 0 || index >= myHeroes.Count)
		{
			return;
		}

		AttributesController next = myHeroes[index];
		AttributesController previous = Current();
		if (next == null || !next.gameObject.active || !next.bAwakened)
		{
			return;
		}

		if (next == previous)
		{
			Follow(next);
			return;
		}

		if (previous != null)
		{
			// A skill left being aimed would stay half cast.
			Skill aimed = AimedSkill(previous);
			if (aimed != null)
			{
				aimed.FailSKill();
			}
			previous.DisableOpponentFeedback();
			previous.mantainOpponent = false;
			previous.returningToAltar = false;
			if (previous.skillController != null)
			{
				previous.skillController.ForceHideCancel();
			}
			SetControl(previous, false);
		}

		SetControl(next, true);
		curIndexHero = index;

		// Waking again hands the FSM to the skills and the attack, and brings the new hero to
		// startHero.
		if (previous != null)
		{
			previous.AwakeCharacter();
		}
		next.AwakeCharacter();
	}

	/// <summary>
	/// Gives a hero to the player (its Player FSM) or to the Brain (its AI FSM), carrying over what
	/// the other FSM knew.
	/// </summary>
	private void SetControl(AttributesController att, bool player)
	{
		att.isPlayer = player;

		PlayMakerFSM from = att.behavior;
		PlayMakerFSM to = player ? att.behaviorPlayer : att.behaviorAI;
		if (from != null && to != null && from != to)
		{
			string[] objects = { "statistics", "target", "SpawnPoint", "characterModel" };
			foreach (string name in objects)
			{
				to.FsmVariables.GetFsmGameObject(name).Value = from.FsmVariables.GetFsmGameObject(name).Value;
			}
			to.FsmVariables.GetFsmGameObject(OPPONENT).Value = null;
			to.FsmVariables.GetFsmInt("myLayer").Value = from.FsmVariables.GetFsmInt("myLayer").Value;
			to.FsmVariables.GetFsmBool("isValid").Value = from.FsmVariables.GetFsmBool("isValid").Value;
			to.FsmVariables.GetFsmBool("isDead").Value = from.FsmVariables.GetFsmBool("isDead").Value;
			to.FsmVariables.GetFsmFloat("timeToRespawn").Value = from.FsmVariables.GetFsmFloat("timeToRespawn").Value;

			from.enabled = false;
			to.enabled = true;
			att.behavior = to;
			att.FSMDamage = to.FsmVariables.GetFsmInt("damage");
			att.RefreshDamage();

			if (att.hpCurrent <= 0)
			{
				to.Fsm.Event("ZeroHP");
			}
		}

		Brain brain = att.GetComponent<Brain>();
		if (brain != null)
		{
			brain.enabled = !player;
		}
	}

	/// <summary>
	/// A touch began this frame (the mouse button went down, where there is no touch screen).
	/// </summary>
	public bool TouchStart()
	{
		if (Input.touchCount > 0)
		{
			return Input.GetTouch(0).phase == TouchPhase.Began;
		}
		return Input.GetMouseButtonDown(0);
	}

	/// <summary>
	/// A touch ended this frame.
	/// </summary>
	public bool TouchEnd()
	{
		if (Input.touchCount > 0)
		{
			TouchPhase phase = Input.GetTouch(0).phase;
			return phase == TouchPhase.Ended || phase == TouchPhase.Canceled;
		}
		return Input.GetMouseButtonUp(0);
	}

	/// <summary>
	/// Where on the screen the touch is.
	/// </summary>
	public Vector3 TouchPosition()
	{
		if (Input.touchCount > 0)
		{
			return Input.GetTouch(0).position;
		}
		return Input.mousePosition;
	}

	private bool Touching()
	{
		if (Input.touchCount > 0)
		{
			TouchPhase phase = Input.GetTouch(0).phase;
			return phase != TouchPhase.Ended && phase != TouchPhase.Canceled;
		}
		return Input.GetMouseButton(0);
	}

	void Update()
	{
		AttributesController att = Current();
		if (!EnableInputs || att == null || Time.timeScale <= 0 || Camera.main == null)
		{
			walking = false;
			return;
		}

		if (Pinch())
		{
			walking = false;
			return;
		}

		if (Aiming(att))
		{
			walking = false;
			// The release point places the skill.
			if (TouchEnd())
			{
				PlaceSkill(att);
			}
			return;
		}

		if (TouchStart())
		{
			walking = Tap(att);
		}
		else if (walking && Touching())
		{
			// Holding the touch keeps walking towards the finger.
			RaycastHit hit;
			if (Physics.Raycast(Camera.main.ScreenPointToRay(TouchPosition()), out hit, rayDistance, skillMask.value))
			{
				WalkTo(att, hit.point, false);
			}
		}

		if (TouchEnd())
		{
			walking = false;
		}
	}

	void LateUpdate()
	{
		currentZoom = Mathf.Clamp01(currentZoom);
		FindFollow();
		if (follow != null && currentZoom != appliedZoom)
		{
			float scale = Mathf.Lerp(zoomInScale, 1f, currentZoom);
			follow.distance = followDistance * scale;
			follow.height = followHeight * scale;
			appliedZoom = currentZoom;
		}
	}

	/// <summary>
	/// Two fingers zoom: spreading them zooms in, closing them zooms out. A touch that was part of
	/// a pinch does not walk.
	/// </summary>
	private bool Pinch()
	{
		if (Input.touchCount >= 2)
		{
			float distance = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
			if (pinching && Screen.height > 0)
			{
				currentZoom = Mathf.Clamp01(currentZoom - (distance - pinchDistance) / Screen.height);
			}
			pinchDistance = distance;
			pinching = true;
			return true;
		}
		if (pinching)
		{
			if (Input.touchCount == 0)
			{
				pinching = false;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// True while the controlled hero has a skill or an item being aimed.
	/// </summary>
	private bool Aiming(AttributesController att)
	{
		if (ItemManager.instance != null && ItemManager.instance.bSelectedItem)
		{
			return true;
		}
		return AimedSkill(att) != null;
	}

	private Skill AimedSkill(AttributesController att)
	{
		SkillController skills = att.skillController;
		if (skills == null || skills.skillState == null)
		{
			return null;
		}
		for (int i = 0; i < skills.skillState.Length; i++)
		{
			if (skills.skillState[i] == SkillController.state.Anticipation)
			{
				return skills.skill[i].GetComponent<Skill>();
			}
		}
		return null;
	}

	/// <summary>
	/// Puts the hero's target marker where the touch left the ground, which is where the skill
	/// aims, and tells the hero's FSM.
	/// </summary>
	private void PlaceSkill(AttributesController att)
	{
		RaycastHit hit;
		if (att.target == null || !Physics.Raycast(Camera.main.ScreenPointToRay(TouchPosition()), out hit, rayDistance, skillMask.value))
		{
			return;
		}

		att.target.transform.position = hit.point;
		Skill skill = AimedSkill(att);
		if (skill != null)
		{
			skill.SetDidFinishAnticipation(true);
		}
		att.behavior.Fsm.Event(TARGET_SET);
	}

	/// <summary>
	/// A touch on the map: an enemy touched becomes the hero's opponent, the ground a place to walk
	/// to. Returns true when the hero walks.
	/// </summary>
	private bool Tap(AttributesController att)
	{
		if (att.hpCurrent <= 0 || hero.layer == mortoLayer)
		{
			return false;
		}

		int mask = skillMask.value | (1 << redSide) | (1 << redStructures);
		RaycastHit hit;
		if (!Physics.Raycast(Camera.main.ScreenPointToRay(TouchPosition()), out hit, rayDistance, mask))
		{
			return false;
		}

		AttributesController enemy = Enemy(hit.collider.transform);
		if (enemy != null)
		{
			Attack(att, enemy.gameObject);
			return false;
		}

		WalkTo(att, hit.point, true);
		return true;
	}

	private AttributesController Enemy(Transform touched)
	{
		for (Transform t = touched; t != null; t = t.parent)
		{
			AttributesController other = t.GetComponent<AttributesController>();
			if (other != null)
			{
				bool red = other.gameObject.layer == redSide || other.gameObject.layer == redStructures;
				return red && other.hpCurrent > 0 && !other.isInvisible ? other : null;
			}
		}
		return null;
	}

	private void WalkTo(AttributesController att, Vector3 point, bool start)
	{
		if (att.target == null)
		{
			return;
		}

		att.target.transform.position = point;
		if (!start)
		{
			return;
		}

		att.returningToAltar = false;
		att.mantainOpponent = false;
		targetOpponent = null;
		att.DisableOpponentFeedback();
		att.behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value = null;

		Interaction_Chase chase = hero.GetComponent<Interaction_Chase>();
		if (chase != null)
		{
			chase.ClearChaseTarget();
			chase.SetChaseTarget(att.target);
		}
		att.behavior.Fsm.Event(TARGET_SET);
	}

	private void Attack(AttributesController att, GameObject enemy)
	{
		att.returningToAltar = false;
		att.mantainOpponent = true;
		att.myLastOpponent = enemy;
		targetOpponent = enemy;
		att.behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value = enemy;
		att.SetOpponentFeedback(enemy.transform);

		Interaction_Chase chase = hero.GetComponent<Interaction_Chase>();
		if (chase != null)
		{
			chase.SetChaseTarget(enemy);
		}
		att.behavior.Fsm.Event(TARGET_SET);
	}
}
