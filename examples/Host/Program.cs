// examples/Host: plays Unity's part. It instantiates the start prefabs (the objects a scene would hold) from
// their views in the asset catalog, runs the frame loop for the given seconds, then sends the focus loss of a closing app, and prints the log.
// usage: dotnet run --project examples/Host -- [seconds] [prefab key ...]
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	static readonly string[] StartPrefabs = { "Launcher", "MgrMusic", "LoadingUI", "GM", "AstarPath", "PlayerManager", "GameSceneLauncher", "MatchLauncher" };

	public static int Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 5f;
		string[] keys = args.Length > 1 ? args[1..] : StartPrefabs;
		foreach (string key in keys)
		{
			GameObject prefab = Resources.Load<GameObject>(key);
			if (prefab == null) { Debug.LogError("no prefab view for " + key); return 1; }
			UnityEngine.Object.Instantiate(prefab).name = prefab.name;
		}
		PlayerLoop.Run(seconds);
		PlayerLoop.SendApplicationFocus(false);
		return 0;
	}
}
