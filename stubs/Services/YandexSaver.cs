// Plain stand-in (not rebuilt) for Yandex Games cloud saves: a key/value store over PlayerPrefs (JSON values).
using System.Text.Json;
using UnityEngine;

public static class YandexSaver
{
	static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

	public static bool Exists(string key) => PlayerPrefs.HasKey(key);

	public static void Save<T>(string key, T value)
	{
		Debug.Log("YandexSaver: saved " + key + " = " + value);
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(value, options));
	}

	public static T Load<T>(string key)
	{
		T value = JsonSerializer.Deserialize<T>(PlayerPrefs.GetString(key), options);
		Debug.Log("YandexSaver: loaded " + key + " = " + value);
		return value;
	}
}
