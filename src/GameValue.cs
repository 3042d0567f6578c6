/*
 * Loads a config table by key as a string-to-float dictionary through ResManager.
 */
using System.Collections.Generic;

public class GameValue
{
	public static readonly GameValue Instance = new GameValue();

	public Dictionary<string, float> GetConfigKeyFloatDict(string key)
	{
		return ResManager.instance.LoadTable<Dictionary<string, float>>(key);
	}
}
