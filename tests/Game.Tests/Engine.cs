// Shared set-up: every test starts from an empty engine, a fresh save file and the game's default statics.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	public abstract class EngineTest : IDisposable
	{
		protected readonly string savePath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N") + ".json");

		protected EngineTest()
		{
			UnityHost.Reset();
			PlayerPrefs.FilePath = savePath;
			Constants.LANGUAGE = Constants.LANGUAGES.ENGLISH;
			StringsEN.LoadLanguage();
			Example.Scenes.Register();
		}

		/// Loads the first scene and runs the frames of that many seconds.
		protected static void Boot(float seconds)
		{
			UnityHost.LoadScene("Boot");
			UnityHost.Run(seconds);
		}

		public void Dispose()
		{
			UnityHost.Reset();
			File.Delete(savePath);
		}
	}
}
