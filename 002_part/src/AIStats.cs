using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The match's statistics and clock, on the object "AIStats". Deaths are read from every
/// character's totalDead count, so nothing has to report them; the four lane lists are kept by
/// SpawnMinion and AttributesController. A timed match (SURVIVAL, TIME_ATTACK) counts
/// MapInfoLoader.matchTime down and ends through SceneInitializer when it runs out.
/// </summary>
public class AIStats : MonoBehaviour
{
	/// <summary>
	/// Values of AttributesController.minionSide.
	/// </summary>
	public enum MinionSide { BLUE = 0, RED = 1 }

	/// <summary>
	/// Gold for each enemy hero, minion and tower destroyed; set on the scene's object.
	/// </summary>
	public float goldPerHero;
	public float goldPerMinion;
	public float goldPerTower;
	public int crystalBonus = 0;

	/// <summary>
	/// Seconds left in a timed match, lowered once a second by CountDown; 0 in other matches.
	/// </summary>
	public int matchTimer = 0;

	public List<AttributesController> blueMinionsInLaneA = new List<AttributesController>();
	public List<AttributesController> blueMinionsInLaneB = new List<AttributesController>();
	public List<AttributesController> redMinionsInLaneA = new List<AttributesController>();
	public List<AttributesController> redMinionsInLaneB = new List<AttributesController>();

	private int redSide, blueSide, redStructures, blueStructures;

	private bool started = false;
	private bool ended = false;
	private bool matchWin = false;
	private float startTime;
	private float endTime;

	// Deaths already counted per character, so only new ones are added.
	private Dictionary<AttributesController, int> countedDeaths = new Dictionary<AttributesController, int>();

	private int matchDeadRedHero, matchDeadBlueHero;
	private int matchDeadRedMinion, globalDeadRedMinion;
	private int matchDeadRedTower, matchDeadBlueTower;
	private int killingSpree, bestKillingSpree;
	private int objectiveHeroKills;

	private List<AttributesController> blueHeroes = new List<AttributesController>();
	private List<AttributesController> deadBlueHeroes = new List<AttributesController>();
	private List<AttributesController> blueTowers = new List<AttributesController>();
	private List<AttributesController> damagedBlueStructures = new List<AttributesController>();
	private AttributesController blueNexus;

	void Awake()
	{
		redSide = LayerMask.NameToLayer("RedSide");
		blueSide = LayerMask.NameToLayer("BlueSide");
		redStructures = LayerMask.NameToLayer("RedStructures");
		blueStructures = LayerMask.NameToLayer("BlueStructures");
	}

	/// <summary>
	/// Called by SceneInitializer once every character is awake: counting starts from here, and a
	/// timed match starts its clock.
	/// </summary>
	public void OnStartMatch()
	{
		started = true;
		startTime = Time.time;

		// Deaths before the start do not count.
		foreach (AttributesController ac in FindObjectsOfType(typeof(AttributesController)))
		{
			if (ac.bAwakened)
			{
				countedDeaths[ac] = ac.totalDead;
			}
		}
		Count();

		if (MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.SURVIVAL ||
			MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TIME_ATTACK)
		{
			matchTimer = MapInfoLoader.matchTime;
			InvokeRepeating("CountDown", 1f, 1f);
		}
		else
		{
			matchTimer = 0;
		}
	}

	/// <summary>
	/// When the time runs out a survival match is won and a time attack lost.
	/// </summary>
	void CountDown()
	{
		if (SceneInitializer.instance == null || SceneInitializer.instance.matchOver)
		{
			CancelInvoke("CountDown");
			return;
		}

		matchTimer--;
		if (matchTimer > 0)
		{
			return;
		}

		CancelInvoke("CountDown");
		if (MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.SURVIVAL)
		{
			SceneInitializer.instance.OnSurvive();
		}
		else
		{
			SceneInitializer.instance.OnTimeOver();
		}
	}

	void Update()
	{
		Count();
	}

