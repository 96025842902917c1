/*
 * Keeps a single loader alive across scenes. SetLoadingLevel stores the target, fades to black
 * unless fadeOut is false, and loads LoadingScene; when that scene arrives, SetLoadingScene passes
 * the target to KeepOnScene after half a second. When the menu level loads, Clear chains to
 * DismissLoading and then to FadedToBlack, each half a second later, freeing unused assets first.
 */
using UnityEngine;

public class LoadingManager : MonoBehaviour 
{
	public static	LoadingManager instance;
	/// <summary>
	/// Only the kept instance clears the static reference in OnDestroy, so a destroyed duplicate
	/// leaves it set.
	/// </summary>
	private bool 	bInstance = false;
	private string 	levelToLoad;
	public bool		showLabels = false;
	public bool		showItems = false;
	private	bool	fadeEffect = true;
	
	private bool	alreadyLoading = false;
	
	void Awake()
	{
		if(instance == null)
		{
			instance = this;
			bInstance = true;
			DontDestroyOnLoad(gameObject);
		} // exist? destroy!
		else
		{
			Destroy(gameObject);
		}
	}
	
	private void LoadLevel()
	{
		Application.LoadLevel("LoadingScene");
	}
	
	public void SetLoadingLevel(string level)
	{
		// Further requests are ignored until OnLevelWasLoaded clears this flag.
		if(alreadyLoading == true)
		{
			return;
		}
		
		showLabels = true;
		fadeEffect = true;
		alreadyLoading = true;
		// Timescale is reset because the later Invoke delays run on scaled time.
		Time.timeScale = 1.0f;
		levelToLoad = level;
		SceneTransitionEffect.instance.FadeToBlack(this.gameObject, "LoadLevel");
	}
	
	public void SetLoadingLevel(string level, bool showLoadingLabels, bool showItemLabels, bool fadeOut)
	{
		if(alreadyLoading == true)
		{
			return;
		}
		
		showLabels = showLoadingLabels;
		showItems = showItemLabels;
		fadeEffect = fadeOut;
		alreadyLoading = true;
		
		Time.timeScale = 1.0f;
		levelToLoad = level;
		
		if(fadeEffect)
		{
			SceneTransitionEffect.instance.FadeToBlack(this.gameObject, "LoadLevel");
		}
		else
		{
			LoadLevel();
		}
	}
		
	private void SetLoadingScene()
	{
		KeepOnScene.instance.BringIn(levelToLoad);
		Clear(string.Empty);
	}
	
	private void OnLevelWasLoaded(int level) 
	{
		alreadyLoading = false;
		
		if(Application.loadedLevelName == "LoadingScene" || Application.loadedLevelName == "EmptyScene")
		{
			Invoke("SetLoadingScene", 0.5f);
			if(fadeEffect)
			{
				SceneTransitionEffect.instance.FadeToTransparent();
			}
		}
		else if(Application.loadedLevelName == Constants.LEVEL_MENU)
		{
			Clear("DismissLoading");	
		}
	}
	
	public void Clear(string nextMethod)
	{
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		
		// An empty name means only the cleanup runs, with no follow-up call.
		if(nextMethod != string.Empty)
		{
			Invoke(nextMethod, 0.5f);
		}
	}

	public void DismissLoading()
	{
		Clear("FadedToBlack");
	}
	
	private void FadedToBlack()
	{
		if(KeepOnScene.instance != null)
		{
			Destroy(KeepOnScene.instance.gameObject);
		}
			
		if(!showLabels)
		{
			if(KeepOnScene.instance != null)
			{
				KeepOnScene.instance.HideLabels();
			}
		}
		
		// In the tutorial the loading camera is destroyed as well.
		if(MapInfoLoader.primaryObjective == MapInfoLoader.PrimaryObjective.TUTORIAL)
		{	
			if(GameObject.Find("loadingCamera") != null)
			{
				Destroy(GameObject.Find("loadingCamera"));
			}
		}

		SceneTransitionEffect.instance.FadeToTransparent();
	}

	void OnDestroy()
	{
		// Uninstantiate the object
		if(bInstance)
		{
			instance = null;
		}
	}
}
