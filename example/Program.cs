// Starts the game as the engine would: loads the first scene, runs frames, and prints each scene loaded and the labels' texts.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			PlayerPrefs.FilePath = args.Length > 0 ? args[0] : "save.json";
			// The second argument is parsed with the invariant culture, so "2.5" means two and a
			// half seconds in any locale; a malformed value throws.
			float seconds = args.Length > 1 ? float.Parse(args[1], System.Globalization.CultureInfo.InvariantCulture) : 20f;
			Scenes.Register();
			UnityHost.SceneLoaded += name => Console.WriteLine("scene: " + name);
			UnityHost.LoadScene("Boot");
			Dictionary<SpriteText, string> shown = new Dictionary<SpriteText, string>();
			// Frames advance by a fixed 1/30 s until the time runs out or quit is requested; the
			// default 20 s gives about 600 frames.
			for (float t = 0f; t < seconds && !Application.QuitRequested; t += 1f / 30f)
			{
				UnityHost.Step(1f / 30f);
				foreach (SpriteText label in UnityEngine.Object.FindObjectsOfType<SpriteText>())
				{
					// A label is printed only when its text differs from the last one seen; empty
					// texts are recorded but not printed.
					if (shown.TryGetValue(label, out string old) && old == label.Text) continue;
					shown[label] = label.Text;
					if (label.Text != "") Console.WriteLine("label " + label.name + ": " + label.Text);
				}
			}
			Console.WriteLine("gold " + PlayerPrefs.GetInt(SaveKey.GOLD) + ", crystals " + PlayerPrefs.GetInt(SaveKey.CRYSTALS));
			// The exit code is 1 if the host recorded any error.
			return UnityHost.Errors.Count == 0 ? 0 : 1;
		}
	}
}
