using UnityEngine;

/// <summary>
/// One achievement check: its Game Center id, the save key that marks it reported, and the
/// progress made towards its goal. The callers also pass its title and a flag, which nothing reads.
/// </summary>
public class GameCenterAchievementData
{
	public string gcId;
	public string saveKey;
	public float progress;
	public float goal;
	
	public GameCenterAchievementData(string gcId, string saveKey, float progress, float goal, string title, bool flag)
	{
		this.gcId = gcId;
		this.saveKey = saveKey;
		this.progress = progress;
		this.goal = goal;
	}
}
