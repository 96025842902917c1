using UnityEngine;

/// <summary>
/// Both methods are empty, so this component has no effect.
/// </summary>
public class AnalyticsStarter : MonoBehaviour {
	
	void Start ()
	{
	}

	// Update is called once per frame
	void Update () {
		
	}
}
