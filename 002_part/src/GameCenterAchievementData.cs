using UnityEngine;

/// <summary>
/// One achievement check: its Game Center id, the save key that marks it reported, the progress
/// made towards its goal, and its title.
/// </summary>
public class GameCenterAchievementData
{
	public string gcId;
	public string saveKey;
	public float progress;
	public float goal;
	public string title;
	// Every caller passes false; kept as given.
	public bool flag;
	
	public GameCenterAchievementData(string gcId, string saveKey, float progress, float goal, string title, bool flag)
	{
		this.gcId = gcId;
		this.saveKey = saveKey;
		this.progress = progress;
		this.goal = goal;
		this.title = title;
		this.flag = flag;
	}
}
