// Stand-in for the Facebook sign-in service (not available here): it records what was asked and signs the player in.
using System.Collections.Generic;

public static class FacebookService
{
	public static bool isLoggedIn;
	public static readonly List<string> Requests = new List<string>();

	public static void Login() { Requests.Add("login"); isLoggedIn = true; }
}
