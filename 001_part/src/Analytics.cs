/*
 * Collects string event parameters in DataToSend. Start marks the object to survive scene loads
 * before it checks disabled. Each public method returns early while disabled, which starts true,
 * is set.
 */
using System.Collections.Generic;

public class Analytics : UnityEngine.MonoBehaviour {
    public Etcetera etcetera;
    private string applicationKeyAndroid = "YOUR_ANALYTICS_KEY_ANDROID";
    private string applicationKeyiOS = "YOUR_ANALYTICS_KEY_IOS";
    public System.Collections.Generic.Dictionary<string, string> DataToSend = new System.Collections.Generic.Dictionary<string, string>();

    private bool disabled = true;
    private void Start() {
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
        if (disabled) { return; }

    }
    public void ClearData()
    {
        if (disabled) return;
        DataToSend.Clear();
    }
    public void SendData(string eventName) {
        if (disabled) { return; }

    }

    public void AddData(string key, string parameter) {
        if (disabled) { return; }
        // Indexer assignment overwrites the value of a duplicate key instead of throwing.
        DataToSend[key] = parameter;
    }
}
