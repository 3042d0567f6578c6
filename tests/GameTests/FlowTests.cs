using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// Game flow (issue 3): boot, save, economy, the round, players, spawn, match, scenes, sound.
public class FlowTests
{
	static void Fresh()
	{
		PlayerLoop.Reset();
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory("flow").FullName);
		File.Delete(GameData.SavePath);
		GameData.inst.data = new GameDataStruct();
	}

	static GameObject Spawn(string key) => Object.Instantiate(Resources.Load<GameObject>(key));

	static PlayerCtrl Player(Vector3 pos)
	{
		var p = Spawn("Player").GetComponent<PlayerCtrl>();
		p.transform.position = pos;
		return p;
	}

	static GM Round(out PlayerCtrl a, out PlayerCtrl b)
	{
		Spawn("GM");
		GM.inst.Init();
		a = Player(new Vector3(-2, 1, 0));
		b = Player(new Vector3(2, 1, 0));
		return GM.inst;
	}

	[Fact]
	public void FirstStartFlagIsSavedAndLoadedOnTheNextRun()
	{
		Fresh();
		Spawn("Launcher");
		Assert.True(PlayerPrefab.FirstGameStart);
		Assert.True(YandexSaver.Load<bool>(StaticData.FirstGameStart));
		PlayerLoop.Reset();
		PlayerPrefab.FirstGameStart = false;
		Spawn("Launcher");
		Assert.True(PlayerPrefab.FirstGameStart);
	}

	[Fact]
	public void SaveIsEncryptedAndReadBackByTheNextRun()
	{
		Fresh();
		Spawn("GM");
		GM.inst.AddCoin(42);
		GM.inst.NextLevel();
		Assert.DoesNotContain("\"coin\"", File.ReadAllText(GameData.SavePath));
		PlayerLoop.Reset();
		GameData.inst.data = new GameDataStruct();
		Spawn("GM");
		Assert.Equal(42, GameData.inst.data.coin);
		Assert.Equal(2, GameData.inst.data.level);
	}

	[Fact]
	public void SaveThatCannotBeDecodedLeavesFreshData()
	{
		Fresh();
		File.WriteAllText(GameData.SavePath, "not a save!");
		Spawn("GM");
		Assert.NotNull(GameData.inst.data);
		Assert.Equal(0, GameData.inst.data.coin);
		Assert.Equal(1, GameData.inst.data.level);
	}

	[Fact]
	public void CoinsAndLevelPersistAndCostCoinRefusesWhenShort()
	{
		Fresh();
		Spawn("GM");
		var gm = GM.inst;
		int changes = 0;
		gm.notify.add<object[]>("CoinChange", _ => changes++);
		gm.AddCoin(50);
		Assert.True(gm.CostCoin(30));
		Assert.False(gm.CostCoin(21));
		Assert.Equal(20, GameData.inst.data.coin);
		Assert.Equal(2, changes);
		gm.NextLevel();
		PlayerLoop.SendApplicationFocus(false);
		var next = new GameData();
		next.Init();
		Assert.Equal(20, next.data.coin);
		Assert.Equal(2, next.data.level);
	}

	[Fact]
	public void DifficultyStaysWithinItsBounds()
	{
		Fresh();
		Spawn("GM");
		var gm = GM.inst;
		for (int i = 0; i < 30; i++) gm.SetDifficulty(true);
		Assert.Equal(4.75f, GameData.inst.data.levelDifficulty);
		gm.LowerDifficulty(1);
		Assert.Equal(3.75f, GameData.inst.data.levelDifficulty);
		for (int i = 0; i < 30; i++) gm.SetDifficulty(false);
		Assert.Equal(1.25f, GameData.inst.data.levelDifficulty);
		Assert.InRange(GameData.inst.data.levelDifficulty, gm.minDifficulty, gm.maxDifficulty);
	}

	[Fact]
	public void LastPlayerLeftWinsTheRoundOnce()
	{
		Fresh();
		var gm = Round(out var a, out var b);
		gm._playerScore[a] = 1;
		gm._playerScore[b] = 2;
		int wins = 0;
		gm.notify.add<object[]>("OnWin", _ => wins++);
		PlayerLoop.Run(0.5f);
		Assert.False(gm.isWin);
		b.PlayDying();
		PlayerLoop.Run(0.1f);
		Assert.True(gm.isWin);
		Assert.Equal(100, GameData.inst.data.coin);
		Assert.Equal(100, gm.getAwardNum);
		Assert.Equal(0, wins);
		PlayerLoop.Run(3f);
		Assert.Equal(1, wins);
		PlayerLoop.Run(3f);
		Assert.Equal(1, wins);
		Assert.Equal(1, GameData.inst.data.usedAwardCount);
		Assert.Equal(100, GameData.inst.data.coin);
	}

	[Fact]
	public void PlayerDieLosesUnlessWon()
	{
		Fresh();
		var gm = Round(out _, out _);
		gm.maxPlayer = 2;
		int losses = 0;
		gm.notify.add<object[]>("OnLose", _ => losses++);
		gm.PlayerDie();
		Assert.Equal(1, losses);
		gm.isWin = true;
		gm.PlayerDie();
		Assert.Equal(1, losses);
	}

	[Fact]
	public void RankingTimeOutBossAndTaskGoods()
	{
		Fresh();
		var gm = Round(out var a, out var b);
		gm.countDownOver = true;
		gm._playerScore[a] = 3;
		gm._playerScore[b] = 11;
		gm.CheckGameEnd();
		Assert.Equal(1, b.Rank);
		Assert.Equal(2, a.Rank);
		Assert.Equal(2, gm.mainPlayerRank);
		Assert.False(gm.CreateBoss());
		gm._playerScore[a] = 12;
		Assert.True(gm.CreateBoss());
		gm.TimeOut();
		Assert.True(gm.isGameEnd);
		Assert.True(gm.IsTaskGoods("Weapon", 100));
		Assert.True(gm.IsTaskGoods("SkinHead", 30));
		Assert.False(gm.IsTaskGoods("Player", 11));
		Assert.True(gm.IsTaskGoods("Other", 1));
		Assert.Equal((int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400), gm.GetCurrentDate());
	}

	[Fact]
	public void OnlineRewardTextCountsDownAndOffersGoldBoxes()
	{
		Fresh();
		Spawn("GM");
		var gm = GM.inst;
		var text = new GameObject("t").AddComponent<Text>();
		gm.UpdateOnlineRewardText(text);
		Assert.Equal("00:00", text.text);
		int boxes = 0;
		gm.notify.add<object[]>("CreateGoldBox", _ => boxes++);
		gm.todyTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 2 * 3600 + 30 * 60;
		gm.UpdateOnlineRewardText(text);
		Assert.Matches(@"^02:[0-5]\d$", text.text);
		Assert.Equal(1, boxes);
		Assert.Equal(1, GameData.inst.data.showTime);
	}

	[Fact]
	public void FocusLossSavesAndFocusReturnClosesAfterThreeTenths()
	{
		Fresh();
		Spawn("GM");
		GameData.inst.data.coin = 7;
		PlayerLoop.SendApplicationFocus(false);
		Assert.True(File.Exists(GameData.SavePath));
		object[] closed = null;
		GM.inst.notify.add<object[]>("OnClose", args => closed = args);
		PlayerLoop.SendApplicationFocus(true);
		PlayerLoop.Run(0.2f);
		Assert.Null(closed);
		PlayerLoop.Run(0.2f);
		Assert.Equal(new object[] { true }, closed);
	}

	[Fact]
	public void StartSpawnsThePlayerWithSquashAndAGun()
	{
		Fresh();
		UnityEngine.Random.InitState(7);
		foreach (var key in new[] { "GM", "PlayerManager", "GameSceneLauncher" }) Spawn(key);
		PlayerLoop.Run(0.3f);
		var main = PlayerManager.Instance.mainPlayer;
		Assert.NotNull(main);
		Assert.Equal(new[] { main }, PlayerManager.Instance.PlayerList);
		Assert.True(Vector3.Distance(new Vector3(0, 1.35f, 0), main.transform.position) < 1e-4f);
		Assert.True(main.transform.localScale.x > 1.1f);
		Assert.NotNull(main.Weapon);
		Assert.Equal(new[] { main.Weapon }, Object.FindObjectsOfType<RangedWponLogic>());
		PlayerLoop.Run(5f);
		Assert.True(Vector3.Distance(Vector3.one, main.transform.localScale) < 1e-4f);
	}

	[Fact]
	public void PlayerManagerFindsTargetsPointsAndDrivesBots()
	{
		Fresh();
		new GameObject("A*").AddComponent<AstarPath>();
		foreach (var key in new[] { "GM", "PlayerManager", "GameSceneLauncher" }) Spawn(key);
		PlayerLoop.Run(0.2f);
		var pm = PlayerManager.Instance;
		var main = pm.mainPlayer;
		var probe = new GameObject("probe").transform;
		probe.position = new Vector3(0, 1.35f, 2.5f);
		Assert.Null(pm.GetNearPlayer(probe, probe, 10f, false));
		var bot = Player(new Vector3(0, 1.35f, 3f));
		bot.IsAI = true;
		pm.PlayerList.Add(bot);
		Assert.Same(bot, pm.GetNearPlayer(probe, probe, 10f, false));
		probe.rotation = Quaternion.LookRotation(Vector3.back);
		Assert.Same(main, pm.GetNearPlayer(probe, probe, 10f, true));
		Assert.True(Vector3.Distance(pm.GetDropPoint(Vector3.one, 2f), Vector3.one) <= 2f);
		var climb = pm.GetClimbPoints(Vector3.zero, 3f);
		Assert.Equal(0f, climb.y);
		Assert.Equal(0.5f, Mathf.Abs(climb.x % 1f));
		main.CurState = bot.CurState = PlayerCtrl.StateType.Move;
		pm.RefreshAI();
		Assert.Equal(PlayerCtrl.StateType.Idle, bot.CurState);
		Assert.Equal(PlayerCtrl.StateType.Move, main.CurState);
		bot.IsDirting = true;
		Assert.Same(main, pm.GetNearPlayer(probe, probe, 10f, false));
		pm.DisablePlayers();
		Assert.False(bot.gameObject.activeSelf);
		Assert.Equal(PlayerCtrl.StateType.Ultimatums, main.CurState);
	}

	[Fact]
	public void MatchLauncherInitializesOnceFirebaseIsUp()
	{
		Fresh();
		var log = new StringWriter();
		var old = Console.Out;
		Console.SetOut(log);
		try
		{
			Spawn("MatchLauncher");
			for (int i = 0; i < 100 && !log.ToString().Contains("Firebase initialized"); i++) { PlayerLoop.RunFrame(0.1f); Thread.Sleep(10); }
		}
		finally { Console.SetOut(old); }
		Assert.True(FirebaseInitialization.IsFireBaseInitialized);
		Assert.Contains("MatchLauncher: Firebase initialized", log.ToString());
	}

	[Fact]
	public void PlaySceneButtonChangesTheScene()
	{
		Fresh();
		var button = new GameObject("playSceneBtn").AddComponent<Button>();
		new GameObject("tool").AddComponent<DoItTool>();
		PlayerLoop.RunFrame(0.02f);
		Assert.NotEqual(SceneConst.TEST_ONE_SCENE, SceneManager.Instance.CurrentSceneName);
		button.onClick.Invoke();
		PlayerLoop.RunFrame(0.02f);
		Assert.Equal(SceneConst.TEST_ONE_SCENE, SceneManager.Instance.CurrentSceneName);
	}

	[Fact]
	public void MusicPlaysBgmAndPersistsItsSetting()
	{
		Fresh();
		var music = Spawn("MgrMusic").GetComponent<MgrMusic>();
		PlayerLoop.Run(0.1f);
		var bgm = music.GetComponents<AudioSource>()[1];
		Assert.True(bgm.isPlaying && bgm.loop);
		Assert.Equal(MgrMusic.Bgm_Main, bgm.clip.name);
		music.BGMStop();
		Assert.False(bgm.isPlaying || music.isPlayBGM);
		music.BGMPause();
		Assert.False(bgm.isPlaying);
		music.BGMReplay();
		Assert.True(bgm.isPlaying && music.isPlayBGM);
		music.StopVoiceForADS();
		Assert.False(bgm.isPlaying || music.isPlayBGM);
		music.ReplayForADS();
		Assert.True(bgm.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt(MgrMusic.IsPlayBGMKey));
		music.BGMStop();
		PlayerLoop.Reset();
		music = Spawn("MgrMusic").GetComponent<MgrMusic>();
		PlayerLoop.Run(0.1f);
		Assert.False(music.GetComponents<AudioSource>()[1].isPlaying);
	}

	[Fact]
	public void SoundEffectsHonourPlayTypesPoolAndLimits()
	{
		Fresh();
		var music = Spawn("MgrMusic").GetComponent<MgrMusic>();
		PlayerLoop.Run(0.1f);
		string name = AudioNames.attackClip;
		var shot = music.GetComponents<AudioSource>()[0];
		Assert.Equal(name, music.GetAudioClip(name).name);
		Assert.Null(music.GetAudioClip("nope"));
		var click = music.GetAudioClip(MgrMusic.Sound_Click);
		music.AddClip(music.GetAudioClip(AudioNames.button));
		Assert.Same(click, music.GetAudioClip(MgrMusic.Sound_Click));
		music.SoundPlayShot(name, MgrMusic.PlayType.Normal, 0.5f);
		Assert.Equal(0.5f, shot.volume);
		music.PlaySound(new Vector3(1, 2, 3), name);
		music.PlaySound(Vector3.zero, name);
		var placed = Object.FindObjectsOfType<AudioSource>().Where(s => s.gameObject.name == name).ToArray();
		Assert.Single(placed);
		Assert.True(placed[0].isPlaying);
		Assert.Equal(new Vector3(1, 2, 3), placed[0].transform.position);
		music.SoundPlayShot(name, MgrMusic.PlayType.Single, 0.3f);
		Assert.Equal(0.5f, shot.volume);
		music.RecycleSound(placed[0]);
		music.PlaySound(new Vector3(4, 5, 6), name);
		Assert.Single(Object.FindObjectsOfType<AudioSource>(), s => s.gameObject.name == name);
		Assert.Equal(new Vector3(4, 5, 6), placed[0].transform.position);
		music.SoundPlayShot(name, MgrMusic.PlayType.Unique, 0.3f);
		Assert.Equal(0.3f, shot.volume);
		music.SoundPlayShot(name, MgrMusic.PlayType.Single, 0.7f);
		Assert.Equal(0.7f, shot.volume);
	}

	[Fact]
	public void ClickSoundsAndTimedSoundObjects()
	{
		Fresh();
		var music = Spawn("MgrMusic").GetComponent<MgrMusic>();
		PlayerLoop.Run(0.1f);
		var shot = music.GetComponents<AudioSource>()[0];
		shot.volume = 0.2f;
		var go = new GameObject("btn");
		go.SetActive(false);
		var sound = go.AddComponent<PlaySound>();
		sound.EnableClip = sound.ClickClip = music.GetAudioClip(AudioNames.button);
		go.SetActive(true);
		Assert.Equal(1f, shot.volume);
		shot.volume = 0.2f;
		sound.OnPointerClick(null);
		Assert.Equal(1f, shot.volume);
		var timed = new GameObject("timed").AddComponent<SoundDuration>();
		timed._destroyTime = 1f;
		timed.DestroyDelay(0f);
		PlayerLoop.Run(0.9f);
		Assert.True(timed);
		PlayerLoop.Run(0.2f);
		Assert.False(timed);
	}
}
