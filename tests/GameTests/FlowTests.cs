/*
 * Exercises the game's boot objects, save data, coin and difficulty rules, round end, player
 * manager, scene changes and sound as xUnit facts. Each test starts from TestGame.Fresh, spawns
 * prefabs by resource key, advances time with PlayerLoop.Run or RunFrame, and then asserts on
 * singletons such as GM.inst, GameData.inst, PlayerManager.Instance and MgrMusic.Instance. A
 * PlayerLoop.Reset inside a test stands for the next run: scene objects are gone, but the save
 * file and stored settings remain, as the save and music tests check.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;
using Object = UnityEngine.Object;

// Game flow: boot, save, economy, the round, players, spawn, match, scenes, sound.
public class FlowTests
{
	/// <summary>
	/// Builds a round by hand: a GM initialized directly and two plain players at x = -2 and x = 2,
	/// neither of them marked as the main player by this helper.
	/// </summary>
	static GM Round(out PlayerCtrl a, out PlayerCtrl b)
	{
		Fresh();
		Spawn("GM");
		GM.inst.Init();
		a = Player(new Vector3(-2, 1, 0));
		b = Player(new Vector3(2, 1, 0));
		return GM.inst;
	}

	static MgrMusic Music()
	{
		// Running 0.1 s lets the component's start-up run before the caller inspects it; the tests
		// below treat the first AudioSource as the effect source and the second as the BGM source.
		var music = Spawn("MgrMusic").GetComponent<MgrMusic>();
		PlayerLoop.Run(0.1f);
		return music;
	}

	[Fact]
	public void FirstStartFlagIsSavedAndLoadedOnTheNextRun()
	{
		Fresh();
		Spawn("Launcher");
		// Spawning the launcher sets the first-start flag and stores it under
		// StaticData.FirstGameStart.
		Assert.True(PlayerPrefab.FirstGameStart);
		Assert.True(YandexSaver.Load<bool>(StaticData.FirstGameStart));
		PlayerLoop.Reset();
		// The in-memory flag is forced to false, so the second launcher can only make it true
		// again by reading back the stored value.
		PlayerPrefab.FirstGameStart = false;
		Spawn("Launcher");
		Assert.True(PlayerPrefab.FirstGameStart);
	}

	[Fact]
	public void SaveIsEncryptedReadBackByTheNextRunAndOneThatCannotBeDecodedLeavesFreshData()
	{
		Fresh();
		GameData.inst.data.coin = 42;
		GameData.inst.Save();
		// The save text must not contain the quoted key "coin", which is how the test tells that
		// the file isn't plain JSON.
		Assert.DoesNotContain("\"coin\"", File.ReadAllText(GameData.SavePath));
		PlayerLoop.Reset();
		// Clearing the in-memory data before spawning GM means the 42 can only come from the file.
		GameData.inst.data = new GameDataStruct();
		Spawn("GM");
		Assert.Equal(42, GameData.inst.data.coin);
		// An unreadable file must leave the defaults: coin 0 and level 1.
		File.WriteAllText(GameData.SavePath, "not a save!");
		PlayerLoop.Reset();
		GameData.inst.data = new GameDataStruct();
		Spawn("GM");
		Assert.Equal((0, 1), (GameData.inst.data.coin, GameData.inst.data.level));
	}

	[Fact]
	public void CoinsLevelAndDifficultyPersistWithinTheirBoundsAndCostCoinRefusesWhenShort()
	{
		Fresh();
		var gm = Spawn("GM").GetComponent<GM>();
		int changes = 0;
		gm.notify.add<object[]>("CoinChange", _ => changes++);
		// 50 added and 30 spent leaves 20; a request for 21 is more than that, so it's refused,
		// and only the two changes that happened raise CoinChange.
		gm.AddCoin(50);
		Assert.True(gm.CostCoin(30));
		Assert.False(gm.CostCoin(21));
		Assert.Equal(2, changes);
		// Thirty raises stop at the upper bound of 4.75, and lowering by 1 then gives 3.75.
		for (int i = 0; i < 30; i++) gm.SetDifficulty(true);
		Assert.Equal(4.75f, GameData.inst.data.levelDifficulty);
		gm.LowerDifficulty(1);
		Assert.Equal(3.75f, GameData.inst.data.levelDifficulty);
		for (int i = 0; i < 30; i++) gm.SetDifficulty(false);
		gm.LowerDifficulty(1);
		// After thirty lowerings and one more LowerDifficulty, NextLevel stores the data; a new
		// GameData that runs Init sees coin 20, level 2 and difficulty 1.
		gm.NextLevel();
		var next = new GameData();
		next.Init();
		Assert.Equal((20, 2, 1f), (next.data.coin, next.data.level, next.data.levelDifficulty));
	}

	[Fact]
	public void RoundEndRanksPicksBossAndTaskGoodsTimesOutAndLosesUnlessWon()
	{
		var gm = Round(out var a, out var b);
		gm.countDownOver = true;
		gm._playerScore[a] = 3;
		gm._playerScore[b] = 11;
		// b's 11 beats a's 3, so b ranks 1 and a ranks 2; mainPlayerRank reads 2 as well.
		gm.CheckGameEnd();
		Assert.Equal((1, 2, 2), (b.Rank, a.Rank, gm.mainPlayerRank));
		// CreateBoss refuses while the top score is 11 and accepts once a reaches 12.
		Assert.False(gm.CreateBoss());
		gm._playerScore[a] = 12;
		Assert.True(gm.CreateBoss());
		gm.TimeOut();
		Assert.True(gm.isGameEnd);
		Assert.True(gm.IsTaskGoods("Weapon", 100) && gm.IsTaskGoods("SkinHead", 30) && gm.IsTaskGoods("Other", 1));
		Assert.False(gm.IsTaskGoods("Player", 11));
		// GetCurrentDate is compared with whole UTC days (seconds / 86400); the range allows for
		// one day of difference.
		long day = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400;
		Assert.InRange(gm.GetCurrentDate(), day, day + 1);
		// With maxPlayer at 2, a death raises OnLose only while isWin is false, so the second
		// death adds nothing.
		gm.maxPlayer = 2;
		int losses = 0;
		gm.notify.add<object[]>("OnLose", _ => losses++);
		gm.PlayerDie();
		gm.isWin = true;
		gm.PlayerDie();
		Assert.Equal(1, losses);
	}

	[Fact]
	public void OnlineRewardTextCountsDownAndOffersGoldBoxes()
	{
		Fresh();
		var gm = Spawn("GM").GetComponent<GM>();
		var text = new GameObject("t").AddComponent<Text>();
		// With todyTime left at its default, the countdown reads 00:00.
		gm.UpdateOnlineRewardText(text);
		Assert.Equal("00:00", text.text);
		int boxes = 0;
		gm.notify.add<object[]>("CreateGoldBox", _ => boxes++);
		// A target 2 h 30 min ahead shows 02:mm, with the minutes pattern allowing for seconds
		// already passed; the same call raises CreateGoldBox once and sets showTime to 1.
		gm.todyTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 2 * 3600 + 30 * 60;
		gm.UpdateOnlineRewardText(text);
		Assert.Matches(@"^02:[0-5]\d$", text.text);
		Assert.Equal((1, 1), (boxes, GameData.inst.data.showTime));
	}

	[Fact]
	public void FocusLossSavesAndFocusReturnClosesAfterThreeTenths()
	{
		Fresh();
		Spawn("GM");
		// Losing focus must write the save file.
		PlayerLoop.SendApplicationFocus(false);
		Assert.True(File.Exists(GameData.SavePath));
		object[] closed = null;
		GM.inst.notify.add<object[]>("OnClose", args => closed = args);
		// OnClose, with the argument true, arrives between 0.2 and 0.4 s after focus returns.
		PlayerLoop.SendApplicationFocus(true);
		PlayerLoop.Run(0.2f);
		Assert.Null(closed);
		PlayerLoop.Run(0.2f);
		Assert.Equal(new object[] { true }, closed);
	}

	// The boot objects and a level with the fighters placed in it; the main player is the one the launcher spawns.
	static PlayerCtrl StartRound(params Vector3[] placed)
	{
		Spawn("GM");
		Spawn("LoadingUI");
		return Level(placed);
	}

	/// <summary>
	/// A page counts as open when an object with its name exists in the scene.
	/// </summary>
	static bool PageOpen(string page) => GameObject.Find(page) != null;

	[Fact]
	public void KillingThePlacedFighterWinsTheRoundPaysTheAwardAndOpensTheSettlePage()
	{
		Fresh();
		PlayerCtrl main = null;
		// Booting with one fighter placed at (0.5, 1.35, 0) must log no exception; together with
		// the launcher's main player that makes two players and 0 coins.
		Assert.DoesNotContain("Exception", Logged(() => main = StartRound(new Vector3(0.5f, 1.35f, 0))));
		var pm = PlayerManager.Instance;
		var bot = pm.PlayerList.Single(p => p != main);
		Assert.Equal((2, 0), (pm.PlayerList.Count, GameData.inst.data.coin));
		var probe = new GameObject("probe").transform;
		probe.position = new Vector3(1, 1.35f, 0);
		Assert.Same(bot, pm.GetNearPlayer(probe, probe, 10f, false));
		// Killing the bot pays 100 coins within 0.1 s, and the menu's Coin text shows the new
		// value.
		bot.KillPlayer();
		PlayerLoop.Run(0.1f);
		Assert.Equal((100, "100"), (GameData.inst.data.coin, UIMenu.Instance.transform.Find("Coin").GetComponent<Text>().text));
		// The settle page opens only after a further 3 s, and the lose page never opens.
		Assert.False(PageOpen("SettleUI"));
		PlayerLoop.Run(3f);
		Assert.True(PageOpen("SettleUI"));
		Assert.False(PageOpen("LoseUI"));
		// Destroying the bot's object removes it from PlayerList within one frame.
		Object.Destroy(bot.gameObject);
		PlayerLoop.RunFrame(Frame);
		Assert.Equal(new[] { main }, pm.PlayerList);
	}

	[Theory, InlineData(4), InlineData(5)] // seed 4 draws gun 4 (the Ak47 stays), seed 5 another
	public void StartSpawnsThePlayerWithSquashAndAGun(int seed)
	{
		Fresh();
		UnityEngine.Random.InitState(seed);
		PlayerCtrl main = null;
		// With no fighters placed, the launcher alone yields one player that uses the main
		// camera's CameraFollow, stands at (0, 1.35, 0), starts scaled above 1.1 and settles to
		// scale 1 within 5 s; the only weapon in the scene is the main player's own.
		Assert.DoesNotContain("Exception", Logged(() => main = StartRound()));
		Assert.Equal(new[] { main }, PlayerManager.Instance.PlayerList);
		Assert.Same(Camera.main.GetComponent<CameraFollow>(), main.CamFollower);
		Assert.True(Vector3.Distance(new Vector3(0, 1.35f, 0), main.transform.position) < 1e-4f);
		Assert.True(main.transform.localScale.x > 1.1f);
		Assert.Equal(new[] { main.Weapon }, Object.FindObjectsOfType<WponLogicBase>());
		Assert.Same(main, main.Weapon.Container);
		PlayerLoop.Run(5f);
		Assert.True(Vector3.Distance(Vector3.one, main.transform.localScale) < 1e-4f);
	}

	[Fact]
	public void PlayerManagerFindsTargetsPointsAndDrivesBots()
	{
		Fresh();
		// A 100 x 100 node grid over 4 m of ground spanning -2 to 2 on x and z.
		Grid(100, 4);
		var main = StartRound();
		var pm = PlayerManager.Instance;
		var probe = new GameObject("probe").transform;
		probe.position = new Vector3(0, 1.35f, 2.5f);
		// The probe at z = 2.5 faces +z by default; with only the main player behind it at the
		// origin, it finds no one.
		Assert.Null(pm.GetNearPlayer(probe, probe, 10f, false));
		var bot = Spawn("AIFighter").GetComponent<PlayerCtrl>();
		bot.transform.position = new Vector3(0, 1.35f, 3f);
		// One frame lets the bot placed at z = 3 join the players before the query.
		PlayerLoop.RunFrame(Frame);
		Assert.Same(bot, pm.GetNearPlayer(probe, probe, 10f, false));
		// Turned to face -z and called with true, the probe finds the main player.
		probe.rotation = Quaternion.LookRotation(Vector3.back);
		Assert.Same(main, pm.GetNearPlayer(probe, probe, 10f, true));
		Assert.True(Vector3.Distance(pm.GetDropPoint(Vector3.one, 2f), Vector3.one) <= 2f);
		// Forty draws of climb points around the origin with 3 all land at y = 0 inside the 4 m
		// ground.
		for (int i = 0; i < 40; i++)
		{
			var climb = pm.GetClimbPoints(Vector3.zero, 3f);
			Assert.True(climb.y == 0f && Mathf.Abs(climb.x) < 2f && Mathf.Abs(climb.z) < 2f);
		}
		main.CurState = bot.CurState = PlayerCtrl.StateType.Move;
		// RefreshAI moves the bot from Move to Idle but leaves the main player in Move.
		pm.RefreshAI();
		Assert.Equal((PlayerCtrl.StateType.Idle, PlayerCtrl.StateType.Move), (bot.CurState, main.CurState));
		// With IsDirting set, the bot is passed over and the main player is returned.
		bot.IsDirting = true;
		Assert.Same(main, pm.GetNearPlayer(probe, probe, 10f, false));
		// DisablePlayers deactivates the bot and puts the main player in Ultimatums.
		pm.DisablePlayers();
		Assert.False(bot.gameObject.activeSelf);
		Assert.Equal(PlayerCtrl.StateType.Ultimatums, main.CurState);
	}

	[Fact]
	public void MatchLauncherInitializesOnceFirebaseIsUp()
	{
		Fresh();
		// Passes when the launcher logs its initialization line within 0.2 s.
		Assert.Contains("MatchLauncher: Firebase initialized", Logged(() => { Spawn("MatchLauncher"); PlayerLoop.Run(0.2f); }));
	}

	[Fact]
	public void PlaySceneButtonChangesTheScene()
	{
		Fresh();
		var button = Spawn("DoItTool").GetComponentInChildren<Button>();
		PlayerLoop.RunFrame(Frame);
		Assert.NotEqual(SceneConst.TEST_ONE_SCENE, SceneManager.Instance.CurrentSceneName);
		// The button switches to TEST_ONE_SCENE within one frame.
		button.onClick.Invoke();
		PlayerLoop.RunFrame(Frame);
		Assert.Equal(SceneConst.TEST_ONE_SCENE, SceneManager.Instance.CurrentSceneName);
		// The async load of GAME_SCENE is not awaited; 0.1 s of frames must complete it without
		// logging an error.
		Assert.DoesNotContain("[Error]", Logged(() => { _ = ResManager.instance.LoadSceneAsync(SceneConst.GAME_SCENE); PlayerLoop.Run(0.1f); }));
		Assert.Equal(SceneConst.GAME_SCENE, SceneManager.Instance.CurrentSceneName);
	}

	[Fact]
	public void MusicPlaysBgmAndPersistsItsSetting()
	{
		Fresh();
		var music = Music();
		// The second source plays the Bgm_Main clip on a loop as soon as the music starts up.
		var bgm = music.GetComponents<AudioSource>()[1];
		Assert.True(bgm.isPlaying && bgm.loop);
		Assert.Equal(MgrMusic.Bgm_Main, bgm.clip.name);
		// Stop clears both playback and isPlayBGM; Pause stops only playback; Replay restores
		// both; the ad pair stops both and then restarts playback, and the stored key reads 1.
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
		// A stop followed by a new run leaves the new MgrMusic silent, because it reads the stored
		// setting.
		music.BGMStop();
		PlayerLoop.Reset();
		Assert.False(Music().GetComponents<AudioSource>()[1].isPlaying);
	}

	[Fact]
	public void SoundEffectsHonourPlayTypesPoolAndLimits()
	{
		Fresh();
		var early = Resources.Load<AudioClip>("SoundSimple/button");
		var music = Spawn("MgrMusic").GetComponent<MgrMusic>();
		// A clip added before start-up is what Sound_Click resolves to afterwards, and re-adding a
		// loaded clip leaves that lookup unchanged.
		music.AddClip(early);
		PlayerLoop.Run(0.1f);
		string name = AudioNames.attackClip;
		var shot = music.GetComponents<AudioSource>()[0];
		Assert.Equal(name, music.GetAudioClip(name).name);
		Assert.Null(music.GetAudioClip("nope"));
		music.AddClip(music.GetAudioClip(name));
		Assert.Same(early, music.GetAudioClip(MgrMusic.Sound_Click));
		// Normal plays on the first source and sets its volume to 0.5.
		music.SoundPlayShot(name, MgrMusic.PlayType.Normal, 0.5f);
		Assert.Equal(0.5f, shot.volume);
		// Two PlaySound calls leave one placed source named after the clip, playing at the first
		// call's position.
		music.PlaySound(new Vector3(1, 2, 3), name);
		music.PlaySound(Vector3.zero, name);
		var placed = Assert.Single(Object.FindObjectsOfType<AudioSource>(), s => s.gameObject.name == name);
		Assert.True(placed.isPlaying);
		Assert.Equal(new Vector3(1, 2, 3), placed.transform.position);
		// Here Single leaves the volume at 0.5.
		music.SoundPlayShot(name, MgrMusic.PlayType.Single, 0.3f);
		Assert.Equal(0.5f, shot.volume);
		// After RecycleSound, the next PlaySound reuses the same source object at the new
		// position.
		music.RecycleSound(placed);
		music.PlaySound(new Vector3(4, 5, 6), name);
		Assert.Single(Object.FindObjectsOfType<AudioSource>(), s => s.gameObject.name == name);
		Assert.Equal(new Vector3(4, 5, 6), placed.transform.position);
		var bgm = music.GetComponents<AudioSource>()[1];
		// SoundStopClips stops the placed source but leaves the BGM playing.
		music.SoundStopClips(name);
		Assert.False(placed.isPlaying);
		Assert.True(bgm && bgm.isPlaying);
		// Once the clip is stopped, Unique sets the volume to 0.3 and Single then sets it to 0.7.
		music.SoundPlayShot(name, MgrMusic.PlayType.Unique, 0.3f);
		Assert.Equal(0.3f, shot.volume);
		music.SoundPlayShot(name, MgrMusic.PlayType.Single, 0.7f);
		Assert.Equal(0.7f, shot.volume);
	}

	[Fact]
	public void ClickSoundsAndTimedSoundObjects()
	{
		Fresh();
		var shot = Music().GetComponents<AudioSource>()[0];
		shot.volume = 0.2f;
		var go = new GameObject("btn");
		// PlaySound is added while the object is inactive, so the enable clip plays on activation
		// and raises the volume from 0.2 to 1.
		go.SetActive(false);
		var sound = go.AddComponent<PlaySound>();
		sound.EnableClip = sound.ClickClip = MgrMusic.Instance.GetAudioClip(AudioNames.button);
		go.SetActive(true);
		Assert.Equal(1f, shot.volume);
		shot.volume = 0.2f;
		// A click with a null event also plays the clip and sets the volume back to 1.
		sound.OnPointerClick(null);
		Assert.Equal(1f, shot.volume);
		var timed = new GameObject("timed").AddComponent<SoundDuration>();
		// DestroyDelay(1) keeps the object at 0.9 s and destroys it by 1.1 s.
		timed.DestroyDelay(1f);
		PlayerLoop.Run(0.9f);
		Assert.True(timed);
		PlayerLoop.Run(0.2f);
		Assert.False(timed);
	}
}
