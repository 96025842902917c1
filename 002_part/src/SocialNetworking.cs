using UnityEngine;

/// <summary>
/// The social sign-in reached on the object "SocialNetworking" or "SocialNetworkingManager".
/// </summary>
public class SocialNetworking : MonoBehaviour
{
	public static SocialNetworking instance;
	
	void Awake()
	{
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// A player already signed in is not asked again.
	/// </summary>
	public void FacebookLogin()
	{
		if(FacebookService.isLoggedIn)
			return;
		
		FacebookService.Login();
	}
}
