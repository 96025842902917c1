// Stand-in for the device's push-notification registration (not available here): it records what was asked.
using System.Collections.Generic;

public static class PushNotificationService
{
	public static bool isRegistered;
	public static readonly List<string> Requests = new List<string>();

	public static void Register(string appKey, string appSecret) { Requests.Add("register:" + appKey); isRegistered = true; }
	public static void Unregister() { Requests.Add("unregister"); isRegistered = false; }
	public static void Reset() { Requests.Clear(); isRegistered = false; }
}
