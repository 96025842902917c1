/*
 * OnActivate broadcasts Activate to one object; OnFinish broadcasts Finish to another.
 */
using UnityEngine;

public class AnimationEvent2 : MonoBehaviour {
	
	public GameObject objectToActivate;
	public GameObject objetctToFinish;
	
	void OnActivate()
	{
		objectToActivate.BroadcastMessage("Activate");
	}
	
	void OnFinish()
	{
		objetctToFinish.BroadcastMessage("Finish");
	}
}
