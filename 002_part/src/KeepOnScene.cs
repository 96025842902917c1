using UnityEngine;

/// <summary>
/// The loading screen. It stays up while LoadingManager brings in the next level, and LoadingManager
/// destroys it once that level is up.
/// </summary>
public class KeepOnScene : MonoBehaviour
{
	public static KeepOnScene instance;
	
	public GameObject labels;
	public GameObject items;
	public SpriteText loadingText;
	public SpriteText stageText;
	
	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}
	
	/// <summary>
	/// Shows the labels and items as LoadingManager asks, then loads the level behind them.
	/// </summary>
	public void BringIn(string level)
	{
		if(labels != null)
		{
			labels.SetActiveRecursively(LoadingManager.instance.showLabels);
		}
		
		if(items != null)
		{
			items.SetActiveRecursively(LoadingManager.instance.showItems);
		}
		
		if(loadingText != null)
		{
			loadingText.Text = Strings.LOADING;
		}
		
		if(stageText != null)
		{
			stageText.Text = MapInfoLoader.stageName;
		}
		
		Application.LoadLevel(level);
	}
	
	public void HideLabels()
	{
		if(labels != null)
		{
			labels.SetActiveRecursively(false);
		}
	}
	
	void OnDestroy()
	{
		if(instance == this)
		{
			instance = null;
		}
	}
}