	/// <summary>
	/// Adds the deaths each character reported since the last look and notes damage to the blue
	/// towers and source. Match counts stop when the match is over; the global minion count goes
	/// on.
	/// </summary>
	private void Count()
	{
		if (!started)
		{
			return;
		}

		foreach (AttributesController ac in FindObjectsOfType(typeof(AttributesController)))
		{
			if (!ac.bAwakened)
			{
				continue;
			}

			int counted;
			countedDeaths.TryGetValue(ac, out counted);
			// totalDead starts again from 0 when a character is first woken.
			if (ac.totalDead < counted)
			{
				counted = ac.totalDead;
			}
			for (int i = counted; i < ac.totalDead; i++)
			{
				CountDeath(ac);
			}
			countedDeaths[ac] = ac.totalDead;

			if (!ended)
			{
				Watch(ac);
			}
		}

		if (!ended && SceneInitializer.instance != null && SceneInitializer.instance.matchOver)
		{
			EndMatch();
		}
	}

	private void CountDeath(AttributesController ac)
	{
		bool red = ac.myLayer == redSide || ac.myLayer == redStructures;
		bool blue = ac.myLayer == blueSide || ac.myLayer == blueStructures;

		switch (ac.characterType)
		{
			case AttributesController.CharacterType.Hero:
				if (ended) break;
				if (red)
				{
					matchDeadRedHero++;
					killingSpree++;
					if (killingSpree > bestKillingSpree)
					{
						bestKillingSpree = killingSpree;
					}
					if (IsObjectiveHero(ac))
					{
						objectiveHeroKills++;
					}
					SaveAchievement(SaveKey.ACHIEVEMENT_HEROES_QUANTITY);
				}
				else if (blue)
				{
					matchDeadBlueHero++;
					killingSpree = 0;
					if (!deadBlueHeroes.Contains(ac))
					{
						deadBlueHeroes.Add(ac);
					}
				}
				break;

			case AttributesController.CharacterType.Minion:
				if (!red) break;
				globalDeadRedMinion++;
				if (ended) break;
				matchDeadRedMinion++;
				SaveAchievement(SaveKey.ACHIEVEMENT_MINIONS_QUANTITY);
				break;

			case AttributesController.CharacterType.Tower:
				if (ended) break;
				if (red)
				{
					matchDeadRedTower++;
					SaveAchievement(SaveKey.ACHIEVEMENT_TOWERS_QUANTITY);
				}
				else if (blue)
				{
					matchDeadBlueTower++;
				}
				break;
		}
	}

	/// <summary>
	/// Remembers the player's heroes, towers and source, and which structures have lost health.
	/// </summary>
	private void Watch(AttributesController ac)
	{
		if (ac.characterType == AttributesController.CharacterType.Hero && ac.myLayer == blueSide)
		{
			if (!blueHeroes.Contains(ac))
			{
				blueHeroes.Add(ac);
			}
			return;
		}

		if (ac.myLayer != blueStructures)
		{
			return;
		}

		if (ac.characterType == AttributesController.CharacterType.Tower)
		{
			// Altars are tagged Tower too.
			if (ac.gameObject.name.Contains("Altar"))
			{
				return;
			}
			if (!blueTowers.Contains(ac))
			{
				blueTowers.Add(ac);
			}
		}
		else if (ac.characterType == AttributesController.CharacterType.Source)
		{
			blueNexus = ac;
		}
		else
		{
			return;
		}

		if (ac.hpCurrent < ac.hpMax + ac.hpMaxBuff && !damagedBlueStructures.Contains(ac))
		{
			damagedBlueStructures.Add(ac);
		}
	}

	private void EndMatch()
	{
		ended = true;
		endTime = Time.time;
		CancelInvoke("CountDown");
	}

	private bool IsObjectiveHero(AttributesController ac)
	{
		string id = MapInfoLoader.enemyHeroNameObjective;
		string prefabName = ac.gameObject.name.Replace("(Clone)", "").Trim();
		return string.Equals(prefabName, id, System.StringComparison.OrdinalIgnoreCase)
			|| string.Equals(ac.sName, id, System.StringComparison.OrdinalIgnoreCase);
	}

	private void SaveAchievement(string key)
	{
		if (Profile.instance != null && MapInfoLoader.primaryObjective != MapInfoLoader.PrimaryObjective.TUTORIAL)
		{
			Profile.instance.Save(key, 1, false);
		}
	}

