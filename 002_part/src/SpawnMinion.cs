using UnityEngine;

public class SpawnMinion : MonoBehaviour {
	
	private const string LANE_A = "Lanes/LaneA";
	private const string LANE_B = "Lanes/LaneB";
	private const string SPAWN_POINTS_LANE_BLUE_A = "SpawnPoints/LaneBlueA";
	private const string SPAWN_POINTS_LANE_BLUE_B = "SpawnPoints/LaneBlueB";
	private const string SPAWN_POINTS_LANE_RED_A = "SpawnPoints/LaneRedA";
	private const string SPAWN_POINTS_LANE_RED_B = "SpawnPoints/LaneRedB";
	private const string TAG_MINION = "Minion";
	public Transform[] laneA_Red;
	public Transform[] laneA_Blue;
	public Transform[] laneB_Red;
	public Transform[] laneB_Blue;
	private GameObject laneA;
	private GameObject laneB;
	private int totalRedReady;
	private int totalBlueReady;
	public AttributesController[] totalMinions;
	private int spawnIndex;
	public bool canSpawn = false;
	public bool canTimerSpawn = false;
	public float timerToSpawn = 0;
	public int contMinions;
	public int maxMinions = 10;
	public int redMinionsReady;
	public int blueMinionsReady;
	private PlayMakerFSM fsm;
	private bool runThisFrame = false;
	private AIStats aiStats;
	private int redSideLayer;
	private int blueSideLayer;
	private int spawnsPerLane;
	private Vector3 spawnPointRedLaneA;
	private Vector3 spawnPointRedLaneB;
	private Vector3 spawnPointBlueLaneA;
	private Vector3 spawnPointBlueLaneB;
	private bool enableSpawn = true;

	// Use this for initialization
	void Awake () {
		blueSideLayer = LayerMask.NameToLayer("BlueSide");
		redSideLayer = LayerMask.NameToLayer("RedSide");
		
		// Half of maxMinions per lane, rounded up: 10 gives 5 per lane, 11 gives 6.
		int slotsPerLane = Mathf.CeilToInt(maxMinions/2f);
		
		laneA_Red = new Transform[slotsPerLane];
		laneA_Blue = new Transform[slotsPerLane];
		laneB_Blue = new Transform[slotsPerLane];
		laneB_Red = new Transform[slotsPerLane];
	}
	
	/**
	 * popula uma lista com os minions em campo 
	 * para usar com o controle de tempo em timertoSpawn
	**/
	private void PopulaTotalMinions(){
		GameObject[] minionObjects = GameObject.FindGameObjectsWithTag(TAG_MINION);
		totalMinions = new AttributesController[minionObjects.Length];
		for (int i = 0; i < minionObjects.Length; i++) {
			totalMinions[i] = minionObjects[i].GetComponent<AttributesController>();
		}
	}
	
	/// <summary>
	/// totalReady is the slot index inside the chosen lane's spawn-point array and must be below
	/// its length (maxMinions/2, rounded up); lane 1 means lane A, any other value lane B.
	/// </summary>
	public void Spawn(AttributesController minion, bool blueSide, int lane, int totalReady){
	
		fsm = minion.GetComponent<AttributesController>().behavior;
		// The minion's target is moved to the first waypoint of its side's lane, so it walks from
		// its slot towards that waypoint before the FSM takes over.
		minion.rigidbody.isKinematic = false;
		minion.LaneNumber = lane;
		minion.hpCurrent = minion.hpMax;
		minion.RefreshHpMax();
		minion.DebuffAll();
		minion.laneWayPoint = 0;
		minion.healthManager.ShowHealthBar();
		
		if(blueSide){
			minion.gameObject.layer = blueSideLayer;
			if (lane == 1){
				minion.transform.position = laneA_Blue[totalReady].position;
				aiStats.blueMinionsInLaneA.Add(minion);
				minion.target.transform.position = spawnPointBlueLaneA;
			} else{
				minion.transform.position = laneB_Blue[totalReady].position;
				aiStats.blueMinionsInLaneB.Add(minion);
				minion.target.transform.position = spawnPointBlueLaneB;
			}
		}
		else{
			minion.gameObject.layer = redSideLayer;
			if (lane == 1){
				minion.transform.position = laneA_Red[totalReady].position;
				minion.target.transform.position = spawnPointRedLaneA;
				aiStats.redMinionsInLaneA.Add(minion);
			}
			else{
				minion.transform.position = laneB_Red[totalReady].position;
				aiStats.redMinionsInLaneB.Add(minion);
				minion.target.transform.position = spawnPointRedLaneB;
			}
		}
		
		// Stats, layer, position and lane lists must all be set before this event, because the FSM
		// starts acting on the minion as soon as it receives "Spawn".
		fsm.Fsm.Event("Spawn");
		minion.readyToSpawn = false;
		if (minion.shadow != null)
		{
			minion.shadow.enabled = true;
		}
	}
	
	/// <summary>
	/// Returns the combined count of red and blue minions placed this wave; Update stops the wave
	/// once this reaches 2 * maxMinions. Minions not flagged readyToSpawn are skipped and not
	/// counted.
	/// </summary>
	public int PopulaMinion(AttributesController minion){
		spawnsPerLane = Mathf.CeilToInt(maxMinions/2f);
		if(minion.minionSide == (int)AIStats.MinionSide.RED){
			if (totalRedReady < maxMinions && minion.readyToSpawn){
				if (totalRedReady < spawnsPerLane){
					Spawn(minion, false, 1, totalRedReady);
				} else if (totalRedReady >= spawnsPerLane && totalRedReady < maxMinions){
					Spawn(minion, false, 2, totalRedReady-spawnsPerLane);
				}
				totalRedReady++;
			}
		}
		else if(minion.minionSide == (int)AIStats.MinionSide.BLUE){
			if (totalBlueReady < maxMinions && minion.readyToSpawn){
				if (totalBlueReady < spawnsPerLane){
					Spawn(minion, true, 1, totalBlueReady);
				} else if (totalBlueReady >= spawnsPerLane && totalBlueReady < maxMinions){
					Spawn(minion, true, 2, totalBlueReady-spawnsPerLane);
				}
				totalBlueReady++;
			}
		}
		return totalBlueReady+totalRedReady;
	}
	
