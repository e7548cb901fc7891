/*
 * Keeps named data as JSON files under Application.persistentDataPath. LoadData gives a new object
 * when nothing is stored under the key.
 */
using System.IO;
using UnityEngine;
using JsonFx.Json;

public static class StateStorage {
	public static T LoadData<T>(string key) where T : new() {
		string json = GetData(key);
		return string.IsNullOrEmpty(json) ? new T() : JsonReader.Deserialize<T>(json);
	}

	public static void SaveData<T>(string key, T data, bool saveNow) {
		File.WriteAllText(PathOf(key), JsonWriter.Serialize(data));
	}

	public static void ClearData(string key) {
		File.Delete(PathOf(key));
	}

	public static string GetData(string key) {
		return File.Exists(PathOf(key)) ? File.ReadAllText(PathOf(key)) : null;
	}

	static string PathOf(string key) {
		return Path.Combine(Application.persistentDataPath, key + ".json");
	}
}
