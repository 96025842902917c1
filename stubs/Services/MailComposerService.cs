// Stand-in for the device's e-mail composer (not available here): it records each mail opened with its subject and body.
using System.Collections.Generic;

public static class MailComposerService
{
	public static readonly List<string> Requests = new List<string>();

	public static void Compose(string subject, string body) { Requests.Add("mail:" + subject + ":" + body); }
	public static void Reset() { Requests.Clear(); }
}
