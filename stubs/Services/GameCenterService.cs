// Stand-in for the Game Center sign-in service (not available here): it records what was asked and signs the player in.
using System.Collections.Generic;

public static class GameCenterService
{
	public static bool isPlayerAuthenticated;
	public static readonly List<string> Requests = new List<string>();

	public static void Authenticate() { Requests.Add("authenticate"); isPlayerAuthenticated = true; }
	public static void ShowLeaderboards() { Requests.Add("leaderboards"); }
	public static void ShowAchievements() { Requests.Add("achievements"); }
	public static void Reset() { Requests.Clear(); isPlayerAuthenticated = false; }
}
