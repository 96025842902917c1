using UnityEngine;

/// <summary>
/// The choices of a hero the player does not control (enemy heroes, and the player's other two
/// heroes). Enabled by AttributesController for AI heroes. Every thinkInterval seconds it walks
/// its lane behind its own minions, chases and casts at enemies in view, and goes back to its
/// altar when its health is low. LaneWaypoint and AltarRegeneration steer it too, through
/// SetFindMinions, SetFlee, SetIdle and SetLane. It moves the hero as the player's input does:
/// the hero's target object, its Interaction_Chase and the FSM event "Target Set".
/// </summary>
public class Brain : MonoBehaviour
{
	private enum Mode { None, Idle, FindMinions, Flee, Chase }

	private const string TAG_MINION = "Minion";
	private const string TAG_HERO = "Hero";
	private const string OPPONENT = "Opponent";
	private const string TARGET_SET = "Target Set";

	/// <summary>
	/// Where the hero aims: its opponent's position. Skill reads it when the AI casts.
	/// </summary>
	public Vector3 targetPos;
	/// <summary>
	/// Set while the hero heads back to its altar to heal; cleared when it is sent to find minions.
	/// </summary>
	public bool returningToAltar = false;

	public float thinkInterval = 0.5f;
	/// <summary>
	/// Health, in percent, under which the hero goes back to its altar.
	/// </summary>
	public float fleeHealthPercent = 30f;

	private AttributesController attributes;
	private Interaction_Chase chase;
	private AIStats aiStats;
	private Mode mode = Mode.None;
	private GameObject opponent;
	private float thinkTimer = 0;
	private int blueLayer, redLayer, mortoLayer;

	void Awake()
	{
		attributes = GetComponent<AttributesController>();
		chase = GetComponent<Interaction_Chase>();
		blueLayer = LayerMask.NameToLayer("BlueSide");
		redLayer = LayerMask.NameToLayer("RedSide");
		mortoLayer = LayerMask.NameToLayer("Morto");
	}

	void OnEnable()
	{
		// Taking over from the player: decide afresh on the next frame.
		mode = Mode.None;
		opponent = null;
		thinkTimer = 0;
	}

	void Update()
	{
		if (attributes == null || !attributes.bAwakened || attributes.isPlayer || attributes.behavior == null)
		{
			return;
		}

		thinkTimer -= Time.deltaTime;
		if (thinkTimer > 0)
		{
			return;
		}
		thinkTimer = thinkInterval;

		Think();
	}

	private void Think()
	{
		if (attributes.hpCurrent <= 0 || gameObject.layer == mortoLayer)
		{
			return;
		}

		if (attributes.LaneNumber != 1 && attributes.LaneNumber != 2)
		{
			// A hero given no lane picks one.
			SetLane(Random.Range(1, 3));
		}

		if (returningToAltar)
		{
			// The altar sends it back to its lane once healed.
			return;
		}

		if (attributes.GetPercentualHP() < fleeHealthPercent)
		{
			ReturnToAltar();
			return;
		}

		if (mode == Mode.Flee)
		{
			// Falling back behind its minions: forward again once they lead and it is not hurt,
			// as the lane waypoints also decide.
			if (attributes.GetPercentualHP() > 60f && MinionsLead())
			{
				ResumeLane();
			}
			return;
		}

		GameObject found = FindOpponent();
		if (found != null)
		{
			Chase(found);
			TryCastSkill();
			return;
		}

		if (mode == Mode.Chase || mode == Mode.None)
		{
			ResumeLane();
		}
		else if (mode == Mode.Idle && attributes.hpCurrent >= attributes.hpMax && MinionsLead())
		{
			// Waiting at the start of the lane until its minions have gone ahead.
			ResumeLane();
		}
	}

