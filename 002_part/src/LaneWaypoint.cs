using UnityEngine;

/// <summary>
/// Trigger along a lane that sets each unit's next target; indexRed and indexBlue are this
/// waypoint's position counted from each team's own base.
/// </summary>
public class LaneWaypoint : MonoBehaviour
{
	const string ATTACK = "Attack";
	const string DEAD = "Dead";
	const string CHASE = "Chase";
	const string TARGET = "target";
	const string FIND_MINIONS = "Find Minions";
	const string FLEE = "Flee";
	
	const string TAG_MINION = "Minion";
	const string TAG_HERO = "Hero";

	private int blueLayer;
	private int redLayer;
	
	private GameObject nexusBlue;
	private GameObject nexusRed;
	
	public int indexRed;
	public int indexBlue;
	
	private GameObject[] blueWaypoints;
	private GameObject[] redWaypoints;
	
	public int laneNumber;
	public bool isTower;
	private PlayMakerFSM behavior;
	private AttributesController attributesController;
	
	private Brain brain;
	
	private int otherLayer;
	
	private AIStats aiStats;
	
	private GameObject altarRed;
	private GameObject altarBlue;
	
	void Start()
	{
		aiStats = GameObject.Find("AIStats").GetComponent<AIStats>();
		nexusRed = GameObject.Find("NexusRed");
		nexusBlue = GameObject.Find("NexusBlue");
		
		redLayer = LayerMask.NameToLayer("RedSide");
		blueLayer = LayerMask.NameToLayer("BlueSide");
		
		altarBlue = GameObject.Find("AltarRegenerationBlue");
		altarRed = GameObject.Find("AltarRegenerationRed");
		
		blueWaypoints = this.transform.parent.GetComponent<LaneWaypointController>().blueWaypoints;
		redWaypoints = this.transform.parent.GetComponent<LaneWaypointController>().redWaypoints;
	}

