/*
 * Looks up a scene object by name at Start and, on Toggle, flips the active state of it and its
 * children.
 */
using UnityEngine;

public class ToggleObject : MonoBehaviour {
	public string gameObjectName;
	public GameObject gObject;
	
	// Use this for initialization
	void Start () {
		gObject = GameObject.Find(gameObjectName);
	}
	
	void Toggle(){
		// A lookup that failed at Start is retried on each Toggle.
		if (gObject == null)
			gObject = GameObject.Find(gameObjectName);
		
		if (gObject != null)
			gObject.SetActiveRecursively(!gObject.active);
	}
}
