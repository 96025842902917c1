using UnityEngine;

/// <summary>
/// The game's side of Game Center: signs the player in and shows the leaderboards and
/// achievements through the service.
/// </summary>
public class GameCenter : MonoBehaviour
{
	public static GameCenter instance;
	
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
	
	public void AuthenticateUser()
	{
		GameCenterService.Authenticate();
	}
	
	public void GetLeaderBoards()
	{
		GameCenterService.ShowLeaderboards();
	}
	
	public void GetAchievements()
	{
		GameCenterService.ShowAchievements();
	}
}
