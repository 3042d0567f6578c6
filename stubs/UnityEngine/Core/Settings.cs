// Stand-in for UnityEngine Debug, Application, PlayerPrefs (JSON file) and LayerMask/tags (ProjectSettings/TagManager.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) => Console.Out.WriteLine("[Log] " + (message ?? "Null"));
		public static void LogWarning(object message) => Console.Out.WriteLine("[Warning] " + (message ?? "Null"));
		public static void LogError(object message) => Console.Out.WriteLine("[Error] " + (message ?? "Null"));
		public static void LogException(Exception exception) => Console.Out.WriteLine("[Exception] " + exception);
	}

	public static class Application
	{
		/// <summary>
		/// The path comes from an environment variable or the temp folder, not Unity's per-platform
		/// application folder.
		/// </summary>
		public static string persistentDataPath
		{
			get
			{
				var p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(p)) p = Path.Combine(Path.GetTempPath(), "unity-persistent");
				Directory.CreateDirectory(p);
				return p;
			}
		}
	}

	public static class PlayerPrefs
	{
		sealed class Store { public Dictionary<string, int> ints { get; set; } = new(); public Dictionary<string, string> strings { get; set; } = new(); }
		static Store store;
		static string path;

		static Store S
		{
			get
			{
				var p = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
				if (p != path) { path = p; store = File.Exists(p) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(p)) : new Store(); }
				return store;
			}
		}
		static void Drop(string key) { S.ints.Remove(key); store.strings.Remove(key); }
		/// <summary>
		/// Every set rewrites the JSON file at once, while Unity keeps changes in memory until
		/// PlayerPrefs.Save or a normal quit.
		/// </summary>
		static void Put<T>(Dictionary<string, T> d, string key, T value) { Drop(key); d[key] = value; Save(); }
		public static void SetInt(string key, int value) => Put(S.ints, key, value);
		public static void SetString(string key, string value) => Put(S.strings, key, value);
		public static int GetInt(string key, int defaultValue = 0) => S.ints.TryGetValue(key, out var v) ? v : defaultValue;
		public static string GetString(string key, string defaultValue = "") => S.strings.TryGetValue(key, out var v) ? v : defaultValue;
		public static bool HasKey(string key) => S.ints.ContainsKey(key) || store.strings.ContainsKey(key);
		static void Save() { var s = S; File.WriteAllText(path, JsonSerializer.Serialize(s)); }
	}

	/// <summary>
	/// This stub clears nothing and always reports success, unlike Unity, which actually empties
	/// the cache.
	/// </summary>
	public static class Caching { public static bool ClearCache() => true; }

	public struct LayerMask
	{
		sealed class Settings { public string[] tags { get; set; } = Array.Empty<string>(); public Dictionary<string, int> layers { get; set; } = new(); }
		static Settings settings;
		static Settings Project => settings ??= JsonSerializer.Deserialize<Settings>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.json")));

		int mask;
		public int value => mask;
		public static implicit operator int(LayerMask m) => m.mask;
		public static implicit operator LayerMask(int i) => new LayerMask { mask = i };
		public static int NameToLayer(string layerName) => Project.layers.TryGetValue(layerName, out var l) ? l : -1;
		public static int GetMask(params string[] layerNames) => layerNames.Select(NameToLayer).Where(l => l >= 0).Aggregate(0, (m, l) => m | 1 << l);
		internal static string CheckTag(string tag) => Project.tags.Contains(tag) ? tag : throw new UnityException("Tag: " + tag + " is not defined.");
	}
}