	/// <summary>
	/// Records the winning side's layer (SceneInitializer passes BlueSide on a victory) and stops
	/// the match clock.
	/// </summary>
	public void SetMatchWin(int layer)
	{
		Count();
		matchWin = layer == blueSide;
		if (!ended)
		{
			EndMatch();
		}
	}

	public bool GetMatchWin()
	{
		return matchWin;
	}

	/// <summary>
	/// Seconds from the start of the match to its end, or to now while it runs.
	/// </summary>
	public float GetMatchTime()
	{
		if (!started)
		{
			return 0;
		}
		return (ended ? endTime : Time.time) - startTime;
	}

	public int GetMatchDeadRedHero()
	{
		Count();
		return matchDeadRedHero;
	}

	public int GetMatchDeadRedMinion()
	{
		Count();
		return matchDeadRedMinion;
	}

	/// <summary>
	/// Every enemy minion that died since the match started, including after its end.
	/// </summary>
	public int GetGlobalDeadRedMinion()
	{
		Count();
		return globalDeadRedMinion;
	}

	public int GetMatchDeadRedTower()
	{
		Count();
		return matchDeadRedTower;
	}

	public int GetMatchDeadBlueTower()
	{
		Count();
		return matchDeadBlueTower;
	}

	/// <summary>
	/// The longest run of enemy heroes defeated without losing a hero in between.
	/// </summary>
	public int GetKillingSpreeBonus()
	{
		Count();
		return bestKillingSpree;
	}

	/// <summary>
	/// How many of the player's heroes have not died in the match; above 0 meets invincibility.
	/// </summary>
	public int GetBonusInvincibility()
	{
		Count();
		int alive = 0;
		foreach (AttributesController hero in blueHeroes)
		{
			if (!deadBlueHeroes.Contains(hero))
			{
				alive++;
			}
		}
		return alive;
	}

	/// <summary>
	/// Dominance: the enemy heroes defeated are at least MapInfoLoader.dominanceObjective times the
	/// player's heroes lost, and at least one.
	/// </summary>
	public bool GetDominance()
	{
		Count();
		return matchDeadRedHero > 0 && matchDeadRedHero >= MapInfoLoader.dominanceObjective * matchDeadBlueHero;
	}

	/// <summary>
	/// The hero named in MapInfoLoader.enemyHeroNameObjective was defeated at least
	/// killsHeroQuantityObjective times.
	/// </summary>
	public bool GetSpecificHero()
	{
		Count();
		return objectiveHeroKills >= MapInfoLoader.killsHeroQuantityObjective;
	}

	/// <summary>
	/// The player's source never lost health.
	/// </summary>
	public bool GetIntactNexus()
	{
		Count();
		return blueNexus == null || !damagedBlueStructures.Contains(blueNexus);
	}

	/// <summary>
	/// At least one of the player's towers never lost health.
	/// </summary>
	public bool GetIntactTower()
	{
		Count();
		foreach (AttributesController tower in blueTowers)
		{
			if (!damagedBlueStructures.Contains(tower))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// None of the player's towers lost health.
	/// </summary>
	public bool GetAllTowersIntact()
	{
		Count();
		foreach (AttributesController tower in blueTowers)
		{
			if (damagedBlueStructures.Contains(tower))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The furthest lane waypoint reached by a living minion of the layer's side in that lane
	/// (1 is lane A), or 0 when it has none there.
	/// </summary>
	public int GetMaxMinonWaypoint(int lane, int layer)
	{
		List<AttributesController> minions;
		if (layer == redSide)
		{
			minions = lane == 1 ? redMinionsInLaneA : redMinionsInLaneB;
		}
		else
		{
			minions = lane == 1 ? blueMinionsInLaneA : blueMinionsInLaneB;
		}

		int max = 0;
		foreach (AttributesController minion in minions)
		{
			if (minion != null && minion.hpCurrent > 0 && minion.laneWayPoint > max)
			{
				max = minion.laneWayPoint;
			}
		}
		return max;
	}
}
