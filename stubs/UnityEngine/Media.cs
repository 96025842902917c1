// Stand-in for the engine's audio (engine not available here): nothing is heard; a source holds what is set on it, and
// a clip with a length plays for that length (in real time), then stops unless it loops.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
		public AudioClip() { }
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake = true;
		public float volume = 1f;
		public float minDistance = 1f, maxDistance = 500f, dopplerLevel = 1f;
		/// The one-shot clips played, in order.
		[NonSerialized] public readonly List<AudioClip> OneShots = new List<AudioClip>();
		[NonSerialized] bool playing;
		[NonSerialized] float startedAt;

		public bool isPlaying
		{
			get
			{
				if (playing && !loop && clip != null && clip.length > 0f && Time.realtimeSinceStartup - startedAt >= clip.length) playing = false;
				return playing;
			}
		}
		public void Play() { if (clip == null) return; playing = true; startedAt = Time.realtimeSinceStartup; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip c) { if (c != null) OneShots.Add(c); }

		// As in the engine, a source plays when enabled (woken, its object activated) if it plays on awake, and stops when disabled.
		void OnEnable() { if (playOnAwake) Play(); }
		void OnDisable() { Stop(); }
	}

	public static class AudioListener { public static float volume = 1f; public static bool pause; }
}
