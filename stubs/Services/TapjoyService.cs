// Stand-in for the Tapjoy offers service (not available here): it records each offer wall opened.
using System.Collections.Generic;

public static class TapjoyService
{
	public static readonly List<string> Requests = new List<string>();

	public static void ShowOffers() { Requests.Add("offerwall"); }
	public static void Reset() { Requests.Clear(); }
}