	/**
	 *Popula a lista de spawn points  
	 **/
	public void PopulaSpawnPoints() {

		// GetComponentsInChildren includes the parent itself at index 0, so copying starts at
		// index 1; each group needs at least maxMinions/2 (rounded up) child points or this throws.
		Transform[] points = transform.Find(SPAWN_POINTS_LANE_BLUE_A).GetComponentsInChildren<Transform>();
		for (int i = 1; i <= laneA_Blue.Length; i++) {
			laneA_Blue[i-1] = points[i];
		}
		points = transform.Find(SPAWN_POINTS_LANE_BLUE_B).GetComponentsInChildren<Transform>();
		for (int i = 1; i <= laneB_Blue.Length; i++) {
			laneB_Blue[i-1] = points[i];
		}
		points = transform.Find(SPAWN_POINTS_LANE_RED_A).GetComponentsInChildren<Transform>();
		for (int i = 1; i <= laneA_Red.Length; i++) {
			laneA_Red[i-1] = points[i];
		}
		points = transform.Find(SPAWN_POINTS_LANE_RED_B).GetComponentsInChildren<Transform>();
		for (int i = 1; i <= laneB_Red.Length; i++) {
			laneB_Red[i-1] = points[i];
		}
	}

	/**
	 * conta o tempo de espera para spawnar novamente 
	 * o minion que morreu recentemente e spawna ele
	 **/
	private void TimerToSpawn(){
		
		//só spawna o minion se o colocado na lista para spawnar já passou o seu tempo de spawn
		if (redMinionsReady < maxMinions || blueMinionsReady < maxMinions){
			// Walks totalMinions one entry per call, counting ready minions per side; when both
			// sides reach maxMinions a full wave is started by setting canSpawn.
			if(totalMinions[contMinions].readyToSpawn){
				if (totalMinions[contMinions].minionSide == (int)AIStats.MinionSide.RED){
					if (redMinionsReady < maxMinions){
						redMinionsReady++;
					}
				}
				else if (totalMinions[contMinions].minionSide == (int)AIStats.MinionSide.BLUE){
					if (blueMinionsReady < maxMinions){
						blueMinionsReady++;
					}
				}
			}
		}
		contMinions++;
		
		if (redMinionsReady > (maxMinions-1) && blueMinionsReady > (maxMinions-1)){
			canTimerSpawn = false;
			contMinions = 0;
			timerToSpawn = 0;
			totalRedReady = 0;
			totalBlueReady = 0;
			redMinionsReady = 0;
			blueMinionsReady = 0;
			canSpawn = true;
		}
		
		//caso já tenha percorrido toda a lista ele zera o contador para começar novamente
		if(contMinions >= totalMinions.Length){
			canTimerSpawn = false;
			contMinions = 0;
			timerToSpawn = 0;
			totalRedReady = 0;
			totalBlueReady = 0;
			redMinionsReady = 0;
			blueMinionsReady = 0;
		}
	}

	/**
	 * verifica se é necessário spawnar os minions que estão na lista
	 * e chama o método TimerToSpawn com respeito aos minions que morreram
	 **/
	void Update () {
		if (enableSpawn)
		{
			// Flipping this each frame makes the spawning logic run only every other frame, so one
			// minion is placed per two frames.
			runThisFrame = !runThisFrame;
			if (runThisFrame)
			{
				if (canSpawn)
				{
					if (spawnIndex < totalMinions.Length)
					{
						// Setting spawnIndex to 100 pushes it past the list so the next pass ends the
						// wave; this assumes fewer than 100 minions.
						if (PopulaMinion(totalMinions[spawnIndex]) < 2 * maxMinions)
							spawnIndex++;
						else
							spawnIndex = 100;
					}
					else
					{
						canSpawn = false;
						spawnIndex = 0;
					}
				}

				// timerToSpawn only grows on the frames that run, so 7.5 counts as half the real
				// elapsed time at a steady frame rate.
				timerToSpawn += Time.deltaTime;
				if (timerToSpawn > 7.5f)
				{
					canTimerSpawn = true;
				}

				if (canTimerSpawn)
				{
					TimerToSpawn();
				}
			}
		}
	}

    void Start()
    {
        aiStats = GameObject.Find("AIStats").GetComponent<AIStats>();
        laneA = transform.Find(LANE_A).gameObject;
        laneB = transform.Find(LANE_B).gameObject;
        spawnPointBlueLaneA = laneA.GetComponent<LaneWaypointController>().blueWaypoints[0].transform.position;
        spawnPointBlueLaneB = laneB.GetComponent<LaneWaypointController>().blueWaypoints[0].transform.position;
        spawnPointRedLaneA = laneA.GetComponent<LaneWaypointController>().redWaypoints[0].transform.position;
        spawnPointRedLaneB = laneB.GetComponent<LaneWaypointController>().redWaypoints[0].transform.position;
        // Minions must already exist in the scene here; ones created later are not in totalMinions
        // and are never spawned.
        PopulaTotalMinions();
        PopulaSpawnPoints();
    }
	
	public void EnableSpawn(bool bEnable)
	{
		enableSpawn = bEnable;
		// Enabling also starts a timer scan straight away instead of waiting 7.5 seconds.
		canTimerSpawn = bEnable;
	}
}
