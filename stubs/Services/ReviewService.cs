// Stand-in for the device's rate-this-app prompt (not available here): it records each prompt with its title, message and review address.
using System.Collections.Generic;

public static class ReviewService
{
	public static readonly List<string> Requests = new List<string>();

	public static void AskForReview(string title, string message, string url) { Requests.Add("review:" + title + ":" + message + ":" + url); }
}