	private	void OnTriggerStay(Collider other)
	{
		if(this.enabled == false)
		{
			return;
		}
		
		attributesController = other.GetComponent<AttributesController>();
		
		if(attributesController == null)
		{
			return;
		}
		
		if(attributesController.isInvisible)
		{
			return;
		}
		
		behavior = attributesController.behavior;
		brain = other.GetComponent<Brain>();
		otherLayer = other.gameObject.layer;
		
		if(behavior == null)
		{
			return;
		}

		// Players only get their lane and waypoint index recorded; their movement is not steered.
		if(attributesController == null || attributesController.isPlayer)
		{
			if(attributesController.myLayer == redLayer)
			{
				attributesController.laneWayPoint = indexRed;
			}
			else if(attributesController.myLayer == blueLayer)
			{
				attributesController.laneWayPoint = indexBlue;
			}
			attributesController.LaneNumber = laneNumber;
			return;
		}
		
		// Units on another lane pass through waypoints they cross without being redirected.
		if(attributesController.LaneNumber != laneNumber)
		{
			return;
		}
		
		// Play Maker should always check the status, for everybody
		if(other.tag == TAG_MINION)
		{
			GameObject opponent = behavior.FsmVariables.GetFsmGameObject("Opponent").Value;
			
			// A minion busy attacking a tower keeps its target.
			if(opponent != null && opponent.tag == "Tower")// Is attacking a tower
			{
				return;
			}
			
			if(otherLayer == blueLayer)
			{
				attributesController.laneWayPoint = indexBlue;

				// Minions advance to the next waypoint, and past the last one head for the enemy
				// nexus.
				if(indexBlue < blueWaypoints.Length-1)
				{	
					behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = blueWaypoints[indexBlue+1].transform.position;
				}
				else
				{	
					behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = nexusRed.transform.position;
				}
			}
			else if(otherLayer == redLayer)
			{
				attributesController.laneWayPoint = indexRed;
				
				if(indexRed < redWaypoints.Length-1)
				{	
					behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = redWaypoints[indexRed+1].transform.position;
				}
				else
				{	
					behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = nexusBlue.transform.position;
				}
			}
		}
		
		// Units that are chasing, attacking or dead keep their current target.
		if( (behavior.ActiveStateName == CHASE || 
			behavior.ActiveStateName == ATTACK || 
			behavior.ActiveStateName == DEAD))
		{
			return;
		}
		
		// Return on all but heroes
		if(other.tag != TAG_HERO)
		{
			// Do nothing
			return;
		}
		
		// Tell him it is time to find minions again
		brain.SetLane(laneNumber);
		
		if(otherLayer == blueLayer)
		{	
			attributesController.laneWayPoint = indexBlue;
				
			if(behavior.Fsm.ActiveState == null)
			{
				return;
			}
				
			// A fleeing hero retreats while its own minions have not pushed past this point; with
			// them ahead and over 60% HP it resumes hunting, otherwise it keeps retreating,
			// straight to the altar once at index 0 or already returning.
			if(behavior.Fsm.ActiveState.Name == FLEE)
			{
				if(aiStats.GetMaxMinonWaypoint(laneNumber, other.gameObject.layer) <= indexBlue)
				{
					// Get back to the altar
					if(indexBlue > 0)
					{
						behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = blueWaypoints[indexBlue-1].transform.position;	
					}
					else
					{
						behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = altarBlue.transform.position;
					}
				}
				else if(attributesController.GetPercentualHP() > 60.0f && brain.returningToAltar == false)
				{
					// Find the minions
					brain.SetFindMinions();
				}
				else
				{	
					// Is he already griding the altar? Wait there!
					// Goes to the altar if has the opportunity to
					if(indexBlue > 0 && brain.returningToAltar == false)
					{
						behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = blueWaypoints[indexBlue-1].transform.position;		
					}
					else
					{
						behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = altarBlue.transform.position;						
					}
					brain.SetFlee();
				}
			}
			else if(behavior.Fsm.ActiveState.Name == FIND_MINIONS)
			{
				// Go foward because he reached out maximum point in that lane, yet!
				if(aiStats.GetMaxMinonWaypoint(laneNumber, other.gameObject.layer) > indexBlue)
				{
					behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = blueWaypoints[indexBlue+1].transform.position;	
				}
				// Already reached the altar in the lane. So lets wait here
				else if(indexBlue == 0 && brain.returningToAltar == false)
				{
					brain.SetIdle();
				}
				// Get back to his altar
				else
				{
					// At waypoint 0 (returning to the altar) the altar itself is next.
					behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = indexBlue > 0 ? blueWaypoints[indexBlue-1].transform.position : altarBlue.transform.position;		
					// Back to flee state
					brain.SetFlee();
				}
			}
		}
		else if(otherLayer == redLayer)
		{		
			attributesController.laneWayPoint = indexRed;
			
			if(behavior.Fsm.ActiveState == null)
			{
				return;
			}
			
			if(behavior.Fsm.ActiveState.Name == FLEE)
			{
				if(aiStats.GetMaxMinonWaypoint(laneNumber, other.gameObject.layer) <= indexRed)
				{
					// Get back to the altar
					if(indexRed > 0)
					{
						behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = redWaypoints[indexRed-1].transform.position;	
				
					}
					else
					{
						behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = altarRed.transform.position;
					}
				}
				else if(attributesController.GetPercentualHP() > 60.0f && brain.returningToAltar == false)
				{
					// Find the minions
					brain.SetFindMinions();
				}
				else
				{	
					// Is he already griding the altar? Wait there!
					// Goes to the altar if has the opportunity to
					if(indexRed > 0 && brain.returningToAltar == false)
					{
						behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = redWaypoints[indexRed-1].transform.position;		
					}
					else
					{
						behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = altarRed.transform.position;						
					}
					brain.SetFlee();
				}
			}	
			else if(behavior.Fsm.ActiveState.Name == FIND_MINIONS)
			{
				// Go foward because he reached out maximum point in that lane, yet!
				if(aiStats.GetMaxMinonWaypoint(laneNumber, other.gameObject.layer) > indexRed)
				{
					behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = redWaypoints[indexRed+1].transform.position;
				}
				// Already reached the altar in the lane. So lets wait here
				else if(indexRed == 0 && brain.returningToAltar == false)
				{
					brain.SetIdle();
				}
				// Get back to his altar
				else
				{
					behavior.FsmVariables.GetFsmGameObject(TARGET).Value.transform.position = indexRed > 0 ? redWaypoints[indexRed-1].transform.position : altarRed.transform.position;		
					// Back to flee state
					brain.SetFlee();
				}
			}
		}
	}
}
