using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The scene's sound: interface clips, the sounds the game plays on its own sources, and the
/// music. Keeps the player's sound-effects and music choices in PlayerPrefs and applies them
/// when the scene starts.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager instance;
	private bool bInstance;
	
	public AudioSource music;
	// Seconds FadeOutSource takes to silence a source.
	public float fadeTime = 1.0f;
	
	public bool isSoundFX = true;
	public bool isMusic = true;
	
	// Saved as 1 when the player turned them off, so a new save starts with both on.
	private const string SOUNDFX_OFF = "CONFIG_SOUNDFX_OFF";
	private const string MUSIC_OFF = "CONFIG_MUSIC_OFF";
	
	// Plays the clips given without a source.
	private AudioSource effects;
	
	// Looping sounds started here, the ones LoopSounds(false) stopped, and the volumes of the
	// sources being faded.
	private List<AudioSource> loops = new List<AudioSource>();
	private List<AudioSource> heldLoops = new List<AudioSource>();
	private Dictionary<AudioSource, float> fading = new Dictionary<AudioSource, float>();
	private bool loopsOn = true;
	private bool musicWanted;
	
	void Awake()
	{
		if(instance == null)
		{
			instance = this;
			bInstance = true;
		}
		else
		{
			Destroy(this);
			return;
		}
		
		isSoundFX = PlayerPrefs.GetInt(SOUNDFX_OFF) != 1;
		isMusic = PlayerPrefs.GetInt(MUSIC_OFF) != 1;
		
		effects = GetComponent<AudioSource>();
		if(effects == null || effects == music)
			effects = gameObject.AddComponent<AudioSource>();
		
		// The scene that loaded this one silenced the listener for the change (Options,
		// SceneInitializer); the sound comes back with the new scene.
		AudioListener.volume = 1.0f;
	}
	
	#region sound effects
	public void Play(AudioClip clip)
	{
		if(!isSoundFX || clip == null)
			return;
		
		effects.PlayOneShot(clip);
	}
	
	public void Play(AudioSource source)
	{
		if(source != null)
			Play(source, source.clip, source.loop, false);
	}
	
	/// <summary>
	/// force plays the source even while LoopSounds(false) holds the game's sounds.
	/// </summary>
	public void Play(AudioSource source, bool force)
	{
		if(source != null)
			Play(source, source.clip, source.loop, force);
	}
	
	public void Play(AudioSource source, AudioClip clip)
	{
		Play(source, clip, false, false);
	}
	
	public void Play(AudioSource source, AudioClip clip, bool loop)
	{
		Play(source, clip, loop, false);
	}
	
	/// <summary>
	/// Plays the clip on the source, looping or once. With sound effects off nothing plays, and
	/// while LoopSounds(false) holds the game's sounds only a forced one plays.
	/// </summary>
	public void Play(AudioSource source, AudioClip clip, bool loop, bool force)
	{
		if(source == null || !isSoundFX)
			return;
		
		if(!loopsOn && !force)
			return;
		
		EndFade(source);
		heldLoops.Remove(source);
		
		source.clip = clip;
		source.loop = loop;
		source.Play();
		
		if(loop)
		{
			if(!loops.Contains(source))
				loops.Add(source);
		}
		else
		{
			loops.Remove(source);
		}
	}
	
	/// <summary>
	/// Stops the source. endLoop also takes the loop off it, for a sound that is over; without it
	/// the source keeps its clip and loop to be played again as it was.
	/// </summary>
	public void Stop(AudioSource source, bool endLoop)
	{
		if(source == null)
			return;
		
		EndFade(source);
		source.Stop();
		loops.Remove(source);
		heldLoops.Remove(source);
		
		if(endLoop)
			source.loop = false;
	}
	
	/// <summary>
	/// Lowers the source's volume to nothing over fadeTime, then stops it and gives it its volume
	/// back.
	/// </summary>
	public void FadeOutSource(AudioSource source)
	{
		if(source == null || !source.isPlaying || fading.ContainsKey(source))
			return;
		
		fading[source] = source.volume;
		StartCoroutine(FadeOut(source));
	}
	
	IEnumerator FadeOut(AudioSource source)
	{
		float startVolume = fading[source];
		
		// A Play or Stop on the source meanwhile ends the fade (EndFade).
		while(source != null && fading.ContainsKey(source) && source.volume > 0.0f)
		{
			source.volume = Mathf.Max(0.0f, source.volume - startVolume * Time.deltaTime / fadeTime);
			yield return null;
		}
		
		if(source == null)
			fading.Remove(source);
		else if(fading.ContainsKey(source))
			Stop(source, true);
	}
	
	private void EndFade(AudioSource source)
	{
		float volume;
		if(fading.TryGetValue(source, out volume))
		{
			source.volume = volume;
			fading.Remove(source);
		}
	}
	
	/// <summary>
	/// false holds the game's sounds, for the pause and the match end: the looping ones playing
	/// stop and no new one starts unless forced. true plays the held loops again.
	/// </summary>
	public void LoopSounds(bool on)
	{
		loopsOn = on;
		
		if(!on)
		{
			foreach(AudioSource source in loops)
			{
				if(source != null && source.isPlaying && !heldLoops.Contains(source))
				{
					source.Stop();
					heldLoops.Add(source);
				}
			}
		}
		else
		{
			foreach(AudioSource source in heldLoops)
			{
				if(source != null && isSoundFX)
					source.Play();
			}
			heldLoops.Clear();
		}
	}
	
	public void TurnOnSoundFX()
	{
		isSoundFX = true;
		PlayerPrefs.SetInt(SOUNDFX_OFF, 0);
	}
	
	public void TurnOffSoundFX()
	{
		isSoundFX = false;
		PlayerPrefs.SetInt(SOUNDFX_OFF, 1);
		
		foreach(AudioSource source in loops)
		{
			if(source != null)
				source.Stop();
		}
		loops.Clear();
		heldLoops.Clear();
		effects.Stop();
	}
	#endregion
	
	#region music
	public void PlayMusic()
	{
		musicWanted = true;
		
		if(music != null && isMusic)
			music.Play();
	}
	
	public void StopMusic()
	{
		musicWanted = false;
		
		if(music != null)
			music.Stop();
	}
	
	/// <summary>
	/// The music comes back only in a scene that had started it.
	/// </summary>
	public void TurnOnMusic()
	{
		isMusic = true;
		PlayerPrefs.SetInt(MUSIC_OFF, 0);
		
		if(musicWanted && music != null)
			music.Play();
	}
	
	public void TurnOffMusic()
	{
		isMusic = false;
		PlayerPrefs.SetInt(MUSIC_OFF, 1);
		
		if(music != null)
			music.Stop();
	}
	#endregion
	
	void OnDestroy()
	{
		if(bInstance)
			instance = null;
	}
}
