/*
 * Picks day or night detail objects and a scenario quality tier when the scene starts, then swaps
 * in a matching lightmap texture. Start reads MapInfoLoader.illumination, builds a name such as
 * "dawn_mid" in qualityStr, turns on the scenario objects for the tier and hands the name to
 * SetLightMap. ChangeScenario can later flip the mid-tier objects by themselves.
 */
using UnityEngine;

public class QualitySettings : MonoBehaviour
{

    public string lightmapsFolder;
    private MapQuality mapQuality;

    private string qualityStr;
    private enum MapQuality
    {
        HIGH = 0,
        MID,
        LOW
    };

    public GameObject HighScenario;
    public GameObject MidScenario;
    public GameObject LowScenario;

    public GameObject dayDetails;
    public GameObject nightDetails;

    // Use this for initialization
    void Start()
    {
        // The tier is set here, so the switch below takes the MID branch and qualityStr ends as
        // "dawn_mid" or "night_mid".
        mapQuality = MapQuality.MID;

        // Zero selects the day set; any other value selects night.
        if (MapInfoLoader.illumination == 0)
        {
            if (dayDetails != null) dayDetails.SetActiveRecursively(true);
            if (nightDetails != null) nightDetails.SetActiveRecursively(false);
            qualityStr = "dawn_";
        }
        else
        {
            if (dayDetails != null) dayDetails.SetActiveRecursively(false);
            if (nightDetails != null) nightDetails.SetActiveRecursively(true);
            qualityStr = "night_";
        }

        // Each tier turns on its own objects plus every lower tier's.
        switch (mapQuality)
        {
            case MapQuality.HIGH:
                qualityStr += "high";
                HighScenario.SetActiveRecursively(true);
                MidScenario.SetActiveRecursively(true);
                LowScenario.SetActiveRecursively(true);
                break;
            case MapQuality.MID:
                qualityStr += "mid";
                HighScenario.SetActiveRecursively(false);
                MidScenario.SetActiveRecursively(true);
                LowScenario.SetActiveRecursively(true);
                break;
            case MapQuality.LOW:
                qualityStr += "low";
                HighScenario.SetActiveRecursively(false);
                MidScenario.SetActiveRecursively(false);
                LowScenario.SetActiveRecursively(true);
                break;
        }
        SetLightMap(lightmapsFolder, qualityStr);
    }

    private void SetLightMap(string map, string quality)
    {
        LightmapData[] lms = LightmapSettings.lightmaps;
        // The resource name joins folder and qualityStr, so "Maps/" gives "Maps/dawn_mid". Only
        // entry 0's far map is replaced.
        lms[0].lightmapFar = Resources.Load(map + quality, typeof(Texture2D)) as Texture2D;
        // The new texture takes effect only once the array is written back.
        LightmapSettings.lightmaps = lms;
    }

    public void ChangeScenario()
    {
        if (MidScenario.active)
            MidScenario.SetActiveRecursively(false);
        else
            MidScenario.SetActiveRecursively(true);

    }
}
