/*
 * Runs one round of the game as a scene-wide singleton and keeps per-round state such as scores,
 * coins, ranks, timers and the win and end flags. Awake loads saved data and the GameSetting table
 * and registers the close and win handlers, and Init must run before each round to reset state and
 * rebuild the score and coin dictionaries. Update watches how many objects carry the "Player" tag
 * to start the win, and advances the game-time counter once the countdown ends. Coin, level and
 * difficulty changes are written into GameData.inst.data, and some of them save at once.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class GM : SingletonMonoBehaviour<GM> {

	/// <summary>
	/// Player count for a full round, compared against in PlayerDie and halved in CreateBoss.
	/// </summary>
	public int maxPlayer = 20;

	public List<string> playerNames;

	public Dictionary<PlayerCtrl, int> playerCoin;

	public Dictionary<PlayerCtrl, int> _playerScore;

	public bool isWin = false;

	public bool isGameEnd = false;

	public int mainPlayerRank = 1;

	public float _totalTime = 60f;

	public bool countDownOver = false;

	public float _onceTime = 5f;

	/// <summary>
	/// While todyTime still holds this initial value, UpdateOnlineRewardText shows "00:00".
	/// </summary>
	public float todyTime = 6000000000f;

	/// <summary>
	/// Grows by one unit every _onceTime seconds after the countdown ends, capped at 20.
	/// </summary>
	public float _gameTimes = 0f;

	public GameSetting gameSetting;

	public bool createBoss = false;


	public float maxDifficulty = 5;
	public float minDifficulty = 1;

	public bool getWeapon;
	public bool getSkinPlayer;
	public bool getSkinHead;
	public bool getSkill;

	public int tryWeaponId;
	public int trySkinPlayId;
	public int trySkinHeadId;
	public int trySkillId;

	public bool selectUiGet;

	public string adErrorMessage = "Im_sorry_,_but_the_advertising_server_is_temporarily_unavailable__please_wait_a_while_and_retry";

	public int[] awardTimes = {
		15000,
		25000,
		35000,
		45000,
		55000,
		65000,
		75000,
		85000,
		95000
	};

	/// <summary>
	/// {0} and {1} are string.Format placeholders.
	/// </summary>
	public string getAwardMessage = "Your_rank_is_the_ {0} ___you_earned__{1}";

	public int getAwardNum;

	public string awardName = "Gift_bag";

	public int dailyDamage;

	public int dailyKill;

	private int[] taskWeapon =  {
		100
	};
	private int[] taskPlayer = {
		10
	};
	private int[] taskOutfit = {
		30
	};

	/// <summary>
	/// Minimum gap between timestamps before UpdateOnlineRewardText may raise another gold box,
	/// with ShowWheel capping how many are raised.
	/// </summary>
	private int ShowGetGoldInterval = 2;
	public int ShowWheel = 3;

	private void Awake () {
		base.Awake ();
		isWin = true; // no round runs until Init starts one
		GameData.inst.Init ();
		gameSetting = ResManager.instance.LoadTable<GameSetting> ("GameSetting");
		Register ("DoOnClose", DoOnClose);
		Register ("OnWin", OnWin);
	}

	/// <summary>
	/// Counts t down by frame time and raises "OnClose" with true once it reaches zero, so with 0.3
	/// it fires about 0.3 seconds after focus returns.
	/// </summary>
	private IEnumerator DoOnClose (float t) {
		var time = t;
		while (true) {
			yield return null;
			time -= Time.deltaTime;
			if (time <= 0) {
				Event ("OnClose", true);
				yield break;
			}
		}
	}

	private void OnApplicationFocus (bool focusStatus) {
		logi ("__OnApplicationFocus", focusStatus);
		if (focusStatus == true) {
			Fire ("DoOnClose", 0.3f);
		} else {
			// pause
			GameData.inst.Save ();
		}
	}

	/// <summary>
	/// The score and coin dictionaries only exist after this call, so PlayerDie and CheckGameEnd
	/// need Init to have run first.
	/// </summary>
	public void Init () {
		isWin = false;
		isGameEnd = false;
		countDownOver = false;

		mainPlayerRank = 1;
		_totalTime = gameSetting.gameTime;
		_onceTime = gameSetting.onceTime;
		_gameTimes = 0f;
		createBoss = false;

		_playerScore = new Dictionary<PlayerCtrl, int> ();
		playerCoin = new Dictionary<PlayerCtrl, int> ();
		playerNames = new List<string> (Generate.playerNames);
		Camera.main.transform.localPosition = new Vector3 (0, 10, -10.5f);
		Camera.main.orthographicSize = 12f;
		Camera.main.transform.localEulerAngles = new Vector3 (50, 0, 0);
	}

	private void Update () {
		// isWin is set at the start of OnWin, so this fires only once per round even though the
		// check runs every frame.
		if (GameObject.FindGameObjectsWithTag ("Player").Length <= 1 && !isWin) {
			Fire ("OnWin");
		}
		if (countDownOver == true && !isGameEnd && GameObject.FindGameObjectsWithTag ("Player").Length != 0) {
			// Example: with _onceTime 5, each second adds 0.2, so the cap of 20 is reached after
			// 100 seconds of play.
			var timeNum = Time.deltaTime / _onceTime;
			if (_gameTimes + timeNum < 20f) {
				_gameTimes += timeNum;
			}
			else {
				_gameTimes = 20f;
			}
		}
	}

	/// <summary>
	/// Pays gameSetting.awardPerLevel coins for each score entry whose value equals 1, records it
	/// in getAwardNum, counts one used award, then waits 3 seconds before raising "OnWin".
	/// </summary>
	private IEnumerator OnWin () {
		isWin = true;
		foreach (var pair in _playerScore) {
			if (pair.Value == 1) {
				var currentAward = gameSetting.awardPerLevel;
				AddCoin ((int)currentAward);
				getAwardNum = (int)currentAward;
			}
		}
		GameData.inst.data.usedAwardCount++;
		yield return new WaitForSeconds (3f);
		Event ("OnWin");

	}
	/// <summary>
	/// Ends the round as a loss when the "Player"-tagged objects still present plus the entries in
	/// playerCoin add up to maxPlayer.
	/// </summary>
	public void PlayerDie () {
		int totalCount = GameObject.FindGameObjectsWithTag ("Player").Length;
		if (totalCount + playerCoin.Count == maxPlayer) {
			logw ("人类完全灭绝");
			OnLose ();
		}
	}

	public void OnLose () {
		if (!GM.inst.isWin) {
			Event ("OnLose");
		}
	}

	public void NextLevel () {
		GameData.inst.data.level = GameData.inst.data.level + 1;
		GameData.inst.Save ();
		Event ("NextLevel");
	}

	/// <summary>
	/// Unlike AddCoin this does not save, so the deduction reaches disk only at the next
	/// GameData.Save call.
	/// </summary>
	public bool CostCoin (int count) {
		if (GameData.inst.data.coin >= count) {
			GameData.inst.data.coin -= count;
			Event ("CoinChange");
			return true;
		}
		return false;
	}

	public void AddCoin (int count) {
		GameData.inst.data.coin += count;
		GameData.inst.Save ();
		Event ("CoinChange");
	}

	/// <summary>
	/// Sorts entries by score, highest first, and gives each one still in play a 1-based rank
	/// capped at 50. The rank given to the "Player"-tagged entry becomes mainPlayerRank.
	/// </summary>
	public void CheckGameEnd () {
		if (countDownOver == true) {
			var dicList = new List<KeyValuePair<PlayerCtrl, int>> (_playerScore);
			dicList.Sort (
				delegate (KeyValuePair<PlayerCtrl, int> firstPair,
				    KeyValuePair<PlayerCtrl, int> nextPair) {
					return nextPair.Value - firstPair.Value;
				}
			);
			for (int i = 0; i < dicList.Count; i++) {
				var index = i + 1;
				if (index > 50) {
					index = 50;
				}
				if (dicList[i].Key.isOut == false) {
					dicList[i].Key.ChangeRank (index);
					if (dicList[i].Key.tag == "Player") {
						GM.inst.mainPlayerRank = index;
					}
				}
			}
		}
	}

	public void TimeOut () {
		isGameEnd = true;
	}

	public void ChangeGmSelectNum () {
		for (int i = 0; i < Generate.selectGundNums.Length; i++) {
			GameData.inst.data.gundNumInfo[i] = Generate.selectGundNums[i];
		}
	}

	/// <summary>
	/// Steps by 0.25 only while the gap to the bound is more than 0.25. Example: with minDifficulty
	/// 1, lowering from 1.5 gives 1.25, and further calls leave it there.
	/// </summary>
	public void SetDifficulty (bool isIncrease) {
		if (isIncrease == false) {
			if (GameData.inst.data.levelDifficulty - GM.inst.minDifficulty > 0.25f) {
				GameData.inst.data.levelDifficulty -= 0.25f;
			}
		} else {
			if (GM.inst.maxDifficulty - GameData.inst.data.levelDifficulty > 0.25f) {
				GameData.inst.data.levelDifficulty += 0.25f;
			}
		}
	}

	/// <summary>
	/// Drops by a whole num but never below minDifficulty.
	/// </summary>
	public void LowerDifficulty (int num) {
		GameData.inst.data.levelDifficulty = Mathf.Max (GM.inst.minDifficulty, GameData.inst.data.levelDifficulty - num);
	}

	public int GetCurrentDate () {
		// Treating the timestamp as seconds, dividing by 86400 gives a whole-day number that stays
		// the same all day.
		return Utils.GetTimestamp () / 86400;
	}

	public void UpdateOnlineRewardText (UnityEngine.UI.Text text) {
		var date = Utils.GetTimestamp ();
		var difference = todyTime - date;
		if (todyTime != 6000000000f && difference > 0) {
			// Example: 5400 seconds left gives hour 1.5 and minute 90 % 60 = 30, shown as "01:30".
			var hour = difference / 3600 % 60;
			var minute = (difference / 60) % 60;
			text.text = string.Concat (string.Format ("{0:D2}", (int)hour), ":", string.Format ("{0:D2}", (int)minute));
			// Raises at most ShowWheel gold boxes, counted by showTime, and waits at least
			// ShowGetGoldInterval between them using timeDayOnce.
			if (date - GameData.inst.data.timeDayOnce >= ShowGetGoldInterval) {
				GameData.inst.data.timeDayOnce = date;
				if (GameData.inst.data.showTime < ShowWheel) {
					GameData.inst.data.showTime++;
					Event ("CreateGoldBox");
				}
			}
		} else {
			text.text = "00:00";
		}
	}

	/// <summary>
	/// Reports whether id is in the list for its type, and any type not named here counts as a task
	/// item.
	/// </summary>
	public bool IsTaskGoods (string type, int id) {
		if (type.Equals ("Weapon")) {
			return System.Array.IndexOf (taskWeapon, id) > -1;
		} else if (type.Equals ("SkinPlayer")) {
			return System.Array.IndexOf (taskOutfit, id) > -1;
		} else if (type.Equals ("SkinHead")) {
			return System.Array.IndexOf (taskOutfit, id) > -1;
		} else if (type.Equals ("Skill")) {
			return System.Array.IndexOf (taskWeapon, id) > -1;
		} else if (type.Equals ("Player")) {
			return System.Array.IndexOf (taskPlayer, id) > -1;
		} else {
			return true;
		}
	}
	/// <summary>
	/// After the descending sort, score ends as the value of the last "Player"-tagged entry, which
	/// is the lowest one. With maxPlayer 20 the integer half is 10, so a score of 11 or more is
	/// needed to return true.
	/// </summary>
	public bool CreateBoss () {
		var score = 0;
		if (_playerScore != null) {
			var dicList = new List<KeyValuePair<PlayerCtrl, int>> (_playerScore);
			dicList.Sort (
				delegate (KeyValuePair<PlayerCtrl, int> firstPair,
				    KeyValuePair<PlayerCtrl, int> nextPair) {
					return nextPair.Value - firstPair.Value;
				}
			);
			foreach (var pair in dicList) {
				if (pair.Key.tag == "Player") {
					score = pair.Value;
				}
			}
		}
		return score > maxPlayer / 2 ? true : false;
	}
}
