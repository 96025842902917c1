/*
 * Loads SplashScene five seconds after this object starts.
 */
using UnityEngine;
	
public class LoadSplash : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		Invoke("StartLoadSplash", 5);
	}
	
	void StartLoadSplash()
	{
		Application.LoadLevel("SplashScene");
	}
}
