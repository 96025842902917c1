// Stand-in for the engine's legacy Animation, AnimationState and AnimationClip (engine not available here): nothing is
// sampled; an Animation holds its named states, and a playing state runs for its clip's length over speed in game time,
// then stops unless its wrap mode loops. The host's frame loop advances them (after Update, before LateUpdate).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
		public AnimationClip() { }
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AnimationState
	{
		internal Animation owner;
		float targetWeight, fadeSpeed;
		public string name;
		public AnimationClip clip;
		public float speed = 1f;
		public float time;
		public float weight;
		public int layer;
		public bool enabled;
		public WrapMode wrapMode;

		public float length { get { return clip == null ? 0f : clip.length; } }

		WrapMode Wrap
		{
			get
			{
				if (wrapMode != WrapMode.Default) return wrapMode;
				return owner.wrapMode != WrapMode.Default ? owner.wrapMode : WrapMode.Once;
			}
		}

		internal void Advance(float dt)
		{
			if (!enabled) return;
			time += speed * dt;
			if (fadeSpeed > 0f)
			{
				weight = Mathf.MoveTowards(weight, targetWeight, fadeSpeed * dt);
				if (weight == targetWeight) fadeSpeed = 0f;
				if (weight <= 0f && targetWeight <= 0f) { Stop(); return; }
			}
			WrapMode wrap = Wrap;
			if (wrap == WrapMode.Loop || wrap == WrapMode.PingPong || length <= 0f) return;
			if (speed > 0f ? time < length : speed == 0f || time > 0f) return;
			if (wrap == WrapMode.ClampForever) time = Mathf.Clamp(time, 0f, length);
			else Stop();
		}
		/// Plays the state, its weight going to toWeight over fadeLength seconds.
		internal void Start(float fadeLength, float toWeight)
		{
			enabled = true;
			targetWeight = toWeight;
			fadeSpeed = fadeLength > 0f ? Mathf.Abs(toWeight - weight) / fadeLength : 0f;
			if (fadeSpeed == 0f) weight = toWeight;
		}
		internal void FadeOut(float fadeLength)
		{
			if (!enabled) return;
			targetWeight = 0f;
			fadeSpeed = fadeLength > 0f ? weight / fadeLength : 0f;
			if (fadeSpeed == 0f) Stop();
		}
		/// Stopping rewinds, as in the engine.
		internal void Stop() { enabled = false; time = 0f; weight = targetWeight = fadeSpeed = 0f; }
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		[SerializeField] List<AnimationClip> clips = new List<AnimationClip>();
		[SerializeField] List<string> clipNames = new List<string>();
		[NonSerialized] List<AnimationState> states;

		// The states are made from the clips, so a copy by Instantiate gets states of its own.
		List<AnimationState> States
		{
			get
			{
				if (states == null)
				{
					states = new List<AnimationState>();
					for (int i = 0; i < clips.Count; i++) states.Add(NewState(clips[i], clipNames[i]));
				}
				if (clip != null && !clips.Contains(clip)) { clips.Add(clip); clipNames.Add(clip.name); states.Add(NewState(clip, clip.name)); }
				return states;
			}
		}
		AnimationState NewState(AnimationClip c, string n) { return new AnimationState { owner = this, name = n, clip = c, wrapMode = c == null ? WrapMode.Default : c.wrapMode }; }

		public AnimationState this[string name] { get { return States.Find(s => s.name == name); } }
		public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s == null ? null : s.clip; }
		public void AddClip(AnimationClip clip, string newName)
		{
			List<AnimationState> list = States;
			int old = clipNames.IndexOf(newName);
			if (old >= 0) { list.RemoveAll(s => s.name == newName); clips.RemoveAt(old); clipNames.RemoveAt(old); }
			clips.Add(clip); clipNames.Add(newName); list.Add(NewState(clip, newName));
		}

		public bool isPlaying { get { return States.Exists(s => s.enabled); } }
		public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

		/// Plays the default clip.
		public bool Play() { return clip != null && Play(clip.name); }
		/// Plays the state from where it is, stopping (and rewinding) the others of its layer.
		public bool Play(string animation)
		{
			AnimationState target = Find(animation);
			if (target == null) return false;
			foreach (AnimationState s in States) if (s != target && s.layer == target.layer) s.Stop();
			target.Start(0f, 1f);
			return true;
		}
		/// Fades the state in and the others of its layer out over 0.3 seconds.
		public void CrossFade(string animation)
		{
			AnimationState target = Find(animation);
			if (target == null) return;
			foreach (AnimationState s in States) if (s != target && s.layer == target.layer) s.FadeOut(0.3f);
			target.Start(0.3f, 1f);
		}
		/// Fades the state in over 0.3 seconds, leaving the others as they are.
		public void Blend(string animation)
		{
			AnimationState target = Find(animation);
			if (target != null) target.Start(0.3f, 1f);
		}
		public void Stop() { foreach (AnimationState s in States) s.Stop(); }

		AnimationState Find(string animation)
		{
			AnimationState s = this[animation];
			if (s == null) Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!");
			return s;
		}

		/// As in the engine, an Animation that is enabled (woken, its object activated) plays its default clip from the
		/// start if it plays automatically.
		void OnEnable()
		{
			if (!playAutomatically || clip == null) return;
			this[clip.name].time = 0f;
			Play();
		}
		/// One frame of the host's loop.
		internal void Advance(float dt) { foreach (AnimationState s in States.ToArray()) s.Advance(dt); }
	}
}
