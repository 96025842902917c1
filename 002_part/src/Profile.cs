using UnityEngine;

/// <summary>
/// The player's saved progress, kept in PlayerPrefs. Lives on the object "Profile" (TapJoy sends it
/// "AddCrystals") and survives scene loads; a second copy destroys itself.
/// </summary>
public class Profile : MonoBehaviour
{
	public static Profile instance;
	
	void Awake()
	{
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// With replace true the value is stored; with false it is added to the stored value, so a
	/// negative value takes away.
	/// </summary>
	public void Save(string key, int value, bool replace)
	{
		PlayerPrefs.SetInt(key, replace ? value : RestoreInt(key) + value);
	}
	
	public void Save(string key, int value)
	{
		Save(key, value, true);
	}
	
	public void Save(string key, float value, bool replace)
	{
		PlayerPrefs.SetFloat(key, replace ? value : RestoreFloat(key) + value);
	}
	
	public void Save(string key, string value, bool replace)
	{
		PlayerPrefs.SetString(key, replace ? value : PlayerPrefs.GetString(key) + value);
	}
	
	/// <summary>
	/// A key never saved reads 0.
	/// </summary>
	public int RestoreInt(string key)
	{
		return PlayerPrefs.GetInt(key, 0);
	}
	
	public float RestoreFloat(string key)
	{
		return PlayerPrefs.GetFloat(key, 0f);
	}
	
	public void AddCrystals(int amount)
	{
		Save(SaveKey.CRYSTALS, amount, false);
	}
	
	public void DeleteSave()
	{
		PlayerPrefs.DeleteAll();
	}
}