	/// <summary>
	/// The nearest living, visible enemy hero in view (a minion when no hero is); the current
	/// opponent is kept while it stays within the chase range.
	/// </summary>
	private GameObject FindOpponent()
	{
		int enemyLayer = attributes.myLayer == blueLayer ? redLayer : blueLayer;
		float viewRange = attributes.viewRange > 0 ? attributes.viewRange : attributes.attackRange;
		float chaseRange = Mathf.Max(attributes.chaseRange, viewRange);

		if (opponent != null && IsValidOpponent(opponent.GetComponent<AttributesController>(), enemyLayer)
			&& Vector3.Distance(transform.position, opponent.transform.position) <= chaseRange)
		{
			return opponent;
		}

		GameObject bestHero = null, bestMinion = null;
		float heroDistance = viewRange, minionDistance = viewRange;
		foreach (AttributesController other in FindObjectsOfType(typeof(AttributesController)))
		{
			if (!IsValidOpponent(other, enemyLayer))
			{
				continue;
			}

			float distance = Vector3.Distance(transform.position, other.transform.position);
			if (other.gameObject.tag == TAG_HERO && distance <= heroDistance)
			{
				heroDistance = distance;
				bestHero = other.gameObject;
			}
			else if (other.gameObject.tag == TAG_MINION && distance <= minionDistance)
			{
				minionDistance = distance;
				bestMinion = other.gameObject;
			}
		}
		return bestHero != null ? bestHero : bestMinion;
	}

	private bool IsValidOpponent(AttributesController other, int enemyLayer)
	{
		return other != null && other != attributes && other.bAwakened && other.hpCurrent > 0 && !other.isInvisible
			&& other.gameObject.layer == enemyLayer
			&& (other.gameObject.tag == TAG_HERO || other.gameObject.tag == TAG_MINION);
	}

	private void Chase(GameObject found)
	{
		targetPos = found.transform.position;
		if (opponent == found && mode == Mode.Chase)
		{
			return;
		}

		opponent = found;
		mode = Mode.Chase;
		attributes.behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value = found;
		if (chase != null)
		{
			chase.SetChaseTarget(found);
		}
		attributes.behavior.Fsm.Event(TARGET_SET);
	}

	/// <summary>
	/// Casts one ready skill: a healing one when hurt, any other at an enemy hero within its range.
	/// </summary>
	private void TryCastSkill()
	{
		SkillController skills = attributes.skillController;
		if (skills == null || opponent == null || skills.skillState == null)
		{
			return;
		}

		bool opponentIsHero = opponent.tag == TAG_HERO;
		float distance = Vector3.Distance(transform.position, opponent.transform.position);

		// The ultimate (slot 3) first.
		for (int n = 0; n < skills.skill.Length; n++)
		{
			int i = (n + 3) % skills.skill.Length;
			if (skills.skill[i] == null || skills.skillLevels[i] <= 0 || skills.skillState[i] != SkillController.state.Ready)
			{
				continue;
			}

			Skill skill = skills.skill[i].GetComponent<Skill>();
			if (skill == null || skill.isItem)
			{
				continue;
			}

			bool wanted = skill.isHealing ? attributes.GetPercentualHP() < 50f : opponentIsHero && distance <= skill.skillRange;
			if (wanted && attributes.GetCanUseSkill(i))
			{
				targetPos = skill.isHealing ? transform.position : opponent.transform.position;
				skills.UseSkill(i);
				return;
			}
		}
	}

	/// <summary>
	/// Heads for its altar to heal, without stopping for enemies.
	/// </summary>
	private void ReturnToAltar()
	{
		returningToAltar = true;

		if (attributes.target != null)
		{
			attributes.target.transform.position = AltarPosition();
		}
		SetFlee();
	}

	/// <summary>
	/// Back to the lane at the waypoint it last passed, then on behind its minions.
	/// </summary>
	private void ResumeLane()
	{
		if (attributes.target != null)
		{
			GameObject waypoint = LaneWaypoint(attributes.laneWayPoint);
			if (waypoint != null)
			{
				attributes.target.transform.position = waypoint.transform.position;
			}
		}
		SetFindMinions();
	}

	private GameObject LaneWaypoint(int index)
	{
		GameObject lane = GameObject.Find(attributes.LaneNumber == 1 ? "LaneA" : "LaneB");
		if (lane == null)
		{
			return null;
		}

		LaneWaypointController controller = lane.GetComponent<LaneWaypointController>();
		GameObject[] waypoints = attributes.myLayer == blueLayer ? controller.blueWaypoints : controller.redWaypoints;
		if (waypoints == null || waypoints.Length == 0)
		{
			return null;
		}
		return waypoints[Mathf.Clamp(index, 0, waypoints.Length - 1)];
	}

