// Stand-in for UnityEngine.PlayerPrefs (engine not available here): a real key-value store kept in a file,
// so a second run sees the first one's saves. The host may set FilePath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;
		static string filePath = Path.Combine(Path.GetTempPath(), "unity-playerprefs.json");

		/// Where the store is kept; setting it reads that file.
		public static string FilePath
		{
			get { return filePath; }
			set { filePath = value; values = null; }
		}

		static Dictionary<string, JsonElement> Store()
		{
			if (values == null)
				values = File.Exists(filePath)
					? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(filePath))
					: new Dictionary<string, JsonElement>();
			return values;
		}
		/// <summary>
		/// Every set writes the whole store to the file at once, whereas Unity keeps changes in
		/// memory until Save or quitting.
		/// </summary>
		static void Set(string key, object value)
		{
			Store()[key] = JsonSerializer.SerializeToElement(value);
			Save();
		}
		public static void Save() { if (values != null) File.WriteAllText(filePath, JsonSerializer.Serialize(values)); }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			return Store().TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;
		}
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		/// <summary>
		/// A key set with SetInt is read back here as a float, where Unity keeps the types apart
		/// and gives the default.
		/// </summary>
		public static float GetFloat(string key, float defaultValue)
		{
			return Store().TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : defaultValue;
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			return Store().TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
		}
		public static bool HasKey(string key) { return Store().ContainsKey(key); }
		public static void DeleteAll() { Store().Clear(); Save(); }
	}
}
