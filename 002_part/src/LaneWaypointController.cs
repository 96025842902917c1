/*
 * Orders a lane's direct children named waypoint0, waypoint1 and so on: red units walk them
 * ascending, blue units descending, and each LaneWaypoint learns its index for both sides.
 */
using UnityEngine;

public class LaneWaypointController : MonoBehaviour
{
	public GameObject[] blueWaypoints;
	public GameObject[] redWaypoints;
	
	void Awake()
	{
		LaneWaypoint[] waypoints = GetComponentsInChildren<LaneWaypoint>(); 
		
		blueWaypoints = new GameObject[waypoints.Length];
		redWaypoints = new GameObject[waypoints.Length];
		
		for(int i = 0; i < waypoints.Length; i++)
		{
			string name = "waypoint"+i;
			
			redWaypoints[i] = this.transform.Find(name).gameObject;
			
			blueWaypoints[waypoints.Length-1-i] = this.transform.Find(name).gameObject;
			
			LaneWaypoint lWaypoint = this.transform.Find(name).gameObject.GetComponent<LaneWaypoint>();
			
			lWaypoint.indexRed = i;
			// With four waypoints, waypoint0 gets red index 0 and blue index 3.
			lWaypoint.indexBlue = waypoints.Length-1-i;
		}
	}
}
