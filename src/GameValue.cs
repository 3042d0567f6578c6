using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

public class GameValue
{
	public static readonly GameValue Instance = new GameValue();

	public Dictionary<string, float> GetConfigKeyFloatDict(string key)
	{
		return JsonSerializer.Deserialize<Dictionary<string, float>>(ResManager.instance.Load<TextAsset>(key).text);
	}
}
