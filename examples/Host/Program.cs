// examples/Host: plays Unity's part. It instantiates the start prefabs (the objects a scene would hold) from
// their views in the asset catalog, runs the frame loop for the given seconds, prints the scene's root objects as the
// editor's hierarchy and inspector show them, then sends the focus loss of a closing app, and prints the log.
// usage: dotnet run --project examples/Host -- [seconds] [prefab key ...]
using System;
using System.Globalization;
using System.Reflection;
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
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
		{
			if (t.parent != null) continue;
			string line = "scene: " + t.name + " at " + t.position;
			for (int i = 0; i < t.childCount; i++) line += (i == 0 ? ", holds " : ", ") + t.GetChild(i).name;
			foreach (MonoBehaviour mb in t.GetComponents<MonoBehaviour>())
				foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (f.GetValue(mb) is UnityEngine.Object o && o) line += "; " + mb.GetType().Name + "." + f.Name + " = " + o.name;
			Debug.Log(line);
		}
		PlayerLoop.SendApplicationFocus(false);
		return 0;
	}
}
