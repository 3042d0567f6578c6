using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The frame loop and the game's singletons are process-wide: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The start every test shares: a clean scene and save, the game's views by key, its players.
static class TestGame
{
	public const float Frame = 1f / 60f;

	// No scene objects, time 0, fresh prefs, no save (its path is fixed at first use) and empty game data, a fixed random seed.
	public static void Fresh()
	{
		// Reset first, so no object left by the last test writes into the new folder.
		PlayerLoop.Reset();
		// Only the first test's folder takes effect, since the save path is fixed once read; later
		// tests rely on the File.Delete below.
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory("game").FullName);
		File.Delete(GameData.SavePath);
		GameData.inst.data = new GameDataStruct();
		UnityEngine.Random.InitState(5);
	}

	public static GameObject Spawn(string key) => Object.Instantiate(Resources.Load<GameObject>(key));

	// A player from its view, placed in the level (it joins the players when it starts); the main player when asked.
	public static PlayerCtrl Player(Vector3 pos, bool main = false)
	{
		var p = Spawn("Player").GetComponent<PlayerCtrl>();
		p.transform.position = pos;
		if (main) PlayerManager.Instance.mainPlayer = p;
		return p;
	}

	// A level's own objects (the player manager and the launcher, which spawns the main player) with fighters placed in
	// it, a few frames after the game's boot objects the caller started; the main player stands at (0, 1.35, 0).
	public static PlayerCtrl Level(params Vector3[] placed)
	{
		foreach (var key in new[] { "PlayerManager", "GameSceneLauncher" }) Spawn(key);
		foreach (var at in placed) Player(at);
		PlayerLoop.Run(0.3f);
		return PlayerManager.Instance.mainPlayer;
	}

	// The level's A* grid: size x size nodes, 1 m apart, around the origin, over a ground (as wide as the grid unless
	// given) whose top is at y = 0.
	public static AstarPath Grid(int size, int ground = 0)
	{
		// A ground of 0 means as wide as the grid.
		ground = ground > 0 ? ground : size;
		// Centred at -0.5 and 1 high, so its top is at y = 0.
		Box("Ground", Vector3.down * 0.5f, new Vector3(ground, 1, ground));
		var astar = new GameObject("A*").AddComponent<AstarPath>();
		astar.data.gridGraph.width = astar.data.gridGraph.depth = size;
		return astar;
	}

	public static GameObject Box(string name, Vector3 pos, Vector3 size)
	{
		var g = new GameObject(name);
		g.transform.position = pos;
		g.AddComponent<BoxCollider>().size = size;
		return g;
	}

	public static GameObject Box(string name, Vector3 pos, float size) => Box(name, pos, Vector3.one * size);

	// What the game writes to the log while act runs.
	public static string Logged(Action act)
	{
		var was = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		// The console is restored even when act throws.
		try { act(); } finally { Console.SetOut(was); }
		return log.ToString();
	}

	// Frames until done, for code that awaits an outside timer (Task.Delay); the limit only guards against a hang.
	public static void RunUntil(Func<bool> done) => SpinWait.SpinUntil(() => { PlayerLoop.RunFrame(Frame); return done(); }, 5000);
}
