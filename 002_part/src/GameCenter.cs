using UnityEngine;

/// <summary>
/// The game's side of Game Center: signs the player in, shows the leaderboards and achievements,
/// and reports scores and reached achievements through the service.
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
	
	/// <summary>
	/// Scores go only to a signed-in player's leaderboards.
	/// </summary>
	public void SendScore(string leaderboardId, int score)
	{
		if(!GameCenterService.isPlayerAuthenticated)
			return;
		
		GameCenterService.ReportScore(leaderboardId, score);
	}
	
	/// <summary>
	/// Reports the achievement once its progress reaches its goal. The save key marks it reported,
	/// so it is sent once; while the player is not signed in it waits for a later check.
	/// </summary>
	public void CheckAchievement(GameCenterAchievementData achievement)
	{
		if(achievement.progress < achievement.goal)
			return;
		
		if(Profile.instance.RestoreInt(achievement.saveKey) == 1)
			return;
		
		if(!GameCenterService.isPlayerAuthenticated)
			return;
		
		GameCenterService.ReportAchievement(achievement.gcId, 100f);
		Profile.instance.Save(achievement.saveKey, 1, true);
	}
}
