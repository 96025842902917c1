// Stand-in for the Game Center sign-in service (not available here): it records what was asked, signs the player in, and keeps the scores and achievements reported.
using System.Collections.Generic;

public static class GameCenterService
{
	public static bool isPlayerAuthenticated;
	public static readonly List<string> Requests = new List<string>();
	public static readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
	public static readonly Dictionary<string, float> Achievements = new Dictionary<string, float>();

	public static void Authenticate() { Requests.Add("authenticate"); isPlayerAuthenticated = true; }
	public static void ShowLeaderboards() { Requests.Add("leaderboards"); }
	public static void ShowAchievements() { Requests.Add("achievements"); }

	// A leaderboard keeps the player's best score.
	public static void ReportScore(string leaderboardId, long score)
	{
		Requests.Add("score:" + leaderboardId + ":" + score);
		long best;
		if (!Scores.TryGetValue(leaderboardId, out best) || score > best) Scores[leaderboardId] = score;
	}

	// An achievement keeps the highest percentage reported.
	public static void ReportAchievement(string achievementId, float percentComplete)
	{
		Requests.Add("achievement:" + achievementId + ":" + percentComplete);
		float old;
		if (!Achievements.TryGetValue(achievementId, out old) || percentComplete > old) Achievements[achievementId] = percentComplete;
	}

	public static void Reset() { Requests.Clear(); Scores.Clear(); Achievements.Clear(); isPlayerAuthenticated = false; }
}