	private Vector3 AltarPosition()
	{
		GameObject altar = GameObject.Find(attributes.myLayer == blueLayer ? "AltarRegenerationBlue" : "AltarRegenerationRed");
		if (altar != null)
		{
			return altar.transform.position;
		}
		if (attributes.spawnPoint != null)
		{
			return attributes.spawnPoint.position;
		}

		GameObject spawn = attributes.behavior.Fsm.GetFsmGameObject("SpawnPoint").Value;
		return spawn != null ? spawn.transform.position : transform.position;
	}

	/// <summary>
	/// One of its minions in its lane is past the waypoint the hero last reached.
	/// </summary>
	private bool MinionsLead()
	{
		if (aiStats == null && GameObject.Find("AIStats") != null)
		{
			aiStats = GameObject.Find("AIStats").GetComponent<AIStats>();
		}
		return aiStats != null && aiStats.GetMaxMinonWaypoint(attributes.LaneNumber, gameObject.layer) > attributes.laneWayPoint;
	}

	/// <summary>
	/// Walks on to the hero's target, which the lane waypoints move ahead while its minions lead.
	/// </summary>
	public void SetFindMinions()
	{
		returningToAltar = false;
		if (!DropOpponent())
		{
			return;
		}

		if (mode != Mode.FindMinions)
		{
			mode = Mode.FindMinions;
			attributes.behavior.Fsm.Event("AIFindMinions");
		}
		WalkToTarget();
	}

	/// <summary>
	/// Stops where it is and waits.
	/// </summary>
	public void SetIdle()
	{
		if (!DropOpponent())
		{
			return;
		}

		if (mode != Mode.Idle)
		{
			mode = Mode.Idle;
			if (chase != null)
			{
				chase.ClearChaseTarget();
			}
			if (attributes.target != null)
			{
				attributes.target.transform.position = transform.position;
			}
			attributes.behavior.Fsm.Event("AIIdle");
		}
	}

	/// <summary>
	/// Falls back to the target that was set for it (a waypoint behind, or the altar) and leaves
	/// any fight.
	/// </summary>
	public void SetFlee()
	{
		if (!DropOpponent())
		{
			return;
		}

		if (mode != Mode.Flee)
		{
			mode = Mode.Flee;
			attributes.behavior.Fsm.Event("AIFlee");
		}
		WalkToTarget();
	}

	/// <summary>
	/// The lane (1 is lane A, 2 lane B) the hero walks.
	/// </summary>
	public void SetLane(int lane)
	{
		if (attributes != null)
		{
			attributes.LaneNumber = lane;
		}
	}

	/// <summary>
	/// Forgets the opponent, in its FSM too; false while the hero has no FSM yet.
	/// </summary>
	private bool DropOpponent()
	{
		opponent = null;
		if (attributes == null || attributes.behavior == null)
		{
			return false;
		}
		attributes.behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value = null;
		return true;
	}

	private void WalkToTarget()
	{
		if (attributes.target == null)
		{
			return;
		}
		if (chase != null)
		{
			chase.SetChaseTarget(attributes.target);
		}
		attributes.behavior.Fsm.Event(TARGET_SET);
	}

	// Sent by AttributesController when an AI hero is hit.
	void CheckAttackedReaction()
	{
		thinkTimer = 0;
	}

	// Sent by AltarRegeneration: a hero coming back to heal waits there.
	void EnteredAltar()
	{
		if (enabled && returningToAltar && attributes != null && !attributes.isPlayer)
		{
			SetIdle();
		}
	}

	void Death()
	{
		returningToAltar = false;
		opponent = null;
		mode = Mode.None;
	}

	void Respawn()
	{
		Death();
		// Back at its base: the lane starts again from its first waypoint.
		if (attributes != null)
		{
			attributes.laneWayPoint = 0;
		}
		thinkTimer = 0;
	}
}
